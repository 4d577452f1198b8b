/*
 * Gives the cause reported to OnLobbyLeaveComplete when a lobby is left.
 */
namespace NetworkingCommon
{
    public enum LeaveLobbyReason
    {
        Left,
        Disconnected,
        Kicked,
        Closed,
        Suspended
    }
}
