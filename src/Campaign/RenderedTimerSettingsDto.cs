/*
 * Rendered timer state: expiration time and visibility as strings, plus the out-of-time action.
 */
namespace Quanevio.Campaign
{
    public class RenderedTimerSettingsDto
    {
        public string ExpirationTime { get; set; }
        public string TimerVisibility { get; set; }
        public OutOfTimeAction OutOfTimeAction { get; set; }
    }
}
