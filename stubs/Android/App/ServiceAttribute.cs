// Stand-in for Android's Android.App.ServiceAttribute (Mono.Android): a marker with no effect here.
using System;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ServiceAttribute : Attribute
    {
    }
}
