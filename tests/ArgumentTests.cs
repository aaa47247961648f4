/*
 * Checks the command-line handling of the deployment tool through Tool.Run, which takes the
 * arguments and gives back a pair: Item1 is compared with 0 or with the number Tool.Code gives for
 * a DeployResult, and Item2 is searched for expected text. The cases cover the help text, values
 * that fail to parse or name no known DBMS, required arguments left out, a value option given last
 * with no value, and the Informix instance option.
 */
using Jalnora.Gam.Implanter.UI;
using Xunit;

namespace Jalnora.Gam.Implanter.Tests
{
    public class ArgumentTests
    {
        [Fact]
        public void HelpPrintsTheUsageAndSucceeds()
        {
            var run = Tool.Run("-help");
            Assert.Equal(0, run.Item1);
            Assert.Contains("List of arguments:", run.Item2);
            Assert.Contains("-xml_config_path path", run.Item2);
        }

        [Fact]
        public void ArgumentErrorsGiveTheirMessageAndExitCode()
        {
            var invalid = Tool.Run("-dbms", "abc");
            Assert.Equal(Tool.Code(DeployResult.InvalidValueForArg), invalid.Item1);
            Assert.Contains("Invalid format for argument -dbms", invalid.Item2);

            // 999 parses as a number, so it gets past the format check that rejects abc and is
            // refused by the check on known DBMS codes instead.
            var unknownDbms = Tool.Run("-dbms", "999");
            Assert.Equal(Tool.Code(DeployResult.InvalidValueForArg), unknownDbms.Item1);
            Assert.Contains("The given DBMS code is not valid", unknownDbms.Item2);

            // Every required argument but -db_name is given, so -db_name should be the only one
            // listed as missing, and the supplied -dbms must not appear in that list.
            var missing = Tool.Run("-dbms", "11", "-srv_host", "127.0.0.1", "-db_user", "u", "-db_pass", "p", "-gam_user", "a", "-gam_pass", "b");
            Assert.Equal(Tool.Code(DeployResult.MissingRequiredArgs), missing.Item1);
            Assert.Contains("* -db_name", missing.Item2);
            Assert.DoesNotContain("* -dbms", missing.Item2);

            var apps = Tool.Run("-apps", "some apps");
            Assert.Equal(Tool.Code(DeployResult.InvalidValueForArg), apps.Item1);

            var importType = Tool.Run("-import", "{roles,colors}");
            Assert.Equal(Tool.Code(DeployResult.InvalidValueForArg), importType.Item1);
        }

        [Fact]
        public void ValueOptionGivenLastWithoutValueIsReported()
        {
            // -db_name is the last argument with nothing after it, so this is reported as a
            // missing value rather than as a missing required argument.
            var dbName = Tool.Run("-dbms", "11", "-db_name");
            Assert.Equal(Tool.Code(DeployResult.MissingValueForArg), dbName.Item1);
            Assert.Contains("Expected database name", dbName.Item2);

            var informix = Tool.Run("-informix_srv");
            Assert.Equal(Tool.Code(DeployResult.MissingValueForArg), informix.Item1);
        }

        [Fact]
        public void InformixInstanceIsAcceptedAsAnOption()
        {
            // The -help after the option shows that ol_srv was taken as the option's value, and
            // the run still ends with 0.
            var run = Tool.Run("-informix_srv", "ol_srv", "-help");
            Assert.Equal(0, run.Item1);
            Assert.DoesNotContain("Arguments are not valid", run.Item2);
        }
    }
}
