using System.Web;

namespace WMSPDA.App_Start
{
    /// <summary>
    /// Has a single member, so CompType always holds Manufacturing.
    /// </summary>
    public enum EnumCompType
    {
        Manufacturing
    }

    /// <summary>
    /// 当前登录用户（保存在 Session["CurrentUser"]）
    /// </summary>
    public class WmsWebUserInfo
    {
        public string UserNo { get; set; }
        public string UserName { get; set; }
        public string GUID { get; set; }
        public string AppNo { get; set; }
        public string Password { get; set; }
        public string CompID { get; set; }
        public EnumCompType CompType { get; set; }
        public string CSS_Name { get; set; }
        public string CSS_DIR { get; set; }
        public object PowerList { get; set; }
        public string Language { get; set; }

        /// <summary>
        /// Returns null outside a request, when the session is unavailable, or when
        /// Session["CurrentUser"] holds something other than a WmsWebUserInfo.
        /// </summary>
        public static WmsWebUserInfo GetCurrentUser()
        {
            HttpContext context = HttpContext.Current;
            // 'as' yields null instead of throwing when the session value has another type.
            return context == null || context.Session == null ? null : context.Session["CurrentUser"] as WmsWebUserInfo;
        }
    }
}
