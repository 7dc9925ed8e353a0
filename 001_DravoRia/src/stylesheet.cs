/*
 * Loads colour settings from Resource/style.json when an instance is created and applies a named
 * section's button colours to a control's buttons. The path is resolved against the working
 * directory, so the constructor throws if the file is missing there or is not valid JSON.
 */
using System.Linq;
using Newtonsoft.Json.Linq;
using System.IO;
using System.Windows.Forms;
using System.Drawing;


namespace DravoRia
{
    public class stylesheet
    {
        /// <summary>
        /// Parsed style.json, whose top-level keys name the sections initColor reads.
        /// </summary>
        JObject jsonColor;
        public stylesheet()
        {
            jsonColor  = JObject.Parse(File.ReadAllText("Resource/style.json"));
        }



        public void initColor(Control form, string NameJson)
        {

            /// <summary>
            /// Set the style of all buttom 
            /// SPLIT TO FIND CONTROL INTO WINFORM APP
            /// </summary>
            foreach (Button btns in form.Controls.OfType<Button>())
            {
                // Each colour is a four-element array read as alpha, red, green, blue, because
                // Color.FromArgb takes alpha first; any value outside 0 to 255 throws. A NameJson
                // absent from the file makes this lookup throw.
                btns.BackColor = Color.FromArgb((int)jsonColor[NameJson]["button"]["bgcolor"][0], (int)jsonColor[NameJson]["button"]["bgcolor"][1], (int)jsonColor[NameJson]["button"]["bgcolor"][2], (int)jsonColor[NameJson]["button"]["bgcolor"][3]);
                btns.ForeColor = Color.FromArgb((int)jsonColor[NameJson]["button"]["forecolor"][0], (int)jsonColor[NameJson]["button"]["forecolor"][1], (int)jsonColor[NameJson]["button"]["forecolor"][2], (int)jsonColor[NameJson]["button"]["forecolor"][3]);
            }

            // Only buttons sitting directly in the control or in its direct child panels are
            // styled; deeper nesting is not visited.
            foreach (Panel pnl in form.Controls.OfType<Panel>())
            {
                foreach (Button activebtn in pnl.Controls.OfType<Button>())
                {
                    activebtn.BackColor = Color.FromArgb((int)jsonColor[NameJson]["button"]["bgcolor"][0], (int)jsonColor[NameJson]["button"]["bgcolor"][1], (int)jsonColor[NameJson]["button"]["bgcolor"][2], (int)jsonColor[NameJson]["button"]["bgcolor"][3]);
                    activebtn.ForeColor = Color.FromArgb((int)jsonColor[NameJson]["button"]["forecolor"][0], (int)jsonColor[NameJson]["button"]["forecolor"][1], (int)jsonColor[NameJson]["button"]["forecolor"][2], (int)jsonColor[NameJson]["button"]["forecolor"][3]);
                }
            }


            ///END SPLIT TO FIND CONTROL INTO WINFORM APP
        }
    }
}
