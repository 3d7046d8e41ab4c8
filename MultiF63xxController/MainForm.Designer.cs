namespace MultiF63xxController
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.MenuStrip mnuStripMain;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem indexToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem licenseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private Syncfusion.Windows.Forms.Grid.GridDataBoundGrid gdbgInstConfig;
        private Syncfusion.Windows.Forms.Grid.GridBoundColumn gbColCommunication;
        private Syncfusion.Windows.Forms.Grid.GridBoundColumn gbColCommDetails;
        private System.Windows.Forms.ImageList imageListGDBG;
        private Syncfusion.Windows.Forms.Grid.GridBoundColumn gbColGivenName;
        private Syncfusion.Windows.Forms.Grid.GridBoundColumn gbColF6Type;
        private Syncfusion.Windows.Forms.Grid.GridBoundColumn gbColER;
        private Syncfusion.Windows.Forms.Grid.GridBoundColumn gbColSources;
        private Syncfusion.Windows.Forms.Grid.GridBoundColumn gbColTransient;
        private Syncfusion.Windows.Forms.Grid.GridBoundColumn gbColTransientType;
        private Syncfusion.Windows.Forms.Grid.GridBoundColumn gbColEnable;
        private Syncfusion.Windows.Forms.Grid.GridBoundColumn gbColEnableBattery;
        private Syncfusion.Windows.Forms.Grid.GridBoundColumn gbColPlaybackMode;
        private Syncfusion.Windows.Forms.Grid.GridBoundColumn gbColPlaybackDetails;
        private Syncfusion.Windows.Forms.Grid.GridBoundColumn gbColStatus;
        private Syncfusion.Windows.Forms.Grid.GridBoundColumn gbColStatusBattery;
        private Syncfusion.Windows.Forms.Grid.GridBoundColumn gbColFwVersion;
        private Syncfusion.Windows.Forms.Grid.GridBoundColumn gbColCpuId;
        private Syncfusion.Windows.Forms.Grid.GridBoundColumn gbColChannelType;
        private Syncfusion.Windows.Forms.Grid.GridBoundColumn gbColRowNumber;
        private Syncfusion.Windows.Forms.Grid.GridBoundColumn gbColInstConfigId;
        private Syncfusion.Windows.Forms.Grid.GridBoundColumn gbColSvAmpInput;
        private Syncfusion.Windows.Forms.Grid.GridDataBoundGrid gdbgConfigDetails;
        private Syncfusion.Windows.Forms.Grid.GridBoundColumn gColSrcName;
        private Syncfusion.Windows.Forms.Grid.GridBoundColumn gColSrcRange;
        private Syncfusion.Windows.Forms.Grid.GridBoundColumn gColSVId;
        private Syncfusion.Windows.Forms.Grid.GridBoundColumn gColSVSrc;
        private Syncfusion.Windows.Forms.Grid.GridBoundColumn gColSrcOnOff;
        private Syncfusion.Windows.Forms.Grid.GridBoundColumn gColRowNumber;
        private Syncfusion.Windows.Forms.Grid.GridBoundColumn gColRangeSource;
        private Syncfusion.Windows.Forms.Grid.GridBoundColumn gColDetailId;
        private Syncfusion.Windows.Forms.Grid.GridBoundColumn gColStreamRowNumber;
        private System.Windows.Forms.RichTextBox richTextBoxCtrl;
        private System.Windows.Forms.Label lblMessages;
        private System.Windows.Forms.Button btnConfigure;
        private System.Windows.Forms.Label lblStatusMessage;
        private System.Windows.Forms.Button btnDeactivateAllInstruments;
        private System.Windows.Forms.Timer instrumentCheckTimer;
        private System.Windows.Forms.ToolTip toolTipMain;
        private System.Windows.Forms.ToolStrip toolStripMain;
        private System.Windows.Forms.ToolStripButton toolStripButtonOpen;
        private System.Windows.Forms.ToolStripButton toolStripButtonSaveAs;
        private System.Windows.Forms.ToolStripButton toolStripButtonHelp;
        private System.Windows.Forms.SplitContainer splitContainerMain;
        private System.Windows.Forms.SplitContainer splitContainerTop;
        private System.Windows.Forms.SplitContainer splitContainerInstAllBG;
        private System.Windows.Forms.SplitContainer splitContainerInstNButton;
        private System.Windows.Forms.SplitContainer splitContainerInstList;
        private System.Windows.Forms.CheckBox chkHideInstDetails;
        private System.Windows.Forms.Label labelInstruments;
        private System.Windows.Forms.Button btnPlaybackConfig;
        private System.Windows.Forms.Button btnDisableBatteries;
        private System.Windows.Forms.Button btnSelectBatteries;
        private System.Windows.Forms.Button btnDisableSources;
        private System.Windows.Forms.Button btnEnableSources;
        private System.Windows.Forms.Button btnDiscovery;
        private System.Windows.Forms.Button btnFillInstrumentIdentifiers;
        private System.Windows.Forms.SplitContainer splitContainerSrcNBattery;
        private Syncfusion.Windows.Forms.Tools.TabControlAdv tabSrcDetails;
        private Syncfusion.Windows.Forms.Tools.TabPageAdv tabPageSrcDetail;
        private System.Windows.Forms.GroupBox grpBoxBattery;
        private System.Windows.Forms.TextBox textBoxBatteryVariable;
        private System.Windows.Forms.ComboBox comboBoxBatteryPreSet;
        private System.Windows.Forms.RadioButton radioButtonBatteryVariable;
        private System.Windows.Forms.RadioButton radioButtonBatteryPreSet;
        private System.Windows.Forms.Button btnAllBatteriesOff;
        private System.Windows.Forms.Button btnConfigureBatteries;
        private System.Windows.Forms.SplitContainer splitContainerBottom;
        private System.Windows.Forms.Button btnSaveLog;
        private System.Windows.Forms.Button btnClearLog;
        private System.ComponentModel.BackgroundWorker bWInstrument;
        private System.ComponentModel.BackgroundWorker bwErrors;
        private System.Windows.Forms.ErrorProvider errorProvider1;
    }
}
