/*
 * Pairs an attribute key with a typed expected value and a comparison, describing one filter
 * applied to lobbies found by matchmaking. The type parameter lets a list of ISessionCriteria mix
 * value types, and all three properties are fixed once constructed.
 */
using System;

namespace NetworkingCommon
{
    public class SessionCriteria<T> : ISessionCriteria
    {
        public string Key { get; private set; }
        public NetworkAttribute<T> Attribute { get; private set; }
        public ComparisonOperation ComparisonOperation { get; private set; }

        public Type GetValueType()
        {
            return typeof(T);
        }

        public SessionCriteria(string key, NetworkAttribute<T> attribute, ComparisonOperation comparisonOperation)
        {
            this.Key = key;
            this.Attribute = attribute;
            this.ComparisonOperation = comparisonOperation;
        }
    }
}
