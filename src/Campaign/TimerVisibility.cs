/*
 * Holds timer visibility strings as snake_case constants: hide, count up or count down.
 */
namespace Quanevio.Campaign
{
    public static class TimerVisibility
    {
        public const string HIDE = "hide";
        public const string COUNT_UP = "count_up";
        public const string COUNT_DOWN = "count_down";
    }
}
