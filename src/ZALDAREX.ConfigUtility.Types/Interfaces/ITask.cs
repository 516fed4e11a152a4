namespace ZALDAREX.ConfigUtility.Types
{
    /// <summary>
    /// ITask 
    /// </summary>
    public interface ITask
    {
        /// <summary>
        /// ExecuteTask
        /// </summary>
        void ExecuteTask();

    }
}
