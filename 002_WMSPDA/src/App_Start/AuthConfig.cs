
/*
 * RegisterAuth has an empty body, so calling it registers nothing.
 */
namespace WMSPDA
{
    public static class AuthConfig
    {
        public static void RegisterAuth()
        {
        }
    }
}
