// Stand-in for a playback engine PC ("client") that DravoRia drives: JSON-RPC frames on TCP 8052
// ("Bm!", three length bytes, JSON) and the start, exit and power commands over OSC on UDP 12223.
// It keeps what it is told and answers from that, renders nothing, and prints one line for every
// request and message. With --matrix PORT it also stands in for the video matrix switcher: it
// prints each line of text it gets on that TCP port.
using BM_OSC;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Engine
{
    class Program
    {
        // Fixed facts of the stand-in machine.
        const int screenWidth = 1920;
        const int screenHeight = 1080;
        const double refreshRate = 60;
        const int colorBits = 32;
        const int linkSpeed = 1000; // Mbps
        const int maxTextureSize = 16384;
        static readonly string[] captureDevices = { "Capture 1" };

        static readonly object stateLock = new object();
        static int tcpPort = 8052;
        // The loopback address that the engine, its OSC and the matrix listen on (--ip): the
        // program never uploads to a client at 127.0.0.1, so an upload run points the client at
        // 127.0.0.2.
        static IPAddress bindAddress = IPAddress.Loopback;
        static TcpListener engineListener;
        static List<TcpClient> connections = new List<TcpClient>();
        // Set by /osc/start or /osc/startWindow; the window size is 0 when not in window mode.
        static int outputCount = 1;
        static int windowWidth = 0;
        static int windowHeight = 0;
        // Last value of each property of each layer id, as "setX" requests gave them.
        static SortedDictionary<int, JObject> layers = new SortedDictionary<int, JObject>();

        static int Main(string[] args)
        {
            int oscPort = 12223;
            int matrixPort = 0;
            for (int i = 0; i < args.Length; i += 2)
            {
                if (i + 1 < args.Length && args[i] == "--ip" && IPAddress.TryParse(args[i + 1], out bindAddress))
                {
                    continue;
                }
                if (i + 1 >= args.Length || !int.TryParse(args[i + 1], out int port))
                {
                    return usage();
                }
                switch (args[i])
                {
                    case "--tcp": tcpPort = port; break;
                    case "--osc": oscPort = port; break;
                    case "--matrix": matrixPort = port; break;
                    default: return usage();
                }
            }

            startEngine(outputCount, 0, 0);

            OSCListener osc = new OSCListener(oscPort, "Engine OSC", bindAddress);
            osc.OSCReceived += oscReceived;
            print("osc listening on udp " + oscPort);

            if (matrixPort > 0)
            {
                new Thread(() => matrixLoop(matrixPort)) { IsBackground = true }.Start();
            }

            Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        static int usage()
        {
            Console.Error.WriteLine("usage: mono Engine.exe [--ip 127.0.0.1] [--tcp 8052] [--osc 12223] [--matrix PORT]");
            return 1;
        }

        static void print(string line)
        {
            Console.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff") + " " + line);
        }

        #region Engine
        /// <summary>
        /// (Re)starts the engine: drops every connection and all that was set, then listens again.
        /// </summary>
        static void startEngine(int outputs, int width, int height)
        {
            lock (stateLock)
            {
                stopEngine();
                outputCount = outputs;
                windowWidth = width;
                windowHeight = height;
                engineListener = new TcpListener(bindAddress, tcpPort);
                engineListener.Start();
                TcpListener listener = engineListener;
                new Thread(() => acceptLoop(listener)) { IsBackground = true }.Start();
                print("engine listening on tcp " + tcpPort + ", outputs " + outputs + (width > 0 ? ", window " + width + "x" + height : ""));
            }
        }

        static void stopEngine()
        {
            lock (stateLock)
            {
                if (engineListener == null)
                {
                    return;
                }
                engineListener.Stop();
                engineListener = null;
                foreach (TcpClient connection in connections)
                {
                    connection.Close();
                }
                connections.Clear();
                layers.Clear();
                print("engine stopped");
            }
        }

        static void acceptLoop(TcpListener listener)
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = listener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return; // stopped
                }
                lock (stateLock)
                {
                    connections.Add(client);
                }
                new Thread(() => serve(client)) { IsBackground = true }.Start();
            }
        }

        static void serve(TcpClient client)
        {
            string peer = client.Client.RemoteEndPoint.ToString();
            print("tcp " + peer + " connected");
            byte[] magicBytes = { 0x42, 0x6d, 0x21 }; // "Bm!"
            try
            {
                NetworkStream stream = client.GetStream();
                while (true)
                {
                    int posInHeader = 0;
                    while (posInHeader < 3)
                    {
                        int b = stream.ReadByte();
                        if (b < 0)
                        {
                            return;
                        }
                        posInHeader = b == magicBytes[posInHeader] ? posInHeader + 1 : (b == magicBytes[0] ? 1 : 0);
                    }

                    // The program writes the length least significant byte first (INT2LE).
                    byte[] len = readExactly(stream, 3);
                    byte[] data = len == null ? null : readExactly(stream, len[0] | len[1] << 8 | len[2] << 16);
                    if (data == null)
                    {
                        return;
                    }

                    string text = Encoding.UTF8.GetString(data);
                    JObject request;
                    try
                    {
                        request = JObject.Parse(text);
                    }
                    catch (JsonException)
                    {
                        print("tcp " + peer + " not JSON: " + text);
                        continue;
                    }
                    print("tcp " + peer + " " + request.ToString(Formatting.None));

                    JObject reply = answer(request);
                    if (reply != null)
                    {
                        // ClientsControl.read() takes the length most significant byte first.
                        byte[] json = Encoding.UTF8.GetBytes(reply.ToString(Formatting.None));
                        byte[] frame = new byte[6 + json.Length];
                        magicBytes.CopyTo(frame, 0);
                        frame[3] = (byte)(json.Length >> 16);
                        frame[4] = (byte)(json.Length >> 8);
                        frame[5] = (byte)json.Length;
                        json.CopyTo(frame, 6);
                        stream.Write(frame, 0, frame.Length);
                    }
                }
            }
            catch (Exception x)
            {
                if (!(x is IOException || x is ObjectDisposedException))
                {
                    print("tcp " + peer + " " + x.Message);
                }
            }
            finally
            {
                lock (stateLock)
                {
                    connections.Remove(client);
                }
                client.Close();
                print("tcp " + peer + " closed");
            }
        }

        static byte[] readExactly(Stream stream, int count)
        {
            byte[] buffer = new byte[count];
            int read = 0;
            while (read < count)
            {
                int n = stream.Read(buffer, read, count - read);
                if (n <= 0)
                {
                    return null;
                }
                read += n;
            }
            return buffer;
        }

        /// <summary>
        /// The reply to a request, in the shape its caller in DravoRia reads; null when the request
        /// carries no id.
        /// </summary>
        static JObject answer(JObject request)
        {
            string method = (string)request["method"];
            JObject parameters = request["params"] as JObject ?? new JObject();
            JObject reply = new JObject();
            reply.Add("jsonrpc", "2.0");

            lock (stateLock)
            {
                switch (method)
                {
                    case "getLinkSpeed":
                        reply.Add("result", linkSpeed);
                        break;
                    case "getMaxTextureSize":
                        reply.Add("size", maxTextureSize);
                        break;
                    case "getOutputStats":
                        JArray settings = new JArray();
                        for (int i = 0; i < outputCount; i++)
                        {
                            settings.Add(new JObject { { "width", outputWidth() }, { "height", outputHeight() }, { "refreshRate", refreshRate }, { "bits", colorBits } });
                        }
                        reply.Add("settings", settings);
                        break;
                    case "getResolution":
                        // An output the engine does not run reports 0 x 0, which the caller ignores.
                        int monitor = (int?)parameters["monitor"] ?? 0;
                        bool running = monitor >= 0 && monitor < outputCount;
                        reply.Add("x", running ? outputWidth() : 0);
                        reply.Add("y", running ? outputHeight() : 0);
                        break;
                    case "getCaptureList":
                        reply.Add("result", new JArray(captureDevices));
                        break;
                    case "getLayerProps":
                        // One array per layer of { "path": "L<id>/<property>", "value": ... }.
                        JArray result = new JArray();
                        foreach (KeyValuePair<int, JObject> layer in layers)
                        {
                            JArray props = new JArray();
                            foreach (JProperty prop in layer.Value.Properties())
                            {
                                props.Add(new JObject { { "path", "L" + layer.Key + "/" + prop.Name }, { "value", prop.Value } });
                            }
                            result.Add(props);
                        }
                        reply.Add("result", result);
                        break;
                    default:
                        keep(method, parameters);
                        reply.Add("result", "ok");
                        break;
                }
            }

            if (request["id"] == null)
            {
                return null;
            }
            reply.Add("id", request["id"]);
            return reply;
        }

        static int outputWidth()
        {
            return windowWidth > 0 ? windowWidth : screenWidth;
        }

        static int outputHeight()
        {
            return windowWidth > 0 ? windowHeight : screenHeight;
        }

        /// <summary>
        /// Keeps the parameters of a layer request under its layer id: a "value" under the method
        /// name, an effect under its name, any other parameter under its own name.
        /// </summary>
        static void keep(string method, JObject parameters)
        {
            if (method == "resetLayer" && parameters["ids"] is JArray ids)
            {
                foreach (JToken id in ids)
                {
                    layers.Remove((int)id);
                }
                return;
            }
            if (parameters["id"] == null || parameters["id"].Type != JTokenType.Integer)
            {
                return;
            }

            int layerId = (int)parameters["id"];
            if (!layers.TryGetValue(layerId, out JObject layer))
            {
                layer = new JObject();
                layers.Add(layerId, layer);
            }
            if (method == "setFX")
            {
                layer[(string)parameters["fx"]] = parameters["value"];
                return;
            }
            foreach (JProperty prop in parameters.Properties())
            {
                if (prop.Name != "id")
                {
                    layer[prop.Name == "value" ? method : prop.Name] = prop.Value;
                }
            }
        }
        #endregion

        #region OSC
        static void oscReceived(object sender, OSCListener.OSCReceivedEventArgs e)
        {
            List<object> arguments = e.arguments;
            print("osc " + e.sendIp + ":" + e.sendPort + " " + e.address + (arguments.Count > 0 ? " " + string.Join(" ", arguments) : ""));
            int outputs = arguments.Count > 0 && arguments[0] is int count ? count : 1;
            switch (e.address)
            {
                case "/osc/start":
                    // Arguments: output count, standalone, show console.
                    startEngine(outputs, 0, 0);
                    break;
                case "/osc/startWindow":
                    // Arguments: output count, then width and height of the first output when
                    // there is one, then show console.
                    if (arguments.Count >= 4 && arguments[1] is int width && arguments[2] is int height)
                    {
                        startEngine(outputs, width, height);
                    }
                    else
                    {
                        startEngine(outputs, screenWidth, screenHeight);
                    }
                    break;
                case "/osc/exit":
                case "/osc/shutdown":
                    stopEngine();
                    break;
                case "/osc/reboot":
                    // The machine comes back with the engine as the stand-in started it.
                    startEngine(1, 0, 0);
                    break;
            }
        }
        #endregion

        #region Matrix
        static void matrixLoop(int port)
        {
            TcpListener listener = new TcpListener(bindAddress, port);
            listener.Start();
            print("matrix listening on tcp " + port);
            while (true)
            {
                using (TcpClient client = listener.AcceptTcpClient())
                using (StreamReader reader = new StreamReader(client.GetStream(), Encoding.ASCII))
                {
                    string peer = client.Client.RemoteEndPoint.ToString();
                    try
                    {
                        string line;
                        while ((line = reader.ReadLine()) != null)
                        {
                            print("matrix " + peer + " " + line);
                        }
                    }
                    catch (IOException)
                    {
                    }
                }
            }
        }
        #endregion
    }
}
