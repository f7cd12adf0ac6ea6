// Stand-in for Android's Android.OS.IBinder (Mono.Android): what OnBind hands to a bound client.
namespace Android.OS
{
    public interface IBinder
    {
    }
}
