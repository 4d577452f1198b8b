/*
 * Lists the comparisons a session criterion can apply when filtering lobbies by an attribute.
 */
namespace NetworkingCommon
{
    public enum ComparisonOperation
    {
        Equal,
        NotEqual,
        GreaterThan,
        GreatherThanOrEqual,
        LessThan,
        LessThanOrEqual,
        Distance,
        AnyOf,
        NotAnyOf
    }
}
