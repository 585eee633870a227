using Quanevio.Common.Model;

namespace Quanevio.Behaviour
{
    /// <summary>
    /// A behaviour of the site, as read back.
    /// </summary>
    public class BehaviourDto : AggregateDto
    {
        public string Id { get; set; }

        public string Name { get; set; }
    }
}
