/*
 * Lays out CategoryGame tiles in a scrolling grid and forwards their clicks as UserControlClicked.
 * AddGameInfo builds a tile from the given values and places it by its index among the child
 * controls. OnResize recomputes how many 143-pixel columns fit and moves every tile when that
 * count changes. RemoveAll clears and disposes the tiles, so the next tile added goes back to the
 * top-left cell.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CommTool.MyService;
using CommTool;
using EntitySet;

namespace GameListLib
{
    public class CategoryGameList : UserControl
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 一行6个
        /// </summary>
        int columnCount = 6;
        int maxCount = 12;


        /// <summary>
        /// These match the 143 by 92 size that CategoryGame sets in its designer code, so
        /// neighbouring tiles touch without overlapping.
        /// </summary>
        const int GAME_WIDTH = 143;
        const int GAME_HEIGHT = 92;
         const int HEAD_HEIGHT = 0;

        #region 事件代理
        /// <summary>
        /// 定义代理类型
        /// </summary>
        public delegate void ClickHandle(object sender, EventArgs e);

        /// <summary>
        /// 定义代理变量
        /// </summary>
        public event ClickHandle UserControlClicked;
        #endregion 事件代理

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
            this.SuspendLayout();
            // 
            // CategoryGameList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "CategoryGameList";
            this.Size = new System.Drawing.Size(267, 311);
            this.ResumeLayout(false);

        }
        public CategoryGameList()
        {
            InitializeComponent();
            this.DoubleBuffered = true;
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true); 
            // Right after InitializeComponent the width is the designer's 267, so 267 / 143 gives
            // 1 column until OnResize sees the real width. A result of 0 is raised to 1 so the
            // index arithmetic never divides by zero.
            columnCount = this.Width / GAME_WIDTH;
            columnCount = (columnCount == 0 ? 1 : columnCount);
        }

        public void RemoveAll()
        {
            // The snapshot is taken before Clear, because afterwards Controls no longer lists the
            // tiles that still need disposing.
            Control[] games = this.Controls.Cast<Control>().ToArray();
            this.Controls.Clear();
            foreach (Control game in games)
            {
                game.Dispose();
            }
        }

        public void AddGameInfo(string strGameName, int? popCount, string strType, string strCatelog, string image1, string image2, string romname, string romsize, string gameResServerIp, string romsavePath,int gameid,string favoriteCount)
        {
            int currCount = this.Controls.Count;

            CategoryGame newGameUC = new CategoryGame();
            newGameUC.Name = "Game" + (currCount + 1);
            newGameUC.GameRomSavePath = romsavePath;
            newGameUC.GameResServerIP = gameResServerIp;
            //紧接着前一个
            newGameUC.GameName = strGameName;
            newGameUC.GamerCount = popCount;
            newGameUC.GameCategory = strCatelog;
            newGameUC.GameType = strType;
            newGameUC.GameIconPath = image1;
            newGameUC.GameRomName = romname;
            newGameUC.GameSizeBytes = romsize;
            newGameUC.GameID = gameid;
            newGameUC.GameFavoriteCount = favoriteCount;

            // With 6 columns, the 8th tile has currCount 7, which gives column 1 and row 1, so it
            // is placed at (143, 92).
            int column = currCount % columnCount;
            int row = currCount / columnCount;

            newGameUC.Location = new System.Drawing.Point(column * GAME_WIDTH, row * GAME_HEIGHT);
            newGameUC.UserControlBtnClicked += new CategoryGame.BtnClickHandle(OnClicked);
            // Called after every property is set, because the setters store values without
            // refreshing the tile.
            newGameUC.UpdateDisplay();
            this.Controls.Add(newGameUC);

        }

        public void OnClicked(object sender, EventArgs e)
        {
            UserControlClicked(sender, e);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            this.Invalidate();
            if (this.Controls.Count < 1) return;
            int newColumnCount = this.Width / GAME_WIDTH;
            newColumnCount = (newColumnCount == 0 ? 1 : newColumnCount);
            // Tiles move only when the column count changes. Widening from 300 to 430 pixels goes
            // from 2 to 3 columns, while smaller changes leave positions as they are.
            if (columnCount != newColumnCount)
            {
                columnCount = newColumnCount;
                for (int i = 0; i < this.Controls.Count; i++)
                {
                    int column = i % columnCount;
                    int row = i / columnCount;
                    this.Controls[i].Location = new System.Drawing.Point(column * GAME_WIDTH, row * GAME_HEIGHT);
                }
            }
        }

        private EventHandler<EventArgs> onClickEvent;
        public EventHandler<EventArgs> gameX_OnClickEvent
        {
            get { return onClickEvent; }
            set { this.onClickEvent = value; }
        }
    }
}
