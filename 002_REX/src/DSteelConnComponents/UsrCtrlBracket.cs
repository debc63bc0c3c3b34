/*
 * Edits the steel brackets of a connection. UsrCtrlBracket handles one bracket: its length, width,
 * thickness, material and joint-to-beam type. UsrCtrlBrackets holds an upper and a lower instance,
 * and both share one BitmapManagerBrackets that draws the combined preview. Calls run in this
 * order: SetParameters, then SetLayout, then SetDialog to fill the controls, then SetData to write
 * them back. While filling, SetDialogFlag makes the event handlers return early.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using REX.DSteelConnB2G;
using REX.DSteelConnBeamData;
using REX.Controls.Common;
using REX.Common;
using REX.Common.Engine;
using REX.Common.Robot.Tools;
using Autodesk.REX.Framework;
using REX.Common.Engine.Controls;

namespace REX.DSteelConnComponents
{
  /// <summary>
  /// Class UsrCtrlBracket.
  /// </summary>
  /// <seealso cref="REX.Common.REXExtensionControl" />
  /// <seealso cref="RassExtensionDialInterface" />
  public partial class UsrCtrlBracket : REXExtensionControl, RassExtensionDialInterface
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="UsrCtrlBracket"/> class.
    /// </summary>
    public UsrCtrlBracket()
    {
      InitializeComponent();
      // This has to run after InitializeComponent, which creates the combo.
      Conn2BeamComboBoxImage.AdjustToCurrentResolution();
    }

    /// <summary>
    /// Sets the parameters.
    /// </summary>
    public void SetParameters(REXExtension Ext, BitmapManagerBrackets bMgr, string[] combos, Data.BracketParams bracket,
                                                                                                 bool isUpper, 
                                                                                                 Data data, 
                              System.Resources.ResourceManager ResourceManager)
    {
      // Only stores references; nothing is read until SetLayout. dfm is taken from Ext here, so
      // Ext must already be set up.
      base.ThisExtension = Ext;
      m_BMgr = bMgr;
      m_Bracket = bracket;
      dfm = base.ThisExtension.DFM;
      m_Data = data;
      m_Combos = combos;
      m_ResourceManager = ResourceManager;
      m_IsUpper = isUpper;
    }

    /// <summary>
    /// Sets the layout.
    /// </summary>
    public void SetLayout()
    {
      REXTools.UpdateUnitName(base.ThisExtension, this);

      // Registers the three boxes as length fields with factor 1, so the SetDataBase and
      // GetDataBase calls below use length units.
      dfm.AddUnitObject(lbEditBox, Autodesk.REX.Framework.EUnitType.eCUS_LENGTH, 1);
      dfm.AddUnitObject(bbEditBox, Autodesk.REX.Framework.EUnitType.eCUS_LENGTH, 1);
      dfm.AddUnitObject(tbEditBox, Autodesk.REX.Framework.EUnitType.eCUS_LENGTH, 1);

      // Clearing first means a second SetLayout call does not add duplicate materials.
      MaterialComboBox.Items.Clear();
      MaterialComboBox.Items.AddRange(m_Data.Global.availableMaterials);

      Conn2BeamComboBoxImage.Items.Clear();
      // m_Combos needs at least two names. Image 0 comes from m_Combos[0] and image 1 from
      // m_Combos[1], matching the two items added after them.
      Conn2BeamComboBoxImage.ImageList.ImageSize = new System.Drawing.Size(55, 55);
      Conn2BeamComboBoxImage.ImageList.Images.Add((Bitmap)(m_ResourceManager.GetObject(m_Combos[0])));
      Conn2BeamComboBoxImage.ImageList.Images.Add((Bitmap)(m_ResourceManager.GetObject(m_Combos[1])));
      Conn2BeamComboBoxImage.Items.Add(new ImageComboItem(0));
      Conn2BeamComboBoxImage.Items.Add(new ImageComboItem(1));

      //Resources == Indexes
      lbIndexLabel.Text =   (m_IsUpper) ? "l{bu} = " : "l{bd} = ";
      // m_IsUpper picks the text. For example, an upper bracket's label reads "b{bu} = " and a
      // lower one's reads "b{bd} = ".
      bbIndexLabel.Text =   (m_IsUpper) ? "b{bu} = " : "b{bd} = ";
      tbIndexLabel.Text =   (m_IsUpper) ? "t{bu} = " : "t{bd} = ";
    }

    /// <summary>
    /// Sets the dialog.
    /// </summary>
    public void SetDialog()
    {
      // The flag stops Conn2BeamComboBoxImage_SelectedIndexChanged and bbEditBox_Leave from acting
      // while the values are loaded. Without it, loading would redraw bitmaps and call the
      // extension.
      SetDialogFlag = true;
      dfm.SetDataBase(lbEditBox, m_Bracket.length.val);
      dfm.SetDataBase(bbEditBox, m_Bracket.width.val);
      dfm.SetDataBase(tbEditBox, m_Bracket.thick);
      // Only two items exist, so any joint2beam other than 0 shows as item 1.
      Conn2BeamComboBoxImage.SelectedIndex = ((int)m_Bracket.joint2beam == 0) ? 0 : 1;
      MaterialComboBox.SelectedItem = m_Bracket.materialName;
      SetDialogFlag = false;
    }

    /// <summary>
    /// Sets the data.
    /// </summary>
    public void SetData()
    {
      // This is the reverse of SetDialog: control values are copied back into the bracket.
      m_Bracket.length.val = dfm.GetDataBase(lbEditBox);
      m_Bracket.width.val = dfm.GetDataBase(bbEditBox);
      m_Bracket.thick = dfm.GetDataBase(tbEditBox);
      // The name comes from Text, not SelectedItem. The combo keeps the editable default style, so
      // a typed name is stored as is.
      m_Bracket.materialName = MaterialComboBox.Text;
      // Index 0 becomes fix type 0. Any other index, including -1 when nothing is selected,
      // becomes 1.
      m_Bracket.joint2beam = (Data.FixType)(Conn2BeamComboBoxImage.SelectedIndex == 0 ? 0 : 1);
    }

    public void EnableControls(bool enable)
    {
      TitleGroupBox.Enabled = enable;
    }

    private void Conn2BeamComboBoxImage_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Returns early while SetDialog is loading the controls.
      if (SetDialogFlag)
        return;
      ComboBox combo = sender as ComboBox;
      // The new value is written at once, not left for SetData, so the redraw and layout update
      // below see the changed joint type.
      m_Bracket.joint2beam = (Data.FixType)(combo.SelectedIndex == 0 ? 0 : 1);
      m_BMgr.ManageBitmaps();
      ((RassExtensionInterface)ThisExtension).SetVisibleLayouts();
    }

    private void bbEditBox_Leave(object sender, EventArgs e)
    {
      if (SetDialogFlag)
        return;

      // The width is saved as soon as focus leaves the box, before SetE1 runs.
      m_Bracket.width.val = dfm.GetDataBase(bbEditBox);
      ((RassExtensionInterface)ThisExtension).SetE1();
    }

    private Data m_Data;
    private Data.BracketParams m_Bracket;
    private bool SetDialogFlag;
    private REXDFM dfm;
    private BitmapManagerBrackets m_BMgr;
    private string[] m_Combos;
    private System.Resources.ResourceManager m_ResourceManager;
    private bool m_IsUpper;

  }
  /// <summary>
  /// Class UsrCtrlBrackets.
  /// </summary>
  /// <seealso cref="REX.Common.REXExtensionControl" />
  /// <seealso cref="RassExtensionDialInterface" />
  public class UsrCtrlBrackets : REXExtensionControl, RassExtensionDialInterface
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="UsrCtrlBrackets"/> class.
    /// </summary>
    public UsrCtrlBrackets(REXExtension Ext, BitmapManagerBrackets bMgr, string[] combos, Data.BracketsParams bracket, 
                                                                                          Data data, 
                                                                            System.Resources.ResourceManager ResourceManager)
    {
      // The child controls exist only after InitializeComponent, so SetParameters must follow it.
      // Both children get the same bitmap manager and resources and differ only in the bracket
      // part and the isUpper flag.
      base.ThisExtension = Ext;
      InitializeComponent();
      m_bMgr = bMgr;
      usrCtrlBracketUpper.SetParameters(base.ThisExtension, bMgr, combos, bracket.upper, true, data, ResourceManager);
      usrCtrlBracketLower.SetParameters(base.ThisExtension, bMgr, combos, bracket.lower, false, data, ResourceManager);
    }

    #region Interface implementation

    public void SetLayout()
    {
      usrCtrlBracketUpper.SetLayout();
      usrCtrlBracketLower.SetLayout();
    }

    public void SetDialog()
    {
      // Each child has its own flag. This one also stops VisibleChanged from redrawing while both
      // children are loaded.
      SetDialogFlag = true;
      usrCtrlBracketUpper.SetDialog();
      usrCtrlBracketLower.SetDialog();
      SetDialogFlag = false;
    }

    public void SetData()
    {
      usrCtrlBracketUpper.SetData();
      usrCtrlBracketLower.SetData();
    }

    #endregion

    public void EnableControls(bool enable)
    {
      // Each child disables its whole group box, so every editor in it is switched off.
      usrCtrlBracketUpper.EnableControls(enable);
      usrCtrlBracketLower.EnableControls(enable);
    }

    /// <summary>
    /// Handles the VisibleChanged event of the UsrCtrlBrackets control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
    private void UsrCtrlBrackets_VisibleChanged(object sender, EventArgs e)
    {
      if (SetDialogFlag)
        return;
      // Redraws the combined preview whenever the control's visibility changes.
      m_bMgr.ManageBitmaps();
    }

    #region Data

    private bool SetDialogFlag;
    private BitmapManagerBrackets m_bMgr;

    #endregion

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      // InitializeComponent here never assigns components, so this check skips it while it stays
      // null.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UsrCtrlBrackets));
      this.usrCtrlBracketUpper = new REX.DSteelConnComponents.UsrCtrlBracket();
      this.usrCtrlBracketLower = new REX.DSteelConnComponents.UsrCtrlBracket();
      this.SuspendLayout();
      // 
      // usrCtrlBracketUpper
      // 
      resources.ApplyResources(this.usrCtrlBracketUpper, "usrCtrlBracketUpper");
      this.usrCtrlBracketUpper.Name = "usrCtrlBracketUpper";
      this.usrCtrlBracketUpper.ThisExtension = null;
      // 
      // usrCtrlBracketLower
      // 
      resources.ApplyResources(this.usrCtrlBracketLower, "usrCtrlBracketLower");
      this.usrCtrlBracketLower.Name = "usrCtrlBracketLower";
      this.usrCtrlBracketLower.ThisExtension = null;
      // 
      // UsrCtrlBrackets
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.usrCtrlBracketLower);
      this.Controls.Add(this.usrCtrlBracketUpper);
      this.Name = "UsrCtrlBrackets";
      this.VisibleChanged += new System.EventHandler(this.UsrCtrlBrackets_VisibleChanged);
      this.ResumeLayout(false);

    }

    #endregion

    private System.ComponentModel.IContainer components = null;
    private UsrCtrlBracket usrCtrlBracketUpper;
    private UsrCtrlBracket usrCtrlBracketLower;
  }
}
