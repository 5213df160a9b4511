/*
 * Dialog for the basin specifications. On load it fills each TextBox from its AseRegistry.GetBasin*
 * getter. Apply writes every TextBox's text back, unchecked, to the value its getter reads under
 * the application variables key, then closes the form; closing it any other way stores nothing.
 */
using System;
using System.Windows.Forms;

namespace ValleZo
{
    public partial class AseBasins : System.Windows.Forms.Form
    {
        public AseBasins()
        {
            InitializeComponent();
        }

        private void AseBasins_Load(object sender, EventArgs e)
        {
            txtBasinId.Text = AseRegistry.GetBasinName();
            txtLowReferenceElevation.Text = AseRegistry.GetBasinlowReferenceElevation();
            txtSlopeLabelTopBankOffset.Text = AseRegistry.GetBasinSlopeLabelTopBankOffset();
            txtSlopeLabelHeight.Text = AseRegistry.GetBasinSlopeLabelHeight();
            txtSlopeLabelRotation.Text = AseRegistry.GetBasinSlopeLabelRotation();
            txtFreeBoard.Text = AseRegistry.GetBasinFreeBoard();
            txtBasinDepth.Text = AseRegistry.GetBasinDepth();
            txtBasinSlope.Text = AseRegistry.GetBasinSlope();
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            AseRegistry.RegKeyStoreString(AseRegistry.RegKeyApplicationVariables, "sBasinId", txtBasinId.Text);
            AseRegistry.RegKeyStoreString(AseRegistry.RegKeyApplicationVariables, "lowReferenceElevation", txtLowReferenceElevation.Text);
            AseRegistry.RegKeyStoreString(AseRegistry.RegKeyApplicationVariables, "BasinSlopeLabelTopBankOffset", txtSlopeLabelTopBankOffset.Text);
            AseRegistry.RegKeyStoreString(AseRegistry.RegKeyApplicationVariables, "BasinSlopeLabelHeight", txtSlopeLabelHeight.Text);
            AseRegistry.RegKeyStoreString(AseRegistry.RegKeyApplicationVariables, "BasinSlopeLabelRotation", txtSlopeLabelRotation.Text);
            AseRegistry.RegKeyStoreString(AseRegistry.RegKeyApplicationVariables, "freeBoard", txtFreeBoard.Text);
            AseRegistry.RegKeyStoreString(AseRegistry.RegKeyApplicationVariables, "basinDepth", txtBasinDepth.Text);
            AseRegistry.RegKeyStoreString(AseRegistry.RegKeyApplicationVariables, "basinSlope", txtBasinSlope.Text);

            Close();
        }
    }
}
