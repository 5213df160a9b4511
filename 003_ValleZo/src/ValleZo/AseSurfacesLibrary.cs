/*
 * Shows a list of the surface names returned by AseSurfaces.SurfacesGetDefined and records the
 * user's pick as the base surface. The choice is written to the static AseSurfaces.sSurfaceEG as
 * soon as the selection changes, not when the button is pressed, so closing the window by other
 * means keeps the last pick. The button starts disabled, is enabled by the first selection and
 * only closes the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.Civil;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.DatabaseServices;

namespace ValleZo
{
    public class AseSurfacesLibrary : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private System.Windows.Forms.Button btnSurfaceListOK;
        private System.Windows.Forms.ListBox lbxSurfaceNames;

        private void InitializeComponent()
        {
            this.btnSurfaceListOK = new System.Windows.Forms.Button();
            this.lbxSurfaceNames = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // btnSurfaceListOK
            // 
            this.btnSurfaceListOK.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSurfaceListOK.Location = new System.Drawing.Point(97, 177);
            this.btnSurfaceListOK.Name = "btnSurfaceListOK";
            this.btnSurfaceListOK.Size = new System.Drawing.Size(130, 23);
            this.btnSurfaceListOK.TabIndex = 1;
            this.btnSurfaceListOK.Text = "Use as 'BASE'Surface";
            this.btnSurfaceListOK.UseVisualStyleBackColor = true;
            this.btnSurfaceListOK.Click += new System.EventHandler(this.btnSurfaceListOK_Click);
            // 
            // lbxSurfaceNames
            // 
            this.lbxSurfaceNames.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbxSurfaceNames.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbxSurfaceNames.FormattingEnabled = true;
            this.lbxSurfaceNames.HorizontalScrollbar = true;
            this.lbxSurfaceNames.Location = new System.Drawing.Point(12, 28);
            this.lbxSurfaceNames.Name = "lbxSurfaceNames";
            this.lbxSurfaceNames.ScrollAlwaysVisible = true;
            this.lbxSurfaceNames.Size = new System.Drawing.Size(300, 119);
            this.lbxSurfaceNames.Sorted = true;
            this.lbxSurfaceNames.TabIndex = 2;
            this.lbxSurfaceNames.SelectedValueChanged += new System.EventHandler(this.lbxSurfaceNames_SelectedValueChanged);
            this.lbxSurfaceNames.SelectedIndexChanged += new System.EventHandler(this.lbxSurfaceNames_SelectedIndexChanged_1);
            // 
            // AseSurfacesLibrary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(324, 212);
            this.Controls.Add(this.lbxSurfaceNames);
            this.Controls.Add(this.btnSurfaceListOK);
            this.MinimumSize = new System.Drawing.Size(340, 250);
            this.Name = "AseSurfacesLibrary";
            this.Text = "AseSurfacesLibrary";
            this.Load += new System.EventHandler(this.AseSurfacesLibrary_Load);
            this.ResumeLayout(false);

        }
        #endregion

        public AseSurfacesLibrary()
        {
            InitializeComponent();
        }

        public void Initialize()
        {
            System.Windows.Forms.MessageBox.Show(
               "\r\nASE Initialization test 'AseSurfacesLibrary.cs'" +
               "----------##########################################\r\n"
               );
        }

        private void AseSurfacesLibrary_Load(object sender, EventArgs e)
        {
            SurfaceNamesLoad();
            // Disabled until a name is chosen, so the button cannot close the dialog before a pick
            // is made on this run.
            this.btnSurfaceListOK.Enabled = false;
        }

        private void SurfaceNamesLoad()
        {
            // Entries are read until the first null, so the array must hold a null after the last
            // name; a null at index 0 leaves the list empty. For {"EG", "FG", null} two items are
            // added.
            string[] acSurfaceNames = AseSurfaces.SurfacesGetDefined();   //string array


            int acCount = 0;
            String acItem = acSurfaceNames[acCount];
            while(acItem != null)
            {
                this.lbxSurfaceNames.Items.Add(acItem);
                acCount = acCount + 1;
                acItem = acSurfaceNames[acCount];
            }
        }

        private void lbxSurfaceNames_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void btnSurfaceListOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        //
        // VERY VERY Useful for having an object
        // to make available DURING DOC to OBJECT access in the application
        //---------------------------------------------------
        //
        private void lbxSurfaceNames_SelectedValueChanged(object sender, EventArgs e)
        {
            // Because the list box is Sorted, SelectedIndex is the alphabetical position, so the
            // name is read back from Items rather than from the source array.
            if (lbxSurfaceNames.SelectedIndex >= 0)
            {
                // Populate the loaded class object
                // with our user selection
                btnSurfaceListOK.Enabled = true;
                AseSurfaces.sSurfaceEG = lbxSurfaceNames.Items[lbxSurfaceNames.SelectedIndex].ToString();
            }
        }

        private void lbxSurfaceNames_SelectedIndexChanged_1(object sender, EventArgs e)
        {

        }
         
    }//End AseSurfacesLibrary
}//End ValleZo
