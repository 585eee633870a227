/*
 * Defines the data shapes for campaign questions: the editable question attributes, options, logic
 * rules and text validators, plus plain DTOs for results, sessions and rendered pages. The
 * editable classes wrap every field in a setter that first appends the field's camelCase name to
 * InitialisedFields and then stores the value, so a caller can tell a field that was never
 * assigned from one explicitly set to null. Each concrete attribute, logic action and validator
 * class returns a fixed Type string and implements its base type. Properties declared with one of
 * those base types go through QuanevioJsonConverter. The result, session and Rendered* DTOs are
 * plain auto-properties with no tracking.
 */
using System;
using System.Collections.Generic;
using Quanevio.Common.Model;
using Quanevio.Serialisation;
using Newtonsoft.Json;

namespace Quanevio.Campaign
{
    /// <summary>
    /// Settings for an icon-rating question; "iconRating" is its Type, and each of its six fields
    /// is tracked on assignment.
    /// </summary>
    public class QuestionIconRatingAttributes : QuestionAttributes, HasTypeAttribute, HasInitialisedData
    {
        private string color;
        private int? number;
        private string icon;
        private string highlightedIcon;
        private string highlightMode;
        private IList<QuestionOption> options;

        /// <summary>
        /// Marked JsonIgnore so the tracking list is never written out as a field of its own; it
        /// only records which setters have run on this instance.
        /// </summary>
        [JsonIgnore]
        public IList<string> InitialisedFields { get; } = new List<string>();

        /// <summary>
        /// Expression-bodied and get-only, so the value is fixed by the class and cannot be changed
        /// by assignment or deserialisation.
        /// </summary>
        public string Type => "iconRating";

        public string Color
        {
            get { return color; }
            set
            {
                // The name is recorded before the value is stored and without checking for
                // duplicates, so setting Color twice leaves "color" in the list twice.
                InitialisedFields.Add("color");
                color = value;
            }
        }

        /// <summary>
        /// Nullable, so two cases look alike on read: null with "number" in InitialisedFields means
        /// it was set to null explicitly, while null without it means Number was never assigned.
        /// </summary>
        public int? Number
        {
            get { return number; }
            set
            {
                InitialisedFields.Add("number");
                number = value;
            }
        }

        public string Icon
        {
            get { return icon; }
            set
            {
                InitialisedFields.Add("icon");
                icon = value;
            }
        }

        public string HighlightedIcon
        {
            get { return highlightedIcon; }
            set
            {
                InitialisedFields.Add("highlightedIcon");
                highlightedIcon = value;
            }
        }

        public string HighlightMode
        {
            get { return highlightMode; }
            set
            {
                InitialisedFields.Add("highlightMode");
                highlightMode = value;
            }
        }

        /// <summary>
        /// Only assigning a whole new list is tracked; adding to or removing from the list returned
        /// by the getter leaves InitialisedFields unchanged.
        /// </summary>
        public IList<QuestionOption> Options
        {
            get { return options; }
            set
            {
                InitialisedFields.Add("options");
                options = value;
            }
        }
    }

    /// <summary>
    /// Settings for an image-choice question, Type "imageChoice", with the same tracked-setter
    /// pattern as the other attribute classes.
    /// </summary>
    public class QuestionImageChoiceAttributes : QuestionAttributes, HasTypeAttribute, HasInitialisedData
    {
        /// <summary>
        /// A nullable bool gives three states: true, false, or null (absent or explicitly cleared,
        /// told apart by InitialisedFields).
        /// </summary>
        private bool? allowMultipleSelections;
        private int? nColumns;
        private IList<QuestionOption> options;
        private OptionRandomization optionRandomization;

        [JsonIgnore]
        public IList<string> InitialisedFields { get; } = new List<string>();

        public string Type => "imageChoice";

        public bool? AllowMultipleSelections
        {
            get { return allowMultipleSelections; }
            set
            {
                InitialisedFields.Add("allowMultipleSelections");
                allowMultipleSelections = value;
            }
        }

        /// <summary>
        /// Any int is stored as given, including zero or negative values, because the setter
        /// performs no range check.
        /// </summary>
        public int? NColumns
        {
            get { return nColumns; }
            set
            {
                InitialisedFields.Add("nColumns");
                nColumns = value;
            }
        }

        public IList<QuestionOption> Options
        {
            get { return options; }
            set
            {
                InitialisedFields.Add("options");
                options = value;
            }
        }

        /// <summary>
        /// The property shares its type's name, which C# allows; inside this class
        /// OptionRandomization in a type position still refers to the type.
        /// </summary>
        public OptionRandomization OptionRandomization
        {
            get { return optionRandomization; }
            set
            {
                InitialisedFields.Add("optionRandomization");
                optionRandomization = value;
            }
        }
    }

    /// <summary>
    /// One answer choice, shared by the icon-rating, image-choice, ordering, radio and slider
    /// attribute classes. It tracks its own fields separately from the attribute object that holds
    /// it.
    /// </summary>
    public class QuestionOption : HasInitialisedData
    {
        private string optionId;
        private string label;
        private string description;
        private MediaSummaryDto media;
        private OptionQuizModeSettings quizModeSettings;
        private string visibility;

        [JsonIgnore]
        public IList<string> InitialisedFields { get; } = new List<string>();

        public string OptionId
        {
            get { return optionId; }
            set
            {
                // As in every tracked setter, the recorded string is the camelCase form of the
                // property name, here "optionId".
                InitialisedFields.Add("optionId");
                optionId = value;
            }
        }

        public string Label
        {
            get { return label; }
            set
            {
                InitialisedFields.Add("label");
                label = value;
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

        public MediaSummaryDto Media
        {
            get { return media; }
            set
            {
                InitialisedFields.Add("media");
                media = value;
            }
        }

        /// <summary>
        /// The recorded name is "quizModeSettings", matching the property name;
        /// QuestionOrderingAttributes records "quizMode" for its quiz settings instead.
        /// </summary>
        public OptionQuizModeSettings QuizModeSettings
        {
            get { return quizModeSettings; }
            set
            {
                InitialisedFields.Add("quizModeSettings");
                quizModeSettings = value;
            }
        }

        public string Visibility
        {
            get { return visibility; }
            set
            {
                InitialisedFields.Add("visibility");
                visibility = value;
            }
        }
    }

    /// <summary>
    /// Settings for an ordering question, Type "ordering", holding a list of MatrixRow rows
    /// alongside the shared QuestionOption list.
    /// </summary>
    public class QuestionOrderingAttributes : QuestionAttributes, HasTypeAttribute, HasInitialisedData
    {
        private IList<MatrixRow> rows;
        private IList<QuestionOption> options;
        private MatrixQuizModeSettings quizMode;

        [JsonIgnore]
        public IList<string> InitialisedFields { get; } = new List<string>();

        public string Type => "ordering";

        public IList<MatrixRow> Rows
        {
            get { return rows; }
            set
            {
                InitialisedFields.Add("rows");
                rows = value;
            }
        }

        public IList<QuestionOption> Options
        {
            get { return options; }
            set
            {
                InitialisedFields.Add("options");
                options = value;
            }
        }

        /// <summary>
        /// Typed as MatrixQuizModeSettings rather than the option-level or question-level quiz
        /// settings types used elsewhere in this file.
        /// </summary>
        public MatrixQuizModeSettings QuizMode
        {
            get { return quizMode; }
            set
            {
                InitialisedFields.Add("quizMode");
                quizMode = value;
            }
        }
    }

    /// <summary>
    /// Carries no settings of its own beyond Type "phone"; no setter in this class adds to
    /// InitialisedFields.
    /// </summary>
    public class QuestionPhoneAttributes : QuestionAttributes, HasTypeAttribute, HasInitialisedData, QuestionAttributesRequestData
    {
        [JsonIgnore]
        public IList<string> InitialisedFields { get; } = new List<string>();

        public string Type => "phone";
    }

    /// <summary>
    /// Quiz-mode text for a question, with the same per-field tracking as the other editable
    /// classes.
    /// </summary>
    public class QuestionQuizModeSettings : HasInitialisedData
    {
        private string wrongAnswerMessage;
        private string scoringRequirements;

        [JsonIgnore]
        public IList<string> InitialisedFields { get; } = new List<string>();

        public string WrongAnswerMessage
        {
            get { return wrongAnswerMessage; }
            set
            {
                InitialisedFields.Add("wrongAnswerMessage");
                wrongAnswerMessage = value;
            }
        }

        public string ScoringRequirements
        {
            get { return scoringRequirements; }
            set
            {
                InitialisedFields.Add("scoringRequirements");
                scoringRequirements = value;
            }
        }
    }

    /// <summary>
    /// Settings for a radio question, Type "radio", combining the option list with a label and
    /// option id for a custom free-text choice.
    /// </summary>
    public class QuestionRadioAttributes : QuestionAttributes, HasTypeAttribute, HasInitialisedData
    {
        private string customInputLabel;
        private string customOptionId;
        private int? nColumns;
        private IList<QuestionOption> options;
        private OptionRandomization optionRandomization;

        [JsonIgnore]
        public IList<string> InitialisedFields { get; } = new List<string>();

        public string Type => "radio";

        public string CustomInputLabel
        {
            get { return customInputLabel; }
            set
            {
                InitialisedFields.Add("customInputLabel");
                customInputLabel = value;
            }
        }

        /// <summary>
        /// Stored as a plain string; nothing here ties it to an entry in Options.
        /// </summary>
        public string CustomOptionId
        {
            get { return customOptionId; }
            set
            {
                InitialisedFields.Add("customOptionId");
                customOptionId = value;
            }
        }

        public int? NColumns
        {
            get { return nColumns; }
            set
            {
                InitialisedFields.Add("nColumns");
                nColumns = value;
            }
        }

        public IList<QuestionOption> Options
        {
            get { return options; }
            set
            {
                InitialisedFields.Add("options");
                options = value;
            }
        }

        public OptionRandomization OptionRandomization
        {
            get { return optionRandomization; }
            set
            {
                InitialisedFields.Add("optionRandomization");
                optionRandomization = value;
            }
        }
    }

    /// <summary>
    /// Settings for a slider question, Type "slider", whose only tracked field is its option list.
    /// </summary>
    public class QuestionSliderAttributes : QuestionAttributes, HasTypeAttribute, HasInitialisedData
    {
        private IList<QuestionOption> options;

        [JsonIgnore]
        public IList<string> InitialisedFields { get; } = new List<string>();

        public string Type => "slider";

        public IList<QuestionOption> Options
        {
            get { return options; }
            set
            {
                InitialisedFields.Add("options");
                options = value;
            }
        }
    }

    /// <summary>
    /// Settings for a text-box question, Type "textBox", with a style, a list of validators and a
    /// confirmation flag.
    /// </summary>
    public class QuestionTextBoxAttributes : QuestionAttributes, HasTypeAttribute, HasInitialisedData, QuestionAttributesRequestData
    {
        private string style;
        private IList<TextInputValidator> validators;
        private bool? requireUiConfirmation;

        [JsonIgnore]
        public IList<string> InitialisedFields { get; } = new List<string>();

        public string Type => "textBox";

        public string Style
        {
            get { return style; }
            set
            {
                InitialisedFields.Add("style");
                style = value;
            }
        }

        /// <summary>
        /// The list is declared with the TextInputValidator base type, and its elements are
        /// concrete validator classes from later in this file, each with its own Type value;
        /// QuanevioJsonConverter is applied in place of default handling.
        /// </summary>
        [JsonConverter(typeof(QuanevioJsonConverter))]
        public IList<TextInputValidator> Validators
        {
            get { return validators; }
            set
            {
                InitialisedFields.Add("validators");
                validators = value;
            }
        }

        public bool? RequireUiConfirmation
        {
            get { return requireUiConfirmation; }
            set
            {
                InitialisedFields.Add("requireUiConfirmation");
                requireUiConfirmation = value;
            }
        }
    }

    /// <summary>
    /// Envelope for one stored question: ids for its site, campaign and page, timestamps kept as
    /// strings, the tracked Settings object and state flags. Its own properties are plain and
    /// untracked.
    /// </summary>
    public class CampaignQuestionDto : AggregateDto
    {
        public string Id { get; set; }

        public string SiteId { get; set; }

        public string CampaignId { get; set; }

        public string PageId { get; set; }

        public string CreatedOn { get; set; }

        public string ModifiedOn { get; set; }

        public CampaignQuestionSettings Settings { get; set; }

        public bool? HasMaterialChange { get; set; }

        public bool? MarkedForDeletion { get; set; }

        public bool? HasUnpublishedChanges { get; set; }
    }

    /// <summary>
    /// Unlike the classes above, it declares no InitialisedFields; it writes to the list exposed by
    /// its base class AbstractCampaignQuestionSettings.
    /// </summary>
    public class CampaignQuestionSettings : AbstractCampaignQuestionSettings
    {
        private MediaSummaryDto media;
        private QuestionAttributes attributes;

        public MediaSummaryDto Media
        {
            get { return media; }
            // Records "media" in the inherited list before storing, the same order as the other
            // tracked setters.
            set { InitialisedFields.Add("media");
            media = value; }
        }

        /// <summary>
        /// Declared as the QuestionAttributes base so it can hold any of the attribute classes
        /// above; QuanevioJsonConverter is applied to this property.
        /// </summary>
        [JsonConverter(typeof(QuanevioJsonConverter))]
        public QuestionAttributes Attributes
        {
            get { return attributes; }
            set { InitialisedFields.Add("attributes");
            attributes = value; }
        }
    }

    /// <summary>
    /// Logic action of Type "hideOption" that names one option by its id.
    /// </summary>
    public class HideOptionQuestionLogicAction : QuestionLogicAction, HasTypeAttribute, HasInitialisedData
    {
        private string optionId;

        [JsonIgnore]
        public IList<string> InitialisedFields { get; } = new List<string>();

        public string Type => "hideOption";

        public string OptionId
        {
            get { return optionId; }
            set
            {
                InitialisedFields.Add("optionId");
                optionId = value;
            }
        }
    }

    /// <summary>
    /// Logic action of Type "hideQuestion"; it carries no fields, so its InitialisedFields list
    /// stays empty unless another caller adds to it.
    /// </summary>
    public class HideQuestionQuestionLogicAction : QuestionLogicAction, HasTypeAttribute, HasInitialisedData
    {
        [JsonIgnore]
        public IList<string> InitialisedFields { get; } = new List<string>();

        public string Type => "hideQuestion";
    }

    /// <summary>
    /// Pairs one condition with the actions it triggers. Both properties use base types, so both
    /// are routed through QuanevioJsonConverter.
    /// </summary>
    public class QuestionLogicRule : HasInitialisedData
    {
        private LogicCondition condition;
        private IList<QuestionLogicAction> actions;

        [JsonIgnore]
        public IList<string> InitialisedFields { get; } = new List<string>();

        /// <summary>
        /// Typed as the LogicCondition base; the concrete condition classes are declared outside
        /// this file.
        /// </summary>
        [JsonConverter(typeof(QuanevioJsonConverter))]
        public LogicCondition Condition
        {
            get { return condition; }
            set
            {
                InitialisedFields.Add("condition");
                condition = value;
            }
        }

        /// <summary>
        /// Elements can be any QuestionLogicAction, such as the show and hide actions in this file;
        /// replacing the list is tracked, but changing its contents is not.
        /// </summary>
        [JsonConverter(typeof(QuanevioJsonConverter))]
        public IList<QuestionLogicAction> Actions
        {
            get { return actions; }
            set
            {
                InitialisedFields.Add("actions");
                actions = value;
            }
        }
    }

    /// <summary>
    /// Mirror of HideOptionQuestionLogicAction with Type "showOption".
    /// </summary>
    public class ShowOptionQuestionLogicAction : QuestionLogicAction, HasTypeAttribute, HasInitialisedData
    {
        private string optionId;

        [JsonIgnore]
        public IList<string> InitialisedFields { get; } = new List<string>();

        public string Type => "showOption";

        public string OptionId
        {
            get { return optionId; }
            set
            {
                InitialisedFields.Add("optionId");
                optionId = value;
            }
        }
    }

    /// <summary>
    /// Mirror of HideQuestionQuestionLogicAction with Type "showQuestion"; it has no fields.
    /// </summary>
    public class ShowQuestionQuestionLogicAction : QuestionLogicAction, HasTypeAttribute, HasInitialisedData
    {
        [JsonIgnore]
        public IList<string> InitialisedFields { get; } = new List<string>();

        public string Type => "showQuestion";
    }

    /// <summary>
    /// Validator of Type "birthDate" with optional age bounds.
    /// </summary>
    public class TextInputBirthDateValidator : TextInputValidator, HasTypeAttribute, HasInitialisedData
    {
        private int? minAge;
        private int? maxAge;

        [JsonIgnore]
        public IList<string> InitialisedFields { get; } = new List<string>();

        public string Type => "birthDate";

        /// <summary>
        /// Each bound is nullable and independent, so either can be omitted; values are stored as
        /// given, without comparing MinAge to MaxAge.
        /// </summary>
        public int? MinAge
        {
            get { return minAge; }
            set
            {
                InitialisedFields.Add("minAge");
                minAge = value;
            }
        }

        public int? MaxAge
        {
            get { return maxAge; }
            set
            {
                InitialisedFields.Add("maxAge");
                maxAge = value;
            }
        }
    }

    /// <summary>
    /// Validator of Type "date" whose Before and After bounds are kept as raw strings; nothing here
    /// parses them.
    /// </summary>
    public class TextInputDateValidator : TextInputValidator, HasTypeAttribute, HasInitialisedData
    {
        private string before;
        private string after;

        [JsonIgnore]
        public IList<string> InitialisedFields { get; } = new List<string>();

        public string Type => "date";

        public string Before
        {
            get { return before; }
            set
            {
                InitialisedFields.Add("before");
                before = value;
            }
        }

        public string After
        {
            get { return after; }
            set
            {
                InitialisedFields.Add("after");
                after = value;
            }
        }
    }

    /// <summary>
    /// Validator of Type "email" with no parameters.
    /// </summary>
    public class TextInputEmailValidator : TextInputValidator, HasTypeAttribute, HasInitialisedData
    {
        [JsonIgnore]
        public IList<string> InitialisedFields { get; } = new List<string>();

        public string Type => "email";
    }

    /// <summary>
    /// Validator of Type "futureDate" with no parameters.
    /// </summary>
    public class TextInputFutureDateValidator : TextInputValidator, HasTypeAttribute, HasInitialisedData
    {
        [JsonIgnore]
        public IList<string> InitialisedFields { get; } = new List<string>();

        public string Type => "futureDate";
    }

    /// <summary>
    /// Validator of Type "textLength" with four optional bounds on character and word counts,
    /// stored as long?.
    /// </summary>
    public class TextInputLengthValidator : TextInputValidator, HasTypeAttribute, HasInitialisedData
    {
        private long? minChars;
        private long? maxChars;
        private long? minWords;
        private long? maxWords;

        [JsonIgnore]
        public IList<string> InitialisedFields { get; } = new List<string>();

        public string Type => "textLength";

        /// <summary>
        /// Any combination may be set, such as MinChars 10 with only MaxWords 50; an unset bound
        /// stays null and is absent from InitialisedFields.
        /// </summary>
        public long? MinChars
        {
            get { return minChars; }
            set
            {
                InitialisedFields.Add("minChars");
                minChars = value;
            }
        }

        public long? MaxChars
        {
            get { return maxChars; }
            set
            {
                InitialisedFields.Add("maxChars");
                maxChars = value;
            }
        }

        public long? MinWords
        {
            get { return minWords; }
            set
            {
                InitialisedFields.Add("minWords");
                minWords = value;
            }
        }

        public long? MaxWords
        {
            get { return maxWords; }
            set
            {
                InitialisedFields.Add("maxWords");
                maxWords = value;
            }
        }
    }

    /// <summary>
    /// Validator of Type "number" with optional long bounds Min and Max.
    /// </summary>
    public class TextInputNumberValidator : TextInputValidator, HasTypeAttribute, HasInitialisedData
    {
        private long? min;
        private long? max;

        [JsonIgnore]
        public IList<string> InitialisedFields { get; } = new List<string>();

        public string Type => "number";

        public long? Min
        {
            get { return min; }
            set
            {
                InitialisedFields.Add("min");
                min = value;
            }
        }

        public long? Max
        {
            get { return max; }
            set
            {
                InitialisedFields.Add("max");
                max = value;
            }
        }
    }

    /// <summary>
    /// Validator of Type "pastDate" with no parameters.
    /// </summary>
    public class TextInputPastDateValidator : TextInputValidator, HasTypeAttribute, HasInitialisedData
    {
        [JsonIgnore]
        public IList<string> InitialisedFields { get; } = new List<string>();

        public string Type => "pastDate";
    }

    /// <summary>
    /// Validator of Type "phoneNumber" with no parameters.
    /// </summary>
    public class TextInputPhoneNumberValidator : TextInputValidator, HasTypeAttribute, HasInitialisedData
    {
        [JsonIgnore]
        public IList<string> InitialisedFields { get; } = new List<string>();

        public string Type => "phoneNumber";
    }

    /// <summary>
    /// Validator of Type "url" with no parameters.
    /// </summary>
    public class TextInputUrlValidator : TextInputValidator, HasTypeAttribute, HasInitialisedData
    {
        [JsonIgnore]
        public IList<string> InitialisedFields { get; } = new List<string>();

        public string Type => "url";
    }

    /// <summary>
    /// Short view of a question (page, text, number, media) as embedded in results; plain
    /// properties with no tracking.
    /// </summary>
    public class CampaignQuestionSummaryDto
    {
        public string PageId { get; set; }

        public string Text { get; set; }

        public long? QuestionNumber { get; set; }

        public MediaSummaryDto Media { get; set; }
    }

    /// <summary>
    /// Aggregate results for a campaign or a single distribution: response counters, session counts
    /// by outcome, means and per-question results.
    /// </summary>
    public class CampaignResultsDetailsDto
    {
        public ResponseCountersDto ResponseCounters { get; set; }

        public long? ActiveSessions { get; set; }

        public long? CompletedSessions { get; set; }

        public long? AbandonedSessions { get; set; }

        public long? DisqualifiedSessions { get; set; }

        public long? FailedAuthSessions { get; set; }

        /// <summary>
        /// A long, so the mean completion time is in whole seconds.
        /// </summary>
        public long? MeanCompletionSeconds { get; set; }

        public long? MeanQuizScore { get; set; }

        public IList<QuestionResultsDto> QuestionResults { get; set; }
    }

    public class CampaignResultsDto
    {
        public string Id { get; set; }

        public string CampaignId { get; set; }

        public CampaignResultsDetailsDto Details { get; set; }

        /// <summary>
        /// Each entry reuses CampaignResultsDetailsDto, so per-distribution results have the same
        /// shape as the campaign-wide Details.
        /// </summary>
        public IList<DistributionResultsDetailsDto> DistributionResults { get; set; }
    }

    public class DistributionResultsDetailsDto
    {
        public string DistributionId { get; set; }

        public CampaignResultsDetailsDto Results { get; set; }
    }

    /// <summary>
    /// Count of responders for one option, with both option and row ids and summaries so the same
    /// shape can cover row-based questions.
    /// </summary>
    public class OptionResultsDto
    {
        public string OptionId { get; set; }

        public string RowId { get; set; }

        public long? NResponders { get; set; }

        public QuestionOptionSummaryDto Option { get; set; }

        public QuestionMatrixRowSummaryDto Row { get; set; }
    }

    public class QuestionMatrixRowSummaryDto
    {
        public string Label { get; set; }

        public MediaSummaryDto Media { get; set; }
    }

    public class QuestionOptionSummaryDto
    {
        public string Label { get; set; }

        public string Description { get; set; }

        public MediaSummaryDto Media { get; set; }
    }

    /// <summary>
    /// Per-question tallies of responders, wrong responses and empty answers, with a breakdown by
    /// option.
    /// </summary>
    public class QuestionResultsDto
    {
        public string QuestionId { get; set; }

        public long? NResponders { get; set; }

        public long? NWrongResponses { get; set; }

        public long? NEmpty { get; set; }

        public IList<OptionResultsDto> OptionResults { get; set; }

        public CampaignQuestionSummaryDto Question { get; set; }
    }

    /// <summary>
    /// Response counts over several time windows, with the last update time as a string.
    /// </summary>
    public class ResponseCountersDto
    {
        public long? Total { get; set; }

        public long? Hour { get; set; }

        public long? Day { get; set; }

        public long? Week { get; set; }

        public long? Month { get; set; }

        public long? Year { get; set; }

        public string LastUpdatedOn { get; set; }
    }

    /// <summary>
    /// State returned for a session in progress: the page to show now, earlier answers, and poll
    /// results.
    /// </summary>
    public class ActiveSessionDto
    {
        public string Id { get; set; }

        public RenderedPageDto CurrentPage { get; set; }

        public IList<QuestionResponseDto> PreviousAnswers { get; set; }

        public RenderedPollModeResultsDto PollResults { get; set; }
    }

    /// <summary>
    /// Stored record of one respondent's session; timestamps and status are plain strings.
    /// </summary>
    public class CampaignSessionDto
    {
        public string Id { get; set; }

        public string CampaignId { get; set; }

        public string DistributionId { get; set; }

        public string StartedOn { get; set; }

        public string CompletedOn { get; set; }

        public IList<string> InvalidatedQuestions { get; set; }

        public UserIdentificationDto UserIdentification { get; set; }

        public string Status { get; set; }

        public IList<PageResponseDto> Responses { get; set; }

        public IList<DynamicVariableDto> DynamicVariables { get; set; }

        public LinkedActivitiesDto LinkedActivities { get; set; }

        public string PreviewOf { get; set; }
    }

    /// <summary>
    /// Identity details for the user behind a session, all kept as strings, including Birthday.
    /// </summary>
    public class CampaignSessionUserDto
    {
        public string UserId { get; set; }

        public string Uuid { get; set; }

        public string Email { get; set; }

        public string DisplayName { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string Birthday { get; set; }

        public string Gender { get; set; }
    }

    /// <summary>
    /// One id and value pair; DynamicVariablesDto wraps a list of them.
    /// </summary>
    public class DynamicVariableDto
    {
        public string Id { get; set; }

        public string Value { get; set; }
    }

    public class DynamicVariablesDto
    {
        public IList<DynamicVariableDto> Variables { get; set; }
    }

    /// <summary>
    /// Ids of the activities linked to participation, completion and a quiz prize.
    /// </summary>
    public class LinkedActivitiesDto
    {
        public string ParticipationActivityId { get; set; }

        public string CompletionActivityId { get; set; }

        public string QuizPrizeActivityId { get; set; }
    }

    /// <summary>
    /// A matrix row as shown to a respondent, including the option ids already selected in that
    /// row.
    /// </summary>
    public class RenderedMatrixRowDto
    {
        public string RowId { get; set; }

        public string Label { get; set; }

        public MediaSummaryDto Media { get; set; }

        public IList<string> SelectedOptions { get; set; }
    }

    public class RenderedNavigationButtonDto
    {
        public string Label { get; set; }
    }

    /// <summary>
    /// An option as shown to a respondent, with a nullable Editable flag.
    /// </summary>
    public class RenderedOptionDto
    {
        public string OptionId { get; set; }

        public string Label { get; set; }

        public string Description { get; set; }

        public MediaSummaryDto Media { get; set; }

        public bool? Editable { get; set; }
    }

    /// <summary>
    /// Everything needed to draw one page: text, navigation buttons, redirect and share settings,
    /// questions, timer, validation errors and quiz results.
    /// </summary>
    public class RenderedPageDto
    {
        public string Id { get; set; }

        public string Title { get; set; }

        public string Body { get; set; }

        public string Text { get; set; }

        public string HelpText { get; set; }

        /// <summary>
        /// PageNumber and DisplayPageNumber are separate values, so the number shown can differ
        /// from the page's position.
        /// </summary>
        public long? PageNumber { get; set; }

        public long? DisplayPageNumber { get; set; }

        public string Type { get; set; }

        public string RedirectUrl { get; set; }

        public string RedirectTrigger { get; set; }

        public RenderedNavigationButtonDto RedirectButton { get; set; }

        public CampaignEndPageShare Share { get; set; }

        public IList<RenderedQuestionDto> Questions { get; set; }

        public RenderedNavigationButtonDto NextPageButton { get; set; }

        public RenderedNavigationButtonDto PreviousPageButton { get; set; }

        public RenderedTimerSettingsDto PageTimer { get; set; }

        public IList<RenderedValidationErrorsDto> ValidationErrors { get; set; }

        public RenderedQuizModeResultsDto QuizResults { get; set; }
    }

    public class RenderedPollModeResultsDto
    {
        public long? CompletedResponses { get; set; }

        public IList<QuestionResultsDto> Questions { get; set; }
    }

    /// <summary>
    /// Rendered attribute classes carry only a fixed Type and plain properties; unlike the editable
    /// attribute classes they keep no InitialisedFields.
    /// </summary>
    public class RenderedQuestionCalendarAttributesDto : RenderedQuestionAttributesDto, HasTypeAttribute
    {
        public string Type => "calendar";
    }

    /// <summary>
    /// Rendered matrix attributes, Type "matrix", with rows, shared options and selection flags.
    /// </summary>
    public class RenderedQuestionCategoricalMatrixAttributesDto : RenderedQuestionAttributesDto, HasTypeAttribute
    {
        public string Type => "matrix";

        public bool? AllowMultipleSelections { get; set; }

        public bool? ForcedRanking { get; set; }

        public string DisplayMode { get; set; }

        public IList<RenderedMatrixRowDto> Rows { get; set; }

        public IList<RenderedOptionDto> Options { get; set; }
    }

    /// <summary>
    /// Rendered checkbox attributes, Type "checkbox", with a column count and options.
    /// </summary>
    public class RenderedQuestionCheckboxAttributesDto : RenderedQuestionAttributesDto, HasTypeAttribute
    {
        public string Type => "checkbox";

        public int? NColumns { get; set; }

        public IList<RenderedOptionDto> Options { get; set; }
    }

    /// <summary>
    /// Rendered dropdown attributes, Type "dropdown", with a multiple-selection flag and options.
    /// </summary>
    public class RenderedQuestionDropdownAttributesDto : RenderedQuestionAttributesDto, HasTypeAttribute
    {
        public string Type => "dropdown";

        public bool? AllowMultipleSelections { get; set; }

        public IList<RenderedOptionDto> Options { get; set; }
    }

    /// <summary>
    /// One question as presented on a rendered page, with its type-specific settings in Attributes.
    /// </summary>
    public class RenderedQuestionDto
    {
        public string QuestionId { get; set; }

        public string Text { get; set; }

        public string HelpText { get; set; }

        public MediaSummaryDto Media { get; set; }

        public long? QuestionNumber { get; set; }

        public bool? Required { get; set; }

        public string AnswerPosition { get; set; }

        /// <summary>
        /// Declared as the RenderedQuestionAttributesDto base so it can hold any of the rendered
        /// attribute classes above; QuanevioJsonConverter is applied to it.
        /// </summary>
        [JsonConverter(typeof(QuanevioJsonConverter))]
        public RenderedQuestionAttributesDto Attributes { get; set; }
    }
}
