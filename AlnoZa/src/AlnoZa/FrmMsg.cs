using System;
using System.Drawing;
using System.Windows.Forms;
using EntitySet.Client;

namespace AlnoZa
{
    /// <summary>
    /// The news window: the platform's news page from the server the user logged in to.
    /// </summary>
    public class FrmMsg : Form
    {
        public FrmMsg()
        {
            string server = string.IsNullOrEmpty(UserSettings.Instance.SeverIP) ? Properties.Settings.Default.ServerIP : UserSettings.Instance.SeverIP;
            WebBrowser browser = new WebBrowser();
            browser.Dock = DockStyle.Fill;
            Controls.Add(browser);
            browser.Url = new Uri("http://" + server + "/nes/GameWeb/news.htm");
            Text = "最新动态";
            ClientSize = new Size(360, 260);
            StartPosition = FormStartPosition.Manual;
            Location = new Point(Screen.PrimaryScreen.WorkingArea.Right - Width, Screen.PrimaryScreen.WorkingArea.Bottom - Height);
        }
    }
}
