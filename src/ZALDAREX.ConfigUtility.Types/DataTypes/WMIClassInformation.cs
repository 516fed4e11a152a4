/*
 * Serializable containers for record arrays: WMIClassInformation bundles share, backup-file and
 * task records, and SystemsInformation bundles system and iDRAC records. Every type is a plain bag
 * of auto-properties with no logic or validation, and each is marked [Serializable] so the arrays
 * and their records can be serialized together as one value. The three share-information kinds
 * derive from one base holding the common resource, address, share, user and launch-context
 * fields. The backup-file record repeats most of those fields without deriving from that base.
 */
using System;

namespace ZALDAREX.ConfigUtility.Types
{
    /// <summary>
    /// This class wraps the Arrays of the WMI class information that will be transferred 
    /// using remoting.
    /// </summary>
    [Serializable()]
    public class WMIClassInformation
    {
        /// <summary>
        /// Has no initializer, so, like the other arrays here, it stays null until a producer
        /// assigns it; a reader must handle null as well as an empty array.
        /// </summary>
        public SMS_Torritix_DLCI_LCLogs_Share_Information[] LCLogShareInfoObjects
        {
            get;
            set;
        }

        public SMS_Torritix_DLCI_FTPDownload_Share_Information[] FTPShareInfoObjects
        {
            get;
            set;
        }

        public SMS_Torritix_DLCI_ImportExportServerProfile_Share_Information[] ImportExportShareInfoObjects
        {
            get;
            set;
        }

        public SMS_Torritix_ImportExportServerProfile_BackupFile_Information[] ImportExportBackupFileInfoObjects
        {
            get;
            set;
        }

        public SMS_Torritix_Tasks_Information[] TaskInfoObjects
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Pairs the system and iDRAC record arrays; the attribute lets a serializer accept the type,
    /// and each record class it holds carries the same attribute.
    /// </summary>
    [Serializable]
    public class SystemsInformation
    {
        public SMS_R_System[] SystemRecords
        {
            get;
            set;
        }
        public SMS_R_iDRAC[] iDRACRecords
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Base class for the share information wmi classes.
    /// </summary>
    [Serializable()]
    public class SMS_Torritix_DLCI_Share_Information
    {
        /// <summary>
        /// UInt32 defaults to 0, so a record built without setting it reports resource 0.
        /// </summary>
        public UInt32 ResourceID
        {
            get;
            set;
        }
        public string Ip
        {
            get;
            set;
        }

        public string ShareName
        {
            get;
            set;
        }
        public string UserName
        {
            get;
            set;
        }

        public string LaunchContext
        {
            get;
            set;
        }
    }


    /// <summary>
    /// An implementation class for SMS_Torritix_DLCI_LCLogs_Share_Information.
    /// </summary>
    [Serializable()]
    public class SMS_Torritix_DLCI_LCLogs_Share_Information : SMS_Torritix_DLCI_Share_Information
    {
    }

    /// <summary>
    /// Adds no members; only the runtime type tells an import/export share record apart from the
    /// other two share kinds.
    /// </summary>
    [Serializable()]
    public class SMS_Torritix_DLCI_ImportExportServerProfile_Share_Information : SMS_Torritix_DLCI_Share_Information
    {
    }

    [Serializable()]
    public class SMS_Torritix_DLCI_FTPDownload_Share_Information : SMS_Torritix_DLCI_Share_Information
    {
    }

    /// <summary>
    /// An implementation class for the instances of SMS_Torritix_Tasks
    /// class instances.
    /// </summary>
    [Serializable()]
    public class SMS_Torritix_Tasks_Information
    {
        /// <summary>
        /// Status and task type are free strings here rather than the TaskStatus enum, so no value
        /// range is enforced.
        /// </summary>
        public String HostName
        {
            get;
            set;
        }
        public String Status
        {
            get;
            set;
        }
        public String TaskType
        {
            get;
            set;
        }
    }

    /// <summary>
    /// An implementation class for the instances of SMS_Torritix_ImportExportServerProfile_BackupFile
    /// class instances.
    /// </summary>
    [Serializable()]
    public class SMS_Torritix_ImportExportServerProfile_BackupFile_Information
    {
        /// <summary>
        /// Repeats the resource, address, share and launch-context fields but does not derive from
        /// SMS_Torritix_DLCI_Share_Information and has no UserName, so it cannot be held in a
        /// base-typed array.
        /// </summary>
        public UInt32 ResourceID
        {
            get;
            set;
        }
        public string Ip
        {
            get;
            set;
        }

        public string ShareName
        {
            get;
            set;
        }

        public string BackupFileLocation
        {
            get;
            set;
        }

        public string BackupFilePrefix
        {
            get;
            set;
        }
        public string LaunchContext
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Declares no members, so serializing an instance carries nothing but its type.
    /// </summary>
    [Serializable()]
    public class SMS_R_System
    {
    }

    [Serializable()]
    public class SMS_R_iDRAC
    {

        #region SMS_R_iDRAC_Properties
        
        public UInt32 ResourceId
        {
            get;
            set;
        }

        /// <summary>
        /// Agent names, sites and times are separate string arrays; nothing here ties their lengths
        /// or positions together.
        /// </summary>
        public string[] AgentName
        {
            get;
            set;
        }

        public string[] AgentSite
        {
            get;
            set;
        }

        public string[] AgentTime
        {
            get;
            set;
        }

        public string ComputerName
        {
            get;
            set;
        }

        /// <summary>
        /// Kept as a string, so any date parsing is left to the consumer.
        /// </summary>
        public string CreationDate
        {
            get;
            set;
        }

        public string Description
        {
            get;
            set;
        }

        public string DriverPackVersion
        {
            get;
            set;
        }

        public string[] DriversAvailableFor
        {
            get;
            set;
        }

        public string IPAddresses
        {
            get;
            set;
        }

        public string IPSubnets
        {
            get;
            set;
        }

        public string Licensed
        {
            get;
            set;
        }

        /// <summary>
        /// MAC addresses are an array, while IPAddresses and IPSubnets are single strings.
        /// </summary>
        public string[] MACAddresses
        {
            get;
            set;
        }

        public string Model
        {
            get;
            set;
        }

        public string Name
        {
            get;
            set;
        }

        public string NetbiosName
        {
            get;
            set;
        }

        public string OSName
        {
            get;
            set;
        }

        public string ProvisioningMethod
        {
            get;
            set;
        }

        public string[] ResourceNames
        {
            get;
            set;
        }

        public UInt32 ResourceType
        {
            get;
            set;
        }

        public string SMBIOSGUID
        {
            get;
            set;
        }
        #endregion
    }

}
