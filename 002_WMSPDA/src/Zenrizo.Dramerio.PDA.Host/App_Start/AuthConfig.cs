using Microsoft.Web.WebPages.OAuth;

namespace WMSPDA
{
    public static class AuthConfig
    {
        public static void RegisterAuth()
        {
        }
    }
}
