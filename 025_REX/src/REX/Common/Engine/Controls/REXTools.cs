using System;
using System.Drawing;
using System.Windows.Forms;
using REX.Controls.Forms.CREXEditbox;

namespace REX.Common.Engine.Controls
{
  /// <summary>
  /// Třída nástrojů pro práci s controly zaváděnými na dialogy.
  /// </summary>
  static class REXTools
  {
    /// <summary>
    /// Nastaví aktuální textovou podobu názvu jednotek na UI controlech.
    /// </summary>
    public static void UpdateUnitName(REXExtension Extension, Form form)
    {
      // The Form overload walks nested containers by default, so units inside group boxes and
      // panels are updated too.
      UpdateUnitName(Extension, form.Controls, true);
    }

    /// <summary>
    /// Nastaví aktuální textovou podobu názvu jednotek na UI controlech.
    /// </summary>
    public static void UpdateUnitName(REXExtension Extension, Form form, bool Recursive)
    {
      UpdateUnitName(Extension, form.Controls, Recursive);
    }

    /// <summary>
    /// Nastaví aktuální textovou podobu názvu jednotek na UI controlech.
    /// </summary>
    public static void UpdateUnitName(REXExtension Extension, UserControl userControl)
    {
      UpdateUnitName(Extension, userControl.Controls, true);
    }

    /// <summary>
    /// Nastaví aktuální textovou podobu názvu jednotek na UI controlech.
    /// </summary>
    public static void UpdateUnitName(REXExtension Extension, UserControl userControl, bool Recursive)
    {
      UpdateUnitName(Extension, userControl.Controls, Recursive);
    }

    /// <summary>
    /// Nastaví aktuální textovou podobu názvu jednotek na UI controlech.
    /// </summary>
    public static void UpdateUnitName(REXExtension Extension, Control.ControlCollection controls)
    {
      // Unlike the Form and UserControl overloads, this one does not recurse; only the controls
      // directly in the collection change.
      UpdateUnitName(Extension, controls, false);
    }

    /// <summary>
    /// Nastaví aktuální textovou podobu názvu jednotek na UI controlech.
    /// </summary>
    public static void UpdateUnitName(REXExtension Extension, Control.ControlCollection controls, bool Recursive)
    {
      // A control is relabelled only when its Tag carries a unit name; all other controls keep
      // their text.
      foreach (Control control in controls)
      {
        string UnitName = GetUnitName(control.Tag);    /* název jednotek kryté v Tagu se vybere */
        if ("" != UnitName)
        {
          // The control's whole Text is replaced by the unit display name, so this is meant for
          // labels that show nothing but the unit.
          control.Text = Extension.Units.DisplayName(UnitName);
        }

        // Recursion into child controls happens whether or not the parent itself had a unit tag.
        if (Recursive
          && (0 < control.Controls.Count))            /* opakuj rekurzi pro container (grupbox, panel apod.) */
        {
          UpdateUnitName(Extension, control.Controls, Recursive);
        }
      }
    }

    /// <summary>
    /// Vrátí řetězec jména jednotek z tagu.
    /// </summary>
    /// <param name="Tag">Tag control.</param>
    /// <returns>Texový řetězec názvu jednotky.</returns>
    public static string GetUnitName(object Tag)
    {
      // A null Tag yields an empty string, which the caller treats as "no unit".
      if (null != Tag)
      {
        string UnitName = Tag.ToString();              /* v Tagu je uložen název jednotek, pokud tam něco je */
        // The tag must be longer than the five-character prefix, so "UNIT_" alone gives no name;
        // "UNIT_m" gives "m".
        if (5 < UnitName.Length)
        {
          string Prefix = UnitName.Substring(0, 5);
          // The prefix check is case-sensitive, so "unit_m" is not recognised.
          if ("UNIT_" == Prefix)
          {
            return UnitName.Substring(5);
          }
        }
      }
      return "";                            /* pokud ne, vrací se prázdný řetězec */
    }

    /// <summary>
    /// Změna povolení/aktivace controlů.
    /// </summary>
    /// <param name="controls">Kolekce controlů.</param>
    /// <param name="enable">Logická hodnota.</param>
    public static void ChangeParamEnable(Control.ControlCollection controls, bool enable)
    {
      foreach (Control control in controls)
      {
        #region NumericUpDown

        // These checks are separate ifs rather than else-ifs, so a control deriving from more than
        // one listed type is handled by each matching branch.
        if (control is NumericUpDown numericUpDown)
        {
          numericUpDown.Enabled = enable;
          if (enable)
          {
            numericUpDown.ForeColor = SystemColors.ControlText;
          }
          else
          {
            numericUpDown.ForeColor = SystemColors.ControlDark;
          }
        }

        #endregion numericUpDown

        #region EditBox

        if (control is EditBox editBox)
        {
          // The disable action is set before the Tag test, so it applies even to edit boxes whose
          // Enabled state is left unchanged.
          editBox.OnDisableAction = EditBox.EOnDisable.eHIDE_FOREGROUND;    // Skrytí textu pokud je prvek skryt
          // An edit box with no Tag, or tagged "UC_SectionDiam", keeps its Enabled state; only its
          // disable action is switched to standard when enabling.
          if ((editBox.Tag != null) && (editBox.Tag.ToString() != "UC_SectionDiam"))
          {
            editBox.Enabled = enable;
          }
          else if (enable)
          {
            editBox.OnDisableAction = EditBox.EOnDisable.eSTANDARD;        // Standardní zobraznění pokud je prvek skryt
          }
        }

        #endregion editBox

        #region REXEditBox

        if (control is REX.Controls.Forms.REXEditBox rexEditBox)
        {
          rexEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.eVISIBLE;    // Skrytí textu pokud je prvek skryt
          // For REX edit boxes, both "UC_SectionDiam" and "UC_BarDiameter" are exempt from
          // enabling or disabling, as are boxes with no Tag.
          if ((rexEditBox.Tag != null)
            && (rexEditBox.Tag.ToString() != "UC_SectionDiam")
            && (rexEditBox.Tag.ToString() != "UC_BarDiameter"))
          {
            rexEditBox.Enabled = enable;
          }
          else if (enable)
          {
            rexEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.eSTANDARD;    // Standardní zobraznění pokud je prvek skryt
          }
        }

        #endregion editBox

        #region Label

        // Labels are only recoloured, never disabled, so they still show their text in grey.
        if (control is Label label)
        {
          if (enable)
          {
            label.ForeColor = SystemColors.ControlText;
          }
          else
          {
            label.ForeColor = SystemColors.ControlDark;
          }
        }

        #endregion Label

        #region REXComboBox

        // On enabling, the combo is enabled before its colour and disable action change; on
        // disabling, the colour changes first.
        if (control is REX.Controls.Forms.REXComboBox rexComboBox)
        {
          if (enable)
          {
            rexComboBox.Enabled = enable;                                   /* combo se povolí */
            rexComboBox.BackColor = SystemColors.Window;
            rexComboBox.OnDisableAction = REX.Controls.Common.EOnDisable.eSTANDARD;    // Standardní zobraznění pokud je prvek skryt
          }
          else
          {
            rexComboBox.BackColor = SystemColors.Control;
            rexComboBox.Enabled = enable;                                   /* combo se zakáže */
            rexComboBox.OnDisableAction = REX.Controls.Common.EOnDisable.eVISIBLE;    // Skrytí textu pokud je prvek skryt
          }
        }

        #endregion REXComboBox

        #region combo

        else if (control is ComboBox combo)          /* combo - chybí vlastnost OnDisableAction */
        {
          // A plain combo with a Tag is only recoloured and stays enabled; only untagged combos
          // have Enabled changed.
          if (combo.Tag != null)
          {
            if (enable)
            {
              combo.BackColor = SystemColors.Window;
            }
            else
            {
              combo.BackColor = SystemColors.Control;
            }
          }
          else if (enable)
          {
            combo.Enabled = enable;                                         /* combo se povolí */
            combo.BackColor = SystemColors.Window;
          }
          else
          {
            combo.Enabled = enable;                                         /* combo se zakáže */
            combo.BackColor = SystemColors.Control;
          }
        }

        #endregion combo

        // Recursion runs for every control with children, including ones handled above, so a
        // panel's own state and its children's both change.
        if (0 < control.Controls.Count)
        {
          ChangeParamEnable(control.Controls, enable);
        }
      }
    }

    /// <summary>
    /// Změna viditelnosti controlů.
    /// </summary>
    /// <param name="controls">Kolekce controlů.</param>
    /// <param name="visible">Logická hodnota.</param>
    public static void ChangeHidden(Control.ControlCollection controls, bool visible)
    {
      foreach (Control control in controls)
      {
        #region numericUpDown

        // Visibility is set only on the listed control types; containers such as panels stay
        // visible while their contents are hidden.
        if (control is NumericUpDown numericUpDown)
        {
          numericUpDown.Visible = visible;
        }

        #endregion numericUpDown

        #region EditBox

        if (control is EditBox editBox)
        {
          editBox.Visible = visible;
        }

        #endregion editBox

        #region rexEditBox

        if (control is REX.Controls.Forms.REXEditBox rexEditBox)
        {
          rexEditBox.Visible = visible;
        }

        #endregion editBox

        #region label

        if (control is Label label)
        {
          label.Visible = visible;
        }

        #endregion label

        #region combo

        if (control is ComboBox combo)          /* combo */
        {
          combo.Visible = visible;                                          /* combo se zviditelní/skryje */
        }

        #endregion combo

        // Children are searched even when their container is left visible, so nested inputs are
        // hidden individually.
        if (0 < control.Controls.Count)
        {
          ChangeHidden(control.Controls, visible);
        }
      }
    }
  }
}
