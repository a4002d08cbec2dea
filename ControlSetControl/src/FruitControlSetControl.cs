/*
 * Turns a '#'-separated list of '&'-separated key definitions into player-one gameKey slots and
 * shows the mapped keys in the panel's text boxes. The text boxes start disabled, and Parser
 * enables only those it fills, setting each one's Tag to the definition's third field. A box can
 * therefore only be focused after Parser has given it a Tag. Entering such a box paints it red and
 * passes that Tag to Gc. Leaving it turns it white again. Both panels sit at the same origin, and
 * SetShow picks which one is visible.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
namespace ControlSetControl
{
    public partial class FruitControlSetControl : ControlSetControl
    {
    
        public FruitControlSetControl()
        {
            InitializeComponent();
            // The designer puts set1 at (3,138) and set2 at (0,3). Moving both to (0,0) stacks
            // them in one place, so SetShow switches between two pages rather than showing two
            // regions.
            this.set1.Left = 0;
            this.set1.Top = 0;

            this.set2.Left = 0;
            this.set2.Top = 0;
        }

        public override event ControlSetControl.TextChangedHandler txtChanged;

       /// <summary>
       /// Buttons 3 to 8 are stored here. The coin, start and button 1 and 2 slots that Parser also
       /// fills are not declared in this class.
       /// </summary>
       private   gameKey p1button3;
        public gameKey P1button3
        {
            get { return p1button3; }
            set { p1button3 = value; }
        }
       private gameKey p1button4;
        public gameKey P1button4
        {
            get { return p1button4; }
            set { p1button4 = value; }
        }
       private gameKey p1button5;
        public gameKey P1button5
        {
            get { return p1button5; }
            set { p1button5 = value; }
        }
       private gameKey p1button6;
        public gameKey P1button6
        {
            get { return p1button6; }
            set { p1button6 = value; }
        }
       private gameKey p1button7;
        public gameKey P1button7
        {
            get { return p1button7; }
            set { p1button7 = value; }
        }
       private gameKey p1button8;
        public gameKey P1button8
        {
            get { return p1button8; }
            set { p1button8 = value; }
        }

      public override void Parser(string str)
        {
            string[] parms;
             
            // Each '#' segment has the form name&keyCode&number. Empty segments, for example from
            // a trailing '#', are skipped. A segment with no '&' throws when parms[1] is read, and
            // every branch that reads parms[2] needs a third field. If a slot appears twice, the
            // later segment overwrites the earlier one.
            foreach(string s in str.Split('#'))
            {
                if (s == "")
                    continue;
                parms = s.Split('&');

                // Removes the text "P1 Button" from the key code, so "P1 Button 1&P1 Button 3&7"
                // stores keyCode "3", shows "3" in txtButton1 and sets its Tag to "7".
                parms[1] = parms[1].Replace("P1 Button", "").Trim();
                //投币
                if (parms[0].Trim() == "P1 Coin")
                {
                    p1coin.keyName = parms[0].Trim();
                    p1coin.keyCode = parms[1].Trim();
                    p1coin.number = parms[2].Trim();


                    // For "P1 Coin&5&12", the coin slot gets keyName "P1 Coin", keyCode "5" and
                    // number "12". txtCoin then shows "5", holds "12" in Tag and becomes enabled.
                    this.txtCoin.Text = parms[1].Trim();
                    txtCoin.Tag = parms[2].Trim();
                    this.txtCoin.Enabled = true;
                }
                //start
                else if (parms[0].Trim() == "P1 Start" || parms[0].Trim() == "P1 Payout")
                {
                    p1start.keyName = parms[0].Trim();
                    p1start.keyCode = parms[1].Trim();
                   
                    this.txtStart.Text = parms[1].Trim();
                    p1start.number = parms[2].Trim();
                    txtStart.Tag = parms[2].Trim();
                    this.txtStart.Enabled = true;
                }
                else if (parms[0].Trim() == "P1 Button 1"
                    || parms[0].Trim() == "P1 Button A"
                    || parms[0].Trim() == "P1 Big"
                    || parms[0].Trim() == "P1 Attack")
                {
                    p1button1.keyName = parms[0].Trim();
                    p1button1.keyCode = parms[1].Trim();
                    this.txtButton1.Text = parms[1].Trim();
                    p1button1.number = parms[2].Trim();
                    txtButton1.Tag = parms[2].Trim();
                    this.txtButton1.Enabled = true;
                }
                else if (parms[0].Trim() == "P1 Jump"
                    || parms[0].Trim() == "P1 Button B"
                    || parms[0].Trim() == "P1 Small"
                    || parms[0].Trim() == "P1 Button 2")                    
                {
                    p1button2.keyName = parms[0].Trim();
                    p1button2.keyCode = parms[1].Trim();
                    this.txtButton2.Text = parms[1].Trim();
                    p1button2.number = parms[2].Trim();
                    txtButton2.Tag = parms[2].Trim();
                    this.txtButton2.Enabled = true;
                }
                else if (parms[0].Trim() == "P1 Button 3"
                    || parms[0].Trim() == "P1 Button C"
                    || parms[0].Trim() == "P1 Double Up")
                {
                    p1button3.keyName = parms[0].Trim();
                    p1button3.keyCode = parms[1].Trim();
                    this.txtButton3.Text = parms[1].Trim();
                    p1button3.number = parms[2].Trim();
                    txtButton3.Tag = parms[2].Trim();
                    this.txtButton3.Enabled = true;
                }
                else if (parms[0].Trim() == "P1 Fire")
                {
                    p1button3.keyName = parms[0].Trim();
                    p1button3.keyCode = parms[1].Trim();
                    this.txtButton3.Text = parms[1].Trim();
                    p1button3.number = parms[2].Trim();
                    txtButton3.Tag = parms[2].Trim();
                    this.txtButton3.Enabled = true;
                }
                else if (parms[0].Trim() == "P1 Button 4"
                    || parms[0].Trim() == "P1 Button D"
                    || parms[0].Trim() == "P1 Start/Collect")
                {
                    p1button4.keyName = parms[0].Trim();
                    p1button4.keyCode = parms[1].Trim();
                    this.txtButton4.Text = parms[1].Trim();
                    p1button4.number = parms[2].Trim();
                    txtButton4.Tag = parms[2].Trim();
                    this.txtButton4.Enabled = true;
                }
                else if (parms[0].Trim() == "P1 Button 5")
                {
                    p1button5.keyName = parms[0].Trim();
                    p1button5.keyCode = parms[1].Trim();
                }
                else if (parms[0].Trim() == "P1 Button 6")
                {
                    p1button6.keyName = parms[0].Trim();
                    p1button6.keyCode = parms[1].Trim();
                }
                else if (parms[0].Trim() == "P1 Button 7")
                {
                    p1button7.keyName = parms[0].Trim();
                    p1button7.keyCode = parms[1].Trim();
                }
                else if (parms[0].Trim() == "P1 Button 8")
                {
                    p1button8.keyName = parms[0].Trim();
                    p1button8.keyCode = parms[1].Trim();
                }    
            }
            // textBox1 has no handlers attached, so moving focus there leaves every key box
            // unfocused until the user selects one.
            textBox1.Focus();
        }
        /// <summary>
        /// txt有改变时响应本事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtUp_TextChanged(object sender, EventArgs e)
      {
      }
        /// <summary>
        /// 获取焦点时大键盘时重置键位
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
      private void txtUp_Enter(object sender, EventArgs e)
        {
            TextBox t = (TextBox)sender;
            t.BackColor = Color.Red;
            // Tag is non-null here because a box stays disabled, and so cannot receive focus,
            // until Parser has set its Tag.
            string num = t.Tag.ToString();
            Gc.ActiveWnd(Gc.hPFBA);
            // Gc.ActiveWnd is called before Gc.ExeInstruction, which receives instruction 3 and
            // the slot number from Tag.
            Gc.ExeInstruction(Gc.hPFBA, 3, num);
        }
        /// <summary>
        /// 键位重置按键按下响应本事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
      private void txtUp_KeyPress(object sender, KeyPressEventArgs e)
      {
          
      }
        /// <summary>
        /// 失去焦点时响应本事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
      private void txtUp_Leave(object sender, EventArgs e)
      {
        TextBox t = (TextBox)sender;
        // Undoes the red highlight that txtUp_Enter applied when the box got focus.
        t.BackColor = Color.White;
    
      }

      private void txtCoin_Click(object sender, EventArgs e)
      {
        
      }

      private void txtLeft_Click(object sender, EventArgs e)
      {

      }
       /// <summary>
      /// 单次的响应事件，防止按到强制停止按键
       /// </summary>
       /// <param name="sender"></param>
       /// <param name="e"></param>
      private void txtStart_KeyUp(object sender, KeyEventArgs e)
      {
          TextBox t = (TextBox)sender;
          string num = t.Tag.ToString();   
          // Together with txtStart_KeyDown, this makes the box read "1" while a key is held down
          // and "0" once it is released.
          t.Text = "0";
      }
      private void txtStart_KeyDown(object sender, KeyEventArgs e)
        {
            TextBox t = (TextBox)sender;
            string num = t.Tag.ToString(); 
        
            t.Text = "1";
        }
        public override void SetShow(int index)
        {
            // Index 0 shows set1 and index 1 shows set2. Any other index leaves both panels as
            // they are.
            switch (index)
            {
                case 0: set1.Visible = true; set2.Visible = false; break;
                case 1: set1.Visible = false; set2.Visible = true; break;
            }


        }
    }
}
