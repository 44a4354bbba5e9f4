/*
 * Serves the PDA inbound screens: paged JSON lists of move tasks, their scanned records, inbound
 * notice lines and scanned notice lines, plus the view that opens an inbound bill. Each list
 * action builds an IQueryable from a GenericRepository over db and narrows it with optional
 * filters. It orders the query, then pages it through GetPageSize with PageSize and CurrendIndex
 * before serialising it to JSON. INASNSearchTab2 and INBill resolve the notice code in the same
 * way, by joining header to detail on id and matching the detail ids.
 */
using System;
using System.Data;
using System.Linq;
using System.Transactions;
using System.Web.Mvc;
using WMSPDA.App_Start;
using WMSPDA.Business;
using WMSPDA.Common;
using WMSPDA.Model;
using System.Dynamic;
using Newtonsoft.Json;
using System.ServiceModel.Channels;
using log4net;
using WMSPDA.Repositories;
using System.Data.OleDb;

namespace WMSPDA.Controllers
{
    public partial class PDAController : ControllerBasePDA
    {

        #region INASN模块

        /// <summary>
        /// 移库任务选项卡绑定
        /// </summary>
        /// <param name="ids">移库任务单选中的id</param>
        /// <param name="asncode">移库任务单查询条件</param>
        /// <returns></returns>
        public ActionResult INASNAndEMTSearchTab1(string ids, string asncode,string erpcode,string itype, int CurrendIndex)
        {
            string user = WmsWebUserInfo.GetCurrentUser().UserNo;
            ViewBag.ids = ids;
            ViewBag.asncode = asncode;

            IQueryable<V_EMT_INASNList> query =
                 new GenericRepository<V_EMT_INASNList>(db).
                   Get().
                   Select(p => p);

            // Each filter is added only when its argument is non-empty, so empty arguments return
            // the whole view. The guard on CTICKETCODE keeps rows with a null code out of the
            // Contains match, and a partial code such as "0012" matches any ticket code that
            // contains it.
            if (!String.IsNullOrEmpty(asncode))
            {
                query = query.Where(x=>!String.IsNullOrEmpty(x.CTICKETCODE)&&x.CTICKETCODE.Contains(asncode));
            }

            if (!String.IsNullOrEmpty(erpcode))
            {
                query = query.Where(x => !String.IsNullOrEmpty(x.ERPCODE) && x.ERPCODE.Contains(erpcode));
            }

            if (!String.IsNullOrEmpty(itype))
            {
                // Unlike the code filters, the type must equal extend1 exactly, so a partial type
                // matches nothing.
                query = query.Where(x => !String.IsNullOrEmpty(x.extend1) && x.extend1.Equals(itype));
            }

            // Ordering by DCREATETIME descending comes before paging, so each page is cut from a
            // fixed newest-first order. ToList runs the query before the result is serialised.
            var query1 = GetPageSize(query.OrderByDescending(x => x.DCREATETIME), PageSize, CurrendIndex).ToList();

            return Json(query1, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// 移库任务已扫描绑定
        /// </summary>
        /// <param name="ids"></param>
        /// <param name="asncode"></param>
        /// <returns></returns>
        public ActionResult INASNAndEMTSearchTab3(string ids, string asncode,string erpcode, int CurrendIndex)
        {
            ViewBag.ids = ids;
            ViewBag.asncode = asncode;

            IQueryable<V_EMT_INEMTList> query =
                 new GenericRepository<V_EMT_INEMTList>(db).
                   Get().
                   Select(p => p);

            if (!String.IsNullOrEmpty(asncode))
            {
                // Uses the same partial-match rules as the move-task list, applied here to the
                // scanned-record view.
                query = query.Where(x=>!String.IsNullOrEmpty(x.CTICKETCODE) && x.CTICKETCODE.Contains(asncode));
            }
            
            if (!String.IsNullOrEmpty(erpcode))
            {
                query = query.Where(x=>!String.IsNullOrEmpty(x.ERPCODE) && x.ERPCODE.Contains(erpcode));
            }
            // Scanned records are paged newest first by CREATERTIME.
            var query1 = GetPageSize(query.OrderByDescending(p => p.CREATERTIME), PageSize, CurrendIndex).ToList();
            return Json(query1, JsonRequestBehavior.AllowGet);
        }
        #endregion

      
        #region INASSIT

        /// <summary>
        /// 查询进货通知单单据数据
        /// </summary>
        /// <param name="ids">进货通知单选中的id</param>
        /// <param name="asncode">进货通知单查询条件</param>
        /// <returns></returns>
        public ActionResult INASNSearchTab2(string ids, string asncode, int CurrendIndex)
        {
            string user = WmsWebUserInfo.GetCurrentUser().UserNo;
            ViewBag.ids = ids;
            ViewBag.asncode = asncode;

            var asn_query = new GenericRepository<INASSIT>(db).Get();
            var asnd_query = new GenericRepository<INASSIT_D>(db).Get();  

            // The join finds the header whose detail row has the selected ids and takes its ticket
            // code. FirstOrDefault gives null when no detail row matches.
            string assitCode = (from p in asn_query join d in asnd_query 
                                on p.id equals d.id 
                                where d.ids.Equals(ids) select p.cticketcode).FirstOrDefault();

            // Returns every line of the view that carries the resolved notice code, in ticket-code
            // order, one page at a time.
            var query = GetPageSize(
                    new GenericRepository<V_PDA_Inassit_All>(db).
                   Get().
                   OrderBy(p => p.cticketcode).
                   Where(p=>p.cticketcode.Equals(assitCode)),
                   PageSize, CurrendIndex).ToList();

            return Json(query, JsonRequestBehavior.AllowGet);

        }

        /// <summary>
        /// 查询进货通知单已扫描
        /// </summary>
        /// <param name="ids"></param>
        /// <param name="asncode"></param>
        /// <returns></returns>
        public ActionResult INASNSearchTab3(string ids, string asncode, int CurrendIndex)
        {
            // Scanned lines are selected by comparing the view's id with asncode, so the notice
            // number picks them, not the detail ids.
            ViewBag.ids = ids;
            ViewBag.asncode = asncode;
            //进货通知单已扫描
            var query1 = GetPageSize(new
                GenericRepository<V_PDA_QueryTEMP_InBill_D>(db).Get(). OrderBy(p => p.id).Where(p => p.id.Equals(asncode)),
                PageSize, CurrendIndex).ToList();
            
            return Json(query1, JsonRequestBehavior.AllowGet);
                
        }

        /// <summary>
        /// INBill窗体
        /// </summary>
        /// <param name="ids">进货通知单子集文件ID</param>
        /// <param name="asncode">进货通知单号</param>
        /// <returns></returns>
        [Authentication]
        public ActionResult INBill(string ids,string asncode)
        {
            // Resolves the notice code with the same header-to-detail join as INASNSearchTab2. It
            // then hands that code, ids, asncode and the current user number to the IN/INBill
            // view.
            var asn_query = new GenericRepository<INASSIT>(db).Get();
            var asnd_query = new GenericRepository<INASSIT_D>(db).Get();

            string assitCode = (from p in asn_query
                                join d in asnd_query
                                on p.id equals d.id
                                where d.ids.Equals(ids)
                                select p.cticketcode).FirstOrDefault();
            ViewBag.assitCode = assitCode;

            ViewBag.ids = ids;
            ViewBag.asncode = asncode;
            ViewBag.UserNo = WmsWebUserInfo.GetCurrentUser().UserNo;
            return View("IN/INBill");
        }
        #endregion

    }
}
