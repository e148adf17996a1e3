using System;

namespace Pritelio.Zalvitro.Parser
{
    /// <summary>
    /// What an <see cref="ISdfFormatter"/> finds in an SDF record's data items.
    /// </summary>
    public class SdfInfo
    {
        public CompoundIdentifier Id { get; set; }

        public string Description { get; set; }

        public string Formula { get; set; }

        public string NeutralMass { get; set; }

        public TimeSpan? RetentionTime { get; set; }

        public string Url { get; set; }
    }
}
