// Stand-in for Android's Android.Runtime.ResourceIdManager (Mono.Android): there are no resource
// ids to update here.
namespace Android.Runtime
{
    public static class ResourceIdManager
    {
        public static void UpdateIdValues()
        {
        }
    }
}
