/*
 * A WinForms user control, derived from ControlSetControl, for editing the FC key bindings of one
 * player and a rapid-fire speed. Parser reads a '#'- and '&'-separated string into the gameKey
 * objects and the matching text boxes, and enables each box it fills. Entering a box paints it red
 * and calls Gc.ExeInstruction with code 3 and the box's Tag, then clears the box and calls code 1.
 * A key press moves focus to an off-screen box. Moving the slider calls code 5 with the new value,
 * and SetShow switches between the two panels, which are stacked at 0,0.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GameCommu;
namespace ControlSetControl
{
	/// <summary>
	/// FC 按键设置控件,设置方向、投币、开始、攻击键以及连发速度
	/// </summary>
	public class FCControlSetControl : ControlSetControl
	{
		private System.ComponentModel.IContainer components;
        private TextBox txtMac4;
        private TextBox txtMac3;
        private TextBox txtMac2;
        private TextBox txtMac1;
        private PictureBox pictureBox6;
        private PictureBox pictureBox5;
        private PictureBox pictureBox4;
        private PictureBox pictureBox3;
        private PictureBox pictureBox1;
        /// <summary>
        /// These boxes are public and hold the key code text written by Parser, while their Tag
        /// holds the slot number that txtUp_Enter passes on.
        /// </summary>
        public TextBox txtCoin;
        public TextBox txtStart;
        public TextBox txtButton4;
        public TextBox txtButton3;
        public TextBox txtButton2;
        public TextBox txtButton1;
        public TextBox txtDown;
        public TextBox txtLeft;
        public TextBox txtRight;
        public TextBox txtUp;
        /// <summary>
        /// set1 holds the direction, coin, start and attack boxes plus the speed slider, and set2
        /// holds the txtMac boxes and their labels. After construction both sit at 0,0, so only the
        /// one SetShow makes visible can be seen.
        /// </summary>
        public Panel set1;
        public Panel set2;
        private Label lblMac4;
        private Label lblMac3;
        private Label lblMac2;
        private Label lblMac1;
        /// <summary>
        /// Takes focus in txtUp_KeyPress, which pulls focus out of the key box being set.
        /// </summary>
        private TextBox textBox1;
        /// <summary>
        /// Rapid-fire speed, limited to 3..6 in the designer. Each change of Value reaches the game
        /// through trackBar1_ValueChanged.
        /// </summary>
        private TrackBar trackBar1;
        private Label label1;
        private Label label3;
        private Label label2;
        private PictureBox pictureBox9;
        private PictureBox pictureBox8;
        private PictureBox pictureBox2;
        private PictureBox pictureBox11;
        private PictureBox pictureBox10;
        private PictureBox pictureBox7;
        /// <summary>
        /// Holds the combined delegate of every txtChanged subscriber. It is null while there are
        /// none.
        /// </summary>
        private TextChangedHandler txtChangedHandler;
        /// <summary>
        /// Parser writes into p1button3 and p1button4 for slots 9 and 10, so those two must be
        /// non-null before Parser runs. The other four are only reached through their properties.
        /// </summary>
        private gameKey p1button3;
        private gameKey p1button4;
        private gameKey p1button5;
        private gameKey p1button6;
        private gameKey p1button7;
        private gameKey p1button8;

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		/// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
		protected override void Dispose(bool disposing)
		{
			// The null check covers a container that was never created.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			// The base call runs in both cases so that the control's own resources and children
			// are released.
			base.Dispose(disposing);
		}

		#region 组件设计器生成的代码

		/// <summary> 
		/// 设计器支持所需的方法 - 不要
		/// 使用代码编辑器修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FCControlSetControl));
            this.txtMac4 = new System.Windows.Forms.TextBox();
            this.txtMac3 = new System.Windows.Forms.TextBox();
            this.txtMac2 = new System.Windows.Forms.TextBox();
            this.txtMac1 = new System.Windows.Forms.TextBox();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.set1 = new System.Windows.Forms.Panel();
            this.pictureBox11 = new System.Windows.Forms.PictureBox();
            this.pictureBox10 = new System.Windows.Forms.PictureBox();
            this.pictureBox9 = new System.Windows.Forms.PictureBox();
            this.pictureBox8 = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.trackBar1 = new System.Windows.Forms.TrackBar();
            this.txtCoin = new System.Windows.Forms.TextBox();
            this.txtStart = new System.Windows.Forms.TextBox();
            this.txtButton4 = new System.Windows.Forms.TextBox();
            this.txtButton3 = new System.Windows.Forms.TextBox();
            this.txtButton2 = new System.Windows.Forms.TextBox();
            this.txtButton1 = new System.Windows.Forms.TextBox();
            this.txtDown = new System.Windows.Forms.TextBox();
            this.txtLeft = new System.Windows.Forms.TextBox();
            this.txtRight = new System.Windows.Forms.TextBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.txtUp = new System.Windows.Forms.TextBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.set2 = new System.Windows.Forms.Panel();
            this.lblMac4 = new System.Windows.Forms.Label();
            this.lblMac3 = new System.Windows.Forms.Label();
            this.lblMac2 = new System.Windows.Forms.Label();
            this.lblMac1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.set1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
            this.set2.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtMac4
            // 
            this.txtMac4.Enabled = false;
            this.txtMac4.ImeMode = System.Windows.Forms.ImeMode.Close;
            this.txtMac4.Location = new System.Drawing.Point(12, 91);
            this.txtMac4.Name = "txtMac4";
            this.txtMac4.Size = new System.Drawing.Size(136, 21);
            this.txtMac4.TabIndex = 41;
            this.txtMac4.Click += new System.EventHandler(this.txtLeft_Click);
            this.txtMac4.TextChanged += new System.EventHandler(this.txtUp_TextChanged);
            this.txtMac4.Enter += new System.EventHandler(this.txtUp_Enter);
            this.txtMac4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUp_KeyPress);
            this.txtMac4.Leave += new System.EventHandler(this.txtUp_Leave);
            // 
            // txtMac3
            // 
            this.txtMac3.Enabled = false;
            this.txtMac3.ImeMode = System.Windows.Forms.ImeMode.Close;
            this.txtMac3.Location = new System.Drawing.Point(12, 61);
            this.txtMac3.Name = "txtMac3";
            this.txtMac3.Size = new System.Drawing.Size(136, 21);
            this.txtMac3.TabIndex = 40;
            this.txtMac3.Click += new System.EventHandler(this.txtLeft_Click);
            this.txtMac3.TextChanged += new System.EventHandler(this.txtUp_TextChanged);
            this.txtMac3.Enter += new System.EventHandler(this.txtUp_Enter);
            this.txtMac3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUp_KeyPress);
            this.txtMac3.Leave += new System.EventHandler(this.txtUp_Leave);
            // 
            // txtMac2
            // 
            this.txtMac2.Enabled = false;
            this.txtMac2.ImeMode = System.Windows.Forms.ImeMode.Close;
            this.txtMac2.Location = new System.Drawing.Point(12, 34);
            this.txtMac2.Name = "txtMac2";
            this.txtMac2.Size = new System.Drawing.Size(136, 21);
            this.txtMac2.TabIndex = 39;
            this.txtMac2.Click += new System.EventHandler(this.txtLeft_Click);
            this.txtMac2.TextChanged += new System.EventHandler(this.txtUp_TextChanged);
            this.txtMac2.Enter += new System.EventHandler(this.txtUp_Enter);
            this.txtMac2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUp_KeyPress);
            this.txtMac2.Leave += new System.EventHandler(this.txtUp_Leave);
            // 
            // txtMac1
            // 
            this.txtMac1.Enabled = false;
            this.txtMac1.ImeMode = System.Windows.Forms.ImeMode.Close;
            this.txtMac1.Location = new System.Drawing.Point(12, 2);
            this.txtMac1.Name = "txtMac1";
            this.txtMac1.Size = new System.Drawing.Size(136, 21);
            this.txtMac1.TabIndex = 38;
            this.txtMac1.Click += new System.EventHandler(this.txtLeft_Click);
            this.txtMac1.TextChanged += new System.EventHandler(this.txtUp_TextChanged);
            this.txtMac1.Enter += new System.EventHandler(this.txtUp_Enter);
            this.txtMac1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUp_KeyPress);
            this.txtMac1.Leave += new System.EventHandler(this.txtUp_Leave);
            // 
            // pictureBox6
            // 
            this.pictureBox6.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox6.BackgroundImage")));
            this.pictureBox6.Location = new System.Drawing.Point(0, 92);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(559, 20);
            this.pictureBox6.TabIndex = 3;
            this.pictureBox6.TabStop = false;
            // 
            // pictureBox5
            // 
            this.pictureBox5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox5.BackgroundImage")));
            this.pictureBox5.Location = new System.Drawing.Point(0, 64);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(559, 20);
            this.pictureBox5.TabIndex = 2;
            this.pictureBox5.TabStop = false;
            // 
            // pictureBox4
            // 
            this.pictureBox4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox4.BackgroundImage")));
            this.pictureBox4.Location = new System.Drawing.Point(0, 35);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(559, 20);
            this.pictureBox4.TabIndex = 1;
            this.pictureBox4.TabStop = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox3.BackgroundImage")));
            this.pictureBox3.Location = new System.Drawing.Point(0, 6);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(559, 20);
            this.pictureBox3.TabIndex = 0;
            this.pictureBox3.TabStop = false;
            // 
            // set1
            // 
            this.set1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("set1.BackgroundImage")));
            this.set1.Controls.Add(this.pictureBox11);
            this.set1.Controls.Add(this.pictureBox10);
            this.set1.Controls.Add(this.pictureBox9);
            this.set1.Controls.Add(this.pictureBox8);
            this.set1.Controls.Add(this.label3);
            this.set1.Controls.Add(this.label2);
            this.set1.Controls.Add(this.label1);
            this.set1.Controls.Add(this.trackBar1);
            this.set1.Controls.Add(this.txtCoin);
            this.set1.Controls.Add(this.txtStart);
            this.set1.Controls.Add(this.txtButton4);
            this.set1.Controls.Add(this.txtButton3);
            this.set1.Controls.Add(this.txtButton2);
            this.set1.Controls.Add(this.txtButton1);
            this.set1.Controls.Add(this.txtDown);
            this.set1.Controls.Add(this.txtLeft);
            this.set1.Controls.Add(this.txtRight);
            this.set1.Controls.Add(this.pictureBox1);
            this.set1.Controls.Add(this.txtUp);
            this.set1.Controls.Add(this.pictureBox2);
            this.set1.Controls.Add(this.pictureBox7);
            this.set1.Location = new System.Drawing.Point(0, 121);
            this.set1.Name = "set1";
            this.set1.Size = new System.Drawing.Size(565, 165);
            this.set1.TabIndex = 44;
            // 
            // pictureBox11
            // 
            this.pictureBox11.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox11.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox11.Image")));
            this.pictureBox11.Location = new System.Drawing.Point(442, -9);
            this.pictureBox11.Name = "pictureBox11";
            this.pictureBox11.Size = new System.Drawing.Size(56, 46);
            this.pictureBox11.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox11.TabIndex = 70;
            this.pictureBox11.TabStop = false;
            // 
            // pictureBox10
            // 
            this.pictureBox10.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox10.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox10.Image")));
            this.pictureBox10.Location = new System.Drawing.Point(359, -8);
            this.pictureBox10.Name = "pictureBox10";
            this.pictureBox10.Size = new System.Drawing.Size(56, 46);
            this.pictureBox10.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox10.TabIndex = 69;
            this.pictureBox10.TabStop = false;
            // 
            // pictureBox9
            // 
            this.pictureBox9.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox9.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox9.BackgroundImage")));
            this.pictureBox9.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox9.Location = new System.Drawing.Point(281, 18);
            this.pictureBox9.Name = "pictureBox9";
            this.pictureBox9.Size = new System.Drawing.Size(61, 60);
            this.pictureBox9.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox9.TabIndex = 66;
            this.pictureBox9.TabStop = false;
            // 
            // pictureBox8
            // 
            this.pictureBox8.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox8.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox8.BackgroundImage")));
            this.pictureBox8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox8.Location = new System.Drawing.Point(215, 18);
            this.pictureBox8.Name = "pictureBox8";
            this.pictureBox8.Size = new System.Drawing.Size(61, 60);
            this.pictureBox8.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox8.TabIndex = 65;
            this.pictureBox8.TabStop = false;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(556, 109);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(12, 14);
            this.label3.TabIndex = 64;
            this.label3.Text = "-";
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(555, 32);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(12, 14);
            this.label2.TabIndex = 63;
            this.label2.Text = "+";
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(532, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(33, 27);
            this.label1.TabIndex = 62;
            this.label1.Text = "连发速度";
            // 
            // trackBar1
            // 
            this.trackBar1.AutoSize = false;
            this.trackBar1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.trackBar1.Location = new System.Drawing.Point(536, 27);
            this.trackBar1.Maximum = 6;
            this.trackBar1.Minimum = 3;
            this.trackBar1.Name = "trackBar1";
            this.trackBar1.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trackBar1.Size = new System.Drawing.Size(19, 93);
            this.trackBar1.TabIndex = 61;
            this.trackBar1.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBar1.Value = 3;
            this.trackBar1.ValueChanged += new System.EventHandler(this.trackBar1_ValueChanged);
            // 
            // txtCoin
            // 
            this.txtCoin.Enabled = false;
            this.txtCoin.ImeMode = System.Windows.Forms.ImeMode.Close;
            this.txtCoin.Location = new System.Drawing.Point(215, 79);
            this.txtCoin.Name = "txtCoin";
            this.txtCoin.Size = new System.Drawing.Size(61, 21);
            this.txtCoin.TabIndex = 54;
            this.txtCoin.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtCoin.Click += new System.EventHandler(this.txtLeft_Click);
            this.txtCoin.Enter += new System.EventHandler(this.txtUp_Enter);
            this.txtCoin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUp_KeyPress);
            this.txtCoin.Leave += new System.EventHandler(this.txtUp_Leave);
            // 
            // txtStart
            // 
            this.txtStart.Enabled = false;
            this.txtStart.ImeMode = System.Windows.Forms.ImeMode.Close;
            this.txtStart.Location = new System.Drawing.Point(281, 79);
            this.txtStart.Name = "txtStart";
            this.txtStart.Size = new System.Drawing.Size(61, 21);
            this.txtStart.TabIndex = 53;
            this.txtStart.Text = "1";
            this.txtStart.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtStart.Click += new System.EventHandler(this.txtLeft_Click);
            this.txtStart.Enter += new System.EventHandler(this.txtUp_Enter);
            this.txtStart.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUp_KeyPress);
            this.txtStart.Leave += new System.EventHandler(this.txtUp_Leave);
            // 
            // txtButton4
            // 
            this.txtButton4.Enabled = false;
            this.txtButton4.ImeMode = System.Windows.Forms.ImeMode.Close;
            this.txtButton4.Location = new System.Drawing.Point(435, 37);
            this.txtButton4.Name = "txtButton4";
            this.txtButton4.Size = new System.Drawing.Size(89, 21);
            this.txtButton4.TabIndex = 51;
            this.txtButton4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtButton4.Click += new System.EventHandler(this.txtLeft_Click);
            this.txtButton4.Enter += new System.EventHandler(this.txtUp_Enter);
            this.txtButton4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUp_KeyPress);
            this.txtButton4.Leave += new System.EventHandler(this.txtUp_Leave);
            // 
            // txtButton3
            // 
            this.txtButton3.Enabled = false;
            this.txtButton3.ImeMode = System.Windows.Forms.ImeMode.Close;
            this.txtButton3.Location = new System.Drawing.Point(346, 37);
            this.txtButton3.Name = "txtButton3";
            this.txtButton3.Size = new System.Drawing.Size(89, 21);
            this.txtButton3.TabIndex = 50;
            this.txtButton3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtButton3.Click += new System.EventHandler(this.txtLeft_Click);
            this.txtButton3.Enter += new System.EventHandler(this.txtUp_Enter);
            this.txtButton3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUp_KeyPress);
            this.txtButton3.Leave += new System.EventHandler(this.txtUp_Leave);
            // 
            // txtButton2
            // 
            this.txtButton2.Enabled = false;
            this.txtButton2.ImeMode = System.Windows.Forms.ImeMode.Close;
            this.txtButton2.Location = new System.Drawing.Point(441, 99);
            this.txtButton2.Name = "txtButton2";
            this.txtButton2.Size = new System.Drawing.Size(91, 21);
            this.txtButton2.TabIndex = 49;
            this.txtButton2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtButton2.Click += new System.EventHandler(this.txtLeft_Click);
            this.txtButton2.Enter += new System.EventHandler(this.txtUp_Enter);
            this.txtButton2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUp_KeyPress);
            this.txtButton2.Leave += new System.EventHandler(this.txtUp_Leave);
            // 
            // txtButton1
            // 
            this.txtButton1.Enabled = false;
            this.txtButton1.ImeMode = System.Windows.Forms.ImeMode.Close;
            this.txtButton1.Location = new System.Drawing.Point(349, 98);
            this.txtButton1.Name = "txtButton1";
            this.txtButton1.Size = new System.Drawing.Size(89, 21);
            this.txtButton1.TabIndex = 48;
            this.txtButton1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtButton1.Click += new System.EventHandler(this.txtLeft_Click);
            this.txtButton1.Enter += new System.EventHandler(this.txtUp_Enter);
            this.txtButton1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUp_KeyPress);
            this.txtButton1.Leave += new System.EventHandler(this.txtUp_Leave);
            // 
            // txtDown
            // 
            this.txtDown.Enabled = false;
            this.txtDown.ImeMode = System.Windows.Forms.ImeMode.Close;
            this.txtDown.Location = new System.Drawing.Point(71, 102);
            this.txtDown.Name = "txtDown";
            this.txtDown.Size = new System.Drawing.Size(78, 21);
            this.txtDown.TabIndex = 47;
            this.txtDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtDown.Click += new System.EventHandler(this.txtLeft_Click);
            this.txtDown.Enter += new System.EventHandler(this.txtUp_Enter);
            this.txtDown.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUp_KeyPress);
            this.txtDown.Leave += new System.EventHandler(this.txtUp_Leave);
            // 
            // txtLeft
            // 
            this.txtLeft.Enabled = false;
            this.txtLeft.ImeMode = System.Windows.Forms.ImeMode.Close;
            this.txtLeft.Location = new System.Drawing.Point(0, 62);
            this.txtLeft.Name = "txtLeft";
            this.txtLeft.Size = new System.Drawing.Size(72, 21);
            this.txtLeft.TabIndex = 46;
            this.txtLeft.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtLeft.Click += new System.EventHandler(this.txtLeft_Click);
            this.txtLeft.Enter += new System.EventHandler(this.txtUp_Enter);
            this.txtLeft.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUp_KeyPress);
            this.txtLeft.Leave += new System.EventHandler(this.txtUp_Leave);
            // 
            // txtRight
            // 
            this.txtRight.Enabled = false;
            this.txtRight.ImeMode = System.Windows.Forms.ImeMode.Close;
            this.txtRight.Location = new System.Drawing.Point(139, 62);
            this.txtRight.Name = "txtRight";
            this.txtRight.Size = new System.Drawing.Size(72, 21);
            this.txtRight.TabIndex = 45;
            this.txtRight.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtRight.Click += new System.EventHandler(this.txtLeft_Click);
            this.txtRight.Enter += new System.EventHandler(this.txtUp_Enter);
            this.txtRight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUp_KeyPress);
            this.txtRight.Leave += new System.EventHandler(this.txtUp_Leave);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(78, 26);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(59, 74);
            this.pictureBox1.TabIndex = 43;
            this.pictureBox1.TabStop = false;
            // 
            // txtUp
            // 
            this.txtUp.Enabled = false;
            this.txtUp.ImeMode = System.Windows.Forms.ImeMode.Close;
            this.txtUp.Location = new System.Drawing.Point(71, 2);
            this.txtUp.Name = "txtUp";
            this.txtUp.Size = new System.Drawing.Size(78, 21);
            this.txtUp.TabIndex = 44;
            this.txtUp.Text = "W";
            this.txtUp.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtUp.Click += new System.EventHandler(this.txtLeft_Click);
            this.txtUp.Enter += new System.EventHandler(this.txtUp_Enter);
            this.txtUp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUp_KeyPress);
            this.txtUp.Leave += new System.EventHandler(this.txtUp_Leave);
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(366, 50);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(56, 46);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox2.TabIndex = 67;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox7
            // 
            this.pictureBox7.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox7.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox7.Image")));
            this.pictureBox7.Location = new System.Drawing.Point(450, 51);
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.Size = new System.Drawing.Size(56, 46);
            this.pictureBox7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox7.TabIndex = 68;
            this.pictureBox7.TabStop = false;
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(582, 126);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(10, 21);
            this.textBox1.TabIndex = 0;
            // 
            // set2
            // 
            this.set2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("set2.BackgroundImage")));
            this.set2.Controls.Add(this.lblMac4);
            this.set2.Controls.Add(this.lblMac3);
            this.set2.Controls.Add(this.lblMac2);
            this.set2.Controls.Add(this.lblMac1);
            this.set2.Controls.Add(this.txtMac3);
            this.set2.Controls.Add(this.txtMac2);
            this.set2.Controls.Add(this.txtMac1);
            this.set2.Controls.Add(this.pictureBox5);
            this.set2.Controls.Add(this.txtMac4);
            this.set2.Controls.Add(this.pictureBox3);
            this.set2.Controls.Add(this.pictureBox4);
            this.set2.Controls.Add(this.pictureBox6);
            this.set2.Location = new System.Drawing.Point(0, 3);
            this.set2.Name = "set2";
            this.set2.Size = new System.Drawing.Size(565, 117);
            this.set2.TabIndex = 42;
            this.set2.Visible = false;
            // 
            // lblMac4
            // 
            this.lblMac4.AutoSize = true;
            this.lblMac4.BackColor = System.Drawing.Color.Transparent;
            this.lblMac4.Location = new System.Drawing.Point(182, 94);
            this.lblMac4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblMac4.Name = "lblMac4";
            this.lblMac4.Size = new System.Drawing.Size(17, 12);
            this.lblMac4.TabIndex = 45;
            this.lblMac4.Text = "无";
            // 
            // lblMac3
            // 
            this.lblMac3.AutoSize = true;
            this.lblMac3.BackColor = System.Drawing.Color.Transparent;
            this.lblMac3.Location = new System.Drawing.Point(182, 67);
            this.lblMac3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblMac3.Name = "lblMac3";
            this.lblMac3.Size = new System.Drawing.Size(17, 12);
            this.lblMac3.TabIndex = 44;
            this.lblMac3.Text = "无";
            // 
            // lblMac2
            // 
            this.lblMac2.AutoSize = true;
            this.lblMac2.BackColor = System.Drawing.Color.Transparent;
            this.lblMac2.Location = new System.Drawing.Point(182, 38);
            this.lblMac2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblMac2.Name = "lblMac2";
            this.lblMac2.Size = new System.Drawing.Size(17, 12);
            this.lblMac2.TabIndex = 43;
            this.lblMac2.Text = "无";
            // 
            // lblMac1
            // 
            this.lblMac1.AutoSize = true;
            this.lblMac1.BackColor = System.Drawing.Color.Transparent;
            this.lblMac1.Location = new System.Drawing.Point(182, 9);
            this.lblMac1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblMac1.Name = "lblMac1";
            this.lblMac1.Size = new System.Drawing.Size(17, 12);
            this.lblMac1.TabIndex = 42;
            this.lblMac1.Text = "无";
            // 
            // FCControlSetControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.set1);
            this.Controls.Add(this.set2);
            this.ImeMode = System.Windows.Forms.ImeMode.Close;
            this.Name = "FCControlSetControl";
            this.Size = new System.Drawing.Size(565, 286);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.set1.ResumeLayout(false);
            this.set1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
            this.set2.ResumeLayout(false);
            this.set2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
        #endregion


        #region 自定义属性
        /// <summary>
        /// 文本修改事件
        /// </summary>
        public override event TextChangedHandler txtChanged { 
            // Delegate.Combine with a null handler returns the other one, so the first add needs
            // no special case.
            add { txtChangedHandler = (TextChangedHandler)Delegate.Combine(txtChangedHandler, value); } 
            // Removing a handler that was never added leaves the list unchanged. Removing the last
            // one leaves the field null.
            remove { txtChangedHandler = (TextChangedHandler)Delegate.Remove(txtChangedHandler, value); } 
        }
        /// <summary>
        /// Plain pass-through properties. Assigning one replaces the object that Parser later fills
        /// in place.
        /// </summary>
        public gameKey P1button3{get{return p1button3;}set{p1button3=value;}}
        public gameKey P1button4{get{ return p1button4; } set { p1button4 = value; } }
        public gameKey P1button5{get{return p1button5;}set{p1button5=value;}}
        public gameKey P1button6{get{ return p1button6; } set { p1button6 = value; } }
        public gameKey P1button7{get{ return p1button7; } set { p1button7 = value; } }
        public gameKey P1button8{get{ return p1button8; } set { p1button8 = value; } }
        #endregion

        #region 函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public FCControlSetControl()
        {
            // 该调用是 Windows.Forms 窗体设计器所必需的。
            InitializeComponent();
            // The designer places set1 at y=121 and set2 at y=3. Moving both to 0,0 stacks them,
            // so SetShow only has to swap their visibility.
            set1.Left = 0;
            // Left and Top are set separately, so layout can run between them. The end state is
            // the same either way.
            set1.Top = 0;
            set2.Left = 0;
            set2.Top = 0;
        }
        /// <summary>
        /// 解释字符串
        /// </summary>
        public override void Parser(string str)
        {
            // Input is '#'-separated segments, each split on '&' into name, key code and number.
            // Empty segments are skipped and not counted, so "##a&b&c" still fills the first slot.
            string[] paStr1 = str.Split('#');
            // Reused for each segment and holds its '&' parts in order: name, key code, number.
            string[] paStr2;
            // Slot counter. It rises only for non-empty segments, so it is the 1-based position
            // among real entries.
            int i=0;
            foreach (string s in paStr1)
            {
                // A trailing '#' or a doubled "##" yields an empty string here, and that string
                // neither fills a slot nor moves the counter.
                if(s=="") continue;
                i++;
                // Cases 1 to 10 read three parts and case 12 reads two; a segment with fewer
                // throws IndexOutOfRangeException. Segment 11 and any segment past 12 are ignored.
                paStr2=s.Split('&');
                // Slot order is left, up, right, down, coin, start, then attack 1 to 4, with slot
                // 12 for speed. For example, "L&37&0#U&38&1" sets p1left to name "L", code "37",
                // number "0" and p1up to "U", "38", "1".
                switch(i)
                {
                    case 1: //左
                        // Each part is trimmed, so spaces around '&' or '#' do not reach the
                        // gameKey or the box.
                        p1left.keyName=paStr2[0].Trim();
                        p1left.keyCode=paStr2[1].Trim();
                        // The box shows the key code, and the number goes into Tag, which
                        // txtUp_Enter later reads.
                        txtLeft.Text=paStr2[1].Trim();
                        p1left.number=paStr2[2].Trim();
                        txtLeft.Tag=paStr2[2].Trim();
                        // Boxes start disabled in the designer, so only the slots present in the
                        // string become enabled and can take focus.
                        txtLeft.Enabled=true;
                        break;
                    case 2: //上
                        p1up.keyName=paStr2[0].Trim();
                        p1up.keyCode=paStr2[1].Trim();
                        txtUp.Text=paStr2[1].Trim();
                        p1up.number=paStr2[2].Trim();
                        txtUp.Tag=paStr2[2].Trim();
                        txtUp.Enabled=true;
                        break;
                    case 3: //右
                        p1right.keyName=paStr2[0].Trim();
                        p1right.keyCode=paStr2[1].Trim();
                        txtRight.Text=paStr2[1].Trim();
                        p1right.number=paStr2[2].Trim();
                        txtRight.Tag=paStr2[2].Trim();
                        txtRight.Enabled=true;
                        break;
                    case 4: //下
                        p1down.keyName=paStr2[0].Trim();
                        p1down.keyCode=paStr2[1].Trim();
                        txtDown.Text=paStr2[1].Trim();
                        p1down.number=paStr2[2].Trim();
                        txtDown.Tag=paStr2[2].Trim();
                        txtDown.Enabled=true;
                        break;
                    case 5: //投币
                        p1coin.keyName=paStr2[0].Trim();
                        p1coin.keyCode=paStr2[1].Trim();
                        txtCoin.Text=paStr2[1].Trim();
                        p1coin.number=paStr2[2].Trim();
                        txtCoin.Tag=paStr2[2].Trim();
                        txtCoin.Enabled=true;
                        break;
                    case 6: //开始
                        p1start.keyName=paStr2[0].Trim();
                        p1start.keyCode=paStr2[1].Trim();
                        txtStart.Text=paStr2[1].Trim();
                        p1start.number=paStr2[2].Trim();
                        txtStart.Tag=paStr2[2].Trim();
                        txtStart.Enabled=true;
                        break;
                    case 7: //攻击1
                        p1button1.keyName=paStr2[0].Trim();
                        p1button1.keyCode=paStr2[1].Trim();
                        txtButton1.Text=paStr2[1].Trim();
                        p1button1.number=paStr2[2].Trim();
                        txtButton1.Tag=paStr2[2].Trim();
                        txtButton1.Enabled=true;
                        break;
                    case 8: //攻击2
                        p1button2.keyName=paStr2[0].Trim();
                        p1button2.keyCode=paStr2[1].Trim();
                        txtButton2.Text=paStr2[1].Trim();
                        p1button2.number=paStr2[2].Trim();
                        txtButton2.Tag=paStr2[2].Trim();
                        txtButton2.Enabled=true;
                        break;
                    case 9: //攻击3
                        p1button3.keyName=paStr2[0].Trim();
                        p1button3.keyCode=paStr2[1].Trim();
                        txtButton3.Text=paStr2[1].Trim();
                        p1button3.number=paStr2[2].Trim();
                        txtButton3.Tag=paStr2[2].Trim();
                        txtButton3.Enabled=true;
                        break;
                    case 10: //攻击4
                        p1button4.keyName=paStr2[0].Trim();
                        p1button4.keyCode=paStr2[1].Trim();
                        txtButton4.Text=paStr2[1].Trim();
                        p1button4.number=paStr2[2].Trim();
                        txtButton4.Tag=paStr2[2].Trim();
                        txtButton4.Enabled=true;
                        break;
                    case 12: //连发速度
                        // Convert.ToInt16 throws on non-numeric text or on a value outside the
                        // short range.
                        int p=Convert.ToInt16(paStr2[1].Trim());
                        // Clamp to 3..6 because TrackBar.Value throws ArgumentOutOfRangeException
                        // outside Minimum..Maximum: "9" becomes 6 and "1" becomes 3. Assigning a
                        // new value raises trackBar1_ValueChanged, which sends it to the game.
                        if(p<trackBar1.Minimum) p=trackBar1.Minimum;
                        if(p>trackBar1.Maximum) p=trackBar1.Maximum;
                        // Assigning the same value the slider already has raises no ValueChanged,
                        // so nothing is sent in that case.
                        trackBar1.Value=p;
                        break;
                }
            }
        }
        /// <summary>
        /// 显示哪一个
        /// </summary>
        /// <param name="index">索引</param>
        public override void SetShow(int index)
        {
            // Any index other than 0 or 1 leaves both panels as they are.
            switch(index)
            { 
                // Index 0 shows the key and speed panel and hides the txtMac panel.
                case 0:
                    set1.Visible=true;
                    set2.Visible=false;
                    break;
                // Index 1 shows the txtMac panel instead.
                case 1:
                    set1.Visible=false;
                    set2.Visible=true;
                    break;
            }
        }
        #endregion

        #region 文本框下面的操作
        /// <summary>
        /// 文本框内容改变事件
        /// </summary>
        void txtUp_TextChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// 文本框进入事件
        /// </summary>
        void txtUp_Enter(object sender, EventArgs e)
        {
            // Every key box and every txtMac box shares this handler, so sender is always one of
            // those TextBoxes.
            TextBox tb=(TextBox)sender;
            // Tag is set by Parser, which also enables the box. ToString throws if Tag is still
            // null.
            string keyindex=tb.Tag.ToString();
            // Red marks the box as waiting for a key while the instruction-3 call below runs.
            tb.BackColor=Color.Red;
            // SelectionStart and SelectAll highlight whatever text the box already holds.
            tb.SelectionStart=0;
            tb.SelectAll();
            // Update repaints the box now. The handler does not return to the message loop until
            // the color is reset below, so without this the red would never appear during
            // instruction 3.
            tb.Update();
            // Gc.ActiveWnd is called with Gc.hNst both before and after the instruction pair, so
            // the same handle is targeted on both sides.
            Gc.ActiveWnd(Gc.hNst);
            // The slot number from Tag is the argument, for example "1" for the up box after the
            // Parser example above.
            Gc.ExeInstruction(Gc.hNst,3,keyindex);
            // This runs only after ExeInstruction returns, so the red lasts exactly as long as
            // that call.
            tb.BackColor=Color.White;
            // Clearing Text drops the key code Parser put there, so the box is empty after each
            // capture.
            tb.Text="";
            // Code 1 is sent with an empty argument, right after code 3 returns.
            Gc.ExeInstruction(Gc.hNst,1,"");
            Gc.ActiveWnd(Gc.hNst);
        }
        /// <summary>
        /// 文本框按键事件
        /// </summary>
        void txtUp_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Runs on every character typed into a key box, after the focus handling in
            // txtUp_Enter.
            Gc.ActiveWnd(Gc.hNst);
            TextBox tb=(TextBox)sender;
            // Resets the color whether or not Enter had turned it red.
            tb.BackColor=Color.White;
            tb.Update();
            // textBox1 sits at x=582, beyond the 565-wide control, so it takes focus out of sight.
            // Moving focus there fires Leave on this box, so capturing again needs a new Enter.
            textBox1.Focus();
        }
        /// <summary>
        /// 文本框失去焦点事件
        /// </summary>
        void txtUp_Leave(object sender, EventArgs e)
        {
            // Covers focus leaving by Tab, click or the textBox1.Focus call. In each case the box
            // goes back to white.
            TextBox tb=(TextBox)sender;
            tb.BackColor=Color.White;
            // Update repaints at once rather than waiting for the next paint message.
            tb.Update();
        }
        /// <summary>
        /// 文本框点击事件(无)
        /// </summary>
        private void txtCoin_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// 文本框点击事件(无)
        /// </summary>
        private void txtLeft_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// 文本框按键事件
        /// </summary>
        private void txtButton4_KeyDown(object sender, KeyEventArgs e)
        {
            // Same reset as txtUp_KeyPress, but focus stays in the box.
            Gc.ActiveWnd(Gc.hNst);
            TextBox tb=(TextBox)sender;
            tb.BackColor=Color.White;
            tb.Update();
        }
        /// <summary>
        /// 文本框按键事件
        /// </summary>
        private void txtUp_KeyDown(object sender, KeyEventArgs e)
        {
            // Identical body to txtButton4_KeyDown: activate Gc.hNst, then repaint the sender
            // white.
            Gc.ActiveWnd(Gc.hNst);
            TextBox tb=(TextBox)sender;
            tb.BackColor=Color.White;
            tb.Update();
        }
        /// <summary>
        /// 连发速度改变事件
        /// </summary>
        private void trackBar1_ValueChanged(object sender, EventArgs e)
        {
            // This runs both for slider moves and for the assignment in Parser. Both the slider
            // and Parser keep the value within 3..6.
            Gc.ExeInstruction(Gc.hNst,5,trackBar1.Value.ToString());
        }
        #endregion

	}//end class

}//end namespace
