/*
 * Keeps the masonry parameters in step between this control's edit boxes, registered with
 * ThisExtension.DFM under names such as "MasonryKr", and the shared Data object. Picking a group-1
 * option enables the matching sub-group box and selects its first option. UpdateKr,
 * UpdateAlfauAlfa1, UpdateQ0 and UpdateQxy then recompute the values in that order, because each
 * later step reads what an earlier one stored in DFM. SetDialog copies Data into the controls,
 * SetData copies the controls back into Data, and the three save buttons write the resulting
 * behaviour factor into Qx, Qy or Qz together with notes and a ductility class.
 */
using System;
using System.Windows.Forms;
using REX.Common;
using Autodesk.REX.Framework;
using REX.NTC2008QCalculator.Resources.Strings;

namespace REX.NTC2008QCalculator.Resources.Dialogs
{
  public partial class SubControlMasonry : REXExtensionControl
  {
    public SubControlMasonry(REXExtension Ext)
      : base(Ext)
    {
      InitializeComponent();
      // All four boxes are registered as unitless with factor 1, so the DFM base values equal the
      // numbers shown.
      ThisExtension.DFM.AddUnitObject(rexEditBoxMasonryKr, "MasonryKr", EUnitType.eut_none, 1);
      ThisExtension.DFM.AddUnitObject(rexEditBoxMasonryAlfauAlfa1, "MasonryAlfauAlfa1", EUnitType.eut_none, 1);
      ThisExtension.DFM.AddUnitObject(rexEditBoxMasonryQ0, "MasonryQ0", EUnitType.eut_none, 1);
      ThisExtension.DFM.AddUnitObject(rexEditBoxMasonryQxy, "MasonryQxy", EUnitType.eut_none, 1);
      // Limits accepted input: the alfa ratio to 1.0–2.5 and Qxy to 1–100.
      ThisExtension.DFM.SetBaseMinValue("MasonryAlfauAlfa1", true, 1.0);
      ThisExtension.DFM.SetBaseMaxValue("MasonryAlfauAlfa1", true, 2.5);
      ThisExtension.DFM.SetBaseMinValue("MasonryQxy", true, 1.0);
      ThisExtension.DFM.SetBaseMaxValue("MasonryQxy", true, 100.0);

      // The order is the dependency order: q0 reads the alfa ratio from DFM, and Qxy reads q0 and
      // Kr, so reordering these calls would compute from stale values.
      UpdateKr();
      UpdateAlfauAlfa1();
      UpdateQ0();
      UpdateQxy();
    }

    internal Extension ThisMainExtension
    {
      get
      {
        // With "as", the getter returns null when the extension is not an Extension.
        return ThisExtension as Extension;
      }
    }

    /// <summary>
    /// Copies every option state and value from the controls into Data, then reruns the update
    /// chain so the automatic values match the saved options.
    /// </summary>
    public void SetData()
    {
      Data D = ThisMainExtension.Data;
    
      #region Masonry Kr
      D.MasonryGroup1Type1 = radioButtonMasonryGroup1Type1.Checked;
      D.MasonryGroup1Type2 = radioButtonMasonryGroup1Type2.Checked;
      D.MasonryGroup1Type3 = radioButtonMasonryGroup1Type3.Checked;

      D.MasonryGroup2aType1 = radioButtonMasonryGroup2aType1.Checked;
      D.MasonryGroup2aType2 = radioButtonMasonryGroup2aType2.Checked;
      D.MasonryGroup2bType1 = radioButtonMasonryGroup2bType1.Checked;
      D.MasonryGroup2bType2 = radioButtonMasonryGroup2bType2.Checked;

      D.MasonryReg = checkBoxMasonryReg.Checked;
      D.MasonryAutoAlfa = checkBoxMasonryAutoAlfa.Checked;
      D.MasonryAutoQxy = checkBoxMasonryAutoQ.Checked;      

      #endregion
      #region Masonry Kr and q0

      // Kr's box is read-only and is always set by UpdateKr, so its DFM value is taken as it
      // stands.
      D.MasonryKr = ThisExtension.DFM.GetDataBase("MasonryKr");

      SetDataAlfauAlfa1();

      D.MasonryQ0 = ThisExtension.DFM.GetDataBase("MasonryQ0");

      SetDataQxy();

      #endregion

      UpdateKr();
      UpdateAlfauAlfa1();
      UpdateQ0();
      UpdateQxy();
    }

    /// <summary>
    /// A non-standard ControlState or empty text means the typed value was not accepted, so the
    /// last good Data value is written back into the box; otherwise the box's value becomes the new
    /// Data value.
    /// </summary>
    private void SetDataAlfauAlfa1()
    {
      Data D = ThisMainExtension.Data;

      if (rexEditBoxMasonryAlfauAlfa1.ControlState != REX.Controls.Common.EControlState.standard || rexEditBoxMasonryAlfauAlfa1.Text == "")
        ThisExtension.DFM.SetDataBase("MasonryAlfauAlfa1", D.MasonryAlfauAlfa1);
      else
        D.MasonryAlfauAlfa1 = ThisExtension.DFM.GetDataBase("MasonryAlfauAlfa1");
    }

    private void SetDataQxy()
    {
      Data D = ThisMainExtension.Data;

      // In automatic mode Qxy is computed by UpdateQxy, so the box is not read.
      if (checkBoxMasonryAutoQ.Checked == false)
      {
        if (rexEditBoxMasonryQxy.ControlState != REX.Controls.Common.EControlState.standard
          || rexEditBoxMasonryQxy.Text == "")
          ThisExtension.DFM.SetDataBase("MasonryQxy", D.MasonryQxy);
        else
          D.MasonryQxy = ThisExtension.DFM.GetDataBase("MasonryQxy");
      }
    }

    /// <summary>
    /// Pushes Data into the controls. Setting Checked fires the CheckedChanged handlers, which
    /// rerun the update chain and can overwrite Data's Qxy and alfa ratio, so the manual values are
    /// saved first.
    /// </summary>
    public void SetDialog()
    {
      Data D = ThisMainExtension.Data;
      double tmpQxy = D.MasonryQxy;
      double tmpAlfaU = D.MasonryAlfauAlfa1;

      // Group-1 handlers clear and then preselect a sub-option, so the group-2 states are assigned
      // after them to override those defaults.
      radioButtonMasonryGroup1Type1.Checked = D.MasonryGroup1Type1;
      radioButtonMasonryGroup1Type2.Checked = D.MasonryGroup1Type2;
      radioButtonMasonryGroup1Type3.Checked = D.MasonryGroup1Type3;

      radioButtonMasonryGroup2aType1.Checked = D.MasonryGroup2aType1;
      radioButtonMasonryGroup2aType2.Checked = D.MasonryGroup2aType2;
      radioButtonMasonryGroup2bType1.Checked = D.MasonryGroup2bType1;
      radioButtonMasonryGroup2bType2.Checked = D.MasonryGroup2bType2;

      checkBoxMasonryReg.Checked = D.MasonryReg;
      checkBoxMasonryAutoQ.Checked = D.MasonryAutoQxy;
      checkBoxMasonryAutoAlfa.Checked = D.MasonryAutoAlfa;


      UpdateKr();
      UpdateAlfauAlfa1();
      UpdateQ0();
      UpdateQxy();

      // Writes the recomputed Data values into the edit boxes.
      ThisExtension.DFM.SetDataBase("MasonryKr", D.MasonryKr);
      ThisExtension.DFM.SetDataBase("MasonryAlfauAlfa1", D.MasonryAlfauAlfa1);
      ThisExtension.DFM.SetDataBase("MasonryQ0", D.MasonryQ0);
      ThisExtension.DFM.SetDataBase("MasonryQxy", D.MasonryQxy);

      // With automatic mode off, the saved manual value replaces whatever the handlers computed.
      if (checkBoxMasonryAutoQ.Checked == false)
      {
        D.MasonryQxy = tmpQxy;
        ThisExtension.DFM.SetDataBase("MasonryQxy", tmpQxy);
      }

      if (checkBoxMasonryAutoAlfa.Checked == false)
      {
        D.MasonryAlfauAlfa1 = tmpAlfaU;
        ThisExtension.DFM.SetDataBase("MasonryAlfauAlfa1", tmpAlfaU);
      }
    }

    private void UncheckMasonryOrdinary()
    {
      radioButtonMasonryGroup2aType1.Checked = false;
      radioButtonMasonryGroup2aType2.Checked = false;
    }

    private void UncheckMasonryReinforced()
    {
      radioButtonMasonryGroup2bType1.Checked = false;
      radioButtonMasonryGroup2bType2.Checked = false;
    }

    /// <summary>
    /// Clears all four sub-options and disables both sub-group boxes. Each caller then re-enables
    /// at most one box, and Type3 leaves both disabled.
    /// </summary>
    private void UncheckMuraturaPanel()
    {
      UncheckMasonryOrdinary();
      UncheckMasonryReinforced();

      groupBoxMasonryOrdinary.Enabled = false;
      groupBoxMasonryReinforced.Enabled = false;
    }

    /// <summary>
    /// Kr has no manual mode: 1.0 when the regularity box is checked, else 0.8.
    /// </summary>
    private void UpdateKr()
    {
      Data D = ThisMainExtension.Data;

      if (checkBoxMasonryReg.Checked)
      {
        ThisExtension.DFM.SetDataBase("MasonryKr", 1.0);
        D.MasonryKr = 1.0;
      }
      else
      {
        ThisExtension.DFM.SetDataBase("MasonryKr", 0.8);
        D.MasonryKr = 0.8;
      }
    }

    /// <summary>
    /// Runs only in automatic mode. Only a sub-option that is checked and enabled counts; Enabled
    /// is also false when its group box is disabled. If no case matches, the previous value is
    /// kept. Example: Group1Type1 with 2aType2 gives 1.8, and Group1Type3 gives 1.3.
    /// </summary>
    private void UpdateAlfauAlfa1()
    {
      Data D = ThisMainExtension.Data;

      if (checkBoxMasonryAutoAlfa.Checked)
      {
        if (radioButtonMasonryGroup2aType1.Checked && radioButtonMasonryGroup2aType1.Enabled == true)
        {
          ThisExtension.DFM.SetDataBase("MasonryAlfauAlfa1", 1.4);
          D.MasonryAlfauAlfa1 = 1.4;
        }
        if (radioButtonMasonryGroup2aType2.Checked && radioButtonMasonryGroup2aType2.Enabled == true)
        {
          ThisExtension.DFM.SetDataBase("MasonryAlfauAlfa1", 1.8);
          D.MasonryAlfauAlfa1 = 1.8;
        }

        if (radioButtonMasonryGroup2bType1.Checked && radioButtonMasonryGroup2bType1.Enabled == true)
        {
          ThisExtension.DFM.SetDataBase("MasonryAlfauAlfa1", 1.3);
          D.MasonryAlfauAlfa1 = 1.3;
        }
        if (radioButtonMasonryGroup2bType2.Checked && radioButtonMasonryGroup2bType2.Enabled == true)
        {
          ThisExtension.DFM.SetDataBase("MasonryAlfauAlfa1", 1.5);
          D.MasonryAlfauAlfa1 = 1.5;
        }

        if (radioButtonMasonryGroup1Type3.Checked && radioButtonMasonryGroup1Type3.Enabled == true)
        {
          ThisExtension.DFM.SetDataBase("MasonryAlfauAlfa1", 1.3);
          D.MasonryAlfauAlfa1 = 1.3;
        }
      }
    }

    /// <summary>
    /// q0 is 2.0, 2.5 or 3.0 times the alfa ratio read from DFM, depending on the group-1 option.
    /// Example: Type1 with ratio 1.8 gives 3.6. With no option checked, q0 is 0.
    /// </summary>
    private void UpdateQ0()
    {
      double q0 = 0.0;

      if (radioButtonMasonryGroup1Type1.Checked)
      {
        q0 = 2.0 * ThisExtension.DFM.GetDataBase("MasonryAlfauAlfa1");
      }
      if (radioButtonMasonryGroup1Type2.Checked)
      {
        q0 = 2.5 * ThisExtension.DFM.GetDataBase("MasonryAlfauAlfa1"); 
      }
      if (radioButtonMasonryGroup1Type3.Checked)
      {
        q0 = 3.0 * ThisExtension.DFM.GetDataBase("MasonryAlfauAlfa1");
      }

      ThisExtension.DFM.SetDataBase("MasonryQ0", q0);
      ThisMainExtension.Data.MasonryQ0 = q0;
    }

    #region [ EVENT - SUB ]

    /// <summary>
    /// None of these handlers tests Checked, so each also runs when its button is cleared because a
    /// sibling became checked.
    /// </summary>
    private void radioButtonMasonryGroup1Type1_CheckedChanged(object sender, EventArgs e)
    {
      UncheckMuraturaPanel();
      groupBoxMasonryOrdinary.Enabled = true;
      // Checking this sub-option fires its own handler as well, before the recomputation below.
      radioButtonMasonryGroup2aType1.Checked = true;

      UpdateAlfauAlfa1();
      UpdateQ0();
      UpdateQxy();
    }

    private void radioButtonMasonryGroup1Type2_CheckedChanged(object sender, EventArgs e)
    {
      UncheckMuraturaPanel();
      groupBoxMasonryReinforced.Enabled = true;
      radioButtonMasonryGroup2bType1.Checked = true;

      UpdateAlfauAlfa1();
      UpdateQ0();
      UpdateQxy();
    }

    /// <summary>
    /// Type3 has no sub-options; its alfa ratio comes from the Type3 case in UpdateAlfauAlfa1.
    /// </summary>
    private void radioButtonMasonryGroup1Type3_CheckedChanged(object sender, EventArgs e)
    {
      UncheckMuraturaPanel();

      UpdateAlfauAlfa1();
      UpdateQ0();
      UpdateQxy();
    }

    /// <summary>
    /// Kr changes Qxy only through UpdateQxy, but q0 is refreshed as well so both values stay
    /// current.
    /// </summary>
    private void checkBoxMasonryReg_CheckedChanged(object sender, EventArgs e)
    {
      UpdateKr();
      UpdateQ0();
      UpdateQxy();
    }

    private void radioButtonMasonryGroup2aType1_CheckedChanged(object sender, EventArgs e)
    {
      UpdateAlfauAlfa1();
      UpdateQ0();
      UpdateQxy();
    }

    private void radioButtonMasonryGroup2aType2_CheckedChanged(object sender, EventArgs e)
    {
      UpdateAlfauAlfa1();
      UpdateQ0();
      UpdateQxy();
    }

    private void radioButtonMasonryGroup2bType1_CheckedChanged(object sender, EventArgs e)
    {
      UpdateAlfauAlfa1();
      UpdateQ0();
      UpdateQxy();
    }

    private void radioButtonMasonryGroup2bType2_CheckedChanged(object sender, EventArgs e)
    {
      UpdateAlfauAlfa1();
      UpdateQ0();
      UpdateQxy();
    }

    /// <summary>
    /// In automatic mode the ratio is recomputed and its box locked. Turning automatic mode off
    /// unlocks the box and keeps the current value until the user edits it.
    /// </summary>
    private void checkBoxAutoAlfaMur_CheckedChanged(object sender, EventArgs e)
    {
      if (checkBoxMasonryAutoAlfa.Checked)
      {
        UpdateAlfauAlfa1();
        rexEditBoxMasonryAlfauAlfa1.Enabled = false;
      }
      else
        rexEditBoxMasonryAlfauAlfa1.Enabled = true;

      UpdateQ0();
      UpdateQxy();
    }

    /// <summary>
    /// Applies the same accept-or-restore rule as SetDataAlfauAlfa1, then recomputes q0 and Qxy
    /// because both depend on the ratio.
    /// </summary>
    private void rexEditBoxManAlfauAlfa1_Leave(object sender, EventArgs e)
    {
      Data D = ThisMainExtension.Data;

      if (rexEditBoxMasonryAlfauAlfa1.ControlState != REX.Controls.Common.EControlState.standard || rexEditBoxMasonryAlfauAlfa1.Text == "")
        ThisExtension.DFM.SetDataBase("MasonryAlfauAlfa1", D.MasonryAlfauAlfa1);
      else
        D.MasonryAlfauAlfa1 = ThisExtension.DFM.GetDataBase("MasonryAlfauAlfa1");

      UpdateQ0();
      UpdateQxy();
    }

    /// <summary>
    /// Turning automatic mode off keeps the last computed Qxy in the box as the starting manual
    /// value.
    /// </summary>
    private void checkBoxMasonryAutoQ_CheckedChanged(object sender, EventArgs e)
    {
      if (checkBoxMasonryAutoQ.Checked)
      {
        rexEditBoxMasonryQxy.Enabled = false;
        UpdateQxy();
      }
      else
        rexEditBoxMasonryQxy.Enabled = true;
    }

    private void rexEditBoxQxy_Leave(object sender, EventArgs e)
    {
      Data D = ThisMainExtension.Data;

      if (checkBoxMasonryAutoQ.Checked == false)
      {
        if (rexEditBoxMasonryQxy.ControlState != REX.Controls.Common.EControlState.standard
          || rexEditBoxMasonryQxy.Text == "")
          ThisExtension.DFM.SetDataBase("MasonryQxy", D.MasonryQxy);
        else
          D.MasonryQxy = ThisExtension.DFM.GetDataBase("MasonryQxy");
      }
    }

    /// <summary>
    /// Acts only while the box is enabled, which it is after automatic alfa is turned off, so
    /// values written into it in automatic mode are not taken back as user input. Invalid or empty
    /// text is ignored and left to the Leave handler.
    /// </summary>
    private void rexEditBoxManAlfauAlfa1_TextChanged(object sender, EventArgs e)
    {
      if (rexEditBoxMasonryAlfauAlfa1.Enabled)
      {
        Data D = ThisMainExtension.Data;

        if (rexEditBoxMasonryAlfauAlfa1.ControlState == REX.Controls.Common.EControlState.standard
          && rexEditBoxMasonryAlfauAlfa1.Text != "")
        {
          D.MasonryAlfauAlfa1 = ThisExtension.DFM.GetDataBase("MasonryAlfauAlfa1");

          UpdateQ0();
          UpdateQxy();
        }
      }
    }

    /// <summary>
    /// The checked group-1 option selects the class; with none checked, ductilityClass is left
    /// unchanged.
    /// </summary>
    private void SaveDuctilityClass()
    {
      Data D = ThisMainExtension.Data;
      if (radioButtonMasonryGroup1Type1.Checked)
        D.ductilityClass = DuctilityClass.MasonryAnyReinf;

      if (radioButtonMasonryGroup1Type2.Checked)
        D.ductilityClass = DuctilityClass.MasonryReinf;

      if (radioButtonMasonryGroup1Type3.Checked)
        D.ductilityClass = DuctilityClass.MasonryReinfCapDes;
    }

    /// <summary>
    /// Recomputes first so the stored Qx reflects the current options, not the last update.
    /// </summary>
    private void buttonSaveQx_Click(object sender, EventArgs e)
    {
      UpdateKr();
      UpdateQ0();
      UpdateQxy();
      Data D = ThisMainExtension.Data;

      D.Qx = ThisExtension.DFM.GetDataBase("MasonryQxy");
      D.QxNotes = MasonryNotes("Qx");
      SaveDuctilityClass();
    }

    private void buttonSaveQy_Click(object sender, EventArgs e)
    {
      UpdateKr();
      UpdateQ0();
      UpdateQxy();
      Data D = ThisMainExtension.Data;

      D.Qy = ThisExtension.DFM.GetDataBase("MasonryQxy");
      D.QyNotes = MasonryNotes("Qy");
      SaveDuctilityClass();
    }

    private void buttonSaveQz_Click(object sender, EventArgs e)
    {
      UpdateKr();
      UpdateQ0();
      UpdateQxy();
      Data D = ThisMainExtension.Data;

      // Qz does not depend on the options: it is always 1.5, noted with the masonry name.
      D.Qz = 1.5;
      D.QzNotes = Texts.Masonry_Name;
      SaveDuctilityClass();
    }

    #endregion

    /// <summary>
    /// Updates Data only in manual mode and only for accepted, non-empty input.
    /// </summary>
    private void rexEditBoxMasonryQxy_TextChanged(object sender, EventArgs e)
    {
      if (checkBoxMasonryAutoQ.Checked == false)
      {
        Data D = ThisMainExtension.Data;
        if (rexEditBoxMasonryQxy.ControlState == REX.Controls.Common.EControlState.standard
          && rexEditBoxMasonryQxy.Text != "")
        {
          D.MasonryQxy = ThisExtension.DFM.GetDataBase("MasonryQxy");
        }
      }
    }

    /// <summary>
    /// In manual mode Qxy is left as the user entered it. In automatic mode it is q0 × Kr; for
    /// example 3.6 × 0.8 = 2.88 when the regularity box is unchecked.
    /// </summary>
    private void UpdateQxy()
    {
      Data D = ThisMainExtension.Data;
      
      if (checkBoxMasonryAutoQ.Checked)
      {
        double q = ThisExtension.DFM.GetDataBase("MasonryQ0") * ThisExtension.DFM.GetDataBase("MasonryKr");
        ThisExtension.DFM.SetDataBase("MasonryQxy", q);
        D.MasonryQxy = q;
      }
    }

    /// <summary>
    /// Builds the group-1 text, then the text of the checked sub-option: the 2b options use the
    /// Masonry_Group3 strings. It ends with Kr and q0 to two decimals, for example "Kr = 0.80; q0 =
    /// 3.60; ".
    /// </summary>
    private string MasonryNotes(string qtype)
    {
      string notes = "";
      string zp = "; ";
      if (radioButtonMasonryGroup1Type1.Checked)
      {
        notes = Texts.Masonry_Group1_Type1 + " ";
        if (radioButtonMasonryGroup2aType1.Checked)
        {
          notes += Texts.Masonry_Group2_Type1 + zp;
        }
        else if (radioButtonMasonryGroup2aType2.Checked)
        {
          notes += Texts.Masonry_Group2_Type2 + zp;
        }
      }
      else if (radioButtonMasonryGroup1Type2.Checked)
      {
        notes = Texts.Masonry_Group1_Type2 + " ";
        if (radioButtonMasonryGroup2bType1.Checked)
        {
          notes += Texts.Masonry_Group3_Type1 + zp;
        }
        else if (radioButtonMasonryGroup2bType2.Checked)
        {
          notes += Texts.Masonry_Group3_Type2 + zp;
        }
      }
      else if (radioButtonMasonryGroup1Type3.Checked)
      {
        notes = Texts.Masonry_Group1_Type3 + " ";        
      }

      Data D = ThisMainExtension.Data;
      notes += "Kr = " + string.Format("{0:0.00}", D.MasonryKr) + zp;
      notes += "q0 = " + string.Format("{0:0.00}", D.MasonryQ0) + zp;

      return notes;
    }
  }
}
