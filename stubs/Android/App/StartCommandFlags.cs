// Stand-in for Android's Android.App.StartCommandFlags (Mono.Android), with Android's values.
using System;

namespace Android.App
{
    [Flags]
    public enum StartCommandFlags
    {
        Redelivery = 1,
        Retry = 2
    }
}
