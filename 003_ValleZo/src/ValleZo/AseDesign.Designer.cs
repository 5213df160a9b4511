/*
 * Designer code for AseDesign: the palette's buttons, their group boxes and layout, and the
 * wiring of each button's Click and the form's Load to the handlers in AseDesign.cs.
 */
namespace ValleZo
{
    partial class AseDesign
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpPreferences = new System.Windows.Forms.GroupBox();
            this.btnAlignmentFeatures = new System.Windows.Forms.Button();
            this.btnPrefsDesignMarkers = new System.Windows.Forms.Button();
            this.btnPrefsFlowLabels = new System.Windows.Forms.Button();
            this.btnPrefsLinksConnections = new System.Windows.Forms.Button();
            this.btnPrefsProjectParameters = new System.Windows.Forms.Button();
            this.btnPrefsSystemAuditing = new System.Windows.Forms.Button();
            this.btnPrefsRoadModels = new System.Windows.Forms.Button();
            this.btnPrefsPadDesign = new System.Windows.Forms.Button();
            this.btnPrefsPadTies = new System.Windows.Forms.Button();
            this.btnPrefsSurfaceModels = new System.Windows.Forms.Button();
            this.btnPrefsPadLabels = new System.Windows.Forms.Button();
            this.btnPrefsRetainingWalls = new System.Windows.Forms.Button();
            this.grpPavingFeatures = new System.Windows.Forms.GroupBox();
            this.btnPavingFeatureGradeBreak = new System.Windows.Forms.Button();
            this.btnPavingFeatureIntersection = new System.Windows.Forms.Button();
            this.btnPavingFeatureCurbTransition = new System.Windows.Forms.Button();
            this.btnPavingFeatureOnGrade = new System.Windows.Forms.Button();
            this.btnPavingFeatureVerticalCurve = new System.Windows.Forms.Button();
            this.btnPavingFeatureTrueLength = new System.Windows.Forms.Button();
            this.btnPavingFeatureVariableHeight = new System.Windows.Forms.Button();
            this.btnPavingFeatureCurbBreak = new System.Windows.Forms.Button();
            this.grpPavingMode = new System.Windows.Forms.GroupBox();
            this.btnPavingModeDefine = new System.Windows.Forms.Button();
            this.btnPavingModeUndefine = new System.Windows.Forms.Button();
            this.btnPavingModeDisplay = new System.Windows.Forms.Button();
            this.btnPavingModeEdit = new System.Windows.Forms.Button();
            this.btnPavingModePurge = new System.Windows.Forms.Button();
            this.grpPavingComponent = new System.Windows.Forms.GroupBox();
            this.btnPavingL2 = new System.Windows.Forms.Button();
            this.btnPavingL1 = new System.Windows.Forms.Button();
            this.btnPavingCL = new System.Windows.Forms.Button();
            this.btnPavingR1 = new System.Windows.Forms.Button();
            this.btnPavingR2 = new System.Windows.Forms.Button();
            this.btnPavingApplySelections = new System.Windows.Forms.Button();
            this.grpPreferences.SuspendLayout();
            this.grpPavingFeatures.SuspendLayout();
            this.grpPavingMode.SuspendLayout();
            this.grpPavingComponent.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpPreferences
            // 
            this.grpPreferences.Controls.Add(this.btnPrefsRetainingWalls);
            this.grpPreferences.Controls.Add(this.btnPrefsPadLabels);
            this.grpPreferences.Controls.Add(this.btnPrefsSurfaceModels);
            this.grpPreferences.Controls.Add(this.btnPrefsPadTies);
            this.grpPreferences.Controls.Add(this.btnPrefsPadDesign);
            this.grpPreferences.Controls.Add(this.btnPrefsRoadModels);
            this.grpPreferences.Controls.Add(this.btnPrefsSystemAuditing);
            this.grpPreferences.Controls.Add(this.btnPrefsProjectParameters);
            this.grpPreferences.Controls.Add(this.btnPrefsLinksConnections);
            this.grpPreferences.Controls.Add(this.btnPrefsFlowLabels);
            this.grpPreferences.Controls.Add(this.btnPrefsDesignMarkers);
            this.grpPreferences.Controls.Add(this.btnAlignmentFeatures);
            this.grpPreferences.Location = new System.Drawing.Point(12, 12);
            this.grpPreferences.Name = "grpPreferences";
            this.grpPreferences.Size = new System.Drawing.Size(270, 200);
            this.grpPreferences.TabIndex = 0;
            this.grpPreferences.TabStop = false;
            this.grpPreferences.Text = "Preferences";
            // 
            // btnAlignmentFeatures
            // 
            this.btnAlignmentFeatures.Location = new System.Drawing.Point(10, 20);
            this.btnAlignmentFeatures.Name = "btnAlignmentFeatures";
            this.btnAlignmentFeatures.Size = new System.Drawing.Size(120, 23);
            this.btnAlignmentFeatures.TabIndex = 0;
            this.btnAlignmentFeatures.Text = "Alignment Features";
            this.btnAlignmentFeatures.UseVisualStyleBackColor = true;
            this.btnAlignmentFeatures.Click += new System.EventHandler(this.btnAlignmentFeatures_Click);
            // 
            // btnPrefsDesignMarkers
            // 
            this.btnPrefsDesignMarkers.Location = new System.Drawing.Point(10, 49);
            this.btnPrefsDesignMarkers.Name = "btnPrefsDesignMarkers";
            this.btnPrefsDesignMarkers.Size = new System.Drawing.Size(120, 23);
            this.btnPrefsDesignMarkers.TabIndex = 1;
            this.btnPrefsDesignMarkers.Text = "Design Markers";
            this.btnPrefsDesignMarkers.UseVisualStyleBackColor = true;
            this.btnPrefsDesignMarkers.Click += new System.EventHandler(this.btnPrefsDesignMarkers_Click);
            // 
            // btnPrefsFlowLabels
            // 
            this.btnPrefsFlowLabels.Location = new System.Drawing.Point(10, 78);
            this.btnPrefsFlowLabels.Name = "btnPrefsFlowLabels";
            this.btnPrefsFlowLabels.Size = new System.Drawing.Size(120, 23);
            this.btnPrefsFlowLabels.TabIndex = 2;
            this.btnPrefsFlowLabels.Text = "Flow Labels";
            this.btnPrefsFlowLabels.UseVisualStyleBackColor = true;
            this.btnPrefsFlowLabels.Click += new System.EventHandler(this.btnPrefsFlowLabels_Click);
            // 
            // btnPrefsLinksConnections
            // 
            this.btnPrefsLinksConnections.Location = new System.Drawing.Point(10, 107);
            this.btnPrefsLinksConnections.Name = "btnPrefsLinksConnections";
            this.btnPrefsLinksConnections.Size = new System.Drawing.Size(120, 23);
            this.btnPrefsLinksConnections.TabIndex = 3;
            this.btnPrefsLinksConnections.Text = "Links/Connections";
            this.btnPrefsLinksConnections.UseVisualStyleBackColor = true;
            this.btnPrefsLinksConnections.Click += new System.EventHandler(this.btnPrefsLinksConnections_Click);
            // 
            // btnPrefsProjectParameters
            // 
            this.btnPrefsProjectParameters.Location = new System.Drawing.Point(10, 136);
            this.btnPrefsProjectParameters.Name = "btnPrefsProjectParameters";
            this.btnPrefsProjectParameters.Size = new System.Drawing.Size(120, 23);
            this.btnPrefsProjectParameters.TabIndex = 4;
            this.btnPrefsProjectParameters.Text = "Project Parameters";
            this.btnPrefsProjectParameters.UseVisualStyleBackColor = true;
            this.btnPrefsProjectParameters.Click += new System.EventHandler(this.btnPrefsProjectParameters_Click);
            // 
            // btnPrefsSystemAuditing
            // 
            this.btnPrefsSystemAuditing.Location = new System.Drawing.Point(10, 165);
            this.btnPrefsSystemAuditing.Name = "btnPrefsSystemAuditing";
            this.btnPrefsSystemAuditing.Size = new System.Drawing.Size(120, 23);
            this.btnPrefsSystemAuditing.TabIndex = 5;
            this.btnPrefsSystemAuditing.Text = "System Auditing";
            this.btnPrefsSystemAuditing.UseVisualStyleBackColor = true;
            this.btnPrefsSystemAuditing.Click += new System.EventHandler(this.btnPrefsSystemAuditing_Click);
            // 
            // btnPrefsRoadModels
            // 
            this.btnPrefsRoadModels.Location = new System.Drawing.Point(140, 20);
            this.btnPrefsRoadModels.Name = "btnPrefsRoadModels";
            this.btnPrefsRoadModels.Size = new System.Drawing.Size(120, 23);
            this.btnPrefsRoadModels.TabIndex = 6;
            this.btnPrefsRoadModels.Text = "Road Models";
            this.btnPrefsRoadModels.UseVisualStyleBackColor = true;
            this.btnPrefsRoadModels.Click += new System.EventHandler(this.btnPrefsRoadModels_Click);
            // 
            // btnPrefsPadDesign
            // 
            this.btnPrefsPadDesign.Location = new System.Drawing.Point(140, 49);
            this.btnPrefsPadDesign.Name = "btnPrefsPadDesign";
            this.btnPrefsPadDesign.Size = new System.Drawing.Size(120, 23);
            this.btnPrefsPadDesign.TabIndex = 7;
            this.btnPrefsPadDesign.Text = "Pad Design";
            this.btnPrefsPadDesign.UseVisualStyleBackColor = true;
            this.btnPrefsPadDesign.Click += new System.EventHandler(this.btnPrefsPadDesign_Click);
            // 
            // btnPrefsPadTies
            // 
            this.btnPrefsPadTies.Location = new System.Drawing.Point(140, 78);
            this.btnPrefsPadTies.Name = "btnPrefsPadTies";
            this.btnPrefsPadTies.Size = new System.Drawing.Size(120, 23);
            this.btnPrefsPadTies.TabIndex = 8;
            this.btnPrefsPadTies.Text = "Pad Ties";
            this.btnPrefsPadTies.UseVisualStyleBackColor = true;
            this.btnPrefsPadTies.Click += new System.EventHandler(this.btnPrefsPadTies_Click);
            // 
            // btnPrefsSurfaceModels
            // 
            this.btnPrefsSurfaceModels.Location = new System.Drawing.Point(140, 107);
            this.btnPrefsSurfaceModels.Name = "btnPrefsSurfaceModels";
            this.btnPrefsSurfaceModels.Size = new System.Drawing.Size(120, 23);
            this.btnPrefsSurfaceModels.TabIndex = 9;
            this.btnPrefsSurfaceModels.Text = "Surface Models";
            this.btnPrefsSurfaceModels.UseVisualStyleBackColor = true;
            this.btnPrefsSurfaceModels.Click += new System.EventHandler(this.btnPrefsSurfaceModels_Click);
            // 
            // btnPrefsPadLabels
            // 
            this.btnPrefsPadLabels.Location = new System.Drawing.Point(140, 136);
            this.btnPrefsPadLabels.Name = "btnPrefsPadLabels";
            this.btnPrefsPadLabels.Size = new System.Drawing.Size(120, 23);
            this.btnPrefsPadLabels.TabIndex = 10;
            this.btnPrefsPadLabels.Text = "Pad Labels";
            this.btnPrefsPadLabels.UseVisualStyleBackColor = true;
            this.btnPrefsPadLabels.Click += new System.EventHandler(this.btnPrefsPadLabels_Click);
            // 
            // btnPrefsRetainingWalls
            // 
            this.btnPrefsRetainingWalls.Location = new System.Drawing.Point(140, 165);
            this.btnPrefsRetainingWalls.Name = "btnPrefsRetainingWalls";
            this.btnPrefsRetainingWalls.Size = new System.Drawing.Size(120, 23);
            this.btnPrefsRetainingWalls.TabIndex = 11;
            this.btnPrefsRetainingWalls.Text = "Retaining Walls";
            this.btnPrefsRetainingWalls.UseVisualStyleBackColor = true;
            this.btnPrefsRetainingWalls.Click += new System.EventHandler(this.btnPrefsRetainingWalls_Click);
            // 
            // grpPavingFeatures
            // 
            this.grpPavingFeatures.Controls.Add(this.btnPavingFeatureCurbBreak);
            this.grpPavingFeatures.Controls.Add(this.btnPavingFeatureVariableHeight);
            this.grpPavingFeatures.Controls.Add(this.btnPavingFeatureTrueLength);
            this.grpPavingFeatures.Controls.Add(this.btnPavingFeatureVerticalCurve);
            this.grpPavingFeatures.Controls.Add(this.btnPavingFeatureOnGrade);
            this.grpPavingFeatures.Controls.Add(this.btnPavingFeatureCurbTransition);
            this.grpPavingFeatures.Controls.Add(this.btnPavingFeatureIntersection);
            this.grpPavingFeatures.Controls.Add(this.btnPavingFeatureGradeBreak);
            this.grpPavingFeatures.Location = new System.Drawing.Point(12, 218);
            this.grpPavingFeatures.Name = "grpPavingFeatures";
            this.grpPavingFeatures.Size = new System.Drawing.Size(270, 142);
            this.grpPavingFeatures.TabIndex = 1;
            this.grpPavingFeatures.TabStop = false;
            this.grpPavingFeatures.Text = "Paving Features";
            // 
            // btnPavingFeatureGradeBreak
            // 
            this.btnPavingFeatureGradeBreak.Location = new System.Drawing.Point(10, 20);
            this.btnPavingFeatureGradeBreak.Name = "btnPavingFeatureGradeBreak";
            this.btnPavingFeatureGradeBreak.Size = new System.Drawing.Size(120, 23);
            this.btnPavingFeatureGradeBreak.TabIndex = 0;
            this.btnPavingFeatureGradeBreak.Text = "Grade Break";
            this.btnPavingFeatureGradeBreak.UseVisualStyleBackColor = true;
            this.btnPavingFeatureGradeBreak.Click += new System.EventHandler(this.PavingFeatureGradeBreak_Click);
            // 
            // btnPavingFeatureIntersection
            // 
            this.btnPavingFeatureIntersection.Location = new System.Drawing.Point(10, 49);
            this.btnPavingFeatureIntersection.Name = "btnPavingFeatureIntersection";
            this.btnPavingFeatureIntersection.Size = new System.Drawing.Size(120, 23);
            this.btnPavingFeatureIntersection.TabIndex = 1;
            this.btnPavingFeatureIntersection.Text = "Intersection";
            this.btnPavingFeatureIntersection.UseVisualStyleBackColor = true;
            this.btnPavingFeatureIntersection.Click += new System.EventHandler(this.PavingFeatureIntersection_Click);
            // 
            // btnPavingFeatureCurbTransition
            // 
            this.btnPavingFeatureCurbTransition.Location = new System.Drawing.Point(10, 78);
            this.btnPavingFeatureCurbTransition.Name = "btnPavingFeatureCurbTransition";
            this.btnPavingFeatureCurbTransition.Size = new System.Drawing.Size(120, 23);
            this.btnPavingFeatureCurbTransition.TabIndex = 2;
            this.btnPavingFeatureCurbTransition.Text = "Curb Transition";
            this.btnPavingFeatureCurbTransition.UseVisualStyleBackColor = true;
            this.btnPavingFeatureCurbTransition.Click += new System.EventHandler(this.PavingFeatureCurbTransition_Click);
            // 
            // btnPavingFeatureOnGrade
            // 
            this.btnPavingFeatureOnGrade.Location = new System.Drawing.Point(10, 107);
            this.btnPavingFeatureOnGrade.Name = "btnPavingFeatureOnGrade";
            this.btnPavingFeatureOnGrade.Size = new System.Drawing.Size(120, 23);
            this.btnPavingFeatureOnGrade.TabIndex = 3;
            this.btnPavingFeatureOnGrade.Text = "On-Grade";
            this.btnPavingFeatureOnGrade.UseVisualStyleBackColor = true;
            this.btnPavingFeatureOnGrade.Click += new System.EventHandler(this.PavingFeatureOnGrade_Click);
            // 
            // btnPavingFeatureVerticalCurve
            // 
            this.btnPavingFeatureVerticalCurve.Location = new System.Drawing.Point(140, 20);
            this.btnPavingFeatureVerticalCurve.Name = "btnPavingFeatureVerticalCurve";
            this.btnPavingFeatureVerticalCurve.Size = new System.Drawing.Size(120, 23);
            this.btnPavingFeatureVerticalCurve.TabIndex = 4;
            this.btnPavingFeatureVerticalCurve.Text = "Vertical Curve";
            this.btnPavingFeatureVerticalCurve.UseVisualStyleBackColor = true;
            this.btnPavingFeatureVerticalCurve.Click += new System.EventHandler(this.PavingFeatureVerticalCurve_Click);
            // 
            // btnPavingFeatureTrueLength
            // 
            this.btnPavingFeatureTrueLength.Location = new System.Drawing.Point(140, 49);
            this.btnPavingFeatureTrueLength.Name = "btnPavingFeatureTrueLength";
            this.btnPavingFeatureTrueLength.Size = new System.Drawing.Size(120, 23);
            this.btnPavingFeatureTrueLength.TabIndex = 5;
            this.btnPavingFeatureTrueLength.Text = "True Length";
            this.btnPavingFeatureTrueLength.UseVisualStyleBackColor = true;
            this.btnPavingFeatureTrueLength.Click += new System.EventHandler(this.PavingFeatureTrueLength_Click);
            // 
            // btnPavingFeatureVariableHeight
            // 
            this.btnPavingFeatureVariableHeight.Location = new System.Drawing.Point(140, 78);
            this.btnPavingFeatureVariableHeight.Name = "btnPavingFeatureVariableHeight";
            this.btnPavingFeatureVariableHeight.Size = new System.Drawing.Size(120, 23);
            this.btnPavingFeatureVariableHeight.TabIndex = 6;
            this.btnPavingFeatureVariableHeight.Text = "Variable-Height Curb";
            this.btnPavingFeatureVariableHeight.UseVisualStyleBackColor = true;
            this.btnPavingFeatureVariableHeight.Click += new System.EventHandler(this.PavingFeatureVariableHeight_Click);
            // 
            // btnPavingFeatureCurbBreak
            // 
            this.btnPavingFeatureCurbBreak.Location = new System.Drawing.Point(140, 107);
            this.btnPavingFeatureCurbBreak.Name = "btnPavingFeatureCurbBreak";
            this.btnPavingFeatureCurbBreak.Size = new System.Drawing.Size(120, 23);
            this.btnPavingFeatureCurbBreak.TabIndex = 7;
            this.btnPavingFeatureCurbBreak.Text = "Curb Break";
            this.btnPavingFeatureCurbBreak.UseVisualStyleBackColor = true;
            this.btnPavingFeatureCurbBreak.Click += new System.EventHandler(this.PavingFeatureCurbBreak_Click);
            // 
            // grpPavingMode
            // 
            this.grpPavingMode.Controls.Add(this.btnPavingModePurge);
            this.grpPavingMode.Controls.Add(this.btnPavingModeEdit);
            this.grpPavingMode.Controls.Add(this.btnPavingModeDisplay);
            this.grpPavingMode.Controls.Add(this.btnPavingModeUndefine);
            this.grpPavingMode.Controls.Add(this.btnPavingModeDefine);
            this.grpPavingMode.Location = new System.Drawing.Point(12, 366);
            this.grpPavingMode.Name = "grpPavingMode";
            this.grpPavingMode.Size = new System.Drawing.Size(130, 171);
            this.grpPavingMode.TabIndex = 2;
            this.grpPavingMode.TabStop = false;
            this.grpPavingMode.Text = "Mode";
            // 
            // btnPavingModeDefine
            // 
            this.btnPavingModeDefine.Location = new System.Drawing.Point(10, 20);
            this.btnPavingModeDefine.Name = "btnPavingModeDefine";
            this.btnPavingModeDefine.Size = new System.Drawing.Size(110, 23);
            this.btnPavingModeDefine.TabIndex = 0;
            this.btnPavingModeDefine.Text = "Define";
            this.btnPavingModeDefine.UseVisualStyleBackColor = true;
            this.btnPavingModeDefine.Click += new System.EventHandler(this.btnPavingModeDefine_Click);
            // 
            // btnPavingModeUndefine
            // 
            this.btnPavingModeUndefine.Location = new System.Drawing.Point(10, 49);
            this.btnPavingModeUndefine.Name = "btnPavingModeUndefine";
            this.btnPavingModeUndefine.Size = new System.Drawing.Size(110, 23);
            this.btnPavingModeUndefine.TabIndex = 1;
            this.btnPavingModeUndefine.Text = "Undefine";
            this.btnPavingModeUndefine.UseVisualStyleBackColor = true;
            this.btnPavingModeUndefine.Click += new System.EventHandler(this.btnPavingModeUndefine_Click);
            // 
            // btnPavingModeDisplay
            // 
            this.btnPavingModeDisplay.Location = new System.Drawing.Point(10, 78);
            this.btnPavingModeDisplay.Name = "btnPavingModeDisplay";
            this.btnPavingModeDisplay.Size = new System.Drawing.Size(110, 23);
            this.btnPavingModeDisplay.TabIndex = 2;
            this.btnPavingModeDisplay.Text = "Display";
            this.btnPavingModeDisplay.UseVisualStyleBackColor = true;
            this.btnPavingModeDisplay.Click += new System.EventHandler(this.btnPavingModeDisplay_Click);
            // 
            // btnPavingModeEdit
            // 
            this.btnPavingModeEdit.Location = new System.Drawing.Point(10, 107);
            this.btnPavingModeEdit.Name = "btnPavingModeEdit";
            this.btnPavingModeEdit.Size = new System.Drawing.Size(110, 23);
            this.btnPavingModeEdit.TabIndex = 3;
            this.btnPavingModeEdit.Text = "Edit";
            this.btnPavingModeEdit.UseVisualStyleBackColor = true;
            this.btnPavingModeEdit.Click += new System.EventHandler(this.btnPavingModeEdit_Click);
            // 
            // btnPavingModePurge
            // 
            this.btnPavingModePurge.Location = new System.Drawing.Point(10, 136);
            this.btnPavingModePurge.Name = "btnPavingModePurge";
            this.btnPavingModePurge.Size = new System.Drawing.Size(110, 23);
            this.btnPavingModePurge.TabIndex = 4;
            this.btnPavingModePurge.Text = "Purge";
            this.btnPavingModePurge.UseVisualStyleBackColor = true;
            this.btnPavingModePurge.Click += new System.EventHandler(this.btnPavingModePurge_Click);
            // 
            // grpPavingComponent
            // 
            this.grpPavingComponent.Controls.Add(this.btnPavingR2);
            this.grpPavingComponent.Controls.Add(this.btnPavingR1);
            this.grpPavingComponent.Controls.Add(this.btnPavingCL);
            this.grpPavingComponent.Controls.Add(this.btnPavingL1);
            this.grpPavingComponent.Controls.Add(this.btnPavingL2);
            this.grpPavingComponent.Location = new System.Drawing.Point(152, 366);
            this.grpPavingComponent.Name = "grpPavingComponent";
            this.grpPavingComponent.Size = new System.Drawing.Size(130, 171);
            this.grpPavingComponent.TabIndex = 3;
            this.grpPavingComponent.TabStop = false;
            this.grpPavingComponent.Text = "Component";
            // 
            // btnPavingL2
            // 
            this.btnPavingL2.Location = new System.Drawing.Point(10, 20);
            this.btnPavingL2.Name = "btnPavingL2";
            this.btnPavingL2.Size = new System.Drawing.Size(110, 23);
            this.btnPavingL2.TabIndex = 0;
            this.btnPavingL2.Text = "L2";
            this.btnPavingL2.UseVisualStyleBackColor = true;
            this.btnPavingL2.Click += new System.EventHandler(this.btnPavingL2_Click);
            // 
            // btnPavingL1
            // 
            this.btnPavingL1.Location = new System.Drawing.Point(10, 49);
            this.btnPavingL1.Name = "btnPavingL1";
            this.btnPavingL1.Size = new System.Drawing.Size(110, 23);
            this.btnPavingL1.TabIndex = 1;
            this.btnPavingL1.Text = "L1";
            this.btnPavingL1.UseVisualStyleBackColor = true;
            this.btnPavingL1.Click += new System.EventHandler(this.btnPavingL1_Click);
            // 
            // btnPavingCL
            // 
            this.btnPavingCL.Location = new System.Drawing.Point(10, 78);
            this.btnPavingCL.Name = "btnPavingCL";
            this.btnPavingCL.Size = new System.Drawing.Size(110, 23);
            this.btnPavingCL.TabIndex = 2;
            this.btnPavingCL.Text = "CL";
            this.btnPavingCL.UseVisualStyleBackColor = true;
            this.btnPavingCL.Click += new System.EventHandler(this.btnPavingCL_Click);
            // 
            // btnPavingR1
            // 
            this.btnPavingR1.Location = new System.Drawing.Point(10, 107);
            this.btnPavingR1.Name = "btnPavingR1";
            this.btnPavingR1.Size = new System.Drawing.Size(110, 23);
            this.btnPavingR1.TabIndex = 3;
            this.btnPavingR1.Text = "R1";
            this.btnPavingR1.UseVisualStyleBackColor = true;
            this.btnPavingR1.Click += new System.EventHandler(this.btnPavingR1_Click);
            // 
            // btnPavingR2
            // 
            this.btnPavingR2.Location = new System.Drawing.Point(10, 136);
            this.btnPavingR2.Name = "btnPavingR2";
            this.btnPavingR2.Size = new System.Drawing.Size(110, 23);
            this.btnPavingR2.TabIndex = 4;
            this.btnPavingR2.Text = "R2";
            this.btnPavingR2.UseVisualStyleBackColor = true;
            this.btnPavingR2.Click += new System.EventHandler(this.btnPavingR2_Click);
            // 
            // btnPavingApplySelections
            // 
            this.btnPavingApplySelections.Location = new System.Drawing.Point(12, 545);
            this.btnPavingApplySelections.Name = "btnPavingApplySelections";
            this.btnPavingApplySelections.Size = new System.Drawing.Size(270, 23);
            this.btnPavingApplySelections.TabIndex = 4;
            this.btnPavingApplySelections.Text = "Apply";
            this.btnPavingApplySelections.UseVisualStyleBackColor = true;
            this.btnPavingApplySelections.Click += new System.EventHandler(this.btnPavingApplySelections_Click);
            // 
            // AseDesign
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(294, 580);
            this.Controls.Add(this.btnPavingApplySelections);
            this.Controls.Add(this.grpPavingComponent);
            this.Controls.Add(this.grpPavingMode);
            this.Controls.Add(this.grpPavingFeatures);
            this.Controls.Add(this.grpPreferences);
            this.Name = "AseDesign";
            this.Text = "ASE Design";
            this.Load += new System.EventHandler(this.AseDesign_Load);
            this.grpPreferences.ResumeLayout(false);
            this.grpPavingFeatures.ResumeLayout(false);
            this.grpPavingMode.ResumeLayout(false);
            this.grpPavingComponent.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpPreferences;
        private System.Windows.Forms.Button btnAlignmentFeatures;
        private System.Windows.Forms.Button btnPrefsDesignMarkers;
        private System.Windows.Forms.Button btnPrefsFlowLabels;
        private System.Windows.Forms.Button btnPrefsLinksConnections;
        private System.Windows.Forms.Button btnPrefsProjectParameters;
        private System.Windows.Forms.Button btnPrefsSystemAuditing;
        private System.Windows.Forms.Button btnPrefsRoadModels;
        private System.Windows.Forms.Button btnPrefsPadDesign;
        private System.Windows.Forms.Button btnPrefsPadTies;
        private System.Windows.Forms.Button btnPrefsSurfaceModels;
        private System.Windows.Forms.Button btnPrefsPadLabels;
        private System.Windows.Forms.Button btnPrefsRetainingWalls;
        private System.Windows.Forms.GroupBox grpPavingFeatures;
        private System.Windows.Forms.Button btnPavingFeatureGradeBreak;
        private System.Windows.Forms.Button btnPavingFeatureIntersection;
        private System.Windows.Forms.Button btnPavingFeatureCurbTransition;
        private System.Windows.Forms.Button btnPavingFeatureOnGrade;
        private System.Windows.Forms.Button btnPavingFeatureVerticalCurve;
        private System.Windows.Forms.Button btnPavingFeatureTrueLength;
        private System.Windows.Forms.Button btnPavingFeatureVariableHeight;
        private System.Windows.Forms.Button btnPavingFeatureCurbBreak;
        private System.Windows.Forms.GroupBox grpPavingMode;
        private System.Windows.Forms.Button btnPavingModeDefine;
        private System.Windows.Forms.Button btnPavingModeUndefine;
        private System.Windows.Forms.Button btnPavingModeDisplay;
        private System.Windows.Forms.Button btnPavingModeEdit;
        private System.Windows.Forms.Button btnPavingModePurge;
        private System.Windows.Forms.GroupBox grpPavingComponent;
        private System.Windows.Forms.Button btnPavingL2;
        private System.Windows.Forms.Button btnPavingL1;
        private System.Windows.Forms.Button btnPavingCL;
        private System.Windows.Forms.Button btnPavingR1;
        private System.Windows.Forms.Button btnPavingR2;
        private System.Windows.Forms.Button btnPavingApplySelections;
    }
}
