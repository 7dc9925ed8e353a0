using System;
using System.Linq;
using System.Windows.Forms;
using DravoRia.Controls.SubMain;

namespace DravoRia.Remoting
{
    class Utils
    {
        public enum RemotingType
        {
            NONE,
            BUTTON,
            TRACKBAR,
            COMBOBOX,
            CHECKBOX,
            EVENT,
            NUMERIC,
            PLAYLIST,
            PLAYLISTGOTONR,
            PLAYLISTCHANGEENTRY,
            PLAYLISTGETPOSITION,
            COMPCHANGEENTRY,
            VARIABLE,
            MATRIX,
            PERFOMANCE,
            LOG,
            TIMER,
            UNKNOWN = 0xFF
        }

        public struct RemotingError
        {
            public bool succedd;
            public int errorCode;
            public string msg;
            public Exception exception;
            public static RemotingError noerror()
            {
                return new RemotingError() { succedd = true };
            }
            public static RemotingError error(int errorCode, string errorMessage)
            {
                return new RemotingError() { succedd = false, errorCode = errorCode, msg = errorMessage, exception = null };
            }
            public static RemotingError error(RemotingErrorID errorCode, string errorMessage, Exception ex)
            {
                return new RemotingError() { succedd = false, errorCode = (int)errorCode, msg = errorMessage, exception = ex };
            }

            public static RemotingError errorNullControl()
            {
                return new RemotingError() { succedd = false, errorCode = (int)Utils.RemotingErrorID.NULLERROR, msg = "Control was not found" };

            }
        }

        public enum RemotingErrorID
        {
            NONE = 0,
            NULLERROR = 1,
            GENERICEXCEPTION = 2,
            UNKNOWN = 0xFF,
        }
        public enum RemotingValueOperation {
            NONE,
            ADD,
            SUB,
            DIV,
            MUL,
            UNKNOWN
        }
        public enum RemotingPlaylistType
        {
            NONE,
            GOTONR,
            CHANGEENTRY,
            GETPOSITION,
            CHANGESTART,
            UNKNOWN
        }

        public enum PlayerButtons
        {
            NONE,
            NEXT,
            PREV,
            PAUSE,
            STOP,
            JUMP,
            LOOP,
            OPACITYFULL,
            OPACITYBLACK,
            TAKE,
            UNKNOWN
        }
        public static RemotingValueOperation getRemotingValueOperation(ref string operation)
        {
            if (operation.Contains("++"))
            {
                operation = operation.Replace("++", "");
                return RemotingValueOperation.ADD;
            }
            if (operation.Contains("--"))
            {
                operation = operation.Replace("--", "");
                return RemotingValueOperation.SUB;
            }
            return RemotingValueOperation.NONE;
        }
        public static RemotingType getRemotingType(string typeString)
        {
            switch (typeString)
            {
                case "":
                    return RemotingType.NONE;
                case "button":
                    return RemotingType.BUTTON;
                case "tb":
                    return RemotingType.TRACKBAR;
                case "cb":
                    return RemotingType.COMBOBOX;
                case "checkbox":
                    return RemotingType.CHECKBOX;
                case "event":
                case "eventContinue":
                case "eventOverlay":
                case "eventShortcut":
                    return RemotingType.EVENT;
                case "numeric":
                    return RemotingType.NUMERIC;
                case "playlist":
                    return RemotingType.PLAYLIST;
                case "gotoNr":
                    return RemotingType.PLAYLISTGOTONR;
                case "changeEntry":
                    return RemotingType.PLAYLISTCHANGEENTRY;
                case "getPlaylistPosition":
                    return RemotingType.PLAYLISTGETPOSITION;
                case "changeCompEntry":
                    return RemotingType.COMPCHANGEENTRY;
                case "variable":
                    return RemotingType.VARIABLE;
                case "matrix":
                    return RemotingType.MATRIX;
                case "performance":
                case "getLayerProps":
                    return RemotingType.PERFOMANCE;
                case "log":
                    return RemotingType.LOG;
                case "customtimer":
                    return RemotingType.TIMER;
                default: return RemotingType.UNKNOWN;

            }
        }
        public static RemotingPlaylistType getRemotingPlaylistType(string typeString)
        {
            switch (typeString)
            {
                case "":
                    return RemotingPlaylistType.NONE;
                case "gotoNr":
                    return RemotingPlaylistType.GOTONR;
                case "changeEntry":
                    return RemotingPlaylistType.CHANGEENTRY;
                case "getPlaylistPosition":
                    return RemotingPlaylistType.GETPOSITION;
                case "numeric":
                    return RemotingPlaylistType.CHANGESTART;
                default: return RemotingPlaylistType.UNKNOWN;

            }
        }

        public static Form34 getMainForm()
        {
            return Application.OpenForms["Form34"] as Form34;
        }
        public static T getControl<T>(string name) where T : Control
        {
            var mainForm = getMainForm();
            if (mainForm == null)
            {
                throw new Exception("mainform missing. This should never happen.");
            }

            var controls = mainForm.Controls.Find(name, true);
            if (controls.Length == 0)
            {
                throw new Exception("Control with name: "+name+" not found");
            }
            return controls[0] as T;
        }
        public static T getControl<T>(Control control, string name) where T : Control
        {
            if(control == null)
            {
                return Utils.getControl<T>(name);
            }
            var c = control.Controls[name];
            if (c == null)
            {
                throw new Exception("SubControl with Name: "+name+" not found.");
            }
            return c as T;
        }

        public static Utils.RemotingError invokeControl<T>(T control, Action<T> cb) where T : Control
        {
            if (control == null)
            {
                return RemotingError.errorNullControl();
            }
            try
            {
                if (control.InvokeRequired)
                {
                    control.BeginInvoke(cb, control);
                }
                else
                {
                    cb(control);
                }
            }
            catch (Exception e)
            {
                return Utils.RemotingError.error(RemotingErrorID.GENERICEXCEPTION, "Fail Invoke Remoting Control.", e);
            }
            return RemotingError.noerror();
        }
        public static Utils.RemotingError invokeControl<T,T1>(T control, Action<T,T1> cb, T1 a1) where T : Control
        {
            if (control == null)
            {
                return RemotingError.errorNullControl();
            }
            try
            {
                if (control.InvokeRequired)
                {
                    control.BeginInvoke(cb, control, a1);
                }
                else
                {
                    cb(control, a1);
                }
            }
            catch (Exception e)
            {
                return Utils.RemotingError.error(RemotingErrorID.GENERICEXCEPTION, "Fail Invoke Remoting Control.", e);
            }
            return RemotingError.noerror();
        }
        public static Utils.RemotingError invokeControl<T,T1,T2>(T control, Action<T,T1,T2> cb, T1 a1, T2 a2) where T : Control
        {
            if (control == null)
            {
                return RemotingError.errorNullControl();
            }
            try
            {
                if (control.InvokeRequired)
                {
                    control.BeginInvoke(cb, control, a1, a2);
                }
                else
                {
                    cb(control, a1, a2);
                }
            }
            catch (Exception e)
            {
                return Utils.RemotingError.error(RemotingErrorID.GENERICEXCEPTION, "Fail Invoke Remoting Control.", e);
            }
            return RemotingError.noerror();
        }

        public static Utils.RemotingError invokeControl<T, R>(T control, Func<T, R> cb, ref R res) where T : Control
        {
            if (control == null)
            {
                return RemotingError.errorNullControl();
            }
            try
            {
                if (control.InvokeRequired)
                {
                    var waiter = control.BeginInvoke(cb, control);
                    waiter.AsyncWaitHandle.WaitOne();
                    res = (R)control.EndInvoke(waiter);
                }
                else
                {
                    res = cb(control);
                }
            }
            catch (Exception e)
            {
                return Utils.RemotingError.error(RemotingErrorID.GENERICEXCEPTION, "Fail Invoke Remoting Control.", e);
            }
            return RemotingError.noerror();
        }

        public static System.Reflection.MethodInfo GetMethodInfo<A1>(Action<A1> action)
        {
            return action.Method;
        }
        public static System.Reflection.MethodInfo GetMethodInfo<A1, A2>(Action<A1, A2> action)
        {
            return action.Method;
        }
        public static System.Reflection.MethodInfo GetMethodInfo<A1, R>(Func<A1, R> action)
        {
            
            return action.Method;
        }

    }
}
