/*
 * Lists the stages of logging in and out, from logged out through authenticating and connecting.
 */
namespace NetworkingCommon
{
    public enum LoginState
    {
        LoggedOut,
        Authenticating,
        Connecting,
        LoggedIn,
        LoggingOut
    }
}
