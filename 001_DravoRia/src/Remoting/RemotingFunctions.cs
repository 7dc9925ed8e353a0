/*
 * Lets remote commands drive and query the main window's controls by name, including buttons,
 * combo boxes, faders, numeric fields, check boxes, playlists, player buttons, custom timers,
 * events and client layers. Each setter finds a control through Utils.getControl, wraps the change
 * in a lambda and passes it with its arguments to Utils.invokeControl. Each getter passes a lambda
 * that returns the value, together with a ref variable that the helper fills. String overloads
 * parse text first (integers, booleans, en-US decimals, "++"/"--" prefixes) and then delegate to
 * typed overloads. Playlist queries turn grid rows into Newtonsoft JSON and throw when the main
 * form or player is missing, whereas most commands simply return.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace DravoRia.Remoting
{
    /// <summary>
    /// Static-only holder with no fields; all shared state lives in the main form returned by
    /// Utils.getMainForm and in the controls it owns.
    /// </summary>
    class RemotingFunctions
    {


        /// <summary>
        /// Clicks a named BMButton; a name that resolves to no button makes the call a no-op, since
        /// the click is only handed on when getControl returned a control.
        /// </summary>
        public static void invokeButton(String name)
        {
            Controls._00Generic.BMButton b = Utils.getControl<Controls._00Generic.BMButton>(name);
            if (b == null)
            {
                return;
            }

            // PerformClick runs inside the lambda given to Utils.invokeControl rather than
            // directly here, so the click goes through the same helper every other control change
            // in this class uses.
            Utils.invokeControl(b, (Controls._00Generic.BMButton btn) =>
            {
                btn.PerformClick();
            });
        }


        /// <summary>
        /// Sets the combo box's Text from a string; an unknown name returns without touching
        /// anything.
        /// </summary>
        public static void invokeCombobox(String name, String value)
        {
            System.Windows.Forms.ComboBox cb = Utils.getControl<System.Windows.Forms.ComboBox>(name);
            if (cb == null)
            {
                return;
            }

            Utils.invokeControl(cb, (System.Windows.Forms.ComboBox cb1, String s) =>
            {
                cb1.Text = s;
            }, value);
        }



        /// <summary>
        /// Selects by index; the lambda range-checks against the item count at the time it runs, so
        /// with 3 items 0..2 select an item, -1 clears the selection (the WinForms no-selection
        /// index), and 3 or -2 are ignored.
        /// </summary>
        public static void invokeCombobox(String name, int value)
        {
            System.Windows.Forms.ComboBox cb = Utils.getControl<System.Windows.Forms.ComboBox>(name);
            Utils.invokeControl(cb, (System.Windows.Forms.ComboBox cb1, int s) =>
            {
                if (s < -1 || s >= cb1.Items.Count)
                {
                    return;
                }

                cb1.SelectedIndex = s;
            }, value);
        }



        /// <summary>
        /// Reads Text through the ref overload of Utils.invokeControl: the lambda returns the value
        /// and the helper stores it in val, which keeps "" if nothing is written.
        /// </summary>
        public static String getComboboxText(String name)
        {
            System.Windows.Forms.ComboBox cb = Utils.getControl<System.Windows.Forms.ComboBox>(name);
            String val = "";

            Utils.invokeControl(cb, (System.Windows.Forms.ComboBox cb1) =>
            {
                return cb1.Text;
            }, ref val);

            return val;
        }



        /// <summary>
        /// Same ref pattern for SelectedIndex with 0 as the fallback; a combo box with nothing
        /// selected reports -1 from the lambda.
        /// </summary>
        public static int getComboboxIndex(String name)
        {
            System.Windows.Forms.ComboBox cb = Utils.getControl<System.Windows.Forms.ComboBox>(name);
            int val = 0;

            Utils.invokeControl(cb, (System.Windows.Forms.ComboBox cb1) =>
            {
                return cb1.SelectedIndex;
            }, ref val);

            return val;
        }


        /// <summary>
        /// Accepts a text command for a fader: "++N" steps up by N, "--N" steps down by N, and a
        /// plain number sets the value absolutely. A null value or a missing main form returns
        /// before anything is parsed.
        /// </summary>
        public static void invokeTrackBar(String name, String val)
        {
            if(val == null)
            {
                return;
            }

            Form34 form = Utils.getMainForm();
            if(form == null)
            {
                return;
            }

            Controls._00Generic.BMFader tk = Utils.getControl<Controls._00Generic.BMFader>(name);
            Action<Controls._00Generic.BMFader, int> a = null;

            int tempValue = 0;


            // "++" is tested before "--"; Replace strips every occurrence, so "5++" works as well
            // as "++5", both leaving "5" to parse.
            if (val.Contains("++"))
            {
                val = val.Replace("++", "");
                a = (Controls._00Generic.BMFader t, int v) =>
                {
                    // A step only applies when it is positive and stays inside the range: with
                    // Value 95 and Maximum 100, "++10" gives 105, so the fader stays at 95 instead
                    // of clamping.
                    if (t.Value + v <= t.Maximum && v > 0)
                    {
                        t.Value += v;
                    }
                };
            }
            else if (val.Contains("--"))
            {
                val = val.Replace("--", "");
                a = (Controls._00Generic.BMFader t, int v) =>
                {
                    // Mirror of the increment: with Value 3 and Minimum 0, "--5" would reach -2
                    // and is ignored.
                    if (t.Value - v >= t.Minimum && v > 0)
                    {
                        t.Value -= v;
                    }
                };
            }
            else
            {
                a = (Controls._00Generic.BMFader t, int v) =>
                {
                    // Absolute set: out-of-range values are dropped, and a value equal to the
                    // current one is not written again. "-3" contains no "--", so it parses as -3
                    // and lands in this branch.
                    if (v <= t.Maximum && v >= t.Minimum && t.Value != v)
                    {
                        t.Value = v;
                    }
                };
            }


            // Parsing happens after the prefix was removed, so only the number is parsed; text
            // such as "++abc" fails here and is reported through the debugger output.
            if (int.TryParse(val, out tempValue))
            {
                if(a != null)
                {
                    Utils.invokeControl(tk, a, tempValue);
                }
                else
                {
                    form.debugger_write(null, "Remoting: Fader not existing");
                }
            }
            else
            {
                form.debugger_write(null, "Remoting: value could not be parsed or is out of range for fader");
            }
            
        }
        

        /// <summary>
        /// Typed absolute fader set with the same rules as the plain-number branch of
        /// invokeTrackBar: values outside Minimum..Maximum are rejected and the current value is
        /// not rewritten.
        /// </summary>
        public static void FaderSet(String name, int value)
        {
            Controls._00Generic.BMFader tk = Utils.getControl<Controls._00Generic.BMFader>(name);
            Action<Controls._00Generic.BMFader, int> a = (Controls._00Generic.BMFader t, int v) =>
            {
                if (v <= t.Maximum && v >= t.Minimum && t.Value != v)
                {
                    t.Value = v;
                }
            };

            Utils.invokeControl(tk, a, value);
        }

        /// <summary>
        /// Moves the fader by a signed offset and clamps at the ends instead of rejecting: Value
        /// 90, Maximum 100 and value 20 give 110, clamped to 100; Value 5, Minimum 0 and value -8
        /// end at 0.
        /// </summary>
        public static void FaderSetRelativ(String name, int value)
        {
            Controls._00Generic.BMFader tk = Utils.getControl<Controls._00Generic.BMFader>(name);
            Action<Controls._00Generic.BMFader, int> a = (Controls._00Generic.BMFader t, int v) =>
            {
                int newVal = t.Value + v;

                if(newVal <= t.Minimum)
                {
                    newVal = t.Minimum;
                }
                else if(newVal >= t.Maximum)
                {
                    newVal = t.Maximum;
                }


                // Writing only on a real change avoids assigning the same Value again when the
                // clamp leaves the fader where it already was.
                if (t.Value != newVal)
                {
                    t.Value = newVal;
                }
            };

            Utils.invokeControl(tk, a, value);
        }

        /// <summary>
        /// Reads the fader Value as a decimal through the ref pattern; 0 is returned when nothing
        /// is written.
        /// </summary>
        public static decimal FaderGetValue(String name)
        {
            Controls._00Generic.BMFader tk = Utils.getControl<Controls._00Generic.BMFader>(name);
            decimal val = 0;

            Utils.invokeControl<Controls._00Generic.BMFader, decimal>(tk, (Controls._00Generic.BMFader t) =>
            {
                return t.Value;
            }, ref val);

            return val;
        }

        /// <summary>
        /// Only "true" or "false" in any letter case pass bool.TryParse, with surrounding
        /// whitespace allowed; other text, including "1" or null, is ignored without any message.
        /// </summary>
        public static void invokeCheckbox(String name, String value)
        {
            bool tempVal = false;
            if (bool.TryParse(value, out tempVal))
            {
                invokeCheckbox(name, tempVal);
            }
        }

        /// <summary>
        /// Setting Checked raises the box's CheckedChanged handlers when the state actually
        /// changes, so remote changes trigger the same reactions as a user click on the box.
        /// </summary>
        public static void invokeCheckbox(String name, bool value)
        {
            System.Windows.Forms.CheckBox cb = Utils.getControl<System.Windows.Forms.CheckBox>(name);
            Utils.invokeControl(cb, (System.Windows.Forms.CheckBox c, bool v) =>
            {
                c.Checked = v;
            }, value);
        }

        /// <summary>
        /// Reads Checked via the ref pattern, with false as the fallback.
        /// </summary>
        public static bool getCheckbox(String name)
        {
            System.Windows.Forms.CheckBox cb = Utils.getControl<System.Windows.Forms.CheckBox>(name);
            bool value = false;

            Utils.invokeControl<System.Windows.Forms.CheckBox, bool>(cb, (System.Windows.Forms.CheckBox c) =>
            {
                return c.Checked;
            }, ref value);

            return value;
        }


        /// <summary>
        /// Text entry point for numeric fields; control optionally narrows the name lookup to a
        /// parent control, which the playlist path uses. getRemotingValueOperation takes value by
        /// ref, so it can both choose ADD, SUB or NONE and rewrite the text before it is parsed.
        /// </summary>
        public static void invokeNumeric(String name, String value, System.Windows.Forms.Control control = null)
        {
            Form34 form = Utils.getMainForm();
            if(form == null)
            {
                return;
            }

            Utils.RemotingValueOperation operation = Utils.getRemotingValueOperation(ref value);
            // Parsing with en-US and NumberStyles.Any makes "." the decimal separator and "," a
            // group separator whatever the machine culture: "1,234.5" parses to 1234.5, and signs
            // and surrounding whitespace are accepted.
            System.Globalization.CultureInfo culture = new System.Globalization.CultureInfo("en-us");

            decimal val;
            if (decimal.TryParse(value, System.Globalization.NumberStyles.Any, culture, out val))
            {
                invokeNumeric(name, val, operation, control);
            }
            else
            {
                form.debugger_write(null, "Remoting: value could not be parsed for: " + name);
            }
        }

        /// <summary>
        /// Applies the parsed decimal according to the operation: absolute values are clamped into
        /// range, while relative ones are rejected when they would leave it.
        /// </summary>
        private static void invokeNumeric(String name, decimal value, Utils.RemotingValueOperation operation, System.Windows.Forms.Control parentControl)
        {
            Controls._00Generic.BMNumericUpDown num = Utils.getControl<Controls._00Generic.BMNumericUpDown>(parentControl, name);
            Action<Controls._00Generic.BMNumericUpDown, decimal, Utils.RemotingValueOperation> a = (Controls._00Generic.BMNumericUpDown t, decimal v, Utils.RemotingValueOperation op) =>
            {
                switch(op)
                {
                    // Any operation value other than NONE, ADD or SUB leaves the control as it is.
                    default:
                        break;

                    case Utils.RemotingValueOperation.NONE:

                        // NONE clamps: with Minimum 0 and Maximum 10, v 15 sets 10 and v -2 sets
                        // 0; an equal value leaves the control untouched.
                        if(v == t.Value)
                        {

                        }
                        else if(v > t.Maximum)
                        {
                            t.Value = t.Maximum;
                        }
                        else if(v < t.Minimum)
                        {
                            t.Value = t.Minimum;
                        }
                        else
                        {
                            t.Value = v;
                        }
                        
                        break;

                    // ADD does not clamp: with Value 8 and Maximum 10, v 5 would give 13, so
                    // nothing changes; v 2 gives exactly 10 and is applied.
                    case Utils.RemotingValueOperation.ADD:
                        if (t.Value + v <= t.Maximum)
                        {
                            t.Value += v;
                        }

                        break;

                    // SUB is likewise all-or-nothing against Minimum: with Value 1 and Minimum 0,
                    // v 3 is ignored.
                    case Utils.RemotingValueOperation.SUB:
                        if (t.Value - v >= t.Minimum)
                        {
                            t.Value -= v;
                        }

                        break;
                }
            };

            // The value and operation are passed as arguments rather than captured by the lambda,
            // matching the three-argument invokeControl overload.
            Utils.invokeControl(num, a, value, operation);
        }


        /// <summary>
        /// Integer absolute set for numeric fields with the same rules as FaderSet; the int is
        /// widened to decimal for the comparisons with Minimum, Maximum and Value.
        /// </summary>
        public static void NumericSet(String name, int value)
        {
            Controls._00Generic.BMNumericUpDown fader = Utils.getControl<Controls._00Generic.BMNumericUpDown>(name);
            Action<Controls._00Generic.BMNumericUpDown, int> a = (Controls._00Generic.BMNumericUpDown t, int v) =>
            {
                if (v <= t.Maximum && v >= t.Minimum && t.Value != v)
                {
                    t.Value = v;
                }
            };

            Utils.invokeControl(fader, a, value);
        }

        /// <summary>
        /// Relative integer change, computed in decimal and clamped to the range, so Value 2.5,
        /// Minimum 0 and value -4 end at 0 rather than at -1.5.
        /// </summary>
        public static void NumericSetRelativ(String name, int value)
        {
            Controls._00Generic.BMNumericUpDown tk = Utils.getControl<Controls._00Generic.BMNumericUpDown>(name);
            Action<Controls._00Generic.BMNumericUpDown, int> a = (Controls._00Generic.BMNumericUpDown t, int v) =>
            {
                decimal newVal = t.Value + v;

                if (newVal <= t.Minimum)
                {
                    newVal = t.Minimum;
                }
                else if (newVal >= t.Maximum)
                {
                    newVal = t.Maximum;
                }


                if (t.Value != newVal)
                {
                    t.Value = newVal;
                }
            };

            Utils.invokeControl(tk, a, value);
        }

        /// <summary>
        /// Returns the field's current Value via the ref pattern, or 0 if nothing is written.
        /// </summary>
        public static decimal NumericGetValue(String name)
        {
            Controls._00Generic.BMNumericUpDown fader = Utils.getControl<Controls._00Generic.BMNumericUpDown>(name);
            decimal val = 0;

            Utils.invokeControl<Controls._00Generic.BMNumericUpDown, decimal>(fader, (Controls._00Generic.BMNumericUpDown c) =>
            {
                return c.Value;
            }, ref val);

            return val;
        }

        /// <summary>
        /// Dispatches playlist commands by type: playlist names the tab, name names a control
        /// inside it, and value carries the argument. Without a main form nothing happens.
        /// </summary>
        public static void invokePlaylistControl(Utils.RemotingPlaylistType type, String playlist, String name, String value = null, Utils.RemotingType subType = Utils.RemotingType.NONE)
        {
            Form34 form = Utils.getMainForm();
            if (form == null)
            {
                return;
            }

            switch (type)
            {
                // CHANGESTART requires the playlist to exist and value to be an integer, so "12"
                // continues and "12.5" stops here. The text, not the parsed int, then goes through
                // invokeNumeric, scoped to the playlist control so that name finds the field
                // inside it.
                case Utils.RemotingPlaylistType.CHANGESTART:
                    PlaylistControl control = form.getPlaylistControl(playlist);
                    if(control == null)
                    {
                        return;
                    }
                    int tempVal = 0;

                    if(!int.TryParse(value, out tempVal))
                    {
                        break;
                    }


                    invokeNumeric(name, value, control);
                    break;

                // GOTONR takes a 1-based entry number, so "3" selects combo index 2; the lambda
                // then clicks jump and next in that order inside the player. Unparsable text is
                // only logged.
                case Utils.RemotingPlaylistType.GOTONR:
                    {
                        int vv = 0;
                        if (int.TryParse(value, out vv))
                        {
                            Player player = form.getPlayer();
                            Utils.invokeControl(player, (Player p, int v) =>
                            {
                                p.jumb_cb.SelectedIndex = v - 1;
                                p.jump_button.PerformClick();
                                p.next_button.PerformClick();
                            }, vv);


                        }
                        else
                        {
                            form.debugger_write(null, "Could not parse nr value for goto command");
                        }
                    }
                    break;

                case Utils.RemotingPlaylistType.CHANGEENTRY:

                    PlaylistControl c2 = form.getPlaylistControl(playlist);
                    if (c2 == null)
                    {
                        return;
                    }
                    System.Windows.Forms.DataGridView dgw = c2.getDgw();



                    break;

                case Utils.RemotingPlaylistType.GETPOSITION:
                    break;





            }
        }


        /// <summary>
        /// Describes every playlist tab in tab order. Each element is the single-element array from
        /// getPlaylistDescription, so the result is an array of arrays. A tab whose text names no
        /// playlist makes the whole call throw.
        /// </summary>
        public static JArray getPlaylistsDescription()
        {
            Form34 form = Utils.getMainForm();
            if(form == null)
            {
                throw new Exception("Mainform was not set. This should never happen!");
            }

            System.Windows.Forms.TabControl tb = form.getTabControl();
            if(tb == null)
            {
                throw new Exception("Tabcontrol was not set. This should never happen!");
            }

            JArray arr = new JArray();
            foreach (System.Windows.Forms.TabPage tab in tb.TabPages)
            {
                arr.Add(getPlaylistDescription(tab.Text));
            }

            return arr;
        }




        /// <summary>
        /// Builds [ { name, entrys, totalduration, entrycount } ] for one playlist; "entrys" is the
        /// key clients receive. Throws when the playlist or its grid is missing.
        /// </summary>
        public static JArray getPlaylistDescription(String name)
        {
            Form34 form = Utils.getMainForm();
            if (form == null)
            {
                throw new Exception("Mainform was not set. This should never happen!");
            }


            PlaylistControl control = form.getPlaylistControl(name);

            if(control == null)
            {
                throw new Exception("Playlist " + name + " was not found.");
            }


            System.Windows.Forms.DataGridView dgw = control.getDgw();
            if (dgw == null)
            {
                throw new Exception("DGW was not set in Playlist.");
            }

            JArray arr = new JArray();

            JArray entries = new JArray();

            // Each row contributes its cells except the first and the last: with 5 cells, indexes
            // 1..3 become cols and index 4 is the duration.
            foreach (System.Windows.Forms.DataGridViewRow row in dgw.Rows)
            {
                JArray cols = new JArray();
                for (int i = 1; i < row.Cells.Count - 1; i++)
                {
                    cols.Add(row.Cells[i].Value);
                }
                // When durationShow is checked, the last cell's text is parsed as a TimeSpan and
                // sent as seconds, so "00:01:30" becomes 90; otherwise the raw cell value is sent
                // unchanged.
                entries.Add(JObject.FromObject(new
                {
                    cols = cols,
                    duration = form.getConfig().durationShow.Checked ? TimeSpan.Parse(row.Cells[row.Cells.Count - 1].Value.ToString()).TotalSeconds : row.Cells[row.Cells.Count - 1].Value
                }));
            }

            // entrycount is taken from the built array, so it always equals the number of row
            // objects serialised above.
            arr.Add(JObject.FromObject(new
            {
                name = name,
                entrys = entries,
                totalduration = control.getTotalDuration(),
                entrycount = entries.Count
            }));


            return arr;
        }

        /// <summary>
        /// Returns only the tab captions, in tab order, without checking that each one names a
        /// playlist.
        /// </summary>
        public static JArray getPlaylistNames()
        {
            Form34 form = Utils.getMainForm();
            if (form == null)
            {
                throw new Exception("Mainform was not set. This should never happen!");
            }

            System.Windows.Forms.TabControl tb = form.getTabControl();
            if (tb == null)
            {
                throw new Exception("Tabcontrol was not set. This should never happen!");
            }

            JArray arr = new JArray();
            foreach(System.Windows.Forms.TabPage tab in tb.TabPages)
            {
                arr.Add(tab.Text);
            }

            return arr;
        }

        /// <summary>
        /// Serialises every row through the grid-based getPlaylistEntrysRow, giving an array of
        /// {cols, duration} objects shaped like the entrys items of getPlaylistDescription.
        /// </summary>
        public static JArray getPlaylistEntrys(String playlistName)
        {
            Form34 form = Utils.getMainForm();
            if (form == null)
            {
                throw new Exception("Mainform was not set. This should never happen!");
            }


            PlaylistControl control = form.getPlaylistControl(playlistName);

            if(control == null)
            {
                throw new Exception("Playlist " + playlistName + " was not found.");
            }


            System.Windows.Forms.DataGridView dgw = control.getDgw();
            if (dgw == null)
            {
                throw new Exception("DGW was not set in Playlist.");
            }


            JArray arr = new JArray();

            foreach (System.Windows.Forms.DataGridViewRow row in dgw.Rows)
            {
                arr.Add(getPlaylistEntrysRow(dgw, row.Index));
            }

            return arr;
        }

        /// <summary>
        /// Name-based lookup of a single row; row is 0-based and must satisfy 0 &lt;= row &lt;
        /// RowCount, so 3 rows allow 0..2, and any other index throws.
        /// </summary>
        public static JObject getPlaylistEntrysRow(String playlistName, int row)
        {
            Form34 form = Utils.getMainForm();
            if (form == null)
            {
                throw new Exception("Mainform was not set. This should never happen!");
            }


            PlaylistControl control = form.getPlaylistControl(playlistName);

            if(control == null)
            {
                throw new Exception("Playlist " + playlistName + " was not found.");
            }


            System.Windows.Forms.DataGridView dgw = control.getDgw();
            if (dgw == null)
            {
                throw new Exception("DGW was not set in Playlist.");
            }

            if(row < 0 || row >= dgw.RowCount)
            {
                throw new Exception("DGW row can not be negative or bigger than Size.");
            }



            return getPlaylistEntrysRow(dgw, row);
        }

        /// <summary>
        /// Shared row serialiser; callers pass an index already inside dgw.Rows. The column split
        /// and the duration conversion are the same as in getPlaylistDescription.
        /// </summary>
        public static JObject getPlaylistEntrysRow(System.Windows.Forms.DataGridView dgw, int idx)
        {
            Form34 form = Utils.getMainForm();
            if (form == null)
            {
                throw new Exception("Mainform was not set. This should never happen!");
            }

            System.Windows.Forms.DataGridViewRow row = dgw.Rows[idx];

            JArray arr = new JArray();
            for (int i = 1; i < row.Cells.Count - 1; i++)
            {
                arr.Add(row.Cells[i].Value);
            }
            return JObject.FromObject(new
            {
                cols = arr,
                duration = form.getConfig().durationShow.Checked ? TimeSpan.Parse(row.Cells[row.Cells.Count - 1].Value.ToString()).TotalSeconds : row.Cells[row.Cells.Count - 1].Value
            });
        }

        /// <summary>
        /// Serialises the public members of the player's mSwitch.mTime object as JSON, so the shape
        /// of the result follows that object's type.
        /// </summary>
        public static JObject getCurrentPlaylistTime()
        {
            Form34 form = Utils.getMainForm();
            if (form == null)
            {
                throw new Exception("Mainform was not set. This should never happen!");
            }

            Player player = form.getPlayer();
            if (player == null)
            {
                throw new Exception("Player Control was not set. This should never happen!");
            }


            return JObject.FromObject(player.mSwitch.mTime);
            
        }

        /// <summary>
        /// The position comes from the playlist the player is running, not from the selected tab;
        /// the call throws when no playlist is running.
        /// </summary>
        public static int getCurrentPlaylistPosition()
        {
            Form34 form = Utils.getMainForm();
            if (form == null)
            {
                throw new Exception("Mainform was not set. This should never happen!");
            }

            Player player = form.getPlayer();
            if (player == null)
            {
                throw new Exception("Player Control was not set. This should never happen!");
            }

            PlaylistControl control = player.getPlaylistControl();
            if(control == null)
            {
                throw new Exception("No Playlist running");
            }


            return control.getCurrentRow(false);
        }

        /// <summary>
        /// Returns the name of the playlist the player is running, under the same error rules as
        /// getCurrentPlaylistPosition.
        /// </summary>
        public static String getCurrentPlaylistName()
        {
            Form34 form = Utils.getMainForm();
            if (form == null)
            {
                throw new Exception("Mainform was not set. This should never happen!");
            }

            Player player = form.getPlayer();
            if (player == null)
            {
                throw new Exception("Player Control was not set. This should never happen!");
            }

            PlaylistControl control = player.getPlaylistControl();
            if (control == null)
            {
                throw new Exception("No Playlist running");
            }

            return control.getName();
        }


        /// <summary>
        /// Maps a button enum to a click on the matching player button; unlike most command methods
        /// here, it throws when the main form or player is missing. Values without a case fall to
        /// default and do nothing.
        /// </summary>
        public static void PlayerButtons(Utils.PlayerButtons type)
        {
            Form34 form = Utils.getMainForm();
            if(form == null)
            {
                throw new Exception("Mainform was not set. This should never happen!");
            }

            Player player = form.getPlayer();

            if(player == null)
            {
                throw new Exception("Player Control was not set. This should never happen!");
            }

            switch(type)
            {
                default:
                    break;


                case Utils.PlayerButtons.NEXT:
                    Utils.invokeControl(player.next_button, (Controls._00Generic.BMButton btn) =>
                    {
                        btn.PerformClick();
                    });
                    break;


                case Utils.PlayerButtons.PREV:
                    Utils.invokeControl(player.prev_button, (Controls._00Generic.BMButton btn) =>
                    {
                        btn.PerformClick();
                    });
                    break;


                // PAUSE is served by clicking play_button.
                case Utils.PlayerButtons.PAUSE:
                    Utils.invokeControl(player.play_button, (Controls._00Generic.BMButton btn) =>
                    {
                        btn.PerformClick();
                    });
                    break;


                case Utils.PlayerButtons.STOP:
                    Utils.invokeControl(player.stop_button, (Controls._00Generic.BMButton btn) =>
                    {
                        btn.PerformClick();
                    });
                    break;

                case Utils.PlayerButtons.JUMP:
                    Utils.invokeControl(player.jump_button, (Controls._00Generic.BMButton btn) =>
                    {
                        btn.PerformClick();
                    });
                    break;

                case Utils.PlayerButtons.LOOP:
                    Utils.invokeControl(player.loop_button, (Controls._00Generic.BMButton btn) =>
                    {
                        btn.PerformClick();
                    });
                    break;


                case Utils.PlayerButtons.OPACITYFULL:
                    Utils.invokeControl(player.opacityFull, (Controls._00Generic.BMButton btn) =>
                    {
                        btn.PerformClick();
                    });
                    break;

                case Utils.PlayerButtons.OPACITYBLACK:
                    Utils.invokeControl(player.fade_to_black, (Controls._00Generic.BMButton btn) =>
                    {
                        btn.PerformClick();
                    });
                    break;

                case Utils.PlayerButtons.TAKE:
                    Utils.invokeControl(player.take_button, (Controls._00Generic.BMButton btn) =>
                    {
                        btn.PerformClick();
                    });
                    break;
            }


        }




        /// <summary>
        /// Writes value into the variable grid, whose column 0 holds names and column 1 holds
        /// values. Only the first row whose name matches is updated; rows with null or empty names
        /// never match, and a null value is stored as "".
        /// </summary>
        private static void invokeVariable(String name, String value)
        {

            Form34 form = Utils.getMainForm();
            if (form == null)
            {
                return;
            }

            System.Windows.Forms.DataGridView dgw = form.getConfig().dgw_variable;

            for (int i = 0; i < dgw.Rows.Count; i++)
            {
                if ((dgw.Rows[i].Cells[0].Value != null) && (dgw.Rows[i].Cells[0].Value.ToString() != "") && (dgw.Rows[i].Cells[0].Value.ToString() == name))
                {
                    dgw.Rows[i].Cells[1].Value = (value != null) ? value : "";
                    return;
                }
            }
        }


        /// <summary>
        /// Looks up a MatrixControl by name and calls its sendCommand; unknown names are ignored.
        /// </summary>
        private static void invokeMatrix(String name)
        {
            Controls.Config.Matrix.MatrixControl control = Utils.getControl<Controls.Config.Matrix.MatrixControl>(name);

            if (control == null)
            {
                return;
            }

            control.sendCommand();
        }



        /// <summary>
        /// Writes both strings to the console as "val - val2".
        /// </summary>
        private static void getPerformance(String val, String val2)
        {
            System.Console.WriteLine(val + " - " + val2);
        }


        /// <summary>
        /// Runs the main form's bmButton1 click handler directly with a null sender and null args;
        /// nothing happens without a main form.
        /// </summary>
        private static void invokeLayerProps()
        {
            Form34 form = Utils.getMainForm();
            if (form == null)
            {
                return;
            }

            form.bmButton1_Click(null, null);
        }


        /// <summary>
        /// Only while logging is active in config, the message is stored in logging.infoString with
        /// the current local time appended in the machine culture's default format.
        /// </summary>
        public static void invokeLog(String msg)
        {
            Form34 form = Utils.getMainForm();
            if (form == null)
            {
                return;
            }

            if (form.getConfig().logActive)
            {
                form.logging.infoString = msg + " - " + DateTime.Now.ToString();
            }
        }


        /// <summary>
        /// Text entry point: timerindex must be a 0-based integer inside customTimer, so with 4
        /// timers "0" to "3" are accepted, while "4" or "x" return quietly. The operation text is
        /// mapped by getTimerOperation.
        /// </summary>
        public static void invokeCustomTimer(String timerindex, String operation, String value)
        {

            int index = 0;

            if (!int.TryParse(timerindex, out index))
            {
                return;
            }

            Form34 form = Utils.getMainForm();
            if (form == null)
            {
                return;
            }

            config_control.CustomStopwatch[] stops = form.getConfig().customTimer;

            if (index < 0 || index >= stops.Length)
            {
                return;
            }

            invokeCustomTimer(stops[index], config_control.getTimerOperation(operation), value);
        }


        /// <summary>
        /// Typed entry point with the same 0-based bounds check as the text overload.
        /// </summary>
        public static void invokeCustomTimer(int idx, config_control.TimerOperation operation, string value = null)
        {

            Form34 form = Utils.getMainForm();
            if (form == null)
            {
                return;
            }

            config_control.CustomStopwatch[] stops = form.getConfig().customTimer;

            if (idx < 0 || idx >= stops.Length)
            {
                return;
            }

            invokeCustomTimer(stops[idx], operation, value);
        }


        /// <summary>
        /// Dispatch on one stopwatch: only SET uses value, the other operations ignore it, and
        /// unmatched operations do nothing.
        /// </summary>
        private static void invokeCustomTimer(config_control.CustomStopwatch watch, config_control.TimerOperation operation, String value)
        {
            switch(operation)
            {
                default:
                    break;

                case config_control.TimerOperation.SET:
                    watch.set(value);
                    break;

                case config_control.TimerOperation.PLAY:
                    watch.play();
                    break;

                case config_control.TimerOperation.PAUSE:
                    watch.pause();
                    break;

                case config_control.TimerOperation.RESET:
                    watch.reset();
                    break;
            }
        }

        /// <summary>
        /// Same as getCurrentPlaylistTime, but for the time object of the player's event switch.
        /// </summary>
        public static JObject getCurrentEventTime()
        {
            Form34 form = Utils.getMainForm();
            if (form == null)
            {
                throw new Exception("Mainform was not set. This should never happen!");
            }

            Player player = form.getPlayer();
            if (player == null)
            {
                throw new Exception("Player Control was not set. This should never happen!");
            }

            return JObject.FromObject(player.mEventSwitch.mTime);
        }



        /// <summary>
        /// Maps the type text to an eventType via getEventType and forwards to the typed overload.
        /// </summary>
        public static void invokeEvent(String type, String name)
        {
            invokeEvent(eventControlBtn.getEventType(type), name);
        }

        /// <summary>
        /// Fires an event by name. normal first looks for a matching event button and then falls
        /// back to playlist tabs; shortcut, continues and overaly only search the tabs. Types
        /// without a case do nothing.
        /// </summary>
        public static void invokeEvent(eventControlBtn.eventType type, String name)
        {
            Form34 form = Utils.getMainForm();
            if (form == null)
            {
                return;
            }

            switch (type)
            {

                case eventControlBtn.eventType.normal:
                    // Searches each eventEmptyControl for a child keyed "bmPanel1" and, inside it,
                    // a control keyed "btn"; the string indexer of ControlCollection yields null
                    // for a missing key, hence the checks. The first button whose caption equals
                    // name is clicked and the method returns, so playlists are not tried.
                    foreach (Controls.Event.eventEmptyControl et in form.eventPanel.Controls.OfType<Controls.Event.eventEmptyControl>())
                    {
                        System.Windows.Forms.Control p = et.Controls["bmPanel1"];
                        if (p != null)
                        {
                            eventControlBtn ev = p.Controls["btn"] as eventControlBtn;
                            if ((ev != null) && ev.event_btn.Text == name)
                            {
                                Utils.invokeControl(ev, (eventControlBtn btn) =>
                                {
                                    btn.event_btn.PerformClick();
                                });
                                return;
                            }
                        }
                    }

                    //its an playlist
                    foreach (System.Windows.Forms.TabPage tab in form.tabControl1.TabPages)
                    {
                        // The tab loop does not stop at a match, so every tab carrying that
                        // caption gets its own event_take2 call.
                        if (tab.Text == name)
                        {
                            form.event_take2(tab.Text, eventControlBtn.eventType.normal);
                        }
                    }

                    break;


                case eventControlBtn.eventType.shortcut:
                case eventControlBtn.eventType.continues:
                case eventControlBtn.eventType.overaly:
                    // Here the requested type is passed through to event_take2 unchanged, and
                    // equal captions are again all triggered.
                    foreach (System.Windows.Forms.TabPage tab in form.tabControl1.TabPages)
                    {
                        if (tab.Text == name)
                        {
                            form.event_take2(tab.Text, type);
                        }
                    }

                    break;


            }
        }

        /// <summary>
        /// Returns the state label text of the first client whose nameClient equals name, or "not
        /// found" when no client matches or there is no main form.
        /// </summary>
        public static string getClientState(String name)
        {
            string value = "not found";

            Form34 form = Utils.getMainForm();
            if (form == null)
            {
                return value;
            }

            foreach(ClientsControl client in form.clients)
            {
                if (client.nameClient == name)
                {
                    // The label text is read through the ref pattern of invokeControl rather than
                    // directly, like the other getters here.
                    Utils.invokeControl<System.Windows.Forms.Label, string>(client.stateLb, (System.Windows.Forms.Label control) =>
                    {
                        return client.stateLb.Text;
                    }, ref value);

                    return value;
                }
            }

            return value;
        }


        /// <summary>
        /// Sends a processMessage call for the layer at 1-based idx, so idx 1 maps to
        /// layerOnAir(0). A negative idx throws, while a missing main form returns quietly.
        /// </summary>
        public static void invokeProcessMessage(int idx, String msg, JArray p)
        {
            Form34 form = Utils.getMainForm();
            if (form == null)
            {
                return;
            }


            if(idx < 0)
            {
                throw new Exception("Layer index can't be negative");
            }






            // Builds the call text msg(arg1,arg2,...);. String tokens go through
            // JsonConvert.ToString, so they become double-quoted and escaped; other tokens use
            // their JSON text. For msg "show" and p ["a\"b", 2], the result is show("a\"b",2);.
            String call = msg + "(";

            for (int i = 0; i < p.Count; i++)
            {
                JToken tok = p[i];
                if(i > 0)
                {
                    call += ",";
                }
                if(tok.Type == JTokenType.String)
                {
                    call += JsonConvert.ToString(tok.ToString());
                }
                else
                {
                    call += tok.ToString();
                }
            }

            call += ");";


            form.sendToClient(null, form.getPlayer().layerOnAir(idx - 1), "processMessage", call, LayerClass.Layer);
        }

    }
}
