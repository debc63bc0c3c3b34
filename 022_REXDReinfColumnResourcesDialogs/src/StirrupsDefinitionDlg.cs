/*
 * Shows a modal form that edits one InternalStirrup: its type, chosen from an image combo, plus
 * the bar it starts at, how many bars it ties, its two hooks, a seismic flag and a lap length.
 * LoadDialog fills the lists (InitializeControls), copies the stirrup into the controls
 * (SetDialog), shows the form, and writes the controls back (SetData) only on OK. A change of type
 * drives a chain of handlers: it swaps the hook lists and picks default hooks by angle, then
 * rebuilds the start-bar list, and selecting a start bar rebuilds the tied-count list. The
 * constructor reads the bar counts per side once, and every later step uses them.
 */
namespace REX.DReinfColumn.Resources.Dialogs
{
  using System;
  using System.ComponentModel;
  using System.Collections.Generic;

  using System.Drawing;
  using System.Drawing.Imaging;

  using System.Windows.Forms;

  using Autodesk.REX.Framework;

  using REX.Common;

  using REX.Controls.Forms;

  using REX.Common.Structural.Concrete;
  using REX.Common.Engine.Controls;
  using REX.Common.Reinforcement;
  using REX.Common.Geometry;


  // ---------------------------------------------------------------------------------------------------------
  ///<summary>
  ///
  ///  StirrupsDefinitionDlg
  ///
  ///    <para>Class:      StirrupsDefinitionDlg </para>
  ///    <para>Subsystem:  DReinfColumn </para>
  /// 
  /// </summary>
  /// <remarks>
  ///
  ///  Dialog for defining stirrups
  ///
  /// </remarks>

  public class StirrupsDefinitionDlg : REX.Common.REXExtensionForm
  {
    // ---------  Data members ---------

    private int m_BarNumberH;
    /// <summary>
    /// Both counts are two less than the bar numbers reported along B and H. They size the
    /// start-bar list and the tied-count list.
    /// </summary>
    private int m_BarNumberB;

    /// <summary>
    /// Zero-based index into cboStirType, always one less than the RnfInterStirType value exposed
    /// by TypeStirrups.
    /// </summary>
    private int m_ComboImageIndx;
    /// <summary>
    /// True when both reduced counts are odd; only then is the fifth, diamond entry offered in the
    /// type combo.
    /// </summary>
    private bool m_bDiamond;
    /// <summary>
    /// False while SetDialog loads the stirrup, so ControlComboImage keeps the stirrup's stored
    /// hooks instead of choosing defaults by angle.
    /// </summary>
    private bool m_bStarted;
    private ImageList m_ImageList;
    /// <summary>
    /// The stirrup given to LoadDialog. SetDialog only reads it, and SetData writes to it only
    /// after OK.
    /// </summary>
    private InternalStirrup m_InterStirr;
    /// <summary>
    /// Current hook choices, kept in step by the hook combo handlers and copied into the stirrup by
    /// SetData.
    /// </summary>
    private REXHook m_Hook1;
    private REXHook m_Hook2;



    /// <summary>
    /// Maps a position in cboStartBarIdx to the 1-based bar number along its own side, e.g. with
    /// B=3 and H=2 it is {0:1, 1:2, 2:3, 3:1, 4:2}.
    /// </summary>
    private Dictionary<int, int> m_BarIndexes;

    private IContainer components = null;



    private System.Windows.Forms.GroupBox grpMain;
    private System.Windows.Forms.Button butOK;
    private System.Windows.Forms.Button butCancel;
    
    
    private System.Windows.Forms.Label lblHookEnd;
    private System.Windows.Forms.Label lblHookStart;
    private System.Windows.Forms.Label lblTiedBarCount;
    private System.Windows.Forms.Label lblStartBarIdx;
    private UserComboBox cboHookStart;
    private UserComboBox cboTiedBarCount;
    private UserComboBox cboStartBarIdx;
    private System.Windows.Forms.CheckBox chkSeismic;
    private REX.Common.Engine.Controls.ComboBoxImage cboStirType;
    private System.Windows.Forms.Label lblStirType;
    private UserComboBox cboHookEnd;
    private System.Windows.Forms.Label lblLapSplice;
    private REXEditBox edLapSplice;

    // ---------  Properties  ---------

    private Extension ThisMainExtension
    { get { return (Extension)this.ThisExtension; }
    }

    /// <summary>
    /// One-based stirrup type. The setter maps values outside the type combo to its first entry,
    /// e.g. 5 with no diamond entry, or 0, both give index 0; so the type combo must be filled
    /// before this is set.
    /// </summary>
    private int TypeStirrups
    { get { return this.m_ComboImageIndx + 1; }
      set { int Indx = value - 1;
            if (Indx < 0 || Indx >= this.cboStirType.Items.Count)
              Indx = 0;
            this.m_ComboImageIndx = Indx;
          }
    }

    // ---------  Constructor  ---------

    public StirrupsDefinitionDlg(REXExtension ext) : base(ext)
      { InitializeComponent();
        
        Icon = ThisExtension.GetIcon();

        // Read once here, so the form uses the bar layout as it stood when it was created.
        this.m_BarNumberH          = ThisMainExtension.userControlBars.GetBarNumberAlongH - 2;
        this.m_BarNumberB          = ThisMainExtension.userControlBars.GetBarNumberAlongB - 2;
        // E.g. B=3 and H=5 give true, while B=4 and H=5 give false.
        this.m_bDiamond = (this.m_BarNumberB % 2) == 1 && (this.m_BarNumberH % 2) == 1;
        
        this.m_ImageList = new ImageList();
        this.m_BarIndexes = new Dictionary<int, int>();
      }

    private void InitializeControls()
    { this.m_ImageList.ImageSize = new System.Drawing.Size(80, 50);
      this.m_ImageList.ColorDepth = ColorDepth.Depth24Bit;
      
      this.m_ImageList.Images.Clear();
      // The image order fixes the meaning of the combo items: image index i is stirrup type i+1.
      this.m_ImageList.Images.Add(REX.DReinfColumn.Resources.Images.Images.stirrup);
      this.m_ImageList.Images.Add(REX.DReinfColumn.Resources.Images.Images.pin);
      this.m_ImageList.Images.Add(REX.DReinfColumn.Resources.Images.Images.shackle);
      this.m_ImageList.Images.Add(REX.DReinfColumn.Resources.Images.Images.stirrup2U);
      this.m_ImageList.Images.Add(REX.DReinfColumn.Resources.Images.Images.diamond);

      this.cboStartBarIdx.Items.Clear();
      this.cboTiedBarCount.Items.Clear();
      this.cboHookStart.Items.Clear();
      this.cboHookEnd.Items.Clear();

      this.cboStirType.Items.Clear();
      // Adding the items does not select one; SetDialog's selection of the type fires the handler
      // chain.
      this.cboStirType.ImageList = this.m_ImageList;
      this.cboStirType.Items.Add(new ImageComboItem(0));
      this.cboStirType.Items.Add(new ImageComboItem(1));
      this.cboStirType.Items.Add(new ImageComboItem(2));
      this.cboStirType.Items.Add(new ImageComboItem(3));
      if (m_bDiamond)
        this.cboStirType.Items.Add(new ImageComboItem(4));


      // The full list is a placeholder; the type handler refills it once a type is selected.
      this.FillCboStart(false);

      System.Collections.ObjectModel.ReadOnlyCollection<REXHook> hook = this.ThisMainExtension.Data.InfoData.CollectionReinfStirrupTieHook;
      this.cboHookStart.AddToItemHook = hook;
      this.cboHookEnd.AddToItemHook   = hook;
      
      // Binds the lap-splice box to structural-dimension units, with limits taken from the shared
      // form data.
      this.ThisExtension.DFM.AddUnitObject(this.edLapSplice, EUnitType.DimStructure, 1);

      this.ThisExtension.DFM.SetBaseMaxValue(this.edLapSplice, true, this.ThisMainExtension.Data.FormsRnfS.LapSpliceMax);
      this.ThisExtension.DFM.SetBaseMinValue(this.edLapSplice, true, this.ThisMainExtension.Data.FormsRnfS.LapSpliceMin);
    }

    /// <summary>
    /// Lists B bars as "1".."B", then H bars as letters starting at "A" (char 65). WithoutLast
    /// drops the last entry of each side, e.g. B=3, H=2 gives "1","2","A" with indexes {0:1, 1:2,
    /// 2:1}.
    /// </summary>
    private void FillCboStart(bool WithoutLast)
    { int i;
      int index;

      this.m_BarIndexes.Clear();
      this.cboStartBarIdx.Items.Clear();
      index = 0;
      for (i = 1; i <= m_BarNumberB; i++)
        { if (WithoutLast && i == m_BarNumberB)
            break;
          this.cboStartBarIdx.Items.Add(i.ToString());
          this.m_BarIndexes.Add(index++, i);
        }
      for (i = 0; i < m_BarNumberH; i++)
        { if (WithoutLast && i == (m_BarNumberH - 1))
            break;
          int Indx = 65 + i;
          this.cboStartBarIdx.Items.Add((char)Indx);
          this.m_BarIndexes.Add(index++, i + 1);
        }
    }

    /// <summary>
    /// Order matters. Hooks are selected before the type, because selecting the type runs
    /// ControlComboImage, which may reselect them. The start bar and tied count come after the
    /// type, because that handler rebuilds both lists.
    /// </summary>
    private void SetDialog()
    { m_bStarted = false;
      // A stirrup without a hook gets the first hook from the stirrup-tie catalogue for display
      // and for SetData.
      this.m_Hook1 = (m_InterStirr.Hook1 != null) ? m_InterStirr.Hook1 : 
                                                         this.ThisMainExtension.Data.InfoData.Get_ReinfStirrupTieHook(1);
      this.m_Hook2 = (m_InterStirr.Hook2 != null) ? m_InterStirr.Hook2 : 
                                                         this.ThisMainExtension.Data.InfoData.Get_ReinfStirrupTieHook(1);

      this.TypeStirrups = m_InterStirr.Type;

      this.SetHooks((RnfInterStirType)this.TypeStirrups);
      if (this.cboHookStart.Items.Count > 0)
        cboHookStart.SelectedItem = this.m_Hook1;
      if (this.cboHookEnd.Items.Count > 0)
        cboHookEnd.SelectedItem   = this.m_Hook2;


      if (this.cboStirType.Items.Count > 0)
        this.cboStirType.SelectedIndex = m_ComboImageIndx;

      // PIN and DOUBLE lists lack the last B entry, so stored indexes past it move up by one;
      // SetData applies the reverse shift.
      if (this.cboStartBarIdx.Items.Count > 0)
        { int StarterIndxOld  = this.m_InterStirr.GetOrginBarIndex();
          if (this.TypeStirrups == (int)RnfInterStirType.PIN ||
              this.TypeStirrups == (int)RnfInterStirType.DOUBLE)
            { if (StarterIndxOld > (this.m_BarNumberB - 1))
                StarterIndxOld--;
            }
          this.cboStartBarIdx.SelectedIndex = StarterIndxOld;          
        }

      // PIN and DOUBLE tied lists start at "2", the others at "1", hence the offsets; an
      // out-of-range count falls back to the first entry.
      if (this.cboTiedBarCount.Items.Count > 0)
        { if (this.TypeStirrups == (int)RnfInterStirType.PIN ||
              this.TypeStirrups == (int)RnfInterStirType.DOUBLE)
            { int index = this.m_InterStirr.GetTiedBarNumber() - 2;

              if (index >= 0 && index < this.cboTiedBarCount.Items.Count)
                this.cboTiedBarCount.SelectedIndex = index;
              else
                this.cboTiedBarCount.SelectedIndex = 0;
            }
          else
            { int index = this.m_InterStirr.GetTiedBarNumber() - 1;

              if (index >= 0 && index < this.cboTiedBarCount.Items.Count)
                this.cboTiedBarCount.SelectedIndex = index;
              else
                this.cboTiedBarCount.SelectedIndex = 0;
            }
        }
 
      this.chkSeismic.Checked = this.m_InterStirr.IsSeismic;

      // Only DOUBLE keeps its lap length. Other types show 0, which SetData then stores.
      if (this.TypeStirrups == (int)RnfInterStirType.DOUBLE)
        ThisMainExtension.DFM.SetDataBase(this.edLapSplice, this.m_InterStirr.LapLength);
      else
        ThisMainExtension.DFM.SetDataBase(this.edLapSplice, 0.0);

      this.m_bStarted = true;
    }


    /// <summary>
    /// Diamond ties are set without reading the start-bar and tied-count combos, since those are
    /// disabled for that type.
    /// </summary>
    private void SetData()
    { 
      this.m_InterStirr.Type = this.TypeStirrups;

      if (this.m_InterStirr.Type == (int)RnfInterStirType.DIAMOND)
        { this.m_InterStirr.SetDiamondStirrupTies();
        }
      else
        { if (this.m_InterStirr.Type == (int)RnfInterStirType.PIN ||
            this.m_InterStirr.Type == (int)RnfInterStirType.DOUBLE)
            { int Indx = this.cboStartBarIdx.SelectedIndex + 1;
              // Undoes the gap left by the missing last B entry. With B=3 the list is "1","2","A",
              // so picking "A" (index 2) gives 3, then 4, which is its place in the full list.
              if (Indx > m_BarNumberB - 1)
                Indx++;
              this.m_InterStirr.SetStirrupTies(Indx, this.cboTiedBarCount.SelectedIndex + 2);
            }
          else
            { this.m_InterStirr.SetStirrupTies(this.cboStartBarIdx.SelectedIndex + 1, this.cboTiedBarCount.SelectedIndex + 1);
            }
        }
 
      // Stores both the hook objects and their name and angle copies.
      this.m_InterStirr.Hook1Name  = this.m_Hook1.Name;
      this.m_InterStirr.Hook1Angle = this.m_Hook1.Angle;
      this.m_InterStirr.Hook2Name  = this.m_Hook2.Name;
      this.m_InterStirr.Hook2Angle = this.m_Hook2.Angle;
      this.m_InterStirr.Hook1      = this.m_Hook1;
      this.m_InterStirr.Hook2      = this.m_Hook2;
      
      this.m_InterStirr.IsSeismic  = this.chkSeismic.Checked;

      double Value = this.ThisExtension.DFM.GetDataBase(this.edLapSplice);
      this.m_InterStirr.LapLength  = Value;
    }

    /// <summary>
    /// Returns true and writes to the stirrup only on OK; on Cancel nothing in this form changes
    /// it.
    /// </summary>
    public bool LoadDialog(ref InternalStirrup stirrup)
    { 
      bool rDialog = false;

      this.m_InterStirr   = stirrup;

      this.InitializeControls();

      this.SetDialog();

      DialogResult rDlg = this.ShowDialog(ThisExtension.GetWindowForParent());
      if (rDlg == DialogResult.OK)
        { this.SetData();
          stirrup = this.m_InterStirr;
          rDialog = true;
        }

      return rDialog;
    } 

  #region  Control Mehods
    

    /// <summary>
    /// Runs on each type change. It sets which controls are enabled, swaps the hook lists and may
    /// pick default hooks.
    /// </summary>
    private void ControlComboImage()
    { 
      if (this.TypeStirrups == (int)RnfInterStirType.DIAMOND)
        { this.cboStartBarIdx.Enabled = false;
          this.cboTiedBarCount.Enabled = false;
        }
      else
        { this.cboStartBarIdx.Enabled = true;
          this.cboTiedBarCount.Enabled = true;
        }

      RnfInterStirType selectedType = (RnfInterStirType)this.TypeStirrups;

      if (selectedType == RnfInterStirType.DOUBLE)
        { this.lblLapSplice.Enabled = true;
          this.edLapSplice.Enabled = true;
          this.edLapSplice.BackColor = SystemColors.Window;
        }
      else
        { this.lblLapSplice.Enabled = false;
          this.edLapSplice.Enabled = false;
          this.edLapSplice.BackColor = SystemColors.Control;
        }

      // When the new hook list is one entry longer the selection moves down by one, and when
      // shorter it moves up by one (not below 0). So the same hook stays chosen if the two lists
      // differ only by one entry at their head.
      int OldCount = this.cboHookStart.Items.Count;
      int OldHook1 = this.cboHookStart.SelectedIndex;
      int OldHook2 = this.cboHookEnd.SelectedIndex;
      this.SetHooks((RnfInterStirType)(this.cboStirType.SelectedIndex + 1));
      int NewCount = this.cboHookStart.Items.Count;
      if (NewCount > OldCount)
        { this.cboHookStart.SelectedIndex = OldHook1 + 1;
          this.cboHookEnd.SelectedIndex   = OldHook2 + 1;
        }
      else if (NewCount < OldCount)
        { if (OldHook1 > 0)
            this.cboHookStart.SelectedIndex = OldHook1 - 1;
          else
            this.cboHookStart.SelectedIndex = 0;
          if (OldHook2 > 0)
            this.cboHookEnd.SelectedIndex   = OldHook2 - 1;
          else
            this.cboHookEnd.SelectedIndex   = 0;
        }
      else
        { this.cboHookStart.SelectedIndex = OldHook1;
          this.cboHookEnd.SelectedIndex   = OldHook2;
        }

      // Defaults are applied when the user changes the type after loading, or at load when the
      // stirrup has no hooks.
      if (this.m_bStarted || (this.m_InterStirr.Hook1 == null && this.m_InterStirr.Hook2 == null))
        { RnfInterStirType actType = (RnfInterStirType)(this.cboStirType.SelectedIndex + 1);
          System.Collections.ObjectModel.ReadOnlyCollection<REXHook> stirrupHook = null;
          if (actType == RnfInterStirType.DOUBLE)
            stirrupHook = this.ThisMainExtension.Data.InfoData.CollectionReinfStirrupTieHook;
          else
            stirrupHook = this.ThisMainExtension.Data.InfoData.CollectionReinfStirrupTieHookWithoutNull;

          int Hook1Angle;
          int Hook2Angle;
          // Defaults in degrees: PIN 135/90, STIRRUP and DIAMOND 135/135, SHACKLE 180/180, and any
          // other type, DOUBLE included, 0/0.
          switch (actType)
            { case RnfInterStirType.PIN:
                Hook1Angle = 135;
                Hook2Angle = 90;
                break;
              case RnfInterStirType.STIRRUP:
              case RnfInterStirType.DIAMOND:
                Hook1Angle = 135;
                Hook2Angle = 135;
                break;
              case RnfInterStirType.SHACKLE:
                Hook1Angle = 180;
                Hook2Angle = 180;
                break;
              default:
                Hook1Angle = 0;
                Hook2Angle = 0;
                break;
            }
          // Converts degrees to radians (π/180, so 135 gives about 2.356) and selects the first
          // hook within EpsilonRadian. If none matches, the shifted selection stays.
          for (int i = 0; i < stirrupHook.Count; i++)
            { if (Math.Abs(stirrupHook[i].Angle - (0.01745329251994329578889 * Hook1Angle)) < 
                  REXGeometry.EpsilonRadian)
                { this.cboHookStart.SelectedIndex = i;
                  break;
                }
            }

          for (int i = 0; i < stirrupHook.Count; i++)
            { if (Math.Abs(stirrupHook[i].Angle - (0.01745329251994329578889 * Hook2Angle)) < 
                  REXGeometry.EpsilonRadian)
                { this.cboHookEnd.SelectedIndex = i;
                  break;
                }
            }
        }


      // Puts the stirrup's stored lap length back in the box, replacing any typed value; during
      // loading SetDialog then sets 0 for types other than DOUBLE.
      this.ThisMainExtension.DFM.SetDataBase(this.edLapSplice, this.m_InterStirr.LapLength);
    }

    /// <summary>
    /// DOUBLE uses the full hook catalogue; every other type uses the list without the null entry.
    /// </summary>
    private void SetHooks(RnfInterStirType stirtype)
    { System.Collections.ObjectModel.ReadOnlyCollection<REXHook> stirrupHook = null;

      if (stirtype == RnfInterStirType.DOUBLE)
        stirrupHook = this.ThisMainExtension.Data.InfoData.CollectionReinfStirrupTieHook;
      else
        stirrupHook = this.ThisMainExtension.Data.InfoData.CollectionReinfStirrupTieHookWithoutNull;

      this.cboHookStart.AddToItemHook = stirrupHook;
      this.cboHookEnd.AddToItemHook   = stirrupHook;
    }

    private void butOK_Click(object sender, System.EventArgs e)
      { DialogResult = DialogResult.OK;
        Close();
      }


    /// <summary>
    /// Builds the tied-count list from the chosen start bar. PIN and DOUBLE list "2" upward with n
    /// minus the bar's own number entries; e.g. B=4, H=3 with "2" chosen gives n=4-2, so "2","3".
    /// STIRRUP and SHACKLE list only "1", and DIAMOND lists "1".."n".
    /// </summary>
    private void cboStartBarIdx_SelectedIndexChanged(object sender, EventArgs e)
    { this.cboTiedBarCount.Items.Clear();
      // Uses B while the 1-based position is below B, and H otherwise, e.g. the letter entries.
      int n = ((this.cboStartBarIdx.SelectedIndex + 1) < this.m_BarNumberB) ? this.m_BarNumberB : this.m_BarNumberH;
      int Step = 0;
      if (this.cboStartBarIdx.SelectedIndex >= 0)
        Step = this.m_BarIndexes[this.cboStartBarIdx.SelectedIndex];
      int index = 1;
      int StartIndx = 1;
      if (this.TypeStirrups == (int)RnfInterStirType.PIN ||
          this.TypeStirrups == (int)RnfInterStirType.DOUBLE)
        { StartIndx = 2;
          n = n - Step;
        }
      else if (this.TypeStirrups == (int)RnfInterStirType.STIRRUP ||
               this.TypeStirrups == (int)RnfInterStirType.SHACKLE)
        { StartIndx = 1;
          n = 1;
        }

      for (int i = index; i <= n; i++)
        { this.cboTiedBarCount.Items.Add(StartIndx.ToString());
          StartIndx++;
        }

      // With n at zero or below the list stays empty and nothing is selected.
      if (this.cboTiedBarCount.Items.Count > 0)
        this.cboTiedBarCount.SelectedIndex = 0;
    }

    /// <summary>
    /// The 'as' cast leaves the hook null if the item is not a REXHook.
    /// </summary>
    private void cboHookStart_SelectedIndexChanged(object sender, EventArgs e)
    { if (this.cboHookStart.SelectedIndex >= 0)
        this.m_Hook1 = this.cboHookStart.SelectedItem as REXHook;
    }
    private void cboHookEnd_SelectedIndexChanged(object sender, EventArgs e)
    { if (this.cboHookEnd.SelectedIndex >= 0)
        this.m_Hook2 = this.cboHookEnd.SelectedItem as REXHook;
    }

    #endregion

    /// <summary>
    /// Also fired from SetDialog. It keeps the type index, updates the controls and refills the
    /// start-bar list for the new type.
    /// </summary>
    private void cboStirType_SelectedIndexChanged(object sender, EventArgs e)
    { if (this.cboStirType.SelectedIndex >= 0)
        this.m_ComboImageIndx = this.cboStirType.SelectedIndex;

      this.ControlComboImage();

      this.butOK.Enabled = true;
      int StarterOld = this.cboStartBarIdx.SelectedIndex;
      switch (this.m_ComboImageIndx + 1)
        { case (int)RnfInterStirType.PIN:
          case (int)RnfInterStirType.DOUBLE:
            this.FillCboStart(true);
            // PIN and DOUBLE need at least two bars on a side; when both sides have fewer, OK
            // stays disabled.
            if (this.m_BarNumberH < 2 && this.m_BarNumberB < 2)
              this.butOK.Enabled = false;
            break;

          case (int)RnfInterStirType.STIRRUP:
          case (int)RnfInterStirType.SHACKLE:
            this.FillCboStart(false);
            break;
          case (int)RnfInterStirType.DIAMOND:
          default:
            break;
        }
      // Restores the previous start bar if it still fits, or else the first. Either way
      // cboStartBarIdx's handler then rebuilds the tied-count list.
      if (StarterOld >= 0 && StarterOld < this.cboStartBarIdx.Items.Count)
        this.cboStartBarIdx.SelectedIndex = StarterOld;
      else
        { if (this.cboStartBarIdx.Items.Count > 0)
            this.cboStartBarIdx.SelectedIndex = 0;
        }
    }


    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    { if( disposing )
        { if( components != null )
            components.Dispose();
        }

      // After the designer container is disposed (when disposing), the base form frees its own
      // resources.
      base.Dispose( disposing );
    }


    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StirrupsDefinitionDlg));
      this.grpMain = new System.Windows.Forms.GroupBox();
      this.edLapSplice = new REX.Controls.Forms.REXEditBox();
      this.lblLapSplice = new System.Windows.Forms.Label();
      this.chkSeismic = new System.Windows.Forms.CheckBox();
      this.cboStirType = new REX.Common.Engine.Controls.ComboBoxImage();
      this.lblStirType = new System.Windows.Forms.Label();
      this.cboHookEnd = new REX.DReinfColumn.Resources.Dialogs.UserComboBox();
      this.cboHookStart = new REX.DReinfColumn.Resources.Dialogs.UserComboBox();
      this.cboTiedBarCount = new REX.DReinfColumn.Resources.Dialogs.UserComboBox();
      this.cboStartBarIdx = new REX.DReinfColumn.Resources.Dialogs.UserComboBox();
      this.lblHookEnd = new System.Windows.Forms.Label();
      this.lblHookStart = new System.Windows.Forms.Label();
      this.lblTiedBarCount = new System.Windows.Forms.Label();
      this.lblStartBarIdx = new System.Windows.Forms.Label();
      this.butOK = new System.Windows.Forms.Button();
      this.butCancel = new System.Windows.Forms.Button();
      this.grpMain.SuspendLayout();
      this.SuspendLayout();
      // 
      // grpMain
      // 
      this.grpMain.Controls.Add(this.edLapSplice);
      this.grpMain.Controls.Add(this.lblLapSplice);
      this.grpMain.Controls.Add(this.chkSeismic);
      this.grpMain.Controls.Add(this.cboStirType);
      this.grpMain.Controls.Add(this.lblStirType);
      this.grpMain.Controls.Add(this.cboHookEnd);

      this.grpMain.Controls.Add(this.cboHookStart);
      this.grpMain.Controls.Add(this.cboTiedBarCount);
      this.grpMain.Controls.Add(this.cboStartBarIdx);
      this.grpMain.Controls.Add(this.lblHookEnd);

      this.grpMain.Controls.Add(this.lblHookStart);
      this.grpMain.Controls.Add(this.lblTiedBarCount);
      this.grpMain.Controls.Add(this.lblStartBarIdx);
      resources.ApplyResources(this.grpMain, "grpMain");
      this.grpMain.Name = "grpMain";
      this.grpMain.TabStop = false;
      // 
      // edLapSplice
      // 
      this.edLapSplice.BackColor = System.Drawing.SystemColors.Window;
      this.edLapSplice.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
      this.edLapSplice.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
      this.edLapSplice.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
      this.edLapSplice.Complex = false;
      this.edLapSplice.ComplexSpaceSeparator = false;
      this.edLapSplice.ComplexUnitOnEnd = false;
      this.edLapSplice.CorrectValue = "";
      this.edLapSplice.DataType = REX.Controls.Common.EControlType.Standard;
      this.edLapSplice.Epsilon = 0D;
      this.edLapSplice.InvalidCharacters = "";
      resources.ApplyResources(this.edLapSplice, "edLapSplice");
      this.edLapSplice.MaxTokens = 0;
      this.edLapSplice.MinTokens = 0;
      this.edLapSplice.Name = "edLapSplice";
      this.edLapSplice.OnDisableAction = REX.Controls.Common.EOnDisable.Disable;
      this.edLapSplice.OriginalTextOnEnter = false;
      this.edLapSplice.RangeMax = 0D;
      this.edLapSplice.RangeMin = 0D;
      this.edLapSplice.RememberCorrect = true;
      this.edLapSplice.RoundingFractional = REX.Controls.Common.EFractialRound.Round;
      this.edLapSplice.RoundingIncrement = 0.01D;
      this.edLapSplice.Separator = ",";
      this.edLapSplice.Tag = "UC_StructureDim";
      // 
      // lblLapSplice
      // 
      resources.ApplyResources(this.lblLapSplice, "lblLapSplice");
      this.lblLapSplice.Name = "lblLapSplice";
      // 
      // chkSeismic
      // 
      resources.ApplyResources(this.chkSeismic, "chkSeismic");
      this.chkSeismic.Name = "chkSeismic";
      this.chkSeismic.UseVisualStyleBackColor = true;
      // 
      // cboStirType
      // 
      this.cboStirType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.cboStirType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cboStirType.FormattingEnabled = true;
      resources.ApplyResources(this.cboStirType, "cboStirType");
      this.cboStirType.Name = "cboStirType";
      this.cboStirType.SelectedIndexChanged += new System.EventHandler(this.cboStirType_SelectedIndexChanged);
      // 
      // lblStirType
      // 
      resources.ApplyResources(this.lblStirType, "lblStirType");
      this.lblStirType.Name = "lblStirType";
      // 
      // cboHookEnd
      // 
      this.cboHookEnd.BackColor = System.Drawing.SystemColors.Window;
      this.cboHookEnd.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
      this.cboHookEnd.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
      this.cboHookEnd.ColorBackgroundStandard = System.Drawing.Color.LightGray;
      this.cboHookEnd.Complex = false;
      this.cboHookEnd.ComplexSpaceSeparator = false;
      this.cboHookEnd.ComplexUnitOnEnd = false;
      this.cboHookEnd.CorrectValue = "";
      this.cboHookEnd.DataType = REX.Controls.Common.EControlType.Standard;
      this.cboHookEnd.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.cboHookEnd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cboHookEnd.DropDownWidthLimit = 400;
      this.cboHookEnd.Epsilon = 0D;
      this.cboHookEnd.FormattingEnabled = true;
      this.cboHookEnd.InvalidCharacters = "";
      this.cboHookEnd.ListValidation = false;
      resources.ApplyResources(this.cboHookEnd, "cboHookEnd");
      this.cboHookEnd.MaxTokens = 0;
      this.cboHookEnd.MinTokens = 0;
      this.cboHookEnd.Name = "cboHookEnd";
      this.cboHookEnd.OnDisableAction = REX.Controls.Common.EOnDisable.LeaveActual;
      this.cboHookEnd.OriginalTextOnEnter = false;
      this.cboHookEnd.RangeMax = 0D;
      this.cboHookEnd.RangeMin = 0D;
      this.cboHookEnd.RememberCorrect = false;
      this.cboHookEnd.RoundingFractional = REX.Controls.Common.EFractialRound.Round;
      this.cboHookEnd.RoundingIncrement = 1E-08D;
      this.cboHookEnd.Separator = ".";
      this.cboHookEnd.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
      this.cboHookEnd.TextBoxMode = false;
      this.cboHookEnd.SelectedIndexChanged += new System.EventHandler(this.cboHookEnd_SelectedIndexChanged);
      // 
      // cboHookStart
      // 
      this.cboHookStart.BackColor = System.Drawing.SystemColors.Window;
      this.cboHookStart.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
      this.cboHookStart.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
      this.cboHookStart.ColorBackgroundStandard = System.Drawing.Color.LightGray;
      this.cboHookStart.Complex = false;
      this.cboHookStart.ComplexSpaceSeparator = false;
      this.cboHookStart.ComplexUnitOnEnd = false;
      this.cboHookStart.CorrectValue = "";
      this.cboHookStart.DataType = REX.Controls.Common.EControlType.Standard;
      this.cboHookStart.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.cboHookStart.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cboHookStart.DropDownWidthLimit = 400;
      this.cboHookStart.Epsilon = 0D;
      this.cboHookStart.FormattingEnabled = true;
      this.cboHookStart.InvalidCharacters = "";
      this.cboHookStart.ListValidation = false;
      resources.ApplyResources(this.cboHookStart, "cboHookStart");
      this.cboHookStart.MaxTokens = 0;
      this.cboHookStart.MinTokens = 0;
      this.cboHookStart.Name = "cboHookStart";
      this.cboHookStart.OnDisableAction = REX.Controls.Common.EOnDisable.LeaveActual;
      this.cboHookStart.OriginalTextOnEnter = false;
      this.cboHookStart.RangeMax = 0D;
      this.cboHookStart.RangeMin = 0D;
      this.cboHookStart.RememberCorrect = false;
      this.cboHookStart.RoundingFractional = REX.Controls.Common.EFractialRound.Round;
      this.cboHookStart.RoundingIncrement = 1E-08D;
      this.cboHookStart.Separator = ".";
      this.cboHookStart.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
      this.cboHookStart.TextBoxMode = false;
      this.cboHookStart.SelectedIndexChanged += new System.EventHandler(this.cboHookStart_SelectedIndexChanged);
      // 
      // cboTiedBarCount
      // 
      this.cboTiedBarCount.BackColor = System.Drawing.SystemColors.Window;
      this.cboTiedBarCount.CausesValidation = false;
      this.cboTiedBarCount.ColorBackgroundDisabled = System.Drawing.SystemColors.Window;
      this.cboTiedBarCount.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
      this.cboTiedBarCount.ColorBackgroundStandard = System.Drawing.Color.LightGray;
      this.cboTiedBarCount.Complex = false;
      this.cboTiedBarCount.ComplexSpaceSeparator = false;
      this.cboTiedBarCount.ComplexUnitOnEnd = false;
      this.cboTiedBarCount.CorrectValue = "";
      this.cboTiedBarCount.DataType = REX.Controls.Common.EControlType.Integer;
      this.cboTiedBarCount.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.cboTiedBarCount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cboTiedBarCount.DropDownWidthLimit = 400;
      this.cboTiedBarCount.Epsilon = 0D;
      this.cboTiedBarCount.FormattingEnabled = true;
      this.cboTiedBarCount.InvalidCharacters = "";
      this.cboTiedBarCount.ListValidation = false;
      resources.ApplyResources(this.cboTiedBarCount, "cboTiedBarCount");
      this.cboTiedBarCount.MaxTokens = 0;
      this.cboTiedBarCount.MinTokens = 0;
      this.cboTiedBarCount.Name = "cboTiedBarCount";
      this.cboTiedBarCount.OnDisableAction = REX.Controls.Common.EOnDisable.Disable;
      this.cboTiedBarCount.OriginalTextOnEnter = false;
      this.cboTiedBarCount.RangeMax = 0D;
      this.cboTiedBarCount.RangeMin = 0D;
      this.cboTiedBarCount.RememberCorrect = false;
      this.cboTiedBarCount.RoundingFractional = REX.Controls.Common.EFractialRound.Round;
      this.cboTiedBarCount.RoundingIncrement = 1E-08D;
      this.cboTiedBarCount.Separator = ".";
      this.cboTiedBarCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
      this.cboTiedBarCount.TextBoxMode = false;
      // 
      // cboStartBarIdx
      // 
      this.cboStartBarIdx.BackColor = System.Drawing.SystemColors.Window;
      this.cboStartBarIdx.CausesValidation = false;
      this.cboStartBarIdx.ColorBackgroundDisabled = System.Drawing.SystemColors.Window;
      this.cboStartBarIdx.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
      this.cboStartBarIdx.ColorBackgroundStandard = System.Drawing.Color.LightGray;
      this.cboStartBarIdx.Complex = false;
      this.cboStartBarIdx.ComplexSpaceSeparator = false;
      this.cboStartBarIdx.ComplexUnitOnEnd = false;
      this.cboStartBarIdx.CorrectValue = "";
      this.cboStartBarIdx.DataType = REX.Controls.Common.EControlType.Integer;
      this.cboStartBarIdx.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.cboStartBarIdx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cboStartBarIdx.DropDownWidthLimit = 400;
      this.cboStartBarIdx.Epsilon = 0D;
      this.cboStartBarIdx.FormattingEnabled = true;
      this.cboStartBarIdx.InvalidCharacters = "";
      this.cboStartBarIdx.ListValidation = false;
      resources.ApplyResources(this.cboStartBarIdx, "cboStartBarIdx");
      this.cboStartBarIdx.MaxTokens = 0;
      this.cboStartBarIdx.MinTokens = 0;
      this.cboStartBarIdx.Name = "cboStartBarIdx";
      this.cboStartBarIdx.OnDisableAction = REX.Controls.Common.EOnDisable.Disable;
      this.cboStartBarIdx.OriginalTextOnEnter = false;
      this.cboStartBarIdx.RangeMax = 0D;
      this.cboStartBarIdx.RangeMin = 0D;
      this.cboStartBarIdx.RememberCorrect = false;
      this.cboStartBarIdx.RoundingFractional = REX.Controls.Common.EFractialRound.Round;
      this.cboStartBarIdx.RoundingIncrement = 1E-08D;
      this.cboStartBarIdx.Separator = ".";
      this.cboStartBarIdx.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
      this.cboStartBarIdx.TextBoxMode = false;
      this.cboStartBarIdx.SelectedIndexChanged += new System.EventHandler(this.cboStartBarIdx_SelectedIndexChanged);
      // 
      // lblHookEnd
      // 
      resources.ApplyResources(this.lblHookEnd, "lblHookEnd");
      this.lblHookEnd.Name = "lblHookEnd";
      // 
      // lblHookStart
      // 
      resources.ApplyResources(this.lblHookStart, "lblHookStart");
      this.lblHookStart.Name = "lblHookStart";
      // 
      // lblTiedBarCount
      // 
      resources.ApplyResources(this.lblTiedBarCount, "lblTiedBarCount");
      this.lblTiedBarCount.Name = "lblTiedBarCount";
      // 
      // lblStartBarIdx
      // 
      resources.ApplyResources(this.lblStartBarIdx, "lblStartBarIdx");
      this.lblStartBarIdx.Name = "lblStartBarIdx";
      // 
      // butOK
      // 
      resources.ApplyResources(this.butOK, "butOK");
      this.butOK.Name = "butOK";
      this.butOK.UseVisualStyleBackColor = true;
      this.butOK.Click += new System.EventHandler(this.butOK_Click);
      // 
      // butCancel
      // 
      this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      resources.ApplyResources(this.butCancel, "butCancel");
      this.butCancel.Name = "butCancel";
      this.butCancel.UseVisualStyleBackColor = true;
      // 
      // StirrupsDefinitionDlg
      // 
      this.AcceptButton = this.butOK;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.butCancel;
      this.Controls.Add(this.butCancel);
      this.Controls.Add(this.butOK);
      this.Controls.Add(this.grpMain);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "StirrupsDefinitionDlg";
      this.grpMain.ResumeLayout(false);
      this.grpMain.PerformLayout();
      this.ResumeLayout(false);

    }

    #endregion
  }
}
