/*
 * Reads the import choices from GlobalConfiguration.Conf into six check boxes and two application
 * lists when the page is built, and writes them back when UpdateGlobalConfiguration is called.
 * Each property setter ignores an unchanged value and otherwise raises PropertyChanged through
 * Notify, which MainWindow handles by redrawing its title and buttons. The constructor must run
 * the designer's InitializeComponent before MyInitializeComponent, because the latter sets text,
 * state and items on the controls the designer creates.
 */
using Jalnora.Gam.Implanter.UI.Resources;
using System.ComponentModel;
using System.Windows.Forms;

namespace Jalnora.Gam.Implanter.UI.StepControls
{
	/// <summary>
	/// Custom import: what general settings to import, and per application whether to create or
	/// update it and whether to import its permissions.
	/// </summary>
	public partial class ImplanterStepFive : UserControl, IStepControl, INotifyPropertyChanged
	{
		private string _Title;
		private string _Description;
		private string _NextAction;
		private bool _HasNext;
		private bool _HasPrev;
		private bool _AllowCancel;
		private int _Step;

		public ImplanterStepFive()
		{
			InitializeComponent();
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
		/// Fixed at true, so in MainWindow the Next button on this page asks the manager for a
		/// further step rather than closing the window.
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
		/// Item i of both application lists is the same application.
		/// </summary>
		public bool UpdateGlobalConfiguration()
		{
			// A box disabled at load was also left unchecked and cannot be ticked, so these writes
			// turn off the flag for every setting the package cannot deploy.
			GlobalConfiguration.Conf.ImportRepoSettings = ChkRepo.Checked;
			GlobalConfiguration.Conf.ImportRepoConnections = ChkRepoConns.Checked;
			GlobalConfiguration.Conf.ImportRoles = ChkRoles.Checked;
			GlobalConfiguration.Conf.ImportSecurityPolicies = ChkSecPol.Checked;
			GlobalConfiguration.Conf.ImportUsers = ChkUsers.Checked;
			GlobalConfiguration.Conf.ImportAuthenticationTypes = ChkAutTypes.Checked;

			// Both lists were filled by one loop in MyInitializeComponent, so index i picks the
			// same application in each.
			for (int i = 0; i < ChkLstApps.Items.Count; i++)
			{
				GlobalConfiguration.App app = (GlobalConfiguration.App)ChkLstApps.Items[i];
				// The application list's tick is passed as the update flag and the permissions
				// list's tick as the import-permissions flag, keyed by the application's Guid.
				GlobalConfiguration.Conf.UpdateAppChecked(app.Guid, ChkLstApps.GetItemChecked(i), ChkLstAppPrms.GetItemChecked(i));
			}
			// Never refuses, so Next always moves on from this page.
			return true;
		}

		/// <summary>
		/// A setting the package cannot deploy is disabled and left unchecked; the others start
		/// from the current import flags, the applications from their current flags.
		/// </summary>
		private void MyInitializeComponent()
		{
			Title = Strings.STEP_FIVE_TITLE;
			Description = Strings.STEP_FIVE_DSC;
			NextAction = string.Empty;
			HasNext = true;
			HasPrev = true;
			AllowCancel = true;
			groupBox1.Text = Strings.GRAL_SETTINGS;
			groupBox2.Text = Strings.APPLICATIONS;
			LblAppsToImport.Text = Strings.APPS_TO_IMPORT;
			LblAppPrms.Text = Strings.IMPORT_APP_PRM_QUESTION;
			ChkRepo.Text = Strings.DEPLOY_REPO;
			ChkRepoConns.Text = Strings.DEPLOY_REPO_CONNECTIONS;
			ChkRoles.Text = Strings.DEPLOY_ROLES;
			ChkSecPol.Text = Strings.DEPLOY_SEC_POL;
			ChkUsers.Text = Strings.DEPLOY_USERS;
			ChkAutTypes.Text = Strings.DEPLOY_AUT_TYPES;

			ChkRepo.Enabled = GlobalConfiguration.Conf.CanDeployRepositoryConf;
			ChkRepoConns.Enabled = GlobalConfiguration.Conf.CanDeployRepositoryConf;
			ChkRoles.Enabled = GlobalConfiguration.Conf.CanDeployRoles;
			ChkSecPol.Enabled = GlobalConfiguration.Conf.CanDeploySecPolicies;
			ChkUsers.Enabled = GlobalConfiguration.Conf.CanDeployUsers;
			ChkAutTypes.Enabled = true;

			ChkRepo.Checked = ChkRepo.Enabled && GlobalConfiguration.Conf.ImportRepoSettings;
			ChkRepoConns.Checked = ChkRepoConns.Enabled && GlobalConfiguration.Conf.ImportRepoConnections;
			ChkRoles.Checked = ChkRoles.Enabled && GlobalConfiguration.Conf.ImportRoles;
			ChkSecPol.Checked = ChkSecPol.Enabled && GlobalConfiguration.Conf.ImportSecurityPolicies;
			ChkUsers.Checked = ChkUsers.Enabled && GlobalConfiguration.Conf.ImportUsers;
			ChkAutTypes.Checked = GlobalConfiguration.Conf.ImportAuthenticationTypes;

			foreach (GlobalConfiguration.App app in GlobalConfiguration.Conf.Applications)
			{
				ChkLstApps.Items.Add(app, app.UpdateApplication);
				ChkLstAppPrms.Items.Add(app, app.ImportPermissions);
			}
		}

		/// <summary>
		/// Properties set during construction find no handler yet, so nothing is raised; MainWindow
		/// reads them directly once it attaches.
		/// </summary>
		private void Notify(string propertyName)
		{
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}
