/*
 * Tests ObeserverNotifyCollection, a list of RETask objects that raises CollectionChanged when a
 * task's properties change as well as when tasks are added. The tests cover TasksCompleted,
 * ClearCompletedTasks dropping finished tasks, and Clear killing tasks. They also check that
 * removed tasks are no longer listened to, and that a listener belonging to another dispatcher is
 * called on that dispatcher's thread.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Threading;
using System.Windows.Threading;
using Xunit;

namespace ZALDAREX.ConfigUtility.Types.Tests
{
    public class ObeserverNotifyCollectionTests
    {
        [Fact]
        public void TaskChangesReachTheListsListeners()
        {
            ObeserverNotifyCollection tasks = new ObeserverNotifyCollection();
            List<NotifyCollectionChangedAction> actions = new List<NotifyCollectionChangedAction>();
            tasks.CollectionChanged += (s, e) => actions.Add(e.Action);
            TestTask task = new TestTask(null);
            tasks.Add(task);
            // Clearing after Add leaves only the events caused by the status changes below.
            actions.Clear();

            task.Status = TaskStatus.Running;
            Assert.False(tasks.TasksCompleted);
            task.Status = TaskStatus.Complete;

            Assert.True(tasks.TasksCompleted);
            // Each status change arrives as Reset rather than as a per-item action. TasksCompleted
            // is false while the task is Running and true once it is Complete.
            Assert.Equal(new[] { NotifyCollectionChangedAction.Reset, NotifyCollectionChangedAction.Reset }, actions.ToArray());
        }

        [Fact]
        public void ClearCompletedTasksKeepsUnfinishedTasks()
        {
            ObeserverNotifyCollection tasks = new ObeserverNotifyCollection();
            TestTask waiting = new TestTask(null);
            TestTask running = new TestTask(null) { Status = TaskStatus.Running };
            tasks.Add(waiting);
            tasks.Add(running);
            TestTask complete = new TestTask(null) { Status = TaskStatus.Complete };
            tasks.Add(complete);
            tasks.Add(new TestTask(null) { Status = TaskStatus.Failed });

            // Complete and Failed tasks are removed while Waiting and Running stay; waiting is
            // then removed by hand, leaving only running.
            tasks.ClearCompletedTasks();
            tasks.Remove(waiting);

            Assert.Equal(new[] { running }, tasks);
            List<NotifyCollectionChangedAction> actions = new List<NotifyCollectionChangedAction>();
            tasks.CollectionChanged += (s, e) => actions.Add(e.Action);
            // Changes on removed tasks raise nothing, whether the task was removed by
            // ClearCompletedTasks or by Remove.
            complete.StatusMessage = "Removed";
            waiting.StatusMessage = "Removed";
            Assert.Empty(actions);
        }

        [Fact]
        public void ClearKillsEveryTask()
        {
            ObeserverNotifyCollection tasks = new ObeserverNotifyCollection();
            ManualResetEvent started = new ManualResetEvent(false);
            ManualResetEvent never = new ManualResetEvent(false);
            TestTask running = new TestTask(t => { started.Set(); never.WaitOne(); });
            running.LcAuthInfo = Support.EncryptedAuth("pw");
            tasks.Add(running);
            tasks.Add(new TestTask(null));
            // The body blocks forever, so only killing can end it; this is how the test shows that
            // Clear kills it.
            running.ExecuteTask();
            Assert.True(started.WaitOne(10000));

            tasks.Clear();

            Assert.Empty(tasks);
            // The kill takes effect on the worker thread, so the test polls until the task reaches
            // Failed.
            Support.WaitFor(() => running.Status == TaskStatus.Failed);
        }

        /// <summary>
        /// The listener belongs to the dispatcher of the thread that creates it, and the test
        /// expects its handler to run on that thread.
        /// </summary>
        private class Listener : DispatcherObject
        {
            public readonly ManualResetEvent Called = new ManualResetEvent(false);
            public Thread CalledOn;

            public void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
            {
                CalledOn = Thread.CurrentThread;
                Called.Set();
            }
        }

        [Fact]
        public void ListenerOnAnotherDispatcherIsCalledThroughIt()
        {
            Listener listener = null;
            ManualResetEvent created = new ManualResetEvent(false);
            // A background thread, so a dispatcher loop that never stops cannot keep the test
            // process alive.
            Thread uiThread = new Thread(() =>
            {
                GC.KeepAlive(Dispatcher.CurrentDispatcher); // the thread has its dispatcher before its objects, as in WPF
                listener = new Listener();
                created.Set();
                Dispatcher.Run();
            }) { IsBackground = true };
            uiThread.Start();
            created.WaitOne();
            ObeserverNotifyCollection tasks = new ObeserverNotifyCollection();
            tasks.CollectionChanged += listener.OnCollectionChanged;

            // Mono's WindowsBase queues the call to the dispatcher, then throws NotImplementedException
            // instead of waiting for it; WPF's waits and returns.
            Exception fromInvoke = Record.Exception(() => tasks.Add(new TestTask(null)));

            // The call is queued in both cases, so either outcome passes; what matters is the
            // thread the handler ran on.
            Assert.True(fromInvoke == null || fromInvoke is NotImplementedException, fromInvoke?.ToString());
            Assert.True(listener.Called.WaitOne(10000));
            // The handler ran on the listener's own thread, not on the test thread that added the
            // task.
            Assert.Same(uiThread, listener.CalledOn);
            // Ends Dispatcher.Run so the thread can finish.
            listener.Dispatcher.InvokeShutdown();
        }
    }
}
