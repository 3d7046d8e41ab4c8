namespace MultiF63xxController
{
    partial class OptionsDialog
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
            this.lblLoadPath = new System.Windows.Forms.Label();
            this.lblSavePath = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.txtLoadPath = new System.Windows.Forms.TextBox();
            this.txtSavePath = new System.Windows.Forms.TextBox();
            this.btnLoadBrowse = new System.Windows.Forms.Button();
            this.btnSaveBrowse = new System.Windows.Forms.Button();
            this.lblLogPath = new System.Windows.Forms.Label();
            this.txtLogPath = new System.Windows.Forms.TextBox();
            this.btnLogBrowse = new System.Windows.Forms.Button();
            this.grpBoxPaths = new System.Windows.Forms.GroupBox();
            this.grpBoxPaths.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblLoadPath
            // 
            this.lblLoadPath.AutoSize = true;
            this.lblLoadPath.Location = new System.Drawing.Point(9, 45);
            this.lblLoadPath.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLoadPath.Name = "lblLoadPath";
            this.lblLoadPath.Size = new System.Drawing.Size(77, 17);
            this.lblLoadPath.TabIndex = 0;
            this.lblLoadPath.Text = "Load Path:";
            // 
            // lblSavePath
            // 
            this.lblSavePath.AutoSize = true;
            this.lblSavePath.Location = new System.Drawing.Point(9, 93);
            this.lblSavePath.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSavePath.Name = "lblSavePath";
            this.lblSavePath.Size = new System.Drawing.Size(77, 17);
            this.lblSavePath.TabIndex = 1;
            this.lblSavePath.Text = "Save Path:";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(382, 243);
            this.btnOK.Margin = new System.Windows.Forms.Padding(4);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(100, 28);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "Close";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // txtLoadPath
            // 
            this.txtLoadPath.Location = new System.Drawing.Point(125, 36);
            this.txtLoadPath.Margin = new System.Windows.Forms.Padding(4);
            this.txtLoadPath.Name = "txtLoadPath";
            this.txtLoadPath.ReadOnly = true;
            this.txtLoadPath.Size = new System.Drawing.Size(652, 22);
            this.txtLoadPath.TabIndex = 4;
            // 
            // txtSavePath
            // 
            this.txtSavePath.Location = new System.Drawing.Point(125, 84);
            this.txtSavePath.Margin = new System.Windows.Forms.Padding(4);
            this.txtSavePath.Name = "txtSavePath";
            this.txtSavePath.ReadOnly = true;
            this.txtSavePath.Size = new System.Drawing.Size(652, 22);
            this.txtSavePath.TabIndex = 5;
            // 
            // btnLoadBrowse
            // 
            this.btnLoadBrowse.Location = new System.Drawing.Point(787, 33);
            this.btnLoadBrowse.Margin = new System.Windows.Forms.Padding(4);
            this.btnLoadBrowse.Name = "btnLoadBrowse";
            this.btnLoadBrowse.Size = new System.Drawing.Size(43, 28);
            this.btnLoadBrowse.TabIndex = 1;
            this.btnLoadBrowse.Text = "...";
            this.btnLoadBrowse.UseVisualStyleBackColor = true;
            this.btnLoadBrowse.Click += new System.EventHandler(this.btnLoadBrowse_Click);
            // 
            // btnSaveBrowse
            // 
            this.btnSaveBrowse.Location = new System.Drawing.Point(788, 82);
            this.btnSaveBrowse.Margin = new System.Windows.Forms.Padding(4);
            this.btnSaveBrowse.Name = "btnSaveBrowse";
            this.btnSaveBrowse.Size = new System.Drawing.Size(41, 28);
            this.btnSaveBrowse.TabIndex = 2;
            this.btnSaveBrowse.Text = "...";
            this.btnSaveBrowse.UseVisualStyleBackColor = true;
            this.btnSaveBrowse.Click += new System.EventHandler(this.btnSaveBrowse_Click);
            // 
            // lblLogPath
            // 
            this.lblLogPath.AutoSize = true;
            this.lblLogPath.Location = new System.Drawing.Point(9, 141);
            this.lblLogPath.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLogPath.Name = "lblLogPath";
            this.lblLogPath.Size = new System.Drawing.Size(69, 17);
            this.lblLogPath.TabIndex = 6;
            this.lblLogPath.Text = "Log Path:";
            // 
            // txtLogPath
            // 
            this.txtLogPath.Location = new System.Drawing.Point(125, 132);
            this.txtLogPath.Margin = new System.Windows.Forms.Padding(4);
            this.txtLogPath.Name = "txtLogPath";
            this.txtLogPath.ReadOnly = true;
            this.txtLogPath.Size = new System.Drawing.Size(652, 22);
            this.txtLogPath.TabIndex = 7;
            this.txtLogPath.TabStop = false;
            // 
            // btnLogBrowse
            // 
            this.btnLogBrowse.Location = new System.Drawing.Point(788, 132);
            this.btnLogBrowse.Margin = new System.Windows.Forms.Padding(4);
            this.btnLogBrowse.Name = "btnLogBrowse";
            this.btnLogBrowse.Size = new System.Drawing.Size(41, 28);
            this.btnLogBrowse.TabIndex = 8;
            this.btnLogBrowse.Text = "...";
            this.btnLogBrowse.UseVisualStyleBackColor = true;
            this.btnLogBrowse.Click += new System.EventHandler(this.btnLogBrowse_Click);
            // 
            // grpBoxPaths
            // 
            this.grpBoxPaths.Controls.Add(this.txtLoadPath);
            this.grpBoxPaths.Controls.Add(this.lblLoadPath);
            this.grpBoxPaths.Controls.Add(this.lblSavePath);
            this.grpBoxPaths.Controls.Add(this.btnLogBrowse);
            this.grpBoxPaths.Controls.Add(this.txtSavePath);
            this.grpBoxPaths.Controls.Add(this.txtLogPath);
            this.grpBoxPaths.Controls.Add(this.btnLoadBrowse);
            this.grpBoxPaths.Controls.Add(this.lblLogPath);
            this.grpBoxPaths.Controls.Add(this.btnSaveBrowse);
            this.grpBoxPaths.Location = new System.Drawing.Point(41, 25);
            this.grpBoxPaths.Name = "grpBoxPaths";
            this.grpBoxPaths.Size = new System.Drawing.Size(853, 195);
            this.grpBoxPaths.TabIndex = 11;
            this.grpBoxPaths.TabStop = false;
            this.grpBoxPaths.Text = "Paths";
            // 
            // OptionsDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(928, 294);
            this.ControlBox = false;
            this.Controls.Add(this.grpBoxPaths);
            this.Controls.Add(this.btnOK);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OptionsDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Set Load and Save Paths";
            this.Load += new System.EventHandler(this.OptionsDialog_Load);
            this.grpBoxPaths.ResumeLayout(false);
            this.grpBoxPaths.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lblLoadPath;
        private System.Windows.Forms.Label lblSavePath;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.TextBox txtLoadPath;
        private System.Windows.Forms.TextBox txtSavePath;
        private System.Windows.Forms.Button btnLoadBrowse;
        private System.Windows.Forms.Button btnSaveBrowse;
        private System.Windows.Forms.Label lblLogPath;
        private System.Windows.Forms.TextBox txtLogPath;
        private System.Windows.Forms.Button btnLogBrowse;
        private System.Windows.Forms.GroupBox grpBoxPaths;
    }
}
