/*
 * Declares row shapes for Dapper results. Each class has only settable properties, filled by
 * matching column names, with no behavior or validation.
 */
namespace WMSPDA.Business.Base.Models
{
    public class Dapper_PDA_V_InAsnList
    {
        public string CINVCODE { get; set; }
        public string CINVNAME { get; set; }
        /// <summary>
        /// INUM, YJNUM and SYNUM are non-nullable decimals here and default to 0, while
        /// V_PDA_QueryOutASND declares the same names as nullable.
        /// </summary>
        public decimal INUM { get; set; }
        public decimal YJNUM { get; set; }
        public decimal SYNUM { get; set; }
        public string cticketcode { get; set; }
    }

    public class Dapper_PDA_V_InAssitDetails
    {
        public string cticketcode { get; set; }
        public string asncticketcode { get; set; }
        public string OCRITICAL_PART { get; set; }
        public string cinvcode { get; set; }
        public string cinvname { get; set; }
        public decimal inum { get; set; }
        public string cpositioncode { get; set; }
        public string cposition { get; set; }
        public decimal YJNUM { get; set; }
        public decimal SYNUM { get; set; }
        public string caccountid { get; set; }
        public string cstatus { get; set; }
    }

    /// <summary>
    /// Carries the same dounted, bz, rownum and ids names as DapModel_AssitItem in DapperOutQuery,
    /// plus synum.
    /// </summary>
    public class Dapper_PDA_V_InAssitScan
    {
        public string acticketcode { get; set; }
        public string asncticketcode { get; set; }
        public string cpositioncode { get; set; }
        public string cposition { get; set; }
        public string cinvcode { get; set; }
        public string cinvname { get; set; }
        public decimal inum { get; set; }
        public decimal dounted { get; set; }
        public decimal synum { get; set; }
        public int bz { get; set; }
        public int rownum { get; set; }
        public string ids { get; set; }
    }

    public class Dapper_PDA_V_SNPDStockInfo
    {
        /// <summary>
        /// datecode is a decimal here, while Stock_SN_Info holds its datecode as a string.
        /// </summary>
        public decimal datecode { get; set; }
        public decimal qty { get; set; }
        public string cpositioncode { get; set; }
        public string cinvcode { get; set; }
    }

    public class Dapper_PDA_V_StockQuery
    {
        public string id { get; set; }
        public string CWAREHOUSECODE { get; set; }
        public string CPOSITIONCODE { get; set; }
        public string CINVCODE { get; set; }
        public decimal IQTY { get; set; }
        public string CALIAS { get; set; }
        public string SN { get; set; }
    }

    public class Dapper_PDA_V_StockReset
    {
        public string ids { get; set; }
        public string sncode { get; set; }
        /// <summary>
        /// datecode and typecode are decimals, while sntype and weeks are strings.
        /// </summary>
        public decimal datecode { get; set; }
        public decimal sn_qty { get; set; }
        public string sntype { get; set; }
        public decimal typecode { get; set; }
        public string weeks { get; set; }

        public string cpositioncode { get; set; }
        public string cinvcode { get; set; }
        public string userno { get; set; }
    }

    public class Dapper_RemnantBoxItem
    {
        public string id { get; set; }
        public string cinvcode { get; set; }
        public string cinvname { get; set; }
        public decimal iqty { get; set; }
    }

    public class Dapper_RemnantBoxList
    {
        public string ids { get; set; }
        public string id { get; set; }
        public string cpositioncode { get; set; }
        public string cposition { get; set; }
        public string cinvcode { get; set; }
        public string cinvname { get; set; }
        public string sncode { get; set; }
        public string palletcode { get; set; }
        /// <summary>
        /// qty is the only nullable property in this class, so an unset quantity stays null rather
        /// than 0.
        /// </summary>
        public decimal? qty { get; set; }
    }
}
