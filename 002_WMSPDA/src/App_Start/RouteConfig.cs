/*
 * Builds the MVC route table: attribute routes, an .axd ignore rule, then two conventional routes
 * tried in order. The first defaults to PDA/Login and rejects the actions INASN, INBill, OutASN
 * and OutBill, so PDA/INASN/5 falls through to the second route with ids=5.
 */
using System.Web.Mvc;
using System.Web.Routing;

namespace WMSPDA
{
    public class RouteConfig
    {
        public static void RegisterRoutes(RouteCollection routes)
        {
            // Mapped first, so attribute routes match before the conventional ones.
            routes.MapMvcAttributeRoutes();
            routes.IgnoreRoute("{resource}.axd/{*pathInfo}");

            #region Routes
            // 登陆专用 隐藏地址栏
            routes.MapRoute(
                name: "LoginPage",
                url: "{controller}/{action}/{UserNo}",
                defaults: new { controller = "PDA", action = "Login", UserNo = UrlParameter.Optional },
                constraints: new { action = "(?!(INASN|INBill|OutASN|OutBill)$).*" }
                );
            
            // 主菜单入库url路由
            routes.MapRoute(
              name: "InasnUrl",
              url: "{controller}/{action}/{ids}/{asncode}",
              defaults: new { controller = "PDA", action = "Main", ids = UrlParameter.Optional, asncode = UrlParameter.Optional }
              );
            #endregion
        }
    }
}
