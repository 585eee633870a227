/*
 * Decimal settings for a point, tracked the same way as AbstractPoint. Each setter records
 * "precision" or "rounding" in this object's own InitialisedFields, which JSON ignores.
 */
using System.Collections.Generic;
using Quanevio.Common.Model;
using Newtonsoft.Json;

namespace Quanevio.Point
{
    public class DecimalsDto : HasInitialisedData
    {
        private int? precision;
        private string rounding;

        [JsonIgnore] public IList<string> InitialisedFields { get; } = new List<string>();

        /// <summary>
        /// Nullable, so a precision that was never set stays null instead of 0.
        /// </summary>
        public int? Precision
        {
            get => precision;
            set
            {
                InitialisedFields.Add("precision");
                precision = value;
            }
        }

        public string Rounding
        {
            get => rounding;
            set
            {
                InitialisedFields.Add("rounding");
                rounding = value;
            }
        }
    }
}
