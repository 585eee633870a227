/*
 * Holds the two matrix display mode strings as camelCase constants.
 */
namespace Quanevio.Campaign
{
    public static class MatrixDisplayMode
    {
        public const string COLUMNS_BY_ROW = "columnsByRow";
        public const string DROPDOWN_BY_ROW = "dropdownByRow";
    }
}
