/*
 * Wraps the custom-field REST endpoints. Each operation comes as a pair: the short overload passes
 * a new default RequestOptions to the full one, which builds a path with APIUrlBuilder and sends
 * it through the client handed to the base constructor. Creating and listing use a site path,
 * single-field calls use an id path, and the bulk delete uses the bare collection path. Replies
 * are deserialized into CustomFieldDto, a list of them, or ResponseStatus.
 */
using Quanevio.Common.Data;
using Quanevio.Common.Model;
using Quanevio.Common.Service;
using Quanevio.Http;
using System.Collections.Generic;

namespace Quanevio.CustomField
{
	public class CustomFieldsService : AbstractService
	{
		/// <summary>
		/// These are path templates, where {site} and {id} are placeholders for the site URL or
		/// field id passed to the builder along with the template.
		/// </summary>
		private static readonly string CUSTOM_FIELDS_URI = "/v1/custom_fields";
		private static readonly string CUSTOM_FIELDS_ID_URI = CUSTOM_FIELDS_URI + "/{id}";
		/// <summary>
		/// Built from the id template, so the clone path is the field's own path followed by
		/// /clone.
		/// </summary>
		private static readonly string CUSTOM_FIELDS_CLONE_URI = CUSTOM_FIELDS_ID_URI + "/clone";
		private static readonly string CUSTOM_FIELDS_SITE_URI = "/v1/{site}/custom_fields";

		public CustomFieldsService(HttpClient client) : base(client)
		{
		}

		public CustomFieldDto Create(string siteUrl, CustomFieldRequestData data)
		{
			return Create(siteUrl, data, new RequestOptions());
		}

		public CustomFieldDto Create(string siteUrl, CustomFieldRequestData data, RequestOptions requestOptions)
		{
			// Creation is scoped to a site, so it uses the site template rather than an id.
			var builder = new APIUrlBuilder().SetSiteUrl(CUSTOM_FIELDS_SITE_URI, siteUrl);
			return client.Request<CustomFieldDto>(builder, DefaultHttpClient.HttpMethod.POST, data, requestOptions);
		}

		public CustomFieldDto Update(string customFieldId, CustomFieldRequestData data)
		{
			return Update(customFieldId, data, new RequestOptions());
		}

		public CustomFieldDto Update(string customFieldId, CustomFieldRequestData data, RequestOptions requestOptions)
		{
			// The data goes as the PUT body to the field's own path, and the reply is the field as
			// the server returns it.
			var builder = new APIUrlBuilder().SetIdOnlyUrl(CUSTOM_FIELDS_ID_URI, customFieldId);
			return client.Request<CustomFieldDto>(builder, DefaultHttpClient.HttpMethod.PUT, data, requestOptions);
		}

		public CustomFieldDto Clone(string customFieldId)
		{
			return Clone(customFieldId, new RequestOptions());
		}

		public CustomFieldDto Clone(string customFieldId, RequestOptions requestOptions)
		{
			// Clone is a POST with no body, so the source field is named only by the id in the
			// path.
			var builder = new APIUrlBuilder().SetIdOnlyUrl(CUSTOM_FIELDS_CLONE_URI, customFieldId);
			return client.Request<CustomFieldDto>(builder, DefaultHttpClient.HttpMethod.POST, requestOptions);
		}

		public ResponseStatus Delete(string customFieldId)
		{
			return Delete(customFieldId, new RequestOptions());
		}

		public ResponseStatus Delete(string customFieldId, RequestOptions requestOptions)
		{
			var builder = new APIUrlBuilder().SetIdOnlyUrl(CUSTOM_FIELDS_ID_URI, customFieldId);
			// This is the same path as Get and Update, told apart only by the HTTP method. The
			// reply is a status, not the deleted field.
			return client.Request<ResponseStatus>(builder, DefaultHttpClient.HttpMethod.DELETE, requestOptions);
		}

		public CustomFieldDto Get(string customFieldId)
		{
			return Get(customFieldId, new RequestOptions());
		}

		public CustomFieldDto Get(string customFieldId, RequestOptions requestOptions)
		{
			var builder = new APIUrlBuilder().SetIdOnlyUrl(CUSTOM_FIELDS_ID_URI, customFieldId);
			return client.Request<CustomFieldDto>(builder, DefaultHttpClient.HttpMethod.GET, requestOptions);
		}

		public ResponseStatus DeleteCustomFields(DeleteRequestData data)
		{
			return DeleteCustomFields(data, new RequestOptions());
		}

		public ResponseStatus DeleteCustomFields(DeleteRequestData data, RequestOptions requestOptions)
		{
			// For a bulk delete the path has no id or site, so the DeleteRequestData body alone
			// decides which fields are removed.
			var builder = new APIUrlBuilder().SetUrl(CUSTOM_FIELDS_URI);
			return client.Request<ResponseStatus>(builder, DefaultHttpClient.HttpMethod.DELETE, data, requestOptions);
		}

		public IList<CustomFieldDto> GetCustomFields(string siteUrl)
		{
			return GetCustomFields(siteUrl, new RequestOptions());
		}

		public IList<CustomFieldDto> GetCustomFields(string siteUrl, RequestOptions requestOptions)
		{
			var builder = new APIUrlBuilder().SetSiteUrl(CUSTOM_FIELDS_SITE_URI, siteUrl);
			// Deserialized as a concrete List and handed back through the IList interface.
			return client.Request<List<CustomFieldDto>>(builder, DefaultHttpClient.HttpMethod.GET, requestOptions);
		}

		/// <summary>
		/// The new object's InitialisedFields starts empty, so it records only the properties the
		/// caller sets afterwards.
		/// </summary>
		public CustomFieldRequestData NewCustomFieldRequestData()
		{
			return new CustomFieldRequestData();
		}
	}
}
