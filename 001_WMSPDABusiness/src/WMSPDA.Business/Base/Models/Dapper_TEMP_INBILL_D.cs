using System;
using Dapper;

namespace WMSPDA.Business.Base.Models
{
    /// <summary>
    /// Dapper fills members by matching column names to property names, ignoring case. Renaming a
    /// property leaves that column unfilled rather than raising an error. The decimal and DateTime
    /// members cannot hold null and keep their defaults (0 and DateTime.MinValue) when unassigned.
    /// A column whose value cannot convert to the declared type makes the mapping throw.
    /// </summary>
    public class Dapper_TEMP_INBILL_D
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
        /// cstatus
        /// </summary>
        public string cstatus { get; set; }

        /// <summary>
        /// cinvcode
        /// </summary>
        public string cinvcode { get; set; }

        /// <summary>
        /// cinvname
        /// </summary>
        public string cinvname { get; set; }

        /// <summary>
        /// 订单数量
        /// </summary>
        public decimal iquantity { get; set; }

        /// <summary>
        /// cinvbarcode
        /// </summary>
        public string cinvbarcode { get; set; }

        /// <summary>
        /// cerpcodeline
        /// </summary>
        public string cerpcodeline { get; set; }

        /// <summary>
        /// memo
        /// </summary>
        public string cmemo { get; set; }

        /// <summary>
        /// cpositioncode
        /// </summary>
        public string cpositioncode { get; set; }

        /// <summary>
        /// 仓位名称
        /// </summary>
        public string cposition { get; set; }

        /// <summary>
        /// 入库时间
        /// </summary>
        public DateTime dindate { get; set; }

        /// <summary>
        /// 入库人员
        /// </summary>
        public string cinpersoncode { get; set; }

        /// <summary>
        /// asnline
        /// </summary>
        public decimal iasnline { get; set; }

        /// <summary>
        /// cdefine1
        /// </summary>
        public decimal cdefine1 { get; set; }

        /// <summary>
        /// cdefine2
        /// </summary>
        public string cdefine2 { get; set; }

        /// <summary>
        /// SN码生产日期
        /// </summary>
        public DateTime ddefine3 { get; set; }

        /// <summary>
        /// SN码失效日期
        /// </summary>
        public DateTime ddefine4 { get; set; }

        /// <summary>
        /// SN数量
        /// </summary>
        public decimal idefine5 { get; set; }

        /// <summary>
        /// stockcurrentdetailid
        /// </summary>
        public string stockcurrentdetailid { get; set; }

        /// <summary>
        /// inbillcticketcode
        /// </summary>
        public string inbillcticketcode { get; set; }

        /// <summary>
        /// line_qty
        /// </summary>
        public decimal line_qty { get; set; }

        /// <summary>
        /// sntype
        /// </summary>
        public decimal sntype { get; set; }

        /// <summary>
        /// asn_d_ids
        /// </summary>
        public string asn_d_ids { get; set; }

        /// <summary>
        /// scantype
        /// </summary>
        public decimal scantype { get; set; }

        /// <summary>
        /// SN_CODE20
        /// </summary>
        public string SN_CODE20 { get; set; }
        /// <summary>
        /// Unlike most members here, these three have no summary and are plain strings.
        /// </summary>
        public string site { get; set; }
        public string wire { get; set; }
        public string worktype { get; set; }
        /// <summary>
        /// 托盘码
        /// </summary>
        public string PalletCode { get; set; }

        /// <summary>
        /// 产线
        /// </summary>
        public string RULECODE { get; set; }

        /// <summary>
        /// IsTemporary
        /// </summary>
        public string IsTemporary { get; set; }

    }
}
