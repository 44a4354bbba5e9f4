/*
 * Procedure outcome as text; unlike in ProcedureBase, ReturnValue here is a string.
 */
namespace WMSPDA.Models
{
    public class SPReturnBO
    {
        public string ErrorMessage { get; set; }
        public string ReturnValue { get; set; }
    }
}
