/*
 * Turns subscript markup such as C_{6}H_{12}O_{6} into a plain formula, C6H12O6.
 */
using System.Text.RegularExpressions;

namespace ChemSpider
{
	public class ChemSpiderFormulaParser
	{
		public static string ConvertToStandardFormula(string chemspiderFormula)
		{
			return
				Regex.Replace(
					chemspiderFormula,
					@"_{([0-9]+)}",
					@"$1",
					RegexOptions.Compiled);
		}
	}
}
