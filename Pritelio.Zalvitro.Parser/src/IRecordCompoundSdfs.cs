/*
 * Declares a store that records SDF text under a compound identifier and returns the SDF for a
 * given identifier.
 */
namespace Pritelio.Zalvitro.Parser
{
    public interface IRecordCompoundSdfs
    {
        void RecordSdf(string compoundId, string sdf);

        string SdfForCompound(string compoundId);
    }
}
