/*
 * Base class for campaign settings. Each of its six properties records its own camelCase name in
 * InitialisedFields when it is assigned. The list therefore shows which settings a caller set,
 * including any set to null. Subclasses such as CampaignSettings inherit both the properties and
 * the list.
 */
using Quanevio.Common.Model;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Quanevio.Campaign
{
    /// <summary>
    /// The list records assignments only. Reading a property or changing a list it returns adds
    /// nothing, and setting the same property twice adds its name twice.
    /// </summary>
    public abstract class AbstractCampaignSettings : HasInitialisedData
    {
        private UiSettings ui;
        private IdentificationSettings identification;
        private TimerSettings timer;
        private IList<CustomDynamicVariable> customDynamicVariables;
        private IList<ResponseLimit> responseLimits;
        private SurveySettings survey;

        public UiSettings Ui {
            get => ui;
            set
            {
                // The name is added before the value is stored, and even when the value is null.
                // This keeps an explicit null distinguishable from a property that was never set.
                this.InitialisedFields.Add("ui");
                this.ui = value;
            }
        }
        public IdentificationSettings Identification {
            get => identification;
            set
            {
                this.InitialisedFields.Add("identification");
                this.identification = value;
            }
        }
        public TimerSettings Timer {
            get => timer;
            set
            {
                this.InitialisedFields.Add("timer");
                this.timer = value;
            }
        }
        public IList<CustomDynamicVariable> CustomDynamicVariables {
            get => customDynamicVariables;
            set
            {
                this.InitialisedFields.Add("customDynamicVariables");
                this.customDynamicVariables = value;
            }
        }
        public IList<ResponseLimit> ResponseLimits {
            get => responseLimits;
            set
            {
                this.InitialisedFields.Add("responseLimits");
                this.responseLimits = value;
            }
        }
        public SurveySettings Survey {
            get => survey;
            set
            {
                this.InitialisedFields.Add("survey");
                this.survey = value;
            }
        }

        /// <summary>
        /// JsonIgnore keeps this list out of the JSON. It is created with the instance, so setters
        /// work from the first assignment, including inside object initialisers.
        /// </summary>
        [JsonIgnore]
        public IList<string> InitialisedFields { get; } = new List<string>();
    }
}
