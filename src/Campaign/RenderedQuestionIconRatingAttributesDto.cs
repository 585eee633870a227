/*
 * Rendered attributes for an icon rating question: colour, icon count, icons, highlight mode and
 * options, with Type fixed as "iconRating".
 */
using Quanevio.Common.Model;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Quanevio.Campaign
{
    public class RenderedQuestionIconRatingAttributesDto : RenderedQuestionAttributesDto, HasTypeAttribute
    {
        public string Type
        {
            get { return "iconRating"; }
        }
        public string Color { get; set; }
        /// <summary>
        /// Nullable, so an absent count stays null instead of defaulting to zero.
        /// </summary>
        public int? Number { get; set; }
        public string Icon { get; set; }
        public string HighlightedIcon { get; set; }
        public string HighlightMode { get; set; }
        public IList<RenderedOptionDto> Options { get; set; }
    }
}
