/*
 * Contract for types that load and save their state through a storage reader and writer, reporting
 * success.
 */
namespace REX.Common.Revit.Parameters
{
  public interface IREXRevitData
  {
    bool OnLoad(REXExtensibleStorageReader Data);
    bool OnSave(REXExtensibleStorageWriter Data);
  }
}
