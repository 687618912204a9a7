/*
 * Calls the PMC change-set endpoint over HTTP, using Basic authentication built from an API key.
 * Pop and peek differ only in the peek flag of the body. Both send one synchronous POST and return
 * the raw response text.
 */
namespace Prinerio.Storefront.Connector.TorlanexPmc.Export
{
    #region Namespaces

    using System;
    using System.IO;
    using System.Net;
    using System.Text;

    #endregion

    public class PmcClient
    {
        #region Fields

        private readonly string _authorizationHttpHeaderValue;

        private readonly Uri _endpoint;

        private readonly int _timeout;

        #endregion

        #region Constructors and Destructors

        public PmcClient(Uri endpoint, string apiKey, int timeout)
        {
            this._endpoint = endpoint;
            this._timeout = timeout;
            // Basic credentials use the literal user name "apikey" and the key as password,
            // ASCII-encoded and then Base64-encoded.
            var byteArray = Encoding.ASCII.GetBytes("apikey:" + apiKey);
            this._authorizationHttpHeaderValue = new System.Net.Http.Headers.AuthenticationHeaderValue("Basic", Convert.ToBase64String(byteArray)).ToString();
        }

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// Sends peek=false together with the store id and maximum, and returns the unparsed
        /// response body.
        /// </summary>
        public string PopChangeSet(string storeId, int max = 1000000)
        {
            // Values are inserted into the body as given, with no escaping.
            string body = $"peek=false&max={max}&storeid={storeId}";
            return this.CallEndpoint(body);
        }

        public string PeekChangeSet(string storeId, int max = 1000000)
        {
            string body = $"peek=true&max={max}&storeid={storeId}";
            return this.CallEndpoint(body);
        }

        #endregion

        #region Methods

        private string CallEndpoint(string queryString)
        {
            // A new request is built for each call, so the client holds no connection state
            // between calls.
            var request = (HttpWebRequest)WebRequest.Create(this._endpoint);
            request.Timeout = this._timeout;
            request.ContentType = "application/json";
            request.Method = "POST";
            request.Headers.Add("Authorization", this._authorizationHttpHeaderValue);

            // Disposing the writer closes the request stream, and the body must be complete before
            // GetResponse is called.
            using (var writer = new StreamWriter(request.GetRequestStream()))
            {
                writer.Write(queryString);
            }

            // For error status codes HttpWebRequest throws WebException, so only successful
            // responses are read below.
            var httpResponse = (HttpWebResponse)request.GetResponse();

            using (var streamReader = new StreamReader(httpResponse.GetResponseStream()))
            {
                return streamReader.ReadToEnd();
            }
        }

        #endregion
    }
}
