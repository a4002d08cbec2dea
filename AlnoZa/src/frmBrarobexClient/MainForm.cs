/*
 * Runs the hall window for one game series: it shows halls grouped by game in a tree, opens a tab
 * per joined hall, and keeps head counts current from server messages. loadData starts a chain in
 * which each reply triggers the next request: score list, then hall list, then a first head count
 * that starts the refresh timer. Every reply arrives through OnBuildText, which is subscribed in
 * the constructor, stores the payload in a field, and runs the tree update on the form's thread
 * via Invoke. Leaving a hall only sends a request; the tab is removed when the server confirms.
 * Closing with hall tabs open is deferred to a background thread that empties the tabs first.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using EntitySet.Common;
using Communication.Client;
using Protocol.Base;
using Protocol.Common;
using System.Threading;
using CommTool;
using ControlSetControl;
using System.IO;
using Protocol.Chat;
using System.Diagnostics;
using EntitySet.Client;
using AlnoZa.Properties;
using CommTool.WebImage;
using AlnoZa;
using Action = System.Action;

namespace frmBrarobexClient
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Filled by the hall-list reply; each tree hall node's Tag holds one of these objects, so
        /// count changes made through the tree also change these entries.
        /// </summary>
        List<HallInfo> hallList = null;     
        /// <summary>
        /// Filled by the head-count replies; DisplayHallCountList reads it under a lock on the list
        /// itself.
        /// </summary>
        List<HallCountInfo> hallCountTable = null;
        public string gameName;
        public string gameType;
        public int gameid;
        /// <summary>
        /// Filled by the score reply; the double-click handler reads a game's score from it when a
        /// hall is joined.
        /// </summary>
        List<GameScoreInfo> gameScoreTable = null;   
        /// <summary>
        /// Makes closeAllRoom invoke the open-room tab's ToString only once per closing attempt;
        /// MainForm_FormClosing resets it to false.
        /// </summary>
        private bool reClose = false;
        /// <summary>
        /// Index of the tab last right-clicked, set by tabControlHallList_MouseDown and read by
        /// CloseMenuItem_Click.
        /// </summary>
        private int number = 0;
        /// <summary>
        /// Non-null while a WaitClose thread runs, so repeated closing attempts start only one.
        /// </summary>
        private Thread _closeThread = null;
        private Thread _updateThread = null;
        public MainForm()
        {
            InitializeComponent();
            // From here on every message raised by the shared SocketHelper reaches OnBuildText
            // until one of the close paths unsubscribes it.
            SocketHelper.Instance().BuildText += this.OnBuildText;
            UserSettings.Instance.GameStatu = EnumGameStatu.InHall;
        }

        /// <summary>
        /// Lets a string-returning method such as HallTabPage.ToString be run on the form's thread
        /// through Invoke.
        /// </summary>
        private delegate string actionFocus();

        #region 更新进度条
        public static FrmSGRoom sgRoom;
        public static FrmFCRoom fcRoom;
        private FrmWait frmWait = null;
        /// <summary>
        /// Blocks the calling thread in a modal FrmWait and brings this form to the front once the
        /// dialog ends; any exception is swallowed.
        /// </summary>
        public void ShowUpdating(Object lv)
        {
            try
            {
                frmWait = new FrmWait();
                frmWait.ShowDialog();
                this.BringToFront();
            }
            catch (System.Exception)
            { }
        }
        #endregion
        #region 大厅定时刷新
        /// <summary>
        /// Fires every 30000 ms once FireTimer has enabled it; the "538" reply to this request
        /// refreshes the tree counts.
        /// </summary>
        private void tmrUpdateHall_Tick(object sender, EventArgs e)
        {
            try
            {
                CommonProtocol protocol = new CommonProtocol();
                protocol.Protocol = "537";
                SocketHelper.Instance().Send(protocol);
            }
            catch (System.Exception ex)
            { MessageBox.Show(ex.StackTrace + ex.Message); }
        }
        #endregion
        #region 重新加载数据
        /// <summary>
        /// Entry point for a game series: it stores the series fields, resets the tree and toolbar,
        /// then sends the score request whose reply goes on to request the hall list.
        /// </summary>
        public void loadData(string gamename, int gameid,string gametype)
        {
            gameName = gamename;
            this.gameid = gameid;
            gameType = gametype;
            try
            {
                this.tvHallList.Nodes.Clear();
                this.Text = "大厅:" + gameName;
                this.toolStripUserName.Text = UserSettings.Instance.UserName;
                // The avatar address is the shared image path plus the user's image index plus
                // ".gif", so an index of 3 gives ".../3.gif".
                string playerImage = frmBrarobexMain.playerImagePath + UserSettings.Instance.ImageIndex + ".gif";
                System.IO.Stream stream = WebImage.getUrlImageStream(playerImage);
                if (stream != null)
                {
                    // The image reads its stream for as long as it lives, so the stream stays open.
                    Image myImage = Image.FromStream(stream);
                    this.toolStripImage.Image = myImage;
                }
                // The reply, protocol "540", is handled in OnBuildText and goes on to call
                // RequestHallList, so the tree is rebuilt only after scores are known.
                this.RequestGameScoreList();
                this.Cursor = Cursors.Default;


            }
            catch (System.Exception ex)
            { MessageBox.Show(ex.StackTrace + ex.Message); }
        }
        #endregion
        private void MainForm_Load(object sender, EventArgs e)
        {

        }
        #region 发送请求
        private void RequestGameScoreList()
        {
            try
            {
                CommonProtocol protocol = new CommonProtocol();
                protocol.Protocol = "539";
                SocketHelper.Instance().Send(protocol);
            }
            catch (System.Exception ex)
            { MessageBox.Show(ex.StackTrace + ex.Message); }
        }
        /// <summary>
        /// GameSeries receives this.gameName from both callers, while GameName is sent empty; the
        /// reply "536" replaces hallList and rebuilds the tree.
        /// </summary>
        private void RequestHallList(int userid,string GameSeries)
        {
            try
            {
                RequestHallList protocol = new RequestHallList();
                protocol.UserID = userid;
                protocol.Protocol = "535";
                protocol.GameName = "";
                protocol.GameSeries =GameSeries;
                SocketHelper.Instance().Send(protocol);
            }
            catch (System.Exception ex)
            { MessageBox.Show(ex.StackTrace + ex.Message); }
        }

        /// <summary>
        /// Sent at the end of every tree rebuild; its reply "544" fills in the counts and starts
        /// the refresh timer.
        /// </summary>
        private void RequestHallListFirstTime()
        {
            try
            {
                CommonProtocol protocol = new CommonProtocol();
                protocol.Protocol = "543";
                SocketHelper.Instance().Send(protocol);
            }
            catch (System.Exception ex)
            { MessageBox.Show(ex.StackTrace + ex.Message); }
        }

        #endregion

        #region 消息处理
        /// <summary>
        /// Every socket message passes through here; sender is the message itself, cast first to
        /// CommonProtocol and then, per protocol code, to its concrete response type.
        /// </summary>
        public void OnBuildText(object sender, EventArgs e)
        {
            try
            {
                CommonProtocol pro = (CommonProtocol)sender;
                // Messages that are not for this form fall through the switch without effect.
                if (pro == null)
                    return;
                Action action = null;
                switch (pro.Protocol)
                {
                    //掉线
                    case "510":
                        {
                            ResponseDisconnect rd = (ResponseDisconnect)sender;
                            // A disconnect and a leave both take one person from the named hall,
                            // and a join adds one; DisplayTreeview does the arithmetic.
                            System.Action<int, int> act = new System.Action<int, int>(this.DisplayTreeview);
                            this.Invoke(act, rd.HallId, -1);
                            break;
                        }
                    case "512":
                        {
                            ResponseLeaveHall rlh = (ResponseLeaveHall)sender;
                            System.Action<int, int> act = new System.Action<int, int>(this.DisplayTreeview);
                            this.Invoke(act, rlh.HallId, -1);
                            break;
                        }
                    case "514":
                        {
                            ResponseJoinHall rjh = (ResponseJoinHall)sender;
                            System.Action<int, int> act = new System.Action<int, int>(this.DisplayTreeview);
                            this.Invoke(act, rjh.HallId, 1);
                            break;
                        }
                    //大厅列表
                    case "536":
                        {

                            ResponseHallList rhl = (ResponseHallList)sender;
                            hallList = rhl.HallList;
                            action = delegate()
                            {
                                DisplayHallAndGameList();
                            };

                            this.Invoke(action);
                            break;
                        }
                    //大厅人数
                    case "538":
                        {
                            ResponseHallCount rhc = (ResponseHallCount)sender;
                            hallCountTable = rhc.HallCount;
                            action = delegate()
                            {
                                DisplayHallCountList();
                            };
                            // Spins until the form's window handle exists, because Invoke needs
                            // one.
                            do { }
                            while (!this.IsHandleCreated);
                            this.Invoke(action);
                            break;
                        }
                    //获取所有游戏的得分
                    case "540":
                        {
                            ResponseGameScoreByUser rgsbu = (ResponseGameScoreByUser)sender;
                            gameScoreTable = rgsbu.GameScoreList;
                            // Same spin as for "538": the handle must exist before Invoke can run
                            // the hall-list request.
                            do { }
                            while (!this.IsHandleCreated);
                            action = delegate()
                            {
                                this.RequestHallList(UserSettings.Instance.UserId,this.gameName);
                            };
                            this.Invoke(action);
                            break;
                        }
                    // Shows the first counts, then starts the timer, so periodic "537" requests
                    // begin only after the tree has counts.
                    case "544":
                        {
                            ResponseHallCount rhcrst = (ResponseHallCount)sender;
                            hallCountTable = rhcrst.HallCount;
                            action = delegate()
                            {
                                DisplayHallCountList();
                            };
                            this.Invoke(action);

                            action = delegate()
                            {
                                this.FireTimer();
                            };
                            this.Invoke(action);
                            break;
                        }
                    case "550":
                        {
                            ResponseLeaveHallFail lhf = (ResponseLeaveHallFail)sender;
                            HallInfo hall = this.hallList.FindLast(x=>x.HallId == lhf.HallId);
                            break;
                        }
                    case "552":
                        {
                            ResponseLeaveHallSuccessfully lhs = (ResponseLeaveHallSuccessfully)sender;
                            // The user's seat record is cleared only when it points at the hall
                            // just left.
                            if (UserSettings.Instance.SeatingHallId == lhs.HallId)
                            {
                                UserSettings.Instance.SeatingHallId = 0;
                            }
                            // The tab is removed only here, on the server's confirmation, not when
                            // the close was requested.
                            Action<int> act = new Action<int>(this.RemoveHallTab);
                            this.Invoke(act, lhs.HallId);
                            break;
                        }
                }
            }
            catch (System.Exception ex)
            { MessageBox.Show(ex.StackTrace + ex.Message); }
        }
        /// <summary>
        /// 改变treeview某大厅人数
        /// </summary>
        /// <param name="hallId"></param>
        /// <param name="value"></param>
        private void DisplayTreeview(int hallId,int value)
        {
            try
            {
                foreach (TreeNode parent in this.tvHallList.Nodes)
                {
                    foreach (TreeNode child in parent.Nodes)
                    {
                        HallInfo hall = (HallInfo)child.Tag;
                        if (hall.HallId == hallId)
                        {
                            hall.CurrentPeopleCount += value;
                        }
                        child.Text = hall.HallName +
                            "(" + hall.CurrentPeopleCount + "/" + hall.MaxPeopleCount + ")";
                    }
                }
            }
            catch (System.Exception ex)
            { MessageBox.Show(ex.StackTrace + ex.Message); }
        }
        /// <summary>
        /// 显示大厅人数
        /// </summary>
        private void DisplayHallCountList()
        {
            try
            {
                // Walks game nodes, then their hall nodes, replacing each hall's count with the
                // server's figure.
                foreach (TreeNode parent in this.tvHallList.Nodes)
                {
                    foreach (TreeNode child in parent.Nodes)
                    {
                        HallInfo hallInfo = (HallInfo)child.Tag;
                        lock (hallCountTable)
                        {
                            // A hall missing from hallCountTable has nobody in it.
                            HallCountInfo hallCount = hallCountTable.FindLast(x=>x.HallId == hallInfo.HallId);
                            hallInfo.CurrentPeopleCount = hallCount == null ? 0 : hallCount.CurrentCount;
                        }
                        child.Text = hallInfo.HallName + "(" + hallInfo.CurrentPeopleCount + "/" + hallInfo.MaxPeopleCount + ")";
                    }
                }
            }
            catch (System.Exception ex)
            { MessageBox.Show(ex.StackTrace + ex.Message); }
        }
        /// <summary>
        /// 显示大厅列表
        /// </summary>
        private void DisplayHallAndGameList()
        {
            try
            {
                this.tvHallList.Nodes.Clear();
                TreeNode lastHallNode = null;
                foreach (HallInfo hi in hallList)
                {
                    // lastHallNode is the last hall node added, so its Parent.Tag holds the boxed GameId
                    // of the current group.
                    if (lastHallNode == null || hi.GameId != (int)lastHallNode.Parent.Tag)
                    {
                        TreeNode parent = new TreeNode()
                        {
                            Tag = hi.GameId,
                            Text = hi.GameName
                        };
                        this.tvHallList.Nodes.Add(parent);

                        TreeNode child = new TreeNode()
                        {
                            Tag = hi,
                            Text = hi.HallName + "(" + hi.CurrentPeopleCount + "/" + hi.MaxPeopleCount + ")"
                        };
                        parent.Nodes.Add(child);
                        lastHallNode = child;
                    }
                    else
                    {
                        TreeNode child = new TreeNode()
                        {
                            Tag = hi,
                            Text = hi.HallName + "(" + hi.CurrentPeopleCount + "/" + hi.MaxPeopleCount + ")"
                        };
                        // Adds to the game node of the previous hall, which by the check above has
                        // the same GameId.
                        lastHallNode.Parent.Nodes.Add(child);
                    }

                }
                this.tvHallList.ExpandAll();
                // Asked only after the tree exists, so the "544" reply has nodes to write counts
                // into.
                RequestHallListFirstTime();
            }
            catch (System.Exception ex)
            { MessageBox.Show(ex.StackTrace + ex.Message); }
        }
        /// <summary>
        /// 启动定时器
        /// </summary>
        private void FireTimer()
        {
            this.tmrUpdateHall.Enabled = true;
        }
        #endregion
        #region 登陆
        /// <summary>
        /// Points UserSettings at the configured file and deletes the saved settings when no
        /// instance could be loaded.
        /// </summary>
        private void Login()
        {
            try
            {
                UserSettings.FilePath = Settings.Default.SettingsFileName;

                if (UserSettings.Instance == null)
                {
                    UserSettings.Delete();
                }
            }
            catch (System.Exception ex)
            { MessageBox.Show(ex.StackTrace + ex.Message); }
        }


        /// <summary>
        /// 登录操作
        /// </summary>
        private void ShowLoginForm()
        {
            try
            {
                // The login form is shown modally, so this call returns only after it closes.
                LoginForm lf = new LoginForm();
                lf.Visible = false;
                lf.ShowDialog();
                lf.Close();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.StackTrace + ex.Message);
            }
        }
        #endregion
        #region 关闭大厅
        /// <summary>
        /// Runs on the form's thread after a leave is confirmed: it finds the tab by its
        /// "GameName[HallName]" text, removes it and the user's hall record, takes one from the
        /// tree count and detaches the tab's events.
        /// </summary>
        private void RemoveHallTab(int hallId)
        {
            try
            {
                lock (this)
                {
                    string tpText = "";
                    lock (hallList)
                    {
                        HallInfo hi = hallList.FindLast(x=>x.HallId == hallId);
                        // Returns without change when the hall is unknown or no tab carries its
                        // text.
                        if (hi == null)
                            return;
                        tpText = hi.GameName + "[" + hi.HallName + "]";
                    }
                    HallTabPage tp = null;
                    for (int i = 0; i < this.tabControlHall.TabCount; i++)
                    {
                        if (tabControlHall.TabPages[i].Text == tpText)
                        {
                            tp = (HallTabPage)tabControlHall.TabPages[i];
                            break;
                        }
                    }
                    if (tp == null)
                        return;
                    this.tabControlHall.Controls.Remove(tp);
                    // Exists is checked first so that Remove is handed a record that is present.
                    if (UserSettings.Instance.UserHallList.Exists(x=>x.HallId == tp.HallInfo.HallId))
                    {
                        UserHallInfo user = UserSettings.Instance.UserHallList.FindLast(x => x.HallId == tp.HallInfo.HallId);
                        UserSettings.Instance.UserHallList.Remove(user);
                    }
                    foreach (TreeNode tn in this.tvHallList.Nodes)
                    {
                        foreach (TreeNode child in tn.Nodes)
                        {
                            HallInfo hall = (HallInfo)child.Tag;
                            if (hall.HallId == tp.HallInfo.HallId)
                            {
                                hall.CurrentPeopleCount -= 1;
                            }
                            child.Text = hall.HallName + "(" + hall.CurrentPeopleCount + "/" + hall.MaxPeopleCount + ")";
                        }
                    }
                    tp.RemoveEvent();
                }
            }
            catch (System.Exception ex)
            { MessageBox.Show(ex.StackTrace + ex.Message); }
        }
        /// <summary>
        /// 关闭大厅
        /// </summary>
        /// <param name="hallid"></param>
        /// <param name="gameId"></param>
        private void RequestCloseHall(int hallid, int gameId)
        {
            
            try
            {
                lock(this)
                {
                    RequestLeaveHall protocol = new RequestLeaveHall();
                    protocol.Protocol = "511";
                    protocol.HallId = hallid;
                    protocol.GameId = gameId;

                    SocketHelper.Instance().Send(protocol);
                }
         
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.StackTrace + ex.Message);
            }
        }
        private void CloseMenuItem_Click(object sender, EventArgs e)
        {/*判断可以退出*/
            try
            {
         
                // The tab index comes from the last right-click; index 0, the main hall, is never
                // stored there.
                HallTabPage tp = (HallTabPage)tabControlHall.TabPages[number];

                // While any room window of the tab is open, the tab's ToString is run on the
                // form's thread and no leave is sent.
                if (tp.sgRoom != null || tp.fcRoom != null || tp.mdRoom != null)
                {
                    actionFocus act = new actionFocus(tp.ToString);
                    this.Invoke(act);
                    return;
                }
                RequestCloseHall(tp.HallInfo.HallId, tp.HallInfo.GameId);

            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.StackTrace + ex.Message);
            }
        }
        #endregion
        #region 大厅操作

        /// <summary>
        /// 右键菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabControlHallList_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Hit-tests from tab 1 upward, so only hall tabs get the close menu, shown near
                // the cursor in screen coordinates.
                if (e.Button == MouseButtons.Right)
                {
                    Point p = new Point(e.X, e.Y);
                    Rectangle r;
                    for (int i = 1; i < this.tabControlHall.TabCount; i++)
                    {
                        r = tabControlHall.GetTabRect(i);
                        if (r.Contains(p))
                        {
                            number = i;
                            this.contextMenuStripCloseHall.Show(this.Left + this.tabControlHall.Left + e.X + 10, this.Top + this.tabControlHall.Top + e.Y + 30);
                            break;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.StackTrace + ex.Message);
            }
        }

        /// <summary>
        /// Returns true only when every listed ROM exists under config\games\GameCatelog with the
        /// listed size; roms "a.nes,b.nes" with sizes "100,200" need a.nes of 100 bytes and b.nes
        /// of 200.
        /// </summary>
        private bool CheckRoms(string roms, string sizes, string GameCatelog)
        {
            bool isrom = true;
            // Each ROM is paired with the size at the same index, so sizes must have at least as
            // many entries as roms.
            string[] rom = roms.Split(',');
            string[] romsize = sizes.Split(',');
            string filepath = Application.StartupPath + "\\config\\games\\";
            string filename = "";
            for (int i = 0; i < rom.Length; i++)
            {
                filename = Path.Combine(filepath, GameCatelog);
                filename = Path.Combine(filename, rom[i]);
                FileInfo fi = new FileInfo(filename);
                if (!File.Exists(filename) || fi.Length != Convert.ToInt32(romsize[i]))
                {
                    isrom = false;
                    break;
                }
            }
            return isrom;
        }
        private static string StripQuotes(string value)
        {
            // Null becomes an empty string; otherwise only double quotes are removed.
            return value == null ? "" : value.Replace("\"", "");
        }
        private static readonly char[] BatchSpecialChars = { '"', '&', '|', '<', '>', '^', '%', '!' };
        /// <summary>
        /// True only for a non-null value holding none of BatchSpecialChars; null fails.
        /// </summary>
        private static bool IsBatchArgument(string value)
        {
            return value != null && value.IndexOfAny(BatchSpecialChars) < 0;
        }
        /// <summary>
        /// Starts DownloadGame.bat for the hall's ROMs and returns true; returns false without
        /// starting it when the ROMs are already present or the game folder or ROM name holds a
        /// rejected character.
        /// </summary>
        private bool TryDownLoadGame(object sender)
        {
            HallInfo hallInfo = (HallInfo)sender;
            string serverip = UserSettings.Instance.SeverIP;
            string destDir = Application.StartupPath + "\\config\\games\\" + hallInfo.GameCatelog;
            // RomSize is turned into a string, so the comma split in CheckRoms sees its text form.
            if (CheckRoms(hallInfo.GameRomName.Trim(), hallInfo.RomSize.ToString(), hallInfo.GameCatelog.ToString()))
            {
                return false;
            }
            string gameCatelog = hallInfo.GameCatelog.Trim();
            string gameRomName = hallInfo.GameRomName.Trim();
            if (!IsBatchArgument(gameCatelog) || !IsBatchArgument(gameRomName))
            {
                return false;
            }
            string exePath = Application.StartupPath + "\\DownloadGame.bat";
            UserSettings.Instance.GameID = hallInfo.GameId;
            string par = "\"http://" + StripQuotes(serverip) + "/nes/roms/" + StripQuotes(gameCatelog) + "/\" ";
            par = par + "\"" + StripQuotes(gameRomName) + "\" ";
            par = par + "\"" + StripQuotes(hallInfo.RomSize.ToString()) + "\" ";
            par = par + "\"" + StripQuotes(destDir.Trim()) + "\" ";
            par = par + "\"" + this.Handle + "\" ";
            ProcessStartInfo startInfo = new ProcessStartInfo(exePath);
            startInfo.Arguments = par;
            Process.Start(startInfo);
            return true;
        }
        /// <summary>
        /// Acts only on hall nodes (level 1); a hall with room gets a new tab or has its existing
        /// tab selected, and the ROM download check runs whether or not the hall was full.
        /// </summary>
        private void tvHallList_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                if (this.tvHallList.SelectedNode.Level == 1)
                {
                    HallInfo hallInfo = (HallInfo)this.tvHallList.SelectedNode.Tag;
                    if (hallInfo.CurrentPeopleCount < hallInfo.MaxPeopleCount)
                    {
                        HallTabPage tp = null;
                        List<Object> tps = new List<object>();
                        foreach (Control c in this.tabControlHall.Controls)
                        {
                            // Tabs are matched by the text "GameName[HallName]", with the hall
                            // name cut from the node label because the label also carries the
                            // counts.
                            if (c.Text == hallInfo.GameName + "[" + GetHallName(tvHallList.SelectedNode.Text) + "]")
                            {
                                tps.Add(c);
                            }
                        }

                        if (tps.Count == 0)
                        {
                            // The count is raised locally at once so the label reflects the join
                            // before the server's next count arrives.
                            hallInfo.CurrentPeopleCount += 1;

                            tvHallList.SelectedNode.Text = hallInfo.HallName + "(" + hallInfo.CurrentPeopleCount + "/" + hallInfo.MaxPeopleCount + ")";                            
                           

                            GameScoreInfo gsi = null;
                            lock (gameScoreTable)
                            {
                                gsi = gameScoreTable.FindLast(x=>x.GameId == hallInfo.GameId);
                            }
                            // A game with no score entry joins with a score of 0.
                            int score = gsi == null ? 0 : gsi.Score;
                            UserSettings.Instance.UserHallList.Add(new UserHallInfo()
                            {
                                UserId = UserSettings.Instance.UserId,
                                HallId = hallInfo.HallId,
                                Score = score
                            });
                            tp = new HallTabPage(hallInfo);
                            this.tabControlHall.Controls.Add(tp);

                        }
                        else//已经存在
                        {
                            tp = (HallTabPage)tps[0];
                        }
                        this.tabControlHall.SelectedTab = tp;
                    }
                    if (this.TopMost)
                    {
                        this.TopMost = false;
                    }
                        // Dropping TopMost first lets other windows be shown over this form.
                        this.TryDownLoadGame(hallInfo);                   
                }
            }
            catch (System.Exception ex)
            { MessageBox.Show(ex.StackTrace + ex.Message); }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Returns the label text before the first '(', so "Hall A(3/8)" gives "Hall A"; the text
        /// must contain '('.
        /// </summary>
        private string GetHallName(string fullHallName)
        {
            int linkIndex = fullHallName.IndexOf('(');
            return fullHallName.Substring(0, linkIndex);
        }

        /// <summary>
        /// Kills every process whose name equals any given name ignoring case and returns true if
        /// at least one matched; errors are shown and the result so far is returned.
        /// </summary>
        private static bool closeProcess(string[] exeAry)
        {
            bool killed = false;
            try
            {
                Process[] targetProcesses = Process.GetProcesses();
                foreach (Process currentProcess in targetProcesses)
                {
                    foreach (string exeName in exeAry)
                    {
                        if (currentProcess.ProcessName.ToUpper() == exeName.ToUpper())
                        {
                            killed = true;
                            currentProcess.Kill();
                        }
                    }
                }
            }
            catch (System.Exception ex)
            { MessageBox.Show(ex.StackTrace + ex.Message); }
            return killed;
        }

        #endregion
        /// <summary>
        /// 关闭所有房间
        /// </summary>
        public void closeAllRoom()
        {
            try
            {
                HallTabPage tp = null;
                string tabNames = "";
                lock (tabControlHall)
                {
                    for (int i = tabControlHall.TabPages.Count - 1; i >= 1; i--)
                    {

                        // Names are gathered first and looked up by key afterward, so the pass
                        // does not walk the tab collection while leave replies remove tabs.
                        tabNames = tabNames + tabControlHall.TabPages[i].Name + ",";
                    }
                    string[] names = tabNames.Split(',');
                    foreach (string name in names)
                    {
                        if (this.tabControlHall.TabPages.ContainsKey(name))
                        {
                            tp = (HallTabPage)this.tabControlHall.TabPages[name];
                            if (tp.sgRoom != null || tp.fcRoom != null || tp.mdRoom != null)
                            {
                                if (!reClose)
                                {
                                    actionFocus act = new actionFocus(tp.ToString);
                                    this.Invoke(act);
                                    reClose = true;
                                }
                                return;
                            }
                            else
                            {
                                RequestCloseHall(tp.HallInfo.HallId, tp.HallInfo.GameId);
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            { MessageBox.Show(ex.StackTrace + ex.Message); }
        }

        /// <summary>
        /// Thread body started by MainForm_FormClosing: it resends leave requests every 10 ms until
        /// only the main tab is left, then stops the timer, unsubscribes from the socket and closes
        /// the form on its own thread.
        /// </summary>
        public void WaitClose(Object lv)
        {
            try
            {


                    closeAllRoom();
                    while (tabControlHall.TabPages.Count > 1)
                    {
                        System.Threading.Thread.Sleep(10);
                        closeAllRoom();
                    }


                this.tmrUpdateHall.Enabled = false;
                SocketHelper.Instance().BuildText -= this.OnBuildText;
                Action action = this.Close;
                // Clearing the thread field lets a later closing attempt start a fresh WaitClose
                // thread.
                _closeThread = null;
                do { }
                while (!this.IsHandleCreated);
                // By now only the main tab remains, so this Close passes through
                // MainForm_FormClosing's else branch.
                this.Invoke(action);
                _closeThread = null;
            }
            catch (System.Exception ex)
            { MessageBox.Show(ex.StackTrace + ex.Message); }
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Tab 0 is the main hall, so more than one tab means halls are still joined;
                // closing is cancelled and handed to WaitClose.
                if (this.tabControlHall.TabPages.Count > 1)
                {
                    this.reClose = false;
                    e.Cancel = true;
                    {
                        if (_closeThread == null)
                        {
                            _closeThread = new System.Threading.Thread(new ParameterizedThreadStart(this.WaitClose));
                            _closeThread.IsBackground = true;//必须，否则关闭程序没法关闭进程
                            _closeThread.Start("");
                        }

                    }
                }
                else
                {
                    this.tmrUpdateHall.Enabled = false;
                    SocketHelper.Instance().BuildText -= this.OnBuildText;
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.StackTrace + ex.Message);
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Detaches OnBuildText from the socket so this form gets no more messages.
        /// </summary>
        public void ClosedBuild()
        {
            try
            {
                SocketHelper.Instance().BuildText -= this.OnBuildText;
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.StackTrace + ex.Message);
            }
        }

        /// <summary>
        /// On a hall node, sends a favorite-removal request for that hall's game and then
        /// re-requests the hall list so the tree is rebuilt from the reply; game nodes are ignored.
        /// </summary>
        private void 移除ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (tvHallList.SelectedNode.Level == 0)
                return;
            HallInfo h = (HallInfo)tvHallList.SelectedNode.Tag;
            RequestXFavoriteGame re = new RequestXFavoriteGame();
            re.Protocol = "567";
            re.ActionType = ActionFavorite.Remove_Favorite;
            re.UserID = UserSettings.Instance.UserId.ToString();
            re.GameID = h.GameId.ToString();
            SocketHelper.Instance().Send(re);
            Action action = delegate()
            {
                RequestHallList(UserSettings.Instance.UserId, this.gameName);
            };
            this.Invoke(action);
        }

        private void tvHallList_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Right-clicks also select the node, so the context menu acts on the node under the
            // cursor.
            this.tvHallList.SelectedNode = e.Node;
        }

        private void MainForm_Click(object sender, EventArgs e)
        {
            // A click on the form drops it from topmost and sends it behind other windows.
            this.TopMost = false;
            this.SendToBack();
        }
    }
}
