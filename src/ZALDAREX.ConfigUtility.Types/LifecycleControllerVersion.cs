using System;
using System.Xml.Serialization;
using ZALDAREX.ConfigUtility.Common;

namespace ZALDAREX.ConfigUtility.Types
{
    /// <summary>
    /// Lifecyle Controller Version class
    /// </summary>
    public class LifecycleControllerVersion
    {
        /// <summary>
        /// Gets or sets the USC version.
        /// </summary>
        public Version USCVersion { get; set; }
        /// <summary>
        /// Gets or sets the version of the r ac.
        /// </summary>
        /// <value>The version of the r ac.</value>
        public Version iDRACVersion { get; set; }

        /// <summary>
        /// Is Monolothic
        /// </summary>
        public bool IsMonolithic { get; set; }
        
        /// <summary>
        /// System Generation
        /// </summary>
        public SystemGeneration SystemGeneration { get; set; }
    }
}
