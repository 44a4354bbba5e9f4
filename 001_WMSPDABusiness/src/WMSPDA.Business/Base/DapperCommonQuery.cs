/*
 * Runs lookups for barcode checking and the remnant-box flow against SQL Server through
 * DapperHelper. Barcode checks call table-valued database functions and return their first row, or
 * null. The remnant-box queries join current stock lines to their serial rows. A paged search
 * lists candidate boxes, and separate lookups fetch one entry by ids or the items at a position.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WMSPDA.Business.Base.Models;

namespace WMSPDA.Business.Base
{
    public class DapperCommonQuery
    {
        #region 条码解析
        /// <summary>
        /// 条码解析
        /// </summary>
        /// <param name="cinvcode"></param>
        public DapperCinvcodeAnalyzing CinvcodeAnalyzing(string cinvcode)
        {
            // Returns the first row of the function's result, or null when it yields none.
            return DapperHelper.Query<DapperCinvcodeAnalyzing>(" SELECT * FROM  dbo.Fun_CheckCinvBarCode(@cinvcode) ", new { cinvcode = cinvcode }).FirstOrDefault();
        }
        /// <summary>
        /// 条码解析
        /// </summary>
        /// <param name="cinvcode"></param>
        /// <param name="sn"></param>
        /// <param name="istemparea"></param>
        public DapperCinvcodeAnalyzing CinvcodeAnalyzingExp(string cinvcode, string sn, string istemparea)
        {
            // Same check with a serial number and a temporary-area flag passed alongside the
            // barcode.
            return DapperHelper.Query<DapperCinvcodeAnalyzing>(" SELECT * FROM  dbo.Fun_CheckCinvBarCodeEXP(@cinvcode,@sn,@istemparea) ", new { cinvcode = cinvcode, sn = sn, istemparea = istemparea }).FirstOrDefault();
        }

        #endregion

        #region 尾箱流程所需接口

        /// <summary>
        /// 查询库存中所有存在尾箱的条目列表
        /// </summary>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <returns></returns>
        public IEnumerable<Dapper_RemnantBoxList> SearchRemnantBoxList(string cinvcode, string cpositioncode, string palletcode, int pageSize, int pageIndex)
        {
            // Only serial rows with quantity above 0 and a hasremnant of '1' qualify; isnull makes
            // a null flag count as '1'.
            string strQuery = " SELECT sn.ids,sc.id,sc.cpositioncode,sc.cposition, sc.cinvcode,sc.cinvname,sn.sncode,sn.palletcode,sn.qty \r\n                            FROM STOCK_CURRENT sc\r\n                            INNER JOIN STOCK_CURRENT_SN sn on sn.stock_id = sc.id\r\n                            where sn.qty >0\r\n                              and isnull(sn.hasremnant,'1') ='1' ";
            if (!string.IsNullOrEmpty(cinvcode))
            {
                // Filter values are written into the SQL as literals with single quotes doubled,
                // because the parameter object passed below is an empty Dapper_RemnantBoxList.
                // Item code must match exactly, while position and pallet match anywhere, e.g. 01
                // matches A-01-2.
                strQuery = strQuery + " and sc.cinvcode = '" + cinvcode.Replace("'", "''") + "' ";
            }
            if (!string.IsNullOrEmpty(cpositioncode))
            {
                strQuery = strQuery + " and sc.cpositioncode like '%" + cpositioncode.Replace("'", "''") + "%' ";
            }
            if (!string.IsNullOrEmpty(palletcode))
            {
                strQuery = strQuery + " and sn.palletcode like '%" + palletcode.Replace("'", "''") + "%' ";
            }
            strQuery = strQuery + " ORDER BY sn.palletcode  ";
            return DapperHelper.QuerySpliter<Dapper_RemnantBoxList>(strQuery, pageSize, pageIndex, new Dapper_RemnantBoxList());

        }

        /// <summary>
        /// 检索指定ids的条目列表
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        public Dapper_RemnantBoxList GetStockInfoByIds(string ids)
        {
            // Returns the serial row with these ids joined to its stock line, or null if there is
            // none.
            string strQuery = " SELECT sn.ids,sc.id,sc.cpositioncode,sc.cposition, sc.cinvcode,sc.cinvname,sn.sncode,sn.palletcode,sn.qty \r\n                            FROM STOCK_CURRENT sc\r\n                            INNER JOIN STOCK_CURRENT_SN sn on sn.stock_id = sc.id\r\n                            where sn.ids = @ids ";
            strQuery = strQuery + " ORDER BY sn.palletcode  ";
            return DapperHelper.Query<Dapper_RemnantBoxList>(strQuery, new { ids = ids }).FirstOrDefault();

        }

        /// <summary>
        /// 检索具体尾箱条码下条目的物料代码、物料名称及数量
        /// </summary>
        /// <param name="cpositioncode"></param>
        /// <returns></returns>
        public List<Dapper_RemnantBoxItem> GetRemnantBoxItemsByCpositionCode(string cpositioncode)
        {
            // Stock lines at exactly this position, ordered by item code.
            string strQuery = " SELECT sc.id,sc.cinvcode,sc.cinvname,sc.iqty FROM STOCK_CURRENT sc where sc.cpositioncode = @cpositioncode";
            strQuery = strQuery + " ORDER BY sc.cinvcode   ";
            return DapperHelper.Query<Dapper_RemnantBoxItem>(strQuery, new { cpositioncode = cpositioncode }).ToList();

        }

        #endregion
    }
}
