/*
 * Main window of a retro game client. On load it runs the login dialog, then asks the server for
 * the user's favorite games and shows them in three lists split by catalog ("fcroms", "sgroms",
 * "mdroms"). Server replies come in through SocketHelper's BuildText event; OnBuildText stores the
 * list and runs the display method on the UI thread with Invoke. Clicking a game in the library
 * checks the local ROM files and may start a download script, whose WM_COPYDATA reply adds the
 * game to favorites. Double-clicking a favorite opens or reloads the static hall window, which the
 * form keeps in front across move, resize and minimize-to-tray. A timer trims the working set and
 * reports ping times.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Communication.Client;
using Protocol.Base;
using EntitySet.Common;
using Protocol.Common;
using EntitySet.Client;
using System.IO;
using System.Net.NetworkInformation;
using CommTool.WebImage;
using GameListLib;
using Action = System.Action;
using COPYDATASTRUCT = GameCommu.GameCommu.COPYDATASTRUCT;


namespace AlnoZa
{
    public partial class frmBrarobexMain : Form
    {

        //游戏首页


        [DllImport("kernel32.dll")]
        private static extern bool SetProcessWorkingSetSize(
         IntPtr process, int minSize, int maxSize);

        /// <summary>
        /// Message id the download script uses to report back to this window; DefWndProc handles it
        /// instead of passing it on.
        /// </summary>
        private const int WM_COPYDATA = 0x4A;

        private bool _hideFlag = false;

        /// <summary>
        /// Static so the static FlushMemory and GameFormFront code can reach it. It is created in
        /// the constructor, its handle fields are trimmed on every timer tick, and it is destroyed
        /// in FormClosing.
        /// </summary>
        public static GameCommu.GameCommu gc;

        private string serverIP;

        public frmBrarobexMain()
        {
            // InitializeComponent must run first, because the tab pages read below are created
            // there.
            InitializeComponent();
            gc = GameCommu.GameCommu.initialize();
            // The handler is attached before any request is sent, so no reply is missed.
            SocketHelper.Instance().BuildText += new EventHandler(OnBuildText);
            // The indexes follow the designer's order: index page, category library, then the FC,
            // SG and MD favorites. These references are required because showTab detaches pages
            // from tbcMain and re-adds them only through these fields, so no showTab call may come
            // before this.
            tpWeb = tbcMain.TabPages[0];
            tpLib = tbcMain.TabPages[1];
            tpMyFC = tbcMain.TabPages[2];
            tpMySG = tbcMain.TabPages[3];
            tpMyMD = tbcMain.TabPages[4];
        }

        #region 自定义函数


        /// <summary>
        /// Forces a full collection and waits for finalizers. On NT it then asks Windows to trim
        /// the working set of this process and of the four processes whose handles gc exposes. Any
        /// error is swallowed, so the timer tick that calls this never fails because of it.
        /// </summary>
        static void FlushMemory()
        {
            try
            {
                GC.Collect();
                GC.WaitForPendingFinalizers();
                if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                {                    
                    // Passing -1 for both the minimum and maximum size is the Win32 way to remove
                    // as many pages as possible from the working set.
                    SetProcessWorkingSetSize(System.Diagnostics.Process.GetCurrentProcess().Handle, -1, -1);
                    if (gc != null)
                    {
                        SetProcessWorkingSetSize((IntPtr)gc.hPFBA, -1, -1);
                        SetProcessWorkingSetSize((IntPtr)gc.hNst, -1, -1);
                        SetProcessWorkingSetSize((IntPtr)gc.hPFCKailera, -1, -1);
                        SetProcessWorkingSetSize((IntPtr)gc.hPSGKailera,  -1, -1);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Each "566" reply replaces this list as a whole, and ShowGameList reads it on the UI
        /// thread.
        /// </summary>
        List<GameInfo> GameList = new List<GameInfo>();
        List<vFavoriteGame> FavoriteList = new List<vFavoriteGame>();


        /// <summary>
        /// ShowUpdating replaces this with a new wait window on each call, and CloseUpdate closes
        /// only the latest one. ShowGameList calls frmWait.Refresh, so ShowUpdating must have run
        /// before it.
        /// </summary>
        private FrmWait frmWait = null;

        private FrmMsg frmMsg = null;

        /// <summary>
        /// The lv argument is not read. The wait window is owned by this form and is made topmost
        /// so it stays above the lists being filled.
        /// </summary>
        public void ShowUpdating(object lv)
        {

            try
            {
                frmWait = new FrmWait();
                frmWait.TopMost = true;
                frmWait.BringToFront();
                frmWait.Show(this);
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// If no wait window was ever shown, frmWait is null; the call throws inside the try and
        /// the exception is swallowed.
        /// </summary>
        public void CloseUpdate()
        {
            try
            {

                frmWait.Close();
            }
            catch (Exception)
            { }
        }





        /// <summary>
        /// Single-handle variant: it trims only the given process and does no garbage collection.
        /// </summary>
        static void FlushMemory(IntPtr handle)
        {

            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                SetProcessWorkingSetSize(handle, -1, -1);

        }


        /// <summary>
        /// ShowDialog blocks until the login dialog ends. Its result is read back through
        /// UserSettings.Instance.LoginStatus in frmBrarobexMain_Load.
        /// </summary>
        private void ShowLoginForm()
        {
            LoginForm lf = new LoginForm();
            lf.Visible = false;
            lf.ShowDialog();
            lf.Close();
        }

        public static string gameImagePath;
        public static string playerImagePath;
        public static string preGameIP = null;
        public static int? preGamePort = null;
        System.Threading.Thread _updateThread = null;


        /// <summary>
        /// The settings path is assigned before UserSettings.Instance is first read. When Instance
        /// is null, UserSettings.Delete runs before the modal login dialog opens.
        /// </summary>
        private void Login()
        {
            UserSettings.FilePath = AlnoZa.Properties.Settings.Default.SettingsFileName;

            if (UserSettings.Instance == null)
            {
                UserSettings.Delete();
            }

            ShowLoginForm();
        }

        /// <summary>
        /// Created only in the successful-login branch of Load. showSearchInGameList,
        /// button1_Click, lklblMyGame_Click and picboxViewMovie_Click dereference it directly, so
        /// they depend on that having happened.
        /// </summary>
        frmOnlineUsers frmOnline = null;

        /// <summary>
        /// Runs on the UI thread through Invoke from OnBuildText. It clears the category list and
        /// adds one tile per GameInfo. Each image URL is gameImagePath plus an image name. The save
        /// folder is the games folder plus "\" plus the catalog, so "fcroms" gives a path ending in
        /// "games\\fcroms".
        /// </summary>
        private void ShowGameList()
        {

            try
            {
                ShowUpdating(null);
                categoryGameList1.RemoveAll();

                string ip = UserSettings.Instance.SeverIP;

                string gameSavePath = Application.StartupPath + "\\config\\games\\";

                foreach (GameInfo gi in GameList)
                {
                    // The loop blocks the UI thread, so the wait window is repainted on each item
                    // to keep it visible.
                    frmWait.Refresh();
                    categoryGameList1.AddGameInfo(
                        gi.GameName,
                        gi.GamePlayerCount,
                        gi.GameType,
                        gi.GameCatelog,
                        gameImagePath + gi.GameImageName1,
                        gameImagePath + gi.GameImageName2,
                        gi.GameRomName,
                        gi.GameSizeBytes,
                        ip,
                        gameSavePath + "\\" + gi.GameCatelog,
                        gi.GameId,gi.GameFavoriteCount.ToString());

                }


                CloseUpdate();
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Returns true only when every ROM in the comma-separated list exists under
        /// games\&lt;catalog&gt; and its byte length equals the size at the same index. Example:
        /// roms "a.zip,b.zip" with sizes "100,200" requires a.zip to be 100 bytes and b.zip 200
        /// bytes. The loop stops at the first miss. A sizes list shorter than roms, or a
        /// non-numeric size, throws.
        /// </summary>
        private bool CheckRoms(string roms, string sizes, string GameCatelog)
        {
            bool ret = true;
            string[] allRoms = roms.Split(',');
            string[] allSizes = sizes.Split(',');

            string gameSavePath = Application.StartupPath + "\\config\\games\\";
            string filepath = "";
            for (int i = 0; i < allRoms.Length; i++)
            {

                filepath = Path.Combine(gameSavePath, GameCatelog);
                filepath = Path.Combine(filepath, allRoms[i]);

                // A name that leads outside the games folder counts as missing. TryDownLoadGame
                // then moves on to RomPathsInsideFolder, which rejects it with a warning.
                if (!IsInsideFolder(gameSavePath, filepath))
                {
                    ret = false;
                    break;
                }

                FileInfo fi = new FileInfo(filepath);
                // File.Exists is tested first, and || stops there when the file is missing. This
                // matters because reading FileInfo.Length on a missing file throws, while
                // constructing the FileInfo does not.
                if (!File.Exists(filepath) || fi.Length != Convert.ToInt32(allSizes[i]))
                {
                    ret = false;
                    break;
                }
            }


            return ret;
        }

        /// <summary>
        /// Both paths are resolved with GetFullPath, so ".." segments and rooted names are judged
        /// by where they end up. The root gets exactly one trailing separator, so a sibling such as
        /// "games2" does not pass as inside "games". The comparison ignores case, as Windows paths
        /// do. Any path the framework rejects counts as outside.
        /// </summary>
        private static bool IsInsideFolder(string baseFolder, string path)
        {
            try
            {
                string root = Path.GetFullPath(baseFolder).TrimEnd('\\', Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
                string full = Path.GetFullPath(path);
                return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Applies the same Trim and quote removal that TryDownLoadGame uses on the whole strings
        /// before passing them to the batch file, so the paths checked are the paths the script
        /// receives. Appending "x" tests the save folder itself: a child of it lands inside the
        /// base only if the folder is the base or lies below it.
        /// </summary>
        private static bool RomPathsInsideFolder(string baseFolder, string savePath, string roms)
        {
            string saveFolder = savePath.Trim().Replace("\"", "");
            if (!IsInsideFolder(baseFolder, Path.Combine(saveFolder, "x")))
            {
                return false;
            }
            foreach (string rom in roms.Trim().Replace("\"", "").Split(','))
            {
                // A rooted ROM name makes Path.Combine return that name alone, so the check judges
                // the rooted path itself.
                if (!IsInsideFolder(baseFolder, Path.Combine(saveFolder, rom)))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Clears all three lists and sends each favorite to the list for its catalog, compared
        /// lower-cased and trimmed. Favorites from any other catalog are not shown. Every "568"
        /// reply comes here, including the answers to name searches from txtSearchMyGame_KeyDown,
        /// so a search result replaces all three lists at once.
        /// </summary>
        private void ShowFavoriteList()
        {

            ShowUpdating(null);
            myGameList1.RemoveAll();
            myGameList2.RemoveAll();
            myGameList3.RemoveAll();
            string gameSavePath = Application.StartupPath + "\\config\\games\\";
            string savepath = "";
            bool hasRom = false;
            string ip = UserSettings.Instance.SeverIP;
            foreach (vFavoriteGame gi in FavoriteList)
            {

                if (gi.GameCatelog.ToLower().Trim() == "fcroms")
                {
                    // Both image slots get the series image, unlike the library tiles, which use
                    // two separate images.
                    myGameList1.AddGameInfo(
                    gi.SerieName,
                    gi.gameQuantily,
                    gi.GameType,
                    gi.GameCatelog,
                    gameImagePath + gi.GameSeriesImageName,
                    gameImagePath + gi.GameSeriesImageName,
                    gi.GameRomName,
                    gi.GameSizeBytes,
                    ip,
                    gameSavePath + "\\" + gi.GameCatelog,
                    gi.GameId);
                }
                else if (gi.GameCatelog.ToLower().Trim() == "sgroms")
                {

                    myGameList2.AddGameInfo(
                   gi.SerieName,
                   gi.gameQuantily,
                   gi.GameType,
                   gi.GameCatelog,
                    gameImagePath + gi.GameSeriesImageName,
                    gameImagePath + gi.GameSeriesImageName,
                   gi.GameRomName,
                   gi.GameSizeBytes,
                   ip,
                   gameSavePath + "\\" + gi.GameCatelog,
                   gi.GameId);

                }
                else if (gi.GameCatelog.ToLower().Trim() == "mdroms")
                {
                    myGameList3.AddGameInfo(
                    gi.SerieName,
                    gi.gameQuantily,
                    gi.GameType,
                    gi.GameCatelog,
                    gameImagePath + gi.GameSeriesImageName,
                    gameImagePath + gi.GameSeriesImageName,
                    gi.GameRomName,
                    gi.GameSizeBytes,
                    ip,
                    gameSavePath + "\\" + gi.GameCatelog,
                    gi.GameId);
                }

            }
            // The counts come from each list's Controls.Count after the loop has added the tiles.
            lblFcGameCount.Text = "我收藏的任天堂游戏(" + myGameList1.Controls.Count + ")";
            lblSgGameCount.Text = "我收藏的的街机游戏(" + myGameList2.Controls.Count + ")";
            lblMdGameCount.Text = "我收藏的的世嘉游戏(" + myGameList3.Controls.Count + ")";
            CloseUpdate();
        }

        /// <summary>
        /// 接收Socket消息的功能句柄
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnBuildText(object sender, EventArgs e)
        {
            // The cast and switch run on whatever thread raises BuildText. Invoke is synchronous,
            // so an exception thrown inside ShowFavoriteList reaches this catch, and any failure
            // here shows the disconnect message box.
            try
            {
                CommonProtocol cp = (CommonProtocol)sender;
                switch (cp.Protocol)
                {
                    case "566"://游戏类别列表
                        ResponseGameListByType rgl = (ResponseGameListByType)cp;
                        GameList = rgl.GameList;
                        this.Invoke(new Action(ShowGameList));
                        break;
                    case "568"://我收藏的游戏
                        ResponseFavoriteGame rfg = (ResponseFavoriteGame)cp;
                        FavoriteList = rfg.GameList;
                        this.Invoke(new Action(ShowFavoriteList));
                        break;
                    // "502.1", "502.0" and unknown protocols are received but cause no action.
                    case "502.1":
                        break;
                    case "502.0":
                        break;
                    default:
                        break;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("网络发生问题,连接断开,请重新登陆平台再试");
            }

        }

        /// <summary>
        /// 请求游戏类型列表
        /// </summary>
        private void RequestHotGameList()
        {
            // Requests the "最热门" type with empty catalog and name fields. The "566" reply fills
            // the category list.
            RequestGamelist rgl = new RequestGamelist();
            rgl.Protocol = "565";
            rgl.GameCatelog = "";
            rgl.GameName = "";
            rgl.GameType = "最热门";
            SocketHelper.Instance().Send(rgl);
        }
        private void RequestAllGame()
        {
            // Same request as RequestHotGameList, but with every filter field left empty.
            RequestGamelist rgl = new RequestGamelist();
            rgl.Protocol = "565";
            rgl.GameCatelog = "";
            rgl.GameName = "";
            rgl.GameType = "";
            SocketHelper.Instance().Send(rgl);
        }

        /// <summary>
        /// 请求收藏列表
        /// </summary>
        private void RequestFavoriteList()
        {
            // The Find action with an empty name. The reply arrives as protocol "568" and rebuilds
            // the favorite lists.
            RequestXFavoriteGame rf = new RequestXFavoriteGame();
            rf.Protocol = "567";
            rf.ActionType = ActionFavorite.FindFavoriteGame;
            rf.GameName = "";
            rf.UserID = UserSettings.Instance.UserId.ToString();
            SocketHelper.Instance().Send(rf);
        }
        #endregion

        #region 控件事件处理

        /// <summary>
        /// 窗口加载是进行登录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmBrarobexMain_Load(object sender, EventArgs e)
        {
            // Login blocks until the modal dialog ends. Only after a successful login are the hall
            // state, image URLs, avatar, online window and favorites request set up. Otherwise
            // Close is called, but the URL switch and message window below still run in both
            // branches.
            try
            {
                this.Cursor = Cursors.WaitCursor;

                Login();

                lblVersion.Text = "官网 www.gameportal.example 版本号:" + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
                categoryGameList1.UserControlClicked += new CategoryGameList.ClickHandle(categoryGameList1_UserControlClicked);



                if (UserSettings.Instance != null && UserSettings.Instance.LoginStatus)
                {
                    string ip = UserSettings.Instance.SeverIP;
                    UserSettings.Instance.GameStatu = EnumGameStatu.Hall;
                    // The server IP goes between the scheme and a fixed path, so every game image
                    // URL is this prefix plus a file name from the server's records.
                    gameImagePath = "http://" + ip + "/nes/GameWeb/image/";
                    playerImagePath = "http://" + ip + "/nes/GameWeb/image/players/";




                    lblUserName.Text = UserSettings.Instance.UserName;


                    // The avatar file is named by the user's ImageIndex plus ".gif" under the
                    // players folder.
                    string imagepath = playerImagePath + UserSettings.Instance.ImageIndex + ".gif";

                    Stream stream1 = WebImage.getUrlImageStream(imagepath);
                    if (stream1 != null)
                    {
                        // The image reads its stream for as long as it lives, so the stream stays open.
                        picPhoto.Image = Image.FromStream(stream1);
                    }


                    // Show followed at once by Hide creates the online window without leaving it
                    // on screen; btnShowOnline_Click later shows and positions it.
                    frmOnline = new frmOnlineUsers(this);
                    frmOnline.Show();
                    frmOnline.Hide();

                    RequestFavoriteList();
                    this.Cursor = Cursors.Default;
                }
                else
                {
                    this.Cursor = Cursors.Default;
                    this.Close();
                }


                switchWebUrl("http://i.gameportal.example/ad/gm.html");

                if (frmMsg == null)
                {
                    frmMsg = new FrmMsg();
                    frmMsg.Show();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            // This is outside the try, so it runs even when loading failed; at this point all five
            // tab pages are still attached.
            tbcMain.TabPages[1].Hide();
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {

        }

        private void splitContainer1_Panel2_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// 点显示排行榜图片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picPK_Click(object sender, EventArgs e)
        {
            // Loads the ranking page into the embedded browser, then shows only the web tab,
            // titled with the clicked control's Tag.
            switchWebUrl("http://203.0.113.10/CommWebservice/sggdRank.aspx");
            showTab(tabtype.web, ((Control)sender).Tag.ToString());
        }
		
        private void tabControl1_Selected(object sender, TabControlEventArgs e)
        {

        }

        private bool TryDownLoadGame(object sender)
        {
            BaseGame bg = (BaseGame)sender;
            if (CheckRoms(bg.GameRomName.Trim(), bg.GameSizeBytes, bg.GameCategory))
            {
                MessageBox.Show("'我拥有的游戏'中已经存在此游戏不需要下载!!", "下载",
                     MessageBoxButtons.OK,
                     MessageBoxIcon.Information);
                return false;
            }
            if (!RomPathsInsideFolder(Application.StartupPath + "\\config\\games\\", bg.GameRomSavePath, bg.GameRomName))
            {
                MessageBox.Show("游戏文件名无效,无法下载!", "下载",
                     MessageBoxButtons.OK,
                     MessageBoxIcon.Warning);
                return false;
            }
            MessageBox.Show("游戏下载成功后,会自动收藏并切换到'我拥有的游戏'中,确定后继续下载游戏.", "下载",
                     MessageBoxButtons.OK,
                     MessageBoxIcon.Information);

            string exePath = Application.StartupPath + "\\DownloadGame.bat";
            // Only one pending game id is kept. Starting a second download before the first
            // reports back overwrites it, so a later success message favorites the second game.
            UserSettings.Instance.GameID = bg.GameID;
            string args = "\"http://" + bg.GameResServerIP.Replace("\"", "") + "/nes/roms/" + bg.GameCategory.Trim().Replace("\"", "") + "/\" ";
            args += "\"" + bg.GameRomName.Trim().Replace("\"", "") + "\" ";
            args += "\"" + bg.GameSizeBytes.Trim().Replace("\"", "") + "\" ";
            args += "\"" + bg.GameRomSavePath.Trim().Replace("\"", "") + "\" ";
            // The handle is passed as a decimal number so the script can address its WM_COPYDATA
            // reply to this form.
            args += "\"" + this.Handle.ToString() + "\" ";


            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(exePath) { Arguments = args });

            return true;
        }

        /// <summary>
        /// 从游戏库中下载游戏,不收费的
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void categoryGameList1_UserControlClicked(object sender, EventArgs e)
        {
            // Favorites are refreshed before the check. An AddFavoriteGame request goes out here
            // as soon as a download starts, and DefWndProc sends another one when the script
            // reports success.
            RequestFavoriteList();
            if (!TryDownLoadGame(sender))
            {
                return;
            }

            BaseGame bg = (BaseGame)sender;


            RequestXFavoriteGame rf = new RequestXFavoriteGame();
            rf.Protocol = "567";
            rf.ActionType = ActionFavorite.AddFavoriteGame;
            rf.UserID = UserSettings.Instance.UserId.ToString();
            rf.GameID = bg.GameID.ToString();
            SocketHelper.Instance().Send(rf);
        }

        /// <summary>
        /// WM_COPYDATA is consumed here and is not passed to the base; every other message goes to
        /// base.DefWndProc.
        /// </summary>
        protected override void DefWndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case WM_COPYDATA:
                    // GetLParam marshals the structure that LParam points to into the managed
                    // COPYDATASTRUCT defined by GameCommu.
                    COPYDATASTRUCT mystr = (COPYDATASTRUCT)m.GetLParam(typeof(COPYDATASTRUCT));

                    // true.ToString() is "True", so only a payload that trims to exactly "True"
                    // counts as success; any other text is ignored.
                    if (mystr.lpData.Trim() == true.ToString().Trim())
                    {
                        //下载成功
                        RequestXFavoriteGame rf = new RequestXFavoriteGame();
                        rf.Protocol = "567";
                        rf.ActionType = ActionFavorite.AddFavoriteGame;
                        rf.UserID = UserSettings.Instance.UserId.ToString();
                        rf.GameID = UserSettings.Instance.GameID.ToString();
                        SocketHelper.Instance().Send(rf);
                        // lklblMyGame_Click accepts a null sender and then uses an empty tab
                        // title.
                        lklblMyGame_Click(null, null);

                    }
                    break;
                default:
                    base.DefWndProc(ref m);
                    break;
            }

        }

        private void myGameList1_Clicked(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 将收藏列表中的游戏删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void myGameList1_Removed(object sender, EventArgs e)
        {

            // Sends the delete request and then removes the tile by its control Name, without
            // waiting for a server reply.
            MyGame mg = (MyGame)sender;
            RequestXFavoriteGame rf = new RequestXFavoriteGame();
            rf.Protocol = "567";
            rf.ActionType = ActionFavorite.DeleteFavoriteGame;
            rf.UserID = UserSettings.Instance.UserId.ToString();
            rf.GameID = mg.GameID.ToString();
            SocketHelper.Instance().Send(rf);
            myGameList1.RemoveAt(mg.Name);

        }

        /// <summary>
        /// Called on move, on Normal and Maximized, and when the hall window is first created. It
        /// keeps that window maximized and in front, and returns early when no hall window is open.
        /// </summary>
        private void resizeMainForm()
        {
            this.BringToFront();

            if (hallWindow == null || hallWindow.IsDisposed)
                return;

            int x = picQQGroup.Left;
            int y = picQQGroup.Top + picQQGroup.Height;

            Point pnt = this.PointToScreen(new Point(x, y));


            hallWindow.WindowState = FormWindowState.Maximized;

            hallWindow.Show();


            hallWindow.Focus();


            hallWindow.BringToFront();

            // Called after the hall window has been raised, so the room windows end up above it.
            GameFormFront();


        }

        private void hallWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
        }



        /// <summary>
        /// Tears down the shared helpers when the form closes. The BuildText handler is removed
        /// before disconnecting, so no late reply can Invoke into a closing form. Removing works
        /// with a new delegate instance because delegates compare equal by target and method.
        /// </summary>
        private void frmBrarobexMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (gc != null)
                gc.destroy();


            if (frmMsg != null)
            {
                frmMsg.Close();
            }

            //去掉客户端与服务器连接事件句柄
            SocketHelper.Instance().BuildText -= new EventHandler(OnBuildText);
            SocketHelper.Instance().Disconnect();
            SocketHelper.Instance().Dispose();


        }

        /// <summary>
        /// Reports the server round-trip time with protocol "571" and hall id 0. A 35 ms reply
        /// sends 35; any non-success status sends 999 instead. If the ping errors and e.Reply is
        /// null, the exception is swallowed and nothing is sent.
        /// </summary>
        private void p_PingCompleted(object sender, PingCompletedEventArgs e)
        {

            try
            {
                if (e.Reply.Status == IPStatus.Success)
                {
                    RequestHallUserPing ruup = new RequestHallUserPing();
                    ruup.Protocol = "571";
                    ruup.HallId = 0;

                    ruup.UserPing = e.Reply.RoundtripTime;
                    ruup.UserId = UserSettings.Instance.UserId;

                    SocketHelper.Instance().Send(ruup);

                }
                else
                {
                    RequestHallUserPing ruup = new RequestHallUserPing();
                    ruup.Protocol = "571";
                    ruup.HallId = 0;

                    ruup.UserPing = 999;
                    ruup.UserId = UserSettings.Instance.UserId;

                    SocketHelper.Instance().Send(ruup);

                }
            }
            catch (Exception)
            { }

        }

        /// <summary>
        /// The designer enables this timer at 30000 ms, so every 30 seconds memory is trimmed and
        /// the server is pinged. The timestamp passed as user state is never read back.
        /// </summary>
        private void trUppGrade_Tick(object sender, EventArgs e)
        {
            try
            {
                FlushMemory();

                Ping p = new Ping();
                p.PingCompleted += new PingCompletedEventHandler(p_PingCompleted);

                p.SendAsync(UserSettings.Instance.SeverIP, DateTime.Now.ToString());
                p.Dispose();
            }
            catch (Exception)
            {

            }

        }

        /// <summary>
        /// Minimizing hides the form to the tray icon along with the hall window. Normal and
        /// Maximized bring the hall window back. The block after the switch runs for every state.
        /// </summary>
        private void frmBrarobexMain_SizeChanged(object sender, EventArgs e)
        {

            switch (this.WindowState)
            {
                case FormWindowState.Normal:
                    {
                        resizeMainForm();
                    }
                    break;
                case FormWindowState.Minimized:
                    {

                        // The tray icon is shown here and hidden again by comeback_tsmi_Click.
                        notifyIcon1.Visible = true;
                        this.Visible = false;
                        if (hallWindow != null && !hallWindow.IsDisposed)
                        {
                            hallWindow.Hide();
                        }
                        if (frmOnline != null)
                            frmOnline.WindowState = FormWindowState.Minimized;
                        notifyIcon1.BalloonTipText = "爱佳游戏平台已经最小化,双击此处的平台图标可恢复最大化";
                        // The balloon tip is requested with a 1500 ms timeout.
                        notifyIcon1.ShowBalloonTip(1500);

                    }
                    break;
                case FormWindowState.Maximized:
                    {
                        this.Focus();
                        this.BringToFront();



                        // resizeMainForm sets the hall window to Maximized, and the lines below
                        // then set it to Normal, so after the main form is maximized the hall
                        // window is left in the Normal state.
                        resizeMainForm();


                        if (hallWindow != null && !hallWindow.IsDisposed)
                        {
                            hallWindow.Focus();
                            hallWindow.BringToFront();
                            hallWindow.WindowState = FormWindowState.Normal;
                            GameFormFront();
                        }
                        break;
                    }


            }


            if (hallWindow != null && !hallWindow.IsDisposed)
            {
                hallWindow.Focus();
                hallWindow.BringToFront();
                GameFormFront();
            }
        }


        /// <summary>
        /// notifyIcon菜单的恢复窗口活动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void comeback_tsmi_Click(object sender, EventArgs e)
        {
            try
            {

                // Reverses the Minimized branch of SizeChanged: the tray icon is hidden and the
                // form is shown again.
                notifyIcon1.Visible = false;
                this.Visible = true;
                // Setting Maximized raises SizeChanged, whose Maximized branch restores the hall
                // window.
                this.WindowState = FormWindowState.Maximized;
                this.BringToFront();


            }
            catch
            {

            }

        }
        /// <summary>
        /// notifyIcon菜单的关闭平台按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void close_tsmi_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// notifyIcon双击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void notifyIcon1_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking the tray icon does the same as the restore menu item.
            comeback_tsmi_Click(sender, e);
        }




        #endregion
        /// <summary>
        /// The link stays disabled and the cursor stays busy until showSearchInGameList ends.
        /// Lowering a topmost hall window lets the tab be seen. showTab runs twice, so the tab
        /// title ends up as the clicked control's Tag, not "搜索游戏".
        /// </summary>
        private void picGameLib_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            lklblAllgame.Enabled = false;
            if (hallWindow != null && !hallWindow.IsDisposed)
            {
                if (hallWindow.TopMost)
                {
                    hallWindow.TopMost = false;
                    hallWindow.SendToBack();
                }
            }
            RequestHotGameList();
            showSearchInGameList();
            showTab(tabtype.lib, ((Control)sender).Tag.ToString());
        }
        private void showSearchInGameList()
        {

            frmOnline.Hide();

            showTab(tabtype.lib, "搜索游戏");
            this.Cursor = Cursors.Default;
            lklblAllgame.Enabled = true;
        }
        /// <summary>
        /// A topmost hall window is sent to the back before navigating so the page is visible.
        /// Setting Url starts the navigation; a malformed string makes the Uri constructor throw.
        /// </summary>
        private void switchWebUrl(string strurl)
        {
            //消除疯狂FC向前显示的问题


            if (hallWindow != null && !hallWindow.IsDisposed)
            {
                if (hallWindow.TopMost)
                {
                    hallWindow.TopMost = false;
                    hallWindow.SendToBack();
                }
            }

            wbIndex.Url = new Uri(strurl);
        }

        private void picWeb_Click(object sender, EventArgs e)
        {
            switchWebUrl("http://i.gameportal.example/about/");
            showTab(tabtype.web, ((Control)sender).Tag.ToString());
        }



        /// <summary>
        /// The user-info dialog is modal. The avatar is reloaded from ImageIndex after it closes,
        /// so a changed index shows at once.
        /// </summary>
        private void picPhoto_Click(object sender, EventArgs e)
        {

            frmUserInfo f = new frmUserInfo(EntitySet.Client.UserSettings.Instance.SeverIP);

            f.ShowDialog();

            string imagepath = playerImagePath + UserSettings.Instance.ImageIndex + ".gif";

            Stream stream1 = WebImage.getUrlImageStream(imagepath);

            if (stream1 != null)
            {
                picPhoto.Image = Image.FromStream(stream1);
            }

        }

        /// <summary>
        /// Shared by the genre buttons; each button's Tag is the game type sent. If FC and SG are
        /// both checked, the catalog is empty. Otherwise the first checked box wins in the order
        /// FC, SG, MD. Examples: SG and MD checked gives "sgroms"; MD alone gives "mdroms"; no box
        /// checked gives "".
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            frmOnline.Visible = false;
            this.Cursor = Cursors.WaitCursor;
            lklblAllgame.Enabled = false;
            if (hallWindow != null && !hallWindow.IsDisposed)
            {
                if (hallWindow.TopMost)
                {
                    hallWindow.TopMost = false;
                    hallWindow.SendToBack();
                }
            }
            showTab(tabtype.lib, ((Control)sender).Tag.ToString());
            this.Cursor = Cursors.Default;
            lklblAllgame.Enabled = true;

            string cat = "";
            if (cbxFC.Checked && cbxSG.Checked)
            {
                cat = "";
            }
            else
            {
                if (cbxFC.Checked)
                {
                    cat = cbxFC.Tag.ToString();
                }
                else if (cbxSG.Checked)
                {
                    cat = cbxSG.Tag.ToString();
                }
                else if (cbxMD.Checked)
                {
                    cat = cbxMD.Tag.ToString();
                }

                
            }
            // The designer wires this handler only to Button controls, so the cast holds for those
            // senders.
            string type = ((Button)sender).Tag.ToString();
            RequestGamelist rg = new RequestGamelist();
            rg.Protocol = "565";
            rg.GameType = type;
            rg.GameCatelog = cat;
            rg.GameName = "";
            SocketHelper.Instance().Send(rg);
        }

        private void myGameList1_SizeChanged(object sender, EventArgs e)
        {

        }

        private void frmBrarobexMain_LocationChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 当主窗口在最大化时,点击我的房间,房间可见
        /// </summary>
        public static void GameFormFront()
        {


            // Restores each open room window, the static sgRoom and fcRoom on MainForm, to Normal
            // and gives it focus.
            if (MainForm.sgRoom != null && !hallWindow.IsDisposed)
            {
                MainForm.sgRoom.WindowState = FormWindowState.Normal;
                MainForm.sgRoom.Focus();
            }
            if (MainForm.fcRoom != null && !MainForm.fcRoom.IsDisposed)
            {
                MainForm.fcRoom.WindowState = FormWindowState.Normal;
                MainForm.fcRoom.Focus();
            }
        }

        /// <summary>
        /// 双击九宫格就进入房间刷最新游戏文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

        private void myGameList1_DoubleClicked(object sender, EventArgs e)
        {
            // Handles both Clicked and DoubleClick of all three favorite lists. Outside the hall
            // state, an open hall window is only raised, and its rooms are left alone.
            if ((UserSettings.Instance.GameStatu != EnumGameStatu.Hall))
            {
                if (hallWindow != null && !hallWindow.IsDisposed)
                {
                    hallWindow.Focus();
                    hallWindow.BringToFront();
                    GameFormFront();

                    return;
                }
            }

            try
            {
                this.Cursor = Cursors.WaitCursor;

                // A DoubleClick raised by the list itself passes the list, not a MyGame. The cast
                // then throws, the catch swallows it, and nothing opens.
                MyGame mg = (MyGame)sender;

                if (hallWindow != null && !hallWindow.IsDisposed)
                {
                    if (!hallWindow.TopMost)
                        if (UserSettings.Instance.GameStatu == EnumGameStatu.Hall)
                            hallWindow.TopMost = true;
                }


                if (hallWindow == null || hallWindow.IsDisposed)
                {

                    // hallWindow is assigned before resizeMainForm, which returns early while it is null
                    // and is what first shows the new window.
                    hallWindow = new frmBrarobexClient.MainForm();
                    // A game id that is not numeric makes Convert.ToInt32 throw, and nothing
                    // opens.
                    hallWindow.loadData(mg.GameName, Convert.ToInt32(mg.GameID), mg.GameCategory);
                    hallWindow.FormClosing += new FormClosingEventHandler(hallWindow_FormClosing);
                    resizeMainForm();


                }
                else
                {
                    // The existing hall window is reused: its rooms are closed first, then it is
                    // loaded with the new game.
                    hallWindow.closeAllRoom();
                    hallWindow.loadData(mg.GameName, Convert.ToInt32(mg.GameID), mg.GameCategory);
                    hallWindow.WindowState = FormWindowState.Normal;
                    hallWindow.BringToFront();
                }


            }

            catch (Exception)
            {
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }


        }



        private void frmBrarobexMain_ResizeEnd(object sender, EventArgs e)
        {

        }

        private void frmBrarobexMain_Move(object sender, EventArgs e)
        {
            // Moving the main window re-runs resizeMainForm, which re-maximizes and raises the
            // hall window.
            resizeMainForm();
        }



        private void picQQGroup_Click(object sender, EventArgs e)
        {
            switchWebUrl("http://qun.qzone.qq.com/group#!/7529472");

        }



        private void picVoice_Click(object sender, EventArgs e)
        {
            switchWebUrl("http://www.yy.com/goto.html#41411781");


        }

        private void picTs_Click(object sender, EventArgs e)
        {
            switchWebUrl("http://bbs.gameportal.example/");
            showTab(tabtype.web, "官方论坛");
        }

        /// <summary>
        /// The hall and online windows are hidden before the shell opens the address in the default
        /// browser.
        /// </summary>
        private void picboxAdvert_Click(object sender, EventArgs e)
        {
            if (hallWindow != null && !hallWindow.IsDisposed)
            {
                hallWindow.Hide();
            }
            if (frmOnline != null && !frmOnline.IsDisposed)
            {
                frmOnline.Hide();
            }
            System.Diagnostics.Process.Start("http://bbs.gameportal.example/?thread-index-fid-2-tid-22.htm");
        }

        /// <summary>
        /// Each click opens a new topmost upload window; any failure is swallowed.
        /// </summary>
        private void picBoxUpRom_Click(object sender, EventArgs e)
        {
            try
            {
                frmRomUploadManage frm = new frmRomUploadManage();
                frm.TopMost = true;
                frm.BringToFront();
                frm.Show();
            }
            catch
            { }

        }

        /// <summary>
        /// Shared by the FC and SG search boxes. Enter sends FindFavoriteGame with the trimmed
        /// text, and the "568" reply rebuilds all three lists through ShowFavoriteList.
        /// </summary>
        private void txtSearchMyGame_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                string name = ((TextBox)sender).Text.Trim();

                RequestXFavoriteGame rf = new RequestXFavoriteGame();
                rf.Protocol = "567";
                rf.ActionType = ActionFavorite.FindFavoriteGame;
                rf.GameName = name;
                rf.UserID = UserSettings.Instance.UserId.ToString();
                SocketHelper.Instance().Send(rf);

            }

        }

        /// <summary>
        /// The box is cleared on every focus, so earlier text is lost when focus returns to it.
        /// </summary>
        private void txtSearchMyGame_Enter(object sender, EventArgs e)
        {
            ((TextBox)sender).Text = "";

        }

        private void panel3_Paint(object sender, PaintEventArgs e)
        {

        }

        private void txtGameLibSearch_Enter(object sender, EventArgs e)
        {

        }

        private void txtGameLibSearch_KeyPress(object sender, KeyPressEventArgs e)
        {

        }

        private void categoryGameList1_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Does nothing when no hall window is open.
        /// </summary>
        private void picBoxMyroom_Click(object sender, EventArgs e)
        {
            if (hallWindow != null && !hallWindow.IsDisposed)
            {
                hallWindow.BringToFront();
                hallWindow.Show();
            }

        }

        /// <summary>
        /// The pages are copied into an ArrayList first because removing items while enumerating
        /// the live collection would break the enumeration. Only the pages for the chosen view are
        /// re-added. An empty title keeps the previous tab text. The mygame view ignores the title,
        /// and an unknown view leaves the control empty.
        /// </summary>
        private void showTab(tabtype tt, string title)
        {
            foreach (TabPage tp in new System.Collections.ArrayList(tbcMain.TabPages))
            {
                tbcMain.TabPages.Remove(tp);
            }
            switch (tt)
            {
                case tabtype.web:
                    {
                        if (title != "")
                        {
                            tpWeb.Text = title;
                        }

                        tbcMain.TabPages.Add(tpWeb);
                    }
                    break;
                case tabtype.lib:
                    {
                        if (title != "")
                        {
                            tpLib.Text = title;
                        }
                        tbcMain.TabPages.Add(tpLib);
                    }
                    break;
                case tabtype.mygame:
                    {
                        tbcMain.TabPages.Add(tpMyFC);
                        tbcMain.TabPages.Add(tpMySG);
                        tbcMain.TabPages.Add(tpMyMD);
                    }
                    break;
                default:
                    break;
            }

        }

        /// <summary>
        /// Hold the tab pages while they are detached from tbcMain; the constructor fills them.
        /// </summary>
        TabPage tpWeb = null;
        TabPage tpLib = null;
        TabPage tpMyFC = null;
        TabPage tpMySG = null;
        TabPage tpMyMD = null;
        private enum tabtype
        {
            web,
            lib,
            mygame
        }

        private void button8_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// DefWndProc calls this with a null sender; the mygame view does not use the title either
        /// way. The link is disabled only while the tabs are swapped.
        /// </summary>
        private void lklblMyGame_Click(object sender, EventArgs e)
        {
            frmOnline.Visible = false;
            this.Cursor = Cursors.WaitCursor;
            lklblMyGame.Enabled = false;
            if (hallWindow != null && !hallWindow.IsDisposed)
            {
                if (hallWindow.TopMost)
                {
                    hallWindow.TopMost = false;
                    hallWindow.SendToBack();
                }
            }
            if (sender != null)
            {
                showTab(tabtype.mygame, ((Control)sender).Tag.ToString());
            }
            else
            {
                showTab(tabtype.mygame, "");
            }
            lklblMyGame.Enabled = true;
            this.Cursor = Cursors.Default;
        }

        private void txtGameLibSearch_TextChanged(object sender, EventArgs e)
        {

        }

        private void lblVersion_Click(object sender, EventArgs e)
        {
            if (hallWindow != null && !hallWindow.IsDisposed)
            {
                hallWindow.Hide();
            }
            if (frmOnline != null && !frmOnline.IsDisposed)
            {
                frmOnline.Hide();
            }
            System.Diagnostics.Process.Start("http://www.gameportal.example");
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Places the online window below panel8's top edge area, at the bottom-left corner of
        /// picQQGroup, which is hidden but still has a layout position. With the designer values
        /// (Left 99, Top 28, Height 49) the client point (99, 77) is mapped to screen coordinates.
        /// </summary>
        private void btnShowOnline_Click(object sender, EventArgs e)
        {
            int x = picQQGroup.Left;
            int y = picQQGroup.Top + picQQGroup.Height;


            // The online window is as high as panel8.
            int onlineWindowHeight = panel8.Height;

            // The online window's width is the working-area width less panel8's width. Example: a
            // 1366-wide area with panel8 94 wide gives 1272, the area right of the left panel.
            int onlineWindowWidth = Screen.PrimaryScreen.WorkingArea.Width - panel8.Width;

            Point pnt = this.PointToScreen(new Point(x, y));

            // The window is set to Normal before the size and position are assigned, so those
            // bounds apply to a restored window.
            frmOnline.WindowState = FormWindowState.Normal;//解锁
            frmOnline.Show();
            frmOnline.Left = pnt.X;
            frmOnline.Top = pnt.Y;
            frmOnline.Height = onlineWindowHeight;
            frmOnline.Width = onlineWindowWidth;

            frmOnline.BringToFront();
        }

        /// <summary>
        /// LinkClicked and Click both lead here; running it again only shows and places the window
        /// a second time.
        /// </summary>
        private void lkShowOnlineUser_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            btnShowOnline_Click(sender, e);
        }

        private void lkShowOnlineUser_Click(object sender, EventArgs e)
        {
            btnShowOnline_Click(sender, e);
        }

        private void wbIndex_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {

        }

        /// <summary>
        /// Unlike button1_Click, only the FC and SG boxes decide the catalog: FC alone gives
        /// "fcroms", SG alone gives "sgroms", anything else gives "". An empty name is sent as
        /// "XXXXXX"; a box that still holds its placeholder sends that placeholder text.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            if (hallWindow != null && !hallWindow.IsDisposed)
            {
                if (hallWindow.TopMost)
                {
                    hallWindow.TopMost = false;
                    hallWindow.SendToBack();
                }
            }


            showSearchInGameList();
            string cat = "";
            if (cbxFC.Checked && cbxSG.Checked)
            {
                cat = "";
            }
            else
            {
                if (cbxFC.Checked)
                {
                    cat = cbxFC.Tag.ToString();
                }
                else if (cbxSG.Checked)
                {
                    cat = cbxSG.Tag.ToString();
                }
            }
            string gname = txtSearchGame.Text.Trim();


            if (gname == "")
            {
                gname = "XXXXXX";
            }

            RequestGamelist rg = new RequestGamelist();
            rg.Protocol = "565";
            rg.GameType = "";
            rg.GameCatelog = cat;
            rg.GameName = gname;
            SocketHelper.Instance().Send(rg);
        }

        private void button1_Click_1(object sender, EventArgs e)
        {

        }

        private void button2_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// A single movie window is reused until it is disposed, then recreated on the next click.
        /// </summary>
        frmViewMovie fvm = null;
        private void picboxViewMovie_Click(object sender, EventArgs e)
        {

            try
            {
                frmOnline.Visible = false;
                if (hallWindow != null && !hallWindow.IsDisposed)
                    hallWindow.TopMost = false;

                if (fvm == null || fvm.IsDisposed)
                {
                    fvm = new frmViewMovie();

                }

                fvm.BringToFront();
                fvm.Show();
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// A new message window is created only when none exists or the old one was disposed; an
        /// open one is not brought forward.
        /// </summary>
        private void picboxNews_Click(object sender, EventArgs e)
        {
            if (frmMsg == null || frmMsg.IsDisposed)
            {
                frmMsg = new FrmMsg();
                frmMsg.BringToFront();
                frmMsg.Show();
            }
        }

        private void frmBrarobexMain_Resize(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Wired to all three platform check boxes. Visibility is recomputed from all three each
        /// time, so the order of toggles does not matter.
        /// </summary>
        private void cbxFC_CheckedChanged(object sender, EventArgs e)
        {
            myGameList1.Visible = false;
            myGameList2.Visible = false;
            myGameList3.Visible = false;
            if (cbxFC.Checked)
            {
                myGameList1.Visible = true;
            }
            if (cbxSG.Checked)
            {
                myGameList2.Visible = true;
            }
            if (cbxMD.Checked)
            {
                myGameList3.Visible = true;
            }
        }

        private void txtSearchGame_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Double-clicking selects the whole text so typing replaces it.
            txtSearchGame.SelectAll();
        }

        private void cbxMd_CheckedChanged(object sender, EventArgs e)
        {

        }



    }
}
