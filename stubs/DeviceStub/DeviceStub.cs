// Stand-in for the DSP device (the karaoke audio processor): it speaks the device's line protocol on
// the loopback address, keeps the latest SET and EQ line for each key in memory, answers MODE with
// its name and DUMP from what it holds, and prints each line it receives.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace DeviceStub
{
    public class DeviceStub
    {
        TcpListener listener;

        public string Name;

        /// <summary>
        /// The latest line for each key: "SET module name" or "EQ module index".
        /// </summary>
        public Dictionary<string, string> Values = new Dictionary<string, string>();

        public List<string> Received = new List<string>();

        public DeviceStub(int port, string name)
        {
            Name = name;
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            new Thread(Accept) { IsBackground = true }.Start();
        }

        public int Port
        {
            get { return ((IPEndPoint)listener.LocalEndpoint).Port; }
        }

        public void Stop()
        {
            listener.Stop();
        }

        void Accept()
        {
            try
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
            }
            catch (SocketException)
            {
            }
        }

        void Serve(TcpClient client)
        {
            using (client)
            {
                StreamReader reader = new StreamReader(client.GetStream(), Encoding.UTF8);
                StreamWriter writer = new StreamWriter(client.GetStream(), new UTF8Encoding(false)) { NewLine = "\n", AutoFlush = true };
                try
                {
                    for (string line = reader.ReadLine(); line != null; line = reader.ReadLine())
                    {
                        Console.WriteLine(line);
                        lock (Values)
                        {
                            Received.Add(line);
                            string[] p = line.Split(' ');
                            if (p[0] == "MODE")
                            {
                                writer.WriteLine("MODE " + Name);
                            }
                            else if (p[0] == "DUMP")
                            {
                                foreach (string value in Values.Values)
                                {
                                    writer.WriteLine(value);
                                }
                                writer.WriteLine("END");
                            }
                            else if ((p[0] == "SET" || p[0] == "EQ") && p.Length >= 4)
                            {
                                Values[string.Join(" ", p.Take(3))] = line;
                            }
                        }
                    }
                }
                catch (IOException)
                {
                }
            }
        }

        static void Main(string[] args)
        {
            DeviceStub stub = new DeviceStub(args.Length > 0 ? int.Parse(args[0]) : 5005, args.Length > 1 ? args[1] : "KTV-DSP");
            Console.WriteLine("Device stand-in listening on 127.0.0.1:" + stub.Port);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
