/*
 * Registers AuthenticationAttribute and HandleErrorAttribute as global MVC filters, so both apply
 * to every controller action without per-controller attributes.
 */
using System.Web;
using System.Web.Mvc;
using WMSPDA.App_Start;

namespace WMSPDA
{
    public class FilterConfig
    {
        public static void RegisterGlobalFilters(GlobalFilterCollection filters)
        {
            filters.Add(new AuthenticationAttribute()); // 登录检测
            filters.Add(new HandleErrorAttribute());
        }
    }
}
