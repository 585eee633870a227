using Quanevio.Activity;
using Quanevio.Analytics;
using Quanevio.Behaviour;
using Quanevio.Campaign;
using Quanevio.Coupon;
using Quanevio.CustomField;
using Quanevio.DataStore;
using Quanevio.Http;
using Quanevio.Kpi;
using Quanevio.Language;
using Quanevio.Leaderboard;
using Quanevio.Media;
using Quanevio.Notification;
using Quanevio.Point;
using Quanevio.Reward;
using Quanevio.Site;
using Quanevio.Tag;
using Quanevio.User;
using Quanevio.Util;
using Quanevio.Webhook;

namespace Quanevio
{
    /// <summary>
    /// Entry point of the library. Every service getter builds a new service object around the one
    /// shared HTTP client, so the services hold no state of their own.
    /// </summary>
    public class QuanevioClient
    {
        private readonly HttpClient client;

        public QuanevioClient(string publicKey, string privateKey)
        {
            // CheckNotEmpty trims its input, so keys made only of whitespace are rejected here as
            // well as null or empty keys.
            Preconditions.CheckNotEmpty(publicKey, "publicKey must not be empty");
            Preconditions.CheckNotEmpty(privateKey, "privateKey must not be empty");

            // This constructor always uses a default ClientConfiguration, so it takes the default
            // base URL, language and timeouts.
            this.client = new DefaultHttpClient(new DefaultQuanevioCredentials(publicKey, privateKey),
                new ClientConfiguration());
        }

        /// <summary>
        /// The keys are read from the configuration. A null config throws NullReferenceException
        /// before the checks run, not ArgumentException.
        /// </summary>
        public QuanevioClient(ClientConfiguration config)
        {
            Preconditions.CheckNotEmpty(config.PublicKey, "publicKey must not be empty");
            Preconditions.CheckNotEmpty(config.PrivateKey, "privateKey must not be empty");

            this.client = new DefaultHttpClient(new DefaultQuanevioCredentials(config.PublicKey, config.PrivateKey),
                config);
        }

        /// <summary>
        /// Gets the client that allows to access the Activities API
        /// </summary>
        public ActivitiesService Activities
        {
            get
            {
                // A new service is returned on each access. Callers can keep the instance, since
                // it only wraps the shared client.
                return new ActivitiesService(client);
            }
        }

        /// <summary>
        /// Gets the client that allows to access the Analytics API
        /// </summary>
        public AnalyticsService Analytics
        {
            get
            {
                return new AnalyticsService(client);
            }
        }

        /// <summary>
        /// Provide read-only access to the behaviours available on the site
        /// </summary>
        public BehavioursService Behaviours
        {
            get
            {
                return new BehavioursService(client);
            }
        }

        /// <summary>
        /// Gets the client that allows to access the Campaigns API
        /// </summary>
        public CampaignsService Campaigns
        {
            get
            {
                return new CampaignsService(client);
            }
        }

        /// <summary>
        /// Gets the client that allows to access the Coupons API
        /// </summary>
        public CouponsService Coupons
        {
            get
            {
                return new CouponsService(client);
            }
        }

        /// <summary>
        /// Gets the client that allows to access the Custom Fields API
        /// </summary>
        public CustomFieldsService CustomFields
        {
            get
            {
                return new CustomFieldsService(client);
            }
        }

        /// <summary>
        /// Gets the client that allows to access the Data Stores API
        /// </summary>
        public DataStoresService DataStores
        {
            get
            {
                return new DataStoresService(client);
            }
        }

        /// <summary>
        /// Gets the client that allows to access the KPIs API
        /// </summary>
        public KpisService Kpis
        {
            get
            {
                return new KpisService(client);
            }
        }

        /// <summary>
        /// Provide read-only access to the languages available on the site
        /// </summary>
        public LanguagesService Languages
        {
            get
            {
                return new LanguagesService(client);
            }
        }
        
        /// <summary>
        /// Gets the client that allows to access the Leaderboards API
        /// </summary>
        public LeaderboardsService Leaderboards
        {
            get
            {
                return new LeaderboardsService(client);
            }
        }

        /// <summary>
        /// Provide getter methods for all media types
        /// </summary>
        public MediaService Media
        {
            get
            {
                return new MediaService(client);
            }
        }

        /// <summary>
        /// Gets the client that allows to access the Notifications API
        /// </summary>
        public NotificationsService Notifications
        {
            get
            {
                return new NotificationsService(client);
            }
        }

        /// <summary>
        /// Gets the client that allows to access the Points API
        /// </summary>
        public PointsService Points
        {
            get
            {
                return new PointsService(client);
            }
        }

        /// <summary>
        /// Gets the client that allows to access the Rewards API
        /// </summary>
        public RewardsService Rewards
        {
            get
            {
                return new RewardsService(client);
            }
        }

        /// <summary>
        /// Provide read-only access to the site information
        /// </summary>
        public SitesService Sites
        {
            get
            {
                return new SitesService(client);
            }
        }
        
        /// <summary>
        /// Provide access to the site tags
        /// </summary>
        public TagsService Tags
        {
            get
            {
                return new TagsService(client);
            }
        }

        /// <summary>
        /// Gets the client that allows to access the Users API
        /// </summary>
        public UsersService Users
        {
            get
            {
                return new UsersService(client);
            }
        }

        /// <summary>
        /// Gets the client that allows to access the Webhooks API
        /// </summary>
        public WebhooksService Webhooks
        {
            get
            {
                return new WebhooksService(client);
            }
        }


        /// <summary>
        /// Get the Quanevio API version
        /// </summary>
        /// <returns>API version</returns>
        public string GetApiVersion
        {
            get
            {
                // Each read of this property calls through the HTTP client, so it is not a cached
                // value.
                return client.GetApiVersion();
            }
        }
    }
}
