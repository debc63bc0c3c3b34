/*
 * A results panel for checking eccentric-bracing links: pressing the calculation button runs the
 * link checks on the shared Data object and fills a grid with one row per link, an Ω summary box
 * and a warnings tab. The grid is both the display and the source for CreateNotes, which copies
 * its rows into an HTML report table. Double-clicking a row finds the matching link by its
 * definition text, writes that link's detailed notes to an .mht file and opens them. All work goes
 * through ThisMainExtension.Data, so the calculation must have run before the notes or
 * double-click paths have links to find.
 */
using REX.Common;
using REX.DM2008EccentricBracings.Resources.Strings;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace REX.DM2008EccentricBracings.Resources.Dialogs
{
  internal class SubControlLinksVerifications : REXExtensionControl
  {
    private System.ComponentModel.IContainer components;
    private TabControl tabControlVerifications;
    private TabPage tabPage1;
    /// <summary>
    /// Grid of eleven columns built in AddDataGridViewColumns; CreateNotes reads its cells by
    /// position, so column order matters.
    /// </summary>
    private DataGridView dataGridViewLinksVerifications;
    private TabPage tabPage2;
    /// <summary>
    /// Shown on the second tab; UpdateWarningsMessage switches to that tab whenever it puts text
    /// here.
    /// </summary>
    private RichTextBox richTextBoxWarnings;
    private Button buttonCalculation;
    private GroupBox groupBoxOmega;
    private Label labelOmegaVerified;
    private Label labelDeltaOmegaVal;
    private Label labelMaxDeltaOmega;
    private Label labelStatus;
    private PictureBox pictureBoxOmega;

    /// <summary>
    /// The designer controls must exist before columns are added and label texts are set, hence
    /// this call order.
    /// </summary>
    public SubControlLinksVerifications(REXExtension Ext) : base(Ext)
    {
      InitializeComponent();
      AddDataGridViewColumns();
      InitializeTextsImages();
    }

    /// <summary>
    /// Casts the base extension to Extension, so an InvalidCastException follows if this control
    /// was built with another REXExtension type.
    /// </summary>
    internal Extension ThisMainExtension
    {
      get
      {
        return (Extension) base.ThisExtension;
      }
    }

    /// <summary>
    /// Adds eleven columns: member, a verified image, then ratio/combination pairs for N, V and M,
    /// then ϑ, ϑ max and the ϑ combination.
    /// </summary>
    private void AddDataGridViewColumns()
    {
      DM2008Steel.DM2008GlobalFunctions.DataGridFormatFunction.FormatDataGridView(this.dataGridViewLinksVerifications);
      DM2008Steel.DM2008GlobalFunctions.DataGridFormatFunction.SetAutoSizeModeFill(this.dataGridViewLinksVerifications);
      this.dataGridViewLinksVerifications.Columns.Add("ColBracingNum", Texts.COLUMN_member);
      DataGridViewColumn column = new DataGridViewColumn((DataGridViewCell) new DataGridViewImageCell());
      column.HeaderText = "";
      this.dataGridViewLinksVerifications.Columns.Add(column);
      this.dataGridViewLinksVerifications.Columns.Add("ColBracingNedRatio", "Ned/Npl,rd");
      this.dataGridViewLinksVerifications.Columns.Add("ColBracingNedComb", Texts.Column_Combination + " (N)");
      this.dataGridViewLinksVerifications.Columns.Add("ColBracingMedRatio", "Ved/Vl,rd");
      this.dataGridViewLinksVerifications.Columns.Add("ColBracingMedComb", Texts.Column_Combination + " (V)");
      this.dataGridViewLinksVerifications.Columns.Add("ColBracingVedRatio", "Med/Ml,rd");
      this.dataGridViewLinksVerifications.Columns.Add("ColBracingVedComb", Texts.Column_Combination + " (M)");
      char ch = 'ϑ';
      this.dataGridViewLinksVerifications.Columns.Add("ColBracingTeta", ch.ToString());
      this.dataGridViewLinksVerifications.Columns.Add("ColBracingTeta", ch.ToString() + " max");
      this.dataGridViewLinksVerifications.Columns.Add("ColBracingVedComb", Texts.Column_Combination + " (" + (object) ch + ")");
      DataGridViewColumn column1 = (DataGridViewColumn) null;
      // Image column 1 gets a fixed 26 px width, the member column 90 px and every other column 75
      // px.
      for (int index = 0; index < this.dataGridViewLinksVerifications.Columns.Count; ++index)
      {
        column1 = this.dataGridViewLinksVerifications.Columns[index];
        DM2008Steel.DM2008GlobalFunctions.DataGridFormatFunction.FormatColumns(column1, false);
        if (index == 1)
        {
          column1.MinimumWidth = 26;
          column1.Width = 26;
          column1.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }
        else
          column1.Width = index != 0 ? 75 : 90;
        // Only indices 2, 4, 6 and 8 (the three ratios and ϑ) become sortable; sorting reorders
        // rows, which is why lookups later go by definition text and not row index.
        switch (index)
        {
          case 2:
          case 4:
          case 6:
          case 8:
            column1.SortMode = DataGridViewColumnSortMode.Automatic;
            continue;
          default:
            continue;
        }
      }
      // Fill mode is switched off after widths are set so AutoResizeColumns can size columns to
      // their content.
      DM2008Steel.DM2008GlobalFunctions.DataGridFormatFunction.SetAutoSizeModeNone(this.dataGridViewLinksVerifications);
      this.dataGridViewLinksVerifications.AutoResizeColumns();
    }

    private void InitializeTextsImages()
    {
      // Until the first calculation the Ω box shows placeholders and hides its verified image.
      char ch = 'Ω';
      this.groupBoxOmega.Text = ch.ToString();
      this.labelDeltaOmegaVal.Text = "n.a.";
      this.labelOmegaVerified.Text = "n.a.";
      this.pictureBoxOmega.Visible = false;
    }

    /// <summary>
    /// Disables the button for the whole run so a second click cannot start an overlapping
    /// calculation, then clears old results.
    /// </summary>
    private void buttonCalculation_Click(object sender, EventArgs e)
    {
      this.buttonCalculation.Enabled = false;
      this.pictureBoxOmega.Visible = false;
      this.labelOmegaVerified.Text = "n.a.";
      this.labelDeltaOmegaVal.Text = "n.a";
      this.dataGridViewLinksVerifications.Rows.Clear();
      DM2008Steel.DM2008GlobalFunctions.DataGridFormatFunction.SetAutoSizeModeFill(this.dataGridViewLinksVerifications);
      Data data = this.ThisMainExtension.Data;
      data.messageManager.Clear();
      Autodesk.REX.Framework.IREXProgress progress = this.ThisExtension.System.SystemBase.Tools.Progress;
      progress.Show((object) this.ThisExtension.GetWindowForParent());
      // The element verifications are built once and reused on later clicks; only the link check
      // reruns each time.
      if (data.dm2008ElementsVerifications == null)
        data.dm2008ElementsVerifications = new DM2008Steel.DM2008EccentricBracingsFrames.DM2008ECCElementsVerifications(data.robotApp, data.slvCombinationsList, data.schema, data.NodeTolerance, data.messageManager, progress);
      progress.Show((object) this.ThisExtension.GetWindowForParent());
      data.dm2008LinksVerifications.CheckEccentricBracingLinks(data.dm2008ElementsVerifications, data.NumOfDivisionPoint, data.slvCombinationsList, data.ductilityClass, data.Qx, data.Qy, data.Qz, data.NodeTolerance, data.schema, data.messageManager, progress);
      // Rows are added in LinksList order, each row's values coming from the link's own formatting
      // with the current units.
      foreach (DM2008Steel.DM2008EccentricBracingsFrames.DM2008Link dm2008Link in data.dm2008LinksVerifications.LinksList)
        this.dataGridViewLinksVerifications.Rows.Add((object[]) dm2008Link.ToDataGridViewLinkVerification(this.ThisExtension.Units));
      this.pictureBoxOmega.Visible = true;
      double maxDeltaPercentOmega = data.dm2008LinksVerifications.MaxDeltaPercentOmega;
      this.labelDeltaOmegaVal.Text = DM2008Steel.DM2008GlobalFunctions.FormatFunctions.FormatValue(this.ThisExtension.Units, maxDeltaPercentOmega, Autodesk.REX.Framework.EUnitType.EU_PERCENTAGE, false);
      bool omegaVerified = data.dm2008LinksVerifications.OmegaVerified;
      this.labelOmegaVerified.Text = omegaVerified ? Texts.Verified : Texts.NotVerified;
      this.pictureBoxOmega.Image = omegaVerified ? (Image) Resources.Other.Images.Verified : (Image) Resources.Other.Images.NotVerified;
      // Flags on Data record that link results are fresh and element results are not.
      data.ResultsUpdated = true;
      data.ElementsResultsUpdated = false;
      progress.Hide();
      data.FormDeactivated = false;
      // Called after the progress window is hidden so the warnings tab switch happens on the
      // visible panel.
      this.UpdateWarningsMessage();
      DM2008Steel.DM2008GlobalFunctions.DataGridFormatFunction.SetAutoSizeModeNone(this.dataGridViewLinksVerifications);
      this.buttonCalculation.Enabled = true;
    }

    /// <summary>
    /// A negative row index means the header was double-clicked, which has no link behind it.
    /// </summary>
    private void dataGridViewLinksVerifications_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
    {
      int rowIndex = e.RowIndex;
      if (e.RowIndex < 0)
        return;
      Data data = this.ThisMainExtension.Data;
      // The member cell's text is matched against link definitions, so this works after sorting.
      string str1 = this.dataGridViewLinksVerifications.Rows[rowIndex].Cells[0].Value.ToString();
      string str2 = ((REXExtensionObject) data).ThisExtension.GetREXEnvironment().GetUserLocation() + "\\DM2008Notes.mht";
      string str3 = this.GetAssemblyPath() + "\\DM2008Notes.dll";
      // The notes file is written to the user location first, then the viewer in the assembly
      // folder is launched.
      this.CreateLinkNotes(str2, this.GetLinkIndex(str1));
      DM2008Steel.DM2008GlobalFunctions.ExternalNotes.DisplayNotes(str3);
    }

    /// <summary>
    /// Builds the warning text from the message manager, then adds a blank line and the Ω warning
    /// when Ω is not verified.
    /// </summary>
    private void UpdateWarningsMessage()
    {
      Data data = this.ThisMainExtension.Data;
      this.richTextBoxWarnings.Clear();
      string str1 = data.messageManager.ToString(data.robotApp);
      string str2 = "\r\n";
      if (!data.dm2008LinksVerifications.OmegaVerified)
      {
        str1 += str2;
        str1 = str1 + Texts.Warning_Omega_not_verified + str2;
      }
      // With no text at all the box stays cleared and the selected tab is left as it is.
      if (!(str1 != ""))
        return;
      this.richTextBoxWarnings.Text = str1;
      this.tabControlVerifications.SelectedIndex = 1;
    }

    /// <summary>
    /// Linear search returning the position of the first link whose Definition equals the text, or
    /// -1; for example, with definitions A, B, C, the text "B" gives 1.
    /// </summary>
    private int GetLinkIndex(string definition)
    {
      Data data = this.ThisMainExtension.Data;
      int num = 0;
      using (System.Collections.Generic.List<DM2008Steel.DM2008EccentricBracingsFrames.DM2008Link>.Enumerator enumerator = data.dm2008LinksVerifications.LinksList.GetEnumerator())
      {
        while (enumerator.MoveNext())
        {
          if (enumerator.Current.Definition == definition)
            return num;
          ++num;
        }
      }
      return -1;
    }

    /// <summary>
    /// CodeBase is a file URI, so its path is unescaped (%20 becomes a space) before the file name
    /// is stripped to leave the folder.
    /// </summary>
    private string GetAssemblyPath()
    {
      return System.IO.Path.GetDirectoryName(Uri.UnescapeDataString(new UriBuilder(System.Reflection.Assembly.GetExecutingAssembly().CodeBase).Path));
    }

    /// <summary>
    /// Takes the extension's shared HTML document, lets the link write its notes into it, saves it
    /// as one .mht file, then releases it.
    /// </summary>
    private void CreateLinkNotes(string fullPath, int linkIndex)
    {
      Data data = this.ThisMainExtension.Data;
      ROHTMLLib.IXHTMLDocument document = ((REXExtensionObject) data).ThisExtension.ROHTMLDocument();
      data.dm2008LinksVerifications.LinksList[linkIndex].CreateDetailedNotes(document, data.slvCombinationsList, this.ThisExtension.Units);
      document.SaveAsSingleFile(fullPath);
      ((REXExtensionObject) data).ThisExtension.ROHTMLReleaseDocument();
    }

    /// <summary>
    /// Writes a centred title and a ten-column table whose first row holds headers built from text,
    /// subscripts and the ϑ symbol.
    /// </summary>
    public void CreateNotes(ROHTMLLib.IXHTMLDocument Doc)
    {
      ROHTMLLib.IXHTMLElement body = Doc.Body;
      body.AddHeader((short) 1, Texts.Title_ECC_Links_Verification).AddAttribute("align", (object) "center");
      body.AddLineBreak();
      ROHTMLLib.IXHTMLElement blockquote = body.AddBlockquote("");
      body.AddLineBreak();
      ROHTMLLib.IXHTMLTable ixhtmlTable = blockquote.AddTable();
      ixhtmlTable.Columns = 10;
      ixhtmlTable.AddRow();
      ixhtmlTable.Cell[1, 1].AddText(Texts.COLUMN_member);
      ixhtmlTable.Cell[1, 2].AddText("");
      ixhtmlTable.Cell[1, 3].AddText("N");
      ixhtmlTable.Cell[1, 3].AddSubscript("ed");
      ixhtmlTable.Cell[1, 3].AddText("/N");
      ixhtmlTable.Cell[1, 3].AddSubscript("pl,rd");
      ixhtmlTable.Cell[1, 4].AddText(Texts.Column_Combination + " (N)");
      ixhtmlTable.Cell[1, 5].AddText("M");
      ixhtmlTable.Cell[1, 5].AddSubscript("ed");
      ixhtmlTable.Cell[1, 5].AddText("/M");
      ixhtmlTable.Cell[1, 5].AddSubscript("l,rd");
      ixhtmlTable.Cell[1, 6].AddText(Texts.Column_Combination + " (M)");
      ixhtmlTable.Cell[1, 7].AddText("V");
      ixhtmlTable.Cell[1, 7].AddSubscript("ed");
      ixhtmlTable.Cell[1, 7].AddText("/V");
      ixhtmlTable.Cell[1, 7].AddSubscript("l,rd");
      ixhtmlTable.Cell[1, 8].AddText(Texts.Column_Combination + " (V)");
      ixhtmlTable.Cell[1, 9].AddSymbol("q");
      ixhtmlTable.Cell[1, 10].AddText(Texts.Column_Combination + " (");
      ixhtmlTable.Cell[1, 10].AddSymbol("q");
      ixhtmlTable.Cell[1, 10].AddText(")");
      // Data rows start at 2 because table cells are 1-based and row 1 holds the headers.
      int num = 2;
      Data data = this.ThisMainExtension.Data;
      // Rows come from the grid, so the report follows its current sort order; an empty grid
      // yields only the header row.
      foreach (DataGridViewRow row in this.dataGridViewLinksVerifications.Rows)
      {
        ixhtmlTable.AddRow();
        string Text1 = row.Cells[0].Value.ToString();
        ixhtmlTable.Cell[num, 1].AddText(Text1);
        // The image cell is redrawn from the link's Verified flag, not copied from the grid.
        DM2008Steel.DM2008GlobalFunctions.ImagesFunction.AddImageVerified(ixhtmlTable.Cell[num, 2], ((DM2008Steel.DM2008GenericBar.GenericBar) data.dm2008LinksVerifications.LinksList[this.GetLinkIndex(Text1)]).Verified);
        ixhtmlTable.Cell[num, 3].AddText(row.Cells[2].Value.ToString());
        ixhtmlTable.Cell[num, 4].AddText(row.Cells[3].Value.ToString());
        // Grid cells are remapped here: report column 5 takes the Med/Ml,rd ratio from cell 6,
        // column 7 the Ved/Vl,rd ratio from cell 4, and the ϑ max cell 9 is not exported.
        ixhtmlTable.Cell[num, 5].AddText(row.Cells[6].Value.ToString());
        ixhtmlTable.Cell[num, 6].AddText(row.Cells[7].Value.ToString());
        ixhtmlTable.Cell[num, 7].AddText(row.Cells[4].Value.ToString());
        ixhtmlTable.Cell[num, 8].AddText(row.Cells[5].Value.ToString());
        ixhtmlTable.Cell[num, 9].AddText(row.Cells[8].Value.ToString());
        ixhtmlTable.Cell[num, 10].AddText(row.Cells[10].Value.ToString());
        ++num;
      }
      ixhtmlTable.AutoFormat(ROHTMLLib.ROHTMLTableFormats.tfPaddedList3);
    }

    /// <summary>
    /// Releases the designer container, then lets the base class dispose the controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout: controls are created, suspended while resources and styles are applied,
    /// then added and resumed.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof (SubControlLinksVerifications));
      DataGridViewCellStyle gridViewCellStyle1 = new DataGridViewCellStyle();
      DataGridViewCellStyle gridViewCellStyle2 = new DataGridViewCellStyle();
      this.tabControlVerifications = new TabControl();
      this.tabPage1 = new TabPage();
      this.dataGridViewLinksVerifications = new DataGridView();
      this.tabPage2 = new TabPage();
      this.richTextBoxWarnings = new RichTextBox();
      this.buttonCalculation = new Button();
      this.groupBoxOmega = new GroupBox();
      this.pictureBoxOmega = new PictureBox();
      this.labelOmegaVerified = new Label();
      this.labelDeltaOmegaVal = new Label();
      this.labelMaxDeltaOmega = new Label();
      this.labelStatus = new Label();
      this.tabControlVerifications.SuspendLayout();
      this.tabPage1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize) this.dataGridViewLinksVerifications).BeginInit();
      this.tabPage2.SuspendLayout();
      this.groupBoxOmega.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize) this.pictureBoxOmega).BeginInit();
      this.SuspendLayout();
      this.tabControlVerifications.AccessibleDescription = (string) null;
      this.tabControlVerifications.AccessibleName = (string) null;
      resources.ApplyResources((object) this.tabControlVerifications, "tabControlVerifications");
      this.tabControlVerifications.BackgroundImage = (Image) null;
      this.tabControlVerifications.Controls.Add((Control) this.tabPage1);
      this.tabControlVerifications.Controls.Add((Control) this.tabPage2);
      this.tabControlVerifications.Font = (Font) null;
      this.tabControlVerifications.Name = "tabControlVerifications";
      this.tabControlVerifications.SelectedIndex = 0;
      this.tabPage1.AccessibleDescription = (string) null;
      this.tabPage1.AccessibleName = (string) null;
      resources.ApplyResources((object) this.tabPage1, "tabPage1");
      this.tabPage1.BackgroundImage = (Image) null;
      this.tabPage1.Controls.Add((Control) this.dataGridViewLinksVerifications);
      this.tabPage1.Font = (Font) null;
      this.tabPage1.Name = "tabPage1";
      this.tabPage1.UseVisualStyleBackColor = true;
      this.dataGridViewLinksVerifications.AccessibleDescription = (string) null;
      this.dataGridViewLinksVerifications.AccessibleName = (string) null;
      this.dataGridViewLinksVerifications.AllowUserToAddRows = false;
      this.dataGridViewLinksVerifications.AllowUserToDeleteRows = false;
      resources.ApplyResources((object) this.dataGridViewLinksVerifications, "dataGridViewLinksVerifications");
      this.dataGridViewLinksVerifications.BackgroundImage = (Image) null;
      gridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
      gridViewCellStyle1.BackColor = SystemColors.Control;
      gridViewCellStyle1.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      gridViewCellStyle1.ForeColor = SystemColors.WindowText;
      gridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
      gridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
      gridViewCellStyle1.WrapMode = DataGridViewTriState.True;
      this.dataGridViewLinksVerifications.ColumnHeadersDefaultCellStyle = gridViewCellStyle1;
      this.dataGridViewLinksVerifications.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      gridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
      gridViewCellStyle2.BackColor = SystemColors.ControlLightLight;
      gridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      gridViewCellStyle2.ForeColor = SystemColors.ControlText;
      gridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
      gridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
      gridViewCellStyle2.WrapMode = DataGridViewTriState.False;
      this.dataGridViewLinksVerifications.DefaultCellStyle = gridViewCellStyle2;
      this.dataGridViewLinksVerifications.Font = (Font) null;
      this.dataGridViewLinksVerifications.Name = "dataGridViewLinksVerifications";
      this.dataGridViewLinksVerifications.RowHeadersVisible = false;
      this.dataGridViewLinksVerifications.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
      this.dataGridViewLinksVerifications.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
      this.dataGridViewLinksVerifications.CellDoubleClick += new DataGridViewCellEventHandler(this.dataGridViewLinksVerifications_CellDoubleClick);
      this.tabPage2.AccessibleDescription = (string) null;
      this.tabPage2.AccessibleName = (string) null;
      resources.ApplyResources((object) this.tabPage2, "tabPage2");
      this.tabPage2.BackgroundImage = (Image) null;
      this.tabPage2.Controls.Add((Control) this.richTextBoxWarnings);
      this.tabPage2.Font = (Font) null;
      this.tabPage2.Name = "tabPage2";
      this.tabPage2.UseVisualStyleBackColor = true;
      this.richTextBoxWarnings.AccessibleDescription = (string) null;
      this.richTextBoxWarnings.AccessibleName = (string) null;
      resources.ApplyResources((object) this.richTextBoxWarnings, "richTextBoxWarnings");
      this.richTextBoxWarnings.BackgroundImage = (Image) null;
      this.richTextBoxWarnings.Font = (Font) null;
      this.richTextBoxWarnings.Name = "richTextBoxWarnings";
      this.richTextBoxWarnings.Text = "";
      this.buttonCalculation.AccessibleDescription = (string) null;
      this.buttonCalculation.AccessibleName = (string) null;
      resources.ApplyResources((object) this.buttonCalculation, "buttonCalculation");
      this.buttonCalculation.BackgroundImage = (Image) null;
      this.buttonCalculation.Font = (Font) null;
      this.buttonCalculation.Name = "buttonCalculation";
      this.buttonCalculation.UseVisualStyleBackColor = true;
      this.buttonCalculation.Click += new EventHandler(this.buttonCalculation_Click);
      this.groupBoxOmega.AccessibleDescription = (string) null;
      this.groupBoxOmega.AccessibleName = (string) null;
      resources.ApplyResources((object) this.groupBoxOmega, "groupBoxOmega");
      this.groupBoxOmega.BackgroundImage = (Image) null;
      this.groupBoxOmega.Controls.Add((Control) this.pictureBoxOmega);
      this.groupBoxOmega.Controls.Add((Control) this.labelOmegaVerified);
      this.groupBoxOmega.Controls.Add((Control) this.labelDeltaOmegaVal);
      this.groupBoxOmega.Controls.Add((Control) this.labelMaxDeltaOmega);
      this.groupBoxOmega.Controls.Add((Control) this.labelStatus);
      this.groupBoxOmega.Font = (Font) null;
      this.groupBoxOmega.Name = "groupBoxOmega";
      this.groupBoxOmega.TabStop = false;
      this.pictureBoxOmega.AccessibleDescription = (string) null;
      this.pictureBoxOmega.AccessibleName = (string) null;
      resources.ApplyResources((object) this.pictureBoxOmega, "pictureBoxOmega");
      this.pictureBoxOmega.BackgroundImage = (Image) null;
      this.pictureBoxOmega.Font = (Font) null;
      this.pictureBoxOmega.ImageLocation = (string) null;
      this.pictureBoxOmega.Name = "pictureBoxOmega";
      this.pictureBoxOmega.TabStop = false;
      this.labelOmegaVerified.AccessibleDescription = (string) null;
      this.labelOmegaVerified.AccessibleName = (string) null;
      resources.ApplyResources((object) this.labelOmegaVerified, "labelOmegaVerified");
      this.labelOmegaVerified.Font = (Font) null;
      this.labelOmegaVerified.Name = "labelOmegaVerified";
      this.labelDeltaOmegaVal.AccessibleDescription = (string) null;
      this.labelDeltaOmegaVal.AccessibleName = (string) null;
      resources.ApplyResources((object) this.labelDeltaOmegaVal, "labelDeltaOmegaVal");
      this.labelDeltaOmegaVal.Font = (Font) null;
      this.labelDeltaOmegaVal.Name = "labelDeltaOmegaVal";
      this.labelMaxDeltaOmega.AccessibleDescription = (string) null;
      this.labelMaxDeltaOmega.AccessibleName = (string) null;
      resources.ApplyResources((object) this.labelMaxDeltaOmega, "labelMaxDeltaOmega");
      this.labelMaxDeltaOmega.Font = (Font) null;
      this.labelMaxDeltaOmega.Name = "labelMaxDeltaOmega";
      this.labelStatus.AccessibleDescription = (string) null;
      this.labelStatus.AccessibleName = (string) null;
      resources.ApplyResources((object) this.labelStatus, "labelStatus");
      this.labelStatus.Font = (Font) null;
      this.labelStatus.Name = "labelStatus";
      this.AccessibleDescription = (string) null;
      this.AccessibleName = (string) null;
      resources.ApplyResources((object) this, "$this");
      this.AutoScaleMode = AutoScaleMode.Font;
      this.BackgroundImage = (Image) null;
      this.Controls.Add((Control) this.groupBoxOmega);
      this.Controls.Add((Control) this.tabControlVerifications);
      this.Controls.Add((Control) this.buttonCalculation);
      this.Font = (Font) null;
      this.Name = nameof (SubControlLinksVerifications);
      this.tabControlVerifications.ResumeLayout(false);
      this.tabPage1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize) this.dataGridViewLinksVerifications).EndInit();
      this.tabPage2.ResumeLayout(false);
      this.groupBoxOmega.ResumeLayout(false);
      this.groupBoxOmega.PerformLayout();
      ((System.ComponentModel.ISupportInitialize) this.pictureBoxOmega).EndInit();
      this.ResumeLayout(false);
    }
  }
}
