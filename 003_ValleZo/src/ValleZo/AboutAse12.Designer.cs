/*
 * Designer code for AboutAse12: caption labels, the labels that show the About values, and
 * the OK button.
 */
namespace ValleZo
{
    partial class AboutAse12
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
            this.lblBuild = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblPlatform = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblClientName = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblLocation = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lblSerialNumber = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lblLicensesPurchased = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lblLicensesInUse = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lblTimeOut = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lblInstallId = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(30, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Build";
            // 
            // lblBuild
            // 
            this.lblBuild.AutoSize = true;
            this.lblBuild.Location = new System.Drawing.Point(130, 18);
            this.lblBuild.Name = "lblBuild";
            this.lblBuild.Size = new System.Drawing.Size(0, 13);
            this.lblBuild.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 44);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Platform";
            // 
            // lblPlatform
            // 
            this.lblPlatform.AutoSize = true;
            this.lblPlatform.Location = new System.Drawing.Point(130, 44);
            this.lblPlatform.Name = "lblPlatform";
            this.lblPlatform.Size = new System.Drawing.Size(0, 13);
            this.lblPlatform.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 70);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(66, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Client name";
            // 
            // lblClientName
            // 
            this.lblClientName.AutoSize = true;
            this.lblClientName.Location = new System.Drawing.Point(130, 70);
            this.lblClientName.Name = "lblClientName";
            this.lblClientName.Size = new System.Drawing.Size(0, 13);
            this.lblClientName.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 96);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(48, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Location";
            // 
            // lblLocation
            // 
            this.lblLocation.AutoSize = true;
            this.lblLocation.Location = new System.Drawing.Point(130, 96);
            this.lblLocation.Name = "lblLocation";
            this.lblLocation.Size = new System.Drawing.Size(0, 13);
            this.lblLocation.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 122);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(78, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "Serial number";
            // 
            // lblSerialNumber
            // 
            this.lblSerialNumber.AutoSize = true;
            this.lblSerialNumber.Location = new System.Drawing.Point(130, 122);
            this.lblSerialNumber.Name = "lblSerialNumber";
            this.lblSerialNumber.Size = new System.Drawing.Size(0, 13);
            this.lblSerialNumber.TabIndex = 9;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 148);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(108, 13);
            this.label6.TabIndex = 10;
            this.label6.Text = "Licences purchased";
            // 
            // lblLicensesPurchased
            // 
            this.lblLicensesPurchased.AutoSize = true;
            this.lblLicensesPurchased.Location = new System.Drawing.Point(130, 148);
            this.lblLicensesPurchased.Name = "lblLicensesPurchased";
            this.lblLicensesPurchased.Size = new System.Drawing.Size(0, 13);
            this.lblLicensesPurchased.TabIndex = 11;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 174);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(90, 13);
            this.label7.TabIndex = 12;
            this.label7.Text = "Licences in use";
            // 
            // lblLicensesInUse
            // 
            this.lblLicensesInUse.AutoSize = true;
            this.lblLicensesInUse.Location = new System.Drawing.Point(130, 174);
            this.lblLicensesInUse.Name = "lblLicensesInUse";
            this.lblLicensesInUse.Size = new System.Drawing.Size(0, 13);
            this.lblLicensesInUse.TabIndex = 13;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 200);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(48, 13);
            this.label8.TabIndex = 14;
            this.label8.Text = "Time-out";
            // 
            // lblTimeOut
            // 
            this.lblTimeOut.AutoSize = true;
            this.lblTimeOut.Location = new System.Drawing.Point(130, 200);
            this.lblTimeOut.Name = "lblTimeOut";
            this.lblTimeOut.Size = new System.Drawing.Size(0, 13);
            this.lblTimeOut.TabIndex = 15;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(12, 226);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(60, 13);
            this.label9.TabIndex = 16;
            this.label9.Text = "Install id";
            // 
            // lblInstallId
            // 
            this.lblInstallId.AutoSize = true;
            this.lblInstallId.Location = new System.Drawing.Point(130, 226);
            this.lblInstallId.Name = "lblInstallId";
            this.lblInstallId.Size = new System.Drawing.Size(0, 13);
            this.lblInstallId.TabIndex = 17;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(122, 259);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 18;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // AboutAse12
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(320, 294);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblInstallId);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.lblTimeOut);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.lblLicensesInUse);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.lblLicensesPurchased);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.lblSerialNumber);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lblLocation);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lblClientName);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lblPlatform);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblBuild);
            this.Controls.Add(this.label1);
            this.Name = "AboutAse12";
            this.Text = "About ASE";
            this.Load += new System.EventHandler(this.AboutAse12_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblBuild;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblPlatform;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblClientName;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblLocation;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblSerialNumber;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblLicensesPurchased;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lblLicensesInUse;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lblTimeOut;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lblInstallId;
        private System.Windows.Forms.Button btnOK;
    }
}
