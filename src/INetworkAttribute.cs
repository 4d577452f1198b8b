/*
 * Declares an attribute that can report the runtime type of the value it holds.
 */
using System;

namespace NetworkingCommon
{
    public interface INetworkAttribute
    {
        Type GetValueType();
    }
}
