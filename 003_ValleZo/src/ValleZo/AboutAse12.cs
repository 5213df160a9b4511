/*
 * About box. When the form loads it reads the nine About values through the AseRegistry.GetAbout*
 * getters and shows each as text beside its caption; a value never set shows the placeholder its
 * getter seeds. It only displays the values and decides nothing about a licence. OK closes it.
 */
using System;
using System.Windows.Forms;

namespace ValleZo
{
    public partial class AboutAse12 : System.Windows.Forms.Form
    {
        public AboutAse12()
        {
            InitializeComponent();
        }

        private void AboutAse12_Load(object sender, EventArgs e)
        {
            lblBuild.Text = AseRegistry.GetAboutBuild();
            lblPlatform.Text = AseRegistry.GetAboutPlatform();
            lblClientName.Text = AseRegistry.GetAboutClientName();
            lblLocation.Text = AseRegistry.GetAboutLocation();
            lblSerialNumber.Text = AseRegistry.GetAboutSerialNumber();
            lblLicensesPurchased.Text = AseRegistry.GetAboutAuthorized();
            lblLicensesInUse.Text = AseRegistry.GetAboutActive();
            lblTimeOut.Text = AseRegistry.GetAboutTimeOut();
            lblInstallId.Text = AseRegistry.GetAboutInstallId();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
