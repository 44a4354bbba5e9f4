/*
 * Wraps a list of AllocateItems lines in one Rules property.
 */
using System.Collections.Generic;
namespace WMSPDA.Models
{
    public class AllocateParameter
    {
        public List<AllocateItems> Rules { get; set; }
    }
}
