/*
 * Gives typed access to the module's localized texts: error messages, progress captions, rebar
 * descriptions and the module description. The ResourceManager property creates one manager on
 * first use, and each string property asks it for the entry of the same name in Culture. Nothing
 * is cached here, so a change of Culture or of the thread's UI culture shows in the next read of
 * any property.
 */
using System.Globalization;
using System.Resources;

namespace REX.DReinfBeam.Resources.Strings
{
  /// <summary>The module's texts (Texts.resx beside this file).</summary>
  internal class Texts
  {
    /// <summary>
    /// Null until the ResourceManager getter first runs; from then on every text property shares
    /// this instance.
    /// </summary>
    private static ResourceManager resourceMan;

    internal static ResourceManager ResourceManager
    {
      get
      {
        // The base name must equal the name the text resources are embedded under in this class's
        // assembly; if it differs, every property below fails when read rather than when the class
        // loads.
        if (resourceMan == null)
          resourceMan = new ResourceManager("REX.DReinfBeam.Resources.Strings.Texts", typeof(Texts).Assembly);
        return resourceMan;
      }
    }

    /// <summary>
    /// Left null, lookups use the current UI culture of the calling thread; once set, all texts
    /// come from that culture, with the neutral resources as fallback for missing entries.
    /// </summary>
    internal static CultureInfo Culture { get; set; }

    /// <summary>
    /// Every property here reads its entry by its own name on each access: a name absent from the
    /// resources gives null, and an entry that is not a string throws InvalidOperationException.
    /// </summary>
    internal static string ComboNull { get { return ResourceManager.GetString("ComboNull", Culture); } }
    internal static string ErrorBarNormMismatched { get { return ResourceManager.GetString("ErrorBarNormMismatched", Culture); } }
    internal static string ErrorBarsAddBotGener { get { return ResourceManager.GetString("ErrorBarsAddBotGener", Culture); } }
    internal static string ErrorBarsAddTopGener { get { return ResourceManager.GetString("ErrorBarsAddTopGener", Culture); } }
    internal static string ErrorBarsBotGener { get { return ResourceManager.GetString("ErrorBarsBotGener", Culture); } }
    internal static string ErrorBarsTopGener { get { return ResourceManager.GetString("ErrorBarsTopGener", Culture); } }
    internal static string ErrorLoadFilesData { get { return ResourceManager.GetString("ErrorLoadFilesData", Culture); } }
    internal static string ErrorReinforcementInfo { get { return ResourceManager.GetString("ErrorReinforcementInfo", Culture); } }
    internal static string ErrorShrikeGener { get { return ResourceManager.GetString("ErrorShrikeGener", Culture); } }
    internal static string ErrorStirrupGener { get { return ResourceManager.GetString("ErrorStirrupGener", Culture); } }
    /// <summary>
    /// The key spells out the property name exactly, so renaming a property without its resource
    /// entry makes it return null.
    /// </summary>
    internal static string MSG_AddTopBarsAdded { get { return ResourceManager.GetString("MSG_AddTopBarsAdded", Culture); } }
    internal static string MSG_Robot_CouldNotReadREXFile { get { return ResourceManager.GetString("MSG_Robot_CouldNotReadREXFile", Culture); } }
    internal static string MSG_Robot_CouldNotRetrieveParams { get { return ResourceManager.GetString("MSG_Robot_CouldNotRetrieveParams", Culture); } }
    /// <summary>
    /// Progress texts are read again each time they are shown, so a culture set before a run
    /// applies to the messages of that run.
    /// </summary>
    internal static string ProgressGenerated { get { return ResourceManager.GetString("ProgressGenerated", Culture); } }
    internal static string ProgressHeader { get { return ResourceManager.GetString("ProgressHeader", Culture); } }
    internal static string REX_ModuleDescription { get { return ResourceManager.GetString("REX_ModuleDescription", Culture); } }
    internal static string ROBOT_VersionInfo { get { return ResourceManager.GetString("ROBOT_VersionInfo", Culture); } }
    internal static string RebarDescAddBottomBars { get { return ResourceManager.GetString("RebarDescAddBottomBars", Culture); } }
    internal static string RebarDescAddTopBars { get { return ResourceManager.GetString("RebarDescAddTopBars", Culture); } }
    internal static string RebarDescAntiShrinkBars { get { return ResourceManager.GetString("RebarDescAntiShrinkBars", Culture); } }
    internal static string RebarDescAntiShrinkStirrups { get { return ResourceManager.GetString("RebarDescAntiShrinkStirrups", Culture); } }
    internal static string RebarDescArbitBar { get { return ResourceManager.GetString("RebarDescArbitBar", Culture); } }
    internal static string RebarDescArbitStir { get { return ResourceManager.GetString("RebarDescArbitStir", Culture); } }
    internal static string RebarDescMainBottomBars { get { return ResourceManager.GetString("RebarDescMainBottomBars", Culture); } }
    internal static string RebarDescMainStirrups { get { return ResourceManager.GetString("RebarDescMainStirrups", Culture); } }
    internal static string RebarDescMainTopBars { get { return ResourceManager.GetString("RebarDescMainTopBars", Culture); } }
    internal static string StandardBar { get { return ResourceManager.GetString("StandardBar", Culture); } }
    internal static string StirrupTie { get { return ResourceManager.GetString("StirrupTie", Culture); } }
  }
}
