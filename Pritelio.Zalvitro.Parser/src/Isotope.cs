using System;
using System.Diagnostics;
using JetBrains.Annotations;

namespace Pritelio.Zalvitro.Parser
{
    /// <summary>
    ///     Represents an isotope
    /// </summary>
    [DebuggerDisplay("{Mass}, {Abundance}")]
    public struct Isotope : IEquatable<Isotope>
    {
        readonly double abundance;

        /// <summary>
        ///     The number of extra neutrons compared to the most common isotope
        /// </summary>
        readonly int extraNeutronCount;

        readonly double mass;

        /// <summary>
        ///     Creates a new instance of isotope
        /// </summary>
        /// <param name="mass">The mass of the isotope</param>
        /// <param name="abundance">The abundance of the isotope</param>
        /// <param name="extraNeutronCount">The number of extra neutrons</param>
        public Isotope(double mass, double abundance, int extraNeutronCount)
        {
            this.mass = mass;
            this.abundance = abundance;
            this.extraNeutronCount = extraNeutronCount;
        }

        /// <summary>
        ///     Creates a new instance of isotope, with the abundance multiplied by the specified factor
        /// </summary>
        /// <param name="factor">The factor to multiply the abundance by</param>
        [Pure]
        public Isotope NormalizeAbundace(double factor) => new Isotope(Mass, Abundance*factor, ExtraNeutronCount);

        /// <summary>
        ///     The mass of the isotope
        /// </summary>
        public double Mass => mass;

        /// <summary>
        ///     The abundance of the isotope
        /// </summary>
        public double Abundance => abundance;

        /// <summary>
        ///     The number of "extra" neutrons compared to the default/most abundant version
        /// </summary>
        public int ExtraNeutronCount => extraNeutronCount;

        /// <summary>
        ///     Returns true if the two isotopes have the same mass, abundance and extra neutron count; false otherwise
        /// </summary>
        public bool Equals(Isotope other) => mass.Equals(other.mass) && abundance.Equals(other.abundance) &&
                                             extraNeutronCount == other.extraNeutronCount;

        /// <summary>
        ///     Returns true if the object is an equal isotope; false otherwise
        /// </summary>
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            return obj is Isotope && Equals((Isotope) obj);
        }

        /// <summary>
        ///     Returns the hash code for this isotope, based on its mass, abundance and extra neutron count
        /// </summary>
        [Pure]
        public override int GetHashCode()
        {
            unchecked
            {
                var hashCode = mass.GetHashCode();
                hashCode = (hashCode*397) ^ abundance.GetHashCode();
                hashCode = (hashCode*397) ^ extraNeutronCount;
                return hashCode;
            }
        }

        /// <summary>
        ///     Returns true if the two isotopes are equal; false otherwise
        /// </summary>
        public static bool operator ==(Isotope left, Isotope right) => left.Equals(right);

        /// <summary>
        ///     Returns true if the two isotopes are not equal; false otherwise
        /// </summary>
        public static bool operator !=(Isotope left, Isotope right) => !left.Equals(right);
    }
}
