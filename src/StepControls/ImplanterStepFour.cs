/*
 * Offers a choice between a full and a custom import through two radio buttons, preselects one
 * from the current GlobalConfiguration.Conf.ImportType, and writes the choice back when
 * UpdateGlobalConfiguration is called. Its bindable properties raise PropertyChanged through
 * Notify only when a value actually changes, which lets MainWindow refresh its buttons. The
 * constructor must call the designer's InitializeComponent first, since MyInitializeComponent
 * fills in the controls it creates.
 */
using Jalnora.Gam.Implanter.UI.Resources;
using System.ComponentModel;
using System.Windows.Forms;

namespace Jalnora.Gam.Implanter.UI.StepControls
{
	/// <summary>
	/// Chooses between importing everything the package holds and choosing what to import.
	/// </summary>
	public partial class ImplanterStepFour : UserControl, IStepControl, INotifyPropertyChanged
	{
		private string _Title;
		private string _Description;
		private string _NextAction;
		private bool _HasNext;
		private bool _HasPrev;
		private bool _AllowCancel;
		private int _Step;

		public ImplanterStepFour()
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
		/// Fixed at true, so Next on this page always asks the manager for the following step
		/// instead of closing the window.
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
		/// The Full setter of ImportType reads RepositoryCreationConf, which an import without a
		/// package leaves null. There the six import flags are turned on instead, which makes the
		/// type Full as well.
		/// </summary>
		public bool UpdateGlobalConfiguration()
		{
			// A custom choice is stored regardless of whether a package is loaded; only the full
			// choice depends on RepositoryCreationConf.
			if (RbCustomImport.Checked)
				GlobalConfiguration.Conf.ImportType = GlobalConfiguration.ImportTypes.Custom;
			else if (GlobalConfiguration.Conf.RepositoryCreationConf != null)
				GlobalConfiguration.Conf.ImportType = GlobalConfiguration.ImportTypes.Full;
			else
			{
				GlobalConfiguration.Conf.ImportRepoSettings = true;
				GlobalConfiguration.Conf.ImportRoles = true;
				GlobalConfiguration.Conf.ImportSecurityPolicies = true;
				GlobalConfiguration.Conf.ImportUsers = true;
				GlobalConfiguration.Conf.ImportRepoConnections = true;
				GlobalConfiguration.Conf.ImportAuthenticationTypes = true;
			}
			// Never refuses, so the wizard always advances.
			return true;
		}

		/// <summary>
		/// Any import type other than Custom preselects the full option; both buttons share one
		/// group box, so checking one clears the other.
		/// </summary>
		private void MyInitializeComponent()
		{
			Title = Strings.STEP_FOUR_TITLE;
			Description = Strings.STEP_FOUR_DSC;
			NextAction = string.Empty;
			HasNext = true;
			HasPrev = true;
			AllowCancel = true;
			groupBox1.Text = Strings.IMPORT_TYPE;
			RbFullImport.Text = Strings.FULL_IMPORT;
			LblFullImportDsc.Text = Strings.FULL_IMPORT_DSC;
			RbCustomImport.Text = Strings.CUSTOM_IMPORT;
			LblCustomImportDsc.Text = Strings.CUSTOM_IMPORT_DSC;
			if (GlobalConfiguration.Conf.ImportType == GlobalConfiguration.ImportTypes.Custom)
				RbCustomImport.Checked = true;
			else
				RbFullImport.Checked = true;
		}

		/// <summary>
		/// During construction no handler is attached yet, so the property sets here raise nothing.
		/// </summary>
		private void Notify(string propertyName)
		{
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}
