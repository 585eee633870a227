/*
 * Holds eighteen snake_case error type strings for response validation. Dates have three distinct
 * values (invalid_date, invalid_date_range and invalid_date_format) and numbers two
 * (invalid_number_range and invalid_number_format), so code that matches on these strings must
 * name each one. missing_response and too_many_options describe absent or excess answers rather
 * than malformed ones, and wrong_answer stands apart from the format checks.
 */
namespace Quanevio.Campaign
{
    public static class ResponseValidationErrorType
    {
        public const string INVALID_DATE = "invalid_date";
        public const string INVALID_AGE = "invalid_age";
        public const string INVALID_EMAIL = "invalid_email";
        public const string INVALID_LENGTH = "invalid_length";
        public const string INVALID_PHONE_NUMBER = "invalid_phone_number";
        public const string INVALID_URL = "invalid_url";
        public const string INVALID_NUMBER_RANGE = "invalid_number_range";
        public const string INVALID_NUMBER_FORMAT = "invalid_number_format";
        public const string INVALID_DATE_RANGE = "invalid_date_range";
        public const string INVALID_DATE_FORMAT = "invalid_date_format";
        public const string INVALID_OPTION = "invalid_option";
        public const string INVALID_RANKING = "invalid_ranking";
        public const string TOO_MANY_OPTIONS = "too_many_options";
        public const string MISSING_RESPONSE = "missing_response";
        public const string INVALID_ROW_ID = "invalid_row_id";
        public const string INVALID_MATRIX_RESPONSE = "invalid_matrix_response";
        public const string INVALID_USER_FIELD = "invalid_user_field";
        public const string WRONG_ANSWER = "wrong_answer";
    }
}
