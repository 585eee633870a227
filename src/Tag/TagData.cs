/*
 * Defines tag payloads whose property setters record which fields a caller has assigned. Every
 * AbstractTag setter first appends a lowercase-first field name to InitialisedFields and then
 * stores the value, so an object carries both its values and the names actually set.
 * TagRequestData and TagDto share this tracking, and TagDto adds an Id on top. TagTranslationDto
 * tracks its Name the same way, through the InitialisedFields it inherits from its base type.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Quanevio.Common.Data;
using Quanevio.Common.Model;

namespace Quanevio
{
    namespace Tag
    {
        public class TagRequestData : AbstractTag, RequestData
        {
            public TagRequestData() 
            {
            }
        }

        // This is the base data model for the Tag data structure.
        public abstract class AbstractTag : HasInitialisedData
        {
            private System.String name;
            private System.String tag;
            /// <summary>
            /// Nullable, so an unset flag reads as null rather than false. Assigning null still
            /// records "personalization" in InitialisedFields.
            /// </summary>
            private System.Nullable<System.Boolean> personalization;
            private System.Nullable<System.Boolean> hideInWidgets;
            private System.Nullable<System.Boolean> withAnalytics;
            private IList<CustomFieldValueDto> customFields;
            private IList<TagTranslationDto> translations;

            public System.String Name
            {
                get  { return name; }
                set { InitialisedFields.Add("name"); name = value; }
            }
            public System.String Tag
            {
                get  { return tag; }
                set { InitialisedFields.Add("tag"); tag = value; }
            }
            public System.Nullable<System.Boolean> Personalization
            {
                get  { return personalization; }
                set { InitialisedFields.Add("personalization"); personalization = value; }
            }
            public System.Nullable<System.Boolean> HideInWidgets
            {
                get  { return hideInWidgets; }
                set { InitialisedFields.Add("hideInWidgets"); hideInWidgets = value; }
            }
            public System.Nullable<System.Boolean> WithAnalytics
            {
                get  { return withAnalytics; }
                set { InitialisedFields.Add("withAnalytics"); withAnalytics = value; }
            }
            public IList<CustomFieldValueDto> CustomFields
            {
                get  { return customFields; }
                set { InitialisedFields.Add("customFields"); customFields = value; }
            }
            public IList<TagTranslationDto> Translations
            {
                get  { return translations; }
                set { InitialisedFields.Add("translations"); translations = value; }
            }
            /// <summary>
            /// JsonIgnore keeps this list out of the JSON output. The setters only ever append to
            /// it, so assigning Name = "a" and then Name = "b" lists "name" twice.
            /// </summary>
            [JsonIgnore] public IList<System.String> InitialisedFields { get; } = new List<System.String>();
        }
        public class TagDto : AbstractTag, AggregateDto
        {
            public TagDto() 
            {
            }
            /// <summary>
            /// Id is a plain auto-property, so setting it adds nothing to InitialisedFields.
            /// </summary>
            public System.String Id { get; set; }
        }
        public class TagTranslationDto : AbstractTranslationDto
        {
            private System.String name;

            public TagTranslationDto() 
            {
            }
            public System.String Name
            {
                get  { return name; }
                set { InitialisedFields.Add("name"); name = value; }
            }
        }
    }
}
