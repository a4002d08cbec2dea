/*
 * Draws one game table as a WinForms control: an ellipse coloured by game state with the table
 * number, plus the seated users' names on four sides with a ready marker. Public methods take seat
 * and state changes, update the in-memory user list and pass the UI work to the control's thread
 * through Invoke, then call Invalidate so OnPaint redraws. RefreshDeskStatusImage folds every
 * user's ready flag into a bitmask in DeskInfo.DeskStatus, which OnPaint reads back for each seat.
 * Most members dereference DeskInfo, so it must be set before they run; only OnPaint skips its
 * work when DeskInfo is null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EntitySet.Client;
using EntitySet.Common;

namespace Desk.Interface
{
    public class BaseDesk : UserControl, IDeskAddIn
    {
        /// <summary>
        /// Raised from OnClick with this desk as both sender and DeskEvent.Desk, and only when a
        /// handler is attached.
        /// </summary>
        public EventHandler<DeskEvent> OnDeskClicked;

        public class DeskEvent : EventArgs
        {
            private BaseDesk desk;
            /// <summary>
            /// 座位项
            /// </summary>
            public BaseDesk Desk
            {
                get { return desk; }
                set { desk = value; }
            }
        }

        public virtual DeskInfo DeskInfo
        {
            get;
            set;
        }

        //保存在线用户列表
        protected List<ClientUserHallInfo> userHallList;

        /// <summary>
        /// Reads and writes DeskInfo.GameDLL, so it throws while DeskInfo is null.
        /// </summary>
        public virtual string HostID
        {
            get { return DeskInfo.GameDLL; }
            set { DeskInfo.GameDLL = value; }  
        }

        public void UpdateDeskHostID(int deskId, string hostid)
        {
            // The base UpdateHostID body is empty, so this has no effect unless a derived desk
            // overrides it.
            EntitySet.Common.Action<int,int> a = UpdateHostID;
            // Convert.ToInt32 runs on the caller's thread before Invoke, so non-numeric text
            // throws there; Invoke then blocks until UpdateHostID has run on the UI thread.
            this.Invoke(a,deskId,Convert.ToInt32(hostid));
        }

        /// <summary>
        /// 初始化座位项
        /// </summary>
        public BaseDesk()
        {
            InitializeComponent();
            // Both constructors create the list, so adding and removing users never meet a null
            // list.
            userHallList = new List<ClientUserHallInfo>();
        }

        /// <summary>
        /// 初始化座位项
        /// </summary>
        /// <param name="deskInfo">桌子信息</param>
        public BaseDesk(DeskInfo deskInfo)
        {
            InitializeComponent();
            userHallList = new List<ClientUserHallInfo>();
            DeskInfo = deskInfo;
        }

        #region 事件处理
        /// <summary>
        /// 添加桌子上的用户
        /// </summary>        
        public void AddDeskUser(ClientUserHallInfo user)
        {
            userHallList.Add(user);
            // Invoke needs a window handle on this control or a parent; until one exists there is
            // no UI thread to pass the call to, so it runs on the caller's thread.
            System.Action<ClientUserHallInfo> a = BindingControlsForAddUser;
            if (InvokeRequired) this.Invoke(a, user); else a(user);
        }
              
        /// <summary>
        /// 移除桌子上的用户
        /// </summary>
        /// <param name="removeUser"></param>
        public void RemoveDeskUser(ClientUserHallInfo removeUser)
        {
            // Matching is by UserId, so removeUser need not be the stored instance; with no match
            // u is null and Remove leaves the list unchanged, while the seat cleared still comes
            // from removeUser.DeskPosition.
            ClientUserHallInfo u = userHallList.FindLast(x => x.UserId == removeUser.UserId);
            userHallList.Remove(u);
            System.Action<int> a = BindingControlsForRemoveUser;
            // Unlike AddDeskUser, this calls Invoke unconditionally, so it needs a window handle
            // to exist.
            this.Invoke(a, removeUser.DeskPosition);
        }

        /// <summary>
        /// 用户潜在准备状态改变事件
        /// </summary>
        /// <param name="deskPosition"></param>
        /// <param name="isPrepareOK"></param>
        public void UpdateDeskUserPrepareStatus(int deskPosition, bool isPrepareOK)
        {
            // Both arguments are ignored; the mask is rebuilt from the IsPrepareOK flags of the
            // stored users, so a new ready state shows only if the stored ClientUserHallInfo
            // already carries it.
            EntitySet.Common.Action a = () => { RefreshDeskStatusImage(); };
            this.Invoke(a); 
        }

        /// <summary>
        /// 重置桌子状态
        /// </summary>
        public void ResetDeskStatus()
        {
            EntitySet.Common.Action a = () => 
            {
                RefreshDeskStatusImage(); 
            };
            this.Invoke(a);            
        }

        /// <summary>
        /// 根据桌面用户信息更新桌子状态并刷新图像
        /// </summary>
        protected virtual void RefreshDeskStatusImage()
        {
            // Each ready user sets bit DeskPosition-1: ready users at positions 1 and 3 give 1 + 4
            // = 5; a position below 1 yields a fraction from Math.Pow that truncates to 0.
            int readyMask = 0;
            foreach (var u in userHallList)
            {
                if (u.IsPrepareOK)
                {
                    readyMask += (int)Math.Pow(2, u.DeskPosition - 1);
                }
            }
            // The whole value is replaced, so any DeskStatus set elsewhere is overwritten.
            DeskInfo.DeskStatus = readyMask;
            Invalidate();
        }


        /// <summary>
        /// 更新桌面游戏状态
        /// </summary>
        public void UpdateGameStatu(EnumGameStatu statu)
        {
            System.Action<EnumGameStatu> action = UpdateDeskGameStatu;
            this.Invoke(action, statu);
        }

        /// <summary>
        /// Runs on the UI thread through UpdateGameStatu; the repaint switches the table colour and
        /// the in-game label.
        /// </summary>
        protected virtual void UpdateDeskGameStatu(EnumGameStatu statu)
        {
            DeskInfo.GameStatu = statu;
            Invalidate();
        }

        #endregion

        #region 界面控制
      
        /// <summary>
        /// 将添加的用户与图片及按钮绑定
        /// </summary>
        /// <param name="user"></param>
        protected virtual void BindingControlsForAddUser(ClientUserHallInfo user) 
        {
            // The indexer overwrites, so a second user at the same position replaces the first
            // name.
            seatNames[user.DeskPosition] = user.UserName;
            Invalidate();
        }

        protected virtual void UpdateHostID(int deskid, int hostid) 
        {
 
        }

        protected virtual void BindingControlsForRemoveUser(int deskPosition)
        {
            // Removing a key that is absent does nothing.
            seatNames.Remove(deskPosition);
            Invalidate();
        }

        /// <summary>
        /// The name shown at each seat, by DeskPosition.
        /// </summary>
        private readonly Dictionary<int, string> seatNames = new Dictionary<int, string>();

        public string SeatName(int deskPosition)
        {
            string name;
            // Returns null for an empty seat.
            return seatNames.TryGetValue(deskPosition, out name) ? name : null;
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (OnDeskClicked != null)
            {
                OnDeskClicked(this, new DeskEvent { Desk = this });
            }
        }

        /// <summary>
        /// Draws the table with its number and state, and the seated names around it.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (DeskInfo == null)
            {
                return;
            }
            // The table fills the middle half in each dimension; the default 200x200 size gives
            // the rectangle (50, 50, 100, 100).
            Rectangle table = new Rectangle(Width / 4, Height / 4, Width / 2, Height / 2);
            e.Graphics.FillEllipse(DeskInfo.GameStatu == EnumGameStatu.Game ? Brushes.IndianRed : Brushes.ForestGreen, table);
            string text = "第" + DeskInfo.DeskId + "桌" + (DeskInfo.GameStatu == EnumGameStatu.Game ? "\n游戏中" : "");
            TextRenderer.DrawText(e.Graphics, text, Font, table, Color.White, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            // Bands in order top, right, bottom, left around the table.
            Rectangle[] seats =
            {
                new Rectangle(0, 0, Width, Height / 4),
                new Rectangle(Width * 3 / 4, Height / 4, Width / 4, Height / 2),
                new Rectangle(0, Height * 3 / 4, Width, Height / 4),
                new Rectangle(0, Height / 4, Width / 4, Height / 2)
            };
            foreach (KeyValuePair<int, string> seat in seatNames)
            {
                // Mirrors the mask from RefreshDeskStatusImage: position 3 tests bit value 4, and
                // positions of 0 or less never count as ready.
                bool ready = seat.Key > 0 && (DeskInfo.DeskStatus & (1 << (seat.Key - 1))) != 0;
                // (Key + 3) % 4 puts position 1 at the top, 2 right, 3 bottom, 4 left and 5 back
                // at the top.
                TextRenderer.DrawText(e.Graphics, seat.Value + (ready ? "(准备)" : ""), Font, seats[(seat.Key + 3) % 4], Color.Black,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
            }
        }
        #endregion

        /// <summary>
        /// 返回桌子的人数
        /// </summary>
        /// <returns></returns>
        public virtual int GetDeskPersonCount()
        {
            // The base desk reports 1 regardless of how many users are seated.
            return 1;
        }

      

        #region IDeskAddIn 成员

        /// <summary>
        /// Forwards to the control's own Location, so moving the add-in moves the control.
        /// </summary>
        Point IDeskAddIn.Location
        {
            get
            {
                return Location;
            }
            set
            {
                Location = value;
            }
        }

        /// <summary>
        /// Forwards to Control.Name, which InitializeComponent sets to "BaseDesk" until changed.
        /// </summary>
        string IDeskAddIn.Name
        {
            get
            {
                return Name;
            }
            set
            {
                Name = value;
            }
        }

        #endregion

        #region 组件设计器生成的代码

        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never creates components, so only the base cleanup runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // BaseDesk
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "BaseDesk";
            this.Size = new System.Drawing.Size(200, 200);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
