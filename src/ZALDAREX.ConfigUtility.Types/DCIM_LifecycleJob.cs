/*
 * Holds one lifecycle job record as plain string properties, which XmlSerializer fills from an
 * element with the root name and namespace given below; no value is parsed or checked.
 */
using ZALDAREX.ConfigUtility.Common;
using System;
using System.Xml.Serialization;

namespace ZALDAREX.ConfigUtility.Types
{
    [XmlRoot("DCIM_LifecycleJob", Namespace = "http://schemas.torritix.com/wbem/wscim/1/cim-schema/2/DCIM_LifecycleJob")]
    [Serializable]
    public class DCIM_LifecycleJob
    {
        public string InstanceID { get; set; }
        public string JobStartTime { get; set; }
        public string JobStatus { get; set; }
        public string JobUntilTime { get; set; }
        public string Message { get; set; }
        public string MessageArguments { get; set; }
        public string MessageID { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// PercentComplete stays text, like the time fields, so an absent element leaves it null
        /// rather than zero.
        /// </summary>
        public string PercentComplete { get; set; }
    }
}
