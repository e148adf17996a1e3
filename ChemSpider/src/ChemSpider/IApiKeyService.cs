using System;
using System.Threading;
using System.Threading.Tasks;

namespace ChemSpider
{
    /// <summary>
    /// Asks the vendor's key service for a ChemSpider key; a refusal or failure is an
    /// <see cref="ApiKeyServiceException"/>.
    /// </summary>
    public interface IApiKeyService
    {
        Task<string> RequestApiKey(string dongleNumber, int numberOfMassesToSearch, Version clientVersion, CancellationToken cancellationToken);
    }
}
