using System.Collections.Generic;
using Quanevio.Common.Model;
using Newtonsoft.Json;

namespace Quanevio.Site
{
    /// <summary>
    /// The site authentication kinds; each has a fixed type, which is recorded as set so it is always sent.
    /// </summary>
    public class DatabaseAuthenticationContextDto : AuthenticationContextDto
    {
        /// <summary>
        /// Kept out of the JSON; it lists which fields count as set.
        /// </summary>
        [JsonIgnore]
        public IList<string> InitialisedFields { get; } = new List<string>();

        public DatabaseAuthenticationContextDto()
        {
            // Type is get-only and never assigned, so it is recorded at construction to count as
            // set. Each authentication kind below repeats this.
            InitialisedFields.Add("type");
        }

        public string Type
        {
            get { return "database"; }
        }
    }

    public class LdapAuthenticationContextDto : AuthenticationContextDto
    {
        [JsonIgnore]
        public IList<string> InitialisedFields { get; } = new List<string>();

        public LdapAuthenticationContextDto()
        {
            InitialisedFields.Add("type");
        }

        public string Type
        {
            get { return "ldap"; }
        }
    }

    public class SamlAuthenticationContextDto : AuthenticationContextDto
    {
        [JsonIgnore]
        public IList<string> InitialisedFields { get; } = new List<string>();

        public SamlAuthenticationContextDto()
        {
            InitialisedFields.Add("type");
        }

        public string Type
        {
            get { return "saml"; }
        }
    }

    public class JwtAuthenticationContextDto : AuthenticationContextDto
    {
        [JsonIgnore]
        public IList<string> InitialisedFields { get; } = new List<string>();

        public JwtAuthenticationContextDto()
        {
            InitialisedFields.Add("type");
        }

        public string Type
        {
            get { return "jwt"; }
        }
    }

    public class NoAuthAuthenticationContextDto : AuthenticationContextDto
    {
        [JsonIgnore]
        public IList<string> InitialisedFields { get; } = new List<string>();

        public NoAuthAuthenticationContextDto()
        {
            InitialisedFields.Add("type");
        }

        public string Type
        {
            // One lowercase word, "noauth". The string must match exactly what the converter maps
            // to this class.
            get { return "noauth"; }
        }
    }
}
