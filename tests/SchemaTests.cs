/*
 * Runs the tool as a separate process on fresh PostgreSQL and MySQL databases, covering the cases
 * that involve no package. It then checks the tables and the texts that -verbose prints. The cases
 * are: first creation followed by an idempotent second import, updating an older version, restart
 * with and without truncation, failing connections, and creating a database that is missing.
 */
using System.IO;
using Jalnora.Gam.Implanter.UI;
using Xunit;

namespace Jalnora.Gam.Implanter.Tests
{
    /// <summary>
    /// Creating, reorganising and restarting the tables without a package, on both servers.
    /// </summary>
    public class SchemaTests
    {
        [Theory]
        [InlineData("pg")]
        [InlineData("my")]
        public void ImportWithoutPackageCreatesTheTablesThenFindsThemEqual(string server)
        {
            using (var db = new TestDb(server))
            {
                // Only the folder of the temp path is used, and the file "x" is never created.
                string connectionFile = Path.GetDirectoryName(Tool.TempPath("x"));
                var first = Tool.Run(db.Args("-process_type", "import", "-verbose", "-connection_gam_file", connectionFile));
                Assert.Equal(0, first.Item1);
                Assert.Contains("Automatically GAM tables will be created", first.Item2);
                // The first import fills the initial data: version 4.0.4, the Master repository
                // with its fixed GUID, and the admin user whose password matches the -gam_pass
                // that TestDb.Args sends.
                Assert.Equal(new[] { "4.0.4" }, db.Rows("SELECT version FROM gam_version"));
                Assert.Equal(new[] { TestDb.Master + "|Master" }, db.Rows("SELECT guid, name FROM gam_repository"));
                Assert.Equal(new[] { "admin|admin123" }, db.Rows("SELECT name, password FROM gam_user"));
                Assert.Contains("<Name>GAM-Manager</Name>", File.ReadAllText(Path.Combine(connectionFile, "connection.gam")));

                // A second import finds the same version and adds nothing, so Master stays the
                // only repository.
                var second = Tool.Run(db.Args("-process_type", "import", "-verbose"));
                Assert.Equal(0, second.Item1);
                Assert.Contains("The existing GAM version is equal to target version", second.Item2);
                Assert.Single(db.Rows("SELECT guid FROM gam_repository"));
            }
        }

        [Theory]
        [InlineData("pg")]
        [InlineData("my")]
        public void UpdateSchemaReorganisesAnOlderVersion(string server)
        {
            using (var db = new TestDb(server))
            {
                Assert.Equal(0, Tool.Run(db.Args("-process_type", "import")).Item1);
                // Rewriting the version row makes the tables look like an older install.
                db.Exec("UPDATE gam_version SET version = '4.0.1'");

                var args = db.Args("-process_type", "updateschema", "-verbose");
                // The value that follows -gam_pass in the argument array is overwritten, so the
                // update is refused with DbmsFatalError before the version changes.
                args[System.Array.IndexOf(args, "-gam_pass") + 1] = "wrong";
                var wrongAdmin = Tool.Run(args);
                Assert.Equal(Tool.Code(DeployResult.DbmsFatalError), wrongAdmin.Item1);
                Assert.Contains("Invalid administrator user or password.", wrongAdmin.Item2);
                Assert.Equal(new[] { "4.0.1" }, db.Rows("SELECT version FROM gam_version"));

                var run = Tool.Run(db.Args("-process_type", "updateschema", "-verbose"));
                Assert.Equal(0, run.Item1);
                // With the right administrator the tool reports the old version and reorganises
                // the tables up to 4.0.4.
                Assert.Contains("An old version of GAM ('4.0.1') was found", run.Item2);
                Assert.Equal(new[] { "4.0.4" }, db.Rows("SELECT version FROM gam_version"));
            }
        }

        [Theory]
        [InlineData("pg")]
        [InlineData("my")]
        public void RestartWithTruncateLeavesOnlyTheInitialData(string server)
        {
            using (var db = new TestDb(server))
            {
                Assert.Equal(0, Tool.Run(db.Args("-process_type", "import")).Item1);
                db.SeedSalesRepository();

                // A restart without -truncateDB keeps the seeded Sales repository, so there are
                // two repositories.
                Assert.Equal(0, Tool.Run(db.Args("-process_type", "restartgamdb")).Item1);
                Assert.Equal(2, db.Rows("SELECT guid FROM gam_repository").Count);

                // With -truncateDB only the initial data is left: Master, admin and no
                // applications.
                Assert.Equal(0, Tool.Run(db.Args("-process_type", "restartgamdb", "-truncateDB")).Item1);
                Assert.Equal(new[] { TestDb.Master }, db.Rows("SELECT guid FROM gam_repository"));
                Assert.Equal(new[] { "admin" }, db.Rows("SELECT name FROM gam_user"));
                Assert.Empty(db.Rows("SELECT guid FROM gam_application"));
            }
        }

        [Theory]
        [InlineData("pg")]
        [InlineData("my")]
        public void ConnectionFailuresGiveTheirExitCodeWithoutStackTrace(string server)
        {
            using (var db = new TestDb(server))
            {
                var args = db.Args("-process_type", "import", "-verbose");
                // A wrong database password maps to DbmsCredentialError.
                args[System.Array.IndexOf(args, "-db_pass") + 1] = "wrong";
                var badPassword = Tool.Run(args);
                Assert.Equal(Tool.Code(DeployResult.DbmsCredentialError), badPassword.Item1);
                Assert.Contains("The given username or password are incorrect", badPassword.Item2);

                args = db.Args("-process_type", "import", "-verbose");
                // Nothing listens on port 1, which gives DbmsConnectionError. The output must not
                // contain a .NET stack trace, whose frames start with "   at ".
                args[System.Array.IndexOf(args, "-srv_port") + 1] = "1";
                var noServer = Tool.Run(args);
                Assert.Equal(Tool.Code(DeployResult.DbmsConnectionError), noServer.Item1);
                Assert.DoesNotContain("StackTrace", noServer.Item2);
                Assert.DoesNotContain("   at ", noServer.Item2);

                // An unknown connection-string attribute also ends as DbmsConnectionError.
                var badAttrs = Tool.Run(db.Args("-process_type", "import", "-conn_string_additional_args", "Foo=bar"));
                Assert.Equal(Tool.Code(DeployResult.DbmsConnectionError), badAttrs.Item1);
            }
        }

        [Theory]
        [InlineData("pg")]
        [InlineData("my")]
        public void MissingDatabaseIsCreatedWithItsTables(string server)
        {
            // With create: false the database does not exist at all, and the import creates it
            // together with its tables.
            using (var db = new TestDb(server, create: false))
            {
                Assert.Equal(0, Tool.Run(db.Args("-process_type", "import")).Item1);
                Assert.Equal(new[] { "4.0.4" }, db.Rows("SELECT version FROM gam_version"));
            }
        }
    }
}
