// Stand-in for the missing Jalnora.Gam.Common library: the parameters of an export or a deploy.
using System.Collections.Generic;

namespace Jalnora.Gam.Common
{
    public class PackageParameters
    {
        public PackageParameters()
        {
            AppsIds = new List<string>();
            ChoosenRolesGuid = new List<string>();
            DBConnections = new List<DBConnectionConfig>();
            ExportedApplications = new List<Application>();
            ToExportDbms = new List<DbmsTypes>();
            ApplicationsToImport = new AppsToImport();
        }

        // Where things are
        public string WorkingDir { get; set; }
        public string DeployTmpDir { get; set; }
        public string ExportTmpDir { get; set; }
        public bool DoNotDeleteDeployTmpDir { get; set; }
        public string ExportFilePath { get; set; }
        public string ConnectionGamFilePath { get; set; }
        public string ConfigFilePath { get; set; }
        public bool OverwriteConfig { get; set; }
        public bool PackageFileNotSpecified { get; set; }
        public bool InDeployProcess { get; set; }

        // Database and administrator
        public List<DBConnectionConfig> DBConnections { get; set; }
        public DbmsTypes ImpactDbms { get; set; }
        public DbmsTypes KBEnvironmentDbms { get; set; }
        public string KBEnvironmentDbmsVersion { get; set; }
        public int KBEnvironmentLanguage { get; set; }
        public string AdminUserName { get; set; }
        public string AdminUserPass { get; set; }
        public string GamVersion { get; set; }

        // Export
        public string RepositoryId { get; set; }
        public bool ExportRepositoryConf { get; set; }
        public bool ExportAllRoles { get; set; }
        public bool ExportChoosenRoles { get; set; }
        public List<string> ChoosenRolesGuid { get; private set; }
        public bool ExportSecurityPolicies { get; set; }
        public bool ExportUsers { get; set; }
        public string ExportedUserName { get; set; }
        public List<Application> ExportedApplications { get; set; }
        public List<DbmsTypes> ToExportDbms { get; set; }
        public List<string> AppsIds { get; set; }

        // Deploy
        public bool CreateTables { get; set; }
        public bool ReorgTables { get; set; }
        public bool TruncateTables { get; set; }
        public bool CreateNewRepository { get; set; }
        public string UseThisRepositoryGUID { get; set; }
        public NewRepositorySettings NewRepoConf { get; set; }
        public string AdminRoleGuid { get; set; }
        public bool UpdateRepo { get; set; }
        public bool UpdateRoles { get; set; }
        public bool UpdateSecPolicies { get; set; }
        public bool UpdateUsers { get; set; }
        public bool UpdateAuthenticationTypes { get; set; }
        public bool UseExportedRepositoryConnection { get; set; }
        public bool GenerateDefualtRepositoryConnection { get; set; }
        public AppsToImport ApplicationsToImport { get; set; }

        public class AppsToImport
        {
            public AppsToImport()
            {
                CustomImportType = new List<App>();
            }

            public ImportTypes ImportType { get; set; }
            public List<App> CustomImportType { get; private set; }

            public enum ImportTypes
            {
                All,
                Custom,
            }

            public class App
            {
                public App(string guid, bool importPermissions, bool updateApplication)
                {
                    Guid = guid;
                    ImportPermissions = importPermissions;
                    UpdateApplication = updateApplication;
                }

                public string Guid { get; private set; }
                public bool ImportPermissions { get; private set; }
                public bool UpdateApplication { get; private set; }
            }
        }
    }
}
