/*
 * Display settings dialog, opened modally by DIALOG_DEFINITION_DisplaySettings and ProtoTypeDialog.
 * It holds no settings yet: it opens with its title and the Close button closes it.
 */
using System;
using System.Windows.Forms;

namespace ValleZo
{
    public partial class AseDisplaySettings : System.Windows.Forms.Form
    {
        public AseDisplaySettings()
        {
            InitializeComponent();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
