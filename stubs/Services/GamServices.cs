// Stand-in for the missing Jalnora.Gam.Implanter.BL library: queries on the access-manager
// tables of a database.
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Jalnora.Gam.Common;

namespace Jalnora.Gam.Implanter.BL.Services
{
    public class GamServices
    {
        /// <summary>The repository whose users administer the access manager.</summary>
        public const string MASTER_REPOSITORY_GUID = "92b783a2-2a50-4261-8ba7-684fb780967d";

        private static GamServices _Service;

        public static GamServices Service
        {
            get { return _Service ?? (_Service = new GamServices()); }
        }

        /// <summary>The parameters of the package being deployed.</summary>
        private PackageParameters _PackageParameters;

        public void SetPackageParameters(PackageParameters parameters)
        {
            _PackageParameters = parameters;
        }

        /// <summary>
        /// Success with the version row when the tables exist, with an empty version when they
        /// don't; otherwise what kept the database from being read.
        /// </summary>
        public ExternalProcResult CheckGamVersion(List<DBConnectionConfig> connections, PackageParameters parameters, out bool gamExists, out string version)
        {
            gamExists = false;
            version = null;
            try
            {
                using (DbConnection conn = Db.Open(Db.Pick(connections)))
                {
                    version = Db.ReadVersion(conn);
                    gamExists = version != null;
                    version = version ?? string.Empty;
                    return new ExternalProcResult(ExternalProcResult.OperationResult.Success);
                }
            }
            catch (Exception ex)
            {
                return Db.Classify(ex);
            }
        }

        public ExternalProcResult ValidateAdministratorCredentials(List<DBConnectionConfig> connections, PackageParameters parameters)
        {
            ExternalProcResult result;
            Run(connections, parameters, conn => string.Empty, out result);
            return result;
        }

        public List<Repository> GetRepositories(List<DBConnectionConfig> connections, PackageParameters parameters, out ExternalProcResult result)
        {
            return Run(connections, parameters, conn =>
            {
                string version = Db.ReadVersion(conn);
                return Db.Rows(conn, "SELECT guid, name, description FROM gam_repository ORDER BY name")
                    .Select(r => new Repository { Id = r[0], Name = r[1], Description = r[2], Version = version }).ToList();
            }, out result) ?? new List<Repository>();
        }

        public List<Application> GetAppsByRepository(string repositoryId, List<DBConnectionConfig> connections, PackageParameters parameters, out ExternalProcResult result)
        {
            return Run(connections, parameters, conn =>
                Db.Rows(conn, "SELECT guid, name, description, version FROM gam_application WHERE repository_guid = @r ORDER BY name", "@r", repositoryId)
                    .Select(r => new Application(r[0], r[1], r[2], r[3])).ToList(), out result) ?? new List<Application>();
        }

        /// <summary>
        /// The roles of the repository whose parent is parentId; 0 gives the roots.
        /// </summary>
        public List<TreeRoleNode> GetTreeRoles(string repositoryId, long parentId, List<DBConnectionConfig> connections, PackageParameters parameters, out ExternalProcResult result)
        {
            return Run(connections, parameters, conn =>
                Db.Rows(conn, "SELECT role_id, guid, name FROM gam_role WHERE repository_guid = @r AND parent_id = @p ORDER BY name",
                        "@r", repositoryId, "@p", parentId.ToString())
                    .Select(r => new TreeRoleNode { Id = long.Parse(r[0]), Guid = r[1], Name = r[2] }).ToList(), out result) ?? new List<TreeRoleNode>();
        }

        public WWConnectionFileOutput GetRepositoriesConnections(List<DBConnectionConfig> connections, PackageParameters parameters, out ExternalProcResult result)
        {
            return Run(connections, parameters, conn => ReadConnections(conn, null), out result) ?? new WWConnectionFileOutput();
        }

        /// <summary>
        /// Writes connection.gam, with the repository connections that match the filters (all of
        /// them without a filter), into the folder that ConnectionGamFilePath names.
        /// </summary>
        public WWConnectionFileOutput UpdateConnectionFile(List<DBConnectionConfig> connections, PackageParameters parameters, List<WWConnectionFileInput.Filter> filters, out ExternalProcResult result)
        {
            return Run(connections, parameters, conn =>
            {
                WWConnectionFileOutput output = ReadConnections(conn, filters);
                string path = Db.HostPath(parameters.ConnectionGamFilePath);
                if (string.IsNullOrEmpty(path))
                {
                    output.Status.Code = 1;
                    output.Status.Errors.Add(new WWConnectionFileOutput.ResponseStatus.Error { Message = "No path was given for the connection file.", Code = 1 });
                    return output;
                }
                if (!path.EndsWith("." + Constants.GAM_DEPLOY_PACKAGE_FILE_EXTENSION, StringComparison.OrdinalIgnoreCase))
                {
                    Directory.CreateDirectory(path);
                    path = Path.Combine(path, Constants.GAM_CONNECTION_FILE_NAME);
                }
                var doc = new XElement("Connections");
                foreach (string[] r in ConnectionRows(conn, filters))
                {
                    doc.Add(new XElement("Connection",
                        new XElement("RepositoryGUID", r[0]), new XElement("RepositoryName", r[1]), new XElement("Name", r[2]),
                        new XElement("UserName", r[3]), new XElement("UserPassword", r[4]), new XElement("Type", r[5])));
                }
                doc.Save(path);
                return output;
            }, out result) ?? new WWConnectionFileOutput { Status = { Code = 1 } };
        }

        /// <summary>
        /// Opens the database, checks the administrator of the master repository and runs the
        /// query; null with the failure in result when any of these goes wrong.
        /// </summary>
        internal T Run<T>(List<DBConnectionConfig> connections, PackageParameters parameters, Func<DbConnection, T> query, out ExternalProcResult result) where T : class
        {
            try
            {
                using (DbConnection conn = Db.Open(Db.Pick(connections)))
                {
                    if (Db.ReadVersion(conn) == null)
                    {
                        result = new ExternalProcResult(ExternalProcResult.OperationResult.DbSettingsCheckError, new Error("The database holds no access-manager tables.", 0));
                        return null;
                    }
                    if (!IsAdministrator(conn, parameters.AdminUserName, parameters.AdminUserPass))
                    {
                        result = new ExternalProcResult(ExternalProcResult.OperationResult.ValidationErrors, new Error("Invalid administrator user or password.", 11));
                        return null;
                    }
                    T value = query(conn);
                    result = new ExternalProcResult(ExternalProcResult.OperationResult.Success);
                    return value;
                }
            }
            catch (Exception ex)
            {
                result = Db.Classify(ex);
                return null;
            }
        }

        internal static bool IsAdministrator(DbConnection conn, string user, string password)
        {
            return Convert.ToInt32(Db.Scalar(conn, "SELECT COUNT(*) FROM gam_user WHERE repository_guid = @r AND name = @n AND password = @p",
                "@r", MASTER_REPOSITORY_GUID, "@n", user ?? string.Empty, "@p", password ?? string.Empty)) > 0;
        }

        /// <summary>
        /// Repository GUID and name, then connection name, user, password and type.
        /// </summary>
        private static IEnumerable<string[]> ConnectionRows(DbConnection conn, List<WWConnectionFileInput.Filter> filters)
        {
            return Db.Rows(conn, "SELECT r.guid, r.name, c.name, c.user_name, c.password, c.type FROM gam_repository r " +
                                 "JOIN gam_repository_connection c ON c.repository_guid = r.guid ORDER BY r.name, c.name")
                .Where(r => filters == null || filters.Count == 0 || filters.Any(f => f.Repository == r[0] && f.ConnectionName == r[2]));
        }

        private static WWConnectionFileOutput ReadConnections(DbConnection conn, List<WWConnectionFileInput.Filter> filters)
        {
            var output = new WWConnectionFileOutput();
            foreach (var byRepo in ConnectionRows(conn, filters).GroupBy(r => r[0]))
            {
                var item = new WWConnectionFileOutput.RepConnectionsItem { Repository = byRepo.Key, RepositoryName = byRepo.First()[1] };
                item.Connections.AddRange(byRepo.Select(r => new WWConnectionFileOutput.RepConnectionsItem.Connection { ConnectionName = r[2], ConnectionType = r[5] }));
                output.RepConnections.Add(item);
            }
            return output;
        }
    }
}
