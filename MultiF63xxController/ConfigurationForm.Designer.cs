namespace MultiF63xxController
{
    partial class ConfigurationForm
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
            this.lblSvSubs = new System.Windows.Forms.Label();
            this.nudSvSubs = new System.Windows.Forms.NumericUpDown();
            this.lblLostPacket = new System.Windows.Forms.Label();
            this.nudLostPacket = new System.Windows.Forms.NumericUpDown();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudSvSubs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLostPacket)).BeginInit();
            this.SuspendLayout();
            // 
            // lblSvSubs
            // 
            this.lblSvSubs.AutoSize = true;
            this.lblSvSubs.Location = new System.Drawing.Point(12, 20);
            this.lblSvSubs.Name = "lblSvSubs";
            this.lblSvSubs.Size = new System.Drawing.Size(47, 13);
            this.lblSvSubs.TabIndex = 0;
            this.lblSvSubs.Text = "SV Subs";
            // 
            // nudSvSubs
            // 
            this.nudSvSubs.Location = new System.Drawing.Point(110, 16);
            this.nudSvSubs.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.nudSvSubs.Name = "nudSvSubs";
            this.nudSvSubs.Size = new System.Drawing.Size(120, 20);
            this.nudSvSubs.TabIndex = 1;
            // 
            // lblLostPacket
            // 
            this.lblLostPacket.AutoSize = true;
            this.lblLostPacket.Location = new System.Drawing.Point(12, 52);
            this.lblLostPacket.Name = "lblLostPacket";
            this.lblLostPacket.Size = new System.Drawing.Size(70, 13);
            this.lblLostPacket.TabIndex = 2;
            this.lblLostPacket.Text = "Lost Packets";
            // 
            // nudLostPacket
            // 
            this.nudLostPacket.Location = new System.Drawing.Point(110, 48);
            this.nudLostPacket.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.nudLostPacket.Name = "nudLostPacket";
            this.nudLostPacket.Size = new System.Drawing.Size(120, 20);
            this.nudLostPacket.TabIndex = 3;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(24, 88);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(100, 28);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "Ok";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(130, 88);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 28);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // ConfigurationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(254, 130);
            this.Controls.Add(this.lblSvSubs);
            this.Controls.Add(this.nudSvSubs);
            this.Controls.Add(this.lblLostPacket);
            this.Controls.Add(this.nudLostPacket);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfigurationForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "SV Subscriptions";
            ((System.ComponentModel.ISupportInitialize)(this.nudSvSubs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLostPacket)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblSvSubs;
        private System.Windows.Forms.NumericUpDown nudSvSubs;
        private System.Windows.Forms.Label lblLostPacket;
        private System.Windows.Forms.NumericUpDown nudLostPacket;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
