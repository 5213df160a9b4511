namespace AseSurfaceManager
{
    partial class AseSurfacesLibrary
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnSurfaceListOK;
        private System.Windows.Forms.ListBox lbxSurfaceNames;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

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
            this.btnSurfaceListOK.Location = new System.Drawing.Point(91, 169);
            this.btnSurfaceListOK.Name = "btnSurfaceListOK";
            this.btnSurfaceListOK.Size = new System.Drawing.Size(133, 23);
            this.btnSurfaceListOK.TabIndex = 1;
            this.btnSurfaceListOK.Text = "Assign to \'EG\' for ASE";
            this.btnSurfaceListOK.UseVisualStyleBackColor = true;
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
            this.lbxSurfaceNames.Size = new System.Drawing.Size(291, 119);
            this.lbxSurfaceNames.Sorted = true;
            this.lbxSurfaceNames.TabIndex = 2;
            // 
            // AseSurfacesLibrary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(315, 204);
            this.Controls.Add(this.lbxSurfaceNames);
            this.Controls.Add(this.btnSurfaceListOK);
            this.Name = "AseSurfacesLibrary";
            this.Text = "AseSurfacesLibrary";
            this.Load += new System.EventHandler(this.AseSurfacesLibrary_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
