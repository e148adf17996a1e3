/*
 * Builds a text description of a molecule's atoms and explicit bonds and reduces text to a short
 * digest string.
 */
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Pritelio.Zalvitro.Interfaces;

namespace Pritelio.Zalvitro.Parser
{
    public static class MolfileHasher
    {
        public static string DescribeMolecule(IList<IStructuredAtomModel> atoms, IList<IStructuredBondModel> bonds)
        {
            StringBuilder description = new StringBuilder();
            foreach (var atom in atoms)
            {
                description.Append(atom.Symbol);
                // Hydrogen atoms carry no count. Other atoms add implicit hydrogens plus implicit
                // bonds: a carbon with 3 implicit hydrogens and no implicit bonds is written "C3".
                int count = atom.Symbol.Equals("H") ? 0 : 
                    atom.ImplicitHydrogen + atom.Bonds.Count(b => b.IsImplicit);
                if (count > 0)
                    description.Append(count);
            }
            description.Append(':');
            foreach (var bond in bonds.Where(b => !b.IsImplicit))
            {
                // Stereo and type are joined with no separator, so stereo 0 with type 1 becomes
                // "01". The indices are the atoms' original indices.
                description.AppendFormat("{0},{1},{2}{3};", bond.Source.OriginalIndex, bond.Destination.OriginalIndex,
                    (int)bond.Stereo, (int)bond.Type);
            }
            return description.ToString();
        }

        public static string Hash(string text)
        {
            using (var md5 = MD5.Create())
            {
                // ASCII encoding turns any non-ASCII character into "?" before hashing. The
                // 16-byte MD5 digest becomes a 24-character Base64 string.
                byte[] textBytes = Encoding.ASCII.GetBytes(text);
                byte[] hash = md5.ComputeHash(textBytes);
                return System.Convert.ToBase64String(hash);
            }
        }
    }
}
