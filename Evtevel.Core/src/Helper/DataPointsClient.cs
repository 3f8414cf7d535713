/*
 * Fetches a per-advertiser set of key/value data points. The advertising id is MD5-hashed and
 * Base64-encoded into the request path, the response body is decrypted with a fixed key, and the
 * plaintext is parsed as a JSON string dictionary. All three services are resolved from the Mvx
 * container in the constructor, so they must be registered before an instance is created.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Platform;
using Evtevel.Plugin.Cryptography;
using Evtevel.Utils.RestClient;

namespace Evtevel.Core.Helper
{
    public class DataPointsClient
    {
        private readonly IMvxJsonConverter _jsonConverter;
        private readonly ICryptographyService _cryptographyService;
        private readonly IRestService _restService;
        private readonly string _baseUrl;
        private readonly string _advId;

        private const string KEY_MATERIAL = "<KEY_MATERIAL_PLACEHOLDER>";

        public DataPointsClient(string baseUrl, string advId)
        {
            _baseUrl = baseUrl;
            _advId = advId;
            _jsonConverter = Mvx.Resolve<IMvxJsonConverter>();
            _cryptographyService = Mvx.Resolve<ICryptographyService>();
            _restService = Mvx.Resolve<IRestService>();
        }

        public async Task<Dictionary<string, string>> GetDataPointsAsync()
        {
            var adIdMd5Hash = _cryptographyService.HashMD5(_advId);
            var base64AdId = Convert.ToBase64String(adIdMd5Hash);
            // An MD5 digest is 16 bytes, so the path segment is 24 Base64 characters ending in
            // "==", appended after a slash.
            var requestUrl = string.Format("{0}/{1}", _baseUrl, base64AdId);

            var encryptedResult = await  _restService.GetStringAsync(new Uri(requestUrl));

            var result = _cryptographyService.DecryptRijndaelManaged(encryptedResult, KEY_MATERIAL);

            // The decrypted text must be a flat JSON object whose values are strings.
            var ret = _jsonConverter.DeserializeObject<Dictionary<string, string>>(result);
            return ret;
        }
    }
}
