/*
 * Shows player-one key bindings and nine macro slots in two panels that overlap after
 * construction, with SetShow choosing which one is visible. A caller passes a '#'- and
 * '&'-delimited string to Parser. Parser fills the matching text boxes and labels, stores names,
 * codes and numbers in gameKey fields, tags each filled box with its number and enables it. When
 * an enabled box gains focus, txtUp_Enter turns it red and passes its Tag string to two Gc calls.
 * txtUp_Leave turns it white again. Subscribers to txtChanged are kept in one delegate field that
 * is updated by compare-and-swap.
 */
namespace ControlSetControl
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;

/// <summary>
/// Player-one key and macro binding panel. set1 holds the direction, button, coin and start fields,
/// and set2 holds the nine macro slots.
/// </summary>
public class PGMControlSetControl : ControlSetControl
    {
        /// <summary>
        /// Dispose releases this container only when it is non-null.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Macro slots 1 to 4 are private, unlike the key boxes below, so code outside the class
        /// cannot read or set them directly.
        /// </summary>
        private TextBox txtMac4;
        private TextBox txtMac3;
        private TextBox txtMac2;
        private TextBox txtMac1;
        private PictureBox pictureBox1;
        /// <summary>
        /// The key boxes are public, so a caller can read the code Parser wrote into each Text and
        /// the number it wrote into each Tag.
        /// </summary>
        public TextBox txtCoin;
        /// <summary>
        /// Before Parser runs, the designer's start values remain: txtStart shows "1", txtUp shows
        /// "W" and the button boxes show "_". Parser replaces them only for the entries it matches.
        /// </summary>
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
        /// Both panels are public, so a caller can set Visible on them directly and bypass the
        /// one-panel-at-a-time swap in SetShow.
        /// </summary>
        public Panel set1;
        public Panel set2;
        /// <summary>
        /// The macro labels start with a placeholder text, and Parser replaces it with the second
        /// field of the matching macro entry.
        /// </summary>
        private Label lblMac4;
        private Label lblMac3;
        private Label lblMac2;
        private Label lblMac1;
        /// <summary>
        /// This box is 10 pixels wide, sits near set2's right edge and has TabIndex 0, so it comes
        /// first in set2's tab order. Unlike the binding boxes, it starts enabled.
        /// </summary>
        private TextBox textBox1;
        private Label lblMac9;
        private TextBox txtMac9;
        private Label lblMac8;
        private TextBox txtMac8;
        private Label lblMac7;
        private TextBox txtMac7;
        private Label lblMac6;
        private TextBox txtMac6;
        private Label lblMac5;
        private TextBox txtMac5;
        /// <summary>
        /// Buttons 4, 5 and 6 share the upper row of set1 at y 0x20. Buttons 1, 2 and 3 sit on the
        /// lower row at about y 0x52.
        /// </summary>
        public TextBox txtButton6;
        public TextBox txtButton5;
        /// <summary>
        /// pictureBox1 to 9 take their images from the control's resources, and each has TabStop
        /// false, so tabbing skips them.
        /// </summary>
        private PictureBox pictureBox9;
        private PictureBox pictureBox8;
        private PictureBox pictureBox7;
        private PictureBox pictureBox6;
        private PictureBox pictureBox5;
        private PictureBox pictureBox4;
        private PictureBox pictureBox3;
        private PictureBox pictureBox2;
        /// <summary>
        /// pictureBox10 to 12 have no image. They are 4-pixel-high strips across set2 at heights
        /// 30, 60 and 89, between the rows of macro boxes.
        /// </summary>
        private PictureBox pictureBox12;
        private PictureBox pictureBox11;
        private PictureBox pictureBox10;
        /// <summary>
        /// Backing delegate for txtChanged. It is only ever replaced through CompareExchange in
        /// the accessors.
        /// </summary>
        private TextChangedHandler txtChangedHandler;
        /// <summary>
        /// Buttons 3 to 8 are stored here. The other bindings Parser writes to come from the base
        /// class.
        /// </summary>
        private gameKey p1button3;
        private gameKey p1button4;
        private gameKey p1button5;
        private gameKey p1button6;
        /// <summary>
        /// Buttons 7 and 8 have no text box. Parser stores a name and a code in them but never a
        /// number.
        /// </summary>
        private gameKey p1button7;
        private gameKey p1button8;

        /// <summary>
        /// With disposing true, as when called from Dispose(), the container is released as well.
        /// In both cases base.Dispose runs last and handles the child controls and the base class's
        /// own state.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Every binding field starts disabled, so only the fields Parser fills can take focus.
        /// set2 starts hidden, so the key panel shows first.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PGMControlSetControl));
            this.txtMac4 = new TextBox();
            this.txtMac3 = new TextBox();
            this.txtMac2 = new TextBox();
            this.txtMac1 = new TextBox();
            this.set1 = new Panel();
            this.txtButton6 = new TextBox();
            this.txtButton5 = new TextBox();
            this.txtCoin = new TextBox();
            this.txtStart = new TextBox();
            this.txtButton4 = new TextBox();
            this.txtButton3 = new TextBox();
            this.txtButton2 = new TextBox();
            this.txtButton1 = new TextBox();
            this.txtDown = new TextBox();
            this.txtLeft = new TextBox();
            this.txtRight = new TextBox();
            this.pictureBox1 = new PictureBox();
            this.txtUp = new TextBox();
            this.pictureBox2 = new PictureBox();
            this.pictureBox3 = new PictureBox();
            this.pictureBox4 = new PictureBox();
            this.pictureBox7 = new PictureBox();
            this.pictureBox6 = new PictureBox();
            this.pictureBox5 = new PictureBox();
            this.pictureBox9 = new PictureBox();
            this.pictureBox8 = new PictureBox();
            this.set2 = new Panel();
            this.pictureBox12 = new PictureBox();
            this.pictureBox11 = new PictureBox();
            this.pictureBox10 = new PictureBox();
            this.textBox1 = new TextBox();
            this.lblMac9 = new Label();
            this.txtMac9 = new TextBox();
            this.lblMac8 = new Label();
            this.txtMac8 = new TextBox();
            this.lblMac7 = new Label();
            this.txtMac7 = new TextBox();
            this.lblMac6 = new Label();
            this.txtMac6 = new TextBox();
            this.lblMac5 = new Label();
            this.txtMac5 = new TextBox();
            this.lblMac4 = new Label();
            this.lblMac3 = new Label();
            this.lblMac2 = new Label();
            this.lblMac1 = new Label();
            this.set1.SuspendLayout();
            ((ISupportInitialize) this.pictureBox1).BeginInit();
            ((ISupportInitialize) this.pictureBox2).BeginInit();
            ((ISupportInitialize) this.pictureBox3).BeginInit();
            ((ISupportInitialize) this.pictureBox4).BeginInit();
            ((ISupportInitialize) this.pictureBox7).BeginInit();
            ((ISupportInitialize) this.pictureBox6).BeginInit();
            ((ISupportInitialize) this.pictureBox5).BeginInit();
            ((ISupportInitialize) this.pictureBox9).BeginInit();
            ((ISupportInitialize) this.pictureBox8).BeginInit();
            this.set2.SuspendLayout();
            ((ISupportInitialize) this.pictureBox12).BeginInit();
            ((ISupportInitialize) this.pictureBox11).BeginInit();
            ((ISupportInitialize) this.pictureBox10).BeginInit();
            base.SuspendLayout();
            this.txtMac4.Enabled = false;
            this.txtMac4.ImeMode = ImeMode.Close;
            this.txtMac4.Location = new Point(0x1b2, 0x42);
            this.txtMac4.Name = "txtMac4";
            this.txtMac4.Size = new Size(0x62, 0x15);
            this.txtMac4.TabIndex = 0x29;
            this.txtMac4.Click += new EventHandler(this.txtLeft_Click);
            this.txtMac4.TextChanged += new EventHandler(this.txtUp_TextChanged);
            this.txtMac4.Enter += new EventHandler(this.txtUp_Enter);
            this.txtMac4.KeyPress += new KeyPressEventHandler(this.txtUp_KeyPress);
            this.txtMac4.Leave += new EventHandler(this.txtUp_Leave);
            this.txtMac3.Enabled = false;
            this.txtMac3.ImeMode = ImeMode.Close;
            this.txtMac3.Location = new Point(0x4a, 0x40);
            this.txtMac3.Name = "txtMac3";
            this.txtMac3.Size = new Size(0x62, 0x15);
            this.txtMac3.TabIndex = 40;
            this.txtMac3.Click += new EventHandler(this.txtLeft_Click);
            this.txtMac3.TextChanged += new EventHandler(this.txtUp_TextChanged);
            this.txtMac3.Enter += new EventHandler(this.txtUp_Enter);
            this.txtMac3.KeyPress += new KeyPressEventHandler(this.txtUp_KeyPress);
            this.txtMac3.Leave += new EventHandler(this.txtUp_Leave);
            this.txtMac2.Enabled = false;
            this.txtMac2.ImeMode = ImeMode.Close;
            this.txtMac2.Location = new Point(0x4a, 0x25);
            this.txtMac2.Name = "txtMac2";
            this.txtMac2.Size = new Size(0x62, 0x15);
            this.txtMac2.TabIndex = 0x27;
            this.txtMac2.Click += new EventHandler(this.txtLeft_Click);
            this.txtMac2.TextChanged += new EventHandler(this.txtUp_TextChanged);
            this.txtMac2.Enter += new EventHandler(this.txtUp_Enter);
            this.txtMac2.KeyPress += new KeyPressEventHandler(this.txtUp_KeyPress);
            this.txtMac2.Leave += new EventHandler(this.txtUp_Leave);
            this.txtMac1.Enabled = false;
            this.txtMac1.ImeMode = ImeMode.Close;
            this.txtMac1.Location = new Point(0x4a, 8);
            this.txtMac1.Name = "txtMac1";
            this.txtMac1.Size = new Size(0x62, 0x15);
            this.txtMac1.TabIndex = 0x26;
            this.txtMac1.Click += new EventHandler(this.txtLeft_Click);
            this.txtMac1.TextChanged += new EventHandler(this.txtUp_TextChanged);
            this.txtMac1.Enter += new EventHandler(this.txtUp_Enter);
            this.txtMac1.KeyPress += new KeyPressEventHandler(this.txtUp_KeyPress);
            this.txtMac1.Leave += new EventHandler(this.txtUp_Leave);
            this.set1.BackgroundImage = (Image) resources.GetObject("set1.BackgroundImage");
            this.set1.Controls.Add(this.txtButton6);
            this.set1.Controls.Add(this.txtButton5);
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
            this.set1.Controls.Add(this.pictureBox3);
            this.set1.Controls.Add(this.pictureBox4);
            this.set1.Controls.Add(this.pictureBox7);
            this.set1.Controls.Add(this.pictureBox6);
            this.set1.Controls.Add(this.pictureBox5);
            this.set1.Controls.Add(this.pictureBox9);
            this.set1.Controls.Add(this.pictureBox8);
            this.set1.Location = new Point(1, 0x98);
            this.set1.Name = "set1";
            this.set1.Size = new Size(0x30b, 0xa7);
            this.set1.TabIndex = 0x2c;
            this.txtButton6.Enabled = false;
            this.txtButton6.ImeMode = ImeMode.Close;
            this.txtButton6.Location = new Point(0x189, 0x20);
            this.txtButton6.Name = "txtButton6";
            this.txtButton6.Size = new Size(0x57, 0x15);
            this.txtButton6.TabIndex = 0x38;
            this.txtButton6.Text = "_";
            this.txtButton6.TextAlign = HorizontalAlignment.Center;
            this.txtButton6.Click += new EventHandler(this.txtLeft_Click);
            this.txtButton6.TextChanged += new EventHandler(this.txtUp_TextChanged);
            this.txtButton6.Enter += new EventHandler(this.txtUp_Enter);
            this.txtButton6.KeyPress += new KeyPressEventHandler(this.txtUp_KeyPress);
            this.txtButton6.Leave += new EventHandler(this.txtUp_Leave);
            this.txtButton5.Enabled = false;
            this.txtButton5.ImeMode = ImeMode.Close;
            this.txtButton5.Location = new Point(0x126, 0x20);
            this.txtButton5.Name = "txtButton5";
            this.txtButton5.Size = new Size(0x57, 0x15);
            this.txtButton5.TabIndex = 0x37;
            this.txtButton5.Text = "_";
            this.txtButton5.TextAlign = HorizontalAlignment.Center;
            this.txtButton5.Click += new EventHandler(this.txtLeft_Click);
            this.txtButton5.TextChanged += new EventHandler(this.txtUp_TextChanged);
            this.txtButton5.Enter += new EventHandler(this.txtUp_Enter);
            this.txtButton5.KeyPress += new KeyPressEventHandler(this.txtUp_KeyPress);
            this.txtButton5.Leave += new EventHandler(this.txtUp_Leave);
            this.txtCoin.Enabled = false;
            this.txtCoin.ImeMode = ImeMode.Close;
            this.txtCoin.Location = new Point(0x22f, 0x1f);
            this.txtCoin.Name = "txtCoin";
            this.txtCoin.Size = new Size(0x53, 0x15);
            this.txtCoin.TabIndex = 0x36;
            this.txtCoin.TextAlign = HorizontalAlignment.Center;
            this.txtCoin.Click += new EventHandler(this.txtLeft_Click);
            this.txtCoin.Enter += new EventHandler(this.txtUp_Enter);
            this.txtCoin.KeyPress += new KeyPressEventHandler(this.txtUp_KeyPress);
            this.txtCoin.Leave += new EventHandler(this.txtUp_Leave);
            this.txtStart.Enabled = false;
            this.txtStart.ImeMode = ImeMode.Close;
            this.txtStart.Location = new Point(0x22f, 0x4c);
            this.txtStart.Name = "txtStart";
            this.txtStart.Size = new Size(0x54, 0x15);
            this.txtStart.TabIndex = 0x35;
            this.txtStart.Text = "1";
            this.txtStart.TextAlign = HorizontalAlignment.Center;
            this.txtStart.Click += new EventHandler(this.txtLeft_Click);
            this.txtStart.Enter += new EventHandler(this.txtUp_Enter);
            this.txtStart.KeyPress += new KeyPressEventHandler(this.txtUp_KeyPress);
            this.txtStart.Leave += new EventHandler(this.txtUp_Leave);
            this.txtButton4.Enabled = false;
            this.txtButton4.ImeMode = ImeMode.Close;
            this.txtButton4.Location = new Point(0xc5, 0x20);
            this.txtButton4.Name = "txtButton4";
            this.txtButton4.Size = new Size(0x57, 0x15);
            this.txtButton4.TabIndex = 0x33;
            this.txtButton4.Text = "_";
            this.txtButton4.TextAlign = HorizontalAlignment.Center;
            this.txtButton4.Click += new EventHandler(this.txtLeft_Click);
            this.txtButton4.TextChanged += new EventHandler(this.txtUp_TextChanged);
            this.txtButton4.Enter += new EventHandler(this.txtUp_Enter);
            this.txtButton4.KeyPress += new KeyPressEventHandler(this.txtUp_KeyPress);
            this.txtButton4.Leave += new EventHandler(this.txtUp_Leave);
            this.txtButton3.Enabled = false;
            this.txtButton3.ImeMode = ImeMode.Close;
            this.txtButton3.Location = new Point(0x189, 0x52);
            this.txtButton3.Name = "txtButton3";
            this.txtButton3.Size = new Size(0x58, 0x15);
            this.txtButton3.TabIndex = 50;
            this.txtButton3.Text = "_";
            this.txtButton3.TextAlign = HorizontalAlignment.Center;
            this.txtButton3.Click += new EventHandler(this.txtLeft_Click);
            this.txtButton3.TextChanged += new EventHandler(this.txtUp_TextChanged);
            this.txtButton3.Enter += new EventHandler(this.txtUp_Enter);
            this.txtButton3.KeyPress += new KeyPressEventHandler(this.txtUp_KeyPress);
            this.txtButton3.Leave += new EventHandler(this.txtUp_Leave);
            this.txtButton2.Enabled = false;
            this.txtButton2.ImeMode = ImeMode.Close;
            this.txtButton2.Location = new Point(0x126, 0x52);
            this.txtButton2.Name = "txtButton2";
            this.txtButton2.Size = new Size(0x57, 0x15);
            this.txtButton2.TabIndex = 0x31;
            this.txtButton2.Text = "_";
            this.txtButton2.TextAlign = HorizontalAlignment.Center;
            this.txtButton2.Click += new EventHandler(this.txtLeft_Click);
            this.txtButton2.TextChanged += new EventHandler(this.txtUp_TextChanged);
            this.txtButton2.Enter += new EventHandler(this.txtUp_Enter);
            this.txtButton2.KeyPress += new KeyPressEventHandler(this.txtUp_KeyPress);
            this.txtButton2.Leave += new EventHandler(this.txtUp_Leave);
            this.txtButton1.Enabled = false;
            this.txtButton1.ImeMode = ImeMode.Close;
            this.txtButton1.Location = new Point(0xc7, 0x53);
            this.txtButton1.Name = "txtButton1";
            this.txtButton1.Size = new Size(0x57, 0x15);
            this.txtButton1.TabIndex = 0x30;
            this.txtButton1.Text = "_";
            this.txtButton1.TextAlign = HorizontalAlignment.Center;
            this.txtButton1.Click += new EventHandler(this.txtLeft_Click);
            this.txtButton1.TextChanged += new EventHandler(this.txtUp_TextChanged);
            this.txtButton1.Enter += new EventHandler(this.txtUp_Enter);
            this.txtButton1.KeyPress += new KeyPressEventHandler(this.txtUp_KeyPress);
            this.txtButton1.Leave += new EventHandler(this.txtUp_Leave);
            this.txtDown.Enabled = false;
            this.txtDown.ImeMode = ImeMode.Close;
            this.txtDown.Location = new Point(0x33, 0x53);
            this.txtDown.Name = "txtDown";
            this.txtDown.Size = new Size(0x5c, 0x15);
            this.txtDown.TabIndex = 0x2f;
            this.txtDown.TextAlign = HorizontalAlignment.Center;
            this.txtDown.Click += new EventHandler(this.txtLeft_Click);
            this.txtDown.TextChanged += new EventHandler(this.txtUp_TextChanged);
            this.txtDown.Enter += new EventHandler(this.txtUp_Enter);
            this.txtDown.KeyPress += new KeyPressEventHandler(this.txtUp_KeyPress);
            this.txtDown.Leave += new EventHandler(this.txtUp_Leave);
            this.txtLeft.Enabled = false;
            this.txtLeft.ImeMode = ImeMode.Close;
            this.txtLeft.Location = new Point(1, 0x2c);
            this.txtLeft.Name = "txtLeft";
            this.txtLeft.Size = new Size(0x3d, 0x15);
            this.txtLeft.TabIndex = 0x2e;
            this.txtLeft.TextAlign = HorizontalAlignment.Center;
            this.txtLeft.Click += new EventHandler(this.txtLeft_Click);
            this.txtLeft.TextChanged += new EventHandler(this.txtUp_TextChanged);
            this.txtLeft.Enter += new EventHandler(this.txtUp_Enter);
            this.txtLeft.KeyPress += new KeyPressEventHandler(this.txtUp_KeyPress);
            this.txtLeft.Leave += new EventHandler(this.txtUp_Leave);
            this.txtRight.Enabled = false;
            this.txtRight.ImeMode = ImeMode.Close;
            this.txtRight.Location = new Point(0x80, 0x2a);
            this.txtRight.Name = "txtRight";
            this.txtRight.Size = new Size(0x42, 0x15);
            this.txtRight.TabIndex = 0x2d;
            this.txtRight.TextAlign = HorizontalAlignment.Center;
            this.txtRight.Click += new EventHandler(this.txtLeft_Click);
            this.txtRight.TextChanged += new EventHandler(this.txtUp_TextChanged);
            this.txtRight.Enter += new EventHandler(this.txtUp_Enter);
            this.txtRight.KeyPress += new KeyPressEventHandler(this.txtUp_KeyPress);
            this.txtRight.Leave += new EventHandler(this.txtUp_Leave);
            this.pictureBox1.Image = (Image) resources.GetObject("pictureBox1.Image");
            this.pictureBox1.Location = new Point(0x3f, 0x18);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(0x40, 0x39);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 0x2b;
            this.pictureBox1.TabStop = false;
            this.txtUp.Enabled = false;
            this.txtUp.ImeMode = ImeMode.Close;
            this.txtUp.Location = new Point(0x31, 2);
            this.txtUp.Name = "txtUp";
            this.txtUp.Size = new Size(0x5c, 0x15);
            this.txtUp.TabIndex = 0x2c;
            this.txtUp.Text = "W";
            this.txtUp.TextAlign = HorizontalAlignment.Center;
            this.txtUp.Click += new EventHandler(this.txtLeft_Click);
            this.txtUp.TextChanged += new EventHandler(this.txtUp_TextChanged);
            this.txtUp.Enter += new EventHandler(this.txtUp_Enter);
            this.txtUp.KeyPress += new KeyPressEventHandler(this.txtUp_KeyPress);
            this.txtUp.Leave += new EventHandler(this.txtUp_Leave);
            this.pictureBox2.BackColor = Color.Transparent;
            this.pictureBox2.BackgroundImageLayout = ImageLayout.Zoom;
            this.pictureBox2.Image = (Image) resources.GetObject("pictureBox2.Image");
            this.pictureBox2.Location = new Point(0xde, 0x2a);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new Size(0x2c, 0x2d);
            this.pictureBox2.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox2.TabIndex = 0x39;
            this.pictureBox2.TabStop = false;
            this.pictureBox3.BackColor = Color.Transparent;
            this.pictureBox3.BackgroundImageLayout = ImageLayout.Zoom;
            this.pictureBox3.Image = (Image) resources.GetObject("pictureBox3.Image");
            this.pictureBox3.Location = new Point(0x139, 0x2a);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new Size(0x2c, 0x2d);
            this.pictureBox3.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox3.TabIndex = 0x3a;
            this.pictureBox3.TabStop = false;
            this.pictureBox4.BackColor = Color.Transparent;
            this.pictureBox4.BackgroundImage = (Image) resources.GetObject("pictureBox4.BackgroundImage");
            this.pictureBox4.BackgroundImageLayout = ImageLayout.Zoom;
            this.pictureBox4.Location = new Point(410, 0x2d);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new Size(50, 0x2b);
            this.pictureBox4.TabIndex = 0x3b;
            this.pictureBox4.TabStop = false;
            this.pictureBox7.BackColor = Color.Transparent;
            this.pictureBox7.BackgroundImage = (Image) resources.GetObject("pictureBox7.BackgroundImage");
            this.pictureBox7.BackgroundImageLayout = ImageLayout.Zoom;
            this.pictureBox7.Location = new Point(410, -11);
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.Size = new Size(50, 0x2d);
            this.pictureBox7.TabIndex = 0x3e;
            this.pictureBox7.TabStop = false;
            this.pictureBox6.BackColor = Color.Transparent;
            this.pictureBox6.BackgroundImage = (Image) resources.GetObject("pictureBox6.BackgroundImage");
            this.pictureBox6.BackgroundImageLayout = ImageLayout.Zoom;
            this.pictureBox6.Location = new Point(0x137, -12);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new Size(0x2c, 0x2d);
            this.pictureBox6.TabIndex = 0x3d;
            this.pictureBox6.TabStop = false;
            this.pictureBox5.BackColor = Color.Transparent;
            this.pictureBox5.BackgroundImage = (Image) resources.GetObject("pictureBox5.BackgroundImage");
            this.pictureBox5.BackgroundImageLayout = ImageLayout.Zoom;
            this.pictureBox5.Location = new Point(0xdd, -15);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new Size(0x2c, 0x2e);
            this.pictureBox5.TabIndex = 60;
            this.pictureBox5.TabStop = false;
            this.pictureBox9.BackColor = Color.Transparent;
            this.pictureBox9.BackgroundImage = (Image) resources.GetObject("pictureBox9.BackgroundImage");
            this.pictureBox9.BackgroundImageLayout = ImageLayout.Zoom;
            this.pictureBox9.Location = new Point(0x1e8, 0x3a);
            this.pictureBox9.Name = "pictureBox9";
            this.pictureBox9.Size = new Size(0x3f, 50);
            this.pictureBox9.TabIndex = 0x40;
            this.pictureBox9.TabStop = false;
            this.pictureBox8.BackColor = Color.Transparent;
            this.pictureBox8.BackgroundImage = (Image) resources.GetObject("pictureBox8.BackgroundImage");
            this.pictureBox8.BackgroundImageLayout = ImageLayout.Zoom;
            this.pictureBox8.Location = new Point(0x1e7, 10);
            this.pictureBox8.Name = "pictureBox8";
            this.pictureBox8.Size = new Size(0x3f, 0x42);
            this.pictureBox8.TabIndex = 0x3f;
            this.pictureBox8.TabStop = false;
            this.set2.BackgroundImage = (Image) resources.GetObject("set2.BackgroundImage");
            this.set2.Controls.Add(this.pictureBox12);
            this.set2.Controls.Add(this.pictureBox11);
            this.set2.Controls.Add(this.pictureBox10);
            this.set2.Controls.Add(this.textBox1);
            this.set2.Controls.Add(this.lblMac9);
            this.set2.Controls.Add(this.txtMac9);
            this.set2.Controls.Add(this.lblMac8);
            this.set2.Controls.Add(this.txtMac8);
            this.set2.Controls.Add(this.lblMac7);
            this.set2.Controls.Add(this.txtMac7);
            this.set2.Controls.Add(this.lblMac6);
            this.set2.Controls.Add(this.txtMac6);
            this.set2.Controls.Add(this.lblMac5);
            this.set2.Controls.Add(this.txtMac5);
            this.set2.Controls.Add(this.txtMac4);
            this.set2.Controls.Add(this.lblMac4);
            this.set2.Controls.Add(this.lblMac3);
            this.set2.Controls.Add(this.lblMac2);
            this.set2.Controls.Add(this.lblMac1);
            this.set2.Controls.Add(this.txtMac2);
            this.set2.Controls.Add(this.txtMac1);
            this.set2.Controls.Add(this.txtMac3);
            this.set2.Location = new Point(0, 3);
            this.set2.Name = "set2";
            this.set2.Size = new Size(0x30e, 0x93);
            this.set2.TabIndex = 0x2a;
            this.set2.Visible = false;
            this.pictureBox12.Location = new Point(-1, 0x59);
            this.pictureBox12.Name = "pictureBox12";
            this.pictureBox12.Size = new Size(0x30f, 4);
            this.pictureBox12.TabIndex = 0x3a;
            this.pictureBox12.TabStop = false;
            this.pictureBox11.Location = new Point(0, 60);
            this.pictureBox11.Name = "pictureBox11";
            this.pictureBox11.Size = new Size(0x30f, 4);
            this.pictureBox11.TabIndex = 0x39;
            this.pictureBox11.TabStop = false;
            this.pictureBox10.Location = new Point(0, 30);
            this.pictureBox10.Name = "pictureBox10";
            this.pictureBox10.Size = new Size(0x30f, 4);
            this.pictureBox10.TabIndex = 0x38;
            this.pictureBox10.TabStop = false;
            this.textBox1.Location = new Point(0x2ed, 0x55);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(10, 0x15);
            this.textBox1.TabIndex = 0;
            this.lblMac9.BackColor = Color.Transparent;
            this.lblMac9.Location = new Point(0x165, 0x27);
            this.lblMac9.Margin = new Padding(2, 0, 2, 0);
            this.lblMac9.Name = "lblMac9";
            this.lblMac9.Size = new Size(0x48, 13);
            this.lblMac9.TabIndex = 0x37;
            this.lblMac9.Text = "无";
            this.lblMac9.TextAlign = ContentAlignment.MiddleCenter;
            this.txtMac9.Enabled = false;
            this.txtMac9.ImeMode = ImeMode.Close;
            this.txtMac9.Location = new Point(0x1b2, 0x25);
            this.txtMac9.Name = "txtMac9";
            this.txtMac9.Size = new Size(0x62, 0x15);
            this.txtMac9.TabIndex = 0x36;
            this.txtMac9.Click += new EventHandler(this.txtLeft_Click);
            this.txtMac9.Enter += new EventHandler(this.txtUp_Enter);
            this.txtMac9.KeyPress += new KeyPressEventHandler(this.txtUp_KeyPress);
            this.txtMac9.Leave += new EventHandler(this.txtUp_Leave);
            this.lblMac8.BackColor = Color.Transparent;
            this.lblMac8.Location = new Point(0x165, 12);
            this.lblMac8.Margin = new Padding(2, 0, 2, 0);
            this.lblMac8.Name = "lblMac8";
            this.lblMac8.Size = new Size(0x48, 13);
            this.lblMac8.TabIndex = 0x35;
            this.lblMac8.Text = "无";
            this.lblMac8.TextAlign = ContentAlignment.MiddleCenter;
            this.txtMac8.Enabled = false;
            this.txtMac8.ImeMode = ImeMode.Close;
            this.txtMac8.Location = new Point(0x1b2, 6);
            this.txtMac8.Name = "txtMac8";
            this.txtMac8.Size = new Size(0x62, 0x15);
            this.txtMac8.TabIndex = 0x34;
            this.txtMac8.Click += new EventHandler(this.txtLeft_Click);
            this.txtMac8.Enter += new EventHandler(this.txtUp_Enter);
            this.txtMac8.KeyPress += new KeyPressEventHandler(this.txtUp_KeyPress);
            this.txtMac8.Leave += new EventHandler(this.txtUp_Leave);
            this.lblMac7.BackColor = Color.Transparent;
            this.lblMac7.Location = new Point(0xac, 70);
            this.lblMac7.Margin = new Padding(2, 0, 2, 0);
            this.lblMac7.Name = "lblMac7";
            this.lblMac7.Size = new Size(80, 14);
            this.lblMac7.TabIndex = 0x33;
            this.lblMac7.Text = "无";
            this.lblMac7.TextAlign = ContentAlignment.MiddleCenter;
            this.txtMac7.Enabled = false;
            this.txtMac7.ImeMode = ImeMode.Close;
            this.txtMac7.Location = new Point(0xfe, 0x41);
            this.txtMac7.Name = "txtMac7";
            this.txtMac7.Size = new Size(0x62, 0x15);
            this.txtMac7.TabIndex = 50;
            this.txtMac7.Click += new EventHandler(this.txtLeft_Click);
            this.txtMac7.Enter += new EventHandler(this.txtUp_Enter);
            this.txtMac7.KeyPress += new KeyPressEventHandler(this.txtUp_KeyPress);
            this.txtMac7.Leave += new EventHandler(this.txtUp_Leave);
            this.lblMac6.BackColor = Color.Transparent;
            this.lblMac6.Location = new Point(0xac, 0x2d);
            this.lblMac6.Margin = new Padding(2, 0, 2, 0);
            this.lblMac6.Name = "lblMac6";
            this.lblMac6.Size = new Size(80, 14);
            this.lblMac6.TabIndex = 0x31;
            this.lblMac6.Text = "无";
            this.lblMac6.TextAlign = ContentAlignment.MiddleCenter;
            this.txtMac6.Enabled = false;
            this.txtMac6.ImeMode = ImeMode.Close;
            this.txtMac6.Location = new Point(0xfe, 0x26);
            this.txtMac6.Name = "txtMac6";
            this.txtMac6.Size = new Size(0x62, 0x15);
            this.txtMac6.TabIndex = 0x30;
            this.txtMac6.Click += new EventHandler(this.txtLeft_Click);
            this.txtMac6.Enter += new EventHandler(this.txtUp_Enter);
            this.txtMac6.KeyPress += new KeyPressEventHandler(this.txtUp_KeyPress);
            this.txtMac6.Leave += new EventHandler(this.txtUp_Leave);
            this.lblMac5.BackColor = Color.Transparent;
            this.lblMac5.Location = new Point(0xac, 14);
            this.lblMac5.Margin = new Padding(2, 0, 2, 0);
            this.lblMac5.Name = "lblMac5";
            this.lblMac5.Size = new Size(80, 14);
            this.lblMac5.TabIndex = 0x2f;
            this.lblMac5.Text = "无";
            this.lblMac5.TextAlign = ContentAlignment.MiddleCenter;
            this.txtMac5.Enabled = false;
            this.txtMac5.ImeMode = ImeMode.Close;
            this.txtMac5.Location = new Point(0xfe, 8);
            this.txtMac5.Name = "txtMac5";
            this.txtMac5.Size = new Size(0x62, 0x15);
            this.txtMac5.TabIndex = 0x2e;
            this.txtMac5.Click += new EventHandler(this.txtLeft_Click);
            this.txtMac5.Enter += new EventHandler(this.txtUp_Enter);
            this.txtMac5.KeyPress += new KeyPressEventHandler(this.txtUp_KeyPress);
            this.txtMac5.Leave += new EventHandler(this.txtUp_Leave);
            this.lblMac4.BackColor = Color.Transparent;
            this.lblMac4.Location = new Point(0x165, 70);
            this.lblMac4.Margin = new Padding(2, 0, 2, 0);
            this.lblMac4.Name = "lblMac4";
            this.lblMac4.Size = new Size(0x48, 13);
            this.lblMac4.TabIndex = 0x2d;
            this.lblMac4.Text = "无";
            this.lblMac4.TextAlign = ContentAlignment.MiddleCenter;
            this.lblMac3.BackColor = Color.Transparent;
            this.lblMac3.Location = new Point(2, 0x44);
            this.lblMac3.Margin = new Padding(2, 0, 2, 0);
            this.lblMac3.Name = "lblMac3";
            this.lblMac3.Size = new Size(0x43, 0x11);
            this.lblMac3.TabIndex = 0x2c;
            this.lblMac3.Text = "无";
            this.lblMac3.TextAlign = ContentAlignment.MiddleCenter;
            this.lblMac2.BackColor = Color.Transparent;
            this.lblMac2.Location = new Point(2, 0x2b);
            this.lblMac2.Margin = new Padding(2, 0, 2, 0);
            this.lblMac2.Name = "lblMac2";
            this.lblMac2.Size = new Size(0x43, 0x11);
            this.lblMac2.TabIndex = 0x2b;
            this.lblMac2.Text = "无";
            this.lblMac2.TextAlign = ContentAlignment.MiddleCenter;
            this.lblMac1.BackColor = Color.Transparent;
            this.lblMac1.Location = new Point(2, 13);
            this.lblMac1.Margin = new Padding(2, 0, 2, 0);
            this.lblMac1.Name = "lblMac1";
            this.lblMac1.Size = new Size(0x43, 0x11);
            this.lblMac1.TabIndex = 0x2a;
            this.lblMac1.Text = "无";
            this.lblMac1.TextAlign = ContentAlignment.MiddleCenter;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.set1);
            base.Controls.Add(this.set2);
            base.ImeMode = ImeMode.Close;
            base.Name = "PGMControlSetControl";
            base.Size = new Size(0x30e, 0x147);
            this.set1.ResumeLayout(false);
            this.set1.PerformLayout();
            ((ISupportInitialize) this.pictureBox1).EndInit();
            ((ISupportInitialize) this.pictureBox2).EndInit();
            ((ISupportInitialize) this.pictureBox3).EndInit();
            ((ISupportInitialize) this.pictureBox4).EndInit();
            ((ISupportInitialize) this.pictureBox7).EndInit();
            ((ISupportInitialize) this.pictureBox6).EndInit();
            ((ISupportInitialize) this.pictureBox5).EndInit();
            ((ISupportInitialize) this.pictureBox9).EndInit();
            ((ISupportInitialize) this.pictureBox8).EndInit();
            this.set2.ResumeLayout(false);
            this.set2.PerformLayout();
            ((ISupportInitialize) this.pictureBox12).EndInit();
            ((ISupportInitialize) this.pictureBox11).EndInit();
            ((ISupportInitialize) this.pictureBox10).EndInit();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Lock-free add and remove. If another thread replaces the handler between the read and the
        /// exchange, CompareExchange returns the new value and the loop retries on it. Removing a
        /// handler that was never added leaves the handler unchanged.
        /// </summary>
        public override event TextChangedHandler txtChanged
        {
            add
            {
                // previous is the value the exchange expects to find in the field, and current is
                // the value it actually found.
                TextChangedHandler previous;
                TextChangedHandler current = this.txtChangedHandler;
                do
                {
                    previous = current;
                    TextChangedHandler combined = (TextChangedHandler) Delegate.Combine(previous, value);
                    // Example: with the field null, adding h1 gives combined = h1. CompareExchange
                    // finds null, which equals previous, stores h1 and returns null, so the loop
                    // ends after one pass. If another thread had stored h2 first, it would return
                    // h2, and the next pass would combine h2 with h1.
                    current = Interlocked.CompareExchange<TextChangedHandler>(ref this.txtChangedHandler, combined, previous);
                }
                while (current != previous);
            }
            remove
            {
                TextChangedHandler previous;
                TextChangedHandler current = this.txtChangedHandler;
                do
                {
                    previous = current;
                    // Delegate.Remove drops the last occurrence of value's invocation list.
                    // Removing the only handler gives null, which empties the field.
                    TextChangedHandler removed = (TextChangedHandler) Delegate.Remove(previous, value);
                    current = Interlocked.CompareExchange<TextChangedHandler>(ref this.txtChangedHandler, removed, previous);
                }
                while (current != previous);
            }
        }

        /// <summary>
        /// Parses a '#'-separated list of '&amp;'-separated entries, for example "P1
        /// Up&amp;W&amp;12#mac1&amp;P1 Button 1+2&amp;K&amp;7#". Key entries are
        /// name&amp;code&amp;number; macro entries are slot&amp;label&amp;text&amp;tag. Every
        /// non-empty entry needs at least two fields, key entries three and macro entries four, or
        /// indexing throws. Fields never mentioned keep their current text and stay disabled.
        /// Nothing is reset between calls, so a field enabled by an earlier call stays enabled.
        /// </summary>
        public override void Parser(string str)
        {
            // An exception from any entry leaves this loop, so later entries are not parsed,
            // earlier ones stay applied, and the focus call at the end does not run.
            foreach (string text in str.Split('#'))
            {
                // Leading, trailing or doubled '#' give empty or whitespace-only entries, which are skipped.
                if (text.Trim() != "")
                {
                    // Fields are not trimmed here. Key branches trim what they use, but macro
                    // branches store parms[2] and parms[3] as given, so "mac2&x&K& 7" stores the
                    // Tag " 7" with its space.
                    string[] parms = text.Split('&');
                    // This applies to every entry, so a macro label "P1 Button 1+2" becomes "1+2".
                    // Key codes pass through it too.
                    parms[1] = parms[1].Replace("P1 Button", "").Trim();
                    // Names match exactly after trimming. A later entry for the same input
                    // overwrites an earlier one.
                    if (parms[0].Trim() == "mac1")
                    {
                        this.lblMac1.Text = parms[1];
                        // A macro entry with only three fields sets the label and the text, then
                        // throws on parms[3]. The slot is left half-updated and is not newly
                        // enabled.
                        this.txtMac1.Text = parms[2];
                        this.txtMac1.Tag = parms[3];
                        // Enabling only the parsed fields keeps the rule that any field able to
                        // get focus has a Tag for txtUp_Enter.
                        this.txtMac1.Enabled = true;
                    }
                    else if (parms[0].Trim() == "mac2")
                    {
                        this.lblMac2.Text = parms[1];
                        this.txtMac2.Text = parms[2];
                        this.txtMac2.Tag = parms[3];
                        this.txtMac2.Enabled = true;
                    }
                    else if (parms[0].Trim() == "mac3")
                    {
                        this.lblMac3.Text = parms[1];
                        this.txtMac3.Text = parms[2];
                        this.txtMac3.Tag = parms[3];
                        this.txtMac3.Enabled = true;
                    }
                    else if (parms[0].Trim() == "mac4")
                    {
                        this.lblMac4.Text = parms[1];
                        this.txtMac4.Text = parms[2];
                        this.txtMac4.Tag = parms[3];
                        this.txtMac4.Enabled = true;
                    }
                    else if (parms[0].Trim() == "mac5")
                    {
                        this.lblMac5.Text = parms[1];
                        this.txtMac5.Text = parms[2];
                        this.txtMac5.Tag = parms[3];
                        this.txtMac5.Enabled = true;
                    }
                    else if (parms[0].Trim() == "mac6")
                    {
                        this.lblMac6.Text = parms[1];
                        this.txtMac6.Text = parms[2];
                        this.txtMac6.Tag = parms[3];
                        this.txtMac6.Enabled = true;
                    }
                    else if (parms[0].Trim() == "mac7")
                    {
                        this.lblMac7.Text = parms[1];
                        this.txtMac7.Text = parms[2];
                        this.txtMac7.Tag = parms[3];
                        this.txtMac7.Enabled = true;
                    }
                    else if (parms[0].Trim() == "mac8")
                    {
                        this.lblMac8.Text = parms[1];
                        this.txtMac8.Text = parms[2];
                        this.txtMac8.Tag = parms[3];
                        this.txtMac8.Enabled = true;
                    }
                    else if (parms[0].Trim() == "mac9")
                    {
                        this.lblMac9.Text = parms[1];
                        this.txtMac9.Text = parms[2];
                        this.txtMac9.Tag = parms[3];
                        this.txtMac9.Enabled = true;
                    }
                    else if ((parms[0].Trim() == "P1 Coin") || (parms[0].Trim() == "Coin 1"))
                    {
                        // keyName keeps whichever alias matched, for example "Coin 1" rather than
                        // "P1 Coin".
                        p1coin.keyName = parms[0].Trim();
                        // A key entry with only two fields sets keyName and keyCode, then throws
                        // on parms[2]. The gameKey is partly updated, and the box keeps its old
                        // text and Tag.
                        p1coin.keyCode = parms[1].Trim();
                        p1coin.number = parms[2].Trim();
                        this.txtCoin.Text = parms[1].Trim();
                        this.txtCoin.Tag = parms[2].Trim();
                        this.txtCoin.Enabled = true;
                    }
                    else if ((parms[0].Trim() == "P1 Start") || (parms[0].Trim() == "P1 Payout") || (parms[0].Trim() == "Start 1"))
                    {
                        // Example: "P1 Payout&1&5" stores keyName "P1 Payout", keyCode "1" and
                        // number "5", shows "1" in txtStart and tags it "5".
                        p1start.keyName = parms[0].Trim();
                        p1start.keyCode = parms[1].Trim();
                        this.txtStart.Text = parms[1].Trim();
                        p1start.number = parms[2].Trim();
                        this.txtStart.Tag = parms[2].Trim();
                        this.txtStart.Enabled = true;
                    }
                    else if (parms[0].Trim() == "P1 Up")
                    {
                        p1up.keyName = parms[0].Trim();
                        p1up.keyCode = parms[1].Trim();
                        this.txtUp.Text = parms[1].Trim();
                        p1up.number = parms[2].Trim();
                        this.txtUp.Tag = parms[2].Trim();
                        this.txtUp.Enabled = true;
                    }
                    else if (parms[0].Trim() == "P1 Down")
                    {
                        p1down.keyName = parms[0].Trim();
                        p1down.keyCode = parms[1].Trim();
                        this.txtDown.Text = parms[1].Trim();
                        p1down.number = parms[2].Trim();
                        this.txtDown.Tag = parms[2].Trim();
                        this.txtDown.Enabled = true;
                    }
                    else if (parms[0].Trim() == "P1 Left")
                    {
                        p1left.keyName = parms[0].Trim();
                        p1left.keyCode = parms[1].Trim();
                        this.txtLeft.Text = parms[1].Trim();
                        p1left.number = parms[2].Trim();
                        this.txtLeft.Tag = parms[2].Trim();
                        this.txtLeft.Enabled = true;
                    }
                    else if (parms[0].Trim() == "P1 Right")
                    {
                        p1right.keyName = parms[0].Trim();
                        p1right.keyCode = parms[1].Trim();
                        this.txtRight.Text = parms[1].Trim();
                        p1right.number = parms[2].Trim();
                        this.txtRight.Tag = parms[2].Trim();
                        this.txtRight.Enabled = true;
                    }
                    else if ((parms[0].Trim() == "P1 Button 1") || (parms[0].Trim() == "P1 Button A") || (parms[0].Trim() == "P1 Big") || (parms[0].Trim() == "P1 Attack") || (parms[0].Trim() == "P1 Fire 1") || (parms[0].Trim() == "P1 Weak Punch"))
                    {
                        // A name with other spacing or case, such as "p1 button 1", matches no
                        // branch at all, and the entry is skipped without error.
                        p1button1.keyName = parms[0].Trim();
                        p1button1.keyCode = parms[1].Trim();
                        this.txtButton1.Text = parms[1].Trim();
                        p1button1.number = parms[2].Trim();
                        this.txtButton1.Tag = parms[2].Trim();
                        this.txtButton1.Enabled = true;
                    }
                    else if ((parms[0].Trim() == "P1 Jump") || (parms[0].Trim() == "P1 Button B") || (parms[0].Trim() == "P1 Small") || (parms[0].Trim() == "P1 Button 2") || (parms[0].Trim() == "P1 Fire 2") || (parms[0].Trim() == "P1 Bomb") || (parms[0].Trim() == "P1 Medium Punch"))
                    {
                        p1button2.keyName = parms[0].Trim();
                        p1button2.keyCode = parms[1].Trim();
                        this.txtButton2.Text = parms[1].Trim();
                        p1button2.number = parms[2].Trim();
                        this.txtButton2.Tag = parms[2].Trim();
                        this.txtButton2.Enabled = true;
                    }
                    else if ((parms[0].Trim() == "P1 Button 3") || (parms[0].Trim() == "P1 Button C") || (parms[0].Trim() == "P1 Double Up") || (parms[0].Trim() == "P1 Shot") || (parms[0].Trim() == "P1 Strong Punch") || (parms[0].Trim() == "P1 Use") || (parms[0].Trim() == "P1 Fire 3"))
                    {
                        this.p1button3.keyName = parms[0].Trim();
                        this.p1button3.keyCode = parms[1].Trim();
                        this.txtButton3.Text = parms[1].Trim();
                        this.p1button3.number = parms[2].Trim();
                        this.txtButton3.Tag = parms[2].Trim();
                        this.txtButton3.Enabled = true;
                    }
                    else if (parms[0].Trim() == "P1 Fire")
                    {
                        // "P1 Fire" lands on button 3, not button 1. Exact matching keeps it apart
                        // from "P1 Fire 1", which the button 1 branch takes.
                        this.p1button3.keyName = parms[0].Trim();
                        this.p1button3.keyCode = parms[1].Trim();
                        this.txtButton3.Text = parms[1].Trim();
                        this.p1button3.number = parms[2].Trim();
                        this.txtButton3.Tag = parms[2].Trim();
                        this.txtButton3.Enabled = true;
                    }
                    else if ((parms[0].Trim() == "P1 Button 4") || (parms[0].Trim() == "P1 Button D") || (parms[0].Trim() == "P1 Start/Collect") || (parms[0].Trim() == "P1 Weak Kick") || (parms[0].Trim() == "P1 Select"))
                    {
                        // "P1 Start/Collect" maps to button 4, while "P1 Start" maps to txtStart.
                        // The '/' makes them different strings.
                        this.p1button4.keyName = parms[0].Trim();
                        this.p1button4.keyCode = parms[1].Trim();
                        this.txtButton4.Text = parms[1].Trim();
                        this.p1button4.number = parms[2].Trim();
                        this.txtButton4.Tag = parms[2].Trim();
                        this.txtButton4.Enabled = true;
                    }
                    else if ((parms[0].Trim() == "P1 Button 5") || (parms[0].Trim() == "P1 Medium Kick"))
                    {
                        this.p1button5.keyName = parms[0].Trim();
                        this.p1button5.keyCode = parms[1].Trim();
                        this.txtButton5.Text = parms[1].Trim();
                        this.p1button5.number = parms[2].Trim();
                        this.txtButton5.Tag = parms[2].Trim();
                        this.txtButton5.Enabled = true;
                    }
                    else if ((parms[0].Trim() == "P1 Button 6") || (parms[0].Trim() == "P1 Strong Kick"))
                    {
                        this.p1button6.keyName = parms[0].Trim();
                        this.p1button6.keyCode = parms[1].Trim();
                        this.txtButton6.Text = parms[1].Trim();
                        this.p1button6.number = parms[2].Trim();
                        this.txtButton6.Tag = parms[2].Trim();
                        this.txtButton6.Enabled = true;
                    }
                    else if (parms[0].Trim() == "P1 Button 7")
                    {
                        // Only the button 7 and 8 branches never read parms[2], so these entries
                        // parse with just two fields.
                        this.p1button7.keyName = parms[0].Trim();
                        this.p1button7.keyCode = parms[1].Trim();
                    }
                    else if (parms[0].Trim() == "P1 Button 8")
                    {
                        this.p1button8.keyName = parms[0].Trim();
                        this.p1button8.keyCode = parms[1].Trim();
                    }
                }
            }
            // Focus goes to textBox1, which has no handlers, so no binding field ends up focused
            // by the parse. Focus has no effect while set2 is hidden.
            this.textBox1.Focus();
        }

        /// <summary>
        /// 0 shows the key panel and 1 shows the macro panel. Any other value leaves both panels as
        /// they are.
        /// </summary>
        public override void SetShow(int index)
        {
            // Example: SetShow(-1) and SetShow(2) both pass this test, fail index == 1 and return
            // with no change.
            if (index != 0)
            {
                if (index == 1)
                {
                    // set1 is hidden before set2 is shown, so the two overlapping panels are never
                    // both visible during the swap.
                    this.set1.Visible = false;
                    this.set2.Visible = true;
                }
            }
            else
            {
                this.set1.Visible = true;
                this.set2.Visible = false;
            }
        }

        /// <summary>
        /// The property reads and writes the backing field directly and does not touch txtButton3,
        /// so setting it does not change what the panel shows.
        /// </summary>
        public gameKey P1button3
        {
            get { return  this.p1button3; }
            set { this.p1button3 = value; }
        }

        public gameKey P1button4
        {
            get { return  this.p1button4; }
            set { this.p1button4 = value; }
        }

        public gameKey P1button5
        {
            get { return  this.p1button5; }
            set { this.p1button5 = value; }
        }

        public gameKey P1button6
        {
            get { return  this.p1button6; }
            set { this.p1button6 = value; }
        }

        /// <summary>
        /// Buttons 7 and 8 have no box on the panel, so these two properties are a way to read what
        /// Parser stored for them.
        /// </summary>
        public gameKey P1button7
        {
            get { return  this.p1button7; }
            set { this.p1button7 = value; }
        }

        public gameKey P1button8
        {
            get { return  this.p1button8; }
            set { this.p1button8 = value; }
        }

        /// <summary>
        /// The designer places set1 below set2. Moving both panels to 0,0 makes them overlap, so
        /// SetShow swaps one for the other in the same spot.
        /// </summary>
        public PGMControlSetControl()
        {
            // InitializeComponent must run first, because the lines below move panels it creates.
            this.InitializeComponent();
            // set1 moves from its designer position (1, 152) to the top-left corner, and set2
            // moves there from (0, 3).
            this.set1.Left = 0;
            this.set1.Top = 0;
            this.set2.Left = 0;
            this.set2.Top = 0;
        }

        /// <summary>
        /// InitializeComponent does not attach this handler to any control. txtCoin's Click goes to
        /// txtLeft_Click instead.
        /// </summary>
        private void txtCoin_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The Click of every binding box is wired here. The body is empty, so whatever a click
        /// does comes from the focus change that runs txtUp_Enter.
        /// </summary>
        private void txtLeft_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Not attached to any control in InitializeComponent.
        /// </summary>
        private void txtStart_KeyDown(object sender, KeyEventArgs e)
        {
            TextBox box = (TextBox) sender;
            // ToString throws when Tag is null, so the Text write below runs only for a box that
            // has a Tag. The string itself is discarded.
            box.Tag.ToString();
            box.Text = "1";
        }

        /// <summary>
        /// Like txtStart_KeyDown, this handler is not attached in InitializeComponent. It mirrors
        /// that handler but writes "0".
        /// </summary>
        private void txtStart_KeyUp(object sender, KeyEventArgs e)
        {
            TextBox box = (TextBox) sender;
            box.Tag.ToString();
            box.Text = "0";
        }

        /// <summary>
        /// Runs each time a binding field gains focus, so merely tabbing into a field activates the
        /// Gc.hPFBA window. Tag is the number Parser stored and is passed on with instruction 3.
        /// The red background stays until txtUp_Leave.
        /// </summary>
        private void txtUp_Enter(object sender, EventArgs e)
        {
            TextBox box = (TextBox) sender;
            box.BackColor = Color.Red;
            // If Tag is null, this throws after the box has already turned red, and the two Gc
            // calls are skipped.
            string s = box.Tag.ToString();
            // The same Gc.hPFBA handle goes to both calls, and this activation call runs before
            // the instruction call.
            Gc.ActiveWnd(Gc.hPFBA);
            Gc.ExeInstruction(Gc.hPFBA, 3, s);
        }

        /// <summary>
        /// KeyPress of every binding box is attached here. The body is empty and leaves Handled
        /// false, so typed characters go into the box as usual.
        /// </summary>
        private void txtUp_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// Undoes the red highlight set in txtUp_Enter.
        /// </summary>
        private void txtUp_Leave(object sender, EventArgs e)
        {
            TextBox box = (TextBox) sender;
            // The color is set to white rather than restored, so a box that had a different color
            // before gaining focus ends up white.
            box.BackColor = Color.White;
        }

        /// <summary>
        /// This handler is attached to TextChanged of the four direction boxes, buttons 1 to 6 and
        /// macros 1 to 4. Coin, start and macros 5 to 9 are not attached to it.
        /// </summary>
        private void txtUp_TextChanged(object sender, EventArgs e)
        {
        }
    }
}
