/*
 * Shows the bracing elements of the verification data in a grid whose check box column mirrors
 * each element's ToBeChecked flag. The user can switch those flags one by one, all at once, or for
 * the bar numbers typed into the bar-list edit box. SetDialog builds the verification object if it
 * is missing and fills the grid on its first call only. SetData and the grid's selection handler
 * copy bar numbers between the Robot selection, the selected rows and the edit box. Grid row i and
 * list index i are treated as the same element, and each flag change clears
 * Data.ElementsResultsUpdated before CreateNotes reports the checked elements.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using REX.Common;
using REX.Controls;
using RobotOM;
using ROHTMLLib;
using REX.DM2008EccentricBracings.Resources.Strings;
using REX.Controls.Forms;
using DM2008Steel.DM2008EccentricBracingsFrames;
using DM2008Steel.DM2008SLVCombinations.SLV;
using DM2008Steel.DM2008GlobalFunctions;

namespace REX.DM2008EccentricBracings.Resources.Dialogs
{
  public class SubControlMembersSelection : REXExtensionControl
{
	#region Data members

	/// <summary>
	/// True until SetDialog first fills the grid and the count labels; later SetDialog calls skip
	/// that step, so rows are not added twice.
	/// </summary>
	bool FirstRun;

	#endregion

	#region Components

	DataGridViewSelectedRowCollection selectedRow;
	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.GroupBox groupBoxStatistics;
	private System.Windows.Forms.Label labelTotalElements;
	private System.Windows.Forms.Label label3;
	private System.Windows.Forms.Button buttonUnCheckSelected;
	private System.Windows.Forms.Button buttonNone;
	private System.Windows.Forms.Button buttonAll;
	private System.Windows.Forms.DataGridView dataGridViewElements;
	private System.Windows.Forms.Label labelTotalCombinations;
	private System.Windows.Forms.Label label5;
	private System.Windows.Forms.Label labelSelectedCombinations;
	private System.Windows.Forms.Label label2;
	private System.Windows.Forms.Label label1;
	private REXEditBox rexEditBoxBarList;
	private System.Windows.Forms.Button buttonAddSelected;

	#endregion

	#region Constructors

    public SubControlMembersSelection(REXExtension Ext) : base(Ext)
    {
      // The designer controls must exist before AddDataGridViewColumns adds columns to the grid;
      // rows come later, from SetDialog.
      InitializeComponent();
      FirstRun = true;
      AddDataGridViewColumns();
    }

	#endregion

    #region Other extension properties
    /// <summary>
    /// ThisExtension cast with as, so it is null if the extension is of another type.
    /// </summary>
    internal Extension ThisMainExtension
    {
      get
      {
        return this.ThisExtension as Extension;
      }
    }
    #endregion

    #region Methods

    /// <summary>
    /// Opening of this dialog box
    /// </summary>
    public void SetDialog()
    {
      Data data = (this.ThisExtension as Extension).Data; 
      
      // Get List of selected Members from Robot Structure
      RobotSelection selBars = data.robotApp.Project.Structure.Selections.Create(
        IRobotObjectType.I_OT_BAR) as RobotSelection;
      // On the first call the grid has no rows yet, so this loop reads nothing from the element
      // list; later, each selected row index is taken as the index of its element in
      // GetElementList.
      foreach (DataGridViewRow row in dataGridViewElements.SelectedRows)
		      {
			       if (row.Index >= 0)
            selBars.AddText((data.dm2008ElementsVerifications.GetElementList[row.Index] as DM2008BracingElement).BarNumber.ToString());
		      }
            rexEditBoxBarList.Text = selBars.ToText();
      
      // The verification object is built here, with the progress window shown, only when none
      // exists yet; it must exist before the grid is filled below.
      if (data.dm2008ElementsVerifications == null)
      {
        IREXProgress progress = this.ThisExtension.System.SystemBase.Tools.Progress;
        progress.Show(this.ThisExtension.GetWindowForParent());
        data.dm2008ElementsVerifications = new DM2008ECCElementsVerifications(data.robotApp, data.slvCombinationsList, data.schema, data.NodeTolerance, data.messageManager, progress);
      }
      if(FirstRun)
      {
         AddDefiniedElements();
         UpdateLabelBracingsCount();
         UpdateLabelCombinationsCount();
         FirstRun = false;
      }      
   }

    public void SetData()
    {
      Data data = (this.ThisExtension as Extension).Data;
      // Get returns the current bar selection in Robot; when it is non-empty it takes priority
      // over the grid rows, and the grid selection is cleared.
      RobotSelection selBars = data.robotApp.Project.Structure.Selections.Get(IRobotObjectType.I_OT_BAR) as RobotSelection;
      if (selBars.ToText() != "")
      {
        rexEditBoxBarList.Text = selBars.ToText();
        this.dataGridViewElements.ClearSelection();
      }
      else
      {
        // With nothing selected in Robot, the bars of the selected grid rows are appended to that
        // selection object and its text is shown instead.
        foreach (DataGridViewRow row in dataGridViewElements.SelectedRows)
        {
          if (row.Index >= 0)
            selBars.AddText((data.dm2008ElementsVerifications.GetElementList[row.Index] as DM2008BracingElement).BarNumber.ToString());
        }
        rexEditBoxBarList.Text = selBars.ToText();
      }
    }
   
    #endregion

    #region Help Methods

    /// <summary>
    /// Column order here must match the object array from ToDataGridViewElementSelection, the
    /// Definition text read from cell 1 by FindAssociateIndex and the cells 1 to 5 read by
    /// CreateNotes.
    /// </summary>
    private void AddDataGridViewColumns()
    {
      //Common formatting settings
      DataGridFormatFunction.FormatDataGridView(this.dataGridViewElements);

      //Set all columns to be autosizable
      DataGridFormatFunction.SetAutoSizeModeFill(this.dataGridViewElements);
     
      //Adding Columns in correct order

      // 0 Check (if to update)
      DataGridViewCheckBoxColumn EleUpdateChk = new DataGridViewCheckBoxColumn();
      EleUpdateChk.HeaderText = Texts.COLUMN_element_check;
      EleUpdateChk.Name = "ColElementCheck";
      EleUpdateChk.Width = 80;
      // Column 0 is the only check box column; CellValueChanged and the button handlers read and
      // write its Value as a bool.
      this.dataGridViewElements.Columns.Add(EleUpdateChk); 
      // 1 Element
		  this.dataGridViewElements.Columns.Add("ColElementNum", Texts.COLUMN_member);
      // 2 Type
      this.dataGridViewElements.Columns.Add("ColElementNum", Texts.COLUMN_element_type);
      // 3 Profile
      this.dataGridViewElements.Columns.Add("ColElementSection", Texts.COLUMN_element_section);
      // 4 Material
      this.dataGridViewElements.Columns.Add("ColElementMaterial", Texts.COLUMN_element_material);
      // 5 Material Overstrength
      this.dataGridViewElements.Columns.Add("ColElementMaterialOverstrength", Texts.COLUMN_element_material_overstrength);

      //Set up global DataGridViewColumn Style
      DataGridViewColumn column = null;
      // FormatColumns is told which column holds the check boxes, then widths are fixed: member
      // (1) and overstrength (5) get 120, type (2) 160, and the check box, section and material
      // columns 80.
      for (int i = 0; i < this.dataGridViewElements.Columns.Count; i++)
      {
        column = this.dataGridViewElements.Columns[i];
        DataGridFormatFunction.FormatColumns(column, (i == 0));

        if (i == 1 || i == 5)
        {
          column.Width = 120;
        }
        else if (i == 2)
        {
          column.Width = 160;
        }
        else
        {
          column.Width = 80;
        }
      }
      //End of column set up
      DataGridFormatFunction.SetAutoSizeModeNone(this.dataGridViewElements);
    }

    /// <summary>
    /// Both count methods are called only from the first-run block of SetDialog, so the labels show
    /// Data's counts as they were at that moment.
    /// </summary>
    private void UpdateLabelBracingsCount()
    {
      int num = (this.ThisExtension as Extension).Data.dm2008ElementsVerifications.GetElementList.Count;
      this.labelTotalElements.Text = num.ToString();
    }
    private void UpdateLabelCombinationsCount()
    {
      Data data = (this.ThisExtension as Extension).Data;
      int cmbCount = data.slvCombinationsList.Count;
      this.labelTotalCombinations.Text = cmbCount.ToString();
      this.labelSelectedCombinations.Text = data.TotalSelectedSLVCombination.ToString();
    }

    /// <summary>
    /// Adds one row per element in list order, which is what lets row indices stand for element
    /// indices elsewhere; each row's values come from the element, formatted with the extension's
    /// units.
    /// </summary>
    private void AddDefiniedElements()
    {
      DataGridFormatFunction.SetAutoSizeModeFill(this.dataGridViewElements);
      foreach (DM2008BracingElement ele in (this.ThisExtension as Extension).Data.dm2008ElementsVerifications.GetElementList)
      {
          object[] rowValues = ele.ToDataGridViewElementSelection((this.ThisExtension as Extension).Units);
          this.dataGridViewElements.Rows.Add(rowValues);
      }
      DataGridFormatFunction.SetAutoSizeModeNone(this.dataGridViewElements);
    }


    #endregion

    #region User events

    private void buttonAll_Click(object sender, EventArgs e)
    {
      Data data = ((Extension)this.ThisExtension).Data;
      int EleIdx = 0;
      // Walks rows and elements in step with one counter, so it relies on the grid holding exactly
      // one row per element in the same order. Setting the cell also raises CellValueChanged,
      // which writes the same flag again.
      foreach (DataGridViewRow row in dataGridViewElements.Rows)
      {
        row.Cells[0].Value = true;
        data.dm2008ElementsVerifications.GetElementList[EleIdx].ToBeChecked = true;
        EleIdx++;
      }
      // Any change of the checked set marks the stored element results as out of date.
      data.ElementsResultsUpdated = false;
    }

    private void buttonNone_Click(object sender, EventArgs e)
    {
      Data data = ((Extension)this.ThisExtension).Data;
      int EleIdx = 0;
      foreach (DataGridViewRow row in dataGridViewElements.Rows)
      {
        row.Cells[0].Value = false;
        data.dm2008ElementsVerifications.GetElementList[EleIdx].ToBeChecked = false;
        EleIdx++;
      }
      data.ElementsResultsUpdated = false;
    }
    

    private void buttonAddSelected_Click(object sender, EventArgs e)
    {
      AddCancelElement(true);
    }

    private void buttonCancelSelected_Click(object sender, EventArgs e)
    {
      AddCancelElement(false);
    }
    /// <summary>
    /// Select (1 click) for editing
    /// </summary>    
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void dataGridViewElements_CurrentCellDirtyStateChanged(object sender, EventArgs e)
    {
			// A check box click only makes the cell dirty; committing at once makes
			// CellValueChanged fire on the click rather than when the cell loses focus.
			if (dataGridViewElements.CurrentCell is DataGridViewCheckBoxCell)
				dataGridViewElements.CommitEdit(DataGridViewDataErrorContexts.Commit);
    }
    /// <summary>
    /// Value change
    /// </summary>    
    /// <param name="sender"></param>
    /// <param name="e"></param>
		private void dataGridViewElements_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
      Data data = (this.ThisExtension as Extension).Data;
      DataGridViewRow row = dataGridViewElements.Rows[e.RowIndex];
      // Mono raises the event while Rows.Add fills the row, before the member cell is set.
      if (row.Cells[1].Value == null) return;
      // The row is matched to its element by the Definition text in column 1, not by row index;
      // the first element whose Definition equals it wins.
      int EleIdx = FindAssociateIndex(row);
			if ((bool)((DataGridViewCheckBoxCell)row.Cells[0]).Value == true)
			{
				data.dm2008ElementsVerifications.GetElementList[EleIdx].ToBeChecked = true;
			}
			else
			{
				data.dm2008ElementsVerifications.GetElementList[EleIdx].ToBeChecked = false;
			}
			data.ElementsResultsUpdated = false;
		}

    private void dataGridViewElements_SelectionChanged(object sender, EventArgs e)
    {
      // Only changes while the grid has focus rewrite the edit box; selection changes made while
      // it lacks focus leave the typed bar list as it is.
      if (this.dataGridViewElements.Focused)
      {
        Data data = (this.ThisExtension as Extension).Data;
        RobotSelection selErrorBars = data.robotApp.Project.Structure.Selections.Create(
          IRobotObjectType.I_OT_BAR) as RobotSelection;
        foreach (DataGridViewRow row in dataGridViewElements.SelectedRows)
        {
          if (row.Index >= 0)
          {
            selErrorBars.AddText((data.dm2008ElementsVerifications.GetElementList[row.Index] as DM2008BracingElement).BarNumber.ToString());
          }
        }
        this.rexEditBoxBarList.Text = selErrorBars.ToText();
      }
    }

    /// <summary>
    /// Linear search returning the list index of the first element whose Definition equals the
    /// row's column 1 text, or -1 if none does.
    /// </summary>
    private int FindAssociateIndex(DataGridViewRow row)
    {
      int index = 0;
      Data data = (this.ThisExtension as Extension).Data;
      string ElementDefinition = (string)row.Cells[1].Value;
      foreach (DM2008BracingElement ele in data.dm2008ElementsVerifications.GetElementList)
      {
        if (ele.Definition == ElementDefinition) return index;
        index++;
      }
      return -1;
    }

    #endregion

    #region Selection box ,update/cancel bars
    private void buttonAddByBars_Click(object sender, EventArgs e)
    {
      AddCancelElement(true);
    }
    private void AddCancelElement(bool add)
    {
      Data data = (this.ThisExtension as Extension).Data;
      //get selection control box
      RobotSelection selBars = data.robotApp.Project.Structure.
        Selections.Create(IRobotObjectType.I_OT_BAR) as RobotSelection;
      // The edit box text is parsed by the Robot selection object itself; its Get is one-based,
      // hence index + 1 below.
      selBars.FromText(this.rexEditBoxBarList.Text);
      int barNum = 1;
      int EleIdx = 0;
      for (int index = 0; index < selBars.Count; index++)
      {
        barNum = selBars.Get(index + 1);
        EleIdx = FindBarAssociatedIndex(barNum);
        // Bars that are not bracing elements give -1 and are skipped. Example: for a selection of
        // bars 3 and 7, with bar 3 at list index 0 and bar 7 absent, element 0 and grid row 0 are
        // set to add and 7 is ignored.
        if(EleIdx != -1)
        {
          data.dm2008ElementsVerifications.GetElementList[EleIdx].ToBeChecked = add;
          // The list index doubles as the row index, relying on rows being in list order; the cell
          // change also raises CellValueChanged.
          dataGridViewElements.Rows[EleIdx].Cells[0].Value = add;
        }        
      }
      // Set even when no listed bar matched.
      data.ElementsResultsUpdated = false;
    }

    /// <summary>
    /// Same linear search as FindAssociateIndex but keyed on bar number; returns the first match or
    /// -1.
    /// </summary>
    private int FindBarAssociatedIndex(int barNumber)
    {
      int index = 0;
      Data data = (this.ThisExtension as Extension).Data;
      foreach (DM2008BracingElement ele in data.dm2008ElementsVerifications.GetElementList)
      {
        if (ele.BarNumber == barNumber) return index;
        index++;
      }
      return -1;
    }
    
    private void buttonRemoveByBars_Click(object sender, EventArgs e)
    {
      AddCancelElement(false);
    }

    #endregion

    #region Creation of the Notes

    public void CreateNotes(IXHTMLDocument Doc)
    {
      // Get XHTML Document
      IXHTMLElement currentElement = Doc.Body;

      currentElement.AddHeader(1, Texts.Title_ECC_Elements).AddAttribute("align", "center");
      currentElement.AddLineBreak();

      // Five columns, one per grid column after the check box; cells are addressed one-based as
      // (row, column), row 1 being the header.
      IXHTMLTable investConcrTable = currentElement.AddBlockquote("").AddTable();
      investConcrTable.Columns = 5;

      investConcrTable.AddRow();
      investConcrTable.get_Cell(1, 1).AddText(Texts.COLUMN_member);
      investConcrTable.get_Cell(1, 2).AddText(Texts.COLUMN_element_type);
      investConcrTable.get_Cell(1, 3).AddText(Texts.COLUMN_element_section);
      investConcrTable.get_Cell(1, 4).AddText(Texts.COLUMN_element_material);
      investConcrTable.get_Cell(1, 5).AddText(Texts.COLUMN_element_material_overstrength);

      // find only the selected elements
      Data data = (this.ThisExtension as Extension).Data;
      // Data rows start at 2 and advance only for checked elements: with elements 0 and 2 of three
      // checked, they fill table rows 2 and 3 and element 1 is left out.
      int rowRob = 2;
      int EleIdx = 0;
      foreach (DataGridViewRow rowExt in dataGridViewElements.Rows)
      {
        // Grid row and element share the index EleIdx; the count check stops list lookups past the
        // end if the grid holds more rows than the list.
        if (data.dm2008ElementsVerifications.GetElementList.Count > EleIdx && data.dm2008ElementsVerifications.GetElementList[EleIdx].ToBeChecked)
        {
          investConcrTable.AddRow();
          // Cell text comes from the grid, so the report shows the same unit-formatted values as
          // the dialog.
          investConcrTable.get_Cell(rowRob, 1).AddText(rowExt.Cells[1].Value.ToString());
          investConcrTable.get_Cell(rowRob, 2).AddText(rowExt.Cells[2].Value.ToString());
          investConcrTable.get_Cell(rowRob, 3).AddText(rowExt.Cells[3].Value.ToString());
          investConcrTable.get_Cell(rowRob, 4).AddText(rowExt.Cells[4].Value.ToString());
          investConcrTable.get_Cell(rowRob, 5).AddText(rowExt.Cells[5].Value.ToString());
          rowRob++;
        }
        EleIdx ++;
      }
      // Grid formatting is applied once, after all rows exist.
      investConcrTable.AutoFormat(ROHTMLTableFormats.XHTMLTF_GRID);
    }

    #endregion

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      // components is only non-null when designer-managed components were created; base.Dispose
      // then disposes the child controls.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code
    
    /// <summary>
    /// This method is required for Windows Forms designer support.
    /// Do not change the method contents inside the source code editor. The Forms designer might
    /// not be able to load this method if it was changed manually.
    /// </summary>
	private void InitializeComponent()
	{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubControlMembersSelection));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupBoxStatistics = new System.Windows.Forms.GroupBox();
            this.labelSelectedCombinations = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.labelTotalCombinations = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.labelTotalElements = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.buttonUnCheckSelected = new System.Windows.Forms.Button();
            this.buttonNone = new System.Windows.Forms.Button();
            this.buttonAll = new System.Windows.Forms.Button();
            this.dataGridViewElements = new System.Windows.Forms.DataGridView();
            this.label1 = new System.Windows.Forms.Label();
            this.rexEditBoxBarList = new REX.Controls.Forms.REXEditBox();
            this.buttonAddSelected = new System.Windows.Forms.Button();
            this.groupBoxStatistics.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewElements)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxStatistics
            // 
            this.groupBoxStatistics.Controls.Add(this.labelSelectedCombinations);
            this.groupBoxStatistics.Controls.Add(this.label2);
            this.groupBoxStatistics.Controls.Add(this.labelTotalCombinations);
            this.groupBoxStatistics.Controls.Add(this.label5);
            this.groupBoxStatistics.Controls.Add(this.labelTotalElements);
            this.groupBoxStatistics.Controls.Add(this.label3);
            resources.ApplyResources(this.groupBoxStatistics, "groupBoxStatistics");
            this.groupBoxStatistics.Name = "groupBoxStatistics";
            this.groupBoxStatistics.TabStop = false;
            // 
            // labelSelectedCombinations
            // 
            resources.ApplyResources(this.labelSelectedCombinations, "labelSelectedCombinations");
            this.labelSelectedCombinations.Name = "labelSelectedCombinations";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // labelTotalCombinations
            // 
            resources.ApplyResources(this.labelTotalCombinations, "labelTotalCombinations");
            this.labelTotalCombinations.Name = "labelTotalCombinations";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // labelTotalElements
            // 
            resources.ApplyResources(this.labelTotalElements, "labelTotalElements");
            this.labelTotalElements.Name = "labelTotalElements";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // buttonUnCheckSelected
            // 
            resources.ApplyResources(this.buttonUnCheckSelected, "buttonUnCheckSelected");
            this.buttonUnCheckSelected.Name = "buttonUnCheckSelected";
            this.buttonUnCheckSelected.UseVisualStyleBackColor = true;
            this.buttonUnCheckSelected.Click += new System.EventHandler(this.buttonCancelSelected_Click);
            // 
            // buttonNone
            // 
            resources.ApplyResources(this.buttonNone, "buttonNone");
            this.buttonNone.Name = "buttonNone";
            this.buttonNone.UseVisualStyleBackColor = true;
            this.buttonNone.Click += new System.EventHandler(this.buttonNone_Click);
            // 
            // buttonAll
            // 
            resources.ApplyResources(this.buttonAll, "buttonAll");
            this.buttonAll.Name = "buttonAll";
            this.buttonAll.UseVisualStyleBackColor = true;
            this.buttonAll.Click += new System.EventHandler(this.buttonAll_Click);
            // 
            // dataGridViewElements
            // 
            this.dataGridViewElements.AllowUserToAddRows = false;
            this.dataGridViewElements.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewElements.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewElements.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.ControlLightLight;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewElements.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.dataGridViewElements, "dataGridViewElements");
            this.dataGridViewElements.Name = "dataGridViewElements";
            this.dataGridViewElements.RowHeadersVisible = false;
            this.dataGridViewElements.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewElements.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewElements.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewElements_CellValueChanged);
            this.dataGridViewElements.CurrentCellDirtyStateChanged += new System.EventHandler(this.dataGridViewElements_CurrentCellDirtyStateChanged);
            this.dataGridViewElements.SelectionChanged += new System.EventHandler(this.dataGridViewElements_SelectionChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // rexEditBoxBarList
            // 
            this.rexEditBoxBarList.BackColor = System.Drawing.SystemColors.Window;
            this.rexEditBoxBarList.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.rexEditBoxBarList.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.rexEditBoxBarList.ColorBackgroundStandard = System.Drawing.Color.LightGray;
            this.rexEditBoxBarList.Complex = false;
            this.rexEditBoxBarList.ComplexSpaceSeparator = false;
            this.rexEditBoxBarList.ComplexUnitOnEnd = false;
            this.rexEditBoxBarList.CorrectValue = "";
            this.rexEditBoxBarList.DataType = REX.Controls.Common.EControlType.CCT_TEXT_SELECTION;
            this.rexEditBoxBarList.Epsilon = 0D;
            this.rexEditBoxBarList.InvalidCharacters = "";
            resources.ApplyResources(this.rexEditBoxBarList, "rexEditBoxBarList");
            this.rexEditBoxBarList.MaxTokens = 0;
            this.rexEditBoxBarList.MinTokens = 0;
            this.rexEditBoxBarList.Name = "rexEditBoxBarList";
            this.rexEditBoxBarList.OnDisableAction = REX.Controls.Common.EOnDisable.ODA_DONOTHING;
            this.rexEditBoxBarList.OriginalTextOnEnter = false;
            this.rexEditBoxBarList.RangeMax = 0D;
            this.rexEditBoxBarList.RangeMin = 0D;
            this.rexEditBoxBarList.RememberCorrect = false;
            this.rexEditBoxBarList.RoundingFractional = REX.Controls.Common.EFractialRound.FR_NO;
            this.rexEditBoxBarList.RoundingIncrement = 1E-08D;
            this.rexEditBoxBarList.Separator = ".";
            // 
            // buttonAddSelected
            // 
            resources.ApplyResources(this.buttonAddSelected, "buttonAddSelected");
            this.buttonAddSelected.Name = "buttonAddSelected";
            this.buttonAddSelected.UseVisualStyleBackColor = true;
            this.buttonAddSelected.Click += new System.EventHandler(this.buttonAddSelected_Click);
            // 
            // SubControlMembersSelection
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.rexEditBoxBarList);
            this.Controls.Add(this.groupBoxStatistics);
            this.Controls.Add(this.buttonUnCheckSelected);
            this.Controls.Add(this.buttonNone);
            this.Controls.Add(this.buttonAddSelected);
            this.Controls.Add(this.buttonAll);
            this.Controls.Add(this.dataGridViewElements);
            this.Name = "SubControlMembersSelection";
            this.groupBoxStatistics.ResumeLayout(false);
            this.groupBoxStatistics.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewElements)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    #endregion
   }
}
