/*
 * Runs the warehouse checks and lookups behind handheld scanning. It reaches the database three
 * ways: scalar SQL functions called through the Entity Framework context in db, entity queries
 * through GenericRepository instances built on that same context, and raw SQL through SqlDBHelp,
 * which does not go through db. Most check methods return a string, where "OK" or an empty string
 * means the check passed and any other text is a message for the operator; quantity lookups return
 * decimals or numeric strings, and list lookups return DataTables. Input reaches SQL either as
 * bound parameters made by SqlParam or as text made by SqlText and spliced into quoted literals.
 * The methods do not depend on one another, so no call order is required.
 */
using WMSPDA.Model;
using System;
using System.Linq;
using WMSPDA.Repositories;
using System.Data.SqlClient;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data;
using System.Threading;
namespace WMSPDA.Business.Base
{
    public class BaseQuery
    {
        /// <summary>
        /// One context is created per BaseQuery instance and is shared by every SqlQuery call and
        /// every GenericRepository built in this class.
        /// </summary>
        public PDAEntities db = new PDAEntities();

        /// <summary>
        /// Null is sent as an empty string rather than DBNull, so the SQL function receives '' (for
        /// example, CreateNO(null) passes '' to Fun_CreateNo).
        /// </summary>
        private static SqlParameter SqlParam(string name, string value)
        {
            return new SqlParameter(name, value ?? string.Empty);
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' literal, for example
        /// O'Neil becomes O''Neil; null stays null, and both string.Format and concatenation then
        /// insert nothing, which leaves ''.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }


        /// <summary>
        /// 创建单据号
        /// </summary>
        /// <returns></returns>
        public string CreateNO(string caseType)
        {
            // Starts empty and stays empty if the query fails, so callers must treat an empty
            // number as failure.
            string sTicketCode = string.Empty;

            try
            {
                string sql = " select dbo.Fun_CreateNo(@caseType) ";

                // The select returns one row holding the function value; a NULL from the function
                // comes back as null, and any exception is swallowed by the empty catch below.
                sTicketCode = db.Database.SqlQuery<string>(sql, SqlParam("@caseType", caseType)).SingleOrDefault();
            }
            catch
            {
            }
            return sTicketCode;
        }

        /// <summary>
        /// 检验单据20位18位SN校验
        /// 通用
        /// </summary>
        /// <param name="sn"></param>
        /// <returns></returns>
        public string CheckSN20(string sn, string CaseTypeName, string ids)
        {

            //sncode, pcaseType, pinvcode, ids, pbz
            string sql = "select dbo.FUN_CHECK20SN(@sn,@caseTypeName,'',@ids,1)";


            // The empty item-code argument and the trailing 1 are fixed in the SQL text; only the
            // SN, case type and ids are bound, and the meaning of the returned text is decided by
            // FUN_CHECK20SN.
            return db.Database.SqlQuery<string>(sql, SqlParam("@sn", sn), SqlParam("@caseTypeName", CaseTypeName), SqlParam("@ids", ids)).SingleOrDefault();
        }



        /// <summary>
        /// 检验单据50位SN校验
        /// </summary>
        /// <param name="sn"></param>
        /// <returns></returns>
        public string CheckSN50(string sn, string CaseTypeName, string ids)
        {

            //sncode, pcaseType, pinvcode, ids, pbz
            string sql = " select dbo.FUN_CHECKSN(@sn,@caseTypeName,'',@ids,'') ";
            //获取处理的标识返回值


            return db.Database.SqlQuery<string>(sql, SqlParam("@sn", sn), SqlParam("@caseTypeName", CaseTypeName), SqlParam("@ids", ids)).SingleOrDefault();
        }

        /// <summary>
        /// 调拨50位校验
        /// </summary>
        /// <param name="sn"></param>
        /// <param name="CaseTypeName"></param>
        /// <param name="ids"></param>
        /// <returns></returns>
        public string CheckSN75(string sn, string CaseTypeName, string ids)
        {
            // Only the SN and the case type are bound; the remaining text arguments are fixed as
            // '' and the numeric argument as 0.
            string sql = " select dbo.FUN_CheckAllocateData(@sn,'','','','','',0,@caseTypeName) ";

            return db.Database.SqlQuery<string>(sql, SqlParam("@sn", sn), SqlParam("@caseTypeName", CaseTypeName)).SingleOrDefault();
        }

        #region 储位校验
        #region 获取储位对应的名称

        /// <summary>
        /// 获取储位对应的名称
        /// </summary>
        /// <returns></returns>
        public string GetPositionName(string positionCode)
        {
            string positionName = string.Empty;

            // Takes the first cargo space whose code matches; the Equals runs in SQL, so the
            // comparison follows the database collation.
            BASE_CARGOSPACE obj
                = new GenericRepository<BASE_CARGOSPACE>(db).Get().Where(p => p.cpositioncode.Equals(positionCode)).FirstOrDefault();
            // An empty string is returned both when no row matches and when the matched row has an
            // empty id.
            if (obj != null && !string.IsNullOrEmpty(obj.id) && obj.id.Length > 0)
            {
                positionName = obj.cposition;
            }

            return positionName;
        }
        #endregion

        #region 检验储位的正确性

        /// <summary>
        /// 检验储位的正确性
        /// </summary>
        /// <param name="positionCode"></param>
        /// <returns></returns>
        public string CheckPositionCode(string positionCode)
        {
            // Each failing check below overwrites errMsg, so when several checks fail only the
            // last one's message is returned. For example, a space with cstatus "1" in a warehouse
            // with cdefine2 "1" returns the "不是平库储位" message.
            string errMsg = "OK";

            IGenericRepository<BASE_CARGOSPACE> cargoRepository
               = new GenericRepository<BASE_CARGOSPACE>(db);

            BASE_CARGOSPACE obj
                = cargoRepository.Get().Where(p => p.cpositioncode.Equals(positionCode)).FirstOrDefault();
            if (obj != null && !string.IsNullOrEmpty(obj.id) && obj.id.Length > 0)
            {
                //储位非可用状态
                if (!obj.cstatus.Equals("0"))
                {
                    errMsg = "储位" + positionCode + "不是可用的状态!";
                }



                // A line-info row with the same position code and vendor_code "0" marks the space
                // as a line-side position.
                BASE_LINE_INFO lineObj = new GenericRepository<BASE_LINE_INFO>(db).Get().Where(p => p.cpositioncode.Equals(positionCode) && p.vendor_code.Equals("0")).FirstOrDefault();
                //关于线边仓储位的检验
                if (lineObj != null && !string.IsNullOrEmpty(lineObj.id) && lineObj.id.Length > 0)
                {
                    errMsg = "储位" + positionCode + "是线边仓储位，不能上架!";
                }


                #region 是否延伸库
                // The captured obj.warehouseid is sent to SQL as a value; if no warehouse row is
                // found, this check adds no message.
                BASE_WAREHOUSE caseObj = new GenericRepository<BASE_WAREHOUSE>(db).Get().Where(pp => obj.warehouseid == pp.id).FirstOrDefault();
                //是否延伸仓了
                if (caseObj != null && !string.IsNullOrEmpty(caseObj.id) && caseObj.id.Length > 0)
                {
                    if (!caseObj.cdefine2.Equals("0"))
                    {
                        errMsg = "储位" + positionCode + "不是平库储位!";
                    }
                }
                #endregion

            }
            else
            {
                // Only this branch puts the code before the message text, because no row exists to
                // check further.
                errMsg = positionCode + "储位不存在!";
            }

            return errMsg;
        }
        #endregion

        #region 针对入库单关于储位前面超发的检验
        /// <summary>
        /// 针对入库单关于储位前面超发的检验
        /// </summary>
        /// <param name="ids"></param>
        /// <param name="positionCode"></param>
        /// <returns></returns>
        public string INAssitCheckPositionDiff(string ids, string positionCode)
        {
            string errMsg = string.Empty;

            // A detail row that is not found passes the check with an empty string.
            INASSIT_D obj = new GenericRepository<INASSIT_D>(db).Get().Where(p => p.ids.Equals(ids)).FirstOrDefault();
            if (obj != null && !string.IsNullOrEmpty(obj.ids) && obj.ids.Length > 0)
            {
                // Compares case-insensitively, so "A-01" matches "a-01"; a null positionCode or a
                // null stored code throws at ToLower.
                if (!obj.cpositioncode.ToLower().Equals(positionCode.ToLower()))
                {
                    errMsg = "实际扫描的储位与指引不同!";
                }
            }

            return errMsg;
        }
        #endregion
        #endregion

        #region 检验SN号在SN表中是否已存在

        /// <summary>
        /// 检验SN号在SN表中是否已存在
        /// </summary>
        /// <param name="sn"></param>
        /// <returns></returns>
        public string CheckExistsSN(string sn)
        {
            string msg = string.Empty;

            // An empty return means the SN has no row in the current-stock SN table.
            STOCK_CURRENT_SN obj = new GenericRepository<STOCK_CURRENT_SN>(db).Get().Where(p => p.sncode.Equals(sn)).FirstOrDefault();
            if (obj != null && !string.IsNullOrEmpty(obj.ids) && obj.ids.Length > 0)
            {
                msg = "SN已存在!";
            }

            return msg;
        }
        #endregion

        #region 入库单上架时SN是否存在该入库单（料号与指引上的料号）

        /// <summary>
        /// 如果扫描的SN号存在于指引单中
        /// 那么此时就存在SN的料号与指引单的料号是否是同一个料号
        /// </summary>
        /// <param name="ids"></param>
        /// <param name="cinvcode"></param>
        /// <returns></returns>
        public string CheckPartNumberWithINAssit(string ids, string cinvcode)
        {
            string errMsg = string.Empty;

            IGenericRepository<INASSIT> assitRepository = new GenericRepository<INASSIT>(db);
            IGenericRepository<INASSIT_D> assitDRepository = new GenericRepository<INASSIT_D>(db);

            // Selects the header id of detail rows that have this ids but a different item code.
            // For example, a row ids=X with item P1 checked against "P1" yields nothing, which
            // passes, while a check against "P2" yields the id, which fails.
            var obj = from p in assitRepository.Get()
                      join d in assitDRepository.Get() on p.id equals d.id
                      where d.ids == ids && d.cinvcode != cinvcode
                      select d.id;

            // The query is lazy, so each FirstOrDefault call sends it to the database again.
            if (!string.IsNullOrEmpty(obj.FirstOrDefault()) && obj.FirstOrDefault().Length > 0)
            {
                errMsg = "SN中的物料不在指引单中";
            }
            else
            {
                errMsg = "";
            }

            return errMsg;
        }
        #endregion

        #region 分析SN
        public string GetDateCode(string sn)
        {
            // The second argument '1' is a fixed mode flag passed to FUN_CHECKSNCODE, and the
            // returned text is used unchanged.
            string sql = "select DBO.FUN_CHECKSNCODE(@sn,'1') ";

            return db.Database.SqlQuery<string>(sql, SqlParam("@sn", sn)).SingleOrDefault();
        }
        #endregion

        #region 校验SN号不是指引单所有料号相关的SN号
        public string CheckCinvCode(string erpCode, string idcode, string cinvcode, string bz)
        {
            string sql = "select dbo.Fun_CheckCinvCodeModify(@erpCode,@idcode,@cinvcode,@bz) ";
            return db.Database.SqlQuery<string>(sql, SqlParam("@erpCode", erpCode), SqlParam("@idcode", idcode), SqlParam("@cinvcode", cinvcode), SqlParam("@bz", bz)).SingleOrDefault();
        }

        #endregion

        #region 获取指引单某料号的指引数量生成manager对像

        /// <summary>
        /// 获取指引单某料号的指引数量生成manager对像
        /// </summary>
        /// <param name="cticketcode"></param>
        /// <param name="cinvcode"></param>
        /// <returns></returns>
        public string GetAssitCount(string cticketcode, string cinvcode)
        {
            string iquantity = string.Empty;

            // Sums inum over the guide documents under the ASN with this ticket code, skipping
            // guide documents with status '3'. Because of the GROUP BY, no match returns no row,
            // and SingleOrDefault then yields decimal 0, which becomes "0". Two guide documents
            // carrying the item return two rows, and SingleOrDefault then throws; the asn subquery
            // must also match at most one ASN, or SQL Server raises an error.
            string sql = @" 
				select isnull(sum(iad.inum),0) as iquantity
                  from   inassit i
                 inner join   inassit_d iad on iad.id = i.id
                 where  i.cstatus  != '3' 
				 and i.casnid=(select asn.id from inasn asn  
                                     where asn.cticketcode=@cticketcode) and iad.cinvcode=@cinvcode group by  i.cticketcode, iad.cinvcode ";

            DbRawSqlQuery<decimal> productList = db.Database.SqlQuery<decimal>(sql, SqlParam("@cticketcode", cticketcode), SqlParam("@cinvcode", cinvcode));
            if (productList != null)
            {
                iquantity = productList.SingleOrDefault().ToString();
            }
            else
            {
                iquantity = "0";
            }

            return iquantity;

        }

        #endregion

        #region 获取调拨单某料号的已扫描数量
        /// <summary>
        /// 获取已扫描数量
        /// </summary>
        /// <param name="cticketcode"></param>
        /// <param name="cinvcode"></param>
        /// <returns></returns>
        public string GetAllocateCount(string cticketcode, string cinvcode)
        {
            string iquantity = string.Empty;

            // For each allocation line, the remaining quantity is the ordered quantity minus the
            // quantity already scanned, with no scans counting as 0; only positive remainders are
            // kept. For example, lines of 10 with 4 scanned and 5 with 5 scanned give 6 and 0, so
            // only 6 survives.
            string sql = @" 
				SELECT * FROM (
				select (td.iquantity - isnull((select sum(sc.iquantity)
                            from stock_allo_scan_d sc
                        where sc.allo_ids = td.ids),
                        0)) SyNum
                from allocate_d td LEFT JOIN dbo.ALLOCATE al ON al.id=td.id
                WHERE  al.cticketcode=@cticketcode  AND td.cinvcode=@cinvcode  ) t WHERE t.SyNum>0 ";

            DbRawSqlQuery<decimal> productList = db.Database.SqlQuery<decimal>(sql, SqlParam("@cticketcode", cticketcode), SqlParam("@cinvcode", cinvcode));
            if (productList != null)
            {
                // The surviving rows are added in memory; with no rows, Sum returns 0 and the
                // result is "0".
                iquantity = productList.Sum().ToString();
            }
            else
            {
                iquantity = "0";
            }

            return iquantity;
        }
        #endregion

        #region 获取辅助/退料入库某料号的指引数量生成manager对像

        /// <summary>
        /// 获取辅助指引单某料号的指引数量生成manager对像
        /// </summary>
        /// <param name="cticketcode"></param>
        /// <param name="cinvcode"></param>
        /// <returns></returns>
        public string GetINAssitCount(string cticketcode, string cinvcode)
        {
            string iquantity = string.Empty;

            // The ticket code is matched against temp_inbill_d.id. Because there is no GROUP BY,
            // exactly one row comes back, holding 0 when nothing matches.
            string sql = @" select isnull(sum(t.iquantity),0) from temp_inbill_d t where  t.id = @cticketcode and t.cinvcode=@cinvcode ";

            DbRawSqlQuery<decimal> productList = db.Database.SqlQuery<decimal>(sql, SqlParam("@cticketcode", cticketcode), SqlParam("@cinvcode", cinvcode));
            if (productList != null)
            {
                iquantity = productList.SingleOrDefault().ToString();
            }
            else
            {
                iquantity = "0";
            }

            return iquantity;

        }

        /// <summary>
        /// 获取退料入库某料号的指引数量生成manager对像
        /// </summary>
        /// <param name="cticketcode"></param>
        /// <param name="cinvcode"></param>
        /// <returns></returns>
        public string GetINAllocateCount(string cticketcode, string cinvcode)
        {
            string iquantity = string.Empty;

            // Uses the same SQL as GetINAssitCount, so both methods return the same value for the
            // same arguments.
            string sql = @" select isnull(sum(t.iquantity),0) from temp_inbill_d t where  t.id = @cticketcode and t.cinvcode=@cinvcode ";

            DbRawSqlQuery<decimal> productList = db.Database.SqlQuery<decimal>(sql, SqlParam("@cticketcode", cticketcode), SqlParam("@cinvcode", cinvcode));
            if (productList != null)
            {
                iquantity = productList.SingleOrDefault().ToString();
            }
            else
            {
                iquantity = "0";
            }

            return iquantity;

        }


        #endregion

        #region 获取辅助/退料入库单
        public V_ScanInAllocateInfo ScanInAllocateInfo(string cticketcode, string ids, string userNo)
        {
            string sql = string.Empty;
            // The ticket code wins when both keys are given; when both are empty, the command text
            // stays empty.
            if (!string.IsNullOrEmpty(cticketcode))
            {
                sql = " select * from V_ScanInAllocateInfo t where t.cticketcode =@cticketcode";
            }
            else if (!string.IsNullOrEmpty(ids))
            {
                sql = " select * from V_ScanInAllocateInfo t where t.IDS =@ids";
            }

            // Both parameters are always bound; the one the chosen SQL does not reference is
            // ignored.
            return db.Database.SqlQuery<V_ScanInAllocateInfo>(sql, SqlParam("@cticketcode", cticketcode), SqlParam("@ids", ids)).FirstOrDefault();
        }
        #endregion

        #region 获取辅助入库单
        public V_ScanInAssitInfo ScanInAssitInfo(string cticketcode, string userNo)
        {
            // The view rows are ordered by item code and then by position, so FirstOrDefault
            // returns the row with the lowest item code and, within it, the lowest position.
            string sql = " select * from V_ScanInAssitInfo t where t.cticketcode =@cticketcode order by t.cInvCode, t.cPositionCode  ";

            return db.Database.SqlQuery<V_ScanInAssitInfo>(sql, SqlParam("@cticketcode", cticketcode)).FirstOrDefault();
        }
        #endregion

        #region SITE层地址
        public DataTable GetSTOREY()
        {
            // Distinct floors from two sources, sorted. The first source is active sites of active
            // 'SJJ' devices with SITETYPE 3 or 0, excluding any site whose own row has an AGVSITE
            // value. The WHERE filter on B.FLAG removes unmatched left-join rows. The second
            // source is active detail rows that have an AGV site type.
            return SqlDBHelp.ExecuteToDataTable(@"
                        SELECT distinct STOREY FROM  
                        (
                        select STOREY from 
                        BASE_CRANECONFIG a 
                        left join  BASE_CRANECONFIG_DETIAL b on a.ID=b.IDS
                        WHERE    B.FLAG='0'and a.FLAG='0'	 and a.PLCType='SJJ' and (SITETYPE='3' or SITETYPE='0')
                        AND SITEID not in( select SITEID from BASE_CRANECONFIG_DETIAL	 where AGVSITE is not null	 )
                        UNION ALL
                        SELECT  STOREY
                        FROM    dbo.BASE_CRANECONFIG_DETIAL
                        WHERE   FLAG = '0' 	and AGVSITETYPE is not null	
                        )T
                        WHERE 1=1
                        order by STOREY
                        ");
        }
        #endregion

        #region SITEID+SITENAME层地址
        public DataTable GetSiteInfo()
        {
            // Uses the same two sources as GetSTOREY but returns whole site rows. AGVSITETYPE
            // fills the SITETYPE column, because UNION takes its column names from the first
            // branch, and UNION ALL keeps duplicates.
            return SqlDBHelp.ExecuteToDataTable(@"
                            SELECT SITEID,SITENAME,STOREY,SITETYPE FROM  
                            (
                            select SITEID,SITENAME,STOREY,SITETYPE from 
                            BASE_CRANECONFIG a 
                            left join  BASE_CRANECONFIG_DETIAL b on a.ID=b.IDS
                            WHERE    B.FLAG='0'and a.FLAG='0'	 and a.PLCType='SJJ' and (SITETYPE='3' or SITETYPE='0')
                            AND SITEID not in( select SITEID from BASE_CRANECONFIG_DETIAL	 where AGVSITE is not null	 )
                            UNION ALL
                            SELECT  SITEID,SITENAME,STOREY,AGVSITETYPE
                            FROM    dbo.BASE_CRANECONFIG_DETIAL
                            WHERE   FLAG = '0' 	and AGVSITETYPE is not null	
                            )T
                            WHERE 1=1
                            order by SITEID

                            ");
        }
        #endregion

        #region AGV默认入库地址
        /// <summary>
        /// AGV默认入库地址
        /// 1.储位继承AGV对应地下系的储位.
        /// 2.在'扫描料号出空容器入库'提交时获取
        /// </summary>
        /// <returns></returns>
        public DataTable GetAGVDefaultINSite()
        {
            // Returns sites with an empty CRANEID that some other detail row names as its AGVSITE
            // while flagged IS_DEFAULT_IN '1'.
            return SqlDBHelp.ExecuteToDataTable(@"
                            SELECT AGV.SITEID,AGV.SITENAME FROM dbo.BASE_CRANECONFIG_DETIAL AGV
                                WHERE ISNULL(AGV.CRANEID,'')=''
                                AND EXISTS
                                (
                                SELECT 1 FROM dbo.BASE_CRANECONFIG_DETIAL t 
                                WHERE t.IS_DEFAULT_IN='1' AND T.AGVSITE = AGV.SITEID 
                                )
                            ");
        }
        #endregion

        #region SITETYPE
        public DataTable GetSiteType()
        {
            // Rows come back in sortid order, so that order is the order in which the parameter
            // list is returned.
            return SqlDBHelp.ExecuteToDataTable(@"
                             select t.flag_id,t.flag_name from SYS_PARAMETER t 
                            where t.flag_type='SITETYPE'
                            ORDER BY sortid
                            ");
        }
        #endregion

        #region 获取SN物料
        public string GetCinvCodeBySN(string strSn)
        {
            string sql = "select dbo.Fun_SN_Analyzing(@strSn,'2') ";
            return db.Database.SqlQuery<string>(sql, SqlParam("@strSn", strSn)).SingleOrDefault();
        }
        #endregion

        #region 获取扫描的SN对应的物料的指引数量
        public decimal GetNeedAssitQty(string sn, string outbillid, string cinvcode)
        {
            // Sums the quantity of one outbound ticket, barcode and item, and returns 0 when
            // nothing matches; WITH(NOLOCK) lets the read see uncommitted rows.
            string sql = @"select isnull(sum(iquantity),0) from temp_outbill_d td with(nolock) 
                          where td.outbillcticketcode = @outbillid and td.cinvbarcode = @sn and td.cinvcode = @cinvcode";
            return db.Database.SqlQuery<decimal>(sql, SqlParam("@outbillid", outbillid), SqlParam("@sn", sn), SqlParam("@cinvcode", cinvcode)).SingleOrDefault();
        } 
        #endregion

        #region 获取扫描的SN对应的物料的辅助数量
        public decimal GetInAssitQty(string sn, string outbillid, string cinvcode)
        {
            // Uses the same filter and total as GetNeedAssitQty but reads temp_outbill_d_t.
            string sql = @"select isnull(sum(iquantity),0) from temp_outbill_d_t td with(nolock) 
                          where td.outbillcticketcode = @outbillid and td.cinvbarcode = @sn and td.cinvcode = @cinvcode";
            return db.Database.SqlQuery<decimal>(sql, SqlParam("@outbillid", outbillid), SqlParam("@sn", sn), SqlParam("@cinvcode", cinvcode)).SingleOrDefault();
        } 
        #endregion

        #region 获取库存中与SN对应的数量
        public decimal GetSnInStockQty(string sn, string cinvcode)
        {
            // Counts only SN rows whose parent stock record has this item, so the same SN held
            // under another item is excluded.
            string sql = "select isnull(sum(sn.qty),0) from stock_current_sn sn with(nolock) where sn.sncode = @sn  AND EXISTS(SELECT 1 FROM dbo.STOCK_CURRENT WITH(NOLOCK) WHERE id = sn.stock_id AND cinvcode=@cinvcode)";
            return db.Database.SqlQuery<decimal>(sql, SqlParam("@sn", sn), SqlParam("@cinvcode", cinvcode)).SingleOrDefault();
        }
        #endregion
        #region 空容器计算需要上架的数量
        public decimal GetNeedEmtQty(string sn, string inbillid)
        {
            // Sums the quantity of one inbound ticket and barcode with no item filter, and returns
            // 0 when nothing matches.
            string sql = @"select isnull(sum(iquantity),0) from temp_INbill_d td with(nolock) 
                          where td.inbillcticketcode = @inbillid and td.cinvbarcode = @sn";
            return db.Database.SqlQuery<decimal>(sql, SqlParam("@inbillid", inbillid), SqlParam("@sn", sn)).SingleOrDefault();
        }

        public decimal GetInEmtQty(string sn, string inbillid)
        {
            // Runs the same query as GetNeedEmtQty, so both return the same value.
            string sql = @"select isnull(sum(iquantity),0) from temp_inbill_d td with(nolock) 
                          where td.inbillcticketcode = @inbillid and td.cinvbarcode = @sn";
            return db.Database.SqlQuery<decimal>(sql, SqlParam("@inbillid", inbillid), SqlParam("@sn", sn)).SingleOrDefault();
        } 
        #endregion

        public string GetConfigSNName()
        {
            // Reads the configured value under sys_config code '120001' and returns the matching
            // SNTYPE parameter name.
            return SqlDBHelp.ExecuteScalar(@"
                        select sp.flag_name from sys_parameter sp
                        where sp.flag_type = 'SNTYPE'
                        and sp.flag_id in 
                        (
                          select s.config_value from sys_config s
                          where s.code='120001'
                        )
                        ");
        }

        #region 获取盘点条码扫描界面下拉框初始化内容
        public DataTable GetCrane(string type)
        {
            // The type is escaped with SqlText and placed inside the quoted PLCType literal.
            return SqlDBHelp.ExecuteToDataTable(string.Format(@"SELECT ID,cranename,CRANEID FROM BASE_CRANECONFIG a 
                                        where  PLCType='{0}'
									   order by CRANEID asc
									    ", SqlText(type)));
        }

        public DataTable GetSite(string type)
        {
            // The base filter keeps site types 1 and 3 that have no related site. "CAR" adds
            // MONITORTYPE '2' and "LK" adds '0'; any other type adds nothing.
            string sql = string.Format(@"SELECT SITENAME,SITEID,CRANEID FROM BASE_CRANECONFIG_DETIAL WHERE sitetype in('1','3') AND ISNULL(RELATIONSITE,'')=''");
            if (type == "CAR")
            {
                sql += " AND MONITORTYPE = '2'";
            }
            else if (type == "LK")
            {
                sql += " AND MONITORTYPE = '0'";
            }
            // No space precedes ORDER BY, which still parses only because each earlier fragment
            // ends in a quote or a bracket; a new clause ending in an identifier would need a
            // space.
            sql += "ORDER BY SITEID ASC";
            return SqlDBHelp.ExecuteToDataTable(sql);
        }

        public DataTable GetCargospaceType()
        {
             // The calling thread's culture name is matched against LANGUAGEID, so the rows
             // returned depend on that thread's culture; string.Format without arguments returns
             // its text unchanged.
             return SqlDBHelp.ExecuteToDataTable(string.Format(@"select flag_name,flag_id from V_SYS_PARAMETER where flag_type='CARGOSPACETYPE' AND LANGUAGEID='" + Thread.CurrentThread.CurrentCulture + "'"));
        }
        #endregion

        #region 是否存在未录入SN的物料
        public DataTable GetNeedSerialNoCinvs(string cticketcode, string dtype, string Flag)
        {
            string sql = string.Empty;
            // dtype "1" reads inbound ASN lines in status 0, 1 or 2, and "2" reads outbound lines
            // in status 1. Both keep only parts with NeedSerial 1 and attach the count of serial
            // numbers with cstatus '0' per ticket and item for that dtype.
            if (dtype == "1")
            {
                sql = string.Format(@" SELECT d.cinvcode,d.iquantity AS quantity  FROM dbo.INASN_D d WITH(NOLOCK)
									 JOIN dbo.INASN o WITH(NOLOCK) ON d.id = o.id  AND o.cstatus IN ('0','1','2')
									 JOIN dbo.BASE_PART p WITH(NOLOCK) ON p.cpartnumber = d.cinvcode AND ISNULL(p.NeedSerial,0)=1  
									 LEFT JOIN 
									 (
									  SELECT so.cticketcode,so.cinvcode,COUNT(1) AS rownum 
									  FROM dbo.BASE_SERIAL_NUMBER so WITH(NOLOCK)
									  WHERE so.dtype='{0}' AND so.cstatus='0' 
									  GROUP BY so.cticketcode,so.dtype,so.cinvcode
									  ) ss ON ss.cticketcode = o.cticketcode 
										AND d.cinvcode = ss.cinvcode ", dtype);
            }
            else if (dtype == "2")
            {
                sql = string.Format(@" SELECT d.cinvcode,d.iquantity AS quantity FROM dbo.OUTBILL_D d WITH(NOLOCK)
									 JOIN dbo.OUTBILL o WITH(NOLOCK) ON d.id = o.id  AND o.cstatus='1'
									 JOIN dbo.BASE_PART p WITH(NOLOCK) ON p.cpartnumber = d.cinvcode AND ISNULL(p.NeedSerial,0)=1  
									 LEFT JOIN 
									 (
									  SELECT so.cticketcode,so.cinvcode,COUNT(1) AS rownum 
									  FROM dbo.BASE_SERIAL_NUMBER so WITH(NOLOCK)
									  WHERE so.dtype='{0}' AND so.cstatus='0' 
									  GROUP BY so.cticketcode,so.dtype,so.cinvcode
									  ) ss ON ss.cticketcode = o.cticketcode 
										AND d.cinvcode = ss.cinvcode ", dtype);
            }
            // The preceding fragment ends in a space, so WHERE joins it correctly; the ticket code
            // is escaped and quoted.
            sql += "WHERE o.cticketcode = '" + SqlText(cticketcode) + "'";
            if (Flag == "1")
            {
                // With Flag "1", only items with fewer registered serials than the rounded
                // quantity remain. For example, a quantity of 5 with 3 serials is kept, and no
                // serials counts as 0.
                sql += " AND ISNULL(ss.rownum,0) < ROUND(d.iquantity,0,0)";
            }
            return SqlDBHelp.ExecuteToDataTable(sql);
        }
        #endregion

        #region 关于入库指引单:此张入库单上总收货入库看能否继续总收货入库
        /// <summary>
        /// 关于入库指引单:此张入库单上总收货入库看能否继续总收货入库
        /// </summary>
        /// <param name="asncticketcode"></param>
        /// <returns></returns>
        public string CheckInASNAssit(string asncticketcode)
        {
            // Three outcomes: a found row with blank cdefine2 returns "OK", a non-blank cdefine2
            // returns that text, and no row returns "". A null cdefine2 throws at Trim.
            string msg = "OK";

            TEMP_INBILL_D tempD
                = new GenericRepository<TEMP_INBILL_D>(db).Get().Where(p => p.id.Equals(asncticketcode)).FirstOrDefault();
            if (tempD != null && !string.IsNullOrEmpty(tempD.id) && tempD.id.Length > 0)
            {
                if (!string.IsNullOrEmpty(tempD.cdefine2.Trim()))
                {
                    msg = tempD.cdefine2;
                }
            }
            else
            {
                msg = "";
            }

            return msg;
        }
        #endregion

        #region 检验储位是否存在(包含冻结和正常的储位)
        /// <summary>
        /// 检验储位是否存在(包含冻结和正常的储位)
        /// </summary>
        /// <param name="cpositioncode"></param>
        /// <returns>返回1不存在,0存在</returns>
        public string CheckCpositionExists(string cpositioncode)
        {
            // Counts spaces with this code whose status is not '4' and that are not listed in
            // v_notuse_positioncode.
            int count = Convert.ToInt32(SqlDBHelp.ExecuteScalar(string.Format("select count(*) from base_cargospace bc where bc.cpositioncode='{0}' and bc.cstatus <> '4' AND (NOT EXISTS (SELECT   PositionCode  FROM      dbo.v_notuse_positioncode WHERE   (PositionCode = bc.cpositioncode)))", SqlText(cpositioncode))));
            if (count <= 0)
            {
                // Note the inverted codes: "1" means the space was not found and "0" means it
                // exists.
                return "1";
            }
            else
            {
                return "0";
            }
        }
        #endregion

        #region 调用SN插旧数据存储过程
        public void Run_Fun_SNReSet_CheckSN(string strSN, string cinvcode, string pReServeField1, int pBz, ref int returnvalue, ref string msg)
        {
            try
            {
                // pBz is written without quotes as a number, while the three text arguments are
                // escaped and quoted.
                string result = SqlDBHelp.ExecuteScalar(string.Format("select dbo.Fun_SNReSet_CheckSN('{0}','{1}','{2}',{3}) ", SqlText(strSN), SqlText(cinvcode), SqlText(pReServeField1), pBz));
                // The function returns "code+message"; for example, "0+done" gives returnvalue 0
                // and msg "done". A result without "+" makes Substring throw, which the catch
                // turns into -1.
                returnvalue = Convert.ToInt32(result.Substring(0, result.IndexOf("+")));
                msg = result.Substring(result.IndexOf("+") + 1);
            }
            catch (Exception ex)
            {
                // A failed query, a null result or an unparsable code all end here, with -1 and
                // the exception text in msg.
                returnvalue = -1;
                msg = "执行错误:" + ex.Message;
            }
        }
        #endregion

        #region 调用SN获取SN提取培流数量
        public bool Fun_GetNum_FromSN(string sncode,out decimal Snqty)
        {
            Snqty = 0;
            bool returnvalue = false;
            try
            {
                string result = SqlDBHelp.ExecuteScalar(string.Format("select dbo.Fun_GetNum_FromSN('{0}',0) ", SqlText(sncode)));
                // The text "0" means no quantity was found, so the method returns false and Snqty
                // stays 0.
                if (result == "0")
                {
                    returnvalue = false;
                }
                else
                {
                    // The value is parsed with the current culture; a null result converts to 0
                    // and still returns true, while unparsable text is caught and returns false.
                    Snqty = Convert.ToDecimal(result);
                    returnvalue = true;
                }
            }
            catch
            {
                returnvalue = false;
            }
            return returnvalue;
        }
        #endregion
    }
}
