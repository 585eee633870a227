/*
 * Contract for ordering options that expose their string Value.
 */
namespace Quanevio.Common.Option
{
    public interface OrderBy
    {
        string Value { get; }
    }
}
