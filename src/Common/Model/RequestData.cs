/*
 * Abstract bases. AbstractHasTags gives HasTags plain lists of tag ids and tags, and
 * AbstractTranslationDto records "languageCode" in InitialisedFields each time the language code
 * is assigned.
 */
using System;
using System.Collections.Generic;
using Quanevio.Activity;
using Quanevio.Point;
using Quanevio.Tag;
using Newtonsoft.Json;

namespace Quanevio.Common.Model
{
    public abstract class AbstractHasTags : HasTags
    {
        /// <summary>
        /// TagIds and Tags are independent; setting one does not update the other.
        /// </summary>
        public IList<String> TagIds { get; set; }
        public IList<TagDto> Tags { get; set; }
    }

    public abstract class AbstractTranslationDto : HasInitialisedData
    {
        [JsonIgnore]
        public IList<String> InitialisedFields { get; } = new List<string>();

        private string languageCode;

        public AbstractTranslationDto()
        {
        }

        public string LanguageCode
        {
            get { return languageCode; }
            set
            {
                this.InitialisedFields.Add("languageCode");
                this.languageCode = value;
            }
        }
    }
}
