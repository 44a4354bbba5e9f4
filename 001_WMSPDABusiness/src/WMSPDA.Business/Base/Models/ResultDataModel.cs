/*
 * Defines a four-level result severity enum and a login result that pairs a string state and
 * message with the user entity.
 */
namespace WMSPDA.Business.Base.Models
{
    /// <summary>
    /// Members take implicit values 0 to 3 in declaration order, so reordering or inserting members
    /// changes the stored numbers.
    /// </summary>
    public enum ResultType
    {
        info,
        success,
        warning,
        error

    }

    #region 数据库方法返回实体对象

    public class LoginResult
    {
        /// <summary>
        /// 是否登陆成功
        /// </summary>
        public string state { get; set; }
        /// <summary>
        /// 返回信息
        /// </summary>
        public string message { get; set; }
        /// <summary>
        /// 用户实体
        /// </summary>
        public Base_UserEntity data { get; set; }

    }


    #endregion
}
