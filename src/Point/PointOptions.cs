/*
 * Query options for listing points and point wallets. Both classes require a non-empty SiteUrl,
 * checked when the setter runs, and the service copies the other properties into the URL.
 */
using System;
using System.Collections.Generic;
using Quanevio.Common.Option;

namespace Quanevio.Point
{
    public class PointGetListOptions : ServiceOptions
    {
        private string siteUrl;
        public string SiteUrl
        {
            get => siteUrl;
            set
            {
                // A null or empty value throws ArgumentException. A SiteUrl that is never assigned
                // stays null.
                if (string.IsNullOrEmpty(value))
                    throw new ArgumentException("siteUrl must not be null");
                siteUrl = value;
            }
        }
        
        public IList<string> Tags { get; set; }
        public string TagsJoin { get; set; }
        public string TagUuid { get; set; }
    }
    
    /// <summary>
    /// Same SiteUrl rule as PointGetListOptions. Expand is sent as the expand query values.
    /// </summary>
    public class PointWalletsGetListOptions: ServiceOptions
    {
        private string siteUrl;
        public string SiteUrl
        {
            get => siteUrl;
            set
            {
                if (string.IsNullOrEmpty(value))
                    throw new ArgumentException("siteUrl must not be null");
                siteUrl = value;
            }
        }
        
        /// <summary>
        /// PageSize is nullable, so an unset size stays null instead of 0. PageAfter and PageBefore
        /// are passed to the builder as given.
        /// </summary>
        public int? PageSize { get; set; }
        public string PageAfter { get; set; }
        public string PageBefore { get; set; }
        public IList<string> Expand { get; set; }
    }
}
