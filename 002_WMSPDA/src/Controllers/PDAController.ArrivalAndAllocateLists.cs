/*
 * Lists purchase arrival notes and transfer orders and their detail lines for the PDA views. Each
 * action builds a query over a database view through GenericRepository on the shared db context,
 * sorts it, and cuts one page of PageSize rows with GetPageSize. The list and detail actions
 * render page 1 into a Razor view. The search and tab actions take a page index from the client
 * and return that page as JSON, so the page's scripts can load further pages or filtered results.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
using System.Web;
using System.Web.Mvc;
using WMSPDA.Model;
using WMSPDA.Repositories;
using WMSPDA.Common;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json;
using WMSPDA.App_Start;


namespace WMSPDA.Controllers
{
    public partial class PDAController : ControllerBasePDA
    {
        #region IN
        #region 采购到货单扫描
        /// <summary>
        /// 采购到货单（列表）
        /// </summary> 
        /// <returns></returns>
        public ActionResult Index()
        {
            // Renders the default view with no model data.
            return View();
        }

        /// <summary>
        /// 采购到货单（列表）
        /// </summary> 
        /// <returns></returns>
        [Authentication]
        public ActionResult INASNList(string UserNo)
        {
            // The user number shown in the view comes from the signed-in user through
            // WmsWebUserInfo.
            ViewBag.UserNo = WmsWebUserInfo.GetCurrentUser().UserNo;

            // Ordered by ticket code so that the first page is taken from a fixed order.
            var msList = new GenericRepository<V_PDA_QueryINASSIT>(db).Get().OrderBy(p => p.CTICKETCODE);
            ViewBag.CurrendIndex = 1;

            List<V_PDA_QueryINASSIT> msEntity = GetPageSize(msList, PageSize, 1).ToList();//分页结果
            return View("IN/INASNList", msEntity);
        }

        #endregion

        #region 采购上架调拨单
        /// <summary>
        /// 调拨单（列表）
        /// </summary> 
        /// <returns></returns>
        [Authentication]
        public ActionResult InAllocateList(string UserNo)
        {
            ViewBag.UserNo = WmsWebUserInfo.GetCurrentUser().UserNo;

            // Newest orders come first, and rows created at the same time fall back to ticket code
            // descending; InAllocateListSearch uses the same order so its pages line up with this
            // first page.
            var msList = new GenericRepository<V_PDA_AllocateList>(db).Get().OrderByDescending(p => p.DCREATETIME).ThenByDescending(p => p.CTICKETCODE);
            ViewBag.CurrendIndex = 1;

            List<V_PDA_AllocateList> msEntity = GetPageSize(msList, PageSize, 1).ToList();//分页结果
            return View("Allocate/InAllocateList", msEntity);
        }


        /// <summary>
        /// 调拨单列表搜索
        /// </summary>
        /// <returns></returns>
        [Authentication]
        public ActionResult InAllocateListSearch(string txtCticketCode, string txtErpCode, string txtCinvCode, int CurrendIndex)
        {
            // Where(p => true) drops the ordered type from the query, so each conditional Where
            // below can be assigned back to msList.
            var msList = new GenericRepository<V_PDA_AllocateList>(db).Get().OrderByDescending(p => p.DCREATETIME).ThenByDescending(p => p.CTICKETCODE).Where(p => true);

            if (!String.IsNullOrEmpty(txtCticketCode))
            {
                // The ticket code match ignores case because both sides are upper-cased, so "ab1"
                // matches "XAB12". Rows with an empty ticket code are dropped whenever this filter
                // is used.
                msList = msList.Where(x => !string.IsNullOrEmpty(x.CTICKETCODE) && x.CTICKETCODE.ToUpper().Contains(txtCticketCode.ToUpper())); ;
            }
            if (!String.IsNullOrEmpty(txtErpCode))
            {
                // The ERP code and inventory code filters are case-sensitive substring matches.
                // All filters that are given are combined with AND.
                msList = msList.Where(x => !string.IsNullOrEmpty(x.CERPCODE) && x.CERPCODE.Contains(txtErpCode));
            }
            if (!String.IsNullOrEmpty(txtCinvCode))
            {
                msList = msList.Where(x => !string.IsNullOrEmpty(x.CINVCODE) && x.CINVCODE.Contains(txtCinvCode));
            }
            ViewBag.CurrendIndex = CurrendIndex;
            // CurrendIndex picks the page in the same way that the list actions pass 1 for the
            // first page.
            List<V_PDA_AllocateList> msEntity = GetPageSize(msList, PageSize, CurrendIndex).ToList();
            return Json(msEntity, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// 调拨单明细
        /// </summary>
        /// <param name="cticketcode"></param>
        /// <param name="cinvcode"></param>
        /// <returns></returns>
        [Authentication]
        [Route("PDA/InAllocate_DList/{cticketcode}/{cinvcode}")]
        [Route("PDA/InAllocate_DList/{cticketcode}")]
        public ActionResult InAllocate_DList(string cticketcode, string cinvcode)
        {
            string USERNO = WmsWebUserInfo.GetCurrentUser().UserNo;
            ViewBag.CticketCode = cticketcode;
            ViewBag.cinvcode = cinvcode;
            ViewBag.st = "1";
            ViewBag.UserNo = USERNO;
            // Both queries are limited to the same ticket code. The cinvcode value is only handed
            // to the view.
            var msList = new GenericRepository<V_PDA_Allocate_D>(db).Get().OrderByDescending(p => p.CTICKETCODE).Where(p => p.CTICKETCODE.Equals(cticketcode));
            var msList1 = new GenericRepository<V_PDA_STOCK_ALLO_SCAN_D>(db).Get().OrderByDescending(p => p.cticketcode).Where(p => p.cticketcode.Equals(cticketcode));
            List<V_PDA_Allocate_D> msEntity = GetPageSize(msList, PageSize, 1).ToList();//分页结果
            List<V_PDA_STOCK_ALLO_SCAN_D> msEntity1 = GetPageSize(msList1, PageSize, 1).ToList();//分页结果
            // The view receives the first page of transfer detail rows as Item1 and the first page
            // of scan records as Item2.
            return View("Allocate/InAllocate_DList", new Tuple<List<V_PDA_Allocate_D>, List<V_PDA_STOCK_ALLO_SCAN_D>>(msEntity.ToList(), msEntity1.ToList()));
        }



        /// <summary>
        /// Returns the requested page of transfer detail rows for one ticket code as JSON, for the
        /// first tab.
        /// </summary>
        [Authentication]
        public ActionResult INAllocateSearchTab1(string cticketcode, int CurrendIndex)
        {
            var msList = new GenericRepository<V_PDA_Allocate_D>(db).Get().OrderBy(p => p.CTICKETCODE).Where(p => p.CTICKETCODE.Equals(cticketcode));

            List<V_PDA_Allocate_D> msEntity = GetPageSize(msList, PageSize, CurrendIndex).ToList();//分页结果
            return Json(msEntity, JsonRequestBehavior.AllowGet);
        }
        [Authentication]
        public ActionResult INAllocateSearchTab2(string cticketcode, int CurrendIndex)
        {
            // Scan records for the ticket are paged in inventory code order for the second tab.
            var msList1 = new GenericRepository<V_PDA_STOCK_ALLO_SCAN_D>(db).Get().OrderBy(p => p.CINVCODE).Where(p => p.cticketcode.Equals(cticketcode));

            List<V_PDA_STOCK_ALLO_SCAN_D> msEntity1 = GetPageSize(msList1, PageSize, CurrendIndex).ToList();//分页结果
            return Json(msEntity1, JsonRequestBehavior.AllowGet);
        }
        #endregion

        #endregion
    }
}
