// Stand-in for the SIP stack, media engine, SIP server and door station, which can't be had here.
// It runs on this machine: the far ends print what they receive on standard output, and a person at
// the shell plays them through text lines sent to a TCP listener on 127.0.0.1 (see Command).
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace SipEngine
{
    public class Engine
    {
        public const string Version = "SipEngine stand-in 1.0";
        public const string Registered = "Registration success: 200 OK";

        /// <summary>Milliseconds between the far end alerting and answering an outgoing call.</summary>
        public int AnswerDelay { get; set; } = 1000;

        public event Action<int> Alerting, Answered, FarHangup;
        public event Action<int, string> Ringing;
        public event Action<string, string> MessageReceived;

        private readonly string[] farEnd;
        private readonly CancellationTokenSource[] answering;
        private string recordFile;
        private DateTime recordStart;

        public Engine(int lines)
        {
            farEnd = new string[lines];
            answering = new CancellationTokenSource[lines];
        }

        /// <summary>Starts the control listener on 127.0.0.1:port; each received line goes to Command.</summary>
        public void Start(int port)
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            new Thread(() =>
            {
                while (true)
                    using (TcpClient client = listener.AcceptTcpClient())
                    {
                        StreamReader reader = new StreamReader(client.GetStream());
                        string text;
                        while ((text = reader.ReadLine()) != null)
                            try { Command(text); }
                            catch (Exception) { Console.WriteLine("bad command: " + text); }
                    }
            }) { IsBackground = true }.Start();
        }

        /// <summary>"ring &lt;line&gt; &lt;address&gt;", "hangup &lt;line&gt;" or "message &lt;address&gt; &lt;text&gt;".</summary>
        public void Command(string text)
        {
            string[] part = text.Trim().Split(new[] { ' ' }, 3);
            if (part[0] == "message")
            {
                MessageReceived?.Invoke(part[1], part[2]);
                return;
            }
            int line = int.Parse(part[1]);
            if (part[0] == "ring" && farEnd[line] == null)
            {
                farEnd[line] = part[2];
                Ringing?.Invoke(line, part[2]);
            }
            else if (part[0] == "hangup" && farEnd[line] != null)
            {
                farEnd[line] = null;
                FarHangup?.Invoke(line);
            }
            else
                Console.WriteLine("refused (line busy, line free or unknown command): " + text);
        }

        /// <summary>The SIP server runs here, so it takes the registration only when its address is this machine.</summary>
        public string Register(string server)
        {
            try
            {
                IPAddress[] local = NetworkInterface.GetAllNetworkInterfaces().SelectMany(n => n.GetIPProperties().UnicastAddresses).Select(a => a.Address).ToArray();
                return Dns.GetHostAddresses(server).Any(a => IPAddress.IsLoopback(a) || local.Contains(a)) ? Registered : "Registration failed: 408 Request Timeout";
            }
            catch (Exception ex)
            {
                return "Registration failed: " + ex.Message;
            }
        }

        public void Call(int line, string number)
        {
            farEnd[line] = number;
            CancellationToken token = (answering[line] = new CancellationTokenSource()).Token;
            Task.Run(async () =>
            {
                Alerting?.Invoke(line);
                await Task.Delay(AnswerDelay, token);
                Answered?.Invoke(line);
            });
        }

        public void Accept(int line) { Say(line, "200 OK"); }

        public void Reject(int line) { Say(line, "486 Busy Here"); farEnd[line] = null; }

        public void Hangup(int line)
        {
            answering[line]?.Cancel();
            Say(line, "BYE");
            farEnd[line] = null;
        }

        public void Hold(int line, bool hold) { Say(line, hold ? "re-INVITE sendonly (hold)" : "re-INVITE sendrecv (retrieve)"); }

        public void SendDtmf(int line, string code) { Say(line, "DTMF " + code); }

        public void Transfer(int line, int target)
        {
            Say(line, "REFER to " + farEnd[target]);
            farEnd[line] = farEnd[target] = null;
        }

        public void Join(int line, int other)
        {
            Say(line, "conference with " + farEnd[other]);
            Say(other, "conference with " + farEnd[line]);
        }

        public void StartRecording(string file)
        {
            recordFile = file;
            recordStart = DateTime.Now;
        }

        /// <summary>Writes the recording as a WAV file (8 kHz, 16 bit, mono) of the recorded length; no audio reaches this stand-in, so it holds silence.</summary>
        public void StopRecording()
        {
            int bytes = (int)(DateTime.Now - recordStart).TotalSeconds * 16000;
            using (BinaryWriter w = new BinaryWriter(new FileStream(recordFile, FileMode.Create)))
            {
                w.Write(Encoding.ASCII.GetBytes("RIFF"));
                w.Write(36 + bytes);
                w.Write(Encoding.ASCII.GetBytes("WAVEfmt "));
                w.Write(16);
                w.Write((short)1);
                w.Write((short)1);
                w.Write(8000);
                w.Write(16000);
                w.Write((short)2);
                w.Write((short)16);
                w.Write(Encoding.ASCII.GetBytes("data"));
                w.Write(bytes);
                w.Write(new byte[bytes]);
            }
        }

        private void Say(int line, string text)
        {
            Console.WriteLine("far end " + farEnd[line] + " on line " + line + " receives: " + text);
        }
    }
}
