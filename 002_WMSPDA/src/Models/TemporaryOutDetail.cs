/*
 * Pairs TEMP_OUTBILL_D rows with V_PDA_TemporaryOutItems rows, the outbound counterpart of
 * TemporaryInDetail.
 */
using System.Collections.Generic;
using WMSPDA.Model;
namespace WMSPDA.Models
{
    public class TemporaryOutDetail
    {
        public List<TEMP_OUTBILL_D> TemporaryList { get; set; }
        public List<V_PDA_TemporaryOutItems> AsnItems { get; set; }
    }
}
