/*
 * Exception that pairs a message with an inner exception and adds no members.
 */
using System;

namespace ChemSpider {
    public class ApiKeyServiceException : Exception {
        public ApiKeyServiceException( string message, Exception innerException )
            : base( message, innerException ) {
        }
    }
}
