/*
 * Shows one game as a clickable tile and lets the user delete that game from the server's game
 * library. UpdateDisplay copies the fields kept in BaseGame into the labels and the icon. A click
 * on the icon or on the tile raises UserControlBtnClicked with the tile as sender. The icon's
 * context menu runs smiDel_Click, which reads the user's grade from the shared user settings, asks
 * for confirmation, calls the web service and shows part of its reply.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CommTool.MyService;
using CommTool;
using CommTool.WebService;
using System.IO;
using CommTool.WebImage;
using System.Runtime.InteropServices;

namespace GameListLib
{
    public class CategoryGame : BaseGame
    {
        private System.Windows.Forms.PictureBox picGame;
        private System.Windows.Forms.Label lblGameName;
        private System.Windows.Forms.PictureBox picStars;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.Label lblFavoriteCount;
        private System.Windows.Forms.Label lblCategory;
        private System.Windows.Forms.ContextMenuStrip cm;
        private System.Windows.Forms.ToolStripMenuItem smiDel;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Used by CategoryGameList.AddGameInfo, which sets the properties afterwards and then
        /// calls UpdateDisplay itself.
        /// </summary>
        public CategoryGame()
        {
            InitializeComponent();
            this.DoubleBuffered = true;
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true); 
        }

        public CategoryGame(string gameIconPath, int gamerCount, string gameName,int gameid):base(gameIconPath,gamerCount,gameName,gameid)
        {
            InitializeComponent();
            this.DoubleBuffered = true;
            SetStyle(ControlStyles.AllPaintingInWmPaint |
                 ControlStyles.DoubleBuffer |
                 ControlStyles.OptimizedDoubleBuffer, true);
            UpdateStyles();
            UpdateDisplay();
        }

        public override void UpdateDisplay()
        {
            // The base constructor calls this before InitializeComponent has made the controls.
            if (picGame == null)
                return;
            // The image reads its stream for as long as it lives, so the stream stays open.
            Stream s = WebImage.getUrlImageStream(gameIconPath);
            if (s != null)
            {
                picGame.Image = Image.FromStream(s);
            }
            lblGameName.Text = gameName;
            lblType.Text = gameType;
            // Only the fc, sg and md prefixes set this label. Any other category leaves its
            // previous text, which on a new tile is the designer text.
            if (gameCategory.StartsWith("fc"))
            {
                lblCategory.Text = "任天堂";
            }
            else if (gameCategory.StartsWith("sg"))
            {
                lblCategory.Text = "街机";
            }
            else if (gameCategory.StartsWith("md"))
            {
                lblCategory.Text = "世嘉";
            }
            // A favourite count of "12" shows as 12 followed by the fixed suffix, and a null count
            // shows the suffix alone.
            lblFavoriteCount.Text = gameFavoriteCount + "人收藏";

        }

        #region 事件代理
        /// <summary>
        /// 定义代理类型
        /// </summary>
        public delegate void BtnClickHandle(object sender, EventArgs e);

        /// <summary>
        /// 定义代理变量
        /// </summary>
        public event BtnClickHandle UserControlBtnClicked;
        #endregion 事件代理



        private void CategoryGame_Click(object sender, EventArgs e)
        {
            if (UserControlBtnClicked != null) UserControlBtnClicked(this, e);
        }

        [DllImport("user32.dll", SetLastError = true)]
        private static extern bool SetForegroundWindow(IntPtr hWnd);
        Service s = null;

        private void smiDel_Click(object sender, EventArgs e)
        {
            // Convert.ToInt32 on the grade's text throws FormatException if that text is not
            // numeric, before any prompt appears.
            int usergrade = Convert.ToInt32(EntitySet.Client.UserSettings.Instance.Grade.ToString());
            if (usergrade < 10)
            {
                MessageBox.Show("您的平台等级不够12级,没有权限删除游戏");
                return;
            }
            DialogResult dr = MessageBox.Show("确实要从游戏库中删除此游戏吗,删除后不可恢复?", "删除游戏",MessageBoxButtons.YesNo);
            if (dr == DialogResult.Yes)
            {                
                string sip = EntitySet.Client.UserSettings.Instance.SeverIP;
                // The service URL is rebuilt from the settings' server IP on every delete, so a
                // changed IP applies to the next request.
                string url = "http://" + sip + "/CommWebservice/Service.asmx";
                s = WebServiceHelper.CreateMyService(url);
                string result;
                try
                {
                    // The payload is id, name and type joined by '|', so game 7 named A of type B
                    // sends "7|A|B".
                    result=s.DelOnlinGame(GameID + "|" + GameName + "|" + gameType);
                }
                finally
                {
                    // Runs even when the call throws, and that exception then skips the message
                    // box below.
                    s.Dispose();
                }
                // Shows the second '|'-separated field of the reply. A reply with no '|' throws
                // IndexOutOfRangeException.
                MessageBox.Show(result.Split('|')[1]);
            }
        }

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
            this.lblGameName = new System.Windows.Forms.Label();
            this.picStars = new System.Windows.Forms.PictureBox();
            this.picGame = new System.Windows.Forms.PictureBox();
            this.cm = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.smiDel = new System.Windows.Forms.ToolStripMenuItem();
            this.lblType = new System.Windows.Forms.Label();
            this.lblFavoriteCount = new System.Windows.Forms.Label();
            this.lblCategory = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picStars)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picGame)).BeginInit();
            this.cm.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblGameName
            // 
            this.lblGameName.Font = new System.Drawing.Font("新宋体", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblGameName.ForeColor = System.Drawing.Color.Black;
            this.lblGameName.Location = new System.Drawing.Point(81, 0);
            this.lblGameName.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblGameName.Name = "lblGameName";
            this.lblGameName.Size = new System.Drawing.Size(62, 32);
            this.lblGameName.TabIndex = 3;
            this.lblGameName.Text = "斗地主";
            this.lblGameName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // picStars
            // 
            this.picStars.Image = GameListLib.Properties.Resources.stars;
            this.picStars.Location = new System.Drawing.Point(40, 53);
            this.picStars.Margin = new System.Windows.Forms.Padding(2);
            this.picStars.Name = "picStars";
            this.picStars.Size = new System.Drawing.Size(37, 16);
            this.picStars.TabIndex = 4;
            this.picStars.TabStop = false;
            this.picStars.Visible = false;
            // 
            // picGame
            // 
            this.picGame.ContextMenuStrip = this.cm;
            this.picGame.ImageLocation = "";
            this.picGame.InitialImage = null;
            this.picGame.Location = new System.Drawing.Point(2, 8);
            this.picGame.Margin = new System.Windows.Forms.Padding(2);
            this.picGame.Name = "picGame";
            this.picGame.Size = new System.Drawing.Size(75, 75);
            this.picGame.TabIndex = 0;
            this.picGame.TabStop = false;
            this.picGame.Click += new System.EventHandler(this.CategoryGame_Click);
            // 
            // cm
            // 
            this.cm.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.smiDel});
            this.cm.Name = "cm";
            this.cm.Size = new System.Drawing.Size(137, 26);
            // 
            // smiDel
            // 
            this.smiDel.Name = "smiDel";
            this.smiDel.Size = new System.Drawing.Size(136, 22);
            this.smiDel.Text = "删除此游戏";
            this.smiDel.Click += new System.EventHandler(this.smiDel_Click);
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.ForeColor = System.Drawing.SystemColors.GrayText;
            this.lblType.Location = new System.Drawing.Point(83, 36);
            this.lblType.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(53, 12);
            this.lblType.TabIndex = 5;
            this.lblType.Text = "角色扮演";
            // 
            // lblFavoriteCount
            // 
            this.lblFavoriteCount.AutoSize = true;
            this.lblFavoriteCount.Location = new System.Drawing.Point(83, 53);
            this.lblFavoriteCount.Name = "lblFavoriteCount";
            this.lblFavoriteCount.Size = new System.Drawing.Size(59, 12);
            this.lblFavoriteCount.TabIndex = 6;
            this.lblFavoriteCount.Text = "100人收藏";
            // 
            // lblCategory
            // 
            this.lblCategory.AutoSize = true;
            this.lblCategory.ForeColor = System.Drawing.SystemColors.GrayText;
            this.lblCategory.Location = new System.Drawing.Point(83, 71);
            this.lblCategory.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblCategory.Name = "lblCategory";
            this.lblCategory.Size = new System.Drawing.Size(53, 12);
            this.lblCategory.TabIndex = 7;
            this.lblCategory.Text = "角色扮演";
            // 
            // CategoryGame
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.lblCategory);
            this.Controls.Add(this.lblFavoriteCount);
            this.Controls.Add(this.lblGameName);
            this.Controls.Add(this.picStars);
            this.Controls.Add(this.picGame);
            this.Controls.Add(this.lblType);
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Name = "CategoryGame";
            this.Size = new System.Drawing.Size(143, 92);
            this.Click += new System.EventHandler(this.CategoryGame_Click);
            ((System.ComponentModel.ISupportInitialize)(this.picStars)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picGame)).EndInit();
            this.cm.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
