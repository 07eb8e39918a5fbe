namespace NLStatsIo
{
    partial class NLStatsFiltersDialog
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
            this.tabControlFilters = new System.Windows.Forms.TabControl();
            this.tabPageZones = new System.Windows.Forms.TabPage();
            this.listBoxZones = new System.Windows.Forms.ListBox();
            this.buttonRemoveZones = new System.Windows.Forms.Button();
            this.buttonAddZones = new System.Windows.Forms.Button();
            this.comboBoxZones = new System.Windows.Forms.ComboBox();
            this.tabPageUsers = new System.Windows.Forms.TabPage();
            this.groupBoxGroups = new System.Windows.Forms.GroupBox();
            this.buttonRemoveGroups = new System.Windows.Forms.Button();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.buttonAddGroups = new System.Windows.Forms.Button();
            this.listBoxGroups = new System.Windows.Forms.ListBox();
            this.groupBoxUsers = new System.Windows.Forms.GroupBox();
            this.buttonAddUser = new System.Windows.Forms.Button();
            this.buttonRemoveUsers = new System.Windows.Forms.Button();
            this.listBoxUsers = new System.Windows.Forms.ListBox();
            this.comboBoxUsers = new System.Windows.Forms.ComboBox();
            this.tabPageApps = new System.Windows.Forms.TabPage();
            this.buttonAddApps = new System.Windows.Forms.Button();
            this.listBoxApps = new System.Windows.Forms.ListBox();
            this.buttonRemoveApps = new System.Windows.Forms.Button();
            this.comboBoxApps = new System.Windows.Forms.ComboBox();
            this.tabPageIPs = new System.Windows.Forms.TabPage();
            this.listBoxIps = new System.Windows.Forms.ListBox();
            this.labelRemoteIp = new System.Windows.Forms.Label();
            this.labelLocalIp = new System.Windows.Forms.Label();
            this.textBoxRemoteIp = new System.Windows.Forms.TextBox();
            this.textBoxLocalIp = new System.Windows.Forms.TextBox();
            this.buttonRemoveIp = new System.Windows.Forms.Button();
            this.buttonAddIps = new System.Windows.Forms.Button();
            this.tabPageOther = new System.Windows.Forms.TabPage();
            this.groupBoxDataType = new System.Windows.Forms.GroupBox();
            this.radioButtonOHData = new System.Windows.Forms.RadioButton();
            this.radioButtonOHDataDifference = new System.Windows.Forms.RadioButton();
            this.radioButtonData = new System.Windows.Forms.RadioButton();
            this.buttonSave = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonClear = new System.Windows.Forms.Button();
            this.tabControlFilters.SuspendLayout();
            this.tabPageZones.SuspendLayout();
            this.tabPageUsers.SuspendLayout();
            this.groupBoxGroups.SuspendLayout();
            this.groupBoxUsers.SuspendLayout();
            this.tabPageApps.SuspendLayout();
            this.tabPageIPs.SuspendLayout();
            this.tabPageOther.SuspendLayout();
            this.groupBoxDataType.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlFilters
            // 
            this.tabControlFilters.Controls.Add(this.tabPageZones);
            this.tabControlFilters.Controls.Add(this.tabPageUsers);
            this.tabControlFilters.Controls.Add(this.tabPageApps);
            this.tabControlFilters.Controls.Add(this.tabPageIPs);
            this.tabControlFilters.Controls.Add(this.tabPageOther);
            this.tabControlFilters.Location = new System.Drawing.Point(12, 12);
            this.tabControlFilters.Name = "tabControlFilters";
            this.tabControlFilters.SelectedIndex = 0;
            this.tabControlFilters.Size = new System.Drawing.Size(423, 458);
            this.tabControlFilters.TabIndex = 0;
            // 
            // tabPageZones
            // 
            this.tabPageZones.Controls.Add(this.listBoxZones);
            this.tabPageZones.Controls.Add(this.buttonRemoveZones);
            this.tabPageZones.Controls.Add(this.buttonAddZones);
            this.tabPageZones.Controls.Add(this.comboBoxZones);
            this.tabPageZones.Location = new System.Drawing.Point(4, 22);
            this.tabPageZones.Name = "tabPageZones";
            this.tabPageZones.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageZones.Size = new System.Drawing.Size(415, 432);
            this.tabPageZones.TabIndex = 0;
            this.tabPageZones.Text = "Zones";
            this.tabPageZones.UseVisualStyleBackColor = true;
            // 
            // listBoxZones
            // 
            this.listBoxZones.FormattingEnabled = true;
            this.listBoxZones.Location = new System.Drawing.Point(8, 37);
            this.listBoxZones.Name = "listBoxZones";
            this.listBoxZones.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.listBoxZones.Size = new System.Drawing.Size(401, 173);
            this.listBoxZones.TabIndex = 6;
            // 
            // buttonRemoveZones
            // 
            this.buttonRemoveZones.Location = new System.Drawing.Point(8, 216);
            this.buttonRemoveZones.Name = "buttonRemoveZones";
            this.buttonRemoveZones.Size = new System.Drawing.Size(80, 25);
            this.buttonRemoveZones.TabIndex = 5;
            this.buttonRemoveZones.Text = "Remove";
            this.buttonRemoveZones.UseVisualStyleBackColor = true;
            this.buttonRemoveZones.Click += new System.EventHandler(this.buttonRemoveZones_Click);
            // 
            // buttonAddZones
            // 
            this.buttonAddZones.Location = new System.Drawing.Point(329, 8);
            this.buttonAddZones.Name = "buttonAddZones";
            this.buttonAddZones.Size = new System.Drawing.Size(80, 25);
            this.buttonAddZones.TabIndex = 2;
            this.buttonAddZones.Text = "Add";
            this.buttonAddZones.UseVisualStyleBackColor = true;
            this.buttonAddZones.Click += new System.EventHandler(this.buttonAddZones_Click);
            // 
            // comboBoxZones
            // 
            this.comboBoxZones.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxZones.FormattingEnabled = true;
            this.comboBoxZones.Location = new System.Drawing.Point(8, 10);
            this.comboBoxZones.Name = "comboBoxZones";
            this.comboBoxZones.Size = new System.Drawing.Size(315, 21);
            this.comboBoxZones.TabIndex = 3;
            // 
            // tabPageUsers
            // 
            this.tabPageUsers.Controls.Add(this.groupBoxGroups);
            this.tabPageUsers.Controls.Add(this.groupBoxUsers);
            this.tabPageUsers.Location = new System.Drawing.Point(4, 22);
            this.tabPageUsers.Name = "tabPageUsers";
            this.tabPageUsers.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageUsers.Size = new System.Drawing.Size(415, 432);
            this.tabPageUsers.TabIndex = 1;
            this.tabPageUsers.Text = "Users & Groups";
            this.tabPageUsers.UseVisualStyleBackColor = true;
            // 
            // groupBoxGroups
            // 
            this.groupBoxGroups.Controls.Add(this.buttonRemoveGroups);
            this.groupBoxGroups.Controls.Add(this.comboBox1);
            this.groupBoxGroups.Controls.Add(this.buttonAddGroups);
            this.groupBoxGroups.Controls.Add(this.listBoxGroups);
            this.groupBoxGroups.Enabled = false;
            this.groupBoxGroups.Location = new System.Drawing.Point(3, 226);
            this.groupBoxGroups.Name = "groupBoxGroups";
            this.groupBoxGroups.Size = new System.Drawing.Size(406, 200);
            this.groupBoxGroups.TabIndex = 13;
            this.groupBoxGroups.TabStop = false;
            this.groupBoxGroups.Text = "Groups";
            // 
            // buttonRemoveGroups
            // 
            this.buttonRemoveGroups.Location = new System.Drawing.Point(7, 162);
            this.buttonRemoveGroups.Name = "buttonRemoveGroups";
            this.buttonRemoveGroups.Size = new System.Drawing.Size(80, 25);
            this.buttonRemoveGroups.TabIndex = 15;
            this.buttonRemoveGroups.Text = "Remove";
            this.buttonRemoveGroups.UseVisualStyleBackColor = true;
            this.buttonRemoveGroups.Click += new System.EventHandler(this.buttonRemoveGroups_Click);
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(7, 19);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(307, 21);
            this.comboBox1.TabIndex = 7;
            // 
            // buttonAddGroups
            // 
            this.buttonAddGroups.Location = new System.Drawing.Point(320, 17);
            this.buttonAddGroups.Name = "buttonAddGroups";
            this.buttonAddGroups.Size = new System.Drawing.Size(80, 25);
            this.buttonAddGroups.TabIndex = 6;
            this.buttonAddGroups.Text = "Add";
            this.buttonAddGroups.UseVisualStyleBackColor = true;
            // 
            // listBoxGroups
            // 
            this.listBoxGroups.FormattingEnabled = true;
            this.listBoxGroups.Location = new System.Drawing.Point(7, 48);
            this.listBoxGroups.Name = "listBoxGroups";
            this.listBoxGroups.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.listBoxGroups.Size = new System.Drawing.Size(393, 108);
            this.listBoxGroups.TabIndex = 11;
            // 
            // groupBoxUsers
            // 
            this.groupBoxUsers.Controls.Add(this.buttonAddUser);
            this.groupBoxUsers.Controls.Add(this.buttonRemoveUsers);
            this.groupBoxUsers.Controls.Add(this.listBoxUsers);
            this.groupBoxUsers.Controls.Add(this.comboBoxUsers);
            this.groupBoxUsers.Location = new System.Drawing.Point(3, 6);
            this.groupBoxUsers.Name = "groupBoxUsers";
            this.groupBoxUsers.Size = new System.Drawing.Size(406, 214);
            this.groupBoxUsers.TabIndex = 12;
            this.groupBoxUsers.TabStop = false;
            this.groupBoxUsers.Text = "Users";
            // 
            // buttonAddUser
            // 
            this.buttonAddUser.Location = new System.Drawing.Point(320, 15);
            this.buttonAddUser.Name = "buttonAddUser";
            this.buttonAddUser.Size = new System.Drawing.Size(80, 25);
            this.buttonAddUser.TabIndex = 2;
            this.buttonAddUser.Text = "Add";
            this.buttonAddUser.UseVisualStyleBackColor = true;
            this.buttonAddUser.Click += new System.EventHandler(this.buttonAddUser_Click);
            // 
            // buttonRemoveUsers
            // 
            this.buttonRemoveUsers.Location = new System.Drawing.Point(7, 173);
            this.buttonRemoveUsers.Name = "buttonRemoveUsers";
            this.buttonRemoveUsers.Size = new System.Drawing.Size(80, 25);
            this.buttonRemoveUsers.TabIndex = 14;
            this.buttonRemoveUsers.Text = "Remove";
            this.buttonRemoveUsers.UseVisualStyleBackColor = true;
            this.buttonRemoveUsers.Click += new System.EventHandler(this.buttonRemoveUsers_Click);
            // 
            // listBoxUsers
            // 
            this.listBoxUsers.FormattingEnabled = true;
            this.listBoxUsers.Location = new System.Drawing.Point(7, 46);
            this.listBoxUsers.Name = "listBoxUsers";
            this.listBoxUsers.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.listBoxUsers.Size = new System.Drawing.Size(393, 121);
            this.listBoxUsers.TabIndex = 10;
            // 
            // comboBoxUsers
            // 
            this.comboBoxUsers.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxUsers.FormattingEnabled = true;
            this.comboBoxUsers.Location = new System.Drawing.Point(7, 17);
            this.comboBoxUsers.Name = "comboBoxUsers";
            this.comboBoxUsers.Size = new System.Drawing.Size(307, 21);
            this.comboBoxUsers.TabIndex = 3;
            // 
            // tabPageApps
            // 
            this.tabPageApps.Controls.Add(this.buttonAddApps);
            this.tabPageApps.Controls.Add(this.listBoxApps);
            this.tabPageApps.Controls.Add(this.buttonRemoveApps);
            this.tabPageApps.Controls.Add(this.comboBoxApps);
            this.tabPageApps.Location = new System.Drawing.Point(4, 22);
            this.tabPageApps.Name = "tabPageApps";
            this.tabPageApps.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageApps.Size = new System.Drawing.Size(415, 432);
            this.tabPageApps.TabIndex = 2;
            this.tabPageApps.Text = "Applications";
            this.tabPageApps.UseVisualStyleBackColor = true;
            // 
            // buttonAddApps
            // 
            this.buttonAddApps.Location = new System.Drawing.Point(334, 7);
            this.buttonAddApps.Name = "buttonAddApps";
            this.buttonAddApps.Size = new System.Drawing.Size(75, 23);
            this.buttonAddApps.TabIndex = 19;
            this.buttonAddApps.Text = "Add";
            this.buttonAddApps.UseVisualStyleBackColor = true;
            this.buttonAddApps.Click += new System.EventHandler(this.buttonAddApps_Click);
            // 
            // listBoxApps
            // 
            this.listBoxApps.FormattingEnabled = true;
            this.listBoxApps.Location = new System.Drawing.Point(3, 34);
            this.listBoxApps.Name = "listBoxApps";
            this.listBoxApps.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.listBoxApps.Size = new System.Drawing.Size(406, 290);
            this.listBoxApps.TabIndex = 18;
            // 
            // buttonRemoveApps
            // 
            this.buttonRemoveApps.Location = new System.Drawing.Point(6, 330);
            this.buttonRemoveApps.Name = "buttonRemoveApps";
            this.buttonRemoveApps.Size = new System.Drawing.Size(81, 23);
            this.buttonRemoveApps.TabIndex = 17;
            this.buttonRemoveApps.Text = "Remove";
            this.buttonRemoveApps.UseVisualStyleBackColor = true;
            this.buttonRemoveApps.Click += new System.EventHandler(this.buttonRemoveApps_Click);
            // 
            // comboBoxApps
            // 
            this.comboBoxApps.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxApps.FormattingEnabled = true;
            this.comboBoxApps.Location = new System.Drawing.Point(3, 8);
            this.comboBoxApps.Name = "comboBoxApps";
            this.comboBoxApps.Size = new System.Drawing.Size(325, 21);
            this.comboBoxApps.TabIndex = 16;
            // 
            // tabPageIPs
            // 
            this.tabPageIPs.Controls.Add(this.listBoxIps);
            this.tabPageIPs.Controls.Add(this.labelRemoteIp);
            this.tabPageIPs.Controls.Add(this.labelLocalIp);
            this.tabPageIPs.Controls.Add(this.textBoxRemoteIp);
            this.tabPageIPs.Controls.Add(this.textBoxLocalIp);
            this.tabPageIPs.Controls.Add(this.buttonRemoveIp);
            this.tabPageIPs.Controls.Add(this.buttonAddIps);
            this.tabPageIPs.Location = new System.Drawing.Point(4, 22);
            this.tabPageIPs.Name = "tabPageIPs";
            this.tabPageIPs.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageIPs.Size = new System.Drawing.Size(415, 432);
            this.tabPageIPs.TabIndex = 3;
            this.tabPageIPs.Text = "IP Ranges";
            this.tabPageIPs.UseVisualStyleBackColor = true;
            // 
            // listBoxIps
            // 
            this.listBoxIps.FormattingEnabled = true;
            this.listBoxIps.Location = new System.Drawing.Point(3, 47);
            this.listBoxIps.Name = "listBoxIps";
            this.listBoxIps.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.listBoxIps.Size = new System.Drawing.Size(409, 199);
            this.listBoxIps.TabIndex = 18;
            // 
            // labelRemoteIp
            // 
            this.labelRemoteIp.AutoSize = true;
            this.labelRemoteIp.Location = new System.Drawing.Point(161, 3);
            this.labelRemoteIp.Name = "labelRemoteIp";
            this.labelRemoteIp.Size = new System.Drawing.Size(59, 13);
            this.labelRemoteIp.TabIndex = 17;
            this.labelRemoteIp.Text = "Remote Ip:";
            // 
            // labelLocalIp
            // 
            this.labelLocalIp.AutoSize = true;
            this.labelLocalIp.Location = new System.Drawing.Point(3, 3);
            this.labelLocalIp.Name = "labelLocalIp";
            this.labelLocalIp.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.labelLocalIp.Size = new System.Drawing.Size(48, 13);
            this.labelLocalIp.TabIndex = 16;
            this.labelLocalIp.Text = "Local Ip:";
            // 
            // textBoxRemoteIp
            // 
            this.textBoxRemoteIp.Location = new System.Drawing.Point(164, 21);
            this.textBoxRemoteIp.Name = "textBoxRemoteIp";
            this.textBoxRemoteIp.Size = new System.Drawing.Size(155, 20);
            this.textBoxRemoteIp.TabIndex = 15;
            // 
            // textBoxLocalIp
            // 
            this.textBoxLocalIp.Location = new System.Drawing.Point(3, 21);
            this.textBoxLocalIp.Name = "textBoxLocalIp";
            this.textBoxLocalIp.Size = new System.Drawing.Size(155, 20);
            this.textBoxLocalIp.TabIndex = 14;
            // 
            // buttonRemoveIp
            // 
            this.buttonRemoveIp.Location = new System.Drawing.Point(3, 252);
            this.buttonRemoveIp.Name = "buttonRemoveIp";
            this.buttonRemoveIp.Size = new System.Drawing.Size(81, 23);
            this.buttonRemoveIp.TabIndex = 13;
            this.buttonRemoveIp.Text = "Remove";
            this.buttonRemoveIp.UseVisualStyleBackColor = true;
            this.buttonRemoveIp.Click += new System.EventHandler(this.buttonRemoveIp_Click);
            // 
            // buttonAddIps
            // 
            this.buttonAddIps.Location = new System.Drawing.Point(332, 18);
            this.buttonAddIps.Name = "buttonAddIps";
            this.buttonAddIps.Size = new System.Drawing.Size(80, 25);
            this.buttonAddIps.TabIndex = 12;
            this.buttonAddIps.Text = "Add";
            this.buttonAddIps.UseVisualStyleBackColor = true;
            this.buttonAddIps.Click += new System.EventHandler(this.buttonAddIps_Click);
            // 
            // tabPageOther
            // 
            this.tabPageOther.Controls.Add(this.groupBoxDataType);
            this.tabPageOther.Location = new System.Drawing.Point(4, 22);
            this.tabPageOther.Name = "tabPageOther";
            this.tabPageOther.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageOther.Size = new System.Drawing.Size(415, 432);
            this.tabPageOther.TabIndex = 4;
            this.tabPageOther.Text = "Other";
            this.tabPageOther.UseVisualStyleBackColor = true;
            // 
            // groupBoxDataType
            // 
            this.groupBoxDataType.Controls.Add(this.radioButtonOHData);
            this.groupBoxDataType.Controls.Add(this.radioButtonOHDataDifference);
            this.groupBoxDataType.Controls.Add(this.radioButtonData);
            this.groupBoxDataType.Location = new System.Drawing.Point(6, 6);
            this.groupBoxDataType.Name = "groupBoxDataType";
            this.groupBoxDataType.Size = new System.Drawing.Size(160, 94);
            this.groupBoxDataType.TabIndex = 3;
            this.groupBoxDataType.TabStop = false;
            this.groupBoxDataType.Text = "Data type";
            // 
            // radioButtonOHData
            // 
            this.radioButtonOHData.AutoSize = true;
            this.radioButtonOHData.Checked = true;
            this.radioButtonOHData.Location = new System.Drawing.Point(15, 19);
            this.radioButtonOHData.Name = "radioButtonOHData";
            this.radioButtonOHData.Size = new System.Drawing.Size(139, 17);
            this.radioButtonOHData.TabIndex = 0;
            this.radioButtonOHData.TabStop = true;
            this.radioButtonOHData.Text = "Normal + overhead data";
            this.radioButtonOHData.UseVisualStyleBackColor = true;
            // 
            // radioButtonOHDataDifference
            // 
            this.radioButtonOHDataDifference.AutoSize = true;
            this.radioButtonOHDataDifference.Location = new System.Drawing.Point(15, 65);
            this.radioButtonOHDataDifference.Name = "radioButtonOHDataDifference";
            this.radioButtonOHDataDifference.Size = new System.Drawing.Size(96, 17);
            this.radioButtonOHDataDifference.TabIndex = 2;
            this.radioButtonOHDataDifference.Text = "Overhead data";
            this.radioButtonOHDataDifference.UseVisualStyleBackColor = true;
            // 
            // radioButtonData
            // 
            this.radioButtonData.AutoSize = true;
            this.radioButtonData.Location = new System.Drawing.Point(15, 42);
            this.radioButtonData.Name = "radioButtonData";
            this.radioButtonData.Size = new System.Drawing.Size(82, 17);
            this.radioButtonData.TabIndex = 1;
            this.radioButtonData.Text = "Normal data";
            this.radioButtonData.UseVisualStyleBackColor = true;
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(12, 476);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(80, 25);
            this.buttonSave.TabIndex = 1;
            this.buttonSave.Text = "Save";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(98, 476);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(80, 25);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonClear
            // 
            this.buttonClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClear.Location = new System.Drawing.Point(351, 476);
            this.buttonClear.Name = "buttonClear";
            this.buttonClear.Size = new System.Drawing.Size(80, 25);
            this.buttonClear.TabIndex = 3;
            this.buttonClear.Text = "Clear";
            this.buttonClear.UseVisualStyleBackColor = true;
            this.buttonClear.Click += new System.EventHandler(this.buttonClear_Click);
            // 
            // NLStatsFiltersDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(447, 515);
            this.Controls.Add(this.buttonClear);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.tabControlFilters);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "NLStatsFiltersDialog";
            this.Text = "Edit Stats Filters";
            this.tabControlFilters.ResumeLayout(false);
            this.tabPageZones.ResumeLayout(false);
            this.tabPageUsers.ResumeLayout(false);
            this.groupBoxGroups.ResumeLayout(false);
            this.groupBoxUsers.ResumeLayout(false);
            this.tabPageApps.ResumeLayout(false);
            this.tabPageIPs.ResumeLayout(false);
            this.tabPageIPs.PerformLayout();
            this.tabPageOther.ResumeLayout(false);
            this.groupBoxDataType.ResumeLayout(false);
            this.groupBoxDataType.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControlFilters;
        private System.Windows.Forms.TabPage tabPageZones;
        private System.Windows.Forms.TabPage tabPageUsers;
        private System.Windows.Forms.TabPage tabPageApps;
        private System.Windows.Forms.TabPage tabPageIPs;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.ListBox listBoxZones;
        private System.Windows.Forms.Button buttonRemoveZones;
        private System.Windows.Forms.Button buttonAddZones;
        private System.Windows.Forms.ComboBox comboBoxZones;
        private System.Windows.Forms.ListBox listBoxGroups;
        private System.Windows.Forms.ListBox listBoxUsers;
        private System.Windows.Forms.Button buttonAddUser;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Button buttonAddGroups;
        private System.Windows.Forms.ComboBox comboBoxUsers;
        private System.Windows.Forms.GroupBox groupBoxGroups;
        private System.Windows.Forms.GroupBox groupBoxUsers;
        private System.Windows.Forms.Button buttonRemoveUsers;
        private System.Windows.Forms.Button buttonRemoveGroups;
        private System.Windows.Forms.ListBox listBoxApps;
        private System.Windows.Forms.Button buttonRemoveApps;
        private System.Windows.Forms.ComboBox comboBoxApps;
        private System.Windows.Forms.Button buttonAddApps;
        private System.Windows.Forms.ListBox listBoxIps;
        private System.Windows.Forms.Label labelRemoteIp;
        private System.Windows.Forms.Label labelLocalIp;
        private System.Windows.Forms.TextBox textBoxRemoteIp;
        private System.Windows.Forms.TextBox textBoxLocalIp;
        private System.Windows.Forms.Button buttonRemoveIp;
        private System.Windows.Forms.Button buttonAddIps;
        private System.Windows.Forms.Button buttonClear;
        private System.Windows.Forms.TabPage tabPageOther;
        private System.Windows.Forms.RadioButton radioButtonOHDataDifference;
        private System.Windows.Forms.RadioButton radioButtonData;
        private System.Windows.Forms.RadioButton radioButtonOHData;
        private System.Windows.Forms.GroupBox groupBoxDataType;
    }
}
