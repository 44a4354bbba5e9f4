using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using System.Text;

namespace WMSPDA.Business.SP.ProcedureModel
{
    /// <summary>
    /// 存储过程基类：每个 [SqlType] 属性一个参数，执行后取回输出参数
    /// </summary>
    public class ProcedureBaseNew
    {
        /// <summary>
        /// This is the procedure name exactly as stored in the database, run with
        /// CommandType.StoredProcedure.
        /// </summary>
        public string ProcedureName { get; set; }

        /// <summary>
        /// Opens its own connection from the "connstring" connection string, runs the procedure
        /// once, and copies non-NULL outputs back onto the properties. An exception from SQL Server
        /// propagates, and Executed is then not called.
        /// </summary>
        public void Execute()
        {
            StringBuilder messages = new StringBuilder();
            using (SqlConnection conn = new SqlConnection(ConfigurationManager.ConnectionStrings["connstring"].ToString()))
            using (SqlCommand cmd = new SqlCommand(ProcedureName, conn))
            {
                // Collects PRINT and informational messages raised during the call. All of them
                // are passed to Executed joined with no separator.
                conn.InfoMessage += (sender, e) => { foreach (SqlError error in e.Errors) messages.Append(error.Message); };
                cmd.CommandType = CommandType.StoredProcedure;
                List<KeyValuePair<PropertyInfo, SqlParameter>> outputs = new List<KeyValuePair<PropertyInfo, SqlParameter>>();
                foreach (PropertyInfo property in GetType().GetProperties())
                {
                    SqlTypeAttribute attribute = property.GetCustomAttribute<SqlTypeAttribute>();
                    // Properties without [SqlType] are never sent to the procedure.
                    if (attribute == null) continue;
                    SqlParameter parameter = cmd.Parameters.Add("@" + attribute.ParamName, attribute.SqlType);
                    parameter.Direction = attribute.ParamDirection;
                    // A Size of 0 or less leaves SqlClient's default size.
                    if (attribute.Size > 0) parameter.Size = attribute.Size;
                    // All decimals use precision 18 and scale 4.
                    if (attribute.SqlType == SqlDbType.Decimal) { parameter.Precision = 18; parameter.Scale = 4; }
                    if (attribute.ParamDirection != ParameterDirection.Output)
                        parameter.Value = property.GetValue(this) ?? DBNull.Value;
                    // Output, InputOutput and ReturnValue attributes are all read back after
                    // execution.
                    if (attribute.ParamDirection != ParameterDirection.Input)
                        outputs.Add(new KeyValuePair<PropertyInfo, SqlParameter>(property, parameter));
                }
                // Holds the procedure's RETURN status, which is separate from any output
                // parameter.
                SqlParameter returnValue = cmd.Parameters.Add("@RETURN_VALUE", SqlDbType.Int);
                returnValue.Direction = ParameterDirection.ReturnValue;
                conn.Open();
                cmd.ExecuteNonQuery();
                foreach (KeyValuePair<PropertyInfo, SqlParameter> output in outputs)
                {
                    object value = output.Value.Value;
                    Type propertyType = output.Key.PropertyType;
                    // NULL outputs keep the property's current value, which is why constructors
                    // preset them. Convert.ChangeType turns, for example, an int 1 into the string
                    // "1".
                    if (value != null && value != DBNull.Value)
                        output.Key.SetValue(this, Convert.ChangeType(value, Nullable.GetUnderlyingType(propertyType) ?? propertyType));
                }
                // A NULL return status is passed as 0.
                Executed(returnValue.Value == DBNull.Value ? 0 : Convert.ToInt32(returnValue.Value), messages.ToString());
            }
        }

        /// <summary>
        /// 执行完成：返回值与过程输出的消息
        /// </summary>
        protected virtual void Executed(int returnValue, string message)
        {
        }
    }
}
