// Stand-in for the "Loom" threading asset (Frankfort.Threading) that a Unity project keeps beside
// its own scripts. DispatchToMainThread queues the call; the queue is drained on the main thread at
// the start of every frame (Engine.Frame). With waitForExecution a worker thread waits until its call
// has run. Every call runs inside a try/catch that logs, as Unity logs an exception thrown in a frame.
// StartSingleThread starts a background thread.
using System;
using System.Collections.Concurrent;
using System.Threading;
using Frankfort.Threading;
using UnityEngine;

public static class Loom {
    static readonly ConcurrentQueue<Action> sQueue = new ConcurrentQueue<Action>();
    static Thread sMainThread;

    static Loom() {
        Engine.Frame += Drain;
    }

    static void Drain() {
        sMainThread = Thread.CurrentThread;
        while (sQueue.TryDequeue(out var call)) call();
    }

    public static void DispatchToMainThread(ThreadDispatchDelegate dispatchCall, bool waitForExecution = false, bool safeMode = true) {
        Action run = () => {
            try { dispatchCall(); }
            catch (Exception e) { Debug.LogException(e); }
        };
        if (!waitForExecution) {
            sQueue.Enqueue(run);
        }
        else if (Thread.CurrentThread == sMainThread) {
            run();
        }
        else {
            using var done = new ManualResetEventSlim();
            sQueue.Enqueue(() => { run(); done.Set(); });
            done.Wait();
        }
    }

    public static Thread StartSingleThread(ThreadStart targetMethod, System.Threading.ThreadPriority priority = System.Threading.ThreadPriority.Normal, bool autoStartThread = true) {
        var thread = new Thread(targetMethod) { Priority = priority, IsBackground = true };
        if (autoStartThread) thread.Start();
        return thread;
    }
}

namespace Frankfort.Threading {
    public delegate void ThreadDispatchDelegate();
}
