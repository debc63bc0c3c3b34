/*
 * Edits the main top and bottom bars stored in Data.FormsMain. SetDialog fills the combo lists and
 * loads the stored values into the controls. It then sets Initialize, which lets SetBarsCount and
 * SetBarsLength apply limits from the stirrup page and the beam height. Until Initialize is set,
 * the public getters return the stored data, and afterwards they return what the controls show, so
 * other pages can read the values before this page has been shown. SetData writes the controls
 * back to the data only after SetDialog has run.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using REX.Common;
using REX.Common.Reinforcement;
using REX.Common.Structural.Concrete;
using REX.Controls.Forms;
using REX.DReinfColumn.Resources.Dialogs;

namespace REX.DReinfBeam.Resources.Dialogs
{
  /// <summary>
  /// Page of the main longitudinal bars (Data.FormsMain): number, bar and hook of the top and bottom bars and
  /// the legs at the beam's ends (A left, B right).
  /// </summary>
  internal class UserControlBarsMain : REXExtensionControl
  {
    private readonly Extension m_Ext;
    private NumericUpDown nudTop, nudBot;
    private UserComboBox cbTopBar, cbBotBar, cbTopHook, cbBotHook;
    private REXEditBox edTopA, edTopB, edBotA, edBotB;

    public UserControlBarsMain(REXExtension Ext)
      : base(Ext)
    {
      m_Ext = (Extension)Ext;
      InitializeComponent();
    }

    /// <summary>Set once the page shows the data.</summary>
    public bool Initialize { get; private set; }

    private Data.UserCntrlBarMain Main
    {
      get { return m_Ext.Data.FormsMain; }
    }

    /// <summary>
    /// Before SetDialog has run this returns the stored bar, so callers get a bar even if the page
    /// was never opened.
    /// </summary>
    public REXBar TopBar
    {
      get { return Initialize ? cbTopBar.SelectedItem as REXBar : Main.RebarTop; }
    }

    public REXBar BottomBar
    {
      get { return Initialize ? cbBotBar.SelectedItem as REXBar : Main.RebarBot; }
    }

    public REXBarParam TopParam
    {
      // Called with Main.ParamTop as the former parameter, so the chosen bar keeps the steel
      // material already in use where it has one.
      get { return Initialize ? ParamOf(TopBar, Main.ParamTop) : Main.ParamTop; }
    }

    public REXBarParam BottomParam
    {
      get { return Initialize ? ParamOf(BottomBar, Main.ParamBot) : Main.ParamBot; }
    }

    /// <summary>
    /// Reads the edit box through DFM, which registered the box as a length in Group.
    /// </summary>
    public double GetLenghtATop
    {
      get { return Initialize ? m_Ext.DFM.GetDataBase(edTopA) : Main.LengthA; }
    }

    public double GetLenghtBTop
    {
      get { return Initialize ? m_Ext.DFM.GetDataBase(edTopB) : Main.LengthB; }
    }

    public double GetLengthABottom
    {
      get { return Initialize ? m_Ext.DFM.GetDataBase(edBotA) : Main.BottomLengthA; }
    }

    public double GetLengthBBottom
    {
      get { return Initialize ? m_Ext.DFM.GetDataBase(edBotB) : Main.BottomLengthB; }
    }

    /// <summary>The parameters of the bar in the steel of the former ones (else its first).</summary>
    private static REXBarParam ParamOf(REXBar bar, REXBarParam former)
    {
      // With no bar chosen the parameter is null, and SetData then stores null.
      if (bar == null)
        return null;
      foreach (REXBarParam p in bar.CollectionParameter)
        if (former != null && p.Material != null && former.Material != null && p.Material.Name == former.Material.Name)
          return p;
      // If no parameter shares the former material, the bar's first parameter is used, or null if
      // the bar has none.
      return bar.CountParameter > 0 ? bar.GetParameter(0) : null;
    }

    public void SetDialog()
    {
      Data data = m_Ext.Data;
      cbTopBar.AddToItemBar = data.InfoData.CollectionReinfBar;
      cbBotBar.AddToItemBar = data.InfoData.CollectionReinfBar;
      cbTopHook.AddToItemHook = data.InfoData.CollectionReinfHook;
      cbBotHook.AddToItemHook = data.InfoData.CollectionReinfHook;
      // The lists must be filled first, or these selections find no matching item.
      cbTopBar.SelectedItem = Main.RebarTop;
      cbBotBar.SelectedItem = Main.RebarBot;
      cbTopHook.SelectedItem = Main.HookTop;
      cbBotHook.SelectedItem = Main.HookBot;
      // NumericUpDown.Value throws outside Minimum..Maximum, so the stored count is clamped first;
      // for example a stored 60 shows as 50.
      nudTop.Value = Math.Max(nudTop.Minimum, Math.Min(nudTop.Maximum, Main.CountTop));
      nudBot.Value = Math.Max(nudBot.Minimum, Math.Min(nudBot.Maximum, Main.CountBot));
      m_Ext.DFM.SetDataBase(edTopA, Main.LengthA);
      m_Ext.DFM.SetDataBase(edTopB, Main.LengthB);
      m_Ext.DFM.SetDataBase(edBotA, Main.BottomLengthA);
      m_Ext.DFM.SetDataBase(edBotB, Main.BottomLengthB);
      // Must come before the two calls below, since both return at once while Initialize is false.
      Initialize = true;
      SetBarsCount();
      SetBarsLength();
    }

    public void SetData()
    {
      if (!Initialize)
        return;
      // The parameters are read before Main.ParamTop/ParamBot are overwritten, so the material
      // match still uses the previous parameters.
      Main.ParamTop = TopParam;
      Main.ParamBot = BottomParam;
      Main.RebarTop = TopBar;
      Main.RebarBot = BottomBar;
      // With no hook selected, the stored hook stays in place.
      Main.HookTop = cbTopHook.SelectedItem as REXHook ?? Main.HookTop;
      Main.HookBot = cbBotHook.SelectedItem as REXHook ?? Main.HookBot;
      Main.CountTop = (int)nudTop.Value;
      Main.CountBot = (int)nudBot.Value;
      Main.LengthA = GetLenghtATop;
      Main.LengthB = GetLenghtBTop;
      Main.BottomLengthA = GetLengthABottom;
      Main.BottomLengthB = GetLengthBBottom;
    }

    /// <summary>The stirrup's shape sets the fewest bars a face holds: its corners (four legs: 4, else 2).</summary>
    public void SetBarsCount()
    {
      // Without the stirrup page the minimum stays at the 2 set in Group.
      if (!Initialize || m_Ext.userControlStirrup == null)
        return;
      // Raising Minimum also lifts a smaller Value to it; for example 3 bars become 4 when the
      // stirrup has four legs.
      int min = m_Ext.userControlStirrup.GetTypeStirrups == RnfStirType.FOUR_LEG ? 4 : 2;
      nudTop.Minimum = min;
      nudBot.Minimum = min;
    }

    /// <summary>The legs reach at most the beam's height inside the stirrup (cover and stirrup bar off both faces).</summary>
    public void SetBarsLength()
    {
      if (!Initialize)
        return;
      // These defaults apply when the stirrup page or its bar is missing: the stored cover and no
      // stirrup diameter.
      double stirrup = 0.0, cover = m_Ext.Data.FormsStrr.Cover;
      if (m_Ext.userControlStirrup != null && m_Ext.userControlStirrup.GetBarsStirrpus != null)
      {
        stirrup = m_Ext.userControlStirrup.GetBarsStirrpus.Diameter;
        cover = m_Ext.userControlStirrup.GetCover;
      }
      // Example: height 0.5, cover 0.03 and stirrup 0.008 give 0.5 − 2·0.038 = 0.424. The result
      // never goes below 0.
      double max = Math.Max(0.0, m_Ext.Data.GeomData.GeomHBeam - 2 * (cover + stirrup));
      foreach (REXEditBox ed in new[] { edTopA, edTopB, edBotA, edBotB })
      {
        // Sets the limit for later input and also lowers a value already past it.
        m_Ext.DFM.SetBaseMaxValue(ed, true, max);
        if (m_Ext.DFM.GetDataBase(ed) > max)
          m_Ext.DFM.SetDataBase(ed, max);
      }
    }

    private void InitializeComponent()
    {
      SuspendLayout();
      GroupBox top = Group("Top bars", 8, out nudTop, out cbTopBar, out cbTopHook, out edTopA, out edTopB);
      GroupBox bot = Group("Bottom bars", 168, out nudBot, out cbBotBar, out cbBotHook, out edBotA, out edBotB);
      Controls.Add(top);
      Controls.Add(bot);
      Name = "UserControlBarsMain";
      Size = new Size(420, 330);
      ResumeLayout(false);
    }

    /// <summary>
    /// The first word of the text names the edit boxes; for example "Top bars" gives edTopA and
    /// edTopB.
    /// </summary>
    private GroupBox Group(string text, int y, out NumericUpDown count, out UserComboBox bar, out UserComboBox hook, out REXEditBox lenA, out REXEditBox lenB)
    {
      GroupBox g = new GroupBox { Text = text, Location = new Point(8, y), Size = new Size(400, 152) };
      // Minimum 2 is the start value that SetBarsCount later raises, and Maximum 50 bounds the
      // clamp in SetDialog.
      count = new NumericUpDown { Location = new Point(130, 20), Size = new Size(70, 20), Minimum = 2, Maximum = 50 };
      bar = new UserComboBox { Location = new Point(130, 48), Size = new Size(150, 21) };
      hook = new UserComboBox { Location = new Point(130, 76), Size = new Size(150, 21) };
      lenA = new REXEditBox { Location = new Point(130, 104), Size = new Size(70, 20), Name = "ed" + text.Split(' ')[0] + "A", Tag = "UC_Length" };
      lenB = new REXEditBox { Location = new Point(300, 104), Size = new Size(70, 20), Name = "ed" + text.Split(' ')[0] + "B", Tag = "UC_Length" };
      // Registers the boxes as lengths with DFM so that GetDataBase and SetDataBase convert their
      // values, and the minimum below keeps the legs from going negative.
      m_Ext.DFM.AddUnitObject(lenA, EUnitType.UT_Length, 1);
      m_Ext.DFM.AddUnitObject(lenB, EUnitType.UT_Length, 1);
      m_Ext.DFM.SetBaseMinValue(lenA, true, 0.0);
      m_Ext.DFM.SetBaseMinValue(lenB, true, 0.0);
      g.Controls.Add(new Label { Text = "Number", Location = new Point(10, 22), AutoSize = true });
      g.Controls.Add(new Label { Text = "Bar", Location = new Point(10, 51), AutoSize = true });
      g.Controls.Add(new Label { Text = "Hook", Location = new Point(10, 79), AutoSize = true });
      g.Controls.Add(new Label { Text = "Leg A (left)", Location = new Point(10, 107), AutoSize = true });
      g.Controls.Add(new Label { Text = "Leg B (right)", Location = new Point(210, 107), AutoSize = true });
      g.Controls.AddRange(new Control[] { count, bar, hook, lenA, lenB });
      return g;
    }
  }
}
