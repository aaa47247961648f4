/*
 * TestDb gives each test its own uniquely named database on the local PostgreSQL or MySQL server
 * and drops it on Dispose. It builds the tool's command-line options for that database and runs or
 * reads SQL in it. Tool starts the built exe under mono as a child process, collects its exit code
 * and output, maps a DeployResult to that exit code, and makes fresh temp paths.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Jalnora.Gam.Common;
using Jalnora.Gam.Implanter.BL;

namespace Jalnora.Gam.Implanter.Tests
{
    /// <summary>
    /// A test database on one of the servers that .ci/run starts; dropped when disposed.
    /// </summary>
    public sealed class TestDb : IDisposable
    {
        /// <summary>
        /// The credentials come from environment variables with a fallback. They feed both Config()
        /// and the -db_user and -db_pass options.
        /// </summary>
        public static readonly string User = Env("GAM_TEST_DB_USER", "gamtest");
        public static readonly string Pass = Env("GAM_TEST_DB_PASS", "gamtest");

        public TestDb(string server, bool create = true)
        {
            // Any server name other than "pg" is treated as MySQL.
            Dbms = server == "pg" ? DbmsTypes.POSTGRESQL : DbmsTypes.MYSQL;
            Port = server == "pg" ? Env("GAM_TEST_PG_PORT", "5432") : Env("GAM_TEST_MY_PORT", "3306");
            // The name is "t_" plus the first 12 hex digits of a new GUID, so parallel tests never
            // share a database.
            Name = "t_" + Guid.NewGuid().ToString("N").Substring(0, 12);
            Exec(true, "DROP DATABASE IF EXISTS " + Name);
            // With create false no database is left behind, which is needed for the
            // missing-database tests.
            if (create)
            {
                Exec(true, "CREATE DATABASE " + Name);
            }
        }

        public DbmsTypes Dbms { get; private set; }
        public string Port { get; private set; }
        public string Name { get; private set; }

        public DBConnectionConfig Config()
        {
            return new DBConnectionConfig { Name = "GAM", DbmsType = Dbms.Code, ServerHost = "127.0.0.1", ServerPort = Port, DBName = Name, UserId = User, UserPassword = Pass };
        }

        /// <summary>The command-line options that point the tool at this database.</summary>
        public string[] Args(params string[] more)
        {
            // The extra options are appended at the end. Tests that overwrite a value look up the
            // option's index and write at index + 1, so every option must stay directly followed
            // by its value.
            return new[] { "-dbms", Dbms.Code.ToString(), "-srv_host", "127.0.0.1", "-srv_port", Port, "-db_name", Name,
                "-db_user", User, "-db_pass", Pass, "-gam_user", "admin", "-gam_pass", "admin123" }.Concat(more).ToArray();
        }

        public void Exec(string sql)
        {
            Exec(false, sql);
        }

        private void Exec(bool server, string sql)
        {
            // The server flag is true only for CREATE and DROP DATABASE.
            using (DbConnection conn = Db.Open(Config(), server))
            {
                Db.Execute(conn, sql);
            }
        }

        /// <summary>The rows of a query, each as its values joined with '|'.</summary>
        public List<string> Rows(string sql)
        {
            using (DbConnection conn = Db.Open(Config()))
            {
                return Db.Rows(conn, sql).Select(r => string.Join("|", r)).ToList();
            }
        }

        public void Dispose()
        {
            // IF EXISTS lets Dispose succeed even when the database was never created.
            Exec(true, "DROP DATABASE IF EXISTS " + Name);
        }

        /// <summary>Puts the repository "Sales" (GUID Repo) and its data into the tables.</summary>
        public void SeedSalesRepository()
        {
            // The inserts use positional VALUES, so they depend on the tables' column order. Clerk
            // (role_id 2) has parent 1, which is Administrator, and ann points at role-2.
            foreach (string sql in new[]
            {
                "INSERT INTO gam_repository VALUES ('" + Repo + "', 'Sales', 'sales', 'Sales repo')",
                "INSERT INTO gam_application VALUES ('" + Repo + "', 'app-1', 'Web', 'Web app', '1.0'), ('" + Repo + "', 'app-2', 'Mobile', 'Mobile app', '2.0')",
                "INSERT INTO gam_app_permission VALUES ('" + Repo + "', 'perm-1', 'app-1', 'Execute'), ('" + Repo + "', 'perm-2', 'app-2', 'Execute')",
                "INSERT INTO gam_role VALUES ('" + Repo + "', 'role-1', '1', '0', 'Administrator'), ('" + Repo + "', 'role-2', '2', '1', 'Clerk')",
                "INSERT INTO gam_user VALUES ('" + Repo + "', 'user-1', 'ann', 'pw', 'role-2')",
                "INSERT INTO gam_security_policy VALUES ('" + Repo + "', 'sp-1', 'Strict')",
                "INSERT INTO gam_authentication_type VALUES ('" + Repo + "', 'at-1', 'google', 'Google')",
                "INSERT INTO gam_repository_connection VALUES ('" + Repo + "', 'conn-1', 'SalesConn', 'sales', 'pw', 'Web')",
            })
            {
                Exec(sql);
            }
        }

        /// <summary>
        /// Master is the GUID the tool gives its initial repository, as the schema tests assert.
        /// </summary>
        public const string Repo = "11111111-1111-1111-1111-111111111111";
        public const string Master = "92b783a2-2a50-4261-8ba7-684fb780967d";

        private static string Env(string name, string fallback)
        {
            // Only an unset variable falls back; a variable set to an empty value is used as it
            // is.
            return Environment.GetEnvironmentVariable(name) ?? fallback;
        }
    }

    /// <summary>
    /// Runs the built tool as a user does: mono on the exe, in its own folder.
    /// </summary>
    public static class Tool
    {
        public static string Dir
        {
            get { return AppDomain.CurrentDomain.BaseDirectory; }
        }

        /// <summary>Exit code (the DeployResult, modulo 256) and everything printed.</summary>
        public static Tuple<int, string> Run(params string[] args)
        {
            // Each argument is wrapped in double quotes, and the exe runs from the test output
            // folder.
            var info = new ProcessStartInfo("mono", "Jalnora.Gam.Implanter.UI.exe " + string.Join(" ", args.Select(a => "\"" + a + "\"")))
            {
                WorkingDirectory = Dir,
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            using (Process p = Process.Start(info))
            {
                // Standard output and then standard error are joined into one text, so assertions
                // can find messages from either stream.
                string output = p.StandardOutput.ReadToEnd() + p.StandardError.ReadToEnd();
                // ExitCode can only be read after the process has exited.
                p.WaitForExit();
                return Tuple.Create(p.ExitCode, output);
            }
        }

        public static int Code(Implanter.UI.DeployResult result)
        {
            // Exit codes are 8 bits, so only the low byte of a DeployResult survives. For example,
            // 257 becomes 1.
            return (int)result & 0xFF;
        }

        public static string TempPath(string name)
        {
            // Each call makes a new folder, so equal names never clash, and the folder holds only
            // this file.
            string dir = Path.Combine(Path.GetTempPath(), "gamtest-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return Path.Combine(dir, name);
        }
    }
}
