/*
 * Configures the web application once at start: MVC areas, Web API, global filters, routes and
 * auth, then log4net.
 */
using System.Web.Http;
using System.Web.Mvc;
using System.Web.Routing;

namespace WMSPDA
{
    /// <summary>
    /// 程序启动：区域、Web API、全局过滤器、路由、认证、log4net
    /// </summary>
    public class MvcApplication : System.Web.HttpApplication
    {
        protected void Application_Start()
        {
            AreaRegistration.RegisterAllAreas();
            GlobalConfiguration.Configure(WebApiConfig.Register);
            FilterConfig.RegisterGlobalFilters(GlobalFilters.Filters);
            RouteConfig.RegisterRoutes(RouteTable.Routes);
            AuthConfig.RegisterAuth();
            // log4net is configured last, so any logging during the earlier steps runs before it
            // has read its configuration.
            log4net.Config.XmlConfigurator.Configure();
        }
    }
}
