/*
 * Edits one web resource. init loads its URL, handle, frame rate and size into the inputs.
 * close_btn_Click builds a fresh JObject from them, stores it in the main form's web resource
 * table under the handle, and disposes the control. The URL reaches the saved object only through
 * m_url, which url_TextChanged keeps in step with the text box.
 */
using DravoRia.Components;
using DravoRia.Controls._00Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Windows.Forms;
using System.Management;


namespace DravoRia.Controls.Composition
{
    public partial class WebresourceControl : UserControl
    {

        private String m_url;
        private Form34 mainForm;
        private String handle;

        public WebresourceControl()
        {
            InitializeComponent();
        }

        public void init(Form34 form, JObject json)
        {
            mainForm = form;
            if (json.ContainsKey("url"))
            {
                // Setting the text fires url_TextChanged, which fills m_url. Without a url key,
                // m_url stays null and is saved as null.
                url.Text = json["url"].ToString();
            }
            handle = (String)json["handle"];
            // These assignments go through NumericUpDown.Value, which throws for values outside
            // the designer ranges: 10 to 60 for fps and 10 to 16000 for width and height.
            if (json.ContainsKey("fps"))
            {
                fps.Value = (decimal)json["fps"];
            }
            if (json.ContainsKey("width"))
            {
                width.Value = (decimal)json["width"];
            }
            if (json.ContainsKey("height"))
            {
                height.Value = (decimal)json["height"];
            }
        }

        private void close_btn_Click(object sender, EventArgs e)
        {     

            JObject webresource = new JObject();
            webresource.Add("name", this.Name);
            webresource.Add("handle", this.handle);
            webresource.Add("url", this.m_url);
            webresource.Add("width", this.width.Value);
            webresource.Add("height", this.height.Value);
            webresource.Add("fps", this.fps.Value);
            // The tree's remove reads files, as a new web resource has them.
            webresource.Add("files", new JArray());
            // A new resource gets a handle from the tree control. Any entry stored under the
            // control's Name is removed, so it does not remain beside the new handle key.
            if (handle == null)
            {
                handle = mainForm.treeControl.createHandle();
                if (mainForm.json_webresource.ContainsKey(this.Name))
                {
                    mainForm.json_webresource.Remove(this.Name);
                }

                webresource["handle"] = handle;
            }
            // An unknown handle adds the object, while a known one has its stored token replaced
            // in place.
            if (!mainForm.json_webresource.ContainsKey(handle))
            {
                mainForm.json_webresource[handle] = webresource;
                this.Dispose();
                return;
            }
            ((JObject)mainForm.json_webresource[handle]).Replace(webresource);
            this.Dispose();
        }

        private void addToJson(JObject json, String key, Object token)
        {
            if(token == null)
            {
                json.Add(key, "");
                return;
            }
            switch (token.GetType().Name)
            {
                case "String":
                    json.Add(key, (String)token);
                    break;
                case "Double":
                    json.Add(key, (Double)token);
                    break;

                case "Int":
                    json.Add(key, (int)token);
                    break;

                default:
                    json.Add(key, token.ToString());
                    break;
            }
     
            
               

        }

        private void url_TextChanged(object sender, EventArgs e)
        {
            m_url = url.Text;
        }
    }
}
