/*
 * Unit labels for a point: prefix, postfix, and plural, singular and abbreviated forms. Each
 * setter records its camelCase name in this object's own InitialisedFields before storing the
 * value, and JsonIgnore keeps that list out of JSON.
 */
using System.Collections.Generic;
using Quanevio.Common.Model;
using Newtonsoft.Json;

namespace Quanevio.Point
{
    public class UnitsDto : HasInitialisedData
    {
        private string prefix;
        private string postfix;
        private string plural;
        private string singular;
        private string abbrPlural;
        private string abbrSingular;

        /// <summary>
        /// Each UnitsDto has its own list, separate from the owning point's. Assigning Units on
        /// AbstractPoint records "units" in the point's list, while setting a label here records
        /// only in this one. Setting a label again adds its name again.
        /// </summary>
        [JsonIgnore] public IList<string> InitialisedFields { get; } = new List<string>();

        public string Prefix
        {
            get => prefix;
            set
            {
                InitialisedFields.Add("prefix");
                prefix = value;
            }
        }

        public string Postfix
        {
            get => postfix;
            set
            {
                InitialisedFields.Add("postfix");
                postfix = value;
            }
        }

        public string Plural
        {
            get => plural;
            set
            {
                InitialisedFields.Add("plural");
                plural = value;
            }
        }

        public string Singular
        {
            get => singular;
            set
            {
                InitialisedFields.Add("singular");
                singular = value;
            }
        }

        public string AbbrPlural
        {
            get => abbrPlural;
            set
            {
                InitialisedFields.Add("abbrPlural");
                abbrPlural = value;
            }
        }

        public string AbbrSingular
        {
            get => abbrSingular;
            set
            {
                InitialisedFields.Add("abbrSingular");
                abbrSingular = value;
            }
        }
    }
}
