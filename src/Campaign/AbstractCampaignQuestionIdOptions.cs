using Quanevio.Common.Option;
using Quanevio.Util;

namespace Quanevio.Campaign
{
    /// <summary>
    /// Abstract FitBack options for URL parameter "QuestionId".
    /// </summary>
    public abstract class AbstractCampaignQuestionIdOptions : ServiceOptions
    {
        private string questionId;

        ///<summary>
        /// Campaign Question Id
        ///</summary>
        public string QuestionId
        {
            get { return questionId; }
            set
            {
                // A null or blank question id is rejected before assignment, leaving the old value
                // unchanged.
                Preconditions.CheckNotBlank(value, "questionId");
                questionId = value;
            }
        }
    }
}
