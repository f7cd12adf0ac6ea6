// Stand-in for Android's Android.App.StartCommandResult (Mono.Android), with Android's values.
namespace Android.App
{
    public enum StartCommandResult
    {
        Sticky = 1,
        NotSticky = 2
    }
}
