/*
 * Wraps Dapper calls against one SQL Server database. Every method opens its own SqlConnection
 * from the shared connection string, runs a single statement, and disposes the connection before
 * returning. QuerySpliter and GetTotal work as a pair for paged lists: one fetches a page and the
 * other returns the matching row count.
 */
using Dapper;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;

namespace WMSPDA.Business.Base
{
   public class DapperHelper
    {
        /// <summary>
        /// Read once, when the class is first used, from the "connstring" entry of the application
        /// configuration. If that entry is absent, the indexer returns null and the ToString call
        /// throws.
        /// </summary>
        private static string connString = ConfigurationManager.ConnectionStrings["connstring"].ToString();

        public static int Execute(string sql)
        {
            int count = 0;
            using (IDbConnection conn = new SqlConnection(connString))
            {
                conn.Open();
                count = conn.Execute(sql);
            }
            return count;
        }

        public static int Execute(string sql, object whereObj)
        {
            int count = 0;
            using (IDbConnection conn = new SqlConnection(connString))
            {
                conn.Open();
                count = conn.Execute(sql, param: whereObj);
            }
            return count;
        }

        /// <summary>
        /// Dapper buffers rows by default, so the whole sequence is read before the using block
        /// disposes the connection.
        /// </summary>
        public static IEnumerable<T> Query<T>(string sql)
        {
            using (IDbConnection conn = new SqlConnection(connString))
            {
                conn.Open();
                return conn.Query<T>(sql);
            }
        }

        public static IEnumerable<T> Query<T>(string sql, object whereObj)
        {
            using (IDbConnection conn = new SqlConnection(connString))
            {
                conn.Open();
                return conn.Query<T>(sql, whereObj);
            }
        }

        /// <summary>
        /// orderBySQL must already end in an ORDER BY clause, because SQL Server accepts
        /// OFFSET/FETCH only after one. pageIndex counts from 1: pageSize 20 with pageIndex 3 skips
        /// 40 rows and returns rows 41 to 60.
        /// </summary>
        public static IEnumerable<T> QuerySpliter<T>(string orderBySQL, int pageSize, int pageIndex,object whereObj)
        {
            using (IDbConnection conn = new SqlConnection(connString))
            {
                conn.Open();
                StringBuilder sbs = new StringBuilder();
                sbs.AppendFormat(orderBySQL + " offset {0} ROWS  fetch next {1} rows only  ", pageSize * (pageIndex - 1), pageSize); 
                return conn.Query<T>(sbs.ToString(), whereObj);
            }
        }

        /// <summary>
        /// Takes the first column of the first row as text and parses it. If no row comes back, or
        /// the value is not numeric, the result is 0.
        /// </summary>
        public static int GetTotal(string countSql, object whereObj)
        {
            using (IDbConnection conn = new SqlConnection(connString))
            {
                conn.Open();
                string str = conn.Query<string>(countSql, whereObj).FirstOrDefault();
                int count = 0;
                int.TryParse(str,out count);
                return count;
            }
        }
    }
}
