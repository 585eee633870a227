/*
 * Models campaign questions: abstract per-question settings, type-specific attribute classes for
 * calendar, categorical matrix, checkbox, dropdown and email questions, and the nested matrix row,
 * quiz-mode and option-randomization objects they hold. Every setter appends its property's
 * camelCase name to the object's own InitialisedFields before storing the value, so a null
 * assignment still counts as set and a repeated assignment leaves repeated entries. Attribute
 * classes report a fixed Type string through HasTypeAttribute. Of these, only the calendar and
 * email classes also implement QuestionAttributesRequestData. Nested objects track their fields
 * separately from the object holding them.
 */
using System;
using System.Collections.Generic;
using Quanevio.Common.Model;
using Quanevio.Serialisation;
using Newtonsoft.Json;
using RestSharp;
using RestSharp.Extensions;

namespace Quanevio.Campaign
{
    /// <summary>
    /// An abstract for a question in campaigns
    /// </summary>
    public abstract class AbstractCampaignQuestionSettings : HasInitialisedData
    {
        private string text;
        private string helpText;
        private long? questionNumber;
        private string visibility;
        private string emptyAnswerAction;
        private string answerPosition;
        private QuestionQuizModeSettings quizModeSettings;
        private IList<QuestionLogicRule> questionLogic;
        private string mapToUserField;
        private string mapToUserCustomField;
        /// <summary>
        /// Declared once here, so any setter in a derived class that writes to InitialisedFields
        /// writes to this same list.
        /// </summary>
        [JsonIgnore] public IList<string> InitialisedFields { get; } = new List<string>();
        /// <summary>
        /// Text = "Q1" followed by Text = "Q1b" leaves Text as "Q1b" and InitialisedFields as
        /// ["text", "text"]; this class never deduplicates or clears the list.
        /// </summary>
        public string Text { 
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

        /// <summary>
        /// QuestionNumber is a nullable long with no range check, so zero or negative numbers are
        /// stored as given.
        /// </summary>
        public long? QuestionNumber
        {
            get => questionNumber;
            set
            {
                InitialisedFields.Add("questionNumber");
                questionNumber = value;
            }
        }

        /// <summary>
        /// Visibility, EmptyAnswerAction and AnswerPosition are free strings; no allowed-value
        /// check is made before storing them.
        /// </summary>
        public string Visibility
        {
            get => visibility;
            set
            {
                InitialisedFields.Add("visibility");
                visibility = value;
            }
        }

        public string EmptyAnswerAction
        {
            get => emptyAnswerAction;
            set
            {
                InitialisedFields.Add("emptyAnswerAction");
                emptyAnswerAction = value;
            }
        }

        public string AnswerPosition
        {
            get => answerPosition;
            set
            {
                InitialisedFields.Add("answerPosition");
                answerPosition = value;
            }
        }

        /// <summary>
        /// Typed QuestionQuizModeSettings, which is distinct from the MatrixQuizModeSettings that
        /// the matrix attributes hold.
        /// </summary>
        public QuestionQuizModeSettings QuizModeSettings
        {
            get => quizModeSettings;
            set
            {
                InitialisedFields.Add("quizModeSettings");
                quizModeSettings = value;
            }
        }

        /// <summary>
        /// Stored by reference, so rules appended to the list afterwards change QuestionLogic
        /// without recording anything further.
        /// </summary>
        public IList<QuestionLogicRule> QuestionLogic
        {
            get => questionLogic;
            set
            {
                InitialisedFields.Add("questionLogic");
                questionLogic = value;
            }
        }

        /// <summary>
        /// MapToUserField and MapToUserCustomField are independent; setting one neither clears nor
        /// records the other.
        /// </summary>
        public string MapToUserField
        {
            get => mapToUserField;
            set
            {
                InitialisedFields.Add("mapToUserField");
                mapToUserField = value;
            }
        }

        public string MapToUserCustomField
        {
            get => mapToUserCustomField;
            set
            {
                InitialisedFields.Add("mapToUserCustomField");
                mapToUserCustomField = value;
            }
        }
    }

    /// <summary>
    /// Calendar question attributes with Type "calendar". Validators is declared as a list of
    /// TextInputValidator and serialised through QuanevioJsonConverter rather than default
    /// handling.
    /// </summary>
    public class QuestionCalendarAttributes : QuestionAttributes, HasTypeAttribute, HasInitialisedData, QuestionAttributesRequestData
    {
        private IList<TextInputValidator> validators;
        [JsonIgnore] public IList<string> InitialisedFields { get; } = new List<string>();
        public string Type { get { return "calendar"; } }
        [JsonConverter(typeof(QuanevioJsonConverter))]
        public IList<TextInputValidator> Validators
        {
            get => validators;
            set
            {
                InitialisedFields.Add("validators");
                validators = value;
            }
        }
    }

    /// <summary>
    /// Matrix attributes: Rows and Options are separate lists, and quiz-mode data lives in
    /// MatrixQuizModeSettings, whose CorrectMatrixAnswer entries name a row by a RowId string;
    /// nothing here checks that such a RowId matches one in Rows.
    /// </summary>
    public class QuestionCategoricalMatrixAttributes : QuestionAttributes, HasTypeAttribute, HasInitialisedData
    {
        /// <summary>
        /// AllowMultipleSelections and ForcedRanking are nullable booleans stored independently; no
        /// combination of them is rejected here.
        /// </summary>
        private bool? allowMultipleSelections;
        private string displayMode;
        private IList<MatrixRow> rows;
        private IList<QuestionOption> options;
        private bool? forcedRanking;
        private MatrixQuizModeSettings quizMode;
        [JsonIgnore] public IList<string> InitialisedFields { get; } = new List<string>();
        public string Type { get { return "matrix"; } }
        public bool? AllowMultipleSelections
        {
            get => allowMultipleSelections;
            set
            {
                InitialisedFields.Add("allowMultipleSelections");
                allowMultipleSelections = value;
            }
        }

        public string DisplayMode
        {
            get => displayMode;
            set
            {
                InitialisedFields.Add("displayMode");
                displayMode = value;
            }
        }

        public IList<MatrixRow> Rows
        {
            get => rows;
            set
            {
                InitialisedFields.Add("rows");
                rows = value;
            }
        }

        public IList<QuestionOption> Options
        {
            get => options;
            set
            {
                InitialisedFields.Add("options");
                options = value;
            }
        }

        public bool? ForcedRanking
        {
            get => forcedRanking;
            set
            {
                InitialisedFields.Add("forcedRanking");
                forcedRanking = value;
            }
        }

        public MatrixQuizModeSettings QuizMode
        {
            get => quizMode;
            set
            {
                InitialisedFields.Add("quizMode");
                quizMode = value;
            }
        }
    }

    /// <summary>
    /// Checkbox attributes. CustomOptionId and CustomInputLabel are separate strings, and no link
    /// is enforced between them or to Options.
    /// </summary>
    public class QuestionCheckboxAttributes : QuestionAttributes, HasTypeAttribute, HasInitialisedData
    {
        private string customInputLabel;
        private string customOptionId;
        private int? nColumns;
        private IList<QuestionOption> options;
        private OptionRandomization optionRandomization;
        [JsonIgnore] public IList<string> InitialisedFields { get; } = new List<string>();
        public string Type { get { return "checkbox"; } }
        public string CustomInputLabel
        {
            get => customInputLabel;
            set
            {
                InitialisedFields.Add("customInputLabel");
                customInputLabel = value;
            }
        }

        public string CustomOptionId
        {
            get => customOptionId;
            set
            {
                InitialisedFields.Add("customOptionId");
                customOptionId = value;
            }
        }

        /// <summary>
        /// NColumns is an int? with no bounds check, so 0 or a negative count is accepted and
        /// recorded.
        /// </summary>
        public int? NColumns
        {
            get => nColumns;
            set
            {
                InitialisedFields.Add("nColumns");
                nColumns = value;
            }
        }

        public IList<QuestionOption> Options
        {
            get => options;
            set
            {
                InitialisedFields.Add("options");
                options = value;
            }
        }

        /// <summary>
        /// A nested tracked object; replacing it also discards its record of assigned fields.
        /// </summary>
        public OptionRandomization OptionRandomization
        {
            get => optionRandomization;
            set
            {
                InitialisedFields.Add("optionRandomization");
                optionRandomization = value;
            }
        }
    }

    /// <summary>
    /// Dropdown attributes have every field of the checkbox attributes except NColumns, and add
    /// AllowMultipleSelections; the recorded names match those in the checkbox class.
    /// </summary>
    public class QuestionDropdownAttributes : QuestionAttributes, HasTypeAttribute, HasInitialisedData
    {
        private bool? allowMultipleSelections;
        private string customInputLabel;
        private string customOptionId;
        private IList<QuestionOption> options;
        private OptionRandomization optionRandomization;
        [JsonIgnore] public IList<string> InitialisedFields { get; } = new List<string>();
        public string Type { get { return "dropdown"; } }
        public bool? AllowMultipleSelections
        {
            get => allowMultipleSelections;
            set
            {
                InitialisedFields.Add("allowMultipleSelections");
                allowMultipleSelections = value;
            }
        }

        public string CustomInputLabel
        {
            get => customInputLabel;
            set
            {
                InitialisedFields.Add("customInputLabel");
                customInputLabel = value;
            }
        }

        public string CustomOptionId
        {
            get => customOptionId;
            set
            {
                InitialisedFields.Add("customOptionId");
                customOptionId = value;
            }
        }

        public IList<QuestionOption> Options
        {
            get => options;
            set
            {
                InitialisedFields.Add("options");
                options = value;
            }
        }

        public OptionRandomization OptionRandomization
        {
            get => optionRandomization;
            set
            {
                InitialisedFields.Add("optionRandomization");
                optionRandomization = value;
            }
        }
    }

    /// <summary>
    /// Email attributes have no settable properties, so nothing in this class adds to
    /// InitialisedFields; only the constant Type "email" is written.
    /// </summary>
    public class QuestionEmailAttributes : QuestionAttributes, HasTypeAttribute, HasInitialisedData, QuestionAttributesRequestData
    {
        [JsonIgnore] public IList<string> InitialisedFields { get; } = new List<string>();
        public string Type { get { return "email"; } }
    }

    /// <summary>
    /// One matrix row. Hide is nullable, so unset, null and false are distinct states; the unset
    /// case shows as "hide" missing from InitialisedFields.
    /// </summary>
    public class MatrixRow: HasInitialisedData
    {
        private string rowId;
        private string label;
        private bool? hide;
        private MediaSummaryDto media;
        [JsonIgnore] public IList<string> InitialisedFields { get; } = new List<string>();
        public string RowId
        {
            get => rowId;
            set
            {
                InitialisedFields.Add("rowId");
                rowId = value;
            }
        }

        public string Label
        {
            get => label;
            set
            {
                InitialisedFields.Add("label");
                label = value;
            }
        }

        public bool? Hide
        {
            get => hide;
            set
            {
                InitialisedFields.Add("hide");
                hide = value;
            }
        }

        /// <summary>
        /// Held by reference; changes inside the MediaSummaryDto add nothing to this row's
        /// InitialisedFields.
        /// </summary>
        public MediaSummaryDto Media
        {
            get => media;
            set
            {
                InitialisedFields.Add("media");
                media = value;
            }
        }
    }

    /// <summary>
    /// Quiz-mode data for a matrix question: a list of per-row correct answers plus a whole-number
    /// Bonus; no total is computed here.
    /// </summary>
    public class MatrixQuizModeSettings : HasInitialisedData
    {
        private IList<CorrectMatrixAnswer> correctAnswers;
        private long? bonus;
        [JsonIgnore] public IList<string> InitialisedFields { get; } = new List<string>();
        public IList<CorrectMatrixAnswer> CorrectAnswers
        {
            get => correctAnswers;
            set
            {
                InitialisedFields.Add("correctAnswers");
                correctAnswers = value;
            }
        }

        /// <summary>
        /// Null and 0 are distinct values here; only the assignment, not the value, decides whether
        /// "bonus" is recorded.
        /// </summary>
        public long? Bonus
        {
            get => bonus;
            set
            {
                InitialisedFields.Add("bonus");
                bonus = value;
            }
        }
    }

    /// <summary>
    /// Entries follow assignment order: setting RowId "r1", then CorrectOption "o2", then Score 5
    /// records rowId, correctOption, score in that order.
    /// </summary>
    public class CorrectMatrixAnswer: HasInitialisedData
    {
        private string rowId;
        private string correctOption;
        private long? score;
        [JsonIgnore] public IList<string> InitialisedFields { get; } = new List<string>();
        public string RowId
        {
            get => rowId;
            set
            {
                InitialisedFields.Add("rowId");
                rowId = value;
            }
        }

        public string CorrectOption
        {
            get => correctOption;
            set
            {
                InitialisedFields.Add("correctOption");
                correctOption = value;
            }
        }

        public long? Score
        {
            get => score;
            set
            {
                InitialisedFields.Add("score");
                score = value;
            }
        }
    }

    /// <summary>
    /// Same shape as CampaignQuestionRandomization on pages, with LimitToOptions in place of
    /// LimitToQuestions, so its recorded names differ.
    /// </summary>
    public class OptionRandomization: HasInitialisedData
    {
        private string mode;
        private IList<string> limitToOptions;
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

        public IList<string> LimitToOptions
        {
            get => limitToOptions;
            set
            {
                InitialisedFields.Add("limitToOptions");
                limitToOptions = value;
            }
        }
    }

    /// <summary>
    /// Correct and Score are set independently, so an option can be marked incorrect yet carry a
    /// score; nothing here enforces agreement between them.
    /// </summary>
    public class OptionQuizModeSettings : HasInitialisedData
    {
        private bool? correct;
        private long? score;
        [JsonIgnore] public IList<string> InitialisedFields { get; } = new List<string>();
        public bool? Correct
        {
            get => correct;
            set
            {
                InitialisedFields.Add("correct");
                correct = value;
            }
        }

        public long? Score
        {
            get => score;
            set
            {
                InitialisedFields.Add("score");
                score = value;
            }
        }
    }
}
