// Stand-in for the phone OS's managed API (battery state and text messages), with only the members
// the program calls. Texts arrive as files dropped into inbox/ in the working directory (first line
// the sender, the rest the body); the battery strength is the "battery" line of world.txt.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;

namespace Microsoft.WindowsMobile.Status
{
    /// <summary>
    /// These members take the values 0 to 4 in this stub, unlike Windows Mobile's BatteryLevel,
    /// whose members stand at 0, 21, 41, 61 and 81, so any numeric cast or comparison gives other
    /// numbers here.
    /// </summary>
    public enum BatteryLevel { VeryLow, Low, Medium, High, VeryHigh }

    public static class SystemState
    {
        public static BatteryLevel PowerBatteryStrength
        {
            get
            {
                string line = File.ReadAllLines("world.txt").First(l => l.StartsWith("battery "));
                return (BatteryLevel)Enum.Parse(typeof(BatteryLevel), line.Substring(8).Trim());
            }
        }
    }
}

namespace Microsoft.WindowsMobile.PocketOutlook
{
    public class Recipient
    {
        public string Address;
        public Recipient(string address) { Address = address; }
    }

    public class Message
    {
        public string Body;
    }

    public class SmsMessage : Message
    {
        public Recipient From;
        public Recipient To;

        public SmsMessage(string number, string body)
        {
            To = new Recipient(number);
            Body = body;
        }

        /// <summary>
        /// Send only writes the recipient and body to the console in this stub and no text leaves
        /// the program, whereas the phone's SmsMessage.Send hands the message to the device for
        /// delivery.
        /// </summary>
        public void Send()
        {
            Console.WriteLine("SMS to " + To.Address + ": " + Body);
        }
    }
}

namespace Microsoft.WindowsMobile.PocketOutlook.MessageInterception
{
    public enum InterceptionAction { Notify, NotifyAndDelete }
    public enum MessageProperty { Body, Sender }
    public enum MessagePropertyComparisonType { Equal, Contains }

    public class MessageCondition
    {
        public MessageProperty Property;
        public MessagePropertyComparisonType ComparisonType;
        public string ComparisonValue;

        public MessageCondition(MessageProperty property, MessagePropertyComparisonType comparisonType, string comparisonValue)
        {
            Property = property;
            ComparisonType = comparisonType;
            ComparisonValue = comparisonValue;
        }

        public MessageCondition(MessageProperty property, string comparisonValue)
            : this(property, MessagePropertyComparisonType.Equal, comparisonValue)
        {
        }

        internal bool Matches(SmsMessage message)
        {
            string value = Property == MessageProperty.Body ? message.Body : message.From.Address;
            return ComparisonType == MessagePropertyComparisonType.Contains ? value.Contains(ComparisonValue) : value == ComparisonValue;
        }
    }

    public class MessageInterceptorEventArgs : EventArgs
    {
        public Message Message;
    }

    public delegate void MessageInterceptorEventHandler(object sender, MessageInterceptorEventArgs e);

    /// <summary>
    /// An interceptor stays registered while the program holds it, as on the phone, where one that
    /// is collected is gone; inbox/ is looked at about twice a second and each new message is
    /// handed once to every live interceptor whose condition it matches.
    /// </summary>
    public class MessageInterceptor
    {
        static readonly List<WeakReference> registered = new List<WeakReference>();
        static readonly HashSet<string> handed = new HashSet<string>();
        static Timer inboxTimer;

        public InterceptionAction InterceptionAction;
        public MessageCondition MessageCondition;
        public event MessageInterceptorEventHandler MessageReceived;

        public MessageInterceptor(InterceptionAction action)
        {
            InterceptionAction = action;
            lock (registered)
            {
                registered.Add(new WeakReference(this));
                if (inboxTimer == null) inboxTimer = new Timer(state => LookAtInbox(), null, 0, 500);
            }
        }

        static void LookAtInbox()
        {
            if (!Directory.Exists("inbox")) return;
            lock (registered)
            {
                foreach (string file in Directory.GetFiles("inbox").OrderBy(f => f))
                {
                    if (!handed.Add(file)) continue;
                    string[] lines = File.ReadAllLines(file);
                    SmsMessage message = new SmsMessage("", string.Join(Environment.NewLine, lines.Skip(1)));
                    message.From = new Recipient(lines[0].Trim());
                    bool delete = false;
                    foreach (MessageInterceptor interceptor in registered.Select(r => r.Target as MessageInterceptor)
                        .Where(i => i != null && i.MessageCondition != null && i.MessageCondition.Matches(message)))
                    {
                        delete |= interceptor.InterceptionAction == InterceptionAction.NotifyAndDelete;
                        if (interceptor.MessageReceived != null)
                            interceptor.MessageReceived(interceptor, new MessageInterceptorEventArgs { Message = message });
                    }
                    if (delete) { File.Delete(file); handed.Remove(file); }
                }
            }
        }
    }
}
