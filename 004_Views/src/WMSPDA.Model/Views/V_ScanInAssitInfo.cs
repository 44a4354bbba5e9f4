/*
 * Plain property bag for one item line with position, item and quantity fields; it holds no logic.
 */
using System;

namespace WMSPDA.Model
{
    public class V_ScanInAssitInfo
    {

        public string cPositionCode { get; set; }

        public string cPosition { get; set; }

        /// <summary>
        /// 物料编码
        /// </summary>
        public string cInvCode { get; set; }

        public string cinvname { get; set; }

        /// <summary>
        /// 规格型号
        /// </summary>
        public string cspecifications { get; set; }

        /// <summary>
        /// 计划数量
        /// </summary>	
        public decimal iNum { get; set; }
        public string cticketcode { get; set; }
        /// <summary>
        /// critical_part is a nullable int, so an unset value stays null, whereas iNum and dounted
        /// default to 0.
        /// </summary>
        public Nullable<int> critical_part { get;set;}
        public string caccountid { get;set;}
        public decimal dounted { get;set;}
    }
}
