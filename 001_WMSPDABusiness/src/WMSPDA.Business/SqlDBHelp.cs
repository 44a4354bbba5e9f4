/*
 * Runs raw SQL text against the database named by the connstring setting. It can return a scalar
 * as text or a whole result as a DataTable, and it hands plain statements to DapperHelper.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;

namespace WMSPDA.Business
{
    /// <summary>
    /// ADO.NET 帮助类（连接串 connstring）
    /// </summary>
    public static class SqlDBHelp
    {
        /// <summary>
        /// Read once, on first use of the class; if the connstring entry is missing, that first use
        /// fails with a TypeInitializationException.
        /// </summary>
        private static string connString = ConfigurationManager.ConnectionStrings["connstring"].ToString();

        public static string ExecuteScalar(string sql)
        {
            using (SqlConnection conn = new SqlConnection(connString))
            using (SqlCommand cmd = new SqlCommand(sql, conn))
            {
                conn.Open();
                // Convert.ToString maps both null (no row) and DBNull to an empty string.
                return Convert.ToString(cmd.ExecuteScalar());
            }
        }

        public static DataTable ExecuteToDataTable(string sql)
        {
            using (SqlDataAdapter adapter = new SqlDataAdapter(sql, connString))
            {
                DataTable table = new DataTable();
                // Fill opens and closes the connection itself.
                adapter.Fill(table);
                return table;
            }
        }

        public static int ExecuteSql(string sql)
        {
            return WMSPDA.Business.Base.DapperHelper.Execute(sql);
        }
    }
}
