/*
 * Declares a lobby search criterion that reports the runtime type of its compared value.
 */
using System;

namespace NetworkingCommon
{
    public interface ISessionCriteria
    {
        Type GetValueType();
    }
}
