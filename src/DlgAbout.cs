using System;
using System.Reflection;
using System.Windows.Forms;
using Jalnora.Gam.Common;
using Jalnora.Gam.Implanter.UI.Resources;

namespace Jalnora.Gam.Implanter.UI
{
    public partial class DlgAbout : Form
    {
        private static readonly string COPYRIGHT;
        private const string DEFAULT_COPYRIGHT = "Copyright © 1988-2012 Jalnora. All rights reserved";

        #region Constructors

        static DlgAbout()
        {
            string copyrightText = string.Empty;

            try
            {
                object[] copyrightAttributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
                if (copyrightAttributes != null && copyrightAttributes.Length > 0)
                {
                    copyrightText = ((AssemblyCopyrightAttribute)copyrightAttributes[0]).Copyright;
                }
            }
            catch { }

            COPYRIGHT = string.IsNullOrEmpty(copyrightText) ? DEFAULT_COPYRIGHT : copyrightText;
        }

        public DlgAbout()
        {
            InitializeComponent();
        }

        #endregion Constructors

        #region Event Handlers

        private void DlgAbout_Paint(object sender, PaintEventArgs e)
        {
            LblProdName.Text = Constants.TOOL_PROD_NAME;
            LblProdVersion.Text = string.Format(Strings.ABOUT_PRODUCT_VERSION, Constants.GAM_VERSION);
            LblProdCopyright.Text = COPYRIGHT;

            //-----------------------

            var currentAssembly = Assembly.GetExecutingAssembly();
            string version = string.Empty;

            // Scans all attributes, and if several informational version attributes are present
            // the last one wins; with none, the label shows the format with an empty version.
            foreach (var attr in currentAssembly.GetCustomAttributes(false))
            {
                if (attr is AssemblyInformationalVersionAttribute)
                {
                    version = (attr as AssemblyInformationalVersionAttribute).InformationalVersion;
                }
            }

            LblToolVersion.Text = string.Format(Strings.ABOUT_TOOL_VERSION, version);
        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion
    }
}
