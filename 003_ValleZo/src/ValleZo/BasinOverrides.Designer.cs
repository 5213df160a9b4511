/*
 * Designer code for BasinOverrides: a caption and a TextBox for each basin override, and the
 * Apply button.
 */
namespace ValleZo
{
    partial class BasinOverrides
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
            this.label1 = new System.Windows.Forms.Label();
            this.txtOverrideSlope = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtOverrideRadius = new System.Windows.Forms.TextBox();
            this.btnApply = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(84, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Override slope";
            // 
            // txtOverrideSlope
            // 
            this.txtOverrideSlope.Location = new System.Drawing.Point(170, 15);
            this.txtOverrideSlope.Name = "txtOverrideSlope";
            this.txtOverrideSlope.Size = new System.Drawing.Size(120, 20);
            this.txtOverrideSlope.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 44);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(90, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Override radius";
            // 
            // txtOverrideRadius
            // 
            this.txtOverrideRadius.Location = new System.Drawing.Point(170, 41);
            this.txtOverrideRadius.Name = "txtOverrideRadius";
            this.txtOverrideRadius.Size = new System.Drawing.Size(120, 20);
            this.txtOverrideRadius.TabIndex = 3;
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(114, 77);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(75, 23);
            this.btnApply.TabIndex = 4;
            this.btnApply.Text = "Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // BasinOverrides
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(304, 112);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.txtOverrideRadius);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtOverrideSlope);
            this.Controls.Add(this.label1);
            this.Name = "BasinOverrides";
            this.Text = "ASE Basin Overrides";
            this.Load += new System.EventHandler(this.BasinOverrides_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtOverrideSlope;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtOverrideRadius;
        private System.Windows.Forms.Button btnApply;
    }
}
