/*
 * Final page of the export wizard: it starts the package and reports its progress.
 * MyInitializeComponent turns Back, Next and Cancel off, subscribes to three events of
 * ManagerUI.Manager, then starts a BackgroundWorker whose completion handler calls BeginPackage.
 * Each standard or error output line from the manager is queued onto the list box with BeginInvoke
 * and also written to the Logger. PackageCompleted fills the result label and the path of the
 * package written. UpdateGlobalConfiguration stores nothing, because this page takes no input.
 */
using Jalnora.Gam.Helpers;
using Jalnora.Gam.Implanter.UI.Resources;
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;

namespace Jalnora.Gam.Implanter.UI.StepControls
{
	/// <summary>
	/// Last page of the export: runs it the way ImplanterStepSeven runs the deploy, and shows the
	/// output, the result and the package written.
	/// </summary>
	public partial class PackagerStepSeven : UserControl, IStepControl, INotifyPropertyChanged
	{
		/// <summary>
		/// Used only to wait in the background; it is created, wired and started once, in
		/// MyInitializeComponent.
		/// </summary>
		private BackgroundWorker _PackageWorker;
		private string _Title;
		private string _Description;
		private string _NextAction;
		private bool _HasNext;
		private bool _HasPrev;
		private bool _AllowCancel;
		private int _Step;

		public PackagerStepSeven()
		{
			InitializeComponent();
			// Must follow InitializeComponent, because it writes to the labels and then starts the
			// worker.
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
		/// Last page: no step follows the export, so Next closes the wizard.
		/// </summary>
		public bool HasNextStep
		{
			get
			{ return false; }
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
			// Always true: this page has nothing to validate or store.
			return true;
		}

		/// <summary>
		/// Back and Cancel stay off for the whole page. Manager events are hooked before the worker
		/// starts, so they are in place before BeginPackage runs.
		/// </summary>
		private void MyInitializeComponent()
		{
			Title = Strings.EXP_STEP_SEVEN_TITLE;
			Description = Strings.EXP_STEP_SEVEN_DSC;
			NextAction = string.Empty;
			HasNext = false;
			HasPrev = false;
			AllowCancel = false;
			label1.Text = Strings.EXPORTING_CONF;
			LblResult.Text = string.Empty;
			LblOutputFile.Text = string.Empty;

			ManagerUI.Manager.PackageCompleted += Manager_PackageCompleted;
			ManagerUI.Manager.ErrorOutput += Manager_ErrorOutput;
			ManagerUI.Manager.StandardOutput += Manager_StandardOutput;

			_PackageWorker = new BackgroundWorker();
			_PackageWorker.DoWork += PackageWorker_DoWork;
			_PackageWorker.RunWorkerCompleted += PackageWorker_RunWorkerCompleted;
			_PackageWorker.RunWorkerAsync();
		}

		/// <summary>
		/// Raised on the UI thread, so BeginPackage starts there about 250 ms after the page is
		/// built.
		/// </summary>
		private void PackageWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			ManagerUI.Manager.BeginPackage();
		}

		private void PackageWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			// The sleep runs on a worker thread, so the constructor returns and the page can be
			// shown while the wait goes on.
			Thread.Sleep(250);
		}

		/// <summary>
		/// Both output handlers go through BeginInvoke, which works whatever thread raises the
		/// event.
		/// </summary>
		private void Manager_StandardOutput(object sender, DataEventArgs data)
		{
			try
			{
				// BeginInvoke only queues the work, so the logging below can run before the line
				// appears. Selecting the last item keeps the newest line in view.
				LstBoxOutput.BeginInvoke(new Action(() =>
					{
						LstBoxOutput.Items.Add(data.Data);
						LstBoxOutput.SetSelected(LstBoxOutput.Items.Count - 1, true);
					}));

				// Null or empty text becomes a blank log line. Text that already starts with "["
				// is logged as it is. Any other text gets the info tag: "Copying files" is logged
				// as "[X] Copying files", where X is Logger.INFO_MESSAGE.
				if (string.IsNullOrEmpty(data.Data))
					Logger.LoggerInstance.AddLine();
				else if (data.Data.StartsWith("["))
					Logger.LoggerInstance.Log(data.Data);
				else
					Logger.LoggerInstance.Log(string.Format("[{0}] {1}", Logger.INFO_MESSAGE, data.Data));
			}
			catch (Exception e)
			{
				// Exceptions go only to the debug log, with the received text or "null", and are
				// not passed back to the code that raised the event.
				Logger.LoggerInstance.DebugLog(Logger.EXCEPTION_CATEGORY, "Jalnora.Gam.Implanter.UI.StepControls.PackagerStepSeven.Manager_StandardOutput(object, DataEventArgs)",
					string.Format("Exception caught while updating the UI, data received: {0}. Msg: {1}. StackTrace: {2}.",
					data == null ? "null" : data.Data, e.Message, e.StackTrace));
			}
		}

		/// <summary>
		/// Error lines share the output list with normal output. In the log they always get the
		/// warning tag, with no test for empty text or a leading "[".
		/// </summary>
		private void Manager_ErrorOutput(object sender, DataEventArgs data)
		{
			try
			{
				LstBoxOutput.BeginInvoke(new Action(() =>
				{
					LstBoxOutput.Items.Add(data.Data);
					LstBoxOutput.SetSelected(LstBoxOutput.Items.Count - 1, true);
				}));

				Logger.LoggerInstance.Log(string.Format("[{0}] {1}", Logger.WARNING_MESSAGE, data.Data));
			}
			catch (Exception e)
			{
				Logger.LoggerInstance.DebugLog(Logger.EXCEPTION_CATEGORY, "Jalnora.Gam.Implanter.UI.StepControls.PackagerStepSeven.Manager_ErrorOutput(object, DataEventArgs)",
					string.Format("Exception caught while updating the UI, data received: {0}. Msg: {1}. StackTrace: {2}.",
					data == null ? "null" : data.Data, e.Message, e.StackTrace));
			}
		}

		private void Manager_PackageCompleted(object sender, PackageCompletedEventArgs e)
		{
			// Both outcomes use the deploy result strings, with the success or fail word put into
			// one format.
			LblResult.Text = Strings.FormatDEPLOY_RESULT(e.Success ? Strings.DEPLOY_SUCCESS : Strings.DEPLOY_FAIL);
			// Shown as received; the label's AutoEllipsis cuts a long path to the label width.
			LblOutputFile.Text = e.OutputFilePath;
		}

		private void Notify(string propertyName)
		{
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}
