using System;
using System.Collections.Generic;

namespace REX.Elements.Main
{
    /// <summary>
    /// Naming of one element type: a title, the offered name prefixes and the one selected.
    /// </summary>
    public class NamingSetting
    {
        private string selectedValue = "";

        public NamingSetting(string title, List<string> values, string selectedValue)
        {
            Title = title;
            Values = values;
            this.selectedValue = selectedValue ?? "";
        }

        public string Title { get; private set; }

        public List<string> Values { get; private set; }

        /// <summary>
        /// Setting another value raises SelectedValueChanged.
        /// </summary>
        public string SelectedValue
        {
            get { return selectedValue; }
            set
            {
                if (selectedValue != value)
                {
                    selectedValue = value ?? "";
                    if (SelectedValueChanged != null)
                    {
                        SelectedValueChanged(this, EventArgs.Empty);
                    }
                }
            }
        }

        public event EventHandler SelectedValueChanged;
    }
}
