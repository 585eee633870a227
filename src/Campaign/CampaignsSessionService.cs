/*
 * Wraps the campaign session endpoints on the shared HttpClient. It starts a session on a
 * distribution or a preview on a campaign, moves through the session's pages, reads and deletes
 * sessions, and lists or exports them by distribution or campaign. Navigation and single-session
 * calls address a session by its own id only; listing and exporting are scoped by a distribution
 * id or a campaign id. Every operation follows the same overload pattern: a form that supplies a
 * new RequestOptions, a string-id form that fills one path template through PathQuery and sends
 * the request, and an options-object form that checks for null, then adds query parameters or
 * delegates.
 */
using Quanevio.Common.Model;
using Quanevio.Common.Service;
using Quanevio.Http;
using System.Collections.Generic;
using Quanevio.Util;

namespace Quanevio.Campaign
{
    public class CampaignsSessionService : AbstractService
    {
        /// <summary>
        /// One distribution-scoped collection route serves two calls: Create POSTs to it and
        /// GetSessions GETs from it.
        /// </summary>
        private const string DISTRIBUTION_SESSIONS_URI = "/v1/campaigns/distributions/{distributionId}/sessions";
        /// <summary>
        /// Campaign-scoped session list, read only by GetSessionsByCampaign.
        /// </summary>
        private const string CAMPAIGN_SESSIONS_URI = "/v1/campaigns/{campaignId}/sessions";
        /// <summary>
        /// Preview route, scoped to a campaign rather than a distribution.
        /// </summary>
        private const string CAMPAIGN_PREVIEW_URI = "/v1/campaigns/{campaignId}/preview";

        /// <summary>
        /// Export routes, read as a plain list rather than a cursor page.
        /// </summary>
        private const string CAMPAIGN_SESSIONS_EXPORT_URI = "/v1/campaigns/{campaignId}/export/sessions";
        private const string DISTRIBUTION_SESSIONS_EXPORT_URI = "/v1/campaigns/distributions/{distributionId}/export/sessions";

        /// <summary>
        /// The single-session route needs only the session id. The page routes under it add a verb
        /// for moving forward, moving back, or reading the current page.
        /// </summary>
        private const string SESSION_ID_URI = "/v1/campaigns/distributions/sessions/{sessionId}";
        private const string SESSION_NEXT_PAGE_URI = "/v1/campaigns/distributions/sessions/{sessionId}/pages/next";
        private const string SESSION_PREVIOUS_PAGE_URI = "/v1/campaigns/distributions/sessions/{sessionId}/pages/previous";
        private const string SESSION_CURRENT_PAGE_URI = "/v1/campaigns/distributions/sessions/{sessionId}/pages/current";

        /// <summary>
        /// Placeholder names; each must be paired with a template whose braces contain the same
        /// text.
        /// </summary>
        private const string DISTRIBUTION_ID_PARAM = "distributionId";
        private const string CAMPAIGN_ID_PARAM = "campaignId";

        private const string SESSION_ID_PARAM = "sessionId";

        /// <summary>
        /// Holds no state of its own beyond what the base class keeps.
        /// </summary>
        public CampaignsSessionService(HttpClient client) : base(client)
        {
        }

        public ActiveSessionDto Create(string distributionId, CreateCampaignSessionRequestData data)
        {
            return Create(distributionId, data, new RequestOptions());
        }

        /// <summary>
        /// POSTs data to the distribution's session collection and reads the reply as an
        /// ActiveSessionDto. Data is sent as given, whereas CreatePreview replaces a null body with
        /// an empty object.
        /// </summary>
        public ActiveSessionDto Create(string distributionId, CreateCampaignSessionRequestData data, RequestOptions requestOptions)
        {
            APIUrlBuilder query = PathQuery(DISTRIBUTION_SESSIONS_URI, DISTRIBUTION_ID_PARAM, distributionId);
            return client.Request<ActiveSessionDto>(query, DefaultHttpClient.HttpMethod.POST, data, requestOptions);
        }

        /// <summary>
        /// Serves every route in this class, since each template has exactly one placeholder. For
        /// example, DISTRIBUTION_SESSIONS_URI is paired with DISTRIBUTION_ID_PARAM.
        /// </summary>
        private static APIUrlBuilder PathQuery(string uri, string name, string value)
        {
            return new APIUrlBuilder().SetUrlAndPathParam(uri, name, value);
        }

        public ActiveSessionDto Create(CampaignSessionCreateOptions options, CreateCampaignSessionRequestData data)
        {
            return Create(options, data, new RequestOptions());
        }

        /// <summary>
        /// Only DistributionId is taken from options; the string form sends the request.
        /// </summary>
        public ActiveSessionDto Create(CampaignSessionCreateOptions options, CreateCampaignSessionRequestData data, RequestOptions requestOptions)
        {
            Preconditions.CheckNotNull(options, "options");

            return Create(options.DistributionId, data, requestOptions);
        }

        /// <summary>
        /// Passes null for data, which is allowed here because DataOrEmpty replaces it with an
        /// empty request object before sending.
        /// </summary>
        public ActiveSessionDto CreatePreview(string campaignId)
        {
            return CreatePreview(campaignId, null, new RequestOptions());
        }

        public ActiveSessionDto CreatePreview(string campaignId, CreateCampaignSessionRequestData data)
        {
            return CreatePreview(campaignId, data, new RequestOptions());
        }

        public ActiveSessionDto CreatePreview(string campaignId, CreateCampaignSessionRequestData data, RequestOptions requestOptions)
        {
            APIUrlBuilder query = PathQuery(CAMPAIGN_PREVIEW_URI, CAMPAIGN_ID_PARAM, campaignId);
            // DataOrEmpty ensures a request object is always handed to the client as the body,
            // even when the caller gave none.
            return client.Request<ActiveSessionDto>(query, DefaultHttpClient.HttpMethod.POST, DataOrEmpty(data), requestOptions);
        }

        /// <summary>
        /// Returns the caller's object unchanged when it is present; only null is replaced with a
        /// new default instance.
        /// </summary>
        private static CreateCampaignSessionRequestData DataOrEmpty(CreateCampaignSessionRequestData data)
        {
            return data ?? new CreateCampaignSessionRequestData();
        }

        public ActiveSessionDto CreatePreview(CampaignSessionCreatePreviewOptions options)
        {
            return CreatePreview(options, null, new RequestOptions());
        }

        public ActiveSessionDto CreatePreview(CampaignSessionCreatePreviewOptions options, CreateCampaignSessionRequestData data)
        {
            return CreatePreview(options, data, new RequestOptions());
        }

        /// <summary>
        /// Unlike the other options forms, this one does not delegate. It adds published and
        /// distributionId as query parameters, which the string form cannot send, and still
        /// substitutes an empty body for null data.
        /// </summary>
        public ActiveSessionDto CreatePreview(CampaignSessionCreatePreviewOptions options, CreateCampaignSessionRequestData data, RequestOptions requestOptions)
        {
            Preconditions.CheckNotNull(options, "options");

            APIUrlBuilder query = PathQuery(CAMPAIGN_PREVIEW_URI, CAMPAIGN_ID_PARAM, options.CampaignId).published(options.Published).distributionId(options.DistributionId);
            return client.Request<ActiveSessionDto>(query, DefaultHttpClient.HttpMethod.POST, DataOrEmpty(data), requestOptions);
        }

        public ActiveSessionDto SubmitPage(string sessionId, PageResponseData data)
        {
            return SubmitPage(sessionId, data, new RequestOptions());
        }

        /// <summary>
        /// Posts the page data to the next-page route and reads the reply as an ActiveSessionDto,
        /// the same type returned when a session is created.
        /// </summary>
        public ActiveSessionDto SubmitPage(string sessionId, PageResponseData data, RequestOptions requestOptions)
        {
            APIUrlBuilder query = PathQuery(SESSION_NEXT_PAGE_URI, SESSION_ID_PARAM, sessionId);
            return client.Request<ActiveSessionDto>(query, DefaultHttpClient.HttpMethod.POST, data, requestOptions);
        }

        public ActiveSessionDto SubmitPage(CampaignSessionSubmitPageOptions options, PageResponseData data)
        {
            return SubmitPage(options, data, new RequestOptions());
        }

        public ActiveSessionDto SubmitPage(CampaignSessionSubmitPageOptions options, PageResponseData data, RequestOptions requestOptions)
        {
            Preconditions.CheckNotNull(options, "options");

            // Only SessionId is taken from options before delegating.
            return SubmitPage(options.SessionId, data, requestOptions);
        }

        public ActiveSessionDto GoToPreviousPage(string sessionId)
        {
            return GoToPreviousPage(sessionId, new RequestOptions());
        }

        /// <summary>
        /// Sends no body; the session id in the path alone selects the session to move back in.
        /// </summary>
        public ActiveSessionDto GoToPreviousPage(string sessionId, RequestOptions requestOptions)
        {
            APIUrlBuilder query = PathQuery(SESSION_PREVIOUS_PAGE_URI, SESSION_ID_PARAM, sessionId);
            return client.Request<ActiveSessionDto>(query, DefaultHttpClient.HttpMethod.POST, requestOptions);
        }

        public ActiveSessionDto GoToPreviousPage(CampaignSessionGoToPreviousPageOptions options)
        {
            return GoToPreviousPage(options, new RequestOptions());
        }

        public ActiveSessionDto GoToPreviousPage(CampaignSessionGoToPreviousPageOptions options, RequestOptions requestOptions)
        {
            Preconditions.CheckNotNull(options, "options");

            // Delegates with SessionId alone once options is known to be non-null.
            return GoToPreviousPage(options.SessionId, requestOptions);
        }

        public ActiveSessionDto GetCurrentPage(string sessionId)
        {
            return GetCurrentPage(sessionId, new RequestOptions());
        }

        /// <summary>
        /// GET on the current-page route; of the three page calls, only this one reads rather than
        /// posts.
        /// </summary>
        public ActiveSessionDto GetCurrentPage(string sessionId, RequestOptions requestOptions)
        {
            APIUrlBuilder query = PathQuery(SESSION_CURRENT_PAGE_URI, SESSION_ID_PARAM, sessionId);
            return client.Request<ActiveSessionDto>(query, DefaultHttpClient.HttpMethod.GET, requestOptions);
        }

        public ActiveSessionDto GetCurrentPage(CampaignSessionGetCurrentPageOptions options)
        {
            return GetCurrentPage(options, new RequestOptions());
        }

        public ActiveSessionDto GetCurrentPage(CampaignSessionGetCurrentPageOptions options, RequestOptions requestOptions)
        {
            Preconditions.CheckNotNull(options, "options");

            // Delegates with SessionId alone.
            return GetCurrentPage(options.SessionId, requestOptions);
        }

        public CursorResponseEntity<CampaignSessionDto> GetSessions(string distributionId)
        {
            return GetSessions(distributionId, new RequestOptions());
        }

        /// <summary>
        /// Lists a distribution's sessions as a cursor page, with no paging, expand or status
        /// parameters.
        /// </summary>
        public CursorResponseEntity<CampaignSessionDto> GetSessions(string distributionId, RequestOptions requestOptions)
        {
            APIUrlBuilder query = PathQuery(DISTRIBUTION_SESSIONS_URI, DISTRIBUTION_ID_PARAM, distributionId);
            return client.Request<CursorResponseEntity<CampaignSessionDto>>(query, DefaultHttpClient.HttpMethod.GET, requestOptions);
        }

        public CursorResponseEntity<CampaignSessionDto> GetSessions(CampaignSessionGetListOptions options)
        {
            return GetSessions(options, new RequestOptions());
        }

        /// <summary>
        /// Adds paging, expand and status filters. The template is the one Create posts to, so only
        /// the HTTP method separates listing from creating.
        /// </summary>
        public CursorResponseEntity<CampaignSessionDto> GetSessions(CampaignSessionGetListOptions options, RequestOptions requestOptions)
        {
            Preconditions.CheckNotNull(options, "options");

            APIUrlBuilder query = PathQuery(DISTRIBUTION_SESSIONS_URI, DISTRIBUTION_ID_PARAM, options.DistributionId).pageSize(options.PageSize).pageAfter(options.PageAfter).pageBefore(options.PageBefore).expand(options.Expand).status(options.Status);
            return client.Request<CursorResponseEntity<CampaignSessionDto>>(query, DefaultHttpClient.HttpMethod.GET, requestOptions);
        }
        
        public CursorResponseEntity<CampaignSessionDto> GetSessionsByCampaign(string campaignId)
        {
            return GetSessionsByCampaign(campaignId, new RequestOptions());
        }

        /// <summary>
        /// Same listing by campaign id instead of distribution id, through the campaign-scoped
        /// route.
        /// </summary>
        public CursorResponseEntity<CampaignSessionDto> GetSessionsByCampaign(string campaignId, RequestOptions requestOptions)
        {
            APIUrlBuilder query = PathQuery(CAMPAIGN_SESSIONS_URI, CAMPAIGN_ID_PARAM, campaignId);
            return client.Request<CursorResponseEntity<CampaignSessionDto>>(query, DefaultHttpClient.HttpMethod.GET, requestOptions);
        }

        public CursorResponseEntity<CampaignSessionDto> GetSessionsByCampaign(CampaignSessionGetCampaignListOptions options)
        {
            return GetSessionsByCampaign(options, new RequestOptions());
        }

        public CursorResponseEntity<CampaignSessionDto> GetSessionsByCampaign(CampaignSessionGetCampaignListOptions options, RequestOptions requestOptions)
        {
            Preconditions.CheckNotNull(options, "options");

            // Sends the same paging, expand and status parameters as the distribution listing.
            APIUrlBuilder query = PathQuery(CAMPAIGN_SESSIONS_URI, CAMPAIGN_ID_PARAM, options.CampaignId).pageSize(options.PageSize).pageAfter(options.PageAfter).pageBefore(options.PageBefore).expand(options.Expand).status(options.Status);
            return client.Request<CursorResponseEntity<CampaignSessionDto>>(query, DefaultHttpClient.HttpMethod.GET, requestOptions);
        }

        public IList<CampaignSessionDto> ExportSessionsByCampaign(string campaignId)
        {
            return ExportSessionsByCampaign(campaignId, new RequestOptions());
        }

        /// <summary>
        /// Reads the export route as List&lt;CampaignSessionDto&gt; and returns it as an IList. The
        /// export takes no paging parameters, so the sessions come back in one list rather than a
        /// cursor page.
        /// </summary>
        public IList<CampaignSessionDto> ExportSessionsByCampaign(string campaignId, RequestOptions requestOptions)
        {
            APIUrlBuilder query = PathQuery(CAMPAIGN_SESSIONS_EXPORT_URI, CAMPAIGN_ID_PARAM, campaignId);
            return client.Request<List<CampaignSessionDto>>(query, DefaultHttpClient.HttpMethod.GET, requestOptions);
        }

        public IList<CampaignSessionDto> ExportSessionsByCampaign(CampaignSessionExportCampaignListOptions options)
        {
            return ExportSessionsByCampaign(options, new RequestOptions());
        }

        public IList<CampaignSessionDto> ExportSessionsByCampaign(CampaignSessionExportCampaignListOptions options, RequestOptions requestOptions)
        {
            Preconditions.CheckNotNull(options, "options");

            // Only expand and status can be sent with an export; paging has no counterpart here.
            APIUrlBuilder query = PathQuery(CAMPAIGN_SESSIONS_EXPORT_URI, CAMPAIGN_ID_PARAM, options.CampaignId).expand(options.Expand).status(options.Status);
            return client.Request<List<CampaignSessionDto>>(query, DefaultHttpClient.HttpMethod.GET, requestOptions);
        }

        public IList<CampaignSessionDto> ExportSessions(string distributionId)
        {
            return ExportSessions(distributionId, new RequestOptions());
        }

        /// <summary>
        /// Distribution-scoped counterpart of ExportSessionsByCampaign, reading the same list type.
        /// </summary>
        public IList<CampaignSessionDto> ExportSessions(string distributionId, RequestOptions requestOptions)
        {
            APIUrlBuilder query = PathQuery(DISTRIBUTION_SESSIONS_EXPORT_URI, DISTRIBUTION_ID_PARAM, distributionId);
            return client.Request<List<CampaignSessionDto>>(query, DefaultHttpClient.HttpMethod.GET, requestOptions);
        }

        public IList<CampaignSessionDto> ExportSessions(CampaignSessionExportOptions options)
        {
            return ExportSessions(options, new RequestOptions());
        }

        public IList<CampaignSessionDto> ExportSessions(CampaignSessionExportOptions options, RequestOptions requestOptions)
        {
            Preconditions.CheckNotNull(options, "options");

            // Adds expand and status only, as in the campaign export.
            APIUrlBuilder query = PathQuery(DISTRIBUTION_SESSIONS_EXPORT_URI, DISTRIBUTION_ID_PARAM, options.DistributionId).expand(options.Expand).status(options.Status);
            return client.Request<List<CampaignSessionDto>>(query, DefaultHttpClient.HttpMethod.GET, requestOptions);
        }

        public CampaignSessionDto Get(string sessionId)
        {
            return Get(sessionId, new RequestOptions());
        }

        /// <summary>
        /// Reads one session by id on the single-session route, which Delete also uses.
        /// </summary>
        public CampaignSessionDto Get(string sessionId, RequestOptions requestOptions)
        {
            APIUrlBuilder query = PathQuery(SESSION_ID_URI, SESSION_ID_PARAM, sessionId);
            return client.Request<CampaignSessionDto>(query, DefaultHttpClient.HttpMethod.GET, requestOptions);
        }

        public CampaignSessionDto Get(CampaignSessionGetOptions options)
        {
            return Get(options, new RequestOptions());
        }

        public CampaignSessionDto Get(CampaignSessionGetOptions options, RequestOptions requestOptions)
        {
            Preconditions.CheckNotNull(options, "options");

            // Expand is the only parameter the options form adds over the string form.
            APIUrlBuilder query = PathQuery(SESSION_ID_URI, SESSION_ID_PARAM, options.SessionId).expand(options.Expand);
            return client.Request<CampaignSessionDto>(query, DefaultHttpClient.HttpMethod.GET, requestOptions);
        }

        public ResponseStatus Delete(string sessionId)
        {
            return Delete(sessionId, new RequestOptions());
        }

        /// <summary>
        /// DELETE on the same route that Get reads from; the reply is read as a ResponseStatus.
        /// </summary>
        public ResponseStatus Delete(string sessionId, RequestOptions requestOptions)
        {
            APIUrlBuilder query = PathQuery(SESSION_ID_URI, SESSION_ID_PARAM, sessionId);
            return client.Request<ResponseStatus>(query, DefaultHttpClient.HttpMethod.DELETE, requestOptions);
        }

        public ResponseStatus Delete(CampaignSessionDeleteOptions options)
        {
            return Delete(options, new RequestOptions());
        }

        public ResponseStatus Delete(CampaignSessionDeleteOptions options, RequestOptions requestOptions)
        {
            Preconditions.CheckNotNull(options, "options");

            // Delegates with SessionId alone, so the options form adds nothing to the request.
            return Delete(options.SessionId, requestOptions);
        }

        /// <summary>
        /// Returns a new body object for Create and CreatePreview on every call.
        /// </summary>
        public CreateCampaignSessionRequestData NewCreateCampaignSessionRequestData()
        {
            return new CreateCampaignSessionRequestData();
        }

        /// <summary>
        /// Returns a new page-answer body for SubmitPage on every call, so instances are not shared
        /// between submissions.
        /// </summary>
        public PageResponseData NewPageResponseData()
        {
            return new PageResponseData();
        }
    }
}
