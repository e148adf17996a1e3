using System.Collections.Concurrent;

namespace Pritelio.Zalvitro.Parser
{
    /// <summary>
    /// Keeps each compound's SDF text by compound id; safe to use from several threads.
    /// </summary>
    public class RecordCompoundSdfs : IRecordCompoundSdfs
    {
        private readonly ConcurrentDictionary<string, string> sdfs = new ConcurrentDictionary<string, string>();

        public void RecordSdf(string compoundId, string sdf)
        {
            sdfs[compoundId] = sdf;
        }

        /// <exception cref="System.Collections.Generic.KeyNotFoundException">No SDF was recorded for the compound.</exception>
        public string SdfForCompound(string compoundId)
        {
            return sdfs[compoundId];
        }
    }
}
