namespace MultiF63xxController
{
    partial class DiscoveryForm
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
            this.lblInstruments = new System.Windows.Forms.Label();
            this.dgvInstruments = new System.Windows.Forms.DataGridView();
            this.colSelect = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colChannelName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colGivenName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colF6Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEnhRating = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colSvSubscriptions = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colCpuId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFwVer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnSelectAll = new System.Windows.Forms.Button();
            this.btnClearAll = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvInstruments)).BeginInit();
            this.SuspendLayout();
            // 
            // lblInstruments
            // 
            this.lblInstruments.AutoSize = true;
            this.lblInstruments.Location = new System.Drawing.Point(12, 12);
            this.lblInstruments.Name = "lblInstruments";
            this.lblInstruments.Size = new System.Drawing.Size(160, 13);
            this.lblInstruments.TabIndex = 0;
            this.lblInstruments.Text = "F6 Product Discovery Progress";
            // 
            // dgvInstruments
            // 
            this.dgvInstruments.AllowUserToAddRows = false;
            this.dgvInstruments.AllowUserToDeleteRows = false;
            this.dgvInstruments.AutoGenerateColumns = false;
            this.dgvInstruments.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSelect,
            this.colChannelName,
            this.colGivenName,
            this.colF6Type,
            this.colEnhRating,
            this.colSvSubscriptions,
            this.colCpuId,
            this.colFwVer});
            this.dgvInstruments.Location = new System.Drawing.Point(12, 32);
            this.dgvInstruments.Name = "dgvInstruments";
            this.dgvInstruments.RowHeadersVisible = false;
            this.dgvInstruments.Size = new System.Drawing.Size(776, 300);
            this.dgvInstruments.TabIndex = 1;
            // 
            // colSelect
            // 
            this.colSelect.DataPropertyName = "Select";
            this.colSelect.HeaderText = "Select";
            this.colSelect.Name = "colSelect";
            this.colSelect.Width = 60;
            // 
            // colChannelName
            // 
            this.colChannelName.DataPropertyName = "Address";
            this.colChannelName.HeaderText = "Channel Name";
            this.colChannelName.Name = "colChannelName";
            this.colChannelName.ReadOnly = true;
            this.colChannelName.Width = 100;
            // 
            // colGivenName
            // 
            this.colGivenName.DataPropertyName = "GivenName";
            this.colGivenName.HeaderText = "Given Name";
            this.colGivenName.Name = "colGivenName";
            this.colGivenName.Width = 120;
            // 
            // colF6Type
            // 
            this.colF6Type.DataPropertyName = "InstrumentType";
            this.colF6Type.HeaderText = "F6 Type";
            this.colF6Type.Name = "colF6Type";
            this.colF6Type.ReadOnly = true;
            this.colF6Type.Width = 80;
            // 
            // colEnhRating
            // 
            this.colEnhRating.DataPropertyName = "EnhancedRating";
            this.colEnhRating.HeaderText = "Enh Rating";
            this.colEnhRating.Name = "colEnhRating";
            this.colEnhRating.ReadOnly = true;
            this.colEnhRating.Width = 70;
            // 
            // colSvSubscriptions
            // 
            this.colSvSubscriptions.DataPropertyName = "PlaybackMode";
            this.colSvSubscriptions.HeaderText = "SV Subscriptions";
            this.colSvSubscriptions.Name = "colSvSubscriptions";
            this.colSvSubscriptions.ReadOnly = true;
            this.colSvSubscriptions.Width = 100;
            // 
            // colCpuId
            // 
            this.colCpuId.DataPropertyName = "CpuId";
            this.colCpuId.HeaderText = "CPU ID";
            this.colCpuId.Name = "colCpuId";
            this.colCpuId.ReadOnly = true;
            this.colCpuId.Width = 120;
            // 
            // colFwVer
            // 
            this.colFwVer.DataPropertyName = "FwVersion";
            this.colFwVer.HeaderText = "FW Version";
            this.colFwVer.Name = "colFwVer";
            this.colFwVer.ReadOnly = true;
            this.colFwVer.Width = 80;
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.Location = new System.Drawing.Point(12, 344);
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Size = new System.Drawing.Size(100, 28);
            this.btnSelectAll.TabIndex = 2;
            this.btnSelectAll.Text = "Select All";
            this.btnSelectAll.UseVisualStyleBackColor = true;
            this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
            // 
            // btnClearAll
            // 
            this.btnClearAll.Location = new System.Drawing.Point(118, 344);
            this.btnClearAll.Name = "btnClearAll";
            this.btnClearAll.Size = new System.Drawing.Size(100, 28);
            this.btnClearAll.TabIndex = 3;
            this.btnClearAll.Text = "Clear All";
            this.btnClearAll.UseVisualStyleBackColor = true;
            this.btnClearAll.Click += new System.EventHandler(this.btnClearAll_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(582, 344);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(100, 28);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "Ok";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(688, 344);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 28);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // DiscoveryForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 384);
            this.Controls.Add(this.lblInstruments);
            this.Controls.Add(this.dgvInstruments);
            this.Controls.Add(this.btnSelectAll);
            this.Controls.Add(this.btnClearAll);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DiscoveryForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Discovered Instruments";
            ((System.ComponentModel.ISupportInitialize)(this.dgvInstruments)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblInstruments;
        private System.Windows.Forms.DataGridView dgvInstruments;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colSelect;
        private System.Windows.Forms.DataGridViewTextBoxColumn colChannelName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGivenName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colF6Type;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colEnhRating;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colSvSubscriptions;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCpuId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFwVer;
        private System.Windows.Forms.Button btnSelectAll;
        private System.Windows.Forms.Button btnClearAll;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
