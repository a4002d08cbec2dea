/*
 * Tests the main window after a login through Ui.LoggedIn, run inside Run, which closes the window
 * even when the job fails. Private controls and handlers are reached by name through Ui.Get,
 * Ui.Set and Ui.Call. Conditions are checked with Ui.Wait because lists fill as server answers
 * arrive. The tests cover favourites and console filters, a refused login, library filters and
 * search, collecting and removing a game, favourites search, the grade check on deleting, the user
 * info and online windows, news, recordings and upload, the tray icon, and closing the connection
 * on exit.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Communication.Client;
using EntitySet.Client;
using GameListLib;
using Protocol.Common;
using Xunit;

namespace AlnoZa.Tests
{
    public class MainWindowTests
    {
        private static List<string> Names(Control list)
        {
            // Every child is cast to BaseGame, so a child of any other type throws.
            return list.Controls.Cast<BaseGame>().Select(g => g.GameName).ToList();
        }

        private static void Run(Action<frmBrarobexMain> job)
        {
            frmBrarobexMain main = Ui.LoggedIn();
            try
            {
                job(main);
            }
            finally
            {
                Ui.Close(main);
            }
        }

        [Fact]
        public void LogsInAndShowsTheFavourites()
        {
            Run(main =>
            {
                // Login stores the name and grade in the shared UserSettings.
                Assert.True(UserSettings.Instance.LoginStatus);
                Assert.Equal("Alice", UserSettings.Instance.UserName);
                Assert.Equal("12", UserSettings.Instance.Grade);
                Assert.Equal("Alice", ((Label)Ui.Get(main, "lblUserName")).Text);
                Assert.NotNull(((PictureBox)Ui.Get(main, "picPhoto")).Image);
                MyGameList fc = (MyGameList)Ui.Get(main, "myGameList1");
                MyGameList sg = (MyGameList)Ui.Get(main, "myGameList2");
                MyGameList md = (MyGameList)Ui.Get(main, "myGameList3");
                // The check waits for the MD list to fill before reading all three lists.
                Assert.True(Ui.Wait(() => md.Controls.Count > 0));
                Assert.Contains("魂斗罗系列", Names(fc));
                Assert.Equal(new[] { "三国战纪系列" }, Names(sg));
                Assert.Equal(new[] { "怒之铁拳系列" }, Names(md));

                ((CheckBox)Ui.Get(main, "cbxSG")).Checked = false;
                // Unticking the SG box hides the SG list, as its private is_visible flag shows,
                // while the MD list stays visible.
                Assert.False((bool)Ui.Get(sg, "is_visible"));
                Assert.True((bool)Ui.Get(md, "is_visible"));
            });
        }

        [Fact]
        public void LoginIsRefusedForAWrongPasswordOrNoId()
        {
            // This test builds its own login form, so it calls StartServer and Watch itself
            // instead of using LoggedIn.
            Ui.StartServer();
            Ui.Watch();
            using (LoginForm login = new LoginForm { Tag = "by hand" })
            {
                login.Show();
                // The boxes are taken in control order: account, password and server address.
                TextBox[] boxes = login.Controls.OfType<TextBox>().ToArray();
                Button button = login.Controls.OfType<Button>().First();
                boxes[0].Text = "";
                // An empty account is refused with a single message asking for the account.
                button.PerformClick();
                Assert.True(Ui.Wait(() => Ui.Messages.Count == 1));
                Assert.Equal("请输入登录帐号", Ui.Messages[0]);

                boxes[0].Text = "bob";
                boxes[1].Text = "wrong";
                boxes[2].Text = "127.0.0.1";
                button.PerformClick();
                // A wrong password gives a second message containing the failure text, and the
                // form stays visible with no login recorded.
                Assert.True(Ui.Wait(() => Ui.Messages.Count == 2));
                Assert.Contains("登录失败", Ui.Messages[1]);
                Assert.True(login.Visible);
                Assert.False(UserSettings.Instance.LoginStatus);
            }
            // The login attempt used the shared socket helper, so it is disposed for the next
            // test.
            SocketHelper.Instance().Dispose();
        }

        [Fact]
        public void LibraryListsByTypeConsoleAndName()
        {
            Run(main =>
            {
                CategoryGameList library = (CategoryGameList)Ui.Get(main, "categoryGameList1");
                TabControl tabs = (TabControl)Ui.Get(main, "tbcMain");
                Ui.Call(main, "lklblMyGame_Click", Ui.Get(main, "lklblMyGame"), EventArgs.Empty);
                ((CheckBox)Ui.Get(main, "cbxFC")).Checked = false;
                ((CheckBox)Ui.Get(main, "cbxMD")).Checked = false;
                // button1_Click serves several type buttons, told apart by the sender. With FC and
                // MD unticked, only one game is listed.
                Ui.Call(main, "button1_Click", Ui.Get(main, "button12"), EventArgs.Empty);
                // Opening the library leaves tpLib as the only tab and selects it.
                Assert.Equal(new[] { (TabPage)Ui.Get(main, "tpLib") }, tabs.TabPages.Cast<TabPage>());
                Assert.Same(Ui.Get(main, "tpLib"), tabs.SelectedTab);
                Assert.True(Ui.Wait(() => library.Controls.Count > 0));
                Assert.Equal(new[] { "三国战纪" }, Names(library));

                ((CheckBox)Ui.Get(main, "cbxFC")).Checked = true;
                ((TextBox)Ui.Get(main, "txtSearchGame")).Text = "魂斗罗";
                // With FC ticked again, the search finds both games whose names contain the text.
                Ui.Call(main, "btnSearch_Click", null, EventArgs.Empty);
                Assert.True(Ui.Wait(() => Names(library).Contains("魂斗罗")));
                Assert.Equal(new[] { "魂斗罗", "魂斗罗2" }, Names(library));

                ((TextBox)Ui.Get(main, "txtSearchGame")).Text = " ";
                Ui.Call(main, "btnSearch_Click", null, EventArgs.Empty);
                // A blank search text lists nothing rather than every game.
                Assert.True(Ui.Wait(() => library.Controls.Count == 0));

                // The all-games link lists more than two games, starting with the one listed
                // before.
                Ui.Call(main, "picGameLib_Click", Ui.Get(main, "lklblAllgame"), EventArgs.Empty);
                Assert.True(Ui.Wait(() => library.Controls.Count > 2));
                Assert.Equal("三国战纪", Names(library)[0]);
            });
        }

        [Fact]
        public void CollectingALibraryGameDownloadsItAndRemovingItDropsIt()
        {
            Run(main =>
            {
                string rom = Path.Combine(Application.StartupPath, "config", "games", "fcroms", "tank.nes");
                // The rom is deleted first, so its presence afterwards proves the download
                // happened.
                File.Delete(rom);
                CategoryGameList library = (CategoryGameList)Ui.Get(main, "categoryGameList1");
                MyGameList fc = (MyGameList)Ui.Get(main, "myGameList1");
                Ui.Call(main, "button1_Click", Ui.Get(main, "button11"), EventArgs.Empty);
                Assert.True(Ui.Wait(() => Names(library).Contains("坦克大战")));
                BaseGame tank = library.Controls.Cast<BaseGame>().First(g => g.GameName == "坦克大战");
                // Clicking a library tile collects it: the FC favourites gain the series tile and
                // the rom file is written.
                Ui.Call(main, "categoryGameList1_UserControlClicked", tank, EventArgs.Empty);
                Assert.True(Ui.Wait(() => Names(fc).Contains("坦克大战系列")));
                // The rom must arrive complete at 1536 bytes. If it does not, the collected
                // messages become the failure text.
                Assert.True(Ui.Wait(() => File.Exists(rom) && new FileInfo(rom).Length == 1536), string.Join("|", Ui.Messages));

                MyGame tile = fc.Controls.Cast<MyGame>().First(g => g.GameName == "坦克大战系列");
                // The first context menu item removes the tile, and the other favourites stay.
                tile.ContextMenuStrip.Items[0].PerformClick();
                Assert.True(Ui.Wait(() => !Names(fc).Contains("坦克大战系列")));
                Assert.Contains("魂斗罗系列", Names(fc));
            });
        }

        [Fact]
        public void GameTilesKeepDistinctNamesAndSlotsAndShowTheirDetails()
        {
            using (MyGameList list = new MyGameList())
            {
                for (int i = 0; i < 4; i++)
                {
                    list.AddGameInfo("g" + i, 0, "", "fcroms", "", "", "", "", "", "", i);
                    // At i == 2 the tile named by the second child is removed before the fourth
                    // tile is added, so the fourth must not reuse a name or position still taken.
                    if (i == 2)
                    {
                        list.RemoveAt(list.Controls[1].Name);
                    }
                }
                // Three tiles remain, and their names and their locations must all differ.
                Assert.Equal(3, list.Controls.Cast<Control>().Select(c => c.Name).Distinct().Count());
                Assert.Equal(3, list.Controls.Cast<Control>().Select(c => c.Location).Distinct().Count());
            }
            using (CategoryGame game = new CategoryGame("", 0, "坦克大战", 1))
            {
                // The constructor puts the name passed to it on the tile's label.
                Assert.Equal("坦克大战", ((Label)Ui.Get(game, "lblGameName")).Text);
            }
        }

        [Fact]
        public void SearchingFavouritesKeepsTheMatches()
        {
            Run(main =>
            {
                MyGameList fc = (MyGameList)Ui.Get(main, "myGameList1");
                MyGameList sg = (MyGameList)Ui.Get(main, "myGameList2");
                Assert.True(Ui.Wait(() => sg.Controls.Count > 0));
                TextBox box = (TextBox)Ui.Get(main, "txtSearchMySGGame");
                box.Text = "三国";
                // Return in the SG search box filters every list. FC has no match, so it is
                // emptied.
                Ui.Call(main, "txtSearchMyGame_KeyDown", box, new KeyEventArgs(Keys.Return));
                Assert.True(Ui.Wait(() => fc.Controls.Count == 0));
                Assert.Equal(new[] { "三国战纪系列" }, Names(sg));
            });
        }

        [Fact]
        public void DeletingALibraryGameNeedsTheGrade()
        {
            Run(main =>
            {
                CategoryGameList library = (CategoryGameList)Ui.Get(main, "categoryGameList1");
                Ui.Call(main, "button1_Click", Ui.Get(main, "button14"), EventArgs.Empty);
                Assert.True(Ui.Wait(() => Names(library).Contains("足球小将")));
                CategoryGame game = library.Controls.Cast<CategoryGame>().First(g => g.GameName == "足球小将");
                // Grade 3 is too low to delete, and the message says there is no permission.
                UserSettings.Instance.Grade = "3";
                Ui.Call(game, "smiDel_Click", null, EventArgs.Empty);
                Assert.Contains("没有权限删除游戏", Ui.Messages.Last());

                UserSettings.Instance.Grade = "12";
                Ui.Call(game, "smiDel_Click", null, EventArgs.Empty);
                Assert.Contains("已从游戏库中删除", Ui.Messages.Last());
                // The list is cleared and reloaded. The 1500 ms wait must run out empty because
                // the deleted game no longer comes back.
                library.Controls.Clear();
                Ui.Call(main, "button1_Click", Ui.Get(main, "button14"), EventArgs.Empty);
                Assert.False(Ui.Wait(() => library.Controls.Count > 0, 1500));
            });
        }

        [Fact]
        public void UserInfoShowsExperienceGradeAndRank()
        {
            Run(main =>
            {
                using (frmUserInfo info = new frmUserInfo("127.0.0.1"))
                {
                    string[] texts = info.Controls.OfType<Label>().Select(l => l.Text).ToArray();
                    // Grade 12 shows 1300 as the experience needed to level up and a rank of 1.
                    Assert.Contains("等级: 12", texts);
                    Assert.Contains("升级所需经验: 1300", texts);
                    Assert.Contains("等级排名: 1", texts);
                    // Substring(5) skips the five characters of the label prefix, leaving the
                    // number.
                    int exp = int.Parse(texts.Single(t => t.StartsWith("经验值: ")).Substring(5));
                    Assert.True(exp >= 650);
                    // The bar shows experience as a whole percentage of 1300, so 650 gives 50.
                    Assert.Equal(exp * 100 / 1300, info.Controls.OfType<ProgressBar>().Single().Value);
                }
            });
        }

        [Fact]
        public void OnlineWindowListsPlayersWithTheirExperience()
        {
            Run(main =>
            {
                using (Player bob = new Player("bob"))
                {
                    // The online window already exists as a private field, and the handler only
                    // shows it.
                    Form online = (Form)Ui.Get(main, "frmOnline");
                    Ui.Call(main, "btnShowOnline_Click", null, EventArgs.Empty);
                    ListView users = (ListView)Ui.Get(online, "dgUsers");
                    // The list holds the logged-in user and Bob, so it has two rows.
                    Ui.Call(online, "button2_Click", null, EventArgs.Empty);
                    Assert.True(Ui.Wait(() => users.Items.Count == 2));
                    Ui.Call(online, "timer1_Tick", null, EventArgs.Empty);
                    // After the timer refresh, the row keyed "2" reads 3 in sub-item 8, 120 in
                    // sub-item 7 and 30 in sub-item 12.
                    Assert.True(Ui.Wait(() => users.Items["2"].SubItems[8].Text == "3"));
                    Assert.Equal("120", users.Items["2"].SubItems[7].Text);
                    Assert.Equal("30", users.Items["2"].SubItems[12].Text);
                    // The main window's link shows the player count in parentheses.
                    Assert.Equal("显示在线玩家(2)", ((LinkLabel)Ui.Get(main, "lkShowOnlineUser")).Text);

                    // Closing by the user only minimizes it; an exit closes it.
                    FormClosingEventArgs closing = new FormClosingEventArgs(CloseReason.UserClosing, false);
                    Ui.Call(online, "frmOnlineUsers_FormClosing", null, closing);
                    Assert.True(closing.Cancel);
                    closing = new FormClosingEventArgs(CloseReason.ApplicationExitCall, false);
                    Ui.Call(online, "frmOnlineUsers_FormClosing", null, closing);
                    Assert.False(closing.Cancel);
                }
            });
        }

        [Fact]
        public void NewsRecordingsAndRomUpload()
        {
            Run(main =>
            {
                FrmMsg news = (FrmMsg)Ui.Get(main, "frmMsg");
                Assert.Equal("最新动态", news.Text);

                string folder = Path.Combine(Application.StartupPath, "movies", "mdroms");
                Directory.CreateDirectory(folder);
                // An empty file in the mdroms movie folder is enough for LoadMovies to list it by
                // name.
                File.WriteAllText(Path.Combine(folder, "Alice_game_2_0_t_mdroms_00_.wmv"), "");
                using (frmViewMovie movies = new frmViewMovie())
                {
                    movies.LoadMovies();
                    Assert.Contains(Ui.Find<ListView>(movies).Items.Cast<ListViewItem>(), i => i.Text == "Alice_game_2_0_t_mdroms_00_.wmv");
                }

                string file = Path.Combine(Path.GetTempPath(), "upload test.nes");
                File.WriteAllText(file, "rom");
                using (frmRomUploadManage upload = new frmRomUploadManage())
                {
                    upload.Controls.OfType<TextBox>().First().Text = file;
                    upload.Controls.OfType<ComboBox>().First().Text = "mdroms";
                    // The upload copies the file under web/nes/roms/mdroms below the startup path,
                    // keeping its name with the space.
                    Ui.Call(upload, "btnUpload_Click", null, EventArgs.Empty);
                }
                Assert.Equal("上传成功", Ui.Messages.Last());
                Assert.Equal("rom", File.ReadAllText(Path.Combine(Application.StartupPath, "web", "nes", "roms", "mdroms", "upload test.nes")));
            });
        }

        [Fact]
        public void ComesBackFromTheTray()
        {
            Run(main =>
            {
                // Minimizing needs a window manager, which Xvfb has not: start from its result.
                main.Visible = false;
                ((NotifyIcon)Ui.Get(main, "notifyIcon1")).Visible = true;
                // Double-clicking the tray icon shows the window again and hides the icon.
                Ui.Call(main, "notifyIcon1_DoubleClick", null, EventArgs.Empty);
                Assert.True(main.Visible);
                Assert.False(((NotifyIcon)Ui.Get(main, "notifyIcon1")).Visible);
            });
        }

        [Fact]
        public void ClosingTheMainWindowClosesTheConnection()
        {
            using (Player bob = new Player("bob"))
            {
                // Closing the main window must close the shared helper, so a later Send throws.
                Ui.Close(Ui.LoggedIn());
                Assert.Throws<InvalidOperationException>(() => SocketHelper.Instance().Send(new RequestOnLineUsers { Protocol = "573" }));
                // The server sees the connection end a moment later: ask until the list has only Bob.
                Assert.True(Ui.Wait(() =>
                {
                    bob.Send(new RequestOnLineUsers { Protocol = "573" });
                    // A condition that is always false turns the wait into a pause of up to 100 ms
                    // for the answer.
                    Ui.Wait(() => false, 100);
                    // The received messages are read under their lock.
                    lock (bob.Received)
                    {
                        RequestOnLineUsers last = bob.Received.OfType<RequestOnLineUsers>().LastOrDefault();
                        // Only the latest answer counts, because earlier answers may still list
                        // Alice.
                        return last != null && last.UserList.Select(u => u.UserName).SequenceEqual(new[] { "Bob" });
                    }
                }));
            }
        }
    }
}
