/*
 * Holds one player's key bindings as gameKey values in a WinForms user control: coin, start, four
 * directions and two buttons are public, while attack and jump stay protected. Parser fills the
 * eight public bindings from a string of '#'-separated "name&code" entries, and the properties
 * read or replace them directly. Gc only stores a GameCommu reference supplied from outside.
 * SetShow and txtChanged are virtual hooks that do nothing in this class.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GameCommu;

namespace ControlSetControl
{
    public class ControlSetControl : UserControl, IControlSetControl
    {
        //设置事件 
        public delegate void TextChangedHandler(object sender, EventArgs e);

        #region Fields (12) 

        /// <summary>
        /// Parser never assigns p1attack or p1jump, so only subclasses can set these two through
        /// P1attack and P1jump.
        /// </summary>
        private gameKey p1attack;
        protected gameKey p1button1;
        protected gameKey p1button2;
        protected gameKey p1coin;
        protected gameKey p1down;

        private gameKey p1jump;

        protected gameKey p1left;
        protected gameKey p1right;
        protected gameKey p1start;
        protected gameKey p1up;

        /// <summary>
        /// Created in InitializeComponent and released in Dispose.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Nothing in this class reads gc; it is only stored and returned through Gc.
        /// </summary>
        private GameCommu.GameCommu gc;

        #endregion Fields 
        #region Properties 

        public GameCommu.GameCommu Gc
        {
            get { return gc; }
            set { gc = value; }
        }

        #endregion Properties 

        /// <summary>
        /// Declared virtual so subclasses can override it; this class never raises it.
        /// </summary>
        public virtual event TextChangedHandler txtChanged;

        /// <summary>
        /// Empty here, so calling it on this base class has no effect whatever the index.
        /// </summary>
        public virtual void SetShow(int index)
        {

        }

        /// <summary>
        /// 初始化 控制设置界面
        /// </summary>
        public ControlSetControl()
        {
            // Creates the components container that Dispose later releases.
            InitializeComponent();
        }

        /// <summary>
        /// Gets or sets the p1attack.
        /// </summary>
        /// <value>The p1attack.</value>
        protected gameKey P1attack
        {
            get { return p1attack; }
            set { p1attack = value; }
        }

        /// <summary>
        /// Gets or sets the p1jump.
        /// </summary>
        /// <value>The p1jump.</value>
        protected gameKey P1jump
        {
            get { return p1jump; }
            set { p1jump = value; }
        }

        //解析key
        /// <summary>
        /// 解析
        /// </summary>
        /// <param name="str"></param>
        public virtual void Parser(string str)
        {
            string[] strArr;
            // Segments left empty by a leading, trailing or doubled '#' are skipped by the check
            // below. For example, "P1 Coin&5#P1 Start&1#" yields "P1 Coin&5", "P1 Start&1" and "",
            // and the last is ignored.
            string[] strAttr = str.Split('#');
            foreach (string s in strAttr)
            {
                if (s != "")
                {
                    // Only the first two pieces are used, so anything after a second '&' is
                    // dropped. A segment whose name matches a branch must contain '&'; otherwise
                    // strArr[1] throws IndexOutOfRangeException.
                    strArr = s.Split('&');
                    // Names are compared exactly and case-sensitively after trimming. Unknown
                    // names are ignored, and if a name repeats, the later entry overwrites the
                    // earlier one.
                    if (strArr[0].Trim() == "P1 Coin")
                    {
                        // Both parts are trimmed, so "P1 Coin & 5" stores keyName "P1 Coin" and
                        // keyCode "5".
                        p1coin.keyName = strArr[0].Trim();
                        p1coin.keyCode = strArr[1].Trim();
                    }
                    else if (strArr[0].Trim() == "P1 Start")
                    {
                        p1start.keyName = strArr[0].Trim();
                        p1start.keyCode = strArr[1].Trim();
                    }
                    else if (strArr[0].Trim() == "P1 Up")
                    {
                        p1up.keyName = strArr[0].Trim();
                        p1up.keyCode = strArr[1].Trim();
                    }
                    else if (strArr[0].Trim() == "P1 Down")
                    {
                        p1down.keyName = strArr[0].Trim();
                        p1down.keyCode = strArr[1].Trim();
                    }
                    else if (strArr[0].Trim() == "P1 Left")
                    {
                        p1left.keyName = strArr[0].Trim();
                        p1left.keyCode = strArr[1].Trim();
                    }
                    else if (strArr[0].Trim() == "P1 Right")
                    {
                        p1right.keyName = strArr[0].Trim();
                        p1right.keyCode = strArr[1].Trim();
                    }
                    else if (strArr[0].Trim() == "P1 Button 1")
                    {
                        p1button1.keyName = strArr[0].Trim();
                        p1button1.keyCode = strArr[1].Trim();
                    }
                    else if (strArr[0].Trim() == "P1 Button 2")
                    {
                        p1button2.keyName = strArr[0].Trim();
                        p1button2.keyCode = strArr[1].Trim();
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the p1coin.
        /// </summary>
        /// <value>The p1coin.</value>
        public gameKey P1coin
        {
            // Like the other public binding properties, the setter replaces the stored binding
            // with no check, and the getter returns what Parser or a setter last stored.
            get { return p1coin; }
            set { p1coin = value; }
        }

        /// <summary>
        /// Gets or sets the p1start.
        /// </summary>
        /// <value>The p1start.</value>
        public gameKey P1start
        {
            get { return p1start; }
            set { p1start = value; }
        }

        /// <summary>
        /// Gets or sets the p1up.
        /// </summary>
        /// <value>The p1up.</value>
        public gameKey P1up
        {
            get { return p1up; }
            set { p1up = value; }
        }

        /// <summary>
        /// Gets or sets the p1down.
        /// </summary>
        /// <value>The p1down.</value>
        public gameKey P1down
        {
            get { return p1down; }
            set { p1down = value; }
        }

        /// <summary>
        /// Gets or sets the p1left.
        /// </summary>
        /// <value>The p1left.</value>
        public gameKey P1left
        {
            get { return p1left; }
            set { p1left = value; }
        }

        /// <summary>
        /// Gets or sets the p1right.
        /// </summary>
        /// <value>The p1right.</value>
        public gameKey P1right
        {
            get { return p1right; }
            set { p1right = value; }
        }

        /// <summary>
        /// Gets or sets the p1button1.
        /// </summary>
        /// <value>The P1button1.</value>
        public gameKey P1button1
        {
            get { return p1button1; }
            set { p1button1 = value; }
        }

        /// <summary>
        /// Gets or sets the p1button2.
        /// </summary>
        /// <value>The P1button2.</value>
        public gameKey P1button2
        {
            get { return p1button2; }
            set { p1button2 = value; }
        }


        /// <summary>
        /// 释放所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components is released only when disposing is true; base.Dispose runs in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

        #endregion
    }
}
