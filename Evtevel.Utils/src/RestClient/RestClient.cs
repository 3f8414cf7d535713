using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Evtevel.Utils.Helpers;

namespace Evtevel.Utils.RestClient
{
	/// <summary>
	/// Base of the social REST clients: requests relative to a base address go through the
	/// injected IRestService, which does the HTTP work and deserialization.
	/// </summary>
	public abstract class RestClient
	{
		private readonly IRestService _restService;
		private readonly Uri _baseApiUri;

		protected RestClient (IRestService restService, Uri baseApiUri)
		{
			_restService = restService;
			_baseApiUri = baseApiUri;
		}

		protected Task<T> CreateGetRequest<T> (string callUri, Dictionary<string, string> queryParams, CancellationToken cancellationToken = default(CancellationToken)) where T : new()
		{
			var requestUri = HttpHelper.AddQueryParam (new Uri (_baseApiUri, callUri), queryParams);
			return _restService.GetAsync<T> (requestUri, cancellationToken);
		}
	}
}
