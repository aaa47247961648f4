/*
 * Holds the deploy wizard's shared state in one lazily created instance: database connection
 * fields, package paths, the chosen repository, application and role selections, and the import
 * and export option flags. The individual import and export flags and the aggregate ImportType and
 * ExportType are kept in step both ways: setting a flag recomputes the aggregate as Full or
 * Custom, and setting the aggregate to Full switches flags on. Applications are stored by GUID,
 * and GetAppsByRep swaps the current application dictionary for one cached per repository, so
 * later AddApp, GetApps and ClearApps calls act on that repository's set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnora.Gam.Common;
using Jalnora.Gam.Helpers;
using static Jalnora.Gam.Implanter.UI.ManagerUI;

namespace Jalnora.Gam.Implanter.UI
{
    /// <summary>
    /// Obtained only through Conf; the private constructor calls Initialize, which can be called
    /// again later to reset the collections.
    /// </summary>
    internal class GlobalConfiguration
    {
        #region Members

        private static GlobalConfiguration _Conf;

        #endregion //Members

        #region Constructor

        private GlobalConfiguration()
        {
            Initialize();
        }

        #endregion //Constructor

        #region Public Properties

        /// <summary>
        /// The first access creates the instance and every later access returns the same object, so
        /// all callers read and write the same settings.
        /// </summary>
        public static GlobalConfiguration Conf
        {
            get
            {
                if (_Conf != null)
                {
                    return _Conf;
                }

                return _Conf = new GlobalConfiguration();
            }
        }

        public string AdditionalConnectionAttrs { get; set; }
        public string DatabaseName { get; set; }
        public string DbmsVersion { get; set; }
        public string Password { get; set; }
        public string SrvHost { get; set; }
        public string SrvPort { get; set; }
        public string UserName { get; set; }
        public string JdbcDriver { get; set; }
        public string JdbcUrl { get; set; }
        public string JdbName { get; set; }
        public string InformixServerInstance { get; set; }
        public string PackageFilePath { get; set; }
        public string PackageTmpDir { get; set; }
        public string GamAdminName { get; set; }
        public string GamAdminPass { get; set; }
        public bool UseCustomDriver { get; set; } // Keeps track of whether the driver is a native one or it is one loaded at runtime. 
        public bool UseSpecificUser { get; set; } //It is used to indicate whether a specific user different from the one selected in the wizard should be used to export the repository.
        public bool NoGui { get; set; }
        /// <summary>
        /// Set by AddApp and cleared by ClearApps and Initialize; GetAppsByRep does not change it.
        /// </summary>
        public bool AppsEstablished { get; private set; }       
        public DeployProcessTypes DeployProcessType { get; set; }
        public DbmsTypes DbmsType { get; set; }
        /// <summary>
        /// Builds a new list on each read, so adding or removing items does not touch the stored
        /// dictionary. The App objects inside are the stored ones, though, so changes made to them
        /// persist.
        /// </summary>
        public List<App> Applications
        {
            get { return new List<App>(_Applications.Values.ToArray<App>()); }
        }

        /// <summary>
        /// Holds the options used when running without the GUI; Initialize leaves it unchanged.
        /// </summary>
        public NoGuiConf NoGuiParameters { get; set; }

        /// <summary>
        /// Keeps track of whether the object is used to import or export.
        /// </summary>
        /// <value>
        /// <c>true</c> if the object is to export; otherwise, <c>false</c>.
        /// </value>
        public bool ExportRepositorySettings
        {
            get { return _ExportRepositorySettings; }
            // Every export flag setter except ExportChoosenRoles recomputes ExportType from all
            // four flags and the checked platforms.
            set
            {
                _ExportRepositorySettings = value;
                UpdateExportType();
            }
        }
        public bool ExportAllRoles
        {
            get { return _ExportAllRoles; }
            set
            {
                _ExportAllRoles = value;
                UpdateExportType();
            }
        }

        /// <summary>
        /// Unlike the other export flags, changing this one leaves ExportType as it is.
        /// </summary>
        public bool ExportChoosenRoles
        {
            get { return _ExportChoosenRoles; }
            set
            {
                _ExportChoosenRoles = value;
            }
        }

        /// <summary>
        /// Created empty by Initialize; because the setter is private, the list can only be changed
        /// in place.
        /// </summary>
        public List<string> ChoosenRolesGuid { get; private set; }

        public bool ExportSecurityPolicies
        {
            get { return _ExportSecurityPolicies; }
            set
            {
                _ExportSecurityPolicies = value;
                UpdateExportType();
            }
        }
        public bool ExportUsers
        {
            get { return _ExportUsers; }
            set
            {
                _ExportUsers = value;
                UpdateExportType();
            }
        }
        public bool RepositoriesEstablished { get; set; }
        public string RepositoryAdminUserName { get; set; }
        public Repository SelectedRepository { get; set; }
        public List<Repository> RepositoriesInDB { get; set; }
        /// <summary>
        /// Built on first read from the DBMS list returned by the manager, with every platform
        /// unchecked, and then reused; Initialize does not rebuild it.
        /// </summary>
        public List<Platform> Platforms
        {
            get
            {
                if (_Platforms == null)
                {
                    _Platforms = new List<Platform>();

                    foreach (var dbms in Manager.GetAvailableDbms())
                    {
                        _Platforms.Add(new Platform(dbms, false));
                    }

                }

                //------------------------

                return _Platforms;
            }
        }
        /// <summary>
        /// Setting Full writes the backing fields directly, bypassing the flag setters and their
        /// recomputation, while setting Custom changes no flags. Before any export setter runs, the
        /// field holds zero, which is neither Full nor Custom.
        /// </summary>
        public ExportTypes ExportType
        {
            get { return _ExportType; }
            set
            {
                _ExportType = value;
                if (_ExportType == ExportTypes.Full)
                {
                    _ExportRepositorySettings = true;
                    _ExportAllRoles = true;
                    _ExportSecurityPolicies = true;
                    _ExportUsers = true;

                    // Marks every application in the current dictionary for creation or update;
                    // applications cached for other repositories are not touched.
                    foreach (var keyPair in _Applications)
                    {
                        keyPair.Value.UpdateApplication = true;
                    }

                    // Reading Platforms here may build the list first, so every available DBMS
                    // ends up checked.
                    foreach (var plat in Platforms)
                    {
                        plat.IsChecked = true;
                    }
                }
            }
        }
        public string CurrentGamVersion { get; set; }

        public string ConnectionGamFilePath { get; set; }

        public string ConfigFilePath { get; set; }

        public string RoleAdminGUID { get; set; }

        public bool GenerateDefaultConnection { get; set; }

        public bool CanDeployRepositoryConf { get; set; }
        public bool CanDeployRoles { get; set; }
        public bool CanDeploySecPolicies { get; set; }
        public bool CanDeployUsers { get; set; }
        public bool MustReorgGamTables { get; set; }
        public bool MustCreateGamTables { get; set; }
        public bool JustTryUpdateGamSchema { get; set; }
        public bool TruncateGamTables { get; set; }

        /// <summary>
        /// Each import flag setter recomputes ImportType, which becomes Full only when all six
        /// import flags are true.
        /// </summary>
        public bool ImportRepoSettings
        {
            get { return _ImportRepoSettings; }
            set
            {
                _ImportRepoSettings = value;
                UpdateImportType();
            }
        }
        public bool ImportSecurityPolicies
        {
            get { return _ImportSecurityPolicies; }
            set
            {
                _ImportSecurityPolicies = value;
                UpdateImportType();
            }
        }
        public bool ImportUsers
        {
            get { return _ImportUsers; }
            set
            {
                _ImportUsers = value;
                UpdateImportType();
            }
        }
        public bool ImportRoles
        {
            get { return _ImportRoles; }
            set
            {
                _ImportRoles = value;
                UpdateImportType();
            }
        }
        public bool ImportRepoConnections
        {
            get { return _ImportRepoConnections; }
            set
            {
                _ImportRepoConnections = value;
                UpdateImportType();
            }
        }

        public bool ImportAuthenticationTypes
        {
            get { return _ImportAuthenticationTypes; }
            set
            {
                _ImportAuthenticationTypes = value;
                UpdateImportType();
            }
        }
        public int LangCode { get; set; }
        /// <summary>
        /// Setting Full derives the six import flags from the CanDeploy permissions and the
        /// repository creation mode, writing the fields directly. As a result, ImportType can stay
        /// Full even when some of those flags come out false; a later flag setter would then turn
        /// it into Custom.
        /// </summary>
        public ImportTypes ImportType
        {
            get { return _ImportType; }
            set
            {
                _ImportType = value;
                if (_ImportType == ImportTypes.Full)
                {
                    // Reads RepositoryCreationConf, so that must be set before ImportType is set
                    // to Full. When the creation mode is Update, settings, security policies,
                    // users and connections are not imported, while roles still follow
                    // CanDeployRoles.
                    var sameRepo = (Conf.RepositoryCreationConf.CreationConf == RepositoryCreationConfiguration.Conf.Update);

                    _ImportRepoSettings = Conf.CanDeployRepositoryConf && !sameRepo;
                    _ImportRoles = Conf.CanDeployRoles;
                    _ImportSecurityPolicies = Conf.CanDeploySecPolicies && !sameRepo;
                    _ImportUsers = Conf.CanDeployUsers && !sameRepo;
                    // Authentication types are imported only when no existing repository is
                    // selected.
                    _ImportAuthenticationTypes = (Conf.SelectedRepository == null);
                    _ImportRepoConnections = Conf.CanDeployRepositoryConf && !sameRepo;

                    // Only the current application dictionary is affected; setting both flags true
                    // makes each of these apps SelectedToImport.
                    foreach (var keyPair in _Applications)
                    {
                        keyPair.Value.UpdateApplication = true;
                        keyPair.Value.ImportPermissions = true;
                    }
                }
            }
        }
        public RepositoryCreationConfiguration RepositoryCreationConf { get; set; }
        /// <summary>
        /// List of repostories with new organization if a legacy database is need it will be converted to the new schema <seealso cref="WWConnectionFileOutput.RepConnectionsItem"/>.
        /// </summary>
        public List<WWConnectionFileOutput.RepConnectionsItem> RepositoriesConnections { get; private set; }
        /// <summary>
        /// List of filters for the connection file.
        /// </summary>
        public List<WWConnectionFileInput.Filter> ConnectionGamFileFilters { get; private set; }

        #endregion //Public Properties

        #region Private Properties

        /// <summary>
        /// Roles read from the package, loaded lazily by GetRolesFromPackage and dropped by
        /// Initialize.
        /// </summary>
        private List<Role> _Roles;
        private bool _ExportChoosenRoles;

        private ImportTypes _ImportType;
        /// <summary>
        /// The current application set, keyed by GUID. After GetAppsByRep it is the same dictionary
        /// object stored in _ApplicationsByRepository, so edits made here also change the cached
        /// entry.
        /// </summary>
        private Dictionary<string, App> _Applications;
        /// <summary>
        /// Cache of application dictionaries per repository id, filled by GetAppsByRep so the
        /// manager is queried once per repository until Initialize replaces it.
        /// </summary>
        private Dictionary<string, Dictionary<string, App>> _ApplicationsByRepository;

        private bool _ImportRepoSettings;
        private bool _ImportSecurityPolicies;
        private bool _ImportUsers;
        private bool _ImportRoles;
        private bool _ImportRepoConnections;
        private bool _ImportAuthenticationTypes;
        private bool _ExportRepositorySettings;
        private bool _ExportAllRoles;
        private bool _ExportSecurityPolicies;
        private bool _ExportUsers;
        private ExportTypes _ExportType;

        private List<Platform> _Platforms;

        #endregion //Private Properties

        #region Public Methods

        /// <summary>
        /// Initializes the instance.
        /// </summary>
        public void Initialize()
        {
            // Resets the application data, role selections, repository lists and connection lists.
            // It sets ImportType to Full through its field, so the import flags keep their values.
            // Export flags, connection fields and the Platforms list are left as they are.
            _Applications = new Dictionary<string, App>();
            _ApplicationsByRepository = new Dictionary<string, Dictionary<string, App>>();
            ChoosenRolesGuid = new List<string>();
            AppsEstablished = false;
            _ImportType = ImportTypes.Full;
            DeployProcessType = DeployProcessTypes.Undefined;

            RepositoriesConnections = new List<WWConnectionFileOutput.RepConnectionsItem>();
            ConnectionGamFileFilters = new List<WWConnectionFileInput.Filter>();
            RepositoriesInDB = new List<Repository>();

            // Dropping the cached roles makes the next GetRolesFromPackage call read them from the
            // package again.
            if (_Roles != null)
            {
                _Roles.Clear();
                _Roles = null;
            }
        }

        /// <summary>
        /// Returns an empty string when no DBMS type has been chosen yet.
        /// </summary>
        public string GetDbmsName()
        {
            if (DbmsType != null)
                return DbmsType.Name;

            return string.Empty;
        }

        /// <summary>
        /// Adds/Updates an application.
        /// </summary>
        /// <param name="name">The applicaton name.</param>
        /// <param name="dsc">The application description.</param>
        /// <param name="guid">The application GUID.</param>
        /// <param name="importPermission">if set to <c>true</c> the application permissions are imported.</param>
        /// <param name="updateApplication">if set to <c>true</c> the application is created or updated.</param>
        public void AddApp(string name, string dsc, string guid, bool importPermission, bool updateApplication)
        {
            // Marked even when an existing entry is only updated.
            AppsEstablished = true;
            // A GUID that is already present is updated in place, so the same GUID never produces
            // a duplicate entry; the App's Guid and Version are kept.
            if (_Applications.ContainsKey(guid))
            {
                _Applications[guid].Name = name;
                _Applications[guid].Description = dsc;
                _Applications[guid].ImportPermissions = importPermission;
                _Applications[guid].UpdateApplication = updateApplication;

                return;
            }

            //-----------------------

            var app = new App
            {
                UpdateApplication = updateApplication,
                ImportPermissions = importPermission,
                Description = dsc,
                Guid = guid,
                Name = name,
            };
            _Applications.Add(guid, app);

        }

        /// <summary>
        /// Does nothing for an unknown GUID; setting both flags also recomputes the app's
        /// SelectedToImport.
        /// </summary>
        public void UpdateAppChecked(string guid, bool updateApplication, bool importPermission)
        {
            if (_Applications.ContainsKey(guid))
            {
                _Applications[guid].UpdateApplication = updateApplication;
                _Applications[guid].ImportPermissions = importPermission;
            }
        }

        /// <summary>
        /// Empties the current dictionary object. If that dictionary came from GetAppsByRep, the
        /// cached set for that repository is emptied as well, and the next GetAppsByRep for it will
        /// not query the manager again.
        /// </summary>
        public void ClearApps()
        {
            _Applications.Clear();
            AppsEstablished = false;
        }

        /// <summary>
        /// Builds two connection configurations with identical database settings, named Default and
        /// GAM, with Default first in the returned list. DbmsType must be set, since its Code is
        /// read.
        /// </summary>
        public List<DBConnectionConfig> CreateDbConnectionsConfigs()
        {
            var conn = new DBConnectionConfig
            {
                AdditionalConnectionAttrs = AdditionalConnectionAttrs,
                DbmsType = DbmsType.Code,
                DbmsVersion = DbmsVersion,
                DBName = DatabaseName,
                InformixServerInstance = InformixServerInstance,
                JdbcDriver = JdbcDriver,
                JdbcUrl = JdbcUrl,
                Name = "GAM",
                ServerHost = SrvHost,
                ServerPort = SrvPort,
                UseCustomJdbcDriver = UseCustomDriver,
                UserId = UserName,
                UserPassword = Password
            };
            var defaultConn = new DBConnectionConfig
            {
                AdditionalConnectionAttrs = AdditionalConnectionAttrs,
                DbmsType = DbmsType.Code,
                DbmsVersion = DbmsVersion,
                DBName = DatabaseName,
                InformixServerInstance = InformixServerInstance,
                JdbcDriver = JdbcDriver,
                JdbcUrl = JdbcUrl,
                Name = "Default",
                ServerHost = SrvHost,
                ServerPort = SrvPort,
                UseCustomJdbcDriver = UseCustomDriver,
                UserId = UserName,
                UserPassword = Password
            };

            return new List<DBConnectionConfig> { defaultConn, conn };
        }

        /// <summary>
        /// The key GUID and the value the Application object.
        /// </summary>
        /// <param name="onlyToDeploy">Indicates whether o return all the apps or just the ones to be deployed.</param>
        /// <returns>The list of apps.</returns>
        public List<App> GetApps(bool onlyToDeploy)
        {
            // Preallocated to the full count. With onlyToDeploy false every app is returned;
            // otherwise only apps whose import or update flag is set are returned.
            var apps = new List<App>(_Applications.Count);
            foreach (var keyPair in _Applications)
            {
                if (!onlyToDeploy || keyPair.Value.SelectedToImport)
                {
                    apps.Add(keyPair.Value);
                }
            }

            return apps;
        }

        /// <summary>
        /// The key GUID and the value the Application object.
        /// </summary>
        public List<App> GetAppsByRep(string repositoryId, bool onlyToDeploy)
        {
            var apps = new List<App>();

            // A repository id seen before reuses its cached dictionary, keeping any selection
            // changes made earlier; the current dictionary is switched in either branch.
            if (_ApplicationsByRepository.ContainsKey(repositoryId))
            {
                _Applications = _ApplicationsByRepository[repositoryId];
            }
            else
            {
                // A new repository is read from the manager, and every app starts with both flags
                // true, so all are SelectedToImport. A duplicate GUID in the returned list would
                // make Add throw.
                var list = ManagerUI.Manager.GetAppsByRepository(repositoryId);

                _Applications = new Dictionary<string, App>();
                list.ForEach((Application a) => _Applications.Add(a.Guid, new App
                {
                    Description = a.Description,
                    Guid = a.Guid,
                    Name = a.Name,
                    ImportPermissions = true,
                    UpdateApplication = true,
                    Version = a.Version
                }));
                _ApplicationsByRepository.Add(repositoryId, _Applications);
            }

            // Filtered the same way as GetApps.
            foreach (var keyPair in _Applications)
            {
                if (!onlyToDeploy || keyPair.Value.SelectedToImport)
                {
                    apps.Add(keyPair.Value);
                }
            }



            return apps;
        }

        /// <summary>
        /// Loads the package roles once and returns the same list object on later calls until
        /// Initialize clears it.
        /// </summary>
        public List<Role> GetRolesFromPackage()
        {
            if (_Roles == null)
            {
                _Roles = new List<Role>(ManagerUI.Manager.GetRolesFromPackage());
            }

            return _Roles;
        }

        #endregion //Public Methods

        #region Private Methods

        private void UpdateImportType()
        {
            // Example: five flags true with ImportAuthenticationTypes false gives Custom, while
            // all six true gives Full.
            _ImportType =
                _ImportRepoSettings
                && _ImportRoles
                && _ImportSecurityPolicies
                && _ImportUsers
                && _ImportRepoConnections
                && _ImportAuthenticationTypes
                ? ImportTypes.Full : ImportTypes.Custom;
        }

        private void UpdateExportType()
        {
            // All four export flags must hold, and then every platform must be checked; the loop
            // stops at the first unchecked one. Example: all four flags true with platforms
            // checked and unchecked gives Custom, while an empty platform list with all four flags
            // true gives Full.
            var all = _ExportRepositorySettings
                        && _ExportAllRoles
                        && _ExportSecurityPolicies
                        && _ExportUsers;

            // Reading Platforms may build the list here, and a freshly built list is all
            // unchecked, which yields Custom.
            foreach (var plat in Platforms)
            {
                all &= plat.IsChecked;
                if (!all)
                    break;
            }

            _ExportType = all ? ExportTypes.Full : ExportTypes.Custom;
        }

        #endregion //PrivateMethods

        /// <summary>
        /// Class for applications.
        /// </summary>
        public class App
        {
            /// <summary>
            /// Backing fields for the two flags whose combination decides SelectedToImport.
            /// </summary>
            private bool _ImportPermissions;
            private bool _UpdateApplication;

            /// <summary>
            /// The Application guid.
            /// </summary>
            public string Guid;
            /// <summary>
            /// The application name.
            /// </summary>
            public string Name;
            /// <summary>
            /// The application description.
            /// </summary>
            public string Description;
            public string Version;

            /// <summary>
            /// Leaves Description unset, so it starts as null; ToString treats that the same as
            /// empty.
            /// </summary>
            public App()
            {
                Guid = string.Empty;
                Name = string.Empty;
                SelectedToImport = false;
                Version = string.Empty;
                ImportPermissions = false;
                UpdateApplication = false;
            }

            public App(string guid, string name, string version, string description, bool selectedToExport, bool importPermissions, bool updateApplication)
            {
                Description = description;
                Guid = guid;
                Name = name;
                // This value is replaced by the two flag setters below, so the final result is
                // ImportPermissions or UpdateApplication. Example: selectedToExport true,
                // importPermissions false and updateApplication false ends with SelectedToImport
                // false.
                SelectedToImport = selectedToExport;
                Version = version;
                ImportPermissions = importPermissions;
                UpdateApplication = updateApplication;
            }

            /// <summary>
            /// Example: Name Sales with an empty Description gives Sales, and with Description Main
            /// gives Sales - Main.
            /// </summary>
            public override string ToString()
            {
                return string.Format("{0}{1}", Name, (string.IsNullOrEmpty(Description) ? "" : " - " + Description));
            }

            /// <summary>
            /// Keeps track of whether the application is select/checked/imcluded in the process. 
            /// </summary>
            /// <value>
            /// <c>true</c> if selected; otherwise, <c>false</c>.
            /// </value>
            public bool SelectedToImport { get; private set; }

            /// <summary>
            /// Keeps track of whether the applications permission must be imported or not.
            /// </summary>
            public bool ImportPermissions
            {
                get { return _ImportPermissions; }
                set
                {
                    _ImportPermissions = value;
                    // Kept as the OR of both flags, so an app is selected when either part of it
                    // is to be deployed.
                    SelectedToImport = _ImportPermissions || _UpdateApplication;
                }
            }

            /// <summary>
            /// Keeps track of whether the application must be created o updated.
            /// </summary>
            public bool UpdateApplication
            {
                get { return _UpdateApplication; }
                set
                {
                    _UpdateApplication = value;
                    SelectedToImport = _ImportPermissions || _UpdateApplication;
                }
            }
        }

        public class Role
        {
            #region Constructors

            /// <summary>
            /// Initializes a new instance of the <see cref="Role"/> class.
            /// </summary>
            public Role() : this(string.Empty, string.Empty) { }

            /// <summary>
            /// Initializes a new instance of the <see cref="Role"/> class.
            /// </summary>
            /// <param name="guid">The GUID.</param>
            /// <param name="name">The name.</param>
            public Role(string guid, string name)
            {
                GUID = guid;
                Name = name;
            }

            #endregion Constructors

            #region Public properties

            /// <summary>
            /// Gets or sets the guid.
            /// </summary>
            /// <value>
            /// The guid.
            /// </value>
            public string GUID { get; set; }

            /// <summary>
            /// Gets or sets the name.
            /// </summary>
            /// <value>
            /// The name.
            /// </value>
            public string Name { get; set; }

            #endregion Public properties

            /// <summary>
            /// Prefers the trimmed name, then the trimmed GUID, and falls back to a fixed label
            /// when both are null or empty. A name made only of spaces passes the check and comes
            /// back as an empty string.
            /// </summary>
            public override string ToString()
            {
                if (!string.IsNullOrEmpty(Name))
                    return Name.Trim();

                if (!string.IsNullOrEmpty(GUID))
                    return GUID.Trim();

                return "[Role without name]";
            }
        }

        /// <summary>
        /// Parameters used when needs go throght all the interface. 
        /// </summary>
        public class NoGuiConf
        {
            /// <summary>
            /// Creates the Applications list up front, since its setter is private.
            /// </summary>
            public NoGuiConf()
            {
                Applications = new List<Apps>();
            }

            #region Properties
            public AppsImportType ApplicationsImportType { get; set; }
            public List<Apps> Applications { get; private set; }
            public ImportTypes SettingsImportType { get; set; }
            public bool ImportRepoSettings { get; set; }
            public bool ImportRoles { get; set; }
            public bool ImportSecurityPolicies { get; set; }
            public bool ImportUsers { get; set; }
            public bool ImportRepoConnections { get; set; }
            public bool ImportAuthenticationTypes { get; set; }
            #endregion

            #region Structures
            public struct Apps
            {
                public string Guid;
                public bool ImportPermissions;

                /// <summary>
                /// A GUID on its own defaults to importing the app's permissions.
                /// </summary>
                public Apps(string guid) :
                    this(guid, true)
                { }
                public Apps(string guid, bool importPermissions)
                {
                    Guid = guid;
                    ImportPermissions = importPermissions;
                }
            }
            #endregion

            #region Enums
            public enum AppsImportType
            {
                None,
                All,
                Custom,
            }
            #endregion

        }

        /// <summary>
        /// Pairs a DBMS with whether it is checked; UpdateExportType requires every platform to be
        /// checked for ExportType to be Full.
        /// </summary>
        public class Platform
        {
            #region Constructors
            public Platform()
            { }
            public Platform(DbmsTypes dbms, bool isChecked)
            {
                Dbms = dbms;
                IsChecked = isChecked;
            }
            #endregion // Constructors

            #region Properties
            public DbmsTypes Dbms { get; set; }
            public bool IsChecked { get; set; }

            #endregion
        }
        /// <summary>
        /// Values start at 1, so default-valued fields of these types hold 0, which matches neither
        /// member.
        /// </summary>
        public enum ExportTypes
        {
            Full = 1,
            Custom = 2,
        }
        public enum ImportTypes
        {
            Full = 1,
            Custom = 2,
        }
    }
}
