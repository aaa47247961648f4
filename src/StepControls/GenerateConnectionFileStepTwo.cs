/*
 * Runs connection-file generation as the final wizard step, using the filters and folder that step
 * one saved into GlobalConfiguration.Conf. The constructor lists those connections and the target
 * path in a disabled list box, then starts a BackgroundWorker. The worker calls
 * ManagerUI.Manager.GenerateConnectionFile off the UI thread. Next, Back and Cancel stay disabled
 * until the completion handler re-enables navigation.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Jalnora.Gam.Implanter.UI.Resources;
using Jalnora.Gam.Common;

namespace Jalnora.Gam.Implanter.UI.StepControls
{
	public partial class GenerateConnectionFileStepTwo : UserControl, IStepControl, INotifyPropertyChanged
	{
		#region Private Attributes

		/// <summary>
		/// Created and started from the constructor, so generation begins as soon as this control
		/// is built.
		/// </summary>
		BackgroundWorker _FileGeneratorWorker;
		string _Title;
		string _Description;
		string _NextAction;
		bool _HasNext;
		bool _HasPrev;
		bool _AllowCancel;
		int _Step;

		#endregion

		#region Constructor

		public GenerateConnectionFileStepTwo()
		{
			InitializeComponent();
			MyInitializeComponent();
		}

		#endregion

		#region Implementation of IStepControl

		public string Title
		{
			get { return _Title; }
			set
			{
				if (_Title == value)
					return;

				_Title = value;
				Notify("Title");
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
				Notify("Description");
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
				Notify("NextAction");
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
				Notify("HasNext");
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
				Notify("HasPrev");
			}
		}

		public bool AllowCancel
		{
			get { return _AllowCancel; }
			set
			{
				if (_AllowCancel == value)
					return;

				_AllowCancel = value;
				Notify("AllowCancel");
			}
		}

		/// <summary>
		/// Returning false marks this as the last step.
		/// </summary>
		public bool HasNextStep
		{
			get { return false; }
		}

		public int Step
		{
			get { return _Step; }
			set
			{
				if (_Step == value)
					return;
				_Step = value;
				Notify("Step");
			}
		}

		public UserControl StepUI
		{
			get { return this; }
		}

		/// <summary>
		/// This step collects no input, so there is nothing to save.
		/// </summary>
		public bool UpdateGlobalConfiguration()
		{
			return true;
		}

		#endregion

		#region Events

		public event PropertyChangedEventHandler PropertyChanged;

		#endregion

		#region GUI Callbacks

		/// <summary>
		/// Runs on the worker thread and pauses 1000 ms before generating. The returned output
		/// travels back through e.Result.
		/// </summary>
		private void FileGeneratorWorker_DoWork( object sender, DoWorkEventArgs e )
		{
			System.Threading.Thread.Sleep( 1000 );
			e.Result = ManagerUI.Manager.GenerateConnectionFile();
		}

		private void FileGeneratorWorker_RunWorkerCompleted( object sender, RunWorkerCompletedEventArgs e )
		{
			Enabled = true;

            // Reading e.Result when e.Error is set would throw, so Error is checked first. A null
            // result also gives a null output.
            WWConnectionFileOutput output = e.Error == null ? (WWConnectionFileOutput)e.Result : null;
			// Success means a non-null output with status code 0. Any other outcome, a worker
			// that threw included, enables Back so the user can return to step one. Next (Close)
			// is enabled either way.
			if ( output != null && output.Status.Code == 0 )
				MessageBox.Show( Strings.GEN_CONNECTION_FILE_FINISH_OK, Strings.GENERAL_DLG_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Information );
			else
				HasPrev = true;

			HasNext = true;
		}

		#endregion

		#region My Methods

		/// <summary>
		/// Disables all navigation while generation runs, and lists each filter's connection name
		/// followed by the target folder. Both completion handlers are attached before
		/// RunWorkerAsync, so the result cannot arrive without a handler.
		/// </summary>
		private void MyInitializeComponent()
		{
			Title = Strings.GEN_CONN_FILE_STEP_TWO_TITLE;
			Description = Strings.GEN_CONN_FILE_STEP_TWO_DSC;
			NextAction = Strings.CLOSE;
			HasNext = false;
			HasPrev = false;
			AllowCancel = false;

			LstBoxResults.Items.Clear();
			LstBoxResults.Items.Add( Strings.GENERATING_CONNECTION_FILE_CONNS);
            foreach (WWConnectionFileInput.Filter item in GlobalConfiguration.Conf.ConnectionGamFileFilters)
            {
                LstBoxResults.Items.Add(String.Format("   * {0}",item.ConnectionName));
            }
            LstBoxResults.Items.Add(String.Empty);
			LstBoxResults.Items.Add( String.Format(Strings.GENERATING_CONNECTION_FILE_PATH,GlobalConfiguration.Conf.ConnectionGamFilePath));
            
			_FileGeneratorWorker = new BackgroundWorker();
			_FileGeneratorWorker.DoWork += FileGeneratorWorker_DoWork;
			_FileGeneratorWorker.RunWorkerCompleted += FileGeneratorWorker_RunWorkerCompleted;
            _FileGeneratorWorker.RunWorkerAsync();
        }

		/// <summary>
		/// Raises PropertyChanged with the changed property's name. Nothing is raised when no
		/// handler is attached.
		/// </summary>
		void Notify( string propertyName )
		{
			if ( PropertyChanged != null )
				PropertyChanged( this, new PropertyChangedEventArgs( propertyName ) );
		}

		#endregion My Methods
	}
}
