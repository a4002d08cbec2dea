/*
 * Holds the data one game tile shows (name, icon location, player and favourite counts, type,
 * category, ROM details and id) as a UserControl that subclasses draw. The property setters only
 * store values. The display changes only when a subclass overrides UpdateDisplay, which does
 * nothing here, and that override is called. The four-argument constructor fills the core fields
 * and then makes that virtual call, so in a subclass the override runs before the subclass has
 * built its own controls.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GameListLib
{
    public class BaseGame : UserControl
    {
        private System.ComponentModel.IContainer components = null;

        public BaseGame()
        {
            InitializeComponent();
        }

        public string GameResServerIP;
        public string GameRomName { get; set; }

        public string GameRomSavePath { get; set; }

        public string GameSizeBytes { get; set; }

        public BaseGame(string gameIconPath, int gamerCount, string gameName,int gameid)
        {
            InitializeComponent();
            // CategoryGame switches double buffering back on after this constructor returns.
            this.DoubleBuffered = false;
            this.gameName = gameName;
            this.gamerCount = gamerCount;
            this.gameIconPath = gameIconPath;
            this.GameID = gameid;
            // Subclass constructors call UpdateDisplay a second time after building their
            // controls, and that second call is the one that fills them.
            UpdateDisplay();
        }

        public void RemoveAll()
        {
            this.Controls.Clear();
        }

        protected bool isSetup;
        public bool IsSetup
        {
            get { return isSetup; }
            set { isSetup = value; }
        }

        protected string gameIconPath;
        public string GameIconPath
        {
            get { return gameIconPath; }
            set { gameIconPath = value; }
        }

        protected string gameName;
        public string GameName
        {
            get { return gameName; }
            set { gameName = value; }
        }

        protected string gameFavoriteCount;
        public string GameFavoriteCount
        {
            get { return gameFavoriteCount; }
            set { gameFavoriteCount = value; }
        }

        protected string romName;
        public string RomName
        {
            get { return romName; }
            set { romName = value; }
        }

        protected string romFullName;
        public string RomFullName
        {
            get { return romFullName; }
            set { romFullName = value; }
        }

        protected int? gamerCount;

        public int? GamerCount
        {
            get { return gamerCount; }
            set { gamerCount = value; }
        }


        protected string gameType;
        public string GameType
        {
            get { return gameType; }
            set { gameType = value; }
        }

        /// <summary>
        /// Starts as empty rather than null so CategoryGame.UpdateDisplay can call StartsWith on a
        /// tile whose category was never set.
        /// </summary>
        protected string gameCategory = "";
        public string GameCategory
        {
            get { return gameCategory; }
            set { gameCategory = value; }
        }

        public int GameID { get; set; }

        /// <summary>
        /// Overrides copy the stored fields into their controls. CategoryGameList.AddGameInfo sets
        /// the properties first and calls this last.
        /// </summary>
        public virtual void UpdateDisplay()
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
            this.SuspendLayout();
            // 
            // BaseGame
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Name = "BaseGame";
            this.ResumeLayout(false);

        }

    }
}
