namespace AlnoZa
{
    partial class frmRecordMovie
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRecordMovie));
            this.ckbAutoId = new System.Windows.Forms.CheckBox();
            this.cbbEncProfile = new System.Windows.Forms.ComboBox();
            this.tbFileSave = new System.Windows.Forms.TextBox();
            this.tbX = new System.Windows.Forms.TextBox();
            this.tbY = new System.Windows.Forms.TextBox();
            this.tbL = new System.Windows.Forms.TextBox();
            this.textBox5 = new System.Windows.Forms.TextBox();
            this.tbEncProfileDetail = new System.Windows.Forms.TextBox();
            this.tbW = new System.Windows.Forms.TextBox();
            this.rbScreen = new System.Windows.Forms.RadioButton();
            this.rbWindow = new System.Windows.Forms.RadioButton();
            this.rbBlock = new System.Windows.Forms.RadioButton();
            this.ckbShowBorder = new System.Windows.Forms.CheckBox();
            this.ckbMin = new System.Windows.Forms.CheckBox();
            this.ckbSound = new System.Windows.Forms.CheckBox();
            this.buttonCap = new System.Windows.Forms.Button();
            this.buttonPlay = new System.Windows.Forms.Button();
            this.buttonCapPas = new System.Windows.Forms.Button();
            this.buttonCapStop = new System.Windows.Forms.Button();
            this.TB_ServerName = new System.Windows.Forms.TextBox();
            this.TB_Port = new System.Windows.Forms.TextBox();
            this.Btn_Start = new System.Windows.Forms.Button();
            this.Btn_Close = new System.Windows.Forms.Button();
            this.RTB_Error = new System.Windows.Forms.RichTextBox();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.btnHide = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txtTitle = new System.Windows.Forms.TextBox();
            this.txtDescript = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbxRecord = new System.Windows.Forms.CheckBox();
            this.cbxLive = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // ckbAutoId
            // 
            this.ckbAutoId.AutoSize = true;
            this.ckbAutoId.Location = new System.Drawing.Point(173, 193);
            this.ckbAutoId.Name = "ckbAutoId";
            this.ckbAutoId.Size = new System.Drawing.Size(78, 16);
            this.ckbAutoId.TabIndex = 0;
            this.ckbAutoId.Text = "ckbAutoId";
            this.ckbAutoId.UseVisualStyleBackColor = true;
            // 
            // cbbEncProfile
            // 
            this.cbbEncProfile.FormattingEnabled = true;
            this.cbbEncProfile.Location = new System.Drawing.Point(12, 163);
            this.cbbEncProfile.Name = "cbbEncProfile";
            this.cbbEncProfile.Size = new System.Drawing.Size(264, 20);
            this.cbbEncProfile.TabIndex = 2;
            // 
            // tbFileSave
            // 
            this.tbFileSave.Location = new System.Drawing.Point(96, 215);
            this.tbFileSave.Name = "tbFileSave";
            this.tbFileSave.Size = new System.Drawing.Size(156, 21);
            this.tbFileSave.TabIndex = 3;
            this.tbFileSave.Text = @"c:\tmpajyreplay.brarobex";
            // 
            // tbX
            // 
            this.tbX.Location = new System.Drawing.Point(0, 161);
            this.tbX.Name = "tbX";
            this.tbX.Size = new System.Drawing.Size(42, 21);
            this.tbX.TabIndex = 4;
            // 
            // tbY
            // 
            this.tbY.Location = new System.Drawing.Point(48, 161);
            this.tbY.Name = "tbY";
            this.tbY.Size = new System.Drawing.Size(38, 21);
            this.tbY.TabIndex = 5;
            // 
            // tbL
            // 
            this.tbL.Location = new System.Drawing.Point(0, 188);
            this.tbL.Name = "tbL";
            this.tbL.Size = new System.Drawing.Size(42, 21);
            this.tbL.TabIndex = 6;
            // 
            // textBox5
            // 
            this.textBox5.Location = new System.Drawing.Point(115, 251);
            this.textBox5.Name = "textBox5";
            this.textBox5.Size = new System.Drawing.Size(8, 21);
            this.textBox5.TabIndex = 7;
            // 
            // tbEncProfileDetail
            // 
            this.tbEncProfileDetail.Location = new System.Drawing.Point(21, 309);
            this.tbEncProfileDetail.Name = "tbEncProfileDetail";
            this.tbEncProfileDetail.Size = new System.Drawing.Size(54, 21);
            this.tbEncProfileDetail.TabIndex = 10;
            // 
            // tbW
            // 
            this.tbW.Location = new System.Drawing.Point(48, 188);
            this.tbW.Name = "tbW";
            this.tbW.Size = new System.Drawing.Size(38, 21);
            this.tbW.TabIndex = 11;
            // 
            // rbScreen
            // 
            this.rbScreen.AutoSize = true;
            this.rbScreen.Location = new System.Drawing.Point(58, 108);
            this.rbScreen.Name = "rbScreen";
            this.rbScreen.Size = new System.Drawing.Size(47, 16);
            this.rbScreen.TabIndex = 13;
            this.rbScreen.Text = "全屏";
            this.rbScreen.UseVisualStyleBackColor = true;
            this.rbScreen.CheckedChanged += new System.EventHandler(this.rbScreen_CheckedChanged);
            // 
            // rbWindow
            // 
            this.rbWindow.AutoSize = true;
            this.rbWindow.Checked = true;
            this.rbWindow.Location = new System.Drawing.Point(9, 107);
            this.rbWindow.Name = "rbWindow";
            this.rbWindow.Size = new System.Drawing.Size(47, 16);
            this.rbWindow.TabIndex = 14;
            this.rbWindow.TabStop = true;
            this.rbWindow.Text = "窗口";
            this.rbWindow.UseVisualStyleBackColor = true;
            this.rbWindow.CheckedChanged += new System.EventHandler(this.rbWindow_CheckedChanged);
            this.rbWindow.MouseDown += new System.Windows.Forms.MouseEventHandler(this.rbWindow_MouseDown);
            // 
            // rbBlock
            // 
            this.rbBlock.AutoSize = true;
            this.rbBlock.Location = new System.Drawing.Point(93, 161);
            this.rbBlock.Name = "rbBlock";
            this.rbBlock.Size = new System.Drawing.Size(65, 16);
            this.rbBlock.TabIndex = 15;
            this.rbBlock.Text = "rbBlock";
            this.rbBlock.UseVisualStyleBackColor = true;
            this.rbBlock.CheckedChanged += new System.EventHandler(this.rbBlock_CheckedChanged);
            this.rbBlock.MouseDown += new System.Windows.Forms.MouseEventHandler(this.rbBlock_MouseDown);
            this.rbBlock.MouseUp += new System.Windows.Forms.MouseEventHandler(this.rbBlock_MouseUp);
            // 
            // ckbShowBorder
            // 
            this.ckbShowBorder.AutoSize = true;
            this.ckbShowBorder.Location = new System.Drawing.Point(106, 250);
            this.ckbShowBorder.Name = "ckbShowBorder";
            this.ckbShowBorder.Size = new System.Drawing.Size(102, 16);
            this.ckbShowBorder.TabIndex = 21;
            this.ckbShowBorder.Text = "ckbShowBorder";
            this.ckbShowBorder.UseVisualStyleBackColor = true;
            // 
            // ckbMin
            // 
            this.ckbMin.AutoSize = true;
            this.ckbMin.Checked = true;
            this.ckbMin.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbMin.Location = new System.Drawing.Point(163, 171);
            this.ckbMin.Name = "ckbMin";
            this.ckbMin.Size = new System.Drawing.Size(60, 16);
            this.ckbMin.TabIndex = 22;
            this.ckbMin.Text = "ckbMin";
            this.ckbMin.UseVisualStyleBackColor = true;
            // 
            // ckbSound
            // 
            this.ckbSound.AutoSize = true;
            this.ckbSound.Location = new System.Drawing.Point(96, 184);
            this.ckbSound.Name = "ckbSound";
            this.ckbSound.Size = new System.Drawing.Size(72, 16);
            this.ckbSound.TabIndex = 23;
            this.ckbSound.Text = "ckbSound";
            this.ckbSound.UseVisualStyleBackColor = true;
            // 
            // buttonCap
            // 
            this.buttonCap.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonCap.Location = new System.Drawing.Point(227, 105);
            this.buttonCap.Name = "buttonCap";
            this.buttonCap.Size = new System.Drawing.Size(62, 23);
            this.buttonCap.TabIndex = 25;
            this.buttonCap.Text = "开始录制";
            this.buttonCap.UseVisualStyleBackColor = true;
            this.buttonCap.Click += new System.EventHandler(this.buttonCap_Click);
            // 
            // buttonPlay
            // 
            this.buttonPlay.Location = new System.Drawing.Point(269, 215);
            this.buttonPlay.Name = "buttonPlay";
            this.buttonPlay.Size = new System.Drawing.Size(44, 23);
            this.buttonPlay.TabIndex = 26;
            this.buttonPlay.Text = "buttonPlay";
            this.buttonPlay.UseVisualStyleBackColor = true;
            this.buttonPlay.Click += new System.EventHandler(this.buttonPlay_Click);
            // 
            // buttonCapPas
            // 
            this.buttonCapPas.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonCapPas.Enabled = false;
            this.buttonCapPas.Location = new System.Drawing.Point(291, 105);
            this.buttonCapPas.Name = "buttonCapPas";
            this.buttonCapPas.Size = new System.Drawing.Size(62, 23);
            this.buttonCapPas.TabIndex = 27;
            this.buttonCapPas.Text = "暂停录制";
            this.buttonCapPas.UseVisualStyleBackColor = true;
            this.buttonCapPas.Click += new System.EventHandler(this.buttonCapPas_Click);
            // 
            // buttonCapStop
            // 
            this.buttonCapStop.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonCapStop.Enabled = false;
            this.buttonCapStop.Location = new System.Drawing.Point(358, 105);
            this.buttonCapStop.Name = "buttonCapStop";
            this.buttonCapStop.Size = new System.Drawing.Size(62, 23);
            this.buttonCapStop.TabIndex = 28;
            this.buttonCapStop.Text = "结束录制并上传";
            this.buttonCapStop.UseVisualStyleBackColor = true;
            this.buttonCapStop.Click += new System.EventHandler(this.buttonCapStop_Click);
            // 
            // TB_ServerName
            // 
            this.TB_ServerName.Location = new System.Drawing.Point(0, 215);
            this.TB_ServerName.Name = "TB_ServerName";
            this.TB_ServerName.Size = new System.Drawing.Size(100, 21);
            this.TB_ServerName.TabIndex = 29;
            this.TB_ServerName.Text = "203.0.113.10";
            // 
            // TB_Port
            // 
            this.TB_Port.Location = new System.Drawing.Point(0, 242);
            this.TB_Port.Name = "TB_Port";
            this.TB_Port.Size = new System.Drawing.Size(100, 21);
            this.TB_Port.TabIndex = 30;
            this.TB_Port.Text = "8080";
            // 
            // Btn_Start
            // 
            this.Btn_Start.Location = new System.Drawing.Point(0, 269);
            this.Btn_Start.Name = "Btn_Start";
            this.Btn_Start.Size = new System.Drawing.Size(75, 23);
            this.Btn_Start.TabIndex = 31;
            this.Btn_Start.Text = "Btn_Start";
            this.Btn_Start.UseVisualStyleBackColor = true;
            this.Btn_Start.Click += new System.EventHandler(this.Btn_Start_Click);
            // 
            // Btn_Close
            // 
            this.Btn_Close.Location = new System.Drawing.Point(81, 269);
            this.Btn_Close.Name = "Btn_Close";
            this.Btn_Close.Size = new System.Drawing.Size(75, 23);
            this.Btn_Close.TabIndex = 32;
            this.Btn_Close.Text = "Btn_Close";
            this.Btn_Close.UseVisualStyleBackColor = true;
            this.Btn_Close.Click += new System.EventHandler(this.Btn_Close_Click);
            // 
            // RTB_Error
            // 
            this.RTB_Error.Location = new System.Drawing.Point(0, 300);
            this.RTB_Error.Name = "RTB_Error";
            this.RTB_Error.Size = new System.Drawing.Size(73, 16);
            this.RTB_Error.TabIndex = 33;
            this.RTB_Error.Text = "";
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(21, 254);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(65, 12);
            this.linkLabel1.TabIndex = 34;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "linkLabel1";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(92, 278);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(80, 21);
            this.textBox1.TabIndex = 36;
            this.textBox1.Tag = "9.201";
            this.textBox1.Text = "mms://203.0.113.10/video00001.wmv";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(11, 280);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 37;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 3000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // btnHide
            // 
            this.btnHide.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnHide.Location = new System.Drawing.Point(424, 105);
            this.btnHide.Name = "btnHide";
            this.btnHide.Size = new System.Drawing.Size(62, 23);
            this.btnHide.TabIndex = 38;
            this.btnHide.Text = "继续游戏";
            this.btnHide.UseVisualStyleBackColor = true;
            this.btnHide.Click += new System.EventHandler(this.btnHide_Click);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(7, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 23);
            this.label1.TabIndex = 39;
            this.label1.Text = "录像标题";
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // txtTitle
            // 
            this.txtTitle.Location = new System.Drawing.Point(66, 6);
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new System.Drawing.Size(420, 21);
            this.txtTitle.TabIndex = 40;
            // 
            // txtDescript
            // 
            this.txtDescript.Location = new System.Drawing.Point(66, 33);
            this.txtDescript.Multiline = true;
            this.txtDescript.Name = "txtDescript";
            this.txtDescript.Size = new System.Drawing.Size(420, 63);
            this.txtDescript.TabIndex = 41;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 58);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 42;
            this.label2.Text = "录像描述";
            // 
            // cbxRecord
            // 
            this.cbxRecord.AutoSize = true;
            this.cbxRecord.Checked = true;
            this.cbxRecord.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxRecord.Location = new System.Drawing.Point(110, 109);
            this.cbxRecord.Name = "cbxRecord";
            this.cbxRecord.Size = new System.Drawing.Size(48, 16);
            this.cbxRecord.TabIndex = 43;
            this.cbxRecord.Text = "录像";
            this.cbxRecord.UseVisualStyleBackColor = true;
            // 
            // cbxLive
            // 
            this.cbxLive.AutoSize = true;
            this.cbxLive.Location = new System.Drawing.Point(164, 109);
            this.cbxLive.Name = "cbxLive";
            this.cbxLive.Size = new System.Drawing.Size(48, 16);
            this.cbxLive.TabIndex = 44;
            this.cbxLive.Text = "直播";
            this.cbxLive.UseVisualStyleBackColor = true;
            this.cbxLive.CheckedChanged += new System.EventHandler(this.cbxLive_CheckedChanged);
            // 
            // frmRecordMovie
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(492, 133);
            this.ControlBox = false;
            this.Controls.Add(this.cbxLive);
            this.Controls.Add(this.cbxRecord);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtDescript);
            this.Controls.Add(this.txtTitle);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnHide);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.RTB_Error);
            this.Controls.Add(this.Btn_Close);
            this.Controls.Add(this.Btn_Start);
            this.Controls.Add(this.TB_Port);
            this.Controls.Add(this.TB_ServerName);
            this.Controls.Add(this.buttonCapStop);
            this.Controls.Add(this.buttonCapPas);
            this.Controls.Add(this.buttonPlay);
            this.Controls.Add(this.buttonCap);
            this.Controls.Add(this.ckbSound);
            this.Controls.Add(this.ckbMin);
            this.Controls.Add(this.ckbShowBorder);
            this.Controls.Add(this.rbBlock);
            this.Controls.Add(this.rbWindow);
            this.Controls.Add(this.rbScreen);
            this.Controls.Add(this.tbW);
            this.Controls.Add(this.tbEncProfileDetail);
            this.Controls.Add(this.textBox5);
            this.Controls.Add(this.tbL);
            this.Controls.Add(this.tbY);
            this.Controls.Add(this.tbX);
            this.Controls.Add(this.tbFileSave);
            this.Controls.Add(this.cbbEncProfile);
            this.Controls.Add(this.ckbAutoId);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmRecordMovie";
            this.Opacity = 0.95D;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "游戏录像";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmRecordMovie_FormClosing);
            this.Load += new System.EventHandler(this.frmRecordMovie_Load);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmRecordMovie_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.frmRecordMovie_MouseUp);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox ckbAutoId;
        private System.Windows.Forms.ComboBox cbbEncProfile;
        private System.Windows.Forms.TextBox tbFileSave;
        private System.Windows.Forms.TextBox tbX;
        private System.Windows.Forms.TextBox tbY;
        private System.Windows.Forms.TextBox tbL;
        private System.Windows.Forms.TextBox textBox5;
        private System.Windows.Forms.TextBox tbEncProfileDetail;
        private System.Windows.Forms.TextBox tbW;
        private System.Windows.Forms.RadioButton rbScreen;
        private System.Windows.Forms.RadioButton rbWindow;
        private System.Windows.Forms.RadioButton rbBlock;
        private System.Windows.Forms.CheckBox ckbShowBorder;
        private System.Windows.Forms.CheckBox ckbMin;
        private System.Windows.Forms.CheckBox ckbSound;
        private System.Windows.Forms.Button buttonCap;
        private System.Windows.Forms.Button buttonPlay;
        private System.Windows.Forms.Button buttonCapPas;
        private System.Windows.Forms.Button buttonCapStop;
        private System.Windows.Forms.TextBox TB_ServerName;
        private System.Windows.Forms.TextBox TB_Port;
        private System.Windows.Forms.Button Btn_Start;
        private System.Windows.Forms.Button Btn_Close;
        private System.Windows.Forms.RichTextBox RTB_Error;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button btnHide;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtTitle;
        private System.Windows.Forms.TextBox txtDescript;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox cbxRecord;
        private System.Windows.Forms.CheckBox cbxLive;
    }
}
