/*
 * Provides a wizard step that collects the new repository's name, namespace, description,
 * connection user, administrator credentials, access flags and administrator role, and exposes its
 * navigation state through IStepControl properties that raise PropertyChanged. The constructor
 * sets labels, loads roles from the package and restores any earlier settings from
 * GlobalConfiguration. After that, each text box edit recomputes HasNext.
 * UpdateGlobalConfiguration writes the form back into GlobalConfiguration as a fresh settings
 * object plus the selected role's GUID. The two password confirmation boxes are rechecked when
 * focus leaves them, to show or clear an error icon.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using Jalnora.Gam.Implanter.UI.Resources;

namespace Jalnora.Gam.Implanter.UI.StepControls
{
    public partial class ImplanterNewRepoSettings : UserControl, IStepControl, INotifyPropertyChanged
    {
        private string _Title;
        private string _Description;
        private string _NextAction;
        private bool _HasNext;
        private bool _HasPrev;
        private bool _AllowCancel;
        private int _Step;

        public ImplanterNewRepoSettings()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because the TextChanged handlers wired there
            // fire when restored settings are written into the text boxes. That recomputes HasNext
            // from those values instead of leaving it false.
            MyInitializeComponent();
        }

        #region IStepControl Members
        public event PropertyChangedEventHandler PropertyChanged;

        public string Title
        {
            get { return _Title; }
            set
            {
                // Equal values return early so listeners only hear real changes; every setter
                // below uses the same guard.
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

        public bool HasNextStep
        {
            // Constant true, separate from HasNext, which tracks whether the form is complete.
            get { return true; }
        }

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

        public UserControl StepUI
        {
            // Hands the host this control itself to display.
            get { return this; }
        }

        public bool UpdateGlobalConfiguration()
        {
            // Builds a new settings object on each call, replacing the previous one; the
            // confirmation fields are not stored.
            GlobalConfiguration.Conf.RepositoryCreationConf.RepoSettings = new Common.NewRepositorySettings()
            {
                AdministratorUserName = TxtAdminName.Text,
                AdministratorUserPassword = TxtAdminPwd.Text,
                AllowOauthAccess = ChkOauthAccess.Checked,
                CanRegisterUsers = ChkCanRegisterUsers.Checked,
                ConnectionUserName = TxtConnUserName.Text,
                ConnectionUserPwd = TxtConnUserPwd.Text,
                Description = TxtRepoDsc.Text,
                GiveAnonymousSessions = ChkGiveAnonymousSessions.Checked,
                Name = TxtRepoName.Text,
                Namespace = TxtRepoNamespace.Text,
            };

            // With no selection, as when the role list is empty, the GUID is stored as an empty
            // string.
            GlobalConfiguration.Conf.RoleAdminGUID = (CmbBoxRoles.SelectedIndex >= 0) ? ((GlobalConfiguration.Role)CmbBoxRoles.SelectedItem).GUID : "";

            // Returns true in every case; this method does not check the fields itself.
            return true;
        }

        public void RunAction(string action)
        {

        }
        #endregion

        #region Controls handlers
        // UPDATE HAS NEXT ON ANY CHANGE
        private void TextBox_TextChanged(object sender, EventArgs e)
        {
            UpdateHasNext();
        }
        private void TxtConnUserPwdConf_Leave(object sender, EventArgs e)
        {
            //validate that password confirmation was well typed
            if (TxtConnUserPwd.Text != TxtConnUserPwdConf.Text)
            {
                // Errors are kept per control, so this one provider can flag both confirmation
                // boxes independently.
                ErrProvPwdConfirmation.SetError(TxtConnUserPwdConf, Strings.REP_ERROR_PWD_NOT_MATCH);
                return;
            }

            // An empty message clears the icon once the two passwords match.
            ErrProvPwdConfirmation.SetError(TxtConnUserPwdConf, string.Empty);
        }

        private void TxtAdminPwdConf_Leave(object sender, EventArgs e)
        {
            //validate that password confirmation was well typed
            if (TxtAdminPwd.Text != TxtAdminPwdConf.Text)
            {
                ErrProvPwdConfirmation.SetError(TxtAdminPwdConf, Strings.REP_ERROR_PWD_NOT_MATCH);
                return;
            }

            ErrProvPwdConfirmation.SetError(TxtAdminPwdConf, string.Empty);
        }
        #endregion
        #region My Methods

        // INITIALIZE LABELS TEXT AND ADDITIONAL METHODS TO BE EXECUTED HERE
        private void MyInitializeComponent()
        {
            this.Title = Strings.STEP_FIVE_TITLE;
            this.Description = string.Format(Strings.STEP_FIVE_DSC, GlobalConfiguration.Conf.GetDbmsName());
            this.NextAction = string.Empty;
            this.HasNext = false;
            this.HasPrev = true;
            this.AllowCancel = true;

            LblAdminName.Text = Strings.REP_ADMIN_NAME;
            LblAdminPwd.Text = Strings.REP_ADMINP_PWD;
            LblAdminPwdConf.Text = Strings.REP_PWD_CONF;
            LblConnUserName.Text = Strings.REP_CONN_USER_NAME;
            LblConnUserPwd.Text = Strings.REP_CONN_USER_PWD;
            LblConnUserPwdConf.Text = Strings.REP_PWD_CONF_SECOND;
            LblRepoDsc.Text = Strings.REP_DESCRIPTION;
            LblRepoName.Text = Strings.REP_NAME;
            LblRepoNamespace.Text = Strings.REP_NAMESPACE;

            CmbBoxRoles.Items.Clear();

            List<GlobalConfiguration.Role> roles = GlobalConfiguration.Conf.GetRolesFromPackage();

            foreach (var role in roles)
            {
                this.CmbBoxRoles.Items.Add(role);
            }

            if (CmbBoxRoles.Items.Count > 0)
            {
                CmbBoxRoles.SelectedIndex = 0;
                CmbBoxRoles.Enabled = true;
            }
            else
            {
                CmbBoxRoles.Enabled = false;
            }


            //INITIALIZE FIELDS
            if (GlobalConfiguration.Conf.RepositoryCreationConf != null && GlobalConfiguration.Conf.RepositoryCreationConf.RepoSettings != null)
            {
                TxtAdminName.Text = GlobalConfiguration.Conf.RepositoryCreationConf.RepoSettings.AdministratorUserName;
                TxtAdminPwd.Text = GlobalConfiguration.Conf.RepositoryCreationConf.RepoSettings.AdministratorUserPassword;
                ChkOauthAccess.Checked = GlobalConfiguration.Conf.RepositoryCreationConf.RepoSettings.AllowOauthAccess;
                ChkCanRegisterUsers.Checked = GlobalConfiguration.Conf.RepositoryCreationConf.RepoSettings.CanRegisterUsers;
                TxtConnUserName.Text = GlobalConfiguration.Conf.RepositoryCreationConf.RepoSettings.ConnectionUserName;
                TxtConnUserPwd.Text = GlobalConfiguration.Conf.RepositoryCreationConf.RepoSettings.ConnectionUserPwd;
                TxtRepoDsc.Text = GlobalConfiguration.Conf.RepositoryCreationConf.RepoSettings.Description;
                ChkGiveAnonymousSessions.Checked = GlobalConfiguration.Conf.RepositoryCreationConf.RepoSettings.GiveAnonymousSessions;
                TxtRepoName.Text = GlobalConfiguration.Conf.RepositoryCreationConf.RepoSettings.Name;
                TxtRepoNamespace.Text = GlobalConfiguration.Conf.RepositoryCreationConf.RepoSettings.Namespace;
            }

            this.ChkCanRegisterUsers.Text = Strings.REP_CAN_REG_USERS;
            this.ChkGiveAnonymousSessions.Text = Strings.REP_GIVE_ANONYM_SESSIONS;
            this.ChkOauthAccess.Text = Strings.REP_OAUTH_ACCESS;
            this.groupBox1.Text = Strings.REP_NEW_SETTINGS;
        }

        // NOTIFY METHOD
        private void Notify(string propertyName)
        {
            // No handler is attached while the constructor sets the initial properties, so the
            // null check keeps those calls from throwing.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        // VALIDATE IF EVERITHING IS FILLED OUT CORRECTLY AND UPDATE HAS NEXT VALUE
        private void UpdateHasNext()
        {
            // Only the listed text boxes count. Checkbox changes neither affect HasNext nor
            // trigger this method.
            HasNext = !string.IsNullOrEmpty(TxtAdminName.Text)
                && !string.IsNullOrEmpty(TxtAdminPwd.Text)
                && !string.IsNullOrEmpty(TxtAdminPwdConf.Text)
                && !string.IsNullOrEmpty(TxtConnUserPwdConf.Text)
                && !string.IsNullOrEmpty(TxtConnUserName.Text)
                && !string.IsNullOrEmpty(TxtConnUserPwd.Text)
                && !string.IsNullOrEmpty(TxtRepoDsc.Text)
                && !string.IsNullOrEmpty(TxtRepoName.Text)
                && !string.IsNullOrEmpty(TxtRepoNamespace.Text);

            // Each step reassigns HasNext and may notify. With every field filled but admin
            // passwords "ab" and "ac", the line above sets true and this line sets false, raising
            // two notifications.
            HasNext = HasNext && TxtAdminPwd.Text == TxtAdminPwdConf.Text;
            HasNext = HasNext && TxtConnUserPwd.Text == TxtConnUserPwdConf.Text;
            // A selected role passes, and so does an empty role list, since the combo box is then
            // disabled and nothing can be chosen.
            HasNext = HasNext && ((CmbBoxRoles.SelectedIndex >= 0) || (CmbBoxRoles.Items.Count == 0));
        }
        #endregion
    }
}
