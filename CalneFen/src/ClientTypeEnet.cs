/*
 * Platform kinds, numbered implicitly from 0 in declared order.
 */
namespace CalneFen
{
    public enum ClientTypeEnet
    {
        CLIENTDL,
        CLIENTJAVA,
        UNKNOWN,
        IOS,
        ANDROID,
        WINPHONE
    }
}
