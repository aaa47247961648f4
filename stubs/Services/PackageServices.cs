// Stand-in for the missing Jalnora.Gam.Packager.BL library: lists the platforms and writes
// packages.
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.IO.Compression;
using System.Linq;
using Jalnora.Gam.Common;
using Jalnora.Gam.Helpers;
using Jalnora.Gam.Implanter.BL;
using Jalnora.Gam.Implanter.BL.Services;

namespace Jalnora.Gam.Packager.BL.Services
{
    public class PackageServices
    {
        private static PackageServices _Service;

        public static PackageServices Service
        {
            get { return _Service ?? (_Service = new PackageServices()); }
        }

        public event OutputHandler StandardOutput;
        public event OutputHandler ErrorOutput;

        /// <summary>
        /// The DBMS whose folders stand under Resources/Platforms of the working directory.
        /// </summary>
        public List<DbmsTypes> GetAvailablesDbmsFromDir(PackageParameters parameters, bool onlyInstalled)
        {
            var list = new List<DbmsTypes>();
            string dir = Path.Combine(Db.HostPath(parameters.WorkingDir) ?? Directory.GetCurrentDirectory(), "Resources", Package.PLATFORMS_DIR);
            if (!Directory.Exists(dir))
            {
                return list;
            }
            foreach (string sub in Directory.GetDirectories(dir).OrderBy(d => d))
            {
                DbmsTypes dbms = DbmsTypes.GetByName(Path.GetFileName(sub));
                if (dbms != null)
                {
                    list.Add(dbms);
                }
            }
            return list;
        }

        /// <summary>
        /// Writes the repository's data that the Export* flags, the chosen roles and the
        /// applications select, with the platform folders of ToExportDbms, to ExportFilePath.
        /// </summary>
        public void GenerateGamPackage(PackageParameters p, bool overwrite)
        {
            ExternalProcResult result;
            Dictionary<string, List<string[]>> data = null;
            string[] repo = null;
            string connectionUser = null;
            GamServices.Service.Run(p.DBConnections, p, conn =>
            {
                repo = Db.Rows(conn, "SELECT guid, name, namespace, description FROM gam_repository WHERE guid = @g", "@g", p.RepositoryId).FirstOrDefault();
                data = Package.Tables.Keys.ToDictionary(t => t, t => Select(conn, t, p.RepositoryId));
                connectionUser = data["gam_repository_connection"].Select(r => r[2]).FirstOrDefault();
                return data;
            }, out result);
            if (result.Result != ExternalProcResult.OperationResult.Success || repo == null)
            {
                string message = repo == null && data != null ? "Repository " + p.RepositoryId + " was not found." : string.Join(" ", result.Errors.Select(e => e.Message));
                ErrorOutput?.Invoke(this, new DataEventArgs(message));
                throw new InvalidOperationException(message);
            }

            var apps = new HashSet<string>(p.ExportedApplications.Select(a => a.Guid));
            bool exportRoles = p.ExportAllRoles || p.ExportChoosenRoles;
            Keep(data, "gam_role", exportRoles, r => p.ExportAllRoles || p.ChoosenRolesGuid.Contains(r[0]));
            Keep(data, "gam_security_policy", p.ExportSecurityPolicies, null);
            Keep(data, "gam_user", true, r => p.ExportUsers || r[1] == p.ExportedUserName);
            Keep(data, "gam_authentication_type", p.ExportRepositoryConf, null);
            Keep(data, "gam_repository_connection", p.ExportRepositoryConf, null);
            Keep(data, "gam_application", true, r => apps.Contains(r[0]));
            Keep(data, "gam_app_permission", true, r => apps.Contains(r[1]));

            var manifest = new PackageManifest
            {
                GamVersion = p.GamVersion,
                ExportRepositoryConf = p.ExportRepositoryConf,
                ExportAllRoles = exportRoles,
                ExportChoosenRoles = p.ExportChoosenRoles,
                ExportSecurityPolicies = p.ExportSecurityPolicies,
                ExportUsers = p.ExportUsers,
                KBEnvironmentDbms = p.KBEnvironmentDbms == null ? 0 : p.KBEnvironmentDbms.Code,
                KBEnvironmentDbmsVersion = p.KBEnvironmentDbmsVersion,
                KBEnvironmentLanguage = p.KBEnvironmentLanguage,
                ExportedApplications = p.ExportedApplications,
                RepositoryGuid = repo[0],
                RepositoryName = repo[1],
                RepositoryNamespace = repo[2],
                RepositoryDescription = repo[3],
                ConnectionUserName = connectionUser,
                ExportedUserName = p.ExportedUserName,
            };

            string path = Db.HostPath(p.ExportFilePath);
            StandardOutput?.Invoke(this, new DataEventArgs("Writing package " + path + "..."));
            if (File.Exists(path) && overwrite)
            {
                File.Delete(path);
            }
            using (ZipArchive zip = ZipFile.Open(path, ZipArchiveMode.Create))
            {
                Package.Write(zip, Package.PARMS_FILE, manifest);
                Package.Write(zip, Package.DATA_FILE, data);
                string platforms = Path.Combine(Db.HostPath(p.WorkingDir), "Resources", Package.PLATFORMS_DIR);
                foreach (DbmsTypes dbms in p.ToExportDbms)
                {
                    foreach (string file in Directory.GetFiles(Path.Combine(platforms, dbms.Name)))
                    {
                        zip.CreateEntryFromFile(file, Package.PLATFORMS_DIR + "/" + dbms.Name + "/" + Path.GetFileName(file));
                    }
                }
            }
            foreach (var table in data.Where(t => t.Value.Count > 0))
            {
                StandardOutput?.Invoke(this, new DataEventArgs(string.Format("Exported {0} rows of {1}.", table.Value.Count, table.Key)));
            }
            StandardOutput?.Invoke(this, new DataEventArgs("Package was written at " + path));
        }

        private static List<string[]> Select(DbConnection conn, string table, string repository)
        {
            return Db.Rows(conn, string.Format("SELECT {0} FROM {1} WHERE repository_guid = @r ORDER BY guid", string.Join(", ", Package.Tables[table]), table), "@r", repository);
        }

        private static void Keep(Dictionary<string, List<string[]>> data, string table, bool include, Func<string[], bool> filter)
        {
            data[table] = include ? data[table].Where(r => filter == null || filter(r)).ToList() : new List<string[]>();
        }
    }
}
