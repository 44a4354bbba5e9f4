// SqlServerStandIn: a stand-in for Microsoft SQL Server that hands statements to PostgreSQL.
//
// SQL Server cannot run here, so this small program listens where SQL Server would
// (127.0.0.1:1433), speaks TDS 7.4 as System.Data.SqlClient (Mono's too) expects it - prelogin
// without encryption, login, SQL batches, RPC (sp_executesql, prepared statements, stored
// procedures with output parameters and return status), transactions, attention, errors - and
// runs every statement on PostgreSQL (one connection per client connection), after rewriting the
// T-SQL the WMS code sends into PostgreSQL SQL (TSql.cs). The WMS database is PostgreSQL SQL in
// schema dbo (wms.sql); T-SQL functions PostgreSQL lacks live in schema tsql (tsql.sql, created
// at start). See README.md for the procedure convention and what is supported.
//
// Usage: SqlServerStandIn [port] [postgres-connection-string]
//   or the environment variables STANDIN_PORT, STANDIN_PG; STANDIN_VERBOSE=1 logs every statement.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Npgsql;

namespace SqlServerStandIn
{
    static class Program
    {
        public const string Version = "Microsoft SQL Server 2016 (SP2) - 13.0.5026.0 (X64) - stand-in on PostgreSQL";
        static bool _verbose;
        static readonly object _logLock = new object();

        public static void Log(string s)
        {
            lock (_logLock) Console.Error.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff") + " " + s);
        }

        public static void Verbose(string s) { if (_verbose) Log(s); }

        static int Main(string[] args)
        {
            int port = int.Parse(args.Length > 0 ? args[0] : Environment.GetEnvironmentVariable("STANDIN_PORT") ?? "1433");
            string pg = args.Length > 1 ? args[1] : Environment.GetEnvironmentVariable("STANDIN_PG")
                ?? "Host=127.0.0.1;Port=5432;Database=wms;Username=postgres;Password=postgres";
            _verbose = Environment.GetEnvironmentVariable("STANDIN_VERBOSE") == "1";
            // SQL Server's default schema is dbo; T-SQL helpers (tsql) come before pg_catalog so that
            // they can give built-ins SQL Server's result types (sum(int) -> int).
            var csb = new NpgsqlConnectionStringBuilder(pg) { SearchPath = "dbo,tsql,pg_catalog,public", IncludeErrorDetail = true };
            if (string.IsNullOrEmpty(csb.ApplicationName)) csb.ApplicationName = "SqlServerStandIn";

            try
            {
                using var conn = new NpgsqlConnection(csb.ConnectionString);
                conn.Open();
                using var helpers = typeof(Program).Assembly.GetManifestResourceStream("tsql.sql");
                using var cmd = new NpgsqlCommand(new StreamReader(helpers).ReadToEnd(), conn);
                cmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                Log("cannot prepare PostgreSQL (" + pg + "): " + e.Message);
                return 1;
            }

            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Log($"SQL Server stand-in listening on 127.0.0.1:{port}, PostgreSQL {csb.Host}:{csb.Port}/{csb.Database}");
            while (true)
            {
                var client = listener.AcceptTcpClient();
                client.NoDelay = true;
                var session = new Session(client, csb.ConnectionString);
                new Thread(session.Run) { IsBackground = true, Name = "tds-session" }.Start();
            }
        }
    }
}
