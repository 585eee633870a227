using Newtonsoft.Json;
using Quanevio.Common.Data;
using Quanevio.Common.Model;
using Quanevio.Common.Service;
using Quanevio.Http;
using Quanevio.Util;

namespace Quanevio.Campaign
{
    /// <summary>
    /// A Quanevio service for campaign distributions.
    /// </summary>
    public class CampaignsDistributionService : AbstractService
    {
        /// <summary>
        /// Campaign-scoped path, used only for listing and creating; the single-item paths below
        /// leave out the campaign id.
        /// </summary>
        private const string CAMPAIGN_DISTRIBUTIONS_URI = "/v1/campaigns/{campaignId}/distributions";

        /// <summary>
        /// Shared by Get, Update and Delete, which differ only in HTTP method.
        /// </summary>
        private const string DISTRIBUTION_ID_URI = "/v1/campaigns/distributions/{distributionId}";

        /// <summary>
        /// Restore is sent as a POST with no body and returns the distribution once it has been
        /// restored.
        /// </summary>
        private const string DISTRIBUTION_RESTORE_URI = "/v1/campaigns/distributions/{distributionId}/restore";

        private const string DISTRIBUTION_CLONE_URI = "/v1/campaigns/distributions/{distributionId}/clone";

        private const string CAMPAIGN_ID_PARAM = "campaignId";

        /// <summary>
        /// Must match the placeholder in the three distribution paths exactly, or the id is not
        /// substituted.
        /// </summary>
        private const string DISTRIBUTION_ID_PARAM = "distributionId";

        public CampaignsDistributionService(HttpClient client)
            : base(client)
        {
        }

        /// <summary>
        /// Retrieves the distribution settings for the given campaign.
        /// </summary>
        /// <param name="campaignId">The campaign identifier.</param>
        /// <returns>The matching distribution list.</returns>
        public OffsetResponseEntity<CampaignDistributionDto> GetDistributions(string campaignId)
        {
            return GetDistributions(campaignId, new RequestOptions());
        }

        /// <summary>
        /// Retrieves the distribution settings for the given campaign.
        /// </summary>
        /// <param name="campaignId">The campaign identifier.</param>
        /// <param name="requestOptions">The request options.</param>
        /// <returns>The matching distribution list.</returns>
        public OffsetResponseEntity<CampaignDistributionDto> GetDistributions(string campaignId, RequestOptions requestOptions)
        {
            // This overload sends no limit, offset, published or expand values, so the service
            // defaults apply.
            var builder = CampaignQuery(campaignId);
            return client.Request<OffsetResponseEntity<CampaignDistributionDto>>(builder, DefaultHttpClient.HttpMethod.GET, requestOptions);
        }

        /// <summary>
        /// Parse the given options object into a URL
        /// </summary>
        /// <param name="campaignId">The campaign identifier.</param>
        /// <returns>A URL.</returns>
        private static APIUrlBuilder CampaignQuery(string campaignId)
        {
            return new APIUrlBuilder().SetUrlAndPathParam(CAMPAIGN_DISTRIBUTIONS_URI, CAMPAIGN_ID_PARAM, campaignId);
        }

        /// <summary>
        /// Retrieves the distribution settings for the given campaign.
        /// </summary>
        /// <param name="options">The request parameters</param>
        /// <returns>The matching distribution list.</returns>
        public OffsetResponseEntity<CampaignDistributionDto> GetDistributions(CampaignDistributionGetListOptions options)
        {
            return GetDistributions(options, new RequestOptions());
        }

        /// <summary>
        /// Retrieves the distribution settings for the given campaign.
        /// </summary>
        /// <param name="options">The request parameters</param>
        /// <param name="requestOptions">The request options.</param>
        /// <returns>The matching distribution list.</returns>
        public OffsetResponseEntity<CampaignDistributionDto> GetDistributions(CampaignDistributionGetListOptions options,
            RequestOptions requestOptions)
        {
            // Checked before options.CampaignId is read, so a null options object fails here with
            // the argument name.
            Preconditions.CheckNotNull(options, "options");

            // Every list option is chained onto one fresh builder; the builder decides what an
            // unset value becomes in the query.
            var builder = CampaignQuery(options.CampaignId)
                        .limit(options.Limit)
                        .offset(options.Offset)
                        .published(options.Published)
                        .expand(options.Expand);

            return client.Request<OffsetResponseEntity<CampaignDistributionDto>>(builder, DefaultHttpClient.HttpMethod.GET, requestOptions);
        }

        /// <summary>
        /// Creates a campaign distribution.
        /// </summary>
        /// <param name="campaignId">The campaign identifier.</param>
        /// <param name="data">The request data.</param>
        /// <returns>The matching campaign distribution.</returns>
        public CampaignDistributionDto Create(string campaignId, CampaignDistributionRequestData data)
        {
            return Create(campaignId, data, new RequestOptions());
        }

        /// <summary>
        /// Creates a campaign distribution.
        /// </summary>
        /// <param name="campaignId">The campaign identifier.</param>
        /// <param name="data">The request data.</param>
        /// <param name="requestOptions">The request options.</param>
        /// <returns>The matching campaign distribution.</returns>
        public CampaignDistributionDto Create(string campaignId, CampaignDistributionRequestData data, RequestOptions requestOptions)
        {
            var builder = CampaignQuery(campaignId);
            return client.Request<CampaignDistributionDto>(builder, DefaultHttpClient.HttpMethod.POST, data, requestOptions);
        }


        /// <summary>
        /// Creates a campaign distribution.
        /// </summary>
        /// <param name="options">The request parameters</param>
        /// <param name="data">The request data.</param>
        /// <returns>The matching campaign distribution.</returns>
        public CampaignDistributionDto Create(CampaignDistributionCreateOptions options, CampaignDistributionRequestData data)
        {
            return Create(options, data, new RequestOptions());
        }

        /// <summary>
        /// Creates a campaign distribution.
        /// </summary>
        /// <param name="options">The request parameters</param>
        /// <param name="data">The request data.</param>
        /// <param name="requestOptions">The request options.</param>
        /// <returns>The matching campaign distribution.</returns>
        public CampaignDistributionDto Create(CampaignDistributionCreateOptions options, CampaignDistributionRequestData data,
            RequestOptions requestOptions)
        {
            Preconditions.CheckNotNull(options, "options");

            // Only expand applies to a create; limit, offset and published are not sent.
            var builder = CampaignQuery(options.CampaignId)
                        .expand(options.Expand);

            return client.Request<CampaignDistributionDto>(builder, DefaultHttpClient.HttpMethod.POST, data, requestOptions);
        }


        /// <summary>
        /// Retrieves the distribution settings for the given campaign and has the ability to expand the returned distribution configuration.
        /// </summary>
        /// <param name="distributionId">The campaign distribution identifier.</param>
        /// <returns>The matching campaign distribution.</returns>
        public CampaignDistributionDto Get(string distributionId)
        {
            return Get(distributionId, new RequestOptions());
        }

        /// <summary>
        /// Retrieves the distribution settings for the given campaign and has the ability to expand the returned distribution configuration.
        /// </summary>
        /// <param name="distributionId">The campaign distribution identifier.</param>
        /// <param name="requestOptions">The request options.</param>
        /// <returns>The matching campaign distribution.</returns>
        public CampaignDistributionDto Get(string distributionId, RequestOptions requestOptions)
        {
            var builder = DistributionQuery(DISTRIBUTION_ID_URI, distributionId);
            return client.Request<CampaignDistributionDto>(builder, DefaultHttpClient.HttpMethod.GET, requestOptions);
        }

        /// <summary>
        /// Parse the given options object into a URL
        /// </summary>
        /// <param name="uri">The URI.</param>
        /// <param name="distributionId">The distribution identifier.</param>
        /// <returns>A URL.</returns>
        private static APIUrlBuilder DistributionQuery(string uri, string distributionId)
        {
            return new APIUrlBuilder().SetUrlAndPathParam(uri, DISTRIBUTION_ID_PARAM, distributionId);
        }

        /// <summary>
        /// Retrieves the distribution settings for the given campaign and has the ability to expand the returned distribution configuration.
        /// </summary>
        /// <param name="options">The request parameters</param>
        /// <returns>The matching campaign distribution.</returns>
        public CampaignDistributionDto Get(CampaignDistributionGetOptions options)
        {
            return Get(options, new RequestOptions());
        }

        /// <summary>
        /// Retrieves the distribution settings for the given campaign and has the ability to expand the returned distribution configuration.
        /// </summary>
        /// <param name="options">The request parameters</param>
        /// <param name="requestOptions">The request options.</param>
        /// <returns>The matching campaign distribution.</returns>
        public CampaignDistributionDto Get(CampaignDistributionGetOptions options, RequestOptions requestOptions)
        {
            Preconditions.CheckNotNull(options, "options");

            // Adds the published and expand options; the id-only overload sends neither.
            var builder = DistributionQuery(DISTRIBUTION_ID_URI, options.DistributionId)
                        .published(options.Published)
                        .expand(options.Expand);

            return client.Request<CampaignDistributionDto>(builder, DefaultHttpClient.HttpMethod.GET, requestOptions);
        }

        /// <summary>
        /// Updates a campaign distribution.
        /// </summary>
        /// <param name="distributionId">The campaign distribution identifier.</param>
        /// <param name="data">The request data.</param>
        /// <returns>The matching campaign distribution.</returns>
        public CampaignDistributionDto Update(string distributionId, CampaignDistributionRequestData data)
        {
            return Update(distributionId, data, new RequestOptions());
        }

        /// <summary>
        /// Updates a campaign distribution.
        /// </summary>
        /// <param name="distributionId">The campaign distribution identifier.</param>
        /// <param name="data">The request data.</param>
        /// <param name="requestOptions">The request options.</param>
        /// <returns>The matching campaign distribution.</returns>
        public CampaignDistributionDto Update(string distributionId, CampaignDistributionRequestData data, RequestOptions requestOptions)
        {
            var builder = DistributionQuery(DISTRIBUTION_ID_URI, distributionId);
            return client.Request<CampaignDistributionDto>(builder, DefaultHttpClient.HttpMethod.PUT, data, requestOptions);
        }


        /// <summary>
        /// Updates a campaign distribution.
        /// </summary>
        /// <param name="options">The request parameters</param>
        /// <param name="data">The request data.</param>
        /// <returns>The matching campaign distribution.</returns>
        public CampaignDistributionDto Update(CampaignDistributionUpdateOptions options, CampaignDistributionRequestData data)
        {
            return Update(options, data, new RequestOptions());
        }

        /// <summary>
        /// Updates a campaign distribution.
        /// </summary>
        /// <param name="options">The request parameters</param>
        /// <param name="data">The request data.</param>
        /// <param name="requestOptions">The request options.</param>
        /// <returns>The matching campaign distribution.</returns>
        public CampaignDistributionDto Update(CampaignDistributionUpdateOptions options, CampaignDistributionRequestData data,
            RequestOptions requestOptions)
        {
            Preconditions.CheckNotNull(options, "options");

            var builder = DistributionQuery(DISTRIBUTION_ID_URI, options.DistributionId)
                        .published(options.Published)
                        .expand(options.Expand);

            // PUT with a body on the same path as Get; the method decides whether the item is read
            // or changed.
            return client.Request<CampaignDistributionDto>(builder, DefaultHttpClient.HttpMethod.PUT, data, requestOptions);
        }


        /// <summary>
        /// Deletes a campaign distribution.
        /// </summary>
        /// <param name="distributionId">The campaign distribution identifier.</param>
        /// <returns>The response status.</returns>
        public ResponseStatus Delete(string distributionId)
        {
            return Delete(distributionId, new RequestOptions());
        }

        /// <summary>
        /// Deletes a campaign distribution.
        /// </summary>
        /// <param name="distributionId">The campaign distribution identifier.</param>
        /// <param name="requestOptions">The request options.</param>
        /// <returns>The response status.</returns>
        public ResponseStatus Delete(string distributionId, RequestOptions requestOptions)
        {
            var builder = DistributionQuery(DISTRIBUTION_ID_URI, distributionId);
            return client.Request<ResponseStatus>(builder, DefaultHttpClient.HttpMethod.DELETE, requestOptions);
        }


        /// <summary>
        /// Deletes a campaign distribution.
        /// </summary>
        /// <param name="options">The request parameters</param>
        /// <returns>The response status.</returns>
        public ResponseStatus Delete(CampaignDistributionDeleteOptions options)
        {
            return Delete(options, new RequestOptions());
        }

        /// <summary>
        /// Deletes a campaign distribution.
        /// </summary>
        /// <param name="options">The request parameters</param>
        /// <param name="requestOptions">The request options.</param>
        /// <returns>The response status.</returns>
        public ResponseStatus Delete(CampaignDistributionDeleteOptions options, RequestOptions requestOptions)
        {
            Preconditions.CheckNotNull(options, "options");

            // Only the id is taken from options; the delete request is the same as in the id
            // overload.
            return Delete(options.DistributionId, requestOptions);
        }

        /// <summary>
        /// Restores the last published version of the campaign distribution.
        /// </summary>
        /// <param name="distributionId">The campaign distribution identifier.</param>
        /// <returns>The matching campaign distribution.</returns>
        public CampaignDistributionDto Restore(string distributionId)
        {
            return Restore(distributionId, new RequestOptions());
        }

        /// <summary>
        /// Restores the last published version of the campaign distribution.
        /// </summary>
        /// <param name="distributionId">The campaign distribution identifier.</param>
        /// <param name="requestOptions">The request options.</param>
        /// <returns>The matching campaign distribution.</returns>
        public CampaignDistributionDto Restore(string distributionId, RequestOptions requestOptions)
        {
            var builder = DistributionQuery(DISTRIBUTION_RESTORE_URI, distributionId);
            // POST with no body; the state restored comes from the service, not from the caller.
            return client.Request<CampaignDistributionDto>(builder, DefaultHttpClient.HttpMethod.POST, requestOptions);
        }


        /// <summary>
        /// Restores the last published version of the campaign distribution.
        /// </summary>
        /// <param name="options">The request parameters</param>
        /// <returns>The matching campaign distribution.</returns>
        public CampaignDistributionDto Restore(CampaignDistributionRestoreOptions options)
        {
            return Restore(options, new RequestOptions());
        }

        /// <summary>
        /// Restores the last published version of the campaign distribution.
        /// </summary>
        /// <param name="options">The request parameters</param>
        /// <param name="requestOptions">The request options.</param>
        /// <returns>The matching campaign distribution.</returns>
        public CampaignDistributionDto Restore(CampaignDistributionRestoreOptions options, RequestOptions requestOptions)
        {
            Preconditions.CheckNotNull(options, "options");

            // Restore exists only for distributions here; the page and question services have no
            // restore path.
            return Restore(options.DistributionId, requestOptions);
        }

        /// <summary>
        /// Clones the campaign distribution.
        /// </summary>
        /// <param name="distributionId">The campaign distribution identifier.</param>
        /// <returns>The matching campaign distribution.</returns>
        public CampaignDistributionDto Clone(string distributionId)
        {
            return Clone(distributionId, new RequestOptions());
        }

        /// <summary>
        /// Clones the campaign distribution.
        /// </summary>
        /// <param name="distributionId">The campaign distribution identifier.</param>
        /// <param name="requestOptions">The request options.</param>
        /// <returns>The matching campaign distribution.</returns>
        public CampaignDistributionDto Clone(string distributionId, RequestOptions requestOptions)
        {
            var builder = DistributionQuery(DISTRIBUTION_CLONE_URI, distributionId);
            // POST with no body, so the clone takes its settings from the source distribution.
            return client.Request<CampaignDistributionDto>(builder, DefaultHttpClient.HttpMethod.POST, requestOptions);
        }


        /// <summary>
        /// Clones the campaign distribution.
        /// </summary>
        /// <param name="options">The request parameters</param>
        /// <returns>The matching campaign distribution.</returns>
        public CampaignDistributionDto Clone(CampaignDistributionCloneOptions options)
        {
            return Clone(options, new RequestOptions());
        }

        /// <summary>
        /// Clones the campaign distribution.
        /// </summary>
        /// <param name="options">The request parameters</param>
        /// <param name="requestOptions">The request options.</param>
        /// <returns>The matching campaign distribution.</returns>
        public CampaignDistributionDto Clone(CampaignDistributionCloneOptions options, RequestOptions requestOptions)
        {
            Preconditions.CheckNotNull(options, "options");

            return Clone(options.DistributionId, requestOptions);
        }


        /// <summary>
        /// Returns an empty request object for the caller to fill in for Create or Update.
        /// </summary>
        public CampaignDistributionRequestData NewCampaignDistributionRequestData()
        {
            return new CampaignDistributionRequestData();
        }
    }

    /// <summary>
    /// A Quanevio service for campaign pages.
    /// </summary>
    public class CampaignsPageService : AbstractService
    {
        /// <summary>
        /// Campaign-scoped path, used only for listing and creating pages.
        /// </summary>
        private const string CAMPAIGN_PAGES_URI = "/v1/campaigns/{campaignId}/pages";

        /// <summary>
        /// Shared by Get, Update and Delete; only the HTTP method differs.
        /// </summary>
        private const string PAGE_ID_URI = "/v1/campaigns/pages/{pageId}";

        /// <summary>
        /// Pages have a clone path but no restore path, unlike distributions.
        /// </summary>
        private const string PAGE_CLONE_URI = "/v1/campaigns/pages/{pageId}/clone";

        private const string CAMPAIGN_ID_PARAM = "campaignId";

        /// <summary>
        /// Must match the placeholder in PAGE_ID_URI and PAGE_CLONE_URI exactly.
        /// </summary>
        private const string PAGE_ID_PARAM = "pageId";

        public CampaignsPageService(HttpClient client)
            : base(client)
        {
        }

        /// <summary>
        /// Retrieves the list of campaign pages for the given campaign
        /// </summary>
        /// <param name="campaignId">The campaign identifier.</param>
        /// <returns>The matching campaign page list.</returns>
        public OffsetResponseEntity<CampaignPageDto> GetPages(string campaignId)
        {
            return GetPages(campaignId, new RequestOptions());
        }

        /// <summary>
        /// Retrieves the list of campaign pages for the given campaign
        /// </summary>
        /// <param name="campaignId">The campaign identifier.</param>
        /// <param name="requestOptions">The request options.</param>
        /// <returns>The matching campaign page list.</returns>
        public OffsetResponseEntity<CampaignPageDto> GetPages(string campaignId, RequestOptions requestOptions)
        {
            var builder = CampaignQuery(campaignId);
            return client.Request<OffsetResponseEntity<CampaignPageDto>>(builder, DefaultHttpClient.HttpMethod.GET, requestOptions);
        }

        /// <summary>
        /// Parse the given options object into a URL
        /// </summary>
        /// <param name="campaignId">The campaign identifier.</param>
        /// <returns>A URL.</returns>
        private static APIUrlBuilder CampaignQuery(string campaignId)
        {
            // A fresh builder on each call, so query options from one request never carry into
            // another.
            return new APIUrlBuilder().SetUrlAndPathParam(CAMPAIGN_PAGES_URI, CAMPAIGN_ID_PARAM, campaignId);
        }

        /// <summary>
        /// Retrieves the list of campaign pages for the given campaign
        /// </summary>
        /// <param name="options">The request parameters</param>
        /// <returns>The matching campaign page list.</returns>
        public OffsetResponseEntity<CampaignPageDto> GetPages(CampaignPageGetListOptions options)
        {
            return GetPages(options, new RequestOptions());
        }

        /// <summary>
        /// Retrieves the list of campaign pages for the given campaign
        /// </summary>
        /// <param name="options">The request parameters</param>
        /// <param name="requestOptions">The request options.</param>
        /// <returns>The matching campaign page list.</returns>
        public OffsetResponseEntity<CampaignPageDto> GetPages(CampaignPageGetListOptions options, RequestOptions requestOptions)
        {
            // Fails here with the argument name before options.CampaignId is read.
            Preconditions.CheckNotNull(options, "options");

            // Chains the paging, published and expand options onto the campaign path.
            var builder = CampaignQuery(options.CampaignId)
                        .limit(options.Limit)
                        .offset(options.Offset)
                        .published(options.Published)
                        .expand(options.Expand);

            return client.Request<OffsetResponseEntity<CampaignPageDto>>(builder, DefaultHttpClient.HttpMethod.GET, requestOptions);
        }

        /// <summary>
        /// Creates a campaign page.
        /// </summary>
        /// <param name="campaignId">The campaign identifier.</param>
        /// <param name="data">The request data.</param>
        /// <returns>The matching campaign page.</returns>
        public CampaignPageDto Create(string campaignId, CampaignPageRequestData data)
        {
            return Create(campaignId, data, new RequestOptions());
        }

        /// <summary>
        /// Creates a campaign page.
        /// </summary>
        /// <param name="campaignId">The campaign identifier.</param>
        /// <param name="data">The request data.</param>
        /// <param name="requestOptions">The request options.</param>
        /// <returns>The matching campaign page.</returns>
        public CampaignPageDto Create(string campaignId, CampaignPageRequestData data, RequestOptions requestOptions)
        {
            var builder = CampaignQuery(campaignId);
            return client.Request<CampaignPageDto>(builder, DefaultHttpClient.HttpMethod.POST, data, requestOptions);
        }


        /// <summary>
        /// Creates a campaign page.
        /// </summary>
        /// <param name="options">The request parameters</param>
        /// <param name="data">The request data.</param>
        /// <returns>The matching campaign page.</returns>
        public CampaignPageDto Create(CampaignPageCreateOptions options, CampaignPageRequestData data)
        {
            return Create(options, data, new RequestOptions());
        }

        /// <summary>
        /// Creates a campaign page.
        /// </summary>
        /// <param name="options">The request parameters</param>
        /// <param name="data">The request data.</param>
        /// <param name="requestOptions">The request options.</param>
        /// <returns>The matching campaign page.</returns>
        public CampaignPageDto Create(CampaignPageCreateOptions options, CampaignPageRequestData data, RequestOptions requestOptions)
        {
            Preconditions.CheckNotNull(options, "options");

            // Only expand is sent with a create.
            var builder = CampaignQuery(options.CampaignId)
                        .expand(options.Expand);

            return client.Request<CampaignPageDto>(builder, DefaultHttpClient.HttpMethod.POST, data, requestOptions);
        }


        /// <summary>
        /// Retrieves the campaign page
        /// </summary>
        /// <param name="pageId">The campaign page identifier.</param>
        /// <returns>The matching campaign page.</returns>
        public CampaignPageDto Get(string pageId)
        {
            return Get(pageId, new RequestOptions());
        }

        /// <summary>
        /// Retrieves the campaign page
        /// </summary>
        /// <param name="pageId">The campaign page identifier.</param>
        /// <param name="requestOptions">The request options.</param>
        /// <returns>The matching campaign page.</returns>
        public CampaignPageDto Get(string pageId, RequestOptions requestOptions)
        {
            var builder = PageQuery(PAGE_ID_URI, pageId);
            return client.Request<CampaignPageDto>(builder, DefaultHttpClient.HttpMethod.GET, requestOptions);
        }

        /// <summary>
        /// Parse the given options object into a URL
        /// </summary>
        /// <param name="uri">The URI.</param>
        /// <param name="pageId">The page identifier.</param>
        /// <returns>A URL.</returns>
        private static APIUrlBuilder PageQuery(string uri, string pageId)
        {
            return new APIUrlBuilder().SetUrlAndPathParam(uri, PAGE_ID_PARAM, pageId);
        }

        /// <summary>
        /// Retrieves the campaign page
        /// </summary>
        /// <param name="options">The request parameters</param>
        /// <returns>The matching campaign page.</returns>
        public CampaignPageDto Get(CampaignPageGetOptions options)
        {
            return Get(options, new RequestOptions());
        }

        /// <summary>
        /// Retrieves the campaign page
        /// </summary>
        /// <param name="options">The request parameters</param>
        /// <param name="requestOptions">The request options.</param>
        /// <returns>The matching campaign page.</returns>
        public CampaignPageDto Get(CampaignPageGetOptions options, RequestOptions requestOptions)
        {
            Preconditions.CheckNotNull(options, "options");

            // The published and expand options are added only in this overload.
            var builder = PageQuery(PAGE_ID_URI, options.PageId)
                        .published(options.Published)
                        .expand(options.Expand);

            return client.Request<CampaignPageDto>(builder, DefaultHttpClient.HttpMethod.GET, requestOptions);
        }

        /// <summary>
        /// Updates a campaign page.
        /// </summary>
        /// <param name="pageId">The campaign page identifier.</param>
        /// <param name="data">The request data.</param>
        /// <returns>The matching campaign page.</returns>
        public CampaignPageDto Update(string pageId, CampaignPageRequestData data)
        {
            return Update(pageId, data, new RequestOptions());
        }

        /// <summary>
        /// Updates a campaign page.
        /// </summary>
        /// <param name="pageId">The campaign page identifier.</param>
        /// <param name="data">The request data.</param>
        /// <param name="requestOptions">The request options.</param>
        /// <returns>The matching campaign page.</returns>
        public CampaignPageDto Update(string pageId, CampaignPageRequestData data, RequestOptions requestOptions)
        {
            var builder = PageQuery(PAGE_ID_URI, pageId);
            return client.Request<CampaignPageDto>(builder, DefaultHttpClient.HttpMethod.PUT, data, requestOptions);
        }


        /// <summary>
        /// Updates a campaign page.
        /// </summary>
        /// <param name="options">The request parameters</param>
        /// <param name="data">The request data.</param>
        /// <returns>The matching campaign page.</returns>
        public CampaignPageDto Update(CampaignPageUpdateOptions options, CampaignPageRequestData data)
        {
            return Update(options, data, new RequestOptions());
        }

        /// <summary>
        /// Updates a campaign page.
        /// </summary>
        /// <param name="options">The request parameters</param>
        /// <param name="data">The request data.</param>
        /// <param name="requestOptions">The request options.</param>
        /// <returns>The matching campaign page.</returns>
        public CampaignPageDto Update(CampaignPageUpdateOptions options, CampaignPageRequestData data, RequestOptions requestOptions)
        {
            Preconditions.CheckNotNull(options, "options");

            var builder = PageQuery(PAGE_ID_URI, options.PageId)
                        .published(options.Published)
                        .expand(options.Expand);

            // PUT on the same path as Get; the data object is the body.
            return client.Request<CampaignPageDto>(builder, DefaultHttpClient.HttpMethod.PUT, data, requestOptions);
        }


        /// <summary>
        /// Deletes a campaign page.
        /// </summary>
        /// <param name="pageId">The campaign page identifier.</param>
        /// <returns>The response status.</returns>
        public ResponseStatus Delete(string pageId)
        {
            return Delete(pageId, new RequestOptions());
        }

        /// <summary>
        /// Deletes a campaign page.
        /// </summary>
        /// <param name="pageId">The campaign page identifier.</param>
        /// <param name="requestOptions">The request options.</param>
        /// <returns>The response status.</returns>
        public ResponseStatus Delete(string pageId, RequestOptions requestOptions)
        {
            var builder = PageQuery(PAGE_ID_URI, pageId);
            return client.Request<ResponseStatus>(builder, DefaultHttpClient.HttpMethod.DELETE, requestOptions);
        }


        /// <summary>
        /// Deletes a campaign page.
        /// </summary>
        /// <param name="options">The request parameters</param>
        /// <returns>The response status.</returns>
        public ResponseStatus Delete(CampaignPageDeleteOptions options)
        {
            return Delete(options, new RequestOptions());
        }

        /// <summary>
        /// Deletes a campaign page.
        /// </summary>
        /// <param name="options">The request parameters</param>
        /// <param name="requestOptions">The request options.</param>
        /// <returns>The response status.</returns>
        public ResponseStatus Delete(CampaignPageDeleteOptions options, RequestOptions requestOptions)
        {
            Preconditions.CheckNotNull(options, "options");

            // Only PageId is used from options.
            return Delete(options.PageId, requestOptions);
        }

        /// <summary>
        /// Clones the campaign page.
        /// </summary>
        /// <param name="pageId">The campaign page identifier.</param>
        /// <returns>The matching campaign page.</returns>
        public CampaignPageDto Clone(string pageId)
        {
            return Clone(pageId, new RequestOptions());
        }

        /// <summary>
        /// Clones the campaign page.
        /// </summary>
        /// <param name="pageId">The campaign page identifier.</param>
        /// <param name="requestOptions">The request options.</param>
        /// <returns>The matching campaign page.</returns>
        public CampaignPageDto Clone(string pageId, RequestOptions requestOptions)
        {
            var builder = PageQuery(PAGE_CLONE_URI, pageId);
            // No body is sent; the clone copies the source page on the service side.
            return client.Request<CampaignPageDto>(builder, DefaultHttpClient.HttpMethod.POST, requestOptions);
        }


        /// <summary>
        /// Clones the campaign page.
        /// </summary>
        /// <param name="options">The request parameters</param>
        /// <returns>The matching campaign page.</returns>
        public CampaignPageDto Clone(CampaignPageCloneOptions options)
        {
            return Clone(options, new RequestOptions());
        }

        /// <summary>
        /// Clones the campaign page.
        /// </summary>
        /// <param name="options">The request parameters</param>
        /// <param name="requestOptions">The request options.</param>
        /// <returns>The matching campaign page.</returns>
        public CampaignPageDto Clone(CampaignPageCloneOptions options, RequestOptions requestOptions)
        {
            Preconditions.CheckNotNull(options, "options");

            return Clone(options.PageId, requestOptions);
        }


        /// <summary>
        /// Empty request object for Create or Update; the caller fills it in.
        /// </summary>
        public CampaignPageRequestData NewCampaignPageRequestData()
        {
            return new CampaignPageRequestData();
        }
    }

    /// <summary>
    /// A Quanevio service for campaign questions.
    /// </summary>
    public class CampaignsQuestionService : AbstractService
    {
        /// <summary>
        /// List and create address a campaign, so their path carries the campaign id; get, update,
        /// delete and clone address one question directly and carry only the question id.
        /// </summary>
        private const string CAMPAIGN_QUESTIONS_URI = "/v1/campaigns/{campaignId}/questions";

        /// <summary>
        /// Shared by Get, Update and Delete; the HTTP verb alone tells these operations apart.
        /// </summary>
        private const string QUESTION_ID_URI = "/v1/campaigns/questions/{questionId}";

        /// <summary>
        /// Clone is a POST with no body, so the new question's settings come from the source
        /// question on the service side.
        /// </summary>
        private const string QUESTION_CLONE_URI = "/v1/campaigns/questions/{questionId}/clone";

        /// <summary>
        /// Must match the placeholder name in CAMPAIGN_QUESTIONS_URI exactly, or the campaign id is
        /// not put into the path.
        /// </summary>
        private const string CAMPAIGN_ID_PARAM = "campaignId";

        /// <summary>
        /// Must match the placeholder name in QUESTION_ID_URI and QUESTION_CLONE_URI exactly, or
        /// the builder cannot substitute the id into the path.
        /// </summary>
        private const string QUESTION_ID_PARAM = "questionId";

        public CampaignsQuestionService(HttpClient client)
            : base(client)
        {
        }

        /// <summary>
        /// Retrieves the list of campaign questions for the given campaign.
        /// </summary>
        /// <param name="campaignId">The campaign identifier.</param>
        /// <returns>The matching campaign question list.</returns>
        public OffsetResponseEntity<CampaignQuestionDto> GetQuestions(string campaignId)
        {
            // A new RequestOptions is made for every call, so the short overloads share no request
            // state with one another.
            return GetQuestions(campaignId, new RequestOptions());
        }

        /// <summary>
        /// Retrieves the list of campaign questions for the given campaign.
        /// </summary>
        /// <param name="campaignId">The campaign identifier.</param>
        /// <param name="requestOptions">The request options.</param>
        /// <returns>The matching campaign question list.</returns>
        public OffsetResponseEntity<CampaignQuestionDto> GetQuestions(string campaignId, RequestOptions requestOptions)
        {
            // Without an options object no limit, offset, published or expand value is added, so
            // the page size and filtering are whatever the service defaults to.
            var builder = CampaignQuery(campaignId);
            return client.Request<OffsetResponseEntity<CampaignQuestionDto>>(builder, DefaultHttpClient.HttpMethod.GET, requestOptions);
        }

        /// <summary>
        /// Parse the given options object into a URL
        /// </summary>
        /// <param name="campaignId">The campaign identifier.</param>
        /// <returns>A URL.</returns>
        private static APIUrlBuilder CampaignQuery(string campaignId)
        {
            // A new builder is made on every call, so the limit, offset, published and expand
            // values chained onto it by one request never carry over into another.
            return new APIUrlBuilder().SetUrlAndPathParam(CAMPAIGN_QUESTIONS_URI, CAMPAIGN_ID_PARAM, campaignId);
        }

        /// <summary>
        /// Retrieves the list of campaign questions for the given campaign.
        /// </summary>
        /// <param name="options">The request parameters</param>
        /// <returns>The matching campaign question list.</returns>
        public OffsetResponseEntity<CampaignQuestionDto> GetQuestions(CampaignQuestionGetListOptions options)
        {
            return GetQuestions(options, new RequestOptions());
        }

        /// <summary>
        /// Retrieves the list of campaign questions for the given campaign.
        /// </summary>
        /// <param name="options">The request parameters</param>
        /// <param name="requestOptions">The request options.</param>
        /// <returns>The matching campaign question list.</returns>
        public OffsetResponseEntity<CampaignQuestionDto> GetQuestions(CampaignQuestionGetListOptions options, RequestOptions requestOptions)
        {
            // Checked before any property of options is read, so a null options object fails here,
            // naming the argument, and not with a null reference deeper in the chain.
            Preconditions.CheckNotNull(options, "options");

            // Each chained call adds one query option to the same builder. Options the caller left
            // unset are passed through as they are, and the builder decides whether they are sent.
            var builder = CampaignQuery(options.CampaignId)
                        .limit(options.Limit)
                        .offset(options.Offset)
                        .published(options.Published)
                        .expand(options.Expand);

            return client.Request<OffsetResponseEntity<CampaignQuestionDto>>(builder, DefaultHttpClient.HttpMethod.GET, requestOptions);
        }

        /// <summary>
        /// Creates a campaign question.
        /// </summary>
        /// <param name="campaignId">The campaign identifier.</param>
        /// <param name="data">The request data.</param>
        /// <returns>The matching campaign question.</returns>
        public CampaignQuestionDto Create(string campaignId, CampaignQuestionRequestData data)
        {
            return Create(campaignId, data, new RequestOptions());
        }

        /// <summary>
        /// Creates a campaign question.
        /// </summary>
        /// <param name="campaignId">The campaign identifier.</param>
        /// <param name="data">The request data.</param>
        /// <param name="requestOptions">The request options.</param>
        /// <returns>The matching campaign question.</returns>
        public CampaignQuestionDto Create(string campaignId, CampaignQuestionRequestData data, RequestOptions requestOptions)
        {
            var builder = CampaignQuery(campaignId);
            return client.Request<CampaignQuestionDto>(builder, DefaultHttpClient.HttpMethod.POST, data, requestOptions);
        }


        /// <summary>
        /// Creates a campaign question.
        /// </summary>
        /// <param name="options">The request parameters</param>
        /// <param name="data">The request data.</param>
        /// <returns>The matching campaign question.</returns>
        public CampaignQuestionDto Create(CampaignQuestionCreateOptions options, CampaignQuestionRequestData data)
        {
            return Create(options, data, new RequestOptions());
        }

        /// <summary>
        /// Creates a campaign question.
        /// </summary>
        /// <param name="options">The request parameters</param>
        /// <param name="data">The request data.</param>
        /// <param name="requestOptions">The request options.</param>
        /// <returns>The matching campaign question.</returns>
        public CampaignQuestionDto Create(CampaignQuestionCreateOptions options, CampaignQuestionRequestData data,
            RequestOptions requestOptions)
        {
            Preconditions.CheckNotNull(options, "options");

            // Create takes only the expand option; limit, offset and published do not apply to a
            // single new item.
            var builder = CampaignQuery(options.CampaignId)
                        .expand(options.Expand);

            // The data object is the POST body; the options here only shape the URL and the
            // returned question.
            return client.Request<CampaignQuestionDto>(builder, DefaultHttpClient.HttpMethod.POST, data, requestOptions);
        }


        /// <summary>
        /// Retrieves the campaign question.
        /// </summary>
        /// <param name="questionId">The question identifier.</param>
        /// <returns>The matching campaign question.</returns>
        public CampaignQuestionDto Get(string questionId)
        {
            return Get(questionId, new RequestOptions());
        }

        /// <summary>
        /// Retrieves the campaign question.
        /// </summary>
        /// <param name="questionId">The question identifier.</param>
        /// <param name="requestOptions">The request options.</param>
        /// <returns>The matching campaign question.</returns>
        public CampaignQuestionDto Get(string questionId, RequestOptions requestOptions)
        {
            var builder = QuestionQuery(QUESTION_ID_URI, questionId);
            return client.Request<CampaignQuestionDto>(builder, DefaultHttpClient.HttpMethod.GET, requestOptions);
        }

        /// <summary>
        /// Parse the given options object into a URL
        /// </summary>
        /// <param name="uri">The URI.</param>
        /// <param name="questionId">The question identifier.</param>
        /// <returns>A URL.</returns>
        private static APIUrlBuilder QuestionQuery(string uri, string questionId)
        {
            return new APIUrlBuilder().SetUrlAndPathParam(uri, QUESTION_ID_PARAM, questionId);
        }

        /// <summary>
        /// Retrieves the campaign question.
        /// </summary>
        /// <param name="options">The request parameters</param>
        /// <returns>The matching campaign question.</returns>
        public CampaignQuestionDto Get(CampaignQuestionGetOptions options)
        {
            return Get(options, new RequestOptions());
        }

        /// <summary>
        /// Retrieves the campaign question.
        /// </summary>
        /// <param name="options">The request parameters</param>
        /// <param name="requestOptions">The request options.</param>
        /// <returns>The matching campaign question.</returns>
        public CampaignQuestionDto Get(CampaignQuestionGetOptions options, RequestOptions requestOptions)
        {
            Preconditions.CheckNotNull(options, "options");

            // Get and Update add the published and expand options, while Delete and Clone add no
            // query options at all.
            var builder = QuestionQuery(QUESTION_ID_URI, options.QuestionId)
                        .published(options.Published)
                        .expand(options.Expand);

            return client.Request<CampaignQuestionDto>(builder, DefaultHttpClient.HttpMethod.GET, requestOptions);
        }

        /// <summary>
        /// Updates a campaign question.
        /// </summary>
        /// <param name="questionId">The question identifier.</param>
        /// <param name="data">The request data.</param>
        /// <returns>The matching campaign question.</returns>
        public CampaignQuestionDto Update(string questionId, CampaignQuestionRequestData data)
        {
            return Update(questionId, data, new RequestOptions());
        }

        /// <summary>
        /// Updates a campaign question.
        /// </summary>
        /// <param name="questionId">The question identifier.</param>
        /// <param name="data">The request data.</param>
        /// <param name="requestOptions">The request options.</param>
        /// <returns>The matching campaign question.</returns>
        public CampaignQuestionDto Update(string questionId, CampaignQuestionRequestData data, RequestOptions requestOptions)
        {
            // Update takes no published or expand options here, so the returned question has the
            // service's default form.
            var builder = QuestionQuery(QUESTION_ID_URI, questionId);
            return client.Request<CampaignQuestionDto>(builder, DefaultHttpClient.HttpMethod.PUT, data, requestOptions);
        }


        /// <summary>
        /// Updates a campaign question.
        /// </summary>
        /// <param name="options">The request parameters</param>
        /// <param name="data">The request data.</param>
        /// <returns>The matching campaign question.</returns>
        public CampaignQuestionDto Update(CampaignQuestionUpdateOptions options, CampaignQuestionRequestData data)
        {
            return Update(options, data, new RequestOptions());
        }

        /// <summary>
        /// Updates a campaign question.
        /// </summary>
        /// <param name="options">The request parameters</param>
        /// <param name="data">The request data.</param>
        /// <param name="requestOptions">The request options.</param>
        /// <returns>The matching campaign question.</returns>
        public CampaignQuestionDto Update(CampaignQuestionUpdateOptions options, CampaignQuestionRequestData data,
            RequestOptions requestOptions)
        {
            Preconditions.CheckNotNull(options, "options");

            var builder = QuestionQuery(QUESTION_ID_URI, options.QuestionId)
                        .published(options.Published)
                        .expand(options.Expand);

            // Same path as Get but with PUT and a body, so swapping the HTTP method would quietly
            // turn the update into a read.
            return client.Request<CampaignQuestionDto>(builder, DefaultHttpClient.HttpMethod.PUT, data, requestOptions);
        }


        /// <summary>
        /// Deletes a campaign question.
        /// </summary>
        /// <param name="questionId">The question identifier.</param>
        /// <returns>The response status.</returns>
        public ResponseStatus Delete(string questionId)
        {
            return Delete(questionId, new RequestOptions());
        }

        /// <summary>
        /// Deletes a campaign question.
        /// </summary>
        /// <param name="questionId">The question identifier.</param>
        /// <param name="requestOptions">The request options.</param>
        /// <returns>The response status.</returns>
        public ResponseStatus Delete(string questionId, RequestOptions requestOptions)
        {
            var builder = QuestionQuery(QUESTION_ID_URI, questionId);
            return client.Request<ResponseStatus>(builder, DefaultHttpClient.HttpMethod.DELETE, requestOptions);
        }


        /// <summary>
        /// Deletes a campaign question.
        /// </summary>
        /// <param name="options">The request parameters</param>
        /// <returns>The response status.</returns>
        public ResponseStatus Delete(CampaignQuestionDeleteOptions options)
        {
            return Delete(options, new RequestOptions());
        }

        /// <summary>
        /// Deletes a campaign question.
        /// </summary>
        /// <param name="options">The request parameters</param>
        /// <param name="requestOptions">The request options.</param>
        /// <returns>The response status.</returns>
        public ResponseStatus Delete(CampaignQuestionDeleteOptions options, RequestOptions requestOptions)
        {
            Preconditions.CheckNotNull(options, "options");

            // Only the question id is taken from options, so anything else set on the options
            // object is ignored for a delete.
            return Delete(options.QuestionId, requestOptions);
        }

        /// <summary>
        /// Clones the campaign question.
        /// </summary>
        /// <param name="questionId">The question identifier.</param>
        /// <returns>The matching campaign question.</returns>
        public CampaignQuestionDto Clone(string questionId)
        {
            return Clone(questionId, new RequestOptions());
        }

        /// <summary>
        /// Clones the campaign question.
        /// </summary>
        /// <param name="questionId">The question identifier.</param>
        /// <param name="requestOptions">The request options.</param>
        /// <returns>The matching campaign question.</returns>
        public CampaignQuestionDto Clone(string questionId, RequestOptions requestOptions)
        {
            var builder = QuestionQuery(QUESTION_CLONE_URI, questionId);
            // No body is sent, so the clone cannot be changed in this call; a later Update has to
            // be made for that.
            return client.Request<CampaignQuestionDto>(builder, DefaultHttpClient.HttpMethod.POST, requestOptions);
        }


        /// <summary>
        /// Clones the campaign question.
        /// </summary>
        /// <param name="options">The request parameters</param>
        /// <returns>The matching campaign question.</returns>
        public CampaignQuestionDto Clone(CampaignQuestionCloneOptions options)
        {
            return Clone(options, new RequestOptions());
        }

        /// <summary>
        /// Clones the campaign question.
        /// </summary>
        /// <param name="options">The request parameters</param>
        /// <param name="requestOptions">The request options.</param>
        /// <returns>The matching campaign question.</returns>
        public CampaignQuestionDto Clone(CampaignQuestionCloneOptions options, RequestOptions requestOptions)
        {
            Preconditions.CheckNotNull(options, "options");

            // Delegates to the id overload, so the clone request is the same whichever overload
            // the caller uses.
            return Clone(options.QuestionId, requestOptions);
        }


        /// <summary>
        /// Returns an empty request object for the caller to fill in and pass to Create or Update;
        /// the service keeps no reference to it.
        /// </summary>
        public CampaignQuestionRequestData NewCampaignQuestionRequestData()
        {
            return new CampaignQuestionRequestData();
        }
    }
}
