namespace Bramevel._0
{
    partial class HexapodForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.Timer timer1;
        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.ListBox gaitBox1;
        private System.Windows.Forms.Label XRlabel;
        private System.Windows.Forms.Label YRlabel;
        private System.Windows.Forms.Label ZRlabel;
        private System.Windows.Forms.Label ZSlabel;
        private System.Windows.Forms.Label YSlabel;
        private System.Windows.Forms.Label XSlabel;
        private System.Windows.Forms.NumericUpDown XRupdown;
        private System.Windows.Forms.NumericUpDown YRupdown;
        private System.Windows.Forms.NumericUpDown ZRupdown;
        private System.Windows.Forms.NumericUpDown XSupdown;
        private System.Windows.Forms.NumericUpDown YSupdown;
        private System.Windows.Forms.NumericUpDown ZSupdown;
        private System.Windows.Forms.NumericUpDown Speedupdown;
        private System.Windows.Forms.Label Speedlabel;
        private System.Windows.Forms.NumericUpDown gaitDirectionupdown;
        private System.Windows.Forms.Label directionlabel;
        private System.Windows.Forms.Label rotationlabel;
        private System.Windows.Forms.NumericUpDown gaitRotationupdown;
        private System.Windows.Forms.MenuItem menuAccel;
        private System.Windows.Forms.MenuItem menuNone;
        private System.Windows.Forms.MenuItem menuRotation;
        private System.Windows.Forms.MenuItem menuWalk;
        private System.Windows.Forms.MenuItem menuShift;
        private System.Windows.Forms.MenuItem menuBalance;
        private System.Windows.Forms.TrackBar rangeBar;
        private System.Windows.Forms.ProgressBar batteryBar;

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
            this.components = new System.ComponentModel.Container();
            this.batteryBar = new System.Windows.Forms.ProgressBar();
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuAccel = new System.Windows.Forms.MenuItem();
            this.menuNone = new System.Windows.Forms.MenuItem();
            this.menuRotation = new System.Windows.Forms.MenuItem();
            this.menuWalk = new System.Windows.Forms.MenuItem();
            this.menuShift = new System.Windows.Forms.MenuItem();
            this.menuBalance = new System.Windows.Forms.MenuItem();
            this.timer1 = new System.Windows.Forms.Timer();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.gaitBox1 = new System.Windows.Forms.ListBox();
            this.XRlabel = new System.Windows.Forms.Label();
            this.YRlabel = new System.Windows.Forms.Label();
            this.ZRlabel = new System.Windows.Forms.Label();
            this.ZSlabel = new System.Windows.Forms.Label();
            this.YSlabel = new System.Windows.Forms.Label();
            this.XSlabel = new System.Windows.Forms.Label();
            this.XRupdown = new System.Windows.Forms.NumericUpDown();
            this.YRupdown = new System.Windows.Forms.NumericUpDown();
            this.ZRupdown = new System.Windows.Forms.NumericUpDown();
            this.XSupdown = new System.Windows.Forms.NumericUpDown();
            this.YSupdown = new System.Windows.Forms.NumericUpDown();
            this.ZSupdown = new System.Windows.Forms.NumericUpDown();
            this.Speedupdown = new System.Windows.Forms.NumericUpDown();
            this.Speedlabel = new System.Windows.Forms.Label();
            this.gaitDirectionupdown = new System.Windows.Forms.NumericUpDown();
            this.directionlabel = new System.Windows.Forms.Label();
            this.rotationlabel = new System.Windows.Forms.Label();
            this.gaitRotationupdown = new System.Windows.Forms.NumericUpDown();
            this.rangeBar = new System.Windows.Forms.TrackBar();
            this.SuspendLayout();
            // 
            // batteryBar
            // 
            this.batteryBar.Location = new System.Drawing.Point(30, 295);
            this.batteryBar.Name = "batteryBar";
            this.batteryBar.Size = new System.Drawing.Size(180, 51);
            this.batteryBar.Value = 50;
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.menuItem1);
            this.mainMenu1.MenuItems.Add(this.menuAccel);
            // 
            // menuItem1
            // 
            this.menuItem1.Text = "Back";
            this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
            // 
            // menuAccel
            // 
            this.menuAccel.MenuItems.Add(this.menuNone);
            this.menuAccel.MenuItems.Add(this.menuRotation);
            this.menuAccel.MenuItems.Add(this.menuWalk);
            this.menuAccel.MenuItems.Add(this.menuShift);
            this.menuAccel.MenuItems.Add(this.menuBalance);
            this.menuAccel.Text = "Accel.";
            // 
            // menuNone
            // 
            this.menuNone.Checked = true;
            this.menuNone.Text = "None";
            this.menuNone.Click += new System.EventHandler(this.menuNone_Click);
            // 
            // menuRotation
            // 
            this.menuRotation.Text = "Rotation";
            this.menuRotation.Click += new System.EventHandler(this.menuRotation_Click);
            // 
            // menuWalk
            // 
            this.menuWalk.Text = "Walking";
            this.menuWalk.Click += new System.EventHandler(this.menuWalk_Click);
            // 
            // menuShift
            // 
            this.menuShift.Text = "Shift";
            this.menuShift.Click += new System.EventHandler(this.menuShift_Click);
            // 
            // menuBalance
            // 
            this.menuBalance.Text = "Balance";
            this.menuBalance.Click += new System.EventHandler(this.menuBalance_Click);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 10;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // serialPort1
            // 
            this.serialPort1.PortName = "COM6";
            // 
            // gaitBox1
            // 
            this.gaitBox1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.gaitBox1.Items.Add("One Leg Ripple");
            this.gaitBox1.Items.Add("Two Leg Ripple");
            this.gaitBox1.Items.Add("Tripod");
            this.gaitBox1.Items.Add("Four Leg");
            this.gaitBox1.Items.Add("None");
            this.gaitBox1.Location = new System.Drawing.Point(50, 126);
            this.gaitBox1.Name = "gaitBox1";
            this.gaitBox1.Size = new System.Drawing.Size(140, 97);
            this.gaitBox1.TabIndex = 1;
            // 
            // XRlabel
            // 
            this.XRlabel.Location = new System.Drawing.Point(19, 16);
            this.XRlabel.Name = "XRlabel";
            this.XRlabel.Size = new System.Drawing.Size(61, 20);
            this.XRlabel.Text = "X rotation";
            // 
            // YRlabel
            // 
            this.YRlabel.Location = new System.Drawing.Point(90, 16);
            this.YRlabel.Name = "YRlabel";
            this.YRlabel.Size = new System.Drawing.Size(61, 20);
            this.YRlabel.Text = "Y rotation";
            // 
            // ZRlabel
            // 
            this.ZRlabel.Location = new System.Drawing.Point(161, 16);
            this.ZRlabel.Name = "ZRlabel";
            this.ZRlabel.Size = new System.Drawing.Size(61, 20);
            this.ZRlabel.Text = "Z rotation";
            // 
            // ZSlabel
            // 
            this.ZSlabel.Location = new System.Drawing.Point(161, 75);
            this.ZSlabel.Name = "ZSlabel";
            this.ZSlabel.Size = new System.Drawing.Size(61, 20);
            this.ZSlabel.Text = "Z shift";
            // 
            // YSlabel
            // 
            this.YSlabel.Location = new System.Drawing.Point(90, 75);
            this.YSlabel.Name = "YSlabel";
            this.YSlabel.Size = new System.Drawing.Size(61, 20);
            this.YSlabel.Text = "Y shift";
            // 
            // XSlabel
            // 
            this.XSlabel.Location = new System.Drawing.Point(19, 75);
            this.XSlabel.Name = "XSlabel";
            this.XSlabel.Size = new System.Drawing.Size(61, 20);
            this.XSlabel.Text = "X shift";
            // 
            // XRupdown
            // 
            this.XRupdown.Location = new System.Drawing.Point(19, 40);
            this.XRupdown.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
            this.XRupdown.Minimum = new decimal(new int[] { 20, 0, 0, int.MinValue });
            this.XRupdown.Name = "XRupdown";
            this.XRupdown.Size = new System.Drawing.Size(61, 22);
            this.XRupdown.TabIndex = 13;
            this.XRupdown.Value = new decimal(new int[] { 2, 0, 0, 0 });
            // 
            // YRupdown
            // 
            this.YRupdown.Location = new System.Drawing.Point(90, 40);
            this.YRupdown.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
            this.YRupdown.Minimum = new decimal(new int[] { 20, 0, 0, int.MinValue });
            this.YRupdown.Name = "YRupdown";
            this.YRupdown.Size = new System.Drawing.Size(61, 22);
            this.YRupdown.TabIndex = 14;
            this.YRupdown.Value = new decimal(new int[] { 2, 0, 0, 0 });
            // 
            // ZRupdown
            // 
            this.ZRupdown.Location = new System.Drawing.Point(161, 39);
            this.ZRupdown.Maximum = new decimal(new int[] { 40, 0, 0, 0 });
            this.ZRupdown.Minimum = new decimal(new int[] { 40, 0, 0, int.MinValue });
            this.ZRupdown.Name = "ZRupdown";
            this.ZRupdown.Size = new System.Drawing.Size(61, 22);
            this.ZRupdown.TabIndex = 15;
            this.ZRupdown.Value = new decimal(new int[] { 2, 0, 0, 0 });
            // 
            // XSupdown
            // 
            this.XSupdown.Location = new System.Drawing.Point(19, 98);
            this.XSupdown.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
            this.XSupdown.Minimum = new decimal(new int[] { 20, 0, 0, int.MinValue });
            this.XSupdown.Name = "XSupdown";
            this.XSupdown.Size = new System.Drawing.Size(61, 22);
            this.XSupdown.TabIndex = 16;
            // 
            // YSupdown
            // 
            this.YSupdown.Location = new System.Drawing.Point(90, 98);
            this.YSupdown.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
            this.YSupdown.Minimum = new decimal(new int[] { 20, 0, 0, int.MinValue });
            this.YSupdown.Name = "YSupdown";
            this.YSupdown.Size = new System.Drawing.Size(61, 22);
            this.YSupdown.TabIndex = 17;
            // 
            // ZSupdown
            // 
            this.ZSupdown.Location = new System.Drawing.Point(161, 98);
            this.ZSupdown.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
            this.ZSupdown.Minimum = new decimal(new int[] { 50, 0, 0, int.MinValue });
            this.ZSupdown.Name = "ZSupdown";
            this.ZSupdown.Size = new System.Drawing.Size(61, 22);
            this.ZSupdown.TabIndex = 18;
            // 
            // Speedupdown
            // 
            this.Speedupdown.Increment = new decimal(new int[] { 10, 0, 0, 0 });
            this.Speedupdown.Location = new System.Drawing.Point(120, 229);
            this.Speedupdown.Name = "Speedupdown";
            this.Speedupdown.Size = new System.Drawing.Size(61, 22);
            this.Speedupdown.TabIndex = 19;
            this.Speedupdown.Value = new decimal(new int[] { 50, 0, 0, 0 });
            // 
            // Speedlabel
            // 
            this.Speedlabel.Location = new System.Drawing.Point(50, 231);
            this.Speedlabel.Name = "Speedlabel";
            this.Speedlabel.Size = new System.Drawing.Size(51, 20);
            this.Speedlabel.Text = "Speed";
            // 
            // gaitDirectionupdown
            // 
            this.gaitDirectionupdown.Increment = new decimal(new int[] { 45, 0, 0, 0 });
            this.gaitDirectionupdown.Location = new System.Drawing.Point(120, 247);
            this.gaitDirectionupdown.Maximum = new decimal(new int[] { 360, 0, 0, 0 });
            this.gaitDirectionupdown.Minimum = new decimal(new int[] { 1, 0, 0, int.MinValue });
            this.gaitDirectionupdown.Name = "gaitDirectionupdown";
            this.gaitDirectionupdown.Size = new System.Drawing.Size(61, 22);
            this.gaitDirectionupdown.TabIndex = 26;
            this.gaitDirectionupdown.ValueChanged += new System.EventHandler(this.gaitDirectionupdown_ValueChanged);
            // 
            // directionlabel
            // 
            this.directionlabel.Location = new System.Drawing.Point(50, 251);
            this.directionlabel.Name = "directionlabel";
            this.directionlabel.Size = new System.Drawing.Size(57, 20);
            this.directionlabel.Text = "Direction";
            // 
            // rotationlabel
            // 
            this.rotationlabel.Location = new System.Drawing.Point(50, 272);
            this.rotationlabel.Name = "rotationlabel";
            this.rotationlabel.Size = new System.Drawing.Size(57, 20);
            this.rotationlabel.Text = "Rotation";
            // 
            // gaitRotationupdown
            // 
            this.gaitRotationupdown.Increment = new decimal(new int[] { 5, 0, 0, 0 });
            this.gaitRotationupdown.Location = new System.Drawing.Point(120, 270);
            this.gaitRotationupdown.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
            this.gaitRotationupdown.Minimum = new decimal(new int[] { 20, 0, 0, int.MinValue });
            this.gaitRotationupdown.Name = "gaitRotationupdown";
            this.gaitRotationupdown.Size = new System.Drawing.Size(61, 22);
            this.gaitRotationupdown.TabIndex = 29;
            // 
            // rangeBar
            // 
            this.rangeBar.Location = new System.Drawing.Point(13, 126);
            this.rangeBar.Maximum = 255;
            this.rangeBar.Name = "rangeBar";
            this.rangeBar.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.rangeBar.Size = new System.Drawing.Size(31, 166);
            this.rangeBar.TabIndex = 39;
            this.rangeBar.Value = 245;
            // 
            // HexapodForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(257, 400);
            this.Controls.Add(this.rangeBar);
            this.Controls.Add(this.batteryBar);
            this.Controls.Add(this.gaitRotationupdown);
            this.Controls.Add(this.rotationlabel);
            this.Controls.Add(this.directionlabel);
            this.Controls.Add(this.gaitDirectionupdown);
            this.Controls.Add(this.Speedlabel);
            this.Controls.Add(this.Speedupdown);
            this.Controls.Add(this.ZSupdown);
            this.Controls.Add(this.YSupdown);
            this.Controls.Add(this.XSupdown);
            this.Controls.Add(this.ZRupdown);
            this.Controls.Add(this.YRupdown);
            this.Controls.Add(this.XRupdown);
            this.Controls.Add(this.ZSlabel);
            this.Controls.Add(this.YSlabel);
            this.Controls.Add(this.XSlabel);
            this.Controls.Add(this.ZRlabel);
            this.Controls.Add(this.YRlabel);
            this.Controls.Add(this.XRlabel);
            this.Controls.Add(this.gaitBox1);
            this.Menu = this.mainMenu1;
            this.Name = "HexapodForm";
            this.Text = "HexapodForm";
            this.Load += new System.EventHandler(this.HexapodForm_Load);
            this.ResumeLayout(false);

        }
    }
}
