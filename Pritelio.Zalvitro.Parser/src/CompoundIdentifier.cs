/*
 * Holds a compound identifier value and the name of the field it came from, which defaults to
 * "Compound Id". The tuple constructor takes the value first, then the field name.
 */
using JetBrains.Annotations;

namespace Pritelio.Zalvitro.Parser
{
    public class CompoundIdentifier
    {
        private readonly string value;
        private readonly string fieldName;

        public CompoundIdentifier([NotNull] string value, string fieldName = "Compound Id")
        {
            this.value = value;
            this.fieldName = fieldName;
        }

        public CompoundIdentifier([NotNull] System.Tuple<string, string> tuple) : this(tuple.Item1, tuple.Item2)
        {
        }

        public string Value {get { return value; }}
        public string FieldName {get { return fieldName; }}
    }
}
