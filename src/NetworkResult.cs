/*
 * Reports whether an asynchronous network operation, such as login or a config download,
 * succeeded.
 */
namespace NetworkingCommon
{
    public enum NetworkResult
    {
        Success,
        Failure
    }
}
