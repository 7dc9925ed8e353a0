/*
 * Routes incoming OSC messages to remote-control handler functions found by reflection. The
 * constructor only stores settings; init then either builds the older OSCRemotingDeprecated
 * handler or opens an OSCListener and subscribes to its events. Each received address is split
 * into an object name and arguments, and any OSC arguments are appended to those arguments. The
 * object name picks both the handler method and how many arguments it is given. Dispose closes
 * whichever of the two handlers init created.
 */
using BM_OSC;
using System;
using System.Linq;
using System.Net;
using System.Reflection;

namespace DravoRia.Remoting
{
    public class OSCRemoting : IDisposable
    {
        OSCListener listener;
        Form34 mainForm;
        private int m_port;
        private IPAddress m_adapter;
        /// <summary>
        /// Depending on the flag passed to init, either this or listener is set, but not both.
        /// </summary>
        private OSCRemotingDeprecated oscDeprecated;

        /// <summary>
        /// Nothing is opened here, so no messages arrive until init is called.
        /// </summary>
        public OSCRemoting(Form34 main, int port, IPAddress adapter)
        {
            mainForm = main;
            m_port = port;
            m_adapter = adapter;
        }

        /// <summary>
        /// With the flag set, only the deprecated handler is built and a constructor exception
        /// yields false. Otherwise the listener is created and true is returned.
        /// </summary>
        public bool init(bool useDeprecatedApi)
        {
            if (useDeprecatedApi == true)
            {
                try
                {
                    oscDeprecated = new OSCRemotingDeprecated(mainForm);
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }

            mainForm.getConfig();
            this.listener = new OSCListener(m_port, "OSC Receiver ThirdParty", m_adapter);
            listener.OSCReceived += new EventHandler<OSCListener.OSCReceivedEventArgs>(Listener_OSCReceived);
            listener.OSCReceivedError += new EventHandler<OSCListener.OSCReceivedErrorEventArgs>(Listener_OSCReceivedError);

            return true;
        }

        /// <summary>
        /// Each handler is released only if init created it and is then set to null, so a second
        /// Dispose call does nothing.
        /// </summary>
        public void Dispose()
        {
            if (oscDeprecated != null)
            {
                oscDeprecated.Dispose();
                oscDeprecated = null;
            }

            if (listener != null)
            {
                listener.Close();
                listener.Dispose();
                listener = null;
            }
        }

        /// <summary>
        /// Errors from the listener are written to the form's debugger together with the listener's
        /// error text.
        /// </summary>
        void Listener_OSCReceivedError(object sender, OSCListener.OSCReceivedErrorEventArgs e)
        {
            mainForm.debugger_write(e.ex, e.error);
        }

        public void Listener_OSCReceived(object sender, OSCListener.OSCReceivedEventArgs e)
        {
            try
            {
                // The leading slash is dropped before splitting, so "/osc/button/start" becomes
                // ["osc", "button", "start"]; an empty address throws here and the catch below
                // logs it.
                string[] addressParts = e.address.Substring(1).Split('/');
                int addressPartsLength = addressParts.Length;
                if (addressPartsLength < 2)
                    return;

                if (addressParts[0] != "osc")
                    return;

                // The rewritten address is split again, but the "osc" prefix is not checked a
                // second time.
                if (addressParts[1] != "variable")
                {
                    e.address = mainForm.config_Control.checkVariable(e.address);
                    addressParts = e.address.Substring(1).Split('/');
                }

                string objectName = addressParts[1];
                // The first two segments are dropped and the non-null arguments are appended as
                // strings, so "/osc/trackbar/volume" with argument 0.5 gives ["volume", "0.5"].
                addressParts = addressParts.Skip(2).ToArray();
                if (e.arguments != null)
                    addressParts = addressParts.Concat(e.arguments.Where(x => x != null).Select(x => x.ToString()).ToArray()).ToArray();
                // The count is taken again because the argument array has changed, and every case
                // below checks its minimum against this count.
                addressPartsLength = addressParts.Length;

                MethodInfo methodInfo;
                // The handler is looked up by object name, the event kinds under the event
                // function; names with no matching function are ignored without logging.
                RemotingFunctionsWrapper.functionExisit(Utils.getRemotingType(objectName) == Utils.RemotingType.EVENT ? "event" : objectName, out methodInfo);
                if (methodInfo == null) return;
                // A message with too few parts returns without logging, and extra parts are
                // ignored. Every handler is invoked as a static method.
                switch (Utils.getRemotingType(objectName))
                {
                    case Utils.RemotingType.BUTTON: // function(button_name)
                        if (addressPartsLength < 1)
                            return;

                        methodInfo.Invoke(null, new object[] { addressParts[0] });
                        break;

                    case Utils.RemotingType.COMBOBOX: // function(combobox_name/item)
                        if (addressPartsLength < 2)
                            return;

                        methodInfo.Invoke(null, new object[] { addressParts[0], addressParts[1] });
                        break;

                    case Utils.RemotingType.TRACKBAR: // function(trackbar_name/value)
                        if (addressPartsLength < 2)
                            return;

                        methodInfo.Invoke(null, new object[] { addressParts[0], addressParts[1] });
                        break;

                    case Utils.RemotingType.CHECKBOX: // function(checkbox_name/value)
                        if (addressPartsLength < 2)
                            return;

                        methodInfo.Invoke(null, new object[] { addressParts[0], addressParts[1] });
                        break;

                    case Utils.RemotingType.NUMERIC: // function(numeric_name/value)
                        if (addressPartsLength < 2)
                            return;

                        methodInfo.Invoke(null, new object[] { addressParts[0], addressParts[1] });
                        break;

                    // Unlike the other cases, the object name itself is passed along with the
                    // first part, so the shared event function can tell the event kinds apart.
                    case Utils.RemotingType.EVENT: // function(event_name)
                        if (addressPartsLength < 1)
                            return;

                        methodInfo.Invoke(null, new object[] { objectName, addressParts[0] });
                        break;

                    case Utils.RemotingType.LOG: // function(log_name)
                        if (addressPartsLength < 1)
                            return;

                        methodInfo.Invoke(null, new object[] { addressParts[0] });
                        break;

                    // The four parts are passed in order, so a message that leaves one out shifts
                    // the later values into the wrong parameters.
                    case Utils.RemotingType.PLAYLIST: // function(playlist_function, playlist_name, player, itemToLoad)
                        if (addressPartsLength < 4)
                            return;

                        methodInfo.Invoke(null, new object[] { addressParts[0], addressParts[1], addressParts[2], addressParts[3] });
                        break;

                    case Utils.RemotingType.TIMER: // function(timer_function, power_state, timer_name)
                        if (addressPartsLength < 3)
                            return;

                        methodInfo.Invoke(null, new object[] { addressParts[0], addressParts[1], addressParts[2] });
                        break;
                }
            }
            catch (Exception ex)
            {
                // Exceptions thrown by parsing, the variable check or the invoked handler are
                // logged under "OSC" and are not passed back to the listener.
                mainForm.debugger_write(ex, "OSC");
            }
        }
    }
}
