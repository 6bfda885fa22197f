/*
 * Prints one reply's JSON after switching it to success with a payload, then fail, then error.
 */
using System;
using CYDARA.Entity;

var reply = new ReponseModel();
reply.ToSuccess(new { Id = 7, Created = new DateTime(2026, 12, 23, 9, 5, 0) });
Console.WriteLine(reply.ToJson());
reply.ToFail();
Console.WriteLine(reply.ToJson());
reply.ToError();
Console.WriteLine(reply.ToJson());
