/*
 * Drives a hexapod robot from a Windows Mobile form. Each timer1 tick runs Roam, which advances an
 * obstacle-avoidance state machine kept in theRobot.currentstate. Roam reads rangefinder.range and
 * writes speed, rotation and head-angle values onto theRobot. The tick then shows the range, draws
 * a marker, calls theRobot.Update with an interval derived from speed and refreshes the
 * rangefinder. Finally it sleeps for whatever is left of that interval, measured with a stopwatch.
 * The Bluetooth link is opened once, when the form loads.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.WindowsMobile.PocketOutlook;
using Bluetooth;
using Hexapod;
using Sensors;



namespace Bramevel._0
{
    public class AI : Form
    {
        int t = 0;
        /// <summary>
        /// Times a tick's work. It starts after one tick's sleep and stops in the next tick, so the
        /// sleep there can fill out the rest of the interval.
        /// </summary>
        System.Diagnostics.Stopwatch watch = new System.Diagnostics.Stopwatch();
        private System.Drawing.Graphics g;
        Sensors.Rangefinder rangefinder = new Sensors.Rangefinder();
        Sensors.Battery battery = new Sensors.Battery();
        Hexapod.Body theRobot = new Hexapod.Body();
        System.Drawing.Pen redpen = new System.Drawing.Pen(System.Drawing.Color.Red);
        /// <summary>
        /// Range thresholds in the rangefinder's units. Below Dangerdistance the robot stops and
        /// scans; while turning, it keeps rotating until the range exceeds Safedistance.
        /// </summary>
        public int Safedistance = 60;
        public int Dangerdistance = 20;
        public int Acceleration;
        public int Gaitacceleration;
        public int Gaitrotation;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Timer timer2;


        public AI()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Runs one step of the roaming state machine. theRobot.headswingsteps counts the head-swing
        /// steps left, and each step moves BodyRotation.Z by 16.
        /// </summary>
        private void Roam()
        {
            // These gait settings are reapplied on every call, whatever the state.
            theRobot.speedacceleration = 10;
            theRobot.gaitrotationacceleration = 5;
            theRobot.gait = GaitType.TwoLegRipple;
            theRobot.stepheight = 15;

            switch (theRobot.currentstate)
            {
                case State.roamingfree:
                    // A close obstacle only starts a scan once the robot has nearly stopped. At
                    // speed it first sets the speed target to zero below, and a later call reaches
                    // this branch.
                    if (rangefinder.range < Dangerdistance && theRobot.speed < 10)
                    {
                        // From a centred head, two steps of +16 leave Z at +32.
                        theRobot.headswingsteps = 2;
                        theRobot.currentstate = State.lookingleft;
                    }
                    else
                        if (rangefinder.range < Dangerdistance)
                        {
                            theRobot.speedtarget = 0;
                        }
                        else
                        {
                            theRobot.speedtarget = 60;

                        }
                    break;
                case State.lookingleft:
                    theRobot.headcentered = false;
                    if (theRobot.headswingsteps > 0)
                    {
                        theRobot.BodyRotation.Z = theRobot.BodyRotation.Z + 16;
                        theRobot.headswingsteps -= 1;
                    }
                    else
                    {
                        // Range is read only after six refreshes at this head angle.
                        for (int k = 0; k < 6; k++)
                        {
                            rangefinder.Update();
                        }
                        theRobot.rangeleft = rangefinder.range;
                        // Four steps of -16 swing Z from +32 to -32, past centre to the right.
                        theRobot.headswingsteps = 4;
                        theRobot.currentstate = State.lookingright;
                    }
                    break;
                case State.lookingright:
                    theRobot.headcentered = false;
                    if (theRobot.headswingsteps > 0)
                    {
                        theRobot.BodyRotation.Z = theRobot.BodyRotation.Z - 16;
                        theRobot.headswingsteps -= 1;
                    }
                    else
                    {
                        for (int k = 0; k < 6; k++)
                        {
                            rangefinder.Update();
                        }
                        theRobot.rangeright = rangefinder.range;

                        // Ties go to the right. Turning right starts with the head still at -32,
                        // while turning left first swings it back to +32 in four steps.
                        if (theRobot.rangeright >= theRobot.rangeleft)
                        {
                            theRobot.currentstate = State.turningright;
                        }
                        else
                        {
                            theRobot.headswingsteps = 4;
                            theRobot.currentstate = State.lookinglefttoturn;
                        }
                    }
                    break;
                case State.lookinglefttoturn:
                    theRobot.headcentered = false;
                    if (theRobot.headswingsteps > 0)
                    {
                        theRobot.BodyRotation.Z = theRobot.BodyRotation.Z + 16;
                        theRobot.headswingsteps -= 1;
                    }
                    else
                    {
                        theRobot.currentstate = State.turningleft;
                    }
                    break;
                case State.lookinglefttocenter:
                    // Centres the head after a left turn while rotation is halted: two steps of
                    // -16 take Z from +32 to 0. Turning then resumes with headcentered set.
                    theRobot.gaitrotationtarget = 0;
                    if (theRobot.headswingsteps > 0)
                    {
                        theRobot.BodyRotation.Z = theRobot.BodyRotation.Z - 16;
                        theRobot.headswingsteps -= 1;
                    }
                    else
                    {
                        theRobot.currentstate = State.turningleft;
                        theRobot.headcentered = true;
                    }
                    break;

                case State.lookingrighttocenter:
                    // Mirror of the case above: two steps of +16 take Z from -32 to 0.
                    theRobot.gaitrotationtarget = 0;
                    if (theRobot.headswingsteps > 0)
                    {
                        theRobot.BodyRotation.Z = theRobot.BodyRotation.Z + 16;
                        theRobot.headswingsteps -= 1;
                    }
                    else
                    {
                        theRobot.currentstate = State.turningright;
                        theRobot.headcentered = true;
                    }
                    break;
                case State.turningleft:
                    // Rotation continues until the range exceeds Safedistance. If the head is
                    // still swung, it is centred first, and this case runs again to recheck the
                    // range with the head forward before roaming.
                    theRobot.gaitrotationtarget = -20;
                    rangefinder.Update();
                    if (rangefinder.range > Safedistance && theRobot.headcentered == true)
                    {
                        theRobot.gaitrotationtarget = 0;
                        theRobot.currentstate = State.roamingfree;
                    }
                    else
                        if (rangefinder.range > Safedistance && theRobot.headcentered == false)
                        {
                            theRobot.headswingsteps = 2;
                            theRobot.currentstate = State.lookinglefttocenter;
                        }
                    break;
                case State.turningright:
                    theRobot.gaitrotationtarget = 20;
                    rangefinder.Update();
                    if (rangefinder.range > Safedistance && theRobot.headcentered == true)
                    {
                        theRobot.gaitrotationtarget = 0;
                        theRobot.currentstate = State.roamingfree;
                    }
                    else
                        if (rangefinder.range > Safedistance && theRobot.headcentered == false)
                        {
                            theRobot.headswingsteps = 2;
                            theRobot.currentstate = State.lookingrighttocenter;
                        }
                    break;
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {

            Roam();
            // Faster walking shortens the tick. Speed 60 gives 310 - 120 = 190 ms, and speed 0
            // gives 310 ms.
            int interval = 310 - theRobot.speed * 2;
            label1.Text = rangefinder.range.ToString();
            // This creates a new Graphics object on every tick and disposes it after drawing.
            g = pictureBox1.CreateGraphics();
            g.DrawEllipse(redpen, 50, 50, 10, 10);
            g.Dispose();
            theRobot.Update(interval);
            rangefinder.Update();
            watch.Stop();
            // Sleeps for what is left of the interval after this tick's work. With 190 ms and 40
            // ms elapsed it sleeps 150 ms, and a negative remainder becomes zero. On the first
            // tick the watch has never run, so elapsed is 0 and the full interval is slept.
            int t = Convert.ToInt16(interval - watch.ElapsedMilliseconds);
            if (t < 0)
            {
                t = 0;
            }
            System.Threading.Thread.Sleep(t);
            // Restarting here makes the next measurement cover the gap between ticks plus the next
            // tick's work.
            watch.Reset();
            watch.Start();
        }

        private void AI_Load(object sender, EventArgs e)
        {

            // A failed connection is only reported; the form stays open and the timers keep
            // ticking.
            bool result = Bluetooth.BluetoothFunctions.ConnectMaestro();
            if (result == false)
            {
                MessageBox.Show("Problem opening the Bluetooth serial port!");
            }

        }

        private void menuItem1_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void timer2_Tick(object sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the menu, both timers, the range label and the drawing box. timer1 is enabled
        /// with a 5 ms interval, but the sleep in timer1_Tick sets the real pace.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.timer1 = new System.Windows.Forms.Timer();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.timer2 = new System.Windows.Forms.Timer();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.menuItem1);
            // 
            // menuItem1
            // 
            this.menuItem1.Text = "Close";
            this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 5;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular);
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(70, 88);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 60);
            this.label1.Text = "label1";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(100, 100);
            // 
            // timer2
            // 
            this.timer2.Enabled = true;
            this.timer2.Interval = 30;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // AI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label1);
            this.Menu = this.mainMenu1;
            this.Name = "AI";
            this.Text = "AI";
            this.Load += new System.EventHandler(this.AI_Load);
            this.ResumeLayout(false);
        }

    }
}
