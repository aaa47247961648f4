/*
 * Summary step shown before deploying. It reads GlobalConfiguration.Conf once, at construction,
 * and fills two read-only boxes with the planned actions and the applications to deploy. Next is
 * labelled with the deploy action, and nothing is written back to the configuration.
 */
using Jalnora.Gam.Implanter.UI.Resources;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Jalnora.Gam.Implanter.UI.StepControls
{
	public partial class ImplanterStepSix : UserControl, IStepControl, INotifyPropertyChanged
	{
		private string _Title;
		private string _Description;
		private string _NextAction;
		private bool _HasNext;
		private bool _HasPrev;
		private bool _AllowCancel;
		private int _Step;

		public ImplanterStepSix()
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
		/// Always true, since this step has nothing to save.
		/// </summary>
		public bool UpdateGlobalConfiguration()
		{
			return true;
		}

		public void RunAction(string action)
		{
			//Do nothing
		}

		/// <summary>
		/// Without a package path, the actions box holds only the no-data line. The schema label
		/// prefers reorganization over creation and is hidden when neither is set. Repository
		/// settings are listed only in the Update creation mode. An app with ImportPermissions
		/// appears as '* Name, text.', where the text mentions role relationships only if roles are
		/// imported. Other apps appear as the bare name, and an empty app list shows the no-apps
		/// message.
		/// </summary>
		private void MyInitializeComponent()
		{
			Title = Strings.STEP_SEVEN_TITLE;
			Description = string.Format(Strings.STEP_SEVEN_DSC);
			NextAction = Strings.DEPLOY;
			HasNext = true;
			HasPrev = true;
			AllowCancel = true;
			string crlf = Environment.NewLine;
			bool hasPackage = !string.IsNullOrEmpty(GlobalConfiguration.Conf.PackageFilePath);
			if (!hasPackage)
				TxtToDo.Text = Strings.NO_DATA_TOIMPORT + crlf;

			if (GlobalConfiguration.Conf.MustReorgGamTables)
				LblGoingToReorg.Text = Strings.GOING_TO_REORG_GAM_DB;
			else if (GlobalConfiguration.Conf.MustCreateGamTables)
				LblGoingToReorg.Text = Strings.GOING_TO_CREATE_GAM_DB;

			LblGoingToReorg.Visible = GlobalConfiguration.Conf.MustCreateGamTables || 
				GlobalConfiguration.Conf.MustReorgGamTables;

			if (hasPackage)
			{
				if (GlobalConfiguration.Conf.ImportRepoSettings &&
					GlobalConfiguration.Conf.RepositoryCreationConf.CreationConf == RepositoryCreationConfiguration.Conf.Update)
					TxtToDo.Text += Strings.IMPORT_REPO_SETTINGS + crlf;

				if (GlobalConfiguration.Conf.ImportRoles)
					TxtToDo.Text += Strings.IMPORT_ROLES + crlf;

				if (GlobalConfiguration.Conf.ImportSecurityPolicies)
					TxtToDo.Text += Strings.IMPORT_SEC_POL + crlf;

				if (GlobalConfiguration.Conf.ImportUsers)
					TxtToDo.Text += Strings.IMPORT_USERS + crlf;

				if (GlobalConfiguration.Conf.ImportRepoConnections)
					TxtToDo.Text += Strings.IMPORT_REPO_CONNECTIONS + crlf;
			}

			List<GlobalConfiguration.App> apps = GlobalConfiguration.Conf.GetApps(true);
			if (apps.Count > 0)
			{
				foreach (var app in apps)
				{
					if (app.ImportPermissions)
					{
						if (GlobalConfiguration.Conf.ImportRoles)
							TxtAppsToDeploy.Text += string.Format("* {0}, {1}." + crlf, 
								app.Name, Strings.INCLUDING_APP_PRMS_AND_ROLE_RELATIONSHIP);
						else
							TxtAppsToDeploy.Text += string.Format("* {0}, {1}." + crlf, 
								app.Name, Strings.INCLUDING_APP_PRMS);

					}
					else
						TxtAppsToDeploy.Text += app.Name + crlf;
					
				}
			}
			else
				TxtAppsToDeploy.Text = Strings.NO_APP_TO_IMPORT;

		}

		private void Notify(string propertyName)
		{
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}
