/*
 * Event payload that pairs a status value with its display text; the parameterless constructor
 * leaves both at their Waiting defaults.
 */
using ZALDAREX.ConfigUtility.Common;
using System;

namespace ZALDAREX.ConfigUtility.Types
{
    public class StatusEventArgs : EventArgs
    {
        public TaskStatus Status = TaskStatus.Waiting;
        public string StatusDisplayValue = "Waiting";

        public StatusEventArgs()
        {

        }

        public StatusEventArgs(TaskStatus status, string statusdispvalue)
        {
            this.Status = status;
            this.StatusDisplayValue = statusdispvalue;
        }

    }   
}
