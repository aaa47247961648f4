/*
 * First wizard page, which picks the process that the later pages run, using five radio buttons.
 * MyInitializeComponent labels the buttons from the process types and checks the button matching
 * the stored DeployProcessType; Import is checked unless JustTryUpdateGamSchema is set, in which
 * case the schema update button is checked. UpdateGlobalConfiguration writes the choice back as a
 * process type plus that flag, so a choice made here is shown again on a later load. Next is on
 * from the start, since one radio button is always checked.
 */
using Jalnora.Gam.Common;
using Jalnora.Gam.Implanter.UI.Resources;
using System.ComponentModel;
using System.Windows.Forms;

namespace Jalnora.Gam.Implanter.UI.StepControls
{
	/// <summary>
	/// First page of the wizard: chooses the process that the following pages run.
	/// </summary>
	public partial class StepCero : UserControl, IStepControl, INotifyPropertyChanged
	{
		private string _Title;
		private string _Description;
		private string _NextAction;
		private bool _HasNext;
		private bool _HasPrev;
		private bool _AllowCancel;
		private int _Step;

		public StepCero()
		{
			InitializeComponent();
			// Must follow InitializeComponent, because it writes to the radio buttons.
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
		/// "Update GAM schema" is stored as an import that only updates the schema, because
		/// ManagerUI has no flow for DeployProcessTypes.UpdateSchema.
		/// </summary>
		public bool UpdateGlobalConfiguration()
		{
			// No branch tests RbImport or RbUpdateSchema, so both keep this default. For example,
			// a checked RbUpdateSchema stores Import with JustTryUpdateGamSchema true.
			DeployProcessTypes processType = DeployProcessTypes.Import;
			if (RbExport.Checked)
				processType = DeployProcessTypes.Export;
			else if (RbGenConnFile.Checked)
				processType = DeployProcessTypes.GenerateConnectionGamFile;
			else if (RbRestartGamDb.Checked)
				processType = DeployProcessTypes.RestartGamDb;

			GlobalConfiguration.Conf.DeployProcessType = processType;
			// Any choice other than the schema update clears the flag, so a later load does not
			// check that button again.
			GlobalConfiguration.Conf.JustTryUpdateGamSchema = RbUpdateSchema.Checked;
			// Always true: one radio button is always checked, so there is nothing to validate.
			return true;
		}

		/// <summary>
		/// The labels are the StringValue texts of the process types. The choice kept in the
		/// configuration is checked again; with none, Import is.
		/// </summary>
		private void MyInitializeComponent()
		{
			Title = Strings.STEP_CERO_TITLE;
			Description = Strings.STEP_CERO_DSC;
			NextAction = string.Empty;
			HasNext = true;
			HasPrev = false;
			AllowCancel = true;
			RbImport.Text = DeployProcessTypes.Import.GetStringValue();
			RbExport.Text = DeployProcessTypes.Export.GetStringValue();
			RbGenConnFile.Text = DeployProcessTypes.GenerateConnectionGamFile.GetStringValue();
			RbRestartGamDb.Text = DeployProcessTypes.RestartGamDb.GetStringValue();
			RbUpdateSchema.Text = DeployProcessTypes.UpdateSchema.GetStringValue();

			switch (GlobalConfiguration.Conf.DeployProcessType)
			{
				case DeployProcessTypes.Export:
					RbExport.Checked = true;
					break;
				case DeployProcessTypes.GenerateConnectionGamFile:
					RbGenConnFile.Checked = true;
					break;
				case DeployProcessTypes.RestartGamDb:
					RbRestartGamDb.Checked = true;
					break;
				default:
					if (GlobalConfiguration.Conf.JustTryUpdateGamSchema)
						RbUpdateSchema.Checked = true;
					else
						RbImport.Checked = true;
					break;
			}
		}

		private void Notify(string propertyName)
		{
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}
