/*
 * Shows a game as a small tile with its icon, name and player count, and raises Clicked,
 * DoubleClicked and Removed to its owner. UpdateDisplay starts LoadDetails on a thread-pool thread
 * through a delegate's BeginInvoke, so the icon download does not block the caller. LoadDetails
 * then marshals the control updates to the UI thread when InvokeRequired says so, and applies them
 * directly otherwise.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CommTool.WebImage;
using System.IO;

namespace GameListLib
{
    public class MyGame : BaseGame
    {
        private System.Windows.Forms.PictureBox picGame;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblGamers;
        private System.Windows.Forms.Label lblGameName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem removeToolStripMenuItem;

        public MyGame()
        {
            InitializeComponent();
        }

        public MyGame(string gameIconPath, int gamerCount, string gameName,int gameid)
            : base(gameIconPath,gamerCount,gameName,gameid)
        {
            InitializeComponent();
            UpdateDisplay();
        }

        private void StartLoadingDetails()
        {

            System.Windows.Forms.MethodInvoker del = new System.Windows.Forms.MethodInvoker(LoadDetails);

            // Returns at once; nothing waits for LoadDetails or collects its result.
            del.BeginInvoke(null, null);

        }
        void LoadDetails()
        {
            
            Stream s = WebImage.getUrlImageStream(gameIconPath);
            // The controls are set on the thread that owns them; until the tile has a window
            // there is none to pass to. The image reads its stream for as long as it lives.
            MethodInvoker show = delegate
            {
                if (s != null)
                {
                    picGame.Image = Image.FromStream(s);
                }
                // gamerCount is nullable, so a null count shows as an empty label.
                lblGamers.Text = gamerCount.ToString();
                lblGameName.Text = gameName;
            };
            if (InvokeRequired) Invoke(show); else show();




        }

        public bool IsRomOk { get; set; }
        public override void UpdateDisplay()
        {
            // The base constructor calls this before InitializeComponent has made the controls.
            if (picGame == null)
                return;
            StartLoadingDetails();
            
        }

        #region 事件代理
        /// <summary>
        /// 定义代理类型
        /// </summary>
        public delegate void OnClicked(object sender, EventArgs e);

        /// <summary>
        /// 定义代理变量
        /// </summary>
        public event OnClicked Clicked;
        #endregion 事件代理


        private void MyGame_Click(object sender, EventArgs e)
        {            
            // Sent with the tile as sender so the owner can tell which game was clicked.
            Clicked(this,e);
        }


        public event OnClicked Removed;
        private void removeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu is attached to both the icon and the tile background, so either one can
            // raise Removed.
            Removed(this, e);           
        }

        public event OnClicked DoubleClicked;
        private void picGame_DoubleClick(object sender, EventArgs e)
        {
            // WinForms raises Click before DoubleClick, so a double-click on the icon also raises
            // Clicked first. The tile background has no double-click handler.
            DoubleClicked(this, e);
        }

        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
           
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
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.removeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.picGame = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblGamers = new System.Windows.Forms.Label();
            this.lblGameName = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picGame)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.removeToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // removeToolStripMenuItem
            // 
            this.removeToolStripMenuItem.Name = "removeToolStripMenuItem";
            this.removeToolStripMenuItem.Text = "删除";
            this.removeToolStripMenuItem.Click += new System.EventHandler(this.removeToolStripMenuItem_Click);
            // 
            // picGame
            // 
            this.picGame.ContextMenuStrip = this.contextMenuStrip1;
            this.picGame.ImageLocation = "";
            this.picGame.Location = new System.Drawing.Point(2, -1);
            this.picGame.Margin = new System.Windows.Forms.Padding(2);
            this.picGame.Name = "picGame";
            this.picGame.Size = new System.Drawing.Size(68, 64);
            this.picGame.TabIndex = 0;
            this.picGame.TabStop = false;
            this.picGame.Click += new System.EventHandler(this.MyGame_Click);
            this.picGame.DoubleClick += new System.EventHandler(this.picGame_DoubleClick);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(59, 82);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(2);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(9, 11);
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // lblGamers
            // 
            this.lblGamers.BackColor = System.Drawing.Color.Transparent;
            this.lblGamers.ForeColor = System.Drawing.Color.DimGray;
            this.lblGamers.Location = new System.Drawing.Point(26, 90);
            this.lblGamers.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblGamers.Name = "lblGamers";
            this.lblGamers.Size = new System.Drawing.Size(17, 11);
            this.lblGamers.TabIndex = 2;
            this.lblGamers.Text = "6577";
            // 
            // lblGameName
            // 
            this.lblGameName.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblGameName.ForeColor = System.Drawing.Color.Black;
            this.lblGameName.Location = new System.Drawing.Point(3, 65);
            this.lblGameName.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblGameName.Name = "lblGameName";
            this.lblGameName.Size = new System.Drawing.Size(67, 25);
            this.lblGameName.TabIndex = 3;
            this.lblGameName.Text = "11111111111111";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.DimGray;
            this.label1.Location = new System.Drawing.Point(41, 90);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(17, 12);
            this.label1.TabIndex = 4;
            this.label1.Text = "个";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.DimGray;
            this.label2.Location = new System.Drawing.Point(8, 90);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 12);
            this.label2.TabIndex = 5;
            this.label2.Text = "共";
            // 
            // MyGame
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.picGame);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.lblGameName);
            this.Controls.Add(this.lblGamers);
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Name = "MyGame";
            this.Size = new System.Drawing.Size(70, 107);
            this.Click += new System.EventHandler(this.MyGame_Click);
            ((System.ComponentModel.ISupportInitialize)(this.picGame)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
