	/*
	 * Shows a modal dialog where the user picks a tapered or standard section, a material and a
	 * section type, and hands the choice back through the public fields. The constructor loads one
	 * icon per supported section type into imageList1. UpdateImageCombo then refills the combo
	 * with only the types for the checked material. Changing material or opening the dialog
	 * refilled the combo, and Apply copies the radio and combo state into Tapered, Material and
	 * SectionType.
	 */
	using System;
using System.Collections.Generic;
using System.Windows.Forms;
using REX.Common;
using REX.ContentGenerator.Families;
using REX.DRevitContentGenerator.Main;

namespace REX.DRevitContentGenerator.Resources.Dialogs
{
    public partial class DialogParametricSections : REXExtensionForm
    {
        /// <summary>
        /// Result fields, written only by SetData when Apply is clicked; after Close they keep
        /// their earlier values.
        /// </summary>
        public bool Tapered;
        public EMaterial Material;
        public ESectionType SectionType;
        ParamSectionManager PSM;

        /// <summary>
        /// Maps a combo position to its section type; cleared and rebuilt each time
        /// UpdateImageCombo refills the combo for the current material.
        /// </summary>
        Dictionary<int, ESectionType> dict;
        /// <summary>
        /// Maps a section type to its fixed image index in imageList1, so icons stay right when the
        /// combo shows only a filtered subset.
        /// </summary>
        Dictionary<ESectionType, int> dict2;

        
        internal DialogParametricSections(REXExtension ext, ParamSectionManager psm)
            : base(ext)
        {
			InitializeComponent();
            PSM = psm;

            imageList1.Images.Clear();
            comboBoxImage_type.Items.Clear();
            comboBoxImage_type.ImageList = imageList1;
            System.Resources.ResourceManager rm = new System.Resources.ResourceManager("REX.DRevitContentGenerator.Resources.Other.Images", System.Reflection.Assembly.GetExecutingAssembly());
            List<ESectionType> lst = psm.GetSupportedSectionTypes();
            int c = 0;
            dict = new Dictionary<int, ESectionType>();
            dict2 = new Dictionary<ESectionType, int>();
            // Image index equals the type's position in the supported list, e.g. the third
            // supported type gets index 2.
            foreach (ESectionType item in lst)
            {
                var icon = rm.GetObject("bmp_" + item.ToString());
                imageList1.Images.Add((System.Drawing.Bitmap)icon);
                dict2.Add(item, c);
                c++;
            }
            this.Icon = (this.ThisExtension.ThisApplication.Context.System.Resources.EngineIcon() as System.Drawing.Icon);

            // Every material radio change refills the combo, so the type list always matches the
            // checked material.
            radio_Concrete.CheckedChanged += new EventHandler(radio_Material_CheckedChanged);
            radio_steel.CheckedChanged += new EventHandler(radio_Material_CheckedChanged);
            radio_wood.CheckedChanged += new EventHandler(radio_Material_CheckedChanged);
        }

        void radio_Material_CheckedChanged(object sender, EventArgs e)
        {
            UpdateImageCombo();
        }

        
        /// <summary>
        /// Setting the radio buttons here already fires CheckedChanged and refills the combo; the
        /// explicit refill below covers the case where no radio changed state. If st is not offered
        /// for mat, the selection chosen by UpdateImageCombo stays.
        /// </summary>
        public DialogResult LoadDialog(bool Tapered, EMaterial mat, ESectionType st)
        {
            radio_standard.Checked = !Tapered;
            radio_tappered.Checked = Tapered;

            switch (mat)
            {
                case EMaterial.etWood:
                    radio_wood.Checked = true;
                    break;
                case EMaterial.etConcrete:
                    radio_Concrete.Checked = true;
                    break;
                default:
                    radio_steel.Checked = true;
                    break;
            }

            UpdateImageCombo();
            foreach (KeyValuePair<int, ESectionType> pair in dict)
                if (pair.Value == st)
                    comboBoxImage_type.SelectedIndex = pair.Key;

            return this.ShowDialog(this.ThisExtension.GetWindowForParent());
        }

        private void ButtonApply_Click(object sender, EventArgs e)
        {
            SetData();

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void ButtonClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Steel and concrete are tested explicitly; any other state, including no radio checked,
        /// counts as wood.
        /// </summary>
        EMaterial GetCurrentMaterial()
        {
            if (radio_steel.Checked)
                return EMaterial.etSteel;

            if (radio_Concrete.Checked)
                return EMaterial.etConcrete;

            return EMaterial.etWood;
        }

        /// <summary>
        /// Reads the section type through dict, so it needs a valid combo selection.
        /// </summary>
        void SetData()
        {
            Tapered = radio_tappered.Checked;
            Material = GetCurrentMaterial();

            SectionType = dict[comboBoxImage_type.SelectedIndex];

        }

        private void comboBoxImage_type_SelectedIndexChanged(object sender, EventArgs e)
        {
            label_type.Text = PSM.SectionNames[dict[comboBoxImage_type.SelectedIndex]];
        }

        /// <summary>
        /// Keeps the previously chosen section type selected when the new material still offers it.
        /// Example: a type at position 2 for steel that is position 0 for concrete is reselected at
        /// 0; if concrete lacks it, position 0 is selected. An empty list leaves no selection.
        /// </summary>
        void UpdateImageCombo()
        {
            EMaterial mat = GetCurrentMaterial();
            ESectionType st = ESectionType.stCircle;
            // Must run before dict is cleared, while the old position-to-type mapping is still
            // valid.
            dict.TryGetValue(comboBoxImage_type.SelectedIndex, out st);
            var l = PSM.GetSectionTypes(mat);

            comboBoxImage_type.Items.Clear();
            dict.Clear();

            int count = 0;
            int selected = 0;

            foreach (var item in l)
            {
                dict.Add(count, item);
                // The item stores the fixed image index from dict2, not the combo position.
                comboBoxImage_type.Items.Add(new REX.Common.Engine.Controls.ImageComboItem(dict2[item]));
                if(item == st)
                    selected = count;

                count++;
            }

            // Setting SelectedIndex fires comboBoxImage_type_SelectedIndexChanged, which updates
            // label_type with the section's name.
            if(l.Count > selected)
                comboBoxImage_type.SelectedIndex = selected;
        }
    }
}
