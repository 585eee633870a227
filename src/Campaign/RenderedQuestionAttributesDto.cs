using Quanevio.Serialisation;

namespace Quanevio.Campaign
{
    /// <summary>
    /// Attributes of a question rendered in a session; the type string selects the concrete class.
    /// </summary>
    [ChildType(DtoType = typeof(RenderedQuestionCalendarAttributesDto), StringValue = "calendar")]
    [ChildType(DtoType = typeof(RenderedQuestionCategoricalMatrixAttributesDto), StringValue = "matrix")]
    [ChildType(DtoType = typeof(RenderedQuestionCheckboxAttributesDto), StringValue = "checkbox")]
    [ChildType(DtoType = typeof(RenderedQuestionDropdownAttributesDto), StringValue = "dropdown")]
    [ChildType(DtoType = typeof(RenderedQuestionEmailAttributesDto), StringValue = "email")]
    [ChildType(DtoType = typeof(RenderedQuestionIconRatingAttributesDto), StringValue = "iconRating")]
    [ChildType(DtoType = typeof(RenderedQuestionImageChoiceAttributesDto), StringValue = "imageChoice")]
    [ChildType(DtoType = typeof(RenderedQuestionOrderingAttributesDto), StringValue = "ordering")]
    [ChildType(DtoType = typeof(RenderedQuestionPhoneAttributesDto), StringValue = "phone")]
    [ChildType(DtoType = typeof(RenderedQuestionRadioAttributesDto), StringValue = "radio")]
    [ChildType(DtoType = typeof(RenderedQuestionSliderAttributesDto), StringValue = "slider")]
    [ChildType(DtoType = typeof(RenderedQuestionTextBoxAttributesDto), StringValue = "textBox")]
    public interface RenderedQuestionAttributesDto
    {
        /// <summary>
        /// Type strings do not always follow the class names: "matrix" selects
        /// RenderedQuestionCategoricalMatrixAttributesDto. A new question kind needs its own
        /// ChildType line above with its exact type string.
        /// </summary>
        string Type { get; }
    }
}
