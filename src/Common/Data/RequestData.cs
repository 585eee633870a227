namespace Quanevio.Common.Data
{
    /// <summary>
    /// Marks a class that can be sent as the body of a request.
    /// </summary>
    public interface RequestData
    {
    }
}
