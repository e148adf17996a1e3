/*
 * Shares one default formatter, created when this class is first used.
 */
namespace Pritelio.Zalvitro.Parser
{
    public static class SdfFormatters
    {
        public static ISdfFormatter DefaultFormatter { get; } = StandardSdfFormatter.CreateDefault();
    }
}
