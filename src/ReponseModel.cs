/*
 * Builds a uniform reply for service operations: a code, a message, a state string and an optional
 * payload. A new instance starts as an error with code "-1". Callers switch it with ToSuccess,
 * ToFail or ToError, which overwrite the message, state and payload and usually the code, then
 * call ToJson to get the text.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace CYDARA.Entity
{
    public class ReponseModel
    {
        public string Code { get; set; }
        /// <summary>
        /// 返回消息
        /// </summary>
        public string Msg { get; set; }

        /// <summary>
        /// 请求结果状态
        /// </summary>
        public string State { get; set; }

        /// <summary>
        /// 数据对象
        /// </summary>
        public object Obj { get; set; }

        public ReponseModel()
        {
            // These defaults describe a busy service, so a reply that no helper ever marks still
            // reads as an error.
            State = ERROR_STATE;
            Msg = "服务繁忙!";
            Code = "-1";
            Obj = null;
        }
        /// <summary>
        /// This constructor and the others without a code parameter leave Code null, so it
        /// serializes as null until a helper sets it.
        /// </summary>
        public ReponseModel(string State, string Msg)
        {
            this.Msg = Msg;
            this.State = State;
        }
        /// <summary>
        /// True maps to the success state, and false maps to error rather than fail.
        /// </summary>
        public ReponseModel(bool State, string Msg)
        {
            this.Msg = Msg;
            this.State = State ? SUCCESS_STATE : ERROR_STATE;
        }
        public ReponseModel(string Code,string Msg, string State,object Obj)
        {
            this.Code = Code;
            this.Msg = Msg;
            this.State = State;
            this.Obj = Obj;
        }
        public ReponseModel(string State, string Msg, object Obj)
        {
            this.Msg = Msg;
            this.State = State;
            this.Obj = Obj;
        }
        public ReponseModel(bool State, string Msg, object Obj)
        {
            this.Msg = Msg;
            this.State = State ? SUCCESS_STATE : ERROR_STATE;
            this.Obj = Obj;
        }
        /// <summary>
        /// Only the instance properties are written, not the static state strings. Any DateTime
        /// inside Obj uses the given pattern, which by default gives year-month-day and then a
        /// 24-hour time to the second.
        /// </summary>
        public string ToJson(Formatting formatting = Formatting.None, string DateTimeFormats = "yyyy-MM-dd HH:mm:ss")
        {
            var timeConverter = new IsoDateTimeConverter { DateTimeFormat = DateTimeFormats };
            return JsonConvert.SerializeObject(this, formatting, timeConverter);
        }

        /// <summary>
        /// Success helpers use code "1" unless one is passed in, while the fail and error helpers
        /// use "-1".
        /// </summary>
        public void ToSuccess(object data)
        {
            Msg = "操作成功.";
            State = SUCCESS_STATE;
            Obj = data;
            Code = "1";
        }
        public void ToSuccess(object data, string msg)
        {
            Msg = msg;
            State = SUCCESS_STATE;
            Obj = data;
            Code = "1";
        }
        public void ToSuccess(object data, string msg,string Code)
        {
            Msg = msg;
            State = SUCCESS_STATE;
            Obj = data;
            this.Code = Code;
        }
        /// <summary>
        /// This overload also clears Obj, dropping any payload set earlier.
        /// </summary>
        public void ToFail(string msg = "操作失败.")
        {
            Msg = msg;
            State = FAIL_STATE;
            Code = "-1";
            Obj = null;
        }
        public void ToFail(string msg, object data)
        {
            Msg = msg;
            State = FAIL_STATE;
            Obj = data;
            Code = "-1";
        }
        public void ToFail(string msg, object data, string Code)
        {
            Msg = msg;
            State = FAIL_STATE;
            Obj = data;
            this.Code = Code;
        }
        public void ToError(string msg = "服务错误.", object data = null)
        {
            Msg = msg;
            State = ERROR_STATE;
            Obj = data;
            Code = "-1";
        }
        /// <summary>
        /// The bool constructors and every helper set State to one of these three strings.
        /// </summary>
        public static string ERROR_STATE = "error";
        public static string SUCCESS_STATE = "success";
        public static string FAIL_STATE = "fail";
    }
}
