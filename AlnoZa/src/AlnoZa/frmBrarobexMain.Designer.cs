using GameListLib;
namespace AlnoZa
{
    partial class frmBrarobexMain
    {
        public static frmBrarobexClient.MainForm hallWindow = null;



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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBrarobexMain));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.cbxMD = new System.Windows.Forms.CheckBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.button16 = new System.Windows.Forms.Button();
            this.button8 = new System.Windows.Forms.Button();
            this.button11 = new System.Windows.Forms.Button();
            this.button12 = new System.Windows.Forms.Button();
            this.lkShowOnlineUser = new System.Windows.Forms.LinkLabel();
            this.button13 = new System.Windows.Forms.Button();
            this.cbxSG = new System.Windows.Forms.CheckBox();
            this.button14 = new System.Windows.Forms.Button();
            this.cbxFC = new System.Windows.Forms.CheckBox();
            this.button15 = new System.Windows.Forms.Button();
            this.lklblAllgame = new System.Windows.Forms.LinkLabel();
            this.lklblMyGame = new System.Windows.Forms.LinkLabel();
            this.tbcMain = new System.Windows.Forms.TabControl();
            this.tpIndex = new System.Windows.Forms.TabPage();
            this.pnlIndex = new System.Windows.Forms.Panel();
            this.wbIndex = new System.Windows.Forms.WebBrowser();
            this.tpCategeGameLib = new System.Windows.Forms.TabPage();
            this.categoryGameList1 = new GameListLib.CategoryGameList();
            this.tpMyOwnFCGame = new System.Windows.Forms.TabPage();
            this.pnlMyFcgame = new System.Windows.Forms.Panel();
            this.myGameList1 = new GameListLib.MyGameList();
            this.lblFcGameCount = new System.Windows.Forms.Label();
            this.pnlSearch = new System.Windows.Forms.Panel();
            this.txtSearchMyFCGame = new System.Windows.Forms.TextBox();
            this.tpMyOwnSGGame = new System.Windows.Forms.TabPage();
            this.tlpGameList = new System.Windows.Forms.TableLayoutPanel();
            this.txtSearchMySGGame = new System.Windows.Forms.TextBox();
            this.pnlMySGgame = new System.Windows.Forms.Panel();
            this.myGameList2 = new GameListLib.MyGameList();
            this.lblSgGameCount = new System.Windows.Forms.Label();
            this.tpMyOwnMDGame = new System.Windows.Forms.TabPage();
            this.pnlMyMDGame = new System.Windows.Forms.Panel();
            this.myGameList3 = new GameListLib.MyGameList();
            this.lblMdGameCount = new System.Windows.Forms.Label();
            this.pnlSearchGm = new System.Windows.Forms.Panel();
            this.txtSearchGame = new System.Windows.Forms.TextBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.picboxNews = new System.Windows.Forms.PictureBox();
            this.label7 = new System.Windows.Forms.Label();
            this.lblSaying = new System.Windows.Forms.Label();
            this.lblUserName = new System.Windows.Forms.Label();
            this.picPhoto = new System.Windows.Forms.PictureBox();
            this.btnShowOnline = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.picBoxMyroom = new System.Windows.Forms.PictureBox();
            this.picBoxUpRom = new System.Windows.Forms.PictureBox();
            this.picTs = new System.Windows.Forms.PictureBox();
            this.picPK = new System.Windows.Forms.PictureBox();
            this.picVoice = new System.Windows.Forms.PictureBox();
            this.picWeb = new System.Windows.Forms.PictureBox();
            this.picQQGroup = new System.Windows.Forms.PictureBox();
            this.picboxAdvert = new System.Windows.Forms.PictureBox();
            this.picboxViewMovie = new System.Windows.Forms.PictureBox();
            this.trUppGrade = new System.Windows.Forms.Timer(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.comeback_tsmi = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.close_tsmi = new System.Windows.Forms.ToolStripMenuItem();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.panel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.tbcMain.SuspendLayout();
            this.tpIndex.SuspendLayout();
            this.pnlIndex.SuspendLayout();
            this.tpCategeGameLib.SuspendLayout();
            this.tpMyOwnFCGame.SuspendLayout();
            this.pnlMyFcgame.SuspendLayout();
            this.pnlSearch.SuspendLayout();
            this.tpMyOwnSGGame.SuspendLayout();
            this.tlpGameList.SuspendLayout();
            this.pnlMySGgame.SuspendLayout();
            this.tpMyOwnMDGame.SuspendLayout();
            this.pnlMyMDGame.SuspendLayout();
            this.pnlSearchGm.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picboxNews)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPhoto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxMyroom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxUpRom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picVoice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picWeb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picQQGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picboxAdvert)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picboxViewMovie)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "QQ截图20130919103859.png");
            this.imageList1.Images.SetKeyName(1, "QQ截图20130919103013.png");
            this.imageList1.Images.SetKeyName(2, "首页.png");
            this.imageList1.Images.SetKeyName(3, "lrlr_046.png");
            this.imageList1.Images.SetKeyName(4, "mdjoy.jpg");
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.splitContainer1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1008, 725);
            this.tableLayoutPanel1.TabIndex = 3;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(2, 82);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(2);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tableLayoutPanel3);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("splitContainer1.Panel2.BackgroundImage")));
            this.splitContainer1.Panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.splitContainer1.Panel2.Controls.Add(this.tbcMain);
            this.splitContainer1.Panel2.Controls.Add(this.pnlSearchGm);
            this.splitContainer1.Size = new System.Drawing.Size(1004, 641);
            this.splitContainer1.SplitterDistance = 100;
            this.splitContainer1.SplitterWidth = 3;
            this.splitContainer1.TabIndex = 9;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tableLayoutPanel3.BackgroundImage")));
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.panel8, 0, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 641F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 641F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 641F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 641F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 641F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(100, 641);
            this.tableLayoutPanel3.TabIndex = 6;
            // 
            // panel8
            // 
            this.panel8.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel8.Controls.Add(this.cbxMD);
            this.panel8.Controls.Add(this.pictureBox3);
            this.panel8.Controls.Add(this.button16);
            this.panel8.Controls.Add(this.button8);
            this.panel8.Controls.Add(this.button11);
            this.panel8.Controls.Add(this.button12);
            this.panel8.Controls.Add(this.lkShowOnlineUser);
            this.panel8.Controls.Add(this.button13);
            this.panel8.Controls.Add(this.cbxSG);
            this.panel8.Controls.Add(this.button14);
            this.panel8.Controls.Add(this.cbxFC);
            this.panel8.Controls.Add(this.button15);
            this.panel8.Controls.Add(this.lklblAllgame);
            this.panel8.Controls.Add(this.lklblMyGame);
            this.panel8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel8.Location = new System.Drawing.Point(3, 3);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(94, 635);
            this.panel8.TabIndex = 17;
            // 
            // cbxMD
            // 
            this.cbxMD.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cbxMD.BackgroundImage")));
            this.cbxMD.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.cbxMD.Checked = true;
            this.cbxMD.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxMD.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbxMD.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.cbxMD.Location = new System.Drawing.Point(8, 317);
            this.cbxMD.Name = "cbxMD";
            this.cbxMD.Size = new System.Drawing.Size(69, 56);
            this.cbxMD.TabIndex = 35;
            this.cbxMD.Tag = "mdroms";
            this.cbxMD.Text = "世嘉";
            this.cbxMD.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cbxMD.UseVisualStyleBackColor = true;
            this.cbxMD.CheckedChanged += new System.EventHandler(this.cbxFC_CheckedChanged);
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.pictureBox3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox3.Location = new System.Drawing.Point(-1, 208);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(93, 10);
            this.pictureBox3.TabIndex = 34;
            this.pictureBox3.TabStop = false;
            // 
            // button16
            // 
            this.button16.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button16.BackgroundImage")));
            this.button16.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button16.Location = new System.Drawing.Point(7, 566);
            this.button16.Name = "button16";
            this.button16.Size = new System.Drawing.Size(75, 23);
            this.button16.TabIndex = 22;
            this.button16.Tag = "休闲娱乐";
            this.button16.UseVisualStyleBackColor = true;
            this.button16.Click += new System.EventHandler(this.button1_Click);
            // 
            // button8
            // 
            this.button8.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button8.BackgroundImage")));
            this.button8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button8.Location = new System.Drawing.Point(7, 375);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(75, 23);
            this.button8.TabIndex = 16;
            this.button8.Tag = "最热门";
            this.button8.UseVisualStyleBackColor = true;
            this.button8.Click += new System.EventHandler(this.button1_Click);
            // 
            // button11
            // 
            this.button11.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button11.BackgroundImage")));
            this.button11.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button11.Location = new System.Drawing.Point(7, 407);
            this.button11.Name = "button11";
            this.button11.Size = new System.Drawing.Size(75, 23);
            this.button11.TabIndex = 17;
            this.button11.Tag = "飞行射击";
            this.button11.UseVisualStyleBackColor = true;
            this.button11.Click += new System.EventHandler(this.button1_Click);
            // 
            // button12
            // 
            this.button12.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button12.BackgroundImage")));
            this.button12.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button12.Location = new System.Drawing.Point(7, 439);
            this.button12.Name = "button12";
            this.button12.Size = new System.Drawing.Size(75, 23);
            this.button12.TabIndex = 18;
            this.button12.Tag = "格斗动作";
            this.button12.UseVisualStyleBackColor = true;
            this.button12.Click += new System.EventHandler(this.button1_Click);
            // 
            // lkShowOnlineUser
            // 
            this.lkShowOnlineUser.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lkShowOnlineUser.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lkShowOnlineUser.Image = ((System.Drawing.Image)(resources.GetObject("lkShowOnlineUser.Image")));
            this.lkShowOnlineUser.LinkColor = System.Drawing.Color.Black;
            this.lkShowOnlineUser.Location = new System.Drawing.Point(-1, 110);
            this.lkShowOnlineUser.Name = "lkShowOnlineUser";
            this.lkShowOnlineUser.Size = new System.Drawing.Size(90, 61);
            this.lkShowOnlineUser.TabIndex = 16;
            this.lkShowOnlineUser.TabStop = true;
            this.lkShowOnlineUser.Tag = "显示在线玩家";
            this.lkShowOnlineUser.Text = "显示在线玩家";
            this.lkShowOnlineUser.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.lkShowOnlineUser.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lkShowOnlineUser_LinkClicked);
            this.lkShowOnlineUser.Click += new System.EventHandler(this.lkShowOnlineUser_Click);
            // 
            // button13
            // 
            this.button13.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button13.BackgroundImage")));
            this.button13.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button13.Location = new System.Drawing.Point(7, 471);
            this.button13.Name = "button13";
            this.button13.Size = new System.Drawing.Size(75, 23);
            this.button13.TabIndex = 19;
            this.button13.Tag = "横版过关";
            this.button13.UseVisualStyleBackColor = true;
            this.button13.Click += new System.EventHandler(this.button1_Click);
            // 
            // cbxSG
            // 
            this.cbxSG.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cbxSG.BackgroundImage")));
            this.cbxSG.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.cbxSG.Checked = true;
            this.cbxSG.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxSG.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbxSG.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.cbxSG.Location = new System.Drawing.Point(8, 258);
            this.cbxSG.Name = "cbxSG";
            this.cbxSG.Size = new System.Drawing.Size(69, 56);
            this.cbxSG.TabIndex = 31;
            this.cbxSG.Tag = "sgroms";
            this.cbxSG.Text = "街机";
            this.cbxSG.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cbxSG.UseVisualStyleBackColor = true;
            this.cbxSG.CheckedChanged += new System.EventHandler(this.cbxFC_CheckedChanged);
            // 
            // button14
            // 
            this.button14.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button14.BackgroundImage")));
            this.button14.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button14.Location = new System.Drawing.Point(7, 534);
            this.button14.Name = "button14";
            this.button14.Size = new System.Drawing.Size(75, 23);
            this.button14.TabIndex = 20;
            this.button14.Tag = "运动题材";
            this.button14.UseVisualStyleBackColor = true;
            this.button14.Click += new System.EventHandler(this.button1_Click);
            // 
            // cbxFC
            // 
            this.cbxFC.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cbxFC.BackgroundImage")));
            this.cbxFC.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.cbxFC.Checked = true;
            this.cbxFC.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxFC.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbxFC.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.cbxFC.Location = new System.Drawing.Point(5, 215);
            this.cbxFC.Name = "cbxFC";
            this.cbxFC.Size = new System.Drawing.Size(76, 45);
            this.cbxFC.TabIndex = 30;
            this.cbxFC.Tag = "fcroms";
            this.cbxFC.Text = "红白机";
            this.cbxFC.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cbxFC.UseVisualStyleBackColor = true;
            this.cbxFC.CheckedChanged += new System.EventHandler(this.cbxFC_CheckedChanged);
            // 
            // button15
            // 
            this.button15.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button15.BackgroundImage")));
            this.button15.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button15.Location = new System.Drawing.Point(7, 502);
            this.button15.Name = "button15";
            this.button15.Size = new System.Drawing.Size(75, 23);
            this.button15.TabIndex = 21;
            this.button15.Tag = "棋牌娱乐";
            this.button15.UseVisualStyleBackColor = true;
            this.button15.Click += new System.EventHandler(this.button1_Click);
            // 
            // lklblAllgame
            // 
            this.lklblAllgame.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lklblAllgame.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lklblAllgame.Image = ((System.Drawing.Image)(resources.GetObject("lklblAllgame.Image")));
            this.lklblAllgame.LinkColor = System.Drawing.Color.Black;
            this.lklblAllgame.Location = new System.Drawing.Point(3, 50);
            this.lklblAllgame.Name = "lklblAllgame";
            this.lklblAllgame.Size = new System.Drawing.Size(83, 58);
            this.lklblAllgame.TabIndex = 15;
            this.lklblAllgame.TabStop = true;
            this.lklblAllgame.Tag = "平台热门街机和任天堂游戏";
            this.lklblAllgame.Text = "平台热门游戏";
            this.lklblAllgame.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.lklblAllgame.Click += new System.EventHandler(this.picGameLib_Click);
            // 
            // lklblMyGame
            // 
            this.lklblMyGame.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lklblMyGame.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lklblMyGame.Image = ((System.Drawing.Image)(resources.GetObject("lklblMyGame.Image")));
            this.lklblMyGame.LinkColor = System.Drawing.Color.Black;
            this.lklblMyGame.Location = new System.Drawing.Point(3, -9);
            this.lklblMyGame.Name = "lklblMyGame";
            this.lklblMyGame.Size = new System.Drawing.Size(83, 56);
            this.lklblMyGame.TabIndex = 14;
            this.lklblMyGame.TabStop = true;
            this.lklblMyGame.Tag = "我拥有的游戏";
            this.lklblMyGame.Text = "我拥有的游戏";
            this.lklblMyGame.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.lklblMyGame.Click += new System.EventHandler(this.lklblMyGame_Click);
            // 
            // tbcMain
            // 
            this.tbcMain.Controls.Add(this.tpIndex);
            this.tbcMain.Controls.Add(this.tpCategeGameLib);
            this.tbcMain.Controls.Add(this.tpMyOwnFCGame);
            this.tbcMain.Controls.Add(this.tpMyOwnSGGame);
            this.tbcMain.Controls.Add(this.tpMyOwnMDGame);
            this.tbcMain.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tbcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbcMain.ImageList = this.imageList1;
            this.tbcMain.ItemSize = new System.Drawing.Size(200, 30);
            this.tbcMain.Location = new System.Drawing.Point(0, 18);
            this.tbcMain.Name = "tbcMain";
            this.tbcMain.SelectedIndex = 0;
            this.tbcMain.ShowToolTips = true;
            this.tbcMain.Size = new System.Drawing.Size(901, 623);
            this.tbcMain.TabIndex = 41;
            // 
            // tpIndex
            // 
            this.tpIndex.Controls.Add(this.pnlIndex);
            this.tpIndex.ImageIndex = 2;
            this.tpIndex.Location = new System.Drawing.Point(4, 34);
            this.tpIndex.Name = "tpIndex";
            this.tpIndex.Padding = new System.Windows.Forms.Padding(3);
            this.tpIndex.Size = new System.Drawing.Size(893, 585);
            this.tpIndex.TabIndex = 0;
            this.tpIndex.ToolTipText = "首页";
            this.tpIndex.UseVisualStyleBackColor = true;
            // 
            // pnlIndex
            // 
            this.pnlIndex.Controls.Add(this.wbIndex);
            this.pnlIndex.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlIndex.Location = new System.Drawing.Point(3, 3);
            this.pnlIndex.Name = "pnlIndex";
            this.pnlIndex.Size = new System.Drawing.Size(887, 579);
            this.pnlIndex.TabIndex = 7;
            // 
            // wbIndex
            // 
            this.wbIndex.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wbIndex.Location = new System.Drawing.Point(0, 0);
            this.wbIndex.Margin = new System.Windows.Forms.Padding(2);
            this.wbIndex.MinimumSize = new System.Drawing.Size(15, 16);
            this.wbIndex.Name = "wbIndex";
            this.wbIndex.ScriptErrorsSuppressed = true;
            this.wbIndex.Size = new System.Drawing.Size(887, 579);
            this.wbIndex.TabIndex = 3;
            this.wbIndex.Url = new System.Uri("http://i.gameportal.example/ad/gm.html", System.UriKind.Absolute);
            this.wbIndex.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.wbIndex_DocumentCompleted);
            // 
            // tpCategeGameLib
            // 
            this.tpCategeGameLib.Controls.Add(this.categoryGameList1);
            this.tpCategeGameLib.ImageIndex = 3;
            this.tpCategeGameLib.Location = new System.Drawing.Point(4, 34);
            this.tpCategeGameLib.Name = "tpCategeGameLib";
            this.tpCategeGameLib.Padding = new System.Windows.Forms.Padding(3);
            this.tpCategeGameLib.Size = new System.Drawing.Size(893, 585);
            this.tpCategeGameLib.TabIndex = 1;
            this.tpCategeGameLib.ToolTipText = "分类搜索结果";
            this.tpCategeGameLib.UseVisualStyleBackColor = true;
            // 
            // categoryGameList1
            // 
            this.categoryGameList1.AutoScroll = true;
            this.categoryGameList1.BackColor = System.Drawing.Color.Transparent;
            this.categoryGameList1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.categoryGameList1.gameX_OnClickEvent = null;
            this.categoryGameList1.Location = new System.Drawing.Point(3, 3);
            this.categoryGameList1.Margin = new System.Windows.Forms.Padding(2);
            this.categoryGameList1.Name = "categoryGameList1";
            this.categoryGameList1.Size = new System.Drawing.Size(887, 579);
            this.categoryGameList1.TabIndex = 6;
            this.categoryGameList1.Load += new System.EventHandler(this.categoryGameList1_Load);
            // 
            // tpMyOwnFCGame
            // 
            this.tpMyOwnFCGame.Controls.Add(this.pnlMyFcgame);
            this.tpMyOwnFCGame.Controls.Add(this.pnlSearch);
            this.tpMyOwnFCGame.ImageIndex = 0;
            this.tpMyOwnFCGame.Location = new System.Drawing.Point(4, 34);
            this.tpMyOwnFCGame.Name = "tpMyOwnFCGame";
            this.tpMyOwnFCGame.Padding = new System.Windows.Forms.Padding(3);
            this.tpMyOwnFCGame.Size = new System.Drawing.Size(893, 585);
            this.tpMyOwnFCGame.TabIndex = 2;
            this.tpMyOwnFCGame.ToolTipText = "我收藏的任天堂游戏";
            this.tpMyOwnFCGame.UseVisualStyleBackColor = true;
            // 
            // pnlMyFcgame
            // 
            this.pnlMyFcgame.Controls.Add(this.myGameList1);
            this.pnlMyFcgame.Controls.Add(this.lblFcGameCount);
            this.pnlMyFcgame.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMyFcgame.Location = new System.Drawing.Point(3, 3);
            this.pnlMyFcgame.Name = "pnlMyFcgame";
            this.pnlMyFcgame.Size = new System.Drawing.Size(887, 561);
            this.pnlMyFcgame.TabIndex = 8;
            // 
            // myGameList1
            // 
            this.myGameList1.AutoScroll = true;
            this.myGameList1.BackColor = System.Drawing.Color.Transparent;
            this.myGameList1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myGameList1.Location = new System.Drawing.Point(0, 19);
            this.myGameList1.Margin = new System.Windows.Forms.Padding(2);
            this.myGameList1.Name = "myGameList1";
            this.myGameList1.Size = new System.Drawing.Size(887, 542);
            this.myGameList1.TabIndex = 2;
            this.myGameList1.Clicked += new GameListLib.MyGameList.OnClicked(this.myGameList1_DoubleClicked);
            this.myGameList1.Removed += new GameListLib.MyGameList.OnClicked(this.myGameList1_Removed);
            this.myGameList1.DoubleClick += new System.EventHandler(this.myGameList1_DoubleClicked);
            // 
            // lblFcGameCount
            // 
            this.lblFcGameCount.BackColor = System.Drawing.Color.Lavender;
            this.lblFcGameCount.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblFcGameCount.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblFcGameCount.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblFcGameCount.Location = new System.Drawing.Point(0, 0);
            this.lblFcGameCount.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblFcGameCount.Name = "lblFcGameCount";
            this.lblFcGameCount.Size = new System.Drawing.Size(887, 19);
            this.lblFcGameCount.TabIndex = 4;
            this.lblFcGameCount.Text = "我的游戏(0)";
            // 
            // pnlSearch
            // 
            this.pnlSearch.Controls.Add(this.txtSearchMyFCGame);
            this.pnlSearch.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlSearch.Location = new System.Drawing.Point(3, 564);
            this.pnlSearch.Name = "pnlSearch";
            this.pnlSearch.Size = new System.Drawing.Size(887, 18);
            this.pnlSearch.TabIndex = 10;
            // 
            // txtSearchMyFCGame
            // 
            this.txtSearchMyFCGame.BackColor = System.Drawing.Color.White;
            this.txtSearchMyFCGame.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSearchMyFCGame.Location = new System.Drawing.Point(0, 0);
            this.txtSearchMyFCGame.Margin = new System.Windows.Forms.Padding(2);
            this.txtSearchMyFCGame.Name = "txtSearchMyFCGame";
            this.txtSearchMyFCGame.Size = new System.Drawing.Size(887, 21);
            this.txtSearchMyFCGame.TabIndex = 0;
            this.txtSearchMyFCGame.Text = "输入游戏名按回车键检索";
            this.txtSearchMyFCGame.Enter += new System.EventHandler(this.txtSearchMyGame_Enter);
            this.txtSearchMyFCGame.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSearchMyGame_KeyDown);
            // 
            // tpMyOwnSGGame
            // 
            this.tpMyOwnSGGame.Controls.Add(this.tlpGameList);
            this.tpMyOwnSGGame.ImageIndex = 1;
            this.tpMyOwnSGGame.Location = new System.Drawing.Point(4, 34);
            this.tpMyOwnSGGame.Name = "tpMyOwnSGGame";
            this.tpMyOwnSGGame.Padding = new System.Windows.Forms.Padding(3);
            this.tpMyOwnSGGame.Size = new System.Drawing.Size(893, 585);
            this.tpMyOwnSGGame.TabIndex = 3;
            this.tpMyOwnSGGame.ToolTipText = "我收藏的街机游戏";
            this.tpMyOwnSGGame.UseVisualStyleBackColor = true;
            // 
            // tlpGameList
            // 
            this.tlpGameList.ColumnCount = 1;
            this.tlpGameList.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpGameList.Controls.Add(this.txtSearchMySGGame, 0, 1);
            this.tlpGameList.Controls.Add(this.pnlMySGgame, 0, 0);
            this.tlpGameList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpGameList.Location = new System.Drawing.Point(3, 3);
            this.tlpGameList.Name = "tlpGameList";
            this.tlpGameList.RowCount = 2;
            this.tlpGameList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpGameList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpGameList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpGameList.Size = new System.Drawing.Size(887, 579);
            this.tlpGameList.TabIndex = 7;
            // 
            // txtSearchMySGGame
            // 
            this.txtSearchMySGGame.BackColor = System.Drawing.Color.White;
            this.txtSearchMySGGame.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSearchMySGGame.Location = new System.Drawing.Point(2, 561);
            this.txtSearchMySGGame.Margin = new System.Windows.Forms.Padding(2);
            this.txtSearchMySGGame.Name = "txtSearchMySGGame";
            this.txtSearchMySGGame.Size = new System.Drawing.Size(883, 21);
            this.txtSearchMySGGame.TabIndex = 10;
            this.txtSearchMySGGame.Text = "输入游戏名按回车键检索";
            this.txtSearchMySGGame.Enter += new System.EventHandler(this.txtSearchMyGame_Enter);
            this.txtSearchMySGGame.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSearchMyGame_KeyDown);
            // 
            // pnlMySGgame
            // 
            this.pnlMySGgame.Controls.Add(this.myGameList2);
            this.pnlMySGgame.Controls.Add(this.lblSgGameCount);
            this.pnlMySGgame.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMySGgame.Location = new System.Drawing.Point(3, 3);
            this.pnlMySGgame.Name = "pnlMySGgame";
            this.pnlMySGgame.Size = new System.Drawing.Size(881, 553);
            this.pnlMySGgame.TabIndex = 9;
            // 
            // myGameList2
            // 
            this.myGameList2.AutoScroll = true;
            this.myGameList2.BackColor = System.Drawing.Color.Transparent;
            this.myGameList2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myGameList2.Location = new System.Drawing.Point(0, 20);
            this.myGameList2.Margin = new System.Windows.Forms.Padding(2);
            this.myGameList2.Name = "myGameList2";
            this.myGameList2.Size = new System.Drawing.Size(881, 533);
            this.myGameList2.TabIndex = 5;
            this.myGameList2.Clicked += new GameListLib.MyGameList.OnClicked(this.myGameList1_DoubleClicked);
            this.myGameList2.Removed += new GameListLib.MyGameList.OnClicked(this.myGameList1_Removed);
            this.myGameList2.DoubleClick += new System.EventHandler(this.myGameList1_DoubleClicked);
            // 
            // lblSgGameCount
            // 
            this.lblSgGameCount.BackColor = System.Drawing.Color.Lavender;
            this.lblSgGameCount.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblSgGameCount.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblSgGameCount.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSgGameCount.Location = new System.Drawing.Point(0, 0);
            this.lblSgGameCount.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblSgGameCount.Name = "lblSgGameCount";
            this.lblSgGameCount.Size = new System.Drawing.Size(881, 20);
            this.lblSgGameCount.TabIndex = 5;
            this.lblSgGameCount.Text = "我的游戏(0)";
            // 
            // tpMyOwnMDGame
            // 
            this.tpMyOwnMDGame.Controls.Add(this.pnlMyMDGame);
            this.tpMyOwnMDGame.ImageIndex = 4;
            this.tpMyOwnMDGame.Location = new System.Drawing.Point(4, 34);
            this.tpMyOwnMDGame.Name = "tpMyOwnMDGame";
            this.tpMyOwnMDGame.Size = new System.Drawing.Size(893, 585);
            this.tpMyOwnMDGame.TabIndex = 4;
            this.tpMyOwnMDGame.ToolTipText = "我收藏的世嘉游戏";
            this.tpMyOwnMDGame.UseVisualStyleBackColor = true;
            // 
            // pnlMyMDGame
            // 
            this.pnlMyMDGame.Controls.Add(this.myGameList3);
            this.pnlMyMDGame.Controls.Add(this.lblMdGameCount);
            this.pnlMyMDGame.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMyMDGame.Location = new System.Drawing.Point(0, 0);
            this.pnlMyMDGame.Name = "pnlMyMDGame";
            this.pnlMyMDGame.Size = new System.Drawing.Size(893, 585);
            this.pnlMyMDGame.TabIndex = 9;
            // 
            // myGameList3
            // 
            this.myGameList3.AutoScroll = true;
            this.myGameList3.BackColor = System.Drawing.Color.Transparent;
            this.myGameList3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myGameList3.Location = new System.Drawing.Point(0, 19);
            this.myGameList3.Margin = new System.Windows.Forms.Padding(2);
            this.myGameList3.Name = "myGameList3";
            this.myGameList3.Size = new System.Drawing.Size(893, 566);
            this.myGameList3.TabIndex = 2;
            this.myGameList3.Clicked += new GameListLib.MyGameList.OnClicked(this.myGameList1_DoubleClicked);
            this.myGameList3.Removed += new GameListLib.MyGameList.OnClicked(this.myGameList1_Removed);
            this.myGameList3.DoubleClick += new System.EventHandler(this.myGameList1_DoubleClicked);
            // 
            // lblMdGameCount
            // 
            this.lblMdGameCount.BackColor = System.Drawing.Color.Lavender;
            this.lblMdGameCount.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblMdGameCount.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblMdGameCount.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblMdGameCount.Location = new System.Drawing.Point(0, 0);
            this.lblMdGameCount.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblMdGameCount.Name = "lblMdGameCount";
            this.lblMdGameCount.Size = new System.Drawing.Size(893, 19);
            this.lblMdGameCount.TabIndex = 4;
            this.lblMdGameCount.Text = "我的游戏(0)";
            // 
            // pnlSearchGm
            // 
            this.pnlSearchGm.Controls.Add(this.txtSearchGame);
            this.pnlSearchGm.Controls.Add(this.btnSearch);
            this.pnlSearchGm.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSearchGm.Location = new System.Drawing.Point(0, 0);
            this.pnlSearchGm.Name = "pnlSearchGm";
            this.pnlSearchGm.Size = new System.Drawing.Size(901, 18);
            this.pnlSearchGm.TabIndex = 42;
            // 
            // txtSearchGame
            // 
            this.txtSearchGame.BackColor = System.Drawing.Color.LightGray;
            this.txtSearchGame.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSearchGame.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSearchGame.Font = new System.Drawing.Font("楷体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtSearchGame.ForeColor = System.Drawing.Color.Blue;
            this.txtSearchGame.Location = new System.Drawing.Point(0, 0);
            this.txtSearchGame.Name = "txtSearchGame";
            this.txtSearchGame.Size = new System.Drawing.Size(860, 19);
            this.txtSearchGame.TabIndex = 32;
            this.txtSearchGame.Text = "输入要搜索的游戏名字";
            this.txtSearchGame.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtSearchGame.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtSearchGame_MouseDoubleClick);
            // 
            // btnSearch
            // 
            this.btnSearch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSearch.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnSearch.Image = ((System.Drawing.Image)(resources.GetObject("btnSearch.Image")));
            this.btnSearch.Location = new System.Drawing.Point(860, 0);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(41, 18);
            this.btnSearch.TabIndex = 33;
            this.btnSearch.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel1.BackgroundImage")));
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.picboxNews);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.lblSaying);
            this.panel1.Controls.Add(this.lblUserName);
            this.panel1.Controls.Add(this.picPhoto);
            this.panel1.Controls.Add(this.btnShowOnline);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.lblVersion);
            this.panel1.Controls.Add(this.picBoxMyroom);
            this.panel1.Controls.Add(this.picBoxUpRom);
            this.panel1.Controls.Add(this.picTs);
            this.panel1.Controls.Add(this.picPK);
            this.panel1.Controls.Add(this.picVoice);
            this.panel1.Controls.Add(this.picWeb);
            this.panel1.Controls.Add(this.picQQGroup);
            this.panel1.Controls.Add(this.picboxAdvert);
            this.panel1.Controls.Add(this.picboxViewMovie);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.ForeColor = System.Drawing.Color.Red;
            this.panel1.Location = new System.Drawing.Point(2, 2);
            this.panel1.Margin = new System.Windows.Forms.Padding(2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1004, 76);
            this.panel1.TabIndex = 0;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.Location = new System.Drawing.Point(503, 53);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(57, 12);
            this.label8.TabIndex = 40;
            this.label8.Text = "最新动态";
            // 
            // picboxNews
            // 
            this.picboxNews.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picboxNews.Image = ((System.Drawing.Image)(resources.GetObject("picboxNews.Image")));
            this.picboxNews.Location = new System.Drawing.Point(514, 16);
            this.picboxNews.Margin = new System.Windows.Forms.Padding(2);
            this.picboxNews.Name = "picboxNews";
            this.picboxNews.Size = new System.Drawing.Size(35, 49);
            this.picboxNews.TabIndex = 39;
            this.picboxNews.TabStop = false;
            this.picboxNews.Click += new System.EventHandler(this.picboxNews_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(443, 53);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(57, 12);
            this.label7.TabIndex = 38;
            this.label7.Text = "直播录像";
            // 
            // lblSaying
            // 
            this.lblSaying.AutoSize = true;
            this.lblSaying.BackColor = System.Drawing.Color.Transparent;
            this.lblSaying.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSaying.ForeColor = System.Drawing.Color.Black;
            this.lblSaying.Location = new System.Drawing.Point(86, 40);
            this.lblSaying.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblSaying.Name = "lblSaying";
            this.lblSaying.Size = new System.Drawing.Size(71, 12);
            this.lblSaying.TabIndex = 2;
            this.lblSaying.Tag = "经典";
            this.lblSaying.Text = "(品味童年)";
            // 
            // lblUserName
            // 
            this.lblUserName.AutoSize = true;
            this.lblUserName.BackColor = System.Drawing.Color.Transparent;
            this.lblUserName.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblUserName.ForeColor = System.Drawing.Color.Black;
            this.lblUserName.Location = new System.Drawing.Point(91, 16);
            this.lblUserName.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(57, 12);
            this.lblUserName.TabIndex = 1;
            this.lblUserName.Text = "测试玩家";
            this.lblUserName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // picPhoto
            // 
            this.picPhoto.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picPhoto.InitialImage = null;
            this.picPhoto.Location = new System.Drawing.Point(12, 0);
            this.picPhoto.Margin = new System.Windows.Forms.Padding(2);
            this.picPhoto.Name = "picPhoto";
            this.picPhoto.Size = new System.Drawing.Size(75, 75);
            this.picPhoto.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picPhoto.TabIndex = 0;
            this.picPhoto.TabStop = false;
            this.picPhoto.Click += new System.EventHandler(this.picPhoto_Click);
            // 
            // btnShowOnline
            // 
            this.btnShowOnline.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnShowOnline.Location = new System.Drawing.Point(918, 8);
            this.btnShowOnline.Name = "btnShowOnline";
            this.btnShowOnline.Size = new System.Drawing.Size(64, 20);
            this.btnShowOnline.TabIndex = 22;
            this.btnShowOnline.Text = "显示在线玩家";
            this.btnShowOnline.UseVisualStyleBackColor = true;
            this.btnShowOnline.Visible = false;
            this.btnShowOnline.Click += new System.EventHandler(this.btnShowOnline_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(385, 53);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(57, 12);
            this.label5.TabIndex = 20;
            this.label5.Text = "上传游戏";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(329, 53);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(57, 12);
            this.label4.TabIndex = 19;
            this.label4.Text = "我的房间";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(285, 53);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(31, 12);
            this.label3.TabIndex = 18;
            this.label3.Text = "论坛";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(236, 53);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(31, 12);
            this.label2.TabIndex = 17;
            this.label2.Text = "比赛";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(172, 53);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(57, 12);
            this.label1.TabIndex = 16;
            this.label1.Text = "平台介绍";
            // 
            // lblVersion
            // 
            this.lblVersion.BackColor = System.Drawing.Color.Transparent;
            this.lblVersion.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblVersion.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblVersion.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.lblVersion.Font = new System.Drawing.Font("幼圆", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblVersion.ForeColor = System.Drawing.Color.Black;
            this.lblVersion.Location = new System.Drawing.Point(831, 0);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(173, 76);
            this.lblVersion.TabIndex = 14;
            this.lblVersion.Text = "官网 www.gameportal.example";
            this.lblVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblVersion.Click += new System.EventHandler(this.lblVersion_Click);
            // 
            // picBoxMyroom
            // 
            this.picBoxMyroom.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picBoxMyroom.Image = ((System.Drawing.Image)(resources.GetObject("picBoxMyroom.Image")));
            this.picBoxMyroom.Location = new System.Drawing.Point(341, 16);
            this.picBoxMyroom.Margin = new System.Windows.Forms.Padding(2);
            this.picBoxMyroom.Name = "picBoxMyroom";
            this.picBoxMyroom.Size = new System.Drawing.Size(35, 49);
            this.picBoxMyroom.TabIndex = 8;
            this.picBoxMyroom.TabStop = false;
            this.picBoxMyroom.Click += new System.EventHandler(this.picBoxMyroom_Click);
            // 
            // picBoxUpRom
            // 
            this.picBoxUpRom.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picBoxUpRom.Image = ((System.Drawing.Image)(resources.GetObject("picBoxUpRom.Image")));
            this.picBoxUpRom.Location = new System.Drawing.Point(396, 16);
            this.picBoxUpRom.Margin = new System.Windows.Forms.Padding(2);
            this.picBoxUpRom.Name = "picBoxUpRom";
            this.picBoxUpRom.Size = new System.Drawing.Size(35, 49);
            this.picBoxUpRom.TabIndex = 7;
            this.picBoxUpRom.TabStop = false;
            this.picBoxUpRom.Click += new System.EventHandler(this.picBoxUpRom_Click);
            // 
            // picTs
            // 
            this.picTs.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picTs.Image = ((System.Drawing.Image)(resources.GetObject("picTs.Image")));
            this.picTs.Location = new System.Drawing.Point(286, 16);
            this.picTs.Margin = new System.Windows.Forms.Padding(2);
            this.picTs.Name = "picTs";
            this.picTs.Size = new System.Drawing.Size(35, 49);
            this.picTs.TabIndex = 7;
            this.picTs.TabStop = false;
            this.picTs.Tag = "意见";
            this.picTs.Click += new System.EventHandler(this.picTs_Click);
            // 
            // picPK
            // 
            this.picPK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picPK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picPK.Image = ((System.Drawing.Image)(resources.GetObject("picPK.Image")));
            this.picPK.Location = new System.Drawing.Point(236, 16);
            this.picPK.Margin = new System.Windows.Forms.Padding(2);
            this.picPK.Name = "picPK";
            this.picPK.Size = new System.Drawing.Size(31, 49);
            this.picPK.TabIndex = 6;
            this.picPK.TabStop = false;
            this.picPK.Tag = "比赛";
            this.picPK.Click += new System.EventHandler(this.picPK_Click);
            // 
            // picVoice
            // 
            this.picVoice.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picVoice.Image = ((System.Drawing.Image)(resources.GetObject("picVoice.Image")));
            this.picVoice.Location = new System.Drawing.Point(238, 10);
            this.picVoice.Margin = new System.Windows.Forms.Padding(2);
            this.picVoice.Name = "picVoice";
            this.picVoice.Size = new System.Drawing.Size(69, 62);
            this.picVoice.TabIndex = 9;
            this.picVoice.TabStop = false;
            this.picVoice.Visible = false;
            this.picVoice.Click += new System.EventHandler(this.picVoice_Click);
            // 
            // picWeb
            // 
            this.picWeb.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picWeb.Image = ((System.Drawing.Image)(resources.GetObject("picWeb.Image")));
            this.picWeb.Location = new System.Drawing.Point(185, 16);
            this.picWeb.Margin = new System.Windows.Forms.Padding(2);
            this.picWeb.Name = "picWeb";
            this.picWeb.Size = new System.Drawing.Size(35, 49);
            this.picWeb.TabIndex = 15;
            this.picWeb.TabStop = false;
            this.picWeb.Tag = "首页";
            this.picWeb.Click += new System.EventHandler(this.picWeb_Click);
            // 
            // picQQGroup
            // 
            this.picQQGroup.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picQQGroup.Image = ((System.Drawing.Image)(resources.GetObject("picQQGroup.Image")));
            this.picQQGroup.Location = new System.Drawing.Point(99, 28);
            this.picQQGroup.Margin = new System.Windows.Forms.Padding(2);
            this.picQQGroup.Name = "picQQGroup";
            this.picQQGroup.Size = new System.Drawing.Size(35, 49);
            this.picQQGroup.TabIndex = 8;
            this.picQQGroup.TabStop = false;
            this.picQQGroup.Visible = false;
            this.picQQGroup.Click += new System.EventHandler(this.picQQGroup_Click);
            // 
            // picboxAdvert
            // 
            this.picboxAdvert.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picboxAdvert.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picboxAdvert.Image = ((System.Drawing.Image)(resources.GetObject("picboxAdvert.Image")));
            this.picboxAdvert.InitialImage = ((System.Drawing.Image)(resources.GetObject("picboxAdvert.InitialImage")));
            this.picboxAdvert.Location = new System.Drawing.Point(566, 8);
            this.picboxAdvert.Name = "picboxAdvert";
            this.picboxAdvert.Size = new System.Drawing.Size(195, 64);
            this.picboxAdvert.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picboxAdvert.TabIndex = 10;
            this.picboxAdvert.TabStop = false;
            this.picboxAdvert.Click += new System.EventHandler(this.picboxAdvert_Click);
            // 
            // picboxViewMovie
            // 
            this.picboxViewMovie.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picboxViewMovie.Image = ((System.Drawing.Image)(resources.GetObject("picboxViewMovie.Image")));
            this.picboxViewMovie.Location = new System.Drawing.Point(453, 15);
            this.picboxViewMovie.Margin = new System.Windows.Forms.Padding(2);
            this.picboxViewMovie.Name = "picboxViewMovie";
            this.picboxViewMovie.Size = new System.Drawing.Size(35, 49);
            this.picboxViewMovie.TabIndex = 37;
            this.picboxViewMovie.TabStop = false;
            this.picboxViewMovie.Click += new System.EventHandler(this.picboxViewMovie_Click);
            // 
            // trUppGrade
            // 
            this.trUppGrade.Enabled = true;
            this.trUppGrade.Interval = 30000;
            this.trUppGrade.Tick += new System.EventHandler(this.trUppGrade_Tick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.comeback_tsmi,
            this.toolStripSeparator1,
            this.close_tsmi});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(125, 54);
            // 
            // comeback_tsmi
            // 
            this.comeback_tsmi.Name = "comeback_tsmi";
            this.comeback_tsmi.Size = new System.Drawing.Size(124, 22);
            this.comeback_tsmi.Text = "还原窗口";
            this.comeback_tsmi.Click += new System.EventHandler(this.comeback_tsmi_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(121, 6);
            // 
            // close_tsmi
            // 
            this.close_tsmi.Name = "close_tsmi";
            this.close_tsmi.Size = new System.Drawing.Size(124, 22);
            this.close_tsmi.Text = "关闭平台";
            this.close_tsmi.Click += new System.EventHandler(this.close_tsmi_Click);
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.notifyIcon1.ContextMenuStrip = this.contextMenuStrip1;
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "zendenex-多机种怀旧游戏联网平台(BRAROBEX)";
            this.notifyIcon1.Visible = true;
            this.notifyIcon1.DoubleClick += new System.EventHandler(this.notifyIcon1_DoubleClick);
            // 
            // panel2
            // 
            this.panel2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel2.BackgroundImage")));
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 725);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1008, 10);
            this.panel2.TabIndex = 4;
            // 
            // frmBrarobexMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(1008, 735);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "frmBrarobexMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "zendenex-多机种怀旧游戏联网平台2013";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmBrarobexMain_FormClosing);
            this.Load += new System.EventHandler(this.frmBrarobexMain_Load);
            this.ResizeEnd += new System.EventHandler(this.frmBrarobexMain_ResizeEnd);
            this.LocationChanged += new System.EventHandler(this.frmBrarobexMain_LocationChanged);
            this.SizeChanged += new System.EventHandler(this.frmBrarobexMain_SizeChanged);
            this.Move += new System.EventHandler(this.frmBrarobexMain_Move);
            this.Resize += new System.EventHandler(this.frmBrarobexMain_Resize);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.tbcMain.ResumeLayout(false);
            this.tpIndex.ResumeLayout(false);
            this.pnlIndex.ResumeLayout(false);
            this.tpCategeGameLib.ResumeLayout(false);
            this.tpMyOwnFCGame.ResumeLayout(false);
            this.pnlMyFcgame.ResumeLayout(false);
            this.pnlSearch.ResumeLayout(false);
            this.pnlSearch.PerformLayout();
            this.tpMyOwnSGGame.ResumeLayout(false);
            this.tlpGameList.ResumeLayout(false);
            this.tlpGameList.PerformLayout();
            this.pnlMySGgame.ResumeLayout(false);
            this.tpMyOwnMDGame.ResumeLayout(false);
            this.pnlMyMDGame.ResumeLayout(false);
            this.pnlSearchGm.ResumeLayout(false);
            this.pnlSearchGm.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picboxNews)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPhoto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxMyroom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxUpRom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picVoice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picWeb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picQQGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picboxAdvert)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picboxViewMovie)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }



        #endregion
        private System.Windows.Forms.Panel pnlIndex;
        private System.Windows.Forms.WebBrowser wbIndex;
        private System.Windows.Forms.PictureBox picVoice;
        private System.Windows.Forms.PictureBox picQQGroup;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox picTs;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.PictureBox picboxAdvert;
        private System.Windows.Forms.PictureBox picPhoto;
        private System.Windows.Forms.Label lblSaying;
        private System.Windows.Forms.Label lblUserName;
        private System.Windows.Forms.TableLayoutPanel tlpGameList;
        private System.Windows.Forms.PictureBox picPK;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.PictureBox picBoxMyroom;
        private GameListLib.CategoryGameList categoryGameList1;
        private GameListLib.MyGameList myGameList1;
        private System.Windows.Forms.TextBox txtSearchMyFCGame;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.Button button12;
        private System.Windows.Forms.LinkLabel lklblAllgame;
        private System.Windows.Forms.Button button14;
        private System.Windows.Forms.Button button13;
        private System.Windows.Forms.Button button11;
        private System.Windows.Forms.LinkLabel lklblMyGame;
        private System.Windows.Forms.Button button15;
        private System.Windows.Forms.PictureBox picBoxUpRom;
        private System.Windows.Forms.Label lblVersion;
        public System.Windows.Forms.LinkLabel lkShowOnlineUser;
        private System.Windows.Forms.Label lblFcGameCount;
        private System.Windows.Forms.PictureBox picWeb;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnShowOnline;
        private System.Windows.Forms.Button button16;
        private System.Windows.Forms.TextBox txtSearchGame;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.TabPage tpMyOwnSGGame;
        private System.Windows.Forms.Label lblSgGameCount;
        private System.Windows.Forms.Panel pnlMySGgame;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.CheckBox cbxFC;
        private System.Windows.Forms.CheckBox cbxSG;
        private System.Windows.Forms.TabControl tbcMain;
        private System.Windows.Forms.TabPage tpIndex;
        private System.Windows.Forms.TabPage tpCategeGameLib;
        private System.Windows.Forms.TabPage tpMyOwnFCGame;
        private System.Windows.Forms.Panel pnlMyFcgame;
        private System.Windows.Forms.Panel pnlSearchGm;
        private System.Windows.Forms.Panel pnlSearch;
        private System.Windows.Forms.Panel pnlMyMDGame;
        private GameListLib.MyGameList myGameList3;
        private System.Windows.Forms.TabPage tpMyOwnMDGame;
        private System.Windows.Forms.Label lblMdGameCount;
        private System.Windows.Forms.CheckBox cbxMD;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.PictureBox picboxNews;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtSearchMySGGame;
        private System.Windows.Forms.PictureBox picboxViewMovie;
        private GameListLib.MyGameList myGameList2;
        private System.Windows.Forms.Timer trUppGrade;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem comeback_tsmi;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem close_tsmi;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
    }
}
