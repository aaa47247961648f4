/*
 * Runs the console-driven GAM jobs: importing a package into a database, exporting a repository to
 * a package file, and regenerating the connection file. Import and export both read settings from
 * the shared GlobalConfiguration.Conf object and fill a PackageParameters object. They then ask
 * GamServices to check the GAM version in the target database. Only then do they hand the
 * parameters to DeploymentServices or PackageServices. Text from those services is relayed through
 * this class's StandardOutput and ErrorOutput events, and their handlers are attached only around
 * the deploy or package call. The import result lives in a field, so the relayed error handler can
 * change it while the deploy runs.
 */
using System;
using System.Collections.Generic;
using Jalnora.Gam.Common;
using Winforms = System.Windows.Forms;

using Jalnora.Gam.Helpers;
using Jalnora.Gam.Implanter.BL;
using Jalnora.Gam.Implanter.BL.Services;
using Jalnora.Gam.Packager.BL.Services;

using System.Reflection;
using System.IO;
using System.Configuration;

namespace Jalnora.Gam.Implanter.UI
{
    /// <summary>
    /// Holds no per-run state other than _DeployResult, which RunImport resets on each call.
    /// </summary>
    internal class AutomaticDeployer
    {
        /// <summary>
        /// Result of the current import, written by RunImport and by Service_ErrorOutput. An error
        /// line relayed during DeployPackage sets it to UnknownError unless a later step in
        /// RunImport overwrites it.
        /// </summary>
        private DeployResult _DeployResult;
        /// <summary>
        /// Framing text for section banners: formatting with "{0}{1}{0}" puts it on both sides, for
        /// example "=========Deployment started=========".
        /// </summary>
        private const string SEPARATOR = "=========";

        public AutomaticDeployer()
        {
        }

        /// <summary>
        /// Raised with progress text from this class and from the services it drives. With no
        /// subscriber the text is dropped.
        /// </summary>
        public event OutputHandler StandardOutput;
        /// <summary>
        /// Raised with error text. Import and export failures are reported here, except export
        /// exceptions, which go straight to the console.
        /// </summary>
        public event OutputHandler ErrorOutput;

        /// <summary>
        /// Imports GAM data into the configured database. It reads the package (or builds defaults
        /// when no package path is set), fills the repository settings from the XML config or from
        /// the package, and works out which parts to import. It then checks the existing GAM
        /// version to choose between creating tables, reorganizing them or leaving them alone, and
        /// finally calls DeployPackage. It returns Success, a DBMS error from the version check,
        /// InvalidPackage, or the status set while deploying.
        /// </summary>
        public DeployResult RunImport(bool config_xml_specified)
        {
            // Reset first, because the field may still hold the outcome of an earlier run or
            // relayed error.
            _DeployResult = DeployResult.Success;

            PackageParameters _PackageParams = new PackageParameters();

            this.RaiseStandardOutputEvent(string.Format("{0}{1}{0}", SEPARATOR, "Retrieving information from package file"));

            // The empty-path test short-circuits, so ValidatePackageFile runs only when a path is
            // given. A given path that fails validation goes to the InvalidPackage branch at the
            // end.
            if(string.IsNullOrEmpty(GlobalConfiguration.Conf.PackageFilePath) || DeploymentServices.Service.ValidatePackageFile(GlobalConfiguration.Conf.PackageFilePath, out _PackageParams))
            {
                #region Read Package File

                if (string.IsNullOrEmpty(GlobalConfiguration.Conf.PackageFilePath))
                {
                    this.RaiseStandardOutputEvent("Package file was not specified");
                    // With no package, the default parameters say nothing was exported, so every
                    // CanDeploy flag below becomes false.
                    _PackageParams = CreateDefaultPackageParams();
                }
                else
                {
                    this.RaiseStandardOutputEvent("Package file is valid");


                    if (config_xml_specified)
                    {

                        #region Using Config.xml

                        // Any creation mode other than Update means a new repository is created.
                        // The settings below are copied only in that case, otherwise NewRepoConf
                        // stays empty.
                        _PackageParams.CreateNewRepository = !(GlobalConfiguration.Conf.RepositoryCreationConf.CreationConf == RepositoryCreationConfiguration.Conf.Update);

                        _PackageParams.NewRepoConf = new NewRepositorySettings();

                        if(_PackageParams.CreateNewRepository)
                        {

                            _PackageParams.NewRepoConf.AdministratorUserName = GlobalConfiguration.Conf.RepositoryCreationConf.RepoSettings.AdministratorUserName;
                            _PackageParams.NewRepoConf.AdministratorUserPassword = GlobalConfiguration.Conf.RepositoryCreationConf.RepoSettings.AdministratorUserPassword;
                            _PackageParams.NewRepoConf.ConnectionUserName = GlobalConfiguration.Conf.RepositoryCreationConf.RepoSettings.ConnectionUserName;
                            _PackageParams.NewRepoConf.ConnectionUserPwd = GlobalConfiguration.Conf.RepositoryCreationConf.RepoSettings.ConnectionUserPwd;
                            _PackageParams.NewRepoConf.Description = GlobalConfiguration.Conf.RepositoryCreationConf.RepoSettings.Description;
                            _PackageParams.NewRepoConf.Name = GlobalConfiguration.Conf.RepositoryCreationConf.RepoSettings.Name;
                            _PackageParams.NewRepoConf.Namespace = GlobalConfiguration.Conf.RepositoryCreationConf.RepoSettings.Namespace;
                        }

                        _PackageParams.AdminRoleGuid = GlobalConfiguration.Conf.RoleAdminGUID;
                        _PackageParams.UseThisRepositoryGUID = GlobalConfiguration.Conf.RepositoryCreationConf.RepositoryGuid;

                        #endregion
                    }
                    else
                    {
                        #region Not Using Config.xml (default)

                        string _RepositoryConnectionName, _NamespaceString;
                        // Reads the connection name and namespace recorded in the package. They
                        // become the defaults for the new repository's connection user,
                        // description, name and namespace.
                        DeploymentServices.Service.GetExportedRepositoryInfo(_PackageParams, out _RepositoryConnectionName, out _NamespaceString);
 
                        // Without the XML config a new repository is always created, whatever the
                        // creation mode.
                        _PackageParams.CreateNewRepository = true; 

                        _PackageParams.NewRepoConf = new NewRepositorySettings();
                        _PackageParams.NewRepoConf.AdministratorUserName = "admin";
                        // Both passwords come from the application's appSettings rather than from
                        // the package.
                        _PackageParams.NewRepoConf.AdministratorUserPassword = ConfigurationManager.AppSettings["NewRepositoryAdministratorPassword"];
                        _PackageParams.NewRepoConf.ConnectionUserName = _RepositoryConnectionName;
                        _PackageParams.NewRepoConf.ConnectionUserPwd = ConfigurationManager.AppSettings["NewRepositoryConnectionPassword"];
                        _PackageParams.NewRepoConf.Description = _RepositoryConnectionName;

                        // A repository name in the creation settings wins. Otherwise the exported
                        // connection name is reused, so a package exported from connection "Main"
                        // creates a repository named "Main".
                        if (GlobalConfiguration.Conf.RepositoryCreationConf != null &&
                            !string.IsNullOrEmpty(GlobalConfiguration.Conf.RepositoryCreationConf.RepoSettings.Name))
                        {
                            _PackageParams.NewRepoConf.Name = GlobalConfiguration.Conf.RepositoryCreationConf.RepoSettings.Name;
                        }
                        else
                        {
                            _PackageParams.NewRepoConf.Name = _RepositoryConnectionName;
                        }
                        
                        _PackageParams.NewRepoConf.Namespace = _NamespaceString;

                        // False when there are no creation settings, so reusing an existing
                        // namespace must be enabled explicitly.
                        _PackageParams.NewRepoConf.AllowUseExistingNamespace = GlobalConfiguration.Conf.RepositoryCreationConf != null && GlobalConfiguration.Conf.RepositoryCreationConf.RepoSettings.AllowUseExistingNamespace;

                        string _AdminRoleGuid;
                        // The admin role GUID is taken from the package's exported role named
                        // "Administrator".
                        DeploymentServices.Service.GetRoleExportedRoleByName(_PackageParams, "Administrator", out _AdminRoleGuid);
                        _PackageParams.AdminRoleGuid = _AdminRoleGuid;
                        _PackageParams.UseThisRepositoryGUID = GlobalConfiguration.Conf.RepositoryCreationConf != null ? GlobalConfiguration.Conf.RepositoryCreationConf.RepositoryGuid : string.Empty;

                        #endregion
                    }
                }

                // Handed to GamServices once the repository fields are set, and before the
                // application, database and import flags below are assigned.
                GamServices.Service.SetPackageParameters(_PackageParams);

                // These flags record what the package actually contains. They gate the Update*
                // flags further down, so a part that was not exported is never imported.
                GlobalConfiguration.Conf.CanDeployRepositoryConf = _PackageParams.ExportRepositoryConf;
                GlobalConfiguration.Conf.CanDeployRoles = _PackageParams.ExportAllRoles;
                GlobalConfiguration.Conf.CanDeploySecPolicies = _PackageParams.ExportSecurityPolicies;
                GlobalConfiguration.Conf.CanDeployUsers = _PackageParams.ExportUsers;

                // ImportType is set to All, and CustomImportType receives entries only when the
                // no-GUI mode is not None. In None mode the list stays empty.
                _PackageParams.ApplicationsToImport = new PackageParameters.AppsToImport();

                //By default import all applications
                _PackageParams.ApplicationsToImport.ImportType = PackageParameters.AppsToImport.ImportTypes.All;
                if (GlobalConfiguration.Conf.NoGuiParameters.ApplicationsImportType != GlobalConfiguration.NoGuiConf.AppsImportType.None)
                {
                    // True when the mode is All, and then every exported application is imported
                    // with permissions.
                    bool _ImportAllApps = GlobalConfiguration.Conf.NoGuiParameters.ApplicationsImportType == GlobalConfiguration.NoGuiConf.AppsImportType.All;

                    // In selective mode an exported application is imported only if its GUID
                    // appears in the configured list, taking that entry's ImportPermissions. Every
                    // matching entry adds one item, so a GUID listed twice is added twice.
                    foreach (Application appToImport in _PackageParams.ExportedApplications)
                    {
                        if (_ImportAllApps)
                        {
                            _PackageParams.ApplicationsToImport.CustomImportType.Add(new PackageParameters.AppsToImport.App(appToImport.Guid, true, true));
                        }
                        else
                        {
                            for (int i = 0; i < GlobalConfiguration.Conf.NoGuiParameters.Applications.Count; i++)
                            {
                                if (GlobalConfiguration.Conf.NoGuiParameters.Applications[i].Guid == appToImport.Guid)
                                {
                                    _PackageParams.ApplicationsToImport.CustomImportType.Add(new PackageParameters.AppsToImport.App(appToImport.Guid, GlobalConfiguration.Conf.NoGuiParameters.Applications[i].ImportPermissions, true));
                                }
                            }
                        }
                    }
                }

                // Both table flags start false. The version check below switches on at most one of
                // them.
                _PackageParams.CreateTables = false;

                // Copied into a new list, so the parameters keep their own list instance.
                _PackageParams.DBConnections = new List<DBConnectionConfig>(GlobalConfiguration.Conf.CreateDbConnectionsConfigs());
                _PackageParams.ImpactDbms = GlobalConfiguration.Conf.DbmsType;
                _PackageParams.KBEnvironmentDbms = GlobalConfiguration.Conf.DbmsType;
                _PackageParams.InDeployProcess = true;
                _PackageParams.ReorgTables = false;
                _PackageParams.TruncateTables = GlobalConfiguration.Conf.TruncateGamTables;

                // Full settings mode turns on every Update* flag that the package and mode allow.
                bool _ImportSettings = GlobalConfiguration.Conf.NoGuiParameters.SettingsImportType == GlobalConfiguration.ImportTypes.Full;
                // A missing creation config counts as not Update here, unlike the XML branch
                // above, which reads CreationConf directly.
                bool isUpdate = GlobalConfiguration.Conf.RepositoryCreationConf != null && GlobalConfiguration.Conf.RepositoryCreationConf.CreationConf == RepositoryCreationConfiguration.Conf.Update;

                // Each part needs either its own import switch or Full mode, plus the package
                // capability. Repository settings, policies, users, authentication types and
                // exported connections are also skipped in Update mode, while roles are not. For
                // example, with Full mode, CanDeployRoles true and Update mode, UpdateRoles is
                // true but UpdateUsers is false.
                _PackageParams.UpdateRepo = (GlobalConfiguration.Conf.NoGuiParameters.ImportRepoSettings || _ImportSettings) && GlobalConfiguration.Conf.CanDeployRepositoryConf && !isUpdate;
                _PackageParams.UpdateRoles = (GlobalConfiguration.Conf.NoGuiParameters.ImportRoles || _ImportSettings) && GlobalConfiguration.Conf.CanDeployRoles;
                _PackageParams.UpdateSecPolicies = (GlobalConfiguration.Conf.NoGuiParameters.ImportSecurityPolicies || _ImportSettings) && GlobalConfiguration.Conf.CanDeploySecPolicies && !isUpdate;
                _PackageParams.UpdateUsers = (GlobalConfiguration.Conf.NoGuiParameters.ImportUsers || _ImportSettings) && GlobalConfiguration.Conf.CanDeployUsers && !isUpdate;
                _PackageParams.UpdateAuthenticationTypes = (GlobalConfiguration.Conf.NoGuiParameters.ImportAuthenticationTypes || _ImportSettings) && !isUpdate;
                // Either the top-level or the no-GUI ImportRepoConnections switch is enough here.
                _PackageParams.UseExportedRepositoryConnection = (GlobalConfiguration.Conf.ImportRepoConnections || GlobalConfiguration.Conf.NoGuiParameters.ImportRepoConnections) && GlobalConfiguration.Conf.CanDeployRepositoryConf && !isUpdate;

                _PackageParams.ConnectionGamFilePath = GlobalConfiguration.Conf.ConnectionGamFilePath;
                _PackageParams.GenerateDefualtRepositoryConnection = GlobalConfiguration.Conf.GenerateDefaultConnection;
                _PackageParams.ConfigFilePath = GlobalConfiguration.Conf.ConfigFilePath;

                _PackageParams.AdminUserName = GlobalConfiguration.Conf.GamAdminName;
                _PackageParams.AdminUserPass = GlobalConfiguration.Conf.GamAdminPass;

                bool _ThereWasError = false;

                this.RaiseStandardOutputEvent(string.Format("{0}{1}{0}", SEPARATOR, "Searching for existing GAM in database"));

                string version;
                bool gamExists;
                // The version check decides whether tables are created, reorganised or left alone.
                ExternalProcResult.OperationResult _Result = GamServices.Service.CheckGamVersion(_PackageParams.DBConnections, _PackageParams, out gamExists, out version).Result;

                // Only ConnectionOK, DBNotFound and DbSettingsCheckOk continue to the deploy.
                // Every other result sets a specific DeployResult and skips it.
                switch (_Result)
                {
                    // A missing database goes on to the version comparison too: the deploy
                    // creates it with the tables.
                    case ExternalProcResult.OperationResult.ConnectionOK:
                    case ExternalProcResult.OperationResult.DBNotFound:
                    case ExternalProcResult.OperationResult.DbSettingsCheckOk:
                        // With no package the target is the version this program was built for,
                        // otherwise the package's GAM version.
                        string _TargetVersion = string.IsNullOrEmpty(GlobalConfiguration.Conf.PackageFilePath) ? Program.GENERATED_FOR_GAM_VERSION : _PackageParams.GamVersion;

                        // Any mismatch triggers a reorganization, whether the found version is
                        // older or newer. For example, found "A" with target "B" sets ReorgTables.
                        // Found "B" with target "B" changes nothing.
                        if (gamExists && version != _TargetVersion)
                        {
                            this.RaiseStandardOutputEvent(string.Format("An old version of GAM ('{0}') was found", version));
                            this.RaiseStandardOutputEvent("A reorganization of GAM is needed.");
                            _PackageParams.ReorgTables = true;
                        }
                        else
                        {
                            if (!gamExists)
                            {
                                this.RaiseStandardOutputEvent("GAM was not found");
                                this.RaiseStandardOutputEvent("Automatically GAM tables will be created");
                                _PackageParams.CreateTables = true;
                            }
                            else
                            {
                                this.RaiseStandardOutputEvent(string.Format("Version of GAM found was {0}", version));
                                this.RaiseStandardOutputEvent("The existing GAM version is equal to target version. No reorganization needed.");
                            }
                        }
                        break;
                    case ExternalProcResult.OperationResult.InvalidCredentials:
                        this.RaiseErrorOutputEvent("The given username or password are incorrect.");
                        _ThereWasError = true;
                        _DeployResult = DeployResult.DbmsCredentialError;
                        break;
                    case ExternalProcResult.OperationResult.FatalError:
                        this.RaiseErrorOutputEvent("A fatal error ocurred when retrieving GAM version information from database.");
                        _ThereWasError = true;
                        _DeployResult = DeployResult.DbmsFatalError;
                        break;
                    case ExternalProcResult.OperationResult.ServerError:
                    case ExternalProcResult.OperationResult.ProtocolError:
                    case ExternalProcResult.OperationResult.DbSettingsCheckError:
                    case ExternalProcResult.OperationResult.ConnectionError:
                        this.RaiseErrorOutputEvent("Server error. Verify that server conection parameters are correct.");
                        _ThereWasError = true;
                        _DeployResult = DeployResult.DbmsConnectionError;
                        break;
                    // Results not listed above, such as ExecutionError or Unknown, end up here.
                    default:
                        this.RaiseErrorOutputEvent("Unknown error at find GAM version");
                        _ThereWasError = true;
                        _DeployResult = DeployResult.UnknownError;
                        break;
                }


                if (!_ThereWasError)
                {
                    try
                    {
                        this.RaiseStandardOutputEvent(string.Format("{0}{1}{0}", SEPARATOR, "Deployment started"));
                        // Subscribed only while DeployPackage runs.
                        DeploymentServices.Service.ErrorOutput += new OutputHandler(Service_ErrorOutput);
                        DeploymentServices.Service.StandardOutput += new OutputHandler(Service_StandardOutput);
                        // A false return overrides any UnknownError set by relayed error lines
                        // with DbmsFatalError.
                        if (!DeploymentServices.Service.DeployPackage(_PackageParams))
                        {
                            _DeployResult = DeployResult.DbmsFatalError;
                        }
                    }
                    catch (Exception ex)
                    {
                        this.RaiseErrorOutputEvent("An exception has ocurred when deployment GAM data:");
                        this.RaiseErrorOutputEvent("\tException message: " + ex.Message);
                        this.RaiseErrorOutputEvent("\tStackTrace: " + ex.StackTrace);
                        // The exception is reported and turned into a result instead of
                        // propagating to the caller.
                        _DeployResult = DeployResult.ExceptionOcurred;
                    }
                    finally
                    {
                        // Removing a freshly created delegate works, because delegates with the
                        // same target and method compare equal. Without this, later runs would
                        // relay messages twice.
                        DeploymentServices.Service.ErrorOutput -= new OutputHandler(Service_ErrorOutput);
                        DeploymentServices.Service.StandardOutput -= new OutputHandler(Service_StandardOutput);
                    }
                }
                #endregion
            }
            else
            {
                this.RaiseErrorOutputEvent("Package file is not valid");
                _DeployResult = DeployResult.InvalidPackage;
            }
            return _DeployResult;
        }

        /// <summary>
        /// Exports the selected repository to the package file at PackageFilePath. It fills export
        /// parameters from GlobalConfiguration, confirms that the database holds an initialized GAM
        /// schema, and takes its version from the database. It then adds applications, target DBMS
        /// list and app IDs before calling GenerateGamPackage. Every failed check returns early
        /// with a matching DeployResult and prints the check's errors on StandardOutput. An
        /// exception while packaging returns ExceptionOcurred. Unlike RunImport, it neither reads
        /// nor changes _DeployResult.
        /// </summary>
        internal DeployResult RunExport(bool _UsingXmlConfig)
        { 
            PackageParameters parms = new PackageParameters();
            parms.AdminUserName = GlobalConfiguration.Conf.GamAdminName;
            parms.AdminUserPass = GlobalConfiguration.Conf.GamAdminPass;


            parms.DBConnections = GlobalConfiguration.Conf.CreateDbConnectionsConfigs();
            parms.OverwriteConfig = true;
            parms.ExportFilePath = GlobalConfiguration.Conf.PackageFilePath;

            parms.ExportRepositoryConf = GlobalConfiguration.Conf.ExportRepositorySettings; // True para exportar toda la configuración del repositorio

            // Exporting all roles takes precedence over a chosen list. When neither flag is set,
            // no roles are exported.
            if (GlobalConfiguration.Conf.ExportAllRoles)
            {
                parms.ExportAllRoles = true;
                parms.ExportChoosenRoles = false;
            }
            else if (GlobalConfiguration.Conf.ExportChoosenRoles)
            {
                parms.ExportAllRoles = false;
                parms.ExportChoosenRoles = true;
                // Chosen role GUIDs are appended to the parameters' own list one by one.
                GlobalConfiguration.Conf.ChoosenRolesGuid.ForEach((string role) => parms.ChoosenRolesGuid.Add(role));
            }
            else
            {
                parms.ExportAllRoles = false;
                parms.ExportChoosenRoles = false;
            }


            parms.ExportSecurityPolicies = GlobalConfiguration.Conf.ExportSecurityPolicies;
            parms.ExportUsers = GlobalConfiguration.Conf.ExportUsers;

            parms.ImpactDbms = GlobalConfiguration.Conf.DbmsType;
            parms.KBEnvironmentDbms = GlobalConfiguration.Conf.DbmsType;
            parms.KBEnvironmentDbmsVersion = GlobalConfiguration.Conf.DbmsVersion;
            parms.KBEnvironmentLanguage = LanguageTypes.CSHARP;
            // Working directory is the folder of the entry executable, not the current directory
            // used for DeployTmpDir below.
            parms.WorkingDir = Path.GetDirectoryName(Path.GetFullPath(Assembly.GetEntryAssembly().Location));
            parms.RepositoryId = GlobalConfiguration.Conf.SelectedRepository.Id;

            parms.ExportUsers = GlobalConfiguration.Conf.ExportUsers;
            parms.ExportAllRoles = GlobalConfiguration.Conf.ExportAllRoles;

            parms.InDeployProcess = false;

            // Preliminary value. It is replaced after the version check by whatever version the
            // database reports.
            parms.GamVersion = GlobalConfiguration.Conf.CurrentGamVersion;

            parms.ExportedUserName = GlobalConfiguration.Conf.RepositoryAdminUserName;

            parms.DeployTmpDir = Directory.GetCurrentDirectory();

            bool _GamExists;
            string _GamVersionFound;
            List<DBConnectionConfig> _DbConnections = GlobalConfiguration.Conf.CreateDbConnectionsConfigs();
            // Builds a fresh connection list for the check, separate from the list already stored
            // in parms.DBConnections.
            ExternalProcResult _CheckResult = GamServices.Service.CheckGamVersion(_DbConnections, parms, out _GamExists, out _GamVersionFound);
            ExternalProcResult.OperationResult _Result = _CheckResult.Result;

            switch (_Result)
            {
                case ExternalProcResult.OperationResult.ConnectionOK:
                case ExternalProcResult.OperationResult.DbSettingsCheckOk:
                    // A working connection with no version means no usable GAM schema. Nothing is
                    // exported, and the check's errors are listed.
                    if (string.IsNullOrEmpty(_GamVersionFound))
                    {
                        RaiseStandardOutputEvent("Selected DB does not contain GAM schema or it is not initialized:");
                        foreach (Error error in _CheckResult.Errors)
                        {
                            // Each error line looks like "\t<message> (GAM<code>)", so code 12
                            // prints as "(GAM12)".
                            RaiseStandardOutputEvent(string.Format("\t{0} (GAM{1})", error.Message, error.Code));
                        }

                        return DeployResult.InvalidDbSettings;
                    }
                    else
                    {
                        // Stored globally so the export parameters below, and later readers of the
                        // configuration, use the version actually found.
                        GlobalConfiguration.Conf.CurrentGamVersion = _GamVersionFound;
                    }

                    break;
                case ExternalProcResult.OperationResult.ProtocolError:
                case ExternalProcResult.OperationResult.DbSettingsCheckError:
                case ExternalProcResult.OperationResult.ConnectionError:
                    RaiseStandardOutputEvent("Could not connect to selected data base:");
                    foreach (Error error in _CheckResult.Errors)
                    {
                        RaiseStandardOutputEvent(string.Format("\t{0} (GAM{1})", error.Message, error.Code));
                    }

                    return DeployResult.DbmsConnectionError;
                case ExternalProcResult.OperationResult.InvalidCredentials:
                    RaiseStandardOutputEvent("Could not login to DBMS with given credentials:");
                    foreach (Error error in _CheckResult.Errors)
                    {
                        RaiseStandardOutputEvent(string.Format("\t{0} (GAM{1})", error.Message, error.Code));
                    }

                    return DeployResult.DbmsCredentialError;
                // Unlike RunImport, a missing database is a failure here, since there is nothing
                // to export.
                case ExternalProcResult.OperationResult.DBNotFound:
                    RaiseStandardOutputEvent("Selected data base was not found:");
                    foreach (Error error in _CheckResult.Errors)
                    {
                        RaiseStandardOutputEvent(string.Format("\t{0} (GAM{1})", error.Message, error.Code));
                    }

                    return DeployResult.DbmsDBNotFound;
                case ExternalProcResult.OperationResult.ServerError:
                    RaiseStandardOutputEvent("Server failed. An error ocurred in server side:");
                    foreach (Error error in _CheckResult.Errors)
                    {
                        RaiseStandardOutputEvent(string.Format("\t{0} (GAM{1})", error.Message, error.Code));
                    }

                    return DeployResult.DbmsFatalError;
                default:
                    RaiseStandardOutputEvent("An unkown error has ocurred. Unexptected result:");
                    foreach (Error error in _CheckResult.Errors)
                    {
                        RaiseStandardOutputEvent(string.Format("\t{0} (GAM{1})", error.Message, error.Code));
                    }

                    return DeployResult.UnknownError;
            }

            // ... alter export parms
            parms.GamVersion = GlobalConfiguration.Conf.CurrentGamVersion;

            #region AddParms from XML Config

            // Only applications of the selected repository go into the package, each copied with
            // GUID, name, description and version.
            GlobalConfiguration.Conf.GetAppsByRep(GlobalConfiguration.Conf.SelectedRepository.Id, true).ForEach((GlobalConfiguration.App app) => parms.ExportedApplications.Add(new Application(app.Guid, app.Name, app.Description, app.Version)));

            // Agregamos los DBMS que están seleccionados para crear los shell packages.
            parms.ToExportDbms.Clear();
            foreach (GlobalConfiguration.Platform platform in GlobalConfiguration.Conf.Platforms)
            {
                if (platform.IsChecked)
                {
                    parms.ToExportDbms.Add(platform.Dbms);
                }
            }

            // AppsIds comes from GetApps(true), not from the repository-filtered list used for
            // ExportedApplications.
            GlobalConfiguration.Conf.GetApps(true).ForEach((GlobalConfiguration.App app) => parms.AppsIds.Add(app.Guid));
            #endregion

            // Subscribed only while the package is generated.
            PackageServices.Service.ErrorOutput += PackageService_ErrorOutput;

            PackageServices.Service.StandardOutput += PackageService_StandardOutput;

            try
            {
                PackageServices.Service.GenerateGamPackage(parms, true);
            }
            catch (Exception e)
            {
                // Exception details go to Console directly, not through ErrorOutput, so event
                // subscribers do not see them.
                Console.WriteLine("Could not complete export correctly. Some error ocurred:");
                Console.WriteLine("\tMessage: " + e.Message);
                Console.WriteLine("\tStackTrace: " + e.StackTrace);                
                return DeployResult.ExceptionOcurred;
            }
            finally
            {
                PackageServices.Service.ErrorOutput -= PackageService_ErrorOutput;
                PackageServices.Service.StandardOutput -= PackageService_StandardOutput;
            }

            return DeployResult.Success;
        }

        /// <summary>
        /// Regenerates the GAM connection file at ConnectionGamFilePath by calling
        /// UpdateConnectionFile with the configured DB connections and file filters. Each external
        /// result is mapped to a DeployResult. Error lines are collected from the result, or from
        /// the response status when the connection succeeded, and a generic message is added when
        /// none were supplied. All output goes to ConsoleWrapper.Console, not to this class's
        /// events.
        /// </summary>
        internal DeployResult RunGenerateConnectionGamFile(bool usingXmlConfig)
        {
            ExternalProcResult result;
            PackageParameters _PackageParams = new PackageParameters();
            // All three folders are the current directory, unlike RunExport, which uses the
            // executable's folder as working directory.
            _PackageParams.ExportTmpDir = Directory.GetCurrentDirectory();

            _PackageParams.DeployTmpDir = Directory.GetCurrentDirectory();
            _PackageParams.WorkingDir = Directory.GetCurrentDirectory();

            _PackageParams.OverwriteConfig = true;

            _PackageParams.ImpactDbms = GlobalConfiguration.Conf.DbmsType;
            _PackageParams.InDeployProcess = false;
            _PackageParams.AdminUserName = GlobalConfiguration.Conf.GamAdminName;
            _PackageParams.AdminUserPass = GlobalConfiguration.Conf.GamAdminPass;

            _PackageParams.ConnectionGamFilePath = GlobalConfiguration.Conf.ConnectionGamFilePath;

            ConsoleWrapper.Console.WriteLine(string.Format("{0}{1}{0}", SEPARATOR, "Update connection file started"));

            // UpdateConnectionFile reports both the process result (out) and a response whose
            // status code tells whether the file was written.
            WWConnectionFileOutput output = GamServices.Service.UpdateConnectionFile(GlobalConfiguration.Conf.CreateDbConnectionsConfigs(), _PackageParams, GlobalConfiguration.Conf.ConnectionGamFileFilters, out result);

            List<string> _Errors = new List<string>();

            DeployResult _Result = DeployResult.Success;
            switch (result.Result)
            {
                case ExternalProcResult.OperationResult.ConnectionOK:
                    // A status code of 0 is success. Any other code is UnknownError with the
                    // status errors listed. If the status lists no errors, the failure line ends
                    // with "." and nothing follows.
                    if (output.Status.Code == 0)
                    {
                        _Result = DeployResult.Success;
                    }
                    else
                    {
                        output.Status.Errors.ForEach((WWConnectionFileOutput.ResponseStatus.Error error) => _Errors.Add(string.Format("\t{0}(GAM{1}).", error.Message, error.Code)));
                        _Result = DeployResult.UnknownError;
                    }
                    break;
                case ExternalProcResult.OperationResult.ConnectionError:
                    _Result = DeployResult.DbmsConnectionError;
                    result.Errors.ForEach((Error error) => _Errors.Add(string.Format("\t{0}(GAM{1}).", error.Message, error.Code)));
                    if (_Errors.Count == 0) // si no hay errores mostramos uno genérico.
                    {
                        // Generic fallback shows the numeric value of the result enum, so a result
                        // whose value is 3 prints "(3) Failed to connect to database.".
                        _Errors.Add(string.Format("({0}) Failed to connect to database.", ((int)result.Result).ToString()));
                    }
                    break;
                case ExternalProcResult.OperationResult.ProtocolError:
                    _Result = DeployResult.DbmsConnectionError;
                    result.Errors.ForEach((Error error) => _Errors.Add(string.Format("\t{0}(GAM{1}).", error.Message, error.Code)));
                    if (_Errors.Count == 0) // si no hay errores mostramos uno genérico.
                    {
                        _Errors.Add(string.Format("({0}) Unexpected error.", ((int)result.Result).ToString()));
                    }
                    break;
                case ExternalProcResult.OperationResult.InvalidCredentials:
                    _Result = DeployResult.DbmsCredentialError;
                    result.Errors.ForEach((Error error) => _Errors.Add(string.Format("\t{0}(GAM{1}).", error.Message, error.Code)));
                    if (_Errors.Count == 0) // si no hay errores mostramos uno genérico.
                    {
                        _Errors.Add(string.Format("({0}) Failed to login to database.", ((int)result.Result).ToString()));
                    }
                    break;
                case ExternalProcResult.OperationResult.DBNotFound:
                case ExternalProcResult.OperationResult.DbSettingsCheckError:
                // DbSettingsCheckOk is treated as a missing database here, unlike the import and
                // export paths, where it counts as success.
                case ExternalProcResult.OperationResult.DbSettingsCheckOk:                    
                    _Result = DeployResult.DbmsDBNotFound;
                    result.Errors.ForEach((Error error) => _Errors.Add(string.Format("\t{0}(GAM{1}).", error.Message, error.Code)));
                    if (_Errors.Count == 0) // si no hay errores mostramos uno genérico.
                    {
                        _Errors.Add(string.Format("({0}) The selected database was not found or it has not GAM schema.", ((int)result.Result).ToString()));
                    }
                    break;
                case ExternalProcResult.OperationResult.ExecutionError:
                    _Result = DeployResult.UnknownError;
                    result.Errors.ForEach((Error error) => _Errors.Add(string.Format("\t{0}(GAM{1}).", error.Message, error.Code)));
                    if (_Errors.Count == 0) // si no hay errores mostramos uno genérico.
                    {
                        _Errors.Add(string.Format("({0}) Unknown error occurred in external procedure.", ((int)result.Result).ToString()));
                    }
                    break;
                case ExternalProcResult.OperationResult.FatalError:
                    _Result = DeployResult.ExceptionOcurred;
                    result.Errors.ForEach((Error error) => _Errors.Add(string.Format("\t{0}(GAM{1}).", error.Message, error.Code)));
                    if (_Errors.Count == 0) // si no hay errores mostramos uno genérico.
                    {
                        _Errors.Add(string.Format("({0}) Uncaught exception thrown.", ((int)result.Result).ToString()));
                    }
                    break;
                case ExternalProcResult.OperationResult.ServerError:
                    _Result = DeployResult.DbmsFatalError;
                    result.Errors.ForEach((Error error) => _Errors.Add(string.Format("\t{0}(GAM{1}).", error.Message, error.Code)));
                    if (_Errors.Count == 0) // si no hay errores mostramos uno genérico.
                    {
                        _Errors.Add(string.Format("({0}) Unable to connect to server.", ((int)result.Result).ToString()));
                    }
                    break;
                case ExternalProcResult.OperationResult.Unknown:
                    _Result = DeployResult.UnknownError;
                    result.Errors.ForEach((Error error) => _Errors.Add(string.Format("\t{0}(GAM{1}).", error.Message, error.Code)));
                    if (_Errors.Count == 0) // si no hay errores mostramos uno genérico.
                    {
                        _Errors.Add(string.Format("({0}) Unknown error.", ((int)result.Result).ToString()));
                    }
                    break;
                default:
                    _Result = DeployResult.UnknownError;
                    result.Errors.ForEach((Error error) => _Errors.Add(string.Format("\t{0}(GAM{1}).", error.Message, error.Code)));
                    if (_Errors.Count == 0) // si no hay errores mostramos uno genérico.
                    {
                        _Errors.Add(string.Format("({0}) Unknown error.", ((int)result.Result).ToString()));
                    }
                    break;
            }

            if (_Result != DeployResult.Success)
            {
                // The line ends with ":" only when error lines follow.
                ConsoleWrapper.Console.WriteLine(string.Format("Could not generate connection file{0}", _Errors.Count == 0 ? "." : ":"));

                foreach (string error in _Errors)
                {
                    ConsoleWrapper.Console.WriteLine(error);
                }
            }
            else
            {
                ConsoleWrapper.Console.WriteLine("The connection file was generated correctly at " + GlobalConfiguration.Conf.ConnectionGamFilePath + ".");
            }

            ConsoleWrapper.Console.WriteLine(string.Format("{0}{1}{0}", SEPARATOR, "Update connection file ended"));

            return _Result;
        }


        /// <summary>
        /// Runs exactly the import path, and the flag is passed through unchanged.
        /// </summary>
        internal DeployResult RunRestartGamDb(bool _UsingXmlConfig)
        {
            return this.RunImport(_UsingXmlConfig);
        }

        /// <summary>
        /// Same as RunRestartGamDb: a plain import with the given flag.
        /// </summary>
        internal DeployResult RunUpdateSchema(bool _UsingXmlConfig)
        {            
            return this.RunImport(_UsingXmlConfig);
        }
        
        private void Service_StandardOutput(object sender, DataEventArgs data)
        {
            this.RaiseStandardOutputEvent(data.Data);
        }

        private void Service_ErrorOutput(object sender, DataEventArgs data)
        {
            // Any error text relayed from DeploymentServices marks the import as failed, even if
            // DeployPackage later returns true.
            _DeployResult = DeployResult.UnknownError;
            this.RaiseErrorOutputEvent(data.Data);
        }

        /// <summary>
        /// Builds parameters for an import without a package file: nothing is marked as exported
        /// and the GAM version is empty. RunImport then falls back to the program's built-in
        /// version when comparing.
        /// </summary>
        private PackageParameters CreateDefaultPackageParams()
        {
            PackageParameters _Params = new PackageParameters
            {
                PackageFileNotSpecified = true,
                ExportRepositoryConf = false,
                ExportAllRoles = false,
                ExportSecurityPolicies = false,
                ExportUsers = false,
                GamVersion = string.Empty,
                InDeployProcess = true
            };
            string _AssemblyPath = Assembly.GetEntryAssembly().Location;
            string path = Path.GetFullPath(_AssemblyPath);
            // Strips the executable's file name to get its folder, then appends
            // Resources\Platforms. For example, a location "D:\Tools\Deployer.exe" gives
            // "D:\Tools\Resources\Platforms" for all three directories. string.Replace removes
            // every occurrence of the file name in the path, not just the last.
            _Params.DeployTmpDir = _Params.ExportTmpDir = _Params.WorkingDir = Path.Combine(path.Replace(Path.GetFileName(_AssemblyPath), ""), @"Resources\Platforms");
            _Params.ReorgTables = false;
            _Params.CreateTables = false;
            // Set because the deploy temp directory here is the application's Resources\Platforms
            // folder rather than a scratch folder.
            _Params.DoNotDeleteDeployTmpDir = true;
            
            return _Params;
        }

        private void PackageService_StandardOutput(object sender, DataEventArgs data)
        {
            this.RaiseStandardOutputEvent(data.Data);
        }

        /// <summary>
        /// Unlike Service_ErrorOutput, export errors are only relayed and do not touch
        /// _DeployResult.
        /// </summary>
        private void PackageService_ErrorOutput(object sender, DataEventArgs data)
        {
            this.RaiseErrorOutputEvent(data.Data);
        }

        private void RaiseStandardOutputEvent(string data)
        {
            // Null when nothing is subscribed, in which case the message is discarded.
            if (StandardOutput != null)
            {
                StandardOutput(this, new DataEventArgs(data));
            }
        }

        private void RaiseErrorOutputEvent(string data)
        {
            if (ErrorOutput != null)
            {
                ErrorOutput(this, new DataEventArgs(data));
            }
        }
    }
}
