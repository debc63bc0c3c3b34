namespace REX.Common.Revit.Parameters
{
  using System.Windows.Forms;

  /// <summary>
  /// REX data
  /// </summary>
  public interface IREXRevitData
  {
    /// <summary>
    /// Loads REX data
    /// </summary>
    /// <param name="Data">data</param>
    bool OnLoad(REXExtensibleStorageReader Data);

    /// <summary>
    /// Saves REX data
    /// </summary>
    /// <param name="Data">data</param>
    bool OnSave(REXExtensibleStorageWriter Data);
  }
}
