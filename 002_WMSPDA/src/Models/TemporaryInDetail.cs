/*
 * Pairs TEMP_INBILL_D rows with V_PDA_TemporaryInItems rows in one object.
 */
using System.Collections.Generic;
using WMSPDA.Model;
namespace WMSPDA.Models
{
    public class TemporaryInDetail
    {
        public List<TEMP_INBILL_D> TemporaryList { get; set; }
        public List<V_PDA_TemporaryInItems> AsnItems { get; set; }
    }
}
