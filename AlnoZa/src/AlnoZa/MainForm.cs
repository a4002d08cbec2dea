/*
 * Shows a hall tree grouped by game, each hall labelled with its live occupancy, and opens a tab
 * page per joined hall. Every server reply reaches OnBuildText through the shared SocketHelper
 * event, which copies data into hallList or hallCountTable and marshals tree or tab updates onto
 * the form's thread with Invoke. loadData starts a reply chain: it sends 539, the 540 reply
 * triggers a 535 request, and the 536 reply rebuilds the tree. Leaving a hall is two-step:
 * RequestCloseHall sends 511, and only the 552 reply removes the tab. Closing the window with hall
 * tabs open is deferred to a background thread that keeps requesting leaves until just the main
 * tab is left.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using AlnoZa.Properties;
using CommTool;

namespace AlnoZa
{
    /// <summary>
    /// Tab index 0 is the fixed main page holding the tree and browser; every higher index is cast
    /// to HallTabPage, so the close menu, closeAllRoom and the close wait all skip index 0 and
    /// count only the tabs beyond it.
    /// </summary>
    public class MainForm : Form
    {
        public static FrmSGRoom sgRoom = null;
        public static FrmFCRoom fcRoom = null;
        public static FrmMDRoom mdRoom = null;
        private IContainer components = null;
        /// <summary>
        /// Limits the open-room delegate call in closeAllRoom to one per close attempt; FormClosing
        /// sets it back to false on each attempt.
        /// </summary>
        private bool reClose=false;
        /// <summary>
        /// Index of the tab last right-clicked, written by tabControlHallList_MouseDown and read by
        /// CloseMenuItem_Click; the hit test starts at 1, so it never points at the main tab.
        /// </summary>
        private int number = 0;
        private FrmWait frmWait = null;
        /// <summary>
        /// Non-null while a WaitClose thread is pending, which stops FormClosing from starting a
        /// second one.
        /// </summary>
        private Thread _closeThread = null;
        private Thread _updateThread = null;

        private TreeView tvHallList;
        private TabControl tabControlHall;
        private TabPage tabMain;
        private ContextMenuStrip contextMenuStripCloseHall;
        private ToolStripMenuItem CloseMenuItem;
        private Splitter splitter1;
        private Button button1;
        /// <summary>
        /// Ticks every 30000 ms once FireTimer enables it after a 544 reply; both close paths
        /// disable it again.
        /// </summary>
        private System.Windows.Forms.Timer tmrUpdateHall;
        private ContextMenuStrip cmsHallinfo;
        private ToolStripMenuItem 移除ToolStripMenuItem;
        private ImageList imageList1;
        private WebBrowser webBrowser1;

        public MainForm()
        {
            InitializeComponent();
            // The singleton's event holds a delegate to this form until one of WaitClose,
            // FormClosing or ClosedBuild removes it.
            Communication.Client.SocketHelper.Instance().BuildText += OnBuildText;
            EntitySet.Client.UserSettings.Instance.GameStatu = EntitySet.Common.EnumGameStatu.InMainGameHall;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Docks the tree left, a 3-pixel splitter beside it and the browser filling the rest, all
        /// inside tabMain; button1 starts hidden.
        /// </summary>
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
            this.button1 = new System.Windows.Forms.Button();
            this.tmrUpdateHall = new System.Windows.Forms.Timer(this.components);
            this.cmsHallinfo.SuspendLayout();
            this.tabControlHall.SuspendLayout();
            this.tabMain.SuspendLayout();
            this.contextMenuStripCloseHall.SuspendLayout();
            this.SuspendLayout();
            // 
            // tvHallList
            // 
            this.tvHallList.BackColor = System.Drawing.Color.White;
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
            this.webBrowser1.Url = new System.Uri("http://portal.example/IndexC.htm", System.UriKind.Absolute);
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
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MinimizeBox = false;
            this.Name = "MainForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Click += new System.EventHandler(this.MainForm_Click);
            this.cmsHallinfo.ResumeLayout(false);
            this.tabControlHall.ResumeLayout(false);
            this.tabMain.ResumeLayout(false);
            this.contextMenuStripCloseHall.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private void tmrUpdateHall_Tick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Passed as the GameSeries argument of every hall list request, from the 540 reply and
        /// from the favourite removal.
        /// </summary>
        public string gameName;

        public string gameType;

        public int gameid;

        /// <summary>
        /// Filled only by a 536 reply; the tree nodes' Tag values are these same objects, so count
        /// changes made through the tree also show up here.
        /// </summary>
        private List<EntitySet.Common.HallInfo> hallList;

        /// <summary>
        /// Replaced whole by 538 and 544 replies and locked while DisplayHallCountList searches it.
        /// </summary>
        private List<EntitySet.Common.HallCountInfo> hallCountTable;

        private List<EntitySet.Common.GameScoreInfo> gameScoreTable;

        /// <summary>
        /// Stores the game parameters and clears the tree right away; the tree is filled again only
        /// when the reply chain reaches 536.
        /// </summary>
        public void loadData(string gamename,int gameid,string gametype)
{
            gameName = gamename;
            this.gameid = gameid;
            gameType = gametype;

            try
            {
                tvHallList.Nodes.Clear();
                RequestGameScoreList();
                this.Cursor = Cursors.Default;
            }
            catch (Exception exception)
            {
                // Like every handler in this form, a failure is reported as a message box holding
                // the stack trace followed by the message.
                MessageBox.Show(exception.StackTrace + exception.Message);
            }
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
        }

        private void RequestGameScoreList()
        {
            try
            {
                // A bare CommonProtocol carrying only code 539; the matching 540 reply is handled
                // in OnBuildText.
                var requestGameScore = new Protocol.Base.CommonProtocol
                {
                    Protocol = "539"
                };
                Communication.Client.SocketHelper.Instance().Send(requestGameScore);
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.StackTrace + exception.Message);
            }
        }

        private void RequestHallList(int userid,string GameSeries)
        {
            try
            {
                // GameName is sent empty, and the series value selects the halls; the 536 reply
                // rebuilds the tree.
                var requestHallList = new Protocol.Common.RequestHallList
                {
                    UserID=userid,
                    Protocol = "535",
                    GameName = "",
                    GameSeries = GameSeries
                };
                Communication.Client.SocketHelper.Instance().Send(requestHallList);
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.StackTrace + exception.Message);
            }
        }

        private void RequestHallListFirstTime()
        {
        }

        /// <summary>
        /// The event's sender is the protocol object itself, not a socket. It is cast to the
        /// concrete reply type chosen by its code, so a mismatched object throws
        /// InvalidCastException and ends up in the catch below. Each UI change goes through Invoke,
        /// which blocks the raising thread until the form's thread has run it.
        /// </summary>
        public void OnBuildText(object sender, EventArgs e)
        {
            try
            {
                var p = (Protocol.Base.CommonProtocol)sender;
                if (p == null) return;
                Action action = null;
                switch (p.Protocol)
                {
                    // 510 and 512 take one person off the hall named in the reply, and 514 adds
                    // one.
                    case "510":
                        var responseDisconnect = (Protocol.Common.ResponseDisconnect)p;
                        Invoke(new Action<int, int>(DisplayTreeview), responseDisconnect.HallId, -1);
                        break;
                    case "512":
                        var responseLeaveHall = (Protocol.Common.ResponseLeaveHall)p;
                        Invoke(new Action<int, int>(DisplayTreeview), responseLeaveHall.HallId, -1);
                        break;
                    case "514":
                        var responseJoinHall = (Protocol.Common.ResponseJoinHall)p;
                        Invoke(new Action<int, int>(DisplayTreeview), responseJoinHall.HallId, 1);
                        break;

                    case "536":
                        var responseHallList = (Protocol.Common.ResponseHallList)p;
                        hallList = responseHallList.HallList;
                        action = () => DisplayHallAndGameList();
                        Invoke(action);
                        break;
                    case "538":
                        var responseHallCount = (Protocol.Common.ResponseHallCount)p;
                        hallCountTable = responseHallCount.HallCount;
                        action = () => DisplayHallCountList();
                        // Invoke throws while the window handle does not exist, so this spins
                        // until it has been created.
                        while (!this.IsHandleCreated) { }
                        Invoke(action);
                        break;
                    case "540":
                        var gameScore = (Protocol.Common.ResponseGameScoreByUser)p;
                        gameScoreTable = gameScore.GameScoreList;
                        while (!this.IsHandleCreated) { }
                        // Turns the score reply into the hall list request, the middle step of the
                        // 539, 540, 535, 536 chain begun by loadData.
                        action = () => RequestHallList(EntitySet.Client.UserSettings.Instance.UserId, gameName);
                        Invoke(action);
                        break;
                    case "544":
                        var hallCount = (Protocol.Common.ResponseHallCount)p;
                        hallCountTable = hallCount.HallCount;
                        action = () => DisplayHallCountList();
                        Invoke(action);
                        // Same count refresh as 538, then starts the 30-second timer.
                        action = () => FireTimer();
                        Invoke(action);
                        break;
                    case "550":
                        var leaveHallresponse = (Protocol.Common.ResponseLeaveHallFail)p;
                        var hallInfo = hallList.FindLast(x => x.HallId == leaveHallresponse.HallId);
                        break;
                    case "552":
                        var responseLeaveHallresponse = (Protocol.Common.ResponseLeaveHallSuccessfully)p;
                        // The seating hall id is reset to 0 only if it matches the hall just left.
                        if (EntitySet.Client.UserSettings.Instance.SeatingHallId == responseLeaveHallresponse.HallId)
                        {
                            EntitySet.Client.UserSettings.Instance.SeatingHallId = 0;
                        }
                        Invoke(new System.Action<int>(RemoveHallTab), responseLeaveHallresponse.HallId);
                        break;
                }

            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.StackTrace + exception.Message);
            }
        }

        /// <summary>
        /// Walks every leaf, adds value to the CurrentPeopleCount of each hall whose id matches,
        /// and rewrites the text of every leaf, not just the matching one. Example: hall 7 at 3/10
        /// with value -1 gets the label "Name(2/10)". The count is not clamped, so it can go below
        /// 0 or above the maximum.
        /// </summary>
        private void DisplayTreeview(int hallId, int value)
        {
            try
            {
                EntitySet.Common.HallInfo curItemHallInfo;
                foreach (TreeNode root in tvHallList.Nodes)
                {
                    foreach (TreeNode leaf in root.Nodes)
                    {
                        curItemHallInfo = ((EntitySet.Common.HallInfo)(leaf.Tag));
                        if (curItemHallInfo.HallId == hallId)
                        {
                            curItemHallInfo.CurrentPeopleCount += value;
                        }
                        leaf.Text = curItemHallInfo.HallName + "(" + curItemHallInfo.CurrentPeopleCount.ToString() + "/" + curItemHallInfo.MaxPeopleCount.ToString() + ")";
                    }
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.StackTrace + exception.Message);
            }
        }

        private void DisplayHallCountList()
        {
            try
            {
                foreach (TreeNode root in tvHallList.Nodes)
                {
                    foreach (TreeNode leaf in root.Nodes)
                    {
                        var hallInfo = ((EntitySet.Common.HallInfo)(leaf.Tag));
                        // Zeroing first means a hall missing from the table shows 0. If the lookup
                        // below throws, for example because hallCountTable is still null, the
                        // count stays 0 but the label keeps its old text.
                        hallInfo.CurrentPeopleCount = 0;
                        try
                        {
                            lock (hallCountTable)
                            {
                                // FindLast picks the latest entry for a hall: two entries for hall
                                // 4 with counts 5 then 6 give 6.
                                var hallCount = hallCountTable.FindLast(x => x.HallId == hallInfo.HallId);
                                hallInfo.CurrentPeopleCount = hallCount == null ? 0 : hallCount.CurrentCount;
                            }
                            leaf.Text = hallInfo.HallName + "(" + hallInfo.CurrentPeopleCount.ToString() + "/" + hallInfo.MaxPeopleCount.ToString() + ")";
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.StackTrace + exception.Message);
            }

        }

        /// <summary>
        /// Rebuilds the tree from hallList, starting a new game root whenever a hall's GameId
        /// differs from the root of the previous hall. Halls must arrive grouped by game: the order
        /// games 1, 2, 1 yields three roots, with game 1 appearing twice.
        /// </summary>
        private void DisplayHallAndGameList()
        {
            try
            {
                Show();
                tvHallList.Nodes.Clear();
                TreeNode lastHallNode = null;
                foreach (var hall in hallList)
                {
                    // The root's Tag holds the GameId boxed as an int, which is why it is cast
                    // back with (int).
                    if (lastHallNode == null || hall.GameId != (int)lastHallNode.Parent.Tag) //显示游戏名和房间信息
                    {
                        var gameNode = new TreeNode
                        {
                            Tag = hall.GameId,
                            Text = hall.GameName
                        };
                        tvHallList.Nodes.Add(gameNode);
                        var hallNode = new TreeNode();
                        hallNode.Tag = hall;
                        hallNode.Text = hall.HallName + "(" + hall.CurrentPeopleCount.ToString() + "/" + hall.MaxPeopleCount.ToString() + ")";
                        lastHallNode = hallNode;
                        gameNode.Nodes.Add(lastHallNode);

                    }
                    else   //显示房间信息
                    {
                        var hallNode = new TreeNode();
                        hallNode.Tag = hall;
                        hallNode.Text = hall.HallName + "(" + hall.CurrentPeopleCount.ToString() + "/" + hall.MaxPeopleCount.ToString() + ")";
                        // lastHallNode is only moved in the branch above, but any leaf in the
                        // current group has the same Parent, so the new hall lands in the right
                        // group.
                        lastHallNode.Parent.Nodes.Add(hallNode);
                    }
                }
                tvHallList.ExpandAll();
                RequestHallListFirstTime();
            }
            catch (Exception exception)
            {
                MessageBox.Show( exception.StackTrace + exception.Message);
            }
        }

        private void FireTimer()
        {
            tmrUpdateHall.Enabled = true;
        }

        private void Login()
        {
            try
            {
                // The settings file path is set before Instance is read, so the singleton uses the
                // file named in application settings.
                EntitySet.Client.UserSettings.FilePath = Settings.Default.SettingsFileName;
                if (EntitySet.Client.UserSettings.Instance == null)
                {
                    EntitySet.Client.UserSettings.Delete();
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show( exception.StackTrace + exception.Message);
            }



        }

        private void ShowLoginForm()
        {
            try
            {
                var loginForm = new LoginForm();
                loginForm.Visible = false;
                // Blocks until the login dialog returns, then closes it.
                loginForm.ShowDialog();
                loginForm.Close();
            }
            catch (Exception exception)
            {
                MessageBox.Show( exception.StackTrace + exception.Message);
            }

        }

        /// <summary>
        /// Removes the tab of a left hall, drops the user's entry for it, lowers its tree count by
        /// one and finally detaches the tab's events. It returns silently if hallList is null, the
        /// id is unknown or no tab has a matching title.
        /// </summary>
        private void RemoveHallTab(int hallId)
        {
                if (hallList == null)
                {
                    return;
                }
                // Locks the same object as RequestCloseHall, so removing a tab and sending a leave
                // request cannot overlap.
                lock (this)
                {
                    try
                    {
                        string GameNameAndHallName = "";
                        lock (hallList)
                        {
                            var hallInfo = hallList.FindLast(x => x.HallId == hallId);
                            if (hallInfo == null) return;
                            // Tab titles must be exactly "GameName[HallName]": game "X" with hall
                            // "Y" gives "X[Y]", the same form the double-click handler compares
                            // against.
                            GameNameAndHallName = hallInfo.GameName + "[" + hallInfo.HallName + "]";
                        }
                        HallTabPage hallTabPage = null;
                        for (int i = 0; i < tabControlHall.TabCount; i++)
                        {
                            if (tabControlHall.TabPages[i].Text == GameNameAndHallName)
                            {
                                hallTabPage = (HallTabPage)(tabControlHall.TabPages[i]);
                                break;
                            }
                        }
                        if (hallTabPage == null)
                        {
                            return;
                        }
                        tabControlHall.Controls.Remove(hallTabPage);

                        // Only the last entry with this hall id is removed, so any duplicates stay
                        // in the list.
                        if (EntitySet.Client.UserSettings.Instance.UserHallList.Exists(x => x.HallId == hallTabPage.HallInfo.HallId))
                        {
                            var userHallInfo = EntitySet.Client.UserSettings.Instance.UserHallList.FindLast(x => x.HallId == hallTabPage.HallInfo.HallId);
                            EntitySet.Client.UserSettings.Instance.UserHallList.Remove(userHallInfo);
                        }

                        foreach (TreeNode root in tvHallList.Nodes)
                        {
                            foreach (TreeNode leaf in root.Nodes)
                            {
                                var hall = ((EntitySet.Common.HallInfo)(leaf.Tag));
                                if (hall.HallId == hallTabPage.HallInfo.HallId)
                                {
                                    hall.CurrentPeopleCount -= 1;
                                }
                                leaf.Text = hall.HallName + "(" + hall.CurrentPeopleCount.ToString() + "/" + hall.MaxPeopleCount.ToString() + ")";
                            }
                        }

                        // Runs after the tab is already out of the control, as the last step.
                        hallTabPage.RemoveEvent();
                    }
                    catch (Exception exception)
                    {
                        MessageBox.Show( exception.StackTrace + exception.Message);
                    }
                }
        }

        /// <summary>
        /// Only asks to leave. The tab stays open until a 552 reply reaches RemoveHallTab.
        /// </summary>
        private void RequestCloseHall(int hallid, int gameid)
        {
            try
            {
                lock (this)
                {
                    var requestLeaveHall = new Protocol.Common.RequestLeaveHall
                       {
                           Protocol = "511",
                           HallId = hallid,
                           GameId = gameid
                       };
                    Communication.Client.SocketHelper.Instance().Send(requestLeaveHall);
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show( exception.StackTrace + exception.Message);
            }

        }

        #region --------菜单事件处理--------

        private void CloseMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Uses the index saved by the last right-click; while any of the tab's three room
                // fields is set, tp.ToString is invoked through actionFocus and no leave request
                // is sent.
                HallTabPage tp = (HallTabPage)(tabControlHall.TabPages[number]);
                if (tp.sgRoom != null||tp.fcRoom!=null||tp.mdRoom!=null)
                {
                    actionFocus f = new actionFocus(tp.ToString);
                    Invoke(f);
                    return;
                }
                RequestCloseHall(tp.HallInfo.HallId, tp.HallInfo.GameId);
            }
            catch (Exception exception)
            {
                MessageBox.Show( exception.StackTrace + exception.Message);
            }
        }
        /// <summary>
        /// A parameterless delegate returning string, which matches the signature of ToString.
        /// </summary>
        delegate string actionFocus();
        /// <summary>
        /// On a right-click over a hall tab, saves its index and shows the close menu. Example:
        /// form at (100,50), tab control at (0,0), click at (40,10) shows the menu at (150,90).
        /// </summary>
        private void tabControlHallList_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {

                if (e.Button == MouseButtons.Right)
                {
                    var point = new Point(e.X, e.Y);
                    var tabRect = new Rectangle();
                    for (int i = 1; i < tabControlHall.TabCount; i++)
                    {
                        tabRect = tabControlHall.GetTabRect(i);
                        if (tabRect.Contains(point))
                        {
                            number = i;
                            contextMenuStripCloseHall.Show(Left + tabControlHall.Left + e.X + 10, Top + tabControlHall.Top + e.Y + 30);
                            break;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show( exception.StackTrace + exception.Message);
            }
        }

        /// <summary>
        /// Splits the names and sizes on commas and pairs them by index. Each file must exist under
        /// config\games\&lt;catalog&gt; in the startup folder and have exactly the listed byte
        /// length. The first mismatch gives false. A non-numeric size throws FormatException, and
        /// fewer sizes than names throws IndexOutOfRangeException.
        /// </summary>
        private bool CheckRoms(string roms, string sizes, string GameCatelog)
        {
            bool ok = true;
            string[] FileName = roms.Split(',');
            string[] gameSize = sizes.Split(',');
            string gamepath =Application.StartupPath + "\\config\\games\\";
            string filePath = "";
            for (int i = 0; i < FileName.Length; i++)
            {
                filePath =  Path.Combine(gamepath, GameCatelog);
                filePath = Path.Combine(filePath, FileName[i]);
                FileInfo fi = new FileInfo(filePath);
                
                //长度不想等时。。。也算没有
                if (!File.Exists(filePath) || fi.Length != Convert.ToInt32(gameSize[i]))
                {
                    ok = false;
                    break;
                }
            }
            return ok;
        }

        /// <summary>
        /// Removes inner double quotes, wraps the value in quotes and adds a trailing space so
        /// arguments can be joined directly; null becomes an empty quoted argument. Example: ab"c
        /// becomes "abc" followed by a space.
        /// </summary>
        private static string QuoteArgument(string value)
        {
            return "\"" + (value ?? "").Replace("\"", "") + "\" ";
        }

        /// <summary>
        /// Returns false when the ROMs are already in place. Otherwise it records the game id in
        /// settings and starts DownloadGame.bat with five quoted arguments: an http base address
        /// built from the server IP and catalog, the ROM name, its size, the target folder and this
        /// window's handle in decimal. It returns true once the process has started.
        /// </summary>
        private bool TryDownLoadGame(object sender)
        {
            EntitySet.Common.HallInfo hallInfo = (EntitySet.Common.HallInfo)sender;

            string ip = EntitySet.Client.UserSettings.Instance.SeverIP;
            string path = Application.StartupPath + "\\config\\games\\" + hallInfo.GameCatelog;
            if (!CheckRoms(hallInfo.GameRomName.Trim(), hallInfo.RomSize.ToString(), hallInfo.GameCatelog.ToString()))
            {
                string FileName = Application.StartupPath + "\\DownloadGame.bat";
                EntitySet.Client.UserSettings.Instance.GameID = hallInfo.GameId;
                String web = QuoteArgument("http://" + ip + "/nes/roms/" + hallInfo.GameCatelog.Trim() + "/");
                web = web + QuoteArgument(hallInfo.GameRomName.Trim());
                web = web + QuoteArgument(hallInfo.RomSize.ToString());
                web = web + QuoteArgument(path.Trim());
                web = web + QuoteArgument(this.Handle.ToString());
                ProcessStartInfo startInfo = new ProcessStartInfo(FileName);
                startInfo.Arguments = web;

                Process.Start(startInfo);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Each call makes a new topmost wait dialog owned by this form, and Refresh paints it
        /// immediately. Errors are ignored.
        /// </summary>
        public void ShowUpdating(object lv)
        {
            try
            {
                frmWait = new FrmWait();
                frmWait.TopMost = true;
                frmWait.BringToFront();
                frmWait.Show(this);
                frmWait.Refresh();
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Closes the dialog from the latest ShowUpdating call; errors, including frmWait still
        /// being null, are swallowed, so repeated calls are harmless.
        /// </summary>
        public void CloseUpdate()
        {
            try
            {
                frmWait.Close();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Only hall leaves (level 1) react. If the hall is not full, the handler reuses a tab
        /// titled "Game[Hall]" or creates one, raising the local count and adding a user hall entry
        /// with score 0. The download check runs even for a full hall. A null SelectedNode throws,
        /// and the error appears as a message box. The finally block always closes the wait dialog
        /// and resets the cursor.
        /// </summary>
        private void tvHallList_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                ShowUpdating(null);
                if (tvHallList.SelectedNode.Level == 1)
                {
                    EntitySet.Common.HallInfo hallInfo = (EntitySet.Common.HallInfo)tvHallList.SelectedNode.Tag;
                    if (hallInfo.CurrentPeopleCount < hallInfo.MaxPeopleCount)  //人数没有满
                    {
                        HallTabPage hallTabPage = null;
                        var ctlArray = new List<object>();
                        foreach (Control c in tabControlHall.Controls)
                        {
                            // The node text carries a "(current/max)" suffix, which GetHallName
                            // cuts off before comparing.
                            if (c.Text == hallInfo.GameName + "[" + GetHallName(tvHallList.SelectedNode.Text) + "]")
                            {
                                ctlArray.Add(c);
                            }
                        }
                        if (ctlArray.Count == 0)
                        {
                            hallInfo.CurrentPeopleCount += 1;
                            tvHallList.SelectedNode.Text = hallInfo.HallName + "(" + hallInfo.CurrentPeopleCount.ToString() + "/" + hallInfo.MaxPeopleCount.ToString() + ")";
                            EntitySet.Client.UserSettings.Instance.UserHallList.Add(new EntitySet.Common.UserHallInfo
                            {
                                UserId = EntitySet.Client.UserSettings.Instance.UserId,
                                HallId = hallInfo.HallId,
                                Score = 0
                            });
                            hallTabPage = new HallTabPage(hallInfo);
                            tabControlHall.Controls.Add(hallTabPage);
                        }
                        else
                        {
                            hallTabPage = (HallTabPage)ctlArray[0];
                        }
                        tabControlHall.SelectedTab = hallTabPage;
                    }
                                 
                    // Dropping TopMost lets any window started by the download appear above this
                    // form.
                    if (TopMost) TopMost=false;
                    
                    CloseUpdate();
                    TryDownLoadGame(hallInfo);
                }

            }
            catch (Exception exception)
            {
                MessageBox.Show( exception.StackTrace + exception.Message);
            }
            finally
            {
                CloseUpdate();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Returns the text before the first '(': "Room A(3/10)" gives "Room A". A name holding its
        /// own '(' is cut early, and text with no '(' makes Substring throw.
        /// </summary>
        private string GetHallName(string fullHallName)
        {
            int index = fullHallName.IndexOf('(');
            return fullHallName.Substring(0, index);
        }

       

        /// <summary>
        /// Kills every process whose name matches a list entry, ignoring case, and reports whether
        /// any matched. ProcessName has no ".exe" extension, so the entries must not have one
        /// either. An exception, such as a refused Kill, ends the scan and returns whatever was
        /// found so far.
        /// </summary>
        private static bool closeProcess(string[] exeAry)
        {
            bool hasStart = false;
            try
            {
                Process[] processes = Process.GetProcesses();

                foreach (Process p in processes)
                {
                    foreach (string curExeName in exeAry)
                    {
                        if (p.ProcessName.ToUpper() == curExeName.ToUpper())
                        {
                            hasStart = true;
                            p.Kill();
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                System.Windows.Forms.MessageBox.Show( exception.StackTrace + exception.Message);
            }

            return hasStart;

            
        }

        public void closeAllRoom()
        {
            try
            {
                HallTabPage tp = null;
                string tabnames="";
                lock (tabControlHall)
                {
                    // Gathers tab Names, not titles, from the last tab down to index 1. The empty
                    // entry after the trailing comma matches no tab and is skipped.
                    for (int i = tabControlHall.TabPages.Count - 1; i >= 1; i--)
                    {
                        tabnames = tabnames + tabControlHall.TabPages[i].Name + ",";
                    }
                    string[] tabnameary = tabnames.Split(new Char[] { ',' });
                    foreach (string s in tabnameary)
                    {
                        if (!tabControlHall.TabPages.ContainsKey(s)) continue;
                        tp = (HallTabPage)(tabControlHall.TabPages[s]);
                        // The first tab with an open room stops the pass. Tabs listed before it
                        // have already had leave requests sent, and later tabs wait for the next
                        // pass.
                        if (tp.sgRoom != null||tp.fcRoom!=null||tp.mdRoom!=null)
                        {
                            if(!reClose)
                            {
                                actionFocus f = new actionFocus(tp.ToString);
                                Invoke(f);
                                reClose = true;
                            }
                            return;
                        }
                        RequestCloseHall(tp.HallInfo.HallId, tp.HallInfo.GameId);
                    }
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show( exception.StackTrace + exception.Message);
            }

        }

        /// <summary>
        /// Runs on the background thread started by FormClosing. It repeats closeAllRoom every 10
        /// ms, resending leave requests, until 552 replies have removed every hall tab; while one
        /// remains the form stays open. It then unhooks the socket event and invokes Close on the
        /// form's thread, where FormClosing now sees only the main tab and lets the close go
        /// through.
        /// </summary>
        public void WaitClose(object lv)
        {
            try
            {
                closeAllRoom();
                while (tabControlHall.TabPages.Count > 1)
                {
                    Thread.Sleep(10);
                    closeAllRoom();
                }

                Action action;
                tmrUpdateHall.Enabled = false;
                Communication.Client.SocketHelper.Instance().BuildText -= OnBuildText;
                
                action = new Action(Close);
                // Cleared before Close is invoked, so any later close attempt can start a fresh
                // thread.
                _closeThread = null;
                while (!this.IsHandleCreated) { }
                this.Invoke(action);
                _closeThread = null;
            }
            catch (Exception exception)
            {
                MessageBox.Show( exception.StackTrace + exception.Message);
            }

        }

        /// <summary>
        /// With hall tabs open, the close is cancelled and left to WaitClose. Repeated attempts
        /// while that thread runs only reset reClose, so the open-room delegate can be invoked
        /// again.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (tabControlHall.TabPages.Count > 1)
                {
                    reClose = false;
                    e.Cancel = true;
                    if (_closeThread == null)
                    {
                        _closeThread = new Thread(new ParameterizedThreadStart(WaitClose));
                        _closeThread.IsBackground = true;
                        _closeThread.Start("");
                    }
                }
                else
                {
                    tmrUpdateHall.Enabled = false;
                    Communication.Client.SocketHelper.Instance().BuildText -= OnBuildText;
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show( exception.StackTrace + exception.Message);
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Lets outside code unhook the socket event; removing a handler that is no longer attached
        /// has no effect.
        /// </summary>
        public void ClosedBuild()
        {
            try
            {
                Communication.Client.SocketHelper.Instance().BuildText -= OnBuildText;
            }
            catch (Exception exception)
            {
                MessageBox.Show( exception.StackTrace + exception.Message);
            }
        }
        #endregion

        /// <summary>
        /// Root nodes are ignored. For a hall leaf, sends 567 with CancelFavorite for the hall's
        /// game, with user and game ids as strings, then requests the hall list again so the 536
        /// reply rebuilds the tree. Called from the form's own thread, Invoke runs the request at
        /// once.
        /// </summary>
        private void 移除ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (tvHallList.SelectedNode.Level == 0) return;
            var hallInf=(EntitySet.Common.HallInfo)(tvHallList.SelectedNode.Tag);

            var p = new Protocol.Common.RequestXFavoriteGame
            {
                Protocol = "567",
                ActionType=Protocol.Common.ActionFavorite.CancelFavorite,
                UserID=EntitySet.Client.UserSettings.Instance.UserId.ToString(),
                GameID=hallInf.GameId.ToString()
            };
            Communication.Client.SocketHelper.Instance().Send(p);
            Action action =()=> RequestHallList(EntitySet.Client.UserSettings.Instance.UserId, gameName);
            Invoke(action);
        }

        private void tvHallList_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // A TreeView does not move the selection on a right-click by itself, so this makes the
            // context menu act on the clicked node.
            tvHallList.SelectedNode = e.Node;
        }

        private void MainForm_Click(object sender, EventArgs e)
        {
            // Clears TopMost before SendToBack so the form can actually go behind other windows.
            TopMost = false;
            this.SendToBack();
        }
    }
}
