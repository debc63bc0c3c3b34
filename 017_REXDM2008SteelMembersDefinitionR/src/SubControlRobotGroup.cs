/*
 * A WinForms panel, hosted by a REX extension, that shows how many elements of fourteen member
 * kinds were counted and lets the user pick which kinds get a named group, edit each group's name,
 * choose whether existing groups are overwritten, and mark five bracing or link kinds as inactive.
 * All state lives in the extension's Data object. SetDialog fills the controls from it, and it
 * runs the element count and the enable logic first only while Data.BarGroupsCountUpdated is
 * false. The event handlers write each user change straight back to Data. Counts drive enabling: a
 * kind with a count of zero gets a disabled checkbox, and EnabledChanged handlers pass that state
 * on to the matching name box and clear the matching inactive option. Assigning Checked, Text or
 * Enabled from code raises the same events as user input, so every programmatic update in this
 * file also runs the write-back handlers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace REX.DM2008SteelMembersDefinition.Resources.Dialogs
{
  /// <summary>
  /// Summary description for SubControlRobotGroup.
  /// </summary>
  public class SubControlRobotGroup : REX.Common.REXExtensionControl
  {

    #region Windows Form Elements
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components;
    /// <summary>
    /// One "create group" checkbox per member kind. Its CheckedChanged handler writes the matching
    /// Add flag in Data, and its EnabledChanged handler passes its Enabled state on to the name box
    /// beside it.
    /// </summary>
    private System.Windows.Forms.CheckBox checkBoxMRFPrimaryBeams;
    private System.Windows.Forms.CheckBox checkBoxMRFColumns;
    private System.Windows.Forms.CheckBox checkBoxXConcentricBracings;
    private System.Windows.Forms.CheckBox checkBoxVConcentricBracings;
    private System.Windows.Forms.CheckBox checkBoxConcentricBracingsBeams;
    private System.Windows.Forms.CheckBox checkBoxConcentricBracingsColumns;
    private System.Windows.Forms.CheckBox checkBoxHorizontalLinks;
    /// <summary>
    /// One name box per member kind. Its TextChanged handler stores only non-empty text while the
    /// box is enabled, and its Leave handler puts the stored name back if the box was left empty.
    /// </summary>
    private REX.Controls.Forms.REXEditBox rexEditBoxGroupPrimaryMRFBeam;
    private REX.Controls.Forms.REXEditBox rexEditBoxGroupMRFColumns;
    private REX.Controls.Forms.REXEditBox rexEditBoxGroupXConcentricBracings;
    private REX.Controls.Forms.REXEditBox rexEditBoxGroupVConcentricBracings;
    private REX.Controls.Forms.REXEditBox rexEditBoxGroupConcentricBracingsBeams;
    private REX.Controls.Forms.REXEditBox rexEditBoxConcentricBracingsColumns;
    private REX.Controls.Forms.REXEditBox rexEditBoxGroupHorizontalLinks;
    private System.Windows.Forms.CheckBox checkBoxEccentricBracingsBeams;
    private REX.Controls.Forms.REXEditBox rexEditBoxGroupEccentricBracingsBeams;
    /// <summary>
    /// Picture boxes only show icons from the project resources. No code in this class reads or
    /// changes them after they are set up.
    /// </summary>
    private System.Windows.Forms.PictureBox pictureBox1;
    private System.Windows.Forms.PictureBox pictureBox2;
    private System.Windows.Forms.PictureBox pictureBox5;
    private System.Windows.Forms.PictureBox pictureBox6;
    private System.Windows.Forms.PictureBox pictureBox7;
    private System.Windows.Forms.PictureBox pictureBox8;
    private System.Windows.Forms.PictureBox pictureBox11;
    private System.Windows.Forms.PictureBox pictureBox14;
    private System.Windows.Forms.CheckBox checkBoxMRFSecondaryBeams;
    private REX.Controls.Forms.REXEditBox rexEditBoxGroupSecondaryMRFBeam;
    private System.Windows.Forms.CheckBox checkBoxDiagonalConcentricBracings;
    private REX.Controls.Forms.REXEditBox rexEditBoxGroupDiagonalConcentricBracings;
    private System.Windows.Forms.CheckBox checkBoxVConcentricBracingsBeams;
    private REX.Controls.Forms.REXEditBox rexEditBoxGroupVConcentricBracingsBeams;
    /// <summary>
    /// Mirrors Data.OverwriteExistingGroup. UpdateCheckboxState disables and unchecks it when every
    /// member count is zero.
    /// </summary>
    private System.Windows.Forms.CheckBox checkBoxOverwriteGroups;
    /// <summary>
    /// Count labels are written only by UpdateStatistics. They keep whatever text the resources
    /// gave them until the first count has run.
    /// </summary>
    private System.Windows.Forms.Label labelMRFPrimaryBeamCount;
    private System.Windows.Forms.Label labelMRFColumnCount;
    private System.Windows.Forms.Label labelXConcentricBracingCount;
    private System.Windows.Forms.Label labelVBracingCount;
    private System.Windows.Forms.Label labelConcentricBracingBeamCount;
    private System.Windows.Forms.Label labelConcentricBracingColumnCount;
    private System.Windows.Forms.Label labelHorizontalLinksCount;
    private System.Windows.Forms.Label labelEccentricBracingBeamsCount;
    private System.Windows.Forms.CheckBox checkBoxVerticalLinks;
    private REX.Controls.Forms.REXEditBox rexEditBoxGroupVerticalLinks;
    private REX.Controls.Forms.REXEditBox rexEditBoxGroupEccentricBracingsDiagonals;
    private REX.Controls.Forms.REXEditBox rexEditBoxGroupEccentricBracingsColumns;
    private System.Windows.Forms.CheckBox checkBoxEccentricBracingsColumns;
    private System.Windows.Forms.CheckBox checkBoxEccentricBracingsDiagonals;
    private System.Windows.Forms.Label labelMRFSecondaryBeamCount;
    private System.Windows.Forms.Label labelDiagonalConcentricBracingCount;
    private System.Windows.Forms.Label labelVConcentricBracingBeamCount;
    private System.Windows.Forms.Label labelVerticalLinksCount;
    private System.Windows.Forms.Label labelEccentricBracingColumnsCount;
    private System.Windows.Forms.Label labelEccentricBracingDiagonalsCount;
    private System.Windows.Forms.PictureBox pictureBox15;
    private System.Windows.Forms.PictureBox pictureBox16;
    private System.Windows.Forms.PictureBox pictureBox17;
    private System.Windows.Forms.PictureBox pictureBox18;
    private System.Windows.Forms.PictureBox pictureBox22;
    private System.Windows.Forms.PictureBox pictureBox19;
    /// <summary>
    /// The five inactive-option checkboxes are enabled only for kinds whose count is above zero.
    /// When one is disabled, its EnabledChanged handler unchecks it and sets its Data flag to
    /// false.
    /// </summary>
    private System.Windows.Forms.CheckBox checkBoxInactiveDiagonalBracings;
    private System.Windows.Forms.CheckBox checkBoxInactiveXBracings;
    /// <summary>
    /// The field name is kept as spelled here. Its handlers are
    /// checkBoxIncativeVBracings_CheckedChanged and checkBoxIncativeVBracings_EnabledChanged.
    /// </summary>
    private System.Windows.Forms.CheckBox checkBoxIncativeVBracings;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.GroupBox groupBox2;
    private System.Windows.Forms.GroupBox groupBox3;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.CheckBox checkBoxInactiveEBFDiagonals;
    private System.Windows.Forms.CheckBox checkBoxInactiveVerticalLinks;
    #endregion

    #region Constructors and destructors

    /// <summary>
    /// The constructor takes as it's parameter the extension it is associated with
    /// </summary>
    /// <param name="Ext">The extension the control is associated with</param>
    public SubControlRobotGroup(REX.Common.REXExtension Ext) : base(Ext)
    {
      // Must run before the registrations below, because InitializeComponent is what creates the
      // edit boxes passed to AddUnitObject.
      InitializeComponent();
      // Registers each of the fourteen name boxes with the extension's DFM under its own string
      // key, all with EUnitType.UT_Undefined and the same trailing argument of 1.
      ThisExtension.DFM.AddUnitObject(rexEditBoxGroupPrimaryMRFBeam, "GroupMRFPrimaryBeam", Autodesk.REX.Framework.EUnitType.UT_Undefined, 1);
      ThisExtension.DFM.AddUnitObject(rexEditBoxGroupSecondaryMRFBeam, "GroupMRFSecondaryBeam", Autodesk.REX.Framework.EUnitType.UT_Undefined, 1);
      ThisExtension.DFM.AddUnitObject(rexEditBoxGroupMRFColumns, "GroupMRFColumns", Autodesk.REX.Framework.EUnitType.UT_Undefined, 1);
      ThisExtension.DFM.AddUnitObject(rexEditBoxGroupXConcentricBracings, "GroupXConcentricBracings", Autodesk.REX.Framework.EUnitType.UT_Undefined, 1);
      ThisExtension.DFM.AddUnitObject(rexEditBoxGroupDiagonalConcentricBracings, "GroupDiagonalConcentricBracings", Autodesk.REX.Framework.EUnitType.UT_Undefined, 1);
      ThisExtension.DFM.AddUnitObject(rexEditBoxGroupVConcentricBracings, "GroupVConcentricBracings", Autodesk.REX.Framework.EUnitType.UT_Undefined, 1);
      ThisExtension.DFM.AddUnitObject(rexEditBoxGroupConcentricBracingsBeams, "GroupConcentricBracingsBeams", Autodesk.REX.Framework.EUnitType.UT_Undefined, 1);
      ThisExtension.DFM.AddUnitObject(rexEditBoxGroupVConcentricBracingsBeams, "GroupVConcentricBracingsBeams", Autodesk.REX.Framework.EUnitType.UT_Undefined, 1);
      ThisExtension.DFM.AddUnitObject(rexEditBoxConcentricBracingsColumns, "ConcentricBracingsColumns", Autodesk.REX.Framework.EUnitType.UT_Undefined, 1);
      ThisExtension.DFM.AddUnitObject(rexEditBoxGroupHorizontalLinks, "GroupHorizontalLinks", Autodesk.REX.Framework.EUnitType.UT_Undefined, 1);
      ThisExtension.DFM.AddUnitObject(rexEditBoxGroupVerticalLinks, "GroupVerticalLinks", Autodesk.REX.Framework.EUnitType.UT_Undefined, 1);
      ThisExtension.DFM.AddUnitObject(rexEditBoxGroupEccentricBracingsBeams, "GroupEccentricBracingsBeams", Autodesk.REX.Framework.EUnitType.UT_Undefined, 1);
      ThisExtension.DFM.AddUnitObject(rexEditBoxGroupEccentricBracingsColumns, "GroupEccentricBracingsColumns", Autodesk.REX.Framework.EUnitType.UT_Undefined, 1);
      ThisExtension.DFM.AddUnitObject(rexEditBoxGroupEccentricBracingsDiagonals, "GroupEccentricBracingsDiagonals", Autodesk.REX.Framework.EUnitType.UT_Undefined, 1);
    }

    #endregion

    #region Utilities
    
    /// <summary>
    /// Get the extension object
    /// </summary>
    internal Extension ThisMainExtension
    {
      // Casts the base ThisExtension to this project's Extension type. The cast throws
      // InvalidCastException if the control was built with any other REXExtension. The handlers
      // below repeat the same cast inline instead of using this property.
      get
      {
        return (Extension)this.ThisExtension;
      }
    }
    
    #endregion

    #region Dialog control methods

    /// <summary>
    /// Sets the dialog controls from the data
    /// </summary>
    public void SetDialog()
    {
      // Fetches Data once. Every later read and write in this method goes to the same object that
      // the event handlers update.
      Data data = ((Extension)ThisExtension).Data;
      // The count and enable logic runs only on the first call, or whenever something else resets
      // BarGroupsCountUpdated to false. On later calls the labels and Enabled states stay as they
      // were left, and only the values below are copied again.
      if (!data.BarGroupsCountUpdated)
      {
        //Update statistics
        UpdateStatistics();
        //Update checkboxes
        UpdateCheckboxState();
      }
      //Set values of form
      checkBoxMRFPrimaryBeams.Checked = data.AddMRFPrimaryBeamGroup;
      // Each assignment fires the checkbox's CheckedChanged handler only if the value actually
      // changes. That handler writes the same value back to Data and, when it is true, also sets
      // Data.AddGroup to true.
      checkBoxMRFSecondaryBeams.Checked = data.AddMRFSecondaryBeamGroup;
      checkBoxMRFColumns.Checked = data.AddMRFColumnGroup;
      checkBoxXConcentricBracings.Checked = data.AddXConcentricGroup;
      checkBoxDiagonalConcentricBracings.Checked = data.AddDiagonalConcentricBracingGroup;
      checkBoxVConcentricBracings.Checked = data.AddVConcentricGroup;
      checkBoxConcentricBracingsBeams.Checked = data.AddConcentricBracingBeamGroup;
      checkBoxVConcentricBracingsBeams.Checked = data.AddVConcentricBracingBeamGroup;
      checkBoxConcentricBracingsColumns.Checked = data.AddConcentricBracingColumnGroup;
      checkBoxHorizontalLinks.Checked = data.AddHorizontalLinksGroup;
      checkBoxVerticalLinks.Checked = data.AddVerticalLinksGroup;
      checkBoxEccentricBracingsBeams.Checked = data.AddEccentricBeamsGroup;
      checkBoxEccentricBracingsColumns.Checked = data.AddEccentricColumnsGroup;
      checkBoxEccentricBracingsDiagonals.Checked = data.AddEccentricDiagonalsGroup;

      // Setting Text raises TextChanged, which copies the text back to Data only when the box is
      // enabled and the text is non-empty. An empty stored name therefore leaves the box empty
      // without changing Data.
      rexEditBoxGroupPrimaryMRFBeam.Text = data.NameMRFPrimaryBeamGroup;
      rexEditBoxGroupSecondaryMRFBeam.Text = data.NameMRFSecondaryBeamGroup;
      rexEditBoxGroupMRFColumns.Text = data.NameMRFColumnGroup;
      rexEditBoxGroupXConcentricBracings.Text = data.NameXConcentricGroup;
      rexEditBoxGroupDiagonalConcentricBracings.Text = data.NameDiagonalConcentricGroup;
      rexEditBoxGroupVConcentricBracings.Text = data.NameVConcentricGroup;
      rexEditBoxGroupConcentricBracingsBeams.Text = data.NameConcentricBracingBeamGroup;
      rexEditBoxGroupVConcentricBracingsBeams.Text = data.NameVConcentricBracingBeamGroup;
      rexEditBoxConcentricBracingsColumns.Text = data.NameConcentricBracingColumnGroup;
      rexEditBoxGroupHorizontalLinks.Text = data.NameHorizontalLinksGroup;
      rexEditBoxGroupVerticalLinks.Text = data.NameVerticalLinksGroup;
      rexEditBoxGroupEccentricBracingsBeams.Text = data.NameEccentricBracingsBeamsGroup;
      rexEditBoxGroupEccentricBracingsColumns.Text = data.NameEccentricBracingsColumnsGroup;
      rexEditBoxGroupEccentricBracingsDiagonals.Text = data.NameEccentricBracingsDiagonalsGroup;
      // Copied from Data even when UpdateCheckboxState has just disabled this box, so the value
      // shown is whatever Data holds at this point.
      checkBoxOverwriteGroups.Checked = data.OverwriteExistingGroup;
      // If UpdateCheckboxState disabled one of these boxes during this call, its EnabledChanged
      // handler has already set the Data flag to false, so false is what gets copied here.
      checkBoxInactiveXBracings.Checked = data.InactiveXBracings;
      checkBoxInactiveDiagonalBracings.Checked = data.InactiveDiagonalBracings;
      checkBoxIncativeVBracings.Checked = data.InactiveVBracings;
      checkBoxInactiveEBFDiagonals.Checked = data.InactiveEBFDiagonal;
      checkBoxInactiveVerticalLinks.Checked = data.InactiveEBFLinks;
    }

    /// <summary>
    /// Count amount of different objects
    /// </summary>
    private void UpdateStatistics()
    {
      // Repeats the BarGroupsCountUpdated guard, so a call from any other path does not recount
      // once the flag is set.
      Data data = ((Extension)ThisExtension).Data;
      if (!data.BarGroupsCountUpdated)
      {
        // Takes the host's progress indicator and shows it over the extension's parent window for
        // the length of the count.
        Autodesk.REX.Framework.IREXProgress progress = data.ThisExtension.System.SystemBase.Tools.Progress;
        progress.Show(data.ThisExtension.GetWindowForParent());

        // CountElementType walks Data.steelElementList and reports through the progress object.
        // The resulting statistics are stored on Data, where UpdateCheckboxState later reads the
        // per-kind counts.
        data.barStatistics = data.steelElementList.CountElementType(progress);
        //Set amounts to gui
        labelMRFPrimaryBeamCount.Text = (data.barStatistics.CountMRFPrimaryBeams).ToString();
        labelMRFSecondaryBeamCount.Text = (data.barStatistics.CountMRFSecondaryBeams).ToString();
        labelMRFColumnCount.Text = (data.barStatistics.CountMRFColumns).ToString();
        labelXConcentricBracingCount.Text = (data.barStatistics.CountXConcentricBracings).ToString();
        labelDiagonalConcentricBracingCount.Text = (data.barStatistics.CountDiagonalConcentricBracing).ToString();
        labelVBracingCount.Text = (data.barStatistics.CountVConcentricBracings).ToString();
        labelConcentricBracingBeamCount.Text = (data.barStatistics.CountConcentricBracingBeams).ToString();
        labelVConcentricBracingBeamCount.Text = (data.barStatistics.CountVConcentricBracingBeams).ToString();
        labelConcentricBracingColumnCount.Text = (data.barStatistics.CountConcentricBracingColumns).ToString();
        labelHorizontalLinksCount.Text = (data.barStatistics.CountHorizontalLinks).ToString();
        labelVerticalLinksCount.Text = (data.barStatistics.CountVerticalLinks).ToString();
        labelEccentricBracingBeamsCount.Text = (data.barStatistics.CountEccentricBracingsBeams).ToString();
        labelEccentricBracingColumnsCount.Text = (data.barStatistics.CountEccentricBracingsColumns).ToString();
        labelEccentricBracingDiagonalsCount.Text = (data.barStatistics.CountEccentricBracingsDiagonals).ToString();
        // The flag is set only after every label has been filled. If CountElementType throws, the
        // flag stays false, so the next SetDialog call tries the count again.
        data.BarGroupsCountUpdated = true;
        progress.Hide();
      }
    }

    /// <summary>
    /// Pasif/aktif ayarla
    /// </summary>
    private void UpdateCheckboxState()
    {
      // Needs Data.barStatistics to be filled already. SetDialog calls UpdateStatistics before
      // this method for that reason.
      Data data = ((Extension)ThisExtension).Data;
      // True once any member kind has a count above zero. It decides only the state of the
      // overwrite checkbox, not Data.AddGroup.
      bool anyGroup = false;
      // Recomputes AddGroup as the OR of all fourteen Add flags. This undoes the one-way behaviour
      // of the CheckedChanged handlers, which can set AddGroup to true but never back to false.
      data.AddGroup = data.AddMRFPrimaryBeamGroup || data.AddMRFSecondaryBeamGroup || data.AddMRFColumnGroup || data.AddXConcentricGroup || data.AddDiagonalConcentricBracingGroup || data.AddVConcentricGroup || 
        data.AddConcentricBracingBeamGroup || data.AddVConcentricBracingBeamGroup
        || data.AddConcentricBracingColumnGroup || data.AddHorizontalLinksGroup || data.AddVerticalLinksGroup || data.AddEccentricBeamsGroup || data.AddEccentricColumnsGroup || data.AddEccentricDiagonalsGroup;
      // For every kind the rule is the same: a count above zero enables the checkbox, and zero
      // disables it. For example, with only CountMRFColumns = 3, only checkBoxMRFColumns and its
      // name box become enabled. Disabling does not uncheck a box, so a previously set Add flag
      // can stay true.
      if (data.barStatistics.CountMRFPrimaryBeams > 0)
      {
        checkBoxMRFPrimaryBeams.Enabled = true;
        anyGroup = true;
      }
      else
      {
        checkBoxMRFPrimaryBeams.Enabled = false;
      }
      if (data.barStatistics.CountMRFSecondaryBeams > 0)
      {
        checkBoxMRFSecondaryBeams.Enabled = true;
        anyGroup = true;
      }
      else
      {
        checkBoxMRFSecondaryBeams.Enabled = false;
      }
      if (data.barStatistics.CountMRFColumns > 0)
      {
        checkBoxMRFColumns.Enabled = true;
        anyGroup = true;
      }
      else
      {
        checkBoxMRFColumns.Enabled = false;
      }

      // The three concentric bracing kinds also control their inactive-option checkbox. A zero
      // count disables it, and its EnabledChanged handler then clears the option in Data.
      if (data.barStatistics.CountXConcentricBracings > 0)
      {
        checkBoxXConcentricBracings.Enabled = true;
        checkBoxInactiveXBracings.Enabled = true;
        anyGroup = true;
      }
      else
      {
        checkBoxXConcentricBracings.Enabled = false;
        checkBoxInactiveXBracings.Enabled = false;
      }
      if (data.barStatistics.CountDiagonalConcentricBracing > 0)
      {
        checkBoxDiagonalConcentricBracings.Enabled = true;
        anyGroup = true;
        checkBoxInactiveDiagonalBracings.Enabled = true;
      }
      else
      {
        checkBoxDiagonalConcentricBracings.Enabled = false;
        checkBoxInactiveDiagonalBracings.Enabled = false;
      }
      if (data.barStatistics.CountVConcentricBracings > 0)
      {
        checkBoxVConcentricBracings.Enabled = true;
        anyGroup = true;
        checkBoxIncativeVBracings.Enabled = true;
      }
      else
      {
        checkBoxVConcentricBracings.Enabled = false;
        checkBoxIncativeVBracings.Enabled = false;
      }
      if (data.barStatistics.CountConcentricBracingBeams > 0)
      {
        checkBoxConcentricBracingsBeams.Enabled = true;
        anyGroup = true;
      }
      else
      {
        checkBoxConcentricBracingsBeams.Enabled = false;
      }
      if (data.barStatistics.CountVConcentricBracingBeams > 0)
      {
        checkBoxVConcentricBracingsBeams.Enabled = true;
        anyGroup = true;
      }
      else
      {
        checkBoxVConcentricBracingsBeams.Enabled = false;
      }
      if (data.barStatistics.CountConcentricBracingColumns > 0)
      {
        checkBoxConcentricBracingsColumns.Enabled = true;
        anyGroup = true;
      }
      else
      {
        checkBoxConcentricBracingsColumns.Enabled = false;
      }
      if (data.barStatistics.CountHorizontalLinks > 0)
      {
        checkBoxHorizontalLinks.Enabled = true;
        anyGroup = true;
      }
      else
      {
        checkBoxHorizontalLinks.Enabled = false;
      }
      // Vertical links drive checkBoxInactiveVerticalLinks, whose handlers map to
      // Data.InactiveEBFLinks.
      if (data.barStatistics.CountVerticalLinks > 0)
      {
        checkBoxVerticalLinks.Enabled = true;
        anyGroup = true;
        checkBoxInactiveVerticalLinks.Enabled = true;
      }
      else
      {
        checkBoxVerticalLinks.Enabled = false;
        checkBoxInactiveVerticalLinks.Enabled = false;
      }
      if (data.barStatistics.CountEccentricBracingsBeams > 0)
      {
        checkBoxEccentricBracingsBeams.Enabled = true;
        anyGroup = true;
      }
      else
      {
        checkBoxEccentricBracingsBeams.Enabled = false;
      }
      if (data.barStatistics.CountEccentricBracingsColumns > 0)
      {
        checkBoxEccentricBracingsColumns.Enabled = true;
        anyGroup = true;
      }
      else
      {
        checkBoxEccentricBracingsColumns.Enabled = false;
      }
      // Eccentric diagonals drive checkBoxInactiveEBFDiagonals, which maps to
      // Data.InactiveEBFDiagonal. Both boxes are disabled together when the count is zero.
      if (data.barStatistics.CountEccentricBracingsDiagonals > 0)
      {
        checkBoxEccentricBracingsDiagonals.Enabled = true;
        checkBoxInactiveEBFDiagonals.Enabled = true;
        anyGroup = true;
      }
      else
      {
        checkBoxInactiveEBFDiagonals.Enabled = false;
        checkBoxEccentricBracingsDiagonals.Enabled = false;
      }
      // The overwrite option is offered only if at least one kind exists. Example: all fourteen
      // counts are 0, so anyGroup stays false and the box is disabled and unchecked.
      if (anyGroup)
      {
        checkBoxOverwriteGroups.Enabled = true;
      }
      else
      {
        // Unchecking fires checkBoxOverwriteGroups_CheckedChanged if the box was checked, which
        // sets Data.OverwriteExistingGroup to false as well.
        checkBoxOverwriteGroups.Enabled = false;
        checkBoxOverwriteGroups.Checked = false;
      }
    }

    /// <summary>
    /// Runs whenever the checkbox's Enabled state changes, including the changes
    /// UpdateCheckboxState makes. It mirrors that state onto the primary beam name box so the name
    /// can be edited only when the group can be chosen. The other *_EnabledChanged handlers for the
    /// type checkboxes follow the same pattern with their own name boxes.
    /// </summary>
    private void checkBoxMRFPrimaryBeams_EnabledChanged(object sender, System.EventArgs e)
    {
      if (checkBoxMRFPrimaryBeams.Enabled)
      {
        rexEditBoxGroupPrimaryMRFBeam.Enabled = true;
      }
      else
      {
        rexEditBoxGroupPrimaryMRFBeam.Enabled = false;
      }
    }

    private void checkBoxMRFColumns_EnabledChanged(object sender, System.EventArgs e)
    {
      if (checkBoxMRFColumns.Enabled)
      {
        rexEditBoxGroupMRFColumns.Enabled = true;
      }
      else
      {
        rexEditBoxGroupMRFColumns.Enabled = false;
      }
    }

    private void checkBoxXConcentricBracings_EnabledChanged(object sender, System.EventArgs e)
    {
      if (checkBoxXConcentricBracings.Enabled)
      {
        rexEditBoxGroupXConcentricBracings.Enabled = true;
      }
      else
      {
        rexEditBoxGroupXConcentricBracings.Enabled = false;
      }
    }

    private void checkBoxVConcentricBracings_EnabledChanged(object sender, System.EventArgs e)
    {
      if (checkBoxVConcentricBracings.Enabled)
      {
        rexEditBoxGroupVConcentricBracings.Enabled = true;
      }
      else
      {
        rexEditBoxGroupVConcentricBracings.Enabled = false;
      }
    }

    private void checkBoxConcentricBracingsBeams_EnabledChanged(object sender, System.EventArgs e)
    {
      if (checkBoxConcentricBracingsBeams.Enabled)
      {
        rexEditBoxGroupConcentricBracingsBeams.Enabled = true;
      }
      else
      {
        rexEditBoxGroupConcentricBracingsBeams.Enabled = false;
      }
    }

    private void checkBoxConcentricBracingsColumns_EnabledChanged(object sender, System.EventArgs e)
    {
      if (checkBoxConcentricBracingsColumns.Enabled)
      {
        rexEditBoxConcentricBracingsColumns.Enabled = true;
      }
      else
      {
        rexEditBoxConcentricBracingsColumns.Enabled = false;
      }
    }

    /// <summary>
    /// Wired to checkBoxEccentricBracingsBeams and drives only the eccentric beams name box,
    /// whatever the "Members" in its name suggests.
    /// </summary>
    private void checkBoxEccentricBracingsMembers_EnabledChanged(object sender, System.EventArgs e)
    {
      if (checkBoxEccentricBracingsBeams.Enabled)
      {
        rexEditBoxGroupEccentricBracingsBeams.Enabled = true;
      }
      else
      {
        rexEditBoxGroupEccentricBracingsBeams.Enabled = false;
      }
    }

    /// <summary>
    /// This method is called each time the name of the primary beam group is changed in the GUI
    /// </summary>
    private void rexEditBoxGroupMRFBeam_TextChanged(object sender, System.EventArgs e)
    {
      // Edits are stored only while the box is enabled. Text set while the box is disabled leaves
      // Data untouched.
      if (rexEditBoxGroupPrimaryMRFBeam.Enabled)
      {
        // Empty text is never stored, so clearing the box keeps the previous name in Data. The
        // Leave handler then writes that name back into the box.
        if (rexEditBoxGroupPrimaryMRFBeam.Text != "")
        {
          ((Extension)ThisExtension).Data.NameMRFPrimaryBeamGroup = rexEditBoxGroupPrimaryMRFBeam.Text;
        }
      }
    }

    /// <summary>
    /// This method is called each time the name of the column group is changed in the GUI
    /// </summary>
    private void rexEditBoxGroupMRFColumns_TextChanged(object sender, System.EventArgs e)
    {
      if (rexEditBoxGroupMRFColumns.Enabled)
      {
        if (rexEditBoxGroupMRFColumns.Text != "")
        {
          ((Extension)ThisExtension).Data.NameMRFColumnGroup = rexEditBoxGroupMRFColumns.Text;
        }
      }
    }

    /// <summary>
    /// This method is called each time the name of the x bracing group is changed in the GUI
    /// </summary>
    private void rexEditBoxGroupXConcentricBracings_TextChanged(object sender, System.EventArgs e)
    {
      if (rexEditBoxGroupXConcentricBracings.Enabled)
      {
        if (rexEditBoxGroupXConcentricBracings.Text != "")
        {
          ((Extension)ThisExtension).Data.NameXConcentricGroup = rexEditBoxGroupXConcentricBracings.Text;
        }
      }
    }

    /// <summary>
    /// This method is called each time the name of the v bracing group is changed in the GUI
    /// </summary>
    private void rexEditBoxGroupVConcentricBracings_TextChanged(object sender, System.EventArgs e)
    {
      if (rexEditBoxGroupVConcentricBracings.Enabled)
      {
        if (rexEditBoxGroupVConcentricBracings.Text != "")
        {
          ((Extension)ThisExtension).Data.NameVConcentricGroup = rexEditBoxGroupVConcentricBracings.Text;
        }
      }
    }

    /// <summary>
    /// This method is called each time the name of the bracing beams group is changed in the GUI
    /// </summary>
    private void rexEditBoxGroupConcentricBracingsBeams_TextChanged(object sender, System.EventArgs e)
    {
      if (rexEditBoxGroupConcentricBracingsBeams.Enabled)
      {
        if (rexEditBoxGroupConcentricBracingsBeams.Text != "")
        {
          ((Extension)ThisExtension).Data.NameConcentricBracingBeamGroup = rexEditBoxGroupConcentricBracingsBeams.Text;
        }
      }
    }

    /// <summary>
    /// Same store rule as the other TextChanged handlers, applied to
    /// Data.NameConcentricBracingColumnGroup.
    /// </summary>
    private void rexEditBoxConcentricBracingsColumns_TextChanged(object sender, System.EventArgs e)
    {
      if (rexEditBoxConcentricBracingsColumns.Enabled)
      {
        if (rexEditBoxConcentricBracingsColumns.Text != "")
        {
          ((Extension)ThisExtension).Data.NameConcentricBracingColumnGroup = rexEditBoxConcentricBracingsColumns.Text;
        }
      }
    }

    /// <summary>
    /// This method is called each time the name of the horizontal links group is changed in the GUI
    /// </summary>
    private void rexEditBoxGroupLinks_TextChanged(object sender, System.EventArgs e)
    {
      if (rexEditBoxGroupHorizontalLinks.Enabled)
      {
        if (rexEditBoxGroupHorizontalLinks.Text != "")
        {
          ((Extension)ThisExtension).Data.NameHorizontalLinksGroup = rexEditBoxGroupHorizontalLinks.Text;
        }
      }
    }

    /// <summary>
    /// This method is called each time the name of the eccentric bracing beams group is changed in the GUI
    /// </summary>
    private void rexEditBoxGroupEccentricBracingsMembers_TextChanged(object sender, System.EventArgs e)
    {
      if (rexEditBoxGroupEccentricBracingsBeams.Enabled)
      {
        if (rexEditBoxGroupEccentricBracingsBeams.Text != "")
        {
          ((Extension)ThisExtension).Data.NameEccentricBracingsBeamsGroup = rexEditBoxGroupEccentricBracingsBeams.Text;
        }
      }
    }

    /// <summary>
    /// This method is called when the primary beam group name box is left
    /// </summary>
    private void rexEditBoxGroupPrimaryMRFBeam_Leave(object sender, System.EventArgs e)
    {
      // Runs when focus leaves the primary beam name box, and it ensures the box never stays
      // empty. Example: Data holds "G1" and the user clears the box and tabs away. TextChanged
      // ignored the empty text, so the else branch puts "G1" back.
      Data data = ((Extension)ThisExtension).Data;
      // A non-empty value in an enabled box is stored again here. This makes Data final even if
      // some earlier TextChanged was skipped.
      if (rexEditBoxGroupPrimaryMRFBeam.Enabled && rexEditBoxGroupPrimaryMRFBeam.Text != "")
      {
        data.NameMRFPrimaryBeamGroup = rexEditBoxGroupPrimaryMRFBeam.Text;
      }
      else
      {
        // Restoring the text raises TextChanged again. That handler either stores the same value
        // or ignores it, so the restore does not loop.
        rexEditBoxGroupPrimaryMRFBeam.Text = data.NameMRFPrimaryBeamGroup;
      }
    }

    /// <summary>
    /// This method is called when the column group name box is left
    /// </summary>
    private void rexEditBoxGroupMRFColumns_Leave(object sender, System.EventArgs e)
    {
      Data data = ((Extension)ThisExtension).Data;
      if (rexEditBoxGroupMRFColumns.Enabled && rexEditBoxGroupMRFColumns.Text != "")
      {
        data.NameMRFColumnGroup = rexEditBoxGroupMRFColumns.Text;
      }
      else
      {
        rexEditBoxGroupMRFColumns.Text = data.NameMRFColumnGroup;
      }
    }

    /// <summary>
    /// This method is called when the x bracing group name box is left
    /// </summary>
    private void rexEditBoxGroupXConcentricBracings_Leave(object sender, System.EventArgs e)
    {
      Data data = ((Extension)ThisExtension).Data;
      if (rexEditBoxGroupXConcentricBracings.Enabled && rexEditBoxGroupXConcentricBracings.Text != "")
      {
        data.NameXConcentricGroup = rexEditBoxGroupXConcentricBracings.Text;
      }
      else
      {
        rexEditBoxGroupXConcentricBracings.Text = data.NameXConcentricGroup;
      }
    }

    /// <summary>
    /// This method is called when the v bracing group name box is left
    /// </summary>
    private void rexEditBoxGroupVConcentricBracings_Leave(object sender, System.EventArgs e)
    {
      Data data = ((Extension)ThisExtension).Data;
      if (rexEditBoxGroupVConcentricBracings.Enabled && rexEditBoxGroupVConcentricBracings.Text != "")
      {
        data.NameVConcentricGroup = rexEditBoxGroupVConcentricBracings.Text;
      }
      else
      {
        rexEditBoxGroupVConcentricBracings.Text = data.NameVConcentricGroup;
      }
    }

    /// <summary>
    /// This method is called when the bracing beams group name box is left
    /// </summary>
    private void rexEditBoxGroupConcentricBracingsBeams_Leave(object sender, System.EventArgs e)
    {
      Data data = ((Extension)ThisExtension).Data;
      if (rexEditBoxGroupConcentricBracingsBeams.Enabled && rexEditBoxGroupConcentricBracingsBeams.Text != "")
      {
        data.NameConcentricBracingBeamGroup = rexEditBoxGroupConcentricBracingsBeams.Text;
      }
      else
      {
        rexEditBoxGroupConcentricBracingsBeams.Text = data.NameConcentricBracingBeamGroup;
      }
    }

    /// <summary>
    /// The concentric bracing columns box follows the same leave rule as the others: store the text
    /// if the box is enabled and non-empty, otherwise restore it from
    /// Data.NameConcentricBracingColumnGroup.
    /// </summary>
    private void rexEditBoxConcentricBracingsColumns_Leave(object sender, System.EventArgs e)
    {
      Data data = ((Extension)ThisExtension).Data;
      if (rexEditBoxConcentricBracingsColumns.Enabled && rexEditBoxConcentricBracingsColumns.Text != "")
      {
        data.NameConcentricBracingColumnGroup = rexEditBoxConcentricBracingsColumns.Text;
      }
      else
      {
        rexEditBoxConcentricBracingsColumns.Text = data.NameConcentricBracingColumnGroup;
      }
    }

    /// <summary>
    /// This method is called when the horizontal links group name box is left
    /// </summary>
    private void rexEditBoxGroupHorizontalLinks_Leave(object sender, System.EventArgs e)
    {
      Data data = ((Extension)ThisExtension).Data;
      if (rexEditBoxGroupHorizontalLinks.Enabled && rexEditBoxGroupHorizontalLinks.Text != "")
      {
        data.NameHorizontalLinksGroup = rexEditBoxGroupHorizontalLinks.Text;
      }
      else
      {
        rexEditBoxGroupHorizontalLinks.Text = data.NameHorizontalLinksGroup;
      }
    }

    /// <summary>
    /// This method is called when the eccentric bracing beams group name box is left
    /// </summary>
    private void rexEditBoxGroupEccentricBracingsMembers_Leave(object sender, System.EventArgs e)
    {
      Data data = ((Extension)ThisExtension).Data;
      if (rexEditBoxGroupEccentricBracingsBeams.Enabled && rexEditBoxGroupEccentricBracingsBeams.Text != "")
      {
        data.NameEccentricBracingsBeamsGroup = rexEditBoxGroupEccentricBracingsBeams.Text;
      }
      else
      {
        rexEditBoxGroupEccentricBracingsBeams.Text = data.NameEccentricBracingsBeamsGroup;
      }
    }

    /// <summary>
    /// This method is called each time the Create Groups option are changed in the GUI
    /// </summary>
    private void checkBoxMRFBeams_CheckedChanged(object sender, System.EventArgs e)
    {
      // Wired to checkBoxMRFPrimaryBeams. It copies the checked state into
      // Data.AddMRFPrimaryBeamGroup.
      Data data = ((Extension)ThisExtension).Data;
      data.AddMRFPrimaryBeamGroup = checkBoxMRFPrimaryBeams.Checked;
      // Checking any type sets AddGroup to true, but unchecking does not reset it. Example: check
      // and then uncheck primary beams, and AddGroup stays true until UpdateCheckboxState
      // recomputes it from all fourteen flags.
      if (data.AddMRFPrimaryBeamGroup)
        data.AddGroup = true;
    }

    /// <summary>
    /// This method is called each time the Create Group option are changed in the GUI
    /// </summary>
    private void checkBoxMRFColumns_CheckedChanged(object sender, System.EventArgs e)
    {
      Data data = ((Extension)ThisExtension).Data;
      data.AddMRFColumnGroup = checkBoxMRFColumns.Checked;
      if (data.AddMRFColumnGroup)
        data.AddGroup = true;
    }

    /// <summary>
    /// This method is called each time the Create Group options are changed in the GUI
    /// </summary>
    private void checkBoxXConcentricBracings_CheckedChanged(object sender, System.EventArgs e)
    {
      Data data = ((Extension)ThisExtension).Data;
      data.AddXConcentricGroup = checkBoxXConcentricBracings.Checked;
      if (data.AddXConcentricGroup)
        data.AddGroup = true;
    }

    /// <summary>
    /// This method is called each time the Create Group options are changed in the GUI
    /// </summary>
    private void checkBoxVConcentricBracings_CheckedChanged(object sender, System.EventArgs e)
    {
      Data data = ((Extension)ThisExtension).Data;
      data.AddVConcentricGroup = checkBoxVConcentricBracings.Checked;
      if (data.AddVConcentricGroup)
        data.AddGroup = true;
    }

    /// <summary>
    /// This method is called each time the Create Group options are changed in the GUI
    /// </summary>
    private void checkBoxConcentricBracingsBeams_CheckedChanged(object sender, System.EventArgs e)
    {
      Data data = ((Extension)ThisExtension).Data;
      data.AddConcentricBracingBeamGroup = checkBoxConcentricBracingsBeams.Checked;
      if (data.AddConcentricBracingBeamGroup)
        data.AddGroup = true;
    }

    /// <summary>
    /// Handles checkBoxConcentricBracingsColumns. It follows the same one-way AddGroup rule as the
    /// other type checkboxes.
    /// </summary>
    private void checkBoxConcentricBracingsColumns_CheckedChanged(object sender, System.EventArgs e)
    {
      Data data = ((Extension)ThisExtension).Data;
      data.AddConcentricBracingColumnGroup = checkBoxConcentricBracingsColumns.Checked;
      if (data.AddConcentricBracingColumnGroup)
        data.AddGroup = true;
    }

    /// <summary>
    /// This method is called each time the Create Group options are changed in the GUI
    /// </summary>
    private void checkBoxLinks_CheckedChanged(object sender, System.EventArgs e)
    {
      Data data = ((Extension)ThisExtension).Data;
      data.AddHorizontalLinksGroup = checkBoxHorizontalLinks.Checked;
      if (data.AddHorizontalLinksGroup)
        data.AddGroup = true;
    }

    /// <summary>
    /// This method is called each time the Create Group options are changed in the GUI
    /// </summary>
    private void checkBoxMRFSecondaryBeams_CheckedChanged(object sender, System.EventArgs e)
    {
      Data data = ((Extension)ThisExtension).Data;
      data.AddMRFSecondaryBeamGroup = checkBoxMRFSecondaryBeams.Checked;
      if (data.AddMRFSecondaryBeamGroup)
        data.AddGroup = true;
    }

    /// <summary>
    /// This method is called each time the Create Group options are changed in the GUI
    /// </summary>
    private void checkBoxDiagonalConcentricBracings_CheckedChanged(object sender, System.EventArgs e)
    {
      Data data = ((Extension)ThisExtension).Data;
      data.AddDiagonalConcentricBracingGroup = checkBoxDiagonalConcentricBracings.Checked;
      if (data.AddDiagonalConcentricBracingGroup)
        data.AddGroup = true;
    }

    /// <summary>
    /// This method is called each time the Create Group options are changed in the GUI
    /// </summary>
    private void checkBoxVConcentricBracingsBeams_CheckedChanged(object sender, System.EventArgs e)
    {
      Data data = ((Extension)ThisExtension).Data;
      data.AddVConcentricBracingBeamGroup = checkBoxVConcentricBracingsBeams.Checked;
      if (data.AddVConcentricBracingBeamGroup)
        data.AddGroup = true;
    }

    /// <summary>
    /// This method is called each time the Create Group options are changed in the GUI
    /// </summary>
    private void checkBoxVerticalLinks_CheckedChanged(object sender, System.EventArgs e)
    {
      Data data = ((Extension)ThisExtension).Data;
      data.AddVerticalLinksGroup = checkBoxVerticalLinks.Checked;
      if (data.AddVerticalLinksGroup)
        data.AddGroup = true;
    }

    /// <summary>
    /// This method is called each time the Create Group options are changed in the GUI
    /// </summary>
    private void checkBoxEccentricBracingsColumns_CheckedChanged(object sender, System.EventArgs e)
    {
      Data data = ((Extension)ThisExtension).Data;
      data.AddEccentricColumnsGroup = checkBoxEccentricBracingsColumns.Checked;
      if (data.AddEccentricColumnsGroup)
        data.AddGroup = true;
    }

    /// <summary>
    /// This method is called each time the Create Group options are changed in the GUI
    /// </summary>
    private void checkBoxEccentricBracingsDiagonals_CheckedChanged(object sender, System.EventArgs e)
    {
      Data data = ((Extension)ThisExtension).Data;
      data.AddEccentricDiagonalsGroup = checkBoxEccentricBracingsDiagonals.Checked;
      if (data.AddEccentricDiagonalsGroup)
        data.AddGroup = true;
    }

    /// <summary>
    /// This method is called each time the name of the secondary beam group is changed in the GUI
    /// </summary>
    private void rexEditBoxGroupSecondaryMRFBeam_TextChanged(object sender, System.EventArgs e)
    {
      // Same store rule for the secondary beam name, which goes to Data.NameMRFSecondaryBeamGroup.
      // The handlers for the diagonal, V-beam, vertical link and eccentric column and diagonal
      // boxes below follow the same pattern.
      if (rexEditBoxGroupSecondaryMRFBeam.Enabled)
      {
        if (rexEditBoxGroupSecondaryMRFBeam.Text != "")
        {
          ((Extension)ThisExtension).Data.NameMRFSecondaryBeamGroup = rexEditBoxGroupSecondaryMRFBeam.Text;
        }
      }
    }

    /// <summary>
    /// This method is called each time the name of the diagonal bracing group is changed in the GUI
    /// </summary>
    private void rexEditBoxGroupDiagonalConcentricBracings_TextChanged(object sender, System.EventArgs e)
    {
      if (rexEditBoxGroupDiagonalConcentricBracings.Enabled)
      {
        if (rexEditBoxGroupDiagonalConcentricBracings.Text != "")
        {
          ((Extension)ThisExtension).Data.NameDiagonalConcentricGroup = rexEditBoxGroupDiagonalConcentricBracings.Text;
        }
      }
    }

    /// <summary>
    /// This method is called each time the name of the v bracing beams group is changed in the GUI
    /// </summary>
    private void rexEditBoxGroupVConcentricBracingsBeams_TextChanged(object sender, System.EventArgs e)
    {
      if (rexEditBoxGroupVConcentricBracingsBeams.Enabled)
      {
        if (rexEditBoxGroupVConcentricBracingsBeams.Text != "")
        {
          ((Extension)ThisExtension).Data.NameVConcentricBracingBeamGroup = rexEditBoxGroupVConcentricBracingsBeams.Text;
        }
      }
    }

    /// <summary>
    /// This method is called each time the name of the vertical links group is changed in the GUI
    /// </summary>
    private void rexEditBoxGroupVerticalLinks_TextChanged(object sender, System.EventArgs e)
    {
      if (rexEditBoxGroupVerticalLinks.Enabled)
      {
        if (rexEditBoxGroupVerticalLinks.Text != "")
        {
          ((Extension)ThisExtension).Data.NameVerticalLinksGroup = rexEditBoxGroupVerticalLinks.Text;
        }
      }
    }

    /// <summary>
    /// This method is called each time the name of the eccentric bracing columns group is changed in the GUI
    /// </summary>
    private void rexEditBoxGroupEccentricBracingsColumns_TextChanged(object sender, System.EventArgs e)
    {
      if (rexEditBoxGroupEccentricBracingsColumns.Enabled)
      {
        if (rexEditBoxGroupEccentricBracingsColumns.Text != "")
        {
          ((Extension)ThisExtension).Data.NameEccentricBracingsColumnsGroup = rexEditBoxGroupEccentricBracingsColumns.Text;
        }
      }
    }

    /// <summary>
    /// This method is called each time the name of the eccentric bracing diagonals group is changed in the GUI
    /// </summary>
    private void rexEditBoxGroupEccentricBracingsDiagonals_TextChanged(object sender, System.EventArgs e)
    {
      if (rexEditBoxGroupEccentricBracingsDiagonals.Enabled)
      {
        if (rexEditBoxGroupEccentricBracingsDiagonals.Text != "")
        {
          ((Extension)ThisExtension).Data.NameEccentricBracingsDiagonalsGroup = rexEditBoxGroupEccentricBracingsDiagonals.Text;
        }
      }
    }

    /// <summary>
    /// This method is called when the secondary beam group name box is left
    /// </summary>
    private void rexEditBoxGroupSecondaryMRFBeam_Leave(object sender, System.EventArgs e)
    {
      Data data = ((Extension)ThisExtension).Data;
      if (rexEditBoxGroupSecondaryMRFBeam.Enabled && rexEditBoxGroupSecondaryMRFBeam.Text != "")
      {
        data.NameMRFSecondaryBeamGroup = rexEditBoxGroupSecondaryMRFBeam.Text;
      }
      else
      {
        rexEditBoxGroupSecondaryMRFBeam.Text = data.NameMRFSecondaryBeamGroup;
      }
    }

    /// <summary>
    /// This method is called when the diagonal bracing group name box is left
    /// </summary>
    private void rexEditBoxGroupDiagonalConcentricBracings_Leave(object sender, System.EventArgs e)
    {
      Data data = ((Extension)ThisExtension).Data;
      if (rexEditBoxGroupDiagonalConcentricBracings.Enabled && rexEditBoxGroupDiagonalConcentricBracings.Text != "")
      {
        data.NameDiagonalConcentricGroup = rexEditBoxGroupDiagonalConcentricBracings.Text;
      }
      else
      {
        rexEditBoxGroupDiagonalConcentricBracings.Text = data.NameDiagonalConcentricGroup;
      }
    }

    /// <summary>
    /// This method is called when the v bracing beams group name box is left
    /// </summary>
    private void rexEditBoxGroupVConcentricBracingsBeams_Leave(object sender, System.EventArgs e)
    {
      Data data = ((Extension)ThisExtension).Data;
      if (rexEditBoxGroupVConcentricBracingsBeams.Enabled && rexEditBoxGroupVConcentricBracingsBeams.Text != "")
      {
        data.NameVConcentricBracingBeamGroup = rexEditBoxGroupVConcentricBracingsBeams.Text;
      }
      else
      {
        rexEditBoxGroupVConcentricBracingsBeams.Text = data.NameVConcentricBracingBeamGroup;
      }
    }

    /// <summary>
    /// This method is called when the vertical links group name box is left
    /// </summary>
    private void rexEditBoxGroupVerticalLinks_Leave(object sender, System.EventArgs e)
    {
      Data data = ((Extension)ThisExtension).Data;
      if (rexEditBoxGroupVerticalLinks.Enabled && rexEditBoxGroupVerticalLinks.Text != "")
      {
        data.NameVerticalLinksGroup = rexEditBoxGroupVerticalLinks.Text;
      }
      else
      {
        rexEditBoxGroupVerticalLinks.Text = data.NameVerticalLinksGroup;
      }
    }

    /// <summary>
    /// This method is called when the eccentric bracing columns group name box is left
    /// </summary>
    private void rexEditBoxGroupEccentricBracingsColumns_Leave(object sender, System.EventArgs e)
    {
      Data data = ((Extension)ThisExtension).Data;
      if (rexEditBoxGroupEccentricBracingsColumns.Enabled && rexEditBoxGroupEccentricBracingsColumns.Text != "")
      {
        data.NameEccentricBracingsColumnsGroup = rexEditBoxGroupEccentricBracingsColumns.Text;
      }
      else
      {
        rexEditBoxGroupEccentricBracingsColumns.Text = data.NameEccentricBracingsColumnsGroup;
      }
    }

    /// <summary>
    /// This method is called when the eccentric bracing diagonals group name box is left
    /// </summary>
    private void rexEditBoxGroupEccentricBracingsDiagonals_Leave(object sender, System.EventArgs e)
    {
      Data data = ((Extension)ThisExtension).Data;
      if (rexEditBoxGroupEccentricBracingsDiagonals.Enabled && rexEditBoxGroupEccentricBracingsDiagonals.Text != "")
      {
        data.NameEccentricBracingsDiagonalsGroup = rexEditBoxGroupEccentricBracingsDiagonals.Text;
      }
      else
      {
        rexEditBoxGroupEccentricBracingsDiagonals.Text = data.NameEccentricBracingsDiagonalsGroup;
      }
    }

    /// <summary>
    /// Mirrors checkBoxMRFSecondaryBeams.Enabled onto the secondary beam name box. Together with
    /// the similar handlers that follow, this keeps each name box usable only while its type
    /// checkbox is enabled.
    /// </summary>
    private void checkBoxMRFSecondaryBeams_EnabledChanged(object sender, System.EventArgs e)
    {
      if (checkBoxMRFSecondaryBeams.Enabled)
      {
        rexEditBoxGroupSecondaryMRFBeam.Enabled = true;
      }
      else
      {
        rexEditBoxGroupSecondaryMRFBeam.Enabled = false;
      }
    }

    private void checkBoxDiagonalConcentricBracings_EnabledChanged(object sender, System.EventArgs e)
    {
      if (checkBoxDiagonalConcentricBracings.Enabled)
      {
        rexEditBoxGroupDiagonalConcentricBracings.Enabled = true;
      }
      else
      {
        rexEditBoxGroupDiagonalConcentricBracings.Enabled = false;
      }
    }

    private void checkBoxVConcentricBracingsBeams_EnabledChanged(object sender, System.EventArgs e)
    {
      if (checkBoxVConcentricBracingsBeams.Enabled)
      {
        rexEditBoxGroupVConcentricBracingsBeams.Enabled = true;
      }
      else
      {
        rexEditBoxGroupVConcentricBracingsBeams.Enabled = false;
      }
    }

    private void checkBoxVerticalLinks_EnabledChanged(object sender, System.EventArgs e)
    {
      if (checkBoxVerticalLinks.Enabled)
      {
        rexEditBoxGroupVerticalLinks.Enabled = true;
      }
      else
      {
        rexEditBoxGroupVerticalLinks.Enabled = false;
      }
    }

    private void checkBoxEccentricBracingsColumns_EnabledChanged(object sender, System.EventArgs e)
    {
      if (checkBoxEccentricBracingsColumns.Enabled)
      {
        rexEditBoxGroupEccentricBracingsColumns.Enabled = true;
      }
      else
      {
        rexEditBoxGroupEccentricBracingsColumns.Enabled = false;
      }
    }

    private void checkBoxEccentricBracingsDiagonals_EnabledChanged(object sender, System.EventArgs e)
    {
      if (checkBoxEccentricBracingsDiagonals.Enabled)
      {
        rexEditBoxGroupEccentricBracingsDiagonals.Enabled = true;
      }
      else
      {
        rexEditBoxGroupEccentricBracingsDiagonals.Enabled = false;
      }
    }

    private void checkBoxHorizontalLinks_EnabledChanged(object sender, System.EventArgs e)
    {
      if (checkBoxHorizontalLinks.Enabled)
      {
        rexEditBoxGroupHorizontalLinks.Enabled = true;
      }
      else
      {
        rexEditBoxGroupHorizontalLinks.Enabled = false;
      }
    }

    /// <summary>
    /// This handler branches on the value already in Data.AddGroup, not on the state of its sender.
    /// </summary>
    private void checkBoxAddGroups_CheckedChanged(object sender, System.EventArgs e)
    {
      // When AddGroup is true, the enable state is rebuilt from the counts. UpdateCheckboxState
      // also recomputes AddGroup on the way.
      if (((Extension)ThisExtension).Data.AddGroup)
      {
        // UpdateCheckboxState may disable and uncheck the overwrite box here if every count is
        // zero.
        UpdateCheckboxState();
        // Forces the overwrite box back on after UpdateCheckboxState, even in the case where it
        // had just been disabled because no kind had elements.
        checkBoxOverwriteGroups.Enabled = true;
      }
      else
      {
        //Disable all modifications concerning Selection Set Creation 
        checkBoxMRFPrimaryBeams.Checked = false;
        // Each Checked = false in this run fires the box's CheckedChanged handler if it was
        // checked, which sets the matching Add flag in Data to false. Data.AddGroup itself is not
        // cleared by these handlers.
        checkBoxMRFSecondaryBeams.Checked = false;
        checkBoxMRFColumns.Checked = false;
        checkBoxXConcentricBracings.Checked = false;
        checkBoxDiagonalConcentricBracings.Checked = false;
        checkBoxVConcentricBracings.Checked = false;
        checkBoxConcentricBracingsBeams.Checked = false;
        checkBoxVConcentricBracingsBeams.Checked = false;
        checkBoxConcentricBracingsColumns.Checked = false;
        checkBoxHorizontalLinks.Checked = false;
        checkBoxVerticalLinks.Checked = false;
        checkBoxEccentricBracingsBeams.Checked = false;
        checkBoxEccentricBracingsColumns.Checked = false;
        checkBoxEccentricBracingsDiagonals.Checked = false;

        // Disabling each type checkbox fires its EnabledChanged handler, which also disables the
        // matching name box. The inactive-option checkboxes are left untouched by this branch.
        checkBoxMRFPrimaryBeams.Enabled = false;
        checkBoxMRFSecondaryBeams.Enabled = false;
        checkBoxMRFColumns.Enabled = false;
        checkBoxXConcentricBracings.Enabled = false;
        checkBoxDiagonalConcentricBracings.Enabled = false;
        checkBoxVConcentricBracings.Enabled = false;
        checkBoxConcentricBracingsBeams.Enabled = false;
        checkBoxVConcentricBracingsBeams.Enabled = false;
        checkBoxConcentricBracingsColumns.Enabled = false;
        checkBoxHorizontalLinks.Enabled = false;
        checkBoxVerticalLinks.Enabled = false;
        checkBoxEccentricBracingsBeams.Enabled = false;
        checkBoxEccentricBracingsColumns.Enabled = false;
        checkBoxEccentricBracingsDiagonals.Enabled = false;
        // Disabled without being unchecked, so Data.OverwriteExistingGroup keeps its current
        // value.
        checkBoxOverwriteGroups.Enabled = false;
      }
    }

    /// <summary>
    /// This method is called each time the Overwrite existing Groups option is changed
    /// </summary>
    private void checkBoxOverwriteGroups_CheckedChanged(object sender, System.EventArgs e)
    {
      ((Extension)ThisExtension).Data.OverwriteExistingGroup = checkBoxOverwriteGroups.Checked;
    }



    /// <summary>
    /// Same rule as the other type handlers: the checked state goes to Data.AddEccentricBeamsGroup,
    /// and checking also sets AddGroup to true.
    /// </summary>
    private void checkBoxEccentricBracingsBeams_CheckedChanged(object sender, EventArgs e)
    {
      Data data = ((Extension)ThisExtension).Data;
      data.AddEccentricBeamsGroup = checkBoxEccentricBracingsBeams.Checked;
      if (data.AddEccentricBeamsGroup)
        data.AddGroup = true;
    }

    /// <summary>
    /// Copies the X bracing inactive option straight into Data on every change, whether the change
    /// comes from the user or from code.
    /// </summary>
    private void checkBoxInactiveXBracings_CheckedChanged(object sender, EventArgs e)
    {
      ((Extension)ThisExtension).Data.InactiveXBracings = checkBoxInactiveXBracings.Checked;
    }

    /// <summary>
    /// Wired to the CheckedChanged event of checkBoxInactiveDiagonalBracings, as spelled. It writes
    /// the box's state into Data.InactiveDiagonalBracings.
    /// </summary>
    private void checkBoxIncativeDiagonalBracings_CheckedChanged(object sender, EventArgs e)
    {
      ((Extension)ThisExtension).Data.InactiveDiagonalBracings = checkBoxInactiveDiagonalBracings.Checked;
    }

    private void checkBoxIncativeVBracings_CheckedChanged(object sender, EventArgs e)
    {
      ((Extension)ThisExtension).Data.InactiveVBracings = checkBoxIncativeVBracings.Checked;
    }

    /// <summary>
    /// Acts only on disabling. The Data flag and the box are both cleared, so an X bracing option
    /// cannot stay set once UpdateCheckboxState finds no X bracings. Enabling the box again does
    /// not restore the earlier choice.
    /// </summary>
    private void checkBoxInactiveXBracings_EnabledChanged(object sender, EventArgs e)
    {
      Data data = ((Extension)ThisExtension).Data;
      if (!checkBoxInactiveXBracings.Enabled)
      {
        data.InactiveXBracings = false;
        // Unchecking fires checkBoxInactiveXBracings_CheckedChanged, which writes false to Data
        // again, so both paths agree.
        checkBoxInactiveXBracings.Checked = false;
      }
    }

    /// <summary>
    /// Despite its name, this handler is wired to the EnabledChanged event of
    /// checkBoxInactiveDiagonalBracings. It clears the diagonal inactive option when that box
    /// becomes disabled, just as the X and V handlers do for their boxes.
    /// </summary>
    private void checkBoxInactiveDiagonalBracings_CheckedChanged(object sender, EventArgs e)
    {
      Data data = ((Extension)ThisExtension).Data;
      if (!checkBoxInactiveDiagonalBracings.Enabled)
      {
        data.InactiveDiagonalBracings = false;
        checkBoxInactiveDiagonalBracings.Checked = false;
      }
    }

    private void checkBoxIncativeVBracings_EnabledChanged(object sender, EventArgs e)
    {
      Data data = ((Extension)ThisExtension).Data;
      if (!checkBoxIncativeVBracings.Enabled)
      {
        data.InactiveVBracings = false;
        checkBoxIncativeVBracings.Checked = false;
      }
    }

    /// <summary>
    /// The vertical links inactive option is stored as Data.InactiveEBFLinks.
    /// </summary>
    private void checkBoxInactiveVerticalLinks_CheckedChanged(object sender, EventArgs e)
    {
      ((Extension)ThisExtension).Data.InactiveEBFLinks = checkBoxInactiveVerticalLinks.Checked;
    }

    /// <summary>
    /// The eccentric diagonals inactive option is stored as Data.InactiveEBFDiagonal.
    /// </summary>
    private void checkBoxInactiveEBFDiagonals_CheckedChanged(object sender, EventArgs e)
    {
      ((Extension)ThisExtension).Data.InactiveEBFDiagonal = checkBoxInactiveEBFDiagonals.Checked;
    }

    /// <summary>
    /// When the box is disabled, Data.InactiveEBFLinks is set to false and the box is unchecked.
    /// Nothing happens when it is enabled.
    /// </summary>
    private void checkBoxInactiveVerticalLinks_EnabledChanged(object sender, EventArgs e)
    {
      Data data = ((Extension)ThisExtension).Data;
      if (!checkBoxInactiveVerticalLinks.Enabled)
      {
        data.InactiveEBFLinks = false;
        checkBoxInactiveVerticalLinks.Checked = false;
      }
    }

    /// <summary>
    /// When the box is disabled, Data.InactiveEBFDiagonal is set to false and the box is unchecked.
    /// This runs when UpdateCheckboxState finds no eccentric diagonals.
    /// </summary>
    private void checkBoxInactiveEBFDiagonals_EnabledChanged(object sender, EventArgs e)
    {
      Data data = ((Extension)ThisExtension).Data;
      if (!checkBoxInactiveEBFDiagonals.Enabled)
      {
        data.InactiveEBFDiagonal = false;
        checkBoxInactiveEBFDiagonals.Checked = false;
      }
    }
    #endregion Methods

    /// <summary>
    /// Standard WinForms disposal: the designer container is released only on an explicit Dispose,
    /// never from a finalizer, and the base class disposes the child controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // components is never assigned in this class, so it stays null and this branch is skipped.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubControlRobotGroup));
            this.checkBoxMRFPrimaryBeams = new System.Windows.Forms.CheckBox();
            this.checkBoxMRFColumns = new System.Windows.Forms.CheckBox();
            this.checkBoxXConcentricBracings = new System.Windows.Forms.CheckBox();
            this.checkBoxVConcentricBracings = new System.Windows.Forms.CheckBox();
            this.checkBoxConcentricBracingsBeams = new System.Windows.Forms.CheckBox();
            this.checkBoxConcentricBracingsColumns = new System.Windows.Forms.CheckBox();
            this.checkBoxHorizontalLinks = new System.Windows.Forms.CheckBox();
            this.rexEditBoxGroupPrimaryMRFBeam = new REX.Controls.Forms.REXEditBox();
            this.rexEditBoxGroupMRFColumns = new REX.Controls.Forms.REXEditBox();
            this.rexEditBoxGroupXConcentricBracings = new REX.Controls.Forms.REXEditBox();
            this.rexEditBoxGroupVConcentricBracings = new REX.Controls.Forms.REXEditBox();
            this.rexEditBoxGroupConcentricBracingsBeams = new REX.Controls.Forms.REXEditBox();
            this.rexEditBoxConcentricBracingsColumns = new REX.Controls.Forms.REXEditBox();
            this.rexEditBoxGroupHorizontalLinks = new REX.Controls.Forms.REXEditBox();
            this.checkBoxEccentricBracingsBeams = new System.Windows.Forms.CheckBox();
            this.rexEditBoxGroupEccentricBracingsBeams = new REX.Controls.Forms.REXEditBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.pictureBox8 = new System.Windows.Forms.PictureBox();
            this.pictureBox11 = new System.Windows.Forms.PictureBox();
            this.pictureBox14 = new System.Windows.Forms.PictureBox();
            this.checkBoxMRFSecondaryBeams = new System.Windows.Forms.CheckBox();
            this.rexEditBoxGroupSecondaryMRFBeam = new REX.Controls.Forms.REXEditBox();
            this.checkBoxDiagonalConcentricBracings = new System.Windows.Forms.CheckBox();
            this.rexEditBoxGroupDiagonalConcentricBracings = new REX.Controls.Forms.REXEditBox();
            this.checkBoxVConcentricBracingsBeams = new System.Windows.Forms.CheckBox();
            this.rexEditBoxGroupVConcentricBracingsBeams = new REX.Controls.Forms.REXEditBox();
            this.checkBoxOverwriteGroups = new System.Windows.Forms.CheckBox();
            this.labelMRFPrimaryBeamCount = new System.Windows.Forms.Label();
            this.labelMRFColumnCount = new System.Windows.Forms.Label();
            this.labelXConcentricBracingCount = new System.Windows.Forms.Label();
            this.labelVBracingCount = new System.Windows.Forms.Label();
            this.labelConcentricBracingBeamCount = new System.Windows.Forms.Label();
            this.labelConcentricBracingColumnCount = new System.Windows.Forms.Label();
            this.labelHorizontalLinksCount = new System.Windows.Forms.Label();
            this.labelEccentricBracingBeamsCount = new System.Windows.Forms.Label();
            this.checkBoxVerticalLinks = new System.Windows.Forms.CheckBox();
            this.rexEditBoxGroupVerticalLinks = new REX.Controls.Forms.REXEditBox();
            this.rexEditBoxGroupEccentricBracingsDiagonals = new REX.Controls.Forms.REXEditBox();
            this.rexEditBoxGroupEccentricBracingsColumns = new REX.Controls.Forms.REXEditBox();
            this.checkBoxEccentricBracingsColumns = new System.Windows.Forms.CheckBox();
            this.checkBoxEccentricBracingsDiagonals = new System.Windows.Forms.CheckBox();
            this.labelMRFSecondaryBeamCount = new System.Windows.Forms.Label();
            this.labelDiagonalConcentricBracingCount = new System.Windows.Forms.Label();
            this.labelVConcentricBracingBeamCount = new System.Windows.Forms.Label();
            this.labelVerticalLinksCount = new System.Windows.Forms.Label();
            this.labelEccentricBracingColumnsCount = new System.Windows.Forms.Label();
            this.labelEccentricBracingDiagonalsCount = new System.Windows.Forms.Label();
            this.pictureBox15 = new System.Windows.Forms.PictureBox();
            this.pictureBox16 = new System.Windows.Forms.PictureBox();
            this.pictureBox17 = new System.Windows.Forms.PictureBox();
            this.pictureBox18 = new System.Windows.Forms.PictureBox();
            this.pictureBox22 = new System.Windows.Forms.PictureBox();
            this.pictureBox19 = new System.Windows.Forms.PictureBox();
            this.checkBoxIncativeVBracings = new System.Windows.Forms.CheckBox();
            this.checkBoxInactiveDiagonalBracings = new System.Windows.Forms.CheckBox();
            this.checkBoxInactiveXBracings = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.checkBoxInactiveEBFDiagonals = new System.Windows.Forms.CheckBox();
            this.checkBoxInactiveVerticalLinks = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox19)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkBoxMRFPrimaryBeams
            // 
            resources.ApplyResources(this.checkBoxMRFPrimaryBeams, "checkBoxMRFPrimaryBeams");
            this.checkBoxMRFPrimaryBeams.Name = "checkBoxMRFPrimaryBeams";
            this.checkBoxMRFPrimaryBeams.UseVisualStyleBackColor = true;
            this.checkBoxMRFPrimaryBeams.CheckedChanged += new System.EventHandler(this.checkBoxMRFBeams_CheckedChanged);
            this.checkBoxMRFPrimaryBeams.EnabledChanged += new System.EventHandler(this.checkBoxMRFPrimaryBeams_EnabledChanged);
            // 
            // checkBoxMRFColumns
            // 
            resources.ApplyResources(this.checkBoxMRFColumns, "checkBoxMRFColumns");
            this.checkBoxMRFColumns.Name = "checkBoxMRFColumns";
            this.checkBoxMRFColumns.UseVisualStyleBackColor = true;
            this.checkBoxMRFColumns.CheckedChanged += new System.EventHandler(this.checkBoxMRFColumns_CheckedChanged);
            this.checkBoxMRFColumns.EnabledChanged += new System.EventHandler(this.checkBoxMRFColumns_EnabledChanged);
            // 
            // checkBoxXConcentricBracings
            // 
            resources.ApplyResources(this.checkBoxXConcentricBracings, "checkBoxXConcentricBracings");
            this.checkBoxXConcentricBracings.Name = "checkBoxXConcentricBracings";
            this.checkBoxXConcentricBracings.UseVisualStyleBackColor = true;
            this.checkBoxXConcentricBracings.CheckedChanged += new System.EventHandler(this.checkBoxXConcentricBracings_CheckedChanged);
            this.checkBoxXConcentricBracings.EnabledChanged += new System.EventHandler(this.checkBoxXConcentricBracings_EnabledChanged);
            // 
            // checkBoxVConcentricBracings
            // 
            resources.ApplyResources(this.checkBoxVConcentricBracings, "checkBoxVConcentricBracings");
            this.checkBoxVConcentricBracings.Name = "checkBoxVConcentricBracings";
            this.checkBoxVConcentricBracings.UseVisualStyleBackColor = true;
            this.checkBoxVConcentricBracings.CheckedChanged += new System.EventHandler(this.checkBoxVConcentricBracings_CheckedChanged);
            this.checkBoxVConcentricBracings.EnabledChanged += new System.EventHandler(this.checkBoxVConcentricBracings_EnabledChanged);
            // 
            // checkBoxConcentricBracingsBeams
            // 
            resources.ApplyResources(this.checkBoxConcentricBracingsBeams, "checkBoxConcentricBracingsBeams");
            this.checkBoxConcentricBracingsBeams.Name = "checkBoxConcentricBracingsBeams";
            this.checkBoxConcentricBracingsBeams.UseVisualStyleBackColor = true;
            this.checkBoxConcentricBracingsBeams.CheckedChanged += new System.EventHandler(this.checkBoxConcentricBracingsBeams_CheckedChanged);
            this.checkBoxConcentricBracingsBeams.EnabledChanged += new System.EventHandler(this.checkBoxConcentricBracingsBeams_EnabledChanged);
            // 
            // checkBoxConcentricBracingsColumns
            // 
            resources.ApplyResources(this.checkBoxConcentricBracingsColumns, "checkBoxConcentricBracingsColumns");
            this.checkBoxConcentricBracingsColumns.Name = "checkBoxConcentricBracingsColumns";
            this.checkBoxConcentricBracingsColumns.UseVisualStyleBackColor = true;
            this.checkBoxConcentricBracingsColumns.CheckedChanged += new System.EventHandler(this.checkBoxConcentricBracingsColumns_CheckedChanged);
            this.checkBoxConcentricBracingsColumns.EnabledChanged += new System.EventHandler(this.checkBoxConcentricBracingsColumns_EnabledChanged);
            // 
            // checkBoxHorizontalLinks
            // 
            resources.ApplyResources(this.checkBoxHorizontalLinks, "checkBoxHorizontalLinks");
            this.checkBoxHorizontalLinks.Name = "checkBoxHorizontalLinks";
            this.checkBoxHorizontalLinks.UseVisualStyleBackColor = true;
            this.checkBoxHorizontalLinks.CheckedChanged += new System.EventHandler(this.checkBoxLinks_CheckedChanged);
            this.checkBoxHorizontalLinks.EnabledChanged += new System.EventHandler(this.checkBoxHorizontalLinks_EnabledChanged);
            // 
            // rexEditBoxGroupPrimaryMRFBeam
            // 
            this.rexEditBoxGroupPrimaryMRFBeam.BackColor = System.Drawing.SystemColors.Window;
            this.rexEditBoxGroupPrimaryMRFBeam.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.rexEditBoxGroupPrimaryMRFBeam.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.rexEditBoxGroupPrimaryMRFBeam.ColorBackgroundStandard = System.Drawing.Color.LightGray;
            this.rexEditBoxGroupPrimaryMRFBeam.Complex = false;
            this.rexEditBoxGroupPrimaryMRFBeam.ComplexSpaceSeparator = false;
            this.rexEditBoxGroupPrimaryMRFBeam.ComplexUnitOnEnd = false;
            this.rexEditBoxGroupPrimaryMRFBeam.CorrectValue = "";
            this.rexEditBoxGroupPrimaryMRFBeam.DataType = REX.Controls.Common.EControlType.ctStandard;
            this.rexEditBoxGroupPrimaryMRFBeam.Epsilon = 0D;
            this.rexEditBoxGroupPrimaryMRFBeam.InvalidCharacters = "";
            resources.ApplyResources(this.rexEditBoxGroupPrimaryMRFBeam, "rexEditBoxGroupPrimaryMRFBeam");
            this.rexEditBoxGroupPrimaryMRFBeam.MaxTokens = 0;
            this.rexEditBoxGroupPrimaryMRFBeam.MinTokens = 0;
            this.rexEditBoxGroupPrimaryMRFBeam.Name = "rexEditBoxGroupPrimaryMRFBeam";
            this.rexEditBoxGroupPrimaryMRFBeam.OnDisableAction = REX.Controls.Common.EOnDisable.odLabel;
            this.rexEditBoxGroupPrimaryMRFBeam.OriginalTextOnEnter = false;
            this.rexEditBoxGroupPrimaryMRFBeam.RangeMax = 0D;
            this.rexEditBoxGroupPrimaryMRFBeam.RangeMin = 0D;
            this.rexEditBoxGroupPrimaryMRFBeam.RememberCorrect = false;
            this.rexEditBoxGroupPrimaryMRFBeam.RoundingFractional = REX.Controls.Common.EFractialRound.frAccuracy;
            this.rexEditBoxGroupPrimaryMRFBeam.RoundingIncrement = 0.00000001D;
            this.rexEditBoxGroupPrimaryMRFBeam.Separator = ".";
            this.rexEditBoxGroupPrimaryMRFBeam.TextChanged += new System.EventHandler(this.rexEditBoxGroupMRFBeam_TextChanged);
            this.rexEditBoxGroupPrimaryMRFBeam.Leave += new System.EventHandler(this.rexEditBoxGroupPrimaryMRFBeam_Leave);
            // 
            // rexEditBoxGroupMRFColumns
            // 
            this.rexEditBoxGroupMRFColumns.BackColor = System.Drawing.SystemColors.Window;
            this.rexEditBoxGroupMRFColumns.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.rexEditBoxGroupMRFColumns.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.rexEditBoxGroupMRFColumns.ColorBackgroundStandard = System.Drawing.Color.LightGray;
            this.rexEditBoxGroupMRFColumns.Complex = false;
            this.rexEditBoxGroupMRFColumns.ComplexSpaceSeparator = false;
            this.rexEditBoxGroupMRFColumns.ComplexUnitOnEnd = false;
            this.rexEditBoxGroupMRFColumns.CorrectValue = "";
            this.rexEditBoxGroupMRFColumns.DataType = REX.Controls.Common.EControlType.ctStandard;
            this.rexEditBoxGroupMRFColumns.Epsilon = 0D;
            this.rexEditBoxGroupMRFColumns.InvalidCharacters = "";
            resources.ApplyResources(this.rexEditBoxGroupMRFColumns, "rexEditBoxGroupMRFColumns");
            this.rexEditBoxGroupMRFColumns.MaxTokens = 0;
            this.rexEditBoxGroupMRFColumns.MinTokens = 0;
            this.rexEditBoxGroupMRFColumns.Name = "rexEditBoxGroupMRFColumns";
            this.rexEditBoxGroupMRFColumns.OnDisableAction = REX.Controls.Common.EOnDisable.odLabel;
            this.rexEditBoxGroupMRFColumns.OriginalTextOnEnter = false;
            this.rexEditBoxGroupMRFColumns.RangeMax = 0D;
            this.rexEditBoxGroupMRFColumns.RangeMin = 0D;
            this.rexEditBoxGroupMRFColumns.RememberCorrect = false;
            this.rexEditBoxGroupMRFColumns.RoundingFractional = REX.Controls.Common.EFractialRound.frAccuracy;
            this.rexEditBoxGroupMRFColumns.RoundingIncrement = 0.00000001D;
            this.rexEditBoxGroupMRFColumns.Separator = ".";
            this.rexEditBoxGroupMRFColumns.TextChanged += new System.EventHandler(this.rexEditBoxGroupMRFColumns_TextChanged);
            this.rexEditBoxGroupMRFColumns.Leave += new System.EventHandler(this.rexEditBoxGroupMRFColumns_Leave);
            // 
            // rexEditBoxGroupXConcentricBracings
            // 
            this.rexEditBoxGroupXConcentricBracings.BackColor = System.Drawing.SystemColors.Window;
            this.rexEditBoxGroupXConcentricBracings.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.rexEditBoxGroupXConcentricBracings.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.rexEditBoxGroupXConcentricBracings.ColorBackgroundStandard = System.Drawing.Color.LightGray;
            this.rexEditBoxGroupXConcentricBracings.Complex = false;
            this.rexEditBoxGroupXConcentricBracings.ComplexSpaceSeparator = false;
            this.rexEditBoxGroupXConcentricBracings.ComplexUnitOnEnd = false;
            this.rexEditBoxGroupXConcentricBracings.CorrectValue = "";
            this.rexEditBoxGroupXConcentricBracings.DataType = REX.Controls.Common.EControlType.ctStandard;
            this.rexEditBoxGroupXConcentricBracings.Epsilon = 0D;
            this.rexEditBoxGroupXConcentricBracings.InvalidCharacters = "";
            resources.ApplyResources(this.rexEditBoxGroupXConcentricBracings, "rexEditBoxGroupXConcentricBracings");
            this.rexEditBoxGroupXConcentricBracings.MaxTokens = 0;
            this.rexEditBoxGroupXConcentricBracings.MinTokens = 0;
            this.rexEditBoxGroupXConcentricBracings.Name = "rexEditBoxGroupXConcentricBracings";
            this.rexEditBoxGroupXConcentricBracings.OnDisableAction = REX.Controls.Common.EOnDisable.odLabel;
            this.rexEditBoxGroupXConcentricBracings.OriginalTextOnEnter = false;
            this.rexEditBoxGroupXConcentricBracings.RangeMax = 0D;
            this.rexEditBoxGroupXConcentricBracings.RangeMin = 0D;
            this.rexEditBoxGroupXConcentricBracings.RememberCorrect = false;
            this.rexEditBoxGroupXConcentricBracings.RoundingFractional = REX.Controls.Common.EFractialRound.frAccuracy;
            this.rexEditBoxGroupXConcentricBracings.RoundingIncrement = 0.00000001D;
            this.rexEditBoxGroupXConcentricBracings.Separator = ".";
            this.rexEditBoxGroupXConcentricBracings.TextChanged += new System.EventHandler(this.rexEditBoxGroupXConcentricBracings_TextChanged);
            this.rexEditBoxGroupXConcentricBracings.Leave += new System.EventHandler(this.rexEditBoxGroupXConcentricBracings_Leave);
            // 
            // rexEditBoxGroupVConcentricBracings
            // 
            this.rexEditBoxGroupVConcentricBracings.BackColor = System.Drawing.SystemColors.Window;
            this.rexEditBoxGroupVConcentricBracings.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.rexEditBoxGroupVConcentricBracings.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.rexEditBoxGroupVConcentricBracings.ColorBackgroundStandard = System.Drawing.Color.LightGray;
            this.rexEditBoxGroupVConcentricBracings.Complex = false;
            this.rexEditBoxGroupVConcentricBracings.ComplexSpaceSeparator = false;
            this.rexEditBoxGroupVConcentricBracings.ComplexUnitOnEnd = false;
            this.rexEditBoxGroupVConcentricBracings.CorrectValue = "";
            this.rexEditBoxGroupVConcentricBracings.DataType = REX.Controls.Common.EControlType.ctStandard;
            this.rexEditBoxGroupVConcentricBracings.Epsilon = 0D;
            this.rexEditBoxGroupVConcentricBracings.InvalidCharacters = "";
            resources.ApplyResources(this.rexEditBoxGroupVConcentricBracings, "rexEditBoxGroupVConcentricBracings");
            this.rexEditBoxGroupVConcentricBracings.MaxTokens = 0;
            this.rexEditBoxGroupVConcentricBracings.MinTokens = 0;
            this.rexEditBoxGroupVConcentricBracings.Name = "rexEditBoxGroupVConcentricBracings";
            this.rexEditBoxGroupVConcentricBracings.OnDisableAction = REX.Controls.Common.EOnDisable.odLabel;
            this.rexEditBoxGroupVConcentricBracings.OriginalTextOnEnter = false;
            this.rexEditBoxGroupVConcentricBracings.RangeMax = 0D;
            this.rexEditBoxGroupVConcentricBracings.RangeMin = 0D;
            this.rexEditBoxGroupVConcentricBracings.RememberCorrect = false;
            this.rexEditBoxGroupVConcentricBracings.RoundingFractional = REX.Controls.Common.EFractialRound.frAccuracy;
            this.rexEditBoxGroupVConcentricBracings.RoundingIncrement = 0.00000001D;
            this.rexEditBoxGroupVConcentricBracings.Separator = ".";
            this.rexEditBoxGroupVConcentricBracings.TextChanged += new System.EventHandler(this.rexEditBoxGroupVConcentricBracings_TextChanged);
            this.rexEditBoxGroupVConcentricBracings.Leave += new System.EventHandler(this.rexEditBoxGroupVConcentricBracings_Leave);
            // 
            // rexEditBoxGroupConcentricBracingsBeams
            // 
            this.rexEditBoxGroupConcentricBracingsBeams.BackColor = System.Drawing.SystemColors.Window;
            this.rexEditBoxGroupConcentricBracingsBeams.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.rexEditBoxGroupConcentricBracingsBeams.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.rexEditBoxGroupConcentricBracingsBeams.ColorBackgroundStandard = System.Drawing.Color.LightGray;
            this.rexEditBoxGroupConcentricBracingsBeams.Complex = false;
            this.rexEditBoxGroupConcentricBracingsBeams.ComplexSpaceSeparator = false;
            this.rexEditBoxGroupConcentricBracingsBeams.ComplexUnitOnEnd = false;
            this.rexEditBoxGroupConcentricBracingsBeams.CorrectValue = "";
            this.rexEditBoxGroupConcentricBracingsBeams.DataType = REX.Controls.Common.EControlType.ctStandard;
            this.rexEditBoxGroupConcentricBracingsBeams.Epsilon = 0D;
            this.rexEditBoxGroupConcentricBracingsBeams.InvalidCharacters = "";
            resources.ApplyResources(this.rexEditBoxGroupConcentricBracingsBeams, "rexEditBoxGroupConcentricBracingsBeams");
            this.rexEditBoxGroupConcentricBracingsBeams.MaxTokens = 0;
            this.rexEditBoxGroupConcentricBracingsBeams.MinTokens = 0;
            this.rexEditBoxGroupConcentricBracingsBeams.Name = "rexEditBoxGroupConcentricBracingsBeams";
            this.rexEditBoxGroupConcentricBracingsBeams.OnDisableAction = REX.Controls.Common.EOnDisable.odLabel;
            this.rexEditBoxGroupConcentricBracingsBeams.OriginalTextOnEnter = false;
            this.rexEditBoxGroupConcentricBracingsBeams.RangeMax = 0D;
            this.rexEditBoxGroupConcentricBracingsBeams.RangeMin = 0D;
            this.rexEditBoxGroupConcentricBracingsBeams.RememberCorrect = false;
            this.rexEditBoxGroupConcentricBracingsBeams.RoundingFractional = REX.Controls.Common.EFractialRound.frAccuracy;
            this.rexEditBoxGroupConcentricBracingsBeams.RoundingIncrement = 0.00000001D;
            this.rexEditBoxGroupConcentricBracingsBeams.Separator = ".";
            this.rexEditBoxGroupConcentricBracingsBeams.TextChanged += new System.EventHandler(this.rexEditBoxGroupConcentricBracingsBeams_TextChanged);
            this.rexEditBoxGroupConcentricBracingsBeams.Leave += new System.EventHandler(this.rexEditBoxGroupConcentricBracingsBeams_Leave);
            // 
            // rexEditBoxConcentricBracingsColumns
            // 
            this.rexEditBoxConcentricBracingsColumns.BackColor = System.Drawing.SystemColors.Window;
            this.rexEditBoxConcentricBracingsColumns.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.rexEditBoxConcentricBracingsColumns.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.rexEditBoxConcentricBracingsColumns.ColorBackgroundStandard = System.Drawing.Color.LightGray;
            this.rexEditBoxConcentricBracingsColumns.Complex = false;
            this.rexEditBoxConcentricBracingsColumns.ComplexSpaceSeparator = false;
            this.rexEditBoxConcentricBracingsColumns.ComplexUnitOnEnd = false;
            this.rexEditBoxConcentricBracingsColumns.CorrectValue = "";
            this.rexEditBoxConcentricBracingsColumns.DataType = REX.Controls.Common.EControlType.ctStandard;
            this.rexEditBoxConcentricBracingsColumns.Epsilon = 0D;
            this.rexEditBoxConcentricBracingsColumns.InvalidCharacters = "";
            resources.ApplyResources(this.rexEditBoxConcentricBracingsColumns, "rexEditBoxConcentricBracingsColumns");
            this.rexEditBoxConcentricBracingsColumns.MaxTokens = 0;
            this.rexEditBoxConcentricBracingsColumns.MinTokens = 0;
            this.rexEditBoxConcentricBracingsColumns.Name = "rexEditBoxConcentricBracingsColumns";
            this.rexEditBoxConcentricBracingsColumns.OnDisableAction = REX.Controls.Common.EOnDisable.odLabel;
            this.rexEditBoxConcentricBracingsColumns.OriginalTextOnEnter = false;
            this.rexEditBoxConcentricBracingsColumns.RangeMax = 0D;
            this.rexEditBoxConcentricBracingsColumns.RangeMin = 0D;
            this.rexEditBoxConcentricBracingsColumns.RememberCorrect = false;
            this.rexEditBoxConcentricBracingsColumns.RoundingFractional = REX.Controls.Common.EFractialRound.frAccuracy;
            this.rexEditBoxConcentricBracingsColumns.RoundingIncrement = 0.00000001D;
            this.rexEditBoxConcentricBracingsColumns.Separator = ".";
            this.rexEditBoxConcentricBracingsColumns.TextChanged += new System.EventHandler(this.rexEditBoxConcentricBracingsColumns_TextChanged);
            this.rexEditBoxConcentricBracingsColumns.Leave += new System.EventHandler(this.rexEditBoxConcentricBracingsColumns_Leave);
            // 
            // rexEditBoxGroupHorizontalLinks
            // 
            this.rexEditBoxGroupHorizontalLinks.BackColor = System.Drawing.SystemColors.Window;
            this.rexEditBoxGroupHorizontalLinks.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.rexEditBoxGroupHorizontalLinks.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.rexEditBoxGroupHorizontalLinks.ColorBackgroundStandard = System.Drawing.Color.LightGray;
            this.rexEditBoxGroupHorizontalLinks.Complex = false;
            this.rexEditBoxGroupHorizontalLinks.ComplexSpaceSeparator = false;
            this.rexEditBoxGroupHorizontalLinks.ComplexUnitOnEnd = false;
            this.rexEditBoxGroupHorizontalLinks.CorrectValue = "";
            this.rexEditBoxGroupHorizontalLinks.DataType = REX.Controls.Common.EControlType.ctStandard;
            this.rexEditBoxGroupHorizontalLinks.Epsilon = 0D;
            this.rexEditBoxGroupHorizontalLinks.InvalidCharacters = "";
            resources.ApplyResources(this.rexEditBoxGroupHorizontalLinks, "rexEditBoxGroupHorizontalLinks");
            this.rexEditBoxGroupHorizontalLinks.MaxTokens = 0;
            this.rexEditBoxGroupHorizontalLinks.MinTokens = 0;
            this.rexEditBoxGroupHorizontalLinks.Name = "rexEditBoxGroupHorizontalLinks";
            this.rexEditBoxGroupHorizontalLinks.OnDisableAction = REX.Controls.Common.EOnDisable.odLabel;
            this.rexEditBoxGroupHorizontalLinks.OriginalTextOnEnter = false;
            this.rexEditBoxGroupHorizontalLinks.RangeMax = 0D;
            this.rexEditBoxGroupHorizontalLinks.RangeMin = 0D;
            this.rexEditBoxGroupHorizontalLinks.RememberCorrect = false;
            this.rexEditBoxGroupHorizontalLinks.RoundingFractional = REX.Controls.Common.EFractialRound.frAccuracy;
            this.rexEditBoxGroupHorizontalLinks.RoundingIncrement = 0.00000001D;
            this.rexEditBoxGroupHorizontalLinks.Separator = ".";
            this.rexEditBoxGroupHorizontalLinks.TextChanged += new System.EventHandler(this.rexEditBoxGroupLinks_TextChanged);
            this.rexEditBoxGroupHorizontalLinks.Leave += new System.EventHandler(this.rexEditBoxGroupHorizontalLinks_Leave);
            // 
            // checkBoxEccentricBracingsBeams
            // 
            resources.ApplyResources(this.checkBoxEccentricBracingsBeams, "checkBoxEccentricBracingsBeams");
            this.checkBoxEccentricBracingsBeams.Name = "checkBoxEccentricBracingsBeams";
            this.checkBoxEccentricBracingsBeams.UseVisualStyleBackColor = true;
            this.checkBoxEccentricBracingsBeams.CheckedChanged += new System.EventHandler(this.checkBoxEccentricBracingsBeams_CheckedChanged);
            this.checkBoxEccentricBracingsBeams.EnabledChanged += new System.EventHandler(this.checkBoxEccentricBracingsMembers_EnabledChanged);
            // 
            // rexEditBoxGroupEccentricBracingsBeams
            // 
            this.rexEditBoxGroupEccentricBracingsBeams.BackColor = System.Drawing.SystemColors.Window;
            this.rexEditBoxGroupEccentricBracingsBeams.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.rexEditBoxGroupEccentricBracingsBeams.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.rexEditBoxGroupEccentricBracingsBeams.ColorBackgroundStandard = System.Drawing.Color.LightGray;
            this.rexEditBoxGroupEccentricBracingsBeams.Complex = false;
            this.rexEditBoxGroupEccentricBracingsBeams.ComplexSpaceSeparator = false;
            this.rexEditBoxGroupEccentricBracingsBeams.ComplexUnitOnEnd = false;
            this.rexEditBoxGroupEccentricBracingsBeams.CorrectValue = "";
            this.rexEditBoxGroupEccentricBracingsBeams.DataType = REX.Controls.Common.EControlType.ctStandard;
            this.rexEditBoxGroupEccentricBracingsBeams.Epsilon = 0D;
            this.rexEditBoxGroupEccentricBracingsBeams.InvalidCharacters = "";
            resources.ApplyResources(this.rexEditBoxGroupEccentricBracingsBeams, "rexEditBoxGroupEccentricBracingsBeams");
            this.rexEditBoxGroupEccentricBracingsBeams.MaxTokens = 0;
            this.rexEditBoxGroupEccentricBracingsBeams.MinTokens = 0;
            this.rexEditBoxGroupEccentricBracingsBeams.Name = "rexEditBoxGroupEccentricBracingsBeams";
            this.rexEditBoxGroupEccentricBracingsBeams.OnDisableAction = REX.Controls.Common.EOnDisable.odLabel;
            this.rexEditBoxGroupEccentricBracingsBeams.OriginalTextOnEnter = false;
            this.rexEditBoxGroupEccentricBracingsBeams.RangeMax = 0D;
            this.rexEditBoxGroupEccentricBracingsBeams.RangeMin = 0D;
            this.rexEditBoxGroupEccentricBracingsBeams.RememberCorrect = false;
            this.rexEditBoxGroupEccentricBracingsBeams.RoundingFractional = REX.Controls.Common.EFractialRound.frAccuracy;
            this.rexEditBoxGroupEccentricBracingsBeams.RoundingIncrement = 0.00000001D;
            this.rexEditBoxGroupEccentricBracingsBeams.Separator = ".";
            this.rexEditBoxGroupEccentricBracingsBeams.TextChanged += new System.EventHandler(this.rexEditBoxGroupEccentricBracingsMembers_TextChanged);
            this.rexEditBoxGroupEccentricBracingsBeams.Leave += new System.EventHandler(this.rexEditBoxGroupEccentricBracingsMembers_Leave);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::REX.DM2008SteelMembersDefinition.Properties.Resources.ICON_Color_01;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::REX.DM2008SteelMembersDefinition.Properties.Resources.ICON_Color_02;
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox5
            // 
            this.pictureBox5.Image = global::REX.DM2008SteelMembersDefinition.Properties.Resources.ICON_Color_05;
            resources.ApplyResources(this.pictureBox5, "pictureBox5");
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.TabStop = false;
            // 
            // pictureBox6
            // 
            this.pictureBox6.Image = global::REX.DM2008SteelMembersDefinition.Properties.Resources.ICON_Color_06;
            resources.ApplyResources(this.pictureBox6, "pictureBox6");
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.TabStop = false;
            // 
            // pictureBox7
            // 
            this.pictureBox7.Image = global::REX.DM2008SteelMembersDefinition.Properties.Resources.ICON_Color_07;
            resources.ApplyResources(this.pictureBox7, "pictureBox7");
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.TabStop = false;
            // 
            // pictureBox8
            // 
            this.pictureBox8.Image = global::REX.DM2008SteelMembersDefinition.Properties.Resources.ICON_Color_08;
            resources.ApplyResources(this.pictureBox8, "pictureBox8");
            this.pictureBox8.Name = "pictureBox8";
            this.pictureBox8.TabStop = false;
            // 
            // pictureBox11
            // 
            this.pictureBox11.Image = global::REX.DM2008SteelMembersDefinition.Properties.Resources.ICON_Color_11;
            resources.ApplyResources(this.pictureBox11, "pictureBox11");
            this.pictureBox11.Name = "pictureBox11";
            this.pictureBox11.TabStop = false;
            // 
            // pictureBox14
            // 
            this.pictureBox14.Image = global::REX.DM2008SteelMembersDefinition.Properties.Resources.ICON_Color_14;
            resources.ApplyResources(this.pictureBox14, "pictureBox14");
            this.pictureBox14.Name = "pictureBox14";
            this.pictureBox14.TabStop = false;
            // 
            // checkBoxMRFSecondaryBeams
            // 
            resources.ApplyResources(this.checkBoxMRFSecondaryBeams, "checkBoxMRFSecondaryBeams");
            this.checkBoxMRFSecondaryBeams.Name = "checkBoxMRFSecondaryBeams";
            this.checkBoxMRFSecondaryBeams.UseVisualStyleBackColor = true;
            this.checkBoxMRFSecondaryBeams.CheckedChanged += new System.EventHandler(this.checkBoxMRFSecondaryBeams_CheckedChanged);
            this.checkBoxMRFSecondaryBeams.EnabledChanged += new System.EventHandler(this.checkBoxMRFSecondaryBeams_EnabledChanged);
            // 
            // rexEditBoxGroupSecondaryMRFBeam
            // 
            this.rexEditBoxGroupSecondaryMRFBeam.BackColor = System.Drawing.SystemColors.Window;
            this.rexEditBoxGroupSecondaryMRFBeam.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.rexEditBoxGroupSecondaryMRFBeam.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.rexEditBoxGroupSecondaryMRFBeam.ColorBackgroundStandard = System.Drawing.Color.LightGray;
            this.rexEditBoxGroupSecondaryMRFBeam.Complex = false;
            this.rexEditBoxGroupSecondaryMRFBeam.ComplexSpaceSeparator = false;
            this.rexEditBoxGroupSecondaryMRFBeam.ComplexUnitOnEnd = false;
            this.rexEditBoxGroupSecondaryMRFBeam.CorrectValue = "";
            this.rexEditBoxGroupSecondaryMRFBeam.DataType = REX.Controls.Common.EControlType.ctStandard;
            this.rexEditBoxGroupSecondaryMRFBeam.Epsilon = 0D;
            this.rexEditBoxGroupSecondaryMRFBeam.InvalidCharacters = "";
            resources.ApplyResources(this.rexEditBoxGroupSecondaryMRFBeam, "rexEditBoxGroupSecondaryMRFBeam");
            this.rexEditBoxGroupSecondaryMRFBeam.MaxTokens = 0;
            this.rexEditBoxGroupSecondaryMRFBeam.MinTokens = 0;
            this.rexEditBoxGroupSecondaryMRFBeam.Name = "rexEditBoxGroupSecondaryMRFBeam";
            this.rexEditBoxGroupSecondaryMRFBeam.OnDisableAction = REX.Controls.Common.EOnDisable.odLabel;
            this.rexEditBoxGroupSecondaryMRFBeam.OriginalTextOnEnter = false;
            this.rexEditBoxGroupSecondaryMRFBeam.RangeMax = 0D;
            this.rexEditBoxGroupSecondaryMRFBeam.RangeMin = 0D;
            this.rexEditBoxGroupSecondaryMRFBeam.RememberCorrect = false;
            this.rexEditBoxGroupSecondaryMRFBeam.RoundingFractional = REX.Controls.Common.EFractialRound.frAccuracy;
            this.rexEditBoxGroupSecondaryMRFBeam.RoundingIncrement = 0.00000001D;
            this.rexEditBoxGroupSecondaryMRFBeam.Separator = ".";
            this.rexEditBoxGroupSecondaryMRFBeam.TextChanged += new System.EventHandler(this.rexEditBoxGroupSecondaryMRFBeam_TextChanged);
            this.rexEditBoxGroupSecondaryMRFBeam.Leave += new System.EventHandler(this.rexEditBoxGroupSecondaryMRFBeam_Leave);
            // 
            // checkBoxDiagonalConcentricBracings
            // 
            resources.ApplyResources(this.checkBoxDiagonalConcentricBracings, "checkBoxDiagonalConcentricBracings");
            this.checkBoxDiagonalConcentricBracings.Name = "checkBoxDiagonalConcentricBracings";
            this.checkBoxDiagonalConcentricBracings.UseVisualStyleBackColor = true;
            this.checkBoxDiagonalConcentricBracings.CheckedChanged += new System.EventHandler(this.checkBoxDiagonalConcentricBracings_CheckedChanged);
            this.checkBoxDiagonalConcentricBracings.EnabledChanged += new System.EventHandler(this.checkBoxDiagonalConcentricBracings_EnabledChanged);
            // 
            // rexEditBoxGroupDiagonalConcentricBracings
            // 
            this.rexEditBoxGroupDiagonalConcentricBracings.BackColor = System.Drawing.SystemColors.Window;
            this.rexEditBoxGroupDiagonalConcentricBracings.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.rexEditBoxGroupDiagonalConcentricBracings.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.rexEditBoxGroupDiagonalConcentricBracings.ColorBackgroundStandard = System.Drawing.Color.LightGray;
            this.rexEditBoxGroupDiagonalConcentricBracings.Complex = false;
            this.rexEditBoxGroupDiagonalConcentricBracings.ComplexSpaceSeparator = false;
            this.rexEditBoxGroupDiagonalConcentricBracings.ComplexUnitOnEnd = false;
            this.rexEditBoxGroupDiagonalConcentricBracings.CorrectValue = "";
            this.rexEditBoxGroupDiagonalConcentricBracings.DataType = REX.Controls.Common.EControlType.ctStandard;
            this.rexEditBoxGroupDiagonalConcentricBracings.Epsilon = 0D;
            this.rexEditBoxGroupDiagonalConcentricBracings.InvalidCharacters = "";
            resources.ApplyResources(this.rexEditBoxGroupDiagonalConcentricBracings, "rexEditBoxGroupDiagonalConcentricBracings");
            this.rexEditBoxGroupDiagonalConcentricBracings.MaxTokens = 0;
            this.rexEditBoxGroupDiagonalConcentricBracings.MinTokens = 0;
            this.rexEditBoxGroupDiagonalConcentricBracings.Name = "rexEditBoxGroupDiagonalConcentricBracings";
            this.rexEditBoxGroupDiagonalConcentricBracings.OnDisableAction = REX.Controls.Common.EOnDisable.odLabel;
            this.rexEditBoxGroupDiagonalConcentricBracings.OriginalTextOnEnter = false;
            this.rexEditBoxGroupDiagonalConcentricBracings.RangeMax = 0D;
            this.rexEditBoxGroupDiagonalConcentricBracings.RangeMin = 0D;
            this.rexEditBoxGroupDiagonalConcentricBracings.RememberCorrect = false;
            this.rexEditBoxGroupDiagonalConcentricBracings.RoundingFractional = REX.Controls.Common.EFractialRound.frAccuracy;
            this.rexEditBoxGroupDiagonalConcentricBracings.RoundingIncrement = 0.00000001D;
            this.rexEditBoxGroupDiagonalConcentricBracings.Separator = ".";
            this.rexEditBoxGroupDiagonalConcentricBracings.TextChanged += new System.EventHandler(this.rexEditBoxGroupDiagonalConcentricBracings_TextChanged);
            this.rexEditBoxGroupDiagonalConcentricBracings.Leave += new System.EventHandler(this.rexEditBoxGroupDiagonalConcentricBracings_Leave);
            // 
            // checkBoxVConcentricBracingsBeams
            // 
            resources.ApplyResources(this.checkBoxVConcentricBracingsBeams, "checkBoxVConcentricBracingsBeams");
            this.checkBoxVConcentricBracingsBeams.Name = "checkBoxVConcentricBracingsBeams";
            this.checkBoxVConcentricBracingsBeams.UseVisualStyleBackColor = true;
            this.checkBoxVConcentricBracingsBeams.CheckedChanged += new System.EventHandler(this.checkBoxVConcentricBracingsBeams_CheckedChanged);
            this.checkBoxVConcentricBracingsBeams.EnabledChanged += new System.EventHandler(this.checkBoxVConcentricBracingsBeams_EnabledChanged);
            // 
            // rexEditBoxGroupVConcentricBracingsBeams
            // 
            this.rexEditBoxGroupVConcentricBracingsBeams.BackColor = System.Drawing.SystemColors.Window;
            this.rexEditBoxGroupVConcentricBracingsBeams.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.rexEditBoxGroupVConcentricBracingsBeams.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.rexEditBoxGroupVConcentricBracingsBeams.ColorBackgroundStandard = System.Drawing.Color.LightGray;
            this.rexEditBoxGroupVConcentricBracingsBeams.Complex = false;
            this.rexEditBoxGroupVConcentricBracingsBeams.ComplexSpaceSeparator = false;
            this.rexEditBoxGroupVConcentricBracingsBeams.ComplexUnitOnEnd = false;
            this.rexEditBoxGroupVConcentricBracingsBeams.CorrectValue = "";
            this.rexEditBoxGroupVConcentricBracingsBeams.DataType = REX.Controls.Common.EControlType.ctStandard;
            this.rexEditBoxGroupVConcentricBracingsBeams.Epsilon = 0D;
            this.rexEditBoxGroupVConcentricBracingsBeams.InvalidCharacters = "";
            resources.ApplyResources(this.rexEditBoxGroupVConcentricBracingsBeams, "rexEditBoxGroupVConcentricBracingsBeams");
            this.rexEditBoxGroupVConcentricBracingsBeams.MaxTokens = 0;
            this.rexEditBoxGroupVConcentricBracingsBeams.MinTokens = 0;
            this.rexEditBoxGroupVConcentricBracingsBeams.Name = "rexEditBoxGroupVConcentricBracingsBeams";
            this.rexEditBoxGroupVConcentricBracingsBeams.OnDisableAction = REX.Controls.Common.EOnDisable.odLabel;
            this.rexEditBoxGroupVConcentricBracingsBeams.OriginalTextOnEnter = false;
            this.rexEditBoxGroupVConcentricBracingsBeams.RangeMax = 0D;
            this.rexEditBoxGroupVConcentricBracingsBeams.RangeMin = 0D;
            this.rexEditBoxGroupVConcentricBracingsBeams.RememberCorrect = false;
            this.rexEditBoxGroupVConcentricBracingsBeams.RoundingFractional = REX.Controls.Common.EFractialRound.frAccuracy;
            this.rexEditBoxGroupVConcentricBracingsBeams.RoundingIncrement = 0.00000001D;
            this.rexEditBoxGroupVConcentricBracingsBeams.Separator = ".";
            this.rexEditBoxGroupVConcentricBracingsBeams.TextChanged += new System.EventHandler(this.rexEditBoxGroupVConcentricBracingsBeams_TextChanged);
            this.rexEditBoxGroupVConcentricBracingsBeams.Leave += new System.EventHandler(this.rexEditBoxGroupVConcentricBracingsBeams_Leave);
            // 
            // checkBoxOverwriteGroups
            // 
            resources.ApplyResources(this.checkBoxOverwriteGroups, "checkBoxOverwriteGroups");
            this.checkBoxOverwriteGroups.Name = "checkBoxOverwriteGroups";
            this.checkBoxOverwriteGroups.UseVisualStyleBackColor = true;
            this.checkBoxOverwriteGroups.CheckedChanged += new System.EventHandler(this.checkBoxOverwriteGroups_CheckedChanged);
            // 
            // labelMRFPrimaryBeamCount
            // 
            resources.ApplyResources(this.labelMRFPrimaryBeamCount, "labelMRFPrimaryBeamCount");
            this.labelMRFPrimaryBeamCount.Name = "labelMRFPrimaryBeamCount";
            // 
            // labelMRFColumnCount
            // 
            resources.ApplyResources(this.labelMRFColumnCount, "labelMRFColumnCount");
            this.labelMRFColumnCount.Name = "labelMRFColumnCount";
            // 
            // labelXConcentricBracingCount
            // 
            resources.ApplyResources(this.labelXConcentricBracingCount, "labelXConcentricBracingCount");
            this.labelXConcentricBracingCount.Name = "labelXConcentricBracingCount";
            // 
            // labelVBracingCount
            // 
            resources.ApplyResources(this.labelVBracingCount, "labelVBracingCount");
            this.labelVBracingCount.Name = "labelVBracingCount";
            // 
            // labelConcentricBracingBeamCount
            // 
            resources.ApplyResources(this.labelConcentricBracingBeamCount, "labelConcentricBracingBeamCount");
            this.labelConcentricBracingBeamCount.Name = "labelConcentricBracingBeamCount";
            // 
            // labelConcentricBracingColumnCount
            // 
            resources.ApplyResources(this.labelConcentricBracingColumnCount, "labelConcentricBracingColumnCount");
            this.labelConcentricBracingColumnCount.Name = "labelConcentricBracingColumnCount";
            // 
            // labelHorizontalLinksCount
            // 
            resources.ApplyResources(this.labelHorizontalLinksCount, "labelHorizontalLinksCount");
            this.labelHorizontalLinksCount.Name = "labelHorizontalLinksCount";
            // 
            // labelEccentricBracingBeamsCount
            // 
            resources.ApplyResources(this.labelEccentricBracingBeamsCount, "labelEccentricBracingBeamsCount");
            this.labelEccentricBracingBeamsCount.Name = "labelEccentricBracingBeamsCount";
            // 
            // checkBoxVerticalLinks
            // 
            resources.ApplyResources(this.checkBoxVerticalLinks, "checkBoxVerticalLinks");
            this.checkBoxVerticalLinks.Name = "checkBoxVerticalLinks";
            this.checkBoxVerticalLinks.UseVisualStyleBackColor = true;
            this.checkBoxVerticalLinks.CheckedChanged += new System.EventHandler(this.checkBoxVerticalLinks_CheckedChanged);
            this.checkBoxVerticalLinks.EnabledChanged += new System.EventHandler(this.checkBoxVerticalLinks_EnabledChanged);
            // 
            // rexEditBoxGroupVerticalLinks
            // 
            this.rexEditBoxGroupVerticalLinks.BackColor = System.Drawing.SystemColors.Window;
            this.rexEditBoxGroupVerticalLinks.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.rexEditBoxGroupVerticalLinks.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.rexEditBoxGroupVerticalLinks.ColorBackgroundStandard = System.Drawing.Color.LightGray;
            this.rexEditBoxGroupVerticalLinks.Complex = false;
            this.rexEditBoxGroupVerticalLinks.ComplexSpaceSeparator = false;
            this.rexEditBoxGroupVerticalLinks.ComplexUnitOnEnd = false;
            this.rexEditBoxGroupVerticalLinks.CorrectValue = "";
            this.rexEditBoxGroupVerticalLinks.DataType = REX.Controls.Common.EControlType.ctStandard;
            this.rexEditBoxGroupVerticalLinks.Epsilon = 0D;
            this.rexEditBoxGroupVerticalLinks.InvalidCharacters = "";
            resources.ApplyResources(this.rexEditBoxGroupVerticalLinks, "rexEditBoxGroupVerticalLinks");
            this.rexEditBoxGroupVerticalLinks.MaxTokens = 0;
            this.rexEditBoxGroupVerticalLinks.MinTokens = 0;
            this.rexEditBoxGroupVerticalLinks.Name = "rexEditBoxGroupVerticalLinks";
            this.rexEditBoxGroupVerticalLinks.OnDisableAction = REX.Controls.Common.EOnDisable.odLabel;
            this.rexEditBoxGroupVerticalLinks.OriginalTextOnEnter = false;
            this.rexEditBoxGroupVerticalLinks.RangeMax = 0D;
            this.rexEditBoxGroupVerticalLinks.RangeMin = 0D;
            this.rexEditBoxGroupVerticalLinks.RememberCorrect = false;
            this.rexEditBoxGroupVerticalLinks.RoundingFractional = REX.Controls.Common.EFractialRound.frAccuracy;
            this.rexEditBoxGroupVerticalLinks.RoundingIncrement = 0.00000001D;
            this.rexEditBoxGroupVerticalLinks.Separator = ".";
            this.rexEditBoxGroupVerticalLinks.TextChanged += new System.EventHandler(this.rexEditBoxGroupVerticalLinks_TextChanged);
            this.rexEditBoxGroupVerticalLinks.Leave += new System.EventHandler(this.rexEditBoxGroupVerticalLinks_Leave);
            // 
            // rexEditBoxGroupEccentricBracingsDiagonals
            // 
            this.rexEditBoxGroupEccentricBracingsDiagonals.BackColor = System.Drawing.SystemColors.Window;
            this.rexEditBoxGroupEccentricBracingsDiagonals.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.rexEditBoxGroupEccentricBracingsDiagonals.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.rexEditBoxGroupEccentricBracingsDiagonals.ColorBackgroundStandard = System.Drawing.Color.LightGray;
            this.rexEditBoxGroupEccentricBracingsDiagonals.Complex = false;
            this.rexEditBoxGroupEccentricBracingsDiagonals.ComplexSpaceSeparator = false;
            this.rexEditBoxGroupEccentricBracingsDiagonals.ComplexUnitOnEnd = false;
            this.rexEditBoxGroupEccentricBracingsDiagonals.CorrectValue = "";
            this.rexEditBoxGroupEccentricBracingsDiagonals.DataType = REX.Controls.Common.EControlType.ctStandard;
            this.rexEditBoxGroupEccentricBracingsDiagonals.Epsilon = 0D;
            this.rexEditBoxGroupEccentricBracingsDiagonals.InvalidCharacters = "";
            resources.ApplyResources(this.rexEditBoxGroupEccentricBracingsDiagonals, "rexEditBoxGroupEccentricBracingsDiagonals");
            this.rexEditBoxGroupEccentricBracingsDiagonals.MaxTokens = 0;
            this.rexEditBoxGroupEccentricBracingsDiagonals.MinTokens = 0;
            this.rexEditBoxGroupEccentricBracingsDiagonals.Name = "rexEditBoxGroupEccentricBracingsDiagonals";
            this.rexEditBoxGroupEccentricBracingsDiagonals.OnDisableAction = REX.Controls.Common.EOnDisable.odLabel;
            this.rexEditBoxGroupEccentricBracingsDiagonals.OriginalTextOnEnter = false;
            this.rexEditBoxGroupEccentricBracingsDiagonals.RangeMax = 0D;
            this.rexEditBoxGroupEccentricBracingsDiagonals.RangeMin = 0D;
            this.rexEditBoxGroupEccentricBracingsDiagonals.RememberCorrect = false;
            this.rexEditBoxGroupEccentricBracingsDiagonals.RoundingFractional = REX.Controls.Common.EFractialRound.frAccuracy;
            this.rexEditBoxGroupEccentricBracingsDiagonals.RoundingIncrement = 0.00000001D;
            this.rexEditBoxGroupEccentricBracingsDiagonals.Separator = ".";
            this.rexEditBoxGroupEccentricBracingsDiagonals.TextChanged += new System.EventHandler(this.rexEditBoxGroupEccentricBracingsDiagonals_TextChanged);
            this.rexEditBoxGroupEccentricBracingsDiagonals.Leave += new System.EventHandler(this.rexEditBoxGroupEccentricBracingsDiagonals_Leave);
            // 
            // rexEditBoxGroupEccentricBracingsColumns
            // 
            this.rexEditBoxGroupEccentricBracingsColumns.BackColor = System.Drawing.SystemColors.Window;
            this.rexEditBoxGroupEccentricBracingsColumns.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.rexEditBoxGroupEccentricBracingsColumns.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.rexEditBoxGroupEccentricBracingsColumns.ColorBackgroundStandard = System.Drawing.Color.LightGray;
            this.rexEditBoxGroupEccentricBracingsColumns.Complex = false;
            this.rexEditBoxGroupEccentricBracingsColumns.ComplexSpaceSeparator = false;
            this.rexEditBoxGroupEccentricBracingsColumns.ComplexUnitOnEnd = false;
            this.rexEditBoxGroupEccentricBracingsColumns.CorrectValue = "";
            this.rexEditBoxGroupEccentricBracingsColumns.DataType = REX.Controls.Common.EControlType.ctStandard;
            this.rexEditBoxGroupEccentricBracingsColumns.Epsilon = 0D;
            this.rexEditBoxGroupEccentricBracingsColumns.InvalidCharacters = "";
            resources.ApplyResources(this.rexEditBoxGroupEccentricBracingsColumns, "rexEditBoxGroupEccentricBracingsColumns");
            this.rexEditBoxGroupEccentricBracingsColumns.MaxTokens = 0;
            this.rexEditBoxGroupEccentricBracingsColumns.MinTokens = 0;
            this.rexEditBoxGroupEccentricBracingsColumns.Name = "rexEditBoxGroupEccentricBracingsColumns";
            this.rexEditBoxGroupEccentricBracingsColumns.OnDisableAction = REX.Controls.Common.EOnDisable.odLabel;
            this.rexEditBoxGroupEccentricBracingsColumns.OriginalTextOnEnter = false;
            this.rexEditBoxGroupEccentricBracingsColumns.RangeMax = 0D;
            this.rexEditBoxGroupEccentricBracingsColumns.RangeMin = 0D;
            this.rexEditBoxGroupEccentricBracingsColumns.RememberCorrect = false;
            this.rexEditBoxGroupEccentricBracingsColumns.RoundingFractional = REX.Controls.Common.EFractialRound.frAccuracy;
            this.rexEditBoxGroupEccentricBracingsColumns.RoundingIncrement = 0.00000001D;
            this.rexEditBoxGroupEccentricBracingsColumns.Separator = ".";
            this.rexEditBoxGroupEccentricBracingsColumns.TextChanged += new System.EventHandler(this.rexEditBoxGroupEccentricBracingsColumns_TextChanged);
            this.rexEditBoxGroupEccentricBracingsColumns.Leave += new System.EventHandler(this.rexEditBoxGroupEccentricBracingsColumns_Leave);
            // 
            // checkBoxEccentricBracingsColumns
            // 
            resources.ApplyResources(this.checkBoxEccentricBracingsColumns, "checkBoxEccentricBracingsColumns");
            this.checkBoxEccentricBracingsColumns.Name = "checkBoxEccentricBracingsColumns";
            this.checkBoxEccentricBracingsColumns.UseVisualStyleBackColor = true;
            this.checkBoxEccentricBracingsColumns.CheckedChanged += new System.EventHandler(this.checkBoxEccentricBracingsColumns_CheckedChanged);
            this.checkBoxEccentricBracingsColumns.EnabledChanged += new System.EventHandler(this.checkBoxEccentricBracingsColumns_EnabledChanged);
            // 
            // checkBoxEccentricBracingsDiagonals
            // 
            resources.ApplyResources(this.checkBoxEccentricBracingsDiagonals, "checkBoxEccentricBracingsDiagonals");
            this.checkBoxEccentricBracingsDiagonals.Name = "checkBoxEccentricBracingsDiagonals";
            this.checkBoxEccentricBracingsDiagonals.UseVisualStyleBackColor = true;
            this.checkBoxEccentricBracingsDiagonals.CheckedChanged += new System.EventHandler(this.checkBoxEccentricBracingsDiagonals_CheckedChanged);
            this.checkBoxEccentricBracingsDiagonals.EnabledChanged += new System.EventHandler(this.checkBoxEccentricBracingsDiagonals_EnabledChanged);
            // 
            // labelMRFSecondaryBeamCount
            // 
            resources.ApplyResources(this.labelMRFSecondaryBeamCount, "labelMRFSecondaryBeamCount");
            this.labelMRFSecondaryBeamCount.Name = "labelMRFSecondaryBeamCount";
            // 
            // labelDiagonalConcentricBracingCount
            // 
            resources.ApplyResources(this.labelDiagonalConcentricBracingCount, "labelDiagonalConcentricBracingCount");
            this.labelDiagonalConcentricBracingCount.Name = "labelDiagonalConcentricBracingCount";
            // 
            // labelVConcentricBracingBeamCount
            // 
            resources.ApplyResources(this.labelVConcentricBracingBeamCount, "labelVConcentricBracingBeamCount");
            this.labelVConcentricBracingBeamCount.Name = "labelVConcentricBracingBeamCount";
            // 
            // labelVerticalLinksCount
            // 
            resources.ApplyResources(this.labelVerticalLinksCount, "labelVerticalLinksCount");
            this.labelVerticalLinksCount.Name = "labelVerticalLinksCount";
            // 
            // labelEccentricBracingColumnsCount
            // 
            resources.ApplyResources(this.labelEccentricBracingColumnsCount, "labelEccentricBracingColumnsCount");
            this.labelEccentricBracingColumnsCount.Name = "labelEccentricBracingColumnsCount";
            // 
            // labelEccentricBracingDiagonalsCount
            // 
            resources.ApplyResources(this.labelEccentricBracingDiagonalsCount, "labelEccentricBracingDiagonalsCount");
            this.labelEccentricBracingDiagonalsCount.Name = "labelEccentricBracingDiagonalsCount";
            // 
            // pictureBox15
            // 
            this.pictureBox15.Image = global::REX.DM2008SteelMembersDefinition.Properties.Resources.ICON_Color_15;
            resources.ApplyResources(this.pictureBox15, "pictureBox15");
            this.pictureBox15.Name = "pictureBox15";
            this.pictureBox15.TabStop = false;
            // 
            // pictureBox16
            // 
            this.pictureBox16.Image = global::REX.DM2008SteelMembersDefinition.Properties.Resources.ICON_Color_16;
            resources.ApplyResources(this.pictureBox16, "pictureBox16");
            this.pictureBox16.Name = "pictureBox16";
            this.pictureBox16.TabStop = false;
            // 
            // pictureBox17
            // 
            this.pictureBox17.Image = global::REX.DM2008SteelMembersDefinition.Properties.Resources.ICON_Color_17;
            resources.ApplyResources(this.pictureBox17, "pictureBox17");
            this.pictureBox17.Name = "pictureBox17";
            this.pictureBox17.TabStop = false;
            // 
            // pictureBox18
            // 
            this.pictureBox18.Image = global::REX.DM2008SteelMembersDefinition.Properties.Resources.ICON_Color_18;
            resources.ApplyResources(this.pictureBox18, "pictureBox18");
            this.pictureBox18.Name = "pictureBox18";
            this.pictureBox18.TabStop = false;
            // 
            // pictureBox22
            // 
            this.pictureBox22.Image = global::REX.DM2008SteelMembersDefinition.Properties.Resources.ICON_Color_22;
            resources.ApplyResources(this.pictureBox22, "pictureBox22");
            this.pictureBox22.Name = "pictureBox22";
            this.pictureBox22.TabStop = false;
            // 
            // pictureBox19
            // 
            this.pictureBox19.Image = global::REX.DM2008SteelMembersDefinition.Properties.Resources.ICON_Color_19;
            resources.ApplyResources(this.pictureBox19, "pictureBox19");
            this.pictureBox19.Name = "pictureBox19";
            this.pictureBox19.TabStop = false;
            // 
            // checkBoxIncativeVBracings
            // 
            resources.ApplyResources(this.checkBoxIncativeVBracings, "checkBoxIncativeVBracings");
            this.checkBoxIncativeVBracings.Name = "checkBoxIncativeVBracings";
            this.checkBoxIncativeVBracings.UseVisualStyleBackColor = true;
            this.checkBoxIncativeVBracings.CheckedChanged += new System.EventHandler(this.checkBoxIncativeVBracings_CheckedChanged);
            this.checkBoxIncativeVBracings.EnabledChanged += new System.EventHandler(this.checkBoxIncativeVBracings_EnabledChanged);
            // 
            // checkBoxInactiveDiagonalBracings
            // 
            resources.ApplyResources(this.checkBoxInactiveDiagonalBracings, "checkBoxInactiveDiagonalBracings");
            this.checkBoxInactiveDiagonalBracings.Name = "checkBoxInactiveDiagonalBracings";
            this.checkBoxInactiveDiagonalBracings.UseVisualStyleBackColor = true;
            this.checkBoxInactiveDiagonalBracings.CheckedChanged += new System.EventHandler(this.checkBoxIncativeDiagonalBracings_CheckedChanged);
            this.checkBoxInactiveDiagonalBracings.EnabledChanged += new System.EventHandler(this.checkBoxInactiveDiagonalBracings_CheckedChanged);
            // 
            // checkBoxInactiveXBracings
            // 
            resources.ApplyResources(this.checkBoxInactiveXBracings, "checkBoxInactiveXBracings");
            this.checkBoxInactiveXBracings.Name = "checkBoxInactiveXBracings";
            this.checkBoxInactiveXBracings.UseVisualStyleBackColor = true;
            this.checkBoxInactiveXBracings.CheckedChanged += new System.EventHandler(this.checkBoxInactiveXBracings_CheckedChanged);
            this.checkBoxInactiveXBracings.EnabledChanged += new System.EventHandler(this.checkBoxInactiveXBracings_EnabledChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rexEditBoxGroupPrimaryMRFBeam);
            this.groupBox1.Controls.Add(this.checkBoxMRFPrimaryBeams);
            this.groupBox1.Controls.Add(this.checkBoxMRFColumns);
            this.groupBox1.Controls.Add(this.rexEditBoxGroupMRFColumns);
            this.groupBox1.Controls.Add(this.pictureBox1);
            this.groupBox1.Controls.Add(this.pictureBox2);
            this.groupBox1.Controls.Add(this.pictureBox5);
            this.groupBox1.Controls.Add(this.checkBoxMRFSecondaryBeams);
            this.groupBox1.Controls.Add(this.rexEditBoxGroupSecondaryMRFBeam);
            this.groupBox1.Controls.Add(this.labelMRFPrimaryBeamCount);
            this.groupBox1.Controls.Add(this.labelMRFSecondaryBeamCount);
            this.groupBox1.Controls.Add(this.labelMRFColumnCount);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.checkBoxIncativeVBracings);
            this.groupBox2.Controls.Add(this.checkBoxXConcentricBracings);
            this.groupBox2.Controls.Add(this.checkBoxInactiveDiagonalBracings);
            this.groupBox2.Controls.Add(this.checkBoxVConcentricBracings);
            this.groupBox2.Controls.Add(this.checkBoxInactiveXBracings);
            this.groupBox2.Controls.Add(this.checkBoxConcentricBracingsBeams);
            this.groupBox2.Controls.Add(this.checkBoxConcentricBracingsColumns);
            this.groupBox2.Controls.Add(this.rexEditBoxGroupXConcentricBracings);
            this.groupBox2.Controls.Add(this.rexEditBoxGroupVConcentricBracings);
            this.groupBox2.Controls.Add(this.rexEditBoxGroupConcentricBracingsBeams);
            this.groupBox2.Controls.Add(this.rexEditBoxConcentricBracingsColumns);
            this.groupBox2.Controls.Add(this.pictureBox6);
            this.groupBox2.Controls.Add(this.pictureBox7);
            this.groupBox2.Controls.Add(this.pictureBox15);
            this.groupBox2.Controls.Add(this.pictureBox8);
            this.groupBox2.Controls.Add(this.pictureBox11);
            this.groupBox2.Controls.Add(this.pictureBox14);
            this.groupBox2.Controls.Add(this.checkBoxDiagonalConcentricBracings);
            this.groupBox2.Controls.Add(this.labelVConcentricBracingBeamCount);
            this.groupBox2.Controls.Add(this.rexEditBoxGroupDiagonalConcentricBracings);
            this.groupBox2.Controls.Add(this.labelDiagonalConcentricBracingCount);
            this.groupBox2.Controls.Add(this.checkBoxVConcentricBracingsBeams);
            this.groupBox2.Controls.Add(this.rexEditBoxGroupVConcentricBracingsBeams);
            this.groupBox2.Controls.Add(this.labelXConcentricBracingCount);
            this.groupBox2.Controls.Add(this.labelVBracingCount);
            this.groupBox2.Controls.Add(this.labelConcentricBracingBeamCount);
            this.groupBox2.Controls.Add(this.labelConcentricBracingColumnCount);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.checkBoxInactiveEBFDiagonals);
            this.groupBox3.Controls.Add(this.checkBoxInactiveVerticalLinks);
            this.groupBox3.Controls.Add(this.rexEditBoxGroupHorizontalLinks);
            this.groupBox3.Controls.Add(this.checkBoxHorizontalLinks);
            this.groupBox3.Controls.Add(this.checkBoxEccentricBracingsBeams);
            this.groupBox3.Controls.Add(this.rexEditBoxGroupEccentricBracingsBeams);
            this.groupBox3.Controls.Add(this.labelHorizontalLinksCount);
            this.groupBox3.Controls.Add(this.labelEccentricBracingBeamsCount);
            this.groupBox3.Controls.Add(this.pictureBox19);
            this.groupBox3.Controls.Add(this.checkBoxVerticalLinks);
            this.groupBox3.Controls.Add(this.pictureBox22);
            this.groupBox3.Controls.Add(this.rexEditBoxGroupVerticalLinks);
            this.groupBox3.Controls.Add(this.pictureBox18);
            this.groupBox3.Controls.Add(this.rexEditBoxGroupEccentricBracingsDiagonals);
            this.groupBox3.Controls.Add(this.pictureBox17);
            this.groupBox3.Controls.Add(this.rexEditBoxGroupEccentricBracingsColumns);
            this.groupBox3.Controls.Add(this.pictureBox16);
            this.groupBox3.Controls.Add(this.checkBoxEccentricBracingsColumns);
            this.groupBox3.Controls.Add(this.labelEccentricBracingDiagonalsCount);
            this.groupBox3.Controls.Add(this.checkBoxEccentricBracingsDiagonals);
            this.groupBox3.Controls.Add(this.labelEccentricBracingColumnsCount);
            this.groupBox3.Controls.Add(this.labelVerticalLinksCount);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // checkBoxInactiveEBFDiagonals
            // 
            resources.ApplyResources(this.checkBoxInactiveEBFDiagonals, "checkBoxInactiveEBFDiagonals");
            this.checkBoxInactiveEBFDiagonals.Name = "checkBoxInactiveEBFDiagonals";
            this.checkBoxInactiveEBFDiagonals.UseVisualStyleBackColor = true;
            this.checkBoxInactiveEBFDiagonals.CheckedChanged += new System.EventHandler(this.checkBoxInactiveEBFDiagonals_CheckedChanged);
            this.checkBoxInactiveEBFDiagonals.EnabledChanged += new System.EventHandler(this.checkBoxInactiveEBFDiagonals_EnabledChanged);
            // 
            // checkBoxInactiveVerticalLinks
            // 
            resources.ApplyResources(this.checkBoxInactiveVerticalLinks, "checkBoxInactiveVerticalLinks");
            this.checkBoxInactiveVerticalLinks.Name = "checkBoxInactiveVerticalLinks";
            this.checkBoxInactiveVerticalLinks.UseVisualStyleBackColor = true;
            this.checkBoxInactiveVerticalLinks.CheckedChanged += new System.EventHandler(this.checkBoxInactiveVerticalLinks_CheckedChanged);
            this.checkBoxInactiveVerticalLinks.EnabledChanged += new System.EventHandler(this.checkBoxInactiveVerticalLinks_EnabledChanged);
            // 
            // SubControlRobotGroup
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.checkBoxOverwriteGroups);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Name = "SubControlRobotGroup";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox19)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

    }
    #endregion
    }
}
