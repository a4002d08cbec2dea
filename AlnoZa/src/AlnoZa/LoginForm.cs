/*
 * Collects account, password and server, prefilled from UserSettings; the server falls back to the
 * configured ServerIP. The button connects the shared SocketHelper to that server on the
 * configured port and sends 501. Replies come through BuildText and are marshalled to the UI
 * thread with Invoke. On 502.1 the settings are filled and saved, and DialogResult is set to OK.
 * On 502.0 the connection is dropped and the button is enabled again. The BuildText subscription
 * is removed when the form closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Communication.Client;
using EntitySet.Client;
using Protocol.Base;
using Protocol.Common;

namespace AlnoZa
{
    /// <summary>
    /// The login dialog: connects to the platform server and sends the login (501). A 502.1 reply
    /// fills UserSettings and closes it; a 502.0 reply leaves it open.
    /// </summary>
    public class LoginForm : Form
    {
        private readonly TextBox txtLoginId = new TextBox();
        private readonly TextBox txtPassword = new TextBox();
        private readonly TextBox txtServer = new TextBox();
        private readonly CheckBox cbxRemember = new CheckBox();
        private readonly Button btnLogin = new Button();

        public LoginForm()
        {
            // Initializes the settings when nothing has yet, so this form can be their first user.
            if (UserSettings.Instance == null)
            {
                UserSettings.Initialize();
            }
            UserSettings settings = UserSettings.Instance;
            // Reset here; only LoggedIn sets it back to true.
            settings.LoginStatus = false;
            txtLoginId.Text = settings.LoginUserId;
            txtPassword.Text = settings.Password;
            txtPassword.PasswordChar = '*';
            txtServer.Text = string.IsNullOrEmpty(settings.SeverIP) ? Properties.Settings.Default.ServerIP : settings.SeverIP;
            cbxRemember.Text = "记住密码";
            cbxRemember.Checked = settings.RememberPassword;
            btnLogin.Text = "登录";
            btnLogin.Click += btnLogin_Click;

            string[] captions = { "帐号", "密码", "服务器" };
            Control[] fields = { txtLoginId, txtPassword, txtServer };
            // Rows are 30 px apart, with labels 3 px below their boxes. For example, the server
            // row puts its box at y 72 and its label at y 75.
            for (int i = 0; i < fields.Length; i++)
            {
                Controls.Add(new Label { Text = captions[i], Location = new Point(12, 15 + i * 30), AutoSize = true });
                fields[i].Location = new Point(70, 12 + i * 30);
                fields[i].Width = 160;
                Controls.Add(fields[i]);
            }
            cbxRemember.Location = new Point(70, 100);
            btnLogin.Location = new Point(155, 130);
            Controls.Add(cbxRemember);
            Controls.Add(btnLogin);
            AcceptButton = btnLogin;
            Text = "登录";
            ClientSize = new Size(250, 165);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            SocketHelper.Instance().BuildText += OnBuildText;
            FormClosed += (sender, e) => SocketHelper.Instance().BuildText -= OnBuildText;
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            if (txtLoginId.Text.Trim() == "")
            {
                MessageBox.Show(this, "请输入登录帐号", "登录");
                return;
            }
            // Connects with the trimmed server text and ServerPort (8501 unless the config
            // overrides it). On failure the button stays enabled for another try.
            if (!SocketHelper.Instance().Connect(txtServer.Text.Trim(), Properties.Settings.Default.ServerPort))
            {
                MessageBox.Show(this, "无法连接服务器 " + txtServer.Text.Trim(), "登录");
                return;
            }
            // Disabled until a reply arrives; Refused enables it again.
            btnLogin.Enabled = false;
            RequestLogin login = new RequestLogin();
            login.Protocol = "501";
            login.LoginUserId = txtLoginId.Text.Trim();
            // Unlike the account, the password is sent as typed, untrimmed.
            login.Password = txtPassword.Text;
            SocketHelper.Instance().Send(login);
        }

        private void OnBuildText(object sender, EventArgs e)
        {
            CommonProtocol cp = (CommonProtocol)sender;
            // Other protocols are ignored. Invoke runs the handler on the UI thread and waits for
            // it.
            if (cp.Protocol == "502.1")
            {
                Invoke(new Action<ResponseLoginSuccessfully>(LoggedIn), (ResponseLoginSuccessfully)cp);
            }
            else if (cp.Protocol == "502.0")
            {
                Invoke(new Action(Refused));
            }
        }

        private void LoggedIn(ResponseLoginSuccessfully reply)
        {
            UserSettings settings = UserSettings.Instance;
            settings.UserId = reply.UserId;
            settings.UserName = reply.UserName;
            settings.ImageIndex = reply.ImageIndex;
            settings.LoginUserId = txtLoginId.Text.Trim();
            settings.SeverIP = txtServer.Text.Trim();
            settings.RememberPassword = cbxRemember.Checked;
            // The password is kept only when "remember" is checked; otherwise an empty string is
            // stored.
            settings.Password = cbxRemember.Checked ? txtPassword.Text : "";
            // The grade comes from frmUserInfo.LoadUserInfo for this server and user name; a null
            // Grade becomes "0".
            settings.Grade = frmUserInfo.LoadUserInfo(settings.SeverIP, settings.UserName).Grade ?? "0";
            settings.LoginStatus = true;
            // A failure to save is only reported; the login still completes.
            try
            {
                settings.Serialize();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "保存设置失败: " + ex.Message, "登录");
            }
            ConsoleOutput.ShowLogin(reply.UserId, reply.UserName);
            // Setting DialogResult closes a form shown with ShowDialog, and the FormClosed handler
            // then unsubscribes.
            DialogResult = DialogResult.OK;
        }

        private void Refused()
        {
            // Disconnects so the next click opens a fresh connection.
            SocketHelper.Instance().Disconnect();
            btnLogin.Enabled = true;
            MessageBox.Show(this, "登录失败,帐号或密码错误", "登录");
        }
    }
}
