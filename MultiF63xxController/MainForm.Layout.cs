/*
 * Builds the main window's menus, bound grids, split panels, timer and background workers, and
 * hooks their events to the form's handlers.
 */
using System;
using System.IO;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.Collections.Generic;

using log4net;
using log4net.Core;

namespace MultiF63xxController
{
  public partial class MainForm : System.Windows.Forms.Form
  {
    #region "Private User Defined Functions"
    
    /// <summary>
    /// Layout is suspended and grids begun-init first, so properties apply together before the
    /// final ResumeLayout and EndInit calls.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle1 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
      Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle2 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
      Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle3 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
      Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle4 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
      Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle5 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
      Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle6 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
      Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle7 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
      Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle8 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
      this.mnuStripMain = new System.Windows.Forms.MenuStrip();
      this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.indexToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.licenseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.gdbgInstConfig = new Syncfusion.Windows.Forms.Grid.GridDataBoundGrid();
      this.gbColCommunication = new Syncfusion.Windows.Forms.Grid.GridBoundColumn();
      this.gbColCommDetails = new Syncfusion.Windows.Forms.Grid.GridBoundColumn();
      this.imageListGDBG = new System.Windows.Forms.ImageList(this.components);
      this.gbColGivenName = new Syncfusion.Windows.Forms.Grid.GridBoundColumn();
      this.gbColF6Type = new Syncfusion.Windows.Forms.Grid.GridBoundColumn();
      this.gbColER = new Syncfusion.Windows.Forms.Grid.GridBoundColumn();
      this.gbColSources = new Syncfusion.Windows.Forms.Grid.GridBoundColumn();
      this.gbColTransient = new Syncfusion.Windows.Forms.Grid.GridBoundColumn();
      this.gbColTransientType = new Syncfusion.Windows.Forms.Grid.GridBoundColumn();
      this.gbColEnable = new Syncfusion.Windows.Forms.Grid.GridBoundColumn();
      this.gbColEnableBattery = new Syncfusion.Windows.Forms.Grid.GridBoundColumn();
      this.gbColPlaybackMode = new Syncfusion.Windows.Forms.Grid.GridBoundColumn();
      this.gbColPlaybackDetails = new Syncfusion.Windows.Forms.Grid.GridBoundColumn();
      this.gbColStatus = new Syncfusion.Windows.Forms.Grid.GridBoundColumn();
      this.gbColStatusBattery = new Syncfusion.Windows.Forms.Grid.GridBoundColumn();
      this.gbColFwVersion = new Syncfusion.Windows.Forms.Grid.GridBoundColumn();
      this.gbColCpuId = new Syncfusion.Windows.Forms.Grid.GridBoundColumn();
      this.gbColChannelType = new Syncfusion.Windows.Forms.Grid.GridBoundColumn();
      this.gbColRowNumber = new Syncfusion.Windows.Forms.Grid.GridBoundColumn();
      this.gbColInstConfigId = new Syncfusion.Windows.Forms.Grid.GridBoundColumn();
      this.gbColSvAmpInput = new Syncfusion.Windows.Forms.Grid.GridBoundColumn();
      this.gdbgConfigDetails = new Syncfusion.Windows.Forms.Grid.GridDataBoundGrid();
      this.gColSrcName = new Syncfusion.Windows.Forms.Grid.GridBoundColumn();
      this.gColSrcRange = new Syncfusion.Windows.Forms.Grid.GridBoundColumn();
      this.gColSVId = new Syncfusion.Windows.Forms.Grid.GridBoundColumn();
      this.gColSVSrc = new Syncfusion.Windows.Forms.Grid.GridBoundColumn();
      this.gColSrcOnOff = new Syncfusion.Windows.Forms.Grid.GridBoundColumn();
      this.gColRowNumber = new Syncfusion.Windows.Forms.Grid.GridBoundColumn();
      this.gColRangeSource = new Syncfusion.Windows.Forms.Grid.GridBoundColumn();
      this.gColDetailId = new Syncfusion.Windows.Forms.Grid.GridBoundColumn();
      this.gColStreamRowNumber = new Syncfusion.Windows.Forms.Grid.GridBoundColumn();
      this.richTextBoxCtrl = new System.Windows.Forms.RichTextBox();
      this.lblMessages = new System.Windows.Forms.Label();
      this.btnConfigure = new System.Windows.Forms.Button();
      this.lblStatusMessage = new System.Windows.Forms.Label();
      this.btnDeactivateAllInstruments = new System.Windows.Forms.Button();
      this.instrumentCheckTimer = new System.Windows.Forms.Timer(this.components);
      this.toolTipMain = new System.Windows.Forms.ToolTip(this.components);
      this.toolStripMain = new System.Windows.Forms.ToolStrip();
      this.toolStripButtonOpen = new System.Windows.Forms.ToolStripButton();
      this.toolStripButtonSaveAs = new System.Windows.Forms.ToolStripButton();
      this.toolStripButtonHelp = new System.Windows.Forms.ToolStripButton();
      this.splitContainerMain = new System.Windows.Forms.SplitContainer();
      this.splitContainerTop = new System.Windows.Forms.SplitContainer();
      this.splitContainerInstAllBG = new System.Windows.Forms.SplitContainer();
      this.splitContainerInstNButton = new System.Windows.Forms.SplitContainer();
      this.splitContainerInstList = new System.Windows.Forms.SplitContainer();
      this.chkHideInstDetails = new System.Windows.Forms.CheckBox();
      this.labelInstruments = new System.Windows.Forms.Label();
      this.btnPlaybackConfig = new System.Windows.Forms.Button();
      this.btnDisableBatteries = new System.Windows.Forms.Button();
      this.btnSelectBatteries = new System.Windows.Forms.Button();
      this.btnDisableSources = new System.Windows.Forms.Button();
      this.btnEnableSources = new System.Windows.Forms.Button();
      this.btnDiscovery = new System.Windows.Forms.Button();
      this.btnFillInstrumentIdentifiers = new System.Windows.Forms.Button();
      this.splitContainerSrcNBattery = new System.Windows.Forms.SplitContainer();
      this.tabSrcDetails = new Syncfusion.Windows.Forms.Tools.TabControlAdv();
      this.tabPageSrcDetail = new Syncfusion.Windows.Forms.Tools.TabPageAdv();
      this.grpBoxBattery = new System.Windows.Forms.GroupBox();
      this.textBoxBatteryVariable = new System.Windows.Forms.TextBox();
      this.comboBoxBatteryPreSet = new System.Windows.Forms.ComboBox();
      this.radioButtonBatteryVariable = new System.Windows.Forms.RadioButton();
      this.radioButtonBatteryPreSet = new System.Windows.Forms.RadioButton();
      this.btnAllBatteriesOff = new System.Windows.Forms.Button();
      this.btnConfigureBatteries = new System.Windows.Forms.Button();
      this.splitContainerBottom = new System.Windows.Forms.SplitContainer();
      this.btnSaveLog = new System.Windows.Forms.Button();
      this.btnClearLog = new System.Windows.Forms.Button();
      this.bWInstrument = new System.ComponentModel.BackgroundWorker();
      this.bwErrors = new System.ComponentModel.BackgroundWorker();
      this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
      this.mnuStripMain.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.gdbgInstConfig)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gdbgConfigDetails)).BeginInit();
      this.toolStripMain.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).BeginInit();
      this.splitContainerMain.Panel1.SuspendLayout();
      this.splitContainerMain.Panel2.SuspendLayout();
      this.splitContainerMain.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.splitContainerTop)).BeginInit();
      this.splitContainerTop.Panel1.SuspendLayout();
      this.splitContainerTop.Panel2.SuspendLayout();
      this.splitContainerTop.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.splitContainerInstAllBG)).BeginInit();
      this.splitContainerInstAllBG.Panel1.SuspendLayout();
      this.splitContainerInstAllBG.Panel2.SuspendLayout();
      this.splitContainerInstAllBG.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.splitContainerInstNButton)).BeginInit();
      this.splitContainerInstNButton.Panel1.SuspendLayout();
      this.splitContainerInstNButton.Panel2.SuspendLayout();
      this.splitContainerInstNButton.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.splitContainerInstList)).BeginInit();
      this.splitContainerInstList.Panel1.SuspendLayout();
      this.splitContainerInstList.Panel2.SuspendLayout();
      this.splitContainerInstList.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.splitContainerSrcNBattery)).BeginInit();
      this.splitContainerSrcNBattery.Panel1.SuspendLayout();
      this.splitContainerSrcNBattery.Panel2.SuspendLayout();
      this.splitContainerSrcNBattery.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.tabSrcDetails)).BeginInit();
      this.tabSrcDetails.SuspendLayout();
      this.tabPageSrcDetail.SuspendLayout();
      this.grpBoxBattery.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.splitContainerBottom)).BeginInit();
      this.splitContainerBottom.Panel1.SuspendLayout();
      this.splitContainerBottom.Panel2.SuspendLayout();
      this.splitContainerBottom.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
      this.SuspendLayout();
      // 
      // mnuStripMain
      // 
      this.mnuStripMain.ImageScalingSize = new System.Drawing.Size(20, 20);
      this.mnuStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.helpToolStripMenuItem});
      this.mnuStripMain.Location = new System.Drawing.Point(0, 0);
      this.mnuStripMain.Name = "mnuStripMain";
      this.mnuStripMain.Padding = new System.Windows.Forms.Padding(8, 2, 0, 2);
      this.mnuStripMain.Size = new System.Drawing.Size(1593, 24);
      this.mnuStripMain.TabIndex = 1;
      this.mnuStripMain.Text = "menuStrip1";
      // 
      // fileToolStripMenuItem
      // 
      this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem,
            this.saveToolStripMenuItem,
            this.toolStripSeparator1,
            this.exitToolStripMenuItem});
      this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
      this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
      this.fileToolStripMenuItem.Text = "&File";
      // 
      // openToolStripMenuItem
      // 
      this.openToolStripMenuItem.Image = global::MultiF63xxController.Properties.Resources.folder_open;
      this.openToolStripMenuItem.Name = "openToolStripMenuItem";
      this.openToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
      this.openToolStripMenuItem.Text = "Open a Saved Session";
      this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
      // 
      // saveToolStripMenuItem
      // 
      this.saveToolStripMenuItem.Image = global::MultiF63xxController.Properties.Resources.SaveAs;
      this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
      this.saveToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
      this.saveToolStripMenuItem.Text = "Save this Session";
      this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
      // 
      // toolStripSeparator1
      // 
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      this.toolStripSeparator1.Size = new System.Drawing.Size(185, 6);
      // 
      // exitToolStripMenuItem
      // 
      this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
      this.exitToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
      this.exitToolStripMenuItem.Text = "Exit";
      this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
      // 
      // toolsToolStripMenuItem
      // 
      this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.optionsToolStripMenuItem});
      this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
      this.toolsToolStripMenuItem.Size = new System.Drawing.Size(46, 20);
      this.toolsToolStripMenuItem.Text = "&Tools";
      // 
      // optionsToolStripMenuItem
      // 
      this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
      this.optionsToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
      this.optionsToolStripMenuItem.Text = "&Preferences ...";
      this.optionsToolStripMenuItem.Click += new System.EventHandler(this.optionsToolStripMenuItem_Click);
      // 
      // helpToolStripMenuItem
      // 
      this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.indexToolStripMenuItem,
            this.licenseToolStripMenuItem,
            this.aboutToolStripMenuItem});
      this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
      this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
      this.helpToolStripMenuItem.Text = "&Help";
      // 
      // indexToolStripMenuItem
      // 
      this.indexToolStripMenuItem.Image = global::MultiF63xxController.Properties.Resources.help;
      this.indexToolStripMenuItem.Name = "indexToolStripMenuItem";
      this.indexToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
      this.indexToolStripMenuItem.Text = "&Help";
      this.indexToolStripMenuItem.Click += new System.EventHandler(this.indexToolStripMenuItem_Click);
      // 
      // licenseToolStripMenuItem
      // 
      this.licenseToolStripMenuItem.Name = "licenseToolStripMenuItem";
      this.licenseToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
      this.licenseToolStripMenuItem.Text = "&License...";
      this.licenseToolStripMenuItem.Click += new System.EventHandler(this.licenseToolStripMenuItem_Click);
      // 
      // aboutToolStripMenuItem
      // 
      this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
      this.aboutToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
      this.aboutToolStripMenuItem.Text = "&About...";
      this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
      // 
      // gdbgInstConfig
      // 
      this.gdbgInstConfig.AllowDragSelectedCols = true;
      this.gdbgInstConfig.AllowSelection = ((Syncfusion.Windows.Forms.Grid.GridSelectionFlags)((((Syncfusion.Windows.Forms.Grid.GridSelectionFlags.Row | Syncfusion.Windows.Forms.Grid.GridSelectionFlags.Cell) 
            | Syncfusion.Windows.Forms.Grid.GridSelectionFlags.Keyboard) 
            | Syncfusion.Windows.Forms.Grid.GridSelectionFlags.AlphaBlend)));
      gridBaseStyle1.Name = "Standard";
      gridBaseStyle1.StyleInfo.CheckBoxOptions.CheckedValue = "True";
      gridBaseStyle1.StyleInfo.CheckBoxOptions.UncheckedValue = "False";
      gridBaseStyle1.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Window);
      gridBaseStyle2.Name = "Header";
      gridBaseStyle2.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
      gridBaseStyle2.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
      gridBaseStyle2.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
      gridBaseStyle2.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
      gridBaseStyle2.StyleInfo.CellType = "Header";
      gridBaseStyle2.StyleInfo.Font.Bold = true;
      gridBaseStyle2.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Control);
      gridBaseStyle2.StyleInfo.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
      gridBaseStyle3.Name = "Row Header";
      gridBaseStyle3.StyleInfo.BaseStyle = "Header";
      gridBaseStyle3.StyleInfo.CellType = "RowHeaderCell";
      gridBaseStyle3.StyleInfo.Enabled = true;
      gridBaseStyle3.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
      gridBaseStyle3.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Control);
      gridBaseStyle4.Name = "Column Header";
      gridBaseStyle4.StyleInfo.BaseStyle = "Header";
      gridBaseStyle4.StyleInfo.CellType = "ColumnHeaderCell";
      gridBaseStyle4.StyleInfo.Enabled = false;
      gridBaseStyle4.StyleInfo.Font.Bold = false;
      gridBaseStyle4.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
      gridBaseStyle4.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Control);
      this.gdbgInstConfig.BaseStylesMap.AddRange(new Syncfusion.Windows.Forms.Grid.GridBaseStyle[] {
            gridBaseStyle1,
            gridBaseStyle2,
            gridBaseStyle3,
            gridBaseStyle4});
      this.gdbgInstConfig.DataMember = "";
      this.gdbgInstConfig.Dock = System.Windows.Forms.DockStyle.Fill;
      this.gdbgInstConfig.GridBoundColumns.AddRange(new Syncfusion.Windows.Forms.Grid.GridBoundColumn[] {
            this.gbColCommunication,
            this.gbColCommDetails,
            this.gbColGivenName,
            this.gbColF6Type,
            this.gbColER,
            this.gbColSources,
            this.gbColTransient,
            this.gbColTransientType,
            this.gbColEnable,
            this.gbColEnableBattery,
            this.gbColPlaybackMode,
            this.gbColPlaybackDetails,
            this.gbColStatus,
            this.gbColStatusBattery,
            this.gbColFwVersion,
            this.gbColCpuId,
            this.gbColChannelType,
            this.gbColRowNumber,
            this.gbColInstConfigId,
            this.gbColSvAmpInput});
      this.gdbgInstConfig.GridVisualStyles = Syncfusion.Windows.Forms.GridVisualStyles.Office2007Silver;
      this.gdbgInstConfig.ListBoxSelectionMode = System.Windows.Forms.SelectionMode.One;
      this.gdbgInstConfig.Location = new System.Drawing.Point(0, 0);
      this.gdbgInstConfig.Margin = new System.Windows.Forms.Padding(4);
      this.gdbgInstConfig.Name = "gdbgInstConfig";
      this.gdbgInstConfig.OptimizeInsertRemoveCells = true;
      this.gdbgInstConfig.ShowCurrentCellBorderBehavior = Syncfusion.Windows.Forms.Grid.GridShowCurrentCellBorder.GrayWhenLostFocus;
      this.gdbgInstConfig.Size = new System.Drawing.Size(1247, 426);
      this.gdbgInstConfig.SmartSizeBox = false;
      this.gdbgInstConfig.SortBehavior = Syncfusion.Windows.Forms.Grid.GridSortBehavior.DoubleClick;
      this.gdbgInstConfig.TabIndex = 2;
      this.gdbgInstConfig.UseListChangedEvent = true;
      this.gdbgInstConfig.UseRightToLeftCompatibleTextBox = true;
      this.gdbgInstConfig.RowsDeleting += new Syncfusion.Windows.Forms.Grid.GridRowRangeEventHandler(this.gdbgInstConfig_RowsDeleting);
      this.gdbgInstConfig.RowsDeleted += new Syncfusion.Windows.Forms.Grid.GridRowRangeEventHandler(this.gdbgInstConfig_RowsDeleted);
      this.gdbgInstConfig.RowEnter += new Syncfusion.Windows.Forms.Grid.GridRowEventHandler(this.gdbgInstConfig_RowEnter);
      this.gdbgInstConfig.PrepareViewStyleInfo += new Syncfusion.Windows.Forms.Grid.GridPrepareViewStyleInfoEventHandler(this.gdbgInstConfig_PrepareViewStyleInfo);
      this.gdbgInstConfig.CurrentCellActivated += new System.EventHandler(this.gdbgInstConfig_CurrentCellActivated);
      this.gdbgInstConfig.CurrentCellChanged += new System.EventHandler(this.gdbgInstConfig_CurrentCellChanged);
      this.gdbgInstConfig.CurrentCellCloseDropDown += new Syncfusion.Windows.Forms.PopupClosedEventHandler(this.gdbgInstConfig_CurrentCellCloseDropDown);
      this.gdbgInstConfig.CellClick += new Syncfusion.Windows.Forms.Grid.GridCellClickEventHandler(this.gdbgInstConfig_CellClick);
      // 
      // gbColCommunication
      // 
      this.gbColCommunication.HeaderText = "$Communications";
      this.gbColCommunication.Hidden = false;
      this.gbColCommunication.MappingName = "ChannelName";
      this.gbColCommunication.Position = 1;
      this.gbColCommunication.ReadOnly = true;
      this.gbColCommunication.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
      this.gbColCommunication.StyleInfo.CellValueType = typeof(string);
      this.gbColCommunication.Width = -1;
      // 
      // gbColCommDetails
      // 
      this.gbColCommDetails.Hidden = false;
      this.gbColCommDetails.Position = 2;
      this.gbColCommDetails.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
      this.gbColCommDetails.StyleInfo.CellType = "Image";
      this.gbColCommDetails.StyleInfo.ImageIndex = 0;
      this.gbColCommDetails.StyleInfo.ImageList = this.imageListGDBG;
      this.gbColCommDetails.Width = -1;
      // 
      // imageListGDBG
      // 
      this.imageListGDBG.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListGDBG.ImageStream")));
      this.imageListGDBG.TransparentColor = System.Drawing.Color.Transparent;
      this.imageListGDBG.Images.SetKeyName(0, "GridBtnEllipsis.bmp");
      // 
      // gbColGivenName
      // 
      this.gbColGivenName.HeaderText = "$Label";
      this.gbColGivenName.Hidden = false;
      this.gbColGivenName.MappingName = "GivenName";
      this.gbColGivenName.Position = 3;
      this.gbColGivenName.Width = -1;
      // 
      // gbColF6Type
      // 
      this.gbColF6Type.HeaderText = "$F6Type";
      this.gbColF6Type.Hidden = false;
      this.gbColF6Type.MappingName = "InstrumentType";
      this.gbColF6Type.Position = 4;
      this.gbColF6Type.StyleInfo.CellType = "ComboBox";
      this.gbColF6Type.StyleInfo.CellValueType = typeof(string);
      this.gbColF6Type.StyleInfo.DropDownStyle = Syncfusion.Windows.Forms.Grid.GridDropDownStyle.Exclusive;
      this.gbColF6Type.Width = -1;
      // 
      // gbColER
      // 
      this.gbColER.Hidden = false;
      this.gbColER.Position = 2;
      this.gbColER.Width = -1;
      // 
      // gbColSources
      // 
      this.gbColSources.HeaderText = "$Src Config";
      this.gbColSources.Hidden = false;
      this.gbColSources.MappingName = "Sources";
      this.gbColSources.Position = 6;
      this.gbColSources.StyleInfo.CellType = "ComboBox";
      this.gbColSources.StyleInfo.CellValueType = typeof(string);
      this.gbColSources.StyleInfo.DropDownStyle = Syncfusion.Windows.Forms.Grid.GridDropDownStyle.Exclusive;
      this.gbColSources.Width = -1;
      // 
      // gbColTransient
      // 
      this.gbColTransient.HeaderText = "$Transient";
      this.gbColTransient.Hidden = false;
      this.gbColTransient.MappingName = "Transient";
      this.gbColTransient.Position = 7;
      this.gbColTransient.StyleInfo.CellType = "ComboBox";
      this.gbColTransient.StyleInfo.CellValueType = typeof(bool);
      this.gbColTransient.StyleInfo.DropDownStyle = Syncfusion.Windows.Forms.Grid.GridDropDownStyle.Exclusive;
      this.gbColTransient.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
      this.gbColTransient.Width = -1;
      // 
      // gbColTransientType
      // 
      this.gbColTransientType.HeaderText = "$Transient Type";
      this.gbColTransientType.Hidden = false;
      this.gbColTransientType.MappingName = "TransientType";
      this.gbColTransientType.Position = 8;
      this.gbColTransientType.StyleInfo.CellType = "ComboBox";
      this.gbColTransientType.StyleInfo.DropDownStyle = Syncfusion.Windows.Forms.Grid.GridDropDownStyle.Exclusive;
      this.gbColTransientType.Width = -1;
      // 
      // gbColEnable
      // 
      this.gbColEnable.HeaderText = "$Select Source";
      this.gbColEnable.Hidden = false;
      this.gbColEnable.MappingName = "Enable";
      this.gbColEnable.Position = 9;
      this.gbColEnable.StyleInfo.CellType = "CheckBox";
      this.gbColEnable.StyleInfo.CellValueType = typeof(bool);
      this.gbColEnable.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
      this.gbColEnable.Width = -1;
      // 
      // gbColEnableBattery
      // 
      this.gbColEnableBattery.HeaderText = "$Select Battery";
      this.gbColEnableBattery.Hidden = false;
      this.gbColEnableBattery.MappingName = "EnableBattery";
      this.gbColEnableBattery.Position = 10;
      this.gbColEnableBattery.StyleInfo.CellType = "TextBox";
      this.gbColEnableBattery.StyleInfo.CellValueType = null;
      this.gbColEnableBattery.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
      this.gbColEnableBattery.Width = -1;
      // 
      // gbColPlaybackMode
      // 
      this.gbColPlaybackMode.HeaderText = "$SV Subscription";
      this.gbColPlaybackMode.Hidden = false;
      this.gbColPlaybackMode.MappingName = "PlaybackMode";
      this.gbColPlaybackMode.Position = 11;
      this.gbColPlaybackMode.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
      this.gbColPlaybackMode.StyleInfo.CellType = "CheckBox";
      this.gbColPlaybackMode.StyleInfo.CellValueType = typeof(bool);
      this.gbColPlaybackMode.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
      this.gbColPlaybackMode.Width = -1;
      // 
      // gbColPlaybackDetails
      // 
      this.gbColPlaybackDetails.HeaderText = "$SV Subscription Details";
      this.gbColPlaybackDetails.Hidden = false;
      this.gbColPlaybackDetails.Position = 2;
      this.gbColPlaybackDetails.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
      this.gbColPlaybackDetails.StyleInfo.CellAppearance = Syncfusion.Windows.Forms.Grid.GridCellAppearance.Flat;
      this.gbColPlaybackDetails.StyleInfo.CellType = "Image";
      this.gbColPlaybackDetails.StyleInfo.CellValueType = null;
      this.gbColPlaybackDetails.StyleInfo.ImageIndex = 0;
      this.gbColPlaybackDetails.StyleInfo.ImageList = this.imageListGDBG;
      this.gbColPlaybackDetails.StyleInfo.Text = "";
      this.gbColPlaybackDetails.Width = -1;
      // 
      // gbColStatus
      // 
      this.gbColStatus.HeaderText = "$Src Status";
      this.gbColStatus.Hidden = false;
      this.gbColStatus.MappingName = "Status";
      this.gbColStatus.Position = 13;
      this.gbColStatus.ReadOnly = true;
      this.gbColStatus.StyleInfo.CellType = "TextBox";
      this.gbColStatus.StyleInfo.CellValueType = typeof(string);
      this.gbColStatus.StyleInfo.Clickable = false;
      this.gbColStatus.StyleInfo.DropDownStyle = Syncfusion.Windows.Forms.Grid.GridDropDownStyle.Exclusive;
      this.gbColStatus.StyleInfo.Enabled = true;
      this.gbColStatus.StyleInfo.Format = "G";
      this.gbColStatus.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
      this.gbColStatus.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.InactiveBorder);
      this.gbColStatus.StyleInfo.ReadOnly = true;
      this.gbColStatus.StyleInfo.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.gbColStatus.StyleInfo.TextAlign = Syncfusion.Windows.Forms.Grid.GridTextAlign.Default;
      this.gbColStatus.Width = -1;
      // 
      // gbColStatusBattery
      // 
      this.gbColStatusBattery.HeaderText = "$Batt Status";
      this.gbColStatusBattery.Hidden = false;
      this.gbColStatusBattery.MappingName = "BatteryStatus";
      this.gbColStatusBattery.Position = 14;
      this.gbColStatusBattery.ReadOnly = true;
      this.gbColStatusBattery.StyleInfo.CellValueType = typeof(string);
      this.gbColStatusBattery.StyleInfo.Clickable = false;
      this.gbColStatusBattery.StyleInfo.DropDownStyle = Syncfusion.Windows.Forms.Grid.GridDropDownStyle.Exclusive;
      this.gbColStatusBattery.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
      this.gbColStatusBattery.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.InactiveBorder);
      this.gbColStatusBattery.Width = -1;
      // 
      // gbColFwVersion
      // 
      this.gbColFwVersion.HeaderText = "$FW Ver";
      this.gbColFwVersion.Hidden = false;
      this.gbColFwVersion.MappingName = "FwVersion";
      this.gbColFwVersion.Position = 15;
      this.gbColFwVersion.ReadOnly = true;
      this.gbColFwVersion.StyleInfo.CellType = "TextBox";
      this.gbColFwVersion.StyleInfo.CellValueType = typeof(string);
      this.gbColFwVersion.StyleInfo.Clickable = false;
      this.gbColFwVersion.StyleInfo.DropDownStyle = Syncfusion.Windows.Forms.Grid.GridDropDownStyle.Exclusive;
      this.gbColFwVersion.StyleInfo.Enabled = true;
      this.gbColFwVersion.StyleInfo.Format = "G";
      this.gbColFwVersion.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
      this.gbColFwVersion.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.InactiveBorder);
      this.gbColFwVersion.StyleInfo.ReadOnly = true;
      this.gbColFwVersion.StyleInfo.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.gbColFwVersion.StyleInfo.TextAlign = Syncfusion.Windows.Forms.Grid.GridTextAlign.Default;
      this.gbColFwVersion.Width = -1;
      // 
      // gbColCpuId
      // 
      this.gbColCpuId.HeaderText = "$CPU Id";
      this.gbColCpuId.Hidden = false;
      this.gbColCpuId.MappingName = "CpuId";
      this.gbColCpuId.Position = 16;
      this.gbColCpuId.ReadOnly = true;
      this.gbColCpuId.StyleInfo.CellType = "TextBox";
      this.gbColCpuId.StyleInfo.CellValueType = typeof(string);
      this.gbColCpuId.StyleInfo.Clickable = false;
      this.gbColCpuId.StyleInfo.DropDownStyle = Syncfusion.Windows.Forms.Grid.GridDropDownStyle.Exclusive;
      this.gbColCpuId.StyleInfo.Enabled = true;
      this.gbColCpuId.StyleInfo.Format = "G";
      this.gbColCpuId.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
      this.gbColCpuId.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.InactiveBorder);
      this.gbColCpuId.StyleInfo.ReadOnly = true;
      this.gbColCpuId.StyleInfo.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.gbColCpuId.StyleInfo.TextAlign = Syncfusion.Windows.Forms.Grid.GridTextAlign.Default;
      this.gbColCpuId.Width = -1;
      // 
      // gbColChannelType
      // 
      this.gbColChannelType.HeaderText = "$ChannelType";
      this.gbColChannelType.Hidden = false;
      this.gbColChannelType.MappingName = "ChannelType";
      this.gbColChannelType.Position = 17;
      this.gbColChannelType.ReadOnly = true;
      this.gbColChannelType.StyleInfo.CellValueType = typeof(string);
      this.gbColChannelType.StyleInfo.Clickable = false;
      this.gbColChannelType.Width = -1;
      // 
      // gbColRowNumber
      // 
      this.gbColRowNumber.HeaderText = "$Row Number";
      this.gbColRowNumber.Hidden = false;
      this.gbColRowNumber.MappingName = "RowNumber";
      this.gbColRowNumber.Position = 18;
      this.gbColRowNumber.ReadOnly = true;
      this.gbColRowNumber.StyleInfo.Clickable = false;
      this.gbColRowNumber.Width = -1;
      // 
      // gbColInstConfigId
      // 
      this.gbColInstConfigId.Hidden = false;
      this.gbColInstConfigId.MappingName = "InstConfigId";
      this.gbColInstConfigId.Position = 19;
      this.gbColInstConfigId.ReadOnly = true;
      this.gbColInstConfigId.StyleInfo.Clickable = false;
      this.gbColInstConfigId.Width = -1;
      // 
      // gbColSvAmpInput
      // 
      this.gbColSvAmpInput.Hidden = false;
      this.gbColSvAmpInput.Position = 2;
      this.gbColSvAmpInput.Width = -1;
      // 
      // gdbgConfigDetails
      // 
      this.gdbgConfigDetails.AllowDragSelectedCols = true;
      this.gdbgConfigDetails.AllowSelection = ((Syncfusion.Windows.Forms.Grid.GridSelectionFlags)(((((((Syncfusion.Windows.Forms.Grid.GridSelectionFlags.Row | Syncfusion.Windows.Forms.Grid.GridSelectionFlags.Column) 
            | Syncfusion.Windows.Forms.Grid.GridSelectionFlags.Table) 
            | Syncfusion.Windows.Forms.Grid.GridSelectionFlags.Cell) 
            | Syncfusion.Windows.Forms.Grid.GridSelectionFlags.Shift) 
            | Syncfusion.Windows.Forms.Grid.GridSelectionFlags.Keyboard) 
            | Syncfusion.Windows.Forms.Grid.GridSelectionFlags.AlphaBlend)));
      gridBaseStyle5.Name = "Standard";
      gridBaseStyle5.StyleInfo.CheckBoxOptions.CheckedValue = "True";
      gridBaseStyle5.StyleInfo.CheckBoxOptions.UncheckedValue = "False";
      gridBaseStyle5.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Window);
      gridBaseStyle6.Name = "Header";
      gridBaseStyle6.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
      gridBaseStyle6.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
      gridBaseStyle6.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
      gridBaseStyle6.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
      gridBaseStyle6.StyleInfo.CellType = "Header";
      gridBaseStyle6.StyleInfo.Font.Bold = true;
      gridBaseStyle6.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Control);
      gridBaseStyle6.StyleInfo.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
      gridBaseStyle7.Name = "Row Header";
      gridBaseStyle7.StyleInfo.BaseStyle = "Header";
      gridBaseStyle7.StyleInfo.CellType = "RowHeaderCell";
      gridBaseStyle7.StyleInfo.Enabled = true;
      gridBaseStyle7.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
      gridBaseStyle8.Name = "Column Header";
      gridBaseStyle8.StyleInfo.BaseStyle = "Header";
      gridBaseStyle8.StyleInfo.CellType = "ColumnHeaderCell";
      gridBaseStyle8.StyleInfo.Enabled = false;
      gridBaseStyle8.StyleInfo.Font.Bold = false;
      gridBaseStyle8.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
      this.gdbgConfigDetails.BaseStylesMap.AddRange(new Syncfusion.Windows.Forms.Grid.GridBaseStyle[] {
            gridBaseStyle5,
            gridBaseStyle6,
            gridBaseStyle7,
            gridBaseStyle8});
      this.gdbgConfigDetails.Dock = System.Windows.Forms.DockStyle.Fill;
      this.gdbgConfigDetails.EnableAddNew = false;
      this.gdbgConfigDetails.EnableRemove = false;
      this.gdbgConfigDetails.GridBoundColumns.AddRange(new Syncfusion.Windows.Forms.Grid.GridBoundColumn[] {
            this.gColSrcName,
            this.gColSrcRange,
            this.gColSVId,
            this.gColSVSrc,
            this.gColSrcOnOff,
            this.gColRowNumber,
            this.gColRangeSource,
            this.gColDetailId,
            this.gColStreamRowNumber});
      this.gdbgConfigDetails.GridVisualStyles = Syncfusion.Windows.Forms.GridVisualStyles.Office2007Silver;
      this.gdbgConfigDetails.ListBoxSelectionMode = System.Windows.Forms.SelectionMode.One;
      this.gdbgConfigDetails.Location = new System.Drawing.Point(0, 0);
      this.gdbgConfigDetails.Margin = new System.Windows.Forms.Padding(4);
      this.gdbgConfigDetails.Name = "gdbgConfigDetails";
      this.gdbgConfigDetails.OptimizeInsertRemoveCells = true;
      this.gdbgConfigDetails.ShowCurrentCellBorderBehavior = Syncfusion.Windows.Forms.Grid.GridShowCurrentCellBorder.GrayWhenLostFocus;
      this.gdbgConfigDetails.Size = new System.Drawing.Size(334, 401);
      this.gdbgConfigDetails.SmartSizeBox = false;
      this.gdbgConfigDetails.SortBehavior = Syncfusion.Windows.Forms.Grid.GridSortBehavior.DoubleClick;
      this.gdbgConfigDetails.TabIndex = 2;
      this.gdbgConfigDetails.Text = "gridDataBoundGrid1";
      this.gdbgConfigDetails.UseListChangedEvent = true;
      this.gdbgConfigDetails.UseRightToLeftCompatibleTextBox = true;
      this.gdbgConfigDetails.PrepareViewStyleInfo += new Syncfusion.Windows.Forms.Grid.GridPrepareViewStyleInfoEventHandler(this.gdbgConfigDetails_PrepareViewStyleInfo);
      this.gdbgConfigDetails.CurrentCellChanged += new System.EventHandler(this.gdbgConfigDetails_CurrentCellChanged);
      // 
      // gColSrcName
      // 
      this.gColSrcName.HeaderText = "Src";
      this.gColSrcName.Hidden = false;
      this.gColSrcName.MappingName = "SourceName";
      this.gColSrcName.Position = 1;
      this.gColSrcName.ReadOnly = true;
      this.gColSrcName.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Control);
      this.gColSrcName.StyleInfo.ReadOnly = true;
      this.gColSrcName.Width = -1;
      // 
      // gColSrcRange
      // 
      this.gColSrcRange.HeaderText = "Ranges";
      this.gColSrcRange.Hidden = false;
      this.gColSrcRange.MappingName = "SrcRange";
      this.gColSrcRange.Position = 2;
      this.gColSrcRange.StyleInfo.CellType = "TextBox";
      this.gColSrcRange.StyleInfo.CellValueType = typeof(string);
      this.gColSrcRange.StyleInfo.DropDownStyle = Syncfusion.Windows.Forms.Grid.GridDropDownStyle.Exclusive;
      this.gColSrcRange.Width = -1;
      // 
      // gColSVId
      // 
      this.gColSVId.HeaderText = "SV ID";
      this.gColSVId.Hidden = false;
      this.gColSVId.MappingName = "SVId";
      this.gColSVId.Position = 3;
      this.gColSVId.StyleInfo.CellType = "ComboBox";
      this.gColSVId.StyleInfo.DropDownStyle = Syncfusion.Windows.Forms.Grid.GridDropDownStyle.Exclusive;
      this.gColSVId.Width = -1;
      // 
      // gColSVSrc
      // 
      this.gColSVSrc.HeaderText = "SV Src";
      this.gColSVSrc.Hidden = false;
      this.gColSVSrc.MappingName = "SVSrc";
      this.gColSVSrc.Position = 4;
      this.gColSVSrc.StyleInfo.CellType = "ComboBox";
      this.gColSVSrc.StyleInfo.DropDownStyle = Syncfusion.Windows.Forms.Grid.GridDropDownStyle.Exclusive;
      this.gColSVSrc.Width = -1;
      // 
      // gColSrcOnOff
      // 
      this.gColSrcOnOff.HeaderText = "Enable";
      this.gColSrcOnOff.Hidden = false;
      this.gColSrcOnOff.MappingName = "SrcOnOff";
      this.gColSrcOnOff.Position = 5;
      this.gColSrcOnOff.StyleInfo.CellType = "TextBox";
      this.gColSrcOnOff.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
      this.gColSrcOnOff.Width = -1;
      // 
      // gColRowNumber
      // 
      this.gColRowNumber.HeaderText = "Row Number";
      this.gColRowNumber.Hidden = false;
      this.gColRowNumber.MappingName = "RowNumber";
      this.gColRowNumber.Position = 6;
      this.gColRowNumber.ReadOnly = true;
      this.gColRowNumber.Width = -1;
      // 
      // gColRangeSource
      // 
      this.gColRangeSource.HeaderText = "RangeSource";
      this.gColRangeSource.Hidden = false;
      this.gColRangeSource.MappingName = "RangeSource";
      this.gColRangeSource.Position = 7;
      this.gColRangeSource.ReadOnly = true;
      this.gColRangeSource.Width = -1;
      // 
      // gColDetailId
      // 
      this.gColDetailId.HeaderText = "Detail Id";
      this.gColDetailId.Hidden = false;
      this.gColDetailId.MappingName = "InstConfigDetailId";
      this.gColDetailId.Position = 8;
      this.gColDetailId.Width = -1;
      // 
      // gColStreamRowNumber
      // 
      this.gColStreamRowNumber.HeaderText = "StreamNum";
      this.gColStreamRowNumber.Hidden = false;
      this.gColStreamRowNumber.MappingName = "StreamRowNumberStr";
      this.gColStreamRowNumber.Position = 9;
      this.gColStreamRowNumber.Width = -1;
      // 
      // richTextBoxCtrl
      // 
      this.richTextBoxCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.richTextBoxCtrl.Location = new System.Drawing.Point(0, 0);
      this.richTextBoxCtrl.Margin = new System.Windows.Forms.Padding(4);
      this.richTextBoxCtrl.Name = "richTextBoxCtrl";
      this.richTextBoxCtrl.ReadOnly = true;
      this.richTextBoxCtrl.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedVertical;
      this.richTextBoxCtrl.Size = new System.Drawing.Size(1591, 261);
      this.richTextBoxCtrl.TabIndex = 5;
      this.richTextBoxCtrl.Text = "";
      this.richTextBoxCtrl.TextChanged += new System.EventHandler(this.richTextBoxCtrl_TextChanged);
      // 
      // lblMessages
      // 
      this.lblMessages.AutoSize = true;
      this.lblMessages.Location = new System.Drawing.Point(4, 0);
      this.lblMessages.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.lblMessages.Name = "lblMessages";
      this.lblMessages.Size = new System.Drawing.Size(74, 16);
      this.lblMessages.TabIndex = 6;
      this.lblMessages.Text = "Messages:";
      // 
      // btnConfigure
      // 
      this.btnConfigure.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnConfigure.Location = new System.Drawing.Point(15, 1);
      this.btnConfigure.Margin = new System.Windows.Forms.Padding(4);
      this.btnConfigure.Name = "btnConfigure";
      this.btnConfigure.Size = new System.Drawing.Size(388, 28);
      this.btnConfigure.TabIndex = 7;
      this.btnConfigure.Text = "CONFIGURE AND ENABLE ALL INSTRUMENTS";
      this.btnConfigure.UseVisualStyleBackColor = true;
      this.btnConfigure.Click += new System.EventHandler(this.btnConfigure_Click);
      // 
      // lblStatusMessage
      // 
      this.lblStatusMessage.AutoSize = true;
      this.lblStatusMessage.Location = new System.Drawing.Point(107, 9);
      this.lblStatusMessage.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.lblStatusMessage.Name = "lblStatusMessage";
      this.lblStatusMessage.Size = new System.Drawing.Size(0, 16);
      this.lblStatusMessage.TabIndex = 8;
      // 
      // btnDeactivateAllInstruments
      // 
      this.btnDeactivateAllInstruments.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnDeactivateAllInstruments.Location = new System.Drawing.Point(405, 1);
      this.btnDeactivateAllInstruments.Margin = new System.Windows.Forms.Padding(4);
      this.btnDeactivateAllInstruments.Name = "btnDeactivateAllInstruments";
      this.btnDeactivateAllInstruments.Size = new System.Drawing.Size(269, 28);
      this.btnDeactivateAllInstruments.TabIndex = 9;
      this.btnDeactivateAllInstruments.Text = "DISABLE ALL INSTRUMENTS";
      this.btnDeactivateAllInstruments.UseVisualStyleBackColor = true;
      this.btnDeactivateAllInstruments.Click += new System.EventHandler(this.btnDeactivateAllInstruments_Click);
      // 
      // instrumentCheckTimer
      // 
      this.instrumentCheckTimer.Interval = 1500;
      this.instrumentCheckTimer.Tick += new System.EventHandler(this.instrumentCheckTimer_Tick);
      // 
      // toolTipMain
      // 
      this.toolTipMain.AutoPopDelay = 15000;
      this.toolTipMain.InitialDelay = 500;
      this.toolTipMain.ReshowDelay = 100;
      // 
      // toolStripMain
      // 
      this.toolStripMain.ImageScalingSize = new System.Drawing.Size(20, 20);
      this.toolStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonOpen,
            this.toolStripButtonSaveAs,
            this.toolStripButtonHelp});
      this.toolStripMain.Location = new System.Drawing.Point(0, 24);
      this.toolStripMain.Name = "toolStripMain";
      this.toolStripMain.Size = new System.Drawing.Size(1593, 27);
      this.toolStripMain.TabIndex = 10;
      // 
      // toolStripButtonOpen
      // 
      this.toolStripButtonOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolStripButtonOpen.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonOpen.Image")));
      this.toolStripButtonOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolStripButtonOpen.Name = "toolStripButtonOpen";
      this.toolStripButtonOpen.Size = new System.Drawing.Size(24, 24);
      this.toolStripButtonOpen.ToolTipText = "Open a Saved Session";
      this.toolStripButtonOpen.Click += new System.EventHandler(this.toolStripButtonOpen_Click);
      // 
      // toolStripButtonSaveAs
      // 
      this.toolStripButtonSaveAs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolStripButtonSaveAs.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSaveAs.Image")));
      this.toolStripButtonSaveAs.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolStripButtonSaveAs.Name = "toolStripButtonSaveAs";
      this.toolStripButtonSaveAs.Size = new System.Drawing.Size(24, 24);
      this.toolStripButtonSaveAs.ToolTipText = "Save Current Session";
      this.toolStripButtonSaveAs.Click += new System.EventHandler(this.toolStripButtonSaveAs_Click);
      // 
      // toolStripButtonHelp
      // 
      this.toolStripButtonHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolStripButtonHelp.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonHelp.Image")));
      this.toolStripButtonHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolStripButtonHelp.Name = "toolStripButtonHelp";
      this.toolStripButtonHelp.Size = new System.Drawing.Size(24, 24);
      this.toolStripButtonHelp.ToolTipText = "Help";
      this.toolStripButtonHelp.Click += new System.EventHandler(this.toolStripButtonHelp_Click);
      // 
      // splitContainerMain
      // 
      this.splitContainerMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.splitContainerMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.splitContainerMain.Location = new System.Drawing.Point(0, 51);
      this.splitContainerMain.Margin = new System.Windows.Forms.Padding(4);
      this.splitContainerMain.Name = "splitContainerMain";
      this.splitContainerMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
      // 
      // splitContainerMain.Panel1
      // 
      this.splitContainerMain.Panel1.Controls.Add(this.splitContainerTop);
      // 
      // splitContainerMain.Panel2
      // 
      this.splitContainerMain.Panel2.Controls.Add(this.splitContainerBottom);
      this.splitContainerMain.Size = new System.Drawing.Size(1593, 815);
      this.splitContainerMain.SplitterDistance = 511;
      this.splitContainerMain.SplitterWidth = 5;
      this.splitContainerMain.TabIndex = 11;
      // 
      // splitContainerTop
      // 
      this.splitContainerTop.Dock = System.Windows.Forms.DockStyle.Fill;
      this.splitContainerTop.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
      this.splitContainerTop.IsSplitterFixed = true;
      this.splitContainerTop.Location = new System.Drawing.Point(0, 0);
      this.splitContainerTop.Margin = new System.Windows.Forms.Padding(4);
      this.splitContainerTop.Name = "splitContainerTop";
      this.splitContainerTop.Orientation = System.Windows.Forms.Orientation.Horizontal;
      // 
      // splitContainerTop.Panel1
      // 
      this.splitContainerTop.Panel1.Controls.Add(this.splitContainerInstAllBG);
      // 
      // splitContainerTop.Panel2
      // 
      this.splitContainerTop.Panel2.Controls.Add(this.btnAllBatteriesOff);
      this.splitContainerTop.Panel2.Controls.Add(this.btnConfigureBatteries);
      this.splitContainerTop.Panel2.Controls.Add(this.btnConfigure);
      this.splitContainerTop.Panel2.Controls.Add(this.btnDeactivateAllInstruments);
      this.splitContainerTop.Size = new System.Drawing.Size(1591, 509);
      this.splitContainerTop.SplitterDistance = 483;
      this.splitContainerTop.SplitterWidth = 1;
      this.splitContainerTop.TabIndex = 0;
      // 
      // splitContainerInstAllBG
      // 
      this.splitContainerInstAllBG.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.splitContainerInstAllBG.Dock = System.Windows.Forms.DockStyle.Fill;
      this.splitContainerInstAllBG.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
      this.splitContainerInstAllBG.Location = new System.Drawing.Point(0, 0);
      this.splitContainerInstAllBG.Margin = new System.Windows.Forms.Padding(4);
      this.splitContainerInstAllBG.Name = "splitContainerInstAllBG";
      // 
      // splitContainerInstAllBG.Panel1
      // 
      this.splitContainerInstAllBG.Panel1.Controls.Add(this.splitContainerInstNButton);
      // 
      // splitContainerInstAllBG.Panel2
      // 
      this.splitContainerInstAllBG.Panel2.Controls.Add(this.splitContainerSrcNBattery);
      this.splitContainerInstAllBG.Size = new System.Drawing.Size(1591, 483);
      this.splitContainerInstAllBG.SplitterDistance = 1249;
      this.splitContainerInstAllBG.SplitterWidth = 3;
      this.splitContainerInstAllBG.TabIndex = 0;
      // 
      // splitContainerInstNButton
      // 
      this.splitContainerInstNButton.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.splitContainerInstNButton.Dock = System.Windows.Forms.DockStyle.Fill;
      this.splitContainerInstNButton.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
      this.splitContainerInstNButton.Location = new System.Drawing.Point(0, 0);
      this.splitContainerInstNButton.Margin = new System.Windows.Forms.Padding(4);
      this.splitContainerInstNButton.Name = "splitContainerInstNButton";
      this.splitContainerInstNButton.Orientation = System.Windows.Forms.Orientation.Horizontal;
      // 
      // splitContainerInstNButton.Panel1
      // 
      this.splitContainerInstNButton.Panel1.Controls.Add(this.splitContainerInstList);
      // 
      // splitContainerInstNButton.Panel2
      // 
      this.splitContainerInstNButton.Panel2.Controls.Add(this.btnPlaybackConfig);
      this.splitContainerInstNButton.Panel2.Controls.Add(this.btnDisableBatteries);
      this.splitContainerInstNButton.Panel2.Controls.Add(this.btnSelectBatteries);
      this.splitContainerInstNButton.Panel2.Controls.Add(this.btnDisableSources);
      this.splitContainerInstNButton.Panel2.Controls.Add(this.btnEnableSources);
      this.splitContainerInstNButton.Panel2.Controls.Add(this.btnDiscovery);
      this.splitContainerInstNButton.Panel2.Controls.Add(this.btnFillInstrumentIdentifiers);
      this.splitContainerInstNButton.Size = new System.Drawing.Size(1249, 483);
      this.splitContainerInstNButton.SplitterDistance = 457;
      this.splitContainerInstNButton.SplitterWidth = 1;
      this.splitContainerInstNButton.TabIndex = 1;
      // 
      // splitContainerInstList
      // 
      this.splitContainerInstList.Dock = System.Windows.Forms.DockStyle.Fill;
      this.splitContainerInstList.IsSplitterFixed = true;
      this.splitContainerInstList.Location = new System.Drawing.Point(0, 0);
      this.splitContainerInstList.Margin = new System.Windows.Forms.Padding(4);
      this.splitContainerInstList.Name = "splitContainerInstList";
      this.splitContainerInstList.Orientation = System.Windows.Forms.Orientation.Horizontal;
      // 
      // splitContainerInstList.Panel1
      // 
      this.splitContainerInstList.Panel1.Controls.Add(this.chkHideInstDetails);
      this.splitContainerInstList.Panel1.Controls.Add(this.labelInstruments);
      // 
      // splitContainerInstList.Panel2
      // 
      this.splitContainerInstList.Panel2.Controls.Add(this.gdbgInstConfig);
      this.splitContainerInstList.Size = new System.Drawing.Size(1247, 455);
      this.splitContainerInstList.SplitterDistance = 28;
      this.splitContainerInstList.SplitterWidth = 1;
      this.splitContainerInstList.TabIndex = 0;
      // 
      // chkHideInstDetails
      // 
      this.chkHideInstDetails.AutoSize = true;
      this.chkHideInstDetails.Location = new System.Drawing.Point(225, 6);
      this.chkHideInstDetails.Margin = new System.Windows.Forms.Padding(4);
      this.chkHideInstDetails.Name = "chkHideInstDetails";
      this.chkHideInstDetails.Size = new System.Drawing.Size(170, 20);
      this.chkHideInstDetails.TabIndex = 1;
      this.chkHideInstDetails.Text = "$Hide Instrument Details";
      this.chkHideInstDetails.UseVisualStyleBackColor = true;
      this.chkHideInstDetails.CheckedChanged += new System.EventHandler(this.chkHideInstDetails_CheckedChanged);
      // 
      // labelInstruments
      // 
      this.labelInstruments.AutoSize = true;
      this.labelInstruments.Dock = System.Windows.Forms.DockStyle.Top;
      this.labelInstruments.Location = new System.Drawing.Point(0, 0);
      this.labelInstruments.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.labelInstruments.Name = "labelInstruments";
      this.labelInstruments.Size = new System.Drawing.Size(84, 16);
      this.labelInstruments.TabIndex = 0;
      this.labelInstruments.Text = "$Instruments:";
      // 
      // btnPlaybackConfig
      // 
      this.btnPlaybackConfig.Location = new System.Drawing.Point(13, 5);
      this.btnPlaybackConfig.Margin = new System.Windows.Forms.Padding(4);
      this.btnPlaybackConfig.Name = "btnPlaybackConfig";
      this.btnPlaybackConfig.Size = new System.Drawing.Size(130, 46);
      this.btnPlaybackConfig.TabIndex = 6;
      this.btnPlaybackConfig.Text = "SV Subscription Configuration";
      this.btnPlaybackConfig.UseVisualStyleBackColor = true;
      this.btnPlaybackConfig.Click += new System.EventHandler(this.btnPlaybackConfig_Click);
      // 
      // btnDisableBatteries
      // 
      this.btnDisableBatteries.Location = new System.Drawing.Point(1073, 6);
      this.btnDisableBatteries.Margin = new System.Windows.Forms.Padding(4);
      this.btnDisableBatteries.Name = "btnDisableBatteries";
      this.btnDisableBatteries.Size = new System.Drawing.Size(107, 44);
      this.btnDisableBatteries.TabIndex = 5;
      this.btnDisableBatteries.Text = "Deselect All Batteries";
      this.btnDisableBatteries.UseVisualStyleBackColor = true;
      this.btnDisableBatteries.Click += new System.EventHandler(this.btnDisableBatteries_Click);
      // 
      // btnSelectBatteries
      // 
      this.btnSelectBatteries.Location = new System.Drawing.Point(959, 6);
      this.btnSelectBatteries.Margin = new System.Windows.Forms.Padding(4);
      this.btnSelectBatteries.Name = "btnSelectBatteries";
      this.btnSelectBatteries.Size = new System.Drawing.Size(107, 44);
      this.btnSelectBatteries.TabIndex = 4;
      this.btnSelectBatteries.Text = "Select All Batteries";
      this.btnSelectBatteries.UseVisualStyleBackColor = true;
      this.btnSelectBatteries.Click += new System.EventHandler(this.btnEnableBatteries_Click);
      // 
      // btnDisableSources
      // 
      this.btnDisableSources.Location = new System.Drawing.Point(291, 6);
      this.btnDisableSources.Margin = new System.Windows.Forms.Padding(4);
      this.btnDisableSources.Name = "btnDisableSources";
      this.btnDisableSources.Size = new System.Drawing.Size(107, 44);
      this.btnDisableSources.TabIndex = 3;
      this.btnDisableSources.Text = "Deselect All Sources";
      this.btnDisableSources.UseVisualStyleBackColor = true;
      this.btnDisableSources.Click += new System.EventHandler(this.btnDisableSources_Click);
      // 
      // btnEnableSources
      // 
      this.btnEnableSources.Location = new System.Drawing.Point(176, 6);
      this.btnEnableSources.Margin = new System.Windows.Forms.Padding(4);
      this.btnEnableSources.Name = "btnEnableSources";
      this.btnEnableSources.Size = new System.Drawing.Size(107, 44);
      this.btnEnableSources.TabIndex = 2;
      this.btnEnableSources.Text = "Select All Sources";
      this.btnEnableSources.UseVisualStyleBackColor = true;
      this.btnEnableSources.Click += new System.EventHandler(this.btnEnableSources_Click);
      // 
      // btnDiscovery
      // 
      this.btnDiscovery.Location = new System.Drawing.Point(589, 6);
      this.btnDiscovery.Margin = new System.Windows.Forms.Padding(4);
      this.btnDiscovery.Name = "btnDiscovery";
      this.btnDiscovery.Size = new System.Drawing.Size(107, 44);
      this.btnDiscovery.TabIndex = 1;
      this.btnDiscovery.Text = "Discover Instruments";
      this.btnDiscovery.UseVisualStyleBackColor = true;
      this.btnDiscovery.Click += new System.EventHandler(this.btnDiscovery_Click);
      // 
      // btnFillInstrumentIdentifiers
      // 
      this.btnFillInstrumentIdentifiers.Location = new System.Drawing.Point(704, 6);
      this.btnFillInstrumentIdentifiers.Margin = new System.Windows.Forms.Padding(4);
      this.btnFillInstrumentIdentifiers.Name = "btnFillInstrumentIdentifiers";
      this.btnFillInstrumentIdentifiers.Size = new System.Drawing.Size(107, 44);
      this.btnFillInstrumentIdentifiers.TabIndex = 0;
      this.btnFillInstrumentIdentifiers.Text = "Verify Instruments";
      this.btnFillInstrumentIdentifiers.UseVisualStyleBackColor = true;
      this.btnFillInstrumentIdentifiers.Click += new System.EventHandler(this.btnFillInstrumentIdentifiers_Click);
      // 
      // splitContainerSrcNBattery
      // 
      this.splitContainerSrcNBattery.Dock = System.Windows.Forms.DockStyle.Fill;
      this.splitContainerSrcNBattery.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
      this.splitContainerSrcNBattery.Location = new System.Drawing.Point(0, 0);
      this.splitContainerSrcNBattery.Margin = new System.Windows.Forms.Padding(4);
      this.splitContainerSrcNBattery.Name = "splitContainerSrcNBattery";
      this.splitContainerSrcNBattery.Orientation = System.Windows.Forms.Orientation.Horizontal;
      // 
      // splitContainerSrcNBattery.Panel1
      // 
      this.splitContainerSrcNBattery.Panel1.Controls.Add(this.tabSrcDetails);
      // 
      // splitContainerSrcNBattery.Panel2
      // 
      this.splitContainerSrcNBattery.Panel2.Controls.Add(this.grpBoxBattery);
      this.splitContainerSrcNBattery.Size = new System.Drawing.Size(337, 481);
      this.splitContainerSrcNBattery.SplitterDistance = 428;
      this.splitContainerSrcNBattery.SplitterWidth = 1;
      this.splitContainerSrcNBattery.TabIndex = 0;
      // 
      // tabSrcDetails
      // 
      this.tabSrcDetails.ActiveTabFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
      this.tabSrcDetails.BeforeTouchSize = new System.Drawing.Size(337, 428);
      this.tabSrcDetails.Controls.Add(this.tabPageSrcDetail);
      this.tabSrcDetails.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tabSrcDetails.Location = new System.Drawing.Point(0, 0);
      this.tabSrcDetails.Margin = new System.Windows.Forms.Padding(4);
      this.tabSrcDetails.Name = "tabSrcDetails";
      this.tabSrcDetails.Size = new System.Drawing.Size(337, 428);
      this.tabSrcDetails.TabGap = 10;
      this.tabSrcDetails.TabIndex = 0;
      this.tabSrcDetails.TabPanelBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(216)))), ((int)(((byte)(237)))));
      this.tabSrcDetails.TabStyle = typeof(Syncfusion.Windows.Forms.Tools.TabRendererOffice2007);
      this.tabSrcDetails.ThemeName = "TabRendererOffice2007";
      // 
      // tabPageSrcDetail
      // 
      this.tabPageSrcDetail.Controls.Add(this.gdbgConfigDetails);
      this.tabPageSrcDetail.Image = null;
      this.tabPageSrcDetail.ImageSize = new System.Drawing.Size(16, 16);
      this.tabPageSrcDetail.Location = new System.Drawing.Point(1, 25);
      this.tabPageSrcDetail.Margin = new System.Windows.Forms.Padding(4);
      this.tabPageSrcDetail.Name = "tabPageSrcDetail";
      this.tabPageSrcDetail.ShowCloseButton = true;
      this.tabPageSrcDetail.Size = new System.Drawing.Size(334, 401);
      this.tabPageSrcDetail.TabIndex = 1;
      this.tabPageSrcDetail.Text = "$Source Details";
      this.tabPageSrcDetail.ThemesEnabled = false;
      // 
      // grpBoxBattery
      // 
      this.grpBoxBattery.Controls.Add(this.textBoxBatteryVariable);
      this.grpBoxBattery.Controls.Add(this.comboBoxBatteryPreSet);
      this.grpBoxBattery.Controls.Add(this.radioButtonBatteryVariable);
      this.grpBoxBattery.Controls.Add(this.radioButtonBatteryPreSet);
      this.grpBoxBattery.Dock = System.Windows.Forms.DockStyle.Fill;
      this.grpBoxBattery.Location = new System.Drawing.Point(0, 0);
      this.grpBoxBattery.Margin = new System.Windows.Forms.Padding(4);
      this.grpBoxBattery.Name = "grpBoxBattery";
      this.grpBoxBattery.Padding = new System.Windows.Forms.Padding(4);
      this.grpBoxBattery.Size = new System.Drawing.Size(337, 52);
      this.grpBoxBattery.TabIndex = 0;
      this.grpBoxBattery.TabStop = false;
      this.grpBoxBattery.Text = "Battery";
      // 
      // textBoxBatteryVariable
      // 
      this.textBoxBatteryVariable.Location = new System.Drawing.Point(108, 65);
      this.textBoxBatteryVariable.Margin = new System.Windows.Forms.Padding(4);
      this.textBoxBatteryVariable.Name = "textBoxBatteryVariable";
      this.textBoxBatteryVariable.Size = new System.Drawing.Size(100, 22);
      this.textBoxBatteryVariable.TabIndex = 7;
      this.textBoxBatteryVariable.Text = "0";
      this.textBoxBatteryVariable.Click += new System.EventHandler(this.textBoxBatteryVariable_Click);
      this.textBoxBatteryVariable.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxBatteryVariable_Validating);
      // 
      // comboBoxBatteryPreSet
      // 
      this.comboBoxBatteryPreSet.FormattingEnabled = true;
      this.comboBoxBatteryPreSet.Location = new System.Drawing.Point(108, 23);
      this.comboBoxBatteryPreSet.Margin = new System.Windows.Forms.Padding(4);
      this.comboBoxBatteryPreSet.Name = "comboBoxBatteryPreSet";
      this.comboBoxBatteryPreSet.Size = new System.Drawing.Size(100, 24);
      this.comboBoxBatteryPreSet.TabIndex = 6;
      this.comboBoxBatteryPreSet.SelectedIndexChanged += new System.EventHandler(this.comboBoxBatteryPreSet_SelectedIndexChanged);
      this.comboBoxBatteryPreSet.SelectionChangeCommitted += new System.EventHandler(this.comboBoxBatteryPreSet_SelectionChangeCommitted);
      this.comboBoxBatteryPreSet.Click += new System.EventHandler(this.comboBoxBatteryPreSet_Click);
      // 
      // radioButtonBatteryVariable
      // 
      this.radioButtonBatteryVariable.AutoSize = true;
      this.radioButtonBatteryVariable.Location = new System.Drawing.Point(9, 66);
      this.radioButtonBatteryVariable.Margin = new System.Windows.Forms.Padding(4);
      this.radioButtonBatteryVariable.Name = "radioButtonBatteryVariable";
      this.radioButtonBatteryVariable.Size = new System.Drawing.Size(76, 20);
      this.radioButtonBatteryVariable.TabIndex = 5;
      this.radioButtonBatteryVariable.TabStop = true;
      this.radioButtonBatteryVariable.Text = "Variable";
      this.radioButtonBatteryVariable.UseVisualStyleBackColor = true;
      this.radioButtonBatteryVariable.Click += new System.EventHandler(this.radioButtonBatteryVariable_Click);
      // 
      // radioButtonBatteryPreSet
      // 
      this.radioButtonBatteryPreSet.AutoSize = true;
      this.radioButtonBatteryPreSet.Location = new System.Drawing.Point(9, 28);
      this.radioButtonBatteryPreSet.Margin = new System.Windows.Forms.Padding(4);
      this.radioButtonBatteryPreSet.Name = "radioButtonBatteryPreSet";
      this.radioButtonBatteryPreSet.Size = new System.Drawing.Size(69, 20);
      this.radioButtonBatteryPreSet.TabIndex = 4;
      this.radioButtonBatteryPreSet.TabStop = true;
      this.radioButtonBatteryPreSet.Text = "Pre Set";
      this.radioButtonBatteryPreSet.UseVisualStyleBackColor = true;
      this.radioButtonBatteryPreSet.Click += new System.EventHandler(this.radioButtonBatteryPreSet_Click);
      // 
      // btnAllBatteriesOff
      // 
      this.btnAllBatteriesOff.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnAllBatteriesOff.Location = new System.Drawing.Point(1124, 1);
      this.btnAllBatteriesOff.Margin = new System.Windows.Forms.Padding(4);
      this.btnAllBatteriesOff.Name = "btnAllBatteriesOff";
      this.btnAllBatteriesOff.Size = new System.Drawing.Size(241, 28);
      this.btnAllBatteriesOff.TabIndex = 11;
      this.btnAllBatteriesOff.Text = "DISABLE ALL BATTERIES";
      this.btnAllBatteriesOff.UseVisualStyleBackColor = true;
      this.btnAllBatteriesOff.Click += new System.EventHandler(this.btnAllBattriesOff_Click);
      // 
      // btnConfigureBatteries
      // 
      this.btnConfigureBatteries.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnConfigureBatteries.Location = new System.Drawing.Point(755, 1);
      this.btnConfigureBatteries.Margin = new System.Windows.Forms.Padding(4);
      this.btnConfigureBatteries.Name = "btnConfigureBatteries";
      this.btnConfigureBatteries.Size = new System.Drawing.Size(361, 28);
      this.btnConfigureBatteries.TabIndex = 10;
      this.btnConfigureBatteries.Text = "CONFIGURE AND ENABLE ALL BATTERIES";
      this.btnConfigureBatteries.UseVisualStyleBackColor = true;
      this.btnConfigureBatteries.Click += new System.EventHandler(this.btnConfigureBatteries_Click);
      // 
      // splitContainerBottom
      // 
      this.splitContainerBottom.Dock = System.Windows.Forms.DockStyle.Fill;
      this.splitContainerBottom.IsSplitterFixed = true;
      this.splitContainerBottom.Location = new System.Drawing.Point(0, 0);
      this.splitContainerBottom.Margin = new System.Windows.Forms.Padding(4);
      this.splitContainerBottom.Name = "splitContainerBottom";
      this.splitContainerBottom.Orientation = System.Windows.Forms.Orientation.Horizontal;
      // 
      // splitContainerBottom.Panel1
      // 
      this.splitContainerBottom.Panel1.Controls.Add(this.btnSaveLog);
      this.splitContainerBottom.Panel1.Controls.Add(this.btnClearLog);
      this.splitContainerBottom.Panel1.Controls.Add(this.lblMessages);
      this.splitContainerBottom.Panel1.Controls.Add(this.lblStatusMessage);
      // 
      // splitContainerBottom.Panel2
      // 
      this.splitContainerBottom.Panel2.Controls.Add(this.richTextBoxCtrl);
      this.splitContainerBottom.Size = new System.Drawing.Size(1591, 297);
      this.splitContainerBottom.SplitterDistance = 31;
      this.splitContainerBottom.SplitterWidth = 5;
      this.splitContainerBottom.TabIndex = 0;
      // 
      // btnSaveLog
      // 
      this.btnSaveLog.Location = new System.Drawing.Point(1311, 4);
      this.btnSaveLog.Margin = new System.Windows.Forms.Padding(4);
      this.btnSaveLog.Name = "btnSaveLog";
      this.btnSaveLog.Size = new System.Drawing.Size(129, 28);
      this.btnSaveLog.TabIndex = 10;
      this.btnSaveLog.Text = "Save Messages";
      this.btnSaveLog.UseVisualStyleBackColor = true;
      this.btnSaveLog.Click += new System.EventHandler(this.btnSaveLog_Click);
      // 
      // btnClearLog
      // 
      this.btnClearLog.Location = new System.Drawing.Point(1111, 2);
      this.btnClearLog.Margin = new System.Windows.Forms.Padding(4);
      this.btnClearLog.Name = "btnClearLog";
      this.btnClearLog.Size = new System.Drawing.Size(129, 28);
      this.btnClearLog.TabIndex = 9;
      this.btnClearLog.Text = "Clear Messages";
      this.btnClearLog.UseVisualStyleBackColor = true;
      this.btnClearLog.Click += new System.EventHandler(this.btnClearLog_Click);
      // 
      // bWInstrument
      // 
      this.bWInstrument.WorkerReportsProgress = true;
      this.bWInstrument.WorkerSupportsCancellation = true;
      this.bWInstrument.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bWInstrument_DoWork);
      this.bWInstrument.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bWInstrument_ProgressChanged);
      this.bWInstrument.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bWInstrument_RunWorkerCompleted);
      // 
      // bwErrors
      // 
      this.bwErrors.WorkerReportsProgress = true;
      this.bwErrors.WorkerSupportsCancellation = true;
      this.bwErrors.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwErrors_DoWork);
      this.bwErrors.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwErrors_ProgressChanged);
      this.bwErrors.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwErrors_RunWorkerCompleted);
      // 
      // errorProvider1
      // 
      this.errorProvider1.ContainerControl = this;
      // 
      // MainForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(1593, 866);
      this.Controls.Add(this.splitContainerMain);
      this.Controls.Add(this.toolStripMain);
      this.Controls.Add(this.mnuStripMain);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MainMenuStrip = this.mnuStripMain;
      this.Margin = new System.Windows.Forms.Padding(4);
      this.Name = "MainForm";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "$F6 Multiple Amplifier Configurator";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
      this.Load += new System.EventHandler(this.MainForm_Load);
      this.mnuStripMain.ResumeLayout(false);
      this.mnuStripMain.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.gdbgInstConfig)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gdbgConfigDetails)).EndInit();
      this.toolStripMain.ResumeLayout(false);
      this.toolStripMain.PerformLayout();
      this.splitContainerMain.Panel1.ResumeLayout(false);
      this.splitContainerMain.Panel2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).EndInit();
      this.splitContainerMain.ResumeLayout(false);
      this.splitContainerTop.Panel1.ResumeLayout(false);
      this.splitContainerTop.Panel2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.splitContainerTop)).EndInit();
      this.splitContainerTop.ResumeLayout(false);
      this.splitContainerInstAllBG.Panel1.ResumeLayout(false);
      this.splitContainerInstAllBG.Panel2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.splitContainerInstAllBG)).EndInit();
      this.splitContainerInstAllBG.ResumeLayout(false);
      this.splitContainerInstNButton.Panel1.ResumeLayout(false);
      this.splitContainerInstNButton.Panel2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.splitContainerInstNButton)).EndInit();
      this.splitContainerInstNButton.ResumeLayout(false);
      this.splitContainerInstList.Panel1.ResumeLayout(false);
      this.splitContainerInstList.Panel1.PerformLayout();
      this.splitContainerInstList.Panel2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.splitContainerInstList)).EndInit();
      this.splitContainerInstList.ResumeLayout(false);
      this.splitContainerSrcNBattery.Panel1.ResumeLayout(false);
      this.splitContainerSrcNBattery.Panel2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.splitContainerSrcNBattery)).EndInit();
      this.splitContainerSrcNBattery.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.tabSrcDetails)).EndInit();
      this.tabSrcDetails.ResumeLayout(false);
      this.tabPageSrcDetail.ResumeLayout(false);
      this.grpBoxBattery.ResumeLayout(false);
      this.grpBoxBattery.PerformLayout();
      this.splitContainerBottom.Panel1.ResumeLayout(false);
      this.splitContainerBottom.Panel1.PerformLayout();
      this.splitContainerBottom.Panel2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.splitContainerBottom)).EndInit();
      this.splitContainerBottom.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
    #endregion
  }
}
