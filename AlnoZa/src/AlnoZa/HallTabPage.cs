/*
 * Mirrors one hall of the server on a tab. The constructor builds the desk container, subscribes
 * to the shared SocketHelper's BuildText event and then sends the join-hall request (513).
 * Messages arrive on the receiving thread and are filtered by their HallId. Apply then updates the
 * users dictionary and the desk container. When the server seats this player (520), the room
 * window opens on the UI thread. A desk click either asks the server for a seat or brings the open
 * room forward. The room window calls RoomClosed as it closes, and RemoveEvent must be called to
 * stop this tab receiving messages.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Communication.Client;
using Desk.Interface;
using EntitySet.Client;
using EntitySet.Common;
using Protocol.Base;
using Protocol.Common;
using Action = System.Action;

namespace AlnoZa
{
    /// <summary>
    /// The tab of one hall in the hall window: its desks, who sits where, and the room window of
    /// this hall while the player sits at one of its desks.
    /// </summary>
    public class HallTabPage : TabPage
    {
        /// <summary>
        /// OpenRoom sets one of these three and RoomClosed clears all three, so a non-null one
        /// means the player is seated in this hall.
        /// </summary>
        public FrmSGRoom sgRoom;
        public FrmFCRoom fcRoom;
        public FrmMDRoom mdRoom;

        private readonly DeskContainer deskContainer = new DeskContainer();
        /// <summary>
        /// Everyone in the hall by user id; the seated ones are the instances the desks hold. Only
        /// the receiving thread changes it.
        /// </summary>
        private readonly Dictionary<int, ClientUserHallInfo> users = new Dictionary<int, ClientUserHallInfo>();

        public HallInfo HallInfo { get; private set; }

        public HallTabPage(HallInfo hallInfo)
        {
            HallInfo = hallInfo;
            Text = hallInfo.GameName + "[" + hallInfo.HallName + "]";
            Name = "hall" + hallInfo.HallId;
            deskContainer.Dock = DockStyle.Fill;
            Controls.Add(deskContainer);
            deskContainer.Initialize(hallInfo);
            deskContainer.DeskContainerClicked += OnDeskClicked;
            // The subscription is made before the join request goes out, so the server's replies
            // for this hall reach OnBuildText.
            SocketHelper.Instance().BuildText += OnBuildText;

            // The last saved entry for this hall supplies the score to join with; with no entry
            // the score is 0.
            UserHallInfo mine = UserSettings.Instance.UserHallList.FindLast(x => x.HallId == hallInfo.HallId);
            RequestJoinHall join = new RequestJoinHall();
            join.Protocol = "513";
            join.HallId = hallInfo.HallId;
            join.GameId = hallInfo.GameId;
            join.Score = mine == null ? 0 : mine.Score;
            ConsoleOutput.ShowRequestJoinHall(join);
            SocketHelper.Instance().Send(join);
        }

        /// <summary>
        /// The tab stays subscribed to the shared SocketHelper until this runs, so whoever removes
        /// the tab must call it.
        /// </summary>
        public void RemoveEvent()
        {
            SocketHelper.Instance().BuildText -= OnBuildText;
        }

        /// <summary>
        /// Brings the open room window of this hall to the front; returns the tab's text.
        /// </summary>
        public override string ToString()
        {
            // OnDeskClicked calls this method for this side effect alone; with no room open it
            // only returns the text.
            Form room = Room;
            if (room != null && !room.IsDisposed)
            {
                room.WindowState = FormWindowState.Normal;
                room.BringToFront();
                room.Activate();
            }
            return Text;
        }

        private Form Room
        {
            // Checks sg first, then fc, then md; the result is null when no room is open.
            get { return (Form)sgRoom ?? (Form)fcRoom ?? mdRoom; }
        }

        /// <summary>
        /// The first seat of the desk that nobody holds, or 0 when the desk is full.
        /// </summary>
        public int FreeSeat(int deskId)
        {
            lock (users)
            {
                // Seats are numbered from 1 to AllowPeopleInDeskCount. For example, with 2 seats
                // and a user at seat 1 of desk 5, seat 1 is found taken and 2 is returned.
                for (int seat = 1; seat <= HallInfo.AllowPeopleInDeskCount; seat++)
                {
                    if (!users.Values.Any(u => u.DeskId == deskId && u.DeskPosition == seat))
                    {
                        return seat;
                    }
                }
            }
            return 0;
        }

        private void OnDeskClicked(object sender, BaseDesk.DeskEvent e)
        {
            // While a room is open, a click only brings it forward instead of asking for a second
            // seat.
            if (Room != null)
            {
                ToString();
                return;
            }
            int deskId = e.Desk.DeskInfo.DeskId;
            JoinDesk join = new JoinDesk();
            join.Protocol = "519";
            join.UserId = UserSettings.Instance.UserId;
            join.HallId = HallInfo.HallId;
            join.DeskId = deskId;
            // The seat is picked from the users this tab knows. Apply records the position the
            // server's 520 reply carries, not this one.
            join.DeskPosition = FreeSeat(deskId);
            join.GameName = HallInfo.GameName;
            join.gs = EnumGameStatu.Normal;
            ConsoleOutput.ShowRequestProtocol(join.Protocol);
            SocketHelper.Instance().Send(join);
        }

        /// <summary>
        /// Returns the known user, or registers a placeholder whose name is the id as text.
        /// Messages about a user that no 514 or 516 has introduced still get an object to update.
        /// </summary>
        private ClientUserHallInfo User(int userId)
        {
            ClientUserHallInfo user;
            if (!users.TryGetValue(userId, out user))
            {
                user = new ClientUserHallInfo { UserId = userId, HallId = HallInfo.HallId, UserName = userId.ToString() };
                lock (users)
                {
                    users[userId] = user;
                }
            }
            return user;
        }

        /// <summary>
        /// Maps the server's messages for this hall onto the desk container, from the receiving
        /// thread: the desks marshal their own updates once their handles exist.
        /// </summary>
        public void OnBuildText(object sender, EventArgs e)
        {
            CommonProtocol cp = (CommonProtocol)sender;
            // The hall is matched by reflection. Messages whose type has no HallId property are
            // ignored, as are those for other halls.
            System.Reflection.PropertyInfo hallId = cp.GetType().GetProperty("HallId");
            if (hallId == null || (int)hallId.GetValue(cp, null) != HallInfo.HallId)
            {
                return;
            }
            try
            {
                // Blocks the receiving thread in 10 ms steps until the container has a handle, or
                // until the tab is disposed, so that desk updates have a handle to marshal
                // through.
                while (!deskContainer.IsHandleCreated && !IsDisposed)
                {
                    Thread.Sleep(10);
                }
                Apply(cp);
            }
            catch (Exception ex)
            {
                // Any exception from Apply is printed to the console and that message is dropped,
                // so it does not leave this handler.
                ConsoleOutput.ShowMessage(ex.Message);
            }
        }

        private void Apply(CommonProtocol cp)
        {
            // Protocol codes are strings; each case casts cp to the type that code carries.
            switch (cp.Protocol)
            {
                // 514: a user joined the hall. Only the user record changes; the desks are not
                // touched.
                case "514":
                    {
                        ResponseJoinHall rjh = (ResponseJoinHall)cp;
                        ConsoleOutput.ShowUserJoinHall(rjh);
                        ClientUserHallInfo user = User(rjh.UserId);
                        user.UserName = rjh.UserName;
                        user.ImageIndex = rjh.ImageIndex;
                        user.Score = rjh.Score;
                        break;
                    }
                case "516":
                    {
                        ResponseUserListInHall list = (ResponseUserListInHall)cp;
                        // 516: the full list. Each entry's seat data is copied onto its record.
                        // The name keeps its current value and the image falls back to 0 when
                        // UserList lacks the user. Only users with DeskId above 0 become the
                        // container's new list.
                        List<ClientUserHallInfo> seated = new List<ClientUserHallInfo>();
                        foreach (UserHallInfo uh in list.UserHallList)
                        {
                            ClientUserHallInfo user = User(uh.UserId);
                            UserInfo info = list.UserList.Find(x => x.UserId == uh.UserId);
                            user.UserName = info == null ? user.UserName : info.UserName;
                            user.ImageIndex = info == null ? 0 : info.ImageIndex;
                            user.Score = uh.Score;
                            user.DeskId = uh.DeskId;
                            user.DeskPosition = uh.DeskPosition;
                            user.IsPrepareOK = uh.IsPrepareOK;
                            user.GameStatu = uh.GameStatu;
                            if (uh.DeskId > 0)
                            {
                                seated.Add(user);
                            }
                        }
                        ConsoleOutput.ShowReceiveUserListInHall(list.HallId, seated);
                        deskContainer.UserHallList = seated;
                        break;
                    }
                case "518":
                    // 518: the game status of the hall's desks.
                    deskContainer.UpdateDeskGameStatu(((ResponseDeskInfoInHall)cp).DeskStatus);
                    break;
                case "520":
                    {
                        // 520: someone sat down. The record moves to the new seat, not ready, and
                        // joins the desk. For this player, Invoke runs OpenRoom on the UI thread
                        // and waits for it.
                        JoinDesk jd = (JoinDesk)cp;
                        ClientUserHallInfo user = User(jd.UserId);
                        user.DeskId = jd.DeskId;
                        user.DeskPosition = jd.DeskPosition;
                        user.IsPrepareOK = false;
                        user.GameStatu = jd.gs;
                        deskContainer.AddDeskUser(user);
                        if (jd.UserId == UserSettings.Instance.UserId)
                        {
                            Invoke(new Action<JoinDesk>(OpenRoom), jd);
                        }
                        break;
                    }
                case "522":
                case "524":
                    // 522 means the desk is full and 524 means it is in game. BeginInvoke shows
                    // the box without making the receiving thread wait for it.
                    BeginInvoke(new Action(() => MessageBox.Show(this, cp.Protocol == "522" ? "这张桌子已经坐满了" : "这张桌子正在游戏中", Text)));
                    break;
                case "526":
                    {
                        // 526: a user left a desk but stays in the hall.
                        Stand(User(((LeaveDesk)cp).UserId));
                        break;
                    }
                case "528":
                    {
                        ResponsePrepareStatus rps = (ResponsePrepareStatus)cp;
                        ClientUserHallInfo user = User(rps.UserId);
                        user.IsPrepareOK = rps.IsPrepareOK;
                        // The seat is taken from the user's stored record; only the desk id comes
                        // from the message.
                        deskContainer.UpdateDeskUserPrepareStatus(rps.DeskId, user.DeskPosition, rps.IsPrepareOK);
                        break;
                    }
                case "530":
                    {
                        GameStatu gs = (GameStatu)cp;
                        // 530: one desk's game status.
                        deskContainer.UpdateDeskStatu(gs.DeskId, gs.GmStatu);
                        break;
                    }
                case "534":
                    {
                        UpdateDeskHostID host = (UpdateDeskHostID)cp;
                        // 534: a desk's new host.
                        deskContainer.UpdateDeskHostID(host.DeskId, host.HostId);
                        break;
                    }
                case "546":
                    {
                        GameOver over = (GameOver)cp;
                        // 546: every user at the finished desk loses the ready flag before the
                        // desk's status is reset.
                        foreach (ClientUserHallInfo u in users.Values)
                        {
                            if (u.DeskId == over.DeskId)
                            {
                                u.IsPrepareOK = false;
                            }
                        }
                        deskContainer.ResetDeskStatus(over.DeskId);
                        break;
                    }
                case "512":
                    // 512 (left the hall) and 510 (disconnected) both remove the user from any
                    // desk and from the dictionary.
                    ConsoleOutput.ShowUserLeftHall(((ResponseLeaveHall)cp).UserId, HallInfo.HallId);
                    LeaveHall(((ResponseLeaveHall)cp).UserId);
                    break;
                case "510":
                    ConsoleOutput.ShowDisconnectInHall(((ResponseDisconnect)cp).UserId, HallInfo.HallId);
                    LeaveHall(((ResponseDisconnect)cp).UserId);
                    break;
            }
        }

        private void LeaveHall(int userId)
        {
            ClientUserHallInfo user;
            // An id this tab never recorded is ignored.
            if (users.TryGetValue(userId, out user))
            {
                Stand(user);
                lock (users)
                {
                    users.Remove(userId);
                }
            }
        }

        /// <summary>
        /// The user leaves the desk, if seated at one.
        /// </summary>
        private void Stand(ClientUserHallInfo user)
        {
            // Only a seated user is removed from the container, but every record is reset to
            // unseated: desk 0, seat 0, not ready.
            if (user.DeskId > 0)
            {
                deskContainer.RemoveDeskUser(user);
            }
            user.DeskId = 0;
            user.DeskPosition = 0;
            user.IsPrepareOK = false;
        }

        /// <summary>
        /// The server has seated this player: the room window of the hall's console opens.
        /// </summary>
        private void OpenRoom(JoinDesk jd)
        {
            // UserSettings records this hall and desk as where the player sits before the window
            // opens.
            UserSettings.Instance.GameStatu = EnumGameStatu.Normal;
            UserSettings.Instance.SeatingHallId = HallInfo.HallId;
            UserSettings.Instance.DeskID = jd.DeskId;
            // The catalog is trimmed and lower-cased, so " FCRoms " becomes "fcroms" and opens the
            // FC room. "mdroms" opens MD; anything else, null included, opens SG.
            string console = (HallInfo.GameCatelog ?? "").Trim().ToLower();
            if (console == "fcroms")
            {
                // The window is held both by the tab and in MainForm's static field; RoomClosed
                // clears both.
                MainForm.fcRoom = fcRoom = new FrmFCRoom(this, jd.DeskId);
                fcRoom.Show();
            }
            else if (console == "mdroms")
            {
                MainForm.mdRoom = mdRoom = new FrmMDRoom(this, jd.DeskId);
                mdRoom.Show();
            }
            else
            {
                MainForm.sgRoom = sgRoom = new FrmSGRoom(this, jd.DeskId);
                sgRoom.Show();
            }
        }

        /// <summary>
        /// Called by the room window as it closes.
        /// </summary>
        public void RoomClosed()
        {
            // With all three null, Room is null again, so the next desk click sends a new join
            // request.
            sgRoom = null;
            fcRoom = null;
            mdRoom = null;
            MainForm.sgRoom = null;
            MainForm.fcRoom = null;
            MainForm.mdRoom = null;
        }
    }
}
