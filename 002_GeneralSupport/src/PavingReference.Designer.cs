namespace GeneralSupport
{
    partial class PavingReference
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
            this.cboCurrentReference = new System.Windows.Forms.ComboBox();
            this.cboNewReference = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnApply = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // cboCurrentReference
            // 
            this.cboCurrentReference.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cboCurrentReference.FormattingEnabled = true;
            this.cboCurrentReference.Location = new System.Drawing.Point(23, 33);
            this.cboCurrentReference.Name = "cboCurrentReference";
            this.cboCurrentReference.Size = new System.Drawing.Size(228, 21);
            this.cboCurrentReference.TabIndex = 0;
            this.cboCurrentReference.SelectedIndexChanged += new System.EventHandler(this.cboCurrentReference_SelectedIndexChanged);
            // 
            // cboNewReference
            // 
            this.cboNewReference.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cboNewReference.FormattingEnabled = true;
            this.cboNewReference.Location = new System.Drawing.Point(23, 93);
            this.cboNewReference.Name = "cboNewReference";
            this.cboNewReference.Size = new System.Drawing.Size(228, 21);
            this.cboNewReference.TabIndex = 0;
            this.cboNewReference.SelectedIndexChanged += new System.EventHandler(this.cboNewReference_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(20, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(143, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Current Alignment Reference";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Green;
            this.label2.Location = new System.Drawing.Point(20, 75);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(131, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "New Alignment Reference";
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(100, 175);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(75, 23);
            this.btnApply.TabIndex = 2;
            this.btnApply.Text = "Apply...";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // PavingReference
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(274, 215);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cboNewReference);
            this.Controls.Add(this.cboCurrentReference);
            this.Name = "PavingReference";
            this.Text = "ASE Paving Reference Mgr.";
            this.Load += new System.EventHandler(this.PavingReference_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox cboCurrentReference;
        private System.Windows.Forms.ComboBox cboNewReference;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnApply;
    }
}
