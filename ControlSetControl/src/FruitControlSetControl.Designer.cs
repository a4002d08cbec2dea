namespace ControlSetControl
{
    partial class FruitControlSetControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FruitControlSetControl));
            this.txtMac4 = new System.Windows.Forms.TextBox();
            this.txtMac3 = new System.Windows.Forms.TextBox();
            this.txtMac2 = new System.Windows.Forms.TextBox();
            this.txtMac1 = new System.Windows.Forms.TextBox();
            this.set1 = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtButton1 = new System.Windows.Forms.TextBox();
            this.txtCoin = new System.Windows.Forms.TextBox();
            this.txtStart = new System.Windows.Forms.TextBox();
            this.txtButton4 = new System.Windows.Forms.TextBox();
            this.txtButton3 = new System.Windows.Forms.TextBox();
            this.txtButton2 = new System.Windows.Forms.TextBox();
            this.set2 = new System.Windows.Forms.Panel();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.lblMac9 = new System.Windows.Forms.Label();
            this.txtMac9 = new System.Windows.Forms.TextBox();
            this.lblMac8 = new System.Windows.Forms.Label();
            this.txtMac8 = new System.Windows.Forms.TextBox();
            this.lblMac7 = new System.Windows.Forms.Label();
            this.txtMac7 = new System.Windows.Forms.TextBox();
            this.lblMac6 = new System.Windows.Forms.Label();
            this.txtMac6 = new System.Windows.Forms.TextBox();
            this.lblMac5 = new System.Windows.Forms.Label();
            this.txtMac5 = new System.Windows.Forms.TextBox();
            this.lblMac4 = new System.Windows.Forms.Label();
            this.lblMac3 = new System.Windows.Forms.Label();
            this.lblMac2 = new System.Windows.Forms.Label();
            this.lblMac1 = new System.Windows.Forms.Label();
            this.set1.SuspendLayout();
            this.set2.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtMac4
            // 
            this.txtMac4.Enabled = false;
            this.txtMac4.ImeMode = System.Windows.Forms.ImeMode.Close;
            this.txtMac4.Location = new System.Drawing.Point(63, 75);
            this.txtMac4.Name = "txtMac4";
            this.txtMac4.Size = new System.Drawing.Size(99, 21);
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
            this.txtMac3.Location = new System.Drawing.Point(63, 52);
            this.txtMac3.Name = "txtMac3";
            this.txtMac3.Size = new System.Drawing.Size(99, 21);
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
            this.txtMac2.Location = new System.Drawing.Point(63, 29);
            this.txtMac2.Name = "txtMac2";
            this.txtMac2.Size = new System.Drawing.Size(99, 21);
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
            this.txtMac1.Location = new System.Drawing.Point(63, 5);
            this.txtMac1.Name = "txtMac1";
            this.txtMac1.Size = new System.Drawing.Size(99, 21);
            this.txtMac1.TabIndex = 38;
            this.txtMac1.Click += new System.EventHandler(this.txtLeft_Click);
            this.txtMac1.TextChanged += new System.EventHandler(this.txtUp_TextChanged);
            this.txtMac1.Enter += new System.EventHandler(this.txtUp_Enter);
            this.txtMac1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUp_KeyPress);
            this.txtMac1.Leave += new System.EventHandler(this.txtUp_Leave);
            // 
            // set1
            // 
            this.set1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("set1.BackgroundImage")));
            this.set1.Controls.Add(this.label6);
            this.set1.Controls.Add(this.label5);
            this.set1.Controls.Add(this.label4);
            this.set1.Controls.Add(this.label3);
            this.set1.Controls.Add(this.label2);
            this.set1.Controls.Add(this.label1);
            this.set1.Controls.Add(this.txtButton1);
            this.set1.Controls.Add(this.txtCoin);
            this.set1.Controls.Add(this.txtStart);
            this.set1.Controls.Add(this.txtButton4);
            this.set1.Controls.Add(this.txtButton3);
            this.set1.Controls.Add(this.txtButton2);
            this.set1.Location = new System.Drawing.Point(3, 138);
            this.set1.Name = "set1";
            this.set1.Size = new System.Drawing.Size(751, 146);
            this.set1.TabIndex = 44;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.ForeColor = System.Drawing.Color.Blue;
            this.label6.Location = new System.Drawing.Point(150, 26);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(90, 12);
            this.label6.TabIndex = 59;
            this.label6.Text = "中奖说明/押大";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.ForeColor = System.Drawing.Color.Blue;
            this.label5.Location = new System.Drawing.Point(267, 26);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(64, 12);
            this.label5.TabIndex = 58;
            this.label5.Text = "投注/押小";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = System.Drawing.Color.Blue;
            this.label4.Location = new System.Drawing.Point(376, 26);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(90, 12);
            this.label4.TabIndex = 57;
            this.label4.Text = "停止转动/双倍";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.Color.Blue;
            this.label3.Location = new System.Drawing.Point(481, 26);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(64, 12);
            this.label3.TabIndex = 56;
            this.label3.Text = "转动/收集";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.Blue;
            this.label2.Location = new System.Drawing.Point(285, 77);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(31, 12);
            this.label2.TabIndex = 56;
            this.label2.Text = "付款";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.Blue;
            this.label1.Location = new System.Drawing.Point(376, 77);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(31, 12);
            this.label1.TabIndex = 55;
            this.label1.Text = "投币";
            // 
            // txtButton1
            // 
            this.txtButton1.Enabled = false;
            this.txtButton1.ImeMode = System.Windows.Forms.ImeMode.Close;
            this.txtButton1.Location = new System.Drawing.Point(143, 43);
            this.txtButton1.Name = "txtButton1";
            this.txtButton1.Size = new System.Drawing.Size(106, 21);
            this.txtButton1.TabIndex = 48;
            this.txtButton1.Text = "_";
            this.txtButton1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtButton1.Click += new System.EventHandler(this.txtLeft_Click);
            this.txtButton1.TextChanged += new System.EventHandler(this.txtUp_TextChanged);
            this.txtButton1.Enter += new System.EventHandler(this.txtUp_Enter);
            this.txtButton1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUp_KeyPress);
            this.txtButton1.Leave += new System.EventHandler(this.txtUp_Leave);
            // 
            // txtCoin
            // 
            this.txtCoin.Enabled = false;
            this.txtCoin.ImeMode = System.Windows.Forms.ImeMode.Close;
            this.txtCoin.Location = new System.Drawing.Point(353, 92);
            this.txtCoin.Name = "txtCoin";
            this.txtCoin.Size = new System.Drawing.Size(71, 21);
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
            this.txtStart.Location = new System.Drawing.Point(268, 92);
            this.txtStart.Name = "txtStart";
            this.txtStart.Size = new System.Drawing.Size(79, 21);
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
            this.txtButton4.Location = new System.Drawing.Point(469, 41);
            this.txtButton4.Name = "txtButton4";
            this.txtButton4.Size = new System.Drawing.Size(90, 21);
            this.txtButton4.TabIndex = 51;
            this.txtButton4.Text = "_";
            this.txtButton4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtButton4.Click += new System.EventHandler(this.txtLeft_Click);
            this.txtButton4.TextChanged += new System.EventHandler(this.txtUp_TextChanged);
            this.txtButton4.Enter += new System.EventHandler(this.txtUp_Enter);
            this.txtButton4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUp_KeyPress);
            this.txtButton4.Leave += new System.EventHandler(this.txtUp_Leave);
            // 
            // txtButton3
            // 
            this.txtButton3.Enabled = false;
            this.txtButton3.ImeMode = System.Windows.Forms.ImeMode.Close;
            this.txtButton3.Location = new System.Drawing.Point(365, 41);
            this.txtButton3.Name = "txtButton3";
            this.txtButton3.Size = new System.Drawing.Size(98, 21);
            this.txtButton3.TabIndex = 50;
            this.txtButton3.Text = "_";
            this.txtButton3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtButton3.Click += new System.EventHandler(this.txtLeft_Click);
            this.txtButton3.TextChanged += new System.EventHandler(this.txtUp_TextChanged);
            this.txtButton3.Enter += new System.EventHandler(this.txtUp_Enter);
            this.txtButton3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUp_KeyPress);
            this.txtButton3.Leave += new System.EventHandler(this.txtUp_Leave);
            // 
            // txtButton2
            // 
            this.txtButton2.Enabled = false;
            this.txtButton2.ImeMode = System.Windows.Forms.ImeMode.Close;
            this.txtButton2.Location = new System.Drawing.Point(255, 41);
            this.txtButton2.Name = "txtButton2";
            this.txtButton2.Size = new System.Drawing.Size(96, 21);
            this.txtButton2.TabIndex = 49;
            this.txtButton2.Text = "_";
            this.txtButton2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtButton2.Click += new System.EventHandler(this.txtLeft_Click);
            this.txtButton2.TextChanged += new System.EventHandler(this.txtUp_TextChanged);
            this.txtButton2.Enter += new System.EventHandler(this.txtUp_Enter);
            this.txtButton2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUp_KeyPress);
            this.txtButton2.Leave += new System.EventHandler(this.txtUp_Leave);
            // 
            // set2
            // 
            this.set2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("set2.BackgroundImage")));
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
            this.set2.Location = new System.Drawing.Point(0, 3);
            this.set2.Name = "set2";
            this.set2.Size = new System.Drawing.Size(754, 134);
            this.set2.TabIndex = 42;
            this.set2.Visible = false;
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(741, 114);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(10, 21);
            this.textBox1.TabIndex = 0;
            // 
            // lblMac9
            // 
            this.lblMac9.AutoSize = true;
            this.lblMac9.BackColor = System.Drawing.Color.Transparent;
            this.lblMac9.Location = new System.Drawing.Point(241, 77);
            this.lblMac9.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblMac9.Name = "lblMac9";
            this.lblMac9.Size = new System.Drawing.Size(11, 12);
            this.lblMac9.TabIndex = 55;
            this.lblMac9.Text = "1";
            // 
            // txtMac9
            // 
            this.txtMac9.Enabled = false;
            this.txtMac9.ImeMode = System.Windows.Forms.ImeMode.Close;
            this.txtMac9.Location = new System.Drawing.Point(276, 72);
            this.txtMac9.Name = "txtMac9";
            this.txtMac9.Size = new System.Drawing.Size(99, 21);
            this.txtMac9.TabIndex = 54;
            this.txtMac9.Click += new System.EventHandler(this.txtLeft_Click);
            this.txtMac9.Enter += new System.EventHandler(this.txtUp_Enter);
            this.txtMac9.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUp_KeyPress);
            this.txtMac9.Leave += new System.EventHandler(this.txtUp_Leave);
            // 
            // lblMac8
            // 
            this.lblMac8.AutoSize = true;
            this.lblMac8.BackColor = System.Drawing.Color.Transparent;
            this.lblMac8.Location = new System.Drawing.Point(493, 40);
            this.lblMac8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblMac8.Name = "lblMac8";
            this.lblMac8.Size = new System.Drawing.Size(11, 12);
            this.lblMac8.TabIndex = 53;
            this.lblMac8.Text = "1";
            // 
            // txtMac8
            // 
            this.txtMac8.Enabled = false;
            this.txtMac8.ImeMode = System.Windows.Forms.ImeMode.Close;
            this.txtMac8.Location = new System.Drawing.Point(529, 35);
            this.txtMac8.Name = "txtMac8";
            this.txtMac8.Size = new System.Drawing.Size(86, 21);
            this.txtMac8.TabIndex = 52;
            this.txtMac8.Click += new System.EventHandler(this.txtLeft_Click);
            this.txtMac8.Enter += new System.EventHandler(this.txtUp_Enter);
            this.txtMac8.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUp_KeyPress);
            this.txtMac8.Leave += new System.EventHandler(this.txtUp_Leave);
            // 
            // lblMac7
            // 
            this.lblMac7.AutoSize = true;
            this.lblMac7.BackColor = System.Drawing.Color.Transparent;
            this.lblMac7.Location = new System.Drawing.Point(493, 8);
            this.lblMac7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblMac7.Name = "lblMac7";
            this.lblMac7.Size = new System.Drawing.Size(11, 12);
            this.lblMac7.TabIndex = 51;
            this.lblMac7.Text = "1";
            // 
            // txtMac7
            // 
            this.txtMac7.Enabled = false;
            this.txtMac7.ImeMode = System.Windows.Forms.ImeMode.Close;
            this.txtMac7.Location = new System.Drawing.Point(529, 3);
            this.txtMac7.Name = "txtMac7";
            this.txtMac7.Size = new System.Drawing.Size(86, 21);
            this.txtMac7.TabIndex = 50;
            this.txtMac7.Click += new System.EventHandler(this.txtLeft_Click);
            this.txtMac7.Enter += new System.EventHandler(this.txtUp_Enter);
            this.txtMac7.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUp_KeyPress);
            this.txtMac7.Leave += new System.EventHandler(this.txtUp_Leave);
            // 
            // lblMac6
            // 
            this.lblMac6.AutoSize = true;
            this.lblMac6.BackColor = System.Drawing.Color.Transparent;
            this.lblMac6.Location = new System.Drawing.Point(241, 39);
            this.lblMac6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblMac6.Name = "lblMac6";
            this.lblMac6.Size = new System.Drawing.Size(11, 12);
            this.lblMac6.TabIndex = 49;
            this.lblMac6.Text = "1";
            // 
            // txtMac6
            // 
            this.txtMac6.Enabled = false;
            this.txtMac6.ImeMode = System.Windows.Forms.ImeMode.Close;
            this.txtMac6.Location = new System.Drawing.Point(274, 35);
            this.txtMac6.Name = "txtMac6";
            this.txtMac6.Size = new System.Drawing.Size(101, 21);
            this.txtMac6.TabIndex = 48;
            this.txtMac6.Click += new System.EventHandler(this.txtLeft_Click);
            this.txtMac6.Enter += new System.EventHandler(this.txtUp_Enter);
            this.txtMac6.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUp_KeyPress);
            this.txtMac6.Leave += new System.EventHandler(this.txtUp_Leave);
            // 
            // lblMac5
            // 
            this.lblMac5.AutoSize = true;
            this.lblMac5.BackColor = System.Drawing.Color.Transparent;
            this.lblMac5.Location = new System.Drawing.Point(240, 14);
            this.lblMac5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblMac5.Name = "lblMac5";
            this.lblMac5.Size = new System.Drawing.Size(11, 12);
            this.lblMac5.TabIndex = 47;
            this.lblMac5.Text = "1";
            // 
            // txtMac5
            // 
            this.txtMac5.Enabled = false;
            this.txtMac5.ImeMode = System.Windows.Forms.ImeMode.Close;
            this.txtMac5.Location = new System.Drawing.Point(274, 8);
            this.txtMac5.Name = "txtMac5";
            this.txtMac5.Size = new System.Drawing.Size(101, 21);
            this.txtMac5.TabIndex = 46;
            this.txtMac5.Click += new System.EventHandler(this.txtLeft_Click);
            this.txtMac5.Enter += new System.EventHandler(this.txtUp_Enter);
            this.txtMac5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUp_KeyPress);
            this.txtMac5.Leave += new System.EventHandler(this.txtUp_Leave);
            // 
            // lblMac4
            // 
            this.lblMac4.AutoSize = true;
            this.lblMac4.BackColor = System.Drawing.Color.Transparent;
            this.lblMac4.Location = new System.Drawing.Point(4, 81);
            this.lblMac4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblMac4.Name = "lblMac4";
            this.lblMac4.Size = new System.Drawing.Size(11, 12);
            this.lblMac4.TabIndex = 45;
            this.lblMac4.Text = "1";
            // 
            // lblMac3
            // 
            this.lblMac3.AutoSize = true;
            this.lblMac3.BackColor = System.Drawing.Color.Transparent;
            this.lblMac3.Location = new System.Drawing.Point(4, 57);
            this.lblMac3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblMac3.Name = "lblMac3";
            this.lblMac3.Size = new System.Drawing.Size(11, 12);
            this.lblMac3.TabIndex = 44;
            this.lblMac3.Text = "1";
            // 
            // lblMac2
            // 
            this.lblMac2.AutoSize = true;
            this.lblMac2.BackColor = System.Drawing.Color.Transparent;
            this.lblMac2.Location = new System.Drawing.Point(4, 34);
            this.lblMac2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblMac2.Name = "lblMac2";
            this.lblMac2.Size = new System.Drawing.Size(11, 12);
            this.lblMac2.TabIndex = 43;
            this.lblMac2.Text = "1";
            // 
            // lblMac1
            // 
            this.lblMac1.AutoSize = true;
            this.lblMac1.BackColor = System.Drawing.Color.Transparent;
            this.lblMac1.Location = new System.Drawing.Point(4, 8);
            this.lblMac1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblMac1.Name = "lblMac1";
            this.lblMac1.Size = new System.Drawing.Size(11, 12);
            this.lblMac1.TabIndex = 42;
            this.lblMac1.Text = "1";
            // 
            // FruitControlSetControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.set1);
            this.Controls.Add(this.set2);
            this.ImeMode = System.Windows.Forms.ImeMode.Close;
            this.Name = "FruitControlSetControl";
            this.Size = new System.Drawing.Size(757, 287);
            this.set1.ResumeLayout(false);
            this.set1.PerformLayout();
            this.set2.ResumeLayout(false);
            this.set2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TextBox txtMac4;
        private System.Windows.Forms.TextBox txtMac3;
        private System.Windows.Forms.TextBox txtMac2;
        private System.Windows.Forms.TextBox txtMac1;
        public System.Windows.Forms.TextBox txtCoin;
        public System.Windows.Forms.TextBox txtStart;
        public System.Windows.Forms.TextBox txtButton4;
        public System.Windows.Forms.TextBox txtButton3;
        public System.Windows.Forms.TextBox txtButton2;
        public System.Windows.Forms.TextBox txtButton1;
        public System.Windows.Forms.Panel set1;
        public System.Windows.Forms.Panel set2;
        private System.Windows.Forms.Label lblMac4;
        private System.Windows.Forms.Label lblMac3;
        private System.Windows.Forms.Label lblMac2;
        private System.Windows.Forms.Label lblMac1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label lblMac9;
        private System.Windows.Forms.TextBox txtMac9;
        private System.Windows.Forms.Label lblMac8;
        private System.Windows.Forms.TextBox txtMac8;
        private System.Windows.Forms.Label lblMac7;
        private System.Windows.Forms.TextBox txtMac7;
        private System.Windows.Forms.Label lblMac6;
        private System.Windows.Forms.TextBox txtMac6;
        private System.Windows.Forms.Label lblMac5;
        private System.Windows.Forms.TextBox txtMac5;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label6;
    }
}
