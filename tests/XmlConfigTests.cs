/*
 * Runs the command-line tool against seeded or empty databases and checks exit codes, output and
 * the rows or files left behind. Tool.Run returns a pair of exit code and output, and most checks
 * pass the output as the assert message so a failure shows it. Configuration files come from
 * Xml.Config, which writes the shared general and DBMS parts while each test supplies its job's
 * own section. The theories run once for "pg" and once for "my".
 */
using System.IO;
using System.Linq;
using Jalnora.Gam.Implanter.UI;
using Xunit;

namespace Jalnora.Gam.Implanter.Tests
{
    /// <summary>
    /// The connection file and the jobs driven by an XML configuration file.
    /// </summary>
    public class XmlConfigTests
    {
        [Theory]
        [InlineData("pg")]
        [InlineData("my")]
        public void ConnectionFileHoldsTheFilteredConnections(string server)
        {
            using (var db = PackageTests.SalesDb(server))
            {
                // A second connection in the seeded repository lets the filtered file be shown to
                // leave it out.
                db.Exec("INSERT INTO gam_repository_connection VALUES ('" + TestDb.Repo + "', 'conn-2', 'OtherConn', 'other', 'pw', 'Web')");

                string all = Path.GetDirectoryName(Tool.TempPath("x"));
                // With no filter every connection is written, the extra one and GAM-Manager alike.
                var run = Tool.Run(db.Args("-process_type", "generateconnectionfile", "-connection_gam_file", all));
                Assert.True(run.Item1 == 0, run.Item2);
                string text = File.ReadAllText(Path.Combine(all, "connection.gam"));
                Assert.Contains("<Name>OtherConn</Name>", text);
                Assert.Contains("<Name>GAM-Manager</Name>", text);

                // A second folder keeps the filtered output apart from the full one.
                string filtered = Path.GetDirectoryName(Tool.TempPath("x"));
                // The job names a single connection by repository and name, so the file must hold
                // that one alone.
                string xml = Xml.Config("generateconnectionfile", db, "<generateconnectionfile><connectionfiledir>" + filtered + "</connectionfiledir><connections>" +
                    "<connection><repositoryid>" + TestDb.Repo + "</repositoryid><name>SalesConn</name></connection></connections></generateconnectionfile>");
                run = Tool.Run("-xml_config_path", xml);
                Assert.True(run.Item1 == 0, run.Item2);
                text = File.ReadAllText(Path.Combine(filtered, "connection.gam"));
                Assert.Contains("<Name>SalesConn</Name>", text);
                Assert.DoesNotContain("<Name>OtherConn</Name>", text);
                Assert.DoesNotContain("<Name>GAM-Manager</Name>", text);
            }
        }

        [Fact]
        public void ConnectionFileReportsCredentialsAndMissingTables()
        {
            using (var db = new TestDb("pg"))
            {
                string dir = Path.GetDirectoryName(Tool.TempPath("x"));
                // On an empty database the tables are missing, reported as DbmsDBNotFound.
                var noTables = Tool.Run(db.Args("-process_type", "generateconnectionfile", "-connection_gam_file", dir));
                Assert.Equal(Tool.Code(DeployResult.DbmsDBNotFound), noTables.Item1);

                // The import run must succeed first, so the next run gets past the missing-tables
                // check and fails on the admin password instead.
                Assert.Equal(0, Tool.Run(db.Args("-process_type", "import")).Item1);
                var args = db.Args("-process_type", "generateconnectionfile", "-connection_gam_file", dir, "-verbose");
                // Args holds -gam_pass followed by its value, and only that value is replaced.
                args[System.Array.IndexOf(args, "-gam_pass") + 1] = "wrong";
                var wrongAdmin = Tool.Run(args);
                Assert.Equal(Tool.Code(DeployResult.UnknownError), wrongAdmin.Item1);
                Assert.Contains("Invalid administrator user or password.(GAM11).", wrongAdmin.Item2);
                // A failed login leaves no connection file behind.
                Assert.False(File.Exists(Path.Combine(dir, "connection.gam")));
            }
        }

        [Theory]
        [InlineData("pg")]
        [InlineData("my")]
        public void SchemaJobsRunFromTheXmlFile(string server)
        {
            using (var db = PackageTests.SalesDb(server))
            {
                // Setting the version back to 4.0.1 gives updateschema work; it must reach 4.0.4
                // and keep both repositories.
                db.Exec("UPDATE gam_version SET version = '4.0.1'");
                Assert.Equal(0, Tool.Run("-xml_config_path", Xml.Config("updateschema", db, "<updateschema/>")).Item1);
                Assert.Equal(new[] { "4.0.4" }, db.Rows("SELECT version FROM gam_version"));
                Assert.Equal(2, db.Rows("SELECT guid FROM gam_repository").Count);

                // restartgamdb then leaves the master repository alone in the table.
                Assert.Equal(0, Tool.Run("-xml_config_path", Xml.Config("restartgamdb", db, "<restartgamdb/>")).Item1);
                Assert.Equal(new[] { TestDb.Master }, db.Rows("SELECT guid FROM gam_repository"));
            }
        }

        [Fact]
        public void ImportRunsFromTheXmlFile()
        {
            using (var source = PackageTests.SalesDb("my"))
            using (var target = new TestDb("my"))
            {
                string package = PackageTests.ExportFull(source);
                // A custom import into a new repository named FromXml with admin boss, taking
                // roles, users and connections, and only app-1, without its permissions.
                string xml = Xml.Config("import", target, "<importsettings><packagefilepath>" + package + "</packagefilepath><importtype>custom</importtype>" +
                    "<importroles>true</importroles><importusers>true</importusers><importconnections>true</importconnections>" +
                    "<importrepositoryaction>createnew</importrepositoryaction><newrepositorysettings><name>FromXml</name><namespace>fromxml</namespace>" +
                    "<adminusername>boss</adminusername><adminuserpass>pw</adminuserpass></newrepositorysettings>" +
                    "<applications><application><id>app-1</id><importpermissions>false</importpermissions></application></applications></importsettings>");
                var run = Tool.Run("-xml_config_path", xml);
                Assert.True(run.Item1 == 0, run.Item2);

                string repo = target.Rows("SELECT guid FROM gam_repository WHERE name = 'FromXml'").Single();
                // ann comes from the package and boss is the new admin, so the sorted names are
                // exactly these two.
                Assert.Equal(new[] { "ann", "boss" }, target.Rows("SELECT name FROM gam_user WHERE repository_guid = '" + repo + "' ORDER BY name"));
                Assert.Equal(new[] { "SalesConn" }, target.Rows("SELECT name FROM gam_repository_connection WHERE repository_guid = '" + repo + "'"));
                Assert.Equal(new[] { "app-1" }, target.Rows("SELECT guid FROM gam_application WHERE repository_guid = '" + repo + "'"));
                Assert.Empty(target.Rows("SELECT guid FROM gam_app_permission WHERE repository_guid = '" + repo + "'"));
                Assert.Empty(target.Rows("SELECT guid FROM gam_security_policy WHERE repository_guid = '" + repo + "'"));
            }
        }

        [Fact]
        public void ImportUpdateGoesToTheRepositoryItNames()
        {
            using (var source = PackageTests.SalesDb("pg"))
            using (var target = new TestDb("pg"))
            {
                string package = PackageTests.ExportFull(source);
                // A fixed guid lets the XML update below name the repository the first run
                // creates.
                const string repo = "77777777-0000-0000-0000-000000000007";
                // This command-line import with {rep_conns} creates that repository, and the empty
                // role query shows no roles came with it.
                Assert.Equal(0, Tool.Run(target.Args("-process_type", "import", "-file", package, "-import", "{rep_conns}", "-repositoryGuid", repo)).Item1);
                Assert.Empty(target.Rows("SELECT guid FROM gam_role WHERE repository_guid = '" + repo + "'"));

                string xml = Xml.Config("import", target, "<importsettings><packagefilepath>" + package + "</packagefilepath><importtype>custom</importtype>" +
                    "<importroles>true</importroles><importrepositoryaction>update</importrepositoryaction><repositoryguid>" + repo + "</repositoryguid></importsettings>");
                var run = Tool.Run("-xml_config_path", xml);
                Assert.True(run.Item1 == 0, run.Item2);
                // The update brings both roles into the named repository and creates none, so the
                // repository count stays at two.
                Assert.Equal(2, target.Rows("SELECT guid FROM gam_role WHERE repository_guid = '" + repo + "'").Count);
                Assert.Equal(2, target.Rows("SELECT guid FROM gam_repository").Count);
            }
        }

        [Fact]
        public void MalformedConfigurationIsRefusedWithTheUsage()
        {
            string path = Tool.TempPath("bad.xml");
            // A truncated document cannot be parsed, and the tool answers with the usage text.
            File.WriteAllText(path, "<config><generalsettings><processtype>import");
            var run = Tool.Run("-xml_config_path", path);
            Assert.Equal(Tool.Code(DeployResult.InvalidConfigurationFile), run.Item1);
            Assert.Contains("The configuration file specified has an invalid format.", run.Item2);
            Assert.Contains("List of arguments:", run.Item2);

            // A well-formed file whose DBMS code is abc is refused with the same exit code.
            File.WriteAllText(path, "<config><generalsettings><processtype>import</processtype></generalsettings><dbmssettings><dbmscode>abc</dbmscode></dbmssettings></config>");
            Assert.Equal(Tool.Code(DeployResult.InvalidConfigurationFile), Tool.Run("-xml_config_path", path).Item1);
        }
    }
}
