/*
 * Runs the base station's listener on its own thread, sends one message to it, and checks that the
 * listener prints it and returns. Console output is captured and console input is fed a single
 * empty line; both are restored afterwards.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using Communication;
using Xunit;

namespace Bramevel.Tests
{
    public class WWWTests
    {
        [Fact]
        public void MessageSentToTheBaseStationIsReceivedAndPrinted()
        {
            TextWriter output = Console.Out;
            TextReader input = Console.In;
            StringWriter printed = new StringWriter();
            Console.SetOut(TextWriter.Synchronized(printed));
            Console.SetIn(new StringReader(Environment.NewLine));
            try
            {
                Thread listener = new Thread(WWW.Listen);
                listener.Start();
                // Send fails with a SocketException until the listener is ready, so it is retried
                // every 100 ms; the when filter lets the fifty-first failure propagate.
                for (int tries = 0; ; tries++)
                {
                    try
                    {
                        WWW.Send();
                        break;
                    }
                    catch (SocketException) when (tries < 50)
                    {
                        Thread.Sleep(100);
                    }
                }
                // Five seconds for the listener to finish after receiving; a false result fails
                // the test.
                Assert.True(listener.Join(5000));
            }
            finally
            {
                Console.SetOut(output);
                Console.SetIn(input);
            }
            Assert.Contains("Received : What a cute widdle robot you have there!", printed.ToString());
        }
    }
}
