/*
 * Wraps one MetFrag result row as a data contract sent back to the client. It carries the
 * candidate's unfragmented bond energy and its matched fragments, each turned into a serializable
 * RemoteSideMatchedFragment. The public properties only read and write the private serialized
 * fields.
 */
using System.Linq;
using System.Runtime.Serialization;
using MetFragNET.Results;

namespace WcfFragmentationService
{
    [DataContract(Name = "RemoteSideFragmentationResult",
        Namespace = "http://Pritelio.WcfFragmentationService")]
    public class RemoteSideFragmentationResult
    {
        /// <summary>
        /// The attributes sit on the private fields, so the wire names stay fixed. IsRequired makes
        /// deserialization fail if either member is missing.
        /// </summary>
        [DataMember(Name = "BondEnergyOfUnfragmentedMolecule", IsRequired = true, Order = 0)]
        private double bondEnergyOfUnfragmentedMolecule;

        [DataMember(Name = "MatchedFragments", IsRequired = true, Order = 1)]
        private RemoteSideMatchedFragment[] matchedFragments;

        public RemoteSideFragmentationResult(ResultRow metFragRow)
        {
            // Each fragment picture is converted eagerly, so every fragment structure is written
            // to SDF text during construction.
            MatchedFragments = metFragRow.FragmentPics.Select(x =>
                {
                    return new RemoteSideMatchedFragment(x);
                }).ToArray();
            BondEnergyOfUnfragmentedMolecule = metFragRow.BondEnergyOfUnfragmentedMolecule;
        }

        public RemoteSideMatchedFragment[] MatchedFragments
        {
            get { return matchedFragments; }
            set { matchedFragments = value; }
        }

        public double BondEnergyOfUnfragmentedMolecule
        {
            get { return bondEnergyOfUnfragmentedMolecule; }
            set { bondEnergyOfUnfragmentedMolecule = value; }
        }
    }
}
