/*
 * Fetches a ChemSpider key over HTTP GET by putting the escaped dongle number, mass count and
 * client version into the query string of the configured service URL. The trimmed body of a
 * successful reply is the key. A refusal by the service, or any failure to reach it, surfaces as
 * an ApiKeyServiceException.
 */
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace ChemSpider
{
    /// <summary>
    /// Asks the vendor's key service (at the ApiKeyServiceUrl setting) for a ChemSpider key for
    /// this dongle, number of masses and client version.
    /// </summary>
    public class ApiKeyService : IApiKeyService
    {
        public async Task<string> RequestApiKey(string dongleNumber, int numberOfMassesToSearch, Version clientVersion, CancellationToken cancellationToken)
        {
            try
            {
                var url = string.Format("{0}?dongle={1}&masses={2}&version={3}",
                    Properties.Settings.Default.ApiKeyServiceUrl, Uri.EscapeDataString(dongleNumber), numberOfMassesToSearch, clientVersion);
                using (var client = new HttpClient())
                using (var response = await client.GetAsync(url, cancellationToken))
                {
                    // The body is read before the status check so that a refusal can carry the
                    // service's own message text.
                    var body = await response.Content.ReadAsStringAsync();
                    if (!response.IsSuccessStatusCode)
                    {
                        throw new ApiKeyServiceException(
                            "The key service refused a ChemSpider key: " + body,
                            new HttpRequestException((int)response.StatusCode + " " + response.ReasonPhrase));
                    }
                    // Trimming drops surrounding whitespace or a trailing newline that would
                    // otherwise become part of the key.
                    return body.Trim();
                }
            }
            catch (Exception ex) when (!(ex is ApiKeyServiceException) && !cancellationToken.IsCancellationRequested)
            {
                // An ApiKeyServiceException thrown above passes through unchanged. When
                // cancellation was requested, the original cancellation exception propagates
                // instead of being wrapped here.
                throw new ApiKeyServiceException("The key service could not be reached.", ex);
            }
        }
    }
}
