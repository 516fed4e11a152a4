/*
 * Runs a named unit of work on its own thread and publishes its progress, plus a collection that
 * relays task changes to listeners. ExecuteTask raises StatusChangeEvent, which the constructors
 * route to the task's own handler, stamps the start time and starts processThread.
 * ProcessTaskWorker repopulates the pin on LcAuthInfo, calls the virtual ProcessTask and marks the
 * task Failed on any exception. Status changes rewrite StatusMessage, whose setter raises
 * PropertyChanged. ObeserverNotifyCollection turns each such change of an added task into a Reset
 * notification, sent on each listener's dispatcher thread when needed. TimeElapsed changes only
 * when RefreshTimeElapsed is called.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Threading;
using System.Collections.ObjectModel;
using ZALDAREX.ConfigUtility.Common;

namespace ZALDAREX.ConfigUtility.Types
{
    /// <summary>
    /// TaskStatus Enum
    /// </summary>
    public enum TaskStatus : byte
    {
        /// <summary>
        /// Waiting
        /// </summary>
        Waiting=1,
        /// <summary>
        /// Running
        /// </summary>
        Running,
        /// <summary>
        /// Complete
        /// </summary>
        Complete,
        /// <summary>
        /// Failed
        /// </summary>
        Failed
    }

    /// <summary>
    /// RE Task
    /// </summary>
    [Serializable]
    public class RETask : ITask, INotifyPropertyChanged
    {

       
        #region Import Task
        public const string IMPORT_TASK_NAME = "ImportTask";
        /// <summary>
        /// GetTaskType is compared case-sensitively with IMPORT_TASK_NAME; for an import task whose
        /// StatusMessage already equals this text, status changes keep the text instead of
        /// replacing it with the status name.
        /// </summary>
        public const string IMPORT_FAILED_SYSTEM_SHUTDOWN_ERROR = "Backup File passphrase is invalid. Host system has shut down due to invalid passphrase. Specify a valid passphrase and rerun the task.";
         
        #endregion 
        #region Event
        /// <summary>
        /// Status Change Event Handler
        /// </summary>
        public event StatusChangeEventHandler StatusChangeEvent;

        /// <summary>
        /// Property Changed Event Handler
        /// When property is changed,this event will be raised.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        public String TaskUniqueName
        {
            get;
            set;
        }

        #endregion

        #region Properties

        public bool IsNonWinWait;

        /// <summary>
        /// Status of the Task
        /// </summary>
        private TaskStatus _status = TaskStatus.Waiting;

        /// <summary>
        /// Host Name 
        /// </summary>
        protected string hostName = string.Empty;

        public string HostName
        {
            get
            {
                return this.hostName;
            }
            set
            {
                hostName = value;
            }
        }

        /// <summary>
        /// ServiceTag
        /// </summary>
        protected string serviceTag=string.Empty;

        public string ServiceTag
        {
            get
            {
                return this.serviceTag;
            }
            set
            {
                this.serviceTag = value;
            }
        }


        public bool IsAquaSystem { get; set; }

        /// <summary>
        /// ProcessTaskWorker calls RepolulatePin on this before ProcessTask; if it is null, the
        /// resulting exception is caught there and the task becomes Failed, while Dispose skips a
        /// null value.
        /// </summary>
        public AuthInfo LcAuthInfo
        {
            get;
            set;
        }

        /// <summary>
        /// ip address of the server 
        /// </summary>
        public String IpAddress
        {
            get;
            set;
        }

        /// <summary>
        /// this tells the info of the task
        /// </summary>
        public String GetTaskType
        {
            get;
            set;
        }

        public TaskStatus Status
        {
            get 
            {
                return _status;
            }
            set
            {
                _status = value;
                // Every assignment refreshes StatusMessage, normally to the enum name, so Failed
                // gives "Failed". An import task already showing the shutdown message has the text
                // assigned to itself, which keeps it but still raises PropertyChanged. A null
                // GetTaskType compares unequal. Setting Status never raises StatusChangeEvent.
                if (String.Compare(GetTaskType, IMPORT_TASK_NAME) == 0 && String.Compare(StatusMessage, IMPORT_FAILED_SYSTEM_SHUTDOWN_ERROR, false) == 0)
                    StatusMessage = StatusMessage;
                else
                    StatusMessage = Enum.GetName(typeof(TaskStatus), value);
            }
        }
        
       
        #endregion

        #region Constructor
        private const String TASK = "Task";

        /// <summary>
        /// Defunct Constructor
        /// </summary>
        protected RETask()
        {
            // Subscribing the task's own handler makes every raise of StatusChangeEvent update
            // _status and StatusMessage, so the null checks in ExecuteTask pass unless the handler
            // is removed.
            StatusChangeEvent += new StatusChangeEventHandler(RETask_StatusChangeEvent);
           
        }

        /// <summary>
        /// Constructor
        /// Initializes all the members of the class.
        /// </summary>
        /// <param name="Name"></param>
        public RETask(string Name)
        {
            StatusChangeEvent += new StatusChangeEventHandler(RETask_StatusChangeEvent);
            _taskName = Name;

        }
        /// <summary>
        /// ToString
        /// </summary>
        /// <returns></returns>
        public override String ToString()
        {
            return TASK;
        }

        #endregion

        #region Public Methods

        // Have processThread as a thread instead of an object
        // so as to enable the Threading.Join feature on this thread.

        /// <summary>
        /// ExecuteTask
        /// </summary>
        public void ExecuteTask()
        {
            // processThread is created once per instance, and a thread cannot be started twice, so
            // a task can be executed only once; a second call makes Thread.Start throw. The start
            // time is saved as DateTime.Now.ToString() in the current culture, which
            // ConvertToDateTime parses back.
            ZALDAREXUtilLogger.Instance.Info("Inside execute task");
            
            // Event that this task is just waiting
            // when executing.
            if (this.StatusChangeEvent != null)
                this.StatusChangeEvent(this, new StatusEventArgs());
            
            // Save the start time
            this._startTime = DateTime.Now.ToString();

            // Event that this task just running
            // before the process thread can set its final status.
            if (this.StatusChangeEvent != null)
                this.StatusChangeEvent(this, new StatusEventArgs(TaskStatus.Running, "Running"));

            // Start the thread
            processThread.Start(this);
        }

        /// <summary>
        /// ProcessTask
        /// </summary>
        public virtual void ProcessTask()
        {
        }

        /// <summary>
        /// ProcessTaskWorker
        /// </summary>
        public static void ProcessTaskWorker(Object source)
        {
            // A source that is not an RETask becomes null, and the worker then does nothing.
            RETask task = source as RETask;
            ZALDAREXUtilLogger.Instance.Info("Inside process task worker..calling process thread");
            if (task != null)
            {
                try
                {
                    //Setting the pin again.
                    task.LcAuthInfo.RepolulatePin();
                    // The base ProcessTask is empty and the worker never sets Complete, so an
                    // override must set its own final status; otherwise the task stays Running.
                    task.ProcessTask();
                }
                catch (ThreadAbortException te)
                {
                    // KillTask lands here: the task is marked Failed, and the runtime rethrows the
                    // abort when this catch block ends.
                    ZALDAREXUtilLogger.Instance.Error("ThreadAbortException: Process Worker", te);
                    task.Status = TaskStatus.Failed;
                }
                catch (Exception ex)
                {
                    ZALDAREXUtilLogger.Instance.Error("Exception: Process Worker", ex);
                    // Any other exception, including one from a null LcAuthInfo, marks the task
                    // Failed; the resulting notifications are raised on this worker thread.
                    task.Status = TaskStatus.Failed;
                }
               
            }
        }
                /// <summary>
        /// TaskClassification
        /// </summary>
        [XmlAttribute]
        public string TaskClassification
        {
            get
            {
                return _taskClass;
            }
            set
            {
                _taskClass = value;
            }
        }
        private string _taskClass;

        /// <summary>
        /// TaskName
        /// </summary>
        [XmlAttribute]
        public string TaskName
        {
            get
            {
                return _taskName;
            }
            set
            {
                _taskName = value;
            }
        }

        private string _taskName = String.Empty;
        /// <summary>
        /// StatusMessage
        /// </summary>
        [XmlAttribute]
        public string StatusMessage
        {
            get
            {
                return _statusMessage;
            }
            set
            {
                _statusMessage = value;
                // Raised on every assignment, even with an unchanged value; the collection's Reset
                // notifications depend on this.
                if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs("StatusMessage"));
            }
        }

        /// <summary>
        /// Starts as "Waiting"; being a public field, writing it directly skips the PropertyChanged
        /// notification.
        /// </summary>
        public String _statusMessage = Enum.GetName(typeof(TaskStatus), TaskStatus.Waiting);

        /// <summary>
        /// StartingTime
        /// </summary>
        public string StartingTime
        {
            get
            {
                // Empty until ExecuteTask runs; otherwise the saved text is reformatted as dd MMM
                // yyyy / h:mm:ss tt, or DateTime.MinValue is formatted if the text fails to parse.
                if (_startTime != String.Empty)
                    return ConvertToDateTime(_startTime).ToString("dd MMM yyyy / h:mm:ss tt");
                else
                    return _startTime;
            }
        }

        public void RefreshTimeElapsed()
        {
            // Returns early when the start time does not parse, which covers a task not yet
            // executed because an empty string fails TryParse. It also returns once the task is
            // Complete or Failed, so the last shown value is kept.
            if (ConvertToDateTime(_startTime) == DateTime.MinValue
                || _status == TaskStatus.Complete
                || _status == TaskStatus.Failed)
                return;
            TimeSpan elapsed;
            if (_startTime == String.Empty)
            {
                DateTime timeNow = System.DateTime.Now;
                elapsed = timeNow.Subtract(System.DateTime.Now);
            }
            else
                elapsed = System.DateTime.Now.Subtract(ConvertToDateTime(_startTime));

            // A negative component, as when the clock is set back after the start, is only logged;
            // the value is still formatted below.
            if (elapsed.Days < 0 || elapsed.Hours < 0 || elapsed.Minutes < 0 || elapsed.Seconds < 0 || elapsed.Milliseconds < 0)
                ZALDAREXUtilLogger.Instance.WriteServerDebug(hostName, "Start Time " + _startTime, " Time Elapsed " + elapsed);

            // Seconds are dropped: 1 day 2 h 5 min gives "1d:2h:5m", while 3 h 7 min gives
            // "3h:7m".
            if (elapsed.Days > 0)
                TimeElapsed = String.Format("{0}d:{1}h:{2}m", elapsed.Days, elapsed.Hours, elapsed.Minutes);
            else
                TimeElapsed = String.Format("{0}h:{1}m", elapsed.Hours, elapsed.Minutes);

        }

        /// <summary>
        /// TimeElapsed
        /// </summary>
        public string TimeElapsed
        {
            get
            {
                return _timeElapsed;
            }
            set
            {
                _timeElapsed = value;
                // Notifies only while Running, so a value stored at any other status reaches no
                // listener.
                if (this.PropertyChanged != null && this._status == TaskStatus.Running)
                    this.PropertyChanged(this, new PropertyChangedEventArgs("TimeElapsed"));
            }
        }

        /// <summary>
        /// Task Status Change Event Handler of the RE Task
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void RETask_StatusChangeEvent(object sender, StatusEventArgs e)
        {
            _status = e.Status;
            if (String.Compare(GetTaskType, IMPORT_TASK_NAME) == 0 && String.Compare(StatusMessage, IMPORT_FAILED_SYSTEM_SHUTDOWN_ERROR, false) == 0)
                StatusMessage = StatusMessage;
            else
                StatusMessage = Enum.GetName(typeof(TaskStatus), e.Status);
        }

        /// <summary>
        /// As a handler on another task's PropertyChanged, copies that task's StatusMessage into
        /// this one whenever it changes; the sender must be an RETask or the cast throws.
        /// </summary>
        public void RETask_SatatusMessageChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName.Equals("StatusMessage"))
            {
                StatusMessage = ((RETask)sender).StatusMessage;
            }
        }
        public void KillTask()
        {
            try
            {
                // Abort raises ThreadAbortException inside ProcessTaskWorker, whose catch marks
                // the task Failed; ClearItems calls this for every task in the collection.
                this.processThread.Abort(this);
                ZALDAREXUtilLogger.Instance.Info("Calling KillTask for the task");
            }
            catch (ThreadAbortException te)
            {
                ZALDAREXUtilLogger.Instance.Error("ThreadAbortException: Process Worker", te);
            }
        }

        private DateTime ConvertToDateTime(string dateTime)
        {
            DateTime time = System.DateTime.Now;
            if (DateTime.TryParse(dateTime, out time))
                return time;
            string hostNameString = string.IsNullOrEmpty(hostName) ? string.Empty : hostName;
            ZALDAREXUtilLogger.Instance.WriteServerDebug(hostNameString, "Invalid DateTime Value :", dateTime);
            // DateTime.MinValue is the failure value RefreshTimeElapsed checks for; empty or null
            // input also ends here after a log entry.
            return DateTime.MinValue;
        }

        private string _startTime=String.Empty;
        private string _timeElapsed = "0h:0m";
        private Thread processThread = new Thread(ProcessTaskWorker);

        public virtual void Dispose()
        {
            if (this.LcAuthInfo != null)
            {
                this.LcAuthInfo.Dispose();
            }
        }
        #endregion
    }

    #region Task Collection
    /// <summary>
    /// Task list for binding: Add subscribes to each task's PropertyChanged, and any property
    /// change becomes a Reset notification. Removal and clearing unsubscribe, and clearing also
    /// kills the tasks.
    /// </summary>
    public class ObeserverNotifyCollection : ObservableCollection<RETask>
    {

        /// <summary>
        /// Redeclaring the event stores subscriptions here, and OnCollectionChanged below walks
        /// them one handler at a time.
        /// </summary>
        public override event System.Collections.Specialized.NotifyCollectionChangedEventHandler CollectionChanged; 

        /// <summary>
        /// Add a new Task to the Tasks 
        /// Need to override Add method here so that the 
        /// events will be registered to new tasks added ,otherwise the 
        /// events will not be fired to new Task.
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public new void Add(RETask item)
        {
            lock (read_write_mutex)
            {
                // Because this method hides rather than overrides Add, a task added through Insert
                // or through a Collection<RETask> reference gets no subscription.
                item.PropertyChanged += this.ItemPropertyValueChanged;
                base.Add(item);
            }
        }
        private object read_write_mutex = new object();

        private void ItemPropertyValueChanged(object sender, PropertyChangedEventArgs e)
        {
            // Any task property change, such as StatusMessage or TimeElapsed, becomes a Reset, so
            // listeners re-read the whole list; it is raised on the thread that changed the
            // property.
            this.OnCollectionChanged(new System.Collections.Specialized.NotifyCollectionChangedEventArgs(System.Collections.Specialized.NotifyCollectionChangedAction.Reset));
        }

        /// <summary>
        /// Invokes the CollectionChanged event on the UI Dispatcher thread
        /// </summary>
        /// <param name="e"></param>
        protected override void OnCollectionChanged(System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // BlockReentrancy keeps the collection marked busy until every handler has run, so
            // changes made from a handler meet ObservableCollection's reentrancy check.
            using (BlockReentrancy())
            {
                if (CollectionChanged == null)
                    return;
                var eventListeners = CollectionChanged.GetInvocationList();
                
                // Walk thru invocation list
                foreach (System.Collections.Specialized.NotifyCollectionChangedEventHandler handler in eventListeners)
                {

                    // A handler whose target is a DispatcherObject owned by another thread is
                    // invoked synchronously on that dispatcher at DataBind priority; handlers with
                    // a null Target, and those on the current thread, run directly.
                    var dispatcherObject = handler.Target as System.Windows.Threading.DispatcherObject;

                    // If the subscriber is a DispatcherObject and different thread
                    if (dispatcherObject != null && dispatcherObject.CheckAccess() == false)
                    {
                        // Invoke handler in the target dispatcher's thread

                        dispatcherObject.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.DataBind, handler, this, e);
                    }
                    else
                        handler(this, e);
                }
            }
        }

        public bool TasksCompleted
        {
            get
            {
                // True when every task is Complete or Failed, and true for an empty collection.
                bool completed = true;
                foreach(RETask child in this.Items)
                {
                    if (child.Status != TaskStatus.Complete && child.Status != TaskStatus.Failed)
                    {
                        completed = false;
                        break;
                    }
                }
                return completed;
            }
        }

        /// <summary>
        /// Collects first and removes afterwards, because removing while enumerating Items would
        /// break the enumeration; each Remove goes through RemoveItem, which unsubscribes.
        /// </summary>
        public void ClearCompletedTasks()
        {
            List<RETask> completedChilds;
            lock (read_write_mutex)
            {
                completedChilds = new List<RETask>();
                foreach (RETask child in this.Items)
                {
                    // With Waiting=1, Running=2, Complete=3 and Failed=4, greater than Running
                    // selects exactly the Complete and Failed tasks.
                    if (child.Status > Types.TaskStatus.Running)
                    {
                        completedChilds.Add(child);
                    }
                }

                foreach (RETask child in completedChilds)
                {
                    this.Remove(child);
                }
            }
        }

        protected override void ClearItems()
        {
            foreach (RETask child in this.Items)
            {
                // Kills every task before unsubscribing, so Clear stops running work rather than
                // only dropping it from the list.
                child.KillTask();
                child.PropertyChanged -= this.ItemPropertyValueChanged;
            }
            base.ClearItems();
        }

        protected override void RemoveItem(int index)
        {
            this.Items[index].PropertyChanged -= this.ItemPropertyValueChanged;
            base.RemoveItem(index);
        }
    }
    #endregion
}
