namespace frmBrarobexClient
{
    partial class MainForm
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.tvHallList = new System.Windows.Forms.TreeView();
            this.cmsHallinfo = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.移除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.tabControlHall = new System.Windows.Forms.TabControl();
            this.tabMain = new System.Windows.Forms.TabPage();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.contextMenuStripCloseHall = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.CloseMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolbarHall = new System.Windows.Forms.ToolStrip();
            this.toolStripImage = new System.Windows.Forms.ToolStripButton();
            this.toolStripUserName = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSwitch = new System.Windows.Forms.ToolStripButton();
            this.toolStripExit = new System.Windows.Forms.ToolStripButton();
            this.button1 = new System.Windows.Forms.Button();
            this.tmrUpdateHall = new System.Windows.Forms.Timer(this.components);
            this.cmsHallinfo.SuspendLayout();
            this.tabControlHall.SuspendLayout();
            this.tabMain.SuspendLayout();
            this.contextMenuStripCloseHall.SuspendLayout();
            this.toolbarHall.SuspendLayout();
            this.SuspendLayout();
            // 
            // tvHallList
            // 
            this.tvHallList.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.tvHallList.ContextMenuStrip = this.cmsHallinfo;
            this.tvHallList.Dock = System.Windows.Forms.DockStyle.Left;
            this.tvHallList.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tvHallList.ForeColor = System.Drawing.Color.Blue;
            this.tvHallList.ImageKey = "gaPNG00.ico";
            this.tvHallList.ImageList = this.imageList1;
            this.tvHallList.Indent = 8;
            this.tvHallList.Location = new System.Drawing.Point(3, 3);
            this.tvHallList.Name = "tvHallList";
            this.tvHallList.SelectedImageIndex = 0;
            this.tvHallList.Size = new System.Drawing.Size(187, 525);
            this.tvHallList.TabIndex = 30;
            this.tvHallList.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvHallList_NodeMouseClick);
            this.tvHallList.DoubleClick += new System.EventHandler(this.tvHallList_DoubleClick);
            // 
            // cmsHallinfo
            // 
            this.cmsHallinfo.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.移除ToolStripMenuItem});
            this.cmsHallinfo.Name = "contextMenuStrip1";
            this.cmsHallinfo.Size = new System.Drawing.Size(101, 26);
            // 
            // 移除ToolStripMenuItem
            // 
            this.移除ToolStripMenuItem.Name = "移除ToolStripMenuItem";
            this.移除ToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.移除ToolStripMenuItem.Text = "移除";
            this.移除ToolStripMenuItem.Click += new System.EventHandler(this.移除ToolStripMenuItem_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "mainbG.png");
            this.imageList1.Images.SetKeyName(1, "gaPNG00.ico");
            // 
            // tabControlHall
            // 
            this.tabControlHall.Controls.Add(this.tabMain);
            this.tabControlHall.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlHall.Location = new System.Drawing.Point(0, 0);
            this.tabControlHall.Name = "tabControlHall";
            this.tabControlHall.SelectedIndex = 0;
            this.tabControlHall.Size = new System.Drawing.Size(1028, 557);
            this.tabControlHall.TabIndex = 31;
            this.tabControlHall.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tabControlHallList_MouseDown);
            // 
            // tabMain
            // 
            this.tabMain.Controls.Add(this.webBrowser1);
            this.tabMain.Controls.Add(this.splitter1);
            this.tabMain.Controls.Add(this.tvHallList);
            this.tabMain.Location = new System.Drawing.Point(4, 22);
            this.tabMain.Name = "tabMain";
            this.tabMain.Padding = new System.Windows.Forms.Padding(3);
            this.tabMain.Size = new System.Drawing.Size(1020, 531);
            this.tabMain.TabIndex = 0;
            this.tabMain.Text = "游戏主大厅";
            this.tabMain.UseVisualStyleBackColor = true;
            // 
            // webBrowser1
            // 
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser1.Location = new System.Drawing.Point(193, 3);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(824, 525);
            this.webBrowser1.TabIndex = 32;
            this.webBrowser1.Url = new System.Uri("http://203.0.113.10/CommWebservice/sggdRank.aspx", System.UriKind.Absolute);
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(190, 3);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 525);
            this.splitter1.TabIndex = 31;
            this.splitter1.TabStop = false;
            // 
            // contextMenuStripCloseHall
            // 
            this.contextMenuStripCloseHall.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CloseMenuItem});
            this.contextMenuStripCloseHall.Name = "contextMenuStrip1";
            this.contextMenuStripCloseHall.Size = new System.Drawing.Size(125, 26);
            // 
            // CloseMenuItem
            // 
            this.CloseMenuItem.Name = "CloseMenuItem";
            this.CloseMenuItem.Size = new System.Drawing.Size(124, 22);
            this.CloseMenuItem.Text = "关闭大厅";
            this.CloseMenuItem.Click += new System.EventHandler(this.CloseMenuItem_Click);
            // 
            // toolbarHall
            // 
            this.toolbarHall.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(105)))), ((int)(((byte)(158)))));
            this.toolbarHall.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("toolbarHall.BackgroundImage")));
            this.toolbarHall.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.toolbarHall.ImageScalingSize = new System.Drawing.Size(37, 37);
            this.toolbarHall.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripImage,
            this.toolStripUserName,
            this.toolStripSeparator1,
            this.toolStripSwitch,
            this.toolStripExit});
            this.toolbarHall.Location = new System.Drawing.Point(0, 0);
            this.toolbarHall.Name = "toolbarHall";
            this.toolbarHall.Size = new System.Drawing.Size(1028, 25);
            this.toolbarHall.TabIndex = 32;
            this.toolbarHall.Text = "toolbarHall";
            this.toolbarHall.Visible = false;
            // 
            // toolStripImage
            // 
            this.toolStripImage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripImage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripImage.Name = "toolStripImage";
            this.toolStripImage.Size = new System.Drawing.Size(23, 22);
            this.toolStripImage.Tag = "9999";
            // 
            // toolStripUserName
            // 
            this.toolStripUserName.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripUserName.ForeColor = System.Drawing.Color.Black;
            this.toolStripUserName.Name = "toolStripUserName";
            this.toolStripUserName.Size = new System.Drawing.Size(44, 22);
            this.toolStripUserName.Text = "用户名";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripSwitch
            // 
            this.toolStripSwitch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripSwitch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripSwitch.Name = "toolStripSwitch";
            this.toolStripSwitch.Size = new System.Drawing.Size(23, 22);
            this.toolStripSwitch.Text = "toolStripButton1";
            // 
            // toolStripExit
            // 
            this.toolStripExit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripExit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripExit.Name = "toolStripExit";
            this.toolStripExit.Size = new System.Drawing.Size(23, 22);
            this.toolStripExit.Text = "toolStripButton1";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(548, -2);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 33;
            this.button1.Text = "关闭";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // tmrUpdateHall
            // 
            this.tmrUpdateHall.Interval = 30000;
            this.tmrUpdateHall.Tick += new System.EventHandler(this.tmrUpdateHall_Tick);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1028, 557);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.tabControlHall);
            this.Controls.Add(this.toolbarHall);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "MainForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "zendenex-多机种怀旧游戏联网平台";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Click += new System.EventHandler(this.MainForm_Click);
            this.cmsHallinfo.ResumeLayout(false);
            this.tabControlHall.ResumeLayout(false);
            this.tabMain.ResumeLayout(false);
            this.contextMenuStripCloseHall.ResumeLayout(false);
            this.toolbarHall.ResumeLayout(false);
            this.toolbarHall.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TreeView tvHallList;
        private System.Windows.Forms.TabControl tabControlHall;
        private System.Windows.Forms.TabPage tabMain;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripCloseHall;
        private System.Windows.Forms.ToolStripMenuItem CloseMenuItem;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.ToolStrip toolbarHall;
        private System.Windows.Forms.ToolStripLabel toolStripUserName;
        private System.Windows.Forms.ToolStripButton toolStripExit;
        private System.Windows.Forms.ToolStripButton toolStripImage;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripSwitch;
        private System.Windows.Forms.WebBrowser webBrowser1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Timer tmrUpdateHall;
        private System.Windows.Forms.ContextMenuStrip cmsHallinfo;
        private System.Windows.Forms.ToolStripMenuItem 移除ToolStripMenuItem;
        private System.Windows.Forms.ImageList imageList1;
    }
}
