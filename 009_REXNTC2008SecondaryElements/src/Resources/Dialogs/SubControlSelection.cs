/*
 * Shows two checked lists, one of storeys and one of seismic load cases, and keeps each item's
 * Selected flag in the extension's Data in step with its check box. The constructor fills both
 * lists from Data in order, so list index i stands for ExistingStoreys[i] or
 * ExistingSeismicLoadCases[i], and every handler relies on that pairing. Buttons check all, check
 * none, invert, or check or uncheck the names that contain the filter text. Clicks on single items
 * go through the ItemCheck handlers. Every handler that changes a selection also sets
 * ResultsUpdated to false.
 */
using System;
using System.Windows.Forms;
using REX.Controls.Forms;
using REX.Common;
using REX.NTC2008SecondaryElements.Main;

namespace REX.NTC2008SecondaryElements.Resources.Dialogs
{
    /// <summary>
    /// Sub control dialog - stories and seismic load cases selection
    /// </summary>
    public partial class SubControlSelection : REXExtensionControl
    {
        /// <summary>
        /// Class constructor
        /// </summary>
        /// <param name="Ext">Extension class</param>
        public SubControlSelection(REXExtension Ext) : base(Ext) 
        { 
            // InitializeComponent must run first so the list boxes exist before items are added to
            // them.
            InitializeComponent(); 
            Data edata = ((Extension)this.ThisExtension).Data;
            // Items are added in Data's order, so list index i maps to Data index i; the handlers
            // index Data by list index, so Data's lists must keep this order and length while the
            // control is shown.
            for (int i=0; i<edata.ExistingStoreys.Count; i++)
                this.checkedListBoxStories.Items.Add(edata.ExistingStoreys[i].Name, edata.ExistingStoreys[i].Selected);
            for (int i=0; i<edata.ExistingSeismicLoadCases.Count; i++)
                this.checkedListBoxSeismic.Items.Add(edata.ExistingSeismicLoadCases[i].Name, edata.ExistingSeismicLoadCases[i].Selected);
        }

        /// <summary>
        /// Extension accessor
        /// </summary>
        internal Extension ThisMainExtension
        {
            get
            {
                // A direct cast, so it throws InvalidCastException if the constructor was given an
                // extension of another type; the handlers repeat the same cast inline.
                return (Extension)this.ThisExtension;
            }
        }

        /// <summary>
        /// Select all stories event
        /// </summary>
        private void buttonStoriesAll_Click(object sender, EventArgs e)
        {
            Data edata = ((Extension)this.ThisExtension).Data;
            // Loops over the list box's count and indexes ExistingStoreys with the same i, which
            // holds only while both have the same length.
            for (int i = 0; i < this.checkedListBoxStories.Items.Count; i++)
            {
                // SetItemChecked raises ItemCheck when the state changes, so the handler below
                // also writes this value; the direct assignment on the next line keeps Data right
                // when the item was already checked.
                this.checkedListBoxStories.SetItemChecked(i, true);
                edata.ExistingStoreys[i].Selected = true;
            }
            // Cleared even when nothing changed, for example when every storey was already
            // checked.
            edata.ResultsUpdated = false;
        }

        /// <summary>
        /// Select none stories event
        /// </summary>
        private void buttonStoriesNone_Click(object sender, EventArgs e)
        {
            Data edata = ((Extension)this.ThisExtension).Data;
            for (int i = 0; i < this.checkedListBoxStories.Items.Count; i++)
            {
                this.checkedListBoxStories.SetItemChecked(i, false);
                edata.ExistingStoreys[i].Selected = false;
            }
            edata.ResultsUpdated = false;
        }

        /// <summary>
        /// invert stories selection event
        /// </summary>
        private void buttonStoriesInversion_Click(object sender, EventArgs e)
        {
            Data edata = ((Extension)this.ThisExtension).Data;
            for (int i = 0; i < this.checkedListBoxStories.Items.Count; i++)
            {
                // Flips each item on its own: checked [yes, no, yes] becomes [no, yes, no].
                if (this.checkedListBoxStories.GetItemChecked(i))
                {
                    this.checkedListBoxStories.SetItemChecked(i, false);
                    edata.ExistingStoreys[i].Selected = false;
                }
                else
                {
                    this.checkedListBoxStories.SetItemChecked(i, true);
                    edata.ExistingStoreys[i].Selected = true;
                }
            }
            edata.ResultsUpdated = false;
        }

        /// <summary>
        /// Add stories filter selection
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">event arguments</param>
        private void buttonAddStories_Click(object sender, EventArgs e)
        {
            Data edata = ((Extension)this.ThisExtension).Data;
            string filtertext = this.rexEditBoxStoriesFilter.Text;

            // An empty filter returns before ResultsUpdated is touched, so the results stay valid.
            // Without this check, Contains("") is true for every name and every storey would be
            // checked.
            if (filtertext == "")
                return;

            for (int i = 0; i < this.checkedListBoxStories.Items.Count; i++)
            {
                // Contains is an ordinal, case-sensitive substring test: "1" matches both "Level
                // 1" and "Level 10", but "level" does not match "Level". Items that do not match
                // keep their state.
                if (((string)this.checkedListBoxStories.Items[i]).Contains(filtertext))
                {
                    this.checkedListBoxStories.SetItemChecked(i, true);
                    edata.ExistingStoreys[i].Selected = true;
                }
            }

            edata.ResultsUpdated = false;
        }

        /// <summary>
        /// Remove stories filter selection
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">event arguments</param>
        private void buttonRemoveStories_Click(object sender, EventArgs e)
        {
            Data edata = ((Extension)this.ThisExtension).Data;
            string filtertext = this.rexEditBoxStoriesFilter.Text;

            // As in the add handler, an empty filter changes nothing, where it would otherwise
            // uncheck every storey.
            if (filtertext == "")
                return;

            for (int i = 0; i < this.checkedListBoxStories.Items.Count; i++)
            {
                // Uses the same substring test as the add handler, but unchecks matches, so add
                // and then remove with the same text leaves those storeys unchecked.
                if (((string)this.checkedListBoxStories.Items[i]).Contains(filtertext))
                {
                    this.checkedListBoxStories.SetItemChecked(i, false);
                    edata.ExistingStoreys[i].Selected = false;
                }
            }

            edata.ResultsUpdated = false;
        }

        /// <summary>
        /// Select all seismic loadcases event
        /// </summary>
        private void buttonSeismicAll_Click(object sender, EventArgs e)
        {
            Data edata = ((Extension)this.ThisExtension).Data;
            // Same pairing of list index and data index as for storeys, here with
            // ExistingSeismicLoadCases.
            for (int i = 0; i < this.checkedListBoxSeismic.Items.Count; i++)
            {
                this.checkedListBoxSeismic.SetItemChecked(i, true);
                edata.ExistingSeismicLoadCases[i].Selected = true;
            }
            edata.ResultsUpdated = false;
        }

        /// <summary>
        /// Select none seismic loadcases event
        /// </summary>
        private void buttonSeismicNone_Click(object sender, EventArgs e)
        {
            Data edata = ((Extension)this.ThisExtension).Data;
            for (int i = 0; i < this.checkedListBoxSeismic.Items.Count; i++)
            {
                this.checkedListBoxSeismic.SetItemChecked(i, false);
                edata.ExistingSeismicLoadCases[i].Selected = false;
            }
            edata.ResultsUpdated = false;
        }

        /// <summary>
        /// Invert seismic loadcases selection event
        /// </summary>
        private void buttonSeismicInvert_Click(object sender, EventArgs e)
        {
            Data edata = ((Extension)this.ThisExtension).Data;
            for (int i = 0; i < this.checkedListBoxSeismic.Items.Count; i++)
            {
                // Same item-by-item flip as the storey inversion, applied to the load cases.
                if (this.checkedListBoxSeismic.GetItemChecked(i))
                {
                    this.checkedListBoxSeismic.SetItemChecked(i, false);
                    edata.ExistingSeismicLoadCases[i].Selected = false;
                }
                else
                {
                    this.checkedListBoxSeismic.SetItemChecked(i, true);
                    edata.ExistingSeismicLoadCases[i].Selected = true;
                }
            }
            edata.ResultsUpdated = false;
        }

        /// <summary>
        /// Add seismic loadcases filter selection
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">event arguments</param>
        private void buttonSeismicAdd_Click(object sender, EventArgs e)
        {
            Data edata = ((Extension)this.ThisExtension).Data;
            string filtertext = this.rexEditBoxSeismicFilter.Text;

            // An empty seismic filter also returns without changing the selection or
            // ResultsUpdated.
            if (filtertext == "")
                return;

            for (int i = 0; i < this.checkedListBoxSeismic.Items.Count; i++)
            {
                // Case-sensitive substring match on the load case name, as for storeys; only
                // matching items are checked.
                if (((string)this.checkedListBoxSeismic.Items[i]).Contains(filtertext))
                {
                    this.checkedListBoxSeismic.SetItemChecked(i, true);
                    edata.ExistingSeismicLoadCases[i].Selected = true;
                }
            }

            edata.ResultsUpdated = false;
        }

        /// <summary>
        /// Remove seismic loadcases filter selection
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">event arguments</param>
        private void buttonSeismicRemove_Click(object sender, EventArgs e)
        {
            Data edata = ((Extension)this.ThisExtension).Data;
            string filtertext = this.rexEditBoxSeismicFilter.Text;

            if (filtertext == "")
                return;

            for (int i = 0; i < this.checkedListBoxSeismic.Items.Count; i++)
            {
                // Matching load cases are unchecked and the rest keep their state.
                if (((string)this.checkedListBoxSeismic.Items[i]).Contains(filtertext))
                {
                    this.checkedListBoxSeismic.SetItemChecked(i, false);
                    edata.ExistingSeismicLoadCases[i].Selected = false;
                }
            }

            edata.ResultsUpdated = false;
        }

        /// <summary>
        /// checklistbox stories item changed
        /// </summary>
        private void checkedListBoxStories_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
        {
            Data edata = ((Extension)this.ThisExtension).Data;
            // ItemCheck fires before the box changes its state, so the new value comes from
            // e.NewValue and not from GetItemChecked. Any state other than Checked, including
            // Indeterminate, stores false. The results shown no longer match the selection.
            edata.ExistingStoreys[e.Index].Selected = (e.NewValue == CheckState.Checked);
            edata.ResultsUpdated = false;
        }
        /// <summary>
        /// checklistbox seismic item changed
        /// </summary>
        private void checkedListBoxSeismic_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
        {
            Data edata = ((Extension)this.ThisExtension).Data;
            // e.Index is the list position, which equals the ExistingSeismicLoadCases index
            // because of the order in which the constructor filled the list.
            edata.ExistingSeismicLoadCases[e.Index].Selected = (e.NewValue == CheckState.Checked);
            edata.ResultsUpdated = false;
        }

    }
}
