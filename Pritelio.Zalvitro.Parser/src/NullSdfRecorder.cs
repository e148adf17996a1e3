using System.Collections.Generic;

namespace Pritelio.Zalvitro.Parser
{
    /// <summary>
    /// Records nothing, so it has no SDF for any compound.
    /// </summary>
    public class NullSdfRecorder : IRecordCompoundSdfs
    {
        public void RecordSdf(string compoundId, string sdf)
        {
        }

        public string SdfForCompound(string compoundId)
        {
            throw new KeyNotFoundException(compoundId);
        }
    }
}
