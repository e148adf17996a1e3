/*
 * Receives the user actions that the plugin reports for usage recording.
 */
namespace Pritelio.Metabolomics.Search
{
  public interface IRecordPluginUsageData
  {
    void RecordAction(IRecordPluginUserAction userAction);
  }
}
