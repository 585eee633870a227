namespace Quanevio.Common.Option
{
    /// <summary>
    /// Base of the options classes passed to the services.
    /// </summary>
    public abstract class ServiceOptions
    {
    }
}
