/*
 * Turns named layer commands into JSON-RPC 2.0 requests and writes them to connected render
 * engines over TCP. sendToClient maps a command key and its token to a method name and params,
 * stamps a rolling message id, and then either broadcasts to every connected client whose render
 * group owns the layer or targets one client. checkLayerGroup decides group ownership from the
 * slot, overlay or text lists. sendToEngine frames the JSON behind a six-byte header, retries
 * failed writes, and hands the client to failover once its failure count reaches 100. The shared
 * msgId counter ties each request to the callback registered for its reply.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Button = System.Windows.Forms.Button;

namespace DravoRia
{
    public partial class Form34 : Form
    {
        //---------------------------------------------------------------------
        //osc communication functions
        //---------------------------------------------------------------------
        public string sendToClient(ClientsControl clientSingle, int layer, string key, object token, LayerClass layerClass, Action<string> callback = null)
        {
            // The whole build-and-send path sits in one try block, so any failed cast or
            // conversion of token for the chosen key ends the call with nothing sent. The method
            // returns null on every path.
            try
            {
                // Commands are only built and sent while the manager mode button is not orange.
                // Otherwise the call does nothing and returns null.
                if (btn_manager_mode.BackColor != System.Drawing.Color.Orange) // Is in Remote Mode
                {
                    //set default stuff
                    bool doAbsolute = false;

                    //start json
                    JObject json = new JObject();
                    // Every request carries the JSON-RPC version, a method, a params object and an
                    // id. Cases that add no params still send an empty params object.
                    json.Add("jsonrpc", "2.0");
                    JObject jsonParams = new JObject();
                    // The key picks the remote method name and decides how token is read: as a
                    // string, number, JArray, decimal[], int[] or object[]. Any key not listed
                    // falls through to the setFX default.
                    switch(key)
                    {
                        case "getLayerProps":
                            //set method
                            json.Add("method", "getLayerProps");
                            break;
                        case "playback":
                            //set method
                            json.Add("method", "setPlayback");

                            //set params
                            jsonParams.Add("id", layer);

                            // The type is matched by its full name, so only a token whose runtime
                            // type is exactly JArray takes this branch. Any other token is cast to
                            // a string mode.
                            if(token.GetType().ToString() == "Newtonsoft.Json.Linq.JArray")
                            {
                                jsonParams.Add("value", (JArray)token);
                            }
                            else
                            {
                                jsonParams.Add("mode", (string)token);
                            }
                            break;
                        case "path":
                            //set method
                            json.Add("method", "setPath");

                            //set params
                            jsonParams.Add("id", layer);
                            jsonParams.Add("path", (string)token);
                            // Any path except the literal "none" is marked for per-client drive
                            // rewriting in the send loop below.
                            if (token.ToString() != "none") doAbsolute = true;
                            break;
                        case "path2":
                            //set method
                            json.Add("method", "setPath2");

                            //set params
                            jsonParams.Add("id", layer);
                            jsonParams.Add("path", (string)token);
                            // Same rule as path: only "none" skips the per-client drive rewrite.
                            if (token.ToString() != "none") doAbsolute = true;
                            break;
                        case "setUrl":
                            //set method
                            json.Add("method", "setUrl");

                            //set params
                            jsonParams.Add("id", layer);
                            jsonParams.Add("value", (string)token);
                            break;
                        case "processMessage":
                            //set method
                            json.Add("method", "processMessage");

                            //set params
                            jsonParams.Add("id", layer);
                            jsonParams.Add("value", (string)token);
                            break;
                        case "setFps":
                            //set method
                            json.Add("method", "setFps");

                            //set params
                            jsonParams.Add("id", layer);
                            // Convert.ToInt16 accepts a numeric or numeric-string token. A value
                            // outside the Int16 range throws, and the outer catch then drops the
                            // command.
                            jsonParams.Add("value", Convert.ToInt16(token));
                            break;
                        case "shareLayer":
                            //set method
                            json.Add("method", "shareLayer");

                            //set params
                            jsonParams.Add("id", layer);
                            // A direct unboxing cast: the token must be a boxed int, not a long or
                            // a string.
                            jsonParams.Add("value", (int)token);
                            break;
                        case "liveinput":
                            //set method
                            json.Add("method", "liveinput");

                            //set params
                            jsonParams.Add("id", layer);
                            jsonParams.Add("name", (string)token);
                            break;
                        case "opacity":
                            // Opacity takes four token shapes. A JArray is passed through as the
                            // fade value. An object[] holds the target opacity string and a time
                            // in its first two entries. A string like "infade|500" is split at the
                            // pipe. Any other value is a plain number for the master layer only.
                            if(token.GetType().ToString() == "Newtonsoft.Json.Linq.JArray") //If token is an array
                            {
                                json.Add("method", "fadeOpacity");
                                jsonParams.Add("id", layer);
                                jsonParams.Add("value", (JArray)token);
                            }
                            else if (token.GetType().IsArray) //If token is an array
                            {
                                // For an object[] token such as {"outfade", 800}, this sends
                                // opacity "outfade", time 800 and reset false.
                                json.Add("method", "fadeOpacity");
                                jsonParams.Add("id", layer);
                                jsonParams.Add("opacity", (string)((object[])token)[0]);
                                jsonParams.Add("time", (int)((object[])token)[1]);
                                jsonParams.Add("reset", false);

                            }
                            else if (token.ToString().Split('|')[0] == "infade" || token.ToString().Split('|')[0] == "outfade") //If token is a fade in or out
                            {
                                // For the token "infade|1500", the text before the pipe becomes
                                // opacity "infade" and the text after it becomes time 1500.
                                json.Add("method", "fadeOpacity");
                                jsonParams.Add("id", layer);

                                jsonParams.Add("opacity", token.ToString().Split('|')[0]);
                                jsonParams.Add("time", Convert.ToInt32(token.ToString().Split('|')[1]));
                            }
                            else
                            {
                                //set method
                                if (layer == -1)
                                {
                                    // Only layer -1 produces a masterOpacity request. For any
                                    // other layer, a plain numeric token adds neither a method nor
                                    // params in this case.
                                    json.Add("method", "masterOpacity");

                                    //set params
                                    jsonParams.Add("id", layer);
                                    jsonParams.Add("opacity", Convert.ToDouble(token));
                                }
                            }
                            break;
                        case "setOpacity":
                            //set method
                            json.Add("method", "setOpacity");

                            //set params
                            jsonParams.Add("id", layer);
                            // Unlike the opacity case, setOpacity sends a plain number for any
                            // layer id.
                            jsonParams.Add("opacity", Convert.ToDouble(token));
                            break;
                        case "delay":
                            //set method
                            json.Add("method", "delay");

                            //set params
                            jsonParams.Add("id", layer);
                            // The delay value is sent as a double converted from whatever numeric
                            // form the token has.
                            jsonParams.Add("value", Convert.ToDouble(token));
                            break;
                        case "opacitySlot":
                            //set method
                            json.Add("method", "opacitySlot");

                            //set params
                            jsonParams.Add("id", layer);
                            // Scales a slot level to a 0..1 fraction. The ternary's type is
                            // double, so both branches divide in floating point: 128 in DMX range
                            // gives 128 / 255.0 ≈ 0.502, and 50 otherwise gives 50 / 100 = 0.5.
                            jsonParams.Add("opacity", (int)token / (config_Control.getMasterDmxRange() ? 255.0 : 100));
                            break;
                        case "zOrder":
                            //set method
                            json.Add("method", "zOrder");

                            //set params
                            jsonParams.Add("value", (bool)token);
                            // zOrder carries only a boolean and no layer id.
                            break;
                        case "colorSlot":
                            //set method
                            json.Add("method", "colorSlot");

                            //set params
                            jsonParams.Add("id", layer);
                            jsonParams.Add("values", (JArray)token);
                            break;
                        case "resetLayer":
                            //set method
                            json.Add("method", "resetLayer");


                            // resetLayer takes its list of ids from the token, and the layer
                            // argument is not sent.
                            jsonParams.Add("ids", (JArray)token);
                            break;
                        case "autoWrap":
                            //set method
                            json.Add("method", "autoWrap");

                            //set params
                            jsonParams.Add("id", layer);
                            // Convert.ToBoolean also accepts strings such as "True" or "false" and
                            // numbers, where nonzero means true.
                            jsonParams.Add("value", Convert.ToBoolean(token));
                            break;
                        case "wrapWidth":
                            //set method
                            json.Add("method", "wrapWidth");

                            //set params
                            jsonParams.Add("id", layer);
                            jsonParams.Add("value", Convert.ToInt16(token));
                            break;
                        case "wrapHeight":
                            //set method
                            json.Add("method", "wrapHeight");

                            //set params
                            jsonParams.Add("id", layer);
                            jsonParams.Add("value", Convert.ToInt16(token));
                            break;
                        case "contentSize":
                            //set method
                            json.Add("method", "contentSize");

                            //set params
                            jsonParams.Add("id", layer);

                            // Only the exact string "Content" sends true. Every other token sends
                            // false.
                            if (token.ToString() == "Content")
                            {
                                jsonParams.Add("value", true);
                            }
                            else
                            {
                                jsonParams.Add("value", false);
                            }
                            break;
                        case "scale":
                            //set method
                            json.Add("method", "scale");

                            //set params
                            jsonParams.Add("id", layer);

                            // Each slot holds four layers, so the slot index is layer / 4 rounded
                            // down; layer 9 reads slot 2. A slot with dimension below 2 takes its
                            // size from the slot itself and ignores the token.
                            if (slotsList[(int)Math.Floor((Convert.ToDouble(layer) / 4))].slotDimension < 2) //Its a single screen
                            {
                                jsonParams.Add("x", Convert.ToInt32(slotsList[(int)Math.Floor((Convert.ToDouble(layer) / 4))].width));
                                jsonParams.Add("y", Convert.ToInt32(slotsList[(int)Math.Floor((Convert.ToDouble(layer) / 4))].height));
                            }
                            else //It is a mesh
                            {
                                // For a mesh the token is "width|height", for example "1920|1080"
                                // sends x 1920 and y 1080.
                                jsonParams.Add("x", Convert.ToInt32(token.ToString().Split('|')[0]));
                                jsonParams.Add("y", Convert.ToInt32(token.ToString().Split('|')[1]));
                            }
                            break;
                        case "scaleLayer":
                            //set method
                            json.Add("method", "scale");

                            //set params
                            jsonParams.Add("id", layer);

                            // Unlike scale, scaleLayer always reads the size from the
                            // "width|height" token, whatever the slot dimension.
                            jsonParams.Add("x", Convert.ToInt32(token.ToString().Split('|')[0]));
                            jsonParams.Add("y", Convert.ToInt32(token.ToString().Split('|')[1]));
                            break;
                        case "clampMode":
                            //set method
                            json.Add("method", "clampMode");

                            //set params
                            jsonParams.Add("id", layer);
                            jsonParams.Add("value", (int)token);
                            break;
                        case "scrollOffset":
                            //set method
                            json.Add("method", "scrollOffset");

                            //set params
                            jsonParams.Add("id", layer);
                            // Convert.ToInt32 rounds a fractional token to the nearest integer,
                            // with halves going to even, for example 2.5 becomes 2.
                            jsonParams.Add("value", Convert.ToInt32(token));
                            break;
                        case "getScrollOffset":
                            //set method
                            json.Add("method", "getScrollOffset");

                            //set params
                            jsonParams.Add("id", layer);
                            // Only the layer id is sent; the offset comes back in the engine's
                            // reply through the registered callback.
                            break;
                        case "scrollReset":
                            //set method
                            json.Add("method", "scroll");

                            //set params
                            jsonParams.Add("id", layer);
                            // The key scrollReset is sent under the remote method name "scroll",
                            // with no value.
                            break;
                        case "scrollSpeed":
                            //set method
                            json.Add("method", "scrollSpeed");

                            //set params
                            jsonParams.Add("id", layer);
                            jsonParams.Add("value", Convert.ToDouble(token));
                            break;
                        case "mesh":
                            //set method
                            json.Add("method", "setPos");

                            //set params
                            jsonParams.Add("id", layer);

                            // A non-string token becomes null here and reaches the default branch.
                            // In that case only z and the flip flags are sent, without x, y or
                            // ups.
                            switch (token as string)
                            {
                                case "0":
                                case "1":
                                case "2":
                                case "3":
                                case "4":
                                case "5":
                                case "6":
                                case "7":
                                case "8":
                                case "9":
                                    // Tokens "0" through "9" all copy the owning slot's stored
                                    // position and upside-down flag. The digit itself does not
                                    // change which slot is read.
                                    jsonParams.Add("x", (double)(double)slotsList[(int)Math.Floor((Convert.ToDouble(layer) / 4))].xPosition);
                                    jsonParams.Add("y", (double)(double)slotsList[(int)Math.Floor((Convert.ToDouble(layer) / 4))].yPosition);
                                    jsonParams.Add("ups", slotsList[(int)Math.Floor((Convert.ToDouble(layer) / 4))].upSideDown);
                                    break;
                                case "10":
                                    // Token "10" puts the layer at the origin with ups 0.
                                    jsonParams.Add("x", (double)0);
                                    jsonParams.Add("y", (double)0);
                                    jsonParams.Add("ups", (int)0);
                                    break;
                                default:
                                    break;
                            }
                            // z is always 0 for mesh, and the flip flags always come from the
                            // owning slot, whichever branch ran above.
                            jsonParams.Add("z", (double)0);
                            jsonParams.Add("flipX", slotsList[(int)Math.Floor((Convert.ToDouble(layer) / 4))].FlipX);
                            jsonParams.Add("flipY", slotsList[(int)Math.Floor((Convert.ToDouble(layer) / 4))].FlipY);
                            break;
                        case "setPos":
                            //set method

                            JArray layerPos = JArray.Parse(token.ToString());

                            // The token is JSON array text in the order x, y, z, rotZ, flipX,
                            // flipY. For example "[10,20,0,45,true,false]" sends all six fields,
                            // and "[10,20,0]" sends position only.
                            json.Add("method", "setPos");

                            //set params
                            jsonParams.Add("id", layer);

                            jsonParams.Add("x", layerPos[0]);
                            jsonParams.Add("y", layerPos[1]);
                            jsonParams.Add("z", layerPos[2]);

                            // A fourth element adds a Z rotation.
                            if(layerPos.Count > 3)
                            {
                                jsonParams.Add("rotZ", layerPos[3]);
                            }

                            // Elements 4 and 5 are read together as the flip pair.
                            if (layerPos.Count > 4)
                            {
                                jsonParams.Add("flipX", layerPos[4]);
                                jsonParams.Add("flipY", layerPos[5]);
                            }
                            break;
                        case "sync":
                            //set method
                            json.Add("method", "sync");

                            //set params
                            jsonParams.Add("id", layer);

                            // A non-negative layer carries one integer value. A negative layer
                            // carries a JArray, so the token shape must match the sign of layer.
                            if (layer >= 0)
                            {
                                jsonParams.Add("value", Convert.ToInt32(token));
                            }
                            else
                            {
                                jsonParams.Add("value", (JArray)token);
                            }

                            break;
                        case "syncTime":
                            //set method
                            json.Add("method", "syncTime");

                            //set params
                            jsonParams.Add("id", layer);

                            // Same split as sync: a single integer for a real layer, a JArray
                            // otherwise.
                            if (layer >= 0)
                            {
                                jsonParams.Add("value", Convert.ToInt32(token));
                            }
                            else
                            {
                                jsonParams.Add("value", (JArray)token);
                            }
                            break;
                        case "time":
                            //set method
                            json.Add("method", "time");

                            //set params
                            jsonParams.Add("id", layer);
                            // The time is sent as an Int32 converted from the token.
                            jsonParams.Add("value", Convert.ToInt32(token));
                            break;
                        case "getCaptureList":
                            //set method
                            json.Add("method", "getCaptureList");

                            //set params
                            break;
                        case "color":
                            //set method
                            json.Add("method", "color");

                            //set params
                            jsonParams.Add("id", layer);
                            jsonParams.Add("values", (JArray)token);
                            break;
                        case "text":
                            //set method
                            json.Add("method", "text");

                            //set params
                            jsonParams.Add("id", layer);
                            // text sends an array of values, while textOnly below sends a single
                            // string.
                            jsonParams.Add("values", (JArray)token);
                            break;
                        case "textOnly":
                            //set method
                            json.Add("method", "textOnly");

                            //set params
                            jsonParams.Add("id", layer);
                            jsonParams.Add("text", (string)token);
                            break;
                        case "setCam":
                            //set method
                            json.Add("method", "setCam");

                            //set params
                            jsonParams.Add("x", ((decimal[])token)[0]);
                            jsonParams.Add("y", ((decimal[])token)[1]);
                            jsonParams.Add("z", ((decimal[])token)[2]);
                            jsonParams.Add("device", ((decimal[])token)[3]);
                            break;
                        case "setCamDest":
                            //set method
                            json.Add("method", "setCamDest");

                            //set params
                            jsonParams.Add("x", ((decimal[])token)[0]);
                            // setCamDest needs at least ten entries: position, size, UV origin, UV
                            // size and device, in that order.
                            jsonParams.Add("y", ((decimal[])token)[1]);
                            jsonParams.Add("z", ((decimal[])token)[2]);
                            jsonParams.Add("xSize", ((decimal[])token)[3]);
                            jsonParams.Add("ySize", ((decimal[])token)[4]);
                            jsonParams.Add("uvx", ((decimal[])token)[5]);
                            jsonParams.Add("uvy", ((decimal[])token)[6]);
                            jsonParams.Add("uvxSize", ((decimal[])token)[7]);
                            jsonParams.Add("uvySize", ((decimal[])token)[8]);
                            jsonParams.Add("device", ((decimal[])token)[9]);
                            break;
                        case "setCamSize":
                            //set method
                            json.Add("method", "setCamSize");

                            //set params
                            jsonParams.Add("x", ((decimal[])token)[0]);
                            jsonParams.Add("y", ((decimal[])token)[1]);
                            jsonParams.Add("z", ((decimal[])token)[2]);
                            jsonParams.Add("device", ((decimal[])token)[3]);
                            break;
                        case "setCamV":
                            //set method
                            json.Add("method", "setCamV");

                            //set params
                            jsonParams.Add("x", ((decimal[])token)[0]);
                            jsonParams.Add("y", ((decimal[])token)[1]);
                            jsonParams.Add("z", ((decimal[])token)[2]);
                            // The V variant always sends device 1, whatever the token holds.
                            jsonParams.Add("device", 1);
                            break;
                        case "setCamDestV":
                            //set method
                            json.Add("method", "setCamDestV");

                            //set params
                            jsonParams.Add("base_w", ((decimal[])token)[0]);
                            // setCamDestV needs at least fifteen entries, ending with the monitor
                            // index and a count.
                            jsonParams.Add("base_h", ((decimal[])token)[1]);
                            jsonParams.Add("base_x", ((decimal[])token)[2]);
                            jsonParams.Add("base_y", ((decimal[])token)[3]);
                            jsonParams.Add("x", ((decimal[])token)[4]);
                            jsonParams.Add("y", ((decimal[])token)[5]);
                            jsonParams.Add("z", ((decimal[])token)[6]);
                            jsonParams.Add("xSize", ((decimal[])token)[7]);
                            jsonParams.Add("ySize", ((decimal[])token)[8]);
                            jsonParams.Add("uvx", ((decimal[])token)[9]);
                            jsonParams.Add("uvy", ((decimal[])token)[10]);
                            jsonParams.Add("uvxSize", ((decimal[])token)[11]);
                            jsonParams.Add("uvySize", ((decimal[])token)[12]);
                            jsonParams.Add("monitor", ((decimal[])token)[13]);
                            jsonParams.Add("count", ((decimal[])token)[14]);
                            break;
                        case "setCamSizeV":
                            //set method
                            json.Add("method", "setCamSizeV");

                            //set params
                            jsonParams.Add("x", ((decimal[])token)[0]);
                            // As with setCamV, device is fixed at 1 and only the first three
                            // entries are read.
                            jsonParams.Add("y", ((decimal[])token)[1]);
                            jsonParams.Add("z", ((decimal[])token)[2]);
                            jsonParams.Add("device", 1);
                            break;
                        case "setCamColorConversion":
                            //set method
                            json.Add("method", "setCamColorConversion");

                            //set params
                            jsonParams.Add("value", (float)token);
                            jsonParams.Add("device", 1);
                            break;
                        case "getResolution":
                            //set method
                            json.Add("method", "getResolution");

                            //set params
                            jsonParams.Add("monitor", (int)token);
                            break;
                        case "addVirtual":
                            //set method
                            json.Add("method", "addVirtual");

                            //set params
                            jsonParams.Add("monitor", (int)token);
                            break;
                        case "deleteVirtual":
                            //set method
                            json.Add("method", "deleteVirtual");

                            //set params
                            jsonParams.Add("monitor", (int)token);
                            break;
                        case "setVirtual":
                            // The token is an int[] holding the monitor index at 0 and the count
                            // at 1.
                            int[] val = (int[])token;
                            //set method
                            json.Add("method", "setVirtual");

                            //set params
                            jsonParams.Add("monitor", val[0]);
                            jsonParams.Add("count", val[1]);
                            break;
                        case "heartbeat":
                            //set method
                            json.Add("method", "heartbeat");
                            // heartbeat sends no params beyond the empty object.
                            break;
                        case "remap":
                            //set method
                            json.Add("method", "remap");

                            //set params
                            jsonParams.Add("id", layer);
                            // The remap table is passed through unchanged as a JArray.
                            jsonParams.Add("remap", (JArray)token);
                            break;
                        case "getMaxTextureSize":
                            // This case and the two after it are parameterless queries whose
                            // answers arrive through the callback.
                            json.Add("method", "getMaxTextureSize");
                            break;
                        case "getOutputStats":
                            json.Add("method", "getOutputStats");
                            break;
                        case "getLinkSpeed":
                            json.Add("method", "getLinkSpeed");
                            break;
                        default:
                            //set method
                            json.Add("method", "setFX");

                            //set params
                            jsonParams.Add("id", layer);
                            // Any unlisted key is treated as an effect name, with spaces and pipes
                            // turned into underscores. For example "Color Shift|R" becomes
                            // "Color_Shift_R", and the token is sent as its double value.
                            jsonParams.Add("fx", key.Replace(' ', '_').Replace('|', '_'));
                            jsonParams.Add("value", Convert.ToDouble(token));
                            break;
                        }

                    //add params
                    json.Add("params", jsonParams);

                    //add id
                    if (msgId >= Int32.MaxValue) //Deal with overload
                    {
                        // Resetting before the increment keeps ids within 1..Int32.MaxValue. Once
                        // msgId reaches the maximum, the next request gets id 1.
                        msgId = 0;
                    }
                    // msgId is shared by every request, and callbacks are registered under the
                    // value it holds right after this increment.
                    msgId++;
                    json.Add("id", msgId);

                    //set response
                    bool response = callback != null || !config_Control.clientResponse;

                    // A null clientSingle means broadcast: every connected client that owns the
                    // layer's render group gets the same request, with the same id.
                    if (clientSingle == null) //Single server
                    {
                        for (int c = 0; c < clients.Count(); c++)
                        {
                            ClientsControl cli = clients[c];

                            // Null, disconnected and out-of-group clients are skipped, so a layer
                            // is only sent to engines rendering its group.
                            if(cli != null && cli.connected && checkLayerGroup(layer, cli, layerClass)) //If Client Connected
                            {
                                if(doAbsolute) //If Absolute Path
                                {
                                    // The path is taken from the original token on each pass, so
                                    // every client starts from the unmodified path.
                                    string pathAbs = token.ToString();
                                    json["params"]["path"] = pathAbs;

                                    // When a drive is selected for this client, the leading
                                    // characters of the path, as many as the drive text has, are
                                    // replaced by that drive text. For example "C:\show\a.mp4"
                                    // with drive "D:" becomes "D:\show\a.mp4".
                                    if (pathAbs != "" && cli.selectedIndexDrive > 0)
                                    {
                                        json["params"]["path"] = cli.selectedTextDrive + pathAbs.Substring(cli.selectedTextDrive.Length, pathAbs.Length - cli.selectedTextDrive.Length);
                                    }
                                }

                                // The caller's callback is registered under this request's id
                                // before the write, so a reply that arrives quickly still finds
                                // it.
                                cli.addCallback(msgId, callback);
                                sendToEngine(cli, json, response);
                            }
                        }
                    }
                    else
                    {
                        //Checking if Layer is in this client Group Render
                        if (clientSingle == null || !checkLayerGroup(layer, clientSingle, layerClass))
                        {
                            // A targeted client outside the layer's render group receives nothing.
                            return null;
                        }

                        // Same order as the broadcast path: register the callback, then send.
                        clientSingle.addCallback(msgId, callback);
                        sendToEngine(clientSingle, json, response);
                    }
                }
            }
            catch (Exception)
            {
            }
            // Every path ends here or at the early return, so callers get null whether or not
            // anything was sent.
            return null;
        }

        /// <summary>
        /// Reports whether value is a JSON object or array. The out parameter is always a non-null
        /// JObject. An object is parsed directly, an array is wrapped under the "params" key, and
        /// any other or unparsable input returns false with an empty object.
        /// </summary>
        private bool TryParseJson(string value, out JObject json)
        {
            json = new JObject();
            // Null or empty input is rejected before any parsing.
            if (value == null || value == "") return false;

            // The brace test only looks at the first and last characters; the parse below makes
            // the real check.
            if (value.StartsWith("{") && value.EndsWith("}")) //For object
            {
                try
                {
                    json = JObject.Parse(value);
                    return true;
                }
                catch (Exception e)
                {
                    // A parse failure is logged and control falls through to the array test, which
                    // cannot match text that starts with "{", so the result is false.
                    debugger_write(e, "Try Parse Json: " + value);
                }
            }

            if (value.StartsWith("[") && value.EndsWith("]")) //For array
            {
                try
                {
                    JArray j = JArray.Parse(value);
                    // For example "[1,2]" yields true and the object {"params": [1,2]}.
                    json["params"] = j;
                    return true;
                }
                catch (Exception e)
                {
                    debugger_write(e, "Try Parse Json: " + value);
                }
            }

            return false;
        }

        /// <summary>
        /// Returns true when client should receive a command for this layer. Layers are matched
        /// through their slot's render group, overlays and text controls through the Tag equal to
        /// the layer number. Config commands go to every client, and any other layer class to none.
        /// </summary>
        private bool checkLayerGroup(int layer, ClientsControl client, LayerClass layerClass)
        {
            int slotsSize = slotsList.Count();

            switch(layerClass)
            {
                case LayerClass.Layer:
                    // Layer -1 stands for master commands and goes to every client, whatever its
                    // render group.
                    if(layer == -1) //Check if is a master slot
                    {
                        return true;
                    }
                    else //Check if is in slots
                    {
                        // Four layers share a slot, so layer / 4 rounded down picks the slot whose
                        // render group must equal the client's. For example layer 7 checks slot 1.
                        if (slotsList[(int)Math.Floor(((Convert.ToDouble(layer)) / 4))].renderGroup.Value == client.renderGroup.Value) return true;
                    }
                    break;
                case LayerClass.Overlay:
                    // The overlay list is locked while it is scanned.
                    lock (overlayList)
                    {
                        foreach (OverlayControl overlayLocked in overlayList)
                        {
                            // The first overlay whose Tag text equals the layer number decides the
                            // answer. Later overlays with the same Tag are never checked.
                            if (overlayLocked != null && overlayLocked.Tag != null && overlayLocked.Tag.ToString() == layer.ToString())
                            {
                                if (overlayLocked.renderGroup.Value == client.renderGroup.Value) return true;
                                // A matching overlay in another render group rejects the client at
                                // once.
                                return false;
                            }
                        }
                    }
                    break;
                case LayerClass.Text:
                    // Text controls are matched the same way as overlays, by Tag text under a lock
                    // on the list.
                    lock (textList)
                    {
                        foreach (TextControl textLocked in textList)
                        {
                            if (textLocked.Tag != null && textLocked.Tag.ToString() == layer.ToString())
                            {
                                if (textLocked.renderGroup.Value == client.renderGroup.Value) return true;
                                return false;
                            }
                        }
                    }
                    break;
                case LayerClass.Config:
                    return true;
            }

            // An overlay or text layer with no matching control, and a Layer slot in another
            // group, all end here as false.
            return false;
        }

        /// <summary>
        /// Frames and writes one request to a client. When response is false, it also blocks until
        /// the reply arrives or 1.2 seconds pass. Each failed attempt increases the client's
        /// sendFail count, and reaching 100 disconnects the client and triggers failover.
        /// </summary>
        private void sendToEngine(ClientsControl client, JObject json, bool response)
        {
            // AutoReset means each Set releases exactly one wait, and the handle then closes
            // again.
            EventWaitHandle waitHandle = new EventWaitHandle(false, EventResetMode.AutoReset);

            //build response handle
            if (!response)
            {
                // This wait-callback is registered under the current msgId, the id of the request
                // being sent. The engine's reply releases the wait below.
                client.addCallback(msgId, (string res) =>
                {
                    waitHandle.Set();
                });
            }

            // Up to 100 passes; a successful write, or a client that is not connected, leaves the
            // loop through the break after the try block.
            for (int i = 0; i < 100; i++)
            {
                bool timeout = false;
                try
                {
                    // If the client is flagged disconnected or has no socket, nothing is written
                    // and the loop ends at the break.
                    if (client.connected && client.client != null)
                    {
                        // The thrown exception routes a closed socket into the same failure
                        // counting as a failed write.
                        if (!client.client.Connected) throw new Exception("Client Closed By Key or Exit");

                        NetworkStream stream = client.client.GetStream();

                        // The body is the UTF-8 bytes of the indented JSON text, trimmed. A
                        // six-byte header goes in front of it.
                        byte[] jsonByteArray = System.Text.Encoding.UTF8.GetBytes(json.ToString().Trim());
                        byte[] data = new byte[6 + jsonByteArray.Length];

                        // The first three header bytes are fixed values written before the length.
                        data[0] = 0x42;
                        data[1] = 0x6d;
                        data[2] = 0x21;

                        // INT2LE's bytes for the body length are copied in from offset 3, and the
                        // body starts at offset 6.
                        INT2LE(jsonByteArray.Length).CopyTo(data, 3);
                        jsonByteArray.CopyTo(data, 6);

                        stream.Write(data, 0, data.Length);

                        if (!response)
                        {
                            Stopwatch sp = new Stopwatch();
                            sp.Start();
                            // Blocks for at most 1200 ms. When the callback runs in time, the loop
                            // breaks with the request delivered.
                            if (!waitHandle.WaitOne(1200))
                            {
                                timeout = true;
                                // A timeout adds 20 to the counter on top of the loop's own
                                // increment, so each timeout uses 21 of the 100 passes. Starting
                                // from 0, the counter runs 21, 42, 63, 84, and after the fifth
                                // timeout it reaches 105 and the loop ends.
                                i += 20;
                                throw new Exception("Response from server was to long");
                            }
                        }
                    }

                    break;
                }
                catch (Exception e)
                {
                    // sendFail is stored on the client and keeps counting across calls. The client
                    // is dropped once it has reached 100, not after 100 failures in this one call.
                    if (client.sendFail >= 100)
                    {
                        client.disconnect();

                        // The disconnect is written to the debug log with the client's address
                        // before the optional activity log entry.
                        debugger_write(e, "Disconnect Not Normal on send message: " + client.ipClient.ToString());

                        if (config_Control.logActive)
                        {
                            this.logging.infoString = "Disconnect Not Normal: " + client.ipClient.ToString() + " - " + DateTime.Now.ToString();
                        }

                        // Failover is not started while the form is being disposed.
                        if (!this.Disposing)
                        {
                            client.doFailover();
                        }
                        // After a disconnect there is nothing left to send to, so the retry loop
                        // stops.
                        break;
                    }
                    else
                    {
                        // Below the limit the failure is counted and logged with the method name,
                        // marking a timeout, and the loop tries again.
                        client.sendFail++;
                        debugger_write(null, "Fail to send command: " + client.ipClient.ToString() + " - " + json["method"].ToString() + (timeout ? " Because of Timeout response" : ""));
                    }
                }
            }
        }

        //---------------------------------------------------------------------
        //text control format
        //---------------------------------------------------------------------
        public void mouseEnter(object sender, EventArgs e)
        {
            // The control under the mouse is remembered before the hint text is shown.
            lastMouseControl = sender;
            // An empty playlist name means a control outside any playlist.
            mouseEnterPlaylist("", sender);
        }

        public void mouseEnterPlaylist(string playlistName, object sender)
        {
            // Shows the hint text that getMouseEnterText builds for the control and playlist in
            // the oscMessage label.
            oscMessage.Text = getMouseEnterText(sender, playlistName); ;
        }
    }
}
