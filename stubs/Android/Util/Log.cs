// Stand-in for Android's Android.Util.Log (Mono.Android): writes the level, tag and message to
// standard error instead of logcat.
using System;

namespace Android.Util
{
    public static class Log
    {
        public static void Verbose(string tag, string msg) => Write("V", tag, msg);

        public static void Debug(string tag, string msg) => Write("D", tag, msg);

        public static void Info(string tag, string msg) => Write("I", tag, msg);

        public static void Error(string tag, string msg) => Write("E", tag, msg);

        private static void Write(string level, string tag, string msg)
        {
            Console.Error.WriteLine(level + "/" + tag + ": " + msg);
        }
    }
}
