/*
 * Shows a read-only summary of the export before it runs, built once from
 * GlobalConfiguration.Conf. It lists the chosen actions, the selected applications and the package
 * path, and offers Deploy as the next action. Nothing is written back to the configuration.
 */
using System.Windows.Forms;
using Jalnora.Gam.Implanter.UI.Resources;

namespace Jalnora.Gam.Implanter.UI.StepControls
{
    public partial class PackagerStepSix : UserControl, IStepControl, System.ComponentModel.INotifyPropertyChanged
    {
        public PackagerStepSix()
        {
            InitializeComponent();
            // The summary reflects Conf as it is when the control is built. Earlier steps must
            // have called UpdateGlobalConfiguration before this constructor runs, or their choices
            // will not show.
            MyInitializeComponent();
        }

        //IStepControl
        #region IStepControl

        string _Title;
        public string Title
        {
            get { return _Title; }
            set
            {
                if (_Title == value)
                    return;
                _Title = value;
                Notify("Title");
            }
        }

        string _Description;
        public string Description
        {
            get { return _Description; }
            set
            {
                if (_Description == value)
                    return;
                _Description = value;
                Notify("Description");
            }
        }

        string _NextAction;
        public string NextAction
        {
            get { return _NextAction; }
            set
            {
                if (_NextAction == value)
                    return;
                _NextAction = value;
                Notify("NextAction");
            }
        }

        bool _HasNext;
        public bool HasNext
        {
            get { return _HasNext; }
            set
            {
                if (_HasNext == value)
                    return;
                _HasNext = value;
                Notify("HasNext");
            }
        }

        bool _HasPrev;
        public bool HasPrev
        {
            get { return _HasPrev; }
            set
            {
                if (_HasPrev == value)
                    return;
                _HasPrev = value;
                Notify("HasPrev");
            }
        }

        /// <summary>
        /// Constant true, independent of HasNext.
        /// </summary>
        public bool HasNextStep
        {
            get { return true; }
        }

        bool _AllowCancel;
        public bool AllowCancel
        {
            get { return _AllowCancel; }
            set
            {
                if (_AllowCancel == value)
                    return;
                _AllowCancel = value;
                Notify("AllowCancel");
            }
        }

        int _Step;
        public int Step
        {
            get { return _Step; }
            set
            {
                if (_Step == value)
                    return;
                _Step = value;
                Notify("Step");
            }
        }

        public UserControl StepUI
        {
            get { return this; }
        }

        /// <summary>
        /// Nothing on this page is editable, so there is nothing to store.
        /// </summary>
        public bool UpdateGlobalConfiguration()
        {
            return true;
        }

        /// <summary>
        /// A roles action is listed only once: "all roles" wins, and "chosen roles" appears only
        /// when all roles are off. Applications are listed only if SelectedToImport is set; the App
        /// objects themselves are added, so the list shows their ToString text.
        /// </summary>
        private void MyInitializeComponent()
        {
            Title = Strings.EXP_STEP_SIX_TITLE;
            Description = Strings.EXP_STEP_SIX_FIVE_DSC;
            NextAction = Strings.DEPLOY;
            HasNext = true;
            HasPrev = true;
            AllowCancel = true;
            if (GlobalConfiguration.Conf.ExportRepositorySettings)
                LstToDoActions.Items.Add(Strings.EXP_REP_CONF_ACT);
            if (GlobalConfiguration.Conf.ExportSecurityPolicies)
                LstToDoActions.Items.Add(Strings.EXP_SEC_POL_ACT);
            if (GlobalConfiguration.Conf.ExportUsers)
                LstToDoActions.Items.Add(Strings.EXP_USERS_ACT);
            if (GlobalConfiguration.Conf.ExportAllRoles)
                LstToDoActions.Items.Add(Strings.EXP_ROLES_ACT);
            else
            {
                if (GlobalConfiguration.Conf.ExportChoosenRoles)
                    LstToDoActions.Items.Add(Strings.EXP_CHOOSEN_ROLES_ACT);
            }
            LstExportFilePath.Items.Add(GlobalConfiguration.Conf.PackageFilePath);
            foreach (GlobalConfiguration.App app in GlobalConfiguration.Conf.Applications)
            {
                if (app.SelectedToImport)
                    LstAppsToExport.Items.Add(app);
            }
        }

        #endregion

        //INotifyPropertyChanged members

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises PropertyChanged with the property's name when at least one handler is attached.
        /// </summary>
        private void Notify(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
}
