/*
 * Wizard step that collects the path of a deploy package, which the user types or picks with a
 * file dialog. Next is enabled only while the text box is non-empty. UpdateGlobalConfiguration
 * stores the path in GlobalConfiguration.Conf, asks ManagerUI.Manager to validate it and shows an
 * error box if validation fails. Every settable property raises PropertyChanged only when its
 * value changes, so a host wizard can follow HasNext, Title and the rest.
 */
using Jalnora.Gam.Implanter.UI.Resources;
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace Jalnora.Gam.Implanter.UI.StepControls
{
	public partial class ImplanterStepOne : UserControl, IStepControl, INotifyPropertyChanged
	{
		private string _Title;
		private string _Description;
		private string _NextAction;
		private bool _HasNext;
		private bool _HasPrev;
		private bool _AllowCancel;
		private int _Step;

		public ImplanterStepOne()
		{
			InitializeComponent();
			// Must run after InitializeComponent, since it writes to the designer-created text
			// box, group box and button.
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
		/// Fixed at true, unlike HasNext, which follows the text box.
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

		public bool UpdateGlobalConfiguration()
		{
			// The path is stored before validation, so it stays in the configuration even when
			// this method returns false.
			GlobalConfiguration.Conf.PackageFilePath = TxtFileName.Text;
			bool valid = ManagerUI.Manager.ValidatePackageFile(GlobalConfiguration.Conf.PackageFilePath);
			if (!valid)
			{
				// A file that exists but fails validation gets the invalid-file message, and a
				// missing file gets the not-found message.
				string messagePattern = File.Exists(TxtFileName.Text)
										? "Invalid deploy file '{0}'."
										: "File '{0}' does not exists.";
				string message = string.Format(messagePattern, TxtFileName.Text);
				MessageBox.Show(this, message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			return valid;
		}

		/// <summary>
		/// The final UpdateHasNext call covers a loaded path that leaves the text unchanged,
		/// because then TextChanged does not fire.
		/// </summary>
		private void MyInitializeComponent()
		{
			Title = Strings.STEP_ONE_TITLE;
			Description = Strings.STEP_ONE_DSC;
			NextAction = string.Empty;
			HasNext = false;
			HasPrev = true;
			AllowCancel = true;
			groupBox1.Text = Strings.SEL_GAM_PKG;
			BtnBrowse.Text = Strings.BROWSE;
			TxtFileName.Text = GlobalConfiguration.Conf.PackageFilePath;
			UpdateHasNext();
		}

		private void Notify(string propertyName)
		{
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		private void TxtFileName_TextChanged(object sender, EventArgs e)
		{
			UpdateHasNext();
		}

		private void BtnBrowse_Click(object sender, EventArgs e)
		{
			using (OpenFileDialog openFileDialog = new OpenFileDialog())
			{
				openFileDialog.Filter = Strings.DLG_OPEN_FILTER;
				openFileDialog.Title = Strings.DLG_OPEN_TITLE;

				// The text changes only when the user confirms with OK, and that assignment fires
				// TextChanged, which refreshes HasNext.
				if (openFileDialog.ShowDialog(this) == DialogResult.OK)
					TxtFileName.Text = openFileDialog.FileName;
			}
		}

		private void UpdateHasNext()
		{
			// Text made only of whitespace still counts as a path here, and only empty text
			// disables Next.
			HasNext = !string.IsNullOrEmpty(TxtFileName.Text);
		}
	}
}
