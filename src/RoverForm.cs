/*
 * Runs the rover screen: three check boxes choose tilt driving, heading hold or obstacle
 * avoidance, and an always-enabled timer runs the chosen behaviour on each tick. The check box
 * handlers keep at most one mode on, record it in Mode, and stop the motors when a mode is
 * switched off. Menu items connect the Bluetooth motor link or close it and leave, and loading the
 * form registers for SMS and announces readiness by voice.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SamsungMobileSdk;
using TankBot;
using Bluetooth;

namespace Bramevel._0
{
	public class RoverForm : System.Windows.Forms.Form
	{
		#region Windows Code
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem menuBack;
		private System.Windows.Forms.MenuItem menuConnect;
		private System.Windows.Forms.CheckBox Tilt2Drive;
		private System.Windows.Forms.CheckBox HeadingHold;
		private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.CheckBox ObjectAvoidance;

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
			this.menuBack = new System.Windows.Forms.MenuItem();
			this.menuConnect = new System.Windows.Forms.MenuItem();
			this.Tilt2Drive = new System.Windows.Forms.CheckBox();
			this.HeadingHold = new System.Windows.Forms.CheckBox();
			this.timer1 = new System.Windows.Forms.Timer();
			this.ObjectAvoidance = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.Add(this.menuBack);
			this.mainMenu1.MenuItems.Add(this.menuConnect);
			// 
			// menuBack
			// 
			this.menuBack.Text = "Back";
			this.menuBack.Click += new System.EventHandler(this.menuBack_Click);
			// 
			// menuConnect
			// 
			this.menuConnect.Text = "Connect . . .";
			this.menuConnect.Click += new System.EventHandler(this.menuConnect_Click);
			// 
			// Tilt2Drive
			// 
			this.Tilt2Drive.Checked = true;
			this.Tilt2Drive.CheckState = System.Windows.Forms.CheckState.Checked;
			this.Tilt2Drive.Location = new System.Drawing.Point(14, 220);
			this.Tilt2Drive.Name = "Tilt2Drive";
			this.Tilt2Drive.Size = new System.Drawing.Size(100, 20);
			this.Tilt2Drive.TabIndex = 0;
			this.Tilt2Drive.Text = "Tilt2Drive";
			this.Tilt2Drive.CheckStateChanged += new System.EventHandler(this.Tilt2Drive_CheckStateChanged);
			// 
			// HeadingHold
			// 
			this.HeadingHold.Location = new System.Drawing.Point(120, 220);
			this.HeadingHold.Name = "HeadingHold";
			this.HeadingHold.Size = new System.Drawing.Size(103, 20);
			this.HeadingHold.TabIndex = 1;
			this.HeadingHold.Text = "Heading Hold";
			this.HeadingHold.CheckStateChanged += new System.EventHandler(this.HeadingHold_CheckStateChanged);
			// 
			// timer1
			// 
			this.timer1.Enabled = true;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// ObjectAvoidance
			// 
			this.ObjectAvoidance.Location = new System.Drawing.Point(14, 157);
			this.ObjectAvoidance.Name = "ObjectAvoidance";
			this.ObjectAvoidance.Size = new System.Drawing.Size(128, 32);
			this.ObjectAvoidance.TabIndex = 2;
			this.ObjectAvoidance.Text = "Object Avoidance";
			this.ObjectAvoidance.CheckStateChanged += new System.EventHandler(this.ObjectAvoidance_CheckStateChanged);
			// 
			// RoverForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.Controls.Add(this.ObjectAvoidance);
			this.Controls.Add(this.HeadingHold);
			this.Controls.Add(this.Tilt2Drive);
			this.Menu = this.mainMenu1;
			this.Name = "RoverForm";
			this.Text = "Rover";
			this.Load += new System.EventHandler(this.RoverForm_Load);
			this.ResumeLayout(false);

		}
		#endregion
		
		/// <summary>
		/// Mirrors the three check boxes, but is only refreshed when a box is turned on.
		/// </summary>
		private mode Mode;
		private int counter=0;

		private SamsungMobileSdk.ProximitySensor.Proximity _proximity;
		private int t=0;
		public RoverForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		private void menuBack_Click(object sender, System.EventArgs e)
		{
			BluetoothFunctions.Close();
			this.Close();
		}

		private void menuConnect_Click(object sender, System.EventArgs e)
		{
			BluetoothFunctions.ConnectQIK();
		}

		private void timer1_Tick(object sender, System.EventArgs e)
		{
			

			// The first checked box wins, in the order Tilt2Drive, then HeadingHold (which calls
			// Turntoheading(0)), then ObjectAvoidance; with none checked the tick does nothing.
			if(Tilt2Drive.Checked) Bluetooth.Controls.AccelerometertoMotors();
			else if(HeadingHold.Checked) TankBot.TankBotAI.Turntoheading(0);
			else if(ObjectAvoidance.Checked)
			{
                TankBotAI.ObjectAvoidanceSonar();
			}
		}

		private void Tilt2Drive_CheckStateChanged(object sender, System.EventArgs e)
		{
			if(Tilt2Drive.Checked)
			{
				// Turning another box off fires that box's own handler, which calls TankBotAI.Stop
				// before this mode's UpdateMode runs; a box that is already off fires nothing.
				HeadingHold.Checked = false;
				ObjectAvoidance.Checked=false;
				UpdateMode();
				Sound.PlayVoice("Ready for your command");
			}
			else TankBotAI.Stop();
		}

		private void HeadingHold_CheckStateChanged(object sender, System.EventArgs e)
		{
			if(HeadingHold.Checked)
			{
				Tilt2Drive.Checked = false;
				ObjectAvoidance.Checked=false;
				UpdateMode();
			}
			else TankBotAI.Stop();
		}

		private void ObjectAvoidance_CheckStateChanged(object sender, System.EventArgs e)
		{
			if(ObjectAvoidance.Checked)
			{
				Tilt2Drive.Checked = false;
				HeadingHold.Checked=false;
				Sound.PlayVoice("Autonomous mode");
				UpdateMode();
			}
			else TankBotAI.Stop();
		}

		public struct state
		{
			public bool drivingforward;
			public bool againstobstacle;
			public bool turningtoheading;
			public bool reversing;
		}

		private void UpdateMode()
		{
			Mode.HeadingHold = HeadingHold.Checked;
			Mode.ObjectAvoidance = ObjectAvoidance.Checked;
			Mode.Tilt2Drive = Tilt2Drive.Checked;
		}

		private void RoverForm_Load(object sender, System.EventArgs e)
		{
			// Registers for SMS through both Communication.SMS calls before the voice prompt
			// plays.
			Communication.SMS.registerforsms();
			Communication.SMS.registerforsmsselmebex();
			Sound.PlayVoice("Ready for your command");
		}

		public struct mode
		{
			public bool HeadingHold;
			public bool Tilt2Drive;
			public bool ObjectAvoidance;
		}
		/// <summary>
		/// Reads the proximity sensor. When ObjectDetected is set the tank goes forward; otherwise
		/// it stops, backs up repeatedly until ObtainProximity.GetProximity returns true, and then
		/// backs up and turns. The loop runs on the calling thread.
		/// </summary>
		private void AI()
		{
			SamsungMobileSdk.ProximitySensor.GetProximity(ref this._proximity); 
			if(this._proximity.ObjectDetected) TankBotAI.GoForward();
			else 
			{
				TankBotAI.Stop();
				while(!ObtainProximity.GetProximity())
				{
					TankBotAI.GoBack();
				}
				TankBotAI.BackupandTurn();
			}

		}

	}
}
