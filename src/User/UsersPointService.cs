using Quanevio.Common.Service;
using Quanevio.Http;
using Quanevio.Point;

namespace Quanevio.User
{
    /// <summary>
    /// Reads point wallets and point transactions. Every call uses cursor paging through pageSize,
    /// pageAfter and pageBefore rather than page/count, and returns a CursorResponseEntity.
    /// </summary>
    public class UsersPointService : AbstractService
    {
        private const string USER_POINT_WALLETS_URI = "/v1/{site}/users/{uuid}/points/wallets";
        /// <summary>
        /// The transaction templates carry a {pointId} placeholder, filled by key name through
        /// SetUrlUuidAndKeyValue. The "pointId" key passed there must match the placeholder text
        /// exactly.
        /// </summary>
        private const string USER_POINT_TRANSACTIONS_URI = "/v1/{site}/users/{uuid}/points/transactions/{pointId}";
        /// <summary>
        /// Expired and unexpired differ only by the trailing path segment. They share the same
        /// options type and query set.
        /// </summary>
        private const string USER_POINT_TRANSACTIONS_EXPIRED_URI = "/v1/{site}/users/{uuid}/points/transactions/{pointId}/expired";
        private const string USER_POINT_TRANSACTIONS_UNEXPIRED_URI = "/v1/{site}/users/{uuid}/points/transactions/{pointId}/unexpired";

        internal UsersPointService (HttpClient client) : base(client) { }

        /// <summary>
        /// Get the user wallets.
        /// </summary>
        /// <param name="siteUrl">Mandatory site url.</param>
        /// <param name="uuid">Mandatory user id.</param>
        /// <returns>List of point wallets.</returns>
        public Common.Model.CursorResponseEntity<PointWalletDto> GetPointWallets(string siteUrl, string uuid)
        {
            // Paging and expand are left unset, so the first page comes back at the service's
            // default size.
            UserGetPointWalletsOptions options = new UserGetPointWalletsOptions()
            {
                SiteUrl = siteUrl,
                Uuid = uuid
            };
            return this.GetPointWallets(options);
        }

        /// <summary>
        /// Get the user wallets.
        /// </summary>
        /// <param name="options">UserGetPointWalletsOptions</param>
        /// <returns>List of point wallets.</returns>
        public Common.Model.CursorResponseEntity<PointWalletDto> GetPointWallets(UserGetPointWalletsOptions options)
        {
            return this.GetPointWallets(options, new RequestOptions());
        }

        /// <summary>
        /// Get the user wallets.
        /// </summary>
        /// <param name="options">UserGetPointWalletsOptions</param>
        /// <param name="requestOptions">RequestOptions</param>
        /// <returns>List of point wallets.</returns>
        public Common.Model.CursorResponseEntity<PointWalletDto> GetPointWallets(UserGetPointWalletsOptions options, RequestOptions requestOptions)
        {
            // To walk the pages, send the cursor from the previous response as pageAfter or
            // pageBefore. Sending both at once is not prevented here.
            APIUrlBuilder builder = new APIUrlBuilder().SetUuidUrl(USER_POINT_WALLETS_URI, options.SiteUrl, options.Uuid)
                .pageSize(options.PageSize)
                .pageAfter(options.PageAfter)
                .pageBefore(options.PageBefore)
                .expand(options.Expand);

            return this.client.Request<Common.Model.CursorResponseEntity<PointWalletDto>>(builder, DefaultHttpClient.HttpMethod.GET, requestOptions);
        }

        /// <summary>
        /// Get a user's point transactions (only points). Points are sorted by
        /// creationDate in descending order by default. Multiple filters can be applied via
        /// arguments:
        /// <br/>
        /// - greaterThan: retrieve the point transaction greater(minimum equal) than the specified
        /// point value (this argument is ignored if lowerThan is false).<br/>
        /// - lowerThan: retrieve the point transaction lowerThan(maximum equal) than the specified
        /// point value.<br/>
        /// - type: filters and retrieves only point transactions that are a certain type (credited/
        /// debited). If no value is specified, both type are retrieved.<br/>
        /// </summary>
        /// <param name="siteUrl">Mandatory site url.</param>
        /// <param name="uuid">Mandatory user id.</param>
        /// <param name="pointId">Point id.</param>
        /// <returns>List of point transactions.</returns>
        public Common.Model.CursorResponseEntity<PointTransactionDto> GetPointTransactions(string siteUrl, string uuid, string pointId)
        {
            // No filter is set, so both credited and debited transactions come back, newest first
            // according to the summary.
            UserGetPointTransactionsOptions options = new UserGetPointTransactionsOptions()
            {
                SiteUrl = siteUrl,
                Uuid = uuid,
                PointId = pointId
            };
            return this.GetPointTransactions(options);
        }

        /// <summary>
        /// Get a user's point transactions (only points). Points are sorted by
        /// creationDate in descending order by default. Multiple filters can be applied via
        /// arguments:
        /// <br/>
        /// - greaterThan: retrieve the point transaction greater(minimum equal) than the specified
        /// point value (this argument is ignored if lowerThan is false).<br/>
        /// - lowerThan: retrieve the point transaction lowerThan(maximum equal) than the specified
        /// point value.<br/>
        /// - type: filters and retrieves only point transactions that are a certain type (credited/
        /// debited). If no value is specified, both type are retrieved.<br/>
        /// </summary>
        /// <param name="options">UserGetPointTransactionsOptions</param>
        /// <returns>List of point transactions.</returns>
        public Common.Model.CursorResponseEntity<PointTransactionDto> GetPointTransactions(UserGetPointTransactionsOptions options)
        {
            return this.GetPointTransactions(options, new RequestOptions());
        }

        /// <summary>
        /// Get a user's point transactions (only points). Points are sorted by
        /// creationDate in descending order by default. Multiple filters can be applied via
        /// arguments:
        /// <br/>
        /// - greaterThan: retrieve the point transaction greater(minimum equal) than the specified
        /// point value (this argument is ignored if lowerThan is false).<br/>
        /// - lowerThan: retrieve the point transaction lowerThan(maximum equal) than the specified
        /// point value.<br/>
        /// - type: filters and retrieves only point transactions that are a certain type (credited/
        /// debited). If no value is specified, both type are retrieved.<br/>
        /// </summary>
        /// <param name="options">UserGetPointTransactionsOptions</param>
        /// <param name="requestOptions">RequestOptions</param>
        /// <returns>List of point transactions.</returns>
        public Common.Model.CursorResponseEntity<PointTransactionDto> GetPointTransactions(UserGetPointTransactionsOptions options, RequestOptions requestOptions)
        {
            // Filters go out as they stand. The rule that greaterThan is ignored unless lowerThan
            // is given is applied by the service, not by this builder.
            APIUrlBuilder builder = new APIUrlBuilder().SetUrlUuidAndKeyValue(USER_POINT_TRANSACTIONS_URI, options.SiteUrl, options.Uuid, "pointId", options.PointId)
                .transactionType(options.TransactionType)
                .greaterThan(options.GreaterThan)
                .lowerThan(options.LowerThan)
                .pageSize(options.PageSize)
                .pageAfter(options.PageAfter)
                .pageBefore(options.PageBefore)
                .expand(options.Expand);

            return this.client.Request<Common.Model.CursorResponseEntity<PointTransactionDto>>(builder, DefaultHttpClient.HttpMethod.GET, requestOptions);
        }

        /// <summary>
        /// Get a user's expired point transactions (only points). By default, point transactions
        /// are sorted by creationDate date in descending order.
        /// </summary>
        /// <param name="siteUrl">Mandatory site url.</param>
        /// <param name="uuid">Mandatory user id.</param>
        /// <param name="pointId">Point id.</param>
        /// <returns>List of point transactions.</returns>
        public Common.Model.CursorResponseEntity<PointTransactionDto> GetExpiredPointTransactions(string siteUrl, string uuid, string pointId)
        {
            // The same options class serves both the expired and unexpired calls, so one instance
            // can be passed to either.
            UserGetExpirationPointTransactionsOptions options = new UserGetExpirationPointTransactionsOptions()
            {
                SiteUrl = siteUrl,
                Uuid = uuid,
                PointId = pointId
            };
            return this.GetExpiredPointTransactions(options);
        }

        /// <summary>
        /// Get a user's expired point transactions (only points). By default, point transactions
        /// are sorted by creationDate date in descending order.
        /// </summary>
        /// <param name="options">UserGetExpirationPointTransactionsOptions</param>
        /// <returns>List of point transactions.</returns>
        public Common.Model.CursorResponseEntity<PointTransactionDto> GetExpiredPointTransactions(UserGetExpirationPointTransactionsOptions options)
        {
            return this.GetExpiredPointTransactions(options, new RequestOptions());
        }

        /// <summary>
        /// Get a user's expired point transactions (only points). By default, point transactions
        /// are sorted by creationDate date in descending order.
        /// </summary>
        /// <param name="options">UserGetExpirationPointTransactionsOptions</param>
        /// <param name="requestOptions">RequestOptions</param>
        /// <returns>List of point transactions.</returns>
        public Common.Model.CursorResponseEntity<PointTransactionDto> GetExpiredPointTransactions(UserGetExpirationPointTransactionsOptions options, RequestOptions requestOptions)
        {
            // Expired and unexpired queries accept order, which GetPointTransactions does not, so
            // the sort can be changed only here.
            APIUrlBuilder builder = new APIUrlBuilder().SetUrlUuidAndKeyValue(USER_POINT_TRANSACTIONS_EXPIRED_URI, options.SiteUrl, options.Uuid, "pointId", options.PointId)
                .order(options.Order)
                .pageSize(options.PageSize)
                .pageAfter(options.PageAfter)
                .pageBefore(options.PageBefore)
                .expand(options.Expand);

            return this.client.Request<Common.Model.CursorResponseEntity<PointTransactionDto>>(builder, DefaultHttpClient.HttpMethod.GET, requestOptions);
        }

        /// <summary>
        /// Get a user's unexpired point transactions (only points). By default, point transactions
        /// are sorted by creationDate date in descending order.
        /// </summary>
        /// <param name="siteUrl">Mandatory site url.</param>
        /// <param name="uuid">Mandatory user id.</param>
        /// <param name="pointId">Point id.</param>
        /// <returns>List of point transactions.</returns>
        public Common.Model.CursorResponseEntity<PointTransactionDto> GetUnexpiredPointTransactions(string siteUrl, string uuid, string pointId)
        {
            // Built exactly like the expired case. Only the template used in the final overload
            // differs.
            UserGetExpirationPointTransactionsOptions options = new UserGetExpirationPointTransactionsOptions()
            {
                SiteUrl = siteUrl,
                Uuid = uuid,
                PointId = pointId
            };
            return this.GetUnexpiredPointTransactions(options);
        }

        /// <summary>
        /// Get a user's unexpired point transactions (only points). By default, point transactions
        /// are sorted by creationDate date in descending order.
        /// </summary>
        /// <param name="options">UserGetExpirationPointTransactionsOptions</param>
        /// <returns>List of point transactions.</returns>
        public Common.Model.CursorResponseEntity<PointTransactionDto> GetUnexpiredPointTransactions(UserGetExpirationPointTransactionsOptions options)
        {
            return this.GetUnexpiredPointTransactions(options, new RequestOptions());
        }

        /// <summary>
        /// Get a user's unexpired point transactions (only points). By default, point transactions
        /// are sorted by creationDate date in descending order.
        /// </summary>
        /// <param name="options">UserGetExpirationPointTransactionsOptions</param>
        /// <param name="requestOptions">RequestOptions</param>
        /// <returns>List of point transactions.</returns>
        public Common.Model.CursorResponseEntity<PointTransactionDto> GetUnexpiredPointTransactions(UserGetExpirationPointTransactionsOptions options, RequestOptions requestOptions)
        {
            // Same query chain as the expired call. Keep the two in step when adding parameters.
            APIUrlBuilder builder = new APIUrlBuilder().SetUrlUuidAndKeyValue(USER_POINT_TRANSACTIONS_UNEXPIRED_URI, options.SiteUrl, options.Uuid, "pointId", options.PointId)
                .order(options.Order)
                .pageSize(options.PageSize)
                .pageAfter(options.PageAfter)
                .pageBefore(options.PageBefore)
                .expand(options.Expand);

            return this.client.Request<Common.Model.CursorResponseEntity<PointTransactionDto>>(builder, DefaultHttpClient.HttpMethod.GET, requestOptions);
        }

    }
}
