/*
 * These tests pin down, as exact JSON strings, what each ReponseModel constructor and
 * state-switching method leaves in Code, Msg, State and Obj. Each test reads the model only
 * through ToJson or the State property, so property order, null output and date format are part of
 * what is checked. Some tests reuse one instance across several calls, so each assertion also
 * shows which fields a later call overwrites.
 */
using System;
using CYDARA.Entity;
using Newtonsoft.Json;
using Xunit;

public class ReponseModelTests
{
    [Fact]
    public void NewReplyReadsAsBusyServiceError()
    {
        // A default-constructed reply already reads as an error with Code "-1" and a default
        // message, not as an empty object.
        Assert.Equal("{\"Code\":\"-1\",\"Msg\":\"服务繁忙!\",\"State\":\"error\",\"Obj\":null}", new ReponseModel().ToJson());
    }

    [Fact]
    public void StateStringConstructorsKeepValuesAndLeaveCodeNull()
    {
        Assert.Equal("{\"Code\":null,\"Msg\":\"m\",\"State\":\"fail\",\"Obj\":null}", new ReponseModel("fail", "m").ToJson());
        Assert.Equal("{\"Code\":null,\"Msg\":\"m\",\"State\":\"s\",\"Obj\":5}", new ReponseModel("s", "m", 5).ToJson());
        Assert.Equal("{\"Code\":\"7\",\"Msg\":\"m\",\"State\":\"s\",\"Obj\":5}", new ReponseModel("7", "m", "s", 5).ToJson());
    }

    [Fact]
    public void BoolConstructorsMapFalseToErrorNotFail()
    {
        Assert.Equal("success", new ReponseModel(true, "m").State);
        // Both bool constructors map false to "error", so neither of them produces "fail".
        Assert.Equal("error", new ReponseModel(false, "m").State);
        Assert.Equal("{\"Code\":null,\"Msg\":\"m\",\"State\":\"error\",\"Obj\":5}", new ReponseModel(false, "m", 5).ToJson());
    }

    [Fact]
    public void ToSuccessSetsSuccessWithCodeOneUnlessGiven()
    {
        var reply = new ReponseModel();
        reply.ToSuccess(5);
        Assert.Equal("{\"Code\":\"1\",\"Msg\":\"操作成功.\",\"State\":\"success\",\"Obj\":5}", reply.ToJson());
        reply.ToSuccess(6, "done");
        Assert.Equal("{\"Code\":\"1\",\"Msg\":\"done\",\"State\":\"success\",\"Obj\":6}", reply.ToJson());
        reply.ToSuccess(7, "done", "200");
        Assert.Equal("{\"Code\":\"200\",\"Msg\":\"done\",\"State\":\"success\",\"Obj\":7}", reply.ToJson());
    }

    [Fact]
    public void ToFailSetsFailAndClearsPayloadOnlyWithoutData()
    {
        var reply = new ReponseModel("1", "m", "success", 5);
        reply.ToFail();
        // With no arguments, ToFail sets its default message, resets Code to "-1" and nulls the
        // earlier payload 5.
        Assert.Equal("{\"Code\":\"-1\",\"Msg\":\"操作失败.\",\"State\":\"fail\",\"Obj\":null}", reply.ToJson());
        reply.ToFail("bad", 6);
        Assert.Equal("{\"Code\":\"-1\",\"Msg\":\"bad\",\"State\":\"fail\",\"Obj\":6}", reply.ToJson());
        reply.ToFail("bad", 7, "404");
        Assert.Equal("{\"Code\":\"404\",\"Msg\":\"bad\",\"State\":\"fail\",\"Obj\":7}", reply.ToJson());
    }

    [Fact]
    public void ToErrorSetsErrorWithCodeMinusOne()
    {
        var reply = new ReponseModel("1", "m", "success", 5);
        reply.ToError();
        Assert.Equal("{\"Code\":\"-1\",\"Msg\":\"服务错误.\",\"State\":\"error\",\"Obj\":null}", reply.ToJson());
        reply.ToError("down", 6);
        Assert.Equal("{\"Code\":\"-1\",\"Msg\":\"down\",\"State\":\"error\",\"Obj\":6}", reply.ToJson());
    }

    [Fact]
    public void ToJsonWritesInstancePropertiesAndFormatsDates()
    {
        var reply = new ReponseModel("1", "m", "success", new { At = new DateTime(2026, 3, 4, 17, 5, 9) });
        // By default, dates come out in yyyy-MM-dd HH:mm:ss form, with no T separator and no time
        // zone.
        Assert.Equal("{\"Code\":\"1\",\"Msg\":\"m\",\"State\":\"success\",\"Obj\":{\"At\":\"2026-03-04 17:05:09\"}}", reply.ToJson());
        Assert.Contains("\"At\":\"04/03/2026\"", reply.ToJson(Formatting.None, "dd/MM/yyyy"));
        // Indented output puts each property on its own line with a two-space indent and a space
        // after the colon.
        Assert.StartsWith("{" + Environment.NewLine + "  \"Code\": \"1\",", reply.ToJson(Formatting.Indented));
    }
}
