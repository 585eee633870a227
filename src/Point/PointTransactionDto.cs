/*
 * Point transaction records returned by GetTransactionsByActivityId, with nested types for the
 * amounts, the source activity and the parent. Parent.Summary is the only property with a custom
 * converter.
 */
using Quanevio.Common.Model;
using Quanevio.Serialisation;
using Newtonsoft.Json;

namespace Quanevio.Point
{
    public class PointTransactionDto
    {
        public string Id { get; set; }
        public string TransactionType { get; set; }
        /// <summary>
        /// The amounts in TransactionPointsDto are strings, as are the dates here, so these types
        /// do no numeric or date parsing.
        /// </summary>
        public TransactionPointsDto Points { get; set; }
        public string ExpiryOn { get; set; }
        /// <summary>
        /// The flags are nullable, so a missing flag reads as null rather than false.
        /// </summary>
        public bool? CanBeNegative { get; set; }
        public bool? Debited { get; set; }
        public bool? Rejected { get; set; }
        public TransactionSourceActivityDto Source { get; set; }
        public TransactionParentDto Parent { get; set; }
        public string ProcessedOn { get; set; }
    }

    public class TransactionSourceActivityDto
    {
        public string ActivityId { get; set; }
        public string CreatedOn { get; set; }
    }

    public class TransactionParentDto
    {
        public string Type { get; set; }
        public string Id { get; set; }

        /// <summary>
        /// Summary goes through QuanevioJsonConverter rather than default deserialisation.
        /// </summary>
        [JsonConverter(typeof(QuanevioJsonConverter))]
        public SummaryDto Summary { get; set; }
    }

    public class TransactionPointsDto
    {
        public string Total { get; set; }
        public string Redeemable { get; set; }
        public string Redeemed { get; set; }
    }
}
