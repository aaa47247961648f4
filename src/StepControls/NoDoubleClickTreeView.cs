/*
 * TreeView that answers window message code 515 with a zero result and skips base handling; every
 * other message goes through the normal TreeView processing.
 */
using System;
using System.Windows.Forms;
using Jalnora.Gam.Common;

namespace Jalnora.Gam.Implanter.UI.StepControls
{
	internal class NoDoubleClickTreeView : System.Windows.Forms.TreeView
	{
		protected override void WndProc(ref System.Windows.Forms.Message m)
		{
			if (m.Msg == 515)
			{
				m.Result = System.IntPtr.Zero;
			}
			else
			{
				base.WndProc(ref m);
			}
		}
	}
}
