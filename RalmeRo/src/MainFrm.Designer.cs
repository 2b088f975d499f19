using System.Drawing;
using System.Windows.Forms;
using RalmeRo.Properties;

namespace RalmeRo
{
    public partial class MainFrm
    {
        /// <summary>
        /// Creates, places and wires the controls declared in MainFrm.cs. Save, the board buttons,
        /// panelSC_Sim and the module boxes start disabled; the scan and the module events enable them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            object[] lineItems = { "NA", "ALPHA", "BRAVO", "CHARLIE", "DELTA", "ECHO", "CUSTOM" };

            // Menu, tool bar and status bar
            this.exitToolStripMenuItem = new ToolStripMenuItem("E&xit");
            this.fileToolStripMenuItem = new ToolStripMenuItem("&File", null, this.exitToolStripMenuItem);
            this.cutToolStripMenuItem = new ToolStripMenuItem("Cu&t");
            this.copyToolStripMenuItem = new ToolStripMenuItem("&Copy");
            this.pasteToolStripMenuItem = new ToolStripMenuItem("&Paste");
            this.editToolStripMenuItem = new ToolStripMenuItem("&Edit", null, this.cutToolStripMenuItem, this.copyToolStripMenuItem, this.pasteToolStripMenuItem);
            this.ScanGartevoModulesToolStripMenuItem = new ToolStripMenuItem("&Scan Gartevo modules");
            this.optionsToolStripMenuItem = new ToolStripMenuItem("&Options...");
            this.toolsToolStripMenuItem = new ToolStripMenuItem("&Tools", null, this.ScanGartevoModulesToolStripMenuItem, this.optionsToolStripMenuItem);
            this.aboutToolStripMenuItem = new ToolStripMenuItem("&About RalmeRo...");
            this.helpToolStripMenuItem = new ToolStripMenuItem("&Help", null, this.aboutToolStripMenuItem);
            this.tstbGartevo = new ToolStripTextBox { Alignment = ToolStripItemAlignment.Right, ReadOnly = true, BorderStyle = BorderStyle.None, Width = 110 };
            this.menuStrip1 = new MenuStrip();
            this.menuStrip1.Items.AddRange(new ToolStripItem[] { this.fileToolStripMenuItem, this.editToolStripMenuItem, this.toolsToolStripMenuItem, this.helpToolStripMenuItem, this.tstbGartevo });

            this.openToolStripButton = new ToolStripButton("Open") { DisplayStyle = ToolStripItemDisplayStyle.Text };
            this.saveToolStripButton = new ToolStripButton("Save") { DisplayStyle = ToolStripItemDisplayStyle.Text, Enabled = false };
            this.toolStripSeparator = new ToolStripSeparator();
            this.cutToolStripButton1 = new ToolStripButton("Cut") { DisplayStyle = ToolStripItemDisplayStyle.Text };
            this.copyToolStripButton1 = new ToolStripButton("Copy") { DisplayStyle = ToolStripItemDisplayStyle.Text };
            this.pasteToolStripButton1 = new ToolStripButton("Paste") { DisplayStyle = ToolStripItemDisplayStyle.Text };
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.tsbScanPorts = new ToolStripButton("Scan SimCards") { DisplayStyle = ToolStripItemDisplayStyle.Text };
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.helpToolStripButton = new ToolStripButton("Help") { DisplayStyle = ToolStripItemDisplayStyle.Text };
            this.toolStrip1 = new ToolStrip();
            this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.openToolStripButton, this.saveToolStripButton, this.toolStripSeparator, this.cutToolStripButton1, this.copyToolStripButton1, this.pasteToolStripButton1, this.toolStripSeparator1, this.tsbScanPorts, this.toolStripSeparator2, this.helpToolStripButton });

            this.toolStripStatusLabel1 = new ToolStripStatusLabel("Ready");
            this.statusStrip1 = new StatusStrip();
            this.statusStrip1.Items.Add(this.toolStripStatusLabel1);

            // Tray icon and its menu
            this.showToolStripMenuItem = new ToolStripMenuItem("&Show RalmeRo");
            this.tsmiConnectSimConnect = new ToolStripMenuItem("&Connect");
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.tsmiExit = new ToolStripMenuItem("E&xit");
            this.contextMenuStripNotify = new ContextMenuStrip(this.components);
            this.contextMenuStripNotify.Items.AddRange(new ToolStripItem[] { this.showToolStripMenuItem, this.tsmiConnectSimConnect, this.toolStripSeparator3, this.tsmiExit });
            this.notifyIcon1 = new NotifyIcon(this.components) { Icon = Resources.RalmeRoIcon, Text = "RalmeRo", ContextMenuStrip = this.contextMenuStripNotify, Visible = false };

            // Image lists: the tree uses 0/1 root, 2/3 mother board, 4/5 daughter, 6/7 module.
            this.imageListGen = new ImageList(this.components) { ColorDepth = ColorDepth.Depth32Bit, ImageSize = new Size(16, 16) };
            this.imageListTree24 = new ImageList(this.components) { ColorDepth = ColorDepth.Depth32Bit, ImageSize = new Size(24, 24) };
            this.imageListTree24.Images.AddRange(new Image[] { Resources.TreeRoot, Resources.TreeRootSel, Resources.TreeCard, Resources.TreeCardSel, Resources.TreeDaughter, Resources.TreeDaughterSel, Resources.TreeModule, Resources.TreeModuleSel });

            // Left side: logo, board window buttons and the module tree
            this.pictureBox1 = new PictureBox { SizeMode = PictureBoxSizeMode.Zoom };
            this.panel1 = new Panel { Dock = DockStyle.Top, Height = 76, BackColor = Color.White };
            this.panel1.Controls.Add(this.pictureBox1);
            this.tsbShowSCWindow = new ToolStripButton("Show window") { DisplayStyle = ToolStripItemDisplayStyle.Text, Enabled = false };
            this.tsbCloseAllWindows = new ToolStripButton("Close all windows") { DisplayStyle = ToolStripItemDisplayStyle.Text, Enabled = false };
            this.toolStrip2 = new ToolStrip { Dock = DockStyle.Fill, GripStyle = ToolStripGripStyle.Hidden };
            this.toolStrip2.Items.AddRange(new ToolStripItem[] { this.tsbShowSCWindow, this.tsbCloseAllWindows });
            this.panel2 = new Panel { Dock = DockStyle.Top, Height = 27 };
            this.panel2.Controls.Add(this.toolStrip2);
            this.treeView1 = new TreeView { Dock = DockStyle.Fill, ImageList = this.imageListTree24, HideSelection = false, ItemHeight = 26 };
            this.picLogo = new PictureBox { Image = Resources.RalmeRoCleanLogo, SizeMode = PictureBoxSizeMode.Zoom };

            // Right side, top: aircraft model and the simulator connection
            this.picSim = new PictureBox { Location = new Point(8, 20), Size = new Size(70, 50), SizeMode = PictureBoxSizeMode.Zoom };
            this.rb737NG = new RadioButton { Text = "737 NG", Location = new Point(84, 22), AutoSize = true };
            this.rb737MAX = new RadioButton { Text = "737 MAX", Location = new Point(84, 48), AutoSize = true };
            this.grSim = new GroupBox { Text = "Aircraft", Dock = DockStyle.Left, Width = 170 };
            this.grSim.Controls.AddRange(new Control[] { this.picSim, this.rb737NG, this.rb737MAX });
            this.butConnectSimConnect = new Button { Text = "Connect", Location = new Point(9, 22), Size = new Size(110, 28) };
            this.labAcfDes = new Label { Location = new Point(9, 76), Size = new Size(430, 18) };
            this.labArfTail = new Label { Location = new Point(9, 94), Size = new Size(430, 18) };
            this.gbFlightSimulator = new GroupBox { Text = "MSFS 2020/2024 && PMDG 737", Dock = DockStyle.Fill };
            this.gbFlightSimulator.Controls.AddRange(new Control[] { this.butConnectSimConnect, this.labAcfDes, this.labArfTail });
            this.panel3 = new Panel { Dock = DockStyle.Top, Height = 128 };
            this.panel3.Controls.AddRange(new Control[] { this.gbFlightSimulator, this.grSim });

            // Modules tab: the panels found, their line/version and options, and the selected board
            this.cbMcpNG = new CheckBox { Text = "MCP", Location = new Point(10, 14), Size = new Size(135, 20) };
            this.cbMipNG = new CheckBox { Text = "MIP", Location = new Point(10, 36), Size = new Size(135, 20) };
            this.cbFOverNG = new CheckBox { Text = "FWD Overhead", Location = new Point(10, 58), Size = new Size(135, 20) };
            this.cbAOverNG = new CheckBox { Text = "AFT Overhead", Location = new Point(10, 80), Size = new Size(135, 20) };
            this.cbPedNG = new CheckBox { Text = "Pedestal", Location = new Point(10, 102), Size = new Size(135, 20) };
            this.butConfigFileSave = new Button { Text = "Save", Location = new Point(10, 136), Size = new Size(120, 28), Enabled = false };

            this.label19 = new Label { Text = "MCP", Location = new Point(10, 25), AutoSize = true };
            this.label5 = new Label { Text = "MIP", Location = new Point(10, 52), AutoSize = true };
            this.label25 = new Label { Text = "FWD Overhead", Location = new Point(10, 79), AutoSize = true };
            this.label26 = new Label { Text = "AFT Overhead", Location = new Point(10, 106), AutoSize = true };
            this.label7 = new Label { Text = "Pedestal", Location = new Point(10, 133), AutoSize = true };
            this.cbMcpLine = new ComboBox { Location = new Point(105, 21), Width = 95, DropDownStyle = ComboBoxStyle.DropDownList, Enabled = false };
            this.cbMipLine = new ComboBox { Location = new Point(105, 48), Width = 95, DropDownStyle = ComboBoxStyle.DropDownList, Enabled = false };
            this.cbFwdOverLine = new ComboBox { Location = new Point(105, 75), Width = 95, DropDownStyle = ComboBoxStyle.DropDownList, Enabled = false };
            this.cbAftOverLine = new ComboBox { Location = new Point(105, 102), Width = 95, DropDownStyle = ComboBoxStyle.DropDownList, Enabled = false };
            this.cbPedLine = new ComboBox { Location = new Point(105, 129), Width = 95, DropDownStyle = ComboBoxStyle.DropDownList, Enabled = false };
            this.cbMcpVer = new ComboBox { Location = new Point(206, 21), Width = 70, Enabled = false };
            this.cbMipVer = new ComboBox { Location = new Point(206, 48), Width = 70, Enabled = false };
            this.cbFwdOverVer = new ComboBox { Location = new Point(206, 75), Width = 70, Enabled = false };
            this.cbAftOverVer = new ComboBox { Location = new Point(206, 102), Width = 70, Enabled = false };
            this.cbPedVer = new ComboBox { Location = new Point(206, 129), Width = 70, Enabled = false };
            foreach (ComboBox line in new[] { this.cbMcpLine, this.cbMipLine, this.cbFwdOverLine, this.cbAftOverLine, this.cbPedLine })
            {
                line.Items.AddRange(lineItems);
            }
            this.groupBoxMcp = new GroupBox { Text = "Module line / version", Location = new Point(180, 6), Size = new Size(290, 164) };
            this.groupBoxMcp.Controls.AddRange(new Control[] { this.label19, this.label5, this.label25, this.label26, this.label7, this.cbMcpLine, this.cbMipLine, this.cbFwdOverLine, this.cbAftOverLine, this.cbPedLine, this.cbMcpVer, this.cbMipVer, this.cbFwdOverVer, this.cbAftOverVer, this.cbPedVer });

            this.cbCapEfis = new CheckBox { Text = "CAPT EFIS", Location = new Point(10, 20), AutoSize = true, Enabled = false };
            this.cbFOEfis = new CheckBox { Text = "F/O EFIS", Location = new Point(10, 44), AutoSize = true, Enabled = false };
            this.label24 = new Label { Text = "EFIS version", Location = new Point(10, 74), AutoSize = true };
            this.cbEfisVer = new ComboBox { Location = new Point(100, 70), Width = 80, Enabled = false };
            this.label2 = new Label { Text = "NAV digits", Location = new Point(10, 102), AutoSize = true };
            this.cbNavDigits = new ComboBox { Location = new Point(100, 98), Width = 80, Enabled = false };
            this.label3 = new Label { Text = "CAPT comm", Location = new Point(200, 24), AutoSize = true };
            this.cbCapCommType = new ComboBox { Location = new Point(300, 20), Width = 100, Enabled = false };
            this.label4 = new Label { Text = "F/O comm", Location = new Point(200, 52), AutoSize = true };
            this.cbFOCommType = new ComboBox { Location = new Point(300, 48), Width = 100, Enabled = false };
            this.label8 = new Label { Text = "Rudder trim ver.", Location = new Point(200, 80), AutoSize = true };
            this.cbRudderVer = new ComboBox { Location = new Point(300, 76), Width = 100, Enabled = false };
            this.label6 = new Label { Text = "Rudder trim dir.", Location = new Point(200, 108), AutoSize = true };
            this.cbRudderDir = new ComboBox { Location = new Point(300, 104), Width = 100, DropDownStyle = ComboBoxStyle.DropDownList, Enabled = false };
            this.cbRudderDir.Items.AddRange(new object[] { "OPT1", "OPT2", "OPT3" });
            this.groupBox1 = new GroupBox { Text = "MCP EFIS / Pedestal", Location = new Point(10, 176), Size = new Size(460, 136) };
            this.groupBox1.Controls.AddRange(new Control[] { this.cbCapEfis, this.cbFOEfis, this.label24, this.cbEfisVer, this.label2, this.cbNavDigits, this.label3, this.cbCapCommType, this.label4, this.cbFOCommType, this.label8, this.cbRudderVer, this.label6, this.cbRudderDir });

            this.tabNgSimMods = new TabPage("B737 NG") { UseVisualStyleBackColor = true };
            this.tabNgSimMods.Controls.AddRange(new Control[] { this.cbMcpNG, this.cbMipNG, this.cbFOverNG, this.cbAOverNG, this.cbPedNG, this.butConfigFileSave, this.groupBoxMcp, this.groupBox1 });
            this.tabPage2 = new TabPage("B737 MAX") { UseVisualStyleBackColor = true };
            this.tabCtrlSimMods = new TabControl { Dock = DockStyle.Fill };
            this.tabCtrlSimMods.TabPages.AddRange(new[] { this.tabNgSimMods, this.tabPage2 });

            this.label136 = new Label { Text = "Mother board", Location = new Point(10, 26), AutoSize = true };
            this.tbSC = new TextBox { Location = new Point(100, 22), Width = 130, ReadOnly = true };
            this.label174 = new Label { Text = "Daughter", Location = new Point(10, 54), AutoSize = true };
            this.tbDaughterSC = new TextBox { Location = new Point(100, 50), Width = 130, ReadOnly = true };
            this.label135 = new Label { Text = "IP address", Location = new Point(10, 82), AutoSize = true };
            this.tbIP = new TextBox { Location = new Point(100, 78), Width = 130, ReadOnly = true };
            this.label129 = new Label { Text = "Host port", Location = new Point(10, 110), AutoSize = true };
            this.tbHostPort = new TextBox { Location = new Point(100, 106), Width = 130, ReadOnly = true };
            this.label137 = new Label { Text = "Local port", Location = new Point(10, 138), AutoSize = true };
            this.tbLocalPort = new TextBox { Location = new Point(100, 134), Width = 130, ReadOnly = true };
            this.butSC_Config = new Button { Text = "Configuration...", Location = new Point(100, 166), Size = new Size(130, 28), Enabled = false };
            this.pictureBox2 = new PictureBox { Location = new Point(10, 166), Size = new Size(80, 60), SizeMode = PictureBoxSizeMode.Zoom };
            this.grSimCards = new GroupBox { Text = "SimCard", Dock = DockStyle.Right, Width = 244 };
            this.grSimCards.Controls.AddRange(new Control[] { this.label136, this.tbSC, this.label174, this.tbDaughterSC, this.label135, this.tbIP, this.label129, this.tbHostPort, this.label137, this.tbLocalPort, this.butSC_Config, this.pictureBox2 });

            this.panelSC_Sim = new Panel { Dock = DockStyle.Fill, Enabled = false };
            this.panelSC_Sim.Controls.AddRange(new Control[] { this.tabCtrlSimMods, this.grSimCards });
            this.tapMods = new TabPage("Modules") { UseVisualStyleBackColor = true };
            this.tapMods.Controls.Add(this.panelSC_Sim);

            // Log and local network tabs
            this.tbLog = new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, BackColor = Color.White, Font = new Font(FontFamily.GenericMonospace, 8.25f) };
            this.cbLog = new CheckBox { Text = "Show log", Dock = DockStyle.Top, Checked = true };
            this.tabLog = new TabPage("Log") { UseVisualStyleBackColor = true };
            this.tabLog.Controls.AddRange(new Control[] { this.tbLog, this.cbLog });
            this.LocalIpsListView = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };
            this.LocalIpsListView.Columns.Add("IP address", 140);
            this.LocalIpsListView.Columns.Add("Name", 240);
            this.tabLocalNet = new TabPage("Local network") { UseVisualStyleBackColor = true };
            this.tabLocalNet.Controls.Add(this.LocalIpsListView);
            this.tabControlMods = new TabControl { Dock = DockStyle.Fill, ImageList = this.imageListGen };
            this.tabControlMods.TabPages.AddRange(new[] { this.tapMods, this.tabLog, this.tabLocalNet });

            this.splitContainerMain = new SplitContainer { Dock = DockStyle.Fill, FixedPanel = FixedPanel.Panel1, Size = new Size(1100, 650) };
            this.splitContainerMain.Panel1.Controls.AddRange(new Control[] { this.treeView1, this.panel2, this.panel1 });
            this.splitContainerMain.Panel2.Controls.AddRange(new Control[] { this.tabControlMods, this.panel3 });

            // Form
            this.SuspendLayout();
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1100, 720);
            this.MinimumSize = new Size(900, 600);
            this.Icon = Resources.RalmeRoIcon;
            this.Text = "RalmeRo";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.MainMenuStrip = this.menuStrip1;
            this.Controls.AddRange(new Control[] { this.splitContainerMain, this.statusStrip1, this.toolStrip1, this.menuStrip1 });
            this.splitContainerMain.SplitterDistance = 260;

            // Events
            this.Load += this.MainFrm_Load;
            this.FormClosing += this.MainFrm_FormClosing;
            this.Resize += this.MainFrm_Resize;
            this.Deactivate += this.MainFrm_Deactivate;
            this.exitToolStripMenuItem.Click += this.exitToolStripMenuItem_Click;
            this.ScanGartevoModulesToolStripMenuItem.Click += this.ScanGartevoModulesToolStripMenuItem_Click;
            this.optionsToolStripMenuItem.Click += this.optionsToolStripMenuItem_Click;
            this.aboutToolStripMenuItem.Click += this.aboutToolStripMenuItem_Click;
            this.saveToolStripButton.Click += this.saveToolStripButton_Click;
            this.tsbScanPorts.Click += this.tsbScanPorts_Click;
            this.tsbShowSCWindow.Click += this.tsbShowSCWindow_Click;
            this.tsbCloseAllWindows.Click += this.tsbCloseAllWindows_Click;
            this.showToolStripMenuItem.Click += this.showToolStripMenuItem_Click;
            this.tsmiConnectSimConnect.Click += this.tsmiConnectSimConnect_Click;
            this.tsmiExit.Click += this.tsmiExit_Click;
            this.notifyIcon1.MouseDoubleClick += this.notifyIcon1_MouseDoubleClick;
            this.treeView1.AfterSelect += this.treeView1_AfterSelect;
            this.treeView1.MouseDoubleClick += this.treeView1_MouseDoubleClick;
            this.rb737NG.CheckedChanged += this.rb737NG_CheckedChanged;
            this.rb737MAX.CheckedChanged += this.rb737MAX_CheckedChanged;
            this.butConnectSimConnect.Click += this.butConnectSimConnect_Click;
            this.butSC_Config.Click += this.butSC_Config_Click;
            this.butConfigFileSave.Click += this.butConfigFileSave_Click;
            this.cbPedVer.SelectedIndexChanged += this.cbPedVer_SelectedIndexChanged;
            this.cbRudderVer.SelectedIndexChanged += this.cbRudderVer_SelectedIndexChanged;
            this.cbRudderDir.SelectedIndexChanged += this.cbRudderDir_SelectedIndexChanged;
            foreach (ComboBox line in new[] { this.cbMcpLine, this.cbMipLine, this.cbFwdOverLine, this.cbAftOverLine, this.cbPedLine })
            {
                line.SelectedIndexChanged += this.cbModLine_SelectedIndexChanged;
            }
            foreach (ComboBox edit in new[] { this.cbMcpVer, this.cbMipVer, this.cbFwdOverVer, this.cbAftOverVer, this.cbPedVer, this.cbEfisVer, this.cbRudderVer, this.cbRudderDir, this.cbCapCommType, this.cbFOCommType, this.cbNavDigits })
            {
                edit.TextChanged += this.tbModVer_TextChanged;
            }
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
