/*
 * Holds an activity content record of six string fields and notes which of them have been
 * assigned. Every setter appends its field's name to InitialisedFields before storing the value.
 * The list therefore reflects assignments made, not values present: assigning null still records
 * the name, and assigning Title twice adds "title" twice.
 */
using Quanevio.Common.Model;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Quanevio.Campaign
{
    public class ActivityContentAdapter : HasInitialisedData
    { 
        private string id;
        private string title;
        private string description;
        private string type;
        private string imageUrl;
        private string url;

        /// <summary>
        /// Excluded from JSON by JsonIgnore. It starts empty, so a freshly constructed instance
        /// reports no fields set.
        /// </summary>
        [JsonIgnore]
        public IList<string> InitialisedFields { get; } = new List<string>();

        public string Id
        {
            get { return id; }
            set 
            {
                // The recorded name is a literal, so renaming the property leaves "id" unchanged.
                InitialisedFields.Add("id");
                id = value; 
            }
        }

        public string Title
        {
            get { return title; }
            set
            {
                InitialisedFields.Add("title");
                title = value;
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

        public string Type
        {
            get { return type; }
            set
            {
                InitialisedFields.Add("type");
                type = value;
            }
        }

        public string ImageUrl
        {
            get { return imageUrl; }
            set
            {
                InitialisedFields.Add("imageUrl");
                imageUrl = value;
            }
        }

        public string Url
        {
            get { return url; }
            set
            {
                InitialisedFields.Add("url");
                url = value;
            }
        }
    }
}
