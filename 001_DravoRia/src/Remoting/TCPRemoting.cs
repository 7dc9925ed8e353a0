using Newtonsoft.Json.Linq;
using System;
using System.Net.Sockets;
using System.Net;
using System.Text;
using System.Reflection;
using System.Collections.Generic;
using System.IO;

namespace DravoRia.Remoting
{
	internal class ClientContext
	{
		public TcpClient Client;
		public Stream Stream;
		public readonly byte[] Buffer = new byte[1];
		public string Message = "";
		public TCPRemoting instance;
	}

	internal class TCPRemoting : IDisposable
	{
		private TcpListener m_listener;
		private bool m_closed;
		private Dictionary<ClientContext, IAsyncResult> m_clientCtx = null;

		public TCPRemoting()
		{
			m_closed = false;
			m_clientCtx = new Dictionary<ClientContext, IAsyncResult>();
		}

		public void Dispose()
		{
			m_closed = true;

			if (m_listener != null)
			{
				m_listener.Server.Close();
				m_listener.Server.Dispose();

				m_listener.Stop();
				lock (m_clientCtx)
				{
					foreach (var client in m_clientCtx)
					{
						client.Key.Client.Close();
						client.Key.Stream.Dispose();
						client.Key.Client.Dispose();
					}
					m_clientCtx.Clear();
				}

				m_listener = null;
			}
		}

		public bool initServer(int port, IPAddress addr)
		{
			m_listener = new TcpListener(new IPEndPoint(addr, port));

			m_listener.Start();

			// accept clients asynchronously
			m_listener.BeginAcceptTcpClient(new AsyncCallback(OnClientAccepted), this);

			return true;
		}

		private void addClient(ClientContext ctx, IAsyncResult asyncResult)
		{
			lock (m_clientCtx)
			{
				m_clientCtx.Add(ctx, asyncResult);
			}
		}

		private void removeClient(ClientContext ctx)
		{
            lock (m_clientCtx)
            {
                m_clientCtx.Remove(ctx);
            }
        }

        private bool isClosed()
		{
			return m_closed;
		}

		private TcpListener getListener()
		{
			return m_listener;
		}

		private static Object parseJtokenToObject(JToken token)
		{
			switch (token.Type)
			{
				case JTokenType.Integer:
					return (int)token;
				case JTokenType.String:
					return (string)token;
				case JTokenType.Float:
					return (double)token;
				case JTokenType.Boolean:
					return (bool)token;
				case JTokenType.Array:
					return (JArray)token;
				case JTokenType.Null:
					return null;
				default:
					return token.ToString();
			}
		}

		private static object[] parseJsonToObj(JArray array)
		{
            if (array == null)
            {
                return null;
            }

            List<object> objs = new List<object>();

			foreach (var obj in array)
			{
				objs.Add(parseJtokenToObject(obj));
			}

			return objs.ToArray();
		}

		private static void callCommand(JObject json, ref JObject response)
		{
			if (!json.ContainsKey("jsonrpc"))
			{
				throw new Exception("jsonrpc version is missing in request");
			}
			if (!json.ContainsKey("id"))
			{
				throw new Exception("id is missing in request");
			}

			response["id"] = json["id"];

            if (!json.ContainsKey("method"))
            {
                throw new Exception("method is missing in request");
            }
            if (!json.ContainsKey("params"))
            {
                throw new Exception("params is missing in request");
            }

            MethodInfo method;
			RemotingFunctionsWrapper.functionExisit(json["method"].ToString(), out method);

			if (method == null)
			{
				throw new Exception("method not found");
			}

			if (json["params"].Type == JTokenType.Array)
			{
				JArray arr = (JArray)json["params"];

				if(arr.Count <= 0)
				{
					arr = null;
				}

				try
				{
					var tmp = method.Invoke(null, parseJsonToObj(arr));

					if(tmp == null)
					{
						tmp = 0;
					}

                    response["result"] = JToken.FromObject(tmp);
                }
				catch (Exception e)
				{
					response["error"] = (e.InnerException ?? e).Message;
				}
			}
			else if (json["params"].Type == JTokenType.Object)
			{
				JObject obj = (JObject)json["params"];

				List<object> param = new List<object>();
				foreach (var p in method.GetParameters())
				{
					if (!obj.ContainsKey(p.Name))
					{
						throw new Exception("parameter with name " + p.Name + " was missing");
					}

					param.Add(parseJtokenToObject(obj[p.Name]));
				}
				try
				{
					var tmp = method.Invoke(null, param.ToArray());

					if (tmp == null)
					{
						tmp = 0;
					}

                    response["result"] = JToken.FromObject(tmp);
                }
				catch (Exception e)
				{
					response["error"] = (e.InnerException ?? e).Message;
				}
			}
			else
			{
				throw new Exception("could not parse params. needs to be object or array");
			}
		}

		private static void OnMessageReceived(ClientContext context)
		{
			byte[] resBytes = null;

			if (context.Message.StartsWith("["))
			{
				JArray jsonArray = JArray.Parse(context.Message);

				JArray jsonInArray = new JArray();

				foreach (var tmp in jsonArray)
				{
					JObject json = (JObject)tmp;

					JObject inJson = JObject.FromObject(new { id = 1, jsonrpc = "2.0" });

					try
					{
						callCommand(json, ref inJson);
					}
					catch (Exception e)
					{
						inJson["error"] = e.Message;
					}

					jsonInArray.Add(inJson);
				}

				resBytes = Encoding.UTF8.GetBytes((jsonInArray).ToString() + "\r\n");
			}
			else
			{
                JObject inJson = JObject.FromObject(new { id = 1, jsonrpc = "2.0" });

                try
				{
					JObject json = JObject.Parse(context.Message);

					callCommand(json, ref inJson);
				}
				catch (Exception e)
				{
					inJson["error"] = e.Message;
				}

				resBytes = Encoding.UTF8.GetBytes((inJson).ToString() + "\r\n");
			}

			context.Stream.Write(resBytes, 0, resBytes.Length);
			context.Message = "";
		}

		private static void OnClientRead(IAsyncResult ar)
		{
			ClientContext context = ar.AsyncState as ClientContext;

			if (context == null)
			{
				return;
			}
			if (context.instance.isClosed())
			{
				return;
			}

			try
			{
				int bufLen = context.Stream.EndRead(ar);

				if (bufLen == 0)
				{
					context.Client.Close();
					context.Stream.Dispose();
					context.instance.removeClient(context);
					context = null;
					return;
				}

				if (context.Buffer[0] == 10)
				{
					OnMessageReceived(context);
				}
				else
				{
					context.Message += Encoding.ASCII.GetString(context.Buffer, 0, bufLen);

					byte[] buf = new byte[1];
					do
					{
						bufLen = context.Stream.Read(buf, 0, buf.Length);

						if (bufLen == 0)
						{
							throw new IOException("connection closed");
						}

						context.Message += Encoding.UTF8.GetString(buf, 0, bufLen);

					} while (!context.Message.Contains("\r\n"));

					context.Message = context.Message.Remove(context.Message.Length - 2);

					OnMessageReceived(context);
				}
			}
			catch (Exception) //end session
			{
				context.Client.Close();
				context.Stream.Dispose();
				context.instance.removeClient(context);
				context = null;
				return;
			}
			finally
			{
				// kick off next round of async read
				if(context != null)
				{
					context.Stream.BeginRead(context.Buffer, 0, context.Buffer.Length, OnClientRead, context);
				}
			}
		}

		private static void OnClientAccepted(IAsyncResult ar)
		{
			var tcpRemote = ar.AsyncState as TCPRemoting;

			if (tcpRemote == null)
			{
				return;
			}

            if (tcpRemote.isClosed())
			{
				return;
			}

			var listener = tcpRemote.getListener();

			if(listener == null)
			{
				return;
			}

            if (!listener.Server.IsBound)
            {
                return;
            }

            try
			{
				ClientContext context = new ClientContext();
				context.Client = listener.EndAcceptTcpClient(ar);
				context.Stream = context.Client.GetStream();
				context.instance = tcpRemote;
				var async = context.Stream.BeginRead(context.Buffer, 0, context.Buffer.Length, OnClientRead, context);
				tcpRemote.addClient(context, async);
			}
			finally
			{
				// continue listening for clients
				listener.BeginAcceptTcpClient(new AsyncCallback(OnClientAccepted), tcpRemote);
			}
		}
	}
}
