using System.Web.Mvc;

namespace WMSPDA.App_Start
{
    /// <summary>
    /// 登录检测：标记了 [Authentication] 的页面，未登录时转到登录页
    /// </summary>
    public class AuthenticationAttribute : FilterAttribute, IAuthorizationFilter
    {
        /// <summary>
        /// Only actions or controllers that carry this attribute (inherited ones included) are
        /// checked. Registering it globally does not redirect unmarked pages.
        /// </summary>
        public void OnAuthorization(AuthorizationContext filterContext)
        {
            bool marked = filterContext.ActionDescriptor.IsDefined(typeof(AuthenticationAttribute), true)
                || filterContext.ActionDescriptor.ControllerDescriptor.IsDefined(typeof(AuthenticationAttribute), true);
            // No HTTP context or no session also counts as not logged in.
            if (marked && WmsWebUserInfo.GetCurrentUser() == null)
            {
                filterContext.Result = new RedirectResult("~/PDA/Login");
            }
        }
    }
}
