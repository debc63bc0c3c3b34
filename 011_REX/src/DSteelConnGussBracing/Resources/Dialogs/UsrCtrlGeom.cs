/*
 * A tab for editing the geometry of a gusset-plate joint in the shared Data object: which of four
 * diagonal bars exist, whether each is bolted or welded, which pair runs through uncut, and the
 * shear-plane option for all bolts. SetDialog copies Data into the controls, SetData copies the
 * bar choices back, and most event handlers write to Data straight away and then call
 * SetProperControls and SetProperPicture to rebuild the controls and the preview image.
 * SetProperControls sets onSetProperControls so that the CheckedChanged events it raises return
 * early. FitLayouts shows or hides the L2 to L5 layout items in the extension's Layout to match
 * which bars exist.
 */
namespace REX.DSteelConnGussBracing.Resources.Dialogs {
  using System;
  using System.Windows.Forms;
  using Common;
  using Controls.Forms;
  using Properties;
  using Autodesk.REX.Framework;
  using System.Drawing;
  using Common.Robot.Components;

  using Data = DSteelConnGuss.Data;

  /// <summary>
  /// Geometry tab view
  /// </summary>
  public class UsrCtrlGeom : REXExtensionControl {

    #region Declarations

    /// <summary>
    /// Created only when the host product is not Robot, so it stays null under Robot; every use is
    /// behind the same product check.
    /// </summary>
    public UserControlJointNoName m_UsrCtrlRobotJointNoName;

    /// <summary>
    /// The extension's shared data object, read and written by every handler below; the
    /// parameterless constructor leaves it null.
    /// </summary>
    private Data m_Data;
    private REXDFM dfm;

    private Bitmap bmpUL;
    private Bitmap bmpUR;
    private Bitmap bmpLL;
    private Bitmap bmpLR;

    /// <summary>
    /// Needed to avoid automatically changing control
    /// when auto-change brings to changing some values in other controls.
    /// </summary>
    public bool onSetProperControls = false;

    /// <summary>
    /// Designer container that Dispose releases.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private REXPictureBox pictureBox;
    /// <summary>
    /// Bar1 controls edit diagonalUpperLeft, groupBox1 (Bar2) diagonalUpperRight, groupBox2 (Bar3)
    /// diagonalLowerRight and groupBox3 (Bar4) diagonalLowerLeft; in each group RadioButton1 means
    /// bolted and RadioButton2 welded.
    /// </summary>
    private GroupBox Bar1GroupBox;
    private RadioButton Bar1RadioButton2;
    private RadioButton Bar1RadioButton1;
    private CheckBox Bar1CheckBox;
    private GroupBox groupBox1;
    private CheckBox Bar2CheckBox;
    private RadioButton Bar2RadioButton2;
    private RadioButton Bar2RadioButton1;
    private GroupBox groupBox2;
    private CheckBox Bar3CheckBox;
    private RadioButton Bar3RadioButton2;
    private RadioButton Bar3RadioButton1;
    private GroupBox groupBox3;
    private CheckBox Bar4CheckBox;
    private RadioButton Bar4RadioButton2;
    private RadioButton Bar4RadioButton1;
    private Panel jointNoNamePanel;
    /// <summary>
    /// Chooses GussCrossProfCutParams: upper-left/lower-right pair uncut, lower-left/upper-right
    /// pair uncut, or all bars cut.
    /// </summary>
    private GroupBox BarsCutsGroupBox;
    private RadioButton AllCuttedRadioButton;
    private RadioButton LL_UR_RadioButton;
    private RadioButton UL_LR_RadioButton;
    private CheckBox ShearPlaneCheckBox;
    /// <summary>
    /// Enabled only while ShearPlaneCheckBox is checked; its two radio buttons write
    /// globalParams.allShearPortion directly.
    /// </summary>
    private GroupBox SherPlaneGroupBox;
    private RadioButton UnthreadedRadioButton;
    private RadioButton ThreadedRadioButton;

    #endregion

    #region Constructors

    /// <summary>
    /// Creates control with given parent & layout definition.
    /// </summary>
    public UsrCtrlGeom(REXExtension Ext) : base(Ext) {
      InitializeComponent();
      this.ThisExtension = Ext;
      // The cast requires the extension passed in to be an Extension; m_Data must be set before
      // any handler runs.
      this.m_Data = ((Extension)Ext).Data;

      // The joint-name sub-control is added to jointNoNamePanel only outside Robot; SetLayout,
      // SetDialog and SetData repeat this test before using it.
      if (REXInterfaceType.IF_ROBOT != (base.ThisExtension.ThisApplication.Context2.Product.Type)) {
        this.m_UsrCtrlRobotJointNoName = new UserControlJointNoName(base.ThisExtension);
        this.jointNoNamePanel.Controls.Add(m_UsrCtrlRobotJointNoName);
      }
    }

    /// <summary>
    /// Leaves m_Data null; SetProperPicture is the only method here that checks for that.
    /// </summary>
    public UsrCtrlGeom() {
      InitializeComponent();
    }
    

    #endregion

    #region Public methods

    /// <summary>
    /// Sets controls description as needed
    /// according to layouts definitions.
    /// </summary>
    public void SetLayout() {
      if (REXInterfaceType.IF_ROBOT != (base.ThisExtension.ThisApplication.Context2.Product.Type)) {
        m_UsrCtrlRobotJointNoName.SetLayout();
      }
    }

    /// <summary>
    /// Transfers current 'Data' class
    /// into displayed controls
    /// </summary>
    public void SetDialog() {
      if (REXInterfaceType.IF_ROBOT != (base.ThisExtension.ThisApplication.Context2.Product.Type)) {
        m_UsrCtrlRobotJointNoName.SetDialog();
      }

      // If this changes which cut radio button is checked, its CheckedChanged handler runs now,
      // because onSetProperControls is still false: for UL_LR it copies the upper-left fix type to
      // lower-right and, when not from structure, marks both bars as existing. The button losing
      // its check also raises its handler, which only refreshes controls and picture.
      switch (m_Data.gussetCross.profileCut) {
        case Data.GussCrossProfCutParams.UperLeft_LowerRight:
          UL_LR_RadioButton.Checked = true;
          break;
      
        case Data.GussCrossProfCutParams.LowerLeft_UperRight:
          LL_UR_RadioButton.Checked = true;
          break;
      
        case Data.GussCrossProfCutParams.allCutted:
          AllCuttedRadioButton.Checked = true;
          break;
      }
      
      // Layouts, picture and controls are refreshed after the cut choice so they reflect any
      // changes its handler made to Data.
      FitLayouts();

      SetProperPicture();

      SetProperControls();

      // Setting these controls raises the shear handlers, which do not check onSetProperControls
      // and write the values back into Data.
      switch (m_Data.globalParams.allShearPortion) {
        case Data.ShearPortionType.unthreaded:
          UnthreadedRadioButton.Checked = true;
          break;
        case Data.ShearPortionType.threaded:
          ThreadedRadioButton.Checked = true;
          break;
      }
      ShearPlaneCheckBox.Checked = m_Data.globalParams.isAllShearPortion;
      SherPlaneGroupBox.Enabled = m_Data.globalParams.isAllShearPortion;
    }

    /// <summary>
    /// Transfers entered values into 'Data' class
    /// </summary>
    public void SetData() {
      if (REXInterfaceType.IF_ROBOT != (base.ThisExtension.ThisApplication.Context2.Product.Type)) {
        m_UsrCtrlRobotJointNoName.SetData();
      }

      // Shear settings are not copied here; their handlers store them in Data as soon as they
      // change.
      m_Data.diagonalUpperLeft.exist = Bar1CheckBox.Checked;
      m_Data.diagonalUpperRight.exist = Bar2CheckBox.Checked;
      m_Data.diagonalLowerRight.exist = Bar3CheckBox.Checked;
      m_Data.diagonalLowerLeft.exist = Bar4CheckBox.Checked;

      // RadioButton1 checked gives bolted and anything else welded, the reverse of the mapping in
      // SetProperControls.
      m_Data.diagonalUpperLeft.fixType = (Bar1RadioButton1.Checked) ? Data.FixTypeParams.bolted : Data.FixTypeParams.welded;
      m_Data.diagonalUpperRight.fixType = (Bar2RadioButton1.Checked) ? Data.FixTypeParams.bolted : Data.FixTypeParams.welded;
      m_Data.diagonalLowerRight.fixType = (Bar3RadioButton1.Checked) ? Data.FixTypeParams.bolted : Data.FixTypeParams.welded;
      m_Data.diagonalLowerLeft.fixType = (Bar4RadioButton1.Checked) ? Data.FixTypeParams.bolted : Data.FixTypeParams.welded;

      // Exactly one of the three cut buttons is expected to be checked; if none is, profileCut
      // keeps its previous value.
      if (UL_LR_RadioButton.Checked)
        m_Data.gussetCross.profileCut = Data.GussCrossProfCutParams.UperLeft_LowerRight;

      if (LL_UR_RadioButton.Checked)
        m_Data.gussetCross.profileCut = Data.GussCrossProfCutParams.LowerLeft_UperRight;

      if (AllCuttedRadioButton.Checked)
        m_Data.gussetCross.profileCut = Data.GussCrossProfCutParams.allCutted;
    }

    
    /// <summary>
    /// Sets proper picture
    /// </summary>
    public void SetProperPicture() {
      if (m_Data != null) {
        pictureBox.Image = GetBmpGeometry();
      }
    }

    #endregion

    #region Event handlers

    #region SetProperControls

    /// <summary>
    /// Fits controls to match existence of diagonals
    /// </summary>
    private void SetProperControls() {
      // While this flag is true every bar and cut handler returns at once, so the Checked changes
      // below do not write back into Data or recurse.
      onSetProperControls = true;

      Bar1CheckBox.Checked = m_Data.diagonalUpperLeft.exist;
      Bar2CheckBox.Checked = m_Data.diagonalUpperRight.exist;
      Bar3CheckBox.Checked = m_Data.diagonalLowerRight.exist;
      Bar4CheckBox.Checked = m_Data.diagonalLowerLeft.exist;

      // Only welded shows as welded; any other fix type shows as bolted.
      Bar1RadioButton1.Checked = (m_Data.diagonalUpperLeft.fixType == Data.FixTypeParams.welded) ? false : true;
      Bar1RadioButton2.Checked = (m_Data.diagonalUpperLeft.fixType == Data.FixTypeParams.welded) ? true : false;
      Bar2RadioButton1.Checked = (m_Data.diagonalUpperRight.fixType == Data.FixTypeParams.welded) ? false : true;
      Bar2RadioButton2.Checked = (m_Data.diagonalUpperRight.fixType == Data.FixTypeParams.welded) ? true : false;
      Bar3RadioButton1.Checked = (m_Data.diagonalLowerRight.fixType == Data.FixTypeParams.welded) ? false : true;
      Bar3RadioButton2.Checked = (m_Data.diagonalLowerRight.fixType == Data.FixTypeParams.welded) ? true : false;
      Bar4RadioButton1.Checked = (m_Data.diagonalLowerLeft.fixType == Data.FixTypeParams.welded) ? false : true;
      Bar4RadioButton2.Checked = (m_Data.diagonalLowerLeft.fixType == Data.FixTypeParams.welded) ? true : false;

      // A bar's fix type can be edited only while that bar exists.
      Bar1RadioButton1.Enabled = m_Data.diagonalUpperLeft.exist;
      Bar1RadioButton2.Enabled = m_Data.diagonalUpperLeft.exist;
      Bar2RadioButton1.Enabled = m_Data.diagonalUpperRight.exist;
      Bar2RadioButton2.Enabled = m_Data.diagonalUpperRight.exist;
      Bar3RadioButton1.Enabled = m_Data.diagonalLowerRight.exist;
      Bar3RadioButton2.Enabled = m_Data.diagonalLowerRight.exist;
      Bar4RadioButton1.Enabled = m_Data.diagonalLowerLeft.exist;
      Bar4RadioButton2.Enabled = m_Data.diagonalLowerLeft.exist;

      // Bars taken from the structure cannot be added or removed, so all four check boxes are
      // locked.
      if (m_Data.globalParams.isFromStructure) {
        Bar1CheckBox.Enabled = false;
        Bar2CheckBox.Enabled = false;
        Bar3CheckBox.Enabled = false;
        Bar4CheckBox.Enabled = false;
      } else {
        // The two bars of the uncut pair are forced on and locked; with handlers suppressed this
        // forced check reaches Data only later, through SetData.
        switch (m_Data.gussetCross.profileCut) {
          case REX.DSteelConnGuss.Data.GussCrossProfCutParams.UperLeft_LowerRight:
            Bar1CheckBox.Checked = true;
            Bar3CheckBox.Checked = true;
            Bar1CheckBox.Enabled = false;
            Bar2CheckBox.Enabled = true;
            Bar3CheckBox.Enabled = false;
            Bar4CheckBox.Enabled = true;
            break;

          case REX.DSteelConnGuss.Data.GussCrossProfCutParams.LowerLeft_UperRight:
            Bar2CheckBox.Checked = true;
            Bar4CheckBox.Checked = true;
            Bar1CheckBox.Enabled = true;
            Bar2CheckBox.Enabled = false;
            Bar3CheckBox.Enabled = true;
            Bar4CheckBox.Enabled = false;
            break;

          case REX.DSteelConnGuss.Data.GussCrossProfCutParams.allCutted:
            Bar1CheckBox.Enabled = true;
            Bar2CheckBox.Enabled = true;
            Bar3CheckBox.Enabled = true;
            Bar4CheckBox.Enabled = true;
            break;
        }
      }

      // Outside structure mode both pair choices stay available; in structure mode a pair is
      // offered only when both its bars exist, e.g. upper-left present but lower-right absent
      // disables UL_LR.
      UL_LR_RadioButton.Enabled = !m_Data.globalParams.isFromStructure || (m_Data.diagonalUpperLeft.exist && m_Data.diagonalLowerRight.exist);
      LL_UR_RadioButton.Enabled = !m_Data.globalParams.isFromStructure || (m_Data.diagonalLowerLeft.exist && m_Data.diagonalUpperRight.exist);
      onSetProperControls = false;
    }
    #endregion

    #region FitLayouts

    /// <summary>
    /// Fits layouts to match existence of diagonals
    /// Using properties 'diagonalUpperLeft.exist',
    /// 'diagonalUpperRight.exist', 'diagonalLowerRight.exist',
    /// 'diagonalLowerLeft.exist'
    /// </summary>
    private void FitLayouts() {

      // L2 and L4 follow the upper-left/lower-right pair, L3 and L5 the upper-right/lower-left
      // pair; each is skipped when the layout has no such item, and Setup then applies the
      // visibility changes.
      if (ThisExtension.Layout.GetItem("L2") != null)
        ThisExtension.Layout.GetItem("L2").Visible = (m_Data.diagonalUpperLeft.exist || m_Data.diagonalLowerRight.exist); 
      
      if (ThisExtension.Layout.GetItem("L4") != null)
        ThisExtension.Layout.GetItem("L4").Visible = (m_Data.diagonalUpperLeft.exist || m_Data.diagonalLowerRight.exist);

      if (ThisExtension.Layout.GetItem("L3") != null)
        ThisExtension.Layout.GetItem("L3").Visible = (m_Data.diagonalUpperRight.exist || m_Data.diagonalLowerLeft.exist);

      if (ThisExtension.Layout.GetItem("L5") != null)
        ThisExtension.Layout.GetItem("L5").Visible = (m_Data.diagonalUpperRight.exist || m_Data.diagonalLowerLeft.exist);

      ThisExtension.Layout.Setup();
    }

    #endregion


    #region GussCrossProfCut RadioButtons' eventhandlers

    private void UL_LR_RadioButton_CheckedChanged(object sender, EventArgs e) {
      if (onSetProperControls)
        return; //avoid recursion

      // Only the newly checked button updates Data; the button being unchecked falls through to
      // the refresh.
      if ((sender as RadioButton).Checked) {
        m_Data.gussetCross.profileCut = Data.GussCrossProfCutParams.UperLeft_LowerRight;
        // The two bars of an uncut pair form one profile, so lower-right takes the upper-left fix
        // type.
        m_Data.diagonalLowerRight.fixType = m_Data.diagonalUpperLeft.fixType;
        // In structure mode bar existence comes from the model and is left alone; the radio button
        // is only enabled there when both bars already exist.
        if (!m_Data.globalParams.isFromStructure) {
          m_Data.diagonalUpperLeft.exist = true;
          m_Data.diagonalLowerRight.exist = true;
          FitLayouts();
        }
      }

      SetProperControls();
      SetProperPicture();
    }

    private void LL_UR_RadioButton_CheckedChanged(object sender, EventArgs e) {
      if (onSetProperControls)
        return; //avoid recursion

      if ((sender as RadioButton).Checked) {
        m_Data.gussetCross.profileCut = Data.GussCrossProfCutParams.LowerLeft_UperRight;
        // Same pairing rule as the UL_LR case: lower-left takes the upper-right fix type.
        m_Data.diagonalLowerLeft.fixType = m_Data.diagonalUpperRight.fixType;
        if (!m_Data.globalParams.isFromStructure) {
          m_Data.diagonalUpperRight.exist = true;
          m_Data.diagonalLowerLeft.exist = true;
          FitLayouts();
        }
      }

      SetProperControls();
      SetProperPicture();
    }

    private void AllCuttedRadioButton_CheckedChanged(object sender, EventArgs e) {
      if (onSetProperControls)
        return; //avoid recursion

      // All-cut leaves bar existence and fix types as they are; SetProperControls then unlocks all
      // four check boxes.
      if ((sender as RadioButton).Checked) {
        m_Data.gussetCross.profileCut = Data.GussCrossProfCutParams.allCutted;
      }

      SetProperControls();
      SetProperPicture();
    }

    #endregion

    #region Bar CheckBoxes' eventhandlers

    private void Bar1CheckBox_CheckedChanged(object sender, EventArgs e) {
      if (onSetProperControls)
        return; //avoid recursion

      CheckBox cb = sender as CheckBox;
      // At least one diagonal must stay: if the other three do not exist, unchecking this one is
      // undone. Re-checking raises this handler again, the nested call stores exist = true, and
      // this call then continues with Checked true.
      if (!m_Data.diagonalUpperRight.exist && !m_Data.diagonalLowerRight.exist && !m_Data.diagonalLowerLeft.exist && !cb.Checked) {
        cb.Checked = true;
      }
      m_Data.diagonalUpperLeft.exist = cb.Checked;

      SetProperControls();
      SetProperPicture();

      // Runs after SetProperControls and overrides its UL_LR enabled state: with both upper-left
      // and lower-right gone that pair cannot be chosen, and layouts are refitted to hide L2 and
      // L4.
      if (!m_Data.diagonalLowerRight.exist && !cb.Checked) {
        FitLayouts();
        UL_LR_RadioButton.Enabled = false;
      } else {
        UL_LR_RadioButton.Enabled = true;
        // Layouts are refitted only when L2 is hidden, meaning this pair has just gained a bar.
        if (!ThisExtension.Layout.GetItem("L2").Visible)
          FitLayouts();
      }
    }

    private void Bar2CheckBox_CheckedChanged(object sender, EventArgs e) {
      if (onSetProperControls)
        return; //avoid recursion

      CheckBox cb = sender as CheckBox;
      // Same last-bar rule as Bar1, for the upper-right diagonal.
      if (!m_Data.diagonalUpperLeft.exist && !m_Data.diagonalLowerRight.exist && !m_Data.diagonalLowerLeft.exist && !cb.Checked) {
        cb.Checked = true;
      }
      m_Data.diagonalUpperRight.exist = cb.Checked;

      SetProperControls();
      SetProperPicture();

      // The upper-right/lower-left pair drives LL_UR and the L3/L5 items.
      if (!m_Data.diagonalLowerLeft.exist && !cb.Checked) {
        FitLayouts();
        LL_UR_RadioButton.Enabled = false;
      } else {
        LL_UR_RadioButton.Enabled = true;
        if (!ThisExtension.Layout.GetItem("L3").Visible)
          FitLayouts();
      }
    }

    private void Bar3CheckBox_CheckedChanged(object sender, EventArgs e) {
      if (onSetProperControls)
        return; //avoid recursion

      CheckBox cb = sender as CheckBox;
      // Same last-bar rule, for the lower-right diagonal.
      if (!m_Data.diagonalUpperLeft.exist && !m_Data.diagonalUpperRight.exist && !m_Data.diagonalLowerLeft.exist && !cb.Checked) {
        cb.Checked = true;
      }
      m_Data.diagonalLowerRight.exist = cb.Checked;
      
      SetProperControls();
      SetProperPicture();

      // Lower-right pairs with upper-left, so this controls UL_LR and checks L2.
      if (!m_Data.diagonalUpperLeft.exist && !cb.Checked) {
        FitLayouts();
        UL_LR_RadioButton.Enabled = false;
      } else {
        UL_LR_RadioButton.Enabled = true;
        if (!ThisExtension.Layout.GetItem("L2").Visible)
          FitLayouts();
      }
    }

    private void Bar4CheckBox_CheckedChanged(object sender, EventArgs e) {
      if (onSetProperControls)
        return; //avoid recursion

      CheckBox cb = sender as CheckBox;
      // Same last-bar rule, for the lower-left diagonal.
      if (!m_Data.diagonalUpperLeft.exist && !m_Data.diagonalUpperRight.exist && !m_Data.diagonalLowerRight.exist && !cb.Checked) {
        cb.Checked = true;
      }
      m_Data.diagonalLowerLeft.exist = cb.Checked;

      SetProperControls();
      SetProperPicture();

      // Lower-left pairs with upper-right, so this controls LL_UR and checks L3.
      if (!m_Data.diagonalUpperRight.exist && !cb.Checked) {
        FitLayouts();
        LL_UR_RadioButton.Enabled = false;
      } else {
        LL_UR_RadioButton.Enabled = true;
        if (!ThisExtension.Layout.GetItem("L3").Visible)
          FitLayouts();
      }
    }

    #endregion

    #region Diagonal RadioButtons' eventhandlers

    /// <summary>
    /// RadioButton2 has no handler; this one fires on both check and uncheck within its group box,
    /// so it captures either choice.
    /// </summary>
    private void Bar1RadioButton1_CheckedChanged(object sender, EventArgs e) {
      if (onSetProperControls)
        return; //avoid recursion

      RadioButton rb = sender as RadioButton;
      m_Data.diagonalUpperLeft.fixType = (rb.Checked) ? Data.FixTypeParams.bolted : Data.FixTypeParams.welded;
      // When upper-left and lower-right form one uncut profile, both ends get the same fix type.
      if (m_Data.gussetCross.profileCut == Data.GussCrossProfCutParams.UperLeft_LowerRight)
        m_Data.diagonalLowerRight.fixType = (rb.Checked) ? Data.FixTypeParams.bolted : Data.FixTypeParams.welded;
      SetProperControls();
      SetProperPicture();
    }

    private void Bar2RadioButton1_CheckedChanged(object sender, EventArgs e) {
      if (onSetProperControls)
        return; //avoid recursion

      RadioButton rb = sender as RadioButton;
      m_Data.diagonalUpperRight.fixType = (rb.Checked) ? Data.FixTypeParams.bolted : Data.FixTypeParams.welded;
      // Under the LL_UR cut, upper-right and lower-left share one fix type.
      if (m_Data.gussetCross.profileCut == Data.GussCrossProfCutParams.LowerLeft_UperRight)
        m_Data.diagonalLowerLeft.fixType = (rb.Checked) ? Data.FixTypeParams.bolted : Data.FixTypeParams.welded;
      SetProperControls();
      SetProperPicture();
    }

    private void Bar3RadioButton1_CheckedChanged(object sender, EventArgs e) {
      if (onSetProperControls)
        return; //avoid recursion

      RadioButton rb = sender as RadioButton;
      m_Data.diagonalLowerRight.fixType = (rb.Checked) ? Data.FixTypeParams.bolted : Data.FixTypeParams.welded;
      // Mirror of Bar1: under UL_LR, lower-right's choice is copied to upper-left.
      if (m_Data.gussetCross.profileCut == Data.GussCrossProfCutParams.UperLeft_LowerRight)
        m_Data.diagonalUpperLeft.fixType = (rb.Checked) ? Data.FixTypeParams.bolted : Data.FixTypeParams.welded;
      SetProperControls();
      SetProperPicture();
    }

    private void Bar4RadioButton1_CheckedChanged(object sender, EventArgs e) {
      if (onSetProperControls)
        return; //avoid recursion

      RadioButton rb = sender as RadioButton;
      m_Data.diagonalLowerLeft.fixType = (rb.Checked) ? Data.FixTypeParams.bolted : Data.FixTypeParams.welded;
      // Mirror of Bar2: under LL_UR, lower-left's choice is copied to upper-right.
      if (m_Data.gussetCross.profileCut == Data.GussCrossProfCutParams.LowerLeft_UperRight)
        m_Data.diagonalUpperRight.fixType = (rb.Checked) ? Data.FixTypeParams.bolted : Data.FixTypeParams.welded;
      SetProperControls();
      SetProperPicture();
    }

    #endregion

    #region shear portion events handling

    /// <summary>
    /// Not guarded by onSetProperControls; it stores the flag and enables the threaded/unthreaded
    /// choice to match.
    /// </summary>
    private void ShearPlaneCheckBox_CheckedChanged(object sender, EventArgs e) {
      CheckBox cb = sender as CheckBox;
      m_Data.globalParams.isAllShearPortion = cb.Checked;
      SherPlaneGroupBox.Enabled = cb.Checked;
    }

    /// <summary>
    /// Runs on both checking and unchecking, since the Checked state is not tested.
    /// </summary>
    private void UnthreadedRadioButton_CheckedChanged(object sender, EventArgs e) {
      m_Data.globalParams.allShearPortion = Data.ShearPortionType.unthreaded;
    }

    /// <summary>
    /// Runs on both checking and unchecking, since the Checked state is not tested.
    /// </summary>
    private void ThreadedRadioButton_CheckedChanged(object sender, EventArgs e) {
      m_Data.globalParams.allShearPortion = Data.ShearPortionType.threaded;
    }

    #endregion

    #endregion

    #region Private methods

    /// <summary>
    /// Returns image of the gusset plate with the existing diagonals drawn on it
    /// </summary>
    private Image GetBmpGeometry() {
      Bitmap bmp_UL = null;
      Bitmap bmp_UR = null;
      Bitmap bmp_LL = null;
      Bitmap bmp_LR = null;
      Bitmap bmp_final = new Bitmap(pictureBox.Width, pictureBox.Height);
      // Drawing happens on the background resource bitmap that replaces the newly created one.
      bmp_final = Resources.BMP_Plate_Backround;

      // In the two uncut cases the pair is drawn as a single combined image held in bmp_UL or
      // bmp_LL, drawn even when its bars are not flagged as existing; the other two bars are added
      // only if they exist.
      switch (m_Data.gussetCross.profileCut) {
        case Data.GussCrossProfCutParams.UperLeft_LowerRight:
          bmp_UL = (m_Data.diagonalUpperLeft.fixType == Data.FixTypeParams.bolted) ? Resources.BMP_Geom_bar13_Bolted : Resources.BMP_Geom_bar13_Welded;
          if (m_Data.diagonalUpperRight.exist)
            bmp_UR = (m_Data.diagonalUpperRight.fixType == Data.FixTypeParams.bolted) ? Resources.BMP_Geom_bar2_Bolted : Resources.BMP_Geom_bar2_Welded;
          if (m_Data.diagonalLowerLeft.exist)
            bmp_LL = (m_Data.diagonalLowerLeft.fixType == Data.FixTypeParams.bolted) ? Resources.BMP_Geom_bar4_Bolted : Resources.BMP_Geom_bar4_Welded;
          break;

        case Data.GussCrossProfCutParams.LowerLeft_UperRight:
          // The combined lower-left/upper-right image goes into bmp_LL, so it is drawn last, with
          // bar 4's number.
          bmp_LL = (m_Data.diagonalLowerLeft.fixType == Data.FixTypeParams.bolted) ? Resources.BMP_Geom_bar24_Bolted : Resources.BMP_Geom_bar24_Welded;
          if (m_Data.diagonalUpperLeft.exist)
            bmp_UL = (m_Data.diagonalUpperLeft.fixType == Data.FixTypeParams.bolted) ? Resources.BMP_Geom_bar1_Bolted : Resources.BMP_Geom_bar1_Welded;
          if (m_Data.diagonalLowerRight.exist)
            bmp_LR = (m_Data.diagonalLowerRight.fixType == Data.FixTypeParams.bolted) ? Resources.BMP_Geom_bar3_Bolted : Resources.BMP_Geom_bar3_Welded;
          break;

        case Data.GussCrossProfCutParams.allCutted:
          // With all bars cut, each existing bar gets its own bolted or welded image.
          if (m_Data.diagonalUpperLeft.exist)
            bmp_UL = (m_Data.diagonalUpperLeft.fixType == Data.FixTypeParams.bolted) ? Resources.BMP_Geom_bar1_Bolted : Resources.BMP_Geom_bar1_Welded;
          if (m_Data.diagonalUpperRight.exist)
            bmp_UR = (m_Data.diagonalUpperRight.fixType == Data.FixTypeParams.bolted) ? Resources.BMP_Geom_bar2_Bolted : Resources.BMP_Geom_bar2_Welded;
          if (m_Data.diagonalLowerRight.exist)
            bmp_LR = (m_Data.diagonalLowerRight.fixType == Data.FixTypeParams.bolted) ? Resources.BMP_Geom_bar3_Bolted : Resources.BMP_Geom_bar3_Welded;
          if (m_Data.diagonalLowerLeft.exist)
            bmp_LL = (m_Data.diagonalLowerLeft.fixType == Data.FixTypeParams.bolted) ? Resources.BMP_Geom_bar4_Bolted : Resources.BMP_Geom_bar4_Welded;
          break;
      }

      // Every layer is drawn at the origin, so each image must match the background size; each bar
      // image is followed by its number overlay, in the order upper-left, upper-right,
      // lower-right, lower-left. In the UL_LR case bmp_LR stays null, so bar 3's number is not
      // drawn.
      Graphics g = Graphics.FromImage(bmp_final);
      if (bmp_UL != null) {
        g.DrawImage(bmp_UL, 0, 0);
        g.DrawImage(Resources.BMP_bar1_Number, 0, 0);
      }
      if (bmp_UR != null) {
        g.DrawImage(bmp_UR, 0, 0);
        g.DrawImage(Resources.BMP_bar2_Number, 0, 0);
      }
      if (bmp_LR != null) {
        g.DrawImage(bmp_LR, 0, 0);
        g.DrawImage(Resources.BMP_bar3_Number, 0, 0);
      }
      if (bmp_LL != null) {
        g.DrawImage(bmp_LL, 0, 0);
        g.DrawImage(Resources.BMP_bar4_Number, 0, 0);
      }

      return bmp_final;
    }

    #endregion

    #region Component Designer generated code

    /// <summary>
    /// Releases designer components, then lets the base class dispose the child controls.
    /// </summary>
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Sizes and text come from the resource file via ApplyResources; CheckedChanged is wired to
    /// every check box and radio button except the four RadioButton2 controls.
    /// </summary>
    private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UsrCtrlGeom));
      this.pictureBox = new REXPictureBox();
      this.Bar1GroupBox = new GroupBox();
      this.Bar1CheckBox = new CheckBox();
      this.Bar1RadioButton2 = new RadioButton();
      this.Bar1RadioButton1 = new RadioButton();
      this.groupBox1 = new GroupBox();
      this.Bar2CheckBox = new CheckBox();
      this.Bar2RadioButton2 = new RadioButton();
      this.Bar2RadioButton1 = new RadioButton();
      this.groupBox2 = new GroupBox();
      this.Bar3CheckBox = new CheckBox();
      this.Bar3RadioButton2 = new RadioButton();
      this.Bar3RadioButton1 = new RadioButton();
      this.groupBox3 = new GroupBox();
      this.Bar4CheckBox = new CheckBox();
      this.Bar4RadioButton2 = new RadioButton();
      this.Bar4RadioButton1 = new RadioButton();
      this.jointNoNamePanel = new Panel();
      this.BarsCutsGroupBox = new GroupBox();
      this.AllCuttedRadioButton = new RadioButton();
      this.LL_UR_RadioButton = new RadioButton();
      this.UL_LR_RadioButton = new RadioButton();
      this.ShearPlaneCheckBox = new CheckBox();
      this.SherPlaneGroupBox = new GroupBox();
      this.UnthreadedRadioButton = new RadioButton();
      this.ThreadedRadioButton = new RadioButton();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
      this.Bar1GroupBox.SuspendLayout();
      this.groupBox1.SuspendLayout();
      this.groupBox2.SuspendLayout();
      this.groupBox3.SuspendLayout();
      this.BarsCutsGroupBox.SuspendLayout();
      this.SherPlaneGroupBox.SuspendLayout();
      this.SuspendLayout();
      // 
      // pictureBox
      // 
      this.pictureBox.BackColor = Color.White;
      resources.ApplyResources(this.pictureBox, "pictureBox");
      this.pictureBox.BorderStyle = BorderStyle.FixedSingle;
      this.pictureBox.InitialImage = Resources.BMP_Geom_plate;
      this.pictureBox.Name = "pictureBox";
      this.pictureBox.TabStop = false;
      // 
      // Bar1GroupBox
      // 
      this.Bar1GroupBox.Controls.Add(this.Bar1CheckBox);
      this.Bar1GroupBox.Controls.Add(this.Bar1RadioButton2);
      this.Bar1GroupBox.Controls.Add(this.Bar1RadioButton1);
      resources.ApplyResources(this.Bar1GroupBox, "Bar1GroupBox");
      this.Bar1GroupBox.Name = "Bar1GroupBox";
      this.Bar1GroupBox.TabStop = false;
      // 
      // Bar1CheckBox
      // 
      resources.ApplyResources(this.Bar1CheckBox, "Bar1CheckBox");
      this.Bar1CheckBox.Name = "Bar1CheckBox";
      this.Bar1CheckBox.UseVisualStyleBackColor = true;
      this.Bar1CheckBox.CheckedChanged += new EventHandler(this.Bar1CheckBox_CheckedChanged);
      // 
      // Bar1RadioButton2
      // 
      resources.ApplyResources(this.Bar1RadioButton2, "Bar1RadioButton2");
      this.Bar1RadioButton2.Name = "Bar1RadioButton2";
      this.Bar1RadioButton2.TabStop = true;
      this.Bar1RadioButton2.UseVisualStyleBackColor = true;
      // 
      // Bar1RadioButton1
      // 
      resources.ApplyResources(this.Bar1RadioButton1, "Bar1RadioButton1");
      this.Bar1RadioButton1.Name = "Bar1RadioButton1";
      this.Bar1RadioButton1.TabStop = true;
      this.Bar1RadioButton1.UseVisualStyleBackColor = true;
      this.Bar1RadioButton1.CheckedChanged += new EventHandler(this.Bar1RadioButton1_CheckedChanged);
      // 
      // groupBox1
      // 
      this.groupBox1.Controls.Add(this.Bar2CheckBox);
      this.groupBox1.Controls.Add(this.Bar2RadioButton2);
      this.groupBox1.Controls.Add(this.Bar2RadioButton1);
      resources.ApplyResources(this.groupBox1, "groupBox1");
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.TabStop = false;
      // 
      // Bar2CheckBox
      // 
      resources.ApplyResources(this.Bar2CheckBox, "Bar2CheckBox");
      this.Bar2CheckBox.Name = "Bar2CheckBox";
      this.Bar2CheckBox.UseVisualStyleBackColor = true;
      this.Bar2CheckBox.CheckedChanged += new EventHandler(this.Bar2CheckBox_CheckedChanged);
      // 
      // Bar2RadioButton2
      // 
      resources.ApplyResources(this.Bar2RadioButton2, "Bar2RadioButton2");
      this.Bar2RadioButton2.Name = "Bar2RadioButton2";
      this.Bar2RadioButton2.TabStop = true;
      this.Bar2RadioButton2.UseVisualStyleBackColor = true;
      // 
      // Bar2RadioButton1
      // 
      resources.ApplyResources(this.Bar2RadioButton1, "Bar2RadioButton1");
      this.Bar2RadioButton1.Name = "Bar2RadioButton1";
      this.Bar2RadioButton1.TabStop = true;
      this.Bar2RadioButton1.UseVisualStyleBackColor = true;
      this.Bar2RadioButton1.CheckedChanged += new EventHandler(this.Bar2RadioButton1_CheckedChanged);
      // 
      // groupBox2
      // 
      this.groupBox2.Controls.Add(this.Bar3CheckBox);
      this.groupBox2.Controls.Add(this.Bar3RadioButton2);
      this.groupBox2.Controls.Add(this.Bar3RadioButton1);
      resources.ApplyResources(this.groupBox2, "groupBox2");
      this.groupBox2.Name = "groupBox2";
      this.groupBox2.TabStop = false;
      // 
      // Bar3CheckBox
      // 
      resources.ApplyResources(this.Bar3CheckBox, "Bar3CheckBox");
      this.Bar3CheckBox.Name = "Bar3CheckBox";
      this.Bar3CheckBox.UseVisualStyleBackColor = true;
      this.Bar3CheckBox.CheckedChanged += new EventHandler(this.Bar3CheckBox_CheckedChanged);
      // 
      // Bar3RadioButton2
      // 
      resources.ApplyResources(this.Bar3RadioButton2, "Bar3RadioButton2");
      this.Bar3RadioButton2.Name = "Bar3RadioButton2";
      this.Bar3RadioButton2.TabStop = true;
      this.Bar3RadioButton2.UseVisualStyleBackColor = true;
      // 
      // Bar3RadioButton1
      // 
      resources.ApplyResources(this.Bar3RadioButton1, "Bar3RadioButton1");
      this.Bar3RadioButton1.Name = "Bar3RadioButton1";
      this.Bar3RadioButton1.TabStop = true;
      this.Bar3RadioButton1.UseVisualStyleBackColor = true;
      this.Bar3RadioButton1.CheckedChanged += new EventHandler(this.Bar3RadioButton1_CheckedChanged);
      // 
      // groupBox3
      // 
      this.groupBox3.Controls.Add(this.Bar4CheckBox);
      this.groupBox3.Controls.Add(this.Bar4RadioButton2);
      this.groupBox3.Controls.Add(this.Bar4RadioButton1);
      resources.ApplyResources(this.groupBox3, "groupBox3");
      this.groupBox3.Name = "groupBox3";
      this.groupBox3.TabStop = false;
      // 
      // Bar4CheckBox
      // 
      resources.ApplyResources(this.Bar4CheckBox, "Bar4CheckBox");
      this.Bar4CheckBox.Name = "Bar4CheckBox";
      this.Bar4CheckBox.UseVisualStyleBackColor = true;
      this.Bar4CheckBox.CheckedChanged += new EventHandler(this.Bar4CheckBox_CheckedChanged);
      // 
      // Bar4RadioButton2
      // 
      resources.ApplyResources(this.Bar4RadioButton2, "Bar4RadioButton2");
      this.Bar4RadioButton2.Name = "Bar4RadioButton2";
      this.Bar4RadioButton2.TabStop = true;
      this.Bar4RadioButton2.UseVisualStyleBackColor = true;
      // 
      // Bar4RadioButton1
      // 
      resources.ApplyResources(this.Bar4RadioButton1, "Bar4RadioButton1");
      this.Bar4RadioButton1.Name = "Bar4RadioButton1";
      this.Bar4RadioButton1.TabStop = true;
      this.Bar4RadioButton1.UseVisualStyleBackColor = true;
      this.Bar4RadioButton1.CheckedChanged += new EventHandler(this.Bar4RadioButton1_CheckedChanged);
      // 
      // jointNoNamePanel
      // 
      resources.ApplyResources(this.jointNoNamePanel, "jointNoNamePanel");
      this.jointNoNamePanel.Name = "jointNoNamePanel";
      // 
      // BarsCutsGroupBox
      // 
      this.BarsCutsGroupBox.Controls.Add(this.AllCuttedRadioButton);
      this.BarsCutsGroupBox.Controls.Add(this.LL_UR_RadioButton);
      this.BarsCutsGroupBox.Controls.Add(this.UL_LR_RadioButton);
      resources.ApplyResources(this.BarsCutsGroupBox, "BarsCutsGroupBox");
      this.BarsCutsGroupBox.Name = "BarsCutsGroupBox";
      this.BarsCutsGroupBox.TabStop = false;
      // 
      // AllCuttedRadioButton
      // 
      resources.ApplyResources(this.AllCuttedRadioButton, "AllCuttedRadioButton");
      this.AllCuttedRadioButton.Name = "AllCuttedRadioButton";
      this.AllCuttedRadioButton.TabStop = true;
      this.AllCuttedRadioButton.UseVisualStyleBackColor = true;
      this.AllCuttedRadioButton.CheckedChanged += new EventHandler(this.AllCuttedRadioButton_CheckedChanged);
      // 
      // LL_UR_RadioButton
      // 
      resources.ApplyResources(this.LL_UR_RadioButton, "LL_UR_RadioButton");
      this.LL_UR_RadioButton.Name = "LL_UR_RadioButton";
      this.LL_UR_RadioButton.TabStop = true;
      this.LL_UR_RadioButton.UseVisualStyleBackColor = true;
      this.LL_UR_RadioButton.CheckedChanged += new EventHandler(this.LL_UR_RadioButton_CheckedChanged);
      // 
      // UL_LR_RadioButton
      // 
      resources.ApplyResources(this.UL_LR_RadioButton, "UL_LR_RadioButton");
      this.UL_LR_RadioButton.Name = "UL_LR_RadioButton";
      this.UL_LR_RadioButton.TabStop = true;
      this.UL_LR_RadioButton.UseVisualStyleBackColor = true;
      this.UL_LR_RadioButton.CheckedChanged += new EventHandler(this.UL_LR_RadioButton_CheckedChanged);
      // 
      // ShearPlaneCheckBox
      // 
      resources.ApplyResources(this.ShearPlaneCheckBox, "ShearPlaneCheckBox");
      this.ShearPlaneCheckBox.Name = "ShearPlaneCheckBox";
      this.ShearPlaneCheckBox.UseVisualStyleBackColor = true;
      this.ShearPlaneCheckBox.CheckedChanged += new EventHandler(this.ShearPlaneCheckBox_CheckedChanged);
      // 
      // SherPlaneGroupBox
      // 
      this.SherPlaneGroupBox.Controls.Add(this.UnthreadedRadioButton);
      this.SherPlaneGroupBox.Controls.Add(this.ThreadedRadioButton);
      resources.ApplyResources(this.SherPlaneGroupBox, "SherPlaneGroupBox");
      this.SherPlaneGroupBox.Name = "SherPlaneGroupBox";
      this.SherPlaneGroupBox.TabStop = false;
      // 
      // UnthreadedRadioButton
      // 
      resources.ApplyResources(this.UnthreadedRadioButton, "UnthreadedRadioButton");
      this.UnthreadedRadioButton.Name = "UnthreadedRadioButton";
      this.UnthreadedRadioButton.TabStop = true;
      this.UnthreadedRadioButton.UseVisualStyleBackColor = true;
      this.UnthreadedRadioButton.CheckedChanged += new EventHandler(this.UnthreadedRadioButton_CheckedChanged);
      // 
      // ThreadedRadioButton
      // 
      resources.ApplyResources(this.ThreadedRadioButton, "ThreadedRadioButton");
      this.ThreadedRadioButton.Name = "ThreadedRadioButton";
      this.ThreadedRadioButton.TabStop = true;
      this.ThreadedRadioButton.UseVisualStyleBackColor = true;
      this.ThreadedRadioButton.CheckedChanged += new EventHandler(this.ThreadedRadioButton_CheckedChanged);
      // 
      // UsrCtrlGeom
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = AutoScaleMode.Font;
      this.Controls.Add(this.ShearPlaneCheckBox);
      this.Controls.Add(this.SherPlaneGroupBox);
      this.Controls.Add(this.BarsCutsGroupBox);
      this.Controls.Add(this.jointNoNamePanel);
      this.Controls.Add(this.groupBox3);
      this.Controls.Add(this.groupBox2);
      this.Controls.Add(this.groupBox1);
      this.Controls.Add(this.Bar1GroupBox);
      this.Controls.Add(this.pictureBox);
      this.Name = "UsrCtrlGeom";
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
      this.Bar1GroupBox.ResumeLayout(false);
      this.Bar1GroupBox.PerformLayout();
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      this.groupBox2.ResumeLayout(false);
      this.groupBox2.PerformLayout();
      this.groupBox3.ResumeLayout(false);
      this.groupBox3.PerformLayout();
      this.BarsCutsGroupBox.ResumeLayout(false);
      this.BarsCutsGroupBox.PerformLayout();
      this.SherPlaneGroupBox.ResumeLayout(false);
      this.SherPlaneGroupBox.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion
  }
}
