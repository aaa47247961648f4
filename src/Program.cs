/*
 * Runs the deploy tool either as a Windows Forms GUI, when started with no arguments, or as a
 * console command driven by switches. Main hands the arguments to ParseArgs, which writes its
 * settings into the shared GlobalConfiguration.Conf, the console wrapper and the Logger, records
 * which switches were seen in a bitmask, and returns a DeployResult. On failure or when help is
 * asked for, PrintUsage reports the error and optionally the switch list. Otherwise an
 * AutomaticDeployer, whose output events are relayed to the console, runs the process type held in
 * the configuration. The numeric DeployResult becomes the process exit code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Jalnora.Gam.Common;
using Jalnora.Gam.Helpers;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.IO;
using Application = System.Windows.Forms.Application;

namespace Jalnora.Gam.Implanter.UI
{
	/// <summary>
	/// Static entry point; every method here works through static state, so ParseArgs must run
	/// before the deployer reads GlobalConfiguration.Conf.
	/// </summary>
	static class Program
	{
		public static readonly string GENERATED_FOR_GAM_VERSION = "4.0.4";
		/// <summary>
		/// Set by ParseArgs when -help appears or the XML configuration fails to load; read by Main
		/// and PrintUsage to decide whether to print the switch list.
		/// </summary>
		private static bool _ShowHelp;
		/// <summary>
		/// Becomes true once -xml_config_path is given with a value, and is then passed to every
		/// AutomaticDeployer run method.
		/// </summary>
		private static bool _UsingXmlConfig;
		/// <summary>
		/// Shadows System.Console inside this class, so every Console.WriteLine here goes through
		/// the shared ConsoleWrapper and its verbose, timing and log-file settings.
		/// </summary>
		private static ConsoleWrapper Console { get { return ConsoleWrapper.Console; } }

		/// <summary>
		/// Each member's StringValue is the literal switch text, compared exactly and
		/// case-sensitively against each argument. Each value is a distinct bit, so ParseArgs can
		/// OR seen switches into one int and test groups of them with masks.
		/// </summary>
		internal enum CmdLineCommands
		{
			[StringValue("-file")]
			PkgFilePath = 00000001,
			[StringValue("-import")]
			ImportType = 0x00000002,
			[StringValue("-apps")]
			Applications = 0x00000004,
			[StringValue("-dbms")]
			DbmsCode = 0x00000008,
			[StringValue("-srv_host")]
			ServerHost = 0x00000010,
			[StringValue("-srv_port")]
			ServerPort = 0x00000020,
			[StringValue("-db_name")]
			DBName = 0x00000040,
			[StringValue("-conn_string_additional_args")]
			AdditionalConnectionStringParameters = 0x00000080,
			[StringValue("-use_nt_sec")]
			UseNTSecurity = 0x00000100,
			[StringValue("-db_user")]
			DBUser = 0x00000200,
			[StringValue("-db_pass")]
			DBPassword = 0x00000400,
			[StringValue("-gam_user")]
			GamAdminUser = 0x00000800,
			[StringValue("-gam_pass")]
			GamAdminPassword = 0x00001000,
			[StringValue("-informix_srv")]
			InformixServerInstance = 0x00002000,
			[StringValue("-verbose")]
			Verbose = 0x00004000,
			[StringValue("-log_file")]
			LogFilePath = 0x00008000,
			[StringValue("-connection_gam_file")]
			ConnectionGamFilePath = 0x00010000,
			[StringValue("-use_exported_conns")]
			UseExportedConnections = 0x00020000,
			[StringValue("-gen_def_rep_conn")]
			GenerateDefaultConnection = 0x00040000,
			[StringValue("-config_file_path")]
			ConfigFilePath = 0x00080000,
			[StringValue("-help")]
			Help = 0x00100000,
			[StringValue("-truncateDB")]
			TruncateDB = 0x00200000,
			[StringValue("-xml_config_path")]
			UseConfigFile = 0x00400000,
			[StringValue("-export")]
			Export = 0x00800000,
			[StringValue("-repository")]
			Repository = 0x01000000,
			[StringValue("-allowUsingExistingNamespace")]
			ExistingNamespace = 0x02000000,
			[StringValue("-repositoryGuid")]
			RepositoryGuid = 0x04000000,
			[StringValue("-repositoryName")]
			RepositoryName = 0x08000000,
			[StringValue("-process_type")]
			ProcessType = 0x10000000
		}

		/// <summary>
		/// Windows API call that detaches the process from its console; used only on the GUI path
		/// so no console window stays tied to the form.
		/// </summary>
		[DllImport("kernel32.dll", SetLastError=true)]
		[return: MarshalAs(UnmanagedType.Bool)]
		static extern bool FreeConsole();

		/// <summary>
		/// Returns the DeployResult as the exit code: 0 only if DeployResult.Success is 0, which
		/// this code assumes when it casts. The STA thread attribute is needed for the Windows
		/// Forms message loop on the GUI path.
		/// </summary>
		[STAThread]
		static int Main(string[] args)
		{
			DeployResult result = DeployResult.Success;

			// no args, launch GUI mode
			if (args == null || args.Length == 0)
			{
				// A null or empty argument array means GUI mode; the console is released before
				// any form is shown.
				FreeConsole();

				// Visual styles and the text rendering default must be set before the first window
				// is created, which is why they come before Application.Run.
				Application.EnableVisualStyles();
				Application.SetCompatibleTextRenderingDefault(false);
				// Blocks until the main window closes; the GUI path then always returns Success.
				Application.Run(new MainWindow());
				return (int)result;
			}

			// parse args
			string errorMsg;
			// Fills GlobalConfiguration.Conf as a side effect, so the switch below depends on this
			// call having run.
			result = ParseArgs(args, out errorMsg);

			// see args, print usage and exit
			if (result != DeployResult.Success || _ShowHelp)
			{
				// With a parse error only the message is printed; with _ShowHelp the switch list
				// follows it. The parse result becomes the exit code, so -help alone exits with
				// Success.
				PrintUsage(errorMsg);
				return (int)result;
			}

			// args OK
			Console.WriteLine("[INF] Parameters OK");

			try
			{
				// Handlers are attached before any Run method is called, so every message the
				// deployer raises during the run reaches the console.
				AutomaticDeployer aDeployer = new AutomaticDeployer();
				aDeployer.ErrorOutput += new OutputHandler(AutomaticDeployer_ErrorOutput);
				aDeployer.StandardOutput += new OutputHandler(AutomaticDeployer_StandardOutput);


				// do the deployment
				switch (GlobalConfiguration.Conf.DeployProcessType)
				{
					// DeployProcessType defaults to Import in ParseArgs and can be changed by
					// -process_type or -export; an XML configuration may set it too, which is why
					// the default branch below names the configuration file.
					case DeployProcessTypes.Export:
						result = aDeployer.RunExport(_UsingXmlConfig);
						break;
					case DeployProcessTypes.GenerateConnectionGamFile:
						result = aDeployer.RunGenerateConnectionGamFile(_UsingXmlConfig);
						break;
					case DeployProcessTypes.Import:
						result = aDeployer.RunImport(_UsingXmlConfig);
						break;
					case DeployProcessTypes.RestartGamDb:
						result = aDeployer.RunRestartGamDb(_UsingXmlConfig);
						break;
					case DeployProcessTypes.UpdateSchema:
						result = aDeployer.RunUpdateSchema(_UsingXmlConfig);
						break;
					// Reached only if the process type holds a value outside the five handled
					// here.
					default:
						result = DeployResult.InvalidArgs;
						Console.WriteLine(string.Format("[ERR] The specified process type in configuration file is not valid."));
						break;
				}


				// Any non-Success result from a Run method is reported only as a summary; the
				// details are expected in the log.
				if (result == DeployResult.Success)
				{
					Console.WriteLine(string.Format("[INF] Deploy process was finished without errors."));
				}
				else
				{
					Console.WriteLine(string.Format("[INF] Deploy process was finished with errors. See log for details"));
				}
			}
			catch (Exception ex)
			{
				// Any exception from constructing or running the deployer is turned into
				// ExceptionOcurred, so the process still ends with a defined exit code.
				Console.WriteLine(string.Format("[ERR] Exception caught when trying to deploy GAM package.\n  Message: {0}.\n  StackTrace: {1}", ex.Message, ex.StackTrace));
				result = DeployResult.ExceptionOcurred;
			}
			finally
			{
				// Runs on success, failure and exception alike, so the log location is always
				// printed.
				Console.WriteLine("[INF] Log file was generated at: " + Logger.DebuggerLogFilePath);
			}

			return (int)result;

		}

		/// <summary>
		/// Relays the deployer's standard messages with an [INF] prefix; a null or empty message
		/// prints a bare blank line so spacing in the output is kept.
		/// </summary>
		private static void AutomaticDeployer_StandardOutput(object sender, DataEventArgs data)
		{
			if (string.IsNullOrEmpty(data.Data))
			{
				Console.WriteLine("");
				return;
			}
			Console.WriteLine(string.Format("[INF] {0}", data.Data));
		}

		/// <summary>
		/// Same as the standard handler but with an [ERR] prefix; empty messages likewise become
		/// blank lines without a prefix.
		/// </summary>
		private static void AutomaticDeployer_ErrorOutput(object sender, DataEventArgs data)
		{
			if (string.IsNullOrEmpty(data.Data))
			{
				Console.WriteLine("");
				return;
			}
			Console.WriteLine(string.Format("[ERR] {0}", data.Data));
		}

		/// <summary>
		/// Walks the arguments once, storing values straight into GlobalConfiguration.Conf or a
		/// local NoGuiConf, then checks the package path, optionally loads the XML configuration,
		/// applies defaults and checks required switches. errorMsg is empty unless a check fails.
		/// Switches may come in any order, and a repeated switch overwrites the earlier value.
		/// </summary>
		private static DeployResult ParseArgs(string[] args, out string errorMsg)
		{
			_ShowHelp = false;
			DeployResult result = DeployResult.Success;

			// Bitmask of switches seen, built from the enum values; for example -dbms and -db_name
			// together give 0x08 | 0x40 = 0x48.
			int presentVars = 0;
			bool success = true;
			string argValue = String.Empty;
			errorMsg = String.Empty;
			bool useConfigFile = false;
			string configFileFullPath = String.Empty;

			// Collects application and import-type choices during the loop; it is attached to the
			// global configuration only after the XML branch has been ruled out.
			GlobalConfiguration.NoGuiConf noGuiConf = new GlobalConfiguration.NoGuiConf();
			// Marks the shared configuration as non-GUI before anything else reads it.
			GlobalConfiguration.Conf.NoGui = true;
			// By default, import

			GlobalConfiguration.Conf.DeployProcessType = DeployProcessTypes.Import;
			// Parsing stops at the first failed switch because success is part of the loop
			// condition, so errorMsg describes only that first error.
			for (int i = 0; i < args.Length && success; i++)
			{
				// Each value-taking branch below advances i past its value and reports
				// MissingValueForArg if the switch is the last argument.
				if (args[i] == CmdLineCommands.ProcessType.GetStringValue())
				{
					presentVars |= (int)CmdLineCommands.ProcessType;
					i++;
					if (i < args.Length)
					{
						// The value is lowercased, so "Export", "EXPORT" and "export" all select
						// the export process.
						switch (args[i].ToLower())
						{
							case "export":
								GlobalConfiguration.Conf.DeployProcessType = DeployProcessTypes.Export;
								break;
							case "import":
								GlobalConfiguration.Conf.DeployProcessType = DeployProcessTypes.Import;
								break;
							case "generateconnectionfile":
								GlobalConfiguration.Conf.DeployProcessType = DeployProcessTypes.GenerateConnectionGamFile;
								break;
							case "restartgamdb":
								GlobalConfiguration.Conf.DeployProcessType = DeployProcessTypes.RestartGamDb;
								break;
							case "updateschema":
								GlobalConfiguration.Conf.DeployProcessType = DeployProcessTypes.UpdateSchema;
								break;
							// An unrecognised process type is not an error; DeployProcessType
							// keeps whatever it held before, Import unless an earlier -export
							// changed it.
							default:
								// Use import as default value
								break;
						}
					}
					else
					{
						success = false;
						result = DeployResult.MissingValueForArg;
						errorMsg = "Expected process type, but end of arguments was found.";
					}
				}
				else if (args[i] == CmdLineCommands.AdditionalConnectionStringParameters.GetStringValue())
				{
					presentVars |= (int)CmdLineCommands.AdditionalConnectionStringParameters;
					i++;
					if (i < args.Length)
					{
						GlobalConfiguration.Conf.AdditionalConnectionAttrs= args[i];
					}
					else
					{
						success = false;
						result = DeployResult.MissingValueForArg;
						errorMsg = "Expected additional connection attributes, but end of arguments was found.";
					}
				}
				else if (args[i] == CmdLineCommands.Applications.GetStringValue())
				{
					presentVars |= (int)CmdLineCommands.Applications;
					i++;
					if (i < args.Length)
					{
						argValue = args[i];

						// Accepts a braced, comma-separated list of names made of word characters
						// and hyphens, such as "{a1,b-2}"; "all" and "none" are checked first as
						// exact strings.
						Regex regex = new Regex(@"\{[-\w]+(,[-\w]+)*\}");
						if (argValue == "all")
						{
							noGuiConf.ApplicationsImportType = GlobalConfiguration.NoGuiConf.AppsImportType.All;
						}
						else if (argValue == "none")
						{
							noGuiConf.ApplicationsImportType = GlobalConfiguration.NoGuiConf.AppsImportType.None;
						}
						else if (regex.IsMatch(argValue))
						{
							noGuiConf.ApplicationsImportType = GlobalConfiguration.NoGuiConf.AppsImportType.Custom;
							// Braces are stripped and the list split on commas with empty entries
							// dropped, so "{a1,b-2}" adds two Apps entries, "a1" and "b-2".
							foreach (string appGuid in argValue.Replace("{", "").Replace("}", "")
								.Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries))
							{
								noGuiConf.Applications.Add(new GlobalConfiguration.NoGuiConf.Apps(appGuid));
							}
						}
						else
						{
							success = false;
							result = DeployResult.InvalidValueForArg;
							errorMsg = string.Format("Invalid format for argument {0}. Posible values are: {1}",
								CmdLineCommands.Applications.GetStringValue(), @"all | none | \{[-\w]+(,[-\w]+)*\}");
						}
					}
					else
					{
						success = false;
						result = DeployResult.MissingValueForArg;
						errorMsg = "Expected applications import type, but end of arguments was found.";
					}
				}
				else if (args[i] == CmdLineCommands.DbmsCode.GetStringValue())
				{
					presentVars |= (int)CmdLineCommands.DbmsCode;
					i++;
					if (i < args.Length)
					{
						int dbmsTypeCode;
						// The DBMS code must parse as an int; "12" passes, while "sql" fails here
						// with an InvalidValueForArg message.
						if (int.TryParse(args[i], out dbmsTypeCode))
						{
							// A numeric code that GetByCode does not recognise comes back as null
							// and is rejected with its own message.
							DbmsTypes dbmsTypeToUse = DbmsTypes.GetByCode(dbmsTypeCode);
							if (dbmsTypeToUse != null)
							{
								GlobalConfiguration.Conf.DbmsType = dbmsTypeToUse;
							}
							else
							{
								success = false;
								result = DeployResult.InvalidValueForArg;
								errorMsg = string
									.Format("Invalid format for argument {0}. The given DBMS code is not valid.",
										(CmdLineCommands.DbmsCode.GetStringValue()));
							}
						}
						else
						{
							success = false;
							result = DeployResult.InvalidValueForArg;
							errorMsg = string
								.Format("Invalid format for argument {0}. The given DBMS code is incorrect, must be a number.",
									(CmdLineCommands.DbmsCode.GetStringValue()));
						}
					}
					else
					{
						success = false;
						result = DeployResult.MissingValueForArg;
						errorMsg = "Expected DBMS code, but end of arguments was found.";
					}
				}
				else if (args[i] == CmdLineCommands.DBName.GetStringValue())
				{
					presentVars |= (int)CmdLineCommands.DBName;
					i++;
					if (i < args.Length)
					{
						GlobalConfiguration.Conf.DatabaseName = args[i];
					}
					else
					{
						success = false;
						result = DeployResult.MissingValueForArg;
						errorMsg = "Expected database name, but end of arguments was found.";
					}
				}
				else if (args[i] == CmdLineCommands.DBPassword.GetStringValue())
				{
					presentVars |= (int)CmdLineCommands.DBPassword;
					i++;
					if (i < args.Length)
					{
						GlobalConfiguration.Conf.Password = args[i];
					}
					else
					{
						success = false;
						result = DeployResult.MissingValueForArg;
						errorMsg = "Expected database user password, but end of arguments was found.";
					}
				}
				else if (args[i] == CmdLineCommands.DBUser.GetStringValue())
				{
					presentVars |= (int)CmdLineCommands.DBUser;
					i++;
					if (i < args.Length)
					{
						// Giving a database user turns on specific-user mode; -use_nt_sec turns it
						// off, so whichever of the two comes later on the command line wins.
						GlobalConfiguration.Conf.UseSpecificUser = true;
						GlobalConfiguration.Conf.UserName = args[i];
					}
					else
					{
						success = false;
						result = DeployResult.MissingValueForArg;
						errorMsg = "Expected database user name, but end of arguments was found.";
					}
				}
				else if (args[i] == CmdLineCommands.GamAdminPassword.GetStringValue())
				{
					presentVars |= (int)CmdLineCommands.GamAdminPassword;
					i++;
					if (i < args.Length)
					{
						GlobalConfiguration.Conf.GamAdminPass = args[i];
					}
					else
					{
						success = false;
						result = DeployResult.MissingValueForArg;
						errorMsg = "Expected GAM admin user password, but end of arguments was found.";
					}
				}
				else if (args[i] == CmdLineCommands.GamAdminUser.GetStringValue())
				{
					presentVars |= (int)CmdLineCommands.GamAdminUser;
					i++;
					if (i < args.Length)
					{
						GlobalConfiguration.Conf.GamAdminName = args[i];
					}
					else
					{
						success = false;
						result = DeployResult.MissingValueForArg;
						errorMsg = "Expected GAM admin user name, but end of arguments was found.";
					}
				}
				else if (args[i] == CmdLineCommands.ImportType.GetStringValue())
				{
					presentVars |= (int)CmdLineCommands.ImportType;
					i++;
					if (i < args.Length)
					{
						argValue = args[i];

						// Matches braces holding zero or more comma-separated word tokens, so "{}"
						// and "{roles,users}" both pass; "full" is tested first as an exact
						// string.
						Regex regex = new Regex(@"\{(\w+(,\w+)*)?\}");
						if (argValue == "full")
						{
							noGuiConf.SettingsImportType = GlobalConfiguration.ImportTypes.Full;
						}
						else if (regex.IsMatch(argValue))
						{
							// "{}" yields no options, so SettingsImportType becomes Custom with
							// none of the import flags set by this loop.
							string[] importOptions = argValue.Replace("{", "").Replace("}", "")
								.Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
							noGuiConf.SettingsImportType = GlobalConfiguration.ImportTypes.Custom;
							foreach (string importOption in importOptions)
							{
								if (importOption == "repository") noGuiConf.ImportRepoSettings = true;
								else if (importOption == "roles") noGuiConf.ImportRoles = true;
								else if (importOption == "sec_policies") noGuiConf.ImportSecurityPolicies = true;
								else if (importOption == "users") noGuiConf.ImportUsers = true;
								else if (importOption == "rep_conns") noGuiConf.ImportRepoConnections = true;
								else if (importOption == "aut_types") noGuiConf.ImportAuthenticationTypes = true;
								else
								{
									// The inner loop does not stop at an unknown option; later
									// options are still applied and errorMsg names only the rule,
									// not the bad token. For example, "{roles,foo}" still sets
									// ImportRoles before failing the parse.
									success = false;
									result = DeployResult.InvalidValueForArg;
									errorMsg = string.Format("Invalid format for argument {0}. The given import type is incorrect. Posible values are: {1}",
										CmdLineCommands.ImportType.GetStringValue(), @"\{(\w+(,\w+)*)?\}");
								}
							}
						}
						else
						{
							success = false;
							result = DeployResult.InvalidValueForArg;
							errorMsg = string.Format("Invalid format for argument {0}. The given import type is incorrect.",
								CmdLineCommands.ImportType.GetStringValue());
						}

					}
					else
					{
						success = false;
						result = DeployResult.MissingValueForArg;
						errorMsg = "Expected import type, but end of arguments was found";
					}
				}
				else if (args[i] == CmdLineCommands.PkgFilePath.GetStringValue())
				{
					presentVars |= (int)CmdLineCommands.PkgFilePath;
					i++;
					if (i < args.Length)
					{
						GlobalConfiguration.Conf.PackageFilePath = args[i];
					}
					else
					{
						success = false;
						result = DeployResult.MissingValueForArg;
						errorMsg = "Expected package file path, but end of arguments was found";
					}
				}
				else if (args[i] == CmdLineCommands.ServerHost.GetStringValue())
				{
					presentVars |= (int)CmdLineCommands.ServerHost;
					i++;
					if (i < args.Length)
					{
						GlobalConfiguration.Conf.SrvHost = args[i];
					}
					else
					{
						success = false;
						result = DeployResult.MissingValueForArg;
						errorMsg = "Expected DBMS server host, but end of arguments was found";
					}
				}
				else if (args[i] == CmdLineCommands.ServerPort.GetStringValue())
				{
					presentVars |= (int)CmdLineCommands.ServerPort;
					i++;
					if (i < args.Length)
					{
						ushort serverPort;
						// The port must fit in an unsigned short (0..65535). It is stored
						// re-formatted, so "01433" becomes "1433".
						if (ushort.TryParse(args[i], out serverPort))
						{
							GlobalConfiguration.Conf.SrvPort = serverPort.ToString();
						}
						else
						{
							success = false;
							result = DeployResult.InvalidValueForArg;
							errorMsg = string
								.Format("Invalid format for argument {0}. The given port must be a short number.",
									(CmdLineCommands.ServerPort.GetStringValue()));
						}
					}
					else
					{
						success = false;
						result = DeployResult.MissingValueForArg;
						errorMsg = "Expected DBMS server port, but end of arguments was found";
					}
				}
				else if (args[i] == CmdLineCommands.InformixServerInstance.GetStringValue())
				{
					presentVars |= (int)CmdLineCommands.InformixServerInstance;
					i++;
					if (i < args.Length)
					{
						GlobalConfiguration.Conf.InformixServerInstance = args[i];
					}
					else
					{
						success = false;
						result = DeployResult.MissingValueForArg;
						errorMsg = "Expected informix server instance, but end of arguments was found";
					}
				}
				else if (args[i] == CmdLineCommands.UseNTSecurity.GetStringValue())
				{
					presentVars |= (int)CmdLineCommands.UseNTSecurity;
					GlobalConfiguration.Conf.UseSpecificUser = false;
				}
				else if (args[i] == CmdLineCommands.Verbose.GetStringValue())
				{
					presentVars |= (int)CmdLineCommands.Verbose;
					ConsoleWrapper.Console.VerboseMode = true;
				}
				else if (args[i] == CmdLineCommands.LogFilePath.GetStringValue())
				{
					presentVars |= (int)CmdLineCommands.LogFilePath;
					i++;
					if (i < args.Length)
					{
						// GetDirectoryName gives an empty string for a bare file name such as
						// "run.log", so no directory is created and the file goes in the working
						// directory.
						string logDirectory = Path.GetDirectoryName(args[i]);
						if (!string.IsNullOrEmpty(logDirectory) && !Directory.Exists(logDirectory))
						{
							try
							{
								Directory.CreateDirectory(logDirectory);
							}
							catch (Exception ex)
							{
								success = false;
								result = DeployResult.ExceptionOcurred;
								errorMsg = string.Format("Unable to create directory {0}, error: {1}",
									args[i], ex.Message);
							}
						}
						// The file is created only if it does not exist yet; an existing log file
						// is reused, and nothing here truncates it.
						if (success && !File.Exists(args[i]))
						{
							try
							{
								// The stream returned by File.Create is disposed at once, leaving
								// an empty file and no open handle.
								using (File.Create(args[i])) { }
							}
							catch (Exception ex)
							{
								success = false;
								result = DeployResult.ExceptionOcurred;
								errorMsg = string.Format("Unable to create log file {0}, error: {1}",
									args[i], ex.Message);
							}
						}
						// The console wrapper and both Logger paths are switched together and only
						// after the file exists, so a failure leaves the default log location in
						// place.
						if (success)
						{
							ConsoleWrapper.Console.LogFilePath = args[i];
							Logger.DebuggerLogFilePath = args[i];
							Logger.DefaultLogFilePath = args[i];
						}
					}
					else
					{
						success = false;
						result = DeployResult.MissingValueForArg;
						errorMsg = "Expected log file full path, but end of arguments was found";
					}
				}
				else if (args[i] == CmdLineCommands.ConnectionGamFilePath.GetStringValue())
				{
					presentVars |= (int)CmdLineCommands.LogFilePath;
					i++;
					if (i < args.Length)
					{
						GlobalConfiguration.Conf.ConnectionGamFilePath = args[i];
					}
					else
					{
						success = false;
						result = DeployResult.MissingValueForArg;
						errorMsg = "Expected connection gam file full path, but end of arguments was found";
					}
				}
				else if (args[i] == CmdLineCommands.UseExportedConnections.GetStringValue())
				{
					// This flag and -gen_def_rep_conn take no value and set no bit in presentVars,
					// so they never count toward the required-switch checks.
					GlobalConfiguration.Conf.ImportRepoConnections = true;
				}
				else if (args[i] == CmdLineCommands.GenerateDefaultConnection.GetStringValue())
				{
					GlobalConfiguration.Conf.GenerateDefaultConnection = true;
				}
				else if (args[i] == CmdLineCommands.ConfigFilePath.GetStringValue())
				{
					presentVars |= (int)CmdLineCommands.ConfigFilePath;
					i++;
					if (i < args.Length)
					{
						GlobalConfiguration.Conf.ConfigFilePath = args[i];
					}
					else
					{
						success = false;
						result = DeployResult.MissingValueForArg;
						errorMsg = "Expected 'client.exe.config' file full path, but end of arguments was found";
					}
				}
				else if (args[i] == CmdLineCommands.Help.GetStringValue())
				{
					presentVars |= (int)CmdLineCommands.Help;
					_ShowHelp = true;
				}
				else if (args[i] == CmdLineCommands.TruncateDB.GetStringValue())
				{
					presentVars |= (int)CmdLineCommands.TruncateDB;
					GlobalConfiguration.Conf.TruncateGamTables = true;
				}
				else if (args[i] == CmdLineCommands.UseConfigFile.GetStringValue())
				{
					presentVars |= (int)CmdLineCommands.UseConfigFile;
					i++;
					if (i < args.Length)
					{
						// Everything after the XML path is ignored: the break leaves the loop, and
						// the XML configuration then takes the place of the remaining checks.
						configFileFullPath = args[i];
						useConfigFile = true;
						_UsingXmlConfig = true;
						break;
					}
					else
					{
						success = false;
						result = DeployResult.MissingValueForArg;
						errorMsg = "Expected configuration file path, but end of arguments was found.";
						// Ends the loop the same way as a missing value for any other switch;
						// success is already false.
						break;
					}
				}
				else if (args[i] == CmdLineCommands.Export.GetStringValue())
				{
					presentVars |= (int)CmdLineCommands.Export;
					// -export both selects the export process and exports all roles; a later
					// -process_type can still change the process type.
					GlobalConfiguration.Conf.DeployProcessType = DeployProcessTypes.Export;
					GlobalConfiguration.Conf.ExportAllRoles = true;
				}
				else if (args[i] == CmdLineCommands.Repository.GetStringValue())
				{
					presentVars |= (int)CmdLineCommands.Repository;
					i++;
					if (i < args.Length)
					{
						// Created on first use so that only the repository Id is filled in by this
						// switch.
						if (GlobalConfiguration.Conf.SelectedRepository == null)
						{
							GlobalConfiguration.Conf.SelectedRepository = new Repository();
						}

						GlobalConfiguration.Conf.SelectedRepository.Id = args[i];
					}
					else
					{
						success = false;
						result = DeployResult.MissingValueForArg;
						errorMsg = "Expected repository id, but end of arguments was found.";
					}
				}
				else if (args[i] == CmdLineCommands.ExistingNamespace.GetStringValue())
				{
					presentVars |= (int)CmdLineCommands.ExistingNamespace;
					if (GlobalConfiguration.Conf.RepositoryCreationConf == null)
					{
						// Builds a default creation configuration with an empty GUID when none
						// exists yet, so this switch, -repositoryGuid and -repositoryName work in
						// any order.
						GlobalConfiguration.Conf.RepositoryCreationConf = new RepositoryCreationConfiguration(
							RepositoryCreationConfiguration.Conf.CreateNewWithNewData, string.Empty, new NewRepositorySettings());
					}
					GlobalConfiguration.Conf.RepositoryCreationConf.RepoSettings.AllowUseExistingNamespace = true;

				}
				else if (args[i] == CmdLineCommands.RepositoryGuid.GetStringValue())
				{
					presentVars |= (int)CmdLineCommands.RepositoryGuid;
					i++;
					if (i < args.Length)
					{
						if (GlobalConfiguration.Conf.RepositoryCreationConf == null)
						{
							GlobalConfiguration.Conf.RepositoryCreationConf = new RepositoryCreationConfiguration(
								RepositoryCreationConfiguration.Conf.CreateNewWithNewData, args[i],
									new NewRepositorySettings());
						}
						else
						{
							// RepositoryCreationConf is rebuilt with the new GUID but keeps the
							// existing creation mode and RepoSettings, so a name or namespace flag
							// given earlier is kept.
							GlobalConfiguration.Conf.RepositoryCreationConf = new RepositoryCreationConfiguration(
								GlobalConfiguration.Conf.RepositoryCreationConf.CreationConf, args[i],
									GlobalConfiguration.Conf.RepositoryCreationConf.RepoSettings);
						}
					}
					else
					{
						success = false;
						result = DeployResult.MissingValueForArg;
						errorMsg = "Expected repository GUID, but end of arguments was found.";
					}
				}
				else if (args[i] == CmdLineCommands.RepositoryName.GetStringValue())
				{
					presentVars |= (int)CmdLineCommands.RepositoryName;
					i++;
					if (i < args.Length)
					{
						if (GlobalConfiguration.Conf.RepositoryCreationConf == null)
						{
							GlobalConfiguration.Conf.RepositoryCreationConf = new RepositoryCreationConfiguration(
								RepositoryCreationConfiguration.Conf.CreateNewWithNewData, string.Empty, new NewRepositorySettings());
						}
						// The name is set on whatever RepoSettings object exists, so a GUID given
						// later, which carries RepoSettings across, keeps this name.
						GlobalConfiguration.Conf.RepositoryCreationConf.RepoSettings.Name = args[i];
					}
					else
					{
						success = false;
						result = DeployResult.MissingValueForArg;
						errorMsg = "Expected repository Name, but end of arguments was found.";
					}
				}
			}

			// The package file must exist only for an import-style run: when -file is given
			// without -repository or -export. A missing file with -export present is not checked
			// here.
			if (success && (presentVars & (int)CmdLineCommands.PkgFilePath) != 0 &&
				(presentVars & (int)CmdLineCommands.Repository) == 0 &&
				(presentVars & (int)CmdLineCommands.Export) == 0 &&
				!File.Exists(GlobalConfiguration.Conf.PackageFilePath))
			{
				success = false;
				result = DeployResult.InvalidPackagePath;
				errorMsg = string.Format("Specified package file {0} was not found.", GlobalConfiguration.Conf.PackageFilePath);
			}

			// With an XML configuration the function returns here, so the defaults and
			// required-switch checks below are skipped and noGuiConf is never attached to the
			// global configuration.
			if (useConfigFile)
			{
				XmlConfigParser xmlParser = new XmlConfigParser();
				// A load failure also sets _ShowHelp, so Main prints the full switch list along
				// with the error.
				if (!xmlParser.LoadConfiguration(configFileFullPath))
				{
					_ShowHelp = true;
					result = DeployResult.InvalidConfigurationFile;
					errorMsg = "The configuration file specified has an invalid format.";
				}
				return result;
			}

			// From here on, defaults are written through GlobalConfiguration.Conf.NoGuiParameters,
			// which now refers to noGuiConf.
			GlobalConfiguration.Conf.NoGuiParameters = noGuiConf;

			// Switches needed in every command-line run: DBMS code, database name, GAM admin user
			// and password, and server host.
			int mandatoryArgs = (int)CmdLineCommands.DbmsCode
								| (int)CmdLineCommands.DBName
								| (int)CmdLineCommands.GamAdminPassword
								| (int)CmdLineCommands.GamAdminUser
								| (int)CmdLineCommands.ServerHost;

			// Two ways to satisfy the requirement: the common set plus -use_nt_sec, or the common
			// set plus both -db_user and -db_pass.
			int mandatoryIfUsingWinSecurity = mandatoryArgs | (int)CmdLineCommands.UseNTSecurity;
			int mandatoryIfUsingDbCredentials = mandatoryArgs | (int)CmdLineCommands.DBUser | (int)CmdLineCommands.DBPassword;

			// Without -apps every application in the package is imported.
			if ((presentVars & (int)CmdLineCommands.Applications) == 0)
			{
				GlobalConfiguration.Conf.NoGuiParameters.ApplicationsImportType = GlobalConfiguration.NoGuiConf.AppsImportType.All;
			}

			// Without -import every settings group is imported, and repository connections are
			// turned on in the global configuration.
			if ((presentVars & (int)CmdLineCommands.ImportType) == 0)
			{
				GlobalConfiguration.Conf.NoGuiParameters.SettingsImportType = GlobalConfiguration.ImportTypes.Full;
				GlobalConfiguration.Conf.NoGuiParameters.ImportRepoSettings = true;
				GlobalConfiguration.Conf.NoGuiParameters.ImportRoles = true;
				GlobalConfiguration.Conf.NoGuiParameters.ImportSecurityPolicies = true;
				GlobalConfiguration.Conf.NoGuiParameters.ImportUsers = true;
				GlobalConfiguration.Conf.NoGuiParameters.ImportAuthenticationTypes = true;
				GlobalConfiguration.Conf.ImportRepoConnections = true;
			}

			// Error only when neither full mask is present and -help was not given. For example,
			// the common set plus -db_user alone fails both masks and reports "Database user
			// credentials". The result is set without clearing success, and Main acts on the
			// result.
			if (success &&
				(presentVars & mandatoryIfUsingWinSecurity) != mandatoryIfUsingWinSecurity &&
				(presentVars & mandatoryIfUsingDbCredentials) != mandatoryIfUsingDbCredentials &&
				(presentVars & (int)CmdLineCommands.Help) == 0)
			{
				List<string> listMissing = new List<string>();
				int dbCredentials = (int)CmdLineCommands.DBUser | (int)CmdLineCommands.DBPassword;

				if ((presentVars & (int)CmdLineCommands.DbmsCode) == 0) listMissing.Add(CmdLineCommands.DbmsCode.GetStringValue());
				if ((presentVars & (int)CmdLineCommands.DBName) == 0) listMissing.Add(CmdLineCommands.DBName.GetStringValue());
				if ((presentVars & (int)CmdLineCommands.GamAdminPassword) == 0) listMissing.Add(CmdLineCommands.GamAdminPassword.GetStringValue());
				if ((presentVars & (int)CmdLineCommands.GamAdminUser) == 0) listMissing.Add(CmdLineCommands.GamAdminUser.GetStringValue());
				if ((presentVars & (int)CmdLineCommands.ServerHost) == 0) listMissing.Add(CmdLineCommands.ServerHost.GetStringValue());
				// Credentials count as missing only when NT security is absent and user and
				// password are not both present.
				if ((presentVars & (int)CmdLineCommands.UseNTSecurity) == 0 && (presentVars & dbCredentials) != dbCredentials) listMissing.Add("Database user credentials");

				// Each missing item gets its own bulleted, indented line, e.g. "* -srv_host"
				// followed by "* Database user credentials".
				errorMsg = string.Format("There are missing required arguments:\n\t   * {0}", String.Join("\n\t   * ", listMissing));
				result = DeployResult.MissingRequiredArgs;
			}

			return result;
		}

		private static void PrintUsage(string errorMsg)
		{
			// Verbose is forced on and timestamps off so the usage text is always shown and
			// printed without timing information.
			Console.VerboseMode = true;
			Console.ShowTimeInfo = false;

			// An error message is printed whenever one exists, even if _ShowHelp is false, so a
			// parse failure without -help shows only this error.
			if (!string.IsNullOrEmpty(errorMsg))
			{
				Console.WriteLine("[ERR] Arguments are not valid:\n\t" + errorMsg);
				Console.WriteLine("");
			}

			// The switch list prints only when -help was given or the XML configuration failed to
			// load.
			if (_ShowHelp)
			{
				Console.WriteLine("\nCommand line interface for GAM Deploy Tool. Allow user to import a generated GAM package against selected database.\n");
				Console.WriteLine("List of arguments:\n");
				Console.WriteLine(string.Format("{0} {2}\n\t{1}", CmdLineCommands.ProcessType.GetStringValue(), "Specify the deploy process type, valid values are:  Import, Export, GenerateConnectionFile, RestartGamDb, UpdateSchema.\n", "type"));
				Console.WriteLine(string.Format("{0} {2}\n\t{1}", CmdLineCommands.AdditionalConnectionStringParameters.GetStringValue(), "Additional arguments used to create connection string.\n", "args"));
				Console.WriteLine(string.Format("{0} {2}\n\t{1}", CmdLineCommands.Applications.GetStringValue(), "Specify which applications will be imported. The possible values are: [all|none|(AppGuid1,...,AppGuidn].\n", "apps"));
				Console.WriteLine(string.Format("{0} {2}\n\t{1}", CmdLineCommands.ConfigFilePath.GetStringValue(), "If it is specified, configuration file (cliente.exe.config) will be copy to this path.\n", "path"));
				Console.WriteLine(string.Format("{0} {2}\n\t{1}", CmdLineCommands.ConnectionGamFilePath.GetStringValue(), "Path where to put the generated file connection.gam.\n", "path"));
				Console.WriteLine(string.Format("{0} {2}\n\t{1}", CmdLineCommands.DbmsCode.GetStringValue(), "Internal DBMS´id. Indicate againts which DBMS must connect.\n", "code"));
				Console.WriteLine(string.Format("{0} {2}\n\t{1}", CmdLineCommands.DBName.GetStringValue(), "Database name.\n", "name"));
				Console.WriteLine(string.Format("{0} {2}\n\t{1}", CmdLineCommands.DBPassword.GetStringValue(), "DBMS user password.\n", "password"));
				Console.WriteLine(string.Format("{0} {2}\n\t{1}", CmdLineCommands.DBUser.GetStringValue(), "DBMS user login.\n", "user"));
				Console.WriteLine(string.Format("{0} {2}\n\t{1}", CmdLineCommands.GamAdminPassword.GetStringValue(), "GAM administrator user password.\n", "password"));
				Console.WriteLine(string.Format("{0} {2}\n\t{1}", CmdLineCommands.GamAdminUser.GetStringValue(), "GAM administrator user login.\n", "user"));
				Console.WriteLine(string.Format("{0}\n\t{1}", CmdLineCommands.GenerateDefaultConnection.GetStringValue(), "Indicate if will be created a new default connection to repository imported. The possible values are: [true|false].\n"));
				Console.WriteLine(string.Format("{0}\n\t{1}", CmdLineCommands.Help.GetStringValue(), "Display this help and exist.\n"));
				Console.WriteLine(string.Format("{0} {2}\n\t{1}", CmdLineCommands.ImportType.GetStringValue(), "Specify settings for import data. The possible values are: [full|roles].\n", "mode"));
				Console.WriteLine(string.Format("{0} {2}\n\t{1}", CmdLineCommands.InformixServerInstance.GetStringValue(), "If connecting to Informix DBMS, indicate the informix server instance.\n", "instance"));
				Console.WriteLine(string.Format("{0} {2}\n\t{1}", CmdLineCommands.LogFilePath.GetStringValue(), "Path to log file. If not is specified, will be created file GamLog.log under user temp folder.\n", "path"));
				Console.WriteLine(string.Format("{0} {2}\n\t{1}", CmdLineCommands.PkgFilePath.GetStringValue(), "Path to GAM package that will be used to import data.\n", "path"));
				Console.WriteLine(string.Format("{0} {2}\n\t{1}", CmdLineCommands.ServerHost.GetStringValue(), "DBMS server host name.\n", "host"));
				Console.WriteLine(string.Format("{0} {2}\n\t{1}", CmdLineCommands.ServerPort.GetStringValue(), "DBMS server host port.\n", "port"));
				Console.WriteLine(string.Format("{0}\n\t{1}", CmdLineCommands.UseExportedConnections.GetStringValue(), "Indicate if the exported connections (existing in GAM package) will be imported to database. The possible values are: [true|false].\n"));
				Console.WriteLine(string.Format("{0}\n\t{1}", CmdLineCommands.UseNTSecurity.GetStringValue(), "If it is specified, will be used Windows NT Authentication. Its valid only if " + CmdLineCommands.DbmsCode.GetStringValue() + " = 12 (SQL Server).\n"));
				Console.WriteLine(string.Format("{0}\n\t{1}", CmdLineCommands.Verbose.GetStringValue(), "If specified, enable verbose mode. Log generated will be displayed at console.\n"));
				Console.WriteLine(string.Format("{0}\n\t{1}", CmdLineCommands.LogFilePath.GetStringValue(), "If it is specified, indicate where put the application log file.\n"));
				Console.WriteLine(string.Format("{0}\n\t{1}", CmdLineCommands.ConnectionGamFilePath.GetStringValue(), "Indicate the file path of the connection file of GAM thath will be created.\n"));
				Console.WriteLine(string.Format("{0}\n\t{1}", CmdLineCommands.UseExportedConnections.GetStringValue(), "If it is specified, indicate that the exported connections will be impacted in DB.\n"));
				Console.WriteLine(string.Format("{0}\n\t{1}", CmdLineCommands.GenerateDefaultConnection.GetStringValue(), "If it is specified, a default connection will be created for the imported repository.\n"));
				Console.WriteLine(string.Format("{0}\n\t{1}", CmdLineCommands.Help.GetStringValue(), "Print this help message.\n"));
				Console.WriteLine(string.Format("{0}\n\t{1}", CmdLineCommands.TruncateDB.GetStringValue(), "If it is specified, before import the data, the GAM schema will be created and all previuous data will be losed.\n"));
				Console.WriteLine(string.Format("{0} {2}\n\t{1}", CmdLineCommands.UseConfigFile.GetStringValue(), "Path to the config file that contains the options for the deploy.\n", "path"));
			}
		}
	}
}
