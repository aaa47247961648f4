/*
 * Drives the whole wizard window through its pages as a user would, setting controls found by name
 * and pressing Next, then checks what the run left in PostgreSQL or on disk. Each test opens its
 * databases and a Wizard in using blocks, so all are disposed when the test ends, and the Wizard
 * collection keeps these tests from running alongside the other wizard tests. The private helpers
 * cover the shared later steps: UpdateSchema walks the schema-update path to its end,
 * WaitForTheEnd blocks until the deploy page reports completion, Data flattens a repository's rows
 * so two databases can be compared, and MouseClick delivers a click through the window system.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Jalnora.Gam.Common;
using Jalnora.Gam.Implanter.UI;
using Jalnora.Gam.Implanter.UI.Resources;
using Jalnora.Gam.Implanter.UI.StepControls;
using Xunit;

namespace Jalnora.Gam.Implanter.Tests
{
    /// <summary>
    /// The wizard's import of a package and its schema update, clicked through MainWindow against
    /// PostgreSQL.
    /// </summary>
    [Collection("Wizard")]
    public class WizardImportTests
    {
        [Fact]
        public void FullImportOfACommandLinePackageFillsAnEmptyDatabase()
        {
            using (var source = PackageTests.SalesDb("pg"))
            using (var db = new TestDb("pg"))
            using (var wizard = new Wizard())
            {
                // The package is exported from the seeded source before any page is shown; with
                // nothing chosen on the first page, Next leads to the package file page.
                string package = PackageTests.ExportFull(source);
                wizard.Next();
                Assert.IsType<ImplanterStepOne>(wizard.Page);
                wizard.Find<TextBox>("TxtFileName").Text = package;
                wizard.Next();
                Assert.IsType<ImplanterStepTwo>(wizard.Page);
                // PostgreSQL is already selected in the DBMS box before Connect fills in the rest
                // of the connection page.
                Assert.Equal("PostgreSQL", wizard.Find<ComboBox>("CmbDbms").Text);
                wizard.Connect(db);
                wizard.Next();
                // This empty target goes straight from the connection page to the repository page,
                // with no admin login page in between as the seeded database has.
                Assert.IsType<ImplanterRepositoryCreationConf>(wizard.Page);
                // Next is pressed with the repository page's own defaults, and the checks below
                // find exactly one new repository.
                wizard.Next();
                Assert.IsType<ImplanterStepFour>(wizard.Page);
                wizard.Find<RadioButton>("RbFullImport").Checked = true;
                wizard.Next();
                Assert.IsType<ImplanterStepSix>(wizard.Page);
                wizard.Next();
                WaitForTheEnd(wizard);

                Assert.Empty(wizard.Messages);
                // Single fails unless exactly one repository besides the master exists, so the
                // import must have created one and only one.
                string repo = db.Rows("SELECT guid FROM gam_repository WHERE guid <> '" + TestDb.Master + "'").Single();
                Assert.Equal(new[] { "Sales" }, db.Rows("SELECT name FROM gam_repository WHERE guid = '" + repo + "'"));
                // Data sorts each table by guid and tags rows with the table name, so the lists
                // are equal only if the new repository holds the same guids and names, table by
                // table, as the source repository.
                Assert.Equal(Data(source, TestDb.Repo), Data(db, repo));
            }
        }

        [Fact]
        public void CustomImportIntoAnExistingRepositoryLeavesItsUsersAlone()
        {
            using (var db = PackageTests.SalesDb("pg"))
            {
                // The package is taken before these edits, so it still holds ann's old password,
                // app-1's old name and role-2; the import below must restore the last two and
                // leave the first alone.
                string package = PackageTests.ExportFull(db);
                db.Exec("UPDATE gam_user SET password = 'kept' WHERE name = 'ann'");
                db.Exec("UPDATE gam_application SET name = 'Old' WHERE guid = 'app-1'");
                db.Exec("DELETE FROM gam_role WHERE guid = 'role-2'");
                using (var wizard = new Wizard())
                {
                    wizard.Next();
                    wizard.Find<TextBox>("TxtFileName").Text = package;
                    wizard.Next();
                    wizard.Connect(db);
                    wizard.Next();
                    // The seeded database asks for the GAM administrator before the repository
                    // page.
                    Assert.IsType<PackagerStepOne>(wizard.Page);
                    wizard.Find<TextBox>("TxtUser").Text = "admin";
                    wizard.Find<TextBox>("TxtPassword").Text = "admin123";
                    wizard.Next();
                    Assert.IsType<ImplanterRepositoryCreationConf>(wizard.Page);
                    // Update mode with the seeded repository picked, so no repository is created
                    // and the count of two below holds.
                    wizard.Find<RadioButton>("RdBtnUpdate").Checked = true;
                    var repositories = wizard.Find<ComboBox>("CbxRepositories");
                    repositories.SelectedItem = repositories.Items.Cast<Repository>().Single(r => r.Id == TestDb.Repo);
                    wizard.Next();
                    Assert.IsType<ImplanterStepFour>(wizard.Page);
                    wizard.Find<RadioButton>("RbCustomImport").Checked = true;
                    wizard.Next();
                    Assert.IsType<ImplanterStepFive>(wizard.Page);
                    wizard.Find<CheckBox>("ChkRoles").Checked = true;
                    // Roles are imported and users are not, which is why ann keeps the password
                    // set after the export.
                    wizard.Find<CheckBox>("ChkUsers").Checked = false;
                    // Two applications are checked without any click here, so app-1 is imported
                    // and its name returns to Web.
                    Assert.Equal(2, wizard.Find<CheckedListBox>("ChkLstApps").CheckedItems.Count);
                    wizard.Next();
                    Assert.IsType<ImplanterStepSix>(wizard.Page);
                    wizard.Next();
                    WaitForTheEnd(wizard);

                    Assert.Empty(wizard.Messages);
                    Assert.Equal(2, db.Rows("SELECT guid FROM gam_repository").Count);
                    Assert.Equal(new[] { "Clerk" }, db.Rows("SELECT name FROM gam_role WHERE guid = 'role-2' AND repository_guid = '" + TestDb.Repo + "'"));
                    Assert.Equal(new[] { "Web" }, db.Rows("SELECT name FROM gam_application WHERE guid = 'app-1' AND repository_guid = '" + TestDb.Repo + "'"));
                    // Rows joins a row's columns with a bar, so "ann|kept" means ann is the
                    // repository's only user and still has the edited password.
                    Assert.Equal(new[] { "ann|kept" }, db.Rows("SELECT name, password FROM gam_user WHERE repository_guid = '" + TestDb.Repo + "'"));
                }
            }
        }

        [Fact]
        public void UpdateSchemaBringsOlderTablesToTheCurrentVersion()
        {
            using (var db = PackageTests.SalesDb("pg"))
            using (var wizard = new Wizard())
            {
                string folder = UpdateSchema(wizard, db);

                Assert.Empty(wizard.Messages);
                // UpdateSchema set the version row back to 4.0.3; the run must raise it to 4.0.4
                // and leave the existing user in place.
                Assert.Equal(new[] { "4.0.4" }, db.Rows("SELECT version FROM gam_version"));
                Assert.Equal(new[] { "ann" }, db.Rows("SELECT name FROM gam_user WHERE repository_guid = '" + TestDb.Repo + "'"));
                Assert.Contains("<Name>GAM-Manager</Name>", File.ReadAllText(Path.Combine(folder, "connection.gam")));
            }
        }

        [Fact]
        public void ShowLogLinkKeepsTheWizardOpenAndCloseEndsIt()
        {
            using (var db = PackageTests.SalesDb("pg"))
            using (var wizard = new Wizard())
            {
                UpdateSchema(wizard, db);

                // Mono closes every window when a click handler throws; with no program to open
                // the log (no xdg-open here) the page names the file instead.
                MouseClick(wizard.Find<LinkLabel>("LnkLabelShowLog"));
                // Pump lets the window handle the queued click before its state is checked.
                wizard.Pump();
                Assert.True(wizard.Window.Visible);
                // Assert.All also passes on an empty list, so this holds whether or not a message
                // was shown; any message that was shown must be the log file path.
                Assert.All(wizard.Messages, m => Assert.Equal(ConsoleWrapper.Console.LogFilePath, m));

                // On the last page Next reads Close, so pressing it disposes the window.
                wizard.Next();
                Assert.True(wizard.Window.IsDisposed);
            }
        }

        [Fact]
        public void WrongDatabasePasswordShowsTheCredentialsErrorAndStays()
        {
            using (var db = new TestDb("pg"))
            using (var wizard = new Wizard())
            {
                wizard.Find<RadioButton>("RbUpdateSchema").Checked = true;
                wizard.Next();
                // Connects with a wrong database password.
                wizard.Connect(db, "wrong");
                wizard.Next();
                // The credentials error appears once, the page stays, and the typed database name
                // is kept.
                Assert.Equal(new[] { Strings.CRED_ERROR_MSG }, wizard.Messages);
                Assert.IsType<ImplanterStepTwo>(wizard.Page);
                Assert.Equal(db.Name, wizard.Find<TextBox>("TxtDbName").Text);

                wizard.Find<TextBox>("TxtPassword").Text = TestDb.Pass;
                // With the right password but an extra attribute, a second, different error
                // follows; Messages accumulates, so both appear in order.
                wizard.Find<TextBox>("TxtAddAttrs").Text = "Foo=bar";
                wizard.Next();
                Assert.Equal(new[] { Strings.CRED_ERROR_MSG, Strings.INVALID_DB_ERROR }, wizard.Messages);
                Assert.IsType<ImplanterStepTwo>(wizard.Page);

                // With the attributes cleared the connection succeeds, and on this empty database
                // the run goes straight to the confirmation page, with no admin login or version
                // page.
                wizard.Find<TextBox>("TxtAddAttrs").Text = string.Empty;
                wizard.Next();
                Assert.IsType<ImplanterStepSix>(wizard.Page);
            }
        }

        /// <summary>
        /// "Update GAM schema" on tables whose version row is older, to the end of the run, from a
        /// folder of its own: the folder where the run writes connection.gam.
        /// </summary>
        private static string UpdateSchema(Wizard wizard, TestDb db)
        {
            // Only the folder of the temp path is kept; it becomes the current directory, where
            // the run writes connection.gam, and the change holds for the whole test process.
            string folder = Path.GetDirectoryName(Tool.TempPath("connection.gam"));
            Environment.CurrentDirectory = folder;
            // An older version row gives the update work to do and brings up the version page
            // below.
            db.Exec("UPDATE gam_version SET version = '4.0.3'");
            wizard.Find<RadioButton>("RbUpdateSchema").Checked = true;
            wizard.Next();
            Assert.IsType<ImplanterStepTwo>(wizard.Page);
            wizard.Connect(db);
            wizard.Next();
            Assert.IsType<PackagerStepOne>(wizard.Page);
            wizard.Find<TextBox>("TxtUser").Text = "admin";
            wizard.Find<TextBox>("TxtPassword").Text = "admin123";
            wizard.Next();
            Assert.IsType<ImplanterStepThree>(wizard.Page);
            // The version page keeps Next disabled until ChkContinue is checked.
            Assert.False(wizard.Find<Button>("BtnNext").Enabled);
            wizard.Find<CheckBox>("ChkContinue").Checked = true;
            wizard.Next();
            Assert.IsType<ImplanterStepSix>(wizard.Page);
            wizard.Next();
            WaitForTheEnd(wizard);
            return folder;
        }

        /// <summary>ImplanterStepSeven runs the deploy; at its end the log link shows and Next closes.</summary>
        private static void WaitForTheEnd(Wizard wizard)
        {
            Assert.IsType<ImplanterStepSeven>(wizard.Page);
            // WaitFor blocks until the log link shows, which marks the end of the run; Pump then
            // lets pending window work finish so the button and list read below are current.
            wizard.WaitFor(() => wizard.Find<LinkLabel>("LnkLabelShowLog").Visible);
            wizard.Pump();
            Assert.Equal(Strings.CLOSE, wizard.Find<Button>("BtnNext").Text);
            Assert.True(wizard.Find<Button>("BtnNext").Enabled);
            Assert.Contains("Deployment finished.", wizard.Find<ListBox>("LstBoxOutput").Items.Cast<string>());
        }

        /// <summary>A repository's rows of every data table, as table|guid|name.</summary>
        private static List<string> Data(TestDb db, string repository)
        {
            // Tables are read in this fixed order and each sorted by guid, so lists from two
            // databases line up row for row; a role row reads like "gam_role|role-2|Clerk", and
            // the table tag keeps equal guids in different tables apart.
            return new[] { "gam_application", "gam_app_permission", "gam_role", "gam_user", "gam_security_policy", "gam_authentication_type", "gam_repository_connection" }
                .SelectMany(t => db.Rows("SELECT '" + t + "', guid, name FROM " + t + " WHERE repository_guid = '" + repository + "' ORDER BY guid")).ToList();
        }

        /// <summary>
        /// Presses and releases the left button on the control through Mono's window system, so
        /// the click reaches its handler the way a user's does.
        /// </summary>
        private static void MouseClick(Control control)
        {
            // XplatUI and Msg are internal types of the Windows Forms assembly, so both are looked
            // up by name, and SendMessage is picked by its four-parameter signature.
            Type xplat = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUI");
            Type msg = typeof(Form).Assembly.GetType("System.Windows.Forms.Msg");
            MethodInfo send = xplat.GetMethod("SendMessage", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { typeof(IntPtr), msg, typeof(IntPtr), typeof(IntPtr) }, null);
            // The last argument packs the point (2, 2), x in the low 16 bits and y in the high:
            // shift binds tighter than or, so 2 | 2 << 16 is 0x20002; the first message carries 1
            // as its third argument, the second zero.
            send.Invoke(null, new object[] { control.Handle, Enum.ToObject(msg, 0x201), (IntPtr)1, (IntPtr)(2 | 2 << 16) });
            send.Invoke(null, new object[] { control.Handle, Enum.ToObject(msg, 0x202), IntPtr.Zero, (IntPtr)(2 | 2 << 16) });
        }
    }
}
