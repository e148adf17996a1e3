/*
 * Parses an adduct description into the net change per element that the adduct makes to a
 * molecule. It then checks whether a given structure holds enough atoms of each element for the
 * losses to be possible.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Pritelio.Zalvitro.Interfaces;

namespace Pritelio.Metabolomics.Search
{
  /// <summary>
  /// The losses and gains of an adduct description such as "M+H", "2M+Na", "M-H2O+H" or "M+e".
  /// </summary>
  public class AdductMolecule
  {
    /// <summary>
    /// Group 1 is the digits before M and group 2 the run of signed terms after it. Each term is a
    /// sign, an optional count and a formula starting with a letter, so "2M-H2O+Na" gives "2" and
    /// "-H2O+Na".
    /// </summary>
    private static readonly Regex description = new Regex(@"^(\d*)M((?:[+-]\d*[A-Za-z][A-Za-z0-9]*)*)$");
    private static readonly Regex change = new Regex(@"([+-])(\d*)([A-Za-z][A-Za-z0-9]*)");

    private readonly string lossGainDescription;
    private readonly IDictionary<string, int> netElementChange;

    private AdductMolecule(string lossGainDescription, IDictionary<string, int> netElementChange)
    {
      this.lossGainDescription = lossGainDescription;
      this.netElementChange = netElementChange;
    }

    public static AdductMolecule ParseAdductDescription(string adductDescription)
    {
      var match = description.Match(adductDescription);
      // Throws FormatException for text that does not match the whole pattern, such as "M+" or
      // "[M+H]+".
      if (!match.Success) throw new FormatException("Not an adduct description: " + adductDescription);

      var net = new Dictionary<string, int>();
      foreach (Match part in change.Matches(match.Groups[2].Value))
      {
        // The sign times the count, with 1 when no digits are given; "-2H2O" gives -2, which then
        // multiplies each element count of H2O.
        var times = (part.Groups[1].Value == "-" ? -1 : 1) * (part.Groups[2].Length == 0 ? 1 : int.Parse(part.Groups[2].Value));
        foreach (var element in ElementalCompositionFilter.ElementCounts(part.Groups[3].Value))
        {
          int count;
          net.TryGetValue(element.Key, out count);
          // Counts add up across terms, so with H2O counted as two H and one O, "M-H2O+H" nets H
          // -1 and O -1.
          net[element.Key] = count + times * element.Value;
        }
      }
      return new AdductMolecule(match.Groups[2].Value, net);
    }

    /// <summary>
    /// The losses and gains after "M", e.g. "-H2O+H".
    /// </summary>
    public string LossGainDescription { get { return lossGainDescription; } }

    /// <summary>
    /// Whether a structure holds the atoms the adduct takes away; null when there is no structure to tell.
    /// </summary>
    public bool? CanAdduct(IList<IStructuredAtomModel> atoms)
    {
      // Null and an empty list both mean there is nothing to judge.
      if (atoms == null || atoms.Count == 0) return null;

      var counts = atoms.GroupBy(a => a.Symbol).ToDictionary(g => g.Key, g => g.Count());
      int hydrogens;
      counts.TryGetValue("H", out hydrogens);
      // Implicit hydrogens are added to the explicit H atoms, and an H entry is created even when
      // there are none.
      counts["H"] = hydrogens + atoms.Sum(a => a.ImplicitHydrogen);

      return netElementChange.All(e =>
                                    {
                                      int count;
                                      counts.TryGetValue(e.Key, out count);
                                      // Only losses can fail: an element passes when its count
                                      // plus its net change is zero or more. One O with a change
                                      // of -1 passes, while no O fails.
                                      return count + e.Value >= 0;
                                    });
    }
  }
}
