/*
 * Dialog for choosing a current and a new alignment reference. On load it reads the data folder
 * path from the registry and fills each list from its own alignment-name text file, one name per
 * line. Apply stays disabled until both lists have a selection, and clicking it writes each chosen
 * name to the registry under the application variables key before closing.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using ValleZo;

namespace GeneralSupport
{
    public partial class PavingReference : Form
    {
        private string strDataPath;
        /// <summary>
        /// Scratch list shared by both loaders. Each load replaces it with the lines just read, so
        /// after loading it holds only the new-reference names.
        /// </summary>
        private ArrayList alAlignmentNames = new ArrayList();

        public PavingReference()
        {
            InitializeComponent();
        }

        private void PavingReference_Load(object sender, EventArgs e)
        {
            strDataPath = AseRegistry.RegKeyActiveDataPathGet();
            // Apply starts disabled and is only enabled by EnableApplyButton once both lists have
            // a selection.
            btnApply.Enabled = false;

            LoadCurrentReferences();
            LoadNewReferences();
        }

        private void LoadCurrentReferences()
        {
            alAlignmentNames.Clear();
            alAlignmentNames = AseFoldersFiles.AseFileReadLines(strDataPath, "AlignmentNamesInMarkers", "txt");
            foreach (string strAlignmentName in alAlignmentNames)
            {
                cboCurrentReference.Items.Add(strAlignmentName);
            }
        }

        private void LoadNewReferences()
        {
            alAlignmentNames.Clear();
            alAlignmentNames = AseFoldersFiles.AseFileReadLines(strDataPath, "AlignmentNamesInCivil3D", "txt");
            foreach (string strAlignmentName in alAlignmentNames)
            {
                cboNewReference.Items.Add(strAlignmentName);
            }
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            // A list with no selection leaves its registry value unchanged.
            if (cboCurrentReference.SelectedIndex > -1)
            {
                AseRegistry.RegKeyStoreString(AseRegistry.RegKeyApplicationVariables, "AlignmentNameInMarkers", cboCurrentReference.SelectedItem.ToString());
            }
            if (cboNewReference.SelectedIndex > -1)
            {
                AseRegistry.RegKeyStoreString(AseRegistry.RegKeyApplicationVariables, "AlignmentNameInCivil3D", cboNewReference.SelectedItem.ToString());
            }

            Close();
        }

        private void cboCurrentReference_SelectedIndexChanged(object sender, EventArgs e)
        {
            EnableApplyButton();
        }

        private void cboNewReference_SelectedIndexChanged(object sender, EventArgs e)
        {
            EnableApplyButton();
        }

        private void EnableApplyButton()
        {
            // This method only ever enables the button, so once both lists have had a selection it
            // stays enabled.
            if (cboNewReference.SelectedIndex > -1 && cboCurrentReference.SelectedIndex > -1)
            {
                btnApply.Enabled = true;
            }
        }
    }
}
