/*
 * Shows a fixed tool window, centred on screen and kept off the taskbar, whose whole client area
 * is one label with a centred text asking the user to wait while loading.
 */
using System.Drawing;
using System.Windows.Forms;

namespace AlnoZa
{
    /// <summary>
    /// The small "please wait" window shown while a list fills.
    /// </summary>
    public class FrmWait : Form
    {
        public FrmWait()
        {
            Label label = new Label();
            label.Text = "正在加载,请稍候......";
            label.Dock = DockStyle.Fill;
            label.TextAlign = ContentAlignment.MiddleCenter;
            Controls.Add(label);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            ClientSize = new Size(220, 60);
            Text = "请稍候";
        }
    }
}
