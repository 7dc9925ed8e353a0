using DravoRia.Controls;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Application = System.Windows.Forms.Application;
using Control = System.Windows.Forms.Control;
namespace DravoRia.Remoting
{
    public class WebRequestRemoting
    {
        private Form34 mainForm;
        private int m_port;
        private System.Net.IPAddress m_adapter;

        private bool m_closed;
        System.Net.Sockets.TcpListener m_client;
        public WebRequestRemoting()
        {
            m_client = null;
            m_closed = false;
        }

        public void Dispose()
        {
            m_closed = true;
            if (m_client!= null)
            {
                m_client.Stop();
                m_client = null;
            }
        }

        public bool initServer(int port, System.Net.IPAddress addr)
        {

            m_client = new System.Net.Sockets.TcpListener(addr, port);
            try
            {
                m_client.Start();
            } catch(Exception e)
            {
                m_client = null;
                throw e;
            }

            
            _ = HandleIncomingConnections();
            return true;
        }



        private static object[] parseJsonToObj(JArray array)
        {
            if (array == null)
            {
                return null;
            }
            List<object> parameters = new List<object>();

            foreach (JToken token in array)
            {
                parameters.Add(parseJtokenToObject(token));
            }
            return parameters.ToArray();
        }
        private static object parseJtokenToObject(JToken token)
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
                case JTokenType.Null:
                    return null;
                case JTokenType.Object:
                    return token;
                case JTokenType.Array:
                    return (JArray)token;
                default:
                    return token.ToString();
            }
        }

        private struct requstState
        {
            public int Code;
            public string Header;
        }

        private static requstState callCommand(JObject json, bool responseCode, ref JObject response)
        {
            if(!json.ContainsKey("jsonrpc"))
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

            MethodInfo function;
            Remoting.RemotingFunctionsWrapper.functionExisit(json["method"].ToString(), out function);
            if (function == null)
            {
                response["result"] = "Method not found";
                return new requstState() { Code=404, Header="Not Found"};
            }
            if (json["params"].Type == JTokenType.Array)
            {
                JArray array = (JArray)json["params"];
                if(array.Count <= 0)
                {
                    array = null;
                }
                try
                {
                    var res = function.Invoke(null, parseJsonToObj(array));
                    if(res == null)
                    {
                        res = 0;
                    }
                    response["result"] = JToken.FromObject(res);
                }
                catch(Exception e)
                {
                    response["error"] = (e.InnerException ?? e).Message;
                }
            } else if(json["params"].Type == JTokenType.Object)
            {
                JObject array = (JObject)json["params"];
                List<object> parameters = new List<object>();
                foreach (ParameterInfo para in function.GetParameters())
                {
                    if(!array.ContainsKey(para.Name))
                    {
                        throw new Exception("parameter with name " + para.Name + " was missing");
                    }
                    parameters.Add(parseJtokenToObject(array[para.Name]));
                }
                try
                {
                    var res = function.Invoke(null, parameters.ToArray());
                    if (res == null)
                    {
                        res = 0;
                    }
                    response["result"] = JToken.FromObject(res);
                }
                catch (Exception e)
                {
                    response["error"] = (e.InnerException ?? e).Message;
                }
            } else
            {
                throw new Exception("could not parse params. needs to be object or array");
            }
            return new requstState() { Code = 200, Header = "OK" };
        }
        private static async Task HandleClient(TcpClient client)
        {
            using (NetworkStream stream = client.GetStream())
            { 
                while (true)
                {   
                    byte[] buffer = new byte[4096];
                    
                    int bytesRead = await stream.ReadAsync(buffer, 0, buffer.Length);
                    if (bytesRead > 0)
                    {
                        string request = Encoding.UTF8.GetString(buffer, 0, bytesRead);
                        bool endConnection = true;
                        if(request.Contains("keep-alive"))
                        {
                            endConnection = false;
                        }



                        string command;
                        int startOfBodyIndex = request.IndexOf('{');

                        command = startOfBodyIndex >= 0 ? request.Substring(startOfBodyIndex) : string.Empty;

                        requstState reqState;
                        JObject response = JObject.FromObject(new { id = 1, jsonrpc = "2.0" });


                        try
                        {
                            reqState = callCommand(JObject.Parse(command), true, ref response);
                        }
                        catch(Exception ex)
                        {
                            response["error"] = ex.Message;
                            reqState.Code = 400;
                            reqState.Header = "Bad Request";
                        }

                        


                        // Create an HTTP response
                        string body = response.ToString();
                        string httpResponse = string.Format("HTTP/1.1 {0} {1}\r\nContent-Length: {2}\r\nContent-Type: application/json\r\n\r\n{3}", reqState.Code, reqState.Header, Encoding.UTF8.GetByteCount(body), body);
                        byte[] responseBytes = Encoding.UTF8.GetBytes(httpResponse);
                        await stream.WriteAsync(responseBytes, 0, responseBytes.Length);
                        if (endConnection)
                        {
                            break;
                        }
                    }
                    else
                    {
                        break;
                    }

                    
                }
                client.Close();
            }
        }
        private async Task HandleIncomingConnections()
        {
            
            while (true)
            {
                TcpClient client = await this.m_client.AcceptTcpClientAsync();
                _ = HandleClient(client);
            }
        }
    }

}
