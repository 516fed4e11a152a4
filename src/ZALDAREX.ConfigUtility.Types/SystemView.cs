/*
 * Holds one system inventory record deserialized from XML with the root name and namespace below,
 * keeping every field as raw text. Three members derive values from that text. ModelNumber picks
 * the second word of Model. GetServerID prefers NodeID over ServiceTag and reports through its out
 * flag whether the two differ. GetSystemIDHexString turns a decimal SystemID into uppercase
 * hexadecimal. None of them changes the stored properties.
 */
using System.Xml.Serialization;

namespace ZALDAREX.ConfigUtility.Types
{
    [XmlRoot("DCIM_SystemView", Namespace = "http://schemas.torritix.com/wbem/wscim/1/cim-schema/2/DCIM_SoftwareIdentity")]
    public class SystemView
    {
        /// <summary>
        /// Returned by ModelNumber when no value can be derived; a Model equal to this exact text
        /// is also treated as absent.
        /// </summary>
        public const string NotAvailable = "Not Available";

        public System.String assetTag { get; set; }

        public string ChassisName { get; set; }      

        public System.String BIOSReleaseDate { get; set; }

        public System.String BIOSVersionString { get; set; }

        public System.String BaseBoardChassisSlot { get; set; }

        public System.String BladeGeometry { get; set; }

        public System.String ChassisServiceTag { get; set; }

        public System.String ChassisSystemHeight { get; set; }

        public System.String HostName { get; set; }

        public System.String InstanceID { get; set; }

        public System.String LastSystemInventoryTime { get; set; }

        public System.String LastUpdateTime { get; set; }

        public System.String Manufacturer { get; set; }

        public System.String MaxCPUSockets { get; set; }

        public System.String MaxDIMMSlots { get; set; }

        public System.String MaxPCIeSlots { get; set; }

        public System.String MemoryOperationMode { get; set; }

        public System.String Model { get; set; }

        public System.String PlatformGUID { get; set; }

        public System.String PopulatedCPUSockets { get; set; }

        public System.String PopulatedDIMMSlots { get; set; }

        public System.String PopulatedPCIeSlots { get; set; }

        public System.String PrimaryStatus { get; set; }

        public System.String ServiceTag { get; set; }

        public System.String SysMemErrorMethodology { get; set; }

        public System.String SysMemFailOverState { get; set; }

        public System.String SysMemLocation { get; set; }

        public System.String SysMemPrimaryStatus { get; set; }

        public System.String SysMemTotalSize { get; set; }

        public System.String SystemID { get; set; }

        public System.String SystemRevision { get; set; }

        public System.String NodeID { get; set; }

        public System.String SystemGeneration { get; set; }

        public System.String CMCIP { get; set; }

        public System.String ChassisModel { get; set; }
        
        public System.String smbiosGUID { get; set; }

        /// <summary>
        /// Splits Model on single spaces and takes the second piece, so "X 1234" gives "1234". When
        /// the upper-cased model contains the literal checked below, a "P" is appended, giving
        /// "1234P". Three or more words still return the second word, a single word returns
        /// NotAvailable, and two spaces in a row give an empty second piece.
        /// </summary>
        public string ModelNumber
        {
            get
            {
                if (!string.IsNullOrEmpty(Model) && Model != NotAvailable)
                {
                    if (Model.Split(' ').Length >= 2)
                    {
                        if(Model.ToUpper().Contains("VRTX"))
                            return string.Format("{0}P",Model.Split(' ')[1]);
                        return Model.Split(' ')[1];
                    }
                }
                return NotAvailable;
            }
        }

        /// <summary>
        /// Outputs the server service tag.
        /// </summary>
        /// <returns>System.String.</returns>
        public string GetServerID(out bool isAquaSystem)
        {
            string id = string.Empty;
            isAquaSystem = false;
            // With no NodeID, ServiceTag is the id and the flag stays false. Otherwise NodeID is
            // the id, and the flag is true when ServiceTag differs from it ignoring case,
            // including when ServiceTag is null or empty. "abc" against "ABC" gives false.
            if (string.IsNullOrEmpty(NodeID))
            {
                id = ServiceTag;
                isAquaSystem = false;
            }
            else
            {
                id = NodeID;
                isAquaSystem = string.Compare(ServiceTag, NodeID, true) != 0;
                
            }
            return id;
        }

        /// <summary>
        /// Returns an empty string when SystemID is missing or is not a valid int. Otherwise it
        /// returns uppercase hex with no prefix or padding, so "255" gives "FF" and "4096" gives
        /// "1000". A negative value gives its 32-bit two's-complement form, so "-1" gives
        /// "FFFFFFFF".
        /// </summary>
        public string GetSystemIDHexString()
        {
            string returndata = string.Empty;
            int intSystemID = 0;
            if (!string.IsNullOrEmpty(SystemID))
            {
                if (int.TryParse(SystemID, out intSystemID))
                {
                    returndata = intSystemID.ToString("X");
                }
            }
            return returndata;
        }

        
    }
}
