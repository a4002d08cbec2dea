/*
 * A scrolling control that lays game tiles out in a grid of fixed-size cells, filled row by row in
 * the order the tiles sit in Controls. Both add methods build a tile, place it at the next cell
 * from the current Controls count, route its three events through this control and add it.
 * Removing a tile or resizing recomputes every position from each tile's index. Resizing first
 * derives the column count from the width.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace GameListLib
{
    public partial class MyGameList : UserControl
    {
        public delegate void OnClicked(object sender, EventArgs e);

        #region Events

        /// <summary>
        /// Each of these events is raised with the tile that fired it as sender, passed through
        /// unchanged by the gameX handlers.
        /// </summary>
        public event OnClicked Clicked;

        public event OnClicked Removed;

        public event OnClicked DoubleClicked;

        #endregion


        public MyGameList()
        {
            InitializeComponent();
            // Double buffering with all painting done in the paint message draws off screen first,
            // so repaints while scrolling or resizing don't flicker.
            DoubleBuffered = true;
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
        }
        #region AddMyGame method
        /// <summary>
        /// Counts every tile ever added, so no two tiles share a name.
        /// </summary>
        private int addedCount;

        public void AddMyGame(string strGameName, int players, string imagePath, bool bRomOk, int gameid)
        {
            // The count is read before the tile is added, so it is the new tile's index. For
            // example, with 3 columns and 4 tiles present, the tile goes to column 1, row 1, at
            // (70, 107).
            int count = Controls.Count;
            MyGame game = new MyGame();
            // The name is the key that RemoveAt looks tiles up by.
            game.Name = "Game" + (++addedCount).ToString();
            game.GameName = strGameName;
            game.GamerCount = players;
            game.GameIconPath = imagePath;
            game.IsRomOk = bRomOk;
            game.GameID = gameid;
            game.Clicked += new MyGame.OnClicked(gameX_Clicked);
            game.Removed += new MyGame.OnClicked(gameX_Removed);
            game.DoubleClicked += new MyGame.OnClicked(gameX_DoubleClicked);
            int column = count % columnCount;
            int row = count / columnCount;
            game.Location = new Point(column * GAME_WIDTH, row * GAME_HEIGHT);
            game.UpdateDisplay();
            Controls.Add(game);
        }
        #endregion

         #region gameX events

        /// <summary>
        /// Each handler re-raises the tile's event only if this control has subscribers.
        /// </summary>
        void gameX_DoubleClicked(object sender, EventArgs e)
        {
            if (DoubleClicked != null)
                DoubleClicked(sender, e);
        }

        void gameX_Removed(object sender, EventArgs e)
        {
            if (Removed != null)
                Removed(sender, e);
        }


        void gameX_Clicked(object sender, EventArgs e)
        {
            if (Clicked != null)
                Clicked(sender, e);
        }
        #endregion
        #region RemoveAll method
        public void RemoveAll()
        {
            // The tiles are copied out first, because Clear detaches them without disposing them,
            // and disposing while iterating Controls would change the collection under the loop.
            Control[] games = Controls.Cast<Control>().ToArray();
            Controls.Clear();
            foreach (Control game in games)
            {
                game.Dispose();
            }
        }

        public void RemoveAt(string name)
        {
            // If no tile has that name, nothing is removed and the loop below only re-places the
            // same tiles.
            Controls.RemoveByKey(name);
            // The later tiles move up a slot, so the slots stay the tiles' indexes in Controls.
            for (int i = 0; i < Controls.Count; i++)
            {
                Controls[i].Location = new Point(i % columnCount * GAME_WIDTH, i / columnCount * GAME_HEIGHT);
            }
        }
        #endregion

        #region OnResize method

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            Invalidate();
            // A width of 150 gives 2 columns. A width under 70 gives 0, which is raised to 1 so
            // the modulo and division below never divide by zero.
            int count = Width / GAME_WIDTH;
            count = count == 0 ? 1 : count;
            // With an unchanged column count, every tile is already in place.
            if (columnCount == count)
                return;
            columnCount = count;
            for (int i = 0; i < Controls.Count; i++)
            {
                int column = i % columnCount;
                // Tiles are repositioned by their index in Controls, so the grid follows insertion
                // order.
                int row = i / columnCount;
                Controls[i].Location = new Point(column * GAME_WIDTH, row * GAME_HEIGHT);
            }
        }
        #endregion

        #region AddGameInfo method
        public void AddGameInfo(string strGameName, int? popCount,string strType,string strCatelog,string image1,string image2
            ,string romname,string romsize, string gameResServerIp, string romsavePath, int gameid)
        {
            // The tile is placed exactly as in AddMyGame, from the count taken before
            // Controls.Add.
            int count = Controls.Count;
            MyGame game = new MyGame();
            game.Name="Game"+(++addedCount).ToString();
            game.GameRomSavePath = romsavePath;
            game.GameResServerIP = gameResServerIp;
            game.GameName = strGameName;           
            game.GamerCount = popCount;
            game.GameCategory = strCatelog;
            game.GameType = strType;
            game.GameIconPath = image1;
            game.GameRomName = romname;
            game.GameSizeBytes = romsize;
            game.GameID = gameid;

            int column = count % columnCount;
            int row = count / columnCount;
            game.Location = new Point(column * GAME_WIDTH, row * GAME_HEIGHT);
            game.Clicked += new MyGame.OnClicked(gameX_Clicked);
            game.Removed += new MyGame.OnClicked(gameX_Removed);
            game.DoubleClicked += new MyGame.OnClicked(gameX_DoubleClicked);
            game.UpdateDisplay();
            Controls.Add(game);
        }
      #endregion
    }
}
