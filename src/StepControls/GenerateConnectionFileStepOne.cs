/*
 * Shows each configured repository with its connections as a tree of checkboxes and turns the
 * checked connections into filters for a later connection-file step. MyInitializeComponent builds
 * the tree from GlobalConfiguration.Conf.RepositoriesConnections and tags every node with an
 * object array whose first element says whether it is a connection node. The click handlers and
 * Select All keep those checks in step with each other. UpdateGlobalConfiguration then reads the
 * checked connection nodes and the chosen path back into GlobalConfiguration.Conf. Each property
 * setter raises PropertyChanged only when the value actually changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Jalnora.Gam.Implanter.UI.Resources;

using Jalnora.Gam.Common;
using static Jalnora.Gam.Common.WWConnectionFileOutput;
using Constants = Jalnora.Gam.Common.Constants;
using System.IO;

namespace Jalnora.Gam.Implanter.UI.StepControls
{
	public partial class GenerateConnectionFileStepOne : UserControl, IStepControl, INotifyPropertyChanged
	{
		#region Private Attributes

		string _Title;
		string _Description;
		string _NextAction;
		bool _HasNext;
		bool _HasPrev;
		bool _AllowCancel;
		/// <summary>
		/// The checked state the next Select All click applies. It starts true and flips after
		/// every click.
		/// </summary>
		bool _SelectAll;
		int _Step;

		const int BTN_CONFIRM_ACTION_LOGIN = 1;
		const int BTN_CONFIRM_ACTION_GENERATE = 2;

		#endregion

		#region Constructor

		public GenerateConnectionFileStepOne()
		{
			InitializeComponent();
			// Must run after InitializeComponent, because it writes to controls that
			// InitializeComponent creates.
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

		public bool HasNextStep
		{
			get { return true; }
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
		/// Only connection child nodes are read, so a checked repository node with no checked
		/// children adds no filter. The filter list is cleared before the new filters are added, so
		/// it replaces any earlier selection instead of adding to it. The text box holds a full
		/// file path, and only its directory is stored: for "C:\Data\x", the stored path is
		/// "C:\Data".
		/// </summary>
		public bool UpdateGlobalConfiguration()
		{
            List<WWConnectionFileInput.Filter> filters = new List<WWConnectionFileInput.Filter>();
			foreach (TreeNode qNode in TViewRepConnections.Nodes)
			{
				foreach (TreeNode cNode in qNode.Nodes)
				{
					if (cNode.Checked)
					{
						// Connection node tags are laid out as { true, connection name, repository
						// }.
						Object[] aConnData = (Object[])cNode.Tag;
						filters.Add(new WWConnectionFileInput.Filter { ConnectionName = (String)aConnData[1], Repository = (String)aConnData[2] });
					}
				}
			}

			GlobalConfiguration.Conf.ConnectionGamFileFilters.Clear();
			GlobalConfiguration.Conf.ConnectionGamFileFilters.AddRange(filters);
			GlobalConfiguration.Conf.ConnectionGamFilePath = Path.GetDirectoryName(TxtFileName.Text);

			return true;
		}

		#endregion

		#region Events

		public event PropertyChangedEventHandler PropertyChanged;

		#endregion

		#region GUI Callbacks

		/// <summary>
		/// Clicking a repository node copies its checked state to all of its connections. Clicking
		/// a connection node unchecks the parent once none of its siblings is checked. This handler
		/// never checks the parent.
		/// </summary>
		private void TViewRepConnections_NodeMouseClick( object sender, TreeNodeMouseClickEventArgs e )
		{
			TreeNode node = e.Node;

			if ( node != null )
			{
				// The first tag element is false for repository nodes and true for connection
				// nodes.
				bool isNodeOfConnectionType = ( bool )( ( Object[] )node.Tag )[ 0 ];

				if ( !isNodeOfConnectionType )
				{
					foreach ( TreeNode connNode in node.Nodes )
					{
						connNode.Checked = node.Checked;
					}
				}
				else
				{
					bool ok = true;
					// Connection nodes are only ever added under a repository node, so Parent is
					// that repository node.
					TreeNode qNode = node.Parent;
					foreach ( TreeNode cNode in qNode.Nodes )
					{
						// ok stays true only while every sibling seen so far is unchecked. The
						// loop stops at the first checked one.
						ok = ok && ( !cNode.Checked );
						if ( !ok )
							break;
					}

					if ( ok )
						qNode.Checked = false;
				}

			}
		}

		/// <summary>
		/// The first click checks every node because _SelectAll starts true. The flag then flips to
		/// false and the label becomes UNSELECT_ALL, so the next click clears every node.
		/// </summary>
		private void BtnSelectAll_Click( object sender, EventArgs e )
		{
			foreach ( TreeNode qNode in TViewRepConnections.Nodes )
			{
				qNode.Checked = _SelectAll;
				foreach ( TreeNode cNode in qNode.Nodes )
				{
					cNode.Checked = _SelectAll;
				}
			}
			_SelectAll = !_SelectAll;

			if ( _SelectAll )
				BtnSelectAll.Text = Resources.Strings.SELECT_ALL;
			else
				BtnSelectAll.Text = Resources.Strings.UNSELECT_ALL;
		}

		#endregion GUI Callbacks

		#region My Methods

		private void BtnBrowse_Click( object sender, EventArgs e )
		{
			using ( FolderBrowserDialog dlg = new FolderBrowserDialog() )
			{
				if ( dlg.ShowDialog( this ) == DialogResult.OK )
				{
                    // The text box stores the chosen folder plus the fixed file name.
                    // UpdateGlobalConfiguration strips the file name off again.
                    TxtFileName.Text = Path.Combine( dlg.SelectedPath, Constants.GAM_CONNECTION_FILE_NAME );
				}
			}
		}

		/// <summary>
		/// Sets the localized texts and wizard flags, then adds one node per repository with one
		/// child per connection. It prefills the file path from the saved ConnectionGamFilePath, or
		/// from the Personal folder when that value is empty.
		/// </summary>
		private void MyInitializeComponent()
		{
			BtnSelectAll.Text = Strings.SELECT_ALL;
			BtnBrowse.Text = Strings.BROWSE;

			groupBox1.Text = Strings.CONNECTION_FILE_PATH_TITLE;
			groupBox2.Text = Strings.AVAILABLE_CONNS_TITLE;

			Title = Strings.EXP_STEP_ONE_TITLE;
			Description = Strings.EXP_STEP_ONE_DSC;
			NextAction = Strings.GENERATE_BTN_TEXT;
			HasNext = true;
			HasPrev = true;
			AllowCancel = true;

			foreach ( RepConnectionsItem qConn in GlobalConfiguration.Conf.RepositoriesConnections )
			{
				TreeNode node = new TreeNode( qConn.RepositoryName );
				node.Tag = new Object[] { false, qConn.Repository }; // the boolean data indicates it is a connection type's node
				foreach ( RepConnectionsItem.Connection conn in qConn.Connections )
				{
					TreeNode newNode = new TreeNode();
					newNode.Text = String.Format( "[{0}] {1}", conn.ConnectionType, conn.ConnectionName );
					newNode.Tag = new Object[] { true, conn.ConnectionName, qConn.Repository }; // the boolean data indicates it is a connection node
					node.Nodes.Add( newNode );
				}
				TViewRepConnections.Nodes.Add( node );
			}
            TxtFileName.Text = Path.Combine(String.IsNullOrEmpty(GlobalConfiguration.Conf.ConnectionGamFilePath) ? Environment.GetFolderPath(Environment.SpecialFolder.Personal) : GlobalConfiguration.Conf.ConnectionGamFilePath, Constants.GAM_CONNECTION_FILE_NAME);
			_SelectAll = true;
		}

		void Notify( string propertyName )
		{
			if ( PropertyChanged != null )
				PropertyChanged( this, new PropertyChangedEventArgs( propertyName ) );
		}

		#endregion My Methods
	}
}
