/*
 * Lays out a grid of game desk controls for one hall and routes user and status updates to them by
 * desk number. Initialize loads a desk class from the hall's add-in assembly, creates one instance
 * per desk and adds them to Controls in desk order, so the update methods find desk n as
 * Controls[n - 1]. Setting UserHallList seats the initial users, and AddDeskUser and
 * RemoveDeskUser keep that list and the desks in step. Desk clicks are forwarded through
 * DeskContainerClicked, and OnResize reflows the grid when the number of whole columns changes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using EntitySet.Common;
using Desk.Interface;

using EntitySet.Client;
using System.IO;
using System.Reflection;

namespace AlnoZa
{
    
    public partial class DeskContainer : UserControl
    {
        //游戏桌大小
        private const int DESK_WIDTH = 267;
        private const int DESK_HEIGHT = 260;

        /// <summary>
        /// Invoked with the clicked desk and its event data when any desk created by Initialize
        /// reports a click; it is a plain delegate field, so outside code can also assign or call
        /// it directly.
        /// </summary>
        public EventHandler<BaseDesk.DeskEvent> DeskContainerClicked;
        /// <summary>
        /// Set by Initialize; OnResize does nothing while it is still null and uses its
        /// MaxDeskCount to find the desks to move.
        /// </summary>
        private HallInfo hallInfo;

        /// <summary>
        /// Users seated in this hall; AddDeskUser and RemoveDeskUser expect it to have been
        /// assigned through UserHallList first.
        /// </summary>
        private List<ClientUserHallInfo> userHallList;//用户大厅信息集
        #region Properties

        public List<ClientUserHallInfo> UserHallList
        {
            set
            {
                userHallList = value;

                // An empty list is stored but seats nobody; a non-empty one seats each user at its
                // desk.
                if (userHallList.Count > 0)
                {
                    BindingDeskUserList();
                }

            }
        }

        #endregion
        /// <summary>
        /// Number of desks per row, at least 1; Initialize and OnResize both derive it from the
        /// control width.
        /// </summary>
        private int columnCount = 0;//当前列数

        #region Initialize
        public DeskContainer()
        {
            InitializeComponent();
        }

        public void OnDeskClick(object sender, BaseDesk.DeskEvent e)
        {
            if (DeskContainerClicked != null)
                this.DeskContainerClicked(sender, e);
        }
        public void Initialize(HallInfo hallInfo)
        {
            this.hallInfo = hallInfo;
            this.Show();
            
            // Integer division counts the whole desks that fit: a width of 600 gives 600 / 267 =
            // 2, and any width under 267 gives 0, which the next line raises to 1.
            columnCount = this.Width / DESK_WIDTH;
            columnCount = columnCount == 0 ? 1 : columnCount;

            // All desks of the hall share the one add-in type found in the hall's assembly.
            Type deskAddInType = GetDeskAddInType(hallInfo.HallDll);
            DeskInfo deskInfo = null;
            BaseDesk desk = null;

            for (int k = 0; k < hallInfo.MaxDeskCount; k++)
            {
                deskInfo = new DeskInfo();
                deskInfo.HallId = hallInfo.HallId;
                // Desk ids run from 1 to MaxDeskCount, matching the Controls[deskId - 1] lookups
                // in the other methods.
                deskInfo.DeskId = k + 1;
                deskInfo.GameDLL = hallInfo.GameDll;
                deskInfo.GameCatelog = hallInfo.GameCatelog;
                
                //buff 桌号从1开始编号
                deskInfo.GameStatu = EnumGameStatu.Normal;
                // The add-in type needs a constructor taking a DeskInfo and must derive from
                // BaseDesk for this cast to succeed.
                desk = (BaseDesk)Activator.CreateInstance(deskAddInType, deskInfo);

                //last 设置控件名称
                desk.Name = "paneDesk" + (k + 1).ToString();
                // The name set just above is how OnResize finds this desk again.
                desk.OnDeskClicked += new EventHandler<BaseDesk.DeskEvent>(OnDeskClick);

                // Desks fill rows left to right: with 2 columns, index 4 lands at column 0, row 2,
                // that is at (0, 520).
                int column = k % columnCount;
                int row = k / columnCount;

                desk.Location = new System.Drawing.Point(column * DESK_WIDTH, row * DESK_HEIGHT);
                this.Controls.Add(desk);


            }
        }

        private void BindingDeskUserList()
        {
            IDeskAddIn desk;
            for (int k = 0; k < userHallList.Count; k++)
            {
                // Each user's DeskId selects the desk control, so it must lie between 1 and the
                // number of desks created.
                desk = (IDeskAddIn)this.Controls[userHallList[k].DeskId - 1];
                desk.AddDeskUser(userHallList[k]);
                
            }
        }

        #endregion

        #region Method

        public void AddDeskUser(ClientUserHallInfo newUser)
        {
            userHallList.Add(newUser);

            IDeskAddIn desk = (IDeskAddIn)this.Controls[newUser.DeskId - 1];
            // The desk takes the new user's game status before the user is seated on it.
            desk.UpdateGameStatu(newUser.GameStatu);
            desk.AddDeskUser(newUser);
        }

        public void RemoveDeskUser(ClientUserHallInfo removeUser)
        {
            if (userHallList.Count < 1)
                return;
            // A user not in the list is ignored, so removing an unknown user leaves the desks
            // untouched.
            if (!userHallList.Exists(delegate(ClientUserHallInfo x) { return x.UserId == removeUser.UserId; }))
            {
                return;
            }
            // Only the last entry with that UserId leaves the list; the desk is chosen by the
            // argument's DeskId, not by the stored entry's.
            ClientUserHallInfo dpInfo = userHallList.FindLast(delegate(ClientUserHallInfo x) { return x.UserId == removeUser.UserId; });
            userHallList.Remove(dpInfo);

            IDeskAddIn desk = (IDeskAddIn)this.Controls[removeUser.DeskId - 1];
            desk.RemoveDeskUser(removeUser);
        }

        public void UpdateDeskUserPrepareStatus(int deskId, int deskPosition, bool isPrepareOK)
        {
            IDeskAddIn desk = (IDeskAddIn)this.Controls[deskId - 1];
            desk.UpdateDeskUserPrepareStatus(deskPosition, isPrepareOK);
        }

        public void UpdateDeskGameStatu(List<DeskStatu> ls)
        {
            // Only each entry's DeskId is read; every listed desk is marked as in game.
            foreach (DeskStatu ds in ls)
            {
                UpdateDeskStatu(ds.DeskId, EnumGameStatu.Game);

            }
        }

        //更新节点状态，游戏中还是空闲状态
        public void UpdateDeskStatu(int deskId, EnumGameStatu statu)
        {
            IDeskAddIn desk = (IDeskAddIn)this.Controls[deskId - 1];
            desk.UpdateGameStatu(statu);
        }

        public void UpdateDeskHostID(int deskId, string hostid)
        {
           IDeskAddIn desk = (IDeskAddIn)this.Controls[deskId - 1];
               desk.UpdateDeskHostID(deskId, hostid);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // Resizes before Initialize are ignored. Layout then reruns only when the whole-desk
            // column count changes.
            if (this.hallInfo == null)
                return;
            // Same whole-column rule as Initialize, so resizes within one column band cause no
            // relayout.
            int newColumnCount = this.Width / DESK_WIDTH;
            newColumnCount = newColumnCount == 0 ? 1 : newColumnCount;

            if (columnCount == newColumnCount)
            {
                return;
            }

            columnCount = newColumnCount;

            // Each desk is found by the name Initialize gave it and moved to its cell for the new
            // column count.
            for (int k = 0; k < hallInfo.MaxDeskCount; k++)
            {
                foreach (Control ctl in this.Controls)
                {
                    if (ctl.Name == "paneDesk" + (k + 1).ToString())
                    {
                        int column = k % columnCount;
                        int row = k / columnCount;

                        IDeskAddIn desk = (IDeskAddIn)ctl;

                        desk.Location = new System.Drawing.Point(column * DESK_WIDTH, row * DESK_HEIGHT);

                        this.Controls.Add((Control)desk);
                    }
                }
            }

            this.Invalidate();
        }

        public void ResetDeskStatus(int deskId)
        {
            IDeskAddIn desk = (IDeskAddIn)this.Controls[deskId - 1];
            desk.ResetDeskStatus();
        }

        /// <summary>
        /// 得到游戏桌的动态库
        /// </summary>
        /// <param name="dllName"></param>
        /// <returns></returns>
        private Type GetDeskAddInType(string dllName)
        {
            Type rtnType = null;
            // The add-in assembly is looked for in the directory of the program's entry assembly.
            string dir = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);

            string dllPath = dir + "\\" + dllName;
            Assembly dll = Assembly.LoadFrom(dllPath);

            // The first exported class assignable to IDeskAddIn is used; if none matches, null is
            // returned.
            foreach (Type uiType in dll.GetExportedTypes())
            {
                if (uiType.IsClass && typeof(IDeskAddIn).IsAssignableFrom(uiType))
                {
                    rtnType = uiType;
                    break;
                }
            }

            return rtnType;
        }
        #endregion


    }
}
