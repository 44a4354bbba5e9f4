/*
 * Gives tests direct database access, outside the application. Each call opens its own connection,
 * runs one command and disposes both, so calls share no connection state. The assembly attribute
 * turns off parallel test runs, so a test that changes a global setting, such as BoxMode in
 * InboundRevokeTests, never overlaps another test.
 */
using System;
using Npgsql;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WMSPDA.Tests
{
    /// <summary>Arranges and reads rows in the stand-in WMS database (PostgreSQL, schema dbo) directly.</summary>
    public static class Db
    {
        /// <summary>
        /// WMSPDA_PG, when set, replaces the local default connection.
        /// </summary>
        public static readonly string ConnectionString = Environment.GetEnvironmentVariable("WMSPDA_PG")
            ?? "Host=127.0.0.1;Port=5432;Database=wms;Username=postgres;Password=postgres";

        public static int Exec(string sql, params (string, object)[] parameters)
        {
            using var conn = new NpgsqlConnection(ConnectionString);
            conn.Open();
            using var cmd = Command(conn, sql, parameters);
            return cmd.ExecuteNonQuery();
        }

        public static object Scalar(string sql, params (string, object)[] parameters)
        {
            using var conn = new NpgsqlConnection(ConnectionString);
            conn.Open();
            using var cmd = Command(conn, sql, parameters);
            return cmd.ExecuteScalar();
        }

        /// <summary>A code no other test run uses, for the rows a test arranges.</summary>
        public static string NewCode(string prefix) => prefix + Guid.NewGuid().ToString("N").Substring(0, 10).ToUpperInvariant();

        private static NpgsqlCommand Command(NpgsqlConnection conn, string sql, (string, object)[] parameters)
        {
            var cmd = new NpgsqlCommand(sql, conn);
            // A null value is passed as DBNull.Value so it reaches the database as SQL NULL.
            foreach (var (name, value) in parameters) cmd.Parameters.AddWithValue(name, value ?? DBNull.Value);
            return cmd;
        }
    }
}
