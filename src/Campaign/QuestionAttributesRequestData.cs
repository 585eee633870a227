using Quanevio.Serialisation;

namespace Quanevio.Campaign
{
    /// <summary>
    /// Attributes of a campaign question as sent; the type string selects the concrete class.
    /// </summary>
    [ChildType(DtoType = typeof(QuestionCalendarAttributes), StringValue = "calendar")]
    [ChildType(DtoType = typeof(QuestionCategoricalMatrixAttributesRequestData), StringValue = "matrix")]
    [ChildType(DtoType = typeof(QuestionCheckboxAttributesRequestData), StringValue = "checkbox")]
    [ChildType(DtoType = typeof(QuestionDropdownAttributesRequestData), StringValue = "dropdown")]
    [ChildType(DtoType = typeof(QuestionEmailAttributes), StringValue = "email")]
    [ChildType(DtoType = typeof(QuestionIconRatingAttributesRequestData), StringValue = "iconRating")]
    [ChildType(DtoType = typeof(QuestionImageChoiceAttributesRequestData), StringValue = "imageChoice")]
    [ChildType(DtoType = typeof(QuestionOrderingAttributesRequestData), StringValue = "ordering")]
    [ChildType(DtoType = typeof(QuestionPhoneAttributes), StringValue = "phone")]
    [ChildType(DtoType = typeof(QuestionRadioAttributesRequestData), StringValue = "radio")]
    [ChildType(DtoType = typeof(QuestionSliderAttributesRequestData), StringValue = "slider")]
    [ChildType(DtoType = typeof(QuestionTextBoxAttributes), StringValue = "textBox")]
    public interface QuestionAttributesRequestData
    {
        string Type { get; }
    }
}
