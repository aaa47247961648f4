/*
 * Wizard page for the database connection, read from and written to GlobalConfiguration.Conf. The
 * constructor runs the designer layout first, then MyInitializeComponent, which sets the page
 * texts, fills the DBMS list from ManagerUI.Manager.GetAvailableDbms(), copies the stored
 * connection values into the boxes and picks one of the two authentication radio buttons.
 * UpdateGlobalConfiguration copies the controls back into the same configuration fields. HasNext
 * follows whether a DBMS is selected, both at load and on every selection change, and each
 * property raises PropertyChanged only when its value really changes.
 */
using Jalnora.Gam.Common;
using Jalnora.Gam.Implanter.UI.Resources;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Jalnora.Gam.Implanter.UI.StepControls
{
	/// <summary>
	/// Database connection page: the DBMS, the server, the database and the credentials.
	/// </summary>
	public partial class ImplanterStepTwo : UserControl, IStepControl, INotifyPropertyChanged
	{
		/// <summary>
		/// Backing fields for the IStepControl properties; each setter below raises PropertyChanged
		/// only when the new value differs from the stored one.
		/// </summary>
		private string _Title;
		private string _Description;
		private string _NextAction;
		private bool _HasNext;
		private bool _HasPrev;
		private bool _AllowCancel;
		private int _Step;

		public ImplanterStepTwo()
		{
			InitializeComponent();
			// Must follow InitializeComponent, because it writes to the designer's controls.
			// Events it raises here reach no handler, since nobody can subscribe before the
			// constructor returns.
			MyInitializeComponent();
		}

		public event PropertyChangedEventHandler PropertyChanged;

		public string Title
		{
			get { return _Title; }
			set
			{
				if (_Title == value)
					return;

				_Title = value;
				Notify(nameof(Title));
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
				Notify(nameof(Description));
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
				Notify(nameof(NextAction));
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
				Notify(nameof(HasNext));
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
				Notify(nameof(HasPrev));
			}
		}

		/// <summary>
		/// Fixed at true: another page always follows this one.
		/// </summary>
		public bool HasNextStep
		{
			get
			{ return true; }
		}

		public bool AllowCancel
		{
			get { return _AllowCancel; }
			set
			{
				if (_AllowCancel == value)
					return;

				_AllowCancel = value;
				Notify(nameof(AllowCancel));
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
				Notify(nameof(Step));
			}
		}

		public UserControl StepUI
		{
			get
			{ return this; }
		}

		/// <summary>
		/// Values are stored as typed. With NT integrated security no user or password is kept.
		/// </summary>
		public bool UpdateGlobalConfiguration()
		{
			// A null SelectedItem would reach this cast only in the state where HasNext is false.
			GlobalConfiguration.Conf.DbmsType = (DbmsTypes)CmbDbms.SelectedItem;
			GlobalConfiguration.Conf.SrvHost = TxtSrvHost.Text;
			// The port is stored as typed text; nothing checks here that it is numeric.
			GlobalConfiguration.Conf.SrvPort = TxtSrvPort.Text;
			GlobalConfiguration.Conf.DatabaseName = TxtDbName.Text;
			GlobalConfiguration.Conf.AdditionalConnectionAttrs = TxtAddAttrs.Text;
			GlobalConfiguration.Conf.InformixServerInstance = TxtInformixSrv.Text;
			// On the next load MyInitializeComponent checks RbUseUser again when this flag is set
			// or a user name is stored.
			GlobalConfiguration.Conf.UseSpecificUser = RbUseUser.Checked;
			GlobalConfiguration.Conf.UserName = RbUseUser.Checked ? TxtUser.Text : string.Empty;
			GlobalConfiguration.Conf.Password = RbUseUser.Checked ? TxtPassword.Text : string.Empty;
			// Always true: no field is validated on this page.
			return true;
		}

		/// <summary>
		/// The DBMS list holds the platforms shipped beside the program. The DBMS kept in the
		/// configuration (the package's one in an import) is preselected when it is in the list.
		/// Next needs a DBMS.
		/// </summary>
		private void MyInitializeComponent()
		{
			Title = Strings.STEP_TWO_NET_TITLE;
			Description = Strings.STEP_TWO_NET_DSC;
			NextAction = string.Empty;
			HasNext = false;
			HasPrev = true;
			AllowCancel = true;
			groupBox1.Text = Strings.DB_CONNECTION;
			LblDbms.Text = Strings.DBMS;
			LblSrvHost.Text = Strings.SRV_HOST;
			LblSrvPort.Text = Strings.SRV_PORT;
			LblDbName.Text = Strings.DB_NAME;
			LblAddAttrs.Text = Strings.DB_ADD_ATTRS;
			LblInformixSrv.Text = Strings.INFORMIX_SERVER_INSTANCE;
			RbNtSecurity.Text = Strings.USE_NT_IS;
			RbUseUser.Text = Strings.USE_USER;
			LblUser.Text = Strings.USER;
			LblPassword.Text = Strings.PASSWORD;

			foreach (DbmsTypes dbms in ManagerUI.Manager.GetAvailableDbms())
			{
				CmbDbms.Items.Add(dbms);
				if (GlobalConfiguration.Conf.DbmsType != null && dbms.Code == GlobalConfiguration.Conf.DbmsType.Code)
					CmbDbms.SelectedItem = dbms;
			}
			if (CmbDbms.SelectedItem == null && CmbDbms.Items.Count > 0)
				CmbDbms.SelectedIndex = 0;

			TxtSrvHost.Text = GlobalConfiguration.Conf.SrvHost;
			TxtSrvPort.Text = GlobalConfiguration.Conf.SrvPort;
			TxtDbName.Text = GlobalConfiguration.Conf.DatabaseName;
			TxtAddAttrs.Text = GlobalConfiguration.Conf.AdditionalConnectionAttrs;
			TxtInformixSrv.Text = GlobalConfiguration.Conf.InformixServerInstance;
			TxtUser.Text = GlobalConfiguration.Conf.UserName;
			TxtPassword.Text = GlobalConfiguration.Conf.Password;
			if (GlobalConfiguration.Conf.UseSpecificUser || !string.IsNullOrEmpty(GlobalConfiguration.Conf.UserName))
				RbUseUser.Checked = true;
			else
				RbNtSecurity.Checked = true;

			UpdateUserFields();
			HasNext = CmbDbms.SelectedItem != null;
		}

		private void Notify(string propertyName)
		{
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		/// <summary>
		/// Re-evaluated on every selection change, so the value set at the end of
		/// MyInitializeComponent stays current.
		/// </summary>
		private void CmbDbms_SelectedIndexChanged(object sender, EventArgs e)
		{
			HasNext = CmbDbms.SelectedItem != null;
		}

		/// <summary>
		/// CheckedChanged fires both when RbUseUser is checked and when it is unchecked, so this
		/// single handler also covers a switch to NT security.
		/// </summary>
		private void RbUseUser_CheckedChanged(object sender, EventArgs e)
		{
			UpdateUserFields();
		}

		/// <summary>
		/// The user and password boxes can be edited only while RbUseUser is checked; their text is
		/// kept when they are disabled.
		/// </summary>
		private void UpdateUserFields()
		{
			TxtUser.Enabled = RbUseUser.Checked;
			TxtPassword.Enabled = RbUseUser.Checked;
		}
	}
}
