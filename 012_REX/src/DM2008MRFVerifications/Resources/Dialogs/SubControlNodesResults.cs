using System.Windows.Forms;
using DM2008Steel.DM2008GlobalFunctions;
using DM2008Steel.DM2008MRFNode;
using REX.Common;
using REX.DM2008MRFVerifications.Resources.Strings;

namespace REX.DM2008MRFVerifications.Resources.Dialogs
{
    /// <summary>
    /// The nodes results page (layout L10), which the node check turns to: per node, γRd ΣMb,pl,Rd /
    /// ΣMc,N,Rd in each direction with its combination, and the warnings of the module's message
    /// manager, as the concentric bracings' results page shows its warnings.
    /// </summary>
    public class SubControlNodesResults : REXExtensionControl
    {
        private readonly TabControl tabControlResults = new TabControl { Dock = DockStyle.Fill };
        private readonly DataGridView dataGridViewNodesResults = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, ReadOnly = true };
        private readonly RichTextBox richTextBoxWarnings = new RichTextBox { Dock = DockStyle.Fill, ReadOnly = true };

        public SubControlNodesResults(REXExtension Ext)
            : base(Ext)
        {
            TabPage results = new TabPage(Texts.Tab_Results);
            results.Controls.Add(dataGridViewNodesResults);
            TabPage warnings = new TabPage(Texts.Tab_Warnings);
            warnings.Controls.Add(richTextBoxWarnings);
            tabControlResults.TabPages.Add(results);
            tabControlResults.TabPages.Add(warnings);
            Controls.Add(tabControlResults);

            DataGridFormatFunction.FormatDataGridView(dataGridViewNodesResults);
            dataGridViewNodesResults.Columns.Add("ColNodeNumber", Texts.Column_Node);
            dataGridViewNodesResults.Columns.Add("ColNodeVerified", Texts.COLUMN_node_verified);
            dataGridViewNodesResults.Columns.Add("ColNodeRatioY", Texts.COLUMN_node_ratio_y);
            dataGridViewNodesResults.Columns.Add("ColNodeCombinationY", Texts.COLUMN_node_combination_y);
            dataGridViewNodesResults.Columns.Add("ColNodeRatioZ", Texts.COLUMN_node_ratio_z);
            dataGridViewNodesResults.Columns.Add("ColNodeCombinationZ", Texts.COLUMN_node_combination_z);
            foreach (DataGridViewColumn column in dataGridViewNodesResults.Columns)
                DataGridFormatFunction.FormatColumns(column, false);
        }

        /// <summary>Shows the last node check while it is up to date (NodesResultsUpdated), and the warnings.</summary>
        public void SetDialog()
        {
            Data data = ((Extension)ThisExtension).Data;
            dataGridViewNodesResults.Rows.Clear();
            if (data.NodesResultsUpdated && data.mrfNodeVerification != null)
            {
                foreach (MRFNode node in data.mrfNodeVerification.GetMRFNodeList)
                    dataGridViewNodesResults.Rows.Add(node.Definition, node.Verified ? Texts.Verified : Texts.NotVerified,
                        node.RatioY.ToString("0.000"), node.CombinationY, node.RatioZ.ToString("0.000"), node.CombinationZ);
            }
            UpdateWarningsMessage();
        }

        /// <summary>The message manager's warnings; any brings the warnings tab to the front.</summary>
        private void UpdateWarningsMessage()
        {
            Data data = ((Extension)ThisExtension).Data;
            string theWarning = data.messageManager.ToString(data.robotApp);
            richTextBoxWarnings.Text = theWarning;
            tabControlResults.SelectedIndex = theWarning != "" ? 1 : 0;
        }
    }
}
