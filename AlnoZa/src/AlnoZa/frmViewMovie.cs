/*
 * Lists recordings found one level below the movies folder beside the program, one row per .wmv
 * file with its folder name as the console and its last write time. A double-click opens the row
 * with the program Windows associates with the file. The list is rebuilt each time the form is
 * activated, so recordings saved while it was in the background appear when it regains focus.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace AlnoZa
{
    /// <summary>
    /// Lists the recordings that frmRecordMovie saves (movies\&lt;console&gt;\*.wmv under the startup
    /// folder) and opens the one chosen.
    /// </summary>
    public class frmViewMovie : Form
    {
        private readonly ListView lvMovies = new ListView();

        public frmViewMovie()
        {
            lvMovies.Dock = DockStyle.Fill;
            lvMovies.View = View.Details;
            lvMovies.FullRowSelect = true;
            lvMovies.Columns.Add("录像", 360);
            lvMovies.Columns.Add("机种", 80);
            lvMovies.Columns.Add("时间", 140);
            lvMovies.DoubleClick += lvMovies_DoubleClick;
            Controls.Add(lvMovies);
            Text = "游戏录像";
            ClientSize = new Size(600, 360);
            StartPosition = FormStartPosition.CenterScreen;
            // Activated also fires on first show, so the constructor does not load the list
            // itself.
            Activated += (sender, e) => LoadMovies();
        }

        public void LoadMovies()
        {
            // Clearing first keeps repeated activations from duplicating rows.
            lvMovies.Items.Clear();
            string folder = Path.Combine(Application.StartupPath, "movies");
            if (!Directory.Exists(folder))
            {
                return;
            }
            // Only the direct subfolders are searched, not deeper ones, so a .wmv placed directly
            // in movies or two levels down is not listed.
            foreach (string console in Directory.GetDirectories(folder))
            {
                foreach (string file in Directory.GetFiles(console, "*.wmv"))
                {
                    ListViewItem item = new ListViewItem(Path.GetFileName(file));
                    item.SubItems.Add(Path.GetFileName(console));
                    // The time is given to the minute on a 24-hour clock, so files written within
                    // the same minute show the same time.
                    item.SubItems.Add(File.GetLastWriteTime(file).ToString("yyyy-MM-dd HH:mm"));
                    // The full path is kept in Tag for the double-click handler.
                    item.Tag = file;
                    lvMovies.Items.Add(item);
                }
            }
        }

        private void lvMovies_DoubleClick(object sender, EventArgs e)
        {
            if (lvMovies.SelectedItems.Count == 0)
            {
                return;
            }
            try
            {
                // Process.Start with a file path goes through the shell, so a file with no
                // associated player, or one deleted since listing, throws and is reported in the
                // message box.
                Process.Start((string)lvMovies.SelectedItems[0].Tag);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Text);
            }
        }
    }
}
