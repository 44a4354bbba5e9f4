namespace WMSPDA.Business.Base.Models
{
    /// <summary>
    /// Dapper fills this row by column name. datecode, sn_qty, flag and sntype are decimal, so
    /// unassigned values read as 0, and 0 cannot be told apart from a stored zero.
    /// </summary>
    public class Dapper_TEMP_STOCK_SNRESET
    {
        /// <summary>
        /// ids
        /// </summary>
        public string ids { get; set; }

        /// <summary>
        /// id
        /// </summary>
        public string id { get; set; }

        /// <summary>
        /// cinvcode
        /// </summary>
        public string cinvcode { get; set; }

        /// <summary>
        /// cpositioncode
        /// </summary>
        public string cpositioncode { get; set; }

        /// <summary>
        /// sncode
        /// </summary>
        public string sncode { get; set; }

        /// <summary>
        /// datecode
        /// </summary>
        public decimal datecode { get; set; }

        /// <summary>
        /// sn_qty
        /// </summary>
        public decimal sn_qty { get; set; }

        /// <summary>
        /// flag
        /// </summary>
        public decimal flag { get; set; }

        /// <summary>
        /// sntype
        /// </summary>
        public decimal sntype { get; set; }

        /// <summary>
        /// createuser
        /// </summary>
        public string createuser { get; set; }

    }
}
