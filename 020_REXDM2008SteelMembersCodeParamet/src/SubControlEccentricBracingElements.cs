/*
 * A WinForms sub-control lists the eccentric bracing elements in a read-only grid, showing each
 * element's buckling parameters: ßy, ßz, the diagram type for each direction and the buckling
 * axis. It also applies one chosen set of those values to a set of Robot bars. Grid rows are built
 * from data.eccentricBracingElementBuckling in list order, and every value is read as a string
 * from data.schema by the element's uniqueID. ModifyElements depends on row index and list index
 * matching when it updates the schema and the grid together. The two beta edit boxes write into
 * data through DFM. The selection text box stays in step with both the Robot bar selection and the
 * grid's selected rows, and CreateNotes copies the grid into an HTML table.
 */
using System;
using System.Windows.Forms;
using DM2008Steel.DM2008SteelElement;
using DM2008Steel.DM2008GlobalFunctions;
using DM2008Steel.DM2008GlobalCostants;
using REX.Common;
using REX.Controls.Common;
using REX.Controls.Forms;

namespace REX.DM2008SteelMembersCodeParameters.Resources.Dialogs
{
	public class SubControlEccentricBracingElements : REXExtensionControl
	{

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label label5;
		private REXEditBox rexEditBoxElementBetaZEcc;
		private System.Windows.Forms.Label label4;
		private REXEditBox rexEditBoxElementBetaYEcc;
		private System.Windows.Forms.GroupBox groupBoxDirZ;
		private System.Windows.Forms.RadioButton radioButtonZtype2;
		private System.Windows.Forms.RadioButton radioButtonZtype1;
		private System.Windows.Forms.GroupBox groupBoxDirY;
		private System.Windows.Forms.RadioButton radioButtonYtype2;
		private System.Windows.Forms.RadioButton radioButtonYtype1;
		private System.Windows.Forms.Button buttonApply;
		private System.Windows.Forms.DataGridView dataGridViewElementBuckling;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton radioButtonZ;
		private System.Windows.Forms.RadioButton radioButtonY;
		private System.Windows.Forms.RadioButton radioButtonYZ;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Holds a Robot bar selection as text; it is both the target list for Apply and the place
		/// where grid row selection is echoed.
		/// </summary>
		private REXEditBox rexEditBoxSelection;

		/// <summary>
		/// InitializeComponent must run first so that the edit boxes exist before they are
		/// registered with DFM. Columns must be added before rows, because each row supplies six
		/// values.
		/// </summary>
		public SubControlEccentricBracingElements(REXExtension Ext) : base(Ext)
		{
			this.InitializeComponent();

			//Set minimum and maximum reading user beta values
			ThisExtension.DFM.AddUnitObject(this.rexEditBoxElementBetaYEcc, "ElementEccBetaY", Autodesk.REX.Framework.EUnitType.EU_None, 1);
			ThisExtension.DFM.AddUnitObject(this.rexEditBoxElementBetaZEcc, "ElementEccBetaZ", Autodesk.REX.Framework.EUnitType.EU_None, 1);
			// Both betas are limited to the range 0.1 to 10.0 in base units, with no unit type
			// attached.
			ThisExtension.DFM.SetBaseMinValue("ElementEccBetaY", true, 0.1);
			ThisExtension.DFM.SetBaseMaxValue("ElementEccBetaY", true, 10.0);
			ThisExtension.DFM.SetBaseMinValue("ElementEccBetaZ", true, 0.1);
			ThisExtension.DFM.SetBaseMaxValue("ElementEccBetaZ", true, 10.0);
			
			//Set Dialog
			AddDataGridViewColumns();
			AddDefiniedBracingsElements();

			Extension ext = (Extension)this.ThisExtension;
			Data data = ext.Data;

			//Selection
			this.rexEditBoxSelection.Text = data.robotApp.Project.Structure.Selections.Get(RobotOM.IRobotObjectType.I_OT_BAR).ToText();
		}

		internal Extension ThisMainExtension
		{
			get { return (Extension)base.ThisExtension; }
		}

		/// <summary>
		/// Pushes the stored beta values back into the edit boxes through DFM and refreshes the
		/// selection text; the grid itself is not rebuilt here.
		/// </summary>
		public void SetDialog()
		{
			Extension ext = (Extension)this.ThisExtension;
			Data data = ext.Data;

			this.ThisExtension.DFM.SetDataBase("ElementEccBetaY", data.EccentricBracingElementBetaY);
			this.ThisExtension.DFM.SetDataBase("ElementEccBetaZ", data.EccentricBracingElementBetaZ);

			//Selection
			this.rexEditBoxSelection.Text = data.robotApp.Project.Structure.Selections.Get(RobotOM.IRobotObjectType.I_OT_BAR).ToText();
		}

		/// <summary>
		/// Recomputes the eccentric bracing list from data.steelElementList and rebuilds the grid,
		/// so rows again match list order one to one.
		/// </summary>
		public void SetData()
		{
			Extension ext = (Extension)this.ThisExtension;
			Data data = ext.Data;

			this.rexEditBoxSelection.Text = data.robotApp.Project.Structure.Selections.Get(RobotOM.IRobotObjectType.I_OT_BAR).ToText();

			data.eccentricBracingElementBuckling = data.ParametersManager.GetEccentricBracingsElements(data.steelElementList);
			AddDefiniedBracingsElements();
		}

		/// <summary>
		/// The column order here fixes cell indices 0 to 5, which SetRowValues, CreateNotes and the
		/// selection handler all use. Columns are read-only and not sortable; sorting would reorder
		/// rows away from list order, and ModifyElements would then update the wrong row.
		/// </summary>
		private void AddDataGridViewColumns()
		{
			DataGridFormatFunction.FormatDataGridView(dataGridViewElementBuckling);
			dataGridViewElementBuckling.Columns.Add("ColumnElementNum", Strings.Texts.COLUMN_element_num);
			dataGridViewElementBuckling.Columns.Add("ColumnElementBetaY", "ßy");
			dataGridViewElementBuckling.Columns.Add("ColumnElementBetaZ", "ßz");
			dataGridViewElementBuckling.Columns.Add("ColumnElementBucklingTypeDirY", Strings.Texts.COLUMN_Diagram_Type_Y);
			dataGridViewElementBuckling.Columns.Add("ColumnElementBucklingTypeDirZ", Strings.Texts.COLUMN_Diagram_Type_Z);
			dataGridViewElementBuckling.Columns.Add("ColumnElementActive", Strings.Texts.COLUMN_Buckling_active);

			DataGridViewColumn c = null;
			for (int i = 0; i < dataGridViewElementBuckling.Columns.Count; i++)
			{
				c = dataGridViewElementBuckling.Columns[i];
				c.ReadOnly = true;
				c.MinimumWidth = 50;
				DataGridFormatFunction.FormatColumns(c, false);
				c.SortMode = DataGridViewColumnSortMode.NotSortable;
			}
		}

		/// <summary>
		/// Clears and refills the grid, one row per element in list order. The same string str is
		/// reused by reference for every schema read. A stored value that is not numeric makes
		/// double.Parse or Int32.Parse throw.
		/// </summary>
		private void AddDefiniedBracingsElements()
		{
			// Fill mode is active only while rows are added; it is switched back to None at the
			// end.
			DataGridFormatFunction.SetAutoSizeModeFill(dataGridViewElementBuckling);
			this.dataGridViewElementBuckling.Rows.Clear();

			Extension ext = (Extension)this.ThisExtension;
			Data data = ext.Data;

			string str = "";
			foreach (SteelElement ele in data.eccentricBracingElementBuckling)
			{
				Object[] newRow = new Object[6];
				newRow[0] = ele.elementNumber.ToString();
				data.schema.GetElementParameterValue(ele.uniqueID, "BucklingBetaY", ref str);
				newRow[1] = FormatFunctions.FormatValue(ThisExtension.Units, double.Parse(str), Autodesk.REX.Framework.EUnitType.EU_None, false);
				data.schema.GetElementParameterValue(ele.uniqueID, "BucklingBetaZ", ref str);
				newRow[2] = FormatFunctions.FormatValue(ThisExtension.Units, double.Parse(str), Autodesk.REX.Framework.EUnitType.EU_None, false);
				data.schema.GetElementParameterValue(ele.uniqueID, "BucklingYDiagram", ref str);
				newRow[3] = DM2008Steel.DM2008GlobalFunctions.BucklingFunctions.LateralBucklingDiagramTypeToString(Int32.Parse(str));
				data.schema.GetElementParameterValue(ele.uniqueID, "BucklingZDiagram", ref str);
				newRow[4] = DM2008Steel.DM2008GlobalFunctions.BucklingFunctions.LateralBucklingDiagramTypeToString(Int32.Parse(str));
				data.schema.GetElementParameterValue(ele.uniqueID, "BucklingType", ref str);
				// BucklingType is stored as the integer of a BucklingAxis. YZ and Y are matched
				// explicitly, and any other stored number is shown as Z.
				int str1 = Int32.Parse(str);
				if (str1 == (int)BucklingAxis.YZ)
				{ newRow[5] = BucklingAxis.YZ.ToString(); }
				else if (str1 == (int)BucklingAxis.Y)
				{ newRow[5] = BucklingAxis.Y.ToString(); }
				else
				{ newRow[5] = BucklingAxis.Z.ToString(); }
				dataGridViewElementBuckling.Rows.Add(newRow);
			}

			DataGridFormatFunction.SetAutoSizeModeNone(dataGridViewElementBuckling);
		}

		/// <summary>
		/// Formats values exactly as AddDefiniedBracingsElements does, so an updated row looks like
		/// a freshly loaded one. Cell 0, the element number, is left untouched.
		/// </summary>
		private void SetRowValues(DataGridViewRow row, double betaY, double betaZ, int diagramTypeY, int diagramTypeZ, BucklingAxis bucklingAxis)
		{
			row.Cells[1].Value = FormatFunctions.FormatValue(ThisExtension.Units, betaY, Autodesk.REX.Framework.EUnitType.EU_None, false);
			row.Cells[2].Value = FormatFunctions.FormatValue(ThisExtension.Units, betaZ, Autodesk.REX.Framework.EUnitType.EU_None, false);
			row.Cells[3].Value = DM2008Steel.DM2008GlobalFunctions.BucklingFunctions.LateralBucklingDiagramTypeToString(diagramTypeY);
			row.Cells[4].Value = DM2008Steel.DM2008GlobalFunctions.BucklingFunctions.LateralBucklingDiagramTypeToString(diagramTypeZ);

			row.Cells[5].Value = bucklingAxis.ToString();
		}

		/// <summary>
		/// Writes the same five schema keys that AddDefiniedBracingsElements reads, storing the
		/// axis as its integer value, so a later reload shows what was applied.
		/// </summary>
		private void SetSteelElementValue(SteelElement element, double betaY, double betaZ, int diagramTypeY, int diagramTypeZ, BucklingAxis bucklingAxis)
		{
			Data data = ((Extension)ThisExtension).Data;


			data.schema.SetElementParameter(element.uniqueID, "BucklingBetaY", betaY.ToString());
			data.schema.SetElementParameter(element.uniqueID, "BucklingBetaZ", betaZ.ToString());
			data.schema.SetElementParameter(element.uniqueID, "BucklingYDiagram", diagramTypeY.ToString());
			data.schema.SetElementParameter(element.uniqueID, "BucklingZDiagram", diagramTypeZ.ToString());
			data.schema.SetElementParameter(element.uniqueID, "BucklingType", ((int)bucklingAxis).ToString());
		}

		/// <summary>
		/// Only a non-empty value in the correct state reaches data. Invalid text leaves the stored
		/// beta as it was.
		/// </summary>
		private void rexEditBoxElementBetaYEcc_TextChanged(object sender, EventArgs e)
		{
			Data data = ((Extension)ThisExtension).Data;

			if (rexEditBoxElementBetaYEcc.ControlState == EControlState.ecsCorrect && rexEditBoxElementBetaYEcc.Text != "")
			{
				data.EccentricBracingElementBetaY = ThisExtension.DFM.GetDataBase("ElementEccBetaY");
			}
		}

		private void rexEditBoxElementBetaZEcc_TextChanged(object sender, EventArgs e)
		{
			Data data = ((Extension)ThisExtension).Data;

			if (rexEditBoxElementBetaZEcc.ControlState == EControlState.ecsCorrect && rexEditBoxElementBetaZEcc.Text != "")
			{
				data.EccentricBracingElementBetaZ = ThisExtension.DFM.GetDataBase("ElementEccBetaZ");
			}
		}

		/// <summary>
		/// When focus leaves with empty or invalid text, the box is reset from the stored beta, so
		/// the box and data agree again.
		/// </summary>
		private void rexEditBoxElementBetaYEcc_Leave(object sender, EventArgs e)
		{
			Data data = ((Extension)ThisExtension).Data;

			if (rexEditBoxElementBetaYEcc.ControlState == EControlState.ecsCorrect && rexEditBoxElementBetaYEcc.Text != "")
			{
				data.EccentricBracingElementBetaY = ThisExtension.DFM.GetDataBase("ElementEccBetaY");
			}
			else
			{
				this.ThisExtension.DFM.SetDataBase("ElementEccBetaY", data.EccentricBracingElementBetaY);
			}
		}

		private void rexEditBoxElementBetaZEcc_Leave(object sender, EventArgs e)
		{
			Data data = ((Extension)ThisExtension).Data;

			if (rexEditBoxElementBetaZEcc.ControlState == EControlState.ecsCorrect && rexEditBoxElementBetaZEcc.Text != "")
			{
				data.EccentricBracingElementBetaZ = ThisExtension.DFM.GetDataBase("ElementEccBetaZ");
			}
			else
			{
				this.ThisExtension.DFM.SetDataBase("ElementEccBetaZ", data.EccentricBracingElementBetaZ);
			}
		}

		/// <summary>
		/// The button is disabled while the update runs. Targets come from a fresh selection parsed
		/// from the text box, so the typed text, not Robot's current selection, decides which bars
		/// change.
		/// </summary>
		private void buttonApply_Click(object sender, EventArgs e)
		{
			buttonApply.Enabled = false;

			RobotOM.RobotSelection selection = (RobotOM.RobotSelection)((Extension)ThisExtension).Data.robotApp.Project.Structure.Selections.Create(RobotOM.IRobotObjectType.I_OT_BAR);

			selection.FromText(this.rexEditBoxSelection.Text);

			ModifyElements(selection);
			

			buttonApply.Enabled = true;
		}

		/// <summary>
		/// Reads the radio buttons once, falling back to YZ when neither Y nor Z is checked, then
		/// applies the current data betas to every selected bar found in the list. Example: with
		/// list [12, 15, 20] and selection "15 20 30", bar 15 updates row 1, bar 20 updates row 2,
		/// and bar 30 gives a negative index and is skipped.
		/// </summary>
		private void ModifyElements(RobotOM.RobotSelection selection)
		{
			Data data = ((Extension)ThisExtension).Data;

			int diagramTypeY = radioButtonYtype1.Checked ? (int)LateralBucklingDiagramType.Type1 : (int)LateralBucklingDiagramType.Type2;
			int diagramTypeZ = radioButtonZtype1.Checked ? (int)LateralBucklingDiagramType.Type1 : (int)LateralBucklingDiagramType.Type2;
			BucklingAxis bucklingAxis = BucklingAxis.YZ;
			if (radioButtonY.Checked)
			{ bucklingAxis = BucklingAxis.Y; }
			else if (radioButtonZ.Checked)
			{ bucklingAxis = BucklingAxis.Z; }


			SteelElement steelElement = null;
			DataGridViewRow row = null;

			int idElement = 1;
			int indexSteelElement = -1;
			for (int i = 0; i < selection.Count; i++)
			{
				// RobotSelection.Get is 1-based, hence i + 1.
				idElement = selection.Get(i + 1);
				indexSteelElement = data.GetElementIndex(data.eccentricBracingElementBuckling, idElement);


				if (indexSteelElement >= 0)
				{
					steelElement = data.eccentricBracingElementBuckling[indexSteelElement];
					// Using the list index as the row index relies on rows having been added in
					// list order.
					row = dataGridViewElementBuckling.Rows[indexSteelElement];

					SetSteelElementValue(steelElement, data.EccentricBracingElementBetaY, data.EccentricBracingElementBetaZ, diagramTypeY, diagramTypeZ, bucklingAxis);
					SetRowValues(row, data.EccentricBracingElementBetaY, data.EccentricBracingElementBetaZ, diagramTypeY, diagramTypeZ, bucklingAxis);
				}
			}
		}

		/// <summary>
		/// Acts only when the grid has focus, so selection changes raised while rows are rebuilt
		/// from code do not overwrite the typed selection. The text is built from column 0 of every
		/// selected row; with no row selected it becomes the text of an empty selection.
		/// </summary>
		private void dataGridViewElementBuckling_SelectionChanged(object sender, EventArgs e)
		{
			if (dataGridViewElementBuckling.Focused)
			{
				RobotOM.RobotSelection selectionElements = (RobotOM.RobotSelection)((Extension)ThisExtension).Data.robotApp.Project.Structure.Selections.Create(RobotOM.IRobotObjectType.I_OT_BAR);

				foreach (DataGridViewRow row in dataGridViewElementBuckling.Rows)
				{
					if (row.Selected)
					{
						selectionElements.AddText(row.Cells[0].Value.ToString());
					}
				}

				this.rexEditBoxSelection.Text = selectionElements.ToText();
			}
		}

		/// <summary>
		/// Row 1 is the header, and data rows start at 2 because table cells are 1-based. The
		/// displayed cell strings are copied, so the report shows the same formatting as the grid.
		/// </summary>
		public ROHTMLLib.IXHTMLTable CreateNotes(ROHTMLLib.IXHTMLElement poem)
		{
			poem.AddLineBreak();
			poem.AddText(Strings.Texts.Title_ECC_Elements);
			poem.AddLineBreak();
			ROHTMLLib.IXHTMLTable table = poem.AddTable();
			table.Columns = 6;
			table.AddRow();
			table.get_Cell(1, 1).AddText(Strings.Texts.COLUMN_element_num);
			// The beta headers are built as the symbol B with a subscript, not taken from the
			// grid's column header text.
			table.get_Cell(1, 2).AddSymbol("B");
			table.get_Cell(1, 2).AddSubscript("y");
			table.get_Cell(1, 3).AddSymbol("B");
			table.get_Cell(1, 3).AddSubscript("z");
			table.get_Cell(1, 4).AddText(Strings.Texts.COLUMN_Diagram_Type_Y);
			table.get_Cell(1, 5).AddText(Strings.Texts.COLUMN_Diagram_Type_Z);
			table.get_Cell(1, 6).AddText(Strings.Texts.COLUMN_Buckling_active);

			int i = 2;
			foreach (DataGridViewRow row in dataGridViewElementBuckling.Rows)
			{
				table.AddRow();
				table.get_Cell(i, 1).AddText(row.Cells[0].Value.ToString());
				table.get_Cell(i, 2).AddText(row.Cells[1].Value.ToString());
				table.get_Cell(i, 3).AddText(row.Cells[2].Value.ToString());
				table.get_Cell(i, 4).AddText(row.Cells[3].Value.ToString());
				table.get_Cell(i, 5).AddText(row.Cells[4].Value.ToString());
				table.get_Cell(i, 6).AddText(row.Cells[5].Value.ToString());
				i++;
			}

			table.AutoFormat(ROHTMLLib.ROHTMLTableFormats.ttfGrid3_Acent1);
			return table;
		}

		/// <summary>
		/// Disposes designer components before the base control.
		/// </summary>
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
		/// Designer layout. Defaults are YZ for the axis and Type1 for both diagram types, which is
		/// what ModifyElements reads if the user changes nothing. The event wiring connects the
		/// edit box, Apply and grid handlers above.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubControlEccentricBracingElements));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.rexEditBoxSelection = new REX.Controls.Forms.REXEditBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioButtonZ = new System.Windows.Forms.RadioButton();
            this.radioButtonY = new System.Windows.Forms.RadioButton();
            this.radioButtonYZ = new System.Windows.Forms.RadioButton();
            this.label5 = new System.Windows.Forms.Label();
            this.rexEditBoxElementBetaZEcc = new REX.Controls.Forms.REXEditBox();
            this.label4 = new System.Windows.Forms.Label();
            this.rexEditBoxElementBetaYEcc = new REX.Controls.Forms.REXEditBox();
            this.groupBoxDirZ = new System.Windows.Forms.GroupBox();
            this.radioButtonZtype2 = new System.Windows.Forms.RadioButton();
            this.radioButtonZtype1 = new System.Windows.Forms.RadioButton();
            this.groupBoxDirY = new System.Windows.Forms.GroupBox();
            this.radioButtonYtype2 = new System.Windows.Forms.RadioButton();
            this.radioButtonYtype1 = new System.Windows.Forms.RadioButton();
            this.buttonApply = new System.Windows.Forms.Button();
            this.dataGridViewElementBuckling = new System.Windows.Forms.DataGridView();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBoxDirZ.SuspendLayout();
            this.groupBoxDirY.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewElementBuckling)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.rexEditBoxSelection);
            this.groupBox2.Controls.Add(this.groupBox1);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.rexEditBoxElementBetaZEcc);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.rexEditBoxElementBetaYEcc);
            this.groupBox2.Controls.Add(this.groupBoxDirZ);
            this.groupBox2.Controls.Add(this.groupBoxDirY);
            this.groupBox2.Controls.Add(this.buttonApply);
            this.groupBox2.Controls.Add(this.dataGridViewElementBuckling);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // rexEditBoxSelection
            // 
            resources.ApplyResources(this.rexEditBoxSelection, "rexEditBoxSelection");
            this.rexEditBoxSelection.BackColor = System.Drawing.SystemColors.Window;
            this.rexEditBoxSelection.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.rexEditBoxSelection.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.rexEditBoxSelection.ColorBackgroundStandard = System.Drawing.Color.LightGray;
            this.rexEditBoxSelection.Complex = false;
            this.rexEditBoxSelection.ComplexSpaceSeparator = false;
            this.rexEditBoxSelection.ComplexUnitOnEnd = false;
            this.rexEditBoxSelection.CorrectValue = "";
            this.rexEditBoxSelection.DataType = REX.Controls.Common.EControlType.ecTextString;
            this.rexEditBoxSelection.Epsilon = 0;
            this.rexEditBoxSelection.InvalidCharacters = "";
            this.rexEditBoxSelection.MaxTokens = 0;
            this.rexEditBoxSelection.MinTokens = 0;
            this.rexEditBoxSelection.Name = "rexEditBoxSelection";
            this.rexEditBoxSelection.OnDisableAction = REX.Controls.Common.EOnDisable.None;
            this.rexEditBoxSelection.OriginalTextOnEnter = false;
            this.rexEditBoxSelection.RangeMax = 0;
            this.rexEditBoxSelection.RangeMin = 0;
            this.rexEditBoxSelection.RememberCorrect = false;
            this.rexEditBoxSelection.RoundingFractional = REX.Controls.Common.EFractialRound.FR_Normal;
            this.rexEditBoxSelection.RoundingIncrement = 1E-08;
            this.rexEditBoxSelection.Separator = ".";
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.radioButtonZ);
            this.groupBox1.Controls.Add(this.radioButtonY);
            this.groupBox1.Controls.Add(this.radioButtonYZ);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // radioButtonZ
            // 
            resources.ApplyResources(this.radioButtonZ, "radioButtonZ");
            this.radioButtonZ.Name = "radioButtonZ";
            this.radioButtonZ.UseVisualStyleBackColor = true;
            // 
            // radioButtonY
            // 
            resources.ApplyResources(this.radioButtonY, "radioButtonY");
            this.radioButtonY.Name = "radioButtonY";
            this.radioButtonY.UseVisualStyleBackColor = true;
            // 
            // radioButtonYZ
            // 
            resources.ApplyResources(this.radioButtonYZ, "radioButtonYZ");
            this.radioButtonYZ.Checked = true;
            this.radioButtonYZ.Name = "radioButtonYZ";
            this.radioButtonYZ.TabStop = true;
            this.radioButtonYZ.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // rexEditBoxElementBetaZEcc
            // 
            resources.ApplyResources(this.rexEditBoxElementBetaZEcc, "rexEditBoxElementBetaZEcc");
            this.rexEditBoxElementBetaZEcc.BackColor = System.Drawing.SystemColors.Window;
            this.rexEditBoxElementBetaZEcc.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.rexEditBoxElementBetaZEcc.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.rexEditBoxElementBetaZEcc.ColorBackgroundStandard = System.Drawing.Color.LightGray;
            this.rexEditBoxElementBetaZEcc.Complex = false;
            this.rexEditBoxElementBetaZEcc.ComplexSpaceSeparator = false;
            this.rexEditBoxElementBetaZEcc.ComplexUnitOnEnd = false;
            this.rexEditBoxElementBetaZEcc.CorrectValue = "";
            this.rexEditBoxElementBetaZEcc.DataType = REX.Controls.Common.EControlType.ecTextString;
            this.rexEditBoxElementBetaZEcc.Epsilon = 0;
            this.rexEditBoxElementBetaZEcc.InvalidCharacters = "";
            this.rexEditBoxElementBetaZEcc.MaxTokens = 0;
            this.rexEditBoxElementBetaZEcc.MinTokens = 0;
            this.rexEditBoxElementBetaZEcc.Name = "rexEditBoxElementBetaZEcc";
            this.rexEditBoxElementBetaZEcc.OnDisableAction = REX.Controls.Common.EOnDisable.None;
            this.rexEditBoxElementBetaZEcc.OriginalTextOnEnter = false;
            this.rexEditBoxElementBetaZEcc.RangeMax = 0;
            this.rexEditBoxElementBetaZEcc.RangeMin = 0;
            this.rexEditBoxElementBetaZEcc.RememberCorrect = false;
            this.rexEditBoxElementBetaZEcc.RoundingFractional = REX.Controls.Common.EFractialRound.FR_Normal;
            this.rexEditBoxElementBetaZEcc.RoundingIncrement = 1E-08;
            this.rexEditBoxElementBetaZEcc.Separator = ".";
            this.rexEditBoxElementBetaZEcc.TextChanged += new System.EventHandler(this.rexEditBoxElementBetaZEcc_TextChanged);
            this.rexEditBoxElementBetaZEcc.Leave += new System.EventHandler(this.rexEditBoxElementBetaZEcc_Leave);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // rexEditBoxElementBetaYEcc
            // 
            resources.ApplyResources(this.rexEditBoxElementBetaYEcc, "rexEditBoxElementBetaYEcc");
            this.rexEditBoxElementBetaYEcc.BackColor = System.Drawing.SystemColors.Window;
            this.rexEditBoxElementBetaYEcc.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.rexEditBoxElementBetaYEcc.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.rexEditBoxElementBetaYEcc.ColorBackgroundStandard = System.Drawing.Color.LightGray;
            this.rexEditBoxElementBetaYEcc.Complex = false;
            this.rexEditBoxElementBetaYEcc.ComplexSpaceSeparator = false;
            this.rexEditBoxElementBetaYEcc.ComplexUnitOnEnd = false;
            this.rexEditBoxElementBetaYEcc.CorrectValue = "";
            this.rexEditBoxElementBetaYEcc.DataType = REX.Controls.Common.EControlType.ecTextString;
            this.rexEditBoxElementBetaYEcc.Epsilon = 0;
            this.rexEditBoxElementBetaYEcc.InvalidCharacters = "";
            this.rexEditBoxElementBetaYEcc.MaxTokens = 0;
            this.rexEditBoxElementBetaYEcc.MinTokens = 0;
            this.rexEditBoxElementBetaYEcc.Name = "rexEditBoxElementBetaYEcc";
            this.rexEditBoxElementBetaYEcc.OnDisableAction = REX.Controls.Common.EOnDisable.None;
            this.rexEditBoxElementBetaYEcc.OriginalTextOnEnter = false;
            this.rexEditBoxElementBetaYEcc.RangeMax = 0;
            this.rexEditBoxElementBetaYEcc.RangeMin = 0;
            this.rexEditBoxElementBetaYEcc.RememberCorrect = false;
            this.rexEditBoxElementBetaYEcc.RoundingFractional = REX.Controls.Common.EFractialRound.FR_Normal;
            this.rexEditBoxElementBetaYEcc.RoundingIncrement = 1E-08;
            this.rexEditBoxElementBetaYEcc.Separator = ".";
            this.rexEditBoxElementBetaYEcc.TextChanged += new System.EventHandler(this.rexEditBoxElementBetaYEcc_TextChanged);
            this.rexEditBoxElementBetaYEcc.Leave += new System.EventHandler(this.rexEditBoxElementBetaYEcc_Leave);
            // 
            // groupBoxDirZ
            // 
            resources.ApplyResources(this.groupBoxDirZ, "groupBoxDirZ");
            this.groupBoxDirZ.Controls.Add(this.radioButtonZtype2);
            this.groupBoxDirZ.Controls.Add(this.radioButtonZtype1);
            this.groupBoxDirZ.Name = "groupBoxDirZ";
            this.groupBoxDirZ.TabStop = false;
            // 
            // radioButtonZtype2
            // 
            resources.ApplyResources(this.radioButtonZtype2, "radioButtonZtype2");
            this.radioButtonZtype2.Name = "radioButtonZtype2";
            this.radioButtonZtype2.UseVisualStyleBackColor = true;
            // 
            // radioButtonZtype1
            // 
            resources.ApplyResources(this.radioButtonZtype1, "radioButtonZtype1");
            this.radioButtonZtype1.Checked = true;
            this.radioButtonZtype1.Name = "radioButtonZtype1";
            this.radioButtonZtype1.TabStop = true;
            this.radioButtonZtype1.UseVisualStyleBackColor = true;
            // 
            // groupBoxDirY
            // 
            resources.ApplyResources(this.groupBoxDirY, "groupBoxDirY");
            this.groupBoxDirY.Controls.Add(this.radioButtonYtype2);
            this.groupBoxDirY.Controls.Add(this.radioButtonYtype1);
            this.groupBoxDirY.Name = "groupBoxDirY";
            this.groupBoxDirY.TabStop = false;
            // 
            // radioButtonYtype2
            // 
            resources.ApplyResources(this.radioButtonYtype2, "radioButtonYtype2");
            this.radioButtonYtype2.Name = "radioButtonYtype2";
            this.radioButtonYtype2.UseVisualStyleBackColor = true;
            // 
            // radioButtonYtype1
            // 
            resources.ApplyResources(this.radioButtonYtype1, "radioButtonYtype1");
            this.radioButtonYtype1.Checked = true;
            this.radioButtonYtype1.Name = "radioButtonYtype1";
            this.radioButtonYtype1.TabStop = true;
            this.radioButtonYtype1.UseVisualStyleBackColor = true;
            // 
            // buttonApply
            // 
            resources.ApplyResources(this.buttonApply, "buttonApply");
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
            // 
            // dataGridViewElementBuckling
            // 
            resources.ApplyResources(this.dataGridViewElementBuckling, "dataGridViewElementBuckling");
            this.dataGridViewElementBuckling.AllowUserToAddRows = false;
            this.dataGridViewElementBuckling.AllowUserToDeleteRows = false;
            this.dataGridViewElementBuckling.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewElementBuckling.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewElementBuckling.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewElementBuckling.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewElementBuckling.Name = "dataGridViewElementBuckling";
            this.dataGridViewElementBuckling.ReadOnly = true;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewElementBuckling.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewElementBuckling.RowHeadersVisible = false;
            this.dataGridViewElementBuckling.RowTemplate.Height = 24;
            this.dataGridViewElementBuckling.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewElementBuckling.SelectionChanged += new System.EventHandler(this.dataGridViewElementBuckling_SelectionChanged);
            // 
            // SubControlEccentricBracingElements
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox2);
            this.Name = "SubControlEccentricBracingElements";
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBoxDirZ.ResumeLayout(false);
            this.groupBoxDirZ.PerformLayout();
            this.groupBoxDirY.ResumeLayout(false);
            this.groupBoxDirY.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewElementBuckling)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
