/*
 * Serves the handheld stock-count screens for two kinds of count bill, LiKu and PingKu. Each kind
 * has a list page, a paged search, detail and scan pages, lookup checks, a save action and a
 * confirm action. Bills live in STOCK_CHECKBILL and their lines in STOCK_CHECKBILL_D. Scan records
 * go in STOCK_CHECKEDBILL and are tied to a bill through checkbill_d_ids, which holds the bill's
 * cticketcode. Saving inserts a record with cstatus "0" and moves a bill from status "1" to "6";
 * confirming sets records and lines to "1" with raw SQL. Every action uses the db context,
 * PageSize and GetPageSize from ControllerBasePDA, and the JSON actions report through
 * SPReturnInfo.Status ("0" or "1") plus Info.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using WMSPDA.Model;
using WMSPDA.Repositories;
using WMSPDA.Models;
using WMSPDA.App_Start;
using System.Data.SqlClient;
using System.Data;
using System.Transactions;
using WMSPDA.Business.Base;
using Newtonsoft.Json;
using System.Web.Http;

namespace WMSPDA.Controllers
{
    /// <summary>
    /// The actions hold no state of their own. Everything they share comes from the base class: the
    /// db context, PageSize and GetPageSize. Several actions wrap db in a using block, and that
    /// disposes the shared context when the block ends.
    /// </summary>
    public class InventoryController : ControllerBasePDA
    {
        #region 立库盘点相关
        #region 立库盘点初始页
        /// <summary>
        /// Builds the first page of LiKu bills for the list view. A bill shows when its status is
        /// "1" or "6", worktype is "1", checktype is "1", today lies within its cycle begin and end
        /// dates, and its ticket code appears on a command row with CmdSts "7".
        /// </summary>
        [Authentication]
        public ActionResult LiKuList(string UserNo)
        {
            // The UserNo parameter is ignored; the view always gets the logged-in user's number.
            ViewBag.UserNo = WmsWebUserInfo.GetCurrentUser().UserNo;
            var NowUserNo = WmsWebUserInfo.GetCurrentUser().UserNo;
            // Formatting to "yyyy-MM-dd" and parsing back drops the time of day, so a request at
            // 14:30 compares bill dates against 00:00 of the same day.
            DateTime dateToday = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd"));//今天 

            GenericRepository<STOCK_CHECKBILL> modelGR = new GenericRepository<STOCK_CHECKBILL>(db);
            IGenericRepository<SYS_PARAMETER> parameterGR = new GenericRepository<SYS_PARAMETER>(db);
            IGenericRepository<CMD_MST> modelCMDGR = new GenericRepository<CMD_MST>(db);
            // This stays a deferred query of ticket codes from commands with CmdSts "7". It is
            // folded into the bill query as a Contains filter instead of being loaded separately.
            var finished = modelCMDGR.Get().Where(cn => cn.CmdSts == "7").Select(cn => cn.CTICKETCODE);
            // Results are ordered newest created first, then by cerpcode, so the pages come out in
            // that order.
            var list = (from p in modelGR.Get().OrderByDescending(p => p.dcreatetime).ThenBy(p => p.cerpcode)
                        where (p.cstatus.Equals("1") || p.cstatus.Equals("6")) && p.worktype == "1" && p.checktype == "1" && p.dcirclecheckbegindate <= dateToday && p.dcirclecheckenddate >= dateToday
                        select p);

            // Tells the view it is on page 1; LiKuListSearch receives later page numbers from the
            // client.
            ViewBag.CurrendIndex = 1;
            // The finished-command filter is applied before paging, so every page holds only
            // qualifying bills. ToList runs the query for this one page.
            var query1 = from p in GetPageSize(list.Where(p => finished.Contains(p.cticketcode)), PageSize, 1).ToList()
                         select p;
            // Every row gets the same localized "loop" label; the bill's own checktype value is
            // not shown.
            string loop = Resources.Lang.PDA_Common_Element_Loop;
            // After the page is loaded, it is joined in memory with SYS_PARAMETER rows of
            // flag_type "CHECKSTATE" to turn the status code into a display name. This is an inner
            // join, so a bill whose status has no matching parameter row is dropped from the page.
            var query = (from p in query1.Distinct()
                         join pa in parameterGR.Get() on p.cstatus equals pa.flag_id
                         where pa.flag_type == "CHECKSTATE"
                         select new InventoryModel()
                         {
                             id = p.id,
                             cerpCode = p.cerpcode,
                             cticketcode = p.cticketcode,
                             checkName = p.ccheckname,
                             checkType = loop,
                             cstatus = pa.flag_name
                         });
            return View("LiKuList", query.ToList());
        }
        #endregion

        #region 搜索
        /// <summary>
        /// This is the paged, filtered JSON version of LiKuList. It does not fix checktype to "1";
        /// checktype is filtered only when txtType is given.
        /// </summary>
        public ActionResult LiKuListSearch(string txtType, string txtCode, int CurrendIndex)
        {
            var NowUserNo = WmsWebUserInfo.GetCurrentUser().UserNo;
            // The same midnight-of-today value as in LiKuList, used for the cycle date window.
            DateTime dateToday = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd"));//今天
            GenericRepository<STOCK_CHECKBILL> modelGR = new GenericRepository<STOCK_CHECKBILL>(db);
            IGenericRepository<SYS_PARAMETER> parameterGR = new GenericRepository<SYS_PARAMETER>(db);
            IGenericRepository<CMD_MST> modelCMDGR = new GenericRepository<CMD_MST>(db);
            var finished = modelCMDGR.Get().Where(cn => cn.CmdSts == "7").Select(cn => cn.CTICKETCODE);
            var list = (from p in modelGR.Get().OrderByDescending(p => p.dcreatetime).ThenBy(p => p.cerpcode)
                        where (p.cstatus.Equals("1") || p.cstatus.Equals("6")) && p.worktype == "1" && p.dcirclecheckbegindate <= dateToday && p.dcirclecheckenddate >= dateToday
                        select p);
            // checktype is converted to text before the comparison, so txtType must match that
            // text exactly; for example "1" matches a checktype of 1.
            if (!string.IsNullOrEmpty(txtType))
            {
                list = list.Where(x => x.checktype.ToString().Equals(txtType));
            }
            // This is a substring match on cerpcode. Bills with a null or empty cerpcode are
            // excluded whenever txtCode is given.
            if (!string.IsNullOrEmpty(txtCode))
            {
                list = list.Where(x => !string.IsNullOrEmpty(x.cerpcode) && x.cerpcode.Contains(txtCode));
            }

            //分页
            ViewBag.CurrendIndex = CurrendIndex;
            // CurrendIndex picks the page. The finished-command filter is applied before
            // GetPageSize, as in LiKuList, so the page numbers count only qualifying bills.
            var query1 = from p in GetPageSize(list.Where(p => finished.Contains(p.cticketcode)), PageSize, CurrendIndex).ToList()
                         select p;
            string loop = Resources.Lang.PDA_Common_Element_Loop;
            // Maps status codes to names with the same inner join as the list page, so bills
            // without a CHECKSTATE parameter row vanish from search results.
            var query = (from p in query1.Distinct()
                         join pa in parameterGR.Get() on p.cstatus equals pa.flag_id
                         where pa.flag_type == "CHECKSTATE"
                         select new InventoryModel()
                         {
                             id = p.id,
                             cerpCode = p.cerpcode,
                             cticketcode = p.cticketcode,
                             checkName = p.ccheckname,
                             checkType = loop,
                             cstatus = pa.flag_name
                         });
            // Returns InventoryModel rows as JSON that GET requests may fetch; the client is
            // expected to render them into the list.
            return Json(query.ToList(),JsonRequestBehavior.AllowGet);
        }
        #endregion

        #region 查看明细
        /// <summary>
        /// Shows a LiKu bill's open lines and its scan records, first page of each. An open line is
        /// shown only when its pallet has a finished (CmdSts "7") command under the bill's ticket
        /// code.
        /// </summary>
        [Authentication]
        public ActionResult LiKuDetail(string id)
        {
            string NowUserNo = WmsWebUserInfo.GetCurrentUser().UserNo;
            // The view keeps id so that its paging calls can hand it back to SearchLiKuBillItems
            // and SearchLiKuRealItems.
            ViewBag.id = id;
            ViewBag.UserNo = NowUserNo;
            GenericRepository<STOCK_CHECKBILL> modelGR = new GenericRepository<STOCK_CHECKBILL>(db);
            IGenericRepository<CMD_MST> modelCMDGR = new GenericRepository<CMD_MST>(db);
            // The bill may be missing. The ticket code and ERP code then fall back to empty
            // strings, so the view still gets values instead of throwing.
            STOCK_CHECKBILL modBill = (from x in modelGR.Get() where x.id == id select x).FirstOrDefault();
            string billCode = modBill != null ? modBill.cticketcode : "";
            ViewBag.billCode = billCode;
            ViewBag.erpcode = modBill != null ? modBill.cerpcode : "";

            // Lines still in cstatus "0" are the open ones; confirmation changes them to "1".
            // Unlike the scan page, palletcode is projected here because the join below matches on
            // it.
            var query = from p in new GenericRepository<STOCK_CHECKBILL_D>(db).Get().OrderBy(p => p.cpositioncode).ThenBy(p => p.cinvcode)
                        where p.id.Equals(id) && p.cstatus.Equals("0")
                        select new InventoryBillItemModel() { cpositioncode = p.cpositioncode, cpositionname = p.cposition, cinvcode = p.cinvcode, cinvname = p.cinvname, quantity = p.iquantity,palletcode=p.palletcode };

            // Deferred query of the commands belonging to this bill's ticket code; it is only run
            // as part of query2.
            var query1 = from p in modelCMDGR.Get().Where(p => p.CTICKETCODE == billCode)
                         select p;

            // Pairs each open line with commands whose PACKAGENO equals the line's pallet and
            // whose status is "7". A line is repeated once for each such command, and a line with
            // no such command is left out.
            var query2 = GetPageSize((from s in query
                                      join ss in query1 on s.palletcode equals ss.PACKAGENO
                                      where ss.CTICKETCODE == billCode && ss.CmdSts == "7"
                                      orderby s.cpositioncode, s.cinvcode
                                      select s), PageSize, 1).ToList(); 
            // Scan records for the bill, newest check date first. Records are matched on ticket
            // code only, so both pending and confirmed records appear.
            var query3 = GetPageSize((from p in new GenericRepository<STOCK_CHECKEDBILL>(db).Get().OrderByDescending(p => p.dcheckdate)
                                      where p.checkbill_d_ids.Equals(billCode)
                                      select new InventoryRealItemModel()
                                      {
                                          cpositioncode = p.cpositioncode,
                                          cpositionname = p.cposition,
                                          cinvcode = p.cinvcode,
                                          cinvname = p.cinvname,
                                          quantity = p.iquantity
                                      }), PageSize, 1).ToList();
            // The model tuple is (bill lines, scan records). LiKuScan passes them in the opposite
            // order, so each view must read its own order.
            return View("LiKuDetail", Tuple.Create(query2, query3));
        }
        #endregion

        #region 查看明细->"盘点单物料数量"换页
        /// <summary>
        /// Returns one page of the detail screen's bill-line list as JSON. The same join is done in
        /// a single query against CMD_MST, and the ticket code is re-read from the bill id.
        /// </summary>
        public ActionResult SearchLiKuBillItems(string id, int CurrendIndex)
        {
            // This is null when id matches no bill, and then the CTICKETCODE comparison below
            // finds no commands.
            string billCode = new GenericRepository<STOCK_CHECKBILL>(db).Get().Where(x => x.id == id).Select(x => x.cticketcode).FirstOrDefault();
            // Same row selection as query2 in LiKuDetail: open lines, each repeated once for every
            // finished command on its pallet under this bill.
            var query = from p in new GenericRepository<STOCK_CHECKBILL_D>(db).Get().OrderBy(p => p.cpositioncode).ThenBy(p => p.cinvcode)
                        where p.id.Equals(id) && p.cstatus.Equals("0")
                        join ss in new GenericRepository<CMD_MST>(db).Get() on p.palletcode equals ss.PACKAGENO
                        where ss.CTICKETCODE == billCode && ss.CmdSts == "7"
                        orderby p.cpositioncode, p.cinvcode
                        select new InventoryBillItemModel() { cpositioncode = p.cpositioncode, cpositionname = p.cposition, cinvcode = p.cinvcode, cinvname = p.cinvname, quantity = p.iquantity, palletcode = p.palletcode };
            //分页
            ViewBag.CurrendIndex = CurrendIndex;
            // GetPageSize slices the ordered query by CurrendIndex and PageSize before it is
            // materialized.
            var query1 = GetPageSize(query, PageSize, CurrendIndex).ToList(); 
            return Json(query1,JsonRequestBehavior.AllowGet);
        }
        #endregion

        #region 查看明细->"今日扫描物料数量"换页
        /// <summary>
        /// Returns one page of the bill's scan records as JSON for the detail and scan screens'
        /// paging.
        /// </summary>
        public ActionResult SearchLiKuRealItems(string id, int CurrendIndex)
        {
            GenericRepository<STOCK_CHECKBILL> modelGR = new GenericRepository<STOCK_CHECKBILL>(db);
            // Only the bill's ticket code is needed here; records are linked by that code, not by
            // the bill id.
            STOCK_CHECKBILL modBill = (from x in modelGR.Get() where x.id == id select x).FirstOrDefault();
            // Ordered newest first, so higher page numbers reach older scans.
            var query = from p in new GenericRepository<STOCK_CHECKEDBILL>(db).Get().OrderByDescending(p => p.dcheckdate)
                        where p.checkbill_d_ids.Equals(modBill.cticketcode)
                        select new InventoryRealItemModel()
                        {
                            cpositioncode = p.cpositioncode,
                            cpositionname = p.cposition,
                            cinvcode = p.cinvcode,
                            cinvname = p.cinvname,
                            quantity = p.iquantity
                        };
            //分页
            ViewBag.CurrendIndex = CurrendIndex;
            // Each call builds a fresh query, so records added since the first page can shift rows
            // between pages.
            var query1 = GetPageSize(query, PageSize, CurrendIndex).ToList(); 
            return Json(query1,JsonRequestBehavior.AllowGet);
        }
        #endregion
        #endregion

        #region 立库盘点具体操作
        #region 立库盘点_扫描界面
        /// <summary>
        /// 立库盘点_扫描界面
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        [Authentication]
        public ActionResult LiKuScan(string id)
        {
            // Opens the LiKu scan screen with the first page of the bill's open lines and of its
            // scan records. Unlike LiKuDetail, the lines here are not filtered by finished pallet
            // commands.
            string NowUserNo = WmsWebUserInfo.GetCurrentUser().UserNo;
            ViewBag.id = id;
            ViewBag.UserNo = NowUserNo;
            // The configured unit or serial-number label for the view comes from BaseQuery.
            ViewBag.UnitConfigName = new BaseQuery().GetConfigSNName();

            // An unknown id leaves billCode empty, so the view still renders.
            STOCK_CHECKBILL modBill = (from x in new GenericRepository<STOCK_CHECKBILL>(db).Get() where x.id == id select x).FirstOrDefault();
            string billCode = modBill != null ? modBill.cticketcode : "";
            ViewBag.billCode = billCode;

            // palletcode is not projected here, so the line rows on this screen carry no pallet
            // value.
            var query = GetPageSize(from p in new GenericRepository<STOCK_CHECKBILL_D>(db).Get().OrderBy(p => p.cpositioncode).ThenBy(p => p.cinvcode)
                                    where p.id.Equals(id) && p.cstatus.Equals("0")
                                    select new InventoryBillItemModel() { cpositioncode = p.cpositioncode, cpositionname = p.cposition, cinvcode = p.cinvcode, cinvname = p.cinvname, quantity = p.iquantity }, PageSize, 1).ToList(); 

            // Lists every scan record for the bill across all days and users.
            var query1 = GetPageSize(from p in new GenericRepository<STOCK_CHECKEDBILL>(db).Get().OrderByDescending(p => p.dcheckdate)
                                     where p.checkbill_d_ids.Equals(billCode)
                                     select new InventoryRealItemModel()
                                     {
                                         cpositioncode = p.cpositioncode,
                                         cpositionname = p.cposition,
                                         cinvcode = p.cinvcode,
                                         cinvname = p.cinvname,
                                         quantity = p.iquantity
                                     }, PageSize, 1).ToList(); 
            // The tuple order is (scan records, bill lines), the reverse of LiKuDetail and the
            // same as PingKuScan.
            return View("LiKuScan", Tuple.Create(query1, query));
        }
        #endregion

        #region 判断是否可扫描
        /// <summary>
        /// 判断是否可扫描
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        [System.Web.Mvc.HttpGet]
        public ActionResult CheckScan(string id)
        {
            // Gatekeeper the scan screen calls before it accepts input. Status "0" with an empty
            // Info means scanning may go on; any other outcome gives Status "1" and a localized
            // reason. The tests run in a fixed order: the bill exists, its status is "1" or "6",
            // it still has an open line, and today's record count is below max_part_ium.
            SPReturnInfo spResult = new SPReturnInfo();
            spResult.Info = string.Empty;
            spResult.Status = string.Empty;
            try
            {
                // The user number is read but not used by the checks below.
                var NowUserNo = WmsWebUserInfo.GetCurrentUser().UserNo;
                var modelGR = new GenericRepository<STOCK_CHECKBILL>(db);
                STOCK_CHECKBILL modBill = (from x in modelGR.Get() where x.id == id select x).FirstOrDefault();
                if (modBill != null)
                {
                    // 检查盘点单状态是否满足条件
                    if (modBill.cstatus == "1" || modBill.cstatus == "6")
                    {
                        // At least one line must still be in cstatus "0"; once every line has been
                        // confirmed, the bill counts as already confirmed.
                        if (db.STOCK_CHECKBILL_D.Any(x => x.cstatus == "0" && x.id == id))
                        {
                            #region 当天的日期范围
                            // Start of today at 00:00.
                            DateTime dateFrom = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd"));
                            // End of today: tomorrow's midnight minus one second, which is
                            // 23:59:59 today.
                            DateTime dateTo = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd")).AddDays(1).AddSeconds(-1);
                            #endregion

                            // Counts scan records for this bill dated today, from every user and
                            // in every status.
                            int scanCount = db.STOCK_CHECKEDBILL.Where(x => x.checkbill_d_ids == modBill.cticketcode
                                                                            && x.dcheckdate >= dateFrom
                                                                            && x.dcheckdate <= dateTo).Count();
                            // Example: with max_part_ium 5 and 4 records today, 5 > 4 allows
                            // scanning; at 5 records 5 > 5 is false and the limit message is
                            // returned.
                            if (modBill.max_part_ium > scanCount)
                            {
                                spResult.Info = "";
                                spResult.Status = "0";
                            }
                            else
                            {
                                spResult.Info = Resources.Lang.PDA_Common_Tips_MaxSaoMiaoQty + modBill.max_part_ium.ToString() + "！";
                                spResult.Status = "1";
                            }
                        }
                        else
                        {
                            spResult.Info = Resources.Lang.PDA_Common_Tips_LoopBillIsConfirmed;
                            spResult.Status = "1";
                        }
                    }
                    else
                    {
                        spResult.Info = Resources.Lang.PDA_Common_Tips_LoopBillCannotScan;
                        spResult.Status = "1";
                    }
                }
                else
                {
                    spResult.Info = Resources.Lang.PDA_Common_Tips_ExceptionCannotScan;
                    spResult.Status = "1";
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one raised while reading the current user, becomes a
                // Status "1" reply instead of an error page.
                spResult.Info = Resources.Lang.PDA_Common_Tips_ExceptionMsg + ex.Message;
                spResult.Status = "1";
            }
            return Json(spResult,JsonRequestBehavior.AllowGet);
        }
        #endregion

        #region 检查栈板号是否存在，并返回栈板号原有库位
        /// <summary>
        /// 检查栈板号是否存在，并返回栈板号原有库位
        /// </summary>
        /// <param name="palletcode"></param>
        /// <returns></returns>
        [System.Web.Mvc.HttpGet]
        public ActionResult CheckPalletCode(string palletcode)
        {
            // Finds the stock row that owns a serial-number row with this pallet code and returns
            // that stock row's position code in Info. The client uses it as the pallet's current
            // location.
            SPReturnInfo spResult = new SPReturnInfo();
            spResult.Info = string.Empty;
            spResult.Status = string.Empty;
            try
            {
                // An empty pallet code is rejected before the database is queried.
                if (!string.IsNullOrEmpty(palletcode))
                {
                    // The using block disposes db when it ends, so nothing after it in this
                    // request may use db.
                    using (PDAEntities modContext = db)
                    {
                        // The Any subquery keeps only STOCK_CURRENT rows that have a
                        // STOCK_CURRENT_SN row with this pallet. When several match,
                        // FirstOrDefault returns one of them with no defined order.
                        STOCK_CURRENT modStock = (from x in modContext.STOCK_CURRENT where modContext.STOCK_CURRENT_SN.Any(y => y.stock_id == x.id && y.palletcode == palletcode) select x).FirstOrDefault();
                        if (modStock != null)
                        {
                            spResult.Info = modStock.cpositioncode;
                            spResult.Status = "0";
                        }
                        else
                        {
                            spResult.Info = Resources.Lang.PDA_Common_Tips_NoPositionUnderPalletcode;
                            spResult.Status = "1";
                        }
                    }
                }
                else
                {
                    spResult.Info = Resources.Lang.PDA_Common_Tips_ScanPalletPlease;
                    spResult.Status = "1";
                }
            }
            catch (Exception ex)
            {
                spResult.Info = Resources.Lang.PDA_Common_Tips_ExceptionMsg + ex.Message;
                spResult.Status = "1";
            }
            return Json(spResult,JsonRequestBehavior.AllowGet);
        }
        #endregion

        #region 料号料号
        /// <summary>
        /// 料号料号
        /// </summary>
        /// <param name="cinvcode"></param>
        /// <returns></returns>
        [System.Web.Mvc.HttpGet]
        public ActionResult CheckCinvCode(string cinvcode, string id)
        {
            // Checks that an entered part number exists and returns its name; it then runs the
            // same bill checks as CheckScan. The checks start from Status "0" and the part name,
            // and a failing check overwrites them with Status "1". If the bill itself is not
            // found, the reply stays at Status "0" with the part name.
            SPReturnInfo spResult = new SPReturnInfo();
            spResult.Info = string.Empty;
            spResult.Status = string.Empty;
            try
            {
                if (!string.IsNullOrEmpty(cinvcode))
                {
                    using (PDAEntities modContext = db)
                    {
                        // The part must exist in BASE_PART under this exact cpartnumber, or the
                        // reply is the wrong-barcode message.
                        BASE_PART modBasePart = (from x in modContext.BASE_PART where x.cpartnumber == cinvcode select x).FirstOrDefault();
                        if (modBasePart != null)
                        {
                            spResult.Info = modBasePart.cpartname;
                            spResult.Status = "0";

                            // 检查盘点单/单据明细状态是否满足条件
                            STOCK_CHECKBILL modBill = (from x in modContext.STOCK_CHECKBILL where x.id == id select x).FirstOrDefault();
                            if (modBill != null)
                            {
                                // 检查盘点单状态是否满足条件
                                if (modBill.cstatus == "1" || modBill.cstatus == "6")
                                {
                                    // Requires at least one line of the bill still in cstatus "0";
                                    // otherwise the bill counts as confirmed.
                                    if (modContext.STOCK_CHECKBILL_D.Any(x => x.id == id && x.cstatus == "0"))
                                    {
                                        #region 当天的日期范围
                                        DateTime dateFrom = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd"));
                                        DateTime dateTo = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd")).AddDays(1).AddSeconds(-1);
                                        #endregion

                                        // Counts today's records for the bill, using the same
                                        // 00:00 to 23:59:59 window as CheckScan.
                                        int scanCount = modContext.STOCK_CHECKEDBILL.Where(x => x.checkbill_d_ids == modBill.cticketcode
                                                                                                && x.dcheckdate >= dateFrom
                                                                                                && x.dcheckdate <= dateTo).Count();
                                        // When the limit is reached, for example 3 records against
                                        // a max_part_ium of 3, Status changes to "1" even though
                                        // the part was found.
                                        if (!(modBill.max_part_ium > scanCount))
                                        {
                                            spResult.Info = Resources.Lang.PDA_Common_Tips_MaxSaoMiaoQty + modBill.max_part_ium.ToString() + "！";
                                            spResult.Status = "1";
                                        }
                                    }
                                    else
                                    {
                                        spResult.Info = Resources.Lang.PDA_Common_Tips_LoopBillIsConfirmed;
                                        spResult.Status = "1";
                                    }
                                }
                                else
                                {
                                    spResult.Info = Resources.Lang.PDA_Common_Tips_LoopBillCannotPanDian;
                                    spResult.Status = "1";
                                }
                            }
                        }
                        else
                        {
                            spResult.Info = Resources.Lang.PDA_Common_Tips_ErrorBarCode;
                            spResult.Status = "1";
                        }
                    }
                }
                else
                {
                    spResult.Info = Resources.Lang.PDA_Common_Tips_NeedCinvcode;
                    spResult.Status = "1";
                }
            }
            catch (Exception ex)
            {
                spResult.Info = Resources.Lang.PDA_Common_Tips_ExceptionMsg + ex.Message;
                spResult.Status = "1";
            }
            return Json(spResult,JsonRequestBehavior.AllowGet);
        }
        #endregion

        #region 保存扫描记录
        /// <summary>
        /// 保存扫描记录
        /// </summary>
        /// <returns></returns>
        public ActionResult SaveLiKuScan(string id, string palletcode, string cposition, string cinvcode, decimal quantity)
        {
            // Saves one LiKu scan as a pending STOCK_CHECKEDBILL record. It runs the validations
            // in order and returns at the first one that fails. When the checks pass it moves a
            // status "1" bill to "6", inserts the record and saves both changes in one SaveChanges
            // call.
            SPReturnInfo spResult = new SPReturnInfo();
            spResult.Info = string.Empty;
            spResult.Status = string.Empty;
            try
            {
                // db is disposed when the block ends, including on the early returns.
                using (PDAEntities modContext = db)
                {
                    if (string.IsNullOrEmpty(palletcode))
                    {
                        spResult.Info = Resources.Lang.PDA_Common_Tips_NeedPalletCode;
                        spResult.Status = "1";
                        return Json(spResult,JsonRequestBehavior.AllowGet);
                    }
                    // Refuses a pallet that already has a confirmed (non-"0") line on this bill,
                    // so a confirmed pallet cannot take more scans.
                    if (modContext.STOCK_CHECKBILL_D.Any(x => x.id == id && x.palletcode == palletcode && x.cstatus != "0"))
                    {
                        spResult.Info = "栈板号[" + palletcode + "]" + Resources.Lang.PDA_Common_Tips_PalletHasChecked;
                        spResult.Status = "1";
                        return Json(spResult,JsonRequestBehavior.AllowGet);
                    }
                    // The pallet check comes before the part check, so an empty pallet is reported
                    // even when the part is also missing.
                    if (string.IsNullOrEmpty(cinvcode))
                    {
                        spResult.Info = Resources.Lang.PDA_Common_Tips_CinvcodeCannotEmpty;
                        spResult.Status = "1";
                        return Json(spResult,JsonRequestBehavior.AllowGet);
                    }
                    // The position and part must match a line of this bill. The pallet is not part
                    // of this match.
                    if (!modContext.STOCK_CHECKBILL_D.Any(x => x.id == id && x.cpositioncode == cposition && x.cinvcode == cinvcode))
                    {
                        spResult.Info = Resources.Lang.PDA_Common_Tips_CinvcodeAndPositionNotInBill;
                        spResult.Status = "1";
                        return Json(spResult,JsonRequestBehavior.AllowGet);
                    }
                    // 检查盘点单/单据明细状态是否满足条件
                    STOCK_CHECKBILL modBill = (from x in modContext.STOCK_CHECKBILL where x.id == id select x).FirstOrDefault();
                    // This cannot be reached through the line check above for an unknown id,
                    // because that check already fails when no lines exist for the id.
                    if (modBill == null)
                    {
                        spResult.Info = Resources.Lang.PDA_Common_Tips_InventoryDataError;
                        spResult.Status = "1";
                        return Json(spResult,JsonRequestBehavior.AllowGet);
                    }
                    // 检查盘点单状态是否满足条件
                    if (modBill.cstatus != "1" && modBill.cstatus != "6")
                    {
                        spResult.Info = Resources.Lang.PDA_Common_Tips_InventoryStateCannotSave;
                        spResult.Status = "1";
                        return Json(spResult,JsonRequestBehavior.AllowGet);
                    }
                    #region 当天的日期范围
                    // Today's window runs from 00:00 to 23:59:59.
                    DateTime dateFrom = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd"));
                    DateTime dateTo = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd")).AddDays(1).AddSeconds(-1);
                    #endregion
                    // The limit counts records from all users for this bill today, not only the
                    // current user's.
                    int scanCount = modContext.STOCK_CHECKEDBILL.Where(x => x.checkbill_d_ids == modBill.cticketcode
                                                                            && x.dcheckdate >= dateFrom
                                                                            && x.dcheckdate <= dateTo).Count();
                    // This is the same limit as CheckScan, tested again here because the count may
                    // have changed since the client's check. Example: max_part_ium 10 with 10
                    // records today is rejected.
                    if (modBill.max_part_ium <= scanCount)
                    {
                        spResult.Info = Resources.Lang.PDA_Common_Tips_ExceedMaxQuantity;
                        spResult.Status = "1";
                        return Json(spResult,JsonRequestBehavior.AllowGet);
                    }
                    // 修改盘点单状态为作业中
                    if (modBill.cstatus == "1")
                    {
                        // The first save on a bill moves it from status "1" to "6". The entity is
                        // tracked by this context, and marking it Modified makes the same
                        // SaveChanges write the change together with the new record.
                        modBill.cstatus = "6";
                        modContext.STOCK_CHECKBILL.Attach(modBill);
                        modContext.Entry(modBill).State = System.Data.Entity.EntityState.Modified;
                    }

                    // 新增盘点记录
                    STOCK_CHECKEDBILL modRecord = new STOCK_CHECKEDBILL();
                    // The record's key is a new GUID string, so each save inserts a new row and
                    // never updates an earlier one.
                    modRecord.id = System.Guid.NewGuid().ToString();
                    // Records point to the bill through its ticket code, not to a particular line.
                    modRecord.checkbill_d_ids = modBill.cticketcode;
                    // The quantity is stored exactly as entered; no range check is done.
                    modRecord.iquantity = quantity;
                    modRecord.cpositioncode = cposition;
                    // The position name comes from BASE_CARGOSPACE. An unknown position makes
                    // FirstOrDefault return null, the property access then throws, and the catch
                    // turns that into a Status "1" message.
                    modRecord.cposition = modContext.BASE_CARGOSPACE.Where(x => x.cpositioncode == cposition).FirstOrDefault().cposition;
                    modRecord.cinvbarcode = null;
                    modRecord.cinvcode = cinvcode;
                    // The part name comes from BASE_PART the same way; a part number missing there
                    // ends up in the catch block.
                    modRecord.cinvname = modContext.BASE_PART.Where(x => x.cpartnumber == cinvcode).FirstOrDefault().cpartname;
                    modRecord.dcheckdate = System.DateTime.Now;
                    // The scanning user is recorded here. ConfirmLiKuScan confirms only the
                    // records that carry the confirming user's number.
                    modRecord.ccheckpersoncode = WmsWebUserInfo.GetCurrentUser().UserNo;
                    modRecord.cmemo = null;
                    modRecord.cdefine1 = "";
                    modRecord.cdefine2 = "2";
                    modRecord.ddefine3 = null;
                    modRecord.ddefine4 = null;
                    modRecord.idefine5 = null;
                    // The record starts pending in cstatus "0" until a confirm action sets it to
                    // "1".
                    modRecord.cstatus = "0";
                    // The pallet is stored so that confirmation can match records to bill lines by
                    // pallet.
                    modRecord.palletcode = palletcode;
                    modContext.STOCK_CHECKEDBILL.Add(modRecord);
                    // One SaveChanges inserts the record and writes the bill's status change
                    // together.
                    modContext.SaveChanges();
                    spResult.Info = Resources.Lang.PDA_Common_Tips_SaveSuccess;
                    spResult.Status = "0";
                }
            }
            catch (Exception ex)
            {
                spResult.Info = Resources.Lang.PDA_Common_Tips_ExceptionMsg + ex.Message;
                spResult.Status = "1";
            }
            return Json(spResult,JsonRequestBehavior.AllowGet);
        }
        #endregion

        #region 确认盘点单扫描
        /// <summary>
        /// 确认盘点单扫描
        /// </summary>
        /// <returns></returns>
        public ActionResult ConfirmLiKuScan(string id, string palletcode)
        {
            // Confirms the current user's pending LiKu records, either all of them or only those
            // for the given pallet. It then closes the open bill lines whose pallet now has a
            // confirmed record. The two updates are separate SQL statements, so the first stays
            // applied even when the second changes nothing.
            SPReturnInfo spResult = new SPReturnInfo();
            spResult.Info = string.Empty;
            spResult.Status = string.Empty;
            try
            {

                // When id matches no bill this is null, and the ticket-code access below throws
                // and is reported through the catch.
                STOCK_CHECKBILL modCheckBill = (from x in db.STOCK_CHECKBILL where x.id == id select x).FirstOrDefault();
                if (!string.IsNullOrEmpty(palletcode))
                {
                    // With a pallet given, a pallet whose line is already confirmed is refused
                    // before anything is updated.
                    if (db.STOCK_CHECKBILL_D.Any(x => x.id == id && x.palletcode == palletcode && x.cstatus != "0"))
                    {
                        spResult.Info = "栈板号[" + palletcode + "]" + Resources.Lang.PDA_Common_Tips_PalletHasChecked;
                        spResult.Status = "1";
                        return Json(spResult,JsonRequestBehavior.AllowGet);
                    }
                }
                // The bill needs at least one scan record in any status and from any user, or
                // confirmation stops with a message.
                if (!db.STOCK_CHECKEDBILL.Any(x => x.checkbill_d_ids == modCheckBill.cticketcode))
                {
                    spResult.Info = "盘点单[" + modCheckBill.cticketcode + "]没有扫描数据！";
                    spResult.Status = "1";
                    return Json(spResult,JsonRequestBehavior.AllowGet);
                }
                #region update status
                string NowUserNo = WmsWebUserInfo.GetCurrentUser().UserNo;
                string updateCheckedBill = "";
                if (!string.IsNullOrEmpty(palletcode))
                {
                    // The pallet form confirms only this user's pending records for that pallet.
                    updateCheckedBill = @"UPDATE dbo.STOCK_CHECKEDBILL SET cstatus='1' WHERE checkbill_d_ids=@ticketcode AND cstatus='0' AND ccheckpersoncode = @usercode AND palletcode = @palletcode";
                }
                else
                {
                    // Without a pallet, every pending record of this user on the bill is
                    // confirmed.
                    updateCheckedBill = @"UPDATE dbo.STOCK_CHECKEDBILL SET cstatus='1' WHERE checkbill_d_ids=@ticketcode AND cstatus='0' AND ccheckpersoncode = @usercode";
                }

                // All three parameters are always passed. The statement without @palletcode simply
                // does not refer to that parameter, and null values are sent as empty strings.
                db.Database.ExecuteSqlCommand(updateCheckedBill,
                    new SqlParameter("@ticketcode", modCheckBill.cticketcode ?? ""),
                    new SqlParameter("@usercode", NowUserNo ?? ""),
                    new SqlParameter("@palletcode", palletcode ?? ""));
                // ExecuteSqlCommand has already run against the database; this SaveChanges only
                // flushes changes the context was tracking.
                db.SaveChanges();

                string updateSqlString = "";
                if (!string.IsNullOrEmpty(palletcode))
                {
                    // A line changes from "0" to "1" only when a confirmed record exists for the
                    // same bill and the same pallet. Here it is further limited to the given
                    // pallet.
                    updateSqlString = @"UPDATE d
                                                          SET d.cstatus='1'
                                                          FROM dbo.STOCK_CHECKBILL_D d 
                                                          JOIN dbo.STOCK_CHECKBILL b ON d.id=b.id
                                                          JOIN dbo.STOCK_CHECKEDBILL cd ON cd.checkbill_d_ids = b.cticketcode AND cd.palletcode = d.palletcode AND cd.cstatus='1'
                                                          WHERE b.cticketcode=@ticketcode AND d.cstatus='0' AND d.palletcode=@palletcode  ";
                }
                else
                {
                    // Without a pallet, every open line of the bill that has a confirmed record on
                    // its pallet is closed. Records from other users already confirmed earlier
                    // also count.
                    updateSqlString = @"UPDATE d
                                                          SET d.cstatus='1'
                                                          FROM dbo.STOCK_CHECKBILL_D d 
                                                          JOIN dbo.STOCK_CHECKBILL b ON d.id=b.id
                                                          JOIN dbo.STOCK_CHECKEDBILL cd ON cd.checkbill_d_ids = b.cticketcode AND cd.palletcode = d.palletcode AND cd.cstatus='1'
                                                          WHERE b.cticketcode=@ticketcode AND d.cstatus='0'";
                }

                // n is the number of lines closed. Example: if the confirmed records carry pallets
                // that match no line, n is 0 and the failure message is returned, but the records
                // stay confirmed.
                int n = db.Database.ExecuteSqlCommand(updateSqlString,
                    new SqlParameter("@ticketcode", modCheckBill.cticketcode ?? ""),
                    new SqlParameter("@palletcode", palletcode ?? ""));
                db.SaveChanges();
                if (n > 0)
                {
                    spResult.Info = Resources.Lang.PDA_Common_Tips_ConfirmSuccess;
                    spResult.Status = "0";
                }
                else
                {
                    spResult.Info = "没有满足条件的盘点单明细！确认失败！";
                    spResult.Status = "1"; ;
                }

                #endregion

            }
            catch (Exception ex)
            {
                spResult.Info = Resources.Lang.PDA_Common_Tips_ExceptionMsg + ex.Message;
                spResult.Status = "1";
            }
            return Json(spResult,JsonRequestBehavior.AllowGet);
        }
        #endregion
#endregion
        #region 栈板解析
        /// <summary>
        /// Parses a scanned barcode through DapperCommonQuery.CinvcodeAnalyzing and returns the
        /// part name, code, pack quantity and specifications. It then applies the usual bill
        /// checks. If the parser returns null, Status stays empty, so neither the stock lookup nor
        /// the bill checks run and the reply carries an empty Status.
        /// </summary>
        [System.Web.Mvc.HttpGet]
        public ActionResult GetCinvCodeBySn(string cinvcode, string id)
        {
            SPReturnInfo spResult = new SPReturnInfo();
            spResult.Info = string.Empty;
            spResult.Status = string.Empty;
            try
            {
                if (!string.IsNullOrEmpty(cinvcode))
                {
                    #region 条码解析
                    var partInfo = new DapperCommonQuery().CinvcodeAnalyzing(cinvcode);
                    if (partInfo != null)
                    {
                        // A parser ReturnValue of "1" is passed straight through as the failure
                        // status, together with its message.
                        if (partInfo.ReturnValue == "1")
                        {
                            spResult.Status = partInfo.ReturnValue;
                            spResult.Info = partInfo.ReturnMsg;
                        }
                        else
                        {
                            spResult.Status = "0";
                            spResult.Info = partInfo.CinvName;
                            // cinvcode is overwritten with the parsed part code, so every lookup
                            // below uses that parsed value and not the raw scan.
                            cinvcode = partInfo.CinvCode;
                            spResult.TicketCode = partInfo.CinvCode;
                            // The reply returns PerQty as the quantity for the client to prefill.
                            spResult.Qty = partInfo.PerQty;
                            spResult.cspecifications = partInfo.cspecifications;
                        }
                    }
                    #endregion

                    // The stock lookup and the bill checks run only after a successful parse.
                    if (spResult.Status == "0")
                    {
                        // db is disposed when this block ends.
                        using (PDAEntities modContext = db)
                        {

                            // When the parser gave no part code, the code falls back to
                            // serial-number stock, looking up sncode with the overwritten cinvcode
                            // and then its STOCK_CURRENT row.
                            if (string.IsNullOrEmpty(spResult.TicketCode))
                            {
                                STOCK_CURRENT_SN modSn = (from x in modContext.STOCK_CURRENT_SN where x.sncode == cinvcode select x).FirstOrDefault();
                                if (modSn != null)
                                {
                                    STOCK_CURRENT modStock = (from x in modContext.STOCK_CURRENT where x.id == modSn.stock_id select x).FirstOrDefault();
                                    if (modStock != null)
                                    {
                                        spResult.Info = modStock.cinvname;
                                        spResult.Status = "0";
                                        spResult.TicketCode = modStock.cinvcode;
                                    }
                                    else
                                    {
                                        spResult.Info = "错误的物料条码!";
                                        spResult.Status = "1";
                                    }
                                }
                                else
                                {
                                    spResult.Info = "错误的物料条码!";
                                    spResult.Status = "1";
                                }
                            }


                            // The bill checks run only while Status is still "0". A bill that is
                            // not found leaves the successful parse result as it is.
                            if (spResult.Status == "0")
                            {
                                // 检查盘点单/单据明细状态是否满足条件
                                STOCK_CHECKBILL modBill = (from x in modContext.STOCK_CHECKBILL where x.id == id select x).FirstOrDefault();
                                if (modBill != null)
                                {
                                    // 检查盘点单状态是否满足条件
                                    if (modBill.cstatus == "1" || modBill.cstatus == "6")
                                    {
                                        if (modContext.STOCK_CHECKBILL_D.Any(x => x.id == id && x.cstatus == "0"))
                                        {
                                            #region 当天的日期范围
                                            DateTime dateFrom = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd"));
                                            DateTime dateTo = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd")).AddDays(1).AddSeconds(-1);
                                            #endregion

                                            // Today's record count for the bill, with the same
                                            // window and limit rule as CheckScan.
                                            int scanCount = modContext.STOCK_CHECKEDBILL.Where(x => x.checkbill_d_ids == modBill.cticketcode
                                                                                                    && x.dcheckdate >= dateFrom
                                                                                                    && x.dcheckdate <= dateTo).Count();
                                            // Example: max_part_ium 8 with 8 records today fails
                                            // with the daily-limit message.
                                            if (!(modBill.max_part_ium > scanCount))
                                            {
                                                spResult.Info = "今天已扫描数达到最大物料数" + modBill.max_part_ium.ToString() + "！";
                                                spResult.Status = "1";
                                            }
                                        }
                                        else
                                        {
                                            spResult.Info = "循环盘点单已经确认，不可再进行盘点扫描！";
                                            spResult.Status = "1";
                                        }
                                    }
                                    else
                                    {
                                        spResult.Info = "盘点单当前状态已不能进行盘点！";
                                        spResult.Status = "1";
                                    }
                                }
                            }


                        }
                    }
                }
                else
                {
                    spResult.Info = "请输入料号！";
                    spResult.Status = "1";
                }
            }
            catch (Exception ex)
            {
                spResult.Info = "发生异常!异常信息为：" + ex.Message;
                spResult.Status = "1";
            }
            return Json(spResult,JsonRequestBehavior.AllowGet);
        }
        #endregion

        #region 平库盘点相关
        #region 平库盘点初始页
        /// <summary>
        /// Builds the first page of PingKu bills for the list view: worktype "0", checktype "1",
        /// status "1" or "6", and today within the cycle dates. A bill is hidden as soon as any of
        /// its scan records has been confirmed (cstatus "1").
        /// </summary>
        [Authentication]
        public ActionResult PingKuList(string UserNo)
        {
            ViewBag.UserNo = WmsWebUserInfo.GetCurrentUser().UserNo;
            var NowUserNo = WmsWebUserInfo.GetCurrentUser().UserNo;
            DateTime dateToday = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd"));//今天 

            // The using block disposes db after the view result is built. The model is
            // materialized by ToList first, so the view does not need the context.
            using (PDAEntities modContext = db)
            {
                var query = (from p in modContext.STOCK_CHECKBILL.OrderByDescending(p => p.dcreatetime).ThenBy(p => p.cerpcode)
                             where (p.cstatus.Equals("1") || p.cstatus.Equals("6")) && p.worktype == "0" && p.checktype == "1" && p.dcirclecheckbegindate <= dateToday && p.dcirclecheckenddate >= dateToday
                             select p);
                // Bills are excluded by their confirmed records here, whereas the LiKu list
                // requires finished commands.
                query = query.Where(x => !modContext.STOCK_CHECKEDBILL.Any(y => y.checkbill_d_ids == x.cticketcode && y.cstatus == "1"));

                ViewBag.CurrendIndex = 1;
                // Only page 1 is loaded; later pages come from PingKuListSearch.
                var list = GetPageSize(query, PageSize, 1).ToList();
                string loop = Resources.Lang.PDA_Common_Element_Loop;
                // list is in memory, so this join runs in LINQ to Objects and reads every
                // SYS_PARAMETER row from the database to match status codes. The inner join drops
                // bills whose status has no CHECKSTATE entry.
                var query1 = (from p in list
                              join pa in modContext.SYS_PARAMETER.DefaultIfEmpty() on p.cstatus equals pa.flag_id
                              where pa.flag_type == "CHECKSTATE"
                              select new InventoryModel()
                              {
                                  id = p.id,
                                  cerpCode = p.cerpcode,
                                  cticketcode = p.cticketcode,
                                  checkName = p.ccheckname,
                                  checkType = loop,
                                  cstatus = pa.flag_name
                              });
                return View("PingKuList", query1.ToList());
            }
        }
        #endregion

        #region 搜索
        /// <summary>
        /// This is the paged, filtered JSON version of PingKuList. checktype is not fixed to "1"
        /// and is filtered only when txtType is given.
        /// </summary>
        public ActionResult PingKuListSearch(string txtType, string txtCode, int CurrendIndex)
        {
            var NowUserNo = WmsWebUserInfo.GetCurrentUser().UserNo;
            DateTime dateToday = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd"));//今天
            using (PDAEntities modContext = db)
            {
                // These repositories are built on the same db instance that modContext refers to;
                // the queries below go through modContext directly.
                GenericRepository<STOCK_CHECKBILL> modelGR = new GenericRepository<STOCK_CHECKBILL>(db);
                IGenericRepository<SYS_PARAMETER> parameterGR = new GenericRepository<SYS_PARAMETER>(db);
                IGenericRepository<STOCK_CHECKEDBILL> modelCGR = new GenericRepository<STOCK_CHECKEDBILL>(db);
                var list = (from p in modContext.STOCK_CHECKBILL.OrderByDescending(p => p.dcreatetime).ThenBy(p => p.cerpcode)
                            where (p.cstatus.Equals("1") || p.cstatus.Equals("6")) && p.worktype == "0" && p.dcirclecheckbegindate <= dateToday && p.dcirclecheckenddate >= dateToday
                            select p);
                // Bills that already have any confirmed record are removed before the optional
                // filters and paging.
                list = list.Where(x => !modContext.STOCK_CHECKEDBILL.Any(y => y.checkbill_d_ids == x.cticketcode && y.cstatus == "1"));
                if (!string.IsNullOrEmpty(txtType))
                {
                    // This is a text comparison of checktype against txtType, as in the LiKu
                    // search.
                    list = list.Where(x => x.checktype.ToString().Equals(txtType));
                }
                if (!string.IsNullOrEmpty(txtCode))
                {
                    // A substring match on cerpcode that skips bills with an empty ERP code.
                    list = list.Where(x => !string.IsNullOrEmpty(x.cerpcode) && x.cerpcode.Contains(txtCode));
                }
                //分页
                ViewBag.CurrendIndex = CurrendIndex;
                // Paging happens after all filters, so page numbers count only matching bills.
                var query1 = GetPageSize(list, PageSize, CurrendIndex).ToList();
                string loop = Resources.Lang.PDA_Common_Element_Loop;
                var query = (from p in query1
                             join pa in modContext.SYS_PARAMETER.DefaultIfEmpty() on p.cstatus equals pa.flag_id
                             where pa.flag_type == "CHECKSTATE"
                             select new InventoryModel()
                             {
                                 id = p.id,
                                 cerpCode = p.cerpcode,
                                 cticketcode = p.cticketcode,
                                 checkName = p.ccheckname,
                                 checkType =loop,
                                 cstatus = pa.flag_name
                             });
                // Returns InventoryModel rows as JSON that GET requests may fetch.
                return Json(query.ToList(),JsonRequestBehavior.AllowGet);
            }
        }
        #endregion

        #region 查看明细
        /// <summary>
        /// Shows a PingKu bill's open lines and scan records, first page of each. Unlike
        /// LiKuDetail, the lines are not filtered by finished pallet commands.
        /// </summary>
        [Authentication]
        public ActionResult PingKuDetail(string id)
        {
            string NowUserNo = WmsWebUserInfo.GetCurrentUser().UserNo;
            ViewBag.id = id;
            ViewBag.UserNo = NowUserNo;
            GenericRepository<STOCK_CHECKBILL> modelGR = new GenericRepository<STOCK_CHECKBILL>(db);
            STOCK_CHECKBILL modBill = (from x in modelGR.Get() where x.id == id select x).FirstOrDefault();
            // An unknown id falls back to empty strings so the view still renders.
            string billCode = modBill != null ? modBill.cticketcode : "";
            ViewBag.billCode = billCode;
            ViewBag.erpcode = modBill != null ? modBill.cerpcode : "";
            // Open lines are those in cstatus "0", ordered by position and then part.
            var query = GetPageSize((from p in new GenericRepository<STOCK_CHECKBILL_D>(db).Get().OrderBy(p => p.cpositioncode).ThenBy(p => p.cinvcode)
                                     where p.id.Equals(id) && p.cstatus.Equals("0")
                                   select new InventoryBillItemModel() { cpositioncode = p.cpositioncode, cpositionname = p.cposition, cinvcode = p.cinvcode, cinvname = p.cinvname, quantity = p.iquantity }), PageSize, 1).ToList(); 

            // All scan records for the bill's ticket code, newest first, whatever their status.
            var query1 = GetPageSize((from p in new GenericRepository<STOCK_CHECKEDBILL>(db).Get().OrderByDescending(p => p.dcheckdate)
                                      where p.checkbill_d_ids.Equals(billCode)
                                    select new InventoryRealItemModel()
                                    {
                                        cpositioncode = p.cpositioncode,
                                        cpositionname = p.cposition,
                                        cinvcode = p.cinvcode,
                                        cinvname = p.cinvname,
                                        quantity = p.iquantity
                                    }), PageSize, 1).ToList(); 
            // The tuple order is (bill lines, scan records), the same as LiKuDetail.
            return View("PingKuDetail", Tuple.Create(query, query1));
        }
        #endregion
        #endregion

        #region 盘点具体操作
        #region 盘点_扫描界面
        /// <summary>
        /// 盘点_扫描界面
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        [Authentication]
        public ActionResult PingKuScan(string id)
        {
            // Opens the PingKu scan screen. It loads the same two first pages as PingKuDetail but
            // passes them in the reverse order.
            string NowUserNo = WmsWebUserInfo.GetCurrentUser().UserNo;
            ViewBag.id = id;
            ViewBag.UserNo = NowUserNo;
            GenericRepository<STOCK_CHECKBILL> modelGR = new GenericRepository<STOCK_CHECKBILL>(db);
            STOCK_CHECKBILL modBill = (from x in modelGR.Get() where x.id == id select x).FirstOrDefault();
            string billCode = modBill != null ? modBill.cticketcode : "";
            ViewBag.billCode = billCode;

            // palletcode is not projected because PingKu scans carry no pallet.
            var query = GetPageSize((from p in new GenericRepository<STOCK_CHECKBILL_D>(db).Get().OrderBy(p => p.cpositioncode).ThenBy(p => p.cinvcode) 
                                     where p.id.Equals(id) && p.cstatus.Equals("0")
                                    select new InventoryBillItemModel() { cpositioncode = p.cpositioncode, cpositionname = p.cposition, cinvcode = p.cinvcode, cinvname = p.cinvname, quantity = p.iquantity }), PageSize, 1).ToList(); 

            var query1 = GetPageSize((from p in new GenericRepository<STOCK_CHECKEDBILL>(db).Get().OrderByDescending(p => p.dcheckdate)
                                      where p.checkbill_d_ids.Equals(billCode)
                                    select new InventoryRealItemModel()
                                    {
                                        cpositioncode = p.cpositioncode,
                                        cpositionname = p.cposition,
                                        cinvcode = p.cinvcode,
                                        cinvname = p.cinvname,
                                        quantity = p.iquantity
                                    }), PageSize, 1).ToList(); 
            // The tuple order is (scan records, bill lines), the same as LiKuScan.
            return View("PingKuScan", Tuple.Create(query1, query));
        }
        #endregion

        #region 库位位置
        /// <summary>
        /// 库位位置
        /// </summary>
        /// <param name="positioncode"></param>
        /// <returns></returns>
        [System.Web.Mvc.HttpGet]
        public ActionResult CheckPosition(string positioncode)
        {
            // Checks that a scanned position code exists in BASE_CARGOSPACE and returns its name
            // in Info with Status "0"; an empty or unknown code gives Status "1".
            SPReturnInfo spResult = new SPReturnInfo();
            spResult.Info = string.Empty;
            spResult.Status = string.Empty;
            try
            {
                if (!string.IsNullOrEmpty(positioncode))
                {
                    // db is disposed when this block ends.
                    using (PDAEntities modContext = db)
                    {
                        BASE_CARGOSPACE modPosition = (from x in modContext.BASE_CARGOSPACE where x.cpositioncode == positioncode select x).FirstOrDefault();
                        if (modPosition != null)
                        {
                            spResult.Info = modPosition.cposition;
                            spResult.Status = "0";

                        }
                        else
                        {
                            spResult.Info = Resources.Lang.PDA_Common_Tips_PositionNotExist;
                            spResult.Status = "1";
                        }
                    }
                }
                else
                {
                    spResult.Info = Resources.Lang.PDA_Common_Tips_PleaseScanPosition;
                    spResult.Status = "1";
                }
            }
            catch (Exception ex)
            {
                spResult.Info = Resources.Lang.PDA_Common_Tips_ExceptionMsg + ex.Message;
                spResult.Status = "1";
            }
            return Json(spResult,JsonRequestBehavior.AllowGet);
        }

        #endregion

        #region 保存扫描记录
        /// <summary>
        /// 保存扫描记录
        /// </summary>
        /// <returns></returns>
        public ActionResult SavePingKuScan(string id, string cposition, string cinvcode, decimal quantity)
        {
            // Saves one PingKu scan as a pending record. It works like SaveLiKuScan without the
            // pallet field, but first checks that the position and the part exist. With those
            // checks, the name lookups further down find a row instead of throwing.
            SPReturnInfo spResult = new SPReturnInfo();
            spResult.Info = string.Empty;
            spResult.Status = string.Empty;
            try
            {
                using (PDAEntities modContext = db)
                {
                    if (string.IsNullOrEmpty(cposition))
                    {
                        spResult.Info = Resources.Lang.PDA_Common_Tips_PositionCodeCannotEmpty;
                        spResult.Status = "1";
                        return Json(spResult,JsonRequestBehavior.AllowGet);
                    }
                    // The position must exist in BASE_CARGOSPACE before the part is checked.
                    if (modContext.BASE_CARGOSPACE.FirstOrDefault(x => x.cpositioncode == cposition) == null)
                    {
                        spResult.Info = Resources.Lang.PDA_Common_Tips_PositionNotExist;
                        spResult.Status = "1";
                        return Json(spResult,JsonRequestBehavior.AllowGet);
                    }
                    if (string.IsNullOrEmpty(cinvcode))
                    {
                        spResult.Info = Resources.Lang.PDA_Common_Tips_CinvcodeCannotEmpty;
                        spResult.Status = "1";
                        return Json(spResult,JsonRequestBehavior.AllowGet);
                    }
                    // The part must exist in BASE_PART under this exact part number.
                    if (modContext.BASE_PART.FirstOrDefault(x => x.cpartnumber == cinvcode) == null)
                    {
                        spResult.Info = Resources.Lang.PDA_Common_Tips_CinvcodeNotExist;
                        spResult.Status = "1";
                        return Json(spResult,JsonRequestBehavior.AllowGet);
                    }
                    // The position and part pair must match a line of this bill.
                    if (!modContext.STOCK_CHECKBILL_D.Any(x => x.id == id && x.cpositioncode == cposition && x.cinvcode == cinvcode))
                    {
                        spResult.Info = Resources.Lang.PDA_Common_Tips_CinvcodeAndPositionNotInBill;
                        spResult.Status = "1";
                        return Json(spResult,JsonRequestBehavior.AllowGet);
                    }
                    // 检查盘点单/单据明细状态是否满足条件
                    STOCK_CHECKBILL modBill = (from x in modContext.STOCK_CHECKBILL where x.id == id select x).FirstOrDefault();
                    // Once the line check has passed, a missing bill here points to inconsistent
                    // data, which the message reports.
                    if (modBill == null)
                    {
                        spResult.Info = Resources.Lang.PDA_Common_Tips_InventoryDataError;
                        spResult.Status = "1";
                        return Json(spResult,JsonRequestBehavior.AllowGet);
                    }
                    // 检查盘点单状态是否满足条件
                    if (modBill.cstatus != "1" && modBill.cstatus != "6")
                    {
                        spResult.Info = Resources.Lang.PDA_Common_Tips_InventoryStateCannotSave;
                        spResult.Status = "1";
                        return Json(spResult,JsonRequestBehavior.AllowGet);
                    }
                    #region 当天的日期范围
                    DateTime dateFrom = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd"));
                    DateTime dateTo = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd")).AddDays(1).AddSeconds(-1);
                    #endregion
                    // Counts every user's records for the bill dated today, from 00:00 to
                    // 23:59:59.
                    int scanCount = modContext.STOCK_CHECKEDBILL.Where(x => x.checkbill_d_ids == modBill.cticketcode
                                                                            && x.dcheckdate >= dateFrom
                                                                            && x.dcheckdate <= dateTo).Count();
                    // Example: max_part_ium 20 with 20 records today is rejected; with 19 the save
                    // continues and becomes the 20th.
                    if (modBill.max_part_ium <= scanCount)
                    {
                        spResult.Info = Resources.Lang.PDA_Common_Tips_ExceedMaxQuantity;
                        spResult.Status = "1";
                        return Json(spResult,JsonRequestBehavior.AllowGet);
                    }
                    // 修改盘点单状态为作业中
                    if (modBill.cstatus == "1")
                    {
                        // The first save moves the bill from "1" to "6"; the same SaveChanges
                        // writes the change together with the new record.
                        modBill.cstatus = "6";
                        modContext.STOCK_CHECKBILL.Attach(modBill);
                        modContext.Entry(modBill).State = System.Data.Entity.EntityState.Modified;
                    }

                    // 新增盘点记录
                    STOCK_CHECKEDBILL modRecord = new STOCK_CHECKEDBILL();
                    // A new GUID key, so repeated saves of the same position and part add separate
                    // records.
                    modRecord.id = System.Guid.NewGuid().ToString();
                    modRecord.checkbill_d_ids = modBill.cticketcode;
                    modRecord.iquantity = quantity;
                    modRecord.cpositioncode = cposition;
                    // The name lookups are safe from null here because both codes were validated
                    // above.
                    modRecord.cposition = modContext.BASE_CARGOSPACE.Where(x => x.cpositioncode == cposition).FirstOrDefault().cposition;
                    modRecord.cinvbarcode = null;
                    modRecord.cinvcode = cinvcode;
                    modRecord.cinvname = modContext.BASE_PART.Where(x => x.cpartnumber == cinvcode).FirstOrDefault().cpartname;
                    modRecord.dcheckdate = System.DateTime.Now;
                    modRecord.ccheckpersoncode = WmsWebUserInfo.GetCurrentUser().UserNo;
                    modRecord.cmemo = null;
                    modRecord.cdefine1 = "";
                    modRecord.cdefine2 = "2";
                    modRecord.ddefine3 = null;
                    modRecord.ddefine4 = null;
                    modRecord.idefine5 = null;
                    // The record is pending in cstatus "0" until ConfirmPingKuScan sets it to "1";
                    // no pallet is stored.
                    modRecord.cstatus = "0";
                    modContext.STOCK_CHECKEDBILL.Add(modRecord);
                    // A single SaveChanges inserts the record and updates the bill's status
                    // together.
                    modContext.SaveChanges();
                    spResult.Info = Resources.Lang.PDA_Common_Tips_SaveSuccess;
                    spResult.Status = "0";
                }
            }
            catch (Exception ex)
            {
                spResult.Info = Resources.Lang.PDA_Common_Tips_ExceptionMsg + ex.Message;
                spResult.Status = "1";
            }
            return Json(spResult,JsonRequestBehavior.AllowGet);
        }
        #endregion

        #region 确认盘点单扫描
        /// <summary>
        /// 确认盘点单扫描
        /// </summary>
        /// <returns></returns>
        public ActionResult ConfirmPingKuScan(string id)
        {
            // Confirms a PingKu bill: it marks every pending record on the bill as confirmed, from
            // all users, then closes every open line of the bill. Unlike ConfirmLiKuScan, lines
            // are closed whether or not a record matches them, and success is reported even when
            // no rows changed.
            SPReturnInfo spResult = new SPReturnInfo();
            spResult.Info = string.Empty;
            spResult.Status = string.Empty;
            try
            {

                STOCK_CHECKBILL modCheckBill = (from x in db.STOCK_CHECKBILL where x.id == id select x).FirstOrDefault();
                // An unknown id is rejected before any SQL runs.
                if (modCheckBill == null)
                {
                    spResult.Info = Resources.Lang.PDA_Common_Tips_DataExceptionConfirmFailed;
                    spResult.Status = "1";
                    return Json(spResult,JsonRequestBehavior.AllowGet);
                }
                #region update status

                // Confirms all pending records for the ticket code. There is no user filter,
                // unlike the LiKu confirmation.
                string updateCheckedBill = @"UPDATE dbo.STOCK_CHECKEDBILL SET cstatus='1' WHERE checkbill_d_ids=@ticketcode AND cstatus='0'";
                db.Database.ExecuteSqlCommand(updateCheckedBill, new SqlParameter("@ticketcode", modCheckBill.cticketcode ?? ""));
                // The raw SQL has already been applied; SaveChanges writes only changes the
                // context was tracking.
                db.SaveChanges();

                // Closes all open lines of the bill through a join on the bill id, without looking
                // at scan records.
                string updateSqlString = @"UPDATE d
                                                          SET d.cstatus='1'
                                                          FROM dbo.STOCK_CHECKBILL_D d 
                                                          JOIN dbo.STOCK_CHECKBILL b ON d.id=b.id
                                                          WHERE b.cticketcode=@ticketcode AND d.cstatus='0' ";
                db.Database.ExecuteSqlCommand(updateSqlString, new SqlParameter("@ticketcode", modCheckBill.cticketcode ?? ""));
                db.SaveChanges();
                // No row count is checked, so a bill with nothing pending still gets the success
                // message.
                spResult.Info = Resources.Lang.PDA_Common_Tips_ConfirmSuccess;
                spResult.Status = "0";
                #endregion

            }
            catch (Exception ex)
            {
                // An exception from either statement is reported as Status "1". An update that ran
                // before the exception stays applied.
                spResult.Info = Resources.Lang.PDA_Common_Tips_ExceptionMsg + ex.Message;
                spResult.Status = "1";
            }
            return Json(spResult,JsonRequestBehavior.AllowGet);
        }
        #endregion
#endregion

    }
}
