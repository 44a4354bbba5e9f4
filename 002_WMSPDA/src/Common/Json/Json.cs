/*
 * Serializes any object by delegating to AgvController.SerializeObject.
 */
namespace WMSPDA.Common.Json
{
    public static class Json
    {
        public static string SerializeObject(object obj)
        {
            return WMSPDA.Controllers.AgvController.SerializeObject(obj);
        }
    }
}
