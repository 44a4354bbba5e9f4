using System;

namespace WMSPDA.Model
{
    /// <summary>
    /// datecode is a nullable decimal, so a batch number with letters or leading zeros cannot be
    /// held as written; for example, 007 reads as 7. dindate defaults to DateTime.MinValue when
    /// unset.
    /// </summary>
    public class V_PDA_QueryTEMP_InBill_D
    { 
/// <summary>
/// 从表ID
/// </summary>
public string ids { get; set; }

/// <summary>
/// 主表ID
/// </summary>
public string id { get; set; }

/// <summary>
/// 物料代码
/// </summary>
public string cinvcode { get; set; }

/// <summary>
/// 物料名称
/// </summary>
public string cinvname { get; set; }

/// <summary>
/// 物料条码
/// </summary>
public string cinvbarcode { get; set; }

/// <summary>
/// 批号
/// </summary>
public Nullable<decimal> datecode { get; set; }

/// <summary>
/// 库位编码
/// </summary>
public string cpositioncode { get; set; }

/// <summary>
/// 库位名称
/// </summary>
public string cposition { get; set; }

/// <summary>
/// 应入数量
/// </summary>
public Nullable<decimal> iquantity { get; set; }

/// <summary>
/// 单据状态
/// </summary>
public Nullable<decimal> sntype { get; set; }

/// <summary>
/// 物料规格型号
/// </summary>
public string CSPECIFICATIONS { get; set; }

/// <summary>
/// ARP提交时间
/// </summary>
public DateTime dindate { get; set; }


    }
}
