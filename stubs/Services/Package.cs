// Stand-in for the missing Jalnora.Gam libraries: the package file, a zip holding parms.json
// (what was exported and from where), data.json (the rows) and the platform folders.
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using Jalnora.Gam.Common;

namespace Jalnora.Gam.Implanter.BL
{
    [DataContract]
    public class PackageManifest
    {
        [DataMember] public string GamVersion { get; set; }
        [DataMember] public bool ExportRepositoryConf { get; set; }
        [DataMember] public bool ExportAllRoles { get; set; }
        [DataMember] public bool ExportChoosenRoles { get; set; }
        [DataMember] public bool ExportSecurityPolicies { get; set; }
        [DataMember] public bool ExportUsers { get; set; }
        [DataMember] public int KBEnvironmentDbms { get; set; }
        [DataMember] public string KBEnvironmentDbmsVersion { get; set; }
        [DataMember] public int KBEnvironmentLanguage { get; set; }
        [DataMember] public List<Application> ExportedApplications { get; set; }
        [DataMember] public string RepositoryGuid { get; set; }
        [DataMember] public string RepositoryName { get; set; }
        [DataMember] public string RepositoryNamespace { get; set; }
        [DataMember] public string RepositoryDescription { get; set; }
        [DataMember] public string ConnectionUserName { get; set; }
        [DataMember] public string ExportedUserName { get; set; }
    }

    public static class Package
    {
        public const string PARMS_FILE = "parms.json";
        public const string DATA_FILE = "data.json";
        public const string PLATFORMS_DIR = "Platforms";

        /// <summary>
        /// The tables that hold a repository's data and their columns after repository_guid;
        /// the first column is the row's key. Only these names ever reach SQL text.
        /// </summary>
        public static readonly Dictionary<string, string[]> Tables = new Dictionary<string, string[]>
        {
            { "gam_application", new[] { "guid", "name", "description", "version" } },
            { "gam_app_permission", new[] { "guid", "application_guid", "name" } },
            { "gam_role", new[] { "guid", "role_id", "parent_id", "name" } },
            { "gam_user", new[] { "guid", "name", "password", "role_guid" } },
            { "gam_security_policy", new[] { "guid", "name" } },
            { "gam_authentication_type", new[] { "guid", "name", "type" } },
            { "gam_repository_connection", new[] { "guid", "name", "user_name", "password", "type" } },
        };

        public static void Write<T>(ZipArchive zip, string entryName, T value)
        {
            using (Stream s = zip.CreateEntry(entryName).Open())
            {
                new DataContractJsonSerializer(typeof(T)).WriteObject(s, value);
            }
        }

        public static T Read<T>(string path)
        {
            using (Stream s = File.OpenRead(path))
            {
                return (T)new DataContractJsonSerializer(typeof(T)).ReadObject(s);
            }
        }

        public static PackageManifest ReadManifest(PackageParameters parameters)
        {
            return Read<PackageManifest>(Path.Combine(Db.HostPath(parameters.DeployTmpDir), PARMS_FILE));
        }

        public static Dictionary<string, List<string[]>> ReadData(PackageParameters parameters)
        {
            return Read<Dictionary<string, List<string[]>>>(Path.Combine(Db.HostPath(parameters.DeployTmpDir), DATA_FILE));
        }
    }
}
