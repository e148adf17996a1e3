/*
 * A distinct InvalidOperationException subtype, so callers can catch this case on its own. Its
 * four constructors only forward the message, inner exception or serialization data to the base
 * class.
 */
using System;
using System.Runtime.Serialization;

namespace WcfLibrary
{
    public class RemoteServerFailedToStartException: InvalidOperationException
    {
        public RemoteServerFailedToStartException()
        {
        }

        public RemoteServerFailedToStartException(string message) : base(message)
        {
        }

        public RemoteServerFailedToStartException(string message, Exception inner) : base(message, inner)
        {
        }

        protected RemoteServerFailedToStartException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
