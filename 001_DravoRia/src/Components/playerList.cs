/*
 * Holds three JArrays (names, duration and text) and reads, replaces, appends and counts nested
 * tokens by a path of indexes, one level down per index. The private getToken, setToken, addToken
 * and getSize recurse by taking the first index and passing the rest on. The public wrappers only
 * choose the array. The arrays start null, so until they are set reads give null, sizes give 0 and
 * writes do nothing.
 */
using System;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace DravoRia.Components
{
    public class playerList
    {
        private JArray names = null;
        private JArray duration = null;
        private JArray text = null;

        public playerList()
        {

        }

        public void setNames(JArray array)
        {
            // Keeps the caller's JArray reference, so later edits here change that same array.
            names = array;
        }

        public JArray getNames()
        {
            return names;
        }

        public void clear()
        {
            // Empties the arrays in place and keeps the references, so holders of them see them
            // empty.
            if(names != null)
                names.Clear();
            if (duration != null)
                duration.Clear();
            if(text != null)
                text.Clear();
        }

        public String getTokenNamesAsString(params Int32[] arguments)
        {
            var token = getToken(names, arguments);
            if(token != null)
                return token.ToString();
            // A path that finds nothing gives an empty string instead of null.
            return "";
        }

        public JToken getTokenNames(params Int32[] arguments)
        {
            return getToken(names, arguments);
        }

        public JToken getTokenDuration(params Int32[] arguments)
        {
            return getToken(duration, arguments);
        }

        public JToken getTokenText(params Int32[] arguments)
        {
            return getToken(text, arguments);
        }

        private JToken getToken(JToken array, params Int32[] arguments)
        {
            // The path (2, 1) returns array[2][1]. An empty path or a first index past the end
            // gives null.
            if (array == null || arguments.Length == 0 || arguments[0] >= array.Count())
                return null;
            // A negative first index returns element 0 and ignores the rest of the path: (-1, 3)
            // returns array[0].
            if (arguments[0] < 0)
                return array[0];
            if (arguments.Length == 1)
                return array[arguments[0]];
            return getToken(array[arguments[0]], arguments.Skip(1).ToArray());
        }

        public void setTokenNames(JToken token, params Int32[] arguments)
        {
            setToken(names, token, arguments);
        }

        public void setTokenDuration(JToken token, params Int32[] arguments)
        {
            setToken(duration, token, arguments);
        }

        private void setToken(JToken array, JToken token, params Int32[] arguments)
        {
            // Null array or token, an empty path or an out-of-range index are ignored. The last
            // index replaces an existing element and never grows the array.
            if (array == null || token == null || arguments.Length == 0 || arguments[0] >= array.Count())
                return;
            if (arguments.Length == 1)
            {
                array[arguments[0]] = token;
                return;
            }
            setToken(array[arguments[0]], token, arguments.Skip(1).ToArray());
        }

        public void addTokenNames(JToken token, params Int32[] arguments)
        {
            addToken(names, token, arguments);
        }

        public void addTokenDuration(JToken token, params Int32[] arguments)
        {
            addToken(duration, token, arguments);
        }

        private void addToken(JToken array, JToken token, params Int32[] arguments)
        {
            if (array == null || token == null)
                return;
            // An empty path appends at the current level, so addTokenNames(t, 2) appends t to
            // names[2].
            if (arguments.Length == 0)
            {
                (array as JArray).Add(token);
                return;
            }
            if (arguments[0] >= array.Count())
                return;
            addToken(array[arguments[0]], token, arguments.Skip(1).ToArray());
        }

        public int getSizeNames(params Int32[] arguments)
        {
            return getSize(names, arguments);
        }

        public int getSizeDuration(params Int32[] arguments)
        {
            return getSize(duration, arguments);
        }

        private int getSize(JToken array, params Int32[] arguments)
        {
            if (array == null)
                return 0;
            // An empty path counts the current level: getSizeNames(1) is the count of names[1],
            // and an index past the end gives 0.
            if (arguments.Length == 0)
                return array.Count();
            if (arguments[0] >= array.Count())
                return 0;
            return getSize(array[arguments[0]], arguments.Skip(1).ToArray());
        }

        public void setDuration(JArray array)
        {
            duration = array;
        }

        public void setText(JArray array)
        {
            text = array;
        }

        public JArray getDuration()
        {
            return duration;
        }

        public JArray getText()
        {
            return text;
        }
    }
}
