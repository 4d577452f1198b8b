/*
 * Tracks a network session's lifecycle, from creation and idling through starting and ending to
 * destruction.
 */
namespace NetworkingCommon
{
    public enum SessionState
    {
        NoSession,
        SessionCreating,
        SessionIdle,
        SessionDestroying,
        SessionStarting,
        SessionStarted,
        SessionEnding
    }
}
