using Quanevio.Serialisation;

namespace Quanevio.Campaign
{
    /// <summary>
    /// Attributes of a campaign question as read back; the type string selects the concrete class.
    /// </summary>
    [ChildType(DtoType = typeof(QuestionCalendarAttributes), StringValue = "calendar")]
    [ChildType(DtoType = typeof(QuestionCategoricalMatrixAttributes), StringValue = "matrix")]
    [ChildType(DtoType = typeof(QuestionCheckboxAttributes), StringValue = "checkbox")]
    [ChildType(DtoType = typeof(QuestionDropdownAttributes), StringValue = "dropdown")]
    [ChildType(DtoType = typeof(QuestionEmailAttributes), StringValue = "email")]
    [ChildType(DtoType = typeof(QuestionIconRatingAttributes), StringValue = "iconRating")]
    [ChildType(DtoType = typeof(QuestionImageChoiceAttributes), StringValue = "imageChoice")]
    [ChildType(DtoType = typeof(QuestionOrderingAttributes), StringValue = "ordering")]
    [ChildType(DtoType = typeof(QuestionPhoneAttributes), StringValue = "phone")]
    [ChildType(DtoType = typeof(QuestionRadioAttributes), StringValue = "radio")]
    [ChildType(DtoType = typeof(QuestionSliderAttributes), StringValue = "slider")]
    [ChildType(DtoType = typeof(QuestionTextBoxAttributes), StringValue = "textBox")]
    public interface QuestionAttributes
    {
        /// <summary>
        /// Must equal one StringValue above, because that string picks which attributes class is
        /// read back. Strings do not follow the class names: "matrix" selects
        /// QuestionCategoricalMatrixAttributes. A new question kind needs its own ChildType entry
        /// with a string not already listed.
        /// </summary>
        string Type { get; }
    }
}
