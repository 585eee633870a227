/*
 * Holds the name, language code and default flag of a language request; each setter appends that
 * property's JSON-style key to InitialisedFields, so a property set to null can be told apart from
 * one never assigned.
 */
using Quanevio.Common.Data;
using Quanevio.Common.Model;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Quanevio.Language
{
    /// <summary>
    /// Expresses the language data sent in language requests.
    /// </summary>
    public class LanguageRequestData : RequestData, HasInitialisedData
    {
        /// <summary>
        /// JsonIgnore keeps the tracking list itself out of the Newtonsoft JSON output.
        /// </summary>
        [JsonIgnore]
        public IList<String> InitialisedFields { get; } = new List<String>();

        private string name;
        private string languageCode;
        private bool? isDefault;

        public LanguageRequestData() { }

        public string Name {
            get { return name; }
            // Each assignment appends again, so setting Name twice leaves two "name" entries.
            set { InitialisedFields.Add("name"); name = value; }
        }
        /// <summary>
        /// Processed language code e.g en_US
        /// </summary>
        public string LanguageCode {
            get { return languageCode; }
            set { InitialisedFields.Add("languageCode"); languageCode = value; }
        }

        public bool? IsDefault {
            get { return isDefault; }
            set { InitialisedFields.Add("isDefault"); isDefault = value; }
        }
    }
}
