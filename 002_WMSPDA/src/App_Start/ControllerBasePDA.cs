using System.Linq;
using System.Web.Mvc;
using WMSPDA.Common;
using WMSPDA.Model;

namespace WMSPDA.App_Start
{
    /// <summary>
    /// PDA 控制器基类：数据库上下文与分页
    /// </summary>
    public class ControllerBasePDA : Controller
    {
        /// <summary>
        /// Each controller instance gets its own context, and it is disposed together with the
        /// controller.
        /// </summary>
        public PDAEntities db = new PDAEntities();

        protected override void Dispose(bool disposing)
        {
            if (disposing) db.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// 每页行数
        /// </summary>
        public int PageSize
        {
            // Fixed at 10 rows per page.
            get { return 10; }
        }

        protected IQueryable<T> GetPageSize<T>(IQueryable<T> query, int pageSize, int pageIndex)
        {
            return query.GetPageSize(pageSize, pageIndex);
        }
    }
}
