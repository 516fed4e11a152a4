/*
 * Tests RETask. ExecuteTask runs ProcessTask on a worker with the encrypted pin restored, and
 * StatusChangeEvent reports Waiting then Running. The final status set by the worker, or caused by
 * a failure, is kept even when the worker ends at once. Other tests cover the import task keeping
 * its shut-down message, the elapsed-time text of a running task, and KillTask aborting the worker
 * with the abort logged.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Xunit;

namespace ZALDAREX.ConfigUtility.Types.Tests
{
    public class RETaskTests
    {
        [Fact]
        public void TaskRunsWithItsPinRestored()
        {
            string pinSeen = null;
            // The body reads the clear-text password, which matches only if ExecuteTask rebuilt
            // Pwd from the encrypted pin before calling ProcessTask.
            TestTask task = new TestTask(t => { pinSeen = Support.Plain(t.LcAuthInfo.Pwd); t.Status = TaskStatus.Complete; });
            task.LcAuthInfo = Support.EncryptedAuth("lc-pass");
            List<TaskStatus> events = new List<TaskStatus>();
            List<string> changed = new List<string>();
            task.StatusChangeEvent += (s, e) => events.Add(e.Status);
            task.PropertyChanged += (s, e) => { lock (changed) changed.Add(e.PropertyName); };
            // A new task starts as Waiting.
            Assert.Equal("Waiting", task.StatusMessage);

            task.ExecuteTask();
            Support.WaitFor(() => task.StatusMessage == "Complete");

            Assert.Equal(TaskStatus.Complete, task.Status);
            // StatusChangeEvent reports only Waiting and Running; the worker's own change to
            // Complete does not appear here.
            Assert.Equal(new[] { TaskStatus.Waiting, TaskStatus.Running }, events.ToArray());
            Assert.Equal("lc-pass", pinSeen);
            Assert.Contains("StatusMessage", changed);
            // After " /" is removed, StartingTime parses as a local time, which must be within a
            // minute of now.
            Assert.InRange(DateTime.Now - DateTime.Parse(task.StartingTime.Replace(" /", "")), TimeSpan.Zero, TimeSpan.FromMinutes(1));
            task.Dispose();
            Assert.Throws<ObjectDisposedException>(() => task.LcAuthInfo.Pwd.AppendChar('x'));
        }

        [Fact]
        public void TaskEndingAtOnceKeepsItsFinalStatus()
        {
            // Repeated: a worker that ends before ExecuteTask raises Running only loses now and then.
            for (int i = 0; i < 50; i++)
            {
                bool ran = false;
                // With no LcAuthInfo the body never runs; the task ends Failed, and a
                // NullReferenceException from the worker is logged.
                TestTask noCredentials = new TestTask(t => ran = true);
                TestTask failing = new TestTask(t => { throw new InvalidOperationException("worker fault " + i); });
                failing.LcAuthInfo = Support.EncryptedAuth("pw");
                TestTask completing = new TestTask(t => t.Status = TaskStatus.Complete);
                completing.LcAuthInfo = Support.EncryptedAuth("pw");

                noCredentials.ExecuteTask();
                failing.ExecuteTask();
                completing.ExecuteTask();
                // Waiting for all three final states catches a late Running overwriting a status
                // the worker already set.
                Support.WaitFor(() => noCredentials.Status == TaskStatus.Failed && failing.StatusMessage == "Failed"
                    && completing.Status == TaskStatus.Complete);

                Assert.False(ran);
            }
            string log = Support.Log();
            Assert.Contains("ERROR Exception: Process Worker System.NullReferenceException", log);
            // i is 49 on the last pass, so this line shows the final iteration's failure was
            // logged with its type and message.
            Assert.Contains("ERROR Exception: Process Worker System.InvalidOperationException: worker fault 49", log);
        }

        [Fact]
        public void ImportTaskKeepsItsShutDownMessage()
        {
            // GetTaskType is settable, so the import behaviour can be tested without a real
            // import.
            TestTask import = new TestTask(null) { GetTaskType = RETask.IMPORT_TASK_NAME };
            TestTask other = new TestTask(null) { GetTaskType = "ExportTask" };
            import.StatusMessage = RETask.IMPORT_FAILED_SYSTEM_SHUTDOWN_ERROR;
            other.StatusMessage = RETask.IMPORT_FAILED_SYSTEM_SHUTDOWN_ERROR;

            import.Status = TaskStatus.Failed;
            import.RETask_StatusChangeEvent(this, new StatusEventArgs(TaskStatus.Failed, "Failed"));
            other.Status = TaskStatus.Failed;

            // For the import task, the shut-down message survives both the change to Failed and a
            // direct call to the status handler; any other task type shows "Failed".
            Assert.Equal(RETask.IMPORT_FAILED_SYSTEM_SHUTDOWN_ERROR, import.StatusMessage);
            Assert.Equal("Failed", other.StatusMessage);
        }

        [Fact]
        public void RunningTaskShowsTimeElapsedAndCanBeKilled()
        {
            ManualResetEvent started = new ManualResetEvent(false);
            ManualResetEvent never = new ManualResetEvent(false);
            TestTask task = new TestTask(t => { started.Set(); never.WaitOne(); });
            task.LcAuthInfo = Support.EncryptedAuth("pw");
            List<string> changed = new List<string>();
            task.PropertyChanged += (s, e) => { lock (changed) changed.Add(e.PropertyName); };
            task.Status = TaskStatus.Running;
            // Setting Running by hand is not enough: before ExecuteTask, RefreshTimeElapsed raises
            // no TimeElapsed change.
            task.RefreshTimeElapsed();
            Assert.DoesNotContain("TimeElapsed", changed);
            task.ExecuteTask();
            Assert.True(started.WaitOne(10000));

            task.RefreshTimeElapsed();
            // Elapsed time is shown in whole hours and minutes, so a run shorter than a minute
            // reads "0h:0m".
            Assert.Equal("0h:0m", task.TimeElapsed);
            Assert.Contains("TimeElapsed", changed);

            // KillTask aborts the worker; the abort is logged and the task ends Failed.
            task.KillTask();
            Support.WaitFor(() => task.Status == TaskStatus.Failed);
            Assert.Contains("ERROR ThreadAbortException: Process Worker System.Threading.ThreadAbortException", Support.Log());
        }
    }
}
