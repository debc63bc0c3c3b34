/*
 * A user control that builds one label and combo-box pair for each naming setting whose
 * ElementType key overlaps ElementTypes. The designer's template pair is used for the first match,
 * and its layout is copied for each later one. When a combo box loses focus, its text becomes that
 * setting's selected value, and a newly typed value is added to its lists. Changing ElementTypes
 * or loading a naming definition from XML removes all created pairs except the templates and
 * builds them again. ElementsPage uses Naming to rename its groups.
 */
using REX.API;
using REX.Elements.Main;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace REX.Elements.Resources.Dialogs
{
    /// <summary>
    /// Couple of comboboxes used for naming.
    /// </summary>
    public partial class NamingPage : UserControl
    {
        #region « Fields - Private »
        /// <summary>
        /// Filter of types to show; a setting appears only if its key shares at least one bit with
        /// this value.
        /// </summary>
        private ElementType elementTypes;
        #endregion
        #region « Constructors »

        /// <summary>
        /// ORs every ElementType value together so all types apply; for example, values 1, 2 and 4
        /// give 7. Naming is created before InitializeComponent, and Initialize comes last because
        /// it needs the template controls.
        /// </summary>
        public NamingPage()
        {
            int i = 0;
            foreach (Object value in Enum.GetValues(typeof(ElementType)))
            {
                i |= (int)value;
            }
            this.elementTypes = (ElementType)i;
            this.Naming = new ElementsNaming(this.ElementTypes);
            this.InitializeComponent();
            this.Initialize();
        }

        public NamingPage(ElementType types)
        {
            this.elementTypes = types;
            this.Naming = new ElementsNaming(types);
            this.InitializeComponent();
            this.Initialize();
        }

        #endregion

        #region « Properties »
        /// <summary>
        /// The element types the current usage applies to.
        /// </summary>
        /// <seealso cref="REX.API.ElementType"/>
        public ElementType ElementTypes
        {
            get
            {
                return this.elementTypes;
            }
            // Setting the same value does nothing. Controls are removed from the end backwards so
            // each removal leaves the unvisited indices unchanged, and the template pair is kept
            // for reuse.
            set
            {
                if (this.elementTypes != value)
                {
                    this.elementTypes = value;

                    for (int i = this.groupBox.Controls.Count - 1; i >= 0; i--)
                    {
                        if (this.groupBox.Controls[i] != this.labelTemplate
                            && this.groupBox.Controls[i] != this.comboBoxTemplate)
                        {
                            this.groupBox.Controls.RemoveAt(i);
                        }
                    }

                    this.Initialize();
                }
            }
        }
        #endregion

        #region « Methods - Private »
        /// <summary>
        /// Initialize.
        /// </summary>
        private void Initialize()
        {
            Label lastLabel = null;
            ComboBox lastComboBox = null;
            if(this.Naming.NamingSettings == null) { return; }
            foreach (ElementType key in this.Naming.NamingSettings.Keys)
            {
                if ((this.ElementTypes & key) != 0)
                {
                    Label label = null;
                    ComboBox comboBox = null;
                    if (lastLabel == null)
                    {
                        label = this.labelTemplate;
                        comboBox = this.comboBoxTemplate;
                    }
                    else
                    {
                        int offset = lastComboBox.Size.Height + 4;

                        label = new Label();
                        label.Left = lastLabel.Left;
                        label.Top = lastLabel.Top + offset;
                        label.AutoSize = lastLabel.AutoSize;
                        label.Anchor = lastLabel.Anchor;
                        label.Dock = lastLabel.Dock;

                        comboBox = new ComboBox();
                        comboBox.Left = lastComboBox.Left;
                        comboBox.Top = lastComboBox.Top + offset;
                        comboBox.Width = lastComboBox.Width;
                        comboBox.Anchor = lastComboBox.Anchor;
                        comboBox.Dock = lastComboBox.Dock;
                        comboBox.DropDownStyle = lastComboBox.DropDownStyle;
                        this.groupBox.Controls.Add(label);
                        this.groupBox.Controls.Add(comboBox);
                    }

                    NamingSetting setting = this.Naming.NamingSettings[key];
                    label.Text = setting.Title;
                    comboBox.Items.Clear();
                    comboBox.Items.AddRange(setting.Values.ToArray());
                    comboBox.Text = setting.SelectedValue;
                    comboBox.LostFocus += currentComboBox_LostFocus;
                    comboBox.Tag = key;

                    lastLabel = label;
                    lastComboBox = comboBox;
                }
            }

            // When at least one matching key has set lastComboBox, leaves a 5 px margin below it.
            if (lastComboBox != null)
            {
                this.groupBox.Height = lastComboBox.Top + lastComboBox.Height + 5;
            }
        }
        #endregion

        #region « Methods - Public »
        /// <summary>
        /// Load naming from default Xml file.
        /// </summary>
        /// <returns>true, if successful, otherwise false.</returns>
        public bool LoadNamingFromDefaultXml()
        {
            // ElementTypes is pushed into Naming before loading. The controls are rebuilt, and the
            // result returned, whether or not loading succeeded.
            this.Naming.ElementTypes = ElementTypes;
            bool result = this.Naming.LoadDefinitionFromDafaultXml();

            for (int i = this.groupBox.Controls.Count - 1; i >= 0; i--)
            {
                if (this.groupBox.Controls[i] != this.labelTemplate
                    && this.groupBox.Controls[i] != this.comboBoxTemplate)
                {
                    this.groupBox.Controls.RemoveAt(i);
                }
            }

            this.Initialize();
            return result;
        }

        /// <summary>
        /// Load naming from Xml file.
        /// </summary>
        /// <param name="pathNaming">The path naming.</param>
        /// <returns>true, if successful, otherwise false.</returns>
        public bool LoadNamingFromXml(string pathNaming)
        {
            // Same sequence as LoadNamingFromDefaultXml, reading the definition from the given
            // path.
            this.Naming.ElementTypes = ElementTypes;
            bool result = this.Naming.LoadDefinitionFromXml(pathNaming);

            for (int i = this.groupBox.Controls.Count - 1; i >= 0; i--)
            {
                if (this.groupBox.Controls[i] != this.labelTemplate
                    && this.groupBox.Controls[i] != this.comboBoxTemplate)
                {
                    this.groupBox.Controls.RemoveAt(i);
                }
            }

            this.Initialize();
            return result;
        }
        #endregion

        #region « Properties - Internal »
        /// <summary>
        /// Gets the values which are stored in XML.
        /// </summary>
        internal ElementsNaming Naming { get; private set; }
        #endregion

        /// <summary>
        /// Tag must hold the key of a setting that still exists in NamingSettings. Typed text
        /// missing from the combo items or the setting's Values is added to each before it becomes
        /// the SelectedValue.
        /// </summary>
        private void currentComboBox_LostFocus(object sender, EventArgs e)
        {
            ComboBox cmb = (ComboBox)sender;
            ElementType type = (ElementType)cmb.Tag;

            if (!cmb.Items.Contains(cmb.Text))
            {
                cmb.Items.Add(cmb.Text);
            }

            if (!this.Naming.NamingSettings[type].Values.Contains(cmb.Text))
            {
                this.Naming.NamingSettings[type].Values.Add(cmb.Text);
            }

            this.Naming.NamingSettings[type].SelectedValue = cmb.Text;
        }
    }
}
