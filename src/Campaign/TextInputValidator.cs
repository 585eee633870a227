using Quanevio.Serialisation;

namespace Quanevio.Campaign
{
    /// <summary>
    /// A validator of a text input question; the type string selects the concrete validator class.
    /// </summary>
    [ChildType(DtoType = typeof(TextInputBirthDateValidator), StringValue = "birthDate")]
    [ChildType(DtoType = typeof(TextInputDateValidator), StringValue = "date")]
    [ChildType(DtoType = typeof(TextInputEmailValidator), StringValue = "email")]
    [ChildType(DtoType = typeof(TextInputFutureDateValidator), StringValue = "futureDate")]
    [ChildType(DtoType = typeof(TextInputLengthValidator), StringValue = "textLength")]
    [ChildType(DtoType = typeof(TextInputNumberValidator), StringValue = "number")]
    [ChildType(DtoType = typeof(TextInputPastDateValidator), StringValue = "pastDate")]
    [ChildType(DtoType = typeof(TextInputPhoneNumberValidator), StringValue = "phoneNumber")]
    [ChildType(DtoType = typeof(TextInputUrlValidator), StringValue = "url")]
    public interface TextInputValidator
    {
        /// <summary>
        /// "textLength" selects TextInputLengthValidator, unlike the class name. "email" also
        /// appears on RenderedQuestionAttributesDto, but each interface keeps its own ChildType
        /// list.
        /// </summary>
        string Type { get; }
    }
}
