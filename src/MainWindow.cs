using System;
using System.ComponentModel;
using System.Windows.Forms;
using Jalnora.Gam.Implanter.UI.Resources;
using Jalnora.Gam.Implanter.UI.StepControls;

namespace Jalnora.Gam.Implanter.UI
{
	/// <summary>
	/// The wizard shell: shows the page ManagerUI gives, its title and description, and the
	/// navigation buttons the page allows.
	/// </summary>
	public partial class MainWindow : Form
	{
		/// <summary>
		/// The manager's run events are attached once per process, so they reach the window
		/// through this field rather than through the instance that attached them.
		/// </summary>
		private static MainWindow _ActiveWindow;
		private IStepControl _CurrentStep;
		private bool _Running;
		private bool _Finished;

		public MainWindow()
		{
			InitializeComponent();
			MyInitializeComponent();
		}

		/// <summary>
		/// The page being shown; null until the window has loaded.
		/// </summary>
		internal IStepControl CurrentStep
		{
			get { return _CurrentStep; }
		}

		private void MyInitializeComponent()
		{
			Text = Strings.MW_TITLE;
			BtnNext.Text = Strings.NEXT;
			BtnBack.Text = Strings.BACK;
			BtnCancel.Text = Strings.CANCEL;
			LnkAbout.Text = Strings.ABOUT;
			PicBanner.Image = Properties.Resources.gam;
			_ActiveWindow = this;

			if (!ManagerUI.Manager.EventHandlersAttached)
			{
				ManagerUI.Manager.DeploymentStarted += Manager_DeploymentStarted;
				ManagerUI.Manager.DeploymentCompleted += Manager_DeploymentCompleted;
				ManagerUI.Manager.PackageCompleted += Manager_PackageCompleted;
				ManagerUI.Manager.EventHandlersAttached = true;
			}
		}

		/// <summary>
		/// A null page (no step to go to) keeps the current one.
		/// </summary>
		private void ShowStep(IStepControl step)
		{
			if (step == null)
				return;

			if (_CurrentStep != null)
			{
				_CurrentStep.PropertyChanged -= Step_PropertyChanged;
				PnlStep.Controls.Remove(_CurrentStep.StepUI);
				_CurrentStep.StepUI.Dispose();
			}

			_CurrentStep = step;
			_Running = false;
			_Finished = false;
			step.PropertyChanged += Step_PropertyChanged;
			PnlStep.Controls.Add(step.StepUI);
			RefreshStep();
		}

		/// <summary>
		/// While a run goes every button is off; once it has ended Next closes the window.
		/// </summary>
		private void RefreshStep()
		{
			if (_CurrentStep == null)
				return;

			LblTitle.Text = _CurrentStep.Title;
			LblDescription.Text = _CurrentStep.Description;
			if (_Finished)
			{
				BtnNext.Text = Strings.CLOSE;
				BtnNext.Enabled = true;
			}
			else
			{
				BtnNext.Text = string.IsNullOrEmpty(_CurrentStep.NextAction) ? Strings.NEXT : _CurrentStep.NextAction;
				BtnNext.Enabled = _CurrentStep.HasNext && !_Running;
			}
			BtnBack.Enabled = _CurrentStep.HasPrev && !_Running && !_Finished;
			BtnCancel.Enabled = _CurrentStep.AllowCancel && !_Running;
		}

		private void SetRunState(bool running, bool finished)
		{
			if (InvokeRequired)
			{
				BeginInvoke(new Action(() => SetRunState(running, finished)));
				return;
			}
			_Running = running;
			_Finished = finished;
			RefreshStep();
		}

		private void MainWindow_Load(object sender, EventArgs e)
		{
			ShowStep(ManagerUI.Manager.NextStep());
		}

		private void MainWindow_FormClosed(object sender, FormClosedEventArgs e)
		{
			if (_ActiveWindow == this)
				_ActiveWindow = null;
		}

		private void Step_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			RefreshStep();
		}

		/// <summary>
		/// The page keeps the wizard where it is by returning false; a last page closes it.
		/// </summary>
		private void BtnNext_Click(object sender, EventArgs e)
		{
			if (!_CurrentStep.UpdateGlobalConfiguration())
				return;

			if (!_CurrentStep.HasNextStep)
			{
				Close();
				return;
			}

			ShowStep(ManagerUI.Manager.NextStep());
		}

		private void BtnBack_Click(object sender, EventArgs e)
		{
			ShowStep(ManagerUI.Manager.PrevStep());
		}

		private void BtnCancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void LnkAbout_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			using (DlgAbout dlg = new DlgAbout())
			{
				dlg.ShowDialog(this);
			}
		}

		private static void Manager_DeploymentStarted(object sender, EventArgs e)
		{
			if (_ActiveWindow != null)
				_ActiveWindow.SetRunState(true, false);
		}

		private static void Manager_DeploymentCompleted(object sender, DeploymentCompletedEventArgs e)
		{
			if (_ActiveWindow != null)
				_ActiveWindow.SetRunState(false, true);
		}

		private static void Manager_PackageCompleted(object sender, PackageCompletedEventArgs e)
		{
			if (_ActiveWindow != null)
				_ActiveWindow.SetRunState(false, true);
		}
	}
}
