// Stand-in for Android.OS: the main looper of the phone stand-in.
using System;
using System.Collections.Concurrent;
using System.Threading;

namespace Android.OS
{
    public class Looper : Java.Lang.Object
    {
        private readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
        private Thread thread;

        private DateTime lastActivity = DateTime.UtcNow;
        private bool running;
        private int pending;

        /// <summary>
        /// How long the main thread has had nothing to run and no operation it waits for (an
        /// asynchronous call started on it, a network request) has been open.
        /// </summary>
        internal TimeSpan IdleFor
        {
            get { return running || queue.Count > 0 || pending > 0 ? TimeSpan.Zero : DateTime.UtcNow - lastActivity; }
        }

        internal void OperationStarted()
        {
            Interlocked.Increment(ref pending);
            lastActivity = DateTime.UtcNow;
        }

        internal void OperationCompleted()
        {
            lastActivity = DateTime.UtcNow;
            Interlocked.Decrement(ref pending);
        }

        internal bool IsCurrentThread
        {
            get { return Thread.CurrentThread == thread; }
        }

        /// <summary>
        /// Starts the main thread; its SynchronizationContext posts to this looper, so async
        /// completions started there come back to it.
        /// </summary>
        internal static Looper StartMain()
        {
            var looper = new Looper();
            looper.thread = new Thread(looper.Loop) { IsBackground = true, Name = "main" };
            looper.thread.Start();
            return looper;
        }

        internal void Post(Action action)
        {
            lastActivity = DateTime.UtcNow;
            queue.Add(action);
        }

        private void Loop()
        {
            SynchronizationContext.SetSynchronizationContext(new LooperSynchronizationContext(this));
            foreach (var action in queue.GetConsumingEnumerable())
            {
                running = true;
                try
                {
                    action();
                }
                catch (Exception e)
                {
                    // An exception thrown by a posted action is only logged here and the loop goes
                    // on, unlike Android, where an uncaught exception on the main thread ends the
                    // app.
                    Android.Host.Phone.WriteLog("Uncaught exception on the main thread: " + e);
                }
                lastActivity = DateTime.UtcNow;
                running = false;
            }
        }

        private class LooperSynchronizationContext : SynchronizationContext
        {
            private readonly Looper looper;

            public LooperSynchronizationContext(Looper looper)
            {
                this.looper = looper;
            }

            public override void Post(SendOrPostCallback d, object state)
            {
                looper.Post(() => d(state));
            }

            public override void Send(SendOrPostCallback d, object state)
            {
                Android.Host.Phone.RunOnMain(() => d(state));
            }

            public override void OperationStarted()
            {
                looper.OperationStarted();
            }

            public override void OperationCompleted()
            {
                looper.OperationCompleted();
            }

            public override SynchronizationContext CreateCopy()
            {
                return this;
            }
        }
    }
}
