/*
 * Designer code for AseBasins: a caption and a TextBox for each basin specification, and the
 * Apply button.
 */
namespace ValleZo
{
    partial class AseBasins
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
            this.txtBasinId = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtLowReferenceElevation = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtSlopeLabelTopBankOffset = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtSlopeLabelHeight = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtSlopeLabelRotation = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtFreeBoard = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtBasinDepth = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtBasinSlope = new System.Windows.Forms.TextBox();
            this.btnApply = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Basin id";
            // 
            // txtBasinId
            // 
            this.txtBasinId.Location = new System.Drawing.Point(170, 15);
            this.txtBasinId.Name = "txtBasinId";
            this.txtBasinId.Size = new System.Drawing.Size(120, 20);
            this.txtBasinId.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 44);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(138, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Low reference elevation";
            // 
            // txtLowReferenceElevation
            // 
            this.txtLowReferenceElevation.Location = new System.Drawing.Point(170, 41);
            this.txtLowReferenceElevation.Name = "txtLowReferenceElevation";
            this.txtLowReferenceElevation.Size = new System.Drawing.Size(120, 20);
            this.txtLowReferenceElevation.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 70);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(162, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Slope label top-bank offset";
            // 
            // txtSlopeLabelTopBankOffset
            // 
            this.txtSlopeLabelTopBankOffset.Location = new System.Drawing.Point(170, 67);
            this.txtSlopeLabelTopBankOffset.Name = "txtSlopeLabelTopBankOffset";
            this.txtSlopeLabelTopBankOffset.Size = new System.Drawing.Size(120, 20);
            this.txtSlopeLabelTopBankOffset.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 96);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(108, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Slope label height";
            // 
            // txtSlopeLabelHeight
            // 
            this.txtSlopeLabelHeight.Location = new System.Drawing.Point(170, 93);
            this.txtSlopeLabelHeight.Name = "txtSlopeLabelHeight";
            this.txtSlopeLabelHeight.Size = new System.Drawing.Size(120, 20);
            this.txtSlopeLabelHeight.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 122);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(120, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "Slope label rotation";
            // 
            // txtSlopeLabelRotation
            // 
            this.txtSlopeLabelRotation.Location = new System.Drawing.Point(170, 119);
            this.txtSlopeLabelRotation.Name = "txtSlopeLabelRotation";
            this.txtSlopeLabelRotation.Size = new System.Drawing.Size(120, 20);
            this.txtSlopeLabelRotation.TabIndex = 9;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 148);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(54, 13);
            this.label6.TabIndex = 10;
            this.label6.Text = "Freeboard";
            // 
            // txtFreeBoard
            // 
            this.txtFreeBoard.Location = new System.Drawing.Point(170, 145);
            this.txtFreeBoard.Name = "txtFreeBoard";
            this.txtFreeBoard.Size = new System.Drawing.Size(120, 20);
            this.txtFreeBoard.TabIndex = 11;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 174);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(66, 13);
            this.label7.TabIndex = 12;
            this.label7.Text = "Basin depth";
            // 
            // txtBasinDepth
            // 
            this.txtBasinDepth.Location = new System.Drawing.Point(170, 171);
            this.txtBasinDepth.Name = "txtBasinDepth";
            this.txtBasinDepth.Size = new System.Drawing.Size(120, 20);
            this.txtBasinDepth.TabIndex = 13;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 200);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(66, 13);
            this.label8.TabIndex = 14;
            this.label8.Text = "Basin slope";
            // 
            // txtBasinSlope
            // 
            this.txtBasinSlope.Location = new System.Drawing.Point(170, 197);
            this.txtBasinSlope.Name = "txtBasinSlope";
            this.txtBasinSlope.Size = new System.Drawing.Size(120, 20);
            this.txtBasinSlope.TabIndex = 15;
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(114, 233);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(75, 23);
            this.btnApply.TabIndex = 16;
            this.btnApply.Text = "Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // AseBasins
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(304, 268);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.txtBasinSlope);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txtBasinDepth);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtFreeBoard);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtSlopeLabelRotation);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtSlopeLabelHeight);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtSlopeLabelTopBankOffset);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtLowReferenceElevation);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtBasinId);
            this.Controls.Add(this.label1);
            this.Name = "AseBasins";
            this.Text = "ASE Basin Specifications";
            this.Load += new System.EventHandler(this.AseBasins_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtBasinId;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtLowReferenceElevation;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtSlopeLabelTopBankOffset;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtSlopeLabelHeight;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtSlopeLabelRotation;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtFreeBoard;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtBasinDepth;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtBasinSlope;
        private System.Windows.Forms.Button btnApply;
    }
}
