namespace JaldeDor
{
    partial class frmMain
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.MenuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmOpenFile = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmSaveFile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmExit = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuLinks = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmAllLink = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmAllNolink = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmLink = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmNolink = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmJaldeDor = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmJalteza = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator24 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tsInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsProgress = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsToolStrip = new System.Windows.Forms.ToolStrip();
            this.tsbOpenFile = new System.Windows.Forms.ToolStripButton();
            this.tsbSaveFile = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbLink = new System.Windows.Forms.ToolStripButton();
            this.tsbNolink = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.tsbScanTime = new System.Windows.Forms.ToolStripComboBox();
            this.tsmUpdateFlag = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsmManualUpdate = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmAutoUpdate = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.lvDevice = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.imgList = new System.Windows.Forms.ImageList(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.tcDevice = new System.Windows.Forms.TabControl();
            this.tpRtData = new System.Windows.Forms.TabPage();
            this.chkRND = new System.Windows.Forms.CheckBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtStep = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtMaxValue = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtMinValue = new System.Windows.Forms.TextBox();
            this.chkValueName = new System.Windows.Forms.CheckBox();
            this.chkChangeUpload = new System.Windows.Forms.CheckBox();
            this.btnUpload = new System.Windows.Forms.Button();
            this.txtInput = new System.Windows.Forms.ComboBox();
            this.lvRtData = new System.Windows.Forms.ListView();
            this.chName = new System.Windows.Forms.ColumnHeader();
            this.chIdentifier = new System.Windows.Forms.ColumnHeader();
            this.chValue = new System.Windows.Forms.ColumnHeader();
            this.chType = new System.Windows.Forms.ColumnHeader();
            this.chUnit = new System.Windows.Forms.ColumnHeader();
            this.tpServer = new System.Windows.Forms.TabPage();
            this.lvServer = new System.Windows.Forms.ListView();
            this.columnHeader16 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader24 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader17 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader18 = new System.Windows.Forms.ColumnHeader();
            this.imgServer = new System.Windows.Forms.ImageList(this.components);
            this.tpEvent = new System.Windows.Forms.TabPage();
            this.txtEventCode = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnSendInfo = new System.Windows.Forms.Button();
            this.txtEventInfo = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.rbEventError = new System.Windows.Forms.RadioButton();
            this.rbEventAlarm = new System.Windows.Forms.RadioButton();
            this.rbEventInfo = new System.Windows.Forms.RadioButton();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.lstInfo = new System.Windows.Forms.ListView();
            this.clhTime = new System.Windows.Forms.ColumnHeader();
            this.clhInfo = new System.Windows.Forms.ColumnHeader();
            this.clhSoure = new System.Windows.Forms.ColumnHeader();
            this.chkAutoReconnection = new System.Windows.Forms.CheckBox();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.tsToolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tcDevice.SuspendLayout();
            this.tpRtData.SuspendLayout();
            this.tpServer.SuspendLayout();
            this.tpEvent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuFile,
            this.MenuLinks,
            this.MenuHelp});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1008, 25);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // MenuFile
            // 
            this.MenuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmOpenFile,
            this.tsmSaveFile,
            this.toolStripSeparator4,
            this.tsmExit});
            this.MenuFile.Name = "MenuFile";
            this.MenuFile.Size = new System.Drawing.Size(58, 21);
            this.MenuFile.Text = "文件(&F)";
            // 
            // tsmOpenFile
            // 
            this.tsmOpenFile.Name = "tsmOpenFile";
            this.tsmOpenFile.Size = new System.Drawing.Size(153, 22);
            this.tsmOpenFile.Tag = "@open";
            this.tsmOpenFile.Text = "打开(&O)";
            this.tsmOpenFile.Click += new System.EventHandler(this.tsmOpenFile_Click);
            // 
            // tsmSaveFile
            // 
            this.tsmSaveFile.Image = ((System.Drawing.Image)(resources.GetObject("tsmSaveFile.Image")));
            this.tsmSaveFile.Name = "tsmSaveFile";
            this.tsmSaveFile.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.tsmSaveFile.Size = new System.Drawing.Size(153, 22);
            this.tsmSaveFile.Tag = "@save";
            this.tsmSaveFile.Text = "保存...";
            this.tsmSaveFile.Click += new System.EventHandler(this.tsmSaveFile_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(150, 6);
            // 
            // tsmExit
            // 
            this.tsmExit.Name = "tsmExit";
            this.tsmExit.Size = new System.Drawing.Size(153, 22);
            this.tsmExit.Tag = "@exit";
            this.tsmExit.Text = "退出(&X)";
            this.tsmExit.Click += new System.EventHandler(this.tsmExit_Click);
            // 
            // MenuLinks
            // 
            this.MenuLinks.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmAllLink,
            this.tsmAllNolink,
            this.toolStripSeparator3,
            this.tsmLink,
            this.tsmNolink});
            this.MenuLinks.Name = "MenuLinks";
            this.MenuLinks.Size = new System.Drawing.Size(62, 21);
            this.MenuLinks.Text = "操作(&O)";
            // 
            // tsmAllLink
            // 
            this.tsmAllLink.Name = "tsmAllLink";
            this.tsmAllLink.Size = new System.Drawing.Size(124, 22);
            this.tsmAllLink.Text = "全部连接";
            this.tsmAllLink.Click += new System.EventHandler(this.tsmAllLink_Click);
            // 
            // tsmAllNolink
            // 
            this.tsmAllNolink.Name = "tsmAllNolink";
            this.tsmAllNolink.Size = new System.Drawing.Size(124, 22);
            this.tsmAllNolink.Text = "全部断开";
            this.tsmAllNolink.Click += new System.EventHandler(this.tsmAllNolink_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(121, 6);
            // 
            // tsmLink
            // 
            this.tsmLink.Image = ((System.Drawing.Image)(resources.GetObject("tsmLink.Image")));
            this.tsmLink.Name = "tsmLink";
            this.tsmLink.Size = new System.Drawing.Size(124, 22);
            this.tsmLink.Text = "连接";
            this.tsmLink.Click += new System.EventHandler(this.tsmLink_Click);
            // 
            // tsmNolink
            // 
            this.tsmNolink.Enabled = false;
            this.tsmNolink.Name = "tsmNolink";
            this.tsmNolink.Size = new System.Drawing.Size(124, 22);
            this.tsmNolink.Text = "断开";
            this.tsmNolink.Click += new System.EventHandler(this.tsmNolink_Click);
            // 
            // MenuHelp
            // 
            this.MenuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmJaldeDor,
            this.tsmJalteza,
            this.toolStripSeparator24,
            this.tsbAbout});
            this.MenuHelp.Name = "MenuHelp";
            this.MenuHelp.Size = new System.Drawing.Size(61, 21);
            this.MenuHelp.Text = "帮助(&H)";
            // 
            // tsmJaldeDor
            // 
            this.tsmJaldeDor.Name = "tsmJaldeDor";
            this.tsmJaldeDor.Size = new System.Drawing.Size(148, 22);
            this.tsmJaldeDor.Tag = "@help_online";
            this.tsmJaldeDor.Text = "示例科技官网";
            this.tsmJaldeDor.Click += new System.EventHandler(this.tsmJaldeDor_Click);
            // 
            // tsmJalteza
            // 
            this.tsmJalteza.Name = "tsmJalteza";
            this.tsmJalteza.Size = new System.Drawing.Size(148, 22);
            this.tsmJalteza.Text = "示例工作室";
            this.tsmJalteza.Click += new System.EventHandler(this.tsmJalteza_Click);
            // 
            // toolStripSeparator24
            // 
            this.toolStripSeparator24.Name = "toolStripSeparator24";
            this.toolStripSeparator24.Size = new System.Drawing.Size(145, 6);
            // 
            // tsbAbout
            // 
            this.tsbAbout.Name = "tsbAbout";
            this.tsbAbout.Size = new System.Drawing.Size(148, 22);
            this.tsbAbout.Tag = "@about";
            this.tsbAbout.Text = "关于 (&A)";
            this.tsbAbout.Click += new System.EventHandler(this.tsbAbout_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsInfo,
            this.tsProgress,
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 707);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1008, 22);
            this.statusStrip1.TabIndex = 18;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // tsInfo
            // 
            this.tsInfo.Name = "tsInfo";
            this.tsInfo.Size = new System.Drawing.Size(786, 18);
            this.tsInfo.Spring = true;
            this.tsInfo.Text = "就绪";
            this.tsInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tsProgress
            // 
            this.tsProgress.Name = "tsProgress";
            this.tsProgress.Size = new System.Drawing.Size(58, 17);
            this.tsProgress.Visible = false;
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(116, 18);
            this.toolStripStatusLabel1.Text = "一叶启帆・万物智联";
            // 
            // tsToolStrip
            // 
            this.tsToolStrip.AutoSize = false;
            this.tsToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbOpenFile,
            this.tsbSaveFile,
            this.toolStripSeparator6,
            this.tsbLink,
            this.tsbNolink,
            this.toolStripSeparator5,
            this.toolStripLabel1,
            this.tsbScanTime,
            this.tsmUpdateFlag});
            this.tsToolStrip.Location = new System.Drawing.Point(0, 25);
            this.tsToolStrip.Name = "tsToolStrip";
            this.tsToolStrip.Size = new System.Drawing.Size(1008, 25);
            this.tsToolStrip.TabIndex = 19;
            this.tsToolStrip.Text = "toolStrip1";
            // 
            // tsbOpenFile
            // 
            this.tsbOpenFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbOpenFile.Image = ((System.Drawing.Image)(resources.GetObject("tsbOpenFile.Image")));
            this.tsbOpenFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbOpenFile.Name = "tsbOpenFile";
            this.tsbOpenFile.Size = new System.Drawing.Size(23, 22);
            this.tsbOpenFile.Tag = "@open";
            this.tsbOpenFile.Text = "打开...";
            this.tsbOpenFile.Click += new System.EventHandler(this.tsmOpenFile_Click);
            // 
            // tsbSaveFile
            // 
            this.tsbSaveFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbSaveFile.Image = ((System.Drawing.Image)(resources.GetObject("tsbSaveFile.Image")));
            this.tsbSaveFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSaveFile.Name = "tsbSaveFile";
            this.tsbSaveFile.Size = new System.Drawing.Size(23, 22);
            this.tsbSaveFile.Tag = "@save";
            this.tsbSaveFile.Text = "保存...";
            this.tsbSaveFile.Click += new System.EventHandler(this.tsmSaveFile_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbLink
            // 
            this.tsbLink.Checked = true;
            this.tsbLink.CheckOnClick = true;
            this.tsbLink.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsbLink.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbLink.Image = ((System.Drawing.Image)(resources.GetObject("tsbLink.Image")));
            this.tsbLink.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbLink.Name = "tsbLink";
            this.tsbLink.Size = new System.Drawing.Size(23, 22);
            this.tsbLink.Text = "连接";
            this.tsbLink.Click += new System.EventHandler(this.tsmLink_Click);
            // 
            // tsbNolink
            // 
            this.tsbNolink.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbNolink.Enabled = false;
            this.tsbNolink.Image = ((System.Drawing.Image)(resources.GetObject("tsbNolink.Image")));
            this.tsbNolink.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbNolink.Name = "tsbNolink";
            this.tsbNolink.Size = new System.Drawing.Size(23, 22);
            this.tsbNolink.Text = "断开";
            this.tsbNolink.Click += new System.EventHandler(this.tsmNolink_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(56, 22);
            this.toolStripLabel1.Text = "上传间隔";
            // 
            // tsbScanTime
            // 
            this.tsbScanTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tsbScanTime.Items.AddRange(new object[] {
            "100毫秒",
            "200毫秒",
            "500毫秒",
            "1秒",
            "3秒",
            "5秒",
            "10秒",
            "30秒",
            "1分",
            "3分",
            "5分",
            "10分",
            "15分",
            "30分",
            "1小时",
            "2小时"});
            this.tsbScanTime.Name = "tsbScanTime";
            this.tsbScanTime.Size = new System.Drawing.Size(100, 25);
            this.tsbScanTime.SelectedIndexChanged += new System.EventHandler(this.tsbScanTime_SelectedIndexChanged);
            // 
            // tsmUpdateFlag
            // 
            this.tsmUpdateFlag.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmManualUpdate,
            this.tsmAutoUpdate});
            this.tsmUpdateFlag.Image = ((System.Drawing.Image)(resources.GetObject("tsmUpdateFlag.Image")));
            this.tsmUpdateFlag.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsmUpdateFlag.Name = "tsmUpdateFlag";
            this.tsmUpdateFlag.Size = new System.Drawing.Size(85, 22);
            this.tsmUpdateFlag.Text = "手动上传";
            // 
            // tsmManualUpdate
            // 
            this.tsmManualUpdate.Image = ((System.Drawing.Image)(resources.GetObject("tsmManualUpdate.Image")));
            this.tsmManualUpdate.Name = "tsmManualUpdate";
            this.tsmManualUpdate.Size = new System.Drawing.Size(124, 22);
            this.tsmManualUpdate.Text = "手动上传";
            this.tsmManualUpdate.Click += new System.EventHandler(this.tsmManualUpdate_Click);
            // 
            // tsmAutoUpdate
            // 
            this.tsmAutoUpdate.Image = ((System.Drawing.Image)(resources.GetObject("tsmAutoUpdate.Image")));
            this.tsmAutoUpdate.Name = "tsmAutoUpdate";
            this.tsmAutoUpdate.Size = new System.Drawing.Size(124, 22);
            this.tsmAutoUpdate.Text = "自动上传";
            this.tsmAutoUpdate.Click += new System.EventHandler(this.tsmAutoUpdate_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.splitContainer1.Panel1.Controls.Add(this.lvDevice);
            this.splitContainer1.Panel1.Controls.Add(this.label1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.BackColor = System.Drawing.SystemColors.Control;
            this.splitContainer1.Panel2.Controls.Add(this.tcDevice);
            this.splitContainer1.Size = new System.Drawing.Size(1008, 533);
            this.splitContainer1.SplitterDistance = 216;
            this.splitContainer1.TabIndex = 20;
            // 
            // lvDevice
            // 
            this.lvDevice.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvDevice.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.lvDevice.Font = new System.Drawing.Font("宋体", 9F);
            this.lvDevice.FullRowSelect = true;
            this.lvDevice.GridLines = true;
            this.lvDevice.HideSelection = false;
            this.lvDevice.Location = new System.Drawing.Point(3, 26);
            this.lvDevice.MultiSelect = false;
            this.lvDevice.Name = "lvDevice";
            this.lvDevice.Size = new System.Drawing.Size(211, 504);
            this.lvDevice.SmallImageList = this.imgList;
            this.lvDevice.TabIndex = 4;
            this.lvDevice.UseCompatibleStateImageBehavior = false;
            this.lvDevice.View = System.Windows.Forms.View.List;
            this.lvDevice.SelectedIndexChanged += new System.EventHandler(this.lvDevice_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "设备列表";
            this.columnHeader1.Width = 180;
            // 
            // imgList
            // 
            this.imgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgList.ImageStream")));
            this.imgList.TransparentColor = System.Drawing.Color.Transparent;
            this.imgList.Images.SetKeyName(0, "Info1");
            this.imgList.Images.SetKeyName(1, "Alarm1");
            this.imgList.Images.SetKeyName(2, "Error1");
            this.imgList.Images.SetKeyName(3, "Error");
            this.imgList.Images.SetKeyName(4, "Alarm");
            this.imgList.Images.SetKeyName(5, "Info");
            this.imgList.Images.SetKeyName(6, "Link");
            this.imgList.Images.SetKeyName(7, "NoLink");
            this.imgList.Images.SetKeyName(8, "server");
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(5, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "设备列表:";
            // 
            // tcDevice
            // 
            this.tcDevice.Controls.Add(this.tpRtData);
            this.tcDevice.Controls.Add(this.tpServer);
            this.tcDevice.Controls.Add(this.tpEvent);
            this.tcDevice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcDevice.Enabled = false;
            this.tcDevice.Location = new System.Drawing.Point(0, 0);
            this.tcDevice.Name = "tcDevice";
            this.tcDevice.SelectedIndex = 0;
            this.tcDevice.Size = new System.Drawing.Size(788, 533);
            this.tcDevice.TabIndex = 37;
            // 
            // tpRtData
            // 
            this.tpRtData.BackColor = System.Drawing.SystemColors.Control;
            this.tpRtData.Controls.Add(this.chkRND);
            this.tpRtData.Controls.Add(this.label10);
            this.tpRtData.Controls.Add(this.txtStep);
            this.tpRtData.Controls.Add(this.label9);
            this.tpRtData.Controls.Add(this.txtMaxValue);
            this.tpRtData.Controls.Add(this.label8);
            this.tpRtData.Controls.Add(this.txtMinValue);
            this.tpRtData.Controls.Add(this.chkValueName);
            this.tpRtData.Controls.Add(this.chkChangeUpload);
            this.tpRtData.Controls.Add(this.btnUpload);
            this.tpRtData.Controls.Add(this.txtInput);
            this.tpRtData.Controls.Add(this.lvRtData);
            this.tpRtData.Location = new System.Drawing.Point(4, 22);
            this.tpRtData.Name = "tpRtData";
            this.tpRtData.Size = new System.Drawing.Size(780, 507);
            this.tpRtData.TabIndex = 4;
            this.tpRtData.Text = "实时数据";
            // 
            // chkRND
            // 
            this.chkRND.AutoSize = true;
            this.chkRND.Location = new System.Drawing.Point(521, 10);
            this.chkRND.Name = "chkRND";
            this.chkRND.Size = new System.Drawing.Size(60, 16);
            this.chkRND.TabIndex = 87;
            this.chkRND.Text = "随机数";
            this.chkRND.UseVisualStyleBackColor = true;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(240, 12);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(41, 12);
            this.label10.TabIndex = 84;
            this.label10.Text = "起始值";
            // 
            // txtStep
            // 
            this.txtStep.Enabled = false;
            this.txtStep.Location = new System.Drawing.Point(468, 8);
            this.txtStep.Name = "txtStep";
            this.txtStep.Size = new System.Drawing.Size(43, 21);
            this.txtStep.TabIndex = 86;
            this.txtStep.Text = "1";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(433, 11);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(29, 12);
            this.label9.TabIndex = 85;
            this.label9.Text = "步长";
            // 
            // txtMaxValue
            // 
            this.txtMaxValue.Enabled = false;
            this.txtMaxValue.Location = new System.Drawing.Point(384, 7);
            this.txtMaxValue.Name = "txtMaxValue";
            this.txtMaxValue.Size = new System.Drawing.Size(43, 21);
            this.txtMaxValue.TabIndex = 84;
            this.txtMaxValue.Text = "100";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(337, 12);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(41, 12);
            this.label8.TabIndex = 83;
            this.label8.Text = "结束值";
            // 
            // txtMinValue
            // 
            this.txtMinValue.Enabled = false;
            this.txtMinValue.Location = new System.Drawing.Point(287, 8);
            this.txtMinValue.Name = "txtMinValue";
            this.txtMinValue.Size = new System.Drawing.Size(43, 21);
            this.txtMinValue.TabIndex = 82;
            this.txtMinValue.Text = "0";
            // 
            // chkValueName
            // 
            this.chkValueName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.chkValueName.Enabled = false;
            this.chkValueName.Location = new System.Drawing.Point(124, 7);
            this.chkValueName.Name = "chkValueName";
            this.chkValueName.Size = new System.Drawing.Size(111, 24);
            this.chkValueName.TabIndex = 81;
            this.chkValueName.Text = "[请选择变量]";
            this.chkValueName.UseVisualStyleBackColor = false;
            // 
            // chkChangeUpload
            // 
            this.chkChangeUpload.AutoSize = true;
            this.chkChangeUpload.Location = new System.Drawing.Point(13, 12);
            this.chkChangeUpload.Name = "chkChangeUpload";
            this.chkChangeUpload.Size = new System.Drawing.Size(72, 16);
            this.chkChangeUpload.TabIndex = 80;
            this.chkChangeUpload.Text = "变化上传";
            this.chkChangeUpload.UseVisualStyleBackColor = true;
            this.chkChangeUpload.CheckedChanged += new System.EventHandler(this.chkChangeUpload_CheckedChanged);
            // 
            // btnUpload
            // 
            this.btnUpload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUpload.Enabled = false;
            this.btnUpload.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnUpload.Location = new System.Drawing.Point(712, 8);
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.Size = new System.Drawing.Size(60, 23);
            this.btnUpload.TabIndex = 79;
            this.btnUpload.Text = "上传";
            this.btnUpload.UseVisualStyleBackColor = true;
            this.btnUpload.Click += new System.EventHandler(this.btnUpload_Click);
            // 
            // txtInput
            // 
            this.txtInput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
            this.txtInput.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.txtInput.FormattingEnabled = true;
            this.txtInput.Location = new System.Drawing.Point(28, 34);
            this.txtInput.Name = "txtInput";
            this.txtInput.Size = new System.Drawing.Size(67, 20);
            this.txtInput.TabIndex = 48;
            this.txtInput.Visible = false;
            this.txtInput.SelectedIndexChanged += new System.EventHandler(this.txtInput_SelectedIndexChanged);
            this.txtInput.Leave += new System.EventHandler(this.txtInput_Leave);
            this.txtInput.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtInput_PreviewKeyDown);
            // 
            // lvRtData
            // 
            this.lvRtData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvRtData.CheckBoxes = true;
            this.lvRtData.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chName,
            this.chIdentifier,
            this.chValue,
            this.chType,
            this.chUnit});
            this.lvRtData.Font = new System.Drawing.Font("宋体", 9F);
            this.lvRtData.FullRowSelect = true;
            this.lvRtData.GridLines = true;
            this.lvRtData.HideSelection = false;
            this.lvRtData.Location = new System.Drawing.Point(2, 40);
            this.lvRtData.MultiSelect = false;
            this.lvRtData.Name = "lvRtData";
            this.lvRtData.Size = new System.Drawing.Size(778, 466);
            this.lvRtData.TabIndex = 3;
            this.lvRtData.UseCompatibleStateImageBehavior = false;
            this.lvRtData.View = System.Windows.Forms.View.Details;
            this.lvRtData.SelectedIndexChanged += new System.EventHandler(this.lvRtData_SelectedIndexChanged);
            this.lvRtData.DoubleClick += new System.EventHandler(this.lvRtData_DoubleClick);
            // 
            // chName
            // 
            this.chName.Text = "属性名称";
            this.chName.Width = 120;
            // 
            // chIdentifier
            // 
            this.chIdentifier.Text = "标识符";
            this.chIdentifier.Width = 120;
            // 
            // chValue
            // 
            this.chValue.Text = "属性值";
            this.chValue.Width = 160;
            // 
            // chType
            // 
            this.chType.Text = "类型";
            // 
            // chUnit
            // 
            this.chUnit.Text = "单位";
            this.chUnit.Width = 80;
            // 
            // tpServer
            // 
            this.tpServer.BackColor = System.Drawing.SystemColors.Control;
            this.tpServer.Controls.Add(this.lvServer);
            this.tpServer.Location = new System.Drawing.Point(4, 22);
            this.tpServer.Name = "tpServer";
            this.tpServer.Size = new System.Drawing.Size(780, 507);
            this.tpServer.TabIndex = 8;
            this.tpServer.Text = "服务";
            // 
            // lvServer
            // 
            this.lvServer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvServer.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader16,
            this.columnHeader24,
            this.columnHeader17,
            this.columnHeader18});
            this.lvServer.Font = new System.Drawing.Font("宋体", 9F);
            this.lvServer.FullRowSelect = true;
            this.lvServer.GridLines = true;
            this.lvServer.HideSelection = false;
            this.lvServer.Location = new System.Drawing.Point(2, 3);
            this.lvServer.MultiSelect = false;
            this.lvServer.Name = "lvServer";
            this.lvServer.Size = new System.Drawing.Size(775, 505);
            this.lvServer.SmallImageList = this.imgServer;
            this.lvServer.TabIndex = 79;
            this.lvServer.UseCompatibleStateImageBehavior = false;
            this.lvServer.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader16
            // 
            this.columnHeader16.Text = "时间";
            this.columnHeader16.Width = 140;
            // 
            // columnHeader24
            // 
            this.columnHeader24.Text = "服务类型";
            this.columnHeader24.Width = 80;
            // 
            // columnHeader17
            // 
            this.columnHeader17.Text = "命令(command)";
            this.columnHeader17.Width = 120;
            // 
            // columnHeader18
            // 
            this.columnHeader18.Text = "参数(parameter)";
            this.columnHeader18.Width = 220;
            // 
            // imgServer
            // 
            this.imgServer.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgServer.ImageStream")));
            this.imgServer.TransparentColor = System.Drawing.Color.Transparent;
            this.imgServer.Images.SetKeyName(0, "Server");
            this.imgServer.Images.SetKeyName(1, "Server_Parameter");
            // 
            // tpEvent
            // 
            this.tpEvent.BackColor = System.Drawing.SystemColors.Control;
            this.tpEvent.Controls.Add(this.txtEventCode);
            this.tpEvent.Controls.Add(this.label2);
            this.tpEvent.Controls.Add(this.btnSendInfo);
            this.tpEvent.Controls.Add(this.txtEventInfo);
            this.tpEvent.Controls.Add(this.label4);
            this.tpEvent.Controls.Add(this.label3);
            this.tpEvent.Controls.Add(this.rbEventError);
            this.tpEvent.Controls.Add(this.rbEventAlarm);
            this.tpEvent.Controls.Add(this.rbEventInfo);
            this.tpEvent.Location = new System.Drawing.Point(4, 22);
            this.tpEvent.Name = "tpEvent";
            this.tpEvent.Size = new System.Drawing.Size(780, 507);
            this.tpEvent.TabIndex = 10;
            this.tpEvent.Text = "事件";
            // 
            // txtEventCode
            // 
            this.txtEventCode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtEventCode.Location = new System.Drawing.Point(88, 47);
            this.txtEventCode.Name = "txtEventCode";
            this.txtEventCode.Size = new System.Drawing.Size(674, 21);
            this.txtEventCode.TabIndex = 82;
            this.txtEventCode.Text = "1";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(17, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(71, 12);
            this.label2.TabIndex = 81;
            this.label2.Text = "事件状态码:";
            // 
            // btnSendInfo
            // 
            this.btnSendInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSendInfo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnSendInfo.Location = new System.Drawing.Point(640, 463);
            this.btnSendInfo.Name = "btnSendInfo";
            this.btnSendInfo.Size = new System.Drawing.Size(101, 32);
            this.btnSendInfo.TabIndex = 80;
            this.btnSendInfo.Text = "发送事件";
            this.btnSendInfo.UseVisualStyleBackColor = true;
            this.btnSendInfo.Click += new System.EventHandler(this.btnSendInfo_Click);
            // 
            // txtEventInfo
            // 
            this.txtEventInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtEventInfo.Location = new System.Drawing.Point(88, 80);
            this.txtEventInfo.Multiline = true;
            this.txtEventInfo.Name = "txtEventInfo";
            this.txtEventInfo.Size = new System.Drawing.Size(674, 373);
            this.txtEventInfo.TabIndex = 54;
            this.txtEventInfo.Text = "事件示例";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(17, 18);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(59, 12);
            this.label4.TabIndex = 53;
            this.label4.Text = "事件类型:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(17, 80);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 12);
            this.label3.TabIndex = 52;
            this.label3.Text = "事件内容:";
            // 
            // rbEventError
            // 
            this.rbEventError.AutoSize = true;
            this.rbEventError.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbEventError.Location = new System.Drawing.Point(201, 17);
            this.rbEventError.Name = "rbEventError";
            this.rbEventError.Size = new System.Drawing.Size(47, 16);
            this.rbEventError.TabIndex = 12;
            this.rbEventError.Text = "故障";
            this.rbEventError.UseVisualStyleBackColor = true;
            // 
            // rbEventAlarm
            // 
            this.rbEventAlarm.AutoSize = true;
            this.rbEventAlarm.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbEventAlarm.Location = new System.Drawing.Point(144, 17);
            this.rbEventAlarm.Name = "rbEventAlarm";
            this.rbEventAlarm.Size = new System.Drawing.Size(47, 16);
            this.rbEventAlarm.TabIndex = 11;
            this.rbEventAlarm.Text = "告警";
            this.rbEventAlarm.UseVisualStyleBackColor = true;
            // 
            // rbEventInfo
            // 
            this.rbEventInfo.AutoSize = true;
            this.rbEventInfo.Checked = true;
            this.rbEventInfo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbEventInfo.Location = new System.Drawing.Point(88, 17);
            this.rbEventInfo.Name = "rbEventInfo";
            this.rbEventInfo.Size = new System.Drawing.Size(47, 16);
            this.rbEventInfo.TabIndex = 10;
            this.rbEventInfo.TabStop = true;
            this.rbEventInfo.Text = "信息";
            this.rbEventInfo.UseVisualStyleBackColor = true;
            // 
            // splitContainer2
            // 
            this.splitContainer2.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 50);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.splitContainer1);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.lstInfo);
            this.splitContainer2.Size = new System.Drawing.Size(1008, 657);
            this.splitContainer2.SplitterDistance = 533;
            this.splitContainer2.TabIndex = 21;
            // 
            // lstInfo
            // 
            this.lstInfo.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.clhTime,
            this.clhInfo,
            this.clhSoure});
            this.lstInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstInfo.Font = new System.Drawing.Font("宋体", 9F);
            this.lstInfo.FullRowSelect = true;
            this.lstInfo.GridLines = true;
            this.lstInfo.HideSelection = false;
            this.lstInfo.Location = new System.Drawing.Point(0, 0);
            this.lstInfo.Name = "lstInfo";
            this.lstInfo.Size = new System.Drawing.Size(1008, 120);
            this.lstInfo.SmallImageList = this.imgList;
            this.lstInfo.StateImageList = this.imgList;
            this.lstInfo.TabIndex = 2;
            this.lstInfo.UseCompatibleStateImageBehavior = false;
            this.lstInfo.View = System.Windows.Forms.View.Details;
            // 
            // clhTime
            // 
            this.clhTime.Text = "时间";
            this.clhTime.Width = 180;
            // 
            // clhInfo
            // 
            this.clhInfo.Text = "信息";
            this.clhInfo.Width = 380;
            // 
            // clhSoure
            // 
            this.clhSoure.Text = "来源";
            this.clhSoure.Width = 180;
            // 
            // chkAutoReconnection
            // 
            this.chkAutoReconnection.AutoSize = true;
            this.chkAutoReconnection.Location = new System.Drawing.Point(369, 29);
            this.chkAutoReconnection.Name = "chkAutoReconnection";
            this.chkAutoReconnection.Size = new System.Drawing.Size(96, 16);
            this.chkAutoReconnection.TabIndex = 22;
            this.chkAutoReconnection.Text = "断线自动重连";
            this.chkAutoReconnection.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.chkAutoReconnection.UseVisualStyleBackColor = true;
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 729);
            this.Controls.Add(this.chkAutoReconnection);
            this.Controls.Add(this.splitContainer2);
            this.Controls.Add(this.tsToolStrip);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MinimumSize = new System.Drawing.Size(800, 600);
            this.Name = "frmMain";
            this.Text = "CydeVo・示例物联 - 终端模拟器";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMain_FormClosed);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.tsToolStrip.ResumeLayout(false);
            this.tsToolStrip.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.tcDevice.ResumeLayout(false);
            this.tpRtData.ResumeLayout(false);
            this.tpRtData.PerformLayout();
            this.tpServer.ResumeLayout(false);
            this.tpEvent.ResumeLayout(false);
            this.tpEvent.PerformLayout();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem MenuFile;
        private System.Windows.Forms.ToolStripMenuItem tsmOpenFile;
        private System.Windows.Forms.ToolStripMenuItem tsmSaveFile;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem tsmExit;
        private System.Windows.Forms.ToolStripMenuItem MenuLinks;
        private System.Windows.Forms.ToolStripMenuItem tsmAllLink;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem tsmLink;
        private System.Windows.Forms.ToolStripMenuItem tsmNolink;
        private System.Windows.Forms.ToolStripMenuItem MenuHelp;
        private System.Windows.Forms.ToolStripMenuItem tsmJalteza;
        private System.Windows.Forms.ToolStripMenuItem tsmJaldeDor;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator24;
        private System.Windows.Forms.ToolStripMenuItem tsbAbout;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel tsInfo;
        private System.Windows.Forms.ToolStripProgressBar tsProgress;
        private System.Windows.Forms.ToolStrip tsToolStrip;
        private System.Windows.Forms.ToolStripButton tsbOpenFile;
        private System.Windows.Forms.ToolStripButton tsbSaveFile;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripButton tsbLink;
        private System.Windows.Forms.ToolStripButton tsbNolink;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripComboBox tsbScanTime;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TabControl tcDevice;
        private System.Windows.Forms.TabPage tpRtData;
        private System.Windows.Forms.ComboBox txtInput;
        private System.Windows.Forms.ListView lvRtData;
        private System.Windows.Forms.ColumnHeader chName;
        private System.Windows.Forms.ColumnHeader chIdentifier;
        private System.Windows.Forms.ColumnHeader chValue;
        private System.Windows.Forms.ColumnHeader chType;
        private System.Windows.Forms.TabPage tpServer;
        private System.Windows.Forms.TabPage tpEvent;
        private System.Windows.Forms.Button btnUpload;
        private System.Windows.Forms.ListView lvServer;
        private System.Windows.Forms.ColumnHeader columnHeader16;
        private System.Windows.Forms.ColumnHeader columnHeader24;
        private System.Windows.Forms.ColumnHeader columnHeader17;
        private System.Windows.Forms.ColumnHeader columnHeader18;
        private System.Windows.Forms.TextBox txtEventInfo;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.RadioButton rbEventError;
        private System.Windows.Forms.RadioButton rbEventAlarm;
        private System.Windows.Forms.RadioButton rbEventInfo;
        private System.Windows.Forms.Button btnSendInfo;
        private System.Windows.Forms.ListView lvDevice;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader chUnit;
        private System.Windows.Forms.ToolStripMenuItem tsmAllNolink;
        private System.Windows.Forms.ToolStripDropDownButton tsmUpdateFlag;
        private System.Windows.Forms.ToolStripMenuItem tsmManualUpdate;
        private System.Windows.Forms.ToolStripMenuItem tsmAutoUpdate;
        private System.Windows.Forms.CheckBox chkChangeUpload;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.ListView lstInfo;
        private System.Windows.Forms.ColumnHeader clhTime;
        private System.Windows.Forms.ColumnHeader clhInfo;
        private System.Windows.Forms.ColumnHeader clhSoure;
        private System.Windows.Forms.ImageList imgList;
        private System.Windows.Forms.ImageList imgServer;
        private System.Windows.Forms.TextBox txtEventCode;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtMaxValue;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtMinValue;
        private System.Windows.Forms.CheckBox chkValueName;
        private System.Windows.Forms.TextBox txtStep;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.CheckBox chkAutoReconnection;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.CheckBox chkRND;
    }
}
