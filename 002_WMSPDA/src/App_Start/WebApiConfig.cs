/*
 * Adds one Web API route, api/{controller}/{id} with id optional, so api/Items and api/Items/7
 * both select the Items controller.
 */
using System.Web.Http;

namespace WMSPDA
{
    public static class WebApiConfig
    {
        public static void Register(HttpConfiguration config)
        {
            // Web API 路由
            config.Routes.MapHttpRoute(
                name: "DefaultApi",
                routeTemplate: "api/{controller}/{id}",
                defaults: new { id = RouteParameter.Optional }
            );
        }
    }
}
