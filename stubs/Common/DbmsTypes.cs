// Stand-in for the missing Jalnora.Gam.Common library: the DBMS a database runs on.
using System.Collections.Generic;
using System.Linq;

namespace Jalnora.Gam.Common
{
    public class DbmsTypes
    {
        public static readonly DbmsTypes MYSQL = new DbmsTypes(6, "MySQL");
        public static readonly DbmsTypes POSTGRESQL = new DbmsTypes(11, "PostgreSQL");
        public static readonly DbmsTypes SQL_SERVER = new DbmsTypes(12, "SQLServer");

        private static readonly List<DbmsTypes> All = new List<DbmsTypes> { MYSQL, POSTGRESQL, SQL_SERVER };

        private DbmsTypes(int code, string name)
        {
            Code = code;
            Name = name;
        }

        public int Code { get; private set; }
        public string Name { get; private set; }

        /// <summary>
        /// Null when the code names no known DBMS.
        /// </summary>
        public static DbmsTypes GetByCode(int code)
        {
            return All.FirstOrDefault(d => d.Code == code);
        }

        /// <summary>
        /// The DBMS whose name is the given folder name, case-insensitively; null when none is.
        /// </summary>
        public static DbmsTypes GetByName(string name)
        {
            return All.FirstOrDefault(d => string.Equals(d.Name, name, System.StringComparison.OrdinalIgnoreCase));
        }

        public override string ToString()
        {
            return Name;
        }
    }

    public static class LanguageTypes
    {
        public const int CSHARP = 15;
    }

    public static class Constants
    {
        public const string MASTER_REPOSITORY_DEF_ADMIN_NAME = "admin";
        public const string MASTER_REPOSITORY_DEF_ADMIN_PASS = "admin123";
        public const string REPOSITORY_DEFAULT_ADMIN_USER_NAME = "admin";
        public const string GAM_CONNECTION_FILE_NAME = "connection.gam";
        public const string GAM_DEPLOY_PACKAGE_FILE_EXTENSION = "gam";
        public const string TOOL_PROD_NAME = "GAM Deploy Tool";
        public const string GAM_VERSION = "4.0.4";
    }
}
