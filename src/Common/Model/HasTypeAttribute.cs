/*
 * Contract for objects that expose a read-only string Type value.
 */
using System;

namespace Quanevio.Common.Model
{
    public interface HasTypeAttribute
    {
        String Type { get; }
    }
}
