/*
 * Builds and runs SQL Server queries for the handheld warehouse screens: serial number records,
 * PLC crane settings, language rows, outbound bills, purchase receipts and their placement, stock
 * lookup and the stock reset worklist. Most list methods follow one pattern. A row query and a
 * count query start from the same WHERE clause, and each optional filter is appended to both.
 * ORDER BY goes only onto the row query. DapperHelper.QuerySpliter then fetches one page while
 * DapperHelper.GetTotal fills the out total. Filter values reach SQL as @name parameters taken
 * from the same-named properties of the passed object, except the culture name and user number,
 * which are written into the text; insert and delete methods hand their object straight to
 * DapperHelper.Execute.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WMSPDA.Business.Base.Models;

namespace WMSPDA.Business.Base
{
    /// <summary>
    /// Holds no fields; every method builds its SQL from its arguments on each call.
    /// </summary>
    public class DapperBaseQuery
    {
        #region 序列号现有库存及明细搜索功能
        /// <summary>
        /// Lists BASE_SERIAL_NUMBER rows newest first, filtered by whichever of cticketcode,
        /// cerpcode and dtype are non-empty; with all three empty, every row qualifies. whereObject
        /// must not be null because its properties are read directly.
        /// </summary>
        public IEnumerable<BASE_SERIAL_NUMBER> GetBaseSerialNOList(BASE_SERIAL_NUMBER whereObject, int pageSize, int pageIndex, out int total)
        {
            total = 0;
            // The 1=1 lets every optional filter begin with " and " no matter which filters were
            // added before it.
            string strQuery = @" SELECT * FROM dbo.BASE_SERIAL_NUMBER where 1=1";
            string strQuery_TOTAL = @" SELECT count(1) FROM dbo.BASE_SERIAL_NUMBER where 1=1";

            // Each filter is appended only when its value is non-empty, and always to both
            // queries, so the page and the total describe the same set of rows.
            if (!string.IsNullOrEmpty(whereObject.cticketcode))
            {
                strQuery = strQuery + " and cticketcode=@cticketcode ";
                strQuery_TOTAL = strQuery_TOTAL + " and cticketcode=@cticketcode ";
            }
            if (!string.IsNullOrEmpty(whereObject.cerpcode))
            {
                strQuery = strQuery + " and cerpcode=@cerpcode ";
                strQuery_TOTAL = strQuery_TOTAL + " and cerpcode=@cerpcode ";
            }
            if (!string.IsNullOrEmpty(whereObject.dtype))
            {
                strQuery = strQuery + " and dtype=@dtype ";
                strQuery_TOTAL = strQuery_TOTAL + " and dtype=@dtype ";
            }

            // ORDER BY goes only on the row query; the count query has no use for an order.
            strQuery = strQuery + " ORDER BY dcreatetime desc";

            // Both calls take the same whereObject, so the same values fill the placeholders; e.g.
            // with only cerpcode set, both queries carry the single extra condition
            // cerpcode=@cerpcode.
            var dbquery = DapperHelper.QuerySpliter<BASE_SERIAL_NUMBER>(strQuery, pageSize, pageIndex, whereObject);
            total = DapperHelper.GetTotal(strQuery_TOTAL, whereObject);

            return dbquery;

        }

        /// <summary>
        /// 新增序列号
        /// </summary>
        /// <param name="bo"></param>
        /// <returns></returns>
        public int InsertSerialNo(BASE_SERIAL_NUMBER bo)
        {
            // Returns 0 without a database call when bo is null; otherwise returns what
            // DapperHelper.Execute reports.
            int ret = 0;
            if (bo != null)
            {
                // Every column value comes from the same-named property of bo, including id and
                // both timestamps, so the caller must fill them before calling.
                ret = DapperHelper.Execute(@" INSERT INTO dbo.BASE_SERIAL_NUMBER
                            ( id ,
                              cticketcode ,
                              cerpcode ,
                              cinvcode ,
                              serialno ,
                              quantity ,
                              dtype ,
                              cstatus ,
                              dcreatetime ,
                              ccreateuser ,
                              lastupdateuser ,
                              lastupdatetime 
                            )
                    VALUES  ( @id , -- id - varchar(50)
                              @cticketcode , -- cticketcode - nvarchar(40)
                              @cerpcode , -- cerpcode - nvarchar(200)
                              @cinvcode , -- cinvcode - nvarchar(200)
                              @serialno , -- serialno - varchar(200)
                              @quantity , -- quantity - decimal
                              @dtype , -- dtype - varchar(10)
                              @cstatus , -- cstatus - varchar(20)
                              @dcreatetime , -- dcreatetime - datetime
                              @ccreateuser , -- ccreateuser - varchar(50)
                              @lastupdateuser , -- lastupdateuser - varchar(50)
                              @lastupdatetime  -- lastupdatetime - datetime                            
                            )", bo);
            }
            return ret;
        }

        /// <summary>
        /// 删除序列号
        /// </summary>
        /// <param name="bo"></param>
        /// <returns></returns>
        public int DeleteSerialNo(BASE_SERIAL_NUMBER bo)
        {
            int ret = 0;
            if (bo != null)
            {
                // Only a row with cstatus 0 is removed, and id and cticketcode must both match; a
                // record whose status has moved off 0 stays, and the call then returns 0.
                ret = DapperHelper.Execute(@" DELETE FROM dbo.BASE_SERIAL_NUMBER WHERE id=@id AND cticketcode = @cticketcode AND cstatus=0;", bo);
            }
            return ret;
        }

        /// <summary>
        /// 是否存在序列号
        /// </summary>
        /// <param name="bo"></param>
        /// <returns></returns>
        public int IsExistsSerialNo(BASE_SERIAL_NUMBER bo)
        {
            // Counts status-0 rows sharing bo's cinvcode, dtype and serialno, so a result above 0
            // means that serial is already recorded for the item and type on any ticket.
            // FirstOrDefault yields 0 if no row comes back.
            return DapperHelper.Query<int>(@"SELECT COUNT(1) FROM dbo.BASE_SERIAL_NUMBER WITH(NOLOCK) WHERE cinvcode=@cinvcode AND dtype=@dtype AND serialno =@serialno AND cstatus=0;", bo).FirstOrDefault();
        }

        public int GetCountSerialNo(BASE_SERIAL_NUMBER bo)
        {
            // Counts status-0 serial rows for one ticket, item and type; e.g. three scanned
            // serials for item X on ticket T gives 3.
            return DapperHelper.Query<int>(@"SELECT COUNT(1) FROM dbo.BASE_SERIAL_NUMBER WITH(NOLOCK) WHERE cticketcode = @cticketcode AND cinvcode=@cinvcode AND dtype=@dtype AND cstatus=0;", bo).FirstOrDefault();
        }

        #endregion

        #region PLC切片机配置页面

        public List<Base_Craneconfig> GetLinesByType(string type)
        {
            // Header rows whose PLCType equals type.
            return DapperHelper.Query<Base_Craneconfig>(" select * from dbo.BASE_CRANECONFIG with(nolock) where PLCType = @type ", new { type = type }).ToList();
        }
        public List<Base_Craneconfig_Detail> GetSitesByType(string type)
        {
            // Detail rows link to headers through their ids column: the subquery collects the
            // header ids of the given PLCType, and detail rows whose ids is among them are kept.
            return DapperHelper.Query<Base_Craneconfig_Detail>(" select * from dbo.BASE_CRANECONFIG_DETIAL with(nolock) where ids in (select id from dbo.BASE_CRANECONFIG with(nolock) where PLCType = @type ) ", new { type = type }).ToList();
        }
        public Base_Craneconfig_Detail GetSiteById(string id)
        {
            // Returns null when no detail row has this id.
            return DapperHelper.Query<Base_Craneconfig_Detail>(" select * from dbo.BASE_CRANECONFIG_DETIAL with(nolock) where id = @id ", new { id = id }).FirstOrDefault();
        }
        #endregion

        #region 菜单读取
        /// <summary>
        /// 菜单读取
        /// </summary>
        /// <returns></returns>
        public List<Sys_Language> GetSysLanguages()
        {
            // string.Format has no arguments here, so the text is used as written; rows come back
            // ordered by lang_type.
            return DapperHelper.Query<Sys_Language>(string.Format(" select * from dbo.SYS_LANGUAGE order by lang_type asc ")).ToList();
        }
        #endregion

        #region 出库单列表
        /// <summary>
        /// 出库单列表 查询
        /// </summary>
        /// <param name="whereObject"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <param name="total"></param>
        /// <returns></returns>
        public List<D_OUTBILL> GetOutBillList(D_OUTBILL whereObject, int pageSize, int pageIndex, out int total)
        {
            total = 0;
            // The current thread's culture name, such as zh-CN, picks which translation of the
            // type and status names the two V_SYS_PARAMETER joins return.
            string languageid = System.Threading.Thread.CurrentThread.CurrentCulture.Name;
            // Only bills with cstatus '1' are listed. The left join to OUTBILL_D_SN gives one row
            // per pallet, so a bill with two pallets appears twice and a bill with none appears
            // once with a null palletcode. The inner join to outtype drops bills whose otype has
            // no outtype row.
            string strQuery = string.Format(@" select  DISTINCT  bill.id, 
			                bill.cerpcode,
			                bill.cticketcode,
			                bill.otype as otypeid,
			                bill.dindate,
			                bill.cstatus,
			                sn.sn_code AS palletcode,
			               	vt.FLAG_NAME AS otypename,
			                st.FLAG_NAME AS cstatusname
			                from outbill bill WITH(NOLOCK)  
			                LEFT JOIN dbo.OUTBILL_D_SN sn WITH(NOLOCK) ON sn.outbill_id = bill.id
			                inner join  outtype ot on ot.cerpcode=bill.otype  
			                LEFT JOIN dbo.V_SYS_PARAMETER vt WITH(NOLOCK) ON vt.FLAG_ID = ot.cerpcode AND vt.FLAG_TYPE ='OUTTYPE' AND vt.LANGUAGEID='{0}'
			                LEFT JOIN dbo.V_SYS_PARAMETER st WITH(NOLOCK) ON st.FLAG_ID = bill.cstatus AND st.FLAG_TYPE = 'OUTBILL' AND st.LANGUAGEID='{0}'						               
			                WHERE bill.cstatus='1'", languageid);


            // Selects the distinct bill id and pallet pairs under the same joins and filter, so
            // the count follows the rows of the list; e.g. bill A with pallets P1 and P2 plus bill
            // B with none counts 3.
            string strQuery_TOTAL = string.Format(@" SELECT DISTINCT bill.id, sn.sn_code 
			                 from outbill bill WITH(NOLOCK)  
			                LEFT JOIN dbo.OUTBILL_D_SN sn WITH(NOLOCK) ON sn.outbill_id = bill.id
			                inner join  outtype ot on ot.cerpcode=bill.otype  
			                LEFT JOIN dbo.V_SYS_PARAMETER vt WITH(NOLOCK) ON vt.FLAG_ID = ot.cerpcode AND vt.FLAG_TYPE ='OUTTYPE' AND vt.LANGUAGEID='{0}'
			                LEFT JOIN dbo.V_SYS_PARAMETER st WITH(NOLOCK) ON st.FLAG_ID = bill.cstatus AND st.FLAG_TYPE = 'OUTBILL' AND st.LANGUAGEID='{0}'					               
			                WHERE bill.cstatus='1'", languageid);

            if (!string.IsNullOrEmpty(whereObject.palletcode))
            {
                // Matching on the pallet column keeps only bills that carry that pallet, one row
                // each.
                strQuery = strQuery + " and sn.sn_code=@palletcode ";
                strQuery_TOTAL = strQuery_TOTAL + " and sn.sn_code=@palletcode ";
            }

            strQuery = strQuery + " ORDER BY bill.dindate DESC";

            var dbquery = DapperHelper.QuerySpliter<D_OUTBILL>(strQuery, pageSize, pageIndex, whereObject).ToList();
            // The distinct pairs are counted through a derived table; ORDER BY was added only to
            // the row query because SQL Server rejects it inside a derived table without TOP.
            total = DapperHelper.GetTotal("SELECT COUNT(*) FROM (" + strQuery_TOTAL + ") t", whereObject);

            return dbquery;
        }
        #endregion

        #region 采购入库查询
        /// <summary>
        /// 采购入库查询 查询
        /// </summary>
        /// <param name="whereObject"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <param name="total"></param>
        /// <returns></returns>
        public List<Dapper_V_InAssitList> GetInAssitList(Dapper_V_InAssitList whereObject, int pageSize, int pageIndex, string userno, out int total)
        {
            total = 0;
            // Culture name used to pick the INTYPE translation, as in the outbound bill query.
            string languageid = System.Threading.Thread.CurrentThread.CurrentCulture.Name;
            // Single quotes are doubled because the user number is written inside a quoted SQL
            // literal, e.g. a'b becomes a''b; a null user number becomes an empty string.
            string safeUserno = (userno ?? string.Empty).Replace("'", "''");
            // Only receipt types listed in UserFunction.EXTEND1 for this user with modno 'I' are
            // returned; because the WHERE clause already exists, the optional filters below begin
            // with " and ".
            string strQuery = string.Format(@" select DISTINCT
                                          --  v.CTICKETCODE
                                            v.casnid
                                          --  ,v.cpo
                                            ,v.CERPCODE
                                           --,v.DCREATETIME
                                           -- ,v.OCRITICAL_PART
                                           -- ,v.CRITICAL_PART
                                             ,vt.Flag_Name as typename        
                                            ,v.typecode
                                           -- ,v.cvender
                                           -- ,v.CINVCODE
                                           -- ,v.cinvname
                                           --- ,v.cspecifications
                                          --  ,v.ids
                                          --  ,v.caccountid
                                         --   ,v.userno
                                         
			                from V_PDA_QueryINASSIT v WITH(NOLOCK) 
			                LEFT JOIN dbo.V_SYS_PARAMETER vt WITH(NOLOCK) ON vt.FLAG_ID = v.typecode AND vt.FLAG_TYPE ='INTYPE' AND vt.LANGUAGEID='{0}'	
                            WHERE v.typecode in (select EXTEND1 from UserFunction where modno = 'I' and userno ='{1}')                              
			                ", languageid, safeUserno);


            // The total is the number of distinct cticketcode values under the same conditions,
            // not a count of the distinct rows the list selects.
            string strQuery_TOTAL = string.Format(@" SELECT COUNT(DISTINCT v.cticketcode) 
			                 from V_PDA_QueryINASSIT v WITH(NOLOCK) 
			                LEFT JOIN dbo.V_SYS_PARAMETER vt WITH(NOLOCK) ON vt.FLAG_ID = v.typecode AND vt.FLAG_TYPE ='INTYPE' AND vt.LANGUAGEID='{0}'	
			                WHERE v.typecode in (select EXTEND1 from UserFunction where modno = 'I' and userno ='{1}')  
			                ", languageid, safeUserno);

            if (!string.IsNullOrEmpty(whereObject.typecode))
            {
                strQuery = strQuery + " and v.typecode=@typecode  ";
                strQuery_TOTAL = strQuery_TOTAL + " and v.typecode=@typecode ";
            }

            if (!string.IsNullOrEmpty(whereObject.CERPCODE))
            {
                strQuery = strQuery + " and v.CERPCODE=@CERPCODE ";
                strQuery_TOTAL = strQuery_TOTAL + " and v.CERPCODE=@CERPCODE ";
            }
            if (!string.IsNullOrEmpty(whereObject.CINVCODE))
            {
                // EXISTS keeps each receipt row once even when several inasn_D lines for it carry
                // the item code, where a join would repeat it.
                strQuery = strQuery + " and EXISTS (SELECT 1 FROM inasn_D d WITH(NOLOCK) WHERE v.id = d.id AND d.cinvcode = @CINVCODE)";
                strQuery_TOTAL = strQuery_TOTAL + " and EXISTS (SELECT 1 FROM inasn_D d WITH(NOLOCK) WHERE v.id = d.id AND d.cinvcode = @CINVCODE)";
            }
            strQuery = strQuery + " order by v.CERPCODE asc";


            // whereObject supplies @typecode, @CERPCODE and @CINVCODE; the culture name and user
            // number are already part of the text.
            var dbquery = DapperHelper.QuerySpliter<Dapper_V_InAssitList>(strQuery, pageSize, pageIndex, whereObject).ToList();
            total = DapperHelper.GetTotal(strQuery_TOTAL, whereObject);

            return dbquery;
        }
        #endregion


        #region 采购入库查询详细页面
        /// <summary>
        /// 采购入库查询详细页面 查询
        /// </summary>
        /// <param name="whereObject"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <param name="total"></param>
        /// <returns></returns>
        public List<Dapper_PDA_V_InAsnList> GetInAsnDetails(Dapper_PDA_V_InAsnList whereObject, int pageSize, int pageIndex, out int total)
        {
            total = 0;
            // Returns every column of PDA_V_InAsnList for the given ticket, ordered by yjnum; with
            // cticketcode empty the whole view is paged.
            string strQuery = string.Format(@" select 
                                           v.*
			                from PDA_V_InAsnList v WITH(NOLOCK) where 1=1 ");

            // Counts distinct item codes, so the total can be smaller than the number of rows when
            // one item appears on several lines.
            string strQuery_TOTAL = string.Format(@" SELECT COUNT(DISTINCT v.CINVCODE) 
			                           from PDA_V_InAsnList v WITH(NOLOCK) where 1=1 ");

            if (!string.IsNullOrEmpty(whereObject.cticketcode))
            {
                strQuery = strQuery + " and v.cticketcode=@cticketcode  ";
                strQuery_TOTAL = strQuery_TOTAL + " and v.cticketcode=@cticketcode ";
            }
            strQuery = strQuery + " order by v.yjnum asc";

            var dbquery = DapperHelper.QuerySpliter<Dapper_PDA_V_InAsnList>(strQuery, pageSize, pageIndex, whereObject).ToList();
            total = DapperHelper.GetTotal(strQuery_TOTAL, whereObject);

            return dbquery;
        }
        #endregion

        #region 采购摆放详情
        /// <summary>
        /// 采购摆放详情  采购查询明细--》摆放详情
        /// </summary>
        /// <param name="whereObject"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <param name="total"></param>
        /// <returns></returns>
        public List<Dapper_PDA_V_InAssitDetails> GetInAssitDetails(Dapper_PDA_V_InAssitDetails whereObject, int pageSize, int pageIndex, string userno, out int total)
        {
            total = 0;
            // Placement lines from PDA_V_InAssitDetails, ordered by item code; the total counts
            // distinct item codes.
            string strQuery = string.Format(@" select 
                                           v.*
			                from PDA_V_InAssitDetails v WITH(NOLOCK) where 1=1", userno);

            string strQuery_TOTAL = string.Format(@" SELECT COUNT(DISTINCT v.CINVCODE) 
			                           from PDA_V_InAssitDetails v WITH(NOLOCK)  where 1=1", userno);

            if (!string.IsNullOrEmpty(whereObject.asncticketcode))
            {
                strQuery = strQuery + " and v.asncticketcode=@asncticketcode  ";
                strQuery_TOTAL = strQuery_TOTAL + " and v.asncticketcode=@asncticketcode ";
            }
            // cstatus works as an exclusion: rows whose status equals the given value are hidden,
            // while an empty value leaves every status in.
            if (!string.IsNullOrEmpty(whereObject.cstatus))
            {
                strQuery = strQuery + " and v.cstatus<>@cstatus  ";
                strQuery_TOTAL = strQuery_TOTAL + " and v.cstatus<>@cstatus ";
            }
            strQuery = strQuery + " order by v.cinvcode asc";

            var dbquery = DapperHelper.QuerySpliter<Dapper_PDA_V_InAssitDetails>(strQuery, pageSize, pageIndex, whereObject).ToList();
            total = DapperHelper.GetTotal(strQuery_TOTAL, whereObject);

            return dbquery;
        }
        #endregion
        #region 采购摆放总账查询
        /// <summary>
        /// 采购查询总账
        /// </summary>
        /// <param name="whereObject"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <param name="total"></param>
        /// <returns></returns>
        public List<Dapper_TEMP_INBILL_D> GetTempInbillDetails(Dapper_TEMP_INBILL_D whereObject, int pageSize, int pageIndex, out int total)
        {
            total = 0;
            // Lines of TEMP_INBILL_D, optionally limited to one id, ordered by item code; the
            // total counts distinct item codes.
            string strQuery = string.Format(@" select 
                                           v.*
			                from TEMP_INBILL_D v WITH(NOLOCK) where 1=1 ");

            string strQuery_TOTAL = string.Format(@" SELECT COUNT(DISTINCT v.CINVCODE) 
			                           from TEMP_INBILL_D v WITH(NOLOCK) where 1=1 ");

            if (!string.IsNullOrEmpty(whereObject.id))
            {
                strQuery = strQuery + " and v.id=@id  ";
                strQuery_TOTAL = strQuery_TOTAL + " and v.id=@id ";
            }
            strQuery = strQuery + " order by v.cinvcode asc";

            var dbquery = DapperHelper.QuerySpliter<Dapper_TEMP_INBILL_D>(strQuery, pageSize, pageIndex, whereObject).ToList();
            total = DapperHelper.GetTotal(strQuery_TOTAL, whereObject);

            return dbquery;
        }
        #endregion
        #region 采购摆放详细信息查询
        /// <summary>
        /// 采购摆放详细信息查询  采购查询明细--》摆放详情--》摆放详情明细
        /// </summary>
        /// <param name="whereObject"></param>
        /// <returns></returns>
        public List<Dapper_PDA_V_InAssitScan> GetInAssitScanDetails(Dapper_PDA_V_InAssitScan whereObject)
        {
            // rownum numbers the returned rows 1, 2, 3 and on in item-code order; this list is not
            // paged, so every matching row is returned.
            string strQuery = string.Format(@" select 
                                           v.*,
                                           ROW_NUMBER() OVER ( ORDER BY cinvcode ) as rownum
			                from PDA_V_InAssitScan v WITH(NOLOCK) where 1=1 ");
            // acticketcode and asncticketcode are always applied, unlike the optional filters
            // below, so the caller must set both.
            strQuery += " and v.acticketcode=@acticketcode and v.asncticketcode=@asncticketcode";
            // ids is tested only against null, while the other optional filters also skip empty
            // strings.
            if (whereObject.ids != null)
            {
                strQuery += " and v.ids=@ids";
            }
            if (!string.IsNullOrEmpty(whereObject.cinvcode))
            {
                strQuery += " and v.cinvcode=@cinvcode";
            }
            if (!string.IsNullOrEmpty(whereObject.cpositioncode))
            {
                strQuery += " and v.cpositioncode=@cpositioncode";
            }
            strQuery += " order by v.cinvcode";
            return DapperHelper.Query<Dapper_PDA_V_InAssitScan>(strQuery, whereObject).ToList();

        }
        #endregion
        #region 库存查询
        /// <summary>
        /// 库存查询 查询
        /// </summary>
        /// <param name="whereObject"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <param name="total"></param>
        /// <returns></returns>
        public List<Dapper_PDA_V_StockQuery> GetStockQueryList(Dapper_PDA_V_StockQuery whereObject, int pageSize, int pageIndex, out int total)
        {
            total = 0;
            // Stock lines with warehouse, position, item, quantity and alias, ordered by warehouse
            // then position; the total counts distinct stock ids.
            string strQuery = string.Format(@" select 
                                            v.id
                                           ,v.CWAREHOUSECODE
                                           ,v.CPOSITIONCODE
                                           ,v.CINVCODE
                                           ,v.IQTY
                                           ,v.CALIAS                                                                      
			                from PDA_V_StockQuery v WITH(NOLOCK) where 1=1 ");

            string strQuery_TOTAL = string.Format(@" SELECT COUNT(DISTINCT v.id) 
			                 from PDA_V_StockQuery v WITH(NOLOCK)  where 1=1 ");
            if (!string.IsNullOrEmpty(whereObject.CPOSITIONCODE))
            {
                // The value is wrapped in % before either query runs, so LIKE matches it anywhere,
                // e.g. A01 becomes %A01% and matches B-A01-3. This changes the caller's
                // whereObject; calling again with the same object gives %%A01%%, which matches the
                // same rows.
                whereObject.CPOSITIONCODE = "%" + whereObject.CPOSITIONCODE + "%";
                strQuery = strQuery + " and v.CPOSITIONCODE LIKE @CPOSITIONCODE";
                strQuery_TOTAL = strQuery_TOTAL + "and v.CPOSITIONCODE LIKE @CPOSITIONCODE";
            }
            if (!string.IsNullOrEmpty(whereObject.CINVCODE))
            {
                whereObject.CINVCODE = "%" + whereObject.CINVCODE + "%";
                strQuery = strQuery + " and v.CINVCODE LIKE @CINVCODE ";
                strQuery_TOTAL = strQuery_TOTAL + " and v.CINVCODE LIKE @CINVCODE ";
            }
            if (!string.IsNullOrEmpty(whereObject.SN))
            {
                whereObject.SN = "%" + whereObject.SN + "%";
                // A stock line is kept when any serial number under it contains the text; EXISTS
                // keeps the line once even if several of its serials match.
                strQuery = strQuery + " and EXISTS (SELECT 1 FROM dbo.STOCK_CURRENT_SN sn WITH(NOLOCK) WHERE sn.stock_id = v.id AND sn.sncode LIKE @SN)";
                strQuery_TOTAL = strQuery_TOTAL + " and EXISTS (SELECT 1 FROM dbo.STOCK_CURRENT_SN sn WITH(NOLOCK) WHERE sn.stock_id = v.id AND sn.sncode LIKE @SN)";
            }
            strQuery = strQuery + " order by v.CWAREHOUSECODE, v.CPOSITIONCODE asc";


            // The page and the total both read the already wrapped values from whereObject.
            var dbquery = DapperHelper.QuerySpliter<Dapper_PDA_V_StockQuery>(strQuery, pageSize, pageIndex, whereObject).ToList();
            total = DapperHelper.GetTotal(strQuery_TOTAL, whereObject);

            return dbquery;
        }
        #endregion

        #region 库存重排

        /// <summary>
        /// 新增
        /// </summary>
        /// <param name="bo"></param>
        /// <returns></returns>
        public int InsertSNRESET(Dapper_TEMP_STOCK_SNRESET bo)
        {
            // Returns 0 without a database call when bo is null; all values come from the
            // same-named properties of bo.
            int ret = 0;
            if (bo != null)
            {
                ret = DapperHelper.Execute(@" INSERT INTO dbo.TEMP_STOCK_SNRESET
                            ( ids ,
                              id ,
                              cinvcode ,
                              cpositioncode ,
                              sncode ,
                              datecode ,
                              sn_qty ,
                              flag ,
                              sntype ,
                              createuser
                            )
                    VALUES  ( @ids , -- ids - varchar(36)
                              @id , -- id - varchar(36)
                              @cinvcode , -- cinvcode - varchar(200)
                              @cpositioncode , -- cpositioncode - varchar(200)
                              @sncode , -- sncode - varchar(200)
                              @datecode , -- datecode - decimal
                              @sn_qty , -- sn_qty - decimal
                              @flag , -- flag - decimal
                              @sntype , -- sntype - decimal
                              @createuser  -- createuser - varchar(50)                   
                            )", bo);
            }
            return ret;
        }

        /// <summary>
        /// 搜索库存重排查询
        /// </summary>
        /// <param name="whereObject"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <param name="total"></param>
        /// <returns></returns>
        public List<Dapper_PDA_V_StockReset> GetStockResetList(Dapper_PDA_V_StockReset whereObject, int pageSize, int pageIndex, out int total)
        {
            total = 0;
            // Reset worklist rows from PDA_V_StockReset, narrowed by exact position, item and user
            // when given, ordered by position; the total counts distinct ids values.
            string strQuery = string.Format(@" select 
                                          v.*                                                            
			                from PDA_V_StockReset v WITH(NOLOCK) where 1=1 ");

            string strQuery_TOTAL = string.Format(@" SELECT COUNT(DISTINCT v.ids) 
			                 from PDA_V_StockReset v WITH(NOLOCK)  where 1=1 ");

            // These are exact matches, unlike the substring filters of the stock query.
            if (!string.IsNullOrEmpty(whereObject.cpositioncode))
            {
                strQuery = strQuery + " and v.cpositioncode = @cpositioncode";
                strQuery_TOTAL = strQuery_TOTAL + "and v.cpositioncode = @cpositioncode";
            }
            if (!string.IsNullOrEmpty(whereObject.cinvcode))
            {
                strQuery = strQuery + " and v.cinvcode = @cinvcode ";
                strQuery_TOTAL = strQuery_TOTAL + " and v.cinvcode = @cinvcode ";
            }

            if (!string.IsNullOrEmpty(whereObject.userno))
            {
                strQuery = strQuery + " and v.userno = @userno ";
                strQuery_TOTAL = strQuery_TOTAL + " and v.userno = @userno ";
            }
            strQuery = strQuery + " order by v.cpositioncode";


            var dbquery = DapperHelper.QuerySpliter<Dapper_PDA_V_StockReset>(strQuery, pageSize, pageIndex, whereObject).ToList();
            total = DapperHelper.GetTotal(strQuery_TOTAL, whereObject);

            return dbquery;
        }

        /// <summary>
        /// 搜索盘点序列号信息
        /// </summary>
        /// <param name="whereObject"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <param name="total"></param>
        /// <returns></returns>
        public List<Dapper_PDA_V_SNPDStockInfo> GetStockInfoList(Dapper_PDA_V_SNPDStockInfo whereObject, int pageSize, int pageIndex, out int total)
        {
            total = 0;
            // Stock-count serial information narrowed by exact position and item; the total counts
            // distinct positions, so a position holding several items counts once.
            string strQuery = string.Format(@" select 
                                          v.*                                                            
			                from PDA_V_SNPDStockInfo v WITH(NOLOCK) where 1=1 ");

            string strQuery_TOTAL = string.Format(@" SELECT COUNT(DISTINCT v.cpositioncode) 
			                 from PDA_V_SNPDStockInfo v WITH(NOLOCK)  where 1=1 ");

            if (!string.IsNullOrEmpty(whereObject.cpositioncode))
            {
                strQuery = strQuery + " and v.cpositioncode = @cpositioncode";
                strQuery_TOTAL = strQuery_TOTAL + "and v.cpositioncode = @cpositioncode";
            }
            if (!string.IsNullOrEmpty(whereObject.cinvcode))
            {
                strQuery = strQuery + " and v.cinvcode = @cinvcode ";
                strQuery_TOTAL = strQuery_TOTAL + " and v.cinvcode = @cinvcode ";
            }
            strQuery = strQuery + " order by v.cpositioncode";


            var dbquery = DapperHelper.QuerySpliter<Dapper_PDA_V_SNPDStockInfo>(strQuery, pageSize, pageIndex, whereObject).ToList();
            total = DapperHelper.GetTotal(strQuery_TOTAL, whereObject);

            return dbquery;
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="bo"></param>
        /// <returns></returns>
        public int DelSNRESET(Dapper_TEMP_STOCK_SNRESET bo)
        {
            // Returns 0 without a database call when bo is null.
            int ret = 0;
            if (bo != null)
            {
                // Rows are removed only when both ids and id match the values in bo.
                ret = DapperHelper.Execute(@" DELETE FROM dbo.TEMP_STOCK_SNRESET
                                WHERE ids=@ids and id=@id       
                              ", bo);
            }
            return ret;
        }

        #endregion
    }
}
