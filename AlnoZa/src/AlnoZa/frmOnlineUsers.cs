/*
 * Shows a floating, always-on-top list of online players and keeps it current from two sources.
 * Load builds the columns, creates a web service client and sends a socket request with code
 * "573"; the reply arrives as code "574" in OnBuildText, which stores the user list and runs
 * ShowOnlineUsers on the form's thread. ShowOnlineUsers inserts or updates one row per user keyed
 * by UserId, drops rows for users who left, and builds quotedUserNames. Every timer tick repeats
 * the socket request, asks the web service for experience data on those names, whose reply fills
 * the experience and progress columns, and reports the local user's experience.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Communication.Client;
using EntitySet.Client;
using EntitySet.Common;
using Protocol.Common;

using CommTool.WebService;
using CommTool.MyService;
using Protocol.Base;
using Action = System.Action;
namespace AlnoZa
{
    public partial class frmOnlineUsers : Form
    {
        /// <summary>
        /// Main form whose lkShowOnlineUser link shows the online count.
        /// </summary>
        private frmBrarobexMain frmBrarobexMain;
        /// <summary>
        /// Web service client created in Load and used by the timer and FormClosed.
        /// </summary>
        private Service service = null;
        /// <summary>
        /// Comma-separated, single-quoted user names led by the placeholder '0', rebuilt by
        /// ShowOnlineUsers for the web query; users a and O'Neil give '0','a','O''Neil'.
        /// </summary>
        private string quotedUserNames = "'0'";
        /// <summary>
        /// Latest user list from a "574" reply.
        /// </summary>
        private List<UserInfo> uList = new List<UserInfo>();
        /// <summary>
        /// Scratch list of row keys to remove, cleared and reused on each refresh.
        /// </summary>
        private List<string> delList = new List<string>();

        public frmOnlineUsers(frmBrarobexMain frm)
        {
            InitializeComponent();
            this.frmBrarobexMain = frm;
            // Subscribes to the shared socket helper's parsed messages; FormClosed detaches this
            // handler.
            SocketHelper.Instance().BuildText +=new EventHandler(OnBuildText);
        }

        void OnBuildText(object sender, EventArgs e)
        {
            try
            {
                // The sender is the parsed protocol object; only code "574" is handled, and it is
                // cast to RequestOnLineUsers.
                CommonProtocol cp = (CommonProtocol)sender;
                switch (cp.Protocol)
                {
                    case "574":
                        Protocol.Common.RequestOnLineUsers onlineUsers = (Protocol.Common.RequestOnLineUsers)cp;

                        // uList is replaced on the calling thread before ShowOnlineUsers reads it.
                        uList = onlineUsers.UserList;

                        // Invoke runs ShowOnlineUsers on the form's thread, so the list view is
                        // updated only there.
                        this.Invoke(new Action(ShowOnlineUsers));
                        break;

                }
            }
            catch (Exception ee)
            {
                // Any error here, including a failed cast, is shown as a message box.
                MessageBox.Show(ee.Message);
            }
        }

        private void ShowOnlineUsers()
        {
            try
            {
                // Reset on each refresh so the query names only users present now.
                quotedUserNames = "'0'";
                this.frmBrarobexMain.lkShowOnlineUser.Text = "显示在线玩家(" + uList.Count.ToString() + ")";
                // While minimized, only the count on the main form changes. quotedUserNames stays at
                // "'0'", so the timed web query names no user.
                if (this.WindowState == FormWindowState.Minimized)
                {
                    return;
                }
                foreach (UserInfo ui in uList)
                {
                    long oldPing = 0;
                    long newPing = ui.GameServerPing;

                    // Single quotes in a name are doubled, and a null name adds an empty quoted
                    // entry.
                    quotedUserNames = quotedUserNames + ",'" + (ui.UserName ?? "").Replace("'", "''") + "'";

                    // Rows are keyed by the UserId string that new rows store in their Name.
                    if (this.dgUsers.Items.ContainsKey(ui.UserId.ToString()))
                    {
                        ListViewItem r = this.dgUsers.Items.Find(ui.UserId.ToString(), true)[0];

                        oldPing = long.Parse(r.SubItems[2].Text);
                        // A ping change of more than 8 against the shown value marks the row red
                        // and sets the network column 11 to the unstable text; 40 to 50 differs by
                        // 10 and is flagged, 40 to 48 is not.
                        if (Math.Abs(oldPing - newPing) > 8)
                        {
                            r.ForeColor = System.Drawing.Color.Red;
                            r.SubItems[11].Text = "不稳定";
                        }
                        else
                        {
                            r.ForeColor = System.Drawing.Color.Black;
                            r.SubItems[11].Text = "正常";
                        }

                        r.SubItems[1].Text = ui.UserName;
                        r.SubItems[2].Text = ui.GameServerPing.ToString();
                        r.SubItems[3].Text = ui.DeskID.ToString();
                        r.SubItems[4].Text = ui.SeatingHallName.ToString();
                        if (ui.GameName != null)
                            r.SubItems[5].Text = ui.GameName;

                        string status = ui.GameStatu.ToString();
                        // Normal, Game and Prepare get display labels; any other status shows its
                        // enum name.
                        if (status == EnumGameStatu.Normal.ToString()) status = "空闲"; else if (status == EnumGameStatu.Game.ToString()) status = "游戏";
                        if (status == EnumGameStatu.Prepare.ToString()) status = "准备";
                        r.SubItems[6].Text = status;

                    }
                    else
                    {
                        // New rows get 13 cells: id, name, ping, desk, hall, game name, status,
                        // loading placeholders for columns 7 to 11, and "0" for progress column
                        // 12.
                        ListViewItem lvi = new ListViewItem();
                        lvi.Text = ui.UserId.ToString();
                        lvi.Name = ui.UserId.ToString();
                        lvi.SubItems.Add(ui.UserName);
                        lvi.SubItems.Add(ui.GameServerPing.ToString());
                        lvi.SubItems.Add(ui.DeskID.ToString());
                        lvi.SubItems.Add(ui.SeatingHallName.ToString());
                        if (ui.GameName != null) lvi.SubItems.Add(ui.GameName);
                        else lvi.SubItems.Add("");

                        string status = ui.GameStatu.ToString();
                        if (status == EnumGameStatu.Normal.ToString()) status = "空闲"; else if (status == EnumGameStatu.Game.ToString()) status = "游戏";
                        if (status == EnumGameStatu.Prepare.ToString()) status = "准备";
                        lvi.SubItems.Add(status);

                        lvi.SubItems.Add("加载中...");
                        lvi.SubItems.Add("加载中...");
                        lvi.SubItems.Add("加载中...");
                        lvi.SubItems.Add("加载中...");
                        lvi.SubItems.Add("加载中...");
                        lvi.SubItems.Add("0");

                        lvi.ForeColor = System.Drawing.Color.Black;

                        this.dgUsers.Items.Add(lvi);
                    }
                }

                //\\清单旧列表
                try
                {
                    delList.Clear();
                    // Keys are collected in one pass and removed in a second, so Items is not
                    // changed while it is being enumerated.
                    foreach (ListViewItem item in this.dgUsers.Items)
                    {
                        if (!uList.Exists(delegate(UserInfo x) { return x.UserId.ToString() == item.Name; }))
                        {
                            delList.Add(item.Name);
                        }
                    }
                    //remove
                    foreach (string l in delList)
                    {
                        this.dgUsers.Items.RemoveByKey(l);
                    }
                }
                catch
                {
                }
            }
            catch(Exception ee)
            {
                // Unexpected errors show the stack trace followed by the message.
                MessageBox.Show(ee.StackTrace + ee.Message);
            }

        }

        private void frmOnlineUsers_Load(object sender, EventArgs e)
        {
            // Column order fixes the SubItems indexes used elsewhere: 0 id, 1 name, 2 ping, 3
            // desk, 4 hall, 5 game, 6 status, 7 experience, 8 level, 9 experience needed, 10 rank,
            // 11 network state, 12 upgrade progress.
            dgUsers.Columns.Clear();
            dgUsers.Items.Clear();
            dgUsers.Columns.Add("id", "id");
            dgUsers.Columns.Add("玩家", "玩家");
            dgUsers.Columns.Add("延迟", "延迟");
            dgUsers.Columns.Add("桌子", "桌子");
            dgUsers.Columns.Add("大厅", "大厅");
            dgUsers.Columns.Add("游戏名称", "游戏名称");
            dgUsers.Columns.Add("状态", "状态");

            dgUsers.Columns.Add("经验值", "经验值");
            dgUsers.Columns.Add("等级", "等级");
            dgUsers.Columns.Add("下级经验", "下级经验");
            dgUsers.Columns.Add("等级排名", "等级排名");
            dgUsers.Columns.Add("网速", "网速");
            dgUsers.Columns.Add("升级进度", "升级进度");


            // The id column is hidden by zero width.
            dgUsers.Columns[0].Width = 0;
            dgUsers.Columns[1].Width = 150;
            dgUsers.Columns[2].Width = 50;
            dgUsers.Columns[3].Width = 50;
            dgUsers.Columns[4].Width = 50;
            dgUsers.Columns[5].Width = 150;
            dgUsers.Columns[6].Width = 40;
            dgUsers.Columns[7].Width = 90;
            dgUsers.Columns[8].Width = 60;
            dgUsers.Columns[9].Width = 100;

    
            dgUsers.Columns[10].Width = 70;
            dgUsers.Columns[11].Width = 70;
            dgUsers.Columns[12].Width = 100;

            string ip = UserSettings.Instance.SeverIP;
            // The web service address is built from the server IP in UserSettings.
            string url = "http://" + ip + "/CommWebservice/Service.asmx";
            service = WebServiceHelper.CreateMyService(url);
            service.GetOnLineUserCompleted +=new GetOnLineUserCompletedEventHandler(service_GetOnLineUserCompleted);
  
            Protocol.Common.RequestOnLineUsers usersObject = new Protocol.Common.RequestOnLineUsers();
            usersObject.Protocol = "573";
            // First list request; its "574" answer comes back through OnBuildText.
            SocketHelper.Instance().Send(usersObject);

            
        }

        void service_GetOnLineUserCompleted(object sender, GetOnLineUserCompletedEventArgs e)
        {
            try
            {
                DataSet ds = e.Result;
                if (ds != null && ds.Tables.Count > 0)
                {
                    DataTable dt = ds. Tables[0];
                    foreach (DataRow dataRow in dt.Rows) 
                    {
                        // Result rows are matched to list rows by their userid value; rows with no
                        // match are skipped.
                        ListViewItem[] finds =  dgUsers.Items.Find (dataRow["userid"].ToString(),true);
                        if( finds != null && finds.Length > 0 )
                        {
                            finds[0].SubItems[7].Text = dataRow["experience"].ToString();
                            finds[0].SubItems[8].Text = dataRow["mainGrade"].ToString();
                            finds[0].SubItems[9].Text = dataRow["升级所需经验"].ToString();
                            finds[0].SubItems[10].Text = dataRow["等级排名"].ToString();

                            double exp = Convert.ToDouble(dataRow["experience"]);
                            double updateNeedExp = Convert.ToDouble(dataRow["升级所需经验"]);

                            // Progress is experience over experience needed times 100: 300 of 1200
                            // gives 25; a zero divisor gives a non-finite double rather than an
                            // exception.
                            finds[0].SubItems[12].Text = (exp / updateNeedExp * 100).ToString ();
                        } 
                    }
                    this.dgUsers.Visible = true ;
                }
            }
            catch (Exception)
            {
            }

        }

        private void frmOnlineUsers_FormClosed(object sender, FormClosedEventArgs e)
        {
            // A new delegate for the same method and instance removes the earlier subscription.
            SocketHelper.Instance().BuildText -= new EventHandler(OnBuildText);
            service.GetOnLineUserCompleted -=new GetOnLineUserCompletedEventHandler(service_GetOnLineUserCompleted);
        }

        private void frmOnlineUsers_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing by the user is cancelled and the form is minimized instead. It stays alive
            // with its socket handler and timer still attached. An exit or shutdown closes it.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                this.WindowState = FormWindowState.Minimized;
            }

        }

        //刷新
        private void button2_Click(object sender, EventArgs e)
        {
            try
            {
                Protocol.Common.RequestOnLineUsers request = new Protocol.Common.RequestOnLineUsers();
                request.Protocol = "573";
                // Send errors are ignored; the reply is handled in OnBuildText.
                SocketHelper.Instance().Send(request);
            }
            catch
            {
            }
        }

        //关闭
        private void button1_Click(object sender, EventArgs e)
        {
            // The form is only minimized, so later refreshes update just the count on the main
            // form.
            this.WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// Fires every 10000 ms. It requests the online list, queries experience for the names in
        /// quotedUserNames, and reports the local user's experience.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                button2_Click(sender, e);
                // The query runs asynchronously and its result arrives in
                // service_GetOnLineUserCompleted.
                service.GetOnLineUserAsync(quotedUserNames, "ttt");
                updateExp();
            }
            catch
            {
            }
        }

        //更新经验
        private void updateExp()
        {
            string parames = UserSettings.Instance.UserName;
            // Sends UserName|1 while the local user is idle and UserName|5 otherwise; a user named
            // abc in game sends abc|5.
            if (UserSettings.Instance.GameStatu == EnumGameStatu.Normal)
            {
                parames += "|1";
                service.UpdateUserExperienceAsync(parames);
            }
            else
            {
                parames += "|5";
                service.UpdateUserExperienceAsync(parames);
            }
        }

        private void dgUsers_SelectedIndexChanged(object sender, EventArgs e)
        {
  
        }

        private void dgUsers_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            // Points the list's progress column at 12, the upgrade progress column, whenever a
            // sub-item is drawn, replacing the -1 set at design time.
            dgUsers.ProgressColumnIndex = 12;
            
        }
    }
}
