namespace Pritelio.Zalvitro.Parser
{
    using Pritelio.Zalvitro.Interfaces;

    using BondType = Pritelio.Zalvitro.Interfaces.BondType;

    /// <summary>
    /// Represents a bond between two atoms, including strength and position.
    /// </summary>
    public class StructuredBondModel : IStructuredBondModel
    {
        /// <summary>
        /// Gets or sets the _source atom of the bond.
        /// </summary>
        public IStructuredAtomModel Source { get; set; }

        /// <summary>
        /// Gets or sets the _destination atom of the bond.
        /// </summary>
        public IStructuredAtomModel Destination { get; set; }

        /// <summary>
        /// Gets or sets the way the bond is positioned in 3D (for stereo-chemistry).
        /// </summary>
        public BondStereo Stereo { get; set; }

        /// <summary>
        /// Gets or sets the kind of bond that is between the two atoms.
        /// </summary>
        public BondType Type { get; set; }

        /// <summary>
        /// The thickness of the bond line.
        /// </summary>
        public double Strength
        {
            get
            {
                switch (this.Type)
                {
                    case BondType.Triple:
                        return 3d;
                    case BondType.Double:
                        return 2d;
                    case BondType.Aromatic:
                        return 1.5d;
                default:
                    return 1d;
                }
            }
        }

        /// <summary>
        /// Indicates if the bond should be shown in a skeletal form.
        /// </summary>
        public bool IsImplicit
        {
            get
            {
                // An implicit bond in this case is any bond with a hydrogen that is not stereo dependent or written out
                return this.Stereo == BondStereo.Plain && (this.Source.Symbol.Equals("H") || this.Destination.Symbol.Equals("H"));
            }
        }

        /// <summary>
        /// Creates a test bond between two atoms, adding the bond to each atoms bond collection.
        /// </summary>
        /// <param name="source">The source atom of the bod.</param>
        /// <param name="dest">The destination atom of the bond.</param>
        /// <param name="bondType">The type of the bond.</param>
        /// <returns>A new StructuredBondModel object with the source, destination and type set.</returns>
        public static StructuredBondModel CreateTestBond(IStructuredAtomModel source, IStructuredAtomModel dest, BondType bondType)
        {
            StructuredBondModel bond = new StructuredBondModel { Source = source, Destination = dest, Type = bondType };
            source.Bonds.Add(bond);
            dest.Bonds.Add(bond);
            return bond;
        }
    }
}
