/*
 * Final wizard step that runs the deployment and shows its output. Construction subscribes to
 * ManagerUI.Manager's output and completion events, then starts a BackgroundWorker that only
 * sleeps for 250 ms. The worker's completion handler calls BeginDeploy, so deployment starts
 * shortly after the control is built. Each output line is queued onto the list box with
 * BeginInvoke and written to the program log. Once deployment completes, a link to the log file
 * appears. Previous, Next and Cancel are all switched off, and HasNextStep is false.
 */
using Jalnora.Gam.Helpers;
using Jalnora.Gam.Implanter.UI.Resources;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;

namespace Jalnora.Gam.Implanter.UI.StepControls
{
	public partial class ImplanterStepSeven : UserControl, IStepControl, INotifyPropertyChanged
	{
		private string _Title;
		private string _Description;
		private string _NextAction;
		private bool _HasNext;
		private bool _HasPrev;
		private bool _AllowCancel;
		private int _Step;
		/// <summary>
		/// Used only to delay the call to BeginDeploy; it does none of the deploy work itself.
		/// </summary>
		private BackgroundWorker _DeployWorker;

		public ImplanterStepSeven()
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
			return true;
		}

		public void RunAction(string action)
		{
			//Do nothing
		}

		/// <summary>
		/// Handlers are attached before the worker starts, so output raised as soon as BeginDeploy
		/// runs is already captured.
		/// </summary>
		private void MyInitializeComponent()
		{
			Title = Strings.STEP_SEVEN_TITLE;
			Description = string.Format(Strings.STEP_SEVEN_DSC, GlobalConfiguration.Conf.GetDbmsName());
			NextAction = string.Empty;
			HasNext = false;
			HasPrev = false;
			AllowCancel = false;
			label1.Text = Strings.DEPLOY_STATUS;
			LblResult.Text = string.Empty;
			LnkLabelShowLog.Text = Strings.SHOW_PROGRAM_LOG;
			LnkLabelShowLog.Visible = false;

			ManagerUI.Manager.DeploymentCompleted += Manager_DeploymentCompleted;
			ManagerUI.Manager.ErrorOutput += Manager_ErrorOutput;
			ManagerUI.Manager.StandardOutput += Manager_StandardOutput;

			_DeployWorker = new BackgroundWorker();
			_DeployWorker.DoWork += DeployWorker_DoWork;
			_DeployWorker.RunWorkerCompleted += DeployWorker_RunWorkerCompleted;
			_DeployWorker.RunWorkerAsync();

		}

		/// <summary>
		/// BackgroundWorker raises this event on the thread that called RunWorkerAsync when that
		/// thread has a UI synchronization context, so BeginDeploy is normally called from the UI
		/// thread.
		/// </summary>
		private void DeployWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			ManagerUI.Manager.BeginDeploy();
		}

		private void DeployWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			Thread.Sleep(250);
		}

		private void Manager_StandardOutput(object sender, DataEventArgs data)
		{
			try
			{
				// The update is queued with BeginInvoke, so it runs on the list box's thread and
				// may happen after the log line below is written.
				LstBoxOutput.BeginInvoke(new Action(() =>
					{
						LstBoxOutput.Items.Add(data.Data);
						// Selecting the newest item scrolls it into view.
						LstBoxOutput.SetSelected(LstBoxOutput.Items.Count - 1, true);
					}));

				// An empty line becomes a blank log line, and a line starting with '[' is logged
				// unchanged. Any other line gets a prefix, so 'done' becomes '[' + INFO_MESSAGE +
				// '] done'.
				if (string.IsNullOrEmpty(data.Data))
					Logger.LoggerInstance.AddLine();
				else if (data.Data.StartsWith("["))
					Logger.LoggerInstance.Log(data.Data);
				else
					Logger.LoggerInstance.Log(string.Format("[{0}] {1}", Logger.INFO_MESSAGE, data.Data));
			}
			catch (Exception e)
			{
				// Any exception from queueing the UI update or from logging goes to the debug log
				// instead of back to the event's raiser.
				Logger.LoggerInstance.DebugLog(Logger.EXCEPTION_CATEGORY, "Jalnora.Gam.Implanter.UI.StepControls.ImplanterStepSeven.Manager_StandardOutput(object, DataEventArgs)",
					string.Format("Excepcion capturada al intentar actualizar la UI, la data recibida fue: {0}. Msg: {1}. StackTrace: {2}.", 
					data == null ? "null" : data.Data, e.Message, e.StackTrace));
			}
		}

		private void Manager_ErrorOutput(object sender, DataEventArgs data)
		{
			try
			{
				LstBoxOutput.BeginInvoke(new Action(() =>
				{
					LstBoxOutput.Items.Add(data.Data);
					LstBoxOutput.SetSelected(LstBoxOutput.Items.Count - 1, true);
				}));
				
				// Error lines skip the empty-line and '[' checks and always get the
				// WARNING_MESSAGE prefix.
				Logger.LoggerInstance.Log(string.Format("[{0}] {1}", Logger.WARNING_MESSAGE, data.Data));
			}
			catch (Exception e)
			{
				Logger.LoggerInstance.DebugLog(Logger.EXCEPTION_CATEGORY, "Jalnora.Gam.Implanter.UI.StepControls.ImplanterStepSeven.Manager_StandardOutput(object, DataEventArgs)",
					string.Format("Excepcion capturada al intentar actualizar la UI, la data recibida fue: {0}. Msg: {1}. StackTrace: {2}.",
					data == null ? "null" : data.Data, e.Message, e.StackTrace));
			}
		}

		private void Manager_DeploymentCompleted(object sender, DeploymentCompletedEventArgs e)
		{
			LnkLabelShowLog.Visible = true;
		}

		private void LnkLabelShowLog_Click(object sender, EventArgs e)
		{
			// Process.Start opens the log file with the program registered for its file type.
			// Without one (Mono with no xdg-open) it throws, and Mono then closes the wizard;
			// the path is shown instead.
			try
			{
				Process.Start(ConsoleWrapper.Console.LogFilePath);
			}
			catch (Win32Exception)
			{
				MessageBox.Show(this, ConsoleWrapper.Console.LogFilePath, Strings.SHOW_PROGRAM_LOG, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}

		private void Notify(string propertyName)
		{
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}
