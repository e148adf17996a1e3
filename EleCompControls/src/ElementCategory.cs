/*
 * Lists the categories an element can belong to, with Unknown as the fallback.
 */
namespace EleCompControls
{
    public enum ElementCategory
    {
        Metal,
        Metalloid,
        Nonmetal,
        Unknown
    }
}
