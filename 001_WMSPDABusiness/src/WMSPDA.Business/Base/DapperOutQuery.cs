/*
 * Builds the SQL behind the outbound handheld screens and runs it through DapperHelper, returning
 * rows mapped from views and joined tables. Most searches start from a fixed SELECT and append an
 * optional clause only for each input that is non-empty. They then add ORDER BY and hand the text
 * to DapperHelper.QuerySpliter for one page; filter values travel as parameters rather than being
 * spliced into the text. Four list searches join UserFunction, so a user sees only rows whose type
 * equals one of that user's extend1 values. The classes at the end are the row shapes Dapper fills
 * by column name.
 */
using Dapper;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;

namespace WMSPDA.Business.Base
{
    /// <summary>
    /// Holds no state; each method stands alone and gets its connections through DapperHelper.
    /// </summary>
    public class DapperOutQuery
    {
        public DapperOutQuery()
        {

        }

        /// <summary>
        /// 通用创建出货指令查询
        /// </summary>
        /// <param name="whereObject"></param>
        /// <param name="useno"></param>
        /// <param name="isForce"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <param name="total"></param>
        /// <returns></returns>
        public IEnumerable<V_PDA_OutAssitList> Query(V_PDA_OutAssitList whereObject, string useno, bool isForce, int pageSize, int pageIndex, out int total)
        {
            
            // An out parameter must be assigned on every path; the count query below sets it
            // again.
            total = 0;

            //出货类型用字典处理（就不会有权限了）
            string sql = " SELECT vl.* from V_PDA_OutAssitList vl \r\n                            inner join UserFunction uf on uf.extend1 = vl.itype\r\n                            where uf.userno = @useno ";

            // countSql receives every filter that sql does, so the total matches the rows the
            // pages walk through. A filter added to one string has to be added to the other.
            string countSql = @" SELECT count(1) from V_PDA_OutAssitList vl 
                                 inner join UserFunction uf on uf.extend1 = vl.itype
                                 where uf.userno = @useno ";

            if (!string.IsNullOrEmpty(whereObject.cerpcode)) 
            {
                // This changes the caller's object in place: a cerpcode of "A12" becomes "%A12%",
                // which LIKE reads as "contains A12", and the caller sees the wrapped value
                // afterwards.
                whereObject.cerpcode = "%" + whereObject.cerpcode + "%";
                sql += " and vl.cerpcode like @cerpcode ";
                countSql += " and vl.cerpcode like @cerpcode ";
            }

            //强制中断需要筛选条件
            if (isForce) 
            {
                // Keeps only rows that at least one outassit record points to through coutasnid
                // with a cstatus of '0' or '1'.
                sql += " and exists (select 1 from outassit os where os.coutasnid = vl.id and os.cstatus in ('0','1')) ";
                countSql += " and exists (select 1 from outassit os where os.coutasnid = vl.id and os.cstatus in ('0','1')) ";
            }

            if (!string.IsNullOrEmpty(whereObject.cticketcode)) 
            {
                whereObject.cticketcode = "%" + whereObject.cticketcode + "%";
                sql += " and vl.cticketcode like @cticketcode ";
                countSql += " and vl.cticketcode like @cticketcode ";
            }

            if (!string.IsNullOrEmpty(whereObject.itype)) 
            {
                // itype is matched exactly, not with LIKE, and is not wrapped.
                sql += " and vl.itype = @itype ";
                countSql += " and vl.itype = @itype ";
            }

            // Newest first; this also supplies the ORDER BY that QuerySpliter's OFFSET clause
            // needs. countSql gets no ORDER BY.
            sql += " ORDER BY vl.dcreatetime desc ";

            // DynamicParameters takes every public property of whereObject as a parameter,
            // including ones no clause names. useno is added separately because the row type has
            // no such property.
            var param = new DynamicParameters(whereObject);
            param.Add("useno", useno);

            var res = DapperHelper.QuerySpliter<V_PDA_OutAssitList>(sql, pageSize, pageIndex, param);
            // The count runs as a separate call on its own connection, with the same parameters
            // and the already wrapped LIKE values.
            total = DapperHelper.GetTotal(countSql, param);
            return res;
        }

        /// <summary>
        /// 查询出货指令明细
        /// </summary>
        /// <param name="asncode"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <returns></returns>
        public IEnumerable<V_PDA_QueryOutASND> SearchAsnDetail(string asncode, int pageSize, int pageIndex)
        {
            // The always-true 1=1 lets the optional clause begin with "and" whether or not it is
            // added. An empty asncode returns every row of the view, one page at a time.
            string sql = " SELECT vl.* from V_PDA_QueryOutASND vl where 1=1 ";

            if (!string.IsNullOrEmpty(asncode))
            {
                sql += " and vl.cticketcode = @asncode ";
            }
            sql += " ORDER BY vl.cinvcode  ";

            return DapperHelper.QuerySpliter<V_PDA_QueryOutASND>(sql, pageSize, pageIndex, new { asncode });
        }

        /// <summary>
        /// 查询出货指令明细
        /// </summary>
        /// <param name="asncode"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <returns></returns>
        public IEnumerable<V_PDA_OutAssit_All> SearchAssitDetail(string asncode, int pageSize, int pageIndex)
        {
            string sql = " SELECT vl.* from V_PDA_OutAssit_All vl where 1=1 ";

            if (!string.IsNullOrEmpty(asncode))
            {
                // Here the code is compared with asncticketcode rather than cticketcode, and rows
                // sort by cticketcode, then cinvcode.
                sql += " and vl.asncticketcode = @asncode ";
            }
            sql += " ORDER BY vl.cticketcode,vl.cinvcode  ";

            return DapperHelper.QuerySpliter<V_PDA_OutAssit_All>(sql, pageSize, pageIndex, new { asncode });
        }

        /// <summary>
        /// 查询出货暂存明细
        /// </summary>
        /// <param name="asncode"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <returns></returns>
        public IEnumerable<V_PDA_QueryTEMP_OutBill_D> SearchTempOutBillDetail(string asncode, int pageSize, int pageIndex)
        {
            string sql = " SELECT vl.* from V_PDA_QueryTEMP_OutBill_D vl where 1=1 ";

            if (!string.IsNullOrEmpty(asncode))
            {
                // The value passed as asncode is compared with the view's id column.
                sql += " and vl.id = @asncode ";
            }
            sql += " ORDER BY vl.cinvcode  ";

            return DapperHelper.QuerySpliter<V_PDA_QueryTEMP_OutBill_D>(sql, pageSize, pageIndex, new { asncode });
        }

        /// <summary>
        /// 查询组合包的子项信息
        /// </summary>
        /// <param name="cticketcode"></param>
        /// <returns></returns>
        public IEnumerable<DapModel_AssitItem> SearchAssitItem(string cticketcode)
        {
            // The inner query lists the open lines (td.cstatus = 0) of the given outassit ticket,
            // numbered by cPositionCode. dounted sums the temp_outbill_d quantities with the same
            // outasn ticket, position, item, outassit ticket and source code, treating a null
            // source code as empty. bz is 1 when iNum minus dounted is zero or negative and 0 when
            // it is positive, and only bz = 0 rows are kept: iNum 10 with dounted 4 stays, while
            // dounted 10 or 12 drops out. Rnum is rownum minus one, so it counts from 0.
            var res = DapperHelper.Query<DapModel_AssitItem>(" select *\r\n                            from (\r\n                                select tt.*,\r\n                                       (rownum-1) Rnum,\r\n                                       (case sign(tt.iNum - isnull(dounted, 0)) when 0 then 1 when -1 then 1 else 0 end ) as bz\r\n                                from (\r\n                                    select ROW_NUMBER() OVER ( ORDER BY td.cPositionCode ) as rownum,\r\n                                           td.ids,\r\n                                           td.cPositionCode,\r\n                                           td.cPosition,\r\n                                           td.cInvCode,\r\n                                           td.cinvname,\r\n                                           cast(td.iNum as decimal(18,2)) as iNum,\r\n                                           t.cticketcode,\r\n                                           cast(isnull((select sum(tod.iquantity)\r\n                                                        from temp_outbill_d tod with(nolock)\r\n                                                        where tod.id = ot.cticketcode\r\n                                                          and td.cPositionCode = tod.CPOSITIONCODE\r\n                                                          and td.cinvcode = tod.cinvcode\r\n                                                          and tod.OUTASSITCTICKETCODE = t.cticketcode\r\n                                                          and isnull(tod.cso,'') = isnull(td.sourcecode,'')),\r\n                                               0) as decimal(18,2)) as dounted,\r\n                                            isnull(td.sourcecode,'') as sourcecode\r\n                                   from outassit t with(nolock)\r\n                                   inner join outassit_d td with(nolock) on t.id = td.id\r\n                                   inner join outasn ot with(nolock) on ot.id = t.coutasnid\r\n                                   where td.cstatus = 0 \r\n                                     and t.cticketcode = @cticketcode" + @") tt
                              where 1=1 ) A
                          where A.bz = 0 ", new { cticketcode });

            // Unlike the paged searches, this returns every remaining line as a List.
            return res.ToList();
        }

        /// <summary>
        /// 检查组包SN是否可用
        /// </summary>
        /// <param name="asnTicketCode"></param>
        /// <param name="sn"></param>
        /// <param name="cso"></param>
        /// <returns></returns>
        public string checkSnCanBeOrNotAssit(string asnTicketCode,string sn,string cso)
        {
            string res = "0";
            try
            {
                // The database scalar function makes the decision; its result comes back as text,
                // or as null if no row is returned.
                res = DapperHelper.Query<string>("select dbo.Fun_CheckSnCanBeOrNotAssit(@asnTicketCode,@sn,@cso)", new { asnTicketCode, sn, cso }).FirstOrDefault();
            }
            catch (Exception ex)
            {
                // On any exception, the message text takes the place of the result, so callers
                // receive either the function's answer or an error message in the same string.
                res = ex.Message;
            }
            return res;
        }

        /// <summary>
        /// 根据SN查询库存信息
        /// </summary>
        /// <param name="sn"></param>
        /// <returns></returns>
        public Stock_SN_Info GetSnInfoBySn(string sn)
        {
            // Returns the first stock row whose stock_current_sn.sncode equals sn, joined to
            // stock_current for position and item, or null when no SN matches.
            return DapperHelper.Query<Stock_SN_Info>(@"select sc.id,sn.sncode,sn.datecode,sn.qty,sc.cpositioncode,sc.cposition,sc.cinvcode,sc.cinvname 
                                         from stock_current_sn sn with(nolock)
                                         inner join stock_current sc with(nolock) on sc.id = sn.stock_id
                                         where sncode=@sn", new { sn }).FirstOrDefault();
        }

        /// <summary>
        /// 查询出库交接单
        /// </summary>
        /// <param name="useno"></param>
        /// <param name="cerpcode"></param>
        /// <param name="cinvcode"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <returns></returns>
        public IEnumerable<V_PDA_OutBillDeliverList> SearchOutBillDeliverList(string useno, string cerpcode,string cinvcode, int pageSize, int pageIndex)
        {
            //出货类型用字典处理（就不会有权限了）
            string sql = " SELECT vl.* from V_PDA_OutBillDeliverList vl \r\n                            inner join UserFunction uf on uf.extend1 = vl.otype\r\n                            where uf.userno = @useno ";

            // A fresh row object serves only as a parameter holder. cerpcode is its only property
            // that gets set, wrapped in % for a contains match.
            V_PDA_OutBillDeliverList whereObject = new V_PDA_OutBillDeliverList();
            if (!string.IsNullOrEmpty(cerpcode))
            {
                whereObject.cerpcode = "%" + cerpcode + "%";
                sql += " and vl.cerpcode like @cerpcode ";
            }

            if (!string.IsNullOrEmpty(cinvcode))
            {
                // Unlike cerpcode, cinvcode is wrapped in % inside the SQL. A header is kept when
                // any temp_outbill_d line whose id equals its outcticketcode has an item code
                // containing the value.
                sql += " and exists (select 1 from temp_outbill_d td where td.cinvcode like '%' + @cinvcode + '%' and td.id = vl.outcticketcode) ";
            }

            sql += " ORDER BY vl.cticketcode desc ";

            var param = new DynamicParameters(whereObject);
            param.Add("useno", useno);
            // cinvcode is added whether or not the clause uses it; when it is empty, no clause
            // refers to it.
            param.Add("cinvcode", cinvcode);

            return DapperHelper.QuerySpliter<V_PDA_OutBillDeliverList>(sql, pageSize, pageIndex, param);
        }

        /// <summary>
        /// 查询出库交接单明细
        /// </summary>
        /// <param name="id"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <returns></returns>
        public IEnumerable<V_PDA_OutBill_Items> SearchOutBillItems(string id, int pageSize, int pageIndex)
        {
            // Returns the lines of one outbound bill sorted by item code. Because ID is compared
            // with =, a null id matches no rows.
            string sql = " SELECT vl.* from V_PDA_OutBill_Items vl where vl.ID = @id ";           
            sql += " ORDER BY vl.cinvcode asc ";

            return DapperHelper.QuerySpliter<V_PDA_OutBill_Items>(sql, pageSize, pageIndex, new { id });
        }

        /// <summary>
        /// 查询已交接记录明细
        /// </summary>
        /// <param name="id"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <returns></returns>
        public IEnumerable<Dapper_OutBillDeliveredItem> SearchOutDeliverItems(string id, int pageSize, int pageIndex)
        {
            // Lists handover records for one outbill by walking from out_handover to its outbill_d
            // line and that line's outbill. qty is cast to two decimal places, and rows sort by
            // item, then creation time, which also meets OFFSET's need for ORDER BY.
            return DapperHelper.QuerySpliter<Dapper_OutBillDeliveredItem>(" select bid.cinvcode,cast(ho.qty as decimal(18,2)) as qty,ho.createtime,ho.createowner \r\n                            from out_handover ho\r\n                            inner join outbill_d bid on bid.ids = ho.outbill_d_id\r\n                            inner join outbill bi on bi.id = bid.id\r\n                            where bi.id= @id" + @" 
                            order by bid.cinvcode,ho.createtime asc", pageSize, pageIndex, new { id });
        }

        /// <summary>
        /// 通用创建出货指令查询
        /// </summary>
        /// <param name="whereObject"></param>
        /// <param name="useno"></param>
        /// <param name="isForce"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <returns></returns>
        public IEnumerable<V_PDA_MergeOutAssitList> MergeAssitQuery(V_PDA_MergeOutAssitList whereObject, string useno, bool isForce, int pageSize, int pageIndex)
        {
            //出货类型用字典处理（就不会有权限了）
            string sql = " SELECT vl.* from V_PDA_MergeOutAssitList vl \r\n                            inner join UserFunction uf on uf.extend1 = vl.itype\r\n                            where uf.userno = @useno ";

            // Applies the same filters as Query over the merge view and also rewrites the caller's
            // cerpcode and cticketcode. No count query runs, so callers get rows without a total.
            if (!string.IsNullOrEmpty(whereObject.cerpcode))
            {
                whereObject.cerpcode = "%" + whereObject.cerpcode + "%";
                sql += " and vl.cerpcode like @cerpcode ";
            }

            //强制中断需要筛选条件
            if (isForce)
            {
                sql += " and exists (select 1 from outassit os where os.coutasnid = vl.id and os.cstatus in ('0','1')) ";
            }

            if (!string.IsNullOrEmpty(whereObject.cticketcode))
            {
                whereObject.cticketcode = "%" + whereObject.cticketcode + "%";
                sql += " and vl.cticketcode like @cticketcode ";
            }

            if (!string.IsNullOrEmpty(whereObject.itype))
            {
                sql += " and vl.itype = @itype ";
            }

            sql += " ORDER BY vl.dcreatetime desc ";

            var param = new DynamicParameters(whereObject);
            param.Add("useno", useno);

            return DapperHelper.QuerySpliter<V_PDA_MergeOutAssitList>(sql, pageSize, pageIndex, param);
        }

        /// <summary>
        /// 查询出库交接单
        /// </summary>
        /// <param name="useno"></param>
        /// <param name="cerpcode"></param>
        /// <param name="cinvcode"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <returns></returns>
        public IEnumerable<V_PDA_OutBillDeliverList> SearchMergeOutBillDeliverList(string useno, string cerpcode, string cinvcode, int pageSize, int pageIndex)
        {
            //出货类型用字典处理（就不会有权限了）
            string sql = " SELECT vl.* from V_PDA_MergeOutBillDeliverList vl \r\n                            inner join UserFunction uf on uf.extend1 = vl.otype\r\n                            where uf.userno = @useno ";

            // Works like SearchOutBillDeliverList but reads the merge view. Rows map into
            // V_PDA_OutBillDeliverList, so only the view's columns whose names match its
            // properties are filled.
            V_PDA_OutBillDeliverList whereObject = new V_PDA_OutBillDeliverList();
            if (!string.IsNullOrEmpty(cerpcode))
            {
                whereObject.cerpcode = "%" + cerpcode + "%";
                sql += " and vl.cerpcode like @cerpcode ";
            }

            if (!string.IsNullOrEmpty(cinvcode))
            {
                sql += " and exists (select 1 from temp_outbill_d td where td.cinvcode like '%' + @cinvcode + '%' and td.id = vl.outcticketcode) ";
            }

            sql += " ORDER BY vl.cticketcode desc ";

            var param = new DynamicParameters(whereObject);
            param.Add("useno", useno);
            param.Add("cinvcode", cinvcode);

            return DapperHelper.QuerySpliter<V_PDA_OutBillDeliverList>(sql, pageSize, pageIndex, param);
        }
    }

    /// <summary>
    /// Row shape of SearchAssitItem's projection. bz is always 0 in what that query returns, and
    /// Rnum is rownum minus one.
    /// </summary>
    public class DapModel_AssitItem
    {
        public int rownum { get; set; }
        public string ids { get; set; }
        public string cPositionCode { get; set; }
        public string cPosition { get; set; }
        public string cInvCode { get; set; }
        public string cinvname { get; set; }
        public decimal iNum { get; set; }
        public string cticketcode { get; set; }
        public decimal dounted { get; set; }
        public string sourcecode { get; set; }
        public int Rnum { get; set; }
        public int bz { get; set; }
    }

    /// <summary>
    /// Filled by SearchOutDeliverItems; the SQL has already cast qty to two decimal places.
    /// </summary>
    public class Dapper_OutBillDeliveredItem
    {
        public string cinvcode { get; set; }
        public decimal qty { get; set; }
        public DateTime createtime { get; set; }
        public string createowner { get; set; }
    }

    /// <summary>
    /// Filled by GetSnInfoBySn; id comes from stock_current, not from the SN table.
    /// </summary>
    public class Stock_SN_Info
    {
        public string id { get; set; }
        public string sncode { get; set; }
        public string datecode { get; set; }
        public decimal qty { get; set; }
        public string cpositioncode { get; set; }
        public string cposition { get; set; }
        public string cinvcode { get; set; }
        public string cinvname { get; set; }
    }


    /// <summary>
    /// Has the same properties as V_PDA_OutAssitList; MergeAssitQuery uses it as both filter input
    /// and row type.
    /// </summary>
    public class V_PDA_MergeOutAssitList
    {
        public string id { get; set; }
        public string cticketcode { get; set; }
        public string cerpcode { get; set; }
        public DateTime dcreatetime { get; set; }
        public string typename { get; set; }
        public string shift { get; set; }
        public DateTime? start_date { get; set; }
        public string sec_cinvcode { get; set; }
        public string itype { get; set; }
        public decimal? asnqty { get; set; }
        public decimal? tempqty { get; set; }
    }

    /// <summary>
    /// Also serves as filter input in Query, which reads cerpcode, cticketcode and itype and
    /// overwrites the first two with %-wrapped values.
    /// </summary>
    public class V_PDA_OutAssitList
    {
        public string id { get; set; }
        public string cticketcode { get; set; }
        public string cerpcode { get; set; }
        public DateTime dcreatetime { get; set; }
        public string typename { get; set; }
        public string shift { get; set; }
        public DateTime? start_date { get; set; }
        public string sec_cinvcode { get; set; }
        public string itype { get; set; }
        public decimal? asnqty { get; set; }
        public decimal? tempqty { get; set; }
    }

    /// <summary>
    /// Row of SearchAssitDetail; synum is nullable while inum and yjnum are not.
    /// </summary>
    public class V_PDA_OutAssit_All
    {
        public string ids { get; set; }        
        public string cinvcode { get; set; }
        public string cinvname { get; set; }
        public string cpositioncode { get; set; }
        public string cposition { get; set; }
        public decimal inum { get; set; }
        public decimal yjnum { get; set; }
        public decimal? synum { get; set; }
        public string CSPECIFICATIONS { get; set; }
        public string cticketcode { get; set; }
        public string asncticketcode { get; set; }
    }

    /// <summary>
    /// Row type for both deliver-list searches, which also use it to carry the cerpcode parameter.
    /// outcticketcode is the value the cinvcode filter compares with temp_outbill_d.id.
    /// </summary>
    public class V_PDA_OutBillDeliverList
    {
        public string id { get; set; }
        public string cticketcode { get; set; }
        public string cerpcode { get; set; }
        public string cso { get; set; }
        public string outcticketcode { get; set; }
    }

    /// <summary>
    /// Row of SearchOutBillItems, whose query filters on ID.
    /// </summary>
    public class V_PDA_OutBill_Items
    {
        public string IDS { get; set; }
        public string ID { get; set; }
        public string status { get; set; }
        public string cinvcode { get; set; }
        public string cinvname { get; set; }
        public decimal yfnum { get; set; }
        public decimal iquantity { get; set; }
        public decimal yjfsl { get; set; }
        public decimal line_qty { get; set; }
        public decimal total { get; set; }
        public decimal ccjfsl { get; set; }
    }

    /// <summary>
    /// Row of SearchAsnDetail; every numeric column here is nullable.
    /// </summary>
    public class V_PDA_QueryOutASND
    {
        public string cticketcode { get; set; }
        public string cinvcode { get; set; }
        public string cinvname { get; set; }
        public decimal? inum { get; set; }
        public decimal? yjnum { get; set; }
        public decimal? synum { get; set; }
        public string CMEMO { get; set; }
        public string cspecifications { get; set; }
        public decimal? wzyNum { get; set; }
    }

    /// <summary>
    /// Row of SearchTempOutBillDetail; its id column is the one compared with the asncode argument.
    /// </summary>
    public class V_PDA_QueryTEMP_OutBill_D
    {
        public string ids { get; set; }
        public string id { get; set; }
        public string cinvcode { get; set; }
        public string cinvname { get; set; }
        public string cinvbarcode { get; set; }
        public string datecode { get; set; }
        public string cpositioncode { get; set; }
        public string cposition { get; set; }
        public decimal iquantity { get; set; }
        public decimal? sntype { get; set; }
        public string CSPECIFICATIONS { get; set; }
    }
}
