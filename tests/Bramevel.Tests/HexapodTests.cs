using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Bluetooth;
using Bramevel._0;
using Hexapod;
using Sensors;
using Xunit;

namespace Bramevel.Tests
{
    public class HexapodTests
    {
        static readonly byte[] Channels = { 19, 18, 17, 16, 15, 14, 13, 12, 11, 10, 9, 8, 7, 6, 5, 4, 3, 2, 21, 20, 22, 23 };

        /// <summary>One tick of the screen: 22 speeds, 22 targets and the range read.</summary>
        static byte[][] Tick(Form screen)
        {
            FarEnd.Call(screen, "timer1_Tick");
            return FarEnd.Take(45);
        }

        static int[] LegTargets(byte[][] tick)
        {
            return tick.Skip(22).Take(18).Select(f => f[2] + (f[3] << 7)).ToArray();
        }

        [Fact]
        public void ManualScreenSendsEveryTickAndWalksTheChosenGait()
        {
            FarEnd.Reset();
            FarEnd.World(0, 0, 0);
            HexapodForm screen = FarEnd.Open<HexapodForm>("button1_Click");
            Assert.Equal(new byte[] { 0xAA }, FarEnd.Take(1)[0]);

            byte[][] tick = Tick(screen);
            for (int i = 0; i < 22; i++)
            {
                Assert.Equal(new byte[] { 0x87, Channels[i] }, tick[i].Take(2));
                Assert.Equal(new byte[] { 0x84, Channels[i] }, tick[22 + i].Take(2));
            }
            Assert.Equal(new byte[] { 0x90, 1 }, tick[44]);
            // Head and tail (channels 21, 20, 22, 23) pan by two thirds of the boxes' yaw of 2 and
            // tilt by their pitch of -2, 50.49 a degree from centres 1430, 1570, 1500 and 1500 times 4.
            Assert.Equal(new[] { 5770, 6179, 6050, 5899 }, tick.Skip(40).Take(4).Select(f => f[2] + (f[3] << 7)));
            // Gait None: the legs stand still.
            Assert.Equal(LegTargets(tick), LegTargets(Tick(screen)));

            FarEnd.Field<ListBox>(screen, "gaitBox1").SelectedItem = "Tripod";
            int[][] cycle = Enumerable.Range(0, 7).Select(i => LegTargets(Tick(screen))).ToArray();
            Assert.Equal(6, cycle.Take(6).Select(t => string.Join(",", t)).Distinct().Count());
            Assert.Equal(cycle[0], cycle[6]);

            // "Accel." Rotation: the body follows the phone's tilt, inverted and clamped at 30.
            FarEnd.World(0, 10, -45);
            FarEnd.Call(screen, "menuRotation_Click");
            Tick(screen);
            Body robot = FarEnd.Field<Body>(screen, "theRobot");
            Assert.Equal(-10, robot.BodyRotation.X);
            Assert.Equal(30, robot.BodyRotation.Y);

            NumericUpDown direction = FarEnd.Field<NumericUpDown>(screen, "gaitDirectionupdown");
            direction.Value = -1;
            Assert.Equal(359, direction.Value);
            direction.Value = 360;
            Assert.Equal(0, direction.Value);

            FarEnd.Call(screen, "menuItem1_Click");
            Assert.True(screen.IsDisposed);
        }

        [Fact]
        public void AutonomousScreenRoamsAndTurnsTowardTheSideWithMoreRoom()
        {
            FarEnd.Reset();
            AI screen = FarEnd.Open<AI>("button3_Click");
            Body robot = FarEnd.Field<Body>(screen, "theRobot");
            List<State> states = new List<State>();
            List<int> roamingspeeds = new List<int>();
            // The range filter starts at zero, so the robot first looks around; both sides are clear,
            // and a tie turns right. Then it walks, 10 faster a tick up to 60.
            for (int i = 0; i < 60 && robot.speed < 60; i++)
            {
                FarEnd.Call(screen, "timer1_Tick");
                if (states.Count == 0 || states.Last() != robot.currentstate) states.Add(robot.currentstate);
                if (robot.currentstate == State.roamingfree) roamingspeeds.Add(robot.speed);
            }
            Assert.Equal("lookingleft lookingright turningright lookingrighttocenter turningright roamingfree", string.Join(" ", states));
            Assert.Equal(new[] { 10, 20, 30, 40, 50, 60 }, roamingspeeds.Where(s => s > 0));
            Assert.Equal("199", FarEnd.Field<Label>(screen, "label1").Text);

            // An obstacle: brake to 0, look left (more room there), look right, turn left until
            // clear, re-centre, roam.
            states.Clear();
            FarEnd.Range = 5;
            for (int i = 0; i < 80 && !(states.Count > 1 && robot.currentstate == State.roamingfree); i++)
            {
                FarEnd.Call(screen, "timer1_Tick");
                if (states.Count == 0 || states.Last() != robot.currentstate) states.Add(robot.currentstate);
                if (robot.currentstate == State.lookingleft)
                {
                    Assert.Equal(0, robot.speed);
                    FarEnd.Range = 150;
                }
                if (robot.currentstate == State.lookingright) FarEnd.Range = 5;
                if (robot.currentstate == State.turningleft) FarEnd.Range = 200;
            }
            Assert.Equal("roamingfree lookingleft lookingright lookinglefttoturn turningleft lookinglefttocenter turningleft roamingfree", string.Join(" ", states));
            Assert.True(robot.rangeleft > robot.rangeright);
            screen.Dispose();
        }

        [Fact]
        public void ZeroServosScreenWritesTheChosenLegsJoints()
        {
            FarEnd.Reset();
            HexapodConfig screen = FarEnd.Open<HexapodConfig>("button2_Click");
            Assert.True(FarEnd.LinkOpen);
            FarEnd.Field<NumericUpDown>(screen, "numericUpDown4").Value = 2;
            Assert.Equal(new byte[] { 0xFF, 13, 128, 0xFF, 12, 128, 0xFF, 11, 128 }, FarEnd.TakeAll());
            FarEnd.Field<NumericUpDown>(screen, "numericUpDown1").Value = 100;
            Assert.Equal(new byte[] { 0xFF, 13, 100, 0xFF, 12, 128, 0xFF, 11, 128 }, FarEnd.TakeAll());
            FarEnd.Field<NumericUpDown>(screen, "numericUpDown2").Value = 150;
            FarEnd.TakeAll();
            // Choosing a leg re-centres its joints and writes them once, with none of leg 2's values.
            FarEnd.Field<NumericUpDown>(screen, "numericUpDown4").Value = 3;
            Assert.Equal(new byte[] { 0xFF, 10, 128, 0xFF, 9, 128, 0xFF, 8, 128 }, FarEnd.TakeAll());

            FarEnd.Field<TrackBar>(screen, "trackBar1").Value = 10;
            Assert.Equal("10", FarEnd.Field<Label>(screen, "label1").Text);
            Assert.Empty(FarEnd.TakeAll());
            FarEnd.Call(screen, "menuItem1_Click");
            Assert.True(screen.IsDisposed);
        }

        [Fact]
        public void InverseKinematicsOfAKnownPoint()
        {
            // Leg 0's foot 38 + 90 out and 70 down: femur 70 and tibia 90 meet at a right angle,
            // and the femur stands 2 * atan(90 / 70) = 104.25 degrees from straight down.
            LegServoAngles angles = IK.InverseKinematics(new DoubleVector(128, 0, 70));
            Assert.Equal(0, angles.Coxa, 6);
            Assert.Equal(104.25, angles.Femur, 2);
            Assert.Equal(90, angles.Tibia, 6);
            // Centres 2014, 1980, 1285 times 4, signs -1, 1, -1: femur 7920 + (104.25 - 180) * 50.49.
            LegServoValues values = angles.ConvertToLegServoValues(0);
            Assert.Equal(new[] { 8056, 4095, 5140 }, new[] { values.Coxa, values.Femur, values.Tibia });
        }

        [Fact]
        public void TripodLiftsLegs034HalfACycleFromLegs125()
        {
            Body robot = new Body { gait = GaitType.Tripod, speed = 50, speedtarget = 50 };
            List<string> lifted = new List<string>();
            for (int t = 0; t < 6; t++)
            {
                robot.Update(100);
                lifted.Add(string.Concat(Enumerable.Range(0, 6).Where(leg => robot.legs[leg].raised)));
            }
            Assert.Equal(new[] { "", "034", "034", "", "125", "125" }, lifted);
            // While down, a foot moves back by an even third of the step each time.
            Assert.Equal(new[] { 30.0, 10, -10, -30 }, new[] { 3, 4, 5, 0 }.Select(t => Gait.EndGait(t, GaitType.Tripod, 0, 6, 60, 20, 0).Y));
        }

        [Fact]
        public void ServoValuesGoOutAsLowSevenBitsThenTheRestOnTheLegsChannels()
        {
            byte[] bytes = BluetoothFunctions.ServoValuestoByteArray(new LegServoValues(6000, 6000, 6000), 2, 0x84);
            Assert.Equal(new byte[] { 0x84, 13, 112, 46, 0x84, 12, 112, 46, 0x84, 11, 112, 46 }, bytes);
        }

        [Fact]
        public void RangefinderGivesTheTrimmedMeanOfItsLastSevenReadings()
        {
            FarEnd.Reset();
            BluetoothFunctions.ConnectMaestro();
            Rangefinder rangefinder = new Rangefinder();
            foreach (int raw in new[] { 0, 100, 10, 10, 10, 10, 40 })
            {
                FarEnd.Range = raw;
                rangefinder.Update();
            }
            Assert.Equal((180 - 100 - 0) / 5, rangefinder.range);
            // The next reading pushes out the oldest, 0.
            rangefinder.Update();
            Assert.Equal((220 - 100 - 10) / 5, rangefinder.range);
            // A reply that arrives a byte at a time is read whole, and the next one is not shifted.
            FarEnd.SplitReply = true;
            FarEnd.Range = 300;
            Assert.Equal(300 * 5 / 1024.0, BluetoothFunctions.GetMaestroInput(1));
            FarEnd.Range = 40;
            Assert.Equal(40 * 5 / 1024.0, BluetoothFunctions.GetMaestroInput(1));
        }

        [Fact]
        public void ServoSpeedsAreTheChangePerTenMillisecondsAndZeroUnderTen()
        {
            ServoArray from = new ServoArray(6000);
            ServoArray to = new ServoArray(6500);
            Assert.Equal(50, Body.CalculateServoSpeeds(from, to, 100).Legs[5].Tibia);
            Assert.Equal(0, Body.CalculateServoSpeeds(from, to, 9).Legs[5].Tibia);
        }
    }
}
