namespace QuariNex
{
    partial class FormIndex
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormIndex));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tvGroups = new System.Windows.Forms.TreeView();
            this.contextMenuStripTv = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.添加分组ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.删除分组ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.label_name = new System.Windows.Forms.Label();
            this.tbWebLogs = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.矿机名 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.矿机状态 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.分组名称 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IP地址 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.总算力 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.单卡算力 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.温度 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.风扇 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MAC地址 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStripLv = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.查看内网webToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.编辑ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.删除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.移动分组ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.重启ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.关机ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.修改矿机名ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.timerGlobal = new System.Windows.Forms.Timer(this.components);
            this.button_down = new System.Windows.Forms.Button();
            this.button_updatekey = new System.Windows.Forms.Button();
            this.button_checkupdate = new System.Windows.Forms.Button();
            this.button_setting = new System.Windows.Forms.Button();
            this.button_start = new System.Windows.Forms.Button();
            this.button_wizard = new System.Windows.Forms.Button();
            this.button_batchAdd = new System.Windows.Forms.Button();
            this.button_singleAdd = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.contextMenuStripTv.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.contextMenuStripLv.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.Location = new System.Drawing.Point(14, 58);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.groupBox1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.label_name);
            this.splitContainer1.Panel2.Controls.Add(this.tbWebLogs);
            this.splitContainer1.Panel2.Controls.Add(this.label1);
            this.splitContainer1.Panel2.Controls.Add(this.dataGridView1);
            this.splitContainer1.Size = new System.Drawing.Size(1111, 561);
            this.splitContainer1.SplitterDistance = 232;
            this.splitContainer1.SplitterWidth = 5;
            this.splitContainer1.TabIndex = 3;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.tvGroups);
            this.groupBox1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox1.Location = new System.Drawing.Point(0, 7);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.groupBox1.Size = new System.Drawing.Size(229, 551);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "分组";
            // 
            // tvGroups
            // 
            this.tvGroups.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tvGroups.ContextMenuStrip = this.contextMenuStripTv;
            this.tvGroups.Location = new System.Drawing.Point(10, 28);
            this.tvGroups.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.tvGroups.Name = "tvGroups";
            this.tvGroups.Size = new System.Drawing.Size(213, 520);
            this.tvGroups.TabIndex = 1;
            this.tvGroups.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvGroups_NodeMouseClick);
            // 
            // contextMenuStripTv
            // 
            this.contextMenuStripTv.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStripTv.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.添加分组ToolStripMenuItem,
            this.toolStripSeparator3,
            this.删除分组ToolStripMenuItem});
            this.contextMenuStripTv.Name = "contextMenuStripTv";
            this.contextMenuStripTv.Size = new System.Drawing.Size(125, 54);
            // 
            // 添加分组ToolStripMenuItem
            // 
            this.添加分组ToolStripMenuItem.Name = "添加分组ToolStripMenuItem";
            this.添加分组ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.添加分组ToolStripMenuItem.Text = "添加分组";
            this.添加分组ToolStripMenuItem.Click += new System.EventHandler(this.添加分组ToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(121, 6);
            // 
            // 删除分组ToolStripMenuItem
            // 
            this.删除分组ToolStripMenuItem.Name = "删除分组ToolStripMenuItem";
            this.删除分组ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.删除分组ToolStripMenuItem.Text = "删除分组";
            this.删除分组ToolStripMenuItem.Click += new System.EventHandler(this.删除分组ToolStripMenuItem_Click);
            // 
            // label_name
            // 
            this.label_name.AutoSize = true;
            this.label_name.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_name.Location = new System.Drawing.Point(73, 10);
            this.label_name.Name = "label_name";
            this.label_name.Size = new System.Drawing.Size(21, 17);
            this.label_name.TabIndex = 6;
            this.label_name.Text = "all";
            // 
            // tbWebLogs
            // 
            this.tbWebLogs.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbWebLogs.BackColor = System.Drawing.Color.White;
            this.tbWebLogs.Location = new System.Drawing.Point(8, 406);
            this.tbWebLogs.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.tbWebLogs.Multiline = true;
            this.tbWebLogs.Name = "tbWebLogs";
            this.tbWebLogs.ReadOnly = true;
            this.tbWebLogs.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbWebLogs.Size = new System.Drawing.Size(846, 149);
            this.tbWebLogs.TabIndex = 5;
            this.tbWebLogs.TextChanged += new System.EventHandler(this.tbWebLogs_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(10, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "所属分组：";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView1.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.RaisedHorizontal;
            this.dataGridView1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.ColumnHeadersHeight = 32;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.矿机名,
            this.矿机状态,
            this.分组名称,
            this.IP地址,
            this.总算力,
            this.单卡算力,
            this.温度,
            this.风扇,
            this.MAC地址,
            this.id});
            this.dataGridView1.ContextMenuStrip = this.contextMenuStripLv;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(7)))), ((int)(((byte)(162)))), ((int)(((byte)(238)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.Location = new System.Drawing.Point(9, 35);
            this.dataGridView1.Margin = new System.Windows.Forms.Padding(2);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowHeadersWidth = 30;
            this.dataGridView1.RowTemplate.Height = 30;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(846, 357);
            this.dataGridView1.TabIndex = 33;
            this.dataGridView1.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_ColumnHeaderMouseClick);
            this.dataGridView1.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dataGridView1_DataBindingComplete);
            this.dataGridView1.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridView1_DataError);
            // 
            // 矿机名
            // 
            this.矿机名.DataPropertyName = "RigName";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.矿机名.DefaultCellStyle = dataGridViewCellStyle3;
            this.矿机名.HeaderText = "矿机名";
            this.矿机名.Name = "矿机名";
            this.矿机名.ReadOnly = true;
            this.矿机名.Width = 120;
            // 
            // 矿机状态
            // 
            this.矿机状态.DataPropertyName = "Stats";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.矿机状态.DefaultCellStyle = dataGridViewCellStyle4;
            this.矿机状态.HeaderText = "矿机状态";
            this.矿机状态.Name = "矿机状态";
            this.矿机状态.ReadOnly = true;
            // 
            // 分组名称
            // 
            this.分组名称.DataPropertyName = "GroupName";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.分组名称.DefaultCellStyle = dataGridViewCellStyle5;
            this.分组名称.HeaderText = "分组名称";
            this.分组名称.Name = "分组名称";
            this.分组名称.ReadOnly = true;
            // 
            // IP地址
            // 
            this.IP地址.DataPropertyName = "IP";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.IP地址.DefaultCellStyle = dataGridViewCellStyle6;
            this.IP地址.FillWeight = 150F;
            this.IP地址.HeaderText = "IP地址";
            this.IP地址.Name = "IP地址";
            this.IP地址.ReadOnly = true;
            this.IP地址.Width = 120;
            // 
            // 总算力
            // 
            this.总算力.DataPropertyName = "TotalCalculate";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.总算力.DefaultCellStyle = dataGridViewCellStyle7;
            this.总算力.HeaderText = "总算力";
            this.总算力.Name = "总算力";
            this.总算力.ReadOnly = true;
            // 
            // 单卡算力
            // 
            this.单卡算力.DataPropertyName = "SingleCalculate";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.单卡算力.DefaultCellStyle = dataGridViewCellStyle8;
            this.单卡算力.HeaderText = "单卡算力";
            this.单卡算力.Name = "单卡算力";
            this.单卡算力.ReadOnly = true;
            // 
            // 温度
            // 
            this.温度.DataPropertyName = "Temp";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.温度.DefaultCellStyle = dataGridViewCellStyle9;
            this.温度.HeaderText = "温度";
            this.温度.Name = "温度";
            this.温度.ReadOnly = true;
            // 
            // 风扇
            // 
            this.风扇.DataPropertyName = "Fans";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.风扇.DefaultCellStyle = dataGridViewCellStyle10;
            this.风扇.HeaderText = "风扇";
            this.风扇.Name = "风扇";
            this.风扇.ReadOnly = true;
            // 
            // MAC地址
            // 
            this.MAC地址.DataPropertyName = "Mac";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.MAC地址.DefaultCellStyle = dataGridViewCellStyle11;
            this.MAC地址.HeaderText = "MAC地址";
            this.MAC地址.Name = "MAC地址";
            this.MAC地址.ReadOnly = true;
            this.MAC地址.Width = 160;
            // 
            // id
            // 
            this.id.DataPropertyName = "millID";
            this.id.HeaderText = "id";
            this.id.Name = "id";
            this.id.ReadOnly = true;
            this.id.Visible = false;
            // 
            // contextMenuStripLv
            // 
            this.contextMenuStripLv.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStripLv.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.查看内网webToolStripMenuItem,
            this.toolStripSeparator2,
            this.编辑ToolStripMenuItem,
            this.删除ToolStripMenuItem,
            this.toolStripSeparator1,
            this.移动分组ToolStripMenuItem,
            this.重启ToolStripMenuItem,
            this.关机ToolStripMenuItem,
            this.修改矿机名ToolStripMenuItem});
            this.contextMenuStripLv.Name = "contextMenuStripLv";
            this.contextMenuStripLv.Size = new System.Drawing.Size(149, 170);
            // 
            // 查看内网webToolStripMenuItem
            // 
            this.查看内网webToolStripMenuItem.Name = "查看内网webToolStripMenuItem";
            this.查看内网webToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.查看内网webToolStripMenuItem.Text = "查看内网web";
            this.查看内网webToolStripMenuItem.Click += new System.EventHandler(this.查看内网webToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(145, 6);
            // 
            // 编辑ToolStripMenuItem
            // 
            this.编辑ToolStripMenuItem.Name = "编辑ToolStripMenuItem";
            this.编辑ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.编辑ToolStripMenuItem.Text = "编辑";
            this.编辑ToolStripMenuItem.Click += new System.EventHandler(this.编辑ToolStripMenuItem_Click);
            // 
            // 删除ToolStripMenuItem
            // 
            this.删除ToolStripMenuItem.Name = "删除ToolStripMenuItem";
            this.删除ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.删除ToolStripMenuItem.Text = "删除";
            this.删除ToolStripMenuItem.Click += new System.EventHandler(this.删除ToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(145, 6);
            // 
            // 移动分组ToolStripMenuItem
            // 
            this.移动分组ToolStripMenuItem.Name = "移动分组ToolStripMenuItem";
            this.移动分组ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.移动分组ToolStripMenuItem.Text = "移动分组";
            this.移动分组ToolStripMenuItem.Click += new System.EventHandler(this.移动分组ToolStripMenuItem_Click);
            // 
            // 重启ToolStripMenuItem
            // 
            this.重启ToolStripMenuItem.Name = "重启ToolStripMenuItem";
            this.重启ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.重启ToolStripMenuItem.Text = "重启";
            this.重启ToolStripMenuItem.Click += new System.EventHandler(this.重启ToolStripMenuItem_Click);
            // 
            // 关机ToolStripMenuItem
            // 
            this.关机ToolStripMenuItem.Name = "关机ToolStripMenuItem";
            this.关机ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.关机ToolStripMenuItem.Text = "关机";
            this.关机ToolStripMenuItem.Click += new System.EventHandler(this.关机ToolStripMenuItem_Click);
            // 
            // 修改矿机名ToolStripMenuItem
            // 
            this.修改矿机名ToolStripMenuItem.Name = "修改矿机名ToolStripMenuItem";
            this.修改矿机名ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.修改矿机名ToolStripMenuItem.Text = "修改矿机名";
            this.修改矿机名ToolStripMenuItem.Click += new System.EventHandler(this.修改矿机名ToolStripMenuItem_Click);
            // 
            // timerGlobal
            // 
            this.timerGlobal.Enabled = true;
            this.timerGlobal.Interval = 3000;
            this.timerGlobal.Tick += new System.EventHandler(this.timerGlobal_Tick_1);
            // 
            // button_down
            // 
            this.button_down.BackColor = System.Drawing.Color.LightSteelBlue;
            this.button_down.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button_down.BackgroundImage")));
            this.button_down.FlatAppearance.BorderSize = 0;
            this.button_down.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button_down.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button_down.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_down.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_down.Location = new System.Drawing.Point(540, 13);
            this.button_down.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.button_down.Name = "button_down";
            this.button_down.Size = new System.Drawing.Size(83, 35);
            this.button_down.TabIndex = 25;
            this.button_down.Text = "下载系统包";
            this.button_down.UseVisualStyleBackColor = false;
            this.button_down.Click += new System.EventHandler(this.button_down_Click);
            // 
            // button_updatekey
            // 
            this.button_updatekey.BackColor = System.Drawing.Color.Transparent;
            this.button_updatekey.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button_updatekey.BackgroundImage")));
            this.button_updatekey.FlatAppearance.BorderSize = 0;
            this.button_updatekey.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button_updatekey.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button_updatekey.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_updatekey.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_updatekey.Location = new System.Drawing.Point(364, 13);
            this.button_updatekey.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.button_updatekey.Name = "button_updatekey";
            this.button_updatekey.Size = new System.Drawing.Size(83, 35);
            this.button_updatekey.TabIndex = 24;
            this.button_updatekey.Text = "修改Key";
            this.button_updatekey.UseVisualStyleBackColor = false;
            this.button_updatekey.Click += new System.EventHandler(this.button_updatekey_Click);
            // 
            // button_checkupdate
            // 
            this.button_checkupdate.BackColor = System.Drawing.Color.LightSteelBlue;
            this.button_checkupdate.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button_checkupdate.BackgroundImage")));
            this.button_checkupdate.FlatAppearance.BorderSize = 0;
            this.button_checkupdate.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button_checkupdate.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button_checkupdate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_checkupdate.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_checkupdate.Location = new System.Drawing.Point(453, 13);
            this.button_checkupdate.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.button_checkupdate.Name = "button_checkupdate";
            this.button_checkupdate.Size = new System.Drawing.Size(83, 35);
            this.button_checkupdate.TabIndex = 23;
            this.button_checkupdate.Text = "检查更新";
            this.button_checkupdate.UseVisualStyleBackColor = false;
            this.button_checkupdate.Click += new System.EventHandler(this.button_checkupdate_Click);
            // 
            // button_setting
            // 
            this.button_setting.BackColor = System.Drawing.Color.Transparent;
            this.button_setting.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button_setting.BackgroundImage")));
            this.button_setting.FlatAppearance.BorderSize = 0;
            this.button_setting.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button_setting.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button_setting.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_setting.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_setting.Location = new System.Drawing.Point(99, 13);
            this.button_setting.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.button_setting.Name = "button_setting";
            this.button_setting.Size = new System.Drawing.Size(83, 35);
            this.button_setting.TabIndex = 22;
            this.button_setting.Text = "软件设置";
            this.button_setting.UseVisualStyleBackColor = false;
            this.button_setting.Click += new System.EventHandler(this.button_setting_Click);
            // 
            // button_start
            // 
            this.button_start.BackColor = System.Drawing.Color.Transparent;
            this.button_start.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button_start.BackgroundImage")));
            this.button_start.FlatAppearance.BorderSize = 0;
            this.button_start.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button_start.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button_start.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_start.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_start.Location = new System.Drawing.Point(187, 13);
            this.button_start.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.button_start.Name = "button_start";
            this.button_start.Size = new System.Drawing.Size(83, 35);
            this.button_start.TabIndex = 21;
            this.button_start.Text = "启动服务";
            this.button_start.UseVisualStyleBackColor = false;
            this.button_start.Click += new System.EventHandler(this.button_start_Click);
            // 
            // button_wizard
            // 
            this.button_wizard.BackColor = System.Drawing.Color.LightSteelBlue;
            this.button_wizard.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button_wizard.BackgroundImage")));
            this.button_wizard.FlatAppearance.BorderSize = 0;
            this.button_wizard.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button_wizard.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button_wizard.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_wizard.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_wizard.Location = new System.Drawing.Point(274, 13);
            this.button_wizard.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.button_wizard.Name = "button_wizard";
            this.button_wizard.Size = new System.Drawing.Size(83, 35);
            this.button_wizard.TabIndex = 20;
            this.button_wizard.Text = "配置向导";
            this.button_wizard.UseVisualStyleBackColor = false;
            this.button_wizard.Click += new System.EventHandler(this.button_wizard_Click);
            // 
            // button_batchAdd
            // 
            this.button_batchAdd.BackColor = System.Drawing.Color.Transparent;
            this.button_batchAdd.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button_batchAdd.BackgroundImage")));
            this.button_batchAdd.FlatAppearance.BorderSize = 0;
            this.button_batchAdd.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button_batchAdd.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button_batchAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_batchAdd.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_batchAdd.Location = new System.Drawing.Point(1011, 13);
            this.button_batchAdd.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.button_batchAdd.Name = "button_batchAdd";
            this.button_batchAdd.Size = new System.Drawing.Size(83, 35);
            this.button_batchAdd.TabIndex = 19;
            this.button_batchAdd.Text = "修改地址池";
            this.button_batchAdd.UseVisualStyleBackColor = false;
            this.button_batchAdd.Visible = false;
            this.button_batchAdd.Click += new System.EventHandler(this.button_batchAdd_Click);
            // 
            // button_singleAdd
            // 
            this.button_singleAdd.BackColor = System.Drawing.Color.Transparent;
            this.button_singleAdd.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button_singleAdd.BackgroundImage")));
            this.button_singleAdd.FlatAppearance.BorderSize = 0;
            this.button_singleAdd.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button_singleAdd.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button_singleAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_singleAdd.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_singleAdd.Location = new System.Drawing.Point(12, 13);
            this.button_singleAdd.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.button_singleAdd.Name = "button_singleAdd";
            this.button_singleAdd.Size = new System.Drawing.Size(83, 35);
            this.button_singleAdd.TabIndex = 18;
            this.button_singleAdd.Text = "单台添加";
            this.button_singleAdd.UseVisualStyleBackColor = false;
            this.button_singleAdd.Click += new System.EventHandler(this.button_singleAdd_Click);
            // 
            // FormIndex
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.ClientSize = new System.Drawing.Size(1132, 640);
            this.Controls.Add(this.button_down);
            this.Controls.Add(this.button_updatekey);
            this.Controls.Add(this.button_checkupdate);
            this.Controls.Add(this.button_setting);
            this.Controls.Add(this.button_start);
            this.Controls.Add(this.button_wizard);
            this.Controls.Add(this.button_batchAdd);
            this.Controls.Add(this.button_singleAdd);
            this.Controls.Add(this.splitContainer1);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.Name = "FormIndex";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SELLAVIO 无盘管理系统";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormIndex_FormClosing);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.contextMenuStripTv.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.contextMenuStripLv.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbWebLogs;
        private System.Windows.Forms.TreeView tvGroups;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button button_setting;
        private System.Windows.Forms.Button button_start;
        private System.Windows.Forms.Button button_wizard;
        private System.Windows.Forms.Button button_batchAdd;
        private System.Windows.Forms.Button button_singleAdd;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripTv;
        private System.Windows.Forms.ToolStripMenuItem 添加分组ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem 删除分组ToolStripMenuItem;
        private System.Windows.Forms.Label label_name;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripLv;
        private System.Windows.Forms.ToolStripMenuItem 查看内网webToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem 编辑ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem 移动分组ToolStripMenuItem;
        private System.Windows.Forms.Button button_updatekey;
        private System.Windows.Forms.Button button_checkupdate;
        private System.Windows.Forms.Button button_down;
        private System.Windows.Forms.ToolStripMenuItem 删除ToolStripMenuItem;
        private System.Windows.Forms.Timer timerGlobal;
        private System.Windows.Forms.ToolStripMenuItem 重启ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 关机ToolStripMenuItem;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.ToolStripMenuItem 修改矿机名ToolStripMenuItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn 矿机名;
        private System.Windows.Forms.DataGridViewTextBoxColumn 矿机状态;
        private System.Windows.Forms.DataGridViewTextBoxColumn 分组名称;
        private System.Windows.Forms.DataGridViewTextBoxColumn IP地址;
        private System.Windows.Forms.DataGridViewTextBoxColumn 总算力;
        private System.Windows.Forms.DataGridViewTextBoxColumn 单卡算力;
        private System.Windows.Forms.DataGridViewTextBoxColumn 温度;
        private System.Windows.Forms.DataGridViewTextBoxColumn 风扇;
        private System.Windows.Forms.DataGridViewTextBoxColumn MAC地址;
        private System.Windows.Forms.DataGridViewTextBoxColumn id;
    }
}
