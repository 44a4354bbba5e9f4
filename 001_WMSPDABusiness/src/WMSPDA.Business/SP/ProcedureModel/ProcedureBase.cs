/*
 * Executed stores the return value and message it receives in ReturnValue and ErrorMessage, where
 * callers read a procedure's outcome.
 */
namespace WMSPDA.Business.SP.ProcedureModel
{
    /// <summary>
    /// 存储过程基类：另取返回值与错误信息
    /// </summary>
    public class ProcedureBase : ProcedureBaseNew
    {
        /// <summary>
        /// 错误信息（过程输出的消息）
        /// </summary>
        public string ErrorMessage { get; set; }

        /// <summary>
        /// 返回值（0 成功）
        /// </summary>
        public int ReturnValue { get; set; }

        protected override void Executed(int returnValue, string message)
        {
            ReturnValue = returnValue;
            ErrorMessage = message;
        }
    }
}
