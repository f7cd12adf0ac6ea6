// Stand-in for Android's Android.Content.Intent (Mono.Android): the extras the service reads and the
// host's part puts in.
using System.Collections.Generic;

namespace Android.Content
{
    public class Intent
    {
        private readonly Dictionary<string, object> extras = new Dictionary<string, object>();

        /// <summary>
        /// Only string and bool extras can be put here; Android's Intent also takes other types.
        /// </summary>
        public Intent PutExtra(string name, string value)
        {
            extras[name] = value;
            return this;
        }

        public Intent PutExtra(string name, bool value)
        {
            extras[name] = value;
            return this;
        }

        public string GetStringExtra(string name)
        {
            return extras.TryGetValue(name, out var value) ? value as string : null;
        }

        public bool GetBooleanExtra(string name, bool defaultValue)
        {
            return extras.TryGetValue(name, out var value) && value is bool b ? b : defaultValue;
        }
    }
}
