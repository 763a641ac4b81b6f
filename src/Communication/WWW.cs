using System.Net;
using System.Net.Sockets;
using System.Text;
using System;
using System.Configuration;

namespace Communication
{
    public class WWW
    {
        /// <summary>
        /// Used both for the outgoing connection and for the listener.
        /// </summary>
        private const Int32 Port = 9090;
        /// <summary>
        /// Connects to the host in the settings, writes one ASCII message and closes the client with
        /// its stream.
        /// </summary>
        public static void Send()
        {
            TcpClient client = new TcpClient();
            client.Connect(ConfigurationManager.AppSettings["BaseStationHost"], Port);
            NetworkStream nwStream = client.GetStream();

            byte[] bytesToSend = Encoding.ASCII.GetBytes("What a cute widdle robot you have there!");

            nwStream.Write(bytesToSend, 0, bytesToSend.Length);
            client.Close();
        }

        /// <summary>
        /// Blocks until a single client connects, reads once up to the receive buffer size, prints
        /// what arrived, waits for console input, then closes the client and the listener.
        /// </summary>
        public static void Listen()
        {
            IPAddress ipAd = IPAddress.Parse(ConfigurationManager.AppSettings["ListenAddress"]);

            /* Initializes the Listener */
            TcpListener listener = new TcpListener(ipAd, Port);

            /* Start listening at the specified port */
            listener.Start();

            TcpClient client = listener.AcceptTcpClient();

            // Get a stream object for reading 
            NetworkStream stream = client.GetStream();
            byte[] bytes=new byte[client.ReceiveBufferSize];
            // A single Read may return fewer bytes than were sent; only the first i bytes are
            // decoded.
            int i = stream.Read(bytes, 0, client.ReceiveBufferSize);

            Console.WriteLine("Received : " + Encoding.ASCII.GetString(bytes, 0, i));
            Console.ReadLine();
            client.Close();
            listener.Stop();
        }
        }
    }
