/*
 * Builds a small fixed dialog where the user picks a local file and one of three console folders,
 * then sends the file to the server with frmUploadMovie.Upload and reports the result in a message
 * box. The server address comes from UserSettings.Instance.SeverIP, read at click time, so a
 * changed setting applies without reopening the form.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using EntitySet.Client;

namespace AlnoZa
{
    /// <summary>
    /// Uploads a rom file into the server's rom folder of the console chosen.
    /// </summary>
    public class frmRomUploadManage : Form
    {
        private readonly TextBox txtFile = new TextBox();
        private readonly ComboBox cbbConsole = new ComboBox();

        public frmRomUploadManage()
        {
            Button btnBrowse = new Button { Text = "浏览...", Location = new Point(300, 10) };
            Button btnUpload = new Button { Text = "上传", Location = new Point(300, 42) };
            txtFile.Location = new Point(12, 12);
            txtFile.Width = 280;
            cbbConsole.Location = new Point(12, 44);
            cbbConsole.DropDownStyle = ComboBoxStyle.DropDownList;
            // These names become the folder in the upload address; the drop-down style allows only
            // them, and selecting index 0 keeps the text from being empty.
            cbbConsole.Items.AddRange(new object[] { "fcroms", "sgroms", "mdroms" });
            cbbConsole.SelectedIndex = 0;
            btnBrowse.Click += btnBrowse_Click;
            btnUpload.Click += btnUpload_Click;
            Controls.AddRange(new Control[] { txtFile, cbbConsole, btnBrowse, btnUpload });
            Text = "上传游戏";
            ClientSize = new Size(385, 80);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                txtFile.Text = dialog.FileName;
            }
        }

        private void btnUpload_Click(object sender, EventArgs e)
        {
            string url = "http://" + UserSettings.Instance.SeverIP + "/nes/roms/" + cbbConsole.Text + "/" + Uri.EscapeDataString(Path.GetFileName(txtFile.Text));
            // Upload catches every exception, so a path that cannot be read ends in the failure
            // message rather than an error.
            MessageBox.Show(this, frmUploadMovie.Upload(url, txtFile.Text) ? "上传成功" : "上传失败", Text);
        }
    }
}
