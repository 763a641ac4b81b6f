/*
 * Lets a user drive one hexapod leg's three servos by hand over Bluetooth. Three boxes (0 to 255,
 * starting at 128) hold the joint values, and a fourth (0 to 5) picks the leg; any change sends
 * all three values with the leg number. Opening the form opens the Bluetooth link, and the
 * vertical slider (−40 to 40) only shows its value in the label.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SamsungMobileSdk;
namespace Bramevel._0
{
	public class HexapodConfig : System.Windows.Forms.Form
	{
		#region Windows Code
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.TrackBar trackBar1;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.NumericUpDown numericUpDown1;
		private System.Windows.Forms.NumericUpDown numericUpDown2;
		private System.Windows.Forms.NumericUpDown numericUpDown3;
		private System.Windows.Forms.NumericUpDown numericUpDown4;

		/// <summary>
		/// Releases the resources used by the Form.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.trackBar1 = new System.Windows.Forms.TrackBar();
			this.label1 = new System.Windows.Forms.Label();
			this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown2 = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown3 = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown4 = new System.Windows.Forms.NumericUpDown();
			this.SuspendLayout();
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.Add(this.menuItem1);
			// 
			// menuItem1
			// 
			this.menuItem1.Text = "Back";
			this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
			// 
			// trackBar1
			// 
			this.trackBar1.Location = new System.Drawing.Point(93, 6);
			this.trackBar1.Maximum = 40;
			this.trackBar1.Minimum = -40;
			this.trackBar1.Name = "trackBar1";
			this.trackBar1.Orientation = System.Windows.Forms.Orientation.Vertical;
			this.trackBar1.Size = new System.Drawing.Size(49, 262);
			this.trackBar1.TabIndex = 0;
			this.trackBar1.ValueChanged += new System.EventHandler(this.trackBar1_ValueChanged);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(149, 126);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(100, 20);
			// 
			// numericUpDown1
			// 
			this.numericUpDown1.Location = new System.Drawing.Point(3, 114);
			this.numericUpDown1.Maximum = new System.Decimal(new int[] {
					255,
					0,
					0,
					0});
			this.numericUpDown1.Name = "numericUpDown1";
			this.numericUpDown1.Size = new System.Drawing.Size(57, 22);
			this.numericUpDown1.TabIndex = 2;
			this.numericUpDown1.Value = new System.Decimal(new int[] {
					128,
					0,
					0,
					0});
			this.numericUpDown1.ValueChanged += new System.EventHandler(this.numericUpDown1_ValueChanged);
			// 
			// numericUpDown2
			// 
			this.numericUpDown2.Location = new System.Drawing.Point(3, 156);
			this.numericUpDown2.Maximum = new System.Decimal(new int[] {
					255,
					0,
					0,
					0});
			this.numericUpDown2.Name = "numericUpDown2";
			this.numericUpDown2.Size = new System.Drawing.Size(57, 22);
			this.numericUpDown2.TabIndex = 3;
			this.numericUpDown2.Value = new System.Decimal(new int[] {
					128,
					0,
					0,
					0});
			this.numericUpDown2.ValueChanged += new System.EventHandler(this.numericUpDown2_ValueChanged);
			// 
			// numericUpDown3
			// 
			this.numericUpDown3.Location = new System.Drawing.Point(3, 207);
			this.numericUpDown3.Maximum = new System.Decimal(new int[] {
					255,
					0,
					0,
					0});
			this.numericUpDown3.Name = "numericUpDown3";
			this.numericUpDown3.Size = new System.Drawing.Size(57, 22);
			this.numericUpDown3.TabIndex = 4;
			this.numericUpDown3.Value = new System.Decimal(new int[] {
					128,
					0,
					0,
					0});
			this.numericUpDown3.ValueChanged += new System.EventHandler(this.numericUpDown3_ValueChanged);
			// 
			// numericUpDown4
			// 
			this.numericUpDown4.Location = new System.Drawing.Point(3, 23);
			this.numericUpDown4.Maximum = new System.Decimal(new int[] {
					5,
					0,
					0,
					0});
			this.numericUpDown4.Name = "numericUpDown4";
			this.numericUpDown4.Size = new System.Drawing.Size(57, 22);
			this.numericUpDown4.TabIndex = 6;
			this.numericUpDown4.ValueChanged += new System.EventHandler(this.numericUpDown4_ValueChanged);
			// 
			// HexapodConfig
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.Controls.Add(this.numericUpDown4);
			this.Controls.Add(this.numericUpDown3);
			this.Controls.Add(this.numericUpDown2);
			this.Controls.Add(this.numericUpDown1);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.trackBar1);
			this.Menu = this.mainMenu1;
			this.Name = "HexapodConfig";
			this.Text = "Hexapod Configuration";
			this.Load += new System.EventHandler(this.HexapodConfig_Load);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Set while choosing a leg re-centres the joint boxes.
		/// </summary>
		private bool resetting;

		/// <summary>
		/// InitializeComponent sets each Value to 128 before attaching its ValueChanged handler, so
		/// building the form sends nothing.
		/// </summary>
		public HexapodConfig()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}


		/// <summary>
		/// The slider value is only displayed; nothing here sends it.
		/// </summary>
		private void trackBar1_ValueChanged(object sender, System.EventArgs e)
		{
			label1.Text = trackBar1.Value.ToString();
		}

		/// <summary>
		/// Sends the three joint boxes, in box order 1 to 3, with the leg number taken from
		/// numericUpDown4.
		/// </summary>
		private void UpDate()
		{
			if (resetting) { return; }
			int[] Jointvalues ={Convert.ToInt32(numericUpDown1.Value),
								   Convert.ToInt32(numericUpDown2.Value),
								   Convert.ToInt32(numericUpDown3.Value)};
			Bluetooth.BluetoothFunctions.Writetoservo(Jointvalues,Convert.ToInt32(this.numericUpDown4.Value));
		}

		private void menuItem1_Click(object sender, System.EventArgs e)
		{
			
			this.Close();
		}

		private void HexapodConfig_Load(object sender, System.EventArgs e)
		{
			// Runs on Load, before any user change can trigger UpDate, so the link is opened
			// before the first servo write.
			Bluetooth.BluetoothFunctions.OpenBTLink();
		}

		private void numericUpDown1_ValueChanged(object sender, System.EventArgs e)
		{
			UpDate();
		}


		private void numericUpDown2_ValueChanged(object sender, System.EventArgs e)
		{
			UpDate();
		}

		private void numericUpDown3_ValueChanged(object sender, System.EventArgs e)
		{
			UpDate();
		}

		private void listBox1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			UpDate();
		}

		private void numericUpDown4_ValueChanged(object sender, System.EventArgs e)
		{
            // Each reset to 128 fires its own ValueChanged; resetting keeps those from writing the
            // previous leg's values to this leg, so only the write below is sent.
            resetting = true;
            numericUpDown1.Value = 128;
            numericUpDown2.Value = 128;
            numericUpDown3.Value = 128;
            resetting = false;
			// Sends the centred values 128, 128, 128 to the newly chosen leg.
			UpDate();
		}
		
	}
}
