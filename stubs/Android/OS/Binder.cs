// Stand-in for Android's Android.OS.Binder (Mono.Android): a local binder in the same process.
namespace Android.OS
{
    public class Binder : IBinder
    {
    }
}
