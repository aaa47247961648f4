/*
 * Confirmation step for reorganizing the database. It shows a warning text and enables Next only
 * while the user ticks the continue checkbox. Nothing is stored in the configuration, so the
 * user's consent exists only as HasNext.
 */
using Jalnora.Gam.Implanter.UI.Resources;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Jalnora.Gam.Implanter.UI.StepControls
{
	public partial class ImplanterStepThree : UserControl, IStepControl, INotifyPropertyChanged
	{
		private string _Title;
		private string _Description;
		private string _NextAction;
		private bool _HasNext;
		private bool _HasPrev;
		private bool _AllowCancel;
		private int _Step;

		public ImplanterStepThree()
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
				// Assigning the current value is ignored, so no PropertyChanged is raised.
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
		/// Always true, as there is nothing to save or check here.
		/// </summary>
		public bool UpdateGlobalConfiguration()
		{
			//Do nothing
			return true;
		}

		/// <summary>
		/// HasNext starts false and the checkbox starts unchecked, so the user must tick it before
		/// moving on. The description is formatted with the DBMS name from the configuration.
		/// </summary>
		private void MyInitializeComponent()
		{
			Title = Strings.STEP_THREE_TITLE;
			Description = string.Format(Strings.STEP_THREE_DSC, GlobalConfiguration.Conf.GetDbmsName());
			NextAction = string.Empty;
			HasNext = false;
			HasPrev = true;
			AllowCancel = true;
			TxtReorgWngMessage.Text = Strings.REORG_WNG_MSG;
			ChkContinue.Text = Strings.WANT_REORG;
			groupBox1.Text = Strings.CONF_REORG;
		}

		private void Notify(string propertyName)
		{
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		private void ChkContinue_CheckedChanged(object sender, EventArgs e)
		{
			// Unticking turns Next off again. The HasNext setter ignores unchanged values, so only
			// real toggles raise PropertyChanged.
			HasNext = ChkContinue.Checked;
		}
	}
}
