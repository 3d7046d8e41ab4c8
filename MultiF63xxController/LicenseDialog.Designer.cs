namespace MultiF63xxController
{
    partial class LicenseDialog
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
            this.grpLicenseInfo = new System.Windows.Forms.GroupBox();
            this.lblCurrentLicense = new System.Windows.Forms.Label();
            this.lblLicenseStatus = new System.Windows.Forms.Label();
            this.btnDeactivateLicense = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.grpLicenseInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpLicenseInfo
            // 
            this.grpLicenseInfo.Controls.Add(this.lblCurrentLicense);
            this.grpLicenseInfo.Controls.Add(this.lblLicenseStatus);
            this.grpLicenseInfo.Controls.Add(this.btnDeactivateLicense);
            this.grpLicenseInfo.Location = new System.Drawing.Point(12, 12);
            this.grpLicenseInfo.Name = "grpLicenseInfo";
            this.grpLicenseInfo.Size = new System.Drawing.Size(460, 210);
            this.grpLicenseInfo.TabIndex = 0;
            this.grpLicenseInfo.TabStop = false;
            this.grpLicenseInfo.Text = "License Information";
            // 
            // lblCurrentLicense
            // 
            this.lblCurrentLicense.AutoSize = true;
            this.lblCurrentLicense.Location = new System.Drawing.Point(12, 24);
            this.lblCurrentLicense.Name = "lblCurrentLicense";
            this.lblCurrentLicense.Size = new System.Drawing.Size(120, 13);
            this.lblCurrentLicense.TabIndex = 0;
            this.lblCurrentLicense.Text = "Current License Status:";
            // 
            // lblLicenseStatus
            // 
            this.lblLicenseStatus.Location = new System.Drawing.Point(12, 46);
            this.lblLicenseStatus.Name = "lblLicenseStatus";
            this.lblLicenseStatus.Size = new System.Drawing.Size(436, 120);
            this.lblLicenseStatus.TabIndex = 1;
            // 
            // btnDeactivateLicense
            // 
            this.btnDeactivateLicense.Location = new System.Drawing.Point(12, 172);
            this.btnDeactivateLicense.Name = "btnDeactivateLicense";
            this.btnDeactivateLicense.Size = new System.Drawing.Size(140, 28);
            this.btnDeactivateLicense.TabIndex = 2;
            this.btnDeactivateLicense.Text = "Deactivate License";
            this.btnDeactivateLicense.UseVisualStyleBackColor = true;
            this.btnDeactivateLicense.Click += new System.EventHandler(this.btnDeactivateLicense_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(372, 232);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(100, 28);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // LicenseDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 272);
            this.Controls.Add(this.grpLicenseInfo);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LicenseDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "License Registration";
            this.grpLicenseInfo.ResumeLayout(false);
            this.grpLicenseInfo.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox grpLicenseInfo;
        private System.Windows.Forms.Label lblCurrentLicense;
        private System.Windows.Forms.Label lblLicenseStatus;
        private System.Windows.Forms.Button btnDeactivateLicense;
        private System.Windows.Forms.Button btnClose;
    }
}
