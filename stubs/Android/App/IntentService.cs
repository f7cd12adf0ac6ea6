// Stand-in for Android's Android.App.IntentService (Mono.Android): Android cannot run here, so the
// host's part calls these members directly, as Android would.
using Android.Content;
using Android.OS;

namespace Android.App
{
    public abstract class IntentService
    {
        public virtual IBinder OnBind(Intent intent)
        {
            return null;
        }

        protected abstract void OnHandleIntent(Intent intent);

        public virtual StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
        {
            OnHandleIntent(intent);
            return StartCommandResult.NotSticky;
        }
    }
}
