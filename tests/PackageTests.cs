/*
 * Runs the built tool as a separate process against throwaway databases and checks the resulting
 * tables with SQL. In most tests a source database gets its tables from a bare import, is seeded
 * with the Sales repository, and is exported to a .gam package. That package is then imported into
 * a second database with different options, and the result is compared row by row or by table
 * queries. SalesDb and ExportFull are also used by the wizard tests. NewRepository finds the
 * imported repository by leaving out the fixed Master GUID.
 */
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Jalnora.Gam.Implanter.UI;
using Xunit;

namespace Jalnora.Gam.Implanter.Tests
{
    /// <summary>
    /// Exporting a repository to a package and importing packages, through the command line.
    /// </summary>
    public class PackageTests
    {
        /// <summary>A database with the tables and the Sales repository.</summary>
        internal static TestDb SalesDb(string server)
        {
            var db = new TestDb(server);
            // An import without -file creates the tables. It has to come before seeding, because
            // the seed inserts need those tables to exist.
            Assert.Equal(0, Tool.Run(db.Args("-process_type", "import")).Item1);
            db.SeedSalesRepository();
            return db;
        }

        /// <summary>Exports the whole Sales repository through an XML configuration.</summary>
        internal static string ExportFull(TestDb db)
        {
            string package = Tool.TempPath("sales.gam");
            // The settings name the package path, a full export and the Sales GUID. The returned
            // path is handed to the tool through -xml_config_path.
            string xml = Xml.Config("export", db, "<exportsettings><packagefilepath>" + package + "</packagefilepath><exporttype>full</exporttype>" +
                "<repositoryguid>" + TestDb.Repo + "</repositoryguid></exportsettings>");
            var run = Tool.Run("-xml_config_path", xml);
            // The tool's printed output is the failure message, so a failing run shows why it
            // failed.
            Assert.True(run.Item1 == 0, run.Item2);
            return package;
        }

        /// <summary>
        /// Each row is tagged with its table, so one sorted list covers seven tables, e.g.
        /// "app|app-1|Web" or "role|role-2|1". Roles are compared by parent_id rather than by name,
        /// and the 'admin' user is left out. The {0} placeholder receives the repository GUID.
        /// </summary>
        private const string Data = "SELECT 'app', guid, name FROM gam_application WHERE repository_guid = '{0}' UNION ALL " +
            "SELECT 'perm', guid, name FROM gam_app_permission WHERE repository_guid = '{0}' UNION ALL " +
            "SELECT 'role', guid, parent_id FROM gam_role WHERE repository_guid = '{0}' UNION ALL " +
            "SELECT 'user', guid, name FROM gam_user WHERE repository_guid = '{0}' AND name <> 'admin' UNION ALL " +
            "SELECT 'secpol', guid, name FROM gam_security_policy WHERE repository_guid = '{0}' UNION ALL " +
            "SELECT 'auth', guid, name FROM gam_authentication_type WHERE repository_guid = '{0}' UNION ALL " +
            "SELECT 'conn', guid, name FROM gam_repository_connection WHERE repository_guid = '{0}'";

        private static string NewRepository(TestDb db)
        {
            // Single() throws if there is no repository or more than one besides Master. Every
            // caller's database must therefore hold exactly one imported repository.
            return db.Rows("SELECT guid FROM gam_repository WHERE guid <> '" + TestDb.Master + "'").Single();
        }

        /// <summary>
        /// The theory runs the round trip in both directions between PostgreSQL and MySQL.
        /// </summary>
        [Theory]
        [InlineData("pg", "my")]
        [InlineData("my", "pg")]
        public void ExportedRepositoryIsRebuiltByTheImport(string from, string to)
        {
            using (var source = SalesDb(from))
            using (var target = new TestDb(to))
            {
                string package = ExportFull(source);
                // Each TempPath call makes its own folder, so the connection folder holds only
                // what the import writes beside client.exe.config.
                string config = Tool.TempPath("client.exe.config");
                string connections = Path.GetDirectoryName(config);

                var run = Tool.Run(target.Args("-process_type", "import", "-file", package, "-config_file_path", config, "-connection_gam_file", connections));
                Assert.True(run.Item1 == 0, run.Item2);

                string repo = NewRepository(target);
                // Both lists are sorted because UNION ALL gives no row order. The GUIDs such as
                // app-1 are expected unchanged, and only the repository GUID differs.
                var expected = source.Rows(string.Format(Data, TestDb.Repo)).OrderBy(r => r);
                Assert.Equal(expected, target.Rows(string.Format(Data, repo)).OrderBy(r => r));
                // The self-join checks that the parent link survived the import. Clerk's parent_id
                // '1' matches Administrator's role_id 1 in the same repository, which gives
                // "Clerk|1". Administrator's parent '0' matches no role, so it yields no row.
                Assert.Equal(new[] { "Clerk|1" }, target.Rows("SELECT c.name, p.role_id FROM gam_role c JOIN gam_role p ON p.role_id = c.parent_id AND p.repository_guid = c.repository_guid WHERE c.repository_guid = '" + repo + "'"));
                // The import wrote the Sales connection into connection.gam, and the config file
                // now names the target database.
                Assert.Contains("<Name>SalesConn</Name>", File.ReadAllText(Path.Combine(connections, "connection.gam")));
                Assert.Contains("value=\"" + target.Name + "\"", File.ReadAllText(config));
            }
        }

        [Fact]
        public void AppsAndImportOptionsSelectWhatIsImported()
        {
            using (var source = SalesDb("pg"))
            {
                string package = ExportFull(source);
                using (var target = new TestDb("pg"))
                {
                    // Only app-2 is imported, and of the optional parts only roles. The new
                    // repository is named "Imported".
                    var run = Tool.Run(target.Args("-process_type", "import", "-file", package, "-apps", "{app-2}", "-import", "{roles}", "-repositoryName", "Imported"));
                    Assert.True(run.Item1 == 0, run.Item2);
                    string repo = NewRepository(target);
                    Assert.Equal(new[] { "Imported" }, target.Rows("SELECT name FROM gam_repository WHERE guid = '" + repo + "'"));
                    Assert.Equal(new[] { "app-2" }, target.Rows("SELECT guid FROM gam_application WHERE repository_guid = '" + repo + "'"));
                    // Both seeded roles are imported, but ann and the SalesConn connection are
                    // not, because only roles were requested.
                    Assert.Equal(2, target.Rows("SELECT guid FROM gam_role WHERE repository_guid = '" + repo + "'").Count);
                    Assert.Empty(target.Rows("SELECT guid FROM gam_user WHERE repository_guid = '" + repo + "' AND name = 'ann'"));
                    Assert.Empty(target.Rows("SELECT guid FROM gam_repository_connection WHERE repository_guid = '" + repo + "'"));
                }
                using (var target = new TestDb("pg"))
                {
                    // With "none" no application is imported and with {rep_conns} only the
                    // repository connection, so both roles are missing as well.
                    var run = Tool.Run(target.Args("-process_type", "import", "-file", package, "-apps", "none", "-import", "{rep_conns}"));
                    Assert.True(run.Item1 == 0, run.Item2);
                    string repo = NewRepository(target);
                    Assert.Empty(target.Rows("SELECT guid FROM gam_application WHERE repository_guid = '" + repo + "'"));
                    Assert.Empty(target.Rows("SELECT guid FROM gam_role WHERE repository_guid = '" + repo + "'"));
                    Assert.Equal(new[] { "SalesConn" }, target.Rows("SELECT name FROM gam_repository_connection WHERE repository_guid = '" + repo + "'"));
                }
            }
        }

        /// <summary>
        /// The -export switch is used instead of -process_type export. The resulting package yields
        /// roles and applications but no users or repository connections.
        /// </summary>
        [Fact]
        public void CommandLineExportPacksRolesAndApplicationsOnly()
        {
            using (var source = SalesDb("my"))
            using (var target = new TestDb("my"))
            {
                string package = Tool.TempPath("roles.gam");
                var export = Tool.Run(source.Args("-export", "-repository", TestDb.Repo, "-file", package));
                Assert.True(export.Item1 == 0, export.Item2);

                string connections = Path.GetDirectoryName(Tool.TempPath("connection.gam"));
                var run = Tool.Run(target.Args("-process_type", "import", "-file", package, "-connection_gam_file", connections));
                Assert.True(run.Item1 == 0, run.Item2);
                // The connection file is written, but its root element has no child connections.
                Assert.Empty(XElement.Load(Path.Combine(connections, "connection.gam")).Elements());
                string repo = NewRepository(target);
                Assert.Equal(2, target.Rows("SELECT guid FROM gam_role WHERE repository_guid = '" + repo + "'").Count);
                Assert.Equal(2, target.Rows("SELECT guid FROM gam_application WHERE repository_guid = '" + repo + "'").Count);
                Assert.Empty(target.Rows("SELECT guid FROM gam_user WHERE repository_guid = '" + repo + "' AND name = 'ann'"));
            }
        }

        /// <summary>
        /// The package is imported back into the database it came from. Without
        /// -allowUsingExistingNamespace this fails with DbmsFatalError.
        /// </summary>
        [Fact]
        public void SecondImportNeedsLeaveToReuseTheNamespace()
        {
            using (var source = SalesDb("pg"))
            {
                string package = ExportFull(source);
                var again = Tool.Run(source.Args("-process_type", "import", "-file", package));
                // Tool.Code reduces the DeployResult to the 8-bit exit code that the process
                // reports.
                Assert.Equal(Tool.Code(DeployResult.DbmsFatalError), again.Item1);

                // A new repository GUID plus the namespace switch lets the same package in, and a
                // repository with that GUID then exists.
                var allowed = Tool.Run(source.Args("-process_type", "import", "-file", package, "-allowUsingExistingNamespace", "-repositoryGuid", "22222222-2222-2222-2222-222222222222"));
                Assert.True(allowed.Item1 == 0, allowed.Item2);
                Assert.Single(source.Rows("SELECT guid FROM gam_repository WHERE guid = '22222222-2222-2222-2222-222222222222'"));
            }
        }

        /// <summary>
        /// These checks run on a database without tables.
        /// </summary>
        [Fact]
        public void BadPackagesAndEmptyDatabasesAreRefused()
        {
            using (var db = new TestDb("pg"))
            {
                var missing = Tool.Run(db.Args("-process_type", "import", "-file", "/nonexistent/p.gam"));
                // A path that does not exist is refused as InvalidPackagePath.
                Assert.Equal(Tool.Code(DeployResult.InvalidPackagePath), missing.Item1);

                string notPackage = Tool.TempPath("text.gam");
                File.WriteAllText(notPackage, "not a zip");
                var bad = Tool.Run(db.Args("-process_type", "import", "-file", notPackage));
                // A file that is not a zip is refused as InvalidPackage.
                Assert.Equal(Tool.Code(DeployResult.InvalidPackage), bad.Item1);
                // No gam_version table appears, so the package is refused before any table is
                // created.
                Assert.Empty(db.Rows("SELECT table_name FROM information_schema.tables WHERE table_name = 'gam_version'"));

                var export = Tool.Run(db.Args("-process_type", "export", "-repository", TestDb.Repo, "-file", Tool.TempPath("x.gam")));
                // Export from a database without tables fails with InvalidDbSettings.
                Assert.Equal(Tool.Code(DeployResult.InvalidDbSettings), export.Item1);
            }
        }
    }
}
