// Part of the device (no Android counterpart): the one UI thread that Android's main looper
// gives an app, with the SynchronizationContext that awaits return to. The device waits on it
// until posted work and running async void handlers are done.
using System;
using System.Collections.Generic;
using System.Threading;

namespace Android.Device
{
    internal sealed class UiThread : SynchronizationContext
    {
        readonly object gate = new object();
        readonly Queue<(SendOrPostCallback callback, object state)> queue = new Queue<(SendOrPostCallback, object)>();
        readonly Thread thread;
        readonly Action<Exception> crashed;
        int operations;
        bool running;
        bool stopped;
        DateTime lastActivity = DateTime.UtcNow;

        public UiThread(Action<Exception> crashed)
        {
            this.crashed = crashed;
            thread = new Thread(Loop) { IsBackground = true, Name = "UI thread" };
            thread.Start();
        }

        public bool IsCurrent
        {
            get { return Thread.CurrentThread == thread; }
        }

        public override void Post(SendOrPostCallback d, object state)
        {
            lock (gate)
            {
                if (stopped)
                    return;
                queue.Enqueue((d, state));
                lastActivity = DateTime.UtcNow;
                Monitor.PulseAll(gate);
            }
        }

        public override void OperationStarted()
        {
            lock (gate)
            {
                operations++;
                lastActivity = DateTime.UtcNow;
            }
        }

        public override void OperationCompleted()
        {
            lock (gate)
            {
                operations--;
                lastActivity = DateTime.UtcNow;
                Monitor.PulseAll(gate);
            }
        }

        /// <summary>
        /// How long Invoke waits for the UI thread to take and run an action, and the device
        /// for the app to become idle.
        /// </summary>
        public TimeSpan Limit { get; } = TimeSpan.FromSeconds(30);

        /// <summary>
        /// Runs the action on the UI thread and waits for it; its exception is thrown here.
        /// </summary>
        public void Invoke(Action action)
        {
            if (IsCurrent)
            {
                action();
                return;
            }
            lock (gate)
            {
                if (stopped)
                    throw new InvalidOperationException("the device is shut down");
            }
            Exception error = null;
            using (var done = new ManualResetEventSlim())
            {
                Post(_ =>
                {
                    try
                    {
                        action();
                    }
                    catch (Exception ex)
                    {
                        error = ex;
                    }
                    finally
                    {
                        done.Set();
                    }
                }, null);
                var end = DateTime.UtcNow + Limit;
                while (!done.Wait(100))
                {
                    lock (gate)
                    {
                        if (stopped)
                            throw new InvalidOperationException("the device is shut down");
                    }
                    if (DateTime.UtcNow > end)
                        throw new InvalidOperationException("the UI thread is blocked (no answer after " + Limit.TotalSeconds + " s)");
                }
            }
            if (error != null)
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>
        /// Waits until the queue is empty, nothing runs and no async void handler is pending,
        /// and that has held for a short quiet time (for continuations of un-awaited tasks on
        /// their way back). Returns false when the limit passed first.
        /// </summary>
        public bool WaitIdle(TimeSpan limit)
        {
            var quiet = TimeSpan.FromMilliseconds(40);
            var end = DateTime.UtcNow + limit;
            lock (gate)
            {
                while (true)
                {
                    var now = DateTime.UtcNow;
                    bool idle = queue.Count == 0 && !running && operations <= 0;
                    if (idle && now - lastActivity >= quiet)
                        return true;
                    if (now >= end)
                        return false;
                    var wait = idle ? lastActivity + quiet - now : TimeSpan.FromMilliseconds(20);
                    if (wait > end - now)
                        wait = end - now;
                    Monitor.Wait(gate, wait < TimeSpan.FromMilliseconds(1) ? TimeSpan.FromMilliseconds(1) : wait);
                }
            }
        }

        public void Stop()
        {
            lock (gate)
            {
                stopped = true;
                queue.Clear();
                Monitor.PulseAll(gate);
            }
            if (!IsCurrent)
                thread.Join(TimeSpan.FromSeconds(5));
        }

        void Loop()
        {
            SetSynchronizationContext(this);
            while (true)
            {
                (SendOrPostCallback callback, object state) item;
                lock (gate)
                {
                    while (queue.Count == 0 && !stopped)
                        Monitor.Wait(gate);
                    if (stopped)
                        return;
                    item = queue.Dequeue();
                    running = true;
                }
                try
                {
                    item.callback(item.state);
                }
                catch (Exception ex)
                {
                    crashed(ex);
                }
                finally
                {
                    lock (gate)
                    {
                        running = false;
                        lastActivity = DateTime.UtcNow;
                        Monitor.PulseAll(gate);
                    }
                }
            }
        }
    }
}
