/*
 * Describes one parser message: its severity, long and short text, and the line, column and length
 * it points at.
 */
namespace Pritelio.Zalvitro.Interfaces
{
    public interface IParsingMessage
    {
        Severity Severity { get; }

        string Message { get; }

        string ShortMessage { get; }

        int Line { get; }

        int Column { get; }

        int Length { get; }
    }
}
