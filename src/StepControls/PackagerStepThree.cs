/*
 * Asks whether the export is full or custom and stores that choice in GlobalConfiguration.Conf. It
 * also stores the repository administrator user name there. The name's text box is prefilled from
 * the configuration or a default. Its group box is hidden, so that prefilled value is what gets
 * saved.
 */
using System.Windows.Forms;
using Jalnora.Gam.Common;
using Jalnora.Gam.Implanter.UI.Resources;

namespace Jalnora.Gam.Implanter.UI.StepControls
{
    public partial class PackagerStepThree : UserControl, IStepControl, System.ComponentModel.INotifyPropertyChanged
    {
        public PackagerStepThree()
        {
            InitializeComponent();
            // The radio buttons come from the designer with Full checked. MyInitializeComponent
            // does not read Conf.ExportType, so the page always opens on Full.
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

        public bool UpdateGlobalConfiguration()
        {
            // Full is the fallback whenever the custom button is not checked.
            GlobalConfiguration.Conf.ExportType = RdBtnCustomExport.Checked ? GlobalConfiguration.ExportTypes.Custom : GlobalConfiguration.ExportTypes.Full;

            // The text box is hidden, so this writes back the prefilled value. With an empty
            // configured name, the default constant name is stored.
            GlobalConfiguration.Conf.RepositoryAdminUserName = TxtRepAdminName.Text;

            return true;
        }
        /// <summary>
        /// Next is enabled from the start, because one radio button is always checked.
        /// </summary>
        private void MyInitializeComponent()
        {
            Title = Strings.EXP_STEP_THREE_TITLE;
            Description = Strings.EXP_STEP_THREE_DSC;
            NextAction = string.Empty;
            HasNext = true;
            HasPrev = true;
            AllowCancel = true;
            groupBox2.Visible = false;
            TxtRepAdminName.Text = string.IsNullOrEmpty(GlobalConfiguration.Conf.RepositoryAdminUserName) ? Constants.REPOSITORY_DEFAULT_ADMIN_USER_NAME : GlobalConfiguration.Conf.RepositoryAdminUserName;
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
