/*
 * Wraps the data-store REST endpoints, following the same pattern as the custom-field service.
 * Short overloads fill in a default RequestOptions, plus false or empty options where needed, and
 * delegate to a full overload. The full overload builds the path with APIUrlBuilder, adds query
 * values through the builder's chained calls, and sends the request through the shared client.
 * List and criteria calls take their filters from the option classes, while single-store calls
 * take the id as a parameter.
 */
using Quanevio.Common.Data;
using Quanevio.Common.Model;
using Quanevio.Common.Service;
using Quanevio.Http;
using System.Collections.Generic;

namespace Quanevio.DataStore
{
	public class DataStoresService : AbstractService
	{
		/// <summary>
		/// The id and clone paths are written out in full rather than built from DATA_STORES_URI,
		/// so changing the base path means editing all three.
		/// </summary>
		private const string DATA_STORES_URI = "/v1/data_stores";
		private const string DATA_STORES_SITE_URI = "/v1/{site}/data_stores";
		private static readonly string DATA_STORES_ID_URI = "/v1/data_stores/{id}";
		private static readonly string DATA_STORES_CLONE_URI = "/v1/data_stores/{id}/clone";

		public DataStoresService(HttpClient client) : base(client)
		{
		}

		public DataStoreDto Create(string siteUrl, DataStoreRequestData data)
		{
			return Create(siteUrl, data, new RequestOptions());
		}

		public DataStoreDto Create(string siteUrl, DataStoreRequestData data, RequestOptions requestOptions)
		{
			var builder = new APIUrlBuilder().SetSiteUrl(DATA_STORES_SITE_URI, siteUrl);
			return client.Request<DataStoreDto>(builder, DefaultHttpClient.HttpMethod.POST, data, requestOptions);
		}

		public DataStoreDto Update(string dataStoreId, DataStoreRequestData data)
		{
			return Update(dataStoreId, data, new RequestOptions());
		}

		public DataStoreDto Update(string dataStoreId, DataStoreRequestData data, RequestOptions requestOptions)
		{
			var builder = new APIUrlBuilder().SetIdOnlyUrl(DATA_STORES_ID_URI, dataStoreId);
			return client.Request<DataStoreDto>(builder, DefaultHttpClient.HttpMethod.PUT, data, requestOptions);
		}

		public DataStoreDto Clone(string dataStoreId)
		{
			return Clone(dataStoreId, new RequestOptions());
		}

		public DataStoreDto Clone(string dataStoreId, RequestOptions requestOptions)
		{
			var builder = new APIUrlBuilder().SetIdOnlyUrl(DATA_STORES_CLONE_URI, dataStoreId);
			return client.Request<DataStoreDto>(builder, DefaultHttpClient.HttpMethod.POST, requestOptions);
		}

		public ResponseStatus Delete(string dataStoreId)
		{
			// The short overloads pass an explicit false for includeSystemDataStores, not null.
			return Delete(dataStoreId, false, new RequestOptions());
		}

		public ResponseStatus Delete(string dataStoreId, bool? includeSystemDataStores)
		{
			return Delete(dataStoreId, includeSystemDataStores, new RequestOptions());
		}

		public ResponseStatus Delete(string dataStoreId, bool? includeSystemDataStores, RequestOptions requestOptions)
		{
			// The system-store flag rides on the delete as a query value on the store's own path.
			var builder = new APIUrlBuilder().SetIdOnlyUrl(DATA_STORES_ID_URI, dataStoreId)
				.includeSystemDataStores(includeSystemDataStores);
			return client.Request<ResponseStatus>(builder, DefaultHttpClient.HttpMethod.DELETE, requestOptions);
		}

		public DataStoreDto Get(string dataStoreId)
		{
			// A fresh DataStoreGetOptions has WithUsers and UserProperties null, and its
			// DataStoreId is never read by Get.
			return Get(dataStoreId, new DataStoreGetOptions(), new RequestOptions());
		}

		public DataStoreDto Get(string dataStoreId, DataStoreGetOptions options)
		{
			return Get(dataStoreId, options, new RequestOptions());
		}

		public DataStoreDto Get(string dataStoreId, DataStoreGetOptions options, RequestOptions requestOptions)
		{
			// The id comes from the parameter, and options supplies only WithUsers and
			// UserProperties. A null options object throws NullReferenceException before any
			// request is sent.
			var builder = new APIUrlBuilder().SetIdOnlyUrl(DATA_STORES_ID_URI, dataStoreId)
				.withUsers(options.WithUsers)
				.userProperties(options.UserProperties);
			return client.Request<DataStoreDto>(builder, DefaultHttpClient.HttpMethod.GET, requestOptions);
		}

		public ResponseStatus DeleteDataStores(DeleteRequestData data)
		{
			// As with the single delete, the short overloads send false rather than leaving the
			// flag unset.
			return DeleteDataStores(data, false, new RequestOptions());
		}

		public ResponseStatus DeleteDataStores(DeleteRequestData data, bool? includeSystemDataStores)
		{
			return DeleteDataStores(data, includeSystemDataStores, new RequestOptions());
		}

		public ResponseStatus DeleteDataStores(DeleteRequestData data, bool? includeSystemDataStores, RequestOptions requestOptions)
		{
			// The ids to delete travel in the DeleteRequestData body, while the system-store flag
			// goes on the query.
			var builder = new APIUrlBuilder().SetUrl(DATA_STORES_URI)
				.includeSystemDataStores(includeSystemDataStores);
			return client.Request<ResponseStatus>(builder, DefaultHttpClient.HttpMethod.DELETE, data, requestOptions);
		}

		public ResponseStatus DeleteDataStoresByCriteria(DataStoreDeleteByCriteriaOptions options)
		{
			return DeleteDataStoresByCriteria(options, new RequestOptions());
		}

		public ResponseStatus DeleteDataStoresByCriteria(DataStoreDeleteByCriteriaOptions options, RequestOptions requestOptions)
		{
			// SiteUrl is read without a check here, so options whose SiteUrl was never assigned
			// pass null to the builder. Every other filter is passed along as it is, whether set
			// or null.
			var builder = new APIUrlBuilder().SetSiteUrl(DATA_STORES_SITE_URI, options.SiteUrl)
				.type(options.Type)
				.ownedByIds(options.OwnedByIds)
				.ownedByUuids(options.OwnedByUuids)
				.startDate(options.StartDate)
				.endDate(options.EndDate)
				.includeSystemDataStores(options.IncludeSystemDataStores);
			// No body is sent, so only the site path and the query filters decide what is deleted.
			return client.Request<ResponseStatus>(builder, DefaultHttpClient.HttpMethod.DELETE, requestOptions);
		}

		public IList<DataStoreDto> GetDataStores(string siteUrl)
		{
			// The object initializer runs the SiteUrl setter, so a null or empty siteUrl throws
			// ArgumentException here, before any request is made.
			var options = new DataStoreGetListOptions()
			{
				SiteUrl = siteUrl
			};
			return GetDataStores(options, new RequestOptions());
		}

		public IList<DataStoreDto> GetDataStores(DataStoreGetListOptions options)
		{
			return GetDataStores(options, new RequestOptions());
		}

		public IList<DataStoreDto> GetDataStores(DataStoreGetListOptions options, RequestOptions requestOptions)
		{
			// Every list option is forwarded, set or null, including paging, order and the
			// user-expansion values also used by Get.
			var builder = new APIUrlBuilder().SetSiteUrl(DATA_STORES_SITE_URI, options.SiteUrl)
				.type(options.Type)
				.ownedByIds(options.OwnedByIds)
				.ownedByUuids(options.OwnedByUuids)
				.userIds(options.UserIds)
				.userUuids(options.UserUuids)
				.startDate(options.StartDate)
				.endDate(options.EndDate)
				.page(options.Page)
				.count(options.Count)
				.order(options.Order)
				.includeSystemDataStores(options.IncludeSystemDataStores)
				.withUsers(options.WithUsers)
				.userProperties(options.UserProperties);
			// Deserialized as a concrete List and returned through the IList interface.
			return client.Request<List<DataStoreDto>>(builder, DefaultHttpClient.HttpMethod.GET, requestOptions);
		}

		public DataStoreRequestData NewDataStoreRequestData()
		{
			// Its InitialisedFields starts empty, so only properties set afterwards are recorded.
			return new DataStoreRequestData();
		}
	}
}
