/*
 * Keeps one TCP connection to the device and exchanges newline-ended UTF-8 text lines over it.
 * Connect opens the connection. Call writes a request and blocks until one answer line arrives,
 * and CallDeviceMode and DownloadData are built on it. SetParam and UpdateModuleEQ write without
 * waiting for an answer. The single shared instance comes from GetInstance, and the module setters
 * send through it. Until Connect succeeds, the calls that wait for an answer throw, while the
 * one-way sends are dropped.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Text;
using lmCore;

namespace lmComm
{
    public enum lmCommProcess { Connect, CallDeviceMode, DownloadData }

    /// <summary>
    /// The link to the device: lines of text over one TCP connection. While it is not connected a
    /// send is dropped.
    /// </summary>
    public class lmCommService
    {
        /// <summary>
        /// Created on the first GetInstance call and shared from then on.
        /// </summary>
        static lmCommService instance;

        /// <summary>
        /// A null writer is the not-connected state that Send and Call test.
        /// </summary>
        TcpClient client;
        StreamReader reader;
        StreamWriter writer;

        public static lmCommService GetInstance()
        {
            if (instance == null)
            {
                instance = new lmCommService();
            }
            return instance;
        }

        public void Connect(string host, int port)
        {
            if (client != null)
            {
                client.Close();
                writer = null;
            }
            // This connects synchronously. If it throws, writer is already null, so later sends
            // are dropped and Call throws.
            client = new TcpClient(host, port);
            reader = new StreamReader(client.GetStream(), Encoding.UTF8);
            // AutoFlush puts each line on the wire at once, which Call needs before it blocks on
            // ReadLine. UTF8Encoding(false) writes no byte order mark.
            writer = new StreamWriter(client.GetStream(), new UTF8Encoding(false)) { NewLine = "\n", AutoFlush = true };
        }

        void Send(string line)
        {
            if (writer != null)
            {
                writer.WriteLine(line);
            }
        }

        string Call(string line)
        {
            if (writer == null)
            {
                throw new InvalidOperationException("Not connected");
            }
            Send(line);
            string answer = reader.ReadLine();
            if (answer == null)
            {
                throw new IOException("The device closed the connection");
            }
            return answer;
        }

        /// <summary>
        /// Returns the device's mode name.
        /// </summary>
        public string CallDeviceMode()
        {
            // The answer must start with "MODE "; for "MODE X" this returns "X".
            return Call("MODE").Substring("MODE ".Length);
        }

        /// <summary>
        /// Loads every value the device holds into its module, sending nothing back.
        /// </summary>
        public void DownloadData()
        {
            lmModules modules = lmModules.GetInstance();
            // The first line is the reply to DUMP, and the lines after it are read straight from
            // the stream until a line equal to "END".
            for (string line = Call("DUMP"); line != "END"; line = reader.ReadLine())
            {
                string[] p = line.Split(' ');
                if (p[0] == "SET")
                {
                    // Example: "SET 4 lpf 30" gives modules[4], the main output, Load("lpf", 30).
                    // Load stores the value without sending it back to the device.
                    modules[int.Parse(p[1])].Load(p[2], int.Parse(p[3]));
                }
                else if (p[0] == "EQ")
                {
                    ((lmEQModule)modules[int.Parse(p[1])]).LoadEQ(int.Parse(p[2]), int.Parse(p[3]), int.Parse(p[4]), int.Parse(p[5]));
                }
            }
        }

        public void UpdateModuleEQ(int moduleIndex, lmEQ.lmEQ eq)
        {
            Send(string.Format("EQ {0} {1} {2} {3} {4}", moduleIndex, eq.index, eq.freqIndex, eq.gain, eq.q));
        }

        public void SetParam(int moduleIndex, string name, int value)
        {
            Send(string.Format("SET {0} {1} {2}", moduleIndex, name, value));
        }
    }
}
