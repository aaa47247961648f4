// Stand-in for the missing Jalnora.Gam.Implanter.BL library: reads packages and deploys them.
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Xml.Linq;
using Jalnora.Gam.Common;
using Jalnora.Gam.Helpers;

namespace Jalnora.Gam.Implanter.BL.Services
{
    public class DeploymentServices
    {
        private static DeploymentServices _Service;

        public static DeploymentServices Service
        {
            get { return _Service ?? (_Service = new DeploymentServices()); }
        }

        public event OutputHandler StandardOutput;
        public event OutputHandler ErrorOutput;

        /// <summary>
        /// Unpacks the package into a folder of its own and reads its parameters file; false, with
        /// a null parameters, for a missing file, a file that is no package or one without it.
        /// </summary>
        public bool ValidatePackageFile(string path, out PackageParameters parameters)
        {
            parameters = null;
            path = Db.HostPath(path);
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
            {
                return false;
            }
            string dir = Path.Combine(Path.GetTempPath(), "gampkg-" + Guid.NewGuid().ToString("N"));
            try
            {
                using (ZipArchive zip = ZipFile.OpenRead(path))
                {
                    if (zip.GetEntry(Package.PARMS_FILE) == null)
                    {
                        return false;
                    }
                    zip.ExtractToDirectory(dir);
                }
                var p = new PackageParameters { DeployTmpDir = dir, WorkingDir = dir };
                PackageManifest m = Package.ReadManifest(p);
                p.GamVersion = m.GamVersion;
                p.ExportRepositoryConf = m.ExportRepositoryConf;
                p.ExportAllRoles = m.ExportAllRoles;
                p.ExportChoosenRoles = m.ExportChoosenRoles;
                p.ExportSecurityPolicies = m.ExportSecurityPolicies;
                p.ExportUsers = m.ExportUsers;
                p.KBEnvironmentDbms = DbmsTypes.GetByCode(m.KBEnvironmentDbms);
                p.KBEnvironmentDbmsVersion = m.KBEnvironmentDbmsVersion;
                p.KBEnvironmentLanguage = m.KBEnvironmentLanguage;
                p.ExportedApplications = m.ExportedApplications ?? new List<Application>();
                p.ExportedUserName = m.ExportedUserName;
                parameters = p;
                return true;
            }
            catch (Exception ex) when (ex is InvalidDataException || ex is System.Runtime.Serialization.SerializationException || ex is IOException)
            {
                return false;
            }
        }

        public void GetExportedRepositoryInfo(PackageParameters parameters, out string connectionName, out string nameSpace)
        {
            PackageManifest m = Package.ReadManifest(parameters);
            connectionName = string.IsNullOrEmpty(m.ConnectionUserName) ? m.RepositoryName : m.ConnectionUserName;
            nameSpace = m.RepositoryNamespace;
        }

        public void GetRoleExportedRoleByName(PackageParameters parameters, string roleName, out string roleGuid)
        {
            roleGuid = GetRolesFromPackage(parameters).Select(r => r.Split(';')).Where(r => r[1] == roleName).Select(r => r[0]).FirstOrDefault();
        }

        /// <summary>
        /// The package's roles as "guid;name".
        /// </summary>
        public List<string> GetRolesFromPackage(PackageParameters parameters)
        {
            List<string[]> roles;
            Package.ReadData(parameters).TryGetValue("gam_role", out roles);
            return (roles ?? new List<string[]>()).Select(r => r[0] + ";" + r[3]).ToList();
        }

        /// <summary>
        /// Checks the administrator where the tables exist, truncates, creates or reorganises the
        /// tables as flagged, then imports the package's data into the repository the parameters
        /// name; false when anything fails.
        /// </summary>
        public bool DeployPackage(PackageParameters p)
        {
            try
            {
                DBConnectionConfig config = Db.Pick(p.DBConnections);
                DbmsTypes dbms = DbmsTypes.GetByCode(config.DbmsType);
                string platform = PlatformDir(p, dbms);
                using (DbConnection conn = OpenOrCreate(config, p.CreateTables || p.TruncateTables))
                {
                    bool existed = Db.ReadVersion(conn) != null;
                    if (existed && !GamServices.IsAdministrator(conn, p.AdminUserName, p.AdminUserPass))
                    {
                        Error("Invalid administrator user or password.");
                        return false;
                    }
                    if (p.TruncateTables)
                    {
                        Out("Dropping the access-manager tables...");
                        Db.RunScript(conn, Path.Combine(platform, "Drop.sql"));
                    }
                    if (p.TruncateTables || p.CreateTables || !existed)
                    {
                        Out("Creating the access-manager tables...");
                        Db.RunScript(conn, Path.Combine(platform, "Schema.sql"));
                        Db.RunScript(conn, Path.Combine(platform, "Data.sql"));
                    }
                    else if (p.ReorgTables)
                    {
                        string target = string.IsNullOrEmpty(p.GamVersion) ? Constants.GAM_VERSION : p.GamVersion;
                        Out("Reorganizing the access-manager tables to version " + target + "...");
                        Db.RunScript(conn, Path.Combine(platform, "Schema.sql"));
                        Db.Execute(conn, "UPDATE gam_version SET version = @v", "@v", target);
                    }

                    string repository = GamServices.MASTER_REPOSITORY_GUID;
                    if (!p.PackageFileNotSpecified)
                    {
                        repository = new PackageImport(conn, p, Out).Run();
                        if (repository == null)
                        {
                            Error("The repository could not be created: its namespace is already in use.");
                            return false;
                        }
                    }
                    if (!string.IsNullOrEmpty(p.ConfigFilePath))
                    {
                        WriteConfigFile(config, p.ConfigFilePath);
                    }
                    if (!string.IsNullOrEmpty(p.ConnectionGamFilePath))
                    {
                        WriteConnectionFile(p, repository);
                    }
                }
                if (!p.DoNotDeleteDeployTmpDir && !string.IsNullOrEmpty(p.DeployTmpDir) && Directory.Exists(p.DeployTmpDir))
                {
                    Directory.Delete(p.DeployTmpDir, true);
                }
                Out("Deployment finished.");
                return true;
            }
            catch (Exception ex)
            {
                Error(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// The scripts of the DBMS: in the package's platform folders, else in the tool's own.
        /// </summary>
        private static string PlatformDir(PackageParameters p, DbmsTypes dbms)
        {
            string dir = Db.HostPath(p.DeployTmpDir);
            foreach (string candidate in new[] { Path.Combine(dir, Package.PLATFORMS_DIR, dbms.Name), Path.Combine(dir, dbms.Name) })
            {
                if (Directory.Exists(candidate))
                {
                    return candidate;
                }
            }
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources", Package.PLATFORMS_DIR, dbms.Name);
        }

        /// <summary>
        /// Opens the database, creating it first when it is missing and create is set.
        /// </summary>
        private DbConnection OpenOrCreate(DBConnectionConfig config, bool create)
        {
            try
            {
                return Db.Open(config);
            }
            catch (Exception ex)
            {
                if (!create || Db.Classify(ex).Result != ExternalProcResult.OperationResult.DBNotFound)
                {
                    throw;
                }
            }
            Out("Creating database " + config.DBName + "...");
            using (DbConnection server = Db.Open(config, true))
            {
                string quote = config.DbmsType == DbmsTypes.MYSQL.Code ? "`" : "\"";
                Db.Execute(server, "CREATE DATABASE " + quote + config.DBName.Replace(quote, string.Empty) + quote);
            }
            return Db.Open(config);
        }

        private void WriteConnectionFile(PackageParameters p, string repository)
        {
            ExternalProcResult result;
            var filters = new List<WWConnectionFileInput.Filter>();
            var parms = new PackageParameters { AdminUserName = p.AdminUserName, AdminUserPass = p.AdminUserPass, ConnectionGamFilePath = p.ConnectionGamFilePath };
            WWConnectionFileOutput all = GamServices.Service.GetRepositoriesConnections(p.DBConnections, parms, out result);
            foreach (var item in all.RepConnections.Where(r => r.Repository == repository))
            {
                filters.AddRange(item.Connections.Select(c => new WWConnectionFileInput.Filter { Repository = repository, ConnectionName = c.ConnectionName }));
            }
            // An empty list would mean every connection; a filter that names no connection matches none.
            if (filters.Count == 0)
            {
                filters.Add(new WWConnectionFileInput.Filter { Repository = repository });
            }
            GamServices.Service.UpdateConnectionFile(p.DBConnections, parms, filters, out result);
            if (result.Result == ExternalProcResult.OperationResult.Success)
            {
                Out("Connection file was written at " + p.ConnectionGamFilePath);
            }
            else
            {
                Error("Connection file was not written: " + string.Join(" ", result.Errors.Select(e => e.Message)));
            }
        }

        /// <summary>
        /// Writes the client configuration file with the connection settings of the database.
        /// </summary>
        private void WriteConfigFile(DBConnectionConfig config, string path)
        {
            path = Db.HostPath(path);
            if (Directory.Exists(path))
            {
                path = Path.Combine(path, "client.exe.config");
            }
            var settings = new XElement("appSettings");
            var values = new[]
            {
                new[] { "GAM_DBMS", DbmsTypes.GetByCode(config.DbmsType).Name }, new[] { "GAM_SERVER", config.ServerHost },
                new[] { "GAM_PORT", config.ServerPort }, new[] { "GAM_DATABASE", config.DBName }, new[] { "GAM_USER", config.UserId },
                new[] { "GAM_PASSWORD", config.UserPassword }, new[] { "GAM_ADDITIONAL_ATTRIBUTES", config.AdditionalConnectionAttrs },
            };
            foreach (string[] v in values)
            {
                settings.Add(new XElement("add", new XAttribute("key", v[0]), new XAttribute("value", v[1] ?? string.Empty)));
            }
            new XElement("configuration", settings).Save(path);
            Out("Configuration file was written at " + path);
        }

        private void Out(string line)
        {
            StandardOutput?.Invoke(this, new DataEventArgs(line));
        }

        private void Error(string line)
        {
            ErrorOutput?.Invoke(this, new DataEventArgs(line));
        }
    }
}
