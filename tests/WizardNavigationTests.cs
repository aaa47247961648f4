/*
 * Checks the wizard's opening page and its navigation without touching a database: the process
 * choices and their labels, Back disabled at the start, the DBMS list on the connection page and
 * the way back, and the about box opened from its link. Both tests share the Wizard collection
 * with the import tests, so they never run at the same time.
 */
using System.Linq;
using System.Windows.Forms;
using Jalnora.Gam.Implanter.UI.Resources;
using Jalnora.Gam.Implanter.UI.StepControls;
using Xunit;

namespace Jalnora.Gam.Implanter.Tests
{
    [Collection("Wizard")]
    public class WizardNavigationTests
    {
        [Fact]
        public void WizardOpensOnTheProcessChoiceAndMovesToTheConnectionPage()
        {
            using (var wizard = new Wizard())
            {
                Assert.IsType<StepCero>(wizard.Page);
                Assert.Equal(Strings.STEP_CERO_TITLE, wizard.Find<Label>("LblTitle").Text);
                // Texts are read in this fixed order of control names, so each label is checked
                // against its own radio button.
                var choices = new[] { "RbImport", "RbExport", "RbGenConnFile", "RbRestartGamDb", "RbUpdateSchema" }.Select(n => wizard.Find<RadioButton>(n).Text);
                Assert.Equal(new[] { "Import data", "Export data", "Generate connection file", "Create GAM database", "Update GAM schema" }, choices);
                Assert.False(wizard.Find<Button>("BtnBack").Enabled);

                wizard.Find<RadioButton>("RbExport").Checked = true;
                wizard.Next();
                Assert.IsType<ImplanterStepTwo>(wizard.Page);
                Assert.Equal(new[] { "MySQL", "PostgreSQL" }, wizard.Find<ComboBox>("CmbDbms").Items.Cast<object>().Select(i => i.ToString()));

                wizard.Back();
                Assert.IsType<StepCero>(wizard.Page);
            }
        }

        [Fact]
        public void AboutOpensTheAboutBox()
        {
            using (var wizard = new Wizard())
            {
                // The link is enabled by hand, and the protected OnLinkClicked is invoked through
                // reflection to raise the click; Pump lets the handler open the dialog, which must
                // be the only one.
                wizard.Find<LinkLabel>("LnkAbout").Links[0].Enabled = true;
                var link = wizard.Find<LinkLabel>("LnkAbout");
                typeof(LinkLabel).GetMethod("OnLinkClicked", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) });
                wizard.Pump();
                Assert.IsType<Jalnora.Gam.Implanter.UI.DlgAbout>(wizard.Dialogs.Single());
            }
        }
    }
}
