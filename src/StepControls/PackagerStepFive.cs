/*
 * Lets the user choose where the deploy package file will be written and gives that path to the
 * shared GlobalConfiguration.Conf object. The path can be typed or picked with a save dialog. It
 * is completed with the package extension when the text box loses focus or a dialog choice is
 * made. Every text change re-checks the path and switches HasNext on or off. Each state property
 * raises PropertyChanged through Notify, so a hosting wizard can follow Next and Previous
 * availability.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Jalnora.Gam.Common;
using Jalnora.Gam.Implanter.UI.Resources;

namespace Jalnora.Gam.Implanter.UI.StepControls
{
    public partial class PackagerStepFive : UserControl, IStepControl, System.ComponentModel.INotifyPropertyChanged
    {
        public PackagerStepFive()
        {
            InitializeComponent();
            MyInitializeComponent();
        }

        //IStepControl
        #region IStepControl

        string _Title;
        /// <summary>
        /// Every setter in this region returns early when the value is unchanged, so Notify fires
        /// only on a real change.
        /// </summary>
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
        /// Constant true, unlike HasNext, which tracks whether the current input lets the user go
        /// on.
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

        /// <summary>
        /// The host gets the control itself to place in its step area.
        /// </summary>
        public UserControl StepUI
        {
            get { return this; }
        }

        /// <summary>
        /// Copies the text as it stands and always reports success; the only check is the HasNext
        /// gate set by TextChanged.
        /// </summary>
        public bool UpdateGlobalConfiguration()
        {
            GlobalConfiguration.Conf.PackageFilePath = TxtFilePath.Text;

            return true;
        }

        /// <summary>
        /// Next starts disabled and stays so until TextChanged sees a usable path; the empty
        /// NextAction leaves the host's wording unchanged.
        /// </summary>
        private void MyInitializeComponent()
        {
            Title = Strings.EXP_STEP_FIVE_TITLE;
            Description = Strings.EXP_STEP_FIVE_DSC;
            NextAction = string.Empty;
            HasNext = false;
            HasPrev = true;
            AllowCancel = true;
        }

        private void BtnBrowse_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog saveFileDialog = new SaveFileDialog())
            {
                saveFileDialog.Filter = Strings.DLG_SAVE_FILTER;
                saveFileDialog.Title = Strings.DLG_SAVE_TITLE;
                // The chosen name is still passed through the completion below, so a name without
                // the package extension gets it added.
                saveFileDialog.FileName = string.Format(Strings.DLG_DEF_FILE_NAME, "GAM_package");
                if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
                {
                    TxtFilePath.Text = CompletePackageFileNameWithExtension(saveFileDialog.FileName);
                }
            }
        }

        private void TxtFilePath_TextChanged(object sender, EventArgs e)
        {
            // Next is allowed only when the path has a file name part, so "C:\out\" alone keeps it
            // disabled, and no character that paths cannot hold. The extension is not required
            // here because Leave adds it.
            HasNext = !string.IsNullOrEmpty(TxtFilePath.Text) && TxtFilePath.Text.IndexOfAny(Path.GetInvalidPathChars()) < 0 && !string.IsNullOrEmpty(Path.GetFileName(TxtFilePath.Text));
        }

        private void TxtFilePath_Leave(object sender, EventArgs e)
        {
            // Assigning Text raises TextChanged again, so HasNext is recomputed for the completed
            // path.
            TxtFilePath.Text = CompletePackageFileNameWithExtension(TxtFilePath.Text);
        }

        /// <summary>
        /// Completes a file name with the deploy package file extension for the case when it has not the proper one.
        /// </summary>
        private string CompletePackageFileNameWithExtension(string filePath)
        {
            // A path with characters that paths cannot hold is returned unchanged.
            if (filePath.IndexOfAny(Path.GetInvalidPathChars()) >= 0)
                return filePath;
            // An empty file name part, as in "C:\out\" or an empty box, leaves the input
            // untouched.
            string fileName = Path.GetFileName(filePath);
            if (string.IsNullOrEmpty(fileName))
                return filePath;
            // The pattern is anchored at the end, so only a trailing ".<extension>" counts as
            // already complete.
            Regex rex = new Regex(string.Format(@".*\.{0}$", Constants.GAM_DEPLOY_PACKAGE_FILE_EXTENSION));
            if (!rex.IsMatch(filePath))
            {
                fileName = fileName + "." + Constants.GAM_DEPLOY_PACKAGE_FILE_EXTENSION;
            }
            // For "C:\out\pkg" the name "pkg" becomes "pkg.<extension>", and the result is
            // "C:\out\pkg.<extension>". A bare "pkg" has an empty directory and comes back as just
            // "pkg.<extension>".
            return Path.Combine(Path.GetDirectoryName(filePath), fileName);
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
