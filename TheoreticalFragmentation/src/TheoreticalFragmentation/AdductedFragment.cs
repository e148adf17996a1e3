using Pritelio.Metabolomics.Search;

namespace TheoreticalFragmentation
{
	public class AdductedFragment
	{
		readonly double deltaMass;
		readonly string label;
		readonly double intensity;
		readonly double shiftedMass;
		readonly AdductMolecule adductMolecule;
		readonly int charge;

		public AdductedFragment(AdductMolecule adductMolecule, string label, double deltaMass, double intensity, double shiftedMass, int charge)
		{
            this.deltaMass = deltaMass;
			this.label = label;
			this.intensity = intensity;
			this.shiftedMass = shiftedMass;
			this.adductMolecule = adductMolecule;
			this.charge = charge;
		}

		/// <summary>
		/// Positive delta mass means mass is taken off the measured fragment value.
		/// Negative delta mass means mass is added to the measured fragment value.
		/// </summary>
		public double DeltaMass { get { return deltaMass; } }

		public string Label { get { return label; } }

		public double Intensity { get { return intensity; } }

		public double ShiftedMass { get { return shiftedMass; } }

		public AdductMolecule AdductMolecule { get { return adductMolecule; } }

		public int Charge { get { return charge; } }
	}
}
