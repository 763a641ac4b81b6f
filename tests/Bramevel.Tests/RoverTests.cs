/*
 * Drives the rover screen and its static helpers against the pty far end, and checks the motor
 * bytes each mode writes for given phone headings, pitches, rolls and sonar frames. FarEnd.World
 * sets the simulated sensors first, OpenAndConnect resets the link and opens the screen, each
 * timer1_Tick call runs one control step, and FarEnd.TakeAll collects the bytes that step wrote.
 * The text tests skip the link: they drop a file into inbox/ and read what the screen prints.
 * Every screen is closed or disposed at the end so later tests start from a closed link.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Bluetooth;
using Bramevel._0;
using TankBot;
using Xunit;

namespace Bramevel.Tests
{
    public class RoverTests
    {
        /// <summary>
        /// The four bytes the tests expect when both motors are halted: each speed byte is 0.
        /// </summary>
        static readonly byte[] Stop = { 140, 0, 136, 0 };

        /// <summary>Opens the rover screen from the mode menu and presses "Connect . . .".</summary>
        static RoverForm OpenAndConnect()
        {
            // Reset closes any link left by an earlier test and empties the frame list, so the
            // 0xAA check below sees only this connect.
            FarEnd.Reset();
            RoverForm screen = FarEnd.Open<RoverForm>("RoverButton_Click");
            FarEnd.Call(screen, "menuConnect_Click");
            // 0xAA is not among the far end's multi-byte commands, so it arrives as its own
            // one-byte frame.
            Assert.Equal(new byte[] { 0xAA }, FarEnd.TakeAll());
            return screen;
        }

        static void Back(RoverForm screen)
        {
            // Leaving the screen must both dispose it and close the serial link; later tests rely
            // on a closed link before they reconnect.
            FarEnd.Call(screen, "menuBack_Click");
            Assert.True(screen.IsDisposed);
            Assert.False(FarEnd.LinkOpen);
        }

        /// <summary>
        /// After a garbage collection, drops a text into inbox/ and gives what is printed until the
        /// reply shows.
        /// </summary>
        static string Receive(string file, string text, string reply)
        {
            // Runs any pending finalizers from earlier tests' objects before the text is dropped,
            // so none of them runs during the wait.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            TextWriter output = Console.Out;
            StringWriter printed = new StringWriter();
            // Output may be written from another thread, so the writer is wrapped to serialize
            // those writes.
            Console.SetOut(TextWriter.Synchronized(printed));
            try
            {
                Directory.CreateDirectory("inbox");
                File.WriteAllText("inbox/" + file, text);
                Stopwatch waited = Stopwatch.StartNew();
                while (!printed.ToString().Contains(reply) && waited.ElapsedMilliseconds < 5000) Thread.Sleep(50);
                // The reply marker can show before the rest of the reply is printed, so this pause
                // lets the remaining lines arrive.
                Thread.Sleep(300);
            }
            finally
            {
                Console.SetOut(output);
            }
            return printed.ToString();
        }

        [Fact]
        public void TiltDriveTurnsPitchIntoMotorSpeeds()
        {
            FarEnd.World(0, 10, 0);
            RoverForm screen = OpenAndConnect();
            FarEnd.Call(screen, "timer1_Tick");
            // At pitch 10 both motors get 40; the same four-per-degree rate would give 160 at
            // pitch 40, which the clamp test limits to 100.
            Assert.Equal(new byte[] { 142, 40, 138, 40 }, FarEnd.TakeAll());
            Back(screen);
        }

        [Fact]
        public void HeadingHoldTurnsToHeadingZeroAndStopsWithinFiveDegrees()
        {
            FarEnd.World(90, 0, 0);
            RoverForm screen = OpenAndConnect();
            FarEnd.Click(FarEnd.Field<CheckBox>(screen, "HeadingHold"));
            // Checking one mode clears the others.
            Assert.False(FarEnd.Field<CheckBox>(screen, "Tilt2Drive").Checked);
            FarEnd.TakeAll();
            FarEnd.Call(screen, "timer1_Tick");
            // Heading 90 makes the motors turn in opposite directions to head back toward 0.
            Assert.Equal(new byte[] { 140, 47, 138, 48 }, FarEnd.TakeAll());
            FarEnd.World(3, 0, 0);
            FarEnd.Call(screen, "timer1_Tick");
            Assert.Equal(Stop, FarEnd.TakeAll());
            // The heading is set off target again, so a tick that still held the heading would
            // send a turn; only the Stop from unchecking is expected.
            FarEnd.World(90, 0, 0);
            // Unchecking a mode stops the motors, and no mode sends nothing.
            FarEnd.Click(FarEnd.Field<CheckBox>(screen, "HeadingHold"));
            FarEnd.Call(screen, "timer1_Tick");
            Assert.Equal(Stop, FarEnd.TakeAll());
            Back(screen);
        }

        [Fact]
        public void ObjectAvoidanceGoesForwardWhileClearAndSpinsLeftNearAnObstacle()
        {
            RoverForm screen = OpenAndConnect();
            FarEnd.Click(FarEnd.Field<CheckBox>(screen, "ObjectAvoidance"));
            FarEnd.TakeAll();
            FarEnd.Send("R040\rR040\rR005\rR");
            // The first read after connecting ends at the frame's own R and does not parse.
            FarEnd.Call(screen, "timer1_Tick");
            FarEnd.TakeAll();
            FarEnd.Call(screen, "timer1_Tick");
            Assert.Equal(new byte[] { 142, 73, 138, 73 }, FarEnd.TakeAll());
            FarEnd.Call(screen, "timer1_Tick");
            // Range 005 makes the two motors run in opposite directions, spinning in place.
            Assert.Equal(new byte[] { 142, 8, 136, 7 }, FarEnd.TakeAll());
            FarEnd.Click(FarEnd.Field<CheckBox>(screen, "ObjectAvoidance"));
            Assert.Equal(Stop, FarEnd.TakeAll());
            Back(screen);
        }

        [Fact]
        public void StatusTextIsAnsweredWithBatteryAndOrientationAndDeleted()
        {
            FarEnd.World(90, 10, -5);
            RoverForm screen = FarEnd.Open<RoverForm>("RoverButton_Click");
            // The text's first line names the sender, and the printed reply addresses that sender.
            string printed = Receive("status", "07700900999\nRobot, Status?\n", "SMS to 07700900999");
            string n = Environment.NewLine;
            Assert.Contains("SMS to 07700900999: Current battery level: High" + n + "Current heading: 90º" + n + "Current pitch: 10º" + n + "Current roll: -5º" + n, printed);
            // A status request is deleted from inbox/ once answered.
            Assert.False(File.Exists("inbox/status"));
            screen.Dispose();
        }

        [Fact]
        public void TextFromOneSenderGetsTheFixedReplyAndStaysInTheInbox()
        {
            RoverForm screen = FarEnd.Open<RoverForm>("RoverButton_Click");
            string printed = Receive("hello", "07700900123\nAre you there?\n", "SMS to 07700900123");
            Assert.Contains("SMS to 07700900123: Hi Selmebex, this is S.A.R.A. I'm afraid Ixbelio is currently busy constructing my brain and I can't spare him. I'll be sure to let him know you texted.", printed);
            // This file is left in inbox/, so it is deleted here to keep it from being handed out
            // again in a later test.
            Assert.True(File.Exists("inbox/hello"));
            File.Delete("inbox/hello");
            screen.Dispose();
        }

        [Fact]
        public void TurntoheadingTakesTheShorterWayRoundAndFailsWithoutACompass()
        {
            FarEnd.Reset();
            BluetoothFunctions.ConnectQIK();
            FarEnd.TakeAll();
            FarEnd.World(350, 0, 0);
            Assert.False(TankBotAI.Turntoheading(10));
            // From 350 toward 10 the shorter way is 20 degrees up through 0, so the motors turn
            // the opposite way from the 10-to-350 case below.
            Assert.Equal(new byte[] { 142, 48, 136, 47 }, FarEnd.TakeAll());
            FarEnd.World(10, 0, 0);
            Assert.False(TankBotAI.Turntoheading(350));
            Assert.Equal(new byte[] { 140, 47, 138, 48 }, FarEnd.TakeAll());
            File.Delete("world.txt");
            // With world.txt gone there is no heading to read, and nothing is sent.
            Assert.False(TankBotAI.Turntoheading(0));
            Assert.Empty(FarEnd.TakeAll());
        }

        [Fact]
        public void TiltIsClampedAndTurnsHarderAsItEases()
        {
            FarEnd.Reset();
            BluetoothFunctions.ConnectQIK();
            FarEnd.TakeAll();
            FarEnd.World(0, 40, 0);
            Controls.AccelerometertoMotors();
            Assert.Equal(new byte[] { 142, 100, 138, 100 }, FarEnd.TakeAll());
            // Roll 10 at pitch 1 turns by 10 * (1 + 24 / 6) = 50 either way, and so at pitch -1.
            FarEnd.World(0, 1, 10);
            Controls.AccelerometertoMotors();
            Assert.Equal(new byte[] { 142, 54, 136, 46 }, FarEnd.TakeAll());
            FarEnd.World(0, -1, 10);
            Controls.AccelerometertoMotors();
            Assert.Equal(new byte[] { 142, 46, 136, 54 }, FarEnd.TakeAll());
        }

        [Fact]
        public void MotorBytesAreDirectionAndDistanceFrom127()
        {
            // 127 gives distance 0 on the first byte pair, and 128 gives distance 1 with the other
            // direction byte.
            Assert.Equal(new byte[] { 140, 0, 138, 1 }, MotorControls.GeneratePWMStruct(127, 128));
            Assert.Equal(new byte[] { 140, 127, 138, 128 }, MotorControls.GeneratePWMStruct(0, 255));
        }

        [Fact]
        public void SonarFrameThatDoesNotParseReads255()
        {
            FarEnd.Reset();
            BluetoothFunctions.ConnectQIK();
            FarEnd.TakeAll();
            FarEnd.Send("R12x\rR040\rR");
            // The bad frame reads 255, and the frame after it is still read in full rather than
            // shifted.
            Assert.Equal(255, BluetoothFunctions.GetRange());
            Assert.Equal(1016, BluetoothFunctions.GetRange());
        }
    }
}
