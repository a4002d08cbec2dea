/*
 * Loads the current user's figures from the server's web service, then builds the dialog from
 * them: an avatar, five text lines and an experience bar. LoadUserInfo never throws, so when the
 * service cannot be reached the dialog still opens with the name and whatever fields were filled.
 * The avatar is fetched as a gif numbered by the user's image index, and a failed fetch leaves the
 * picture box empty.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CommTool.MyService;
using CommTool.WebImage;
using CommTool.WebService;
using EntitySet.Client;
using EntitySet.Common;

namespace AlnoZa
{
    /// <summary>
    /// The logged-in user's name, avatar, and experience, grade and rank from the web service.
    /// </summary>
    public class frmUserInfo : Form
    {
        public frmUserInfo(string serverIp)
        {
            // This must run first, because the labels and the bar below read its fields.
            UserInfoEx info = LoadUserInfo(serverIp, UserSettings.Instance.UserName);
            PictureBox picture = new PictureBox { Location = new Point(12, 12), Size = new Size(64, 64), SizeMode = PictureBoxSizeMode.Zoom };
            // Example: image index 3 fetches playerImagePath + "3.gif".
            Stream stream = WebImage.getUrlImageStream(frmBrarobexMain.playerImagePath + UserSettings.Instance.ImageIndex + ".gif");
            if (stream != null)
            {
                picture.Image = Image.FromStream(stream);
                stream.Close();
            }
            Controls.Add(picture);
            string[] lines =
            {
                "玩家: " + info.UserName,
                "经验值: " + info.Exp,
                "等级: " + info.Grade,
                "升级所需经验: " + info.NextExp,
                "等级排名: " + info.Rank
            };
            for (int i = 0; i < lines.Length; i++)
            {
                // Labels step 22 pixels down from 12, so the five lines sit at 12, 34, 56, 78 and
                // 100, above the bar at 125.
                Controls.Add(new Label { Text = lines[i], Location = new Point(90, 12 + i * 22), AutoSize = true });
            }
            ProgressBar progress = new ProgressBar { Location = new Point(12, 125), Width = 260 };
            // The bar accepts only 0 to 100, so the percentage is clamped: 150 of 200 gives 75,
            // and a value past the goal stays at 100.
            progress.Value = (int)Math.Max(0, Math.Min(100, info.Progress));
            Controls.Add(progress);
            Text = "玩家信息";
            ClientSize = new Size(285, 160);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
        }

        /// <summary>
        /// Reads the user's row from the web service of that server; the fields stay empty when it
        /// cannot be had.
        /// </summary>
        public static UserInfoEx LoadUserInfo(string serverIp, string userName)
        {
            UserInfoEx info = new UserInfoEx();
            info.UserName = userName;
            try
            {
                Service service = WebServiceHelper.CreateMyService("http://" + serverIp + "/CommWebservice/Service.asmx");
                // The name goes in single quotes with each quote inside it doubled, so O'Neil is
                // sent as 'O''Neil'; a null name is sent as ''.
                DataSet ds = service.GetOnLineUser("'" + (userName ?? "").Replace("'", "''") + "'", "");
                service.Dispose();
                // If there is no table or no row, this line throws into the empty catch, leaving
                // every field but UserName unset.
                DataRow row = ds.Tables[0].Rows[0];
                // Fields are set in order, so a failure part way, such as a missing rank column,
                // keeps the values read before it.
                info.Exp = row["experience"].ToString();
                info.Grade = row["mainGrade"].ToString();
                info.NextExp = row["升级所需经验"].ToString();
                info.Rank = row["等级排名"].ToString();
                // Progress is experience over experience needed, in percent: 150 and 200 give 75.
                // A zero need with positive experience gives an infinite double rather than an
                // exception, which the constructor clamps to 100.
                info.Progress = Convert.ToDouble(row["experience"]) / Convert.ToDouble(row["升级所需经验"]) * 100;
            }
            catch (Exception)
            {
            }
            return info;
        }
    }
}
