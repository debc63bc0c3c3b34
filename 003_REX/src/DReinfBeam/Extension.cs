using System.Windows.Forms;
using Autodesk.REX.Framework;
using REX.Common;
using REX.DReinfBeam.Resources.Strings;

namespace REX.DReinfBeam
{
  /// <summary>
  /// The beam reinforcement extension: its data and the factory of the host it runs in (the analysis host's
  /// RC beam: ReinfFactoryRobot), which reads the element in OnCreate/OnSetDialogs and writes the
  /// reinforcement in OnRun.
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

    /// <summary>Set when the element carries reinforcement the module did not generate; the arbitrary page shows it.</summary>
    public bool IsArbitrary { get; set; }

    /// <summary>The factory of the host the module runs in; null outside the analysis host.</summary>
    internal ReinfFactory Factory
    {
      get { return RnfFactory; }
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
      if (RnfFactory != null)
        RnfFactory.OnCreate();
    }

    public override void OnSetDialogs()
    {
      base.OnSetDialogs();
      if (RnfFactory != null && CreateFailMessage == null)
        RnfFactory.OnSetDialogs();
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
