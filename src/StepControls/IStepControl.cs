/*
 * Describes a wizard step's titles, navigation flags, position and hosted control, raising
 * property-change notifications.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Jalnora.Gam.Implanter.UI.StepControls
{
	interface IStepControl : INotifyPropertyChanged
	{
		string Title { get; }
		string Description { get; }
		string NextAction { get; }
		bool HasNext { get; }
		bool HasPrev { get; }
		bool AllowCancel { get; }
		bool HasNextStep { get; }
		/// <summary>
		/// Settable, so the step's position can be assigned by whatever hosts the steps.
		/// </summary>
		int Step { get; set; }
		UserControl StepUI { get; }

		bool UpdateGlobalConfiguration();
	}
}
