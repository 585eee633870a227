/*
 * Holds the webhook settings shared by the webhook response model and the webhook request body.
 * Each setter records its JSON field name in InitialisedFields, and the serialiser writes only
 * recorded fields. An update built from a new request object therefore sends just the settings the
 * caller assigned.
 */
using System.Collections.Generic;

using Quanevio.Common.Model;
using Newtonsoft.Json;

namespace Quanevio.Webhook
{
    public abstract class AbstractWebhook : HasInitialisedData
    {
        private string name;
        private string description;
        private string endpointUrl;
        private string secret;
        private bool? active;
        private bool? sslVerification;
        private IList<string> events;
        private IList<string> siteIds;
        private string payloadVersion;

        /// <summary>
        /// Kept out of JSON, and read by the contract resolver for each instance when deciding
        /// which properties to write.
        /// </summary>
        [JsonIgnore]
        public IList<string> InitialisedFields { get; } = new List<string>();

        public string Name
        {
            get { return name; }
            set
            {
                // The recorded string must match the lower-camel property name, here "name", for
                // the field to be written.
                InitialisedFields.Add("name");
                name = value;
            }
        }

        public string Description
        {
            get { return description; }
            set
            {
                InitialisedFields.Add("description");
                description = value;
            }
        }

        public bool? Active
        {
            get { return active; }
            set
            {
                InitialisedFields.Add("active");
                active = value;
            }
        }

        public string EndpointUrl
        {
            get { return endpointUrl; }
            set
            {
                InitialisedFields.Add("endpointUrl");
                endpointUrl = value;
            }
        }

        public bool? SslVerification
        {
            get { return sslVerification; }
            set
            {
                // A false value is recorded and sent like any other assigned value; only an
                // untouched property is left out of the body.
                InitialisedFields.Add("sslVerification");
                sslVerification = value;
            }
        }

        public string Secret
        {
            get => secret;
            set
            {
                InitialisedFields.Add("secret");
                secret = value;
            }
        }

        public IList<string> Events
        {
            get => events;
            set
            {
                // Replacing the list records "events", but adding items to an existing list does
                // not pass through the setter and records nothing. The field is sent only if it
                // was assigned at some point.
                InitialisedFields.Add("events");
                events = value;
            }
        }

        public IList<string> SiteIds
        {
            get => siteIds;
            set
            {
                InitialisedFields.Add("siteIds");
                siteIds = value;
            }
        }

        public string PayloadVersion
        {
            get => payloadVersion;
            set
            {
                InitialisedFields.Add("payloadVersion");
                payloadVersion = value;
            }
        }
    }
}
