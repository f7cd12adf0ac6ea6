// Stand-in for Android's Android.OS.CountDownTimer (Mono.Android): it counts down for real, calling
// OnTick each interval and OnFinish when the time is up.
using System;
using System.Threading.Tasks;

namespace Android.OS
{
    public abstract class CountDownTimer
    {
        private readonly long millisInFuture;
        private readonly long countDownInterval;

        protected CountDownTimer(long millisInFuture, long countDownInterval)
        {
            this.millisInFuture = millisInFuture;
            this.countDownInterval = countDownInterval;
        }

        public abstract void OnTick(long millisUntilFinished);

        public abstract void OnFinish();

        public CountDownTimer Start()
        {
            long end = Environment.TickCount64 + millisInFuture;
            Task.Run(async () =>
            {
                for (long left; (left = end - Environment.TickCount64) > 0; await Task.Delay((int)Math.Min(left, countDownInterval)))
                    OnTick(left);
                OnFinish();
            });
            return this;
        }
    }
}
