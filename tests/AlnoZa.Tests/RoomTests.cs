/*
 * Runs integration tests against a room window: a second connection takes seat 1 of desk 1, the
 * logged-in window sits at seat 2, and each test acts on the room form that opens. InRoom sets up
 * that scene and passes the room on to a job. The tests check which room and key panel each series
 * gets and what leaving the desk does. They also check readiness and game start, key-panel paging
 * and key messages, recording and upload, and closing an emulator process by its batch file name.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ControlSetControl;
using EntitySet.Client;
using EntitySet.Common;
using GameCommu;
using Protocol.Common;
using Xunit;

namespace AlnoZa.Tests
{
    public class RoomTests
    {
        /// <summary>
        /// Sits the player at desk 1 of the hall (Bob takes seat 1 first) and runs the job in the room.
        /// </summary>
        private static void InRoom(string series, int hallId, System.Action<Player, HallTabPage, RoomForm> job)
        {
            // The using block disposes the player after the job, which closes its connection to
            // the server.
            using (Player bob = new Player("bob"))
            {
                // Bob is seated before the hall window opens, so desk 1 already shows him and seat
                // 2 is free for the logged-in user.
                HallTests.Sit(bob, hallId, 1, 1);
                HallTests.InHallWindow(series, (main, hall) =>
                {
                    HallTabPage tab = HallTests.Enter(hall, hallId);
                    // Waiting for Bob's name makes sure the desk list holds the server's desk
                    // state before the desk is clicked.
                    Assert.True(Ui.Wait(() => HallTests.Desks(tab)[0].SeatName(1) == "Bob"));
                    HallTests.Click(HallTests.Desks(tab)[0]);
                    RoomForm room = null;
                    // Only one of the three room fields is expected to be set, depending on the
                    // series; the ?? chain takes whichever is non-null, and the assignment inside
                    // the lambda keeps it for the job.
                    Assert.True(Ui.Wait(() => (room = (RoomForm)tab.sgRoom ?? (RoomForm)tab.fcRoom ?? tab.mdRoom) != null));
                    // The job starts only after the desk list shows the logged-in user in seat 2.
                    Assert.True(Ui.Wait(() => HallTests.Desks(tab)[0].SeatName(2) == "Alice"));
                    job(bob, tab, room);
                });
            }
        }

        private static Button Button(Form form, string text)
        {
            // Only direct child buttons of the form are searched, and First throws
            // InvalidOperationException if none has that text.
            return form.Controls.OfType<Button>().First(b => b.Text == text);
        }

        /// <summary>
        /// Each row gives a series name, its hall id, the expected room form type and the expected
        /// key panel type.
        /// </summary>
        [Theory]
        [InlineData("魂斗罗系列", 1, typeof(FrmFCRoom), typeof(FCControlSetControl))]
        [InlineData("三国战纪系列", 5, typeof(FrmSGRoom), typeof(PGMControlSetControl))]
        [InlineData("怒之铁拳系列", 7, typeof(FrmMDRoom), typeof(PGMControlSetControl))]
        public void EachConsoleRoomHasItsKeyPanelAndLeavingFreesTheSeat(string series, int hallId, Type roomType, Type panelType)
        {
            InRoom(series, hallId, (bob, tab, room) =>
            {
                Assert.IsType(roomType, room);
                Assert.IsType(panelType, room.KeyPanel);
                // The key panel must hold the main window's static gc instance, not a copy of its
                // own.
                Assert.Same(frmBrarobexMain.gc, room.KeyPanel.Gc);
                room.Close();
                Assert.True(Ui.Wait(() => HallTests.Desks(tab)[0].SeatName(2) == null));
                // Leaving is checked from Bob's side: he must have received a LeaveDesk with
                // protocol 526 for user id 1.
                Assert.True(bob.Received.OfType<LeaveDesk>().Any(m => m.Protocol == "526" && m.UserId == 1));
                // After the room closes, none of the three static room fields may still point at a
                // form.
                Assert.Null(MainForm.sgRoom ?? (Form)MainForm.fcRoom ?? MainForm.mdRoom);
                Assert.Equal(EnumGameStatu.InHall, UserSettings.Instance.GameStatu);
            });
        }

        [Fact]
        public void TheGameStartsWhenAllAreReadyAndTheEmulatorFailureIsSaid()
        {
            InRoom("三国战纪系列", 5, (bob, tab, room) =>
            {
                // A single ready click sets the user to Prepare and the desk status to 2, but the
                // desk's game status stays Normal while Bob is not ready.
                Button(room, "准备").PerformClick();
                Assert.True(Ui.Wait(() => UserSettings.Instance.GameStatu == EnumGameStatu.Prepare));
                Assert.True(Ui.Wait(() => HallTests.Desks(tab)[0].DeskInfo.DeskStatus == 2));
                Assert.Equal(EnumGameStatu.Normal, HallTests.Desks(tab)[0].DeskInfo.GameStatu);

                // Bob's readiness message for hall 5, desk 1 completes the desk, so both the desk
                // and the user then switch to Game.
                bob.Send(new RequestPrepareStatus { Protocol = "527", HallId = 5, DeskId = 1, IsPrepareOK = true });
                Assert.True(Ui.Wait(() => HallTests.Desks(tab)[0].DeskInfo.GameStatu == EnumGameStatu.Game));
                Assert.True(Ui.Wait(() => UserSettings.Instance.GameStatu == EnumGameStatu.Game));
                // The emulator start is expected to fail here; the wait allows up to 60 seconds
                // for that status text, and the room must stay open afterwards.
                Assert.True(Ui.Wait(() => room.Status == "模拟器启动失败", 60000));
                Assert.True(room.Visible);
            });
        }

        [Fact]
        public void KeyPanelSwitchesPagesAndTakesTheEmulatorsKeys()
        {
            InRoom("三国战纪系列", 5, (bob, tab, room) =>
            {
                // set1 is a private field, read by reflection, and it serves as the first page of
                // the panel.
                Control page1 = (Control)Ui.Get(room.KeyPanel, "set1");
                // Two clicks of the switch button must hide the first page and then show it again.
                Button(room, "切换设置").PerformClick();
                Assert.False((bool)Ui.Get(page1, "is_visible"));
                Button(room, "切换设置").PerformClick();
                Assert.True((bool)Ui.Get(page1, "is_visible"));

                // Key data is a list of entries ending in '#', each of the form name&key&number;
                // "P1 Coin&5&3" sets P1coin.keyCode to "5".
                room.OnGameMessage(null, new DataEventArgs { Type = "keys", Data = "P1 Coin&5&3#P1 Button 1&A&4#" });
                Assert.True(Ui.Wait(() => room.KeyPanel.P1coin.keyCode == "5"));
                Assert.IsType<PGMControlSetControl>(room.KeyPanel);
                // A list with Payout, Big and Small entries swaps the panel for a
                // FruitControlSetControl, where the Payout key "P" lands on P1start.
                room.OnGameMessage(null, new DataEventArgs { Type = "keys", Data = "P1 Coin&5&3#P1 Payout&P&1#P1 Big&B&2#P1 Small&S&3#" });
                Assert.True(Ui.Wait(() => room.KeyPanel is FruitControlSetControl && room.KeyPanel.P1start.keyCode == "P"));
            });
        }

        [Fact]
        public void RecordingIsSavedAsWmvListedAndUploaded()
        {
            InRoom("怒之铁拳系列", 7, (bob, tab, room) =>
            {
                Button(room, "录像").PerformClick();
                frmRecordMovie record = null;
                // The record button opens frmRecordMovie as its own form, so it is found through
                // Application.OpenForms.
                Assert.True(Ui.Wait(() => (record = Application.OpenForms.OfType<frmRecordMovie>().FirstOrDefault()) != null));
                Assert.Contains("屏幕视频/音频 - 高(CBR)", ((ComboBox)Ui.Get(record, "cbbEncProfile")).Items.Cast<string>());
                // The capture area's four boxes are all set to 100.
                foreach (string box in new[] { "tbX", "tbY", "tbL", "tbW" })
                {
                    ((TextBox)Ui.Get(record, box)).Text = "100";
                }
                ((TextBox)Ui.Get(record, "txtTitle")).Text = "t";
                // The private click handlers are invoked by reflection with a null sender.
                Ui.Call(record, "buttonCap_Click", null, EventArgs.Empty);
                string folder = Path.Combine(Application.StartupPath, "movies", "mdroms");
                // Starting the capture creates this file in movies/mdroms before any movie is
                // finished.
                Assert.True(File.Exists(Path.Combine(folder, "Alice_怒之铁拳_2_0_t_mdroms")));
                Ui.Call(record, "buttonCapPas_Click", null, EventArgs.Empty);
                Assert.Equal("取消暂停", ((Button)Ui.Get(record, "buttonCapPas")).Text);
                // Stopping writes the .wmv with the _00_ suffix; the upload dialog that follows is
                // clicked by Ui.Watch, which yields the success message and the copy under
                // web/nes/movies.
                Ui.Call(record, "buttonCapStop_Click", null, EventArgs.Empty);

                string movie = "Alice_怒之铁拳_2_0_t_mdroms_00_.wmv";
                Assert.True(File.Exists(Path.Combine(folder, movie)));
                Assert.Contains("录像上传成功", Ui.Messages);
                Assert.True(File.Exists(Path.Combine(Application.StartupPath, "web", "nes", "movies", movie)));
                using (frmViewMovie movies = new frmViewMovie())
                {
                    movies.LoadMovies();
                    Assert.Contains(Ui.Find<ListView>(movies).Items.Cast<ListViewItem>(), i => i.Text == movie);
                }
                Ui.Call(record, "buttonPlay_Click", null, EventArgs.Empty);
                record.Close();
            });
        }

        [Fact]
        public void ClosingAnEmulatorFindsItsProcessByTheBatchFileName()
        {
            // Copying sleep under the name mdcomm gives a process that waits 60 seconds and whose
            // name matches the batch file's base name.
            string program = Path.Combine(Path.GetTempPath(), "mdcomm");
            File.Copy("/bin/sleep", program, true);
            using (System.Diagnostics.Process emulator = System.Diagnostics.Process.Start(program, "60"))
            using (GameCommu.GameCommu gc = new GameCommu.GameCommu())
            {
                // The test expects closeProcess to map MDCOMM.BAT to the running mdcomm process
                // despite the different case and the extension.
                Assert.True(gc.closeProcess("MDCOMM.BAT"));
                Assert.True(emulator.WaitForExit(5000));
            }
        }
    }
}
