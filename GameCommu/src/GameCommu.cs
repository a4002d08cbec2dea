/*
 * Hosts a hidden singleton form that starts external game programs (FCCOMM, SGCOMM, MDCOMM), finds
 * their windows by class and title, embeds them into a caller's control and exchanges text with
 * them through WM_COPYDATA. Class, exeName and strProcessName choose which program the handle
 * fields refer to. A reboot method sets them, kills the old process, starts a new one through
 * ValidateWindow and startMainView, waits for the window, then sends it this form's handle and a
 * login string. DefWndProc splits incoming text on '|'; it records handles and logon flags or
 * raises OnMessage. The ExeInstruction methods send commands, and unload closes every recorded
 * window.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Diagnostics;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Runtime.InteropServices;
 
namespace GameCommu
{
    /// <summary>
    /// Signature of OnMessage; sender is the boxed handle of this form, which received the message,
    /// and e carries its type and data fields.
    /// </summary>
    public delegate void OnMessageHandle(object sender, DataEventArgs e);
     
    /// <summary>
    /// Only one instance is handed out at a time: initialize creates it into the static frm, and
    /// destroy clears that field.
    /// </summary>
    public class GameCommu : Form
    {
        /// <summary>
        /// Layout used to read the lParam of an incoming WM_COPYDATA; lpData is marshalled as a
        /// null-terminated ANSI string.
        /// </summary>
        public struct COPYDATASTRUCT
        {
            public IntPtr dwData; //can be any value
            public int cbData; //size of lpData
            [MarshalAs(UnmanagedType.LPStr)]
            public string lpData; //data to be passed
        }
        /// <summary>
        /// Win32 WM_COPYDATA message number. DefWndProc uses it to recognise incoming text, and the
        /// ExeInstruction methods use it to send.
        /// </summary>
        private const int WM_COPYDATA = 0x004A;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Shows the raw text of the last received WM_COPYDATA, inside a form that is itself
        /// invisible.
        /// </summary>
        private TextBox textBox1;
        /// <summary>
        /// Set by openProcess to the last process started; no shown code clears it when that
        /// process exits.
        /// </summary>
        public Process process;
        public Thread _NetVsWaitThread;
        /// <summary>
        /// exeName, strProcessName and Class describe the console last started; ValidateWindow with
        /// autoCreate starts whatever these name.
        /// </summary>
        public string exeName="";
        public string strProcessName = "";
        /// <summary>
        /// The single instance handed out by initialize and released by destroy.
        /// </summary>
        private static GameCommu frm;
        /// <summary>
        /// Window handles reported by the running programs in 'ajykailerhandle' messages, one per
        /// program kind; 0 means none is known. unload sends WM_CLOSE to each one that is still
        /// valid.
        /// </summary>
        public int hPFCKailera=0;

        public int hPSGKailera=0;

        public int hPMDKailera = 0;

        /// <summary>
        /// Top-level game windows recorded by rePositionGameRect for SGCOMM, FCCOMM and MDCOMM
        /// respectively. getCurrentGameHandle and startMainView choose among these three by Class.
        /// </summary>
        public int hPFBA = 0;

        public int hNst = 0;

        public int hPMD = 0;


        public string Class;
        /// <summary>
        /// Control that the game window was last embedded into by the rePositionGameRect(Control,
        /// int) overload.
        /// </summary>
        public Control ctl;

        /// <summary>
        /// Each flag is set true when a 'motd' message whose data starts with 'ready' arrives from
        /// the matching program, and reset to false by the matching reboot method.
        /// </summary>
        public bool bFCKaileraLogon = false;
        public bool bSGKaileraLogon = false;
        public bool bMDKaileraLogon = false;

        /// <summary>
        /// Raised from DefWndProc for WM_COPYDATA text that is neither a handle report nor a ready
        /// notice, and only when the sending program matches the handler's type.
        /// </summary>
        public event OnMessageHandle OnMessage;

        public GameCommu()
        {
            InitializeComponent();
            // InitializeComponent also makes the form minimized, borderless, zero-opacity and
            // absent from the taskbar, so it supplies a window handle without showing anything.
            this.Visible = false; 
        }

        /// <summary>
        /// The finalizer runs unload, so collecting an instance that was never destroyed still
        /// sends WM_CLOSE to every recorded window that is valid.
        /// </summary>
        ~GameCommu()
        {
            unload();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
 

        private void InitializeComponent()
        {
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(12, 12);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(137, 21);
            this.textBox1.TabIndex = 1;
            // 
            // GameCommu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(116, 0);
            this.ControlBox = false;
            this.Controls.Add(this.textBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "GameCommu";
            this.Opacity = 0D;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "GameCommu";
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Restarts the FCCOMM program and logs it in. Returns 0 once the handshake is sent, or 1
        /// after a message box when no valid window appears. The calling thread is blocked for the
        /// whole wait.
        /// </summary>
        public int rebootFC(string username, string ip, string port, string w, string h) { 
            // These fields must be set before closeProcess and ValidateWindow, which read them to
            // choose the handles to clear and the program to start.
            exeName = "FCCOMM.BAT";
            strProcessName = "FCCOMM.BAT";
            bFCKaileraLogon = false;

            this.Class = "FCCOMM";

            // Kills any running FCCOMM process and, because Class is now FCCOMM, zeroes hNst and
            // hPFCKailera. The following ValidateWindow therefore sees handle 0 and, with
            // autoCreate, runs startMainView, which starts the batch file and polls up to 15
            // seconds for its window, storing it in hNst.
            closeProcess(exeName);
            //等待关闭结束
            ValidateWindow(hNst, true);//开启

            // Each pass re-reads hNst. With 100 ms sleeps, the loop gives up after 101 passes,
            // about 10 seconds on top of the wait inside startMainView.
            int delay = 0;
            while (!ValidateWindow(hNst, false))//是否有效
            {

                Thread.Sleep(100);
                delay++;
                
                if (delay > 100)
                {
                    MessageBox.Show("调用" + Class + "失败，请重新登录！");
                    return 1;
                }
            }

            //清空原有进程Handle
            ExeInstruction(hNst, 9999, this.Handle.ToInt32().ToString());
            ExeInstructionAsync(hNst, 0, username + "fc|90ystk|" + ip + "|" + port + "|" + w + "|" + h + "|" + this.Handle.ToInt32() + "|" + this.Handle.ToInt32());
            return 0;
        }

        /// <summary>
        /// Same sequence as rebootFC, but for SGCOMM, using hPFBA and the 'sg|pgm|' login text; on
        /// timeout it returns 1 without a message box.
        /// </summary>
        public int rebootFBA(string username, string ip, string port, string w, string h) { 
            exeName = "SGCOMM.BAT";
            strProcessName = "SGCOMM.BAT";
            bSGKaileraLogon = false;

            this.Class = "SGCOMM";
            closeProcess(exeName);
            //等待关闭结束
            ValidateWindow(hPFBA, true);//开启

            int delay = 0;
            while (!ValidateWindow(hPFBA, false))//是否有效
            {

                Thread.Sleep(100);
                delay++;
               
                // 101 polls of 100 ms, about 10 seconds.
                if (delay > 100)  
                    return 1;
                 
            }

            //清空原有进程Handle
             ExeInstruction(hPFBA, 9999, this.Handle.ToInt32().ToString());
            ExeInstructionAsync(hPFBA, 0, username + "sg|pgm|" + ip + "|" + port + "|" + w + "|" + h + "|"  + this.Handle.ToInt32() + "|" + this.Handle.ToInt32());
            return 0;
        }

        /// <summary>
        /// Same sequence as rebootFC, but for MDCOMM, using hPMD; on timeout it returns 1 without a
        /// message box.
        /// </summary>
        public int rebootMD(string username, string ip, string port, string w, string h)
        {
            exeName = "MDCOMM.BAT";
            strProcessName = "MDCOMM.BAT";
            bMDKaileraLogon = false;

            this.Class = "MDCOMM";
            closeProcess(exeName);
            //等待关闭结束
            ValidateWindow(hPMD, true);//开启

            int delay = 0;
            while (!ValidateWindow(hPMD, false))//是否有效
            {

                Thread.Sleep(100);
                delay++;

                if (delay > 100)
                    return 1;

            }

            //清空原有进程Handle
            ExeInstruction(hPMD, 9999, this.Handle.ToInt32().ToString());
            // Login text follows the rebootFC layout, with 'md|pgm|' after the username.
            ExeInstructionAsync(hPMD, 0, username + "md|pgm|" + ip + "|" + port + "|" + w + "|" + h + "|" + this.Handle.ToInt32() + "|" + this.Handle.ToInt32());
            return 0;
        }
        /// <summary>
        /// Brings the window to the foreground only when IsWindow accepts the handle; same body as
        /// ActiveWnd.
        /// </summary>
        public void SetForegroundWindowAppWind(int handle)
        {
            try
            {
                if (ValidateWindow(handle, false))
                {
                    IPCTool.SetForegroundWindow((IntPtr)handle);
                }

            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.StackTrace, ex.Message);
            }
        }


        /// <summary>
        /// Handles WM_COPYDATA itself and does not pass it on to the base class; every other
        /// message goes to base.DefWndProc. Any exception is swallowed, so malformed text, for
        /// example with fewer than two '|' fields or a non-numeric handle, is dropped silently.
        /// </summary>
        protected override void DefWndProc(ref Message m)
        {
            try
            {
                int message = m.Msg;


                if (message == WM_COPYDATA)
                {
                    COPYDATASTRUCT dStruct = (COPYDATASTRUCT)m.GetLParam(typeof(COPYDATASTRUCT)); //cds received in the other windowsform
                    // Puts the raw text in the hidden text box before parsing.
                    textBox1.Text = dStruct.lpData;
                    string[] aryD = dStruct.lpData.Split('|');
                    // type is lowercased, but the handle report below compares the raw first
                    // field, so 'ajykailerhandle' is matched only in lowercase.
                    string type = aryD[0].ToLower();
                    string data = aryD[1];
                    // The sender's program name is always the last field; for two-field text it is
                    // the same as data.
                    string fromProcessName = aryD[aryD.Length - 1];
                     
                        // Handle report: 'ajykailerhandle|5678|FCCOMM.BAT' stores 5678 in
                        // hPFCKailera. The third field is trimmed and matched by lowercase prefix,
                        // and an unknown prefix changes nothing.
                        if (aryD[0] == "ajykailerhandle")
                        {

                            if (aryD[2].ToLower().Trim().StartsWith("fccomm"))
                            {
                                hPFCKailera = Convert.ToInt32(aryD[1]);
                            }
                            else if (aryD[2].ToLower().Trim().StartsWith("sgcomm"))
                            {
                                hPSGKailera = Convert.ToInt32(aryD[1]);
                            }
                            else if (aryD[2].ToLower().Trim().StartsWith("mdcomm"))
                            {
                                hPMDKailera = Convert.ToInt32(aryD[1]);
                            }

                        }
                        else if (type == "motd" &&  aryD[1].StartsWith("ready"))
                        {

                            // Ready notice: 'motd|ready|SGCOMM.BAT' sets bSGKaileraLogon. The
                            // program is chosen by the third field's lowercase prefix, as in the
                            // handle report.
                            if (aryD[2].ToLower().Trim().StartsWith("fccomm"))
                            {
                                bFCKaileraLogon = true;
                            }
                            else if (aryD[2].ToLower().Trim().StartsWith("sgcomm"))
                            {
                                bSGKaileraLogon = true;
                            }
                            else if (aryD[2].ToLower().Trim().StartsWith("mdcomm"))
                            {
                                bMDKaileraLogon = true;
                            }

                        }
                        else
                        {
                            // Event args are built only when at least one handler is subscribed;
                            // otherwise the text is discarded.
                            if (OnMessage != null)
                            {
                                // Create and fill in the event argument to pass
                                DataEventArgs e = new DataEventArgs();
                                // Fill in the values if they are valid
                                if (aryD.Length > 1)
                                {
                                    e.Type = type;
                                    e.Data = data;
                                    // Delegate.Target gives the object of the handler, or of the
                                    // last added one when several are subscribed, so routing
                                    // depends on that single type name.
                                    string strName = OnMessage.Target.GetType().ToString();

                                    // Text from FCCOMM, SGCOMM or MDCOMM reaches the handler only
                                    // when its target is the matching room form; text from any
                                    // other sender always reaches it. Example:
                                    // 'chat|hi|FCCOMM.BAT' is delivered to an AlnoZa.FrmFCRoom
                                    // handler but dropped for AlnoZa.FrmSGRoom.
                                    if (
                                        (fromProcessName.ToLower().StartsWith("fccomm") && strName == "AlnoZa.FrmFCRoom")
                                        || (fromProcessName.ToLower().StartsWith("sgcomm") && strName == "AlnoZa.FrmSGRoom")
                                        || (fromProcessName.ToLower().StartsWith("mdcomm") && strName == "AlnoZa.FrmMDRoom")
                                        || (!fromProcessName.ToLower().StartsWith("fccomm") && !fromProcessName.ToLower().StartsWith("sgcomm") && !fromProcessName.ToLower().StartsWith("mdcomm"))
                                        )
                                    {
                                        // Call the event handler to handle the event
                                        OnMessage(m.HWnd, e);
                                    }
                                }
                            }
                        }
                }
                else
                {
                    // Pass along all the other messages to the base Form's message handler, which handles all messages normally
                    base.DefWndProc(ref m);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 执行工作指令，无回应时阻塞线程
        /// </summary>
        /// <param name="handle">窗口提柄</param>
        /// <param name="type">请求类型</param>
        /// <param name="data">发送的数据</param>
        public void ExeInstruction(int handle, int type, string data)
        {
            try
            {
                // Nothing is sent to an invalid handle, and no error is raised in that case.
                // SendMessage waits until the receiver's window procedure returns.
                if (ValidateWindow(handle, false))
                {
                    IPCTool.COPYDATASTRUCT cds;
                    cds.dwData = (IntPtr)type;
                    cds.lpData = data;
                    // The +1 counts the terminating null, so "abc" gives 4. The count is in
                    // ANSI bytes, as lpData is sent.
                    cds.cbData = System.Text.Encoding.Default.GetBytes(data).Length + 1;

                    IPCTool.SendMessage(handle, WM_COPYDATA, 0, ref cds);
                }
                
            }
            catch (Exception ex)
            {
            
                MessageBox.Show(ex.StackTrace, ex.Message);
            }
        }
        /// <summary>
        /// 执行工作指令，无回应时阻塞线程
        /// </summary>
        /// <param name="handle">窗口提柄</param>
        /// <param name="type">请求类型</param>
        /// <param name="data">发送的数据</param>
        public void ExeInstruction(int handle, int type, string data,int nlen)
        {
            try
            {
                 
                // Unlike the three-argument overload, an invalid handle throws; the catch below
                // shows a message box whose caption names the handle.
                if (ValidateWindow(handle, false))
                {
                    IPCTool.COPYDATASTRUCT cds;
                    cds.dwData = (IntPtr)type;
                    cds.lpData = data;
                    // The caller supplies the byte length of data; one more byte is added for the
                    // terminating null.
                    cds.cbData = nlen + 1;
                    IPCTool.SendMessage(handle, WM_COPYDATA, 0, ref cds);

                }
                else
                    throw new Exception("ExeInstruction " + handle);
            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.StackTrace, ex.Message);
            }
        }
        /// <summary>
        /// 最大显示指定窗口
        /// </summary>
        /// <param name="handle"></param>
        public void ActiveWnd(int handle)
        {
            try
            {
                // Calls only SetForegroundWindow; the window is neither resized nor maximized
                // here.
                if (ValidateWindow(handle, false))
                {
                    IPCTool.SetForegroundWindow((IntPtr)handle);
                }

            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.StackTrace, ex.Message);
            }
        }

        /// <summary>
        /// 在后台线程中执行工作指令
        /// </summary>
        /// <param name="handle">窗口提柄</param>
        /// <param name="type">请求类型</param>
        /// <param name="data">发送的数据</param>
        public void ExeInstructionAsync(int handle, int type, string data)
        {
            try
            {

                // ParameterizedThreadStart passes a single object, so the three arguments are
                // joined with '&': handle 1234, type 0 and data 'x|y' become '1234&0&x|y'. The
                // method returns before the send happens, so sends from separate calls can arrive
                // in any order. Background threads do not keep the process alive.
                ParameterizedThreadStart ParStart = new ParameterizedThreadStart(ExeInstructionAsync);
                Thread myThread = new Thread(ParStart);
                myThread.IsBackground = true;
                myThread.Start(handle + "&" + type + "&" + data);
            
            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.StackTrace, ex.Message);
            }
        }

        private void ExeInstructionAsync(object ob)
        {
            try
            {

                // Runs on the worker thread: the first two '&' pieces give the handle and type,
                // and the third piece is sent as data with its ANSI byte count plus one. Errors
                // show a message box from this thread.
                string strP = ob.ToString();
                string[] aryP = strP.Split('&');
                int handle = Convert.ToInt32(aryP[0]);
                if (ValidateWindow(handle, false))
                {
                    IPCTool.COPYDATASTRUCT cds;
                    cds.dwData = (IntPtr)Convert.ToInt32(aryP[1]);
                    cds.lpData = aryP[2];
                    cds.cbData = System.Text.Encoding.Default.GetBytes(aryP[2]).Length + 1;
                    IPCTool.SendMessage(handle, WM_COPYDATA, 0, ref cds);
               
                }
                
            }
            catch (Exception ex)
            {
             
                MessageBox.Show(ex.StackTrace, ex.Message);
            }
        }


 

        /// <summary>
        /// 执行工作指令
        /// </summary>
        /// <param name="handle">窗口提柄</param>
        /// <param name="type">请求类型</param>
        /// <param name="data">发送的数据</param>
        public void ExeInstruction2Async(int handle, int type, string data)
        {
            try
            {

                // Same packing as ExeInstructionAsync, run by ExeInstruction2(object).
                ParameterizedThreadStart ParStart = new ParameterizedThreadStart(ExeInstruction2);
                Thread myThread = new Thread(ParStart);
                myThread.IsBackground = true;
                myThread.Start(handle + "&" + type + "&" + data);
            
            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.StackTrace, ex.Message);
            }
        }

        public int getCurrentGameHandle()
        {
            try
            {

                 {
                    // Compares Class ignoring case and returns hPFBA, hNst or hPMD. An
                    // unrecognised Class gives 0; a null Class throws inside the try, shows a
                    // message box and also gives 0.
                    if (Class.ToUpper() == "SGCOMM")
                    {
                        return hPFBA;
                    }
                    else if (Class.ToUpper() == "FCCOMM")
                    {
                        return hNst;
                    }
                    else if (Class.ToUpper() == "MDCOMM")
                    {
                        return hPMD;
                    }
                }
            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.StackTrace, ex.Message);
            }

            return 0;
        }

        /// <summary>
        /// Same unpacking and byte count as the private ExeInstructionAsync.
        /// </summary>
        public void ExeInstruction2(object ob)
        {
            try
            {

                string strP = ob.ToString();
                string[] aryP = strP.Split('&');
                int handle = Convert.ToInt32(aryP[0]);
                if (ValidateWindow(handle, false))
                {
                    IPCTool.COPYDATASTRUCT cds;
                    cds.dwData = (IntPtr)Convert.ToInt32(aryP[1]);
                    cds.lpData = aryP[2];
                    cds.cbData = System.Text.Encoding.Default.GetBytes(aryP[2]).Length + 1;
                    IPCTool.SendMessage(handle, WM_COPYDATA, 0, ref cds);
                 
                }
                
            }
            catch (Exception ex)
            {
              
                MessageBox.Show(ex.StackTrace, ex.Message);
            }
        }
        /// <summary>
        /// Sends to the emulator of the current Class. cbData counts the ANSI bytes plus the null.
        /// </summary>
        public void ExeInstruction2(int type, string data)
        {
            try
            {
                // The target follows Class at call time; a result of 0 fails IsWindow, so nothing
                // is sent.
                int handle = getCurrentGameHandle();
                if (ValidateWindow(handle, false))
                {
                    IPCTool.COPYDATASTRUCT cds;
                    cds.dwData = (IntPtr)type;
                    cds.lpData = data;
                    cds.cbData = System.Text.Encoding.Default.GetBytes(data).Length + 1;
                    IPCTool.SendMessage(handle, WM_COPYDATA, 0, ref cds);

                }
            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.StackTrace, ex.Message);
            }
        }
         

        static GameCommu()
        {
        }

        /// <summary>
        /// 单例代理创建
        /// </summary>
        /// <returns></returns>
        public static GameCommu initialize()
        {
            try
            {
                // Creates the window once; later calls return the same instance until destroy
                // clears it.
                if (frm == null)
                {
                    frm = new GameCommu();
                    // Show creates and shows the form, which stays invisible through zero opacity
                    // and the minimized state.
                    frm.Show();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.StackTrace, ex.Message);
            }
            // Returns null when construction failed, after the message box.
            return frm;
        }

        /// <summary>
        /// 卸载游戏
        /// </summary>
        public void unload()
        {
            try
            {

                // Game windows get WM_CLOSE (0x0010) by PostMessage, which returns at once. The
                // hP…Kailera windows get it by SendMessage, which waits until each one has handled
                // it.
                if (ValidateWindow(hPFBA, false)) 
                    IPCTool.PostMessage((IntPtr)hPFBA, 0x0010, 0, 0);

                if (ValidateWindow(hNst, false)) 
                    IPCTool.PostMessage((IntPtr)hNst, 0x0010, 0, 0);

                if (ValidateWindow(hPMD, false)) 
                    IPCTool.PostMessage((IntPtr)hPMD, 0x0010, 0, 0);

                if (ValidateWindow(hPSGKailera, false))
                    IPCTool.SendMessage((IntPtr)hPSGKailera, 0x0010, 0, "");

                if (ValidateWindow(hPFCKailera, false))
                    IPCTool.SendMessage((IntPtr)hPFCKailera, 0x0010, 0, "");

                if (ValidateWindow(hPMDKailera, false))
                    IPCTool.SendMessage((IntPtr)hPMDKailera, 0x0010, 0, "");
            
                // All six handles are zeroed even when a window was invalid or ignored the close,
                // so later checks treat every program as not running.
                hNst = 0;
                hPFBA = hPFCKailera = hPSGKailera = hPMD = hPMDKailera = 0;
            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.StackTrace, ex.Message);
            }
        }

        /// <summary>
        /// 卸载游戏
        /// </summary>
        public void unload(string machine)
        {
            try
            {
                // Matches exactly 'sg', 'fc' or 'md' in lower case; any other value closes and
                // clears nothing. Each branch closes and zeroes only the game window and the
                // hP…Kailera handle of that kind.
                if (machine == "sg")
                {
                    if (ValidateWindow(hPFBA, false)) 
                        IPCTool.PostMessage((IntPtr)hPFBA, 0x0010, 0, 0);
                   
                    if (ValidateWindow(hPSGKailera, false))
                        IPCTool.SendMessage((IntPtr)hPSGKailera, 0x0010, 0, "");

                    hPFBA = 0;
                    hPSGKailera = 0;
                }
                else if (machine == "fc")
                {
                    if (ValidateWindow(hNst, false)) 
                        IPCTool.PostMessage((IntPtr)hNst, 0x0010, 0, 0);
      

                    if (ValidateWindow(hPFCKailera, false))
                        IPCTool.SendMessage((IntPtr)hPFCKailera, 0x0010, 0, "");
              
                    hNst = 0;
                    hPFCKailera = 0;
                }
                else if (machine == "md")
                {
                    if (ValidateWindow(hPMD, false))
                        IPCTool.PostMessage((IntPtr)hPMD, 0x0010, 0, 0);


                    if (ValidateWindow(hPMDKailera, false))
                        IPCTool.SendMessage((IntPtr)hPMDKailera, 0x0010, 0, "");

                    hPMD = 0;
                    hPMDKailera = 0;
                }

            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.StackTrace, ex.Message);
            }
        }

        public void destroy()
        {

            try
            {
                // Closes every recorded window first, then closes the form and clears frm so the
                // next initialize builds a new instance. Closing a form opened with Show also
                // disposes it.
                unload();
                if (frm != null)
                {
                    frm.Close();
                    frm = null;
                }
            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.StackTrace, ex.Message);
            }
        }
        public void Clear(string machine)
        {
            try
            {
                // Delegates to unload(machine), which catches its own errors.
                unload(machine);
            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.StackTrace, ex.Message);
            }
        }

        /// <summary>
        /// 游戏重置位置,并按指定画板区域大小调整
        /// </summary>
        /// <param name="handle"></param>
        /// <param name="ctl"></param>
        public void rePositionGameRect(string Class, Control ctl, int handle)
        {
            // Any exception in this overload is swallowed without a message.
            try
            {
              // Polls every 10 ms for a top-level window whose class name and title both equal
              // Class, until one is valid. After 15 seconds it shows an error and stops waiting;
              // the window is then neither recorded nor embedded.
              DateTime start = DateTime.Now;
              while (!ValidateWindow(handle, false))
              {
                  Thread.Sleep(10);
                  handle = IPCTool.FindWindow(Class, Class);

                  if ((DateTime.Now - start).TotalSeconds >= 15)
                  {
                      MessageBox.Show("超时退出,请关闭游戏窗口重建游戏再试！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                      break;
                  }
                }

                if (ValidateWindow(handle, false))
                {
                    // Records the window in the field of its kind; Class is compared
                    // case-sensitively here, unlike in getCurrentGameHandle.
                    if (Class == "SGCOMM")
                    {
                        hPFBA = handle;
                    }
                    else if (Class == "FCCOMM")
                    {
                        hNst = handle;
                    }
                    else if (Class == "MDCOMM")
                    {
                        hPMD = handle;
                    }


                    // Hides the window (SW_HIDE) and re-parents it into ctl. Its style (GWL_STYLE,
                    // index -16) is then replaced with WS_VISIBLE alone, dropping the caption and
                    // border bits. Finally it is stretched over ctl's client area and shown again
                    // (SW_SHOW).
                    IPCTool.ShowWindow((IntPtr)handle, 0);

                    //隐藏游戏窗口
                    IPCTool.SetParent((IntPtr)handle, ctl.Handle);
                    IPCTool.SetWindowLong((IntPtr)handle, -16, 0x10000000);
                    IPCTool.MoveWindow((IntPtr)handle, 0, 0, ctl.Width, ctl.Height, true);
                    IPCTool.ShowWindow((IntPtr)handle, 5);
                }
    
             }
             catch (Exception)
             {
             }
        }

        public void setParentNull(int handle)
        {
            try
            {

                //隐藏游戏窗口
                if (ValidateWindow(handle, false))
                {
                    // Parent 0 makes it a top-level window again; it is then hidden, so it keeps
                    // running without being shown.
                    IPCTool.SetParent((IntPtr)handle, (IntPtr)0);
                    IPCTool.ShowWindow((IntPtr)handle, 0);

                }
            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.StackTrace, ex.Message);
            }
        }

        /// <summary>
        /// 设置游戏窗口大小为-1，不显示图像
        /// </summary>
        /// <param name="handle"></param>
        public void hideGameWindow(int handle)
        {
            try 
            {
                if (ValidateWindow(handle, false))
                {
                    // Moves the window to -100,-100 with width and height of -1, without
                    // repainting.
                    IPCTool.MoveWindow((IntPtr)handle, -100, -100, -1, -1, false);
                }
            }
             
            catch (Exception ex)
            {
                MessageBox.Show(ex.StackTrace, ex.Message);
            }
        }

        /// <summary>
        /// 游戏重置位置,并按指定画板区域大小调整
        /// </summary>
        /// <param name="handle"></param>
        public void rePositionGameRect( string Class,int handle)
        {
            try
            {
                // Same 15-second FindWindow poll as the three-argument overload, but it only
                // records the handle and neither hides nor embeds the window. startMainView calls
                // it, so ValidateWindow with autoCreate can block for up to 15 seconds.
                DateTime start = DateTime.Now;
                while (!ValidateWindow(handle, false))
                {
                    Thread.Sleep(10);
                    handle = IPCTool.FindWindow(Class, Class);

                    if ((DateTime.Now - start).TotalSeconds >= 15)
                    {
                        MessageBox.Show("超时退出,请关闭游戏窗口重建游戏再试！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    }
                }

                if(ValidateWindow(handle,false))
                {
                    if (Class == "SGCOMM")
                    {
                        hPFBA = handle;
                    }
                    else if (Class == "FCCOMM")
                    {
                        hNst = handle;
                    }
                    else if (Class == "MDCOMM")
                    {
                        hPMD = handle;
                    }
                }
             }
            catch (Exception ex)
            {
                MessageBox.Show(ex.StackTrace, ex.Message);
            }
        }

        public void rePositionGameRect(Control ctlx,int handle)
        {
            try 
            {
                 if (ValidateWindow(handle, false))
                 {
                    // Stores ctlx in ctl, then embeds the window like the three-argument overload,
                    // but without hiding it first and without a repaint on the move. An invalid
                    // handle leaves ctl unchanged.
                    ctl = ctlx;
                    IPCTool.SetParent((IntPtr)handle, ctl.Handle);
                    int w = ctl.Width;
                    int h = ctl.Height;

                    StringBuilder lpClassName = new StringBuilder(100);
                    IPCTool.GetClassName((IntPtr)handle, lpClassName, 100);

                    IPCTool.SetWindowLong((IntPtr)handle, -16, 0x10000000);
                    IPCTool.MoveWindow((IntPtr)handle, 0, 0, w, h, false);
                    IPCTool.ShowWindow((IntPtr)handle, 5);
                 }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.StackTrace, ex.Message);
            }
        }

        /// <summary>
        /// Kills the first process whose name matches the file name without its extension, ignoring
        /// case. The handles of the current Class are cleared even when nothing matched or the kill
        /// failed, so Class must be set before the call.
        /// </summary>
        public bool closeProcess(string exeName)
        {
            bool IsOk = false;
            try
            {
                Process[] ProcArray = System.Diagnostics.Process.GetProcesses();

                foreach (Process p in ProcArray)
                {
                    // Example: 'FCCOMM.BAT' becomes 'FCCOMM' and matches a process named FcComm.
                    if (p.ProcessName.ToUpper() == System.IO.Path.GetFileNameWithoutExtension(exeName).ToUpper())
                    {
                        IsOk = true;
                        // CloseMainWindow only requests a close, and Kill follows at once without
                        // waiting, so the process may still be ending when this method returns.
                        p.CloseMainWindow();
                        p.Kill();
                        break;
                    }

                }

             }
             catch (Exception ex)
             {

                 MessageBox.Show(ex.StackTrace, ex.Message);
             }

            if (Class == "SGCOMM")
            {
                hPFBA = 0;
                hPSGKailera = 0;
            }
            else if (Class == "FCCOMM")
            {
                hNst = 0;
                hPFCKailera = 0;
            }
            else if (Class == "MDCOMM")
            {
                hPMD = 0;
                hPMDKailera = 0;
            }

            return IsOk;
        }

        /// <summary>
        /// Kills every process whose name equals any entry, ignoring case; entries are compared as
        /// given, with no extension stripped. No handle fields are cleared, and the first failing
        /// Kill ends the scan with a message box.
        /// </summary>
        public bool closeProcess(string[] exeAry)
        {
            bool IsOk = false;
            try
            {
                Process[] ProcArray = System.Diagnostics.Process.GetProcesses();

                foreach (Process p in ProcArray)
                {
                    foreach (string exeName in exeAry)
                    {
                        if (p.ProcessName.ToUpper() == exeName.ToUpper())
                        {
                            IsOk = true;
                            p.Kill();
                        }
                    }
                }

            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.StackTrace, ex.Message);
            }
            return IsOk;
        }

        private Process openProcess(string exeName,string processName)
        {
            try
            {
                ProcessStartInfo aStartInfo = new ProcessStartInfo(exeName);
                // Passes '-ajylive -' followed by this form's handle in decimal, for example
                // '-ajylive -1234'.
                aStartInfo.Arguments = "-ajylive -" + this.Handle.ToString();
                aStartInfo.WindowStyle = ProcessWindowStyle.Minimized;
                aStartInfo.UseShellExecute = false;
                process = Process.Start(aStartInfo);
            }
            catch (Exception ex)
            {
                // The field is assigned only when Start succeeds, so here it still holds any
                // earlier started process. That process is killed and disposed, then the thread
                // waits one second.
                if (process != null)
                {
                    process.Kill();
                    process.Close();
                    process.Dispose();
                    Thread.Sleep(1000);
                }

                MessageBox.Show(ex.StackTrace, ex.Message);
            }
            // Returns the field, which after a failed start is the disposed earlier process or
            // null.
            return process;
        }
        /// <summary>
        /// 检查游戏是否有效，无效则自动重新开启并返回最大有效句更
        /// </summary>
        /// <returns></returns>
        /// 
        public bool ValidateWindow(int handle,bool autoCreate)
        {
            // The result is fixed before any start: with autoCreate, an invalid handle runs
            // startMainView with the current exeName, strProcessName and Class, yet false is still
            // returned, so callers must check again, as the reboot loops do. Handle 0 is never a
            // window, so zeroed fields always count as invalid.
            bool rv = IPCTool.IsWindow((IntPtr)handle);

            try
            {
                if (!rv)
                {
                    if (autoCreate)
                    {
                        startMainView(exeName, strProcessName, Class);
                    }
                }
            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.StackTrace, ex.Message);
            }

            return rv;
        }

        /// <summary>
        /// 启动工作
        /// </summary>
        public void startMainView(string exeName, string proceName, string Class)
        {
            try
            {
                // Overwrites the current-program fields first, so later ValidateWindow calls with
                // autoCreate start this program.
                this.Class = Class;
                this.exeName = exeName;
                this.strProcessName = proceName;
                int handle = 0;

                if (Class == "SGCOMM")
                {
                    handle = hPFBA;
                }
                else if (Class == "FCCOMM")
                {
                    handle = hNst;
                }
                else if (Class == "MDCOMM")
                {
                    handle = hPMD;
                }


                // A still-valid window is kept and no process is started; otherwise the field is
                // zeroed and the batch file is launched.
                if (!ValidateWindow(handle, false))
                {
                    if (Class == "SGCOMM")
                    {
                        hPFBA = 0;
                    }
                    else if (Class == "FCCOMM")
                    {
                        hNst = 0;
                    }
                    else if (Class == "MDCOMM")
                    {
                        hPMD = 0;
                    }

                    openProcess(exeName, proceName);

                }
                // With a valid handle this returns at once after recording it. With the old
                // invalid handle it polls FindWindow for up to 15 seconds for the new window,
                // blocking the calling thread.
                rePositionGameRect(Class, handle);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.StackTrace, ex.Message);
            }
        }
         
    }
}
