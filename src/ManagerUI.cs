/*
 * Drives a paged wizard and the background jobs that end it. A single lazily created instance
 * keeps a zero-based page index. Once GlobalConfiguration.Conf.DeployProcessType is set, it picks
 * one of four static arrays of page types for NextStep and PrevStep to walk. Those moves call
 * GamServices at some pages, skip pages by configuration flags and build each page by reflection.
 * GlobalConfiguration.Conf is shared with the pages and with two BackgroundWorkers, which copy it
 * into PackageParameters and run DeploymentServices or PackageServices while forwarding their
 * output. Initialize must reset the index to -1 before the first NextStep call, which chooses the
 * array.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using Jalnora.Gam.Common;
using Jalnora.Gam.Helpers;
using Jalnora.Gam.Implanter.BL.Services;
using Jalnora.Gam.Implanter.UI.Resources;
using Jalnora.Gam.Packager.BL.Services;

using Application = System.Windows.Forms.Application;

namespace Jalnora.Gam.Implanter.UI
{
    /// <summary>
    /// One instance, reached through Manager, owns the page index, the package parameters handed
    /// from validation and page moves to the deploy, the two workers and a role cache. Its members
    /// run on the UI thread, except the DoWork handlers and what they call.
    /// </summary>
    class ManagerUI
    {
        /// <summary>
        /// Index into _StepControlsOrder of the page now shown, or -1 while StepCero or nothing is
        /// shown. Each built page gets Step = index + 1, so index 0 is shown as page 1. Flow
        /// methods raise it, move it further to skip pages, and lower it again to redisplay a page
        /// when a check fails.
        /// </summary>
        private int _CurrentStep
        {
            get;
            set;
        }
        /// <summary>
        /// Parameters for the import or restart deploy. ValidatePackageFile fills it through its
        /// out argument. ImplanterNextStep creates defaults at index 1 when it is still null, and
        /// RestartGamDbNextStep creates or updates it before its last page. DeployWorker_DoWork
        /// completes it from GlobalConfiguration.Conf. Initialize does not reset it, so a value
        /// left by an earlier pass stays in place.
        /// </summary>
        private PackageParameters _PackageParameters;
        /// <summary>
        /// Runs DeployWorker_DoWork; BeginDeploy starts it only when it is idle.
        /// </summary>
        private BackgroundWorker _DeployWorker;
        /// <summary>
        /// Runs PackageWorker_DoWork; BeginPackage starts it only when it is idle.
        /// </summary>
        private BackgroundWorker _PackageWorker;
        /// <summary>
        /// Role tree cache for GetRolesByRepository, keyed by repository id, then by parent role
        /// id, giving that role's children. Only successful lookups are stored and nothing in this
        /// class removes entries, so a tree stays as first read for the life of the instance.
        /// </summary>
        private Dictionary<string, Dictionary<long, List<TreeRoleNode>>> _CacheRolesChildrenByRepository;

        /// <summary>
        /// Private, so Manager is the only way to get an instance. The worker handlers are wired
        /// here once; because the instance is reused, they are not attached a second time.
        /// </summary>
        private ManagerUI()
        {
            _CacheRolesChildrenByRepository = new Dictionary<string, Dictionary<long, List<TreeRoleNode>>>();
            _CurrentStep = -1;

            _DeployWorker = new BackgroundWorker();
            _DeployWorker.DoWork += new DoWorkEventHandler(DeployWorker_DoWork);
            _DeployWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(DeployWorker_RunWorkerCompleted);
            _PackageWorker = new BackgroundWorker();
            _PackageWorker.DoWork += new DoWorkEventHandler(PackageWorker_DoWork);
            _PackageWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(PackageWorker_RunWorkerCompleted);
        }
        /// <summary>
        /// Backing field for Manager, null until the first access.
        /// </summary>
        private static ManagerUI _Manager;
        public static ManagerUI Manager
        {
            [global::System.Diagnostics.DebuggerStepThrough]
            get
            {
                // The first access creates the instance and every later access returns the same
                // one. The page index, package parameters and role cache therefore carry over from
                // one ShowDeployWindow call to the next.
                if (_Manager != null)
                {
                    return _Manager;
                }
                return _Manager = new ManagerUI();
            }
        }
        /// <summary>
        /// Raised from DeployWorker_RunWorkerCompleted. When DeployWorker_DoWork threw it carries
        /// Success false and the exception message; otherwise it carries Success true and the
        /// elapsed time.
        /// </summary>
        public event DeploymentCompletedEventHandler DeploymentCompleted;
        /// <summary>
        /// Raised from PackageWorker_RunWorkerCompleted in the same way, and on success it also
        /// carries the export file path.
        /// </summary>
        public event PackageCompletedEventHandler PackageCompleted;
        /// <summary>
        /// Raised synchronously by BeginDeploy just before the worker starts, and only when the
        /// worker was idle.
        /// </summary>
        public event EventHandler DeploymentStarted;
        /// <summary>
        /// Carries text forwarded from the services while a worker runs, plus the connection-file
        /// progress lines written by DeployWorker_DoWork. Handlers for those lines run on the
        /// worker thread, not the UI thread.
        /// </summary>
        public event OutputHandler StandardOutput;
        /// <summary>
        /// Carries service error text and, from the completion handlers, the message of an
        /// exception thrown by a worker.
        /// </summary>
        public event OutputHandler ErrorOutput;

        public bool EventHandlersAttached
        {
            get;
            set;
        }
        /// <summary>
        /// Read-only view of the page index for callers; only the flow methods and Initialize
        /// change it.
        /// </summary>
        public int CurrentStep
        {
            get
            {
                return _CurrentStep;
            }
        }
        /// <summary>
        /// Static and assigned only when NextStep leaves -1. It is null before that, and after
        /// Initialize it keeps the last flow's array until the next selection.
        /// </summary>
        private static Type[] _StepControlsOrder = null;
        /// <summary>
        /// Import flow, indexes 0 to 9. ImplanterNextStep and ImplanterPrevStep test these numbers
        /// directly: 2 is PackagerStepOne, 3 and 4 are the repository creation pages, 5 is
        /// ImplanterStepThree and 7 is ImplanterStepFive. Reordering this array requires changing
        /// those tests.
        /// </summary>
        private static Type[] _ImportStepControlsOrder = new Type[] {
                typeof(UI.StepControls.ImplanterStepOne),
                typeof(UI.StepControls.ImplanterStepTwo),
                typeof(UI.StepControls.PackagerStepOne),
                typeof(UI.StepControls.ImplanterRepositoryCreationConf),
                typeof(UI.StepControls.ImplanterNewRepoSettings),
                typeof(UI.StepControls.ImplanterStepThree),
                typeof(UI.StepControls.ImplanterStepFour),
                typeof(UI.StepControls.ImplanterStepFive),
                typeof(UI.StepControls.ImplanterStepSix),
                typeof(UI.StepControls.ImplanterStepSeven)};
        /// <summary>
        /// Export flow, indexes 0 to 8. PackagerNextStep checks the database at 1 and loads
        /// repositories at 2. Index 5, PackagerChoosePlatforms, is stepped over in both directions,
        /// and index 4 is skipped forward for a full export.
        /// </summary>
        private static Type[] _ExportStepControlsOrder = new Type[] {
                typeof(UI.StepControls.ImplanterStepTwo),
                typeof(UI.StepControls.PackagerStepOne),
                typeof(UI.StepControls.PackagerStepTwo),
                typeof(UI.StepControls.PackagerStepThree),
                typeof(UI.StepControls.PackagerStepFour),
                typeof(UI.StepControls.PackagerChoosePlatforms),
                typeof(UI.StepControls.PackagerStepFive),
                typeof(UI.StepControls.PackagerStepSix),
                typeof(UI.StepControls.PackagerStepSeven)
            };
        /// <summary>
        /// Connection-file flow, indexes 0 to 3. GenerateFileNextStep checks the database at 1 and
        /// loads the repository connections at 2.
        /// </summary>
        private static Type[] _GenerateConnectionFileStepControlsOrder = new Type[] {
                typeof(UI.StepControls.ImplanterStepTwo),
                typeof(UI.StepControls.PackagerStepOne),
                typeof(UI.StepControls.GenerateConnectionFileStepOne),
                typeof(UI.StepControls.GenerateConnectionFileStepTwo)
            };
        /// <summary>
        /// Restart flow, indexes 0 to 2. The database check runs on reaching 1; the credential
        /// check and the delete confirmation run on reaching 2.
        /// </summary>
        private static Type[] _RestartGamDbStepControlsOrder = new Type[] {
                typeof(UI.StepControls.ImplanterStepTwo),
                typeof(UI.StepControls.PackagerStepOne),
                typeof(UI.StepControls.ImplanterStepSeven)
            };

        /// <summary>
        /// Muestra la primera página del flujo
        /// </summary>
        public void ShowDeployWindow()
        {
            // Resets the page index and the shared configuration before the modal window opens.
            // The using block disposes the window once ShowDialog returns.
            Initialize();
            using (MainWindow window = new MainWindow())
            {
                window.ShowDialog();
            }
        }
        /// <summary>
        /// Obtiene la página posterior del flujo (Implantador o Empaquetador)
        /// </summary>
        /// <returns></returns>
        public UI.StepControls.IStepControl NextStep()
        {
            UI.StepControls.IStepControl stepControl = null;
            // While no process type is chosen, the index stays at -1 and StepCero is returned. SQL
            // Server is set as the DBMS every time this page is offered from -1.
            if (_CurrentStep == -1 && GlobalConfiguration.Conf.DeployProcessType == DeployProcessTypes.Undefined)
            {
                GlobalConfiguration.Conf.DbmsType = DbmsTypes.SQL_SERVER;
                stepControl = new UI.StepControls.StepCero();
            }
            else
            {
                // The flow array is picked only when leaving -1, so later calls keep walking the
                // same array. A process type not listed here leaves the previous array in place.
                if (_CurrentStep == -1)
                {
                    switch (GlobalConfiguration.Conf.DeployProcessType)
                    {
                        case DeployProcessTypes.Export:
                            _StepControlsOrder = _ExportStepControlsOrder;
                            break;
                        case DeployProcessTypes.Import:
                            _StepControlsOrder = _ImportStepControlsOrder;
                            break;
                        case DeployProcessTypes.GenerateConnectionGamFile:
                            _StepControlsOrder = _GenerateConnectionFileStepControlsOrder;
                            break;
                        case DeployProcessTypes.RestartGamDb:
                            _StepControlsOrder = _RestartGamDbStepControlsOrder;
                            break;
                    }
                }
                // Undefined with an index other than -1 matches no case, and null is returned.
                switch (GlobalConfiguration.Conf.DeployProcessType)
                {
                    case DeployProcessTypes.Export:
                        stepControl = PackagerNextStep();
                        break;
                    case DeployProcessTypes.Import:
                        stepControl = ImplanterNextStep();
                        break;
                    case DeployProcessTypes.GenerateConnectionGamFile:
                        stepControl = GenerateFileNextStep();
                        break;
                    case DeployProcessTypes.RestartGamDb:
                        stepControl = RestartGamDbNextStep();
                        break;
                }
            }
            return stepControl;
        }
        /// <summary>
        /// Obtiene la página anterior del flujo (Implantador o Empaquetador)
        /// </summary>
        /// <returns></returns>
        public UI.StepControls.IStepControl PrevStep()
        {
            UI.StepControls.IStepControl stepControl = null;

            // At index 0 the flow is left: the index drops to -1, the process type is reset to
            // Undefined and StepCero is returned, because the switch below then matches no case.
            if (_CurrentStep == 0)
            {
                _CurrentStep--;
                stepControl = new UI.StepControls.StepCero();
                GlobalConfiguration.Conf.DeployProcessType = DeployProcessTypes.Undefined;
            }
            // Flow helpers return null when they cannot move back, for example ImplanterPrevStep
            // when its skips bring the index below 0. The final ?? turns that into StepCero while
            // the process type stays set. The next NextStep call at -1 then selects the same flow
            // array again.
            switch (GlobalConfiguration.Conf.DeployProcessType)
            {
                case DeployProcessTypes.Export:
                    stepControl = PackagerPrevStep();
                    break;
                case DeployProcessTypes.Import:
                    stepControl = ImplanterPrevStep();
                    break;
                case DeployProcessTypes.GenerateConnectionGamFile:
                    stepControl = GenerateFilePrevStep();
                    break;
                case DeployProcessTypes.RestartGamDb:
                    stepControl = RestartGamDbPrevStep();
                    break;

            }
            return stepControl ?? new UI.StepControls.StepCero();
        }
        /// <summary>
        /// Inicia el proceso de importacion
        /// </summary>
        public void BeginDeploy()
        {
            // A second call while a deploy runs is ignored, and DeploymentStarted fires only for a
            // run that actually starts.
            if (!_DeployWorker.IsBusy)
            {
                if (DeploymentStarted != null)
                {
                    DeploymentStarted(this, new EventArgs());
                }
                _DeployWorker.RunWorkerAsync();
            }
        }
        public void BeginPackage()
        {
            // Ignored while a package job runs; no start event is raised for packaging.
            if (!_PackageWorker.IsBusy)
            {
                _PackageWorker.RunWorkerAsync();
            }
        }
        public void CancelDeploy()
        {
        }
        public void Initialize()
        {
            // Only the index and GlobalConfiguration.Conf are reset. _PackageParameters, the
            // static flow array and the role cache keep their values, and NextStep reselects the
            // array at -1.
            _CurrentStep = -1;
            GlobalConfiguration.Conf.Initialize();
        }
        /// <summary>
        /// Valida el paquete a ser importado y establece la configuracion necesaria para
        /// cambiar el comportamiento de los pasos
        /// </summary>
        /// <param name="packageFilePath"></param>
        /// <returns></returns>
        public bool ValidatePackageFile(string packageFilePath)
        {
            // The out argument replaces _PackageParameters whatever the result. After a failed
            // validation it holds what the service assigned, and ImplanterNextStep builds defaults
            // at index 1 only if that is null.
            bool result = DeploymentServices.Service.ValidatePackageFile(packageFilePath, out _PackageParameters);
            if (result)
            {
                // On success the parameters go to GamServices, and their export flags, DBMS and
                // language are copied into the configuration. Both the Export* and the CanDeploy*
                // flags mirror what the package was exported with.
                GamServices.Service.SetPackageParameters(_PackageParameters);
                GlobalConfiguration.Conf.CanDeployRepositoryConf = _PackageParameters.ExportRepositoryConf;
                GlobalConfiguration.Conf.ExportAllRoles = _PackageParameters.ExportAllRoles;
                GlobalConfiguration.Conf.ExportSecurityPolicies = _PackageParameters.ExportSecurityPolicies;
                GlobalConfiguration.Conf.CanDeployUsers = _PackageParameters.ExportUsers;
                GlobalConfiguration.Conf.DbmsType = _PackageParameters.KBEnvironmentDbms;
                GlobalConfiguration.Conf.LangCode = _PackageParameters.KBEnvironmentLanguage;

                GlobalConfiguration.Conf.CanDeployRepositoryConf = _PackageParameters.ExportRepositoryConf;
                GlobalConfiguration.Conf.CanDeployRoles = _PackageParameters.ExportAllRoles;
                GlobalConfiguration.Conf.CanDeploySecPolicies = _PackageParameters.ExportSecurityPolicies;
                GlobalConfiguration.Conf.CanDeployUsers = _PackageParameters.ExportUsers;

                // Marks the parameters as part of a deploy and registers each exported application
                // in the configuration by name, description and Guid.
                _PackageParameters.InDeployProcess = true;
                foreach (Jalnora.Gam.Common.Application application in _PackageParameters.ExportedApplications)
                {
                    GlobalConfiguration.Conf.AddApp(application.Name, application.Description, application.Guid, false, false);
                }
            }
            return result;
        }
        /// <summary>
        /// Obtiene las aplicaciones pertenecientes a un repositorio
        /// </summary>
        /// <param name="repositoryId"></param>
        /// <returns></returns>
        public List<Jalnora.Gam.Common.Application> GetAppsByRepository(string repositoryId)
        {
            // Builds one-off parameters that point every working directory at the executable's
            // folder and use the configured admin credentials, then asks GamServices for the
            // repository's applications. Example: an entry assembly at C:\Tools\Manager.exe gives
            // C:\Tools\, with its trailing separator. The out result is not read here.
            ExternalProcResult result;
            PackageParameters parameters = new PackageParameters();
            string exeName = System.Reflection.Assembly.GetEntryAssembly().Location;
            string entryPath = System.IO.Path.GetFullPath(exeName);
            entryPath = entryPath.Replace(System.IO.Path.GetFileName(exeName), "");
            parameters.WorkingDir = parameters.DeployTmpDir = parameters.ExportTmpDir = entryPath;
            parameters.OverwriteConfig = true;
            parameters.ImpactDbms = GlobalConfiguration.Conf.DbmsType;
            parameters.InDeployProcess = false;
            parameters.AdminUserName = GlobalConfiguration.Conf.GamAdminName;
            parameters.AdminUserPass = GlobalConfiguration.Conf.GamAdminPass;
            return GamServices.Service.GetAppsByRepository(repositoryId, GlobalConfiguration.Conf.CreateDbConnectionsConfigs(), parameters, out result);
        }
        public List<DbmsTypes> GetAvailableDbms()
        {
            // Only the working directories are set, to the executable's folder, where the service
            // looks for the available DBMS list.
            PackageParameters parameters = new PackageParameters();

            string exeName = System.Reflection.Assembly.GetEntryAssembly().Location;
            string entryPath = System.IO.Path.GetFullPath(exeName);
            entryPath = entryPath.Replace(System.IO.Path.GetFileName(exeName), "");
            parameters.WorkingDir = parameters.DeployTmpDir = parameters.ExportTmpDir = entryPath;

            return PackageServices.Service.GetAvailablesDbmsFromDir(parameters, true);
        }
        /// <summary>
        /// Genera el connection file a partir de los parametros proporcionados por el usuario
        /// </summary>
        internal WWConnectionFileOutput GenerateConnectionFile()
        {   
            // Reads everything from GlobalConfiguration.Conf: admin credentials, DBMS, output path
            // and filters. Callers such as DeployWorker_DoWork must therefore set
            // ConnectionGamFilePath and ConnectionGamFileFilters there first.
            PackageParameters parms = new PackageParameters();
            string exeName = System.Reflection.Assembly.GetEntryAssembly().Location;
            string entryPath = System.IO.Path.GetFullPath(exeName);
            entryPath = entryPath.Replace(System.IO.Path.GetFileName(exeName), "");
            parms.WorkingDir = parms.DeployTmpDir = parms.ExportTmpDir = entryPath;
            parms.OverwriteConfig = true;
            parms.ImpactDbms = GlobalConfiguration.Conf.DbmsType;
            parms.InDeployProcess = false;
            parms.AdminUserName = GlobalConfiguration.Conf.GamAdminName;
            parms.AdminUserPass = GlobalConfiguration.Conf.GamAdminPass;


            parms.ConnectionGamFilePath = GlobalConfiguration.Conf.ConnectionGamFilePath;
            ExternalProcResult result;
            WWConnectionFileOutput output = Jalnora.Gam.Implanter.BL.Services.GamServices.Service.UpdateConnectionFile(GlobalConfiguration.Conf.CreateDbConnectionsConfigs(), parms, GlobalConfiguration.Conf.ConnectionGamFileFilters, out result);

            // Failures are shown in message boxes and the output is returned in every case, so the
            // caller decides by output.Status.Code. When the caller is DeployWorker_DoWork, these
            // boxes are shown from the worker thread.
            switch (result.Result)
            {
                case ExternalProcResult.OperationResult.Success:
                    // A process that ran but reported errors lists each one as its message and
                    // code, one per line. For example, message Bad with code 12 appears as Bad
                    // (GAM12).
                    if (output.Status.Code != 0)
                    {                        
                        string infoMsg = string.Empty;
                        output.Status.Errors.ForEach(e => infoMsg += string.Format("{0} (GAM{1})\n", e.Message, e.Code));
                        MessageBox.Show(infoMsg, Resources.Strings.GENERIC_ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    break;
                case ExternalProcResult.OperationResult.InvalidDbms:
                    {
                        MessageBox.Show(Resources.Strings.INVALID_DB_ERROR, Resources.Strings.GENERIC_ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    break;
                // Process-level validation errors come from result.Errors, in the same format.
                case ExternalProcResult.OperationResult.ValidationErrors:
                    {
                        StringBuilder msg = new StringBuilder();
                        result.Errors.ForEach(e => msg.Append(string.Format("{0} (GAM{1})\n", e.Message, e.Code)));
                        MessageBox.Show(msg.ToString(), Resources.Strings.GENERIC_ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    break;
                default:
                    MessageBox.Show(Resources.Strings.FATAL_ERROR_MSG, Resources.Strings.GENERIC_ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
            }
            return output;
        }        

        #region Flow Methods
        /// <summary>
        /// Advances the import flow by one or more pages. Each block below tests the index reached
        /// so far, in rising order, so one call can skip several pages; a failed check lowers the
        /// index again to redisplay a page. Example with a package file, an existing database of
        /// the same version and the Update choice, leaving index 3: the index moves to 4, is
        /// skipped to 5 and, without reorganisation, to 6, which shows ImplanterStepFour.
        /// </summary>
        private UI.StepControls.IStepControl ImplanterNextStep()
        {
            _CurrentStep++;
            // With JustTryUpdateGamSchema, ImplanterStepOne at index 0 is never shown.
            if (_CurrentStep == 0 && GlobalConfiguration.Conf.JustTryUpdateGamSchema)
            {
                _CurrentStep++;
            }
            // Without a validated package, defaults are created for a deploy that carries no
            // package: nothing is exported, the version is empty, and DoNotDeleteDeployTmpDir is
            // set. The temporary and working directories are the Resources\Platforms folder next
            // to the executable; for example, C:\Tools\ gives C:\Tools\Resources\Platforms.
            if (_CurrentStep == 1 && _PackageParameters == null)
            {
                _PackageParameters = new PackageParameters();
                _PackageParameters.PackageFileNotSpecified = true;
                _PackageParameters.ExportRepositoryConf = false;
                _PackageParameters.ExportAllRoles = false;
                _PackageParameters.ExportSecurityPolicies = false;
                _PackageParameters.ExportUsers = false;
                _PackageParameters.GamVersion = String.Empty;
                _PackageParameters.InDeployProcess = true;
                string exeName = System.Reflection.Assembly.GetEntryAssembly().Location;
                string entryPath = System.IO.Path.GetFullPath(exeName);
                entryPath = entryPath.Replace(System.IO.Path.GetFileName(exeName), "");
                _PackageParameters.DeployTmpDir = _PackageParameters.WorkingDir = System.IO.Path.Combine(entryPath, "Resources\\Platforms");
                _PackageParameters.ReorgTables = false;
                _PackageParameters.CreateTables = false;
                _PackageParameters.DoNotDeleteDeployTmpDir = true;
            }

            // Reaching index 2 checks the database with the chosen DBMS. The version to compare
            // against is the program's GENERATED_FOR_GAM_VERSION when no package file is set,
            // otherwise the package's GamVersion.
            if (_CurrentStep == 2)
            {
                _PackageParameters.ImpactDbms = GlobalConfiguration.Conf.DbmsType;
                bool existGamDB;
                string gamDbVersion;
                List<DBConnectionConfig> dbConnections = GlobalConfiguration.Conf.CreateDbConnectionsConfigs();
                ExternalProcResult result = GamServices.Service.CheckGamVersion(dbConnections, _PackageParameters,
                    out existGamDB, out gamDbVersion);

                string currentPackageGamVersion = string.IsNullOrEmpty(GlobalConfiguration.Conf.PackageFilePath) ? Program.GENERATED_FOR_GAM_VERSION : _PackageParameters.GamVersion;

                // A missing database is treated like success here: the import flow creates it, so
                // existGamDB decides whether to create tables.
                switch (result.Result)
                {
                    case ExternalProcResult.OperationResult.Success:
                    case ExternalProcResult.OperationResult.ConnectionAlreadyExists:
                    case ExternalProcResult.OperationResult.ConnectionNotFound:
                    case ExternalProcResult.OperationResult.ConnectionNotCreated:

                        // Tables are reorganised only for an existing database whose version
                        // differs, and created only when there is none. A missing database leaves
                        // CurrentGamVersion empty, which makes the block below skip index 2.
                        // Example: database version A against package version B sets reorganise
                        // true and create false.
                        if (existGamDB && gamDbVersion != currentPackageGamVersion)
                        {
                            GlobalConfiguration.Conf.MustReorgGamTables = true;
                        }
                        else
                        {
                            GlobalConfiguration.Conf.MustReorgGamTables = false;
                        }
                        GlobalConfiguration.Conf.MustCreateGamTables = !existGamDB;
                        GlobalConfiguration.Conf.CurrentGamVersion = gamDbVersion ?? String.Empty;                       

                    break;
                    case ExternalProcResult.OperationResult.ValidationError:
                        MessageBox.Show(Resources.Strings.CRED_ERROR_MSG, Resources.Strings.GENERIC_ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        // Credential, server and settings failures roll the step back so NextStep reshows
                        // the same page; the default case exits the application instead.
                        _CurrentStep--;
                        break;
                    case ExternalProcResult.OperationResult.ServerError:
                        MessageBox.Show(Resources.Strings.SERVER_ERROR_MSG, Resources.Strings.GENERIC_ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        _CurrentStep--;
                        break;
                    case ExternalProcResult.OperationResult.InvalidDbms:
                    case ExternalProcResult.OperationResult.InvalidConnectionString:
                        MessageBox.Show(Resources.Strings.INVALID_DB_ERROR, Resources.Strings.GENERIC_ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        _CurrentStep--;
                        break;
                    // Application.Exit returns to this method, so the page at the current index is
                    // still built and returned after the exit is requested.
                    default:
                        MessageBox.Show(Resources.Strings.FATAL_ERROR_MSG, Resources.Strings.GENERIC_ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        Application.Exit();
                        break;                        
                }
                //Limpio cache para que lea posteriormente
                GlobalConfiguration.Conf.RepositoriesInDB.Clear();                
            }
            // With no GAM version in the database, index 2 is skipped and the master repository's
            // default admin name and password are used. Example: a new database gives existGamDB
            // false and an empty version, and the flow moves from 2 to 3.
            if (_CurrentStep == 2 && String.IsNullOrEmpty(GlobalConfiguration.Conf.CurrentGamVersion))
            {
                _CurrentStep++;
                GlobalConfiguration.Conf.GamAdminName = Constants.MASTER_REPOSITORY_DEF_ADMIN_NAME;
                GlobalConfiguration.Conf.GamAdminPass = Constants.MASTER_REPOSITORY_DEF_ADMIN_PASS;
            }
            // Without a package file, the repository creation pages 3 and 4 are skipped. This test
            // runs before the block below, so repositories are only read when a package file is
            // set.
            if (_CurrentStep == 3 && String.IsNullOrEmpty(GlobalConfiguration.Conf.PackageFilePath))
            {
                _CurrentStep = 5;
            }
            // With a package file and an existing database, repositories are read with the admin
            // credentials entered on the page at index 2 and stored in RepositoriesInDB.
            if (_CurrentStep == 3 && !String.IsNullOrEmpty(GlobalConfiguration.Conf.CurrentGamVersion))
            {                
                _PackageParameters.AdminUserName = GlobalConfiguration.Conf.GamAdminName;
                _PackageParameters.AdminUserPass = GlobalConfiguration.Conf.GamAdminPass;

                // Cleared before filling, so a reshown page does not accumulate repositories from
                // earlier attempts.
                GlobalConfiguration.Conf.RepositoriesInDB.Clear();

                ExternalProcResult result;
                GlobalConfiguration.Conf.RepositoriesInDB.AddRange(GamServices.Service.GetRepositories(GlobalConfiguration.Conf.CreateDbConnectionsConfigs(),
                    _PackageParameters, out result));
                // On failure the message is chosen by the result, and a result not listed leaves
                // it empty. OperationNotExecuted also requests exit. Every failure drops back to
                // index 2 so that page is shown again.
                if(result.Result != ExternalProcResult.OperationResult.Success)
                {
                    string msg = String.Empty;
                    switch(result.Result)
                    {
                        case ExternalProcResult.OperationResult.OperationNotExecuted:
                            msg = Resources.Strings.FATAL_ERROR_MSG;
                            break;
                        case ExternalProcResult.OperationResult.ServerError:
                            msg = Resources.Strings.SERVER_ERROR_MSG;
                            break;
                        case ExternalProcResult.OperationResult.ValidationErrors:
                            {
                                StringBuilder msgBuilder = new StringBuilder();
                                result.Errors.ForEach(e => msgBuilder.Append(String.Format("{0}(GAM{1})\n", e.Message, e.Code)));
                                msg = msgBuilder.ToString();
                            }
                            break;
                        case ExternalProcResult.OperationResult.ValidationError:
                            msg = Resources.Strings.CRED_ERROR_MSG;
                            break;
                    }
                    MessageBox.Show(msg, Resources.Strings.GENERIC_ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                    if (result.Result == ExternalProcResult.OperationResult.OperationNotExecuted)
                    {
                        Application.Exit();
                    }
                    _CurrentStep--;
                }
                
            }
            // ImplanterNewRepoSettings is shown only when a new repository is built from exported
            // data. For any other choice it is skipped and its settings are cleared, so
            // DeployWorker_DoWork passes a null NewRepoConf. With no creation configuration at
            // all, the page is shown.
            if (_CurrentStep == 4 && GlobalConfiguration.Conf.RepositoryCreationConf != null && GlobalConfiguration.Conf.RepositoryCreationConf.CreationConf != RepositoryCreationConfiguration.Conf.CreateNewWithExportedData)
            {
                _CurrentStep++;
                GlobalConfiguration.Conf.RepositoryCreationConf.RepoSettings = null;
            }
            // Without table reorganisation, ImplanterStepThree is skipped. The index goes to 8
            // when there is no package file, passing over the import option pages, and to 6
            // otherwise.
            if(_CurrentStep == 5 && !GlobalConfiguration.Conf.MustReorgGamTables)
            {
                if (String.IsNullOrEmpty(GlobalConfiguration.Conf.PackageFilePath))
                {
                    _CurrentStep = 8;
                }
                else
                {
                    _CurrentStep++;
                }
            }
            // When only the schema is updated, ImplanterStepFour is skipped too.
            if (_CurrentStep == 6 && GlobalConfiguration.Conf.JustTryUpdateGamSchema)
            {
                _CurrentStep++;
            }
            // Import flags are fixed on reaching ImplanterStepFive. A full import turns them all
            // on and skips to 8. Otherwise they follow the repository creation choice (all off
            // without one), and ImportAuthenticationTypes keeps its earlier value.
            if (_CurrentStep == 7)
            {
                if (GlobalConfiguration.Conf.ImportType == GlobalConfiguration.ImportTypes.Full)
                {
                    GlobalConfiguration.Conf.ImportAuthenticationTypes = true;
                    GlobalConfiguration.Conf.ImportRepoConnections = true;
                    GlobalConfiguration.Conf.ImportRepoSettings = true;
                    GlobalConfiguration.Conf.ImportRoles = true;
                    GlobalConfiguration.Conf.ImportSecurityPolicies = true;
                    GlobalConfiguration.Conf.ImportUsers = true;
                    _CurrentStep++;
                }
                else
                {
                    if(GlobalConfiguration.Conf.RepositoryCreationConf != null)
                    {
                        switch(GlobalConfiguration.Conf.RepositoryCreationConf.CreationConf)
                        {
                            // Exported data: everything except the repository connections.
                            case RepositoryCreationConfiguration.Conf.CreateNewWithExportedData:
                                
                                GlobalConfiguration.Conf.ImportRepoConnections = false;
                                GlobalConfiguration.Conf.ImportRepoSettings = true;
                                GlobalConfiguration.Conf.ImportRoles = true;
                                GlobalConfiguration.Conf.ImportSecurityPolicies = true;
                                GlobalConfiguration.Conf.ImportUsers = true;
                                break;
                            // New data: roles, policies and users, but not the repository
                            // settings.
                            case RepositoryCreationConfiguration.Conf.CreateNewWithNewData:
                                
                                GlobalConfiguration.Conf.ImportRepoConnections = false;
                                GlobalConfiguration.Conf.ImportRepoSettings = false;
                                GlobalConfiguration.Conf.ImportRoles = true;
                                GlobalConfiguration.Conf.ImportSecurityPolicies = true;
                                GlobalConfiguration.Conf.ImportUsers = true;
                                
                                break;
                            // Update: none of the repository parts are imported.
                            case RepositoryCreationConfiguration.Conf.Update:
                                
                                GlobalConfiguration.Conf.ImportRepoConnections = false;
                                GlobalConfiguration.Conf.ImportRepoSettings = false;
                                GlobalConfiguration.Conf.ImportRoles = false;
                                GlobalConfiguration.Conf.ImportSecurityPolicies = false;
                                GlobalConfiguration.Conf.ImportUsers = false;
                                
                                break;
                        }
                    }
                    else
                    {
                        GlobalConfiguration.Conf.ImportRepoConnections = false;
                        GlobalConfiguration.Conf.ImportRepoSettings = false;
                        GlobalConfiguration.Conf.ImportRoles = false;
                        GlobalConfiguration.Conf.ImportSecurityPolicies = false;
                        GlobalConfiguration.Conf.ImportUsers = false;
                    }
                    
                    // Applications are marked only in this non-full branch, each to import
                    // permissions and update; the full branch leaves their flags as they are.
                    foreach(GlobalConfiguration.App app in GlobalConfiguration.Conf.Applications)
                    {
                        app.ImportPermissions = true;
                        app.UpdateApplication = true;
                    }

                }
                
            }

            // Builds the page for the final index with its parameterless constructor; Step is the
            // one-based number shown. Index 9 is the last entry, so callers must not advance past
            // it.
            UI.StepControls.IStepControl step = (UI.StepControls.IStepControl)_StepControlsOrder[_CurrentStep].GetConstructor(new Type[] { }).Invoke(new object[] { });
            step.Step = _CurrentStep + 1;
            return step;
        }
        /// <summary>
        /// Advances the export flow. At the last index it returns null without moving. The checks
        /// at indexes 1 and 2 can lower the index to reshow the previous page.
        /// </summary>
        private UI.StepControls.IStepControl PackagerNextStep()
        {
            UI.StepControls.IStepControl step = null;
            if (_CurrentStep < _StepControlsOrder.Length - 1)
            {
                _CurrentStep++;
                // Reaching index 1 checks the database without admin credentials. A database with
                // no GAM version is rejected and the index drops back. The version found becomes
                // CurrentGamVersion, which PackageWorker_DoWork later writes into the package as
                // GamVersion.
                if (_CurrentStep == 1)
                {
                    PackageParameters parms = new PackageParameters();
                    string entryName = System.Reflection.Assembly.GetEntryAssembly().Location;
                    string entryPath = System.IO.Path.GetFullPath(entryName);
                    parms.WorkingDir = parms.DeployTmpDir = parms.ExportTmpDir = entryPath.Replace(System.IO.Path.GetFileName(entryName), "");
                    parms.OverwriteConfig = true;
                    parms.ImpactDbms = GlobalConfiguration.Conf.DbmsType;
                    parms.InDeployProcess = false;
                    
                    bool error = false;
                    bool existGamDb;
                    string gamDbVersion;
                    List<DBConnectionConfig> dbConnections = GlobalConfiguration.Conf.CreateDbConnectionsConfigs();
                    ExternalProcResult result = GamServices.Service.CheckGamVersion(dbConnections, parms, out existGamDb, out gamDbVersion);
                    switch (result.Result)
                    {
                        case ExternalProcResult.OperationResult.Success:
                            if (String.IsNullOrEmpty(gamDbVersion))
                            {
                                MessageBox.Show(Resources.Strings.EMPTY_DB_ERROR, Resources.Strings.GENERIC_ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                _CurrentStep--;
                            }
                            else
                            {
                                GlobalConfiguration.Conf.CurrentGamVersion = gamDbVersion;
                            }
                            break;
                        case ExternalProcResult.OperationResult.ConnectionAlreadyExists:
                        case ExternalProcResult.OperationResult.InvalidDbms:
                            MessageBox.Show(Resources.Strings.INVALID_DB_ERROR, Resources.Strings.GENERIC_ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            _CurrentStep--;
                            break;                            
                        // The message uses the first entry of result.Errors, so this outcome needs
                        // at least one error; First throws on an empty list.
                        case ExternalProcResult.OperationResult.InvalidConnectionString:
                            MessageBox.Show(String.Format(Resources.Strings.INVALID_CONN_STRING, result.Errors.First().Message), Resources.Strings.GENERIC_ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            _CurrentStep--;
                            break;
                        case ExternalProcResult.OperationResult.ValidationError:
                            MessageBox.Show(Resources.Strings.CRED_ERROR_MSG, Resources.Strings.GENERIC_ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);                            
                            _CurrentStep--;
                            break;
                        // ConnectionNotFound shows its message but keeps the new index, so the
                        // next page is still built.
                        case ExternalProcResult.OperationResult.ConnectionNotFound:
                            MessageBox.Show(Resources.Strings.DB_NOT_FOUND_ERROR_MSG, Resources.Strings.GENERIC_ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            break;
                        case ExternalProcResult.OperationResult.ServerError:
                            MessageBox.Show(Resources.Strings.SERVER_ERROR_MSG, Resources.Strings.GENERIC_ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            _CurrentStep--;
                            break;
                        case ExternalProcResult.OperationResult.ConnectionNotCreated:
                            MessageBox.Show(Resources.Strings.INVALID_DB_ERROR, Resources.Strings.GENERIC_ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            _CurrentStep--;
                            break;
                        // Any other outcome sets error, so Application.Exit is requested after the
                        // switch; the page is still built below.
                        default:
                            MessageBox.Show(Resources.Strings.FATAL_ERROR_MSG, Resources.Strings.GENERIC_ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            error = true;
                            break;
                    }
                    if (error)
                    {
                        Application.Exit();
                    }
                }
                // While RepositoriesEstablished is false, reaching index 2 loads the repositories
                // with the admin credentials. An empty or null list counts as a failure and drops
                // back to 1.
                if (_CurrentStep == 2 && !GlobalConfiguration.Conf.RepositoriesEstablished)
                {
                    PackageParameters parms = new PackageParameters();
                    string entryName = System.Reflection.Assembly.GetEntryAssembly().Location;
                    string entryPath = System.IO.Path.GetFullPath(entryName);
                    parms.WorkingDir = parms.DeployTmpDir = parms.ExportTmpDir = entryPath.Replace(System.IO.Path.GetFileName(entryName), "");
                    parms.OverwriteConfig = true;
                    parms.ImpactDbms = GlobalConfiguration.Conf.DbmsType;
                    parms.InDeployProcess = false;
                    parms.AdminUserName = GlobalConfiguration.Conf.GamAdminName;
                    parms.AdminUserPass = GlobalConfiguration.Conf.GamAdminPass;


                    ExternalProcResult result;
                    List<Repository> repositories = GamServices.Service.GetRepositories(GlobalConfiguration.Conf.CreateDbConnectionsConfigs(), parms, out result);

                    switch (result.Result)
                    {
                        case ExternalProcResult.OperationResult.Success:
                            if (repositories == null || repositories.Count == 0)
                            {
                                MessageBox.Show(Resources.Strings.NO_REPO_FOUND, Resources.Strings.GENERIC_ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                _CurrentStep--;
                            }
                            else
                            {
                                // A copy replaces the list, so later changes to the service's list
                                // do not reach the configuration.
                                GlobalConfiguration.Conf.RepositoriesInDB = new List<Repository>(repositories);
                            }
                            break;
                        case ExternalProcResult.OperationResult.InvalidDbms:
                            MessageBox.Show(Resources.Strings.INVALID_DB_ERROR, Resources.Strings.GENERIC_ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            _CurrentStep--;
                            break;
                        case ExternalProcResult.OperationResult.InvalidConnectionString:
                            MessageBox.Show(String.Format(Resources.Strings.INVALID_CONN_STRING, result.Errors.First().Message), Resources.Strings.GENERIC_ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            _CurrentStep--;
                            break;
                        case ExternalProcResult.OperationResult.ValidationErrors:
                            {
                                StringBuilder msg = new StringBuilder();
                                result.Errors.ForEach(e => msg.Append(String.Format("{0} (GAM{1})\n", e.Message, e.Code)));
                                MessageBox.Show(msg.ToString(), Resources.Strings.GENERIC_ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                _CurrentStep--;
                            }
                            break;
                        // Other outcomes show a fatal message but keep the index and do not exit.
                        default:
                            MessageBox.Show(Resources.Strings.FATAL_ERROR_MSG, Resources.Strings.GENERIC_ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);                            
                            break;
                    }
                }
                // A full export skips PackagerStepFour. If no repository admin user name was
                // entered, the default one is used, and PackageWorker_DoWork passes it on as
                // ExportedUserName.
                if(_CurrentStep == 4 && GlobalConfiguration.Conf.ExportType == GlobalConfiguration.ExportTypes.Full)
                {
                    _CurrentStep++;
                    if(String.IsNullOrEmpty(GlobalConfiguration.Conf.RepositoryAdminUserName))
                    {
                        GlobalConfiguration.Conf.RepositoryAdminUserName = Constants.REPOSITORY_DEFAULT_ADMIN_USER_NAME;
                    }
                }
                // PackagerChoosePlatforms at index 5 is always passed over, so 4 leads to 6;
                // PackagerPrevStep skips it going back as well.
                if (_CurrentStep == 5)
                {
                    _CurrentStep++;
                }
                // If building the page throws, the exception is logged and null is returned, with
                // the index already moved.
                try
                {
                    step = (UI.StepControls.IStepControl)_StepControlsOrder[_CurrentStep].GetConstructor(new Type[] { }).Invoke(new object[] { });
                    step.Step = _CurrentStep + 1;
                }
                catch(Exception ex)
                {
                    Logger.LoggerInstance.DebugLog(Logger.EXCEPTION_CATEGORY, "Jalnora.Gam.Implanter.UI.ManagerUI.PackagerNextS", String.Format("Expcecion capturada al intentar crear el User Control asociado al paso {0} del proceso de exportacion. Msg: {1}. StackTrace: {2}", _CurrentStep, ex.Message, ex.StackTrace));
                }

            }
            return step;
        }        
        /// <summary>
        /// Advances the connection-file flow. Index 1 checks the database as the export flow does,
        /// and index 2 reads every repository connection.
        /// </summary>
        private UI.StepControls.IStepControl GenerateFileNextStep()
        {
            UI.StepControls.IStepControl step = null;
            if (_CurrentStep < _GenerateConnectionFileStepControlsOrder.Length)
            {
                _CurrentStep++;
                if (_CurrentStep == 1)
                {
                    PackageParameters parms = new PackageParameters();
                    string entryName = System.Reflection.Assembly.GetEntryAssembly().Location;
                    string entryPath = System.IO.Path.GetFullPath(entryName);
                    parms.WorkingDir = parms.ExportTmpDir = parms.DeployTmpDir = entryPath.Replace(System.IO.Path.GetFileName(entryName), "");
                    parms.OverwriteConfig = true;
                    parms.ImpactDbms = GlobalConfiguration.Conf.DbmsType;
                    parms.InDeployProcess = false;
                    
                    bool error = false;
                    bool existGamDb;
                    string gamDbVersion;
                    List<DBConnectionConfig> dbConnections = GlobalConfiguration.Conf.CreateDbConnectionsConfigs();
                    ExternalProcResult result = GamServices.Service.CheckGamVersion(dbConnections, parms, out existGamDb, out gamDbVersion);

                    // Unlike the export flow, InvalidConnectionString has no case here; it falls
                    // to default, which requests exit.
                    switch (result.Result)
                    {
                        case ExternalProcResult.OperationResult.Success:
                            if (String.IsNullOrEmpty(gamDbVersion))
                            {
                                MessageBox.Show(Resources.Strings.EMPTY_DB_ERROR, Resources.Strings.GENERIC_ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                _CurrentStep--;
                            }
                            else
                            {
                                GlobalConfiguration.Conf.CurrentGamVersion = gamDbVersion;
                            }
                            break;
                        case ExternalProcResult.OperationResult.ConnectionAlreadyExists:
                        case ExternalProcResult.OperationResult.InvalidDbms:
                            MessageBox.Show(Resources.Strings.INVALID_DB_ERROR, Resources.Strings.GENERIC_ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            _CurrentStep--;
                            break;
                        case ExternalProcResult.OperationResult.ValidationError:
                            MessageBox.Show(Resources.Strings.CRED_ERROR_MSG, Resources.Strings.GENERIC_ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            _CurrentStep--;
                            break;
                        case ExternalProcResult.OperationResult.ConnectionNotFound:
                            MessageBox.Show(Resources.Strings.DB_NOT_FOUND_ERROR_MSG, Resources.Strings.GENERIC_ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            break;
                        case ExternalProcResult.OperationResult.ServerError:
                            MessageBox.Show(Resources.Strings.SERVER_ERROR_MSG, Resources.Strings.GENERIC_ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            _CurrentStep--;
                            break;
                        case ExternalProcResult.OperationResult.ConnectionNotCreated:
                            MessageBox.Show(Resources.Strings.INVALID_DB_ERROR, Resources.Strings.GENERIC_ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            _CurrentStep--;
                            break;
                        default:
                            MessageBox.Show(Resources.Strings.FATAL_ERROR_MSG, Resources.Strings.GENERIC_ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            error = true;
                            break;
                    }
                    if (error)
                    {
                        Application.Exit();
                    }
                }
                // Runs on every arrival at index 2, refilling RepositoriesConnections from the
                // service output each time.
                if (_CurrentStep == 2)
                {
                    PackageParameters parms = new PackageParameters();
                    string entryName = System.Reflection.Assembly.GetEntryAssembly().Location;
                    string entryPath = System.IO.Path.GetFullPath(entryName);
                    parms.WorkingDir = parms.ExportTmpDir = parms.DeployTmpDir = entryPath.Replace(System.IO.Path.GetFileName(entryName), "");
                    parms.OverwriteConfig = true;
                    parms.ImpactDbms = GlobalConfiguration.Conf.DbmsType;
                    parms.InDeployProcess = false;
                    parms.AdminUserName = GlobalConfiguration.Conf.GamAdminName;
                    parms.AdminUserPass = GlobalConfiguration.Conf.GamAdminPass;

                    ExternalProcResult result;
                    WWConnectionFileOutput connectionsOutput = GamServices.Service.GetRepositoriesConnections(GlobalConfiguration.Conf.CreateDbConnectionsConfigs(), parms, out result);

                    switch (result.Result)
                    {
                        case ExternalProcResult.OperationResult.Success:
                            // Status.Code 0 means the process succeeded. Anything else lists
                            // Status.Errors, one per line, and drops back to 1.
                            if (connectionsOutput.Status.Code == 0)
                            {
                                // Cleared and then filled, so repeated arrivals do not duplicate
                                // connections.
                                GlobalConfiguration.Conf.RepositoriesConnections.Clear();
                                GlobalConfiguration.Conf.RepositoriesConnections.AddRange(connectionsOutput.RepConnections);
                            }
                            else
                            {                                
                                string infoMsg = string.Empty;
                                connectionsOutput.Status.Errors.ForEach(e => infoMsg += string.Format("{0} (GAM{1})\n", e.Message, e.Code));
                                MessageBox.Show(infoMsg, Resources.Strings.GENERIC_ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                _CurrentStep--;
                            }
                            break;
                        case ExternalProcResult.OperationResult.InvalidDbms:
                            MessageBox.Show(Resources.Strings.INVALID_DB_ERROR, Resources.Strings.GENERIC_ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            _CurrentStep--;
                            break;
                        case ExternalProcResult.OperationResult.ValidationErrors:
                            {
                                StringBuilder msg = new StringBuilder();
                                result.Errors.ForEach(e => msg.Append(String.Format("{0} (GAM{1})\n", e.Message, e.Code)));
                                MessageBox.Show(msg.ToString(), Resources.Strings.GENERIC_ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                _CurrentStep--;
                            }
                            break;
                        default:
                            MessageBox.Show(Resources.Strings.FATAL_ERROR_MSG, Resources.Strings.GENERIC_ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                    }
                }                
                // Construction failures are logged and null is returned, as in PackagerNextStep.
                try
                {
                    step = (UI.StepControls.IStepControl)_StepControlsOrder[_CurrentStep].GetConstructor(new Type[] { }).Invoke(new object[] { });
                    step.Step = _CurrentStep + 1;
                }
                catch (Exception ex)
                {
                    Logger.LoggerInstance.DebugLog(Logger.EXCEPTION_CATEGORY, "Jalnora.Gam.Implanter.UI.ManagerUI.PackagerNextS", String.Format("Expcecion capturada al intentar crear el User Control asociado al paso {0} del proceso de exportacion. Msg: {1}. StackTrace: {2}", _CurrentStep, ex.Message, ex.StackTrace));
                }

            }
            return step;
        }
        /// <summary>
        /// Advances the restart flow. Index 1 checks the database. Index 2 validates the
        /// credentials when a GAM version exists, then asks before the GAM tables are truncated.
        /// </summary>
        private UI.StepControls.IStepControl RestartGamDbNextStep()
        {
            UI.StepControls.IStepControl step = null;
            if (_CurrentStep < _GenerateConnectionFileStepControlsOrder.Length)
            {
                _CurrentStep++;
                if (_CurrentStep == 1)
                {
                    PackageParameters parms = new PackageParameters();
                    string entryName = System.Reflection.Assembly.GetEntryAssembly().Location;
                    string entryPath = System.IO.Path.GetFullPath(entryName);
                    entryPath = entryPath.Replace(System.IO.Path.GetFileName(entryName), "");
                    parms.WorkingDir = parms.ExportTmpDir = parms.DeployTmpDir = entryPath;
                    parms.OverwriteConfig = true;
                    parms.ImpactDbms = GlobalConfiguration.Conf.DbmsType;
                    parms.InDeployProcess = false;
                    
                    bool existGamDb;
                    string gamDbVersion;
                    List<DBConnectionConfig> dbConnections = GlobalConfiguration.Conf.CreateDbConnectionsConfigs();
                    ExternalProcResult.OperationResult checkResult = GamServices.Service.CheckGamVersion(dbConnections, parms, out existGamDb, out gamDbVersion).Result;
                    // Connection and DBMS problems are not errors here; they only set
                    // CurrentGamVersion, to the found version when the database exists and to
                    // empty otherwise. Credential and server errors drop back to 0, and other
                    // outcomes request exit.
                    switch (checkResult)
                    {
                        case ExternalProcResult.OperationResult.Success:
                        case ExternalProcResult.OperationResult.ConnectionAlreadyExists:
                        case ExternalProcResult.OperationResult.ConnectionNotFound:
                        case ExternalProcResult.OperationResult.ConnectionNotCreated:
                        case ExternalProcResult.OperationResult.InvalidDbms:
                        case ExternalProcResult.OperationResult.InvalidConnectionString:                            
                            GlobalConfiguration.Conf.CurrentGamVersion = existGamDb ? gamDbVersion : String.Empty;
                            break;
                        case ExternalProcResult.OperationResult.ValidationError:
                            MessageBox.Show(Resources.Strings.CRED_ERROR_MSG, Resources.Strings.GENERIC_ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            _CurrentStep--;
                            break;
                        case ExternalProcResult.OperationResult.ServerError:
                            MessageBox.Show(Resources.Strings.SERVER_ERROR_MSG, Resources.Strings.GENERIC_ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            _CurrentStep--;
                            break;
                        default:
                            MessageBox.Show(Resources.Strings.FATAL_ERROR_MSG, Resources.Strings.GENERIC_ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            Application.Exit();
                            break;
                    }                    
                }
                // Without a GAM version, the credential page at 1 is skipped and the master
                // default credentials are set, as in the import flow.
                if (_CurrentStep == 1 && String.IsNullOrEmpty(GlobalConfiguration.Conf.CurrentGamVersion))
                {
                    _CurrentStep++;
                    GlobalConfiguration.Conf.GamAdminName = Constants.MASTER_REPOSITORY_DEF_ADMIN_NAME;
                    GlobalConfiguration.Conf.GamAdminPass = Constants.MASTER_REPOSITORY_DEF_ADMIN_PASS;
                }
                // With a GAM version, the credentials entered at index 1 are validated. A failure
                // shows the chosen message, requests exit on OperationNotExecuted and returns to
                // 1.
                if (_CurrentStep == 2 && !String.IsNullOrEmpty(GlobalConfiguration.Conf.CurrentGamVersion))
                {
                    PackageParameters parms = new PackageParameters();
                    string entryName = System.Reflection.Assembly.GetEntryAssembly().Location;
                    string entryPath = System.IO.Path.GetFullPath(entryName);
                    entryPath = entryPath.Replace(System.IO.Path.GetFileName(entryName), "");
                    parms.WorkingDir = parms.ExportTmpDir = parms.DeployTmpDir = entryPath;
                    parms.OverwriteConfig = true;
                    parms.ImpactDbms = GlobalConfiguration.Conf.DbmsType;
                    parms.InDeployProcess = false;
                    parms.AdminUserName = GlobalConfiguration.Conf.GamAdminName;
                    parms.AdminUserPass = GlobalConfiguration.Conf.GamAdminPass;
                    if(!String.IsNullOrEmpty(GlobalConfiguration.Conf.CurrentGamVersion))
                    {
                        List<DBConnectionConfig> dbConnections = GlobalConfiguration.Conf.CreateDbConnectionsConfigs();
                        ExternalProcResult result = GamServices.Service.ValidateAdministratorCredentials(dbConnections, parms); 

                        string msg = String.Empty;
                        if(result.Result != ExternalProcResult.OperationResult.Success)
                        {
                            switch(result.Result)
                            {
                                case ExternalProcResult.OperationResult.OperationNotExecuted:
                                    msg = Resources.Strings.FATAL_ERROR_MSG;
                                    break;
                                case ExternalProcResult.OperationResult.ServerError:
                                    msg = Resources.Strings.SERVER_ERROR_MSG;
                                    break;
                                case ExternalProcResult.OperationResult.ValidationErrors:
                                    {
                                        StringBuilder msgBuilder = new StringBuilder();
                                        result.Errors.ForEach(e => msgBuilder.Append(String.Format("{0}(GAM{1})\n", e.Message, e.Code)));
                                        msg = msgBuilder.ToString();
                                    }
                                    break;
                                case ExternalProcResult.OperationResult.ValidationError:
                                    msg = Resources.Strings.CRED_ERROR_MSG;
                                    break;
                            }
                            MessageBox.Show(msg, Resources.Strings.GENERIC_ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                            if (result.Result == ExternalProcResult.OperationResult.OperationNotExecuted)
                            {
                                Application.Exit();
                            }
                            _CurrentStep--;
                        }

                    }

                }
                // Still being at index 2 means the checks passed. With no GAM version the tables
                // are truncated without asking; otherwise only a Yes to the warning continues.
                // Continuing records a truncate and a new repository with new data, and sets up
                // parameters for a deploy without a package, rooted at the executable's folder.
                if(_CurrentStep == 2)
                {
                    // IsNullOrEmpty is tested first, so the warning box appears only when a
                    // version exists.
                    if(String.IsNullOrEmpty(GlobalConfiguration.Conf.CurrentGamVersion) || MessageBox.Show(Resources.Strings.WRN_ABOUT_TO_DELETE_GAM_DB, Resources.Strings.GENERAL_DLG_TITLE, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                    {
                        GlobalConfiguration.Conf.TruncateGamTables = true;
                        // The Guid given here is what DeployWorker_DoWork passes on as
                        // UseThisRepositoryGUID, with CreateNewRepository set to true for this
                        // choice.
                        GlobalConfiguration.Conf.RepositoryCreationConf = new RepositoryCreationConfiguration(RepositoryCreationConfiguration.Conf.CreateNewWithNewData, String.Empty, null);

                        // Created here when no package was validated; an existing object is
                        // reused, and the fields below overwrite its values.
                        if(_PackageParameters == null)
                        {
                            _PackageParameters = new PackageParameters();
                        }
                        _PackageParameters.DoNotDeleteDeployTmpDir = true;
                        _PackageParameters.InDeployProcess = false;
                        // GetDirectoryName gives the folder without a trailing separator.
                        // DeployWorker_DoWork replaces WorkingDir and DeployTmpDir again when
                        // PackageFilePath is empty.
                        _PackageParameters.DeployTmpDir = 
                            System.IO.Path.Combine(System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(System.Reflection.Assembly.GetEntryAssembly().Location)), "Resources\\Platforms");
                        _PackageParameters.PackageFileNotSpecified = true;
                        _PackageParameters.KBEnvironmentDbms = GlobalConfiguration.Conf.DbmsType;
                        _PackageParameters.KBEnvironmentDbmsVersion = GlobalConfiguration.Conf.DbmsVersion;
                        _PackageParameters.WorkingDir = System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(System.Reflection.Assembly.GetEntryAssembly().Location));                        
                    }
                    else
                    {
                        // Refusing returns to the previously shown page. The index goes back one,
                        // to the credential page, when a version exists, and back two, to index 0,
                        // when none does, since index 1 was skipped. Example: version present and
                        // answer No, so 2 becomes 1.
                        _CurrentStep = _CurrentStep - (String.IsNullOrEmpty(GlobalConfiguration.Conf.CurrentGamVersion) ? 2 : 1);
                    }
                   
                }
                try
                {
                    step = (UI.StepControls.IStepControl)_StepControlsOrder[_CurrentStep].GetConstructor(new Type[] { }).Invoke(new object[] { });
                    step.Step = _CurrentStep + 1;
                }
                catch (Exception ex)
                {
                    Logger.LoggerInstance.DebugLog(Logger.EXCEPTION_CATEGORY, "Jalnora.Gam.Implanter.UI.ManagerUI.PackagerNextS", String.Format("Expcecion capturada al intentar crear el User Control asociado al paso {0} del proceso de exportacion. Msg: {1}. StackTrace: {2}", _CurrentStep, ex.Message, ex.StackTrace));
                }

            }
            return step;
        }

        /// <summary>
        /// Steps the import flow back, undoing the forward skips in falling order so one call can
        /// pass several pages; it always indexes the import array. Example: at 5 with no package
        /// file, an existing database and reorganisation needed, the index moves to 4, then to 2,
        /// and PackagerStepOne is shown.
        /// </summary>
        private UI.StepControls.IStepControl ImplanterPrevStep()
        {
            UI.StepControls.IStepControl step = null;

            if (_CurrentStep > 0)
            {
                _CurrentStep--;

                // With JustTryUpdateGamSchema, going back from 8 lands on 5 rather than 7.
                if (_CurrentStep == 7 && GlobalConfiguration.Conf.JustTryUpdateGamSchema)
                {
                    _CurrentStep = 5;
                }
                if (_CurrentStep == 5 && !GlobalConfiguration.Conf.MustReorgGamTables)
                {
                    _CurrentStep--;
                }
                // Without a package file the creation pages were skipped. The index goes to 2, or
                // to 1 when index 2 was skipped for a new database.
                if (_CurrentStep == 4 && String.IsNullOrEmpty(GlobalConfiguration.Conf.PackageFilePath))
                {
                    _CurrentStep = GlobalConfiguration.Conf.MustCreateGamTables ? 1 : 2;
                }
                if (_CurrentStep == 4 && GlobalConfiguration.Conf.RepositoryCreationConf.CreationConf != RepositoryCreationConfiguration.Conf.CreateNewWithExportedData)
                {
                    _CurrentStep--;
                }
                if (_CurrentStep == 2 && GlobalConfiguration.Conf.MustCreateGamTables)
                {
                    _CurrentStep--;
                }
                if (_CurrentStep == 0 && GlobalConfiguration.Conf.JustTryUpdateGamSchema)
                {
                    _CurrentStep--;
                }

                // If the skips go below 0, null is returned, and PrevStep shows StepCero with the
                // index at -1.
                if (_CurrentStep >= 0)
                {
                    step = (UI.StepControls.IStepControl)_ImportStepControlsOrder[_CurrentStep].GetConstructor(new Type[] { }).Invoke(new object[] { });
                    step.Step = _CurrentStep + 1;
                }
            }
            return step;
        }
        /// <summary>
        /// Steps the export flow back. Index 2 is passed over when no GAM version is known, and
        /// index 5 always.
        /// </summary>
        private UI.StepControls.IStepControl PackagerPrevStep()
        {
            UI.StepControls.IStepControl step = null;
            if (_CurrentStep > 0)
            {
                _CurrentStep--;
                if (_CurrentStep == 2 && String.IsNullOrEmpty(GlobalConfiguration.Conf.CurrentGamVersion))
                {
                    _CurrentStep--;
                }
                if (_CurrentStep == 5)
                {
                    _CurrentStep--;
                }
                step = (UI.StepControls.IStepControl)_StepControlsOrder[_CurrentStep].GetConstructor(new Type[] { }).Invoke(new object[] { });
                step.Step = _CurrentStep + 1;
            }
            return step;
        }
        /// <summary>
        /// Moves back one page with no checks; PrevStep itself handles leaving the flow from index
        /// 0.
        /// </summary>
        private UI.StepControls.IStepControl GenerateFilePrevStep()
        {
            UI.StepControls.IStepControl step = null;
            if (_CurrentStep > 0)
            {
                _CurrentStep--;                
                step = (UI.StepControls.IStepControl)_StepControlsOrder[_CurrentStep].GetConstructor(new Type[] { }).Invoke(new object[] { });
                step.Step = _CurrentStep + 1;
            }
            return step;
        }
        /// <summary>
        /// Moves back one page with no checks, like GenerateFilePrevStep.
        /// </summary>
        private UI.StepControls.IStepControl RestartGamDbPrevStep()
        {
            UI.StepControls.IStepControl step = null;
            if (_CurrentStep > 0)
            {
                _CurrentStep--;
                step = (UI.StepControls.IStepControl)_StepControlsOrder[_CurrentStep].GetConstructor(new Type[] { }).Invoke(new object[] { });
                step.Step = _CurrentStep + 1;
            }
            return step;
        }
        #endregion

        /// <summary>
        /// Runs on the worker thread and fills _PackageParameters from the configuration, so
        /// ValidatePackageFile, ImplanterNextStep or RestartGamDbNextStep must already have created
        /// it. The deploy runs with its output forwarded; after a deploy without a package, the
        /// connection file is generated. The start time and the parameters become e.Result.
        /// </summary>
        private void DeployWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Taken before any work, so TimeDuration also covers the connection-file step.
            DateTime start = DateTime.Now;
            _PackageParameters.ExportedUserName = GlobalConfiguration.Conf.RepositoryAdminUserName;
            _PackageParameters.AdminUserName = GlobalConfiguration.Conf.GamAdminName;
            _PackageParameters.AdminUserPass = GlobalConfiguration.Conf.GamAdminPass;
            _PackageParameters.DBConnections = GlobalConfiguration.Conf.CreateDbConnectionsConfigs();
            _PackageParameters.OverwriteConfig = true;
            _PackageParameters.CreateTables = GlobalConfiguration.Conf.MustCreateGamTables;
            _PackageParameters.ReorgTables = GlobalConfiguration.Conf.MustReorgGamTables;
            _PackageParameters.TruncateTables = GlobalConfiguration.Conf.TruncateGamTables;
            _PackageParameters.UpdateRepo = GlobalConfiguration.Conf.ImportRepoSettings;
            _PackageParameters.UpdateRoles = GlobalConfiguration.Conf.ImportRoles;
            _PackageParameters.UpdateSecPolicies = GlobalConfiguration.Conf.ImportSecurityPolicies;
            _PackageParameters.UpdateUsers = GlobalConfiguration.Conf.ImportUsers;
            _PackageParameters.UpdateAuthenticationTypes = GlobalConfiguration.Conf.ImportAuthenticationTypes;
            _PackageParameters.ImpactDbms = GlobalConfiguration.Conf.DbmsType;

            // The creation choice selects a new repository with new data, a fresh random Guid for
            // one built from exported data, or the configured Guid otherwise. With no choice, no
            // new repository is created.
            if (GlobalConfiguration.Conf.RepositoryCreationConf != null)
            {
                _PackageParameters.AdminRoleGuid = GlobalConfiguration.Conf.RoleAdminGUID;
                _PackageParameters.CreateNewRepository = GlobalConfiguration.Conf.RepositoryCreationConf.CreationConf == RepositoryCreationConfiguration.Conf.CreateNewWithNewData;
                if (GlobalConfiguration.Conf.RepositoryCreationConf.CreationConf == RepositoryCreationConfiguration.Conf.CreateNewWithExportedData)
                {
                    _PackageParameters.UseThisRepositoryGUID = Guid.NewGuid().ToString();
                }
                else
                {
                    _PackageParameters.UseThisRepositoryGUID = GlobalConfiguration.Conf.RepositoryCreationConf.RepositoryGuid;
                }
                _PackageParameters.NewRepoConf = GlobalConfiguration.Conf.RepositoryCreationConf.RepoSettings;
                // NewRepoConf is null when the settings page was skipped.
                if (_PackageParameters.NewRepoConf != null)
                {
                    _PackageParameters.NewRepoConf.AllowUseExistingNamespace = true;
                }
            }
            else
            {
                _PackageParameters.CreateNewRepository = false;
            }

            
            _PackageParameters.UseExportedRepositoryConnection = GlobalConfiguration.Conf.ImportRepoConnections;
            _PackageParameters.GenerateDefualtRepositoryConnection = GlobalConfiguration.Conf.GenerateDefaultConnection;            
            // Every application the configuration returns is sent as a custom import entry with
            // its permission and update flags, and its Guid is appended to AppsIds.
            _PackageParameters.ApplicationsToImport = new PackageParameters.AppsToImport();
            _PackageParameters.ApplicationsToImport.ImportType = PackageParameters.AppsToImport.ImportTypes.Custom;
            GlobalConfiguration.Conf.GetApps(true).ForEach(
                delegate(GlobalConfiguration.App app)
                {
                    _PackageParameters.ApplicationsToImport.CustomImportType.Add(new PackageParameters.AppsToImport.App(app.Guid, app.ImportPermissions, app.UpdateApplication));
                    _PackageParameters.AppsIds.Add(app.Guid);
                });
            // A deploy without a package file resets the package-less defaults, overriding the
            // WorkingDir and InDeployProcess values that RestartGamDbNextStep set.
            if (String.IsNullOrEmpty(GlobalConfiguration.Conf.PackageFilePath))
            {
                _PackageParameters.PackageFileNotSpecified = true;
                _PackageParameters.ExportRepositoryConf = false;
                _PackageParameters.ExportAllRoles = false;
                _PackageParameters.ExportSecurityPolicies = false;
                _PackageParameters.ExportUsers = false;
                _PackageParameters.GamVersion = String.Empty;
                _PackageParameters.InDeployProcess = true;
                string exeName = System.Reflection.Assembly.GetEntryAssembly().Location;
                string entryPath = System.IO.Path.GetFullPath(exeName);
                entryPath = entryPath.Replace(System.IO.Path.GetFileName(exeName), "");
                _PackageParameters.DeployTmpDir = _PackageParameters.WorkingDir = System.IO.Path.Combine(entryPath, "Resources\\Platforms");
                _PackageParameters.DoNotDeleteDeployTmpDir = true;
                
            }

            // Subscribed only while DeployPackage runs.
            DeploymentServices.Service.ErrorOutput += Service_ErrorOutput;

            DeploymentServices.Service.StandardOutput += Service_StandardOutput;
            try
            {
                // The finally block detaches both handlers even if the deploy throws. The
                // exception then ends DoWork and reaches RunWorkerCompleted as e.Error, and the
                // connection file is not generated.
                DeploymentServices.Service.DeployPackage(_PackageParameters);
            }
            finally
            {
                DeploymentServices.Service.ErrorOutput -= Service_ErrorOutput;
                DeploymentServices.Service.StandardOutput -= Service_StandardOutput;
            }

            if (_PackageParameters.PackageFileNotSpecified) // Si la importacion no vino acompaniada por un paquete, se genera el connection.gam
            {
                // The connection file is limited to one connection name on one fixed repository
                // Guid. The path is connection.gam in the process's current directory, which need
                // not be the executable's folder. Only the directory goes into the configuration,
                // where GenerateConnectionFile reads it.
                List<Jalnora.Gam.Common.WWConnectionFileInput.Filter> filters = new List<Jalnora.Gam.Common.WWConnectionFileInput.Filter>();
                filters.Add(new Jalnora.Gam.Common.WWConnectionFileInput.Filter() { ConnectionName = DEFAULT_ADMIN_REP_CONN_NAME, Repository = DEFAULT_ADMIN_REP_GUID });
                
                string filePath = System.IO.Path.Combine(System.IO.Directory.GetCurrentDirectory(), CONNECTION_GAM_FILE_PATH);
                GlobalConfiguration.Conf.ConnectionGamFilePath = System.IO.Path.GetDirectoryName(filePath);
                GlobalConfiguration.Conf.ConnectionGamFileFilters.Clear();
                GlobalConfiguration.Conf.ConnectionGamFileFilters.AddRange(filters);


                // GenerateConnectionFile builds its own parameters, so this full path only travels
                // back in e.Result.
                _PackageParameters.ConnectionGamFilePath = filePath;
                FireStandardOutput("Generating connection file...");
                WWConnectionFileOutput output = GenerateConnectionFile();
                // Success and each reported error are written as output lines, with errors
                // indented by a tab and a lone tab line at the end. A failure here does not fail
                // the deploy.
                if (output.Status.Code == 0)
                {
                    FireStandardOutput("\nFile connection.gam was generated correctly at " + System.IO.Path.GetDirectoryName(filePath));
                }
                else
                {
                    FireStandardOutput("\nWarning. Cannot create file connection.gam at " + System.IO.Path.GetDirectoryName(filePath) + (output.Status.Errors.Count > 0 ? ":" : string.Empty));
                    foreach (var error in output.Status.Errors)
                    {                        
                        FireStandardOutput(String.Format("\t{0} ({1})" , error.Message, error.Code));
                    }
                    FireStandardOutput("\t");
                }                
            }

            // RunWorkerCompleted reads the start time from the first element.
            e.Result = new object[] { start, _PackageParameters };
        }
        private void DeployWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A worker that threw has no result: its exception is shown and the run fails.
            if (e.Error != null)
            {
                FireErrorOutput(e.Error.Message);
                if (DeploymentCompleted != null)
                    DeploymentCompleted(this, new DeploymentCompletedEventArgs { Canceled = false, FinishMessage = e.Error.Message, Success = false });
                return;
            }
            if (DeploymentCompleted != null)
            {
                // This point is reached only when there was no error, because
                // RunWorkerCompletedEventArgs.Result throws when Error is set.
                DateTime start = (DateTime)((object[])e.Result)[0];

                // A deploy that ran to its end is reported as successful and not cancelled;
                // failures inside it are only visible through the output events.
                DeploymentCompleted(this, new DeploymentCompletedEventArgs { Canceled = false, FinishMessage = "Export fisinhed", Success = true, TimeDuration = DateTime.Now - start });
            }
        }
        /// <summary>
        /// Mirrors the deploy completion handler, including the early return before Result is read.
        /// On success, OutputFilePath is the ExportFilePath of the parameters in e.Result.
        /// </summary>
        private void PackageWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                FireErrorOutput(e.Error.Message);
                if (PackageCompleted != null)
                    PackageCompleted(this, new PackageCompletedEventArgs { Canceled = false, FinishMessage = e.Error.Message, Success = false });
                return;
            }
            if (PackageCompleted != null)
            {
                DateTime start = (DateTime)((object[])e.Result)[0];
                PackageParameters parms = (PackageParameters)((object[])e.Result)[1];
                PackageCompleted(this, new PackageCompletedEventArgs { Canceled = false, FinishMessage = "Export fisinhed", OutputFilePath = parms.ExportFilePath, Success = true, TimeDuration = DateTime.Now - start });
            }
        }
        /// <summary>
        /// Builds fresh parameters on the worker thread from the configuration the export pages
        /// filled. Only applications of the selected repository marked SelectedToImport are
        /// exported, for each checked platform's DBMS. The language is fixed to
        /// LanguageTypes.CSHARP.
        /// </summary>
        private void PackageWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            DateTime start = DateTime.Now;
            PackageParameters parms = new PackageParameters();
            parms.AdminUserName = GlobalConfiguration.Conf.GamAdminName;
            parms.AdminUserPass = GlobalConfiguration.Conf.GamAdminPass;
            parms.DBConnections = GlobalConfiguration.Conf.CreateDbConnectionsConfigs();
            parms.OverwriteConfig = true;
            parms.ExportFilePath = GlobalConfiguration.Conf.PackageFilePath;
            parms.ExportRepositoryConf = GlobalConfiguration.Conf.ExportRepositorySettings;
            parms.ExportAllRoles = GlobalConfiguration.Conf.ExportAllRoles;
            parms.ExportChoosenRoles = GlobalConfiguration.Conf.ExportChoosenRoles;
            parms.ChoosenRolesGuid.AddRange(GlobalConfiguration.Conf.ChoosenRolesGuid);
            parms.ExportSecurityPolicies = GlobalConfiguration.Conf.ExportSecurityPolicies;
            parms.ExportUsers = GlobalConfiguration.Conf.ExportUsers;
            parms.ImpactDbms = GlobalConfiguration.Conf.DbmsType;
            parms.KBEnvironmentDbms = GlobalConfiguration.Conf.DbmsType;
            parms.KBEnvironmentDbmsVersion = GlobalConfiguration.Conf.DbmsVersion;
            parms.KBEnvironmentLanguage = LanguageTypes.CSHARP;

            string exeName = System.Reflection.Assembly.GetEntryAssembly().Location;
            string entryPath = System.IO.Path.GetFullPath(exeName);
            // WorkingDir is the executable's folder with its trailing separator; the temporary
            // directories are not set here.
            parms.WorkingDir = entryPath.Replace(System.IO.Path.GetFileName(exeName), "");            
            // SelectedRepository must be set by the export pages; a null value throws here on the
            // worker and surfaces as e.Error.
            parms.RepositoryId = GlobalConfiguration.Conf.SelectedRepository.Id;
            parms.ExportUsers = GlobalConfiguration.Conf.ExportUsers;
            parms.ExportAllRoles = GlobalConfiguration.Conf.ExportAllRoles;
            parms.InDeployProcess = false;
            parms.GamVersion = GlobalConfiguration.Conf.CurrentGamVersion;
            parms.ExportedUserName = GlobalConfiguration.Conf.RepositoryAdminUserName;
            
            GlobalConfiguration.Conf.GetAppsByRep(GlobalConfiguration.Conf.SelectedRepository.Id, true).ForEach(
                delegate(GlobalConfiguration.App app)
                {
                    if (app.SelectedToImport)
                    {
                        parms.ExportedApplications.Add(new Jalnora.Gam.Common.Application(app.Guid, app.Name, app.Description, app.Version));
                    }
                });
            // Cleared first, so only the checked platforms are listed.
            parms.ToExportDbms.Clear();
            foreach (var platform in GlobalConfiguration.Conf.Platforms)
            {
                if (platform.IsChecked)
                {
                    parms.ToExportDbms.Add(platform.Dbms);
                }
            }
            // AppsIds gets every application from GetApps(true), without the SelectedToImport
            // filter used above.
            GlobalConfiguration.Conf.GetApps(true).ForEach(
                delegate(GlobalConfiguration.App app)
                {
                    parms.AppsIds.Add(app.Guid);
                });
            // As with the deploy worker, subscribed only while the package is generated.
            PackageServices.Service.ErrorOutput += Service_ErrorOutput;

            PackageServices.Service.StandardOutput += Service_StandardOutput;
            try
            {
                // Handlers are detached in finally, and an exception reaches
                // PackageWorker_RunWorkerCompleted as e.Error.
                PackageServices.Service.GenerateGamPackage(parms, true);
            }
            finally
            {
                PackageServices.Service.ErrorOutput -= Service_ErrorOutput;
                PackageServices.Service.StandardOutput -= Service_StandardOutput;
            }
            // The completion handler reads the start time and ExportFilePath from this array.
            e.Result = new object[]{start, parms};
        }        
        /// <summary>
        /// Relays service lines to this class's StandardOutput on the thread that raised them.
        /// </summary>
        private void Service_StandardOutput(object sender, DataEventArgs eargs)
        {
            FireStandardOutput(eargs.Data);
        }
        /// <summary>
        /// Relays service error lines to ErrorOutput on the thread that raised them.
        /// </summary>
        private void Service_ErrorOutput(object sender, DataEventArgs eargs)
        {
            FireErrorOutput(eargs.Data);
        }
        /// <summary>
        /// Raises the event only when there is a subscriber. Handlers run on the calling thread,
        /// which is the worker thread for output from DoWork.
        /// </summary>
        private void FireStandardOutput(string output)
        {
            if (StandardOutput != null)
            {
                StandardOutput(this, new DataEventArgs(output));
            }
        }
        /// <summary>
        /// Same as FireStandardOutput; it is also called on the UI thread by the completion
        /// handlers.
        /// </summary>
        private void FireErrorOutput(string output)
        {
            if (ErrorOutput != null)
            {
                ErrorOutput(this, new DataEventArgs(output));
            }
        }

        /// <summary>
        /// File name only; DeployWorker_DoWork joins it to the current directory.
        /// </summary>
        private static readonly string CONNECTION_GAM_FILE_PATH = "connection.gam";
        /// <summary>
        /// Connection name in the filter used when the connection file is generated after a deploy
        /// without a package.
        /// </summary>
        private static readonly string DEFAULT_ADMIN_REP_CONN_NAME = "GAM-Manager";

        /// <summary>
        /// Reads the roles of the package held in _PackageParameters. Each entry must hold at least
        /// two parts separated by ';': the first two become the Role's constructor arguments and
        /// any further parts are ignored. Example: x;y;z gives Role(x, y), and an entry without ';'
        /// throws IndexOutOfRangeException.
        /// </summary>
        internal List<GlobalConfiguration.Role> GetRolesFromPackage()
        {
            List<string> roles = new List<string>(DeploymentServices.Service.GetRolesFromPackage(_PackageParameters));
            List<GlobalConfiguration.Role> rolesList = new List<GlobalConfiguration.Role>(roles.Count);
            foreach (string rolestr in roles)
            {
                string[] roleParts = rolestr.Split(";".ToCharArray());
                GlobalConfiguration.Role role = new GlobalConfiguration.Role(roleParts[0], roleParts[1]);
                rolesList.Add(role);
            }
            return rolesList;
        }

        /// <summary>
        /// Obtiene los roles hijos del rol seleccionado
        /// </summary>
        /// <param name="roleId"></param>
        /// <returns></returns>
        internal List<TreeRoleNode> GetRolesByRepository(string repositoryId, long roleId)
        {
            List<TreeRoleNode> treeRoleNodes = null;

            // Both keys must be present for a hit; a repository seen before with a new role still
            // goes to the service.
            if (_CacheRolesChildrenByRepository.ContainsKey(repositoryId) && _CacheRolesChildrenByRepository[repositoryId].ContainsKey(roleId))
            {
                treeRoleNodes = _CacheRolesChildrenByRepository[repositoryId][roleId];
            }

            if (treeRoleNodes == null)
            {
                ExternalProcResult result;
                PackageParameters parms = new PackageParameters();
                string exeName = System.Reflection.Assembly.GetEntryAssembly().Location;
                string entryPath = System.IO.Path.GetFullPath(exeName);
                parms.WorkingDir = parms.ExportTmpDir = parms.DeployTmpDir = entryPath.Replace(System.IO.Path.GetFileName(exeName), "");
                parms.OverwriteConfig = true;
                parms.ImpactDbms = GlobalConfiguration.Conf.DbmsType;
                parms.InDeployProcess = false;
                parms.AdminUserName = GlobalConfiguration.Conf.GamAdminName;
                parms.AdminUserPass = GlobalConfiguration.Conf.GamAdminPass;
                treeRoleNodes = GamServices.Service.GetTreeRoles(repositoryId, roleId, GlobalConfiguration.Conf.CreateDbConnectionsConfigs(), parms, out result);
                if (result.Result != ExternalProcResult.OperationResult.Success)
                {
                    string msg = String.Empty;
                    switch (result.Result)
                    {
                        case ExternalProcResult.OperationResult.OperationNotExecuted:
                            msg = Resources.Strings.FATAL_ERROR_MSG;
                            break;
                        case ExternalProcResult.OperationResult.ServerError:
                            msg = Resources.Strings.SERVER_ERROR_MSG;
                            break;
                        case ExternalProcResult.OperationResult.ValidationErrors:
                            {
                                StringBuilder msgBuilder = new StringBuilder();
                                result.Errors.ForEach(e => msgBuilder.Append(String.Format("{0}(GAM{1})\n", e.Message, e.Code)));
                                msg = msgBuilder.ToString();
                            }
                            break;
                        case ExternalProcResult.OperationResult.ValidationError:
                            msg = Resources.Strings.CRED_ERROR_MSG;
                            break;
                    }
                    // A result not listed above shows an empty message.
                    MessageBox.Show(msg, Resources.Strings.GENERIC_ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                    if (result.Result == ExternalProcResult.OperationResult.OperationNotExecuted)
                    {
                        Application.Exit();
                    }
                }
                else
                {
                    if (!_CacheRolesChildrenByRepository.ContainsKey(repositoryId))
                    {
                        Dictionary<long, List<TreeRoleNode>> rolesBelongsToRepository = new Dictionary<long, List<TreeRoleNode>>();
                        rolesBelongsToRepository.Add(roleId, treeRoleNodes);
                        _CacheRolesChildrenByRepository.Add(repositoryId, rolesBelongsToRepository);
                    }
                    else
                    {
                        _CacheRolesChildrenByRepository[repositoryId].Add(roleId, treeRoleNodes);
                    }
                }
            }
            return treeRoleNodes;
        }

        /// <summary>
        /// Repository Guid in the filter used when the connection file is generated after a deploy
        /// without a package.
        /// </summary>
        private static readonly string DEFAULT_ADMIN_REP_GUID = "92b783a2-2a50-4261-8ba7-684fb780967d";
    }
}
