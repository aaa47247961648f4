/*
 * Shows the export choices of a wizard step (general options, applications and roles), fills them
 * from GlobalConfiguration.Conf when built, and writes them back in UpdateGlobalConfiguration.
 * Roles sit in a checkbox tree loaded lazily: every node starts with a placeholder child,
 * expanding fetches the real children from ManagerUI.Manager, and collapsing drops them again.
 * BeforeCheck and AfterCheck cascade a check change down a subtree, sharing _CheckingNode as the
 * node that started it. The Select All button text is recomputed after each change from whether
 * any loaded node is unchecked.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using Jalnora.Gam.Implanter.UI.Resources;
using Jalnora.Gam.Common;

namespace Jalnora.Gam.Implanter.UI.StepControls
{
	public partial class PackagerStepFour : 
		UserControl,
		IStepControl,
		INotifyPropertyChanged
	{
		/// <summary>
		/// Node whose check change started the current cascade, or null when no cascade runs;
		/// descendants checked during the cascade copy its new state.
		/// </summary>
		private TreeNode _CheckingNode;

		#region IStepControl

		private string _Title;
		private string _Description;
		private string _NextAction;
		private bool _HasNext;
		private bool _HasPrev;
		private bool _AllowCancel;
		private Int32 _Step;

		public string Title
		{
			get
			{
				return _Title;
			}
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
			get
			{
				return _Description;
			}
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
			get
			{
				return _NextAction;
			}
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
			get
			{
				return _HasNext;
			}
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
			get
			{
				return _HasPrev;
			}
			set
			{
				if (_HasPrev == value)
					return;

				_HasPrev = value;
				Notify("HasPrev");
			}
		}
		/// <summary>
		/// Always true, whatever HasNext holds.
		/// </summary>
		public bool HasNextStep
		{
			get
			{
				return true;
			}
		}
		public bool AllowCancel
		{
			get
			{
				return _AllowCancel;
			}
			set
			{
				if (_AllowCancel == value)
					return;

				_AllowCancel = value;
				Notify("AllowCancel");
			}
		}

		public Int32 Step
		{
			get
			{
				return _Step;
			}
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
		/// Always returns true. An empty role tree counts as having no unselected roles, so it sets
		/// ExportAllRoles.
		/// </summary>
		public bool UpdateGlobalConfiguration()
		{
			GlobalConfiguration.Conf.ExportRepositorySettings = ChkBoxExportRepository.Checked;

			// !ThereAreUnselectedRoles() holds only when every loaded role node is checked,
			// placeholders ignored; if no node is checked, no roles are exported.
			if (!ThereAreUnselectedRoles())
			{
				GlobalConfiguration.Conf.ExportAllRoles = true;
				GlobalConfiguration.Conf.ExportChoosenRoles = false;
			}
			else if (!ThereAreSelectedRoles())
			{
				GlobalConfiguration.Conf.ExportAllRoles = false;
				GlobalConfiguration.Conf.ExportChoosenRoles = false;
			}
			else
			{
				// Example: root A checked, root B unchecked with loaded child B1 checked; both
				// searches find a match, so ChoosenRolesGuid becomes [A, B1].
				GlobalConfiguration.Conf.ExportAllRoles = false;
				GlobalConfiguration.Conf.ExportChoosenRoles = true;
				GlobalConfiguration.Conf.ChoosenRolesGuid.Clear();
				GlobalConfiguration.Conf.ChoosenRolesGuid.AddRange(GetListOfSelectedRootRoles());
			}

			GlobalConfiguration.Conf.ExportSecurityPolicies = ChkBoxExportSecurityPolicies.Checked;
			GlobalConfiguration.Conf.ExportUsers = ChkBoxExportUsers.Checked;

			// Pairs checkbox i with Conf.Applications[i] by position, so the list has to hold
			// those applications in the same order; the one check state is passed for both flags.
			for (int i = 0; i < GlobalConfiguration.Conf.Applications.Count; i++)
			{
				bool selected = ChkListBoxApps.GetItemChecked(i);
				GlobalConfiguration.App app = GlobalConfiguration.Conf.Applications[i];
				GlobalConfiguration.Conf.UpdateAppChecked(app.Guid, selected, selected);
			}

			return true;
		}

		private IList<string> GetListOfSelectedRootRoles()
		{
			List<string> roleGuids = new List<string>();

			foreach (TreeNode node in TViewRoles.Nodes)
			{
				roleGuids.AddRange(Rec_GetListOfSelectedRootRoles(node));
			}

			return roleGuids;
		}

		/// <summary>
		/// A checked node's guid stands for its whole subtree, so its children are not searched;
		/// only unchecked nodes are descended into.
		/// </summary>
		private IList<string> Rec_GetListOfSelectedRootRoles(TreeNode node)
		{
			List<string> roleGuids = new List<string>();

			if (node.Checked)
				roleGuids.Add(((Common.TreeRoleNode)node.Tag).Guid);
			else
			{
				foreach (TreeNode childNode in node.Nodes)
				{
					roleGuids.AddRange(Rec_GetListOfSelectedRootRoles(childNode));
				}
			}

			return roleGuids;
		}

		#endregion IStepControl

		/// <summary>
		/// Designer controls must exist before MyInitializeComponent fills them.
		/// </summary>
		public PackagerStepFour()
		{
			InitializeComponent();
			MyInitializeComponent();
		}

		#region INotifyPropertyChanged
		public event PropertyChangedEventHandler PropertyChanged;
		#endregion

		/// <summary>
		/// The current button text picks the action; each root change cascades to its loaded
		/// children through BeforeCheck. role.Tag holds the TreeNode set by
		/// CreateTreeNodeForTreeRole.
		/// </summary>
		private void BtnSelectAll_Click(object sender, EventArgs e)
		{
			if (BtnSelectAll.Text == Resources.Strings.SELECT_ALL)
			{
				m_RootRoles.ForEach(delegate(TreeRoleNode role)
				{
					TreeNode node = (TreeNode)role.Tag;
					if (!node.Checked)
						node.Checked = true;
				});
			}
			else
			{
				m_RootRoles.ForEach(delegate(TreeRoleNode role)
				{
					TreeNode node = (TreeNode)role.Tag;
					if (node.Checked)
						node.Checked = false;
				});
			}

			BtnSelectAll.Text = ThereAreUnselectedRoles() ?
						Resources.Strings.SELECT_ALL :
						Resources.Strings.UNSELECT_ALL;

		}


		/// <summary>
		/// The outermost call records the node and refuses to uncheck a child of a checked parent,
		/// keeping every checked node's subtree fully checked. Inside BeforeCheck the starting node
		/// still has its old state, so the children get its inverse. Example: unchecked root R with
		/// children C1, C2; checking R sets C1 and C2 to true, and their own BeforeCheck calls pass
		/// the same value further down.
		/// </summary>
		private void TViewRoles_BeforeCheck(object sender, TreeViewCancelEventArgs e)
		{
			if (_CheckingNode == null)
			{
				_CheckingNode = e.Node;
				// if a node goes to be unchecked while its parent is checked
				// then just cancel
				if (_CheckingNode.Checked && e.Node.Parent != null && e.Node.Parent.Checked)
				{
					_CheckingNode = null;
					e.Cancel = true;
					return;
				}
			}

			// propagate the new check state down to the child nodes
			foreach (TreeNode node in e.Node.Nodes)
				node.Checked = !_CheckingNode.Checked;

		}

		/// <summary>
		/// Only the node that started the cascade clears it; nested descendant events leave it set.
		/// </summary>
		private void TViewRoles_AfterCheck(object sender, TreeViewEventArgs e)
		{
			if (_CheckingNode == e.Node)
				_CheckingNode = null;

			BtnSelectAll.Text = ThereAreUnselectedRoles() ?
						Resources.Strings.SELECT_ALL :
						Resources.Strings.UNSELECT_ALL;
		}

		private void TViewRoles_BeforeExpand(object sender, TreeViewCancelEventArgs e)
		{
			// Children are looked up by repository id and parent role Id; roots use 0.
			List<TreeRoleNode> childRoles = ManagerUI.Manager.GetRolesByRepository(GlobalConfiguration.Conf.SelectedRepository.Id, ((Common.TreeRoleNode)e.Node.Tag).Id);

			// Children are reloaded on every expand and dropped on collapse, so checks below this
			// node are lost and replaced by the parent's state or the saved choice.
			e.Node.Nodes.Clear();

			// Set while children are filled in so any BeforeCheck raised meanwhile takes the
			// ongoing-cascade branch.
			_CheckingNode = e.Node;

			foreach (TreeRoleNode role in childRoles)
			{
				TreeNode node = CreateTreeNodeForTreeRole(role);
				// Children copy the parent's state so a checked parent keeps an all-checked
				// subtree; a saved chosen role is checked again.
				node.Checked = e.Node.Checked || GlobalConfiguration.Conf.ChoosenRolesGuid.Contains(role.Guid);
				e.Node.Nodes.Add(node);
			}
			_CheckingNode = null;
		}
		/// <summary>
		/// The placeholder keeps the node expandable so the next expand reloads its children.
		/// </summary>
		private void TViewRoles_BeforeCollapse(object sender, TreeViewCancelEventArgs e)
		{
			e.Node.Nodes.Clear();
			e.Node.Nodes.Add("dummy_node");
		}

		#region MyCode
		private List<TreeRoleNode> m_RootRoles = null;
		private List<string> _ChosenRolesGuids = new List<string>();

		/// <summary>
		/// Needs Conf.SelectedRepository set, since both the application list and the root roles
		/// are read for its Id.
		/// </summary>
		private void MyInitializeComponent()
		{
			Title = Resources.Strings.EXP_STEP_FOUR_TITLE;
			Description = Resources.Strings.EXP_STEP_FOUR_DSC;
			NextAction = string.Empty;//next wizard step name goes here
			HasNext = true;
			HasPrev = true;
			AllowCancel = true;

			ChkBoxExportRepository.Text =Resources.Strings.	EXPORT_REP_SETTINGS;
			ChkBoxExportSecurityPolicies.Text = Resources.Strings.EXPORT_SEC_POLS;
			ChkBoxExportUsers.Text = Resources.Strings.EXPORT_USERS;
			label1.Text = Resources.Strings.EXPORT_CHOOSE_APPLICATIONS;

			List<GlobalConfiguration.App> apps = GlobalConfiguration.Conf.GetAppsByRep(GlobalConfiguration.Conf.SelectedRepository.Id, false);
			ChkListBoxApps.Items.Clear();
			apps.ForEach(delegate(GlobalConfiguration.App app){
				ChkListBoxApps.Items.Add(app, app.SelectedToImport);
			});

			ChkBoxExportRepository.Checked = GlobalConfiguration.Conf.ExportRepositorySettings;
			ChkBoxExportSecurityPolicies.Checked = GlobalConfiguration.Conf.ExportSecurityPolicies;
			ChkBoxExportUsers.Checked = GlobalConfiguration.Conf.ExportUsers;

			TViewRoles.CheckBoxes = true;
			m_RootRoles = ManagerUI.Manager.GetRolesByRepository(GlobalConfiguration.Conf.SelectedRepository.Id, 0);
			m_RootRoles.ForEach(delegate(TreeRoleNode role)
			{
				TViewRoles.Nodes.Add(CreateTreeNodeForTreeRole(role));

				if (GlobalConfiguration.Conf.ExportAllRoles || GlobalConfiguration.Conf.ChoosenRolesGuid.Contains(role.Guid))
					((TreeNode)role.Tag).Checked = true;
			});
			// Saved roles below the roots get their nodes by loading the levels above them.
			LoadChosenRoles(TViewRoles.Nodes, GlobalConfiguration.Conf.ChoosenRolesGuid.FindAll(guid => !m_RootRoles.Exists(role => role.Guid == guid)));

			BtnSelectAll.Text = ThereAreUnselectedRoles() ?
								Resources.Strings.SELECT_ALL :
								Resources.Strings.UNSELECT_ALL;
			
		}

		private void Notify(string propertyName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this/*sender*/
								, new PropertyChangedEventArgs(propertyName/*property name*/));
			}
		}

		/// <summary>
		/// Links both ways: node.Tag holds the role and role.Tag the node, which BtnSelectAll_Click
		/// and MyInitializeComponent rely on.
		/// </summary>
		private TreeNode CreateTreeNodeForTreeRole(Common.TreeRoleNode role)
		{
			TreeNode node = new TreeNode();
			node.Text = role.ToString();
			node.Checked = false;
			node.Nodes.Add("dummy_node");
			node.Tag = role;
			node.Collapse();

			role.Tag = node;

			return node;
		}

		/// <summary>
		/// Loads the children of the unchecked nodes, level by level, until every role in hidden
		/// has a node.
		/// </summary>
		private void LoadChosenRoles(TreeNodeCollection nodes, List<string> hidden)
		{
			foreach (TreeNode node in nodes)
			{
				if (hidden.Count == 0)
					return;
				// A checked node already exports its whole subtree, so its children need not be
				// loaded.
				if (node.Checked)
					continue;
				// Calls the expand handler directly to load the children without expanding the
				// node on screen.
				TViewRoles_BeforeExpand(TViewRoles, new TreeViewCancelEventArgs(node, false, TreeViewAction.Expand));
				// Drops each found guid so the walk stops once every saved role has a node.
				foreach (TreeNode child in node.Nodes)
					hidden.Remove(((TreeRoleNode)child.Tag).Guid);
				LoadChosenRoles(node.Nodes, hidden);
			}
		}

		/// <summary>
		/// True as soon as any loaded node, placeholders skipped, is unchecked; false for an empty
		/// tree.
		/// </summary>
		private bool ThereAreUnselectedRoles()
		{
			bool existUnchecked = false;
			foreach (TreeNode node in TViewRoles.Nodes)
			{
				existUnchecked = Rec_FindNodeCheckedAs(node, false);

				if (existUnchecked)
					break;
			}

			return existUnchecked;
		}

		private bool ThereAreSelectedRoles()
		{
			bool existChecked = false;
			foreach (TreeNode node in TViewRoles.Nodes)
			{
				existChecked = Rec_FindNodeCheckedAs(node, true);

				if (existChecked)
					break;
			}

			return existChecked;
		}

		/// <summary>
		/// Recurses only when the node itself does not match, and stops at the first match found.
		/// </summary>
		private bool Rec_FindNodeCheckedAs(TreeNode node, bool checkedValue)
		{
			bool found = checkedValue == node.Checked;

			if (!found)
			{
				foreach (TreeNode childNode in node.Nodes)
				{
					//If it
					if (childNode.Text == "dummy_node")
						continue;
					//is not a dummy node, i search recursively all childnodes
					found = Rec_FindNodeCheckedAs(childNode, checkedValue);

					if (found)
						break;
				}

			}

			return found;
		}
		#endregion
	}
}
