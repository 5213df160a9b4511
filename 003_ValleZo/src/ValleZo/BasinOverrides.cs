/*
 * Dialog for the basin overrides, the slope and radius used for perimeter basins. On load it fills
 * each TextBox from AseRegistry.GetBasinSlopeOverride and GetBasinRadiusOverride. Apply writes both
 * texts back, unchecked, to the values those getters read, then closes the form.
 */
using System;
using System.Windows.Forms;

namespace ValleZo
{
    public partial class BasinOverrides : System.Windows.Forms.Form
    {
        public BasinOverrides()
        {
            InitializeComponent();
        }

        private void BasinOverrides_Load(object sender, EventArgs e)
        {
            txtOverrideSlope.Text = AseRegistry.GetBasinSlopeOverride();
            txtOverrideRadius.Text = AseRegistry.GetBasinRadiusOverride();
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            AseRegistry.RegKeyStoreString(AseRegistry.RegKeyApplicationVariables, "basinOverrideSlope", txtOverrideSlope.Text);
            AseRegistry.RegKeyStoreString(AseRegistry.RegKeyApplicationVariables, "basinOverrideRadius", txtOverrideRadius.Text);

            Close();
        }
    }
}
