/*
 * Wraps an underlying exception with a fixed message saying the connection timed out before
 * results arrived.
 */
namespace ChemSpider
{
    using System;

    public class ConnectionTimeoutException : Exception
    {
        public ConnectionTimeoutException(Exception ex)
            : base("The connection timed out before the results could be fetched.", ex)
        {
        }
    }
}
