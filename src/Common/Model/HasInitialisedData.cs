/*
 * Contract for DTOs that report a list of initialised field names.
 */
using System.Collections.Generic;

namespace Quanevio.Common.Model
{
    public interface HasInitialisedData
    {
        IList<string> InitialisedFields { get; }
    }
}
