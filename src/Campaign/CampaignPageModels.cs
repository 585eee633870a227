/*
 * Models campaign pages: a DTO carrying page settings, the settings themselves, and the
 * type-specific attribute objects for question and end pages, including page logic rules and their
 * actions. Every setter appends its property's camelCase name to that object's own
 * InitialisedFields before storing the value, so each nested object keeps a separate record of
 * which properties were assigned, null assignments included. Attribute and action classes expose a
 * constant Type string through HasTypeAttribute, a different one per class. The properties
 * declared with a shared base type (Attributes, Condition, Actions) carry QuanevioJsonConverter
 * instead of default handling.
 */
using System;
using System.Collections.Generic;
using Quanevio.Common.Model;
using Quanevio.Serialisation;
using Newtonsoft.Json;
using RestSharp;

namespace Quanevio.Campaign
{
    /// <summary>
    /// Holds the fields common to all pages. Example: assigning PageNumber = 3 and later PageNumber
    /// = null leaves "pageNumber" twice in InitialisedFields and PageNumber reading null.
    /// </summary>
    public abstract class AbstractCampaignPageSettings : HasInitialisedData
    {
        private string title;
        private string body;
        private string text;
        private string helpText;
        private long? pageNumber;
        private CampaignPageAttributes attributes;
        /// <summary>
        /// Ignored by JSON and built by its initialiser, so it is ready before the first setter
        /// runs, including setters called during deserialisation.
        /// </summary>
        [JsonIgnore] public IList<string> InitialisedFields { get; } = new List<string>();
        public string Title
        {
            get => title;
            set
            {
                InitialisedFields.Add("title");
                title = value;
            }
        }

        public string Body
        {
            get => body;
            set
            {
                InitialisedFields.Add("body");
                body = value;
            }
        }

        public string Text
        {
            get => text;
            set
            {
                InitialisedFields.Add("text");
                text = value;
            }
        }

        public string HelpText
        {
            get => helpText;
            set
            {
                InitialisedFields.Add("helpText");
                helpText = value;
            }
        }

        public long? PageNumber
        {
            get => pageNumber;
            set
            {
                InitialisedFields.Add("pageNumber");
                pageNumber = value;
            }
        }

        /// <summary>
        /// Declared as the base type that both CampaignQuestionPageAttributes and
        /// CampaignEndPageAttributes extend, so the value can be either; this property is
        /// serialised through QuanevioJsonConverter rather than default handling.
        /// </summary>
        [JsonConverter(typeof(QuanevioJsonConverter))]
        public CampaignPageAttributes Attributes
        {
            get => attributes;
            set
            {
                InitialisedFields.Add("attributes");
                attributes = value;
            }
        }
    }

    /// <summary>
    /// Plain auto-properties with no tracking; only Settings keeps a record of assigned fields.
    /// </summary>
    public class CampaignPageDto : AggregateDto
    {
        public string Id { get; set; }
        public string SiteId { get; set; }
        public string CampaignId { get; set; }
        public string CreatedOn { get; set; }
        public string ModifiedOn { get; set; }
        public CampaignPageSettings Settings { get; set; }
        public bool? HasMaterialChange { get; set; }
        public bool? MarkedForDeletion { get; set; }
        public bool? HasUnpublishedChanges { get; set; }
    }

    /// <summary>
    /// Adds no members; being non-abstract, it is the type that can be instantiated, for example
    /// when a deserialiser fills CampaignPageDto.Settings.
    /// </summary>
    public class CampaignPageSettings : AbstractCampaignPageSettings
    {}

    /// <summary>
    /// Attributes for a question page. Type is a getter-only constant, so Newtonsoft writes it to
    /// JSON, but it has no setter and never appears in InitialisedFields.
    /// </summary>
    public class CampaignQuestionPageAttributes : CampaignPageAttributes, HasTypeAttribute, HasInitialisedData
    {
        private NavigationButton nextPageButton;
        private NavigationButton previousPageButton;
        private IList<PageLogicRule> pageLogic;
        private TimerSettings pageTimer;
        private CampaignQuestionRandomization questionRandomization;
        [JsonIgnore] public IList<string> InitialisedFields { get; } = new List<string>();
        public string Type { get { return "question"; } }
        public NavigationButton NextPageButton
        {
            get => nextPageButton;
            set
            {
                InitialisedFields.Add("nextPageButton");
                nextPageButton = value;
            }
        }

        public NavigationButton PreviousPageButton
        {
            get => previousPageButton;
            set
            {
                InitialisedFields.Add("previousPageButton");
                previousPageButton = value;
            }
        }

        /// <summary>
        /// The list is stored as given, so rules added to it afterwards change PageLogic without
        /// adding another entry to InitialisedFields.
        /// </summary>
        public IList<PageLogicRule> PageLogic
        {
            get => pageLogic;
            set
            {
                InitialisedFields.Add("pageLogic");
                pageLogic = value;
            }
        }

        public TimerSettings PageTimer
        {
            get => pageTimer;
            set
            {
                InitialisedFields.Add("pageTimer");
                pageTimer = value;
            }
        }

        public CampaignQuestionRandomization QuestionRandomization
        {
            get => questionRandomization;
            set
            {
                InitialisedFields.Add("questionRandomization");
                questionRandomization = value;
            }
        }
    }

    /// <summary>
    /// Mode is an unchecked string; any value, including null or empty, is stored and recorded
    /// alike.
    /// </summary>
    public class CampaignQuestionRandomization : HasInitialisedData
    {
        private string mode;
        private IList<string> limitToQuestions;
        [JsonIgnore] public IList<string> InitialisedFields { get; } = new List<string>();
        public string Mode
        {
            get => mode;
            set
            {
                InitialisedFields.Add("mode");
                mode = value;
            }
        }

        public IList<string> LimitToQuestions
        {
            get => limitToQuestions;
            set
            {
                InitialisedFields.Add("limitToQuestions");
                limitToQuestions = value;
            }
        }
    }

    /// <summary>
    /// Pairs one condition with a list of actions. Both properties use QuanevioJsonConverter;
    /// Actions is declared as a list of the PageLogicAction base, which each action class below
    /// extends with its own constant Type.
    /// </summary>
    public class PageLogicRule: HasInitialisedData
    {
        private LogicCondition condition;
        private IList<PageLogicAction> actions;
        [JsonIgnore] public IList<string> InitialisedFields { get; } = new List<string>();
        [JsonConverter(typeof(QuanevioJsonConverter))]
        public LogicCondition Condition
        {
            get => condition;
            set
            {
                InitialisedFields.Add("condition");
                condition = value;
            }
        }

        [JsonConverter(typeof(QuanevioJsonConverter))]
        public IList<PageLogicAction> Actions
        {
            get => actions;
            set
            {
                InitialisedFields.Add("actions");
                actions = value;
            }
        }
    }

    /// <summary>
    /// Each action class pairs a fixed Type string with its own tracked fields; GoToPage keeps its
    /// target as a string, and the class performs no lookup or validation of it.
    /// </summary>
    public class GoToPagePageLogicAction : PageLogicAction, HasTypeAttribute, HasInitialisedData
    {
        private string goToPage;
        [JsonIgnore] public IList<string> InitialisedFields { get; } = new List<string>();
        public string Type { get { return "gotoPage"; } }
        public string GoToPage
        {
            get => goToPage;
            set
            {
                InitialisedFields.Add("goToPage");
                goToPage = value;
            }
        }
    }

    /// <summary>
    /// Follows the same pattern as the other actions: Type is "disqualify" and only RedirectToPage
    /// is tracked.
    /// </summary>
    public class DisqualifyParticipantPageLogicAction : PageLogicAction, HasTypeAttribute, HasInitialisedData
    {
        private string redirectToPage;
        [JsonIgnore] public IList<string> InitialisedFields { get; } = new List<string>();
        public string Type { get { return "disqualify"; } }
        public string RedirectToPage
        {
            get => redirectToPage;
            set
            {
                InitialisedFields.Add("redirectToPage");
                redirectToPage = value;
            }
        }
    }

    /// <summary>
    /// OptionSeparator is stored as-is; nothing in this class splits or joins answers with it.
    /// </summary>
    public class SaveAnswerPageLogicAction : PageLogicAction, HasTypeAttribute, HasInitialisedData
    {
        private string variableId;
        private string questionId;
        private string optionSeparator;
        [JsonIgnore] public IList<string> InitialisedFields { get; } = new List<string>();
        public string Type { get { return "saveAnswer"; } }
        public string VariableId
        {
            get => variableId;
            set
            {
                InitialisedFields.Add("variableId");
                variableId = value;
            }
        }

        public string QuestionId
        {
            get => questionId;
            set
            {
                InitialisedFields.Add("questionId");
                questionId = value;
            }
        }

        public string OptionSeparator
        {
            get => optionSeparator;
            set
            {
                InitialisedFields.Add("optionSeparator");
                optionSeparator = value;
            }
        }
    }

    /// <summary>
    /// Matches SaveAnswerPageLogicAction field for field, except that RowId replaces QuestionId;
    /// the recorded names differ accordingly.
    /// </summary>
    public class SaveMatrixRowAnswerPageLogicAction : PageLogicAction, HasTypeAttribute, HasInitialisedData
    {
        private string variableId;
        private string rowId;
        private string optionSeparator;
        [JsonIgnore] public IList<string> InitialisedFields { get; } = new List<string>();
        public string Type { get { return "saveMatrixRowAnswer"; } }
        public string VariableId
        {
            get => variableId;
            set
            {
                InitialisedFields.Add("variableId");
                variableId = value;
            }
        }

        public string RowId
        {
            get => rowId;
            set
            {
                InitialisedFields.Add("rowId");
                rowId = value;
            }
        }

        public string OptionSeparator
        {
            get => optionSeparator;
            set
            {
                InitialisedFields.Add("optionSeparator");
                optionSeparator = value;
            }
        }
    }

    public class SetVariablePageLogicAction : PageLogicAction, HasTypeAttribute, HasInitialisedData
    {
        private string variableId;
        private string value;
        [JsonIgnore] public IList<string> InitialisedFields { get; } = new List<string>();
        public string Type { get { return "setVariable"; } }
        public string VariableId
        {
            get => variableId;
            set
            {
                InitialisedFields.Add("variableId");
                variableId = value;
            }
        }

        /// <summary>
        /// The getter reads the field because a getter has no value parameter. In the setter, value
        /// is the incoming argument, so the field must be written through this.value; a bare value
        /// = value would assign the parameter to itself and leave the field unchanged.
        /// </summary>
        public string Value
        {
            get => value;
            set
            {
                // The interpolated string has no placeholders, so it records the literal name
                // "value".
                InitialisedFields.Add($"value");
                this.value = value;
            }
        }
    }

    /// <summary>
    /// Intercept and Slope are nullable longs, so only whole numbers fit; no arithmetic on them
    /// happens in this class.
    /// </summary>
    public class TransformVariablePageLogicAction : PageLogicAction, HasTypeAttribute, HasInitialisedData
    {
        private string variableId;
        private long? intercept;
        private long? slope;
        [JsonIgnore] public IList<string> InitialisedFields { get; } = new List<string>();
        public string Type { get { return "transformVariable"; } }
        public string VariableId
        {
            get => variableId;
            set
            {
                InitialisedFields.Add("variableId");
                variableId = value;
            }
        }

        public long? Intercept
        {
            get => intercept;
            set
            {
                InitialisedFields.Add("intercept");
                intercept = value;
            }
        }

        public long? Slope
        {
            get => slope;
            set
            {
                InitialisedFields.Add("slope");
                slope = value;
            }
        }
    }

    /// <summary>
    /// Tracks only QuestionId; Type is "invalidateQuestion".
    /// </summary>
    public class InvalidateQuestionPageLogicAction : PageLogicAction, HasTypeAttribute, HasInitialisedData
    {
        private string questionId;
        [JsonIgnore] public IList<string> InitialisedFields { get; } = new List<string>();
        public string Type { get { return "invalidateQuestion"; } }
        public string QuestionId
        {
            get => questionId;
            set
            {
                InitialisedFields.Add("questionId");
                questionId = value;
            }
        }
    }

    /// <summary>
    /// Attributes for an end page, with Type "end". RedirectUrl and RedirectTrigger are plain
    /// strings stored without checks, and Share is a nested tracked object whose InitialisedFields
    /// is separate from this one.
    /// </summary>
    public class CampaignEndPageAttributes : CampaignPageAttributes, HasTypeAttribute, HasInitialisedData
    {
        private string redirectUrl;
        private string redirectTrigger;
        private NavigationButton redirectButton;
        private CampaignEndPageShare share;
        [JsonIgnore] public IList<string> InitialisedFields { get; } = new List<string>();
        public string Type { get { return "end"; } }
        public string RedirectUrl
        {
            get => redirectUrl;
            set
            {
                InitialisedFields.Add("redirectUrl");
                redirectUrl = value;
            }
        }

        public string RedirectTrigger
        {
            get => redirectTrigger;
            set
            {
                InitialisedFields.Add("redirectTrigger");
                redirectTrigger = value;
            }
        }

        public NavigationButton RedirectButton
        {
            get => redirectButton;
            set
            {
                InitialisedFields.Add("redirectButton");
                redirectButton = value;
            }
        }

        /// <summary>
        /// Assigning a new CampaignEndPageShare replaces the whole nested object, including its
        /// record of assigned fields.
        /// </summary>
        public CampaignEndPageShare Share
        {
            get => share;
            set
            {
                InitialisedFields.Add("share");
                share = value;
            }
        }
    }

    /// <summary>
    /// Enabled is nullable, so leaving it unset, setting it to null and setting it to false are
    /// three distinct states; the unset case shows as "enabled" missing from InitialisedFields.
    /// </summary>
    public class CampaignEndPageShare : HasInitialisedData
    {
        private bool? enabled;
        private IList<string> networks;
        [JsonIgnore] public IList<string> InitialisedFields { get; } = new List<string>();
        public bool? Enabled
        {
            get => enabled;
            set
            {
                InitialisedFields.Add("enabled");
                enabled = value;
            }
        }

        public IList<string> Networks
        {
            get => networks;
            set
            {
                InitialisedFields.Add("networks");
                networks = value;
            }
        }
    }
}
