/*
 * Wraps the campaign REST endpoints as synchronous calls on a shared HttpClient, and exposes
 * sub-services for distributions, pages, questions and sessions built on that same client. Each
 * operation comes in up to three overloads. A plain one supplies a fresh RequestOptions. A
 * string-id form builds the URL and sends the request. An options-object form checks the object
 * for null, then either adds query parameters itself or delegates to the string form. URLs come
 * from path templates, filled by SiteQuery for site-scoped routes and by CampaignQuery for
 * campaign-scoped ones.
 */
using Quanevio.Common.Model;
using Quanevio.Common.Service;
using Quanevio.Http;
using Quanevio.Util;

namespace Quanevio.Campaign
{
    public class CampaignsService : AbstractService
    {
        /// <summary>
        /// Site-scoped templates are used for listing, creating and searching; SiteQuery puts the
        /// site value in the {siteUrl} placeholder.
        /// </summary>
        private const string CAMPAIGNS_SITE_URI = "/v1/{siteUrl}/campaigns";
        private const string CAMPAIGNS_SEARCH_URI = "/v1/{siteUrl}/campaigns/search";
        /// <summary>
        /// Campaign-scoped templates carry no site segment, so the campaign id alone selects the
        /// resource. The action routes below add one verb segment after the id.
        /// </summary>
        private const string CAMPAIGN_ID_URI = "/v1/campaigns/{campaignId}";
        private const string CAMPAIGN_PUBLISH_URI = "/v1/campaigns/{campaignId}/publish";
        private const string CAMPAIGN_DISCARD_CHANGES_URI = "/v1/campaigns/{campaignId}/discardChanges";
        private const string CAMPAIGN_RESET_URI = "/v1/campaigns/{campaignId}/reset";
        private const string CAMPAIGN_CLONE_URI = "/v1/campaigns/{campaignId}/clone";
        private const string CAMPAIGN_RESULTS_URI = "/v1/campaigns/{campaignId}/results";

        /// <summary>
        /// Placeholder names given to the builder; each matches the text inside the braces of the
        /// templates it is used with.
        /// </summary>
        private const string SITE_URL_PARAM = "siteUrl";
        private const string CAMPAIGN_ID_PARAM = "campaignId";
        
        /// <summary>
        /// Name reported by the blank check in Search when the query text is missing.
        /// </summary>
        private const string QUERY_PARAM = "query";

        /// <summary>
        /// Sub-services are built once in the constructor and returned by the properties below, so
        /// repeated reads give the same instance.
        /// </summary>
        private readonly CampaignsDistributionService distributionService;
        private readonly CampaignsPageService pageService;
        private readonly CampaignsQuestionService questionService;
        private readonly CampaignsSessionService sessionService;
        
        
        /// <summary>
        /// All four sub-services receive the same client that is passed to the base class, so they
        /// share its configuration and any state it holds.
        /// </summary>
        public CampaignsService(HttpClient client) : base(client)
        {
            distributionService = new CampaignsDistributionService(client);
            pageService = new CampaignsPageService(client);
            questionService = new CampaignsQuestionService(client);
            sessionService = new CampaignsSessionService(client);
            
        }

        /// <summary>
        /// These accessors only return the instances built in the constructor; none is created on
        /// demand.
        /// </summary>
        public CampaignsDistributionService Distributions => distributionService;

        public CampaignsPageService Pages => pageService;

        public CampaignsQuestionService Questions => questionService;

        public CampaignsSessionService Sessions => sessionService;

        /// <summary>
        /// Lists a site's campaigns with default request options and no paging, filter or expand
        /// parameters.
        /// </summary>
        public CursorResponseEntity<CampaignDto> GetCampaigns(string siteUrl)
        {
            return GetCampaigns(siteUrl, new RequestOptions());
        }

        public CursorResponseEntity<CampaignDto> GetCampaigns(string siteUrl, RequestOptions requestOptions)
        {
            APIUrlBuilder query = SiteQuery(CAMPAIGNS_SITE_URI, siteUrl);
            return client.Request<CursorResponseEntity<CampaignDto>>(query, DefaultHttpClient.HttpMethod.GET, requestOptions);
        }

        /// <summary>
        /// Builds a new builder on every call from a site-scoped template and siteUrl. Because it
        /// is static and keeps no builder between calls, concurrent calls never share one.
        /// </summary>
        private static APIUrlBuilder SiteQuery(string uri, string siteUrl)
        {
            return new APIUrlBuilder().SetUrlAndPathParam(uri, SITE_URL_PARAM, siteUrl);
        }

        public CursorResponseEntity<CampaignDto> GetCampaigns(CampaignGetListOptions options)
        {
            return GetCampaigns(options, new RequestOptions());
        }

        /// <summary>
        /// Options form of the listing: the same route as the string form, with paging, published
        /// filter and expand added as query parameters, which the string overload cannot send.
        /// </summary>
        public CursorResponseEntity<CampaignDto> GetCampaigns(CampaignGetListOptions options, RequestOptions requestOptions)
        {
            // Checked first because options.SiteUrl is read while the path is built.
            Preconditions.CheckNotNull(options, "options");

            // Each chained call returns the builder, so every parameter from options is added in
            // one expression before the request is sent.
            APIUrlBuilder query = SiteQuery(CAMPAIGNS_SITE_URI, options.SiteUrl).pageSize(options.PageSize).pageAfter(options.PageAfter).pageBefore(options.PageBefore).published(options.Published).expand(options.Expand);
            return client.Request<CursorResponseEntity<CampaignDto>>(query, DefaultHttpClient.HttpMethod.GET, requestOptions);
        }

        public CursorResponseEntity<CampaignDto> Search(CampaignSearchOptions options)
        {
            return Search(options, new RequestOptions());
        }

        public CursorResponseEntity<CampaignDto> Search(CampaignSearchOptions options, RequestOptions requestOptions)
        {
            Preconditions.CheckNotNull(options, "options");
            // Unlike listing, search needs non-blank query text. This check runs after the null
            // check, so Query is only read on a non-null options object.
            Preconditions.CheckNotBlank(options.Query, QUERY_PARAM);

            // Uses the search route instead of the list route, and adds query text and order ahead
            // of the same paging, published and expand parameters that GetCampaigns sends.
            APIUrlBuilder query = SiteQuery(CAMPAIGNS_SEARCH_URI, options.SiteUrl).query(options.Query).order(options.Order).pageSize(options.PageSize).pageAfter(options.PageAfter).pageBefore(options.PageBefore).published(options.Published).expand(options.Expand);
            return client.Request<CursorResponseEntity<CampaignDto>>(query, DefaultHttpClient.HttpMethod.GET, requestOptions);
        }

        public CampaignDto Create(string siteUrl, CampaignRequestData data)
        {
            return Create(siteUrl, data, new RequestOptions());
        }

        /// <summary>
        /// POSTs data as the body to the site's campaign collection, passing data to the client as
        /// given; the reply is read as a CampaignDto.
        /// </summary>
        public CampaignDto Create(string siteUrl, CampaignRequestData data, RequestOptions requestOptions)
        {
            APIUrlBuilder query = SiteQuery(CAMPAIGNS_SITE_URI, siteUrl);
            return client.Request<CampaignDto>(query, DefaultHttpClient.HttpMethod.POST, data, requestOptions);
        }

        public CampaignDto Create(CampaignCreateOptions options, CampaignRequestData data)
        {
            return Create(options, data, new RequestOptions());
        }

        /// <summary>
        /// Same route and body as the string form; expand is the only query parameter added here.
        /// </summary>
        public CampaignDto Create(CampaignCreateOptions options, CampaignRequestData data, RequestOptions requestOptions)
        {
            Preconditions.CheckNotNull(options, "options");

            APIUrlBuilder query = SiteQuery(CAMPAIGNS_SITE_URI, options.SiteUrl).expand(options.Expand);
            return client.Request<CampaignDto>(query, DefaultHttpClient.HttpMethod.POST, data, requestOptions);
        }

        public CampaignDto Get(string campaignId)
        {
            return Get(campaignId, new RequestOptions());
        }

        /// <summary>
        /// Reads one campaign by id; the id-only route needs no site.
        /// </summary>
        public CampaignDto Get(string campaignId, RequestOptions requestOptions)
        {
            APIUrlBuilder query = CampaignQuery(CAMPAIGN_ID_URI, campaignId);
            return client.Request<CampaignDto>(query, DefaultHttpClient.HttpMethod.GET, requestOptions);
        }

        /// <summary>
        /// Campaign-scoped counterpart of SiteQuery that fills {campaignId}. Every per-campaign
        /// route in this class is built through it.
        /// </summary>
        private static APIUrlBuilder CampaignQuery(string uri, string campaignId)
        {
            return new APIUrlBuilder().SetUrlAndPathParam(uri, CAMPAIGN_ID_PARAM, campaignId);
        }

        public CampaignDto Get(CampaignGetOptions options)
        {
            return Get(options, new RequestOptions());
        }

        /// <summary>
        /// Adds published and expand to the read; the string overload cannot send either.
        /// </summary>
        public CampaignDto Get(CampaignGetOptions options, RequestOptions requestOptions)
        {
            Preconditions.CheckNotNull(options, "options");

            APIUrlBuilder query = CampaignQuery(CAMPAIGN_ID_URI, options.CampaignId).published(options.Published).expand(options.Expand);
            return client.Request<CampaignDto>(query, DefaultHttpClient.HttpMethod.GET, requestOptions);
        }

        public CampaignDto Update(string campaignId, CampaignRequestData data)
        {
            return Update(campaignId, data, new RequestOptions());
        }

        /// <summary>
        /// Sends data with PUT to the same route that Get reads from, and returns the CampaignDto
        /// from the reply.
        /// </summary>
        public CampaignDto Update(string campaignId, CampaignRequestData data, RequestOptions requestOptions)
        {
            APIUrlBuilder query = CampaignQuery(CAMPAIGN_ID_URI, campaignId);
            return client.Request<CampaignDto>(query, DefaultHttpClient.HttpMethod.PUT, data, requestOptions);
        }

        public CampaignDto Update(CampaignUpdateOptions options, CampaignRequestData data)
        {
            return Update(options, data, new RequestOptions());
        }

        /// <summary>
        /// Like the options form of Get, this adds published and expand on top of the PUT.
        /// </summary>
        public CampaignDto Update(CampaignUpdateOptions options, CampaignRequestData data, RequestOptions requestOptions)
        {
            Preconditions.CheckNotNull(options, "options");

            APIUrlBuilder query = CampaignQuery(CAMPAIGN_ID_URI, options.CampaignId).published(options.Published).expand(options.Expand);
            return client.Request<CampaignDto>(query, DefaultHttpClient.HttpMethod.PUT, data, requestOptions);
        }

        public ResponseStatus Delete(string campaignId)
        {
            return Delete(campaignId, new RequestOptions());
        }

        /// <summary>
        /// DELETE on the campaign route; the reply is read as a ResponseStatus rather than a DTO.
        /// </summary>
        public ResponseStatus Delete(string campaignId, RequestOptions requestOptions)
        {
            APIUrlBuilder query = CampaignQuery(CAMPAIGN_ID_URI, campaignId);
            return client.Request<ResponseStatus>(query, DefaultHttpClient.HttpMethod.DELETE, requestOptions);
        }

        public ResponseStatus Delete(CampaignDeleteOptions options)
        {
            return Delete(options, new RequestOptions());
        }

        /// <summary>
        /// Only CampaignId is taken from options before delegating, so neither Delete form adds
        /// query parameters.
        /// </summary>
        public ResponseStatus Delete(CampaignDeleteOptions options, RequestOptions requestOptions)
        {
            Preconditions.CheckNotNull(options, "options");

            return Delete(options.CampaignId, requestOptions);
        }

        public ResponseStatus Publish(string campaignId)
        {
            return Publish(campaignId, new RequestOptions());
        }

        /// <summary>
        /// Publish, DiscardChanges and Reset each POST with no body to their own action route and
        /// return a ResponseStatus; only the template differs between them.
        /// </summary>
        public ResponseStatus Publish(string campaignId, RequestOptions requestOptions)
        {
            APIUrlBuilder query = CampaignQuery(CAMPAIGN_PUBLISH_URI, campaignId);
            return client.Request<ResponseStatus>(query, DefaultHttpClient.HttpMethod.POST, requestOptions);
        }

        public ResponseStatus Publish(CampaignPublishOptions options)
        {
            return Publish(options, new RequestOptions());
        }

        public ResponseStatus Publish(CampaignPublishOptions options, RequestOptions requestOptions)
        {
            Preconditions.CheckNotNull(options, "options");

            // Only CampaignId is passed on; the string form does the rest.
            return Publish(options.CampaignId, requestOptions);
        }

        public ResponseStatus DiscardChanges(string campaignId)
        {
            return DiscardChanges(campaignId, new RequestOptions());
        }

        public ResponseStatus DiscardChanges(string campaignId, RequestOptions requestOptions)
        {
            APIUrlBuilder query = CampaignQuery(CAMPAIGN_DISCARD_CHANGES_URI, campaignId);
            return client.Request<ResponseStatus>(query, DefaultHttpClient.HttpMethod.POST, requestOptions);
        }

        public ResponseStatus DiscardChanges(CampaignDiscardChangesOptions options)
        {
            return DiscardChanges(options, new RequestOptions());
        }

        public ResponseStatus DiscardChanges(CampaignDiscardChangesOptions options, RequestOptions requestOptions)
        {
            Preconditions.CheckNotNull(options, "options");

            // Delegates with CampaignId alone once options is known to be non-null.
            return DiscardChanges(options.CampaignId, requestOptions);
        }

        public ResponseStatus Reset(string campaignId)
        {
            return Reset(campaignId, new RequestOptions());
        }

        public ResponseStatus Reset(string campaignId, RequestOptions requestOptions)
        {
            APIUrlBuilder query = CampaignQuery(CAMPAIGN_RESET_URI, campaignId);
            return client.Request<ResponseStatus>(query, DefaultHttpClient.HttpMethod.POST, requestOptions);
        }

        public ResponseStatus Reset(CampaignResetOptions options)
        {
            return Reset(options, new RequestOptions());
        }

        public ResponseStatus Reset(CampaignResetOptions options, RequestOptions requestOptions)
        {
            Preconditions.CheckNotNull(options, "options");

            // Delegates with CampaignId alone, so the options form sends the same request as the
            // string form.
            return Reset(options.CampaignId, requestOptions);
        }

        public CampaignDto Clone(string campaignId)
        {
            return Clone(campaignId, new RequestOptions());
        }

        /// <summary>
        /// POSTs with no body to the clone route. Unlike the other actions, the reply is read as a
        /// CampaignDto.
        /// </summary>
        public CampaignDto Clone(string campaignId, RequestOptions requestOptions)
        {
            APIUrlBuilder query = CampaignQuery(CAMPAIGN_CLONE_URI, campaignId);
            return client.Request<CampaignDto>(query, DefaultHttpClient.HttpMethod.POST, requestOptions);
        }

        public CampaignDto Clone(CampaignCloneOptions options)
        {
            return Clone(options, new RequestOptions());
        }

        public CampaignDto Clone(CampaignCloneOptions options, RequestOptions requestOptions)
        {
            Preconditions.CheckNotNull(options, "options");

            // Delegates with CampaignId alone.
            return Clone(options.CampaignId, requestOptions);
        }

        public CampaignResultsDto GetResults(string campaignId)
        {
            return GetResults(campaignId, new RequestOptions());
        }

        /// <summary>
        /// GETs the results route and reads the reply as a CampaignResultsDto.
        /// </summary>
        public CampaignResultsDto GetResults(string campaignId, RequestOptions requestOptions)
        {
            APIUrlBuilder query = CampaignQuery(CAMPAIGN_RESULTS_URI, campaignId);
            return client.Request<CampaignResultsDto>(query, DefaultHttpClient.HttpMethod.GET, requestOptions);
        }

        public CampaignResultsDto GetResults(CampaignGetResultsOptions options)
        {
            return GetResults(options, new RequestOptions());
        }

        public CampaignResultsDto GetResults(CampaignGetResultsOptions options, RequestOptions requestOptions)
        {
            Preconditions.CheckNotNull(options, "options");

            // Delegates with CampaignId alone; no query parameters are added.
            return GetResults(options.CampaignId, requestOptions);
        }

        /// <summary>
        /// Returns a new request body for Create and Update on every call, so fields set on one
        /// instance never carry over to another.
        /// </summary>
        public CampaignRequestData NewCampaignRequestData()
        {
            return new CampaignRequestData();
        }
    }
}
