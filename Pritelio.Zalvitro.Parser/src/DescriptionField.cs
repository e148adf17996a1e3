/*
 * An immutable name and value pair for one description field, both set once in the constructor.
 */
namespace Pritelio.Zalvitro.Parser
{
    public class DescriptionField
    {
        private readonly string name;
        private readonly string value;

        public DescriptionField(string name, string value)
        {
            this.name = name;
            this.value = value;
        }

        public string Name {get { return name; }}
        public string Value {get { return value; }}
    }
}
