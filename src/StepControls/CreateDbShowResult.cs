/*
 * Serves as a wizard step that only shows the outcome of creating the database. It holds a title,
 * description, next-action caption, step number and navigation flags. Each setter raises
 * PropertyChanged only when the value actually changes, so a hosting wizard can bind to them. The
 * constructor lays out the control and then fills the texts from resource strings, with Next,
 * Previous and Cancel switched off. Its configuration hook changes nothing and reports success.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Jalnora.Gam.Implanter.UI.Resources;

namespace Jalnora.Gam.Implanter.UI.StepControls
{
    public partial class CreateDbShowResult : UserControl, IStepControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Backing fields for the notifying properties. Each setter compares against its field
        /// first, so assigning the same value again raises no event.
        /// </summary>
        string _Title;
        string _Description;
        string _NextAction;
        bool _HasNext;
        bool _HasPrev;
        bool _AllowCancel;
        int _Step;

        /// <summary>
        /// Designer layout runs first. The resource texts and flags set afterwards go through the
        /// setters, but no handler can be subscribed yet, so those Notify calls raise nothing.
        /// </summary>
        public CreateDbShowResult()
        {
            InitializeComponent();
            MyInitializeComponent();
        }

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
        /// Constant true and independent of HasNext, which the constructor sets to false.
        /// </summary>
        public bool HasNextStep { get { return true; } }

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

        /// <summary>
        /// Returns this control itself as the step's UI.
        /// </summary>
        public UserControl StepUI
        {
            get { return this; }
        }

        /// <summary>
        /// Reports success without touching any configuration, so leaving this step cannot fail
        /// here.
        /// </summary>
        public bool UpdateGlobalConfiguration()
        {
            return true;
        }

        #region IPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        private void MyInitializeComponent()
        {
            Title = Strings.CREATING_GAM_DB_TITLE;
            Description = Strings.CREATING_GAM_DB_DSC;
            NextAction = Strings.CLOSE;
            HasNext = false;
            HasPrev = false;
            AllowCancel = false;
        }

        /// <summary>
        /// With no subscribers PropertyChanged is null and nothing is raised.
        /// </summary>
        private void Notify(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
