/*
 * Describes a parsed compound: a settable id, id field name, description, neutral mass, retention
 * time and URL, a read-only formula, and its atoms, bonds and groups.
 */
using System;
using System.Collections.Generic;

namespace Pritelio.Zalvitro.Interfaces
{
    public interface IStructuredCompound
    {
        string CompoundId { get; set; }

        string CompoundIdFieldName { get; set; }

        string Description { get; set; }

        string Formula { get; }

        double NeutralMass { get; set; }

        TimeSpan? TheoreticalRetentionTime { get; set; }

        string Url { get; set; }

        IList<IStructuredAtomModel> Atoms { get; }

        IList<IStructuredBondModel> Bonds { get; }

        IList<IStructuredGroupModel> Groups { get; }
    }
}
