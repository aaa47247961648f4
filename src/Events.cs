/*
 * Declares handler signatures for deployment and package completion notifications.
 */
namespace Jalnora.Gam.Implanter.UI
{
	public delegate void DeploymentCompletedEventHandler(object sender, DeploymentCompletedEventArgs e);
	public delegate void PackageCompletedEventHandler(object sender, PackageCompletedEventArgs e);
}
