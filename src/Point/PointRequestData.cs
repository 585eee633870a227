using Quanevio.Common.Data;

namespace Quanevio.Point
{
    /// <summary>
    /// The request body for creating and updating points. Only the fields that were set are sent.
    /// </summary>
    public class PointRequestData : AbstractPoint, RequestData
    {
    }
}
