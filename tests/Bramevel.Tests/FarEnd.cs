using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Bramevel._0;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Bramevel.Tests
{
    /// <summary>
    /// The far end of the one pty pair the whole run shares: the program opens COM6 in the working
    /// directory, and this side reads its commands, answering 0x90 with Range and 0x93 with 0.
    /// </summary>
    static class FarEnd
    {
        public static volatile int Range = 200;
        /// <summary>Answers 0x90 a byte at a time, as a slow link may deliver it.</summary>
        public static volatile bool SplitReply;
        static readonly SerialPort far;
        static readonly List<byte[]> frames = new List<byte[]>();
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        static FarEnd()
        {
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            File.Delete("COM6");
            File.Delete("far");
            // Texts left in inbox/ by an earlier run would be handed out before the tests drop theirs.
            if (Directory.Exists("inbox")) Directory.Delete("inbox", true);
            // A shell ends socat once this process has gone.
            Process.Start("sh", "-c \"socat pty,raw,echo=0,link=COM6 pty,raw,echo=0,link=far & while kill -0 "
                + Process.GetCurrentProcess().Id + " 2>/dev/null; do sleep 1; done; kill $!\"");
            while (!File.Exists("COM6") || !File.Exists("far")) Thread.Sleep(50);
            far = new SerialPort("far");
            far.Open();
            new Thread(Answer) { IsBackground = true }.Start();
        }

        static void Answer()
        {
            for (;;)
            {
                int command = far.ReadByte();
                int length = command == 0x84 || command == 0x87 ? 4 : command == 0xFF ? 3
                    : command == 0x90 || new[] { 0x88, 0x8A, 0x8C, 0x8E }.Contains(command) ? 2 : 1;
                byte[] frame = new byte[length];
                frame[0] = (byte)command;
                for (int i = 1; i < length; i++) frame[i] = (byte)far.ReadByte();
                if (command == 0x90)
                {
                    far.Write(new byte[] { (byte)(Range & 0xFF) }, 0, 1);
                    if (SplitReply) Thread.Sleep(50);
                    far.Write(new byte[] { (byte)(Range >> 8) }, 0, 1);
                }
                if (command == 0x93) far.Write(new byte[] { 0 }, 0, 1);
                lock (frames) frames.Add(frame);
            }
        }

        /// <summary>Writes world.txt, which the phone's sensor and battery stand-ins read.</summary>
        public static void World(int heading, int pitch, int roll)
        {
            File.WriteAllText("world.txt", "heading " + heading + "\npitch " + pitch + "\nroll " + roll + "\nnear 0\nbattery High\n");
        }

        public static void Send(string text)
        {
            far.Write(text);
        }

        /// <summary>Closes the program's link and forgets what has arrived so far.</summary>
        public static void Reset()
        {
            Bluetooth.BluetoothFunctions.Close();
            Thread.Sleep(100);
            far.DiscardInBuffer();
            lock (frames) frames.Clear();
            Range = 200;
            SplitReply = false;
        }

        /// <summary>Waits for the next count commands and hands them out.</summary>
        public static byte[][] Take(int count)
        {
            Stopwatch waited = Stopwatch.StartNew();
            while (waited.ElapsedMilliseconds < 5000)
            {
                lock (frames)
                {
                    if (frames.Count >= count)
                    {
                        byte[][] taken = frames.Take(count).ToArray();
                        frames.RemoveRange(0, count);
                        return taken;
                    }
                }
                Thread.Sleep(10);
            }
            throw new TimeoutException("fewer than " + count + " commands arrived");
        }

        /// <summary>Every command that has arrived after a short quiet spell.</summary>
        public static byte[] TakeAll()
        {
            Thread.Sleep(200);
            lock (frames)
            {
                byte[] taken = frames.SelectMany(f => f).ToArray();
                frames.Clear();
                return taken;
            }
        }

        /// <summary>Opens a screen the way the mode menu's button does.</summary>
        public static T Open<T>(string buttonhandler) where T : Form
        {
            Call(new ChoiceForm(), buttonhandler);
            return Application.OpenForms.OfType<T>().Last();
        }

        /// <summary>Calls one of a form's private event handlers.</summary>
        public static void Call(object target, string handler)
        {
            target.GetType().GetMethod(handler, Private).Invoke(target, new object[] { null, EventArgs.Empty });
        }

        /// <summary>Clicks a control as the user does.</summary>
        public static void Click(Control control)
        {
            typeof(Control).GetMethod("OnClick", Private).Invoke(control, new object[] { EventArgs.Empty });
        }

        public static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, Private).GetValue(target);
        }

        public static bool LinkOpen
        {
            get { return ((SerialPort)typeof(Bluetooth.BluetoothFunctions).GetField("BTLink", Private).GetValue(null)).IsOpen; }
        }
    }
}
