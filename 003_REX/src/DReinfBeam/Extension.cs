using System.Windows.Forms;
using Autodesk.REX.Framework;
using REX.Common;
using REX.DReinfBeam.Resources.Dialogs;
using REX.DReinfBeam.Resources.Strings;

namespace REX.DReinfBeam
{
  /// <summary>
  /// The beam reinforcement extension: its data, its pages and the factory of the host it runs in (the
  /// analysis host's RC beam: ReinfFactoryRobot; the CAD host's beam: ReinfFactoryRevit), which reads the
  /// element in OnCreate/OnSetDialogs and writes the reinforcement in OnRun.
  /// </summary>
  internal sealed class Extension : REXExtension
  {
    private readonly Data DataRef;
    private ReinfFactory RnfFactory;
    private string CreateFailMessage;

    public Extension(REXApplication App)
      : base(App)
    {
      DataRef = new Data(this);
    }

    public Data Data
    {
      get { return DataRef; }
    }

    /// <summary>The pages: main bars, additional bottom (FormsAdd) and top (FormsAdd2) bars, stirrups, stirrup zones,
    /// bar division, the drawing, the arbitrary bars and the geometry of the detailing host.</summary>
    internal UserControlBarsMain userControlBarsMain;
    internal UserControlBarsAdd userControlBarsAdd;
    internal UserControlBarsAdd userControlBarsAdd2;
    internal UserControlStirrup userControlStirrup;
    internal UserControlStirrupZone userControlStirrupZone;
    internal uctrBarDivision userControlBarDivision;
    internal UserControlDraw userControlDraw;
    internal UserControlArbitrary userControlArbitrary;
    internal UserControlGeomAsd userControlGeomAsd;

    /// <summary>Set when the element carries reinforcement the module did not generate; the arbitrary page shows it.</summary>
    public bool IsArbitrary { get; set; }

    /// <summary>The factory of the host the module runs in; null outside the analysis host and the CAD host.</summary>
    internal ReinfFactoryBase Factory
    {
      get { return RnfFactory as ReinfFactoryBase; }
    }

    /// <summary>The message the factory gave when it could not start; null when it started.</summary>
    public string CreateFail
    {
      get { return CreateFailMessage; }
    }

    /// <summary>The factory cannot start (e.g. the host is too old): Create fails with the message.</summary>
    public void SetCreateFail(string message)
    {
      CreateFailMessage = message;
      GenerateError(message, REXErrorLevel.CRITICAL);
    }

    /// <summary>Logs an error; a critical one is also shown.</summary>
    public void GenerateError(string text, REXErrorLevel level)
    {
      System.SystemBase.Errors.AddError("DReinfBeam", text, null, level);
      if (level == REXErrorLevel.CRITICAL && ExtensionContext.Control.ShowErrorsDialog)
        MessageBox.Show(GetWindowForParent(), text, Texts.REX_ModuleDescription, MessageBoxButtons.OK, MessageBoxIcon.Error);
    }

    /// <summary>Shows a note to the user.</summary>
    public void ShowMessageBox(string text)
    {
      if (ExtensionContext.Control.ShowErrorsDialog)
        MessageBox.Show(GetWindowForParent(), text, Texts.REX_ModuleDescription, MessageBoxButtons.OK, MessageBoxIcon.Information);
    }

    /// <summary>Shows or hides the page of the arbitrary reinforcement.</summary>
    public void ShowArbitraryLayout(bool show)
    {
      REXLayoutItem item = Layout.GetItem("Arbitrary");
      if (item != null)
        item.Visible = show;
    }

    public override bool Create()
    {
      CreateFailMessage = null;
      return base.Create() && CreateFailMessage == null;
    }

    public override void OnCreate()
    {
      base.OnCreate();
      if (RnfFactory == null && ThisApplication.Context2.Product.Type == REXInterfaceType.Robot)
        RnfFactory = new ReinfFactoryRobot(this);
      else if (RnfFactory == null && ThisApplication.Context2.Product.Type == REXInterfaceType.Revit)
        RnfFactory = new ReinfFactoryRevit(this);
      if (RnfFactory != null)
        RnfFactory.OnCreate();
    }

    public override void OnCreateDialogs()
    {
      base.OnCreateDialogs();
      userControlBarsMain = new UserControlBarsMain(this);
      userControlBarsAdd = new UserControlBarsAdd(this, false);
      userControlBarsAdd2 = new UserControlBarsAdd(this, true);
      userControlStirrup = new UserControlStirrup(this);
      userControlStirrupZone = new UserControlStirrupZone(this);
      userControlBarDivision = new uctrBarDivision(this);
      userControlDraw = new UserControlDraw(this);
      userControlArbitrary = new UserControlArbitrary(this);
      userControlGeomAsd = new UserControlGeomAsd(this);
    }

    public override void OnCreateLayout()
    {
      base.OnCreateLayout();
      int i = 0;
      if (ThisApplication.Context2.Product.Type == REXInterfaceType.kASD)
        AddPage("GeomAsd", "Geometry", userControlGeomAsd, i++);
      AddPage("BarsMain", "Main bars", userControlBarsMain, i++);
      AddPage("BarsAddBottom", "Additional bottom bars", userControlBarsAdd, i++);
      AddPage("BarsAddTop", "Additional top bars", userControlBarsAdd2, i++);
      AddPage("Stirrups", "Stirrups", userControlStirrup, i++);
      AddPage("StirrupZones", "Stirrup zones", userControlStirrupZone, i++);
      AddPage("BarDivision", "Bar division", userControlBarDivision, i++);
      AddPage("Drawing", "Drawing", userControlDraw, i++);
      AddPage("Arbitrary", "Arbitrary", userControlArbitrary, i++);
      Layout.GetItem("Arbitrary").Visible = IsArbitrary;
    }

    private void AddPage(string name, string text, Control page, int index)
    {
      Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.BOTTOM_WINDOW, name, "", text, 2, page, null, index));
    }

    public override void OnSetDialogs()
    {
      base.OnSetDialogs();
      if (RnfFactory != null && CreateFailMessage == null)
        RnfFactory.OnSetDialogs();
      if (RnfFactory == null || CreateFailMessage != null)
        return;
      if (ThisApplication.Context2.Product.Type == REXInterfaceType.kASD)
        userControlGeomAsd.SetDialog();
      userControlBarsMain.SetDialog();
      userControlBarsAdd.SetDialog();
      userControlBarsAdd2.SetDialog();
      userControlStirrup.SetDialog();
      userControlStirrupZone.SetDialog();
      userControlBarDivision.SetDialog();
      userControlArbitrary.SetDialog();
      ShowArbitraryLayout(IsArbitrary);
      userControlDraw.SetLayout(0);
    }

    public override void OnSetData()
    {
      base.OnSetData();
      if (RnfFactory == null || CreateFailMessage != null)
        return;
      if (ThisApplication.Context2.Product.Type == REXInterfaceType.kASD)
        userControlGeomAsd.SetData();
      userControlBarsMain.SetData();
      userControlBarsAdd.SetData();
      userControlBarsAdd2.SetData();
      userControlStirrup.SetData();
      userControlStirrupZone.SetData();
      userControlBarDivision.SetData();
      userControlArbitrary.SetData();
    }

    /// <summary>A page shown again reads what the other pages changed.</summary>
    public override void OnActivateLayout(REXLayoutItem LItem, bool Activate)
    {
      base.OnActivateLayout(LItem, Activate);
      if (RnfFactory == null || CreateFailMessage != null)
        return;
      if (!Activate)
      {
        OnSetData();
        return;
      }
      if (LItem.Control == userControlBarDivision)
        userControlBarDivision.SetLayout();
      else if (LItem.Control == userControlStirrup)
        userControlStirrup.SetLayout();
      else if (LItem.Control == userControlArbitrary)
        userControlArbitrary.SetLayout();
      else if (LItem.Control == userControlDraw)
        userControlDraw.SetLayout(0);
      else if (LItem.Control == userControlStirrupZone)
        userControlStirrupZone.UpdateZones();
      else if (LItem.Control == userControlBarsAdd || LItem.Control == userControlBarsAdd2)
        ((UserControlBarsAdd)LItem.Control).SetBarsLength();
    }

    /// <summary>
    /// In the analysis host the module keeps its data with the RC beam itself (ReinfFactoryRobot's
    /// LoadFromHost/SaveToHost), not with the framework, so another beam never gets this one's data.
    /// </summary>
    protected override bool KeepsData
    {
      get { return ThisApplication.Context2.Product.Type != REXInterfaceType.Robot; }
    }

    public override void OnDataLoaded(bool Result)
    {
      base.OnDataLoaded(Result);
      if (RnfFactory != null && CreateFailMessage == null)
        RnfFactory.OnDataLoaded(Result);
    }

    public override bool OnCanRun()
    {
      return RnfFactory != null && CreateFailMessage == null;
    }

    public override void OnRun()
    {
      base.OnRun();
      RnfFactory.OnRun();
    }

    /// <summary>Clear: the factory deletes the reinforcement it made.</summary>
    public override bool OnClear(out bool Implemented)
    {
      Implemented = RnfFactory != null && CreateFailMessage == null && RnfFactory.OnClear();
      return Implemented;
    }

    public override void OnClose()
    {
      if (RnfFactory != null)
        RnfFactory.OnClose();
      base.OnClose();
    }

    public override string OnGetText(string Name)
    {
      string text = Texts.ResourceManager.GetString(Name);
      return text ?? base.OnGetText(Name);
    }

    public override REXData GetData()
    {
      return DataRef;
    }
  }
}
