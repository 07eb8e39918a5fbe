namespace NLStatsIo
{
	partial class NLStatsForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.TabControl tabControl;
		private System.Windows.Forms.TabPage Filters;
		private System.Windows.Forms.TabPage Chart;
		private System.Windows.Forms.ErrorProvider errorProvider1;
		private System.Windows.Forms.GroupBox groupBoxUsers;
		private System.Windows.Forms.Button buttonAddUser;
		private System.Windows.Forms.ComboBox comboBoxUsers;
		private System.Windows.Forms.Button buttonRemoveUsers;
		private System.Windows.Forms.Button buttonRemoveGroups;
		private System.Windows.Forms.ComboBox comboBox1;
		private System.Windows.Forms.Button buttonAddGroups;
		private System.Windows.Forms.Button buttonViewStats;
		private System.Windows.Forms.DataVisualization.Charting.Chart chartStats;
		private System.Windows.Forms.Button buttonNextPeriod;
		private System.Windows.Forms.Button buttonPrevPeriod;
		private System.Windows.Forms.CheckBox checkBoxStacked;
		private System.Windows.Forms.CheckBox checkBoxShowBits;
		private System.Windows.Forms.CheckBox checkBoxScaleBreak;
		private System.Windows.Forms.CheckBox checkBox3D;
		private System.Windows.Forms.Button buttonUp;
		private System.Windows.Forms.Button buttonSave;
		private System.Windows.Forms.GroupBox groupBoxApps;
		private System.Windows.Forms.Button buttonRemoveApps;
		private System.Windows.Forms.ComboBox comboBoxApps;
		private System.Windows.Forms.Button buttonAddApp;
		private System.Windows.Forms.GroupBox groupBoxIps;
		private System.Windows.Forms.TextBox textBoxLocalIp;
		private System.Windows.Forms.Button buttonRemoveIp;
		private System.Windows.Forms.Button buttonAddIps;
		private System.Windows.Forms.Label labelRemoteIp;
		private System.Windows.Forms.Label labelLocal;
		private System.Windows.Forms.TextBox textBoxRemoteIp;
		private System.Windows.Forms.TreeView treeViewStatsTime;
		private System.Windows.Forms.GroupBox groupBoxZones;
		private System.Windows.Forms.ListBox listBoxZones;
		private System.Windows.Forms.Button buttonRemoveZones;
		private System.Windows.Forms.ComboBox comboBoxZones;
		private System.Windows.Forms.Button buttonAddZones;
		private System.Windows.Forms.ListBox listBoxApps;
		private System.Windows.Forms.ListBox listBoxGroups;
		private System.Windows.Forms.ListBox listBoxUsers;
		private System.Windows.Forms.ListBox listBoxIps;
		private System.Windows.Forms.Button buttonClearAllFilters;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
			System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
			this.tabControl = new System.Windows.Forms.TabControl();
			this.Filters = new System.Windows.Forms.TabPage();
			this.buttonClearAllFilters = new System.Windows.Forms.Button();
			this.groupBoxZones = new System.Windows.Forms.GroupBox();
			this.listBoxZones = new System.Windows.Forms.ListBox();
			this.buttonRemoveZones = new System.Windows.Forms.Button();
			this.comboBoxZones = new System.Windows.Forms.ComboBox();
			this.buttonAddZones = new System.Windows.Forms.Button();
			this.groupBoxIps = new System.Windows.Forms.GroupBox();
			this.listBoxIps = new System.Windows.Forms.ListBox();
			this.labelRemoteIp = new System.Windows.Forms.Label();
			this.labelLocal = new System.Windows.Forms.Label();
			this.textBoxRemoteIp = new System.Windows.Forms.TextBox();
			this.textBoxLocalIp = new System.Windows.Forms.TextBox();
			this.buttonRemoveIp = new System.Windows.Forms.Button();
			this.buttonAddIps = new System.Windows.Forms.Button();
			this.groupBoxApps = new System.Windows.Forms.GroupBox();
			this.listBoxApps = new System.Windows.Forms.ListBox();
			this.buttonRemoveApps = new System.Windows.Forms.Button();
			this.comboBoxApps = new System.Windows.Forms.ComboBox();
			this.buttonAddApp = new System.Windows.Forms.Button();
			this.buttonViewStats = new System.Windows.Forms.Button();
			this.groupBoxUsers = new System.Windows.Forms.GroupBox();
			this.listBoxGroups = new System.Windows.Forms.ListBox();
			this.listBoxUsers = new System.Windows.Forms.ListBox();
			this.buttonRemoveGroups = new System.Windows.Forms.Button();
			this.comboBox1 = new System.Windows.Forms.ComboBox();
			this.buttonAddGroups = new System.Windows.Forms.Button();
			this.buttonRemoveUsers = new System.Windows.Forms.Button();
			this.comboBoxUsers = new System.Windows.Forms.ComboBox();
			this.buttonAddUser = new System.Windows.Forms.Button();
			this.Chart = new System.Windows.Forms.TabPage();
			this.treeViewStatsTime = new System.Windows.Forms.TreeView();
			this.buttonSave = new System.Windows.Forms.Button();
			this.buttonUp = new System.Windows.Forms.Button();
			this.checkBox3D = new System.Windows.Forms.CheckBox();
			this.checkBoxStacked = new System.Windows.Forms.CheckBox();
			this.checkBoxShowBits = new System.Windows.Forms.CheckBox();
			this.checkBoxScaleBreak = new System.Windows.Forms.CheckBox();
			this.buttonNextPeriod = new System.Windows.Forms.Button();
			this.buttonPrevPeriod = new System.Windows.Forms.Button();
			this.chartStats = new System.Windows.Forms.DataVisualization.Charting.Chart();
			this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
			this.tabControl.SuspendLayout();
			this.Filters.SuspendLayout();
			this.groupBoxZones.SuspendLayout();
			this.groupBoxIps.SuspendLayout();
			this.groupBoxApps.SuspendLayout();
			this.groupBoxUsers.SuspendLayout();
			this.Chart.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.chartStats)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
			this.SuspendLayout();
			// 
			// tabControl
			// 
			this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.tabControl.Controls.Add(this.Filters);
			this.tabControl.Controls.Add(this.Chart);
			this.tabControl.Location = new System.Drawing.Point(12, 12);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new System.Drawing.Size(776, 549);
			this.tabControl.TabIndex = 0;
			// 
			// Filters
			// 
			this.Filters.Controls.Add(this.buttonClearAllFilters);
			this.Filters.Controls.Add(this.groupBoxZones);
			this.Filters.Controls.Add(this.groupBoxIps);
			this.Filters.Controls.Add(this.groupBoxApps);
			this.Filters.Controls.Add(this.buttonViewStats);
			this.Filters.Controls.Add(this.groupBoxUsers);
			this.Filters.Location = new System.Drawing.Point(4, 22);
			this.Filters.Name = "Filters";
			this.Filters.Padding = new System.Windows.Forms.Padding(3);
			this.Filters.Size = new System.Drawing.Size(768, 523);
			this.Filters.TabIndex = 0;
			this.Filters.Text = "Filters";
			this.Filters.UseVisualStyleBackColor = true;
			// 
			// buttonClearAllFilters
			// 
			this.buttonClearAllFilters.Location = new System.Drawing.Point(642, 310);
			this.buttonClearAllFilters.Name = "buttonClearAllFilters";
			this.buttonClearAllFilters.Size = new System.Drawing.Size(112, 68);
			this.buttonClearAllFilters.TabIndex = 7;
			this.buttonClearAllFilters.Text = "Clear all";
			this.buttonClearAllFilters.UseVisualStyleBackColor = true;
			this.buttonClearAllFilters.Click += new System.EventHandler(this.buttonClearAllFilters_Click);
			// 
			// groupBoxZones
			// 
			this.groupBoxZones.Controls.Add(this.listBoxZones);
			this.groupBoxZones.Controls.Add(this.buttonRemoveZones);
			this.groupBoxZones.Controls.Add(this.comboBoxZones);
			this.groupBoxZones.Controls.Add(this.buttonAddZones);
			this.groupBoxZones.Location = new System.Drawing.Point(3, 5);
			this.groupBoxZones.Name = "groupBoxZones";
			this.groupBoxZones.Size = new System.Drawing.Size(203, 299);
			this.groupBoxZones.TabIndex = 6;
			this.groupBoxZones.TabStop = false;
			this.groupBoxZones.Text = "Zones";
			// 
			// listBoxZones
			// 
			this.listBoxZones.FormattingEnabled = true;
			this.listBoxZones.Location = new System.Drawing.Point(5, 46);
			this.listBoxZones.Name = "listBoxZones";
			this.listBoxZones.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
			this.listBoxZones.Size = new System.Drawing.Size(192, 69);
			this.listBoxZones.TabIndex = 6;
			// 
			// buttonRemoveZones
			// 
			this.buttonRemoveZones.Location = new System.Drawing.Point(5, 121);
			this.buttonRemoveZones.Name = "buttonRemoveZones";
			this.buttonRemoveZones.Size = new System.Drawing.Size(81, 23);
			this.buttonRemoveZones.TabIndex = 5;
			this.buttonRemoveZones.Text = "Remove";
			this.buttonRemoveZones.UseVisualStyleBackColor = true;
			this.buttonRemoveZones.Click += new System.EventHandler(this.buttonRemoveZones_Click);
			// 
			// comboBoxZones
			// 
			this.comboBoxZones.FormattingEnabled = true;
			this.comboBoxZones.Location = new System.Drawing.Point(5, 19);
			this.comboBoxZones.Name = "comboBoxZones";
			this.comboBoxZones.Size = new System.Drawing.Size(143, 21);
			this.comboBoxZones.TabIndex = 3;
			// 
			// buttonAddZones
			// 
			this.buttonAddZones.Location = new System.Drawing.Point(155, 17);
			this.buttonAddZones.Name = "buttonAddZones";
			this.buttonAddZones.Size = new System.Drawing.Size(42, 23);
			this.buttonAddZones.TabIndex = 2;
			this.buttonAddZones.Text = "Add";
			this.buttonAddZones.UseVisualStyleBackColor = true;
			this.buttonAddZones.Click += new System.EventHandler(this.buttonAddZones_Click);
			// 
			// groupBoxIps
			// 
			this.groupBoxIps.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxIps.Controls.Add(this.listBoxIps);
			this.groupBoxIps.Controls.Add(this.labelRemoteIp);
			this.groupBoxIps.Controls.Add(this.labelLocal);
			this.groupBoxIps.Controls.Add(this.textBoxRemoteIp);
			this.groupBoxIps.Controls.Add(this.textBoxLocalIp);
			this.groupBoxIps.Controls.Add(this.buttonRemoveIp);
			this.groupBoxIps.Controls.Add(this.buttonAddIps);
			this.groupBoxIps.Location = new System.Drawing.Point(458, 6);
			this.groupBoxIps.Name = "groupBoxIps";
			this.groupBoxIps.Size = new System.Drawing.Size(313, 298);
			this.groupBoxIps.TabIndex = 5;
			this.groupBoxIps.TabStop = false;
			this.groupBoxIps.Text = "Ips";
			// 
			// listBoxIps
			// 
			this.listBoxIps.FormattingEnabled = true;
			this.listBoxIps.Location = new System.Drawing.Point(7, 58);
			this.listBoxIps.Name = "listBoxIps";
			this.listBoxIps.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
			this.listBoxIps.Size = new System.Drawing.Size(286, 199);
			this.listBoxIps.TabIndex = 11;
			// 
			// labelRemoteIp
			// 
			this.labelRemoteIp.AutoSize = true;
			this.labelRemoteIp.Location = new System.Drawing.Point(125, 16);
			this.labelRemoteIp.Name = "labelRemoteIp";
			this.labelRemoteIp.Size = new System.Drawing.Size(59, 13);
			this.labelRemoteIp.TabIndex = 10;
			this.labelRemoteIp.Text = "Remote Ip:";
			// 
			// labelLocal
			// 
			this.labelLocal.AutoSize = true;
			this.labelLocal.Location = new System.Drawing.Point(6, 16);
			this.labelLocal.Name = "labelLocal";
			this.labelLocal.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.labelLocal.Size = new System.Drawing.Size(48, 13);
			this.labelLocal.TabIndex = 9;
			this.labelLocal.Text = "Local Ip:";
			// 
			// textBoxRemoteIp
			// 
			this.textBoxRemoteIp.Location = new System.Drawing.Point(128, 32);
			this.textBoxRemoteIp.Name = "textBoxRemoteIp";
			this.textBoxRemoteIp.Size = new System.Drawing.Size(116, 20);
			this.textBoxRemoteIp.TabIndex = 8;
			// 
			// textBoxLocalIp
			// 
			this.textBoxLocalIp.Location = new System.Drawing.Point(7, 32);
			this.textBoxLocalIp.Name = "textBoxLocalIp";
			this.textBoxLocalIp.Size = new System.Drawing.Size(116, 20);
			this.textBoxLocalIp.TabIndex = 6;
			// 
			// buttonRemoveIp
			// 
			this.buttonRemoveIp.Location = new System.Drawing.Point(6, 269);
			this.buttonRemoveIp.Name = "buttonRemoveIp";
			this.buttonRemoveIp.Size = new System.Drawing.Size(81, 23);
			this.buttonRemoveIp.TabIndex = 5;
			this.buttonRemoveIp.Text = "Remove";
			this.buttonRemoveIp.UseVisualStyleBackColor = true;
			this.buttonRemoveIp.Click += new System.EventHandler(this.buttonRemoveIp_Click);
			// 
			// buttonAddIps
			// 
			this.buttonAddIps.Location = new System.Drawing.Point(251, 30);
			this.buttonAddIps.Name = "buttonAddIps";
			this.buttonAddIps.Size = new System.Drawing.Size(42, 23);
			this.buttonAddIps.TabIndex = 2;
			this.buttonAddIps.Text = "Add";
			this.buttonAddIps.UseVisualStyleBackColor = true;
			this.buttonAddIps.Click += new System.EventHandler(this.buttonAddIps_Click);
			// 
			// groupBoxApps
			// 
			this.groupBoxApps.Controls.Add(this.listBoxApps);
			this.groupBoxApps.Controls.Add(this.buttonRemoveApps);
			this.groupBoxApps.Controls.Add(this.comboBoxApps);
			this.groupBoxApps.Controls.Add(this.buttonAddApp);
			this.groupBoxApps.Location = new System.Drawing.Point(6, 310);
			this.groupBoxApps.Name = "groupBoxApps";
			this.groupBoxApps.Size = new System.Drawing.Size(630, 207);
			this.groupBoxApps.TabIndex = 4;
			this.groupBoxApps.TabStop = false;
			this.groupBoxApps.Text = "Applications";
			// 
			// listBoxApps
			// 
			this.listBoxApps.FormattingEnabled = true;
			this.listBoxApps.Location = new System.Drawing.Point(6, 48);
			this.listBoxApps.Name = "listBoxApps";
			this.listBoxApps.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
			this.listBoxApps.Size = new System.Drawing.Size(618, 121);
			this.listBoxApps.TabIndex = 14;
			// 
			// buttonRemoveApps
			// 
			this.buttonRemoveApps.Location = new System.Drawing.Point(6, 178);
			this.buttonRemoveApps.Name = "buttonRemoveApps";
			this.buttonRemoveApps.Size = new System.Drawing.Size(81, 23);
			this.buttonRemoveApps.TabIndex = 13;
			this.buttonRemoveApps.Text = "Remove";
			this.buttonRemoveApps.UseVisualStyleBackColor = true;
			this.buttonRemoveApps.Click += new System.EventHandler(this.buttonRemoveApps_Click);
			// 
			// comboBoxApps
			// 
			this.comboBoxApps.FormattingEnabled = true;
			this.comboBoxApps.Location = new System.Drawing.Point(6, 21);
			this.comboBoxApps.Name = "comboBoxApps";
			this.comboBoxApps.Size = new System.Drawing.Size(570, 21);
			this.comboBoxApps.TabIndex = 11;
			// 
			// buttonAddApp
			// 
			this.buttonAddApp.Location = new System.Drawing.Point(582, 19);
			this.buttonAddApp.Name = "buttonAddApp";
			this.buttonAddApp.Size = new System.Drawing.Size(42, 23);
			this.buttonAddApp.TabIndex = 10;
			this.buttonAddApp.Text = "Add";
			this.buttonAddApp.UseVisualStyleBackColor = true;
			this.buttonAddApp.Click += new System.EventHandler(this.buttonAddApp_Click);
			// 
			// buttonViewStats
			// 
			this.buttonViewStats.Location = new System.Drawing.Point(642, 449);
			this.buttonViewStats.Name = "buttonViewStats";
			this.buttonViewStats.Size = new System.Drawing.Size(112, 68);
			this.buttonViewStats.TabIndex = 3;
			this.buttonViewStats.Text = "View stats";
			this.buttonViewStats.UseVisualStyleBackColor = true;
			this.buttonViewStats.Click += new System.EventHandler(this.buttonViewStats_Click);
			// 
			// groupBoxUsers
			// 
			this.groupBoxUsers.Controls.Add(this.listBoxGroups);
			this.groupBoxUsers.Controls.Add(this.listBoxUsers);
			this.groupBoxUsers.Controls.Add(this.buttonRemoveGroups);
			this.groupBoxUsers.Controls.Add(this.comboBox1);
			this.groupBoxUsers.Controls.Add(this.buttonAddGroups);
			this.groupBoxUsers.Controls.Add(this.buttonRemoveUsers);
			this.groupBoxUsers.Controls.Add(this.comboBoxUsers);
			this.groupBoxUsers.Controls.Add(this.buttonAddUser);
			this.groupBoxUsers.Location = new System.Drawing.Point(212, 5);
			this.groupBoxUsers.Name = "groupBoxUsers";
			this.groupBoxUsers.Size = new System.Drawing.Size(240, 299);
			this.groupBoxUsers.TabIndex = 1;
			this.groupBoxUsers.TabStop = false;
			this.groupBoxUsers.Text = "Users";
			// 
			// listBoxGroups
			// 
			this.listBoxGroups.FormattingEnabled = true;
			this.listBoxGroups.Location = new System.Drawing.Point(6, 192);
			this.listBoxGroups.Name = "listBoxGroups";
			this.listBoxGroups.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
			this.listBoxGroups.Size = new System.Drawing.Size(225, 69);
			this.listBoxGroups.TabIndex = 11;
			// 
			// listBoxUsers
			// 
			this.listBoxUsers.FormattingEnabled = true;
			this.listBoxUsers.Location = new System.Drawing.Point(5, 46);
			this.listBoxUsers.Name = "listBoxUsers";
			this.listBoxUsers.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
			this.listBoxUsers.Size = new System.Drawing.Size(225, 69);
			this.listBoxUsers.TabIndex = 10;
			// 
			// buttonRemoveGroups
			// 
			this.buttonRemoveGroups.Location = new System.Drawing.Point(6, 270);
			this.buttonRemoveGroups.Name = "buttonRemoveGroups";
			this.buttonRemoveGroups.Size = new System.Drawing.Size(81, 23);
			this.buttonRemoveGroups.TabIndex = 9;
			this.buttonRemoveGroups.Text = "Remove";
			this.buttonRemoveGroups.UseVisualStyleBackColor = true;
			// 
			// comboBox1
			// 
			this.comboBox1.FormattingEnabled = true;
			this.comboBox1.Location = new System.Drawing.Point(6, 163);
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.Size = new System.Drawing.Size(177, 21);
			this.comboBox1.TabIndex = 7;
			// 
			// buttonAddGroups
			// 
			this.buttonAddGroups.Location = new System.Drawing.Point(189, 161);
			this.buttonAddGroups.Name = "buttonAddGroups";
			this.buttonAddGroups.Size = new System.Drawing.Size(42, 23);
			this.buttonAddGroups.TabIndex = 6;
			this.buttonAddGroups.Text = "Add";
			this.buttonAddGroups.UseVisualStyleBackColor = true;
			// 
			// buttonRemoveUsers
			// 
			this.buttonRemoveUsers.Location = new System.Drawing.Point(5, 121);
			this.buttonRemoveUsers.Name = "buttonRemoveUsers";
			this.buttonRemoveUsers.Size = new System.Drawing.Size(81, 23);
			this.buttonRemoveUsers.TabIndex = 5;
			this.buttonRemoveUsers.Text = "Remove";
			this.buttonRemoveUsers.UseVisualStyleBackColor = true;
			this.buttonRemoveUsers.Click += new System.EventHandler(this.buttonRemoveUsers_Click);
			// 
			// comboBoxUsers
			// 
			this.comboBoxUsers.FormattingEnabled = true;
			this.comboBoxUsers.Location = new System.Drawing.Point(5, 19);
			this.comboBoxUsers.Name = "comboBoxUsers";
			this.comboBoxUsers.Size = new System.Drawing.Size(178, 21);
			this.comboBoxUsers.TabIndex = 3;
			// 
			// buttonAddUser
			// 
			this.buttonAddUser.Location = new System.Drawing.Point(189, 17);
			this.buttonAddUser.Name = "buttonAddUser";
			this.buttonAddUser.Size = new System.Drawing.Size(42, 23);
			this.buttonAddUser.TabIndex = 2;
			this.buttonAddUser.Text = "Add";
			this.buttonAddUser.UseVisualStyleBackColor = true;
			this.buttonAddUser.Click += new System.EventHandler(this.addUser_Click);
			// 
			// Chart
			// 
			this.Chart.Controls.Add(this.treeViewStatsTime);
			this.Chart.Controls.Add(this.buttonSave);
			this.Chart.Controls.Add(this.buttonUp);
			this.Chart.Controls.Add(this.checkBox3D);
			this.Chart.Controls.Add(this.checkBoxStacked);
			this.Chart.Controls.Add(this.checkBoxShowBits);
			this.Chart.Controls.Add(this.checkBoxScaleBreak);
			this.Chart.Controls.Add(this.buttonNextPeriod);
			this.Chart.Controls.Add(this.buttonPrevPeriod);
			this.Chart.Controls.Add(this.chartStats);
			this.Chart.Location = new System.Drawing.Point(4, 22);
			this.Chart.Name = "Chart";
			this.Chart.Padding = new System.Windows.Forms.Padding(3);
			this.Chart.Size = new System.Drawing.Size(768, 523);
			this.Chart.TabIndex = 1;
			this.Chart.Text = "Chart";
			this.Chart.UseVisualStyleBackColor = true;
			// 
			// treeViewStatsTime
			// 
			this.treeViewStatsTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.treeViewStatsTime.HideSelection = false;
			this.treeViewStatsTime.Location = new System.Drawing.Point(587, 0);
			this.treeViewStatsTime.Name = "treeViewStatsTime";
			this.treeViewStatsTime.Size = new System.Drawing.Size(178, 487);
			this.treeViewStatsTime.TabIndex = 9;
			// 
			// buttonSave
			// 
			this.buttonSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonSave.Enabled = false;
			this.buttonSave.Location = new System.Drawing.Point(260, 492);
			this.buttonSave.Name = "buttonSave";
			this.buttonSave.Size = new System.Drawing.Size(74, 25);
			this.buttonSave.TabIndex = 8;
			this.buttonSave.Text = "Save";
			this.buttonSave.UseVisualStyleBackColor = true;
			this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
			// 
			// buttonUp
			// 
			this.buttonUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonUp.Enabled = false;
			this.buttonUp.Location = new System.Drawing.Point(150, 492);
			this.buttonUp.Name = "buttonUp";
			this.buttonUp.Size = new System.Drawing.Size(66, 25);
			this.buttonUp.TabIndex = 7;
			this.buttonUp.Text = "Up";
			this.buttonUp.UseVisualStyleBackColor = true;
			this.buttonUp.Click += new System.EventHandler(this.buttonUp_Click);
			// 
			// checkBox3D
			// 
			this.checkBox3D.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.checkBox3D.AutoSize = true;
			this.checkBox3D.Enabled = false;
			this.checkBox3D.Location = new System.Drawing.Point(444, 497);
			this.checkBox3D.Name = "checkBox3D";
			this.checkBox3D.Size = new System.Drawing.Size(65, 17);
			this.checkBox3D.TabIndex = 6;
			this.checkBox3D.Text = "3D view";
			this.checkBox3D.UseVisualStyleBackColor = true;
			this.checkBox3D.CheckedChanged += new System.EventHandler(this.checkBox3D_CheckedChanged);
			// 
			// checkBoxStacked
			// 
			this.checkBoxStacked.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.checkBoxStacked.AutoSize = true;
			this.checkBoxStacked.Enabled = false;
			this.checkBoxStacked.Location = new System.Drawing.Point(515, 497);
			this.checkBoxStacked.Name = "checkBoxStacked";
			this.checkBoxStacked.Size = new System.Drawing.Size(66, 17);
			this.checkBoxStacked.TabIndex = 5;
			this.checkBoxStacked.Text = "Stacked";
			this.checkBoxStacked.UseVisualStyleBackColor = true;
			this.checkBoxStacked.CheckedChanged += new System.EventHandler(this.checkBoxStacked_CheckedChanged);
			// 
			// checkBoxShowBits
			// 
			this.checkBoxShowBits.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.checkBoxShowBits.AutoSize = true;
			this.checkBoxShowBits.Enabled = false;
			this.checkBoxShowBits.Location = new System.Drawing.Point(676, 497);
			this.checkBoxShowBits.Name = "checkBoxShowBits";
			this.checkBoxShowBits.Size = new System.Drawing.Size(72, 17);
			this.checkBoxShowBits.TabIndex = 4;
			this.checkBoxShowBits.Text = "Show bits";
			this.checkBoxShowBits.UseVisualStyleBackColor = true;
			this.checkBoxShowBits.CheckedChanged += new System.EventHandler(this.checkBoxShowBits_CheckedChanged);
			// 
			// checkBoxScaleBreak
			// 
			this.checkBoxScaleBreak.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.checkBoxScaleBreak.AutoSize = true;
			this.checkBoxScaleBreak.Enabled = false;
			this.checkBoxScaleBreak.Location = new System.Drawing.Point(587, 497);
			this.checkBoxScaleBreak.Name = "checkBoxScaleBreak";
			this.checkBoxScaleBreak.Size = new System.Drawing.Size(83, 17);
			this.checkBoxScaleBreak.TabIndex = 3;
			this.checkBoxScaleBreak.Text = "Scale break";
			this.checkBoxScaleBreak.UseVisualStyleBackColor = true;
			this.checkBoxScaleBreak.CheckedChanged += new System.EventHandler(this.checkBoxScaleBreak_CheckedChanged);
			// 
			// buttonNextPeriod
			// 
			this.buttonNextPeriod.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonNextPeriod.Enabled = false;
			this.buttonNextPeriod.Location = new System.Drawing.Point(78, 492);
			this.buttonNextPeriod.Name = "buttonNextPeriod";
			this.buttonNextPeriod.Size = new System.Drawing.Size(66, 25);
			this.buttonNextPeriod.TabIndex = 2;
			this.buttonNextPeriod.Text = "Next";
			this.buttonNextPeriod.UseVisualStyleBackColor = true;
			this.buttonNextPeriod.Click += new System.EventHandler(this.buttonNextPeriod_Click);
			// 
			// buttonPrevPeriod
			// 
			this.buttonPrevPeriod.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonPrevPeriod.Enabled = false;
			this.buttonPrevPeriod.Location = new System.Drawing.Point(6, 492);
			this.buttonPrevPeriod.Name = "buttonPrevPeriod";
			this.buttonPrevPeriod.Size = new System.Drawing.Size(66, 25);
			this.buttonPrevPeriod.TabIndex = 1;
			this.buttonPrevPeriod.Text = "Prev";
			this.buttonPrevPeriod.UseVisualStyleBackColor = true;
			this.buttonPrevPeriod.Click += new System.EventHandler(this.buttonPrevPeriod_Click);
			// 
			// chartStats
			// 
			this.chartStats.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			chartArea1.Name = "ChartArea1";
			this.chartStats.ChartAreas.Add(chartArea1);
			this.chartStats.Enabled = false;
			legend1.Name = "Legend1";
			this.chartStats.Legends.Add(legend1);
			this.chartStats.Location = new System.Drawing.Point(0, 0);
			this.chartStats.Name = "chartStats";
			this.chartStats.Size = new System.Drawing.Size(581, 487);
			this.chartStats.TabIndex = 0;
			this.chartStats.Text = "Stats";
			this.chartStats.MouseClick += new System.Windows.Forms.MouseEventHandler(this.chartStats_MouseClick);
			this.chartStats.MouseMove += new System.Windows.Forms.MouseEventHandler(this.chartStats_MouseMove);
			// 
			// errorProvider1
			// 
			this.errorProvider1.ContainerControl = this;
			// 
			// NLStatsForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ClientSize = new System.Drawing.Size(792, 573);
			this.Controls.Add(this.tabControl);
			this.Name = "NLStatsForm";
			this.Text = " ";
			this.Load += new System.EventHandler(this.NLStatsForm_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.NLStatsForm_FormClosing);
			this.tabControl.ResumeLayout(false);
			this.Filters.ResumeLayout(false);
			this.groupBoxZones.ResumeLayout(false);
			this.groupBoxIps.ResumeLayout(false);
			this.groupBoxIps.PerformLayout();
			this.groupBoxApps.ResumeLayout(false);
			this.groupBoxUsers.ResumeLayout(false);
			this.Chart.ResumeLayout(false);
			this.Chart.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.chartStats)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
