using System;
using System.Xml.Serialization;

namespace ZALDAREX.ConfigUtility.Types
{
    /// <summary>
    /// DCIM_RSStatus
    /// </summary>
    [Serializable]
    [XmlRoot("GetRSStatus_OUTPUT", Namespace = "http://schemas.torritix.com/wbem/wscim/1/cim-schema/2/DCIM_LCService")]
    public class DCIM_RSStatus
    {

        /// <summary>
        /// Gets or sets the message.
        /// </summary>
        /// <value>The message.</value>
        public string Message { get; set; }

        /// <summary>
        /// Gets or sets the message ID.
        /// </summary>
        /// <value>The message ID.</value>
        public string MessageID { get; set; }

        /// <summary>
        /// Gets or sets the return value.
        /// </summary>
        /// <value>The return value.</value>
        public Int32 ReturnValue { get; set; }

        /// <summary>
        /// Gets or sets the status.
        /// </summary>
        /// <value>The status.</value>
        public string Status { get; set; }
    }
    /// <summary>
    /// Remote Service Status
    /// </summary>
    [Serializable]
    [XmlRoot("GetRemoteServicesAPIStatus_OUTPUT", Namespace = "http://schemas.torritix.com/wbem/wscim/1/cim-schema/2/DCIM_LCService")]
    public class DCIM_RemoteServiceStatus
    {

        /// <summary>
        /// Gets or sets the LC status.
        /// </summary>
        /// <value>The LC status.</value>
        public Int32 LCStatus { get; set; }

        /// <summary>
        /// Gets or sets the message.
        /// </summary>
        /// <value>The message.</value>
        public string Message { get; set; }

        /// <summary>
        /// Gets or sets the message ID.
        /// </summary>
        /// <value>The message ID.</value>
        public string MessageID { get; set; }

        /// <summary>
        /// Gets or sets the return value.
        /// </summary>
        /// <value>The return value.</value>
        public Int32 ReturnValue { get; set; }

        /// <summary>
        /// Gets or sets the server status.
        /// </summary>
        /// <value>The server status.</value>
        public Int32 ServerStatus { get; set; }

        /// <summary>
        /// Gets or sets the status.
        /// </summary>
        /// <value>The status.</value>
        public Int32 Status { get; set; }
    }
}
