/*
 * Drives a hexapod robot from the form. A 10 ms timer set in the designer calls timer1_Tick. The
 * tick uses ControlsToParameters and DecideRotation to copy the numeric controls, the gait list
 * and the phone's orientation into theRobot, then calls theRobot.Update and rangefinder.Update. It
 * then sleeps for a time derived from the speed, so each cycle lasts at least that sleep. The
 * Accel. menu items act as a group with one item checked. In this form only the Rotation choice
 * changes behaviour: it switches body tilt from the rotation controls to the sensed pitch and
 * roll.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using Sensors;
using SamsungMobileSdk;




namespace Bramevel._0
{
    public partial class HexapodForm : Form
    {
        Rangefinder rangefinder = new Rangefinder();
        Battery battery = new Battery();
        Hexapod.Body theRobot = new Hexapod.Body();
        
        int t = 0;
        /// <summary>
        /// Holds the wrapped direction in degrees set by gaitDirectionupdown_ValueChanged;
        /// ControlsToParameters reads the control itself, not this field.
        /// </summary>
        double Direction;
        /// <summary>
        /// Overwritten each tick by ControlsToParameters before DecideRotation reads its pitch and
        /// roll, so that order must stay.
        /// </summary>
        MyOrientation.Vector vector = new MyOrientation.Vector();
        System.Diagnostics.Stopwatch watch = new System.Diagnostics.Stopwatch();

        public HexapodForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// In Rotation mode, tilt comes from the sensor, negated and clamped to plus or minus
        /// MaxAngle, with Z kept at 0. For example, a pitch of 45 gives X = -45, which is clamped
        /// to -30. Otherwise the controls are used: X and Y are negated, Z is taken as is, and
        /// their ranges are ±20 and ±40.
        /// </summary>
        Hexapod.IntVector DecideRotation()
        {
            Hexapod.IntVector rotation = new Hexapod.IntVector(0, 0, 0);
            int MaxAngle = 30;

            if (menuRotation.Checked)
            {
                rotation.X = -vector.pitch;
                rotation.Y = -vector.roll;
                rotation.Z = 0;

                if (rotation.X < -1 * MaxAngle) { rotation.X = -1 * MaxAngle; }
                else if (rotation.X > MaxAngle) { rotation.X = MaxAngle; }

                if (rotation.Y < -1 * MaxAngle) { rotation.Y = -1 * MaxAngle; }
                else if (rotation.Y > MaxAngle) { rotation.Y = MaxAngle; }

            }
            else
            {
                rotation.X = Convert.ToInt16(-1 * XRupdown.Value);
                rotation.Y = Convert.ToInt16(-1 * YRupdown.Value);
                rotation.Z = Convert.ToInt16(ZRupdown.Value);
            }
            return rotation;
        }

        private void menuItem1_Click(object sender, EventArgs e)
        {
            // The timer is stopped before Dispose so no tick runs against disposed controls.
            timer1.Enabled = false;
            this.Dispose();
        }
        
        /// <summary>
        /// Copies the controls into theRobot and must run before theRobot.Update. gaitBox1 needs a
        /// selected item, which Load sets; with none, SelectedItem is null and ToString throws.
        /// </summary>
        private void ControlsToParameters()
        {
            vector = Sensors.Sensors.GetOrientation();
            theRobot.speed = Convert.ToInt16(Speedupdown.Value);   
            theRobot.BodyRotation = DecideRotation();
            Hexapod.IntVector bodyshift = new Hexapod.IntVector(Convert.ToInt16(XSupdown.Value), Convert.ToInt16(YSupdown.Value), Convert.ToInt16(ZSupdown.Value));
            theRobot.BodyShift = bodyshift;
            theRobot.stepheight = 20;
            theRobot.gaitdirection = Convert.ToInt16(gaitDirectionupdown.Value);
            // The cases must match the list texts added in the designer exactly; an unmatched text
            // leaves gait at its previous value.
            switch (gaitBox1.SelectedItem.ToString())
            {
                case "None":
                    theRobot.gait = Hexapod.GaitType.None;
                    break;
                case "Tripod":
                    theRobot.gait = Hexapod.GaitType.Tripod;
                    break;
                case "Two Leg Ripple":
                    theRobot.gait = Hexapod.GaitType.TwoLegRipple;
                    break;
                case "Four Leg":
                    theRobot.gait = Hexapod.GaitType.FourLeg;
                    break;
                case "One Leg Ripple":
                    theRobot.gait = Hexapod.GaitType.OneLegRipple;
                    break;
            }
            theRobot.gaitrotation = Convert.ToInt16(gaitRotationupdown.Value);

            // With no gait, turning is zeroed so a speed of 0 counts as standing still in
            // timer1_Tick.
            if (theRobot.gait == Hexapod.GaitType.None) { theRobot.gaitrotation = 0; }

        }

              

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Uses the speed left from the previous tick, since ControlsToParameters runs after
            // this line; with speed 50 this gives 300 - 100 = 200.
            int TimerbyWalk = 300 - theRobot.speed * 2;
            ControlsToParameters();

            // Standing still, with both speed and turn at 0, uses a fixed 100.
            if ((theRobot.speed == 0)&&(theRobot.gaitrotation==0)) { TimerbyWalk = 100; }
            theRobot.Update(TimerbyWalk);
                        
            rangefinder.Update();

            watch.Stop();
            // Sleep time is the cycle time less 80, floored at 0: 200 gives 120 ms and 100 gives
            // 20 ms. It runs on the form's thread, so the UI is held for that long each tick.
            int slackTime = Convert.ToInt16(TimerbyWalk-80);
            if (slackTime < 0) { slackTime = 0; }
            System.Threading.Thread.Sleep(slackTime);
            watch.Reset();
            watch.Start();


        }

        private void HexapodForm_Load(object sender, EventArgs e)
        {
            // Selecting "None" gives ControlsToParameters an item to read and starts with no gait.
            gaitBox1.SelectedItem = "None";
            bool succeed = Bluetooth.BluetoothFunctions.ConnectMaestro();
            // A failed connection only shows a message; the timer keeps running.
            if (!succeed) { MessageBox.Show("Problem opening the Bluetooth serial port!"); }
        }

        /// <summary>
        /// Wraps the -1..360 range stepped by 45: stepping down from 0 gives -1, which becomes 359,
        /// and stepping up from 315 gives 360, which becomes 0. Setting Value raises this handler
        /// again, and that second call stores Direction.
        /// </summary>
        private void gaitDirectionupdown_ValueChanged(object sender, EventArgs e)
        {
            if (gaitDirectionupdown.Value == -1) { gaitDirectionupdown.Value = 359; }
            else if (gaitDirectionupdown.Value == 360) { gaitDirectionupdown.Value = 0; }
            Direction = Convert.ToDouble(gaitDirectionupdown.Value);
        }

        /// <summary>
        /// The five Accel. handlers keep exactly one item checked; clicking the item that is
        /// already checked changes nothing.
        /// </summary>
        private void menuNone_Click(object sender, EventArgs e)
        {
            if (!(menuNone.Checked))
            {
                menuNone.Checked = true;
                menuRotation.Checked = false;
                menuShift.Checked = false;
                menuWalk.Checked = false;
                menuBalance.Checked = false;
            }
        }

        private void menuRotation_Click(object sender, EventArgs e)
        {
            if (!(menuRotation.Checked))
            {
                menuRotation.Checked = true;
                menuNone.Checked = false;
                menuShift.Checked = false;
                menuWalk.Checked = false;
                menuBalance.Checked = false;
            }
        }

        private void menuWalk_Click(object sender, EventArgs e)
        {
            if (!(menuWalk.Checked))
            {
                menuWalk.Checked = true;
                menuRotation.Checked = false;
                menuShift.Checked = false;
                menuNone.Checked = false;
                menuBalance.Checked = false;
            }
        }

        private void menuShift_Click(object sender, EventArgs e)
        {
            if (!(menuShift.Checked))
            {
                menuShift.Checked = true;
                menuRotation.Checked = false;
                menuNone.Checked = false;
                menuWalk.Checked = false;
                menuBalance.Checked = false;
            }
        }

        private void menuBalance_Click(object sender, EventArgs e)
        {
            if (!(menuBalance.Checked))
            {
                menuBalance.Checked = true;
                menuRotation.Checked = false;
                menuNone.Checked = false;
                menuWalk.Checked = false;
                menuShift.Checked = false;
            }
        }



       
    }
}
