/*
 * Drives the client's hall window against a test server, with Player instances acting as other
 * users who join halls and desks. InHallWindow logs in, opens the hall window of a favourite
 * series and, in its finally block, closes the rooms, the hall window and the main window. Enter
 * opens a hall's tab through its tree node and waits for its six desks. Sit sends the join-hall
 * and join-desk messages. The tests check tree texts with user counts, desk seats, refusals at
 * full or playing desks, leaving halls, removing a game, and two desk controls on their own.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Desk.Interface;
using EntitySet.Client;
using EntitySet.Common;
using GameListLib;
using Protocol.Common;
using Xunit;

namespace AlnoZa.Tests
{
    public class HallTests
    {
        /// <summary>
        /// Logs in, opens the hall window of the favourite series and runs the job; then closes
        /// what is still open.
        /// </summary>
        public static void InHallWindow(string series, System.Action<frmBrarobexMain, frmBrarobexClient.MainForm> job)
        {
            frmBrarobexMain main = Ui.LoggedIn();
            try
            {
                MyGame tile = null;
                // The favourite tiles load after login, so the lookup over all three lists is
                // retried until a tile named after the series appears. tile keeps the one found.
                Assert.True(Ui.Wait(() => (tile = new[] { "myGameList1", "myGameList2", "myGameList3" }
                    .SelectMany(n => ((Control)Ui.Get(main, n)).Controls.Cast<MyGame>()).FirstOrDefault(g => g.GameName == series)) != null));
                // The first list's double-click handler is called whichever list the tile came
                // from, with the tile as sender.
                Ui.Call(main, "myGameList1_DoubleClicked", tile, EventArgs.Empty);
                // The window counts as ready once its tree has game nodes.
                Assert.True(Ui.Wait(() => Tree(frmBrarobexMain.hallWindow).Nodes.Count > 0));
                job(main, frmBrarobexMain.hallWindow);
            }
            finally
            {
                // Rooms the job opened are closed first, skipping any that were never created.
                foreach (Form room in new Form[] { MainForm.sgRoom, MainForm.fcRoom, MainForm.mdRoom }.Where(f => f != null))
                {
                    room.Close();
                }
                // A job may already have closed the hall window, so it is closed only if it is
                // still alive. The wait lets it finish disposing before the main window is closed.
                if (frmBrarobexMain.hallWindow != null && !frmBrarobexMain.hallWindow.IsDisposed)
                {
                    frmBrarobexMain.hallWindow.Close();
                    Ui.Wait(() => frmBrarobexMain.hallWindow.IsDisposed);
                }
                Ui.Close(main);
            }
        }

        public static TreeView Tree(Form hall)
        {
            return (TreeView)Ui.Get(hall, "tvHallList");
        }

        public static HallTabPage Enter(Form hall, int hallId)
        {
            TreeView tree = Tree(hall);
            // Hall nodes form the second level of the tree, each tagged with its HallInfo. First
            // throws if no node has the id.
            tree.SelectedNode = tree.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).First(n => ((HallInfo)n.Tag).HallId == hallId);
            Ui.Call(hall, "tvHallList_DoubleClick", null, EventArgs.Empty);
            TabControl tabs = (TabControl)Ui.Get(hall, "tabControlHall");
            // Single also proves the double-click opened exactly one tab for that hall.
            HallTabPage tab = tabs.TabPages.OfType<HallTabPage>().Single(t => t.HallInfo.HallId == hallId);
            // Six desks with created handles are taken as the sign that the tab finished loading,
            // so Enter only suits halls with six desks.
            Assert.True(Ui.Wait(() => Desks(tab).Length == 6 && Desks(tab)[0].IsHandleCreated));
            return tab;
        }

        public static BaseDesk[] Desks(HallTabPage tab)
        {
            return tab.Controls[0].Controls.Cast<BaseDesk>().ToArray();
        }

        /// <summary>
        /// The hall is joined before a desk in it, and the two messages are sent in that order.
        /// position is the seat number at the desk.
        /// </summary>
        public static void Sit(Player player, int hallId, int deskId, int position)
        {
            player.Send(new RequestJoinHall { Protocol = "513", HallId = hallId });
            player.Send(new JoinDesk { Protocol = "519", HallId = hallId, DeskId = deskId, DeskPosition = position });
        }

        public static void Click(BaseDesk desk)
        {
            // OnClick is called directly to stand in for a user's click on the desk.
            Ui.Call(desk, "OnClick", EventArgs.Empty);
        }

        [Fact]
        public void HallTreeShowsTheSeriesHallsAndTheirCounts()
        {
            using (Player bob = new Player("bob"))
            {
                InHallWindow("魂斗罗系列", (main, hall) =>
                {
                    TreeView tree = Tree(hall);
                    Assert.Equal(new[] { "魂斗罗", "魂斗罗2" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
                    // Node text is the hall name followed by (users/capacity). Hall 2 starts empty
                    // with room for 2.
                    Assert.Equal("二号厅(0/2)", tree.Nodes[0].Nodes[1].Text);
                    bob.Send(new RequestJoinHall { Protocol = "513", HallId = 2 });
                    // Bob's join must reach the logged-in client and update the count without any
                    // action in the window.
                    Assert.True(Ui.Wait(() => tree.Nodes[0].Nodes[1].Text == "二号厅(1/2)"));
                    bob.Send(new RequestLeaveHall { Protocol = "511", HallId = 2 });
                    Assert.True(Ui.Wait(() => tree.Nodes[0].Nodes[1].Text == "二号厅(0/2)"));
                });
            }
        }

        [Fact]
        public void EnteringAHallShowsWhoSitsAtTheDesks()
        {
            using (Player bob = new Player("bob"))
            using (Player carol = new Player("carol"))
            {
                // Bob sits down before the window opens, so the desk must show him from the hall's
                // initial data.
                Sit(bob, 1, 2, 1);
                InHallWindow("魂斗罗系列", (main, hall) =>
                {
                    HallTabPage tab = Enter(hall, 1);
                    Assert.Equal("魂斗罗[一号厅]", tab.Text);
                    BaseDesk[] desks = Desks(tab);
                    // Desk indexes are zero-based while desk ids are not: desk 2 is desks[1] and
                    // desk 5 is desks[4].
                    Assert.True(Ui.Wait(() => desks[1].SeatName(1) == "Bob"));
                    // The refresh timer's tick is called by hand. The count reads 2 because the
                    // logged-in user entered the hall too.
                    Ui.Call(hall, "tmrUpdateHall_Tick", null, EventArgs.Empty);
                    Assert.True(Ui.Wait(() => Tree(hall).Nodes[0].Nodes[0].Text == "一号厅(2/50)"));

                    Sit(carol, 1, 5, 2);
                    Assert.True(Ui.Wait(() => desks[4].SeatName(2) == "Carol"));
                    Assert.True(Ui.Wait(() => Tree(hall).Nodes[0].Nodes[0].Text == "一号厅(3/50)"));
                    bob.Send(new LeaveDesk { Protocol = "525", HallId = 1, DeskId = 2 });
                    // Once Bob leaves, the seat reads null rather than an empty name.
                    Assert.True(Ui.Wait(() => desks[1].SeatName(1) == null));
                });
            }
        }

        [Fact]
        public void SittingTakesTheFirstFreeSeatAndAFullOrPlayingDeskIsRefused()
        {
            using (Player bob = new Player("bob"))
            using (Player carol = new Player("carol"))
            {
                // Bob and Carol fill desk 3 of hall 1, and Bob also sits alone at desk 1 of hall
                // 3.
                Sit(bob, 1, 3, 1);
                Sit(carol, 1, 3, 2);
                Sit(bob, 3, 1, 1);
                InHallWindow("魂斗罗系列", (main, hall) =>
                {
                    HallTabPage tab = Enter(hall, 1);
                    Assert.True(Ui.Wait(() => Desks(tab)[2].SeatName(2) == "Carol"));
                    Click(Desks(tab)[2]);
                    // Clicking a full desk only shows a message, which says the desk is full.
                    Assert.True(Ui.Wait(() => Ui.Messages.Contains("这张桌子已经坐满了")));
                    carol.Send(new LeaveDesk { Protocol = "525", HallId = 1, DeskId = 3 });
                    Assert.True(Ui.Wait(() => Desks(tab)[2].SeatName(2) == null));
                    // With Carol gone, Bob declaring ready puts desk 3 into the Game status.
                    bob.Send(new RequestPrepareStatus { Protocol = "527", HallId = 1, DeskId = 3, IsPrepareOK = true });
                    Assert.True(Ui.Wait(() => Desks(tab)[2].DeskInfo.GameStatu == EnumGameStatu.Game));
                    Click(Desks(tab)[2]);
                    Assert.True(Ui.Wait(() => Ui.Messages.Contains("这张桌子正在游戏中")));
                    // Neither refusal opened a room for this tab.
                    Assert.Null(tab.fcRoom);

                    HallTabPage second = Enter(hall, 3);
                    Assert.True(Ui.Wait(() => Desks(second)[0].SeatName(1) == "Bob"));
                    // Desk 1 of hall 3 has a free seat, so the click seats Alice in seat 2 and
                    // opens a room that is also stored in MainForm.fcRoom.
                    Click(Desks(second)[0]);
                    Assert.True(Ui.Wait(() => second.fcRoom != null));
                    Assert.Same(second.fcRoom, MainForm.fcRoom);
                    Assert.True(Ui.Wait(() => Desks(second)[0].SeatName(2) == "Alice"));
                    // Sitting down does not move the user's own status away from Normal.
                    Assert.Equal(EnumGameStatu.Normal, UserSettings.Instance.GameStatu);
                });
            }
        }

        [Fact]
        public void LeavingAHallFromItsTabMenu()
        {
            using (Player bob = new Player("bob"))
            {
                InHallWindow("三国战纪系列", (main, hall) =>
                {
                    HallTabPage tab = Enter(hall, 5);
                    TabControl tabs = (TabControl)Ui.Get(hall, "tabControlHall");
                    // The close command acts on the tab index held in the private field number, so
                    // the test sets it to this tab's index first.
                    Ui.Set(hall, "number", tabs.TabPages.IndexOf(tab));
                    Ui.Call(hall, "CloseMenuItem_Click", null, EventArgs.Empty);
                    Assert.True(Ui.Wait(() => tabs.TabPages.Count == 1));
                    // Bob joined no hall, yet he still receives the leave notice for hall 5.
                    Assert.True(Ui.Wait(() => bob.Received.OfType<ResponseLeaveHall>().Any(m => m.HallId == 5)));
                    Ui.Call(hall, "tmrUpdateHall_Tick", null, EventArgs.Empty);
                    // After the refresh, the first hall of this series shows 0 users because Alice
                    // has left it.
                    Assert.True(Ui.Wait(() => Tree(hall).Nodes[0].Nodes[0].Text == "一号厅(0/50)"));
                });
            }
        }

        [Fact]
        public void ClosingTheHallWindowLeavesEveryHallFirst()
        {
            using (Player bob = new Player("bob"))
            {
                InHallWindow("魂斗罗系列", (main, hall) =>
                {
                    Enter(hall, 1);
                    Enter(hall, 3);
                    // Closing the window must send one leave for each of the two halls entered,
                    // which Bob sees as two leave notices for user id 1.
                    hall.Close();
                    Assert.True(Ui.Wait(() => hall.IsDisposed));
                    Assert.True(Ui.Wait(() => bob.Received.OfType<ResponseLeaveHall>().Count(m => m.UserId == 1) == 2));
                });
            }
        }

        [Fact]
        public void RemovingAGameFromTheTree()
        {
            InHallWindow("魂斗罗系列", (main, hall) =>
            {
                TreeView tree = Tree(hall);
                // The first hall of the second game is selected. Removing it takes the whole game
                // node out of the tree.
                tree.SelectedNode = tree.Nodes[1].Nodes[0];
                Ui.Call(hall, "移除ToolStripMenuItem_Click", null, EventArgs.Empty);
                Assert.True(Ui.Wait(() => tree.Nodes.Count == 1));
                Assert.Equal("魂斗罗", tree.Nodes[0].Text);
                // Adds game 2 back to user 1's favourites on the server so that later tests see
                // the same list.
                Communication.Client.SocketHelper.Instance().Send(new RequestXFavoriteGame { Protocol = "567", ActionType = ActionFavorite.add, UserID = "1", GameID = "2" });
            });
        }

        [Fact]
        public void ADeskWithoutAWindowYetTakesItsUsers()
        {
            BaseDesk desk = new BaseDesk();
            // The desk has no window and the user is added from a pool thread. The five-second
            // wait fails the test if the call blocks.
            System.Threading.Tasks.Task add = System.Threading.Tasks.Task.Run(() => desk.AddDeskUser(new ClientUserHallInfo { UserName = "bob", DeskPosition = 2 }));
            Assert.True(add.Wait(5000));
            Assert.Equal("bob", desk.SeatName(2));
        }

        [Fact]
        public void AHallHasTheDesksItIsConfiguredWith()
        {
            using (DeskContainer desks = new DeskContainer())
            {
                // MaxDeskCount of 8 must produce eight desks.
                desks.Initialize(new HallInfo { HallDll = "DeskInterface.dll", MaxDeskCount = 8 });
                Assert.Equal(8, desks.Controls.OfType<BaseDesk>().Count());
            }
        }
    }
}
