using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Linq;
using REX.API;

namespace REX.Elements.Main
{
    /// <summary>
    /// The naming settings of element types, read from an XML definition:
    /// &lt;ElementsNaming&gt;&lt;Naming Type="Beam" Title="Beams" Selected="B"&gt;&lt;Value&gt;B&lt;/Value&gt;...&lt;/Naming&gt;...&lt;/ElementsNaming&gt;.
    /// The default definition is the module's ElementsNaming.xml, embedded in the assembly.
    /// </summary>
    public class ElementsNaming
    {
        private const string DefaultXmlResource = "REX.Elements.Main.ElementsNaming.xml";

        /// <summary>
        /// Loads the default definition for the given types.
        /// </summary>
        public ElementsNaming(ElementType types)
        {
            ElementTypes = types;
            LoadDefinitionFromDafaultXml();
        }

        /// <summary>
        /// The types whose settings a load keeps.
        /// </summary>
        public ElementType ElementTypes { get; set; }

        /// <summary>
        /// One setting per element type; null until a definition is loaded.
        /// </summary>
        public Dictionary<ElementType, NamingSetting> NamingSettings { get; private set; }

        /// <summary>
        /// Raised when the selected value of any setting changes.
        /// </summary>
        public event EventHandler SelectedValueChanged;

        public bool LoadDefinitionFromDafaultXml()
        {
            using (Stream stream = typeof(ElementsNaming).Assembly.GetManifestResourceStream(DefaultXmlResource))
            {
                if (stream == null)
                {
                    return false;
                }
                return Load(stream);
            }
        }

        public bool LoadDefinitionFromXml(string path)
        {
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
            {
                return false;
            }
            using (Stream stream = File.OpenRead(path))
            {
                return Load(stream);
            }
        }

        /// <summary>
        /// The selected value of the setting for a type: the exact key, else the first key sharing
        /// a flag with it; null when none applies.
        /// </summary>
        public string GetSelectedValue(ElementType type)
        {
            if (NamingSettings == null)
            {
                return null;
            }
            if (NamingSettings.ContainsKey(type))
            {
                return NamingSettings[type].SelectedValue;
            }
            foreach (KeyValuePair<ElementType, NamingSetting> pair in NamingSettings)
            {
                if ((pair.Key & type) != 0)
                {
                    return pair.Value.SelectedValue;
                }
            }
            return null;
        }

        private bool Load(Stream stream)
        {
            XDocument doc;
            try
            {
                doc = XDocument.Load(stream);
            }
            catch (XmlException)
            {
                return false;
            }
            if (doc.Root == null || doc.Root.Name.LocalName != "ElementsNaming")
            {
                return false;
            }

            Dictionary<ElementType, NamingSetting> settings = new Dictionary<ElementType, NamingSetting>();
            foreach (XElement naming in doc.Root.Elements("Naming"))
            {
                ElementType type;
                if (!Enum.TryParse((string)naming.Attribute("Type"), out type) || (type & ElementTypes) == 0)
                {
                    continue;
                }
                List<string> values = new List<string>();
                foreach (XElement value in naming.Elements("Value"))
                {
                    if (!values.Contains(value.Value))
                    {
                        values.Add(value.Value);
                    }
                }
                string selected = (string)naming.Attribute("Selected");
                if (selected == null)
                {
                    selected = values.Count > 0 ? values[0] : "";
                }
                NamingSetting setting = new NamingSetting((string)naming.Attribute("Title") ?? type.ToString(), values, selected);
                setting.SelectedValueChanged += Setting_SelectedValueChanged;
                settings[type] = setting;
            }
            NamingSettings = settings;
            return true;
        }

        private void Setting_SelectedValueChanged(object sender, EventArgs e)
        {
            if (SelectedValueChanged != null)
            {
                SelectedValueChanged(this, EventArgs.Empty);
            }
        }
    }
}
