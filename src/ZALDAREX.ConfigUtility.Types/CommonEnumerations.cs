using System;

namespace ZALDAREX.ConfigUtility.Types
{
    /// <summary>
    /// Return Value Enumeration.
    /// </summary>
    public enum RSStatus_ReturnValue : int
    { 
        /// <summary>
        /// Explicit values fix the numeric codes, so adding or reordering members must keep these
        /// numbers.
        /// </summary>
        Success = 0,
        Unsupported = 1,
        Error = 2
    }


    /// <summary>
    /// Remote service status enumeration
    /// </summary>
    public enum RemoteServiceStatus : int
    {
        Ready = 0,
        NotReady = 1,
        Error = 2
    }

    /// <summary>
    /// Starts at zero, so an unset SystemGeneration defaults to Generation11.
    /// </summary>
    public enum SystemGeneration : int
    {
        /// <summary>
        /// Generation 11 systems ex up to R610
        /// </summary>
        Generation11 = 0,
        /// <summary>
        /// Generation 12 System starting with R720
        /// </summary>
        Generation12 = 1,
        /// <summary>
        /// Generation 13 system starting with R730
        /// </summary>
        Generation13 = 2
    }

    /// <summary>
    /// Import Operation sequence that is to be stamped when the
    /// Import operation is launched. Task utility will have to
    /// model this class which is passed into it by the UI utility
    /// while invoking the Task Utility through the Task Invocation.
    /// </summary>
    public enum ImportOperation : int
    {
        /// <summary>
        /// NONE is zero, so default(ImportOperation) means no operation.
        /// </summary>
        NONE = 0,
        ADD = 1,
        UPDATE = 2,
        DELETE = 3
    }

    /// <summary>
    /// Remote Service Status Enumeration
    /// </summary>
    public struct RSStatus
    {
        /// <summary>
        /// String labels kept apart from RemoteServiceStatus; Reloading has no counterpart there.
        /// </summary>
        public const String Ready = "Ready";
        public const String NotReady = "Not Ready";
        public const String Reloading = "Reloading";
    }
}
