/*
 * Records the screen, and can also stream it live, through the WMEncoder COM library while a game
 * runs, and lets the user pick the capture area first. The area is held as text in tbX, tbY, tbL
 * (height) and tbW (width). Those fields are filled in one of three ways: by the full-screen radio
 * button, by the game window's rectangle, or by a mouse pick that frames whatever window is under
 * the cursor with reversible XOR frames. buttonCap_Click builds a fresh encoder from those fields
 * and the form's options, and starts it. Every three seconds timer1 shows the encoder state on the
 * caller's button. buttonCapStop_Click stops the encoder, renames the output to its final .wmv
 * name and offers to upload it; closing the form runs the same stop path.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using WMEncoderLib;

namespace AlnoZa
{
    public partial class frmRecordMovie : Form
    {
        /// <summary>
        /// Only rbBlock_CheckedChanged reads this flag.
        /// </summary>
        bool bFirstRun = true;
        /// <summary>
        /// The encoder that every handler drives. buttonCap_Click replaces it with a new instance
        /// on each start, and FormClosing drops it.
        /// </summary>
        WMEncoder enc;
        IWMEncSourcePluginInfoManager wspim;
        /// <summary>
        /// True from rbWindow_MouseDown until the next MouseUp; while it is set, MouseMove draws a
        /// frame around the window under the cursor.
        /// </summary>
        bool bMouseCaptured;
        /// <summary>
        /// Static, so all instances of the form share it; enc_OnStateChange sets it when the
        /// encoder reports stopped.
        /// </summary>
        static bool bDone;
        /// <summary>
        /// The reversible frame currently on screen, in screen coordinates. An empty rectangle
        /// means no frame is drawn, so nothing needs to be erased.
        /// </summary>
        System.Drawing.Rectangle lastrect = new System.Drawing.Rectangle(0,0,0,0);
        private IntPtr handle;//游戏窗口句柄
        /// <summary>
        /// The name without a directory. During recording it has no extension; after the encoder
        /// starts, "_00_.wmv" is appended, and that is the name the file gets when recording stops.
        /// </summary>
        string movieFilename = "";
        /// <summary>
        /// While recording, this is the path the encoder writes to. buttonCapStop_Click points it
        /// at the renamed .wmv, which buttonPlay_Click later opens.
        /// </summary>
        string movieFullFilename = "";
  
        string movieAuthor = "";
        string movieTitle = "";
        string movieDescript = "";
        string movieGamename = "";
        string moviePlayers = "";
        string movieGameMachine = "";
        string directoryPath = "";
        /// <summary>
        /// A button owned by the caller that this form uses as a status display; buttonCap_Click
        /// and timer1_Tick write to its text and colour.
        /// </summary>
        Button btnTxt = null;
        public frmRecordMovie(IntPtr gameHandle,Button btntxt,string author,string gamename,string players,string moviegamemachine)
        {
            // InitializeComponent must run first, because the rest of the form's code assumes the
            // controls exist.
            this.InitializeComponent();
            this.btnTxt = btntxt ; 
            this.handle = gameHandle;
            this.movieGamename = gamename;
            this.movieGameMachine = moviegamemachine;
            this.moviePlayers = players;
            this.movieAuthor = author;
            enc = new WMEncoderClass();
            bMouseCaptured = false;
            bFirstRun = true;
        }

        /// <summary>
        /// Answers the encoder's credential request by filling in fixed user and password values
        /// and setting the flags value to 4.
        /// </summary>
        void enc_OnAcquireCredentials(string bstrRealm, string bstrSite, ref object pvarUser, ref object pvarPassword, ref object plFlags)
        {
            pvarUser = "YOUR_USER_NAME";
            pvarPassword = "YOUR_PASSWORD";
            plFlags = 4;
        }

        /// <summary>
        /// Replaces the status text with the error code and the encoder's ErrorState, so earlier
        /// state messages are lost.
        /// </summary>
        void enc_OnError(int hResult)
        {
            RTB_Error.Text = "运行状态：出错代码 " + hResult + " 【"
                + enc.ErrorState.ToString() + "】";
        }

        /// <summary>
        /// Appends one message per state change to RTB_Error. States without a case add nothing,
        /// and the stopped state also sets bDone.
        /// </summary>
        public void enc_OnStateChange(WMENC_ENCODER_STATE enumState)
        {
            switch (enumState)
            {
                case WMENC_ENCODER_STATE.WMENC_ENCODER_RUNNING://编码器开始
                    RTB_Error.Text += " 运行状态：Encoder正在运行";
                    break;
                case WMENC_ENCODER_STATE.WMENC_ENCODER_STOPPED:
                    bDone = true;
                    RTB_Error.Text += " 运行状态：Encoder已经停止";
                    break;
                case WMENC_ENCODER_STATE.WMENC_ENCODER_STARTING:
                    RTB_Error.Text += " 运行状态：Encoder正在启动";
                    break;
                case WMENC_ENCODER_STATE.WMENC_ENCODER_PAUSING://编码器暂停
                    RTB_Error.Text += " 运行状态：Encoder正在暂停";
                    break;
                case WMENC_ENCODER_STATE.WMENC_ENCODER_STOPPING:
                    RTB_Error.Text += " 运行状态：Encoder正在停止";
                    break;
                case WMENC_ENCODER_STATE.WMENC_ENCODER_PAUSED://编码暂停
                    RTB_Error.Text += " 运行状态：Encoder已暂停";
                    break;
                case WMENC_ENCODER_STATE.WMENC_ENCODER_END_PREPROCESS://准备结束
                    RTB_Error.Text += " 运行状态：Encoder正在处理结束前操作";
                    break;
            } // end switch
        } // enc_OnStateChange


        private bool SaveSetting(String strSetting, String strName)
        {
            return false;
        }

        private String LoadSetting(String strSetting)
        {
            string strReturn = "";

            return strReturn;
        }


        /// <summary>
        /// Reversible frames are XOR-drawn, so drawing the same rectangle a second time erases it.
        /// The previous frame is redrawn to remove it, then the new one is drawn and remembered.
        /// Example: if lastrect is (10,10,200,100) and rect is (50,50,300,200), the first call
        /// wipes the old box, the second shows the new one, and lastrect becomes (50,50,300,200).
        /// </summary>
        private void DrawRectOnScreen(Rectangle rect, float iPixel, Color color)
        {
            IntPtr dc = GetDC(IntPtr.Zero);
            if (!lastrect.IsEmpty)
            {
                ControlPaint.DrawReversibleFrame(lastrect, color, FrameStyle.Thick);
            }

            ControlPaint.DrawReversibleFrame(rect, color, FrameStyle.Thick);
           
            lastrect = rect;
            ReleaseDC(IntPtr.Zero, dc);
        }

        private void frmRecordMovie_Load(object sender, EventArgs e)
        {
            LoadProfilesTocbb();
        }

        /// <summary>
        /// Clears the combo, then lists the name of every profile the encoder knows, in collection
        /// order.
        /// </summary>
        private void LoadProfilesTocbb()
        {
            IWMEncProfileCollection wec = enc.ProfileCollection;

            cbbEncProfile.Items.Clear();
            for(int i = 0; i < wec.Count; i++)
            {
                IWMEncProfile wep = wec.Item(i);
                cbbEncProfile.Items.Add(wep.Name);
            }

            String strSelect = "屏幕视频/音频 - 高(CBR)";
            if (strSelect.Length >1)
            {
                // Puts the fixed default profile name into the combo's edit text.
                cbbEncProfile.SelectedText =strSelect;
            }
        }

        private void buttonCap_Click(object sender, EventArgs e)
        {
            // Starting a recording first hides this form and brings the game window back to the
            // front.
            btnHide_Click(sender,e);
            try
            {
                enc.Stop();
                timer1.Enabled = true;
                // Each recording builds its source group, profile and output on a brand-new
                // encoder instead of reusing the old one.
                enc = new WMEncoderClass();

                IWMEncSourceGroupCollection wec = enc.SourceGroupCollection;

                IWMEncSourceGroup2 wesource_group = (IWMEncSourceGroup2)wec.Add("SG_2");

                string btntext = "";
                if (cbxRecord.Checked)
                {
                    btntext += cbxRecord.Text;
                }
                if (cbxLive.Checked)
                {
                    btntext += cbxLive.Text;
                }
                // Tells the user, on the caller's button, which modes are starting. For example,
                // with both boxes checked it shows the record text, then the live text, then the
                // initialising suffix.
                btnTxt.Text = btntext + "初始化中......";

                IWMEncVideoSource2 wesource_video = (IWMEncVideoSource2)wesource_group.AddSource(
                    WMENC_SOURCE_TYPE.WMENC_VIDEO);
                wesource_video.SetInput("ScreenCapture1", "ScreenCap", "");


                IWMEncAudioSource wesource_audio = (IWMEncAudioSource)wesource_group.AddSource(
                  WMENC_SOURCE_TYPE.WMENC_AUDIO);
                wesource_audio.SetInput("Default_Audio_Device", "DEVICE", "");

                // Crop margins are given in the video source's pixels, so each screen distance is
                // scaled by the source-to-monitor ratio. Example: a 1920x1080 monitor, a 1920x1080
                // source, x=100, y=50, w=800, l=600 gives left 100, top 50, right
                // 1920-800-100=1020 and bottom 1080-600-50=430. Non-numeric text in any field
                // makes Convert.ToInt32 throw, and the catch below handles it.
                if (rbBlock.Checked || rbWindow.Checked)
                {
                    Size size = System.Windows.Forms.SystemInformation.PrimaryMonitorSize;

                    float heightRatio = (float)wesource_video.Height / size.Height;
                    float widthRatio = (float)wesource_video.Width / size.Width;

                    Int32 x = Convert.ToInt32(tbX.Text);
                    Int32 y = Convert.ToInt32(tbY.Text);
                    Int32 l = Convert.ToInt32(tbL.Text);
                    Int32 w = Convert.ToInt32(tbW.Text);
                    wesource_video.CroppingLeftMargin = (Int32)(x * widthRatio);
                    wesource_video.CroppingTopMargin = (Int32)(y * heightRatio);
                    Int32 h1 = size.Height - l - y;
                    Int32 w1 = size.Width - w - x;
                    wesource_video.CroppingRightMargin = (Int32)(w1 * widthRatio);
                    wesource_video.CroppingBottomMargin = (Int32)(h1 * heightRatio);
                }

                WMEncProfile2Class profileobj = new WMEncProfile2Class();
                
                // The relative path resolves against the process's current directory. The profile
                // from this file is used, not the combo's selection.
                profileobj.LoadFromFile("ajyrecmovie.ajyrply");
                
                
                IWMEncProfile2 ready_Profile = profileobj as IWMEncProfile2;

                wesource_group.Profile = ready_Profile;

                this.movieTitle = txtTitle.Text.Trim();
                this.movieDescript = txtDescript.Text.Trim();
                // Fields are joined with underscores in a fixed order. Author "a", game "g",
                // players "2", title "t" and machine "m" give "a_g_2_0_t_m". An underscore inside
                // the title blurs the field boundaries; path separators in it become '-', so the
                // file stays in the movies folder.
                this.movieFilename = this.movieAuthor
                                   + "_" + this.movieGamename
                                   + "_" + this.moviePlayers
                                   + "_0_" + this.movieTitle.Replace('\\', '-').Replace('/', '-')
                                   + "_" + this.movieGameMachine ;

               // Recordings go in a subfolder of "movies" next to the executable, named after the
               // game machine.
               directoryPath = Application.StartupPath + "\\movies\\" + this.movieGameMachine;
               
               movieFullFilename = directoryPath +"\\"+ this.movieFilename;
                //设置保存文件的地址
               if (!Directory.Exists(directoryPath))
               {
                   Directory.CreateDirectory(directoryPath);
               }
               // The encoder gets a local output file only when recording is checked. Any file
               // already at that path is removed first so the new recording does not clash with
               // it.
               if (cbxRecord.Checked)
               {
                   if (System.IO.File.Exists(movieFullFilename))
                   {
                       System.IO.File.Delete(movieFullFilename);
                   }
                   enc.File.LocalFileName = movieFullFilename;
               }

                // The form is already hidden by btnHide_Click; this only sets its window state to
                // minimized.
                if (ckbMin.Checked)
                    WindowState = FormWindowState.Minimized;
                
                // Author, description and title come from the form and are written into the
                // output's metadata.
                IWMEncDisplayInfo com = enc.DisplayInfo;
                com.Author = this.movieAuthor;
                com.Copyright = "国人自造 爱佳游多机种联机(街机,红白机)平台 官网 http://www.gameplatform.example";
                com.Description = this.movieDescript;
                com.Rating = "六线路服务器,电信网通移动铁通广电可互联";
                com.Title = this.movieTitle;

                IWMEncAttributes att = enc.Attributes;
                att.Add("URL", "http://www.gameplatform.example");
                //录像开始直播在这里
                if (cbxLive.Checked)
                {
                    IWMEncPushDistribution push = (IWMEncPushDistribution)(enc.Broadcast);
                    // The server address comes from the user settings, not from TB_ServerName;
                    // only the port is taken from the form.
                    string strIp = EntitySet.Client.UserSettings.Instance.SeverIP + ":" + TB_Port.Text.Trim();
                    string path = movieGameMachine + "." + movieAuthor + "." + movieGamename + ".000000000000";
                    // The publishing point is built from the machine, author and game name, and is
                    // set to be removed automatically when it is no longer used.
                    push.AutoRemovePublishingPoint = true;
                    push.ServerName = strIp;

                    push.PublishingPoint = path;
                }

                // PrepareToEncode has to be called on the configured encoder before Start.
                enc.PrepareToEncode(true);
                enc.Start();

                // While recording, only pause and stop can be used, and title and description are
                // locked so they stay the same as the metadata already set.
                buttonCap.Enabled = false;
                buttonCapPas.Enabled = true;
                buttonCapStop.Enabled = true;
                buttonPlay.Enabled = false;
                txtDescript.Enabled = false;
                txtTitle.Enabled = false;
                

                FileInfo fi = new FileInfo(movieFullFilename);
                // With only live streaming checked no local file is written.
                long l1 = fi.Exists ? fi.Length : 0;

                
                // The final name is fixed here, so stop only has to rename the file. Example:
                // "a_g_2_0_t_m" becomes "a_g_2_0_t_m_00_.wmv". Each start rebuilds movieFilename
                // from the fields, so the suffix is never added twice.
                movieFilename = movieFilename + "_00_.wmv";
                string movieFullFilename2 = directoryPath + "\\" + movieFilename;
                // An old file with the final name is removed now, and buttonCapStop_Click checks
                // again just before renaming.
                if (System.IO.File.Exists(movieFullFilename2))
                {
                    System.IO.File.Delete(movieFullFilename2);
                    System.Threading.Thread.Sleep(200);
                }

            }
            catch (Exception ex)
            {
                // Turning the timer off stops the status updates from overwriting the error. After
                // five seconds on the UI thread, the message is shown on the caller's button,
                // because this form is already hidden.
                timer1.Enabled = false;
                System.Threading.Thread.Sleep(5000);
                btnTxt.Text = ex.Message;
            }
        }


        /// <summary>
        /// Brings the form back to the screen, activates it and restores its normal size.
        /// </summary>
        private void 打开主窗口ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Show();
            Activate();
            WindowState = FormWindowState.Normal;
        }

        private void 退出ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Closing the form raises FormClosing, which stops a running recording first.
            if (MessageBox.Show("真的退出吗？", "HotCapture", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                this.Close();
            }
        }


        /// <summary>
        /// Compares the trimmed combo text with each profile name. The first match is loaded into a
        /// new profile object and returned; if nothing matches, the result is null.
        /// </summary>
        private IWMEncProfile2 GetSelectProfile()
        {
            IWMEncProfileCollection wec = enc.ProfileCollection;

            IWMEncProfile wep;
            WMEncProfile2Class profileobj = new WMEncProfile2Class();
            for (int i = 0; i < wec.Count; i++)
            {
                wep = wec.Item(i);
                if (cbbEncProfile.Text.Trim() == wep.Name)
                {
                    profileobj.LoadFromIWMProfile(wep);
                    return profileobj as IWMEncProfile2;
                }
            }
            return null;
        }

        /// <summary>
        /// Builds a summary of the selected profile: its description, then for each selected
        /// audience the names of its first audio and video codec and the video size, ending with a
        /// separator.
        /// </summary>
        private void cbbEncProfile_SelectedIndexChanged(object sender, EventArgs e)
        {
            IWMEncProfileCollection wec = enc.ProfileCollection;

            IWMEncProfile wep;

            IWMEncProfile2 wep2 = new WMEncProfile2Class();
            for (int i = 0; i < wec.Count; i++)
            {
                wep = wec.Item(i);
                if (cbbEncProfile.SelectedItem.ToString() == wep.Name)
                {
                    wep2.LoadFromIWMProfile(wep);
                    tbEncProfileDetail.Text = wep.Description;
                    tbEncProfileDetail.Text += " ";
                    for (int j = 0; j < wep2.AudienceCount;j++ )
                    {
                       IWMEncAudienceObj  wepAudience = wep2.get_Audience(j);
                       if (wepAudience.Selected)
                       {
                           int aretc;
                           object ConstVal = null;
                           int vretc;
                           object ConstVal2 = null;
                           // Errors while looking up codecs are swallowed. The codec name that
                           // failed stays null, and that part of the summary is skipped.
                           try
                           {
                               int audiocodec = wepAudience.get_AudioCodec(0);
                               aretc = wep2.EnumAudioCodec(audiocodec,out ConstVal);


                               int videocodec = wepAudience.get_VideoCodec(0);
                               vretc = wep2.EnumVideoCodec(videocodec,out ConstVal2);
                           }
                           catch (System.Exception)
                           {
                           }
                           if (ConstVal != null)
                           {
                               tbEncProfileDetail.Text += "音频编码：" + ConstVal.ToString()+" ";
                           }
                           if (ConstVal2 != null)
                           {
                               tbEncProfileDetail.Text += "视频编码：" + ConstVal2.ToString() + " ";
                               tbEncProfileDetail.Text += "视频高度：" + Convert.ToString(wepAudience.get_VideoHeight(0)) +
                                   " 视频宽度：" + Convert.ToString(wepAudience.get_VideoWidth(0)) + " ";
                           }

                           tbEncProfileDetail.Text += " +++++++++++++++++++++++++ ";
                       }
                    }
                }
            }
        }

        /// <summary>
        /// Opens the encoder's profile editor for a named custom profile, then reloads the combo so
        /// new or edited profiles appear in it.
        /// </summary>
        private void buttonSelfDefine_Click(object sender, EventArgs e)
        {
            WMEncProfileManager profileobj = new WMEncProfileManagerClass();
            profileobj.WMEncProfileEdit("自定义项目_hot", WMENC_MEDIA_FILTER.WMENC_FILTER_NONE, 0);
            LoadProfilesTocbb();
        }

        /// <summary>
        /// The chosen path only goes into tbFileSave, which buttonPlay_Click opens.
        /// </summary>
        private void bnBrowseDest_Click(object sender, EventArgs e)
        {
            SaveFileDialog sd = new SaveFileDialog();
            sd.Filter = "WMV文件(*.wmv)|*.wmv";
            sd.RestoreDirectory = true;
            if (sd.ShowDialog() == DialogResult.OK)
            {
                tbFileSave.Text = sd.FileName;
            }
        }


        private void buttonCapStop_Click(object sender, EventArgs e)
        {
            try
            {
                // Stopping turns off the status timer and puts the buttons and text fields back as
                // they were before the recording started.
                enc.Stop();
                timer1.Enabled = false;
                buttonCap.Enabled = true;
                buttonCapPas.Enabled = false;
                buttonCapStop.Enabled = false;
                buttonPlay.Enabled = true;
                txtDescript.Enabled = true;
                txtTitle.Enabled = true;
                
                if (cbxRecord.Checked)
                {
                    // fi has to be made from the extensionless recording path before
                    // movieFullFilename is pointed at the final .wmv name.
                    FileInfo fi = new FileInfo(movieFullFilename);
                    long l1 = fi.Length;

                    movieFullFilename = directoryPath + "\\" + movieFilename;
                    if (System.IO.File.Exists(movieFullFilename))
                    {
                        System.IO.File.Delete(movieFullFilename);
                        System.Threading.Thread.Sleep(200);
                    }
                    // Renames the encoder's output to the final .wmv name. If the encoder wrote no
                    // file, the exception from this call is shown in the catch's message box.
                    fi.MoveTo(movieFullFilename);
                    //录像结束 上传录像在这里
                    if (DialogResult.Yes == MessageBox.Show(this, "游戏录像要上传到服务器吗", "上传录像",
                        MessageBoxButtons.YesNo,MessageBoxIcon.Question))
                    {
                        // The upload dialog is modal and gets the final name and full path.
                        frmUploadMovie fm = new frmUploadMovie(movieFilename, movieFullFilename);
                        fm.ShowDialog(this);
                    }
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        #region 暂停录制
        /// <summary>
        /// The button's own text holds the pause state. Pausing stops the status timer, and
        /// resuming calls Start again and turns the timer back on.
        /// </summary>
        private void buttonCapPas_Click(object sender, EventArgs e)
        {
            if (buttonCapPas.Text == "暂停录制")
            {
                enc.Pause();
                timer1.Enabled = false;
                buttonCapPas.Text = "取消暂停";
            }
            else
            {
                enc.Start();
                timer1.Enabled = true;
                buttonCapPas.Text = "暂停录制";
            }
        }
        #endregion

        private void buttonPlay_Click(object sender, EventArgs e)
        {
            // Without a file chosen by browsing, the last recording is played.
            try
            {
                // Process.Start opens the path with whatever program the shell associates with it,
                // and any failure is shown in a message box.
                System.Diagnostics.Process.Start(tbFileSave.Text == "" ? movieFullFilename : tbFileSave.Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Full screen means origin (0,0) and the primary monitor's size. With these values every
        /// crop margin computed in buttonCap_Click is zero.
        /// </summary>
        private void rbScreen_CheckedChanged(object sender, EventArgs e)
        {
            if (rbScreen.Checked)
            {
                tbX.Text = "0";
                tbY.Text = "0";
                tbL.Text = Convert.ToString(SystemInformation.PrimaryMonitorSize.Height);
                tbW.Text = Convert.ToString(SystemInformation.PrimaryMonitorSize.Width);
            }
        }

        private void rbBlock_CheckedChanged(object sender, EventArgs e)
        {
            if (rbBlock.Checked && !bFirstRun)
            {
                bFirstRun = false;
            }
        }

        private void frmRecordMovie_MouseUp(object sender, MouseEventArgs e)
        {
            if (bMouseCaptured)
            {
                System.Drawing.Rectangle picked = lastrect;
                // Checking rbWindow may fire rbWindow_CheckedChanged, which swaps the frame for the
                // game window's and fills the fields with its rectangle. Whichever frame is left is
                // erased, and the picked rectangle is written after it so the pick wins.
                rbWindow.Checked = true;
                ControlPaint.DrawReversibleFrame(lastrect, Color.Red, FrameStyle.Thick);
                lastrect = System.Drawing.Rectangle.Empty;
                ReleaseCapture();
                this.Cursor = Cursors.Default;
                bMouseCaptured = false;
                tbX.Text = Convert.ToString(picked.X);
                tbY.Text = Convert.ToString(picked.Y);
                tbL.Text = Convert.ToString(picked.Height);
                tbW.Text = Convert.ToString(picked.Width);
            }
        }

        /// <summary>
        /// This fires when rbWindow is checked and also when it is unchecked. Each time, the fields
        /// are loaded from the game window and its frame is drawn.
        /// </summary>
        private void rbWindow_CheckedChanged(object sender, EventArgs e)
        {
            SetCapturedRect(this.handle);
        }
        /// <summary>
        /// Has the same field order as the Win32 RECT, so GetWindowRect can fill it. Width and
        /// Height are the differences: left 100 and right 900 give a width of 800.
        /// </summary>
        public struct RECT
        {
            public int left;
            public int top;
            public int right;
            public int bottom;

            public int Width()
            {
                return right - left;
            }

            public int Height()
            {
                return bottom - top;
            }
        };
        /// <summary>
        /// 得到鼠标左键
        /// </summary>
        /// <param name="hwnd"></param>
        /// <returns></returns>
        [DllImport("user32", EntryPoint = "SetCapture")]
        static extern IntPtr SetCapture(IntPtr hwnd);
        /// <summary>
        /// Undoes the capture taken in rbWindow_MouseDown, so mouse events go back to the windows
        /// under the cursor.
        /// </summary>
        [DllImport("user32", EntryPoint = "ReleaseCapture")]
        static extern IntPtr ReleaseCapture();
        [DllImport("user32.dll")]
        private static extern IntPtr WindowFromPoint(IntPtr xPoint, IntPtr yPoint);
        [DllImport("user32.dll")]
        static extern IntPtr GetDC(IntPtr hWnd);
        [DllImport("user32.dll")]
        static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);
        [DllImport("user32.dll")]
        private static extern IntPtr GetWindowRect(IntPtr hwnd, ref RECT rc);
        [DllImport("user32.dll")]
        private static extern IntPtr PostMessage(IntPtr hWnd, IntPtr iMsg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// Reads the window's rectangle in screen coordinates, copies it into the area fields with
        /// height in tbL and width in tbW, and frames it on screen.
        /// </summary>
        public void SetCapturedRect(IntPtr Handle)
        {
            RECT rc = new RECT();
            GetWindowRect(Handle, ref rc);
            System.Drawing.Rectangle rect = new System.Drawing.Rectangle(rc.left,
                rc.top, rc.Width(), rc.Height());
            tbX.Text = rc.left.ToString();
            tbY.Text = rc.top.ToString();
            tbL.Text = rc.Height().ToString();
            tbW.Text = rc.Width().ToString();
            DrawRectOnScreen(rect, 2.0f, Color.Red);
        }

        /// <summary>
        /// The mouse is captured, so this fires even outside the form. The client point is
        /// converted to screen coordinates to find the window under it, and a frame is drawn around
        /// the whole of that window.
        /// </summary>
        private void frmRecordMovie_MouseMove(object sender, MouseEventArgs e)
        {
            if (bMouseCaptured)
            {
                Point p = new Point(e.X, e.Y);
                Point p1 = this.PointToScreen(p);
                RECT rc = new RECT();
                IntPtr hwnd = WindowFromPoint((IntPtr)p1.X, (IntPtr)p1.Y);
                GetWindowRect(hwnd, ref rc);
                System.Drawing.Rectangle rect = new System.Drawing.Rectangle(rc.left,
                    rc.top, rc.Width(), rc.Height());
                DrawRectOnScreen(rect, 2.0f, Color.Red);
            }
        }

        /// <summary>
        /// Clearing lastrect means the first MouseMove draws without erasing anything. Capturing
        /// the mouse on the form sends the following moves and the release to this form's handlers.
        /// </summary>
        private void rbWindow_MouseDown(object sender, MouseEventArgs e)
        {
            lastrect.X = 0;
            lastrect.Y = 0;
            lastrect.Width = 0;
            lastrect.Height = 0;
            bMouseCaptured = true;
            SetCapture(this.Handle);
            this.Cursor = Cursors.Cross;
        }

        private void rbBlock_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void rbBlock_MouseUp(object sender, MouseEventArgs e)
        {
        }

        private void notifyIcon_Click(object sender, EventArgs e)
        {
            WindowState = System.Windows.Forms.FormWindowState.Normal;
        }


        /// <summary>
        /// Streams from the current encoder, using its existing source settings and the combo's
        /// profile.
        /// </summary>
        void Btn_Start_Click(object sender, EventArgs e)
        {
            StartBroadCast();
        }
        //StopButton
        void Btn_Close_Click(object sender, EventArgs e)
        {
            StopBroadCast();

        }


        public void StopBroadCast()
        {
            enc.Stop();
        }

        /// <summary>
        /// Adds a source group with audio and screen-capture inputs, uses the profile whose name
        /// matches the combo's selected item, pushes to a fixed server and publishing point, then
        /// prepares and starts. Nothing happens while enc is null, and with no item selected
        /// SelectedItem.ToString throws.
        /// </summary>
        public void StartBroadCast()
        {
            if (enc != null)
            {
				// Set encoder source group.
                IWMEncSourceGroupCollection wec = enc.SourceGroupCollection;
                IWMEncSourceGroup wesource_group = wec.Add("SG_2");
                

                // Set audio source for encoder.
                IWMEncSource wesource_audio = wesource_group.AddSource(
                  WMENC_SOURCE_TYPE.WMENC_AUDIO);
                wesource_audio.SetInput("Default_Audio_Device", "Device", "");


                IWMEncSource wesource_video = wesource_group.AddSource(
                    WMENC_SOURCE_TYPE.WMENC_VIDEO);
                wesource_video.SetInput("ScreenCapture1", "ScreenCap", "");


                //框架后第二个步骤，设置输出格式
                IWMEncProfileCollection profiles = enc.ProfileCollection;
                IWMEncProfile profile;
                for (int i = 0; i < profiles.Count; i++)
                {
                    profile = profiles.Item(i);
                    if (profile.Name == cbbEncProfile.SelectedItem.ToString())
                    {
                        
                         wesource_group.Profile = profile;
                         break;
                    }
                }

                // Set publishing point.
                IWMEncPushDistribution wed = (IWMEncPushDistribution)(enc.Broadcast);
                string strServerName = "203.0.113.10:8080";
                string strPublishingPoint = "PUBLISHING_POINT_NAME";

                wed.ServerName = strServerName;
                wed.PublishingPoint = strPublishingPoint;

                wed.AutoRemovePublishingPoint = true;

                // Start encoding.
                enc.PrepareToEncode(true);
                enc.Start();
            }
        }


        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
        }

        private void button1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Runs every three seconds while recording. It writes the modes and the encoder state to
        /// the caller's button; states without a branch add nothing. Any exception is swallowed, so
        /// a failed read leaves the previous text.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                FileInfo fi = new FileInfo(movieFullFilename);
                string btntext = "状态:";
                if (cbxRecord.Checked)
                {
                    btntext += cbxRecord.Text;
                }
                if (cbxLive.Checked)
                {
                    btntext += cbxLive.Text;
                }
                if (enc.RunState == WMENC_ENCODER_STATE.WMENC_ENCODER_END_PREPROCESS)
                {
                    btntext += "终止";
                }
                else if (enc.RunState == WMENC_ENCODER_STATE.WMENC_ENCODER_PAUSED)//编码暂停
                {
                    btntext += "暂停";
                }
                else if (enc.RunState == WMENC_ENCODER_STATE.WMENC_ENCODER_RUNNING)
                {
                    btntext += "进行中......";
                }
                else if (enc.RunState == WMENC_ENCODER_STATE.WMENC_ENCODER_STOPPED)
                {
                    btntext += "结束";
                }
                btnTxt.Text = btntext;
                // Switching between two greens on each tick makes the status button blink while
                // recording is active.
                if (btnTxt.BackColor == Color.Green)
                {
                    btnTxt.BackColor = Color.MediumSeaGreen;
                }
                else
                {
                    btnTxt.BackColor = Color.Green;
                }
            }
            catch
            {
            }

        }

        /// <summary>
        /// Drops TopMost, calls frmBrarobexMain.GameFormFront to bring the game back to the front,
        /// and hides the form without closing it.
        /// </summary>
        private void btnHide_Click(object sender, EventArgs e)
        {
            TopMost = false;
            frmBrarobexMain.GameFormFront();
            this.Hide();
        }

        private void frmRecordMovie_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The stop button is enabled only while recording, so closing during a recording runs
            // the normal stop path, with the rename and upload prompt, before the encoder is
            // released.
            if(buttonCapStop.Enabled)buttonCapStop_Click(sender, e);
            enc = null;
        }

        private void label1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Checking live forces full-screen capture, which fills the area fields with the monitor
        /// size. Unchecking it leaves the capture mode as it is.
        /// </summary>
        private void cbxLive_CheckedChanged(object sender, EventArgs e)
        {
            if (cbxLive.Checked)
            {
                this.rbScreen.Checked = true;
            }
        }

    }
}
