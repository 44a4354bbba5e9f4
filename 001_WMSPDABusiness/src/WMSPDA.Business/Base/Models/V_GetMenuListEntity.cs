namespace WMSPDA.Business.Base.Models
{
    /// <summary>
    /// 菜单表实体类
    /// </summary>
    public class V_GetMenuListEntity
    {
        #region 实体成员
        /// <summary>
        /// F_Id
        /// </summary>
        public string F_Id { get; set; }

        /// <summary>
        /// F_Code
        /// </summary>
        public string F_Code { get; set; }

        /// <summary>
        /// F_Name
        /// </summary>
        public string F_Name { get; set; }

        /// <summary>
        /// F_Data
        /// </summary>
        public string F_Data { get; set; }

        /// <summary>
        /// F_Type
        /// </summary>
        public string F_Type { get; set; }

        /// <summary>
        /// F_SortCode
        /// </summary>
        public int? F_SortCode { get; set; }

        /// <summary>
        /// F_Status
        /// </summary>
        public int? F_Status { get; set; }

        /// <summary>
        /// 功能菜单层级
        /// </summary>
        public int? F_Layers { get; set; }

        /// <summary>
        /// F_ParentId
        /// </summary>
        public string F_ParentId { get; set; }

        /// <summary>
        /// 菜单用户
        /// </summary>
        public string F_UserId { get; set; }

        /// <summary>
        /// F_ProjectCode
        /// </summary>
        public string F_ProjectCode { get; set; }
        #endregion
    }
}
