/*
 * Gives the three console room windows one shared layout: a 512×448 black game panel, a key panel,
 * and ready, key-page and record buttons. The window listens to SocketHelper for ready (528), game
 * start (532) and game over (546), and to the shared GameCommu instance frmBrarobexMain.gc for
 * emulator key lists. Subclasses supply the console's emulator start, window class, handle and key
 * panel type. On 532 for this desk, the emulator starts and its window is placed in the game
 * panel. Closing unsubscribes, clears the console in GameCommu, sends leave-desk (525) and calls
 * the hall tab's RoomClosed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Communication.Client;
using ControlSetControl;
using EntitySet.Client;
using EntitySet.Common;
using GameCommu;
using Protocol.Base;
using Protocol.Common;
using Action = System.Action;

namespace AlnoZa
{
    /// <summary>
    /// What the three console rooms share: the game picture, the ready button, the emulator start,
    /// the key panel, recording and leaving the desk.
    /// </summary>
    public abstract class RoomForm : Form
    {
        /// <summary>
        /// The tab that opened this room; RoomClosed is called on it when the room closes.
        /// </summary>
        protected readonly HallTabPage hallTab;
        protected readonly int deskId;
        protected readonly Panel pnlGame = new Panel();
        private readonly Button btnReady = new Button();
        private readonly Button btnKeys = new Button();
        private readonly Button btnRecord = new Button();
        private readonly Label lblStatus = new Label();
        private readonly Panel pnlKeys = new Panel();
        private ControlSetControl.ControlSetControl keyPanel;
        /// <summary>
        /// The key panel page shown, 0 or 1.
        /// </summary>
        private int keyPage;

        protected RoomForm(HallTabPage hallTab, int deskId)
        {
            this.hallTab = hallTab;
            this.deskId = deskId;
            pnlGame.Location = new Point(0, 0);
            pnlGame.Size = new Size(512, 448);
            pnlGame.BackColor = Color.Black;
            pnlKeys.Location = new Point(516, 0);
            pnlKeys.Size = new Size(380, 410);
            btnReady.Text = "准备";
            btnKeys.Text = "切换设置";
            btnRecord.Text = "录像";
            btnReady.Location = new Point(516, 418);
            btnKeys.Location = new Point(596, 418);
            btnRecord.Location = new Point(676, 418);
            btnRecord.Width = 200;
            lblStatus.Location = new Point(0, 452);
            lblStatus.AutoSize = true;
            btnReady.Click += btnReady_Click;
            btnKeys.Click += btnKeys_Click;
            btnRecord.Click += btnRecord_Click;
            Controls.AddRange(new Control[] { pnlGame, pnlKeys, btnReady, btnKeys, btnRecord, lblStatus });
            Text = hallTab.HallInfo.GameName + " - " + hallTab.HallInfo.HallName + " 第" + deskId + "桌";
            ClientSize = new Size(900, 475);
            StartPosition = FormStartPosition.CenterScreen;
            // CreateKeyPanel runs here, before the subclass constructor's body, so an override may
            // rely only on its argument. The empty list gives each console's default panel.
            ShowKeyPanel(CreateKeyPanel(""));
            SocketHelper.Instance().BuildText += OnBuildText;
            frmBrarobexMain.gc.OnMessage += OnGameMessage;
            FormClosing += RoomForm_FormClosing;
        }

        /// <summary>
        /// The console's name in GameCommu.Clear: "fc", "sg" or "md".
        /// </summary>
        protected abstract string Machine { get; }

        /// <summary>
        /// The emulator's window class, which GameCommu looks the window up by.
        /// </summary>
        protected abstract string GameClass { get; }

        /// <summary>
        /// The emulator window's handle as GameCommu holds it.
        /// </summary>
        protected abstract int GameHandle { get; }

        /// <summary>
        /// Starts the console's emulator; 0 when it started.
        /// </summary>
        protected abstract int StartEmulator(string user, string ip, string port, string width, string height);

        /// <summary>
        /// The key panel for the key list the emulator sent.
        /// </summary>
        protected abstract ControlSetControl.ControlSetControl CreateKeyPanel(string keys);

        public ControlSetControl.ControlSetControl KeyPanel
        {
            get { return keyPanel; }
        }

        public string Status
        {
            get { return lblStatus.Text; }
        }

        private void ShowKeyPanel(ControlSetControl.ControlSetControl panel)
        {
            // A panel of the same type as the current one is discarded, so repeated key lists keep
            // the existing panel. A new type replaces it, gets the shared GameCommu and starts at
            // page 0.
            if (keyPanel != null && panel.GetType() == keyPanel.GetType())
            {
                return;
            }
            pnlKeys.Controls.Clear();
            keyPanel = panel;
            keyPanel.Gc = frmBrarobexMain.gc;
            keyPanel.Location = new Point(0, 0);
            pnlKeys.Controls.Add(keyPanel);
            keyPage = 0;
            keyPanel.SetShow(keyPage);
        }

        /// <summary>
        /// A message from the emulator: a key list ("name&amp;code#...") goes to the key panel.
        /// </summary>
        public void OnGameMessage(object sender, DataEventArgs e)
        {
            // Messages without '&' are not key lists and are ignored.
            if (e.Data == null || e.Data.IndexOf('&') < 0)
            {
                return;
            }
            // BeginInvoke runs the panel change on this form's UI thread without making the caller
            // wait.
            BeginInvoke(new Action(() =>
            {
                ShowKeyPanel(CreateKeyPanel(e.Data));
                try
                {
                    // A key list that fails to parse is reported in the status label instead of
                    // being thrown.
                    keyPanel.Parser(e.Data);
                }
                catch (Exception ex)
                {
                    lblStatus.Text = ex.Message;
                }
            }));
        }

        private void btnKeys_Click(object sender, EventArgs e)
        {
            // Toggles between pages 0 and 1.
            keyPage = 1 - keyPage;
            keyPanel.SetShow(keyPage);
        }

        private void btnReady_Click(object sender, EventArgs e)
        {
            RequestPrepareStatus ready = new RequestPrepareStatus();
            // 527 asks the server to mark this player ready; the 528 reply is handled in
            // OnBuildText.
            ready.Protocol = "527";
            ready.HallId = hallTab.HallInfo.HallId;
            ready.DeskId = deskId;
            ready.GameName = hallTab.HallInfo.GameName;
            ready.IsPrepareOK = true;
            SocketHelper.Instance().Send(ready);
        }

        private void btnRecord_Click(object sender, EventArgs e)
        {
            // The record window gets the emulator handle, the record button, the user name, the
            // game, the seat count and the trimmed console catalog.
            new frmRecordMovie((IntPtr)GameHandle, btnRecord, UserSettings.Instance.UserName, hallTab.HallInfo.GameName,
                hallTab.HallInfo.AllowPeopleInDeskCount.ToString(), hallTab.HallInfo.GameCatelog.Trim()).Show(this);
        }

        private void OnBuildText(object sender, EventArgs e)
        {
            CommonProtocol cp = (CommonProtocol)sender;
            switch (cp.Protocol)
            {
                case "528":
                    ResponsePrepareStatus rps = (ResponsePrepareStatus)cp;
                    // Only this player's ready reply in this hall counts; the desk is not checked.
                    // The setting changes on the receiving thread, and the controls change on the
                    // UI thread.
                    if (rps.UserId == UserSettings.Instance.UserId && rps.HallId == hallTab.HallInfo.HallId)
                    {
                        UserSettings.Instance.GameStatu = EnumGameStatu.Prepare;
                        BeginInvoke(new Action(() => { btnReady.Enabled = false; lblStatus.Text = "已准备,等待其他玩家"; }));
                    }
                    break;
                case "532":
                    GameStart start = (GameStart)cp;
                    // Only a start for this hall and desk launches the emulator.
                    if (start.HallId == hallTab.HallInfo.HallId && start.DeskId == deskId)
                    {
                        UserSettings.Instance.GameStatu = EnumGameStatu.Game;
                        BeginInvoke(new Action(StartGame));
                    }
                    break;
                case "546":
                    GameOver over = (GameOver)cp;
                    if (over.HallId == hallTab.HallInfo.HallId && over.DeskId == deskId)
                    {
                        // Game over returns the player to Normal and enables the ready button
                        // again.
                        UserSettings.Instance.GameStatu = EnumGameStatu.Normal;
                        BeginInvoke(new Action(() => { btnReady.Enabled = true; lblStatus.Text = "游戏结束"; }));
                    }
                    break;
            }
        }

        /// <summary>
        /// Starts the console's emulator for the game panel, then places its window in the panel.
        /// </summary>
        private void StartGame()
        {
            lblStatus.Text = "游戏开始,正在启动模拟器......";
            // Refresh paints the status before the emulator start runs on the UI thread.
            lblStatus.Refresh();
            HallInfo hall = hallTab.HallInfo;
            // The emulator gets the user name, the hall's game server and port, and the panel's
            // size (512 and 448) as strings. A result of 0 means started, and the window with
            // GameClass is then moved into the panel.
            if (StartEmulator(UserSettings.Instance.UserName, hall.ServerIP, hall.ServerPort.ToString(),
                pnlGame.Width.ToString(), pnlGame.Height.ToString()) == 0)
            {
                frmBrarobexMain.gc.rePositionGameRect(GameClass, pnlGame, GameHandle);
                lblStatus.Text = "游戏中";
            }
            else
            {
                lblStatus.Text = "模拟器启动失败";
                MessageBox.Show(this, "模拟器启动失败", Text);
            }
        }

        private void RoomForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Unsubscribing first stops further messages reaching this closing form. The console
            // is then cleared in GameCommu and the leave request is sent.
            SocketHelper.Instance().BuildText -= OnBuildText;
            frmBrarobexMain.gc.OnMessage -= OnGameMessage;
            frmBrarobexMain.gc.Clear(Machine);
            LeaveDesk leave = new LeaveDesk();
            leave.Protocol = "525";
            leave.UserId = UserSettings.Instance.UserId;
            leave.HallId = hallTab.HallInfo.HallId;
            leave.DeskId = deskId;
            try
            {
                // A failed send is ignored so the room still closes and the tab is still told.
                SocketHelper.Instance().Send(leave);
            }
            catch (Exception)
            {
            }
            hallTab.RoomClosed();
            // The tab's room fields are cleared and the player counts as in the hall again.
            UserSettings.Instance.GameStatu = EnumGameStatu.InHall;
        }
    }

    /// <summary>
    /// The room of an FC (Famicom) hall.
    /// </summary>
    public class FrmFCRoom : RoomForm
    {
        /// <summary>
        /// FC uses "fc", the "FCCOMM" window, hNst, rebootFC and always the FC key panel.
        /// </summary>
        public FrmFCRoom(HallTabPage hallTab, int deskId) : base(hallTab, deskId) { }
        protected override string Machine { get { return "fc"; } }
        protected override string GameClass { get { return "FCCOMM"; } }
        protected override int GameHandle { get { return frmBrarobexMain.gc.hNst; } }

        protected override int StartEmulator(string user, string ip, string port, string width, string height)
        {
            return frmBrarobexMain.gc.rebootFC(user, ip, port, width, height);
        }

        protected override ControlSetControl.ControlSetControl CreateKeyPanel(string keys)
        {
            return new FCControlSetControl();
        }
    }

    /// <summary>
    /// The room of an SG (arcade) hall; a fruit machine's key list gets the fruit machine's panel.
    /// </summary>
    public class FrmSGRoom : RoomForm
    {
        /// <summary>
        /// SG uses "sg", the "SGCOMM" window, hPFBA and rebootFBA.
        /// </summary>
        public FrmSGRoom(HallTabPage hallTab, int deskId) : base(hallTab, deskId) { }
        protected override string Machine { get { return "sg"; } }
        protected override string GameClass { get { return "SGCOMM"; } }
        protected override int GameHandle { get { return frmBrarobexMain.gc.hPFBA; } }

        protected override int StartEmulator(string user, string ip, string port, string width, string height)
        {
            return frmBrarobexMain.gc.rebootFBA(user, ip, port, width, height);
        }

        protected override ControlSetControl.ControlSetControl CreateKeyPanel(string keys)
        {
            // A key list naming "P1 Payout", "P1 Big" or "P1 Small" gets the fruit machine panel;
            // any other list, the empty one included, gets the PGM panel.
            if (keys.Contains("P1 Payout") || keys.Contains("P1 Big") || keys.Contains("P1 Small"))
            {
                return new FruitControlSetControl();
            }
            return new PGMControlSetControl();
        }
    }

    /// <summary>
    /// The room of an MD (Mega Drive) hall; its emulator logs in with the arcade tag, so it takes the
    /// arcade key panel.
    /// </summary>
    public class FrmMDRoom : RoomForm
    {
        /// <summary>
        /// MD uses "md", the "MDCOMM" window, hPMD and rebootMD.
        /// </summary>
        public FrmMDRoom(HallTabPage hallTab, int deskId) : base(hallTab, deskId) { }
        protected override string Machine { get { return "md"; } }
        protected override string GameClass { get { return "MDCOMM"; } }
        protected override int GameHandle { get { return frmBrarobexMain.gc.hPMD; } }

        protected override int StartEmulator(string user, string ip, string port, string width, string height)
        {
            return frmBrarobexMain.gc.rebootMD(user, ip, port, width, height);
        }

        protected override ControlSetControl.ControlSetControl CreateKeyPanel(string keys)
        {
            // Whatever the key list, MD gets the PGM panel.
            return new PGMControlSetControl();
        }
    }
}
