// Stand-in for the missing Jalnora.Gam.Implanter.BL library: opens the database that a
// DBConnectionConfig names and tells what went wrong when it can't.
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using Jalnora.Gam.Common;
using MySqlConnector;
using Npgsql;

namespace Jalnora.Gam.Implanter.BL
{
    public static class Db
    {
        /// <summary>
        /// The "GAM" configuration, else "Default", else the first one.
        /// </summary>
        public static DBConnectionConfig Pick(List<DBConnectionConfig> connections)
        {
            return connections.FirstOrDefault(c => c.Name == "GAM")
                ?? connections.FirstOrDefault(c => c.Name == "Default")
                ?? connections.FirstOrDefault();
        }

        /// <summary>
        /// An open connection; with noDatabase, one to the server's own maintenance database.
        /// </summary>
        public static DbConnection Open(DBConnectionConfig c, bool noDatabase = false)
        {
            DbConnection conn;
            string extra = string.IsNullOrEmpty(c.AdditionalConnectionAttrs) ? string.Empty : ";" + c.AdditionalConnectionAttrs;
            if (c.DbmsType == DbmsTypes.POSTGRESQL.Code)
            {
                var b = new NpgsqlConnectionStringBuilder(extra.TrimStart(';'))
                {
                    Host = c.ServerHost,
                    Database = noDatabase ? "postgres" : c.DBName,
                    Username = c.UserId,
                    Password = c.UserPassword,
                    Pooling = false,
                };
                if (!string.IsNullOrEmpty(c.ServerPort)) b.Port = int.Parse(c.ServerPort);
                conn = new NpgsqlConnection(b.ConnectionString);
            }
            else if (c.DbmsType == DbmsTypes.MYSQL.Code)
            {
                var b = new MySqlConnectionStringBuilder(extra.TrimStart(';'))
                {
                    Server = c.ServerHost,
                    Database = noDatabase ? string.Empty : c.DBName,
                    UserID = c.UserId,
                    Password = c.UserPassword,
                    Pooling = false,
                };
                if (!string.IsNullOrEmpty(c.ServerPort)) b.Port = uint.Parse(c.ServerPort);
                conn = new MySqlConnection(b.ConnectionString);
            }
            else if (c.DbmsType == DbmsTypes.SQL_SERVER.Code)
            {
                var b = new SqlConnectionStringBuilder(extra.TrimStart(';'))
                {
                    DataSource = string.IsNullOrEmpty(c.ServerPort) ? c.ServerHost : c.ServerHost + "," + c.ServerPort,
                    InitialCatalog = noDatabase ? "master" : c.DBName,
                };
                if (string.IsNullOrEmpty(c.UserId))
                {
                    b.IntegratedSecurity = true;
                }
                else
                {
                    b.UserID = c.UserId;
                    b.Password = c.UserPassword;
                }
                conn = new SqlConnection(b.ConnectionString);
            }
            else
            {
                throw new NotSupportedException("DBMS not supported: " + c.DbmsType);
            }
            conn.Open();
            return conn;
        }

        /// <summary>
        /// The outcome that an exception thrown while connecting stands for.
        /// </summary>
        public static ExternalProcResult Classify(Exception ex)
        {
            var result = ExternalProcResult.OperationResult.ServerError;
            var pg = ex as PostgresException;
            var my = ex as MySqlException;
            var sql = ex as SqlException;
            if (pg != null && (pg.SqlState == "28P01" || pg.SqlState == "28000"))
                result = ExternalProcResult.OperationResult.InvalidCredentials;
            else if (pg != null && pg.SqlState == "3D000")
                result = ExternalProcResult.OperationResult.DBNotFound;
            else if (my != null && (my.ErrorCode == MySqlErrorCode.AccessDenied || my.ErrorCode == MySqlErrorCode.DatabaseAccessDenied))
                result = ExternalProcResult.OperationResult.InvalidCredentials;
            else if (my != null && my.ErrorCode == MySqlErrorCode.UnknownDatabase)
                result = ExternalProcResult.OperationResult.DBNotFound;
            else if (sql != null && sql.Number == 18456)
                result = ExternalProcResult.OperationResult.InvalidCredentials;
            else if (sql != null && sql.Number == 4060)
                result = ExternalProcResult.OperationResult.DBNotFound;
            else if (ex is NotSupportedException || ex is ArgumentException || ex is FormatException)
                result = ExternalProcResult.OperationResult.InvalidDbms;
            return new ExternalProcResult(result, new Error(ex.Message, (int)result));
        }

        public static DbCommand Command(DbConnection conn, string sql, params object[] nameValues)
        {
            DbCommand cmd = conn.CreateCommand();
            cmd.CommandText = sql;
            for (int i = 0; i + 1 < nameValues.Length; i += 2)
            {
                DbParameter p = cmd.CreateParameter();
                p.ParameterName = (string)nameValues[i];
                p.Value = nameValues[i + 1] ?? DBNull.Value;
                cmd.Parameters.Add(p);
            }
            return cmd;
        }

        public static int Execute(DbConnection conn, string sql, params object[] nameValues)
        {
            using (DbCommand cmd = Command(conn, sql, nameValues))
            {
                return cmd.ExecuteNonQuery();
            }
        }

        public static object Scalar(DbConnection conn, string sql, params object[] nameValues)
        {
            using (DbCommand cmd = Command(conn, sql, nameValues))
            {
                object value = cmd.ExecuteScalar();
                return value == DBNull.Value ? null : value;
            }
        }

        /// <summary>
        /// Each row as its column values turned to strings (null stays null).
        /// </summary>
        public static List<string[]> Rows(DbConnection conn, string sql, params object[] nameValues)
        {
            var rows = new List<string[]>();
            using (DbCommand cmd = Command(conn, sql, nameValues))
            using (DbDataReader reader = cmd.ExecuteReader())
            {
                while (reader.Read())
                {
                    var row = new string[reader.FieldCount];
                    for (int i = 0; i < row.Length; i++)
                    {
                        row[i] = reader.IsDBNull(i) ? null : Convert.ToString(reader.GetValue(i));
                    }
                    rows.Add(row);
                }
            }
            return rows;
        }

        /// <summary>
        /// Runs a script of statements that each end with a semicolon at the end of a line.
        /// </summary>
        public static void RunScript(DbConnection conn, string path)
        {
            string text = File.ReadAllText(path);
            foreach (string statement in text.Split(new[] { ";\n", ";\r\n" }, StringSplitOptions.RemoveEmptyEntries))
            {
                string sql = string.Join("\n", statement.Split('\n').Where(l => !l.TrimStart().StartsWith("--"))).Trim().TrimEnd(';');
                if (sql.Length > 0)
                {
                    Execute(conn, sql);
                }
            }
        }

        /// <summary>
        /// A path that may carry Windows separators, in the host's form.
        /// </summary>
        public static string HostPath(string path)
        {
            return path == null ? null : path.Replace('\\', Path.DirectorySeparatorChar);
        }

        /// <summary>
        /// The version row of the access-manager tables; null when there are no tables.
        /// </summary>
        public static string ReadVersion(DbConnection conn)
        {
            try
            {
                return Convert.ToString(Scalar(conn, "SELECT version FROM gam_version")) ?? string.Empty;
            }
            catch (DbException)
            {
                return null;
            }
        }
    }
}
