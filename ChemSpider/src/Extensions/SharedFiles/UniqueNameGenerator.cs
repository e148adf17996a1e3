using System.Globalization;
using System.Linq;

namespace Extensions.SharedFiles
{
    public static class UniqueNameGenerator
    {
        /// <summary>
        /// The base name, or if it is taken, the first of "baseName (2)", "baseName (3)", ... that is not.
        /// </summary>
        public static string Generate(string baseName, string[] existingNames)
        {
            var name = baseName;
            for (var number = 2; existingNames.Contains(name); number++)
            {
                name = string.Format(CultureInfo.CurrentCulture, "{0} ({1})", baseName, number);
            }
            return name;
        }
    }
}
