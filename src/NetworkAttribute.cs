/*
 * Wraps a typed value with a public flag, so lobby attributes and search criteria can hold mixed
 * value types behind INetworkAttribute.
 */
using System;

namespace NetworkingCommon
{
    public class NetworkAttribute<T> : INetworkAttribute
    {
        public T Value { get; set; }
        public bool IsPublic { get; private set; }

        public Type GetValueType()
        {
            return typeof(T);
        }

        public NetworkAttribute(T value, bool isPublic)
        {
            this.Value = value;
            IsPublic = isPublic;
        }
    }
}
