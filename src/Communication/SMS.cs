/*
 * Answers text messages on the phone. One interceptor replies to any SMS whose body contains a
 * status query, sending battery strength and device orientation. Another replies to messages from
 * one fixed sender with a canned text. Each register method must be called before its replies can
 * happen, and both handlers send through the private Send helper. Every status report overwrites
 * the shared static orientation vector.
 */
using Microsoft.WindowsMobile.PocketOutlook.MessageInterception;
using Microsoft.WindowsMobile.PocketOutlook;
using SamsungMobileSdk;
using Microsoft.WindowsMobile.Status;
using System;

namespace Communication
{
    class SMS
    {
        private static SamsungMobileSdk.MyOrientation.Vector vector = new SamsungMobileSdk.MyOrientation.Vector();
        private static MessageInterceptor _smsInterceptor;
        private static MessageInterceptor _selmebexInterceptor;
        public static void registerforsms()
        {
            // Matching messages are deleted from the inbox after notification. The interceptor is
            // held in a static field, so it is not collected and stays registered.
            _smsInterceptor = new MessageInterceptor(InterceptionAction.NotifyAndDelete);
            // Contains matching means the query can appear anywhere in the body, for example
            // inside a longer text.
            _smsInterceptor.MessageCondition = new MessageCondition(MessageProperty.Body, MessagePropertyComparisonType.Contains, "Status?");
            _smsInterceptor.MessageReceived += new MessageInterceptorEventHandler(_smsInterceptor_MessageReceived);
        }

        private static void _smsInterceptor_MessageReceived(object sender, MessageInterceptorEventArgs e)
        {
            // Messages that are not SMS make the cast give null and get no reply.
            SmsMessage sm = e.Message as SmsMessage;
            if (sm != null)
            {
                SendStatusReport(sm.From.Address);
            }
        }

        public static void SendStatusReport(string number)
        {
            vector = Sensors.Sensors.GetOrientation();
            // PowerBatteryStrength is an enum, so ToString gives the member name rather than a
            // number.
            string batterylevel = "Current battery level: "+ SystemState.PowerBatteryStrength.ToString()+Environment.NewLine;
            // The angles come from Int16 fields, so the report shows whole degrees with no
            // decimals.
            string orientation = "Current heading: "+vector.heading+"º"+Environment.NewLine+"Current pitch: "+vector.pitch+"º"+ Environment.NewLine+"Current roll: "+vector.roll+"º";
            string message = batterylevel + orientation;
            Send(number, message);
        }
        
        private static void Send(string number, string message)
        {
            SmsMessage sm = new SmsMessage(number, message);
            sm.Send();
        }

        public static void registerforsmsselmebex()
        {
            // Notify, unlike the status interceptor's NotifyAndDelete, leaves the matching message
            // in the inbox.
            _selmebexInterceptor = new MessageInterceptor(InterceptionAction.Notify);
            _selmebexInterceptor.MessageCondition = new MessageCondition(MessageProperty.Sender, "07700900123");
            _selmebexInterceptor.MessageReceived += new MessageInterceptorEventHandler(_selmebexInterceptor_MessageReceived);
        }

        private static void _selmebexInterceptor_MessageReceived(object sender, MessageInterceptorEventArgs e)
        {
            SmsMessage sm = e.Message as SmsMessage;
            if (sm != null)
            {
                Send(sm.From.Address, "Hi Selmebex, this is S.A.R.A. I'm afraid Ixbelio is currently busy constructing my brain and I can't spare him. I'll be sure to let him know you texted.");
            }
        }
    }
}
