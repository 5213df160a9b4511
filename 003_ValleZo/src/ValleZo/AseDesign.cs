/*
 * A Windows Forms palette that passes button clicks to AseCommandInterface, either running a
 * design command at once or recording part of a paving selection. The paving selection is built
 * from three separate clicks, one each for feature type, component and mode. Each click only
 * overwrites the matching static field on AseCommandInterface, so the last click in each group
 * wins. The Apply button then reads all three fields, shows them and dispatches on the
 * combination. Because the selection lives in static fields, it lasts across clicks and is shared
 * with any other code that reads those fields. Loading the form calls the authorization routine
 * before any button is used.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design.Behavior;
using Microsoft.Win32;

using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;


namespace ValleZo
{
	public partial class AseDesign : System.Windows.Forms.Form
	{
        public AseDesign()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shared by all instances; it holds whatever aseRefreshDataPath last read and stays null
        /// until that method runs.
        /// </summary>
        public static string sDataPath;

        public static string aseRefreshDataPath()
        {
            // Rereads the registry on each call instead of caching, so a changed path is picked
            // up. On a fresh profile the registry getter first seeds and saves a default folder.
            sDataPath = AseRegistry.RegKeyActiveDataPathGet();
            return sDataPath;
        }

        private void AseDesign_Load(object sender, System.EventArgs e)
		{
            // Runs on every load of the form, before the palette is shown.
            AseCommandInterface.aseAuthorize();
        }


        private void btnAlignmentFeatures_Click(object sender, EventArgs e)
        {
            AseCommandInterface.aseDesignAlignmentFeatures();   // alignment stations/offsets
        }
        private void btnPrefsDesignMarkers_Click(object sender, EventArgs e)
        {
            // This handler and the preference handlers below forward straight to a command and
            // change no form or selection state, so clicking them leaves the paving selection as
            // it was.
            AseCommandInterface.aseDesignPreferencesMarkers();  // alignment stations/offset defaults
        }
        private void btnPrefsFlowLabels_Click(object sender, EventArgs e)
        {
            AseCommandInterface.aseDesignPreferencesFlowLabels();
        }
        private void btnPrefsLinksConnections_Click(object sender, EventArgs e)
        {
            AseCommandInterface.aseDesignPreferencesLinks();
        }

        private void btnPrefsProjectParameters_Click(object sender, EventArgs e)
        {
            AseCommandInterface.aseDesignProjectParameters(); // set project parameters: filenames, layers
        }
        private void btnPrefsSystemAuditing_Click(object sender, EventArgs e)
        {
            AseCommandInterface.aseDesignAudit();             // check drawing, corridor, other parameters
        }
        private void btnPrefsRoadModels_Click(object sender, EventArgs e)
        {
            AseCommandInterface.aseDesignPreferencesRoadModels();   // roadway surface model preferences
        }
        private void btnPrefsPadDesign_Click(object sender, EventArgs e)
        {
            AseCommandInterface.aseDesignPreferencesPadDesign();
        }
        private void btnPrefsPadTies_Click(object sender, EventArgs e)
        {
            AseCommandInterface.aseDesignPreferencesPadTies();
        }
        private void btnPrefsSurfaceModels_Click(object sender, EventArgs e)
        {
            // The surface-models button runs aseDesignSurfaceModifyEg rather than a preferences
            // command.
            AseCommandInterface.aseDesignSurfaceModifyEg();
        }
        private void btnPrefsPadLabels_Click(object sender, EventArgs e)
        {
            AseCommandInterface.aseDesignPreferencesPadLabels();
        }
        private void btnPrefsRetainingWalls_Click(object sender, EventArgs e)
        {
            AseCommandInterface.aseDesignPreferencesWalls();        // retaining wall defaults, layouts
        }
// pavings
        private void PavingFeatureGradeBreak_Click(object sender, EventArgs e)
        {
            // The label text passed to the status update differs from the two-letter code stored
            // next; "Grade Break" is stored as "GB". Code that reads sPavingFeatureType sees only
            // the code.
            PavingFeatureLabelStatusUpdate("Grade Break");
            AseCommandInterface.sPavingFeatureType = "GB";
        }
        private void PavingFeatureIntersection_Click(object sender, EventArgs e)
        {
            PavingFeatureLabelStatusUpdate("Intersection");
            // Stores "IX"; the type codes are two letters, unlike the label text.
            AseCommandInterface.sPavingFeatureType = "IX";
        }
        private void PavingFeatureCurbTransition_Click(object sender, EventArgs e)
        {
            PavingFeatureLabelStatusUpdate("Curb Transition");
            AseCommandInterface.sPavingFeatureType = "TX";
        }
        private void PavingFeatureOnGrade_Click(object sender, EventArgs e)
        {
            PavingFeatureLabelStatusUpdate("On-Grade");
            AseCommandInterface.sPavingFeatureType = "OG";
        }
        private void PavingFeatureVerticalCurve_Click(object sender, EventArgs e)
        {
            PavingFeatureLabelStatusUpdate("Vertical Curve");
            AseCommandInterface.sPavingFeatureType = "VC";
        }
        private void PavingFeatureTrueLength_Click(object sender, EventArgs e)
        {
            PavingFeatureLabelStatusUpdate("True Length");
            AseCommandInterface.sPavingFeatureType = "TL";
        }
        private void PavingFeatureVariableHeight_Click(object sender, EventArgs e)
        {
            PavingFeatureLabelStatusUpdate("Variable-Height Curb");
            AseCommandInterface.sPavingFeatureType = "VH";
        }
        private void PavingFeatureCurbBreak_Click(object sender, EventArgs e)
        {
            PavingFeatureLabelStatusUpdate("Curb Break");
            AseCommandInterface.sPavingFeatureType = "CB";
        }
        private void btnPavingModeDefine_Click(object sender, EventArgs e)
        {
            // Define, Undefine and Display only record the mode; nothing runs until Apply is
            // clicked.
            PavingModeStatusUpdate("Define");
            AseCommandInterface.sPavingFeatureMode = "Define";
        }

        private void btnPavingModeUndefine_Click(object sender, EventArgs e)
        {
            PavingModeStatusUpdate("Undefine");
            AseCommandInterface.sPavingFeatureMode = "Undefine";
        }

        private void btnPavingModeDisplay_Click(object sender, EventArgs e)
        {
            PavingModeStatusUpdate("Display");
            AseCommandInterface.sPavingFeatureMode = "Display";
        }
        private void btnPavingModeEdit_Click(object sender, EventArgs e)
        {
            PavingModeStatusUpdate("Edit");
            AseCommandInterface.sPavingFeatureMode = "Edit";
            // Edit acts at once. The mode is stored before the call, so it is already "Edit" when
            // the command runs, whatever type and component are selected and without waiting for
            // Apply.
            AseCommandInterface.asePavingFeaturesEdit();
        }
        private void btnPavingModePurge_Click(object sender, EventArgs e)
        {
            PavingModeStatusUpdate("Purge");
            AseCommandInterface.sPavingFeatureMode = "Purge";
            // Purge also runs at once, after storing "Purge", whatever the type and component
            // selection.
            AseCommandInterface.asePavingFeaturesPurgeAll();
        }

        private void PavingModeStatusUpdate(string sMode)
        {
            switch (sMode)
            {
                case "Define":
                    break;
                case "Undefine":
                    break;
                case "Display":
                    break;
                case "Edit":
                    break;
                case "Purge":
                    break;
            }
        }
        private void btnPavingL2_Click(object sender, EventArgs e)
        {
            PavingComponentStatusUpdate("L2");
            // The component codes are L2, L1, CL, R1 and R2, and each is stored exactly as
            // clicked; the Apply dispatch matches each of them.
            AseCommandInterface.sPavingFeatureComponent = "L2";
        }
        private void btnPavingL1_Click(object sender, EventArgs e)
        {
            PavingComponentStatusUpdate("L1");
            AseCommandInterface.sPavingFeatureComponent = "L1";
        }
        private void btnPavingCL_Click(object sender, EventArgs e)
        {
            PavingComponentStatusUpdate("CL");
            AseCommandInterface.sPavingFeatureComponent = "CL";
        }
        private void btnPavingR1_Click(object sender, EventArgs e)
        {
            PavingComponentStatusUpdate("R1");
            AseCommandInterface.sPavingFeatureComponent = "R1";
        }
        private void btnPavingR2_Click(object sender, EventArgs e)
        {
            PavingComponentStatusUpdate("R2");
            AseCommandInterface.sPavingFeatureComponent = "R2";
        }

        private void PavingComponentStatusUpdate(string sComponent)
        {
            switch (sComponent)
            {
                case "L2":
                    break;
                case "L1":
                    break;
                case "CL":
                    break;
                case "R1":
                    break;
                case "R2":
                    break;
            }
        }

        private void PavingFeatureLabelStatusUpdate(string sFeatureType)
        {
            switch (sFeatureType)
            {
                case "Grade Break":
                    break;
                case "Intersection":
                    break;
                case "Curb Transition":
                    break;
                case "On-Grade":
                    break;
                case "Vertical Curve":
                    break;
                case "True Length":
                    break;
                case "Variable-Height Curb":
                    break;
                case "Curb Break":
                    break;

            }
        }

        private void PavingFeatureLabelStatusUpdateFuture(string sFeatureType)
        {
            ArrayList arlCallsPaving = new ArrayList();
            arlCallsPaving.Add("GradeBreak"); // -> 0
            arlCallsPaving.Add("Intersection"); // -> 1
            arlCallsPaving.Add("Curb Transition"); // -> 2
            arlCallsPaving.Add("On-Grade"); // -> 3
            arlCallsPaving.Add("Vertical Curve"); // -> 4
            arlCallsPaving.Add("True Length"); // -> 5
            arlCallsPaving.Add("Variable-Height Curb"); // -> 6
            arlCallsPaving.Add("Curb Break"); // -> 7

            switch (sFeatureType)
            {
                case "ALTA":
                    break;


            }
        }
        private void btnPavingApplySelections_Click(object sender, EventArgs e)
        {
            // Shows the three selections one per line. For example, after Intersection, R1 and
            // Display the message reads "1) IX", "2) R1" and "3) Display".
            string sPavingSelections = "1) " + AseCommandInterface.sPavingFeatureType +
                                           "\r\n2) " + AseCommandInterface.sPavingFeatureComponent +
                                           "\r\n3) " + AseCommandInterface.sPavingFeatureMode;
            // MessageBox.Show is modal, so the dispatch below waits until the user closes the
            // message.
            MessageBox.Show(sPavingSelections);

            // The dispatch compares sPavingFeatureType with the stored code "GB", and calls the
            // grade-break method for the selected component (L2, L1, CL, R1 or R2) and mode
            // (Define, Undefine or Display). Any other combination falls through every branch,
            // and only the message is shown.
            if ((AseCommandInterface.sPavingFeatureType == "GB") &&
                (AseCommandInterface.sPavingFeatureComponent == "L2") &&
                (AseCommandInterface.sPavingFeatureMode == "Define"))
            {
                AseCommandInterface.PavingFeaturesGradeBreakDefineL2();
            }
            else if ((AseCommandInterface.sPavingFeatureType == "GB") &&
                     (AseCommandInterface.sPavingFeatureComponent == "L1") &&
                     (AseCommandInterface.sPavingFeatureMode == "Define"))
            {
                AseCommandInterface.PavingFeaturesGradeBreakDefineL1();
            }
            else if ((AseCommandInterface.sPavingFeatureType == "GB") &&
                     (AseCommandInterface.sPavingFeatureComponent == "CL") &&
                     (AseCommandInterface.sPavingFeatureMode == "Define"))
            {
                AseCommandInterface.PavingFeaturesGradeBreakDefineCL();
            }
            else if ((AseCommandInterface.sPavingFeatureType == "GB") &&
                     (AseCommandInterface.sPavingFeatureComponent == "R1") &&
                     (AseCommandInterface.sPavingFeatureMode == "Define"))
            {
                AseCommandInterface.PavingFeaturesGradeBreakDefineR1();
            }
            else if ((AseCommandInterface.sPavingFeatureType == "GB") &&
                     (AseCommandInterface.sPavingFeatureComponent == "R2") &&
                     (AseCommandInterface.sPavingFeatureMode == "Define"))
            {
                AseCommandInterface.PavingFeaturesGradeBreakDefineR2();
            }
            else if ((AseCommandInterface.sPavingFeatureType == "GB") &&
                     (AseCommandInterface.sPavingFeatureComponent == "L2") &&
                     (AseCommandInterface.sPavingFeatureMode == "Undefine"))
            {
                AseCommandInterface.PavingFeaturesGradeBreakUndefineL2();
            }
            else if ((AseCommandInterface.sPavingFeatureType == "GB") &&
                     (AseCommandInterface.sPavingFeatureComponent == "L1") &&
                     (AseCommandInterface.sPavingFeatureMode == "Undefine"))
            {
                AseCommandInterface.PavingFeaturesGradeBreakUndefineL1();
            }
            else if ((AseCommandInterface.sPavingFeatureType == "GB") &&
                     (AseCommandInterface.sPavingFeatureComponent == "CL") &&
                     (AseCommandInterface.sPavingFeatureMode == "Undefine"))
            {
                AseCommandInterface.PavingFeaturesGradeBreakUndefineCL();
            }
            else if ((AseCommandInterface.sPavingFeatureType == "GB") &&
                     (AseCommandInterface.sPavingFeatureComponent == "R1") &&
                     (AseCommandInterface.sPavingFeatureMode == "Undefine"))
            {
                AseCommandInterface.PavingFeaturesGradeBreakUndefineR1();
            }
            else if ((AseCommandInterface.sPavingFeatureType == "GB") &&
                     (AseCommandInterface.sPavingFeatureComponent == "R2") &&
                     (AseCommandInterface.sPavingFeatureMode == "Undefine"))
            {
                AseCommandInterface.PavingFeaturesGradeBreakUndefineR2();
            }
            else if ((AseCommandInterface.sPavingFeatureType == "GB") &&
                     (AseCommandInterface.sPavingFeatureComponent == "L2") &&
                     (AseCommandInterface.sPavingFeatureMode == "Display"))
            {
                AseCommandInterface.PavingFeaturesGradeBreakDisplayL2();
            }
            else if ((AseCommandInterface.sPavingFeatureType == "GB") &&
                     (AseCommandInterface.sPavingFeatureComponent == "L1") &&
                     (AseCommandInterface.sPavingFeatureMode == "Display"))
            {
                AseCommandInterface.PavingFeaturesGradeBreakDisplayL1();
            }
            else if ((AseCommandInterface.sPavingFeatureType == "GB") &&
                     (AseCommandInterface.sPavingFeatureComponent == "CL") &&
                     (AseCommandInterface.sPavingFeatureMode == "Display"))
            {
                AseCommandInterface.PavingFeaturesGradeBreakDisplayCL();
            }
            else if ((AseCommandInterface.sPavingFeatureType == "GB") &&
                     (AseCommandInterface.sPavingFeatureComponent == "R1") &&
                     (AseCommandInterface.sPavingFeatureMode == "Display"))
            {
                AseCommandInterface.PavingFeaturesGradeBreakDisplayR1();
            }
            else if ((AseCommandInterface.sPavingFeatureType == "GB") &&
                     (AseCommandInterface.sPavingFeatureComponent == "R2") &&
                     (AseCommandInterface.sPavingFeatureMode == "Display"))
            {
                AseCommandInterface.PavingFeaturesGradeBreakDisplayR2();
            }
        }
// end pavings

        private void label23_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// An instance field, so each form instance has its own color, which starts as yellow.
        /// </summary>
        public Color HighlightBackColorPaving = Color.Yellow;

    }
}
