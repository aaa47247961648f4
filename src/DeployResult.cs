/*
 * Defines deployment outcome codes grouped by hundreds: zero for success, 1xx for arguments and
 * configuration, 2xx for packages, 3xx for database access, 4xx for tools, 5xx for unhandled
 * failures.
 */
namespace Jalnora.Gam.Implanter.UI
{
	public enum DeployResult
	{
		//General
		Success = 0,
		InvalidArgs = 100,
		InvalidPackagePath = 101,
		InvalidLogFilePath = 102,
		MissingRequiredArgs = 103,
		MissingValueForArg = 104,
		InvalidValueForArg = 105,
		InvalidConfigurationFile = 106,

		//Package related
		InvalidPackage = 200,
		PackageWithoutParmsJson = 201,
		PackageWithoutPlatform = 202,

		//DBMS Connection
		DbmsConnectionError = 300,
		DbmsCredentialError = 301,
		DbmsDBNotFound = 302,
		DbmsFatalError = 303,
		InvalidDbSettings = 304,

		//Tools
		ReorgFailure = 400,

		//Unhandled
		ExceptionOcurred = 500,
		UnknownError = 501,
	}
}
