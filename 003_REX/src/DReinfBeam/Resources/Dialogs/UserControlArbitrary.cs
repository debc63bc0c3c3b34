/*
 * Shows a read-only grid with one row per arbitrary bar from the extension's data. The control is
 * built in the constructor. SetLayout refreshes unit names on the control, and SetDialog rebuilds
 * the grid from the extension's Data. Each row lists the bar's type, style, material and shape, a
 * diameter and a count, plus a spacing when there is more than one bar.
 */
using System.Drawing;
using REX.Common.Engine.Controls;
using REX.Geometry;

namespace REX.DReinfBeam.Resources.Dialogs
{
    public class UserControlArbitrary : REX.Common.REXExtensionControl
    {
        #region Fields
        /// <summary>
        /// Holds the extension's Data and is set on each SetDialog call, so it is null until
        /// SetDialog has run.
        /// </summary>
        private Data m_Data;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.DataGridView dgvArbitrary;
        private System.Windows.Forms.Label lblLayoutRuleSingle;
        private System.Windows.Forms.Label lblLayoutRuleFixedNumber;
        private System.Windows.Forms.Label lblLayoutRuleMaximumSpacing;
        private System.Windows.Forms.Label lblLayoutRuleNumberWithSpacing;
        private System.Windows.Forms.Label lblLayoutRuleMinimumClearSpacing;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRebarReinfType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStyle;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMaterial;
        private System.Windows.Forms.DataGridViewTextBoxColumn colShape;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDiameter;
        private System.Windows.Forms.DataGridViewTextBoxColumn colQuantity;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSpacing;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        #endregion Fields

        #region Constructor
        public UserControlArbitrary(REX.Common.REXExtension Ext) : base(Ext)
        {
            this.InitializeComponent();
            // Fill mode makes the seven visible columns stretch to share the grid's whole width.
            dgvArbitrary.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
        }
        #endregion Constructors

        #region Methods
        public void SetLayout()
        {
            // The cast throws if ThisExtension is not an Extension.
            var ext = (Extension)ThisExtension;

            REXTools.UpdateUnitName(ext, this);
        }

        public void SetDialog()
        {
            var ext = (Extension)ThisExtension;
            
            m_Data = ext.Data;

            // Clearing first means repeated calls rebuild the grid instead of appending to it. Row
            // i then always matches bar i, because users cannot add rows and so no placeholder row
            // exists.
            dgvArbitrary.Rows.Clear();
            for (int i = 0; i < m_Data.Arbitrary.ArbitraryBars.Count; i++)
            {
                double diameter = m_Data.Arbitrary.ArbitraryBars[i].Diameter;
                double spacing = m_Data.Arbitrary.ArbitraryBars[i].Spacing;

                dgvArbitrary.Rows.Add();
                
                // Cell indexes 0 to 6 follow the column order given to AddRange in
                // InitializeComponent.
                dgvArbitrary.Rows[i].Cells[0].Value = m_Data.Arbitrary.ArbitraryBars[i].BarType;
                dgvArbitrary.Rows[i].Cells[1].Value = m_Data.Arbitrary.ArbitraryBars[i].Style;
                dgvArbitrary.Rows[i].Cells[2].Value = m_Data.Arbitrary.ArbitraryBars[i].Material;
                dgvArbitrary.Rows[i].Cells[3].Value = m_Data.Arbitrary.ArbitraryBars[i].BarShape;
                // The diameter is stored in base units and is converted to display text with the
                // small-distance unit type, while spacing below uses the general distance type.
                dgvArbitrary.Rows[i].Cells[4].Value = ext.Units.DisplayTextFromBase(diameter, Autodesk.REX.Framework.EUnitType.UT_Distance_Small, true);
                dgvArbitrary.Rows[i].Cells[5].Value = m_Data.Arbitrary.ArbitraryBars[i].Count.ToString();
                // Spacing only has meaning between bars. A count of 3 fills the spacing cell, but
                // a count of 1 or 0 leaves it empty.
                if (m_Data.Arbitrary.ArbitraryBars[i].Count > 1)
                {
                    dgvArbitrary.Rows[i].Cells[6].Value = ext.Units.DisplayTextFromBase(spacing, Autodesk.REX.Framework.EUnitType.UT_Distance, true);
                }
            }
        }
        public void SetData()
        {
        }
        #endregion Methods

        #region Event Handlers
        #endregion Event Handlers

        #region System.Windows.Forms.UserControl
        /// <summary>Disposes of the resources (other than memory) used by the extension.</summary>
        /// <param name="disposing">
        /// true to release both managed and unmanaged resources; false to releases only unmanaged resources.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null)) this.components.Dispose();
            base.Dispose(disposing);
        }
        #endregion System.Windows.Forms.UserControl

        /// <summary>
        /// Creates the grid, labels and columns and applies their texts and layout from the
        /// resources. BeginInit/EndInit and SuspendLayout/ResumeLayout group the changes so the
        /// layout is computed once at the end.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserControlArbitrary));
            this.dgvArbitrary = new System.Windows.Forms.DataGridView();
            this.lblLayoutRuleSingle = new System.Windows.Forms.Label();
            this.lblLayoutRuleFixedNumber = new System.Windows.Forms.Label();
            this.lblLayoutRuleMaximumSpacing = new System.Windows.Forms.Label();
            this.lblLayoutRuleNumberWithSpacing = new System.Windows.Forms.Label();
            this.lblLayoutRuleMinimumClearSpacing = new System.Windows.Forms.Label();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRebarReinfType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStyle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMaterial = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colShape = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDiameter = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colQuantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSpacing = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvArbitrary)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvArbitrary
            // 
            this.dgvArbitrary.AllowUserToAddRows = false;
            this.dgvArbitrary.AllowUserToDeleteRows = false;
            this.dgvArbitrary.AllowUserToResizeRows = false;
            this.dgvArbitrary.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvArbitrary.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvArbitrary.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colRebarReinfType,
            this.colStyle,
            this.colMaterial,
            this.colShape,
            this.colDiameter,
            this.colQuantity,
            this.colSpacing});
            resources.ApplyResources(this.dgvArbitrary, "dgvArbitrary");
            this.dgvArbitrary.Name = "dgvArbitrary";
            this.dgvArbitrary.ReadOnly = true;
            // 
            // lblLayoutRuleSingle
            // 
            resources.ApplyResources(this.lblLayoutRuleSingle, "lblLayoutRuleSingle");
            this.lblLayoutRuleSingle.Name = "lblLayoutRuleSingle";
            // 
            // lblLayoutRuleFixedNumber
            // 
            resources.ApplyResources(this.lblLayoutRuleFixedNumber, "lblLayoutRuleFixedNumber");
            this.lblLayoutRuleFixedNumber.Name = "lblLayoutRuleFixedNumber";
            // 
            // lblLayoutRuleMaximumSpacing
            // 
            resources.ApplyResources(this.lblLayoutRuleMaximumSpacing, "lblLayoutRuleMaximumSpacing");
            this.lblLayoutRuleMaximumSpacing.Name = "lblLayoutRuleMaximumSpacing";
            // 
            // lblLayoutRuleNumberWithSpacing
            // 
            resources.ApplyResources(this.lblLayoutRuleNumberWithSpacing, "lblLayoutRuleNumberWithSpacing");
            this.lblLayoutRuleNumberWithSpacing.Name = "lblLayoutRuleNumberWithSpacing";
            // 
            // lblLayoutRuleMinimumClearSpacing
            // 
            resources.ApplyResources(this.lblLayoutRuleMinimumClearSpacing, "lblLayoutRuleMinimumClearSpacing");
            this.lblLayoutRuleMinimumClearSpacing.Name = "lblLayoutRuleMinimumClearSpacing";
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.FillWeight = 53.8917F;
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.FillWeight = 376.6498F;
            resources.ApplyResources(this.dataGridViewTextBoxColumn2, "dataGridViewTextBoxColumn2");
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.FillWeight = 53.8917F;
            resources.ApplyResources(this.dataGridViewTextBoxColumn3, "dataGridViewTextBoxColumn3");
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.FillWeight = 53.8917F;
            resources.ApplyResources(this.dataGridViewTextBoxColumn4, "dataGridViewTextBoxColumn4");
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.FillWeight = 53.8917F;
            resources.ApplyResources(this.dataGridViewTextBoxColumn5, "dataGridViewTextBoxColumn5");
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.FillWeight = 53.8917F;
            resources.ApplyResources(this.dataGridViewTextBoxColumn6, "dataGridViewTextBoxColumn6");
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            // 
            // dataGridViewTextBoxColumn7
            // 
            this.dataGridViewTextBoxColumn7.FillWeight = 53.8917F;
            resources.ApplyResources(this.dataGridViewTextBoxColumn7, "dataGridViewTextBoxColumn7");
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            // 
            // colRebarReinfType
            // 
            resources.ApplyResources(this.colRebarReinfType, "colRebarReinfType");
            this.colRebarReinfType.Name = "colRebarReinfType";
            this.colRebarReinfType.ReadOnly = true;
            // 
            // colStyle
            // 
            resources.ApplyResources(this.colStyle, "colStyle");
            this.colStyle.Name = "colStyle";
            this.colStyle.ReadOnly = true;
            // 
            // colMaterial
            // 
            resources.ApplyResources(this.colMaterial, "colMaterial");
            this.colMaterial.Name = "colMaterial";
            this.colMaterial.ReadOnly = true;
            // 
            // colShape
            // 
            resources.ApplyResources(this.colShape, "colShape");
            this.colShape.Name = "colShape";
            this.colShape.ReadOnly = true;
            // 
            // colDiameter
            // 
            resources.ApplyResources(this.colDiameter, "colDiameter");
            this.colDiameter.Name = "colDiameter";
            this.colDiameter.ReadOnly = true;
            // 
            // colQuantity
            // 
            resources.ApplyResources(this.colQuantity, "colQuantity");
            this.colQuantity.Name = "colQuantity";
            this.colQuantity.ReadOnly = true;
            // 
            // colSpacing
            // 
            resources.ApplyResources(this.colSpacing, "colSpacing");
            this.colSpacing.Name = "colSpacing";
            this.colSpacing.ReadOnly = true;
            // 
            // UserControlArbitrary
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgvArbitrary);
            this.Controls.Add(this.lblLayoutRuleMinimumClearSpacing);
            this.Controls.Add(this.lblLayoutRuleNumberWithSpacing);
            this.Controls.Add(this.lblLayoutRuleMaximumSpacing);
            this.Controls.Add(this.lblLayoutRuleFixedNumber);
            this.Controls.Add(this.lblLayoutRuleSingle);
            this.Name = "UserControlArbitrary";
            ((System.ComponentModel.ISupportInitialize)(this.dgvArbitrary)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
