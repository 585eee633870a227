/*
 * Holds the text box style strings oneLine and multiLine as constants.
 */
namespace Quanevio.Campaign
{
    public static class TextBoxStyle
    {
        public const string ONE_LINE = "oneLine";
        public const string MULTI_LINE = "multiLine";
    }
}
