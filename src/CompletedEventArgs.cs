using System;

namespace Jalnora.Gam.Implanter.UI
{
	/// <summary>
	/// What a finished deployment reports to DeploymentCompleted handlers.
	/// </summary>
	public class DeploymentCompletedEventArgs : EventArgs
	{
		public bool Canceled { get; set; }
		public string FinishMessage { get; set; }
		public bool Success { get; set; }
		public TimeSpan TimeDuration { get; set; }
	}

	/// <summary>
	/// What a finished export reports to PackageCompleted handlers, with the package written.
	/// </summary>
	public class PackageCompletedEventArgs : DeploymentCompletedEventArgs
	{
		public string OutputFilePath { get; set; }
	}
}
