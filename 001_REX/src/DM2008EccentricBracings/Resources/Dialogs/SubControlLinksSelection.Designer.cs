namespace REX.DM2008EccentricBracings.Resources.Dialogs
{
    using System;
    using System.Windows.Forms;
    using REX.Common;
    using REX.Controls.Common;
    using REX.Controls.Forms;
    using Autodesk.REX.Framework;
    using DM2008Steel.DM2008GlobalFunctions;
    using DM2008Steel.DM2008GlobalCostants;
    using DM2008Steel.DM2008EccentricBracingsFrames;
    using System.Collections;
    using ROHTMLLib;

    public class SubControlLinksSelection : REXExtensionControl
    {
        #region Variabili

        /// <summary>
        /// Variabile necessaria per la designer form
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Costruttori
        /// <summary>
        /// Crea una nuova istanza del controllo SubControlLinksSelection
        /// <seealso cref="REXExtension"/>
        /// </summary>
        /// <param name="Ext">Estensione chiamante</param>
        public SubControlLinksSelection(REX.Common.REXExtension Ext)
            : base(Ext)            
        {
            //
            // Necessario per il supporto del designer
            //
            this.InitializeComponent();

            // Aggiungo le variabili alle References
            base.ThisExtension.DFM.AddUnitObject(this.rexEditBoxMaxNodeTolerance, "MaxNodeTolerance", EUnitType.U_NODETOLERANCE, 1);
            base.ThisExtension.DFM.AddUnitObject(this.rexEditBoxPointDivision, "NumOfDivisionPoints", EUnitType.U_INTEGER, 1);
            base.ThisExtension.DFM.AddUnitObject(this.rexEditBoxQx, "Qx", EUnitType.U_NUMBER, 1);
            base.ThisExtension.DFM.AddUnitObject(this.rexEditBoxQy, "Qy", EUnitType.U_NUMBER, 1);
            base.ThisExtension.DFM.AddUnitObject(this.rexEditBoxQz, "Qz", EUnitType.U_NUMBER, 1);

            // Assegno i valori limite delle variabili
            base.ThisExtension.DFM.SetBaseMinValue("MaxNodeTolerance", true, 1.0E-4);
            base.ThisExtension.DFM.SetBaseMaxValue("MaxNodeTolerance", true, 0.1);
            base.ThisExtension.DFM.SetBaseMinValue("NumOfDivisionPoints", true, 3);
            base.ThisExtension.DFM.SetBaseMaxValue("NumOfDivisionPoints", true, 100);
            base.ThisExtension.DFM.SetBaseMinValue("Qx", true, 1);
            base.ThisExtension.DFM.SetBaseMaxValue("Qx", true, 10);
            base.ThisExtension.DFM.SetBaseMinValue("Qy", true, 1);
            base.ThisExtension.DFM.SetBaseMaxValue("Qy", true, 10);
            base.ThisExtension.DFM.SetBaseMinValue("Qz", true, 1);
            base.ThisExtension.DFM.SetBaseMaxValue("Qz", true, 10);

            AddDataGridViewColumns();
            this.AddDefiniedLinks();
            this.UpdateLabelCount();
            this.UpdateRadioButton();
        }
        #endregion

        #region Proprietà
        /// <summary>
        /// Ritorna il riferimento all'estensione principale
        /// </summary>
        internal Extension ThisMainExtension
        {
            get { return (Extension)base.ThisExtension; }
        }
        #endregion

        #region Metodi Pubblici

        public void SetDialog()
        {
            Data data = ThisMainExtension.Data;

            base.ThisExtension.DFM.SetDataBase("MaxNodeTolerance", data.NodeTolerance);
            base.ThisExtension.DFM.SetDataBase("NumOfDivisionPoints", data.NumOfDivisionPoint);            
            base.ThisExtension.DFM.SetDataBase("Qx", data.Qx);
            base.ThisExtension.DFM.SetDataBase("Qy", data.Qy);
            base.ThisExtension.DFM.SetDataBase("Qz", data.Qz);
        }
        #endregion

        #region Metodi Privati

        private void AddDataGridViewColumns()
        {
            DataGridFormatFunction.FormatDataGridView(this.dataGridViewLinks);

            this.dataGridViewLinks.Columns.Add("ColBracingNum", Resources.Strings.Texts.COLUMN_member);
            this.dataGridViewLinks.Columns.Add("ColBracingSection", Resources.Strings.Texts.COLUMN_element_section);
            this.dataGridViewLinks.Columns.Add("ColBracingLenght", Resources.Strings.Texts.COLUMN_bracing_lenght);
            this.dataGridViewLinks.Columns.Add("ColBracingMaterial", Resources.Strings.Texts.COLUMN_element_material);
           
            for (int i = 0; i < this.dataGridViewLinks.Columns.Count; i++)
            {
                DataGridViewColumn col = this.dataGridViewLinks.Columns[i];
                col.Width = 120;
                DataGridFormatFunction.FormatColumns(col, false);
            }
        }

        /// <summary>
        /// Aggiunge alla griglia le aste definite
        /// </summary>
        private void AddDefiniedLinks()
        {                        
            DataGridFormatFunction.SetAutoSizeModeFill(dataGridViewLinks);

            foreach (DM2008Link myLink in this.ThisMainExtension.Data.dm2008LinksVerifications.LinksList)
            {
                this.dataGridViewLinks.Rows.Add(myLink.ToDataGridViewLinkSelection(base.ThisExtension.Units));               
            }

            DataGridFormatFunction.SetAutoSizeModeNone(dataGridViewLinks);
        }

        private void UpdateLabelCount()
        {
            Data data = this.ThisMainExtension.Data;

            int result = data.dm2008LinksVerifications.LinksList.Count;
            this.labelTotalLinks.Text = result.ToString();

            result = data.slvCombinationsList.Count;
            this.labelSLVCombinations.Text = result.ToString();           
            this.labelSelectedCombinations.Text = data.TotalSelectedSLVCombination.ToString();
        }

        private void rexEditBoxMaxNodeTolerance_TextChanged(object sender, EventArgs e)
        {
            Data data = this.ThisMainExtension.Data;

            if ((this.rexEditBoxMaxNodeTolerance.ControlState == EControlState.Standard)
                & (this.rexEditBoxMaxNodeTolerance.Text != ""))
            {
                data.NodeTolerance = base.ThisExtension.DFM.GetDataBase("MaxNodeTolerance");
            }            

            data.ResultsUpdated = false;
            data.ElementsResultsUpdated = false;
        }

        private void rexEditBoxMaxNodeTolerance_Leave(object sender, EventArgs e)
        {
            Data data = this.ThisMainExtension.Data;

            if ((this.rexEditBoxMaxNodeTolerance.ControlState == EControlState.Standard)
                & (this.rexEditBoxMaxNodeTolerance.Text != ""))
            {
                data.NodeTolerance = base.ThisExtension.DFM.GetDataBase("MaxNodeTolerance");
            }
            else
            {
                base.ThisExtension.DFM.SetDataBase("MaxNodeTolerance", data.NodeTolerance);
            }

            data.ResultsUpdated = false;
        }

        private void radioButtonDuctilityClassCDA_CheckedChanged(object sender, EventArgs e)
        {
            Data data = this.ThisMainExtension.Data;

            if (this.radioButtonDuctilityClassCDA.Checked)
            {
                data.ductilityClass.ductilityType = DM2008DuctilityType.CDCC;
            }

            data.ResultsUpdated = false;
            data.ElementsResultsUpdated = false;

            data.ductilityClass.SaveToRobot();
        }

        private void radioButtonDcutilityClassCDB_CheckedChanged(object sender, EventArgs e)
        {
            Data data = this.ThisMainExtension.Data;

            if (this.radioButtonDcutilityClassCDB.Checked)
            {
                data.ductilityClass.ductilityType = DM2008DuctilityType.CCCM;
            }

            data.ResultsUpdated = false;
            data.ElementsResultsUpdated = false;

            data.ductilityClass.SaveToRobot();
        }

        private void rexEditBoxPointDivision_TextChanged(object sender, EventArgs e)
        {
            Data data = this.ThisMainExtension.Data;

            if ((this.rexEditBoxPointDivision.ControlState == EControlState.Standard)
                & (this.rexEditBoxPointDivision.Text != ""))
            {
                data.NumOfDivisionPoint = (int)base.ThisExtension.DFM.GetDataBase("NumOfDivisionPoints");
            }

            data.ResultsUpdated = false;
            data.ElementsResultsUpdated = false;
        }

        private void rexEditBoxPointDivision_Leave(object sender, EventArgs e)
        {
            Data data = this.ThisMainExtension.Data;

            if ((this.rexEditBoxPointDivision.ControlState == EControlState.Standard)
                & (this.rexEditBoxPointDivision.Text != ""))
            {
                data.NumOfDivisionPoint = (int)base.ThisExtension.DFM.GetDataBase("NumOfDivisionPoints");
            }
            else
            {
                base.ThisExtension.DFM.SetDataBase("NumOfDivisionPoints", data.NumOfDivisionPoint);                
            }

            data.ResultsUpdated = false;
        }

        private void rexEditBoxQx_TextChanged(object sender, EventArgs e)
        {
            Data data = this.ThisMainExtension.Data;

            if ((this.rexEditBoxQx.ControlState == EControlState.Standard)
                & (this.rexEditBoxQx.Text != ""))
            {
                data.Qx = base.ThisExtension.DFM.GetDataBase("Qx");
            }       

            data.ResultsUpdated = false;
            data.ElementsResultsUpdated = false;

            data.qCalculatorSchema.SaveParameterDefinitionDefaultValue("Qx", data.Qx);
        }

        private void rexEditBoxQy_TextChanged(object sender, EventArgs e)
        {
            Data data = this.ThisMainExtension.Data;

            if ((this.rexEditBoxQy.ControlState == EControlState.Standard)
                & (this.rexEditBoxQy.Text != ""))
            {
                data.Qy = base.ThisExtension.DFM.GetDataBase("Qy");
            }

            data.ResultsUpdated = false;
            data.ElementsResultsUpdated = false;

            data.qCalculatorSchema.SaveParameterDefinitionDefaultValue("Qy", data.Qy);
        }

        private void rexEditBoxQz_TextChanged(object sender, EventArgs e)
        {
            Data data = this.ThisMainExtension.Data;

            if ((this.rexEditBoxQz.ControlState == EControlState.Standard)
                & (this.rexEditBoxQz.Text != ""))
            {
                data.Qz = base.ThisExtension.DFM.GetDataBase("Qz");
            }
           
            data.ResultsUpdated = false;
            data.ElementsResultsUpdated = false;

            data.qCalculatorSchema.SaveParameterDefinitionDefaultValue("Qz", data.Qz);
        }

        private void rexEditBoxQx_Leave(object sender, EventArgs e)
        {
            Data data = this.ThisMainExtension.Data;

            if ((this.rexEditBoxQx.ControlState == EControlState.Standard)
                & (this.rexEditBoxQx.Text != ""))
            {
                data.Qx = base.ThisExtension.DFM.GetDataBase("Qx");
            }
            else
            {
                base.ThisExtension.DFM.SetDataBase("Qx", data.Qx);
            }

            data.ResultsUpdated = false;
            data.ElementsResultsUpdated = false;

            data.qCalculatorSchema.SaveParameterDefinitionDefaultValue("Qx", data.Qx);
        }

        private void rexEditBoxQy_Leave(object sender, EventArgs e)
        {
            Data data = this.ThisMainExtension.Data;

            if ((this.rexEditBoxQy.ControlState == EControlState.Standard)
                & (this.rexEditBoxQy.Text != ""))
            {
                data.Qy = base.ThisExtension.DFM.GetDataBase("Qy");
            }
            else
            {
                base.ThisExtension.DFM.SetDataBase("Qy", data.Qy);
            }

            data.ResultsUpdated = false;
            data.ElementsResultsUpdated = false;

            data.qCalculatorSchema.SaveParameterDefinitionDefaultValue("Qy", data.Qy);
        }

        private void rexEditBoxQz_Leave(object sender, EventArgs e)
        {
            Data data = this.ThisMainExtension.Data;

            if ((this.rexEditBoxQz.ControlState == EControlState.Standard)
                & (this.rexEditBoxQz.Text != ""))
            {
                data.Qz = base.ThisExtension.DFM.GetDataBase("Qz");
            }
            else
            {
                base.ThisExtension.DFM.SetDataBase("Qz", data.Qz);
            }

            data.ResultsUpdated = false;
            data.ElementsResultsUpdated = false;

            data.qCalculatorSchema.SaveParameterDefinitionDefaultValue("Qz", data.Qz);
        }

        private void checkBoxQx_CheckedChanged(object sender, EventArgs e)
        {
            this.rexEditBoxQx.Enabled = !this.checkBoxQx.Checked;
            this.ThisMainExtension.Data.ResultsUpdated = false;
        }

        private void checkBoxQy_CheckedChanged(object sender, EventArgs e)
        {
            this.rexEditBoxQy.Enabled = !this.checkBoxQy.Checked;
            this.ThisMainExtension.Data.ResultsUpdated = false;
        }

        private void checkBoxQz_CheckedChanged(object sender, EventArgs e)
        {
            this.rexEditBoxQz.Enabled = !this.checkBoxQz.Checked;
            this.ThisMainExtension.Data.ResultsUpdated = false;
        }

        private void UpdateRadioButton()
        {
            if (ThisMainExtension.Data.ductilityClass.ductilityType == DM2008DuctilityType.CDCC)
            {
                radioButtonDuctilityClassCDA.Checked = true;
                return;
            }

            radioButtonDcutilityClassCDB.Checked = true;
        }

        public void CreateNotes(IXHTMLDocument Doc)
        {
            IXHTMLElement xhtmlElement = Doc.Body;
            xhtmlElement.AddHeader((short)1, REX.DM2008EccentricBracings.Resources.Strings.Texts.Title_ECC_Links).AddAttribute("align", "center");
            xhtmlElement.AddLineBreak();

            IXHTMLTable xhtmlTable = xhtmlElement.AddBlockquote("").AddTable();
            xhtmlTable.Columns = 4;
            xhtmlTable.AddRow();
            xhtmlTable.get_Cell(1, 1).AddText(REX.DM2008EccentricBracings.Resources.Strings.Texts.COLUMN_member);
            xhtmlTable.get_Cell(1, 2).AddText(REX.DM2008EccentricBracings.Resources.Strings.Texts.COLUMN_element_section);           
            xhtmlTable.get_Cell(1, 3).AddText(REX.DM2008EccentricBracings.Resources.Strings.Texts.COLUMN_bracing_lenght);
            xhtmlTable.get_Cell(1, 4).AddText(REX.DM2008EccentricBracings.Resources.Strings.Texts.COLUMN_element_material);

            int row = 2;
            foreach (DataGridViewRow mm in (IEnumerable)this.dataGridViewLinks.Rows)
            {
                xhtmlTable.AddRow();
                xhtmlTable.get_Cell(row, 1).AddText(mm.Cells[0].Value.ToString());
                xhtmlTable.get_Cell(row, 2).AddText(mm.Cells[1].Value.ToString());
                xhtmlTable.get_Cell(row, 3).AddText(mm.Cells[2].Value.ToString());
                xhtmlTable.get_Cell(row, 4).AddText(mm.Cells[3].Value.ToString());
                ++row;
            }

            xhtmlTable.AutoFormat(ROHTMLTableFormats.ROHTMLTableFormatColorful2);
        }

        #endregion

        /// <summary>
        /// Pulire le risorse in uso.
        /// </summary>
        /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione componenti

        /// <summary>
        /// Metodo necessario per il supporto del designer. Non modificare
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubControlLinksSelection));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupBoxStructureDuctility = new System.Windows.Forms.GroupBox();
            this.radioButtonDcutilityClassCDB = new System.Windows.Forms.RadioButton();
            this.radioButtonDuctilityClassCDA = new System.Windows.Forms.RadioButton();
            this.groupBoxStatistics = new System.Windows.Forms.GroupBox();
            this.labelSelectedCombinations = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.labelSLVCombinations = new System.Windows.Forms.Label();
            this.labelTotalLinks = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.dataGridViewLinks = new System.Windows.Forms.DataGridView();
            this.groupBoxDirection = new System.Windows.Forms.GroupBox();
            this.rexEditBoxPointDivision = new REX.Controls.Forms.REXEditBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.rexEditBoxMaxNodeTolerance = new REX.Controls.Forms.REXEditBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkBoxQz = new System.Windows.Forms.CheckBox();
            this.checkBoxQy = new System.Windows.Forms.CheckBox();
            this.checkBoxQx = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.rexEditBoxQz = new REX.Controls.Forms.REXEditBox();
            this.label5 = new System.Windows.Forms.Label();
            this.rexEditBoxQy = new REX.Controls.Forms.REXEditBox();
            this.label4 = new System.Windows.Forms.Label();
            this.rexEditBoxQx = new REX.Controls.Forms.REXEditBox();
            this.groupBoxStructureDuctility.SuspendLayout();
            this.groupBoxStatistics.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLinks)).BeginInit();
            this.groupBoxDirection.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxStructureDuctility
            // 
            this.groupBoxStructureDuctility.Controls.Add(this.radioButtonDcutilityClassCDB);
            this.groupBoxStructureDuctility.Controls.Add(this.radioButtonDuctilityClassCDA);
            resources.ApplyResources(this.groupBoxStructureDuctility, "groupBoxStructureDuctility");
            this.groupBoxStructureDuctility.Name = "groupBoxStructureDuctility";
            this.groupBoxStructureDuctility.TabStop = false;
            // 
            // radioButtonDcutilityClassCDB
            // 
            resources.ApplyResources(this.radioButtonDcutilityClassCDB, "radioButtonDcutilityClassCDB");
            this.radioButtonDcutilityClassCDB.Name = "radioButtonDcutilityClassCDB";
            this.radioButtonDcutilityClassCDB.TabStop = true;
            this.radioButtonDcutilityClassCDB.UseVisualStyleBackColor = true;
            this.radioButtonDcutilityClassCDB.CheckedChanged += new System.EventHandler(this.radioButtonDcutilityClassCDB_CheckedChanged);
            // 
            // radioButtonDuctilityClassCDA
            // 
            resources.ApplyResources(this.radioButtonDuctilityClassCDA, "radioButtonDuctilityClassCDA");
            this.radioButtonDuctilityClassCDA.Name = "radioButtonDuctilityClassCDA";
            this.radioButtonDuctilityClassCDA.TabStop = true;
            this.radioButtonDuctilityClassCDA.UseVisualStyleBackColor = true;
            this.radioButtonDuctilityClassCDA.CheckedChanged += new System.EventHandler(this.radioButtonDuctilityClassCDA_CheckedChanged);
            // 
            // groupBoxStatistics
            // 
            this.groupBoxStatistics.Controls.Add(this.labelSelectedCombinations);
            this.groupBoxStatistics.Controls.Add(this.label8);
            this.groupBoxStatistics.Controls.Add(this.labelSLVCombinations);
            this.groupBoxStatistics.Controls.Add(this.labelTotalLinks);
            this.groupBoxStatistics.Controls.Add(this.label3);
            this.groupBoxStatistics.Controls.Add(this.label2);
            resources.ApplyResources(this.groupBoxStatistics, "groupBoxStatistics");
            this.groupBoxStatistics.Name = "groupBoxStatistics";
            this.groupBoxStatistics.TabStop = false;
            // 
            // labelSelectedCombinations
            // 
            resources.ApplyResources(this.labelSelectedCombinations, "labelSelectedCombinations");
            this.labelSelectedCombinations.Name = "labelSelectedCombinations";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // labelSLVCombinations
            // 
            resources.ApplyResources(this.labelSLVCombinations, "labelSLVCombinations");
            this.labelSLVCombinations.Name = "labelSLVCombinations";
            // 
            // labelTotalLinks
            // 
            resources.ApplyResources(this.labelTotalLinks, "labelTotalLinks");
            this.labelTotalLinks.Name = "labelTotalLinks";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // dataGridViewLinks
            // 
            this.dataGridViewLinks.AllowUserToAddRows = false;
            this.dataGridViewLinks.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewLinks.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewLinks.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.ControlLightLight;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewLinks.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.dataGridViewLinks, "dataGridViewLinks");
            this.dataGridViewLinks.Name = "dataGridViewLinks";
            this.dataGridViewLinks.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewLinks.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // groupBoxDirection
            // 
            this.groupBoxDirection.Controls.Add(this.rexEditBoxPointDivision);
            this.groupBoxDirection.Controls.Add(this.label7);
            this.groupBoxDirection.Controls.Add(this.label1);
            this.groupBoxDirection.Controls.Add(this.rexEditBoxMaxNodeTolerance);
            resources.ApplyResources(this.groupBoxDirection, "groupBoxDirection");
            this.groupBoxDirection.Name = "groupBoxDirection";
            this.groupBoxDirection.TabStop = false;
            // 
            // rexEditBoxPointDivision
            // 
            this.rexEditBoxPointDivision.BackColor = System.Drawing.SystemColors.Window;
            this.rexEditBoxPointDivision.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.rexEditBoxPointDivision.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.rexEditBoxPointDivision.ColorBackgroundStandard = System.Drawing.Color.LightGray;
            this.rexEditBoxPointDivision.Complex = false;
            this.rexEditBoxPointDivision.ComplexSpaceSeparator = false;
            this.rexEditBoxPointDivision.ComplexUnitOnEnd = false;
            this.rexEditBoxPointDivision.CorrectValue = "";
            this.rexEditBoxPointDivision.DataType = REX.Controls.Common.EControlType.CT_NUMBER;
            this.rexEditBoxPointDivision.Epsilon = ((double)(0));
            this.rexEditBoxPointDivision.InvalidCharacters = "";
            resources.ApplyResources(this.rexEditBoxPointDivision, "rexEditBoxPointDivision");
            this.rexEditBoxPointDivision.MaxTokens = 0;
            this.rexEditBoxPointDivision.MinTokens = 0;
            this.rexEditBoxPointDivision.Name = "rexEditBoxPointDivision";
            this.rexEditBoxPointDivision.OnDisableAction = REX.Controls.Common.EOnDisable.ODA_CLEAR;
            this.rexEditBoxPointDivision.OriginalTextOnEnter = false;
            this.rexEditBoxPointDivision.RangeMax = ((double)(0));
            this.rexEditBoxPointDivision.RangeMin = ((double)(0));
            this.rexEditBoxPointDivision.RememberCorrect = false;
            this.rexEditBoxPointDivision.RoundingFractional = REX.Controls.Common.EFractialRound.FR_NEAR;
            this.rexEditBoxPointDivision.RoundingIncrement = 1E-08;
            this.rexEditBoxPointDivision.Separator = ".";
            this.rexEditBoxPointDivision.TextChanged += new System.EventHandler(this.rexEditBoxPointDivision_TextChanged);
            this.rexEditBoxPointDivision.Leave += new System.EventHandler(this.rexEditBoxPointDivision_Leave);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // rexEditBoxMaxNodeTolerance
            // 
            this.rexEditBoxMaxNodeTolerance.BackColor = System.Drawing.SystemColors.Window;
            this.rexEditBoxMaxNodeTolerance.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.rexEditBoxMaxNodeTolerance.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.rexEditBoxMaxNodeTolerance.ColorBackgroundStandard = System.Drawing.Color.LightGray;
            this.rexEditBoxMaxNodeTolerance.Complex = false;
            this.rexEditBoxMaxNodeTolerance.ComplexSpaceSeparator = false;
            this.rexEditBoxMaxNodeTolerance.ComplexUnitOnEnd = false;
            this.rexEditBoxMaxNodeTolerance.CorrectValue = "";
            this.rexEditBoxMaxNodeTolerance.DataType = REX.Controls.Common.EControlType.CT_NUMBER;
            this.rexEditBoxMaxNodeTolerance.Epsilon = ((double)(0));
            this.rexEditBoxMaxNodeTolerance.InvalidCharacters = "";
            resources.ApplyResources(this.rexEditBoxMaxNodeTolerance, "rexEditBoxMaxNodeTolerance");
            this.rexEditBoxMaxNodeTolerance.MaxTokens = 0;
            this.rexEditBoxMaxNodeTolerance.MinTokens = 0;
            this.rexEditBoxMaxNodeTolerance.Name = "rexEditBoxMaxNodeTolerance";
            this.rexEditBoxMaxNodeTolerance.OnDisableAction = REX.Controls.Common.EOnDisable.ODA_CLEAR;
            this.rexEditBoxMaxNodeTolerance.OriginalTextOnEnter = false;
            this.rexEditBoxMaxNodeTolerance.RangeMax = ((double)(0));
            this.rexEditBoxMaxNodeTolerance.RangeMin = ((double)(0));
            this.rexEditBoxMaxNodeTolerance.RememberCorrect = false;
            this.rexEditBoxMaxNodeTolerance.RoundingFractional = REX.Controls.Common.EFractialRound.FR_NEAR;
            this.rexEditBoxMaxNodeTolerance.RoundingIncrement = 1E-08;
            this.rexEditBoxMaxNodeTolerance.Separator = ".";
            this.rexEditBoxMaxNodeTolerance.TextChanged += new System.EventHandler(this.rexEditBoxMaxNodeTolerance_TextChanged);
            this.rexEditBoxMaxNodeTolerance.Leave += new System.EventHandler(this.rexEditBoxMaxNodeTolerance_Leave);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.checkBoxQz);
            this.groupBox1.Controls.Add(this.checkBoxQy);
            this.groupBox1.Controls.Add(this.checkBoxQx);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.rexEditBoxQz);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.rexEditBoxQy);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.rexEditBoxQx);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // checkBoxQz
            // 
            resources.ApplyResources(this.checkBoxQz, "checkBoxQz");
            this.checkBoxQz.Checked = true;
            this.checkBoxQz.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxQz.Name = "checkBoxQz";
            this.checkBoxQz.UseVisualStyleBackColor = true;
            this.checkBoxQz.CheckedChanged += new System.EventHandler(this.checkBoxQz_CheckedChanged);
            // 
            // checkBoxQy
            // 
            resources.ApplyResources(this.checkBoxQy, "checkBoxQy");
            this.checkBoxQy.Checked = true;
            this.checkBoxQy.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxQy.Name = "checkBoxQy";
            this.checkBoxQy.UseVisualStyleBackColor = true;
            this.checkBoxQy.CheckedChanged += new System.EventHandler(this.checkBoxQy_CheckedChanged);
            // 
            // checkBoxQx
            // 
            resources.ApplyResources(this.checkBoxQx, "checkBoxQx");
            this.checkBoxQx.Checked = true;
            this.checkBoxQx.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxQx.Name = "checkBoxQx";
            this.checkBoxQx.UseVisualStyleBackColor = true;
            this.checkBoxQx.CheckedChanged += new System.EventHandler(this.checkBoxQx_CheckedChanged);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // rexEditBoxQz
            // 
            this.rexEditBoxQz.BackColor = System.Drawing.SystemColors.Window;
            this.rexEditBoxQz.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.rexEditBoxQz.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.rexEditBoxQz.ColorBackgroundStandard = System.Drawing.Color.LightGray;
            this.rexEditBoxQz.Complex = false;
            this.rexEditBoxQz.ComplexSpaceSeparator = false;
            this.rexEditBoxQz.ComplexUnitOnEnd = false;
            this.rexEditBoxQz.CorrectValue = "";
            this.rexEditBoxQz.DataType = REX.Controls.Common.EControlType.CT_NUMBER;
            resources.ApplyResources(this.rexEditBoxQz, "rexEditBoxQz");
            this.rexEditBoxQz.Epsilon = ((double)(0));
            this.rexEditBoxQz.InvalidCharacters = "";
            this.rexEditBoxQz.MaxTokens = 0;
            this.rexEditBoxQz.MinTokens = 0;
            this.rexEditBoxQz.Name = "rexEditBoxQz";
            this.rexEditBoxQz.OnDisableAction = REX.Controls.Common.EOnDisable.ODA_CLEAR;
            this.rexEditBoxQz.OriginalTextOnEnter = false;
            this.rexEditBoxQz.RangeMax = ((double)(0));
            this.rexEditBoxQz.RangeMin = ((double)(0));
            this.rexEditBoxQz.RememberCorrect = false;
            this.rexEditBoxQz.RoundingFractional = REX.Controls.Common.EFractialRound.FR_NEAR;
            this.rexEditBoxQz.RoundingIncrement = 1E-08;
            this.rexEditBoxQz.Separator = ".";
            this.rexEditBoxQz.TextChanged += new System.EventHandler(this.rexEditBoxQz_TextChanged);
            this.rexEditBoxQz.Leave += new System.EventHandler(this.rexEditBoxQz_Leave);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // rexEditBoxQy
            // 
            this.rexEditBoxQy.BackColor = System.Drawing.SystemColors.Window;
            this.rexEditBoxQy.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.rexEditBoxQy.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.rexEditBoxQy.ColorBackgroundStandard = System.Drawing.Color.LightGray;
            this.rexEditBoxQy.Complex = false;
            this.rexEditBoxQy.ComplexSpaceSeparator = false;
            this.rexEditBoxQy.ComplexUnitOnEnd = false;
            this.rexEditBoxQy.CorrectValue = "";
            this.rexEditBoxQy.DataType = REX.Controls.Common.EControlType.CT_NUMBER;
            resources.ApplyResources(this.rexEditBoxQy, "rexEditBoxQy");
            this.rexEditBoxQy.Epsilon = ((double)(0));
            this.rexEditBoxQy.InvalidCharacters = "";
            this.rexEditBoxQy.MaxTokens = 0;
            this.rexEditBoxQy.MinTokens = 0;
            this.rexEditBoxQy.Name = "rexEditBoxQy";
            this.rexEditBoxQy.OnDisableAction = REX.Controls.Common.EOnDisable.ODA_CLEAR;
            this.rexEditBoxQy.OriginalTextOnEnter = false;
            this.rexEditBoxQy.RangeMax = ((double)(0));
            this.rexEditBoxQy.RangeMin = ((double)(0));
            this.rexEditBoxQy.RememberCorrect = false;
            this.rexEditBoxQy.RoundingFractional = REX.Controls.Common.EFractialRound.FR_NEAR;
            this.rexEditBoxQy.RoundingIncrement = 1E-08;
            this.rexEditBoxQy.Separator = ".";
            this.rexEditBoxQy.TextChanged += new System.EventHandler(this.rexEditBoxQy_TextChanged);
            this.rexEditBoxQy.Leave += new System.EventHandler(this.rexEditBoxQy_Leave);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // rexEditBoxQx
            // 
            this.rexEditBoxQx.BackColor = System.Drawing.SystemColors.Window;
            this.rexEditBoxQx.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.rexEditBoxQx.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.rexEditBoxQx.ColorBackgroundStandard = System.Drawing.Color.LightGray;
            this.rexEditBoxQx.Complex = false;
            this.rexEditBoxQx.ComplexSpaceSeparator = false;
            this.rexEditBoxQx.ComplexUnitOnEnd = false;
            this.rexEditBoxQx.CorrectValue = "";
            this.rexEditBoxQx.DataType = REX.Controls.Common.EControlType.CT_NUMBER;
            resources.ApplyResources(this.rexEditBoxQx, "rexEditBoxQx");
            this.rexEditBoxQx.Epsilon = ((double)(0));
            this.rexEditBoxQx.InvalidCharacters = "";
            this.rexEditBoxQx.MaxTokens = 0;
            this.rexEditBoxQx.MinTokens = 0;
            this.rexEditBoxQx.Name = "rexEditBoxQx";
            this.rexEditBoxQx.OnDisableAction = REX.Controls.Common.EOnDisable.ODA_CLEAR;
            this.rexEditBoxQx.OriginalTextOnEnter = false;
            this.rexEditBoxQx.RangeMax = ((double)(0));
            this.rexEditBoxQx.RangeMin = ((double)(0));
            this.rexEditBoxQx.RememberCorrect = false;
            this.rexEditBoxQx.RoundingFractional = REX.Controls.Common.EFractialRound.FR_NEAR;
            this.rexEditBoxQx.RoundingIncrement = 1E-08;
            this.rexEditBoxQx.Separator = ".";
            this.rexEditBoxQx.TextChanged += new System.EventHandler(this.rexEditBoxQx_TextChanged);
            this.rexEditBoxQx.Leave += new System.EventHandler(this.rexEditBoxQx_Leave);
            // 
            // SubControlLinksSelection
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBoxDirection);
            this.Controls.Add(this.groupBoxStructureDuctility);
            this.Controls.Add(this.groupBoxStatistics);
            this.Controls.Add(this.dataGridViewLinks);
            this.Name = "SubControlLinksSelection";
            this.groupBoxStructureDuctility.ResumeLayout(false);
            this.groupBoxStructureDuctility.PerformLayout();
            this.groupBoxStatistics.ResumeLayout(false);
            this.groupBoxStatistics.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLinks)).EndInit();
            this.groupBoxDirection.ResumeLayout(false);
            this.groupBoxDirection.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private GroupBox groupBoxStructureDuctility;
        private RadioButton radioButtonDcutilityClassCDB;
        private RadioButton radioButtonDuctilityClassCDA;
        private GroupBox groupBoxStatistics;
        private Label labelSLVCombinations;
        private Label labelTotalLinks;
        private Label label3;
        private Label label2;
        private DataGridView dataGridViewLinks;
        private GroupBox groupBoxDirection;
        private Label label1;
        private REXEditBox rexEditBoxMaxNodeTolerance;
        private GroupBox groupBox1;
        private Label label6;
        private REXEditBox rexEditBoxQz;
        private Label label5;
        private REXEditBox rexEditBoxQy;
        private Label label4;
        private REXEditBox rexEditBoxQx;
        private CheckBox checkBoxQz;
        private CheckBox checkBoxQy;
        private CheckBox checkBoxQx;
        private REXEditBox rexEditBoxPointDivision;
        private Label label7;
        private Label labelSelectedCombinations;
        private Label label8;
    }
}
