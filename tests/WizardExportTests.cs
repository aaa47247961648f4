/*
 * Drives the MainWindow wizard in-process through the Wizard helper, covering the export,
 * connection-file and database-restart flows. Results are checked in the final pages' labels, the
 * captured message-box texts, the written files and the database rows. The Wizard collection makes
 * these tests run one at a time. Start clicks through the pages every flow shares: process choice,
 * database connection and administrator login.
 */
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.Windows.Forms;
using System.Xml.Linq;
using Jalnora.Gam.Common;
using Jalnora.Gam.Implanter.UI.Resources;
using Jalnora.Gam.Implanter.UI.StepControls;
using Xunit;

namespace Jalnora.Gam.Implanter.Tests
{
    /// <summary>
    /// The wizard's export, connection file and create-anew flows, clicked through MainWindow.
    /// </summary>
    [Collection("Wizard")]
    public class WizardExportTests
    {
        /// <summary>Chooses the process, connects to the database and logs in as the administrator.</summary>
        private static void Start(Wizard wizard, string process, TestDb db)
        {
            // The radio button picks the flow. Connect fills the connection page, and the next
            // page must be the administrator login.
            wizard.Find<RadioButton>(process).Checked = true;
            wizard.Next();
            wizard.Connect(db);
            wizard.Next();
            Assert.IsType<PackagerStepOne>(wizard.Page);
            wizard.Find<TextBox>("TxtUser").Text = "admin";
            wizard.Find<TextBox>("TxtPassword").Text = "admin123";
            wizard.Next();
        }

        /// <summary>The rows of one table in a package.</summary>
        private static List<string[]> PackageRows(string package, string table)
        {
            // A package is a zip whose data.json maps each table name to its rows as string
            // arrays. The indexer throws if the table is absent.
            using (ZipArchive zip = ZipFile.OpenRead(package))
            using (Stream s = zip.GetEntry("data.json").Open())
            {
                return ((Dictionary<string, List<string[]>>)new DataContractJsonSerializer(typeof(Dictionary<string, List<string[]>>)).ReadObject(s))[table];
            }
        }

        [Fact]
        public void CustomExportOfOneRoleAndOneApplicationIsImported()
        {
            using (var source = PackageTests.SalesDb("pg"))
            using (var target = new TestDb("pg"))
            using (var wizard = new Wizard())
            {
                Start(wizard, "RbExport", source);
                var repositories = wizard.Find<ComboBox>("CbxRepositories");
                // The Sales repository is chosen by its GUID.
                repositories.SelectedItem = repositories.Items.OfType<Repository>().Single(r => r.Id == TestDb.Repo);
                wizard.Next();
                wizard.Find<RadioButton>("RdBtnCustomExport").Checked = true;
                wizard.Next();

                Assert.IsType<PackagerStepFour>(wizard.Page);
                // The roles tree has a single root, Administrator, with Clerk below it. Only Clerk
                // is checked, so the package holds role-2 alone.
                TreeNode administrator = wizard.Find<TreeView>("TViewRoles").Nodes.Cast<TreeNode>().Single();
                Assert.Equal("Administrator", administrator.Text);
                administrator.Expand();
                administrator.Nodes.Cast<TreeNode>().Single(n => n.Text == "Clerk").Checked = true;
                var apps = wizard.Find<CheckedListBox>("ChkListBoxApps");
                // Only the item whose text starts with "Mobile" (app-2) stays checked, and every
                // other item is unchecked.
                for (int i = 0; i < apps.Items.Count; i++)
                {
                    apps.SetItemChecked(i, apps.Items[i].ToString().StartsWith("Mobile"));
                }
                wizard.Next();
                // The page is built again from the saved choice, which the next save keeps.
                wizard.Back();
                wizard.Next();

                string package = Tool.TempPath("wizard.gam");
                wizard.Find<TextBox>("TxtFilePath").Text = package;
                wizard.Next();
                Assert.IsType<PackagerStepSix>(wizard.Page);
                wizard.Next();

                Assert.IsType<PackagerStepSeven>(wizard.Page);
                // The export finishes while the page is shown, so the test waits for the output
                // label to be filled, for up to 90 seconds.
                wizard.WaitFor(() => wizard.Find<Label>("LblOutputFile").Text != string.Empty);
                Assert.Equal(package, wizard.Find<Label>("LblOutputFile").Text);
                Assert.Equal(Strings.FormatDEPLOY_RESULT(Strings.DEPLOY_SUCCESS), wizard.Find<Label>("LblResult").Text);
                Assert.True(wizard.Find<Button>("BtnNext").Enabled);
                // The tests read the first value of each package row, which is compared with the
                // GUIDs role-2 and app-2.
                Assert.Equal(new[] { "role-2" }, PackageRows(package, "gam_role").Select(r => r[0]));
                Assert.Equal(new[] { "app-2" }, PackageRows(package, "gam_application").Select(r => r[0]));

                // The custom package is then imported from the command line, which yields only
                // Clerk and app-2.
                var run = Tool.Run(target.Args("-process_type", "import", "-file", package));
                Assert.True(run.Item1 == 0, run.Item2);
                string repo = target.Rows("SELECT guid FROM gam_repository WHERE guid <> '" + TestDb.Master + "'").Single();
                Assert.Equal(new[] { "Clerk" }, target.Rows("SELECT name FROM gam_role WHERE repository_guid = '" + repo + "'"));
                Assert.Equal(new[] { "app-2" }, target.Rows("SELECT guid FROM gam_application WHERE repository_guid = '" + repo + "'"));
            }
        }

        [Fact]
        public void ExportThatCannotWriteItsFileIsReportedAsFailed()
        {
            using (var db = PackageTests.SalesDb("pg"))
            using (var wizard = new Wizard())
            {
                Start(wizard, "RbExport", db);
                var repositories = wizard.Find<ComboBox>("CbxRepositories");
                repositories.SelectedItem = repositories.Items.OfType<Repository>().Single(r => r.Id == TestDb.Repo);
                wizard.Next();
                wizard.Next();
                // TempPath creates the folder around "missing" but not "missing" itself, so the
                // package's parent folder does not exist.
                wizard.Find<TextBox>("TxtFilePath").Text = Path.Combine(Tool.TempPath("missing"), "wizard.gam");
                wizard.Next();
                wizard.Next();

                Assert.IsType<PackagerStepSeven>(wizard.Page);
                wizard.WaitFor(() => wizard.Find<Label>("LblResult").Text != string.Empty);
                // The failure is shown on the result label, and Next stays enabled so the wizard
                // can be left.
                Assert.Equal(Strings.FormatDEPLOY_RESULT(Strings.DEPLOY_FAIL), wizard.Find<Label>("LblResult").Text);
                Assert.True(wizard.Find<Button>("BtnNext").Enabled);
            }
        }

        [Fact]
        public void ConnectionFileHoldsExactlyTheChosenConnections()
        {
            using (var db = PackageTests.SalesDb("pg"))
            using (var wizard = new Wizard())
            {
                // A second Sales connection is added and left unchecked, which proves that
                // unchecked connections are not written.
                db.Exec("INSERT INTO gam_repository_connection VALUES ('" + TestDb.Repo + "', 'conn-2', 'SalesApi', 'api', 'pw', 'Web')");
                Start(wizard, "RbGenConnFile", db);

                Assert.IsType<GenerateConnectionFileStepOne>(wizard.Page);
                var chosen = new[] { "GAM-Manager", "SalesConn" };
                foreach (TreeNode connection in wizard.Find<TreeView>("TViewRepConnections").Nodes.Cast<TreeNode>().SelectMany(r => r.Nodes.Cast<TreeNode>()))
                {
                    // Node texts end in "] " plus the connection name, so SalesApi never matches.
                    connection.Checked = chosen.Any(c => connection.Text.EndsWith("] " + c));
                }
                string file = Tool.TempPath("connection.gam");
                wizard.Find<TextBox>("TxtFileName").Text = file;
                wizard.Next();

                Assert.IsType<GenerateConnectionFileStepTwo>(wizard.Page);
                wizard.WaitFor(() => wizard.Find<Button>("BtnNext").Enabled);
                Assert.Contains(Strings.GEN_CONNECTION_FILE_FINISH_OK, wizard.Messages);
                var written = XElement.Load(file).Elements("Connection").Select(c => (string)c.Element("RepositoryGUID") + "|" + (string)c.Element("Name"));
                // The file holds exactly the two checked connections, from two repositories. They
                // are sorted to make the comparison independent of order.
                Assert.Equal(new[] { TestDb.Repo + "|SalesConn", TestDb.Master + "|GAM-Manager" }, written.OrderBy(c => c));

                wizard.Next();
                // Next on the last page closes the wizard's window.
                Assert.False(wizard.Window.Visible);
            }
        }

        [Fact]
        public void ConnectionFileThatCouldNotBeWrittenIsWrittenOnRetry()
        {
            using (var db = PackageTests.SalesDb("pg"))
            using (var wizard = new Wizard())
            {
                Start(wizard, "RbGenConnFile", db);
                string folder = Tool.TempPath("out");
                // A plain file sits where the folder should be, so writing the connection file
                // fails and no success message appears.
                File.WriteAllText(folder, string.Empty);
                wizard.Find<TextBox>("TxtFileName").Text = Path.Combine(folder, "connection.gam");
                wizard.Next();
                wizard.WaitFor(() => wizard.Find<Button>("BtnNext").Enabled);
                Assert.DoesNotContain(Strings.GEN_CONNECTION_FILE_FINISH_OK, wizard.Messages);

                File.Delete(folder);
                // After the file is deleted, Back and then Next repeat the write, which now
                // succeeds.
                wizard.Back();
                wizard.Next();
                wizard.WaitFor(() => wizard.Find<Button>("BtnNext").Enabled);
                Assert.Contains(Strings.GEN_CONNECTION_FILE_FINISH_OK, wizard.Messages);
                Assert.True(File.Exists(Path.Combine(folder, "connection.gam")));
            }
        }

        [Theory]
        [InlineData("RbExport")]
        [InlineData("RbGenConnFile")]
        public void WrongAdministratorPasswordIsShownAndTheWizardStays(string process)
        {
            using (var db = PackageTests.SalesDb("pg"))
            using (var wizard = new Wizard())
            {
                wizard.Find<RadioButton>(process).Checked = true;
                wizard.Next();
                wizard.Connect(db);
                wizard.Next();
                wizard.Find<TextBox>("TxtUser").Text = "admin";
                wizard.Find<TextBox>("TxtPassword").Text = "wrongpw";
                wizard.Next();
                // The wrong password shows exactly one message box, and the wizard stays on the
                // login page. Both flows behave the same way.
                Assert.Equal(new[] { "Invalid administrator user or password. (GAM11)\n" }, wizard.Messages);
                Assert.IsType<PackagerStepOne>(wizard.Page);
            }
        }

        [Fact]
        public void CreatingTheDatabaseAnewLeavesOnlyTheInitialData()
        {
            using (var db = PackageTests.SalesDb("pg"))
            using (var fresh = new TestDb("pg"))
            using (var wizard = new Wizard())
            {
                // A freshly created database serves as the reference for the initial data.
                Assert.Equal(0, Tool.Run(fresh.Args("-process_type", "import")).Item1);
                Start(wizard, "RbRestartGamDb", db);

                // The deletion warning was shown once and answered Yes by the Wizard helper before
                // the progress page.
                Assert.Equal(new[] { Strings.WRN_ABOUT_TO_DELETE_GAM_DB }, wizard.Messages);
                Assert.IsType<ImplanterStepSeven>(wizard.Page);
                wizard.WaitFor(() => wizard.Find<Button>("BtnNext").Enabled);
                foreach (string table in new[] { "gam_version", "gam_repository", "gam_application", "gam_app_permission", "gam_role", "gam_user",
                    "gam_security_policy", "gam_authentication_type", "gam_repository_connection" })
                {
                    // After the restart, all nine tables of the Sales database equal the fresh
                    // database's rows.
                    Assert.Equal(fresh.Rows("SELECT * FROM " + table).OrderBy(r => r), db.Rows("SELECT * FROM " + table).OrderBy(r => r));
                }
            }
        }
    }
}
