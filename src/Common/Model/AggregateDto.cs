/*
 * Declares the aggregate DTO contract, which only requires a read-only string Id.
 */
namespace Quanevio.Common.Model
{
    public interface AggregateDto
    {
        string Id { get; }
    }
}
