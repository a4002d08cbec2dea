/*
 * Shows one recording's name with an upload button. On click it PUTs the local file to the
 * server's movies folder and closes itself only when that succeeds, so a failed upload can be
 * retried from the same dialog. Its static Upload is also the upload routine of
 * frmRomUploadManage.
 */
using System;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using EntitySet.Client;

namespace AlnoZa
{
    /// <summary>
    /// Uploads a finished recording to the server's movie folder.
    /// </summary>
    public class frmUploadMovie : Form
    {
        /// <summary>
        /// The name is shown and used in the address; fullFileName is the local path whose bytes
        /// are sent.
        /// </summary>
        private readonly string fileName;
        private readonly string fullFileName;

        public frmUploadMovie(string fileName, string fullFileName)
        {
            this.fileName = fileName;
            this.fullFileName = fullFileName;
            Label label = new Label { Text = fileName, Location = new Point(12, 12), AutoSize = true };
            Button btnUpload = new Button { Text = "上传", Location = new Point(12, 40) };
            btnUpload.Click += btnUpload_Click;
            Controls.Add(label);
            Controls.Add(btnUpload);
            Text = "上传录像";
            ClientSize = new Size(360, 75);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
        }

        private void btnUpload_Click(object sender, EventArgs e)
        {
            string url = "http://" + UserSettings.Instance.SeverIP + "/nes/movies/" + Uri.EscapeDataString(fileName);
            bool ok = Upload(url, fullFileName);
            MessageBox.Show(this, ok ? "录像上传成功" : "录像上传失败", Text);
            if (ok)
            {
                Close();
            }
        }

        /// <summary>
        /// Stores the file at the url with an HTTP PUT; false when that fails.
        /// </summary>
        public static bool Upload(string url, string file)
        {
            // WebClient throws WebException for a failed connection or an error status from the
            // server, and an unreadable file also throws; all of these become false, and the cause
            // is not kept.
            try
            {
                // The using block releases the client whether UploadFile returns or throws.
                using (WebClient client = new WebClient())
                {
                    client.UploadFile(url, "PUT", file);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
