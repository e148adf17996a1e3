/*
 * Raises an EventHandler with EventArgs.Empty and does nothing when no handler is attached.
 */
using System;

namespace Pritelio.Atlanta.Extensions
{
    public static class EventHandlerExtensions
    {
        public static void Raise(this EventHandler handler, object sender)
        {
            if (handler != null)
            {
                handler(sender, EventArgs.Empty);
            }
        }
    }
}
