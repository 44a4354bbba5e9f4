/*
 * Attribute for properties that records the SqlDbType, size, name and direction of one
 * stored-procedure parameter.
 */
using System;
using System.Data;

namespace WMSPDA.Business.SP.ProcedureModel
{
    /// <summary>
    /// 存储过程参数：名称、类型、长度、方向
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class SqlTypeAttribute : Attribute
    {
        public int Size { get; set; }
        public SqlDbType SqlType { get; set; }
        public string ParamName { get; set; }
        public ParameterDirection ParamDirection { get; set; }
    }
}
