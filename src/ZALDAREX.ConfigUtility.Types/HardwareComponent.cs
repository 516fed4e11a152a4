using System;
using System.Text;
using System.Xml.Serialization;

namespace ZALDAREX.ConfigUtility.Types
{
    /// <summary>
    /// DCIM_NICView
    /// </summary>
    [Serializable]
    [XmlRoot("DCIM_NICView", Namespace = "http://schemas.torritix.com/wbem/wscim/1/cim-schema/2/DCIM_NICView")]
    public class DCIM_NICView : IHardwareComponent
    {
        #region "members"

        private string _busNumber = string.Empty;
        /// <summary>
        /// Gets or sets the bus number.
        /// </summary>
        /// <value>The bus number.</value>
        public string BusNumber
        { 
            // Auto-implemented, so it starts as null rather than string.Empty, as do the other
            // auto-implemented properties here.
            get;
            set; 
        }

        private string _nicMode = string.Empty;
        /// <summary>
        /// Gets or sets the nic mode.
        /// </summary>
        /// <value>The nic mode.</value>
        public string NicMode
        { 
            // The getter returns what Helper.NicMode makes of the stored raw value, not the raw
            // value itself. XmlSerializer writes public properties through their getters, so
            // serializing emits the mapped form, and reading that back stores the mapped form as
            // raw.
            get
            {
                return Helper.NicMode(_nicMode);
            }
            set { _nicMode = value; }
        }

        private string _fCoEOffloadMode = string.Empty;
        /// <summary>
        /// Gets or sets the f co e offload mode.
        /// </summary>
        /// <value>The f co e offload mode.</value>
        public string FCoEOffloadMode 
        {
            // Uses the same Helper.NicMode mapping as NicMode, so both modes are reported in one
            // vocabulary.
            get
            {
                return Helper.NicMode(_fCoEOffloadMode);
            }
            set
            {
                this._fCoEOffloadMode = value;
            }
        }

        private string _iScsiOffloadMode = string.Empty;
        /// <summary>
        /// Gets or sets the iscsi offload mode.
        /// </summary>
        /// <value>The iscsi offload mode.</value>
        public string IScsiOffloadMode 
        {
            // IScsiOffloadMode and iScsiOffloadMode read and write the same field: whichever of
            // the two element names the XML carries fills it, setting one changes the other, and
            // serializing writes both elements with the same mapped value.
            get
            {
                return Helper.NicMode(_iScsiOffloadMode);
            }
            set
            {
                _iScsiOffloadMode = value;
            }
        }

        /// <summary>
        /// Gets or sets the iscsi offload mode.
        /// </summary>
        /// <value>The iscsi offload mode.</value>
        public string iScsiOffloadMode 
        {
            get
            {
                return Helper.NicMode(_iScsiOffloadMode);
            }
            set
            {
                _iScsiOffloadMode = value;
            }
        }

        private string _maxBandwidth = string.Empty;
        /// <summary>
        /// Gets or sets the max bandwidth.
        /// </summary>
        /// <value>The max bandwidth.</value>
        public string MaxBandwidth 
        {
            get { return _maxBandwidth; }
            set { _maxBandwidth = value; }
        }

        private string _minBandwidth = string.Empty;
        /// <summary>
        /// Gets or sets the min bandwidth.
        /// </summary>
        /// <value>The min bandwidth.</value>
        public string MinBandwidth 
        {
            get { return _minBandwidth; }
            set { _minBandwidth = value; }
        }

        private string _wwpn = string.Empty;
        /// <summary>
        /// Gets or sets the WWPN.
        /// </summary>
        /// <value>The WWPN.</value>
        public string WWPN 
        {
            get { return _wwpn; }
            set { _wwpn = value; }
        }

        private string _fQDD = string.Empty;
        /// <summary>
        /// Gets or sets the FQDD.
        /// </summary>
        /// <value>The FQDD.</value>
        public string FQDD 
        {
            get;
            set;
        }

        private string _currentMACAddress = string.Empty;
        /// <summary>
        /// Gets or sets the current MAC address.
        /// </summary>
        /// <value>The current MAC address.</value>
        public string CurrentMACAddress 
        {
            get;
            set;
        }

        private string _dataBusWidth = string.Empty;
        /// <summary>
        /// Gets or sets the width of the data bus.
        /// </summary>
        /// <value>The width of the data bus.</value>
        public string DataBusWidth 
        {
            // Stored raw and shown through Helper.DataBusWidth, so the value read can differ from
            // the value set.
            get
            {
                return Helper.DataBusWidth(_dataBusWidth);
            }
            set { _dataBusWidth = value; }
        }

        private string _deviceNumber = string.Empty;
        /// <summary>
        /// Gets or sets the device number.
        /// </summary>
        /// <value>The device number.</value>
        public string DeviceNumber 
        { 
            get;
            set;
        }

        private string _firmwareBootCodeVersion = string.Empty;

        private string _firmwareIPMIVersion = string.Empty;

        private string _firmwareMBAVersion = string.Empty;

        private string _firmwareNCSIVersion = string.Empty;

        private string _firmwareUMPVersion = string.Empty;

        private string _firmwareiSCSIBootVersion = string.Empty;

        private string _functionNumber = string.Empty;
        /// <summary>
        /// Gets or sets the function number.
        /// </summary>
        /// <value>The function number.</value>
        public string FunctionNumber
        {
            get;
            set;
        }

        private string _instanceID = string.Empty;
        /// <summary>
        /// Gets or sets the instance ID.
        /// </summary>
        /// <value>The instance ID.</value>
        public string InstanceID
        {
            get;set;
        }

        private string _lastSystemInventoryTime = string.Empty;
        /// <summary>
        /// Gets or sets the last system inventory time.
        /// </summary>
        /// <value>The last system inventory time.</value>
        public string LastSystemInventoryTime 
        {
            // The time is kept as the received string and only passed through Helper when read, so
            // nothing here parses it or rejects bad input.
            get { return Helper.LastSystemInventoryTime(_lastSystemInventoryTime); }
            set { _lastSystemInventoryTime = value; }
        }

        private string _lastUpdateTime = string.Empty;
        /// <summary>
        /// Gets or sets the last update time.
        /// </summary>
        /// <value>The last update time.</value>
        public string LastUpdateTime 
        {
            get
            {
                return Helper.LastUpdateTime(_lastUpdateTime);
            }
            set { _lastUpdateTime = value; }
        }

        private string _productName = string.Empty;
        /// <summary>
        /// Gets or sets the name of the product.
        /// </summary>
        /// <value>The name of the product.</value>
        public string ProductName 
        {
            get;
            set;
        }

        private string _pCIDeviceID = string.Empty;
        /// <summary>
        /// Gets or sets the PCI device ID.
        /// </summary>
        /// <value>The PCI device ID.</value>
        public string PCIDeviceID 
        {
            get;
            set;
        }

        private string _pCISubDeviceID = string.Empty;
        /// <summary>
        /// Gets or sets the PCI sub device ID.
        /// </summary>
        /// <value>The PCI sub device ID.</value>
        public string PCISubDeviceID 
        {
            get;
            set;
        }

        private string _pCISubVendorID = string.Empty;
        /// <summary>
        /// Gets or sets the PCI sub vendor ID.
        /// </summary>
        /// <value>The PCI sub vendor ID.</value>
        public string PCISubVendorID 
        {
            get;
            set;
        }

        private string _pCIVendorID = string.Empty;
        /// <summary>
        /// Gets or sets the PCI vendor ID.
        /// </summary>
        /// <value>The PCI vendor ID.</value>
        public string PCIVendorID 
        {
            get;
            set;
        }

        private string _permanentMACAddress = string.Empty;
        /// <summary>
        /// Gets or sets the permanent MAC address.
        /// </summary>
        /// <value>The permanent MAC address.</value>
        public string PermanentMACAddress 
        {
            get;
            set;
        }

        private string _permanentiSCSIMACAddress = string.Empty;
        /// <summary>
        /// Gets or sets the permanenti SCSI MAC address.
        /// </summary>
        /// <value>The permanenti SCSI MAC address.</value>
        public string PermanentiSCSIMACAddress 
        {
            get;
            set;
        }

        private string _slotLength = string.Empty;
        /// <summary>
        /// Gets or sets the length of the slot.
        /// </summary>
        /// <value>The length of the slot.</value>
        public string SlotLength 
        {
            // Helper.SlotLenght is called by that exact name; a rename must change both places.
            get
            {
                return Helper.SlotLenght(_slotLength);
            }
            set { _slotLength = value; }
        }

        private string _slotType = string.Empty;
        /// <summary>
        /// Gets or sets the type of the slot.
        /// </summary>
        /// <value>The type of the slot.</value>
        public string SlotType 
        {
            get
            {
                return Helper.SlotType(_slotType);
            }
            set { _slotType = value; }
        }
        #endregion

        #region "Member functions"

        /// <summary>
        /// Returns a <see cref="System.String"/> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String"/> that represents this instance.
        /// </returns>
        public override String ToString()
        {
            // Every instance returns the same fixed text, so it cannot tell two NICs apart;
            // getDesc gives the identifying fields.
            return "NIC";
        }

        /// <summary>
        /// Gets the desc.
        /// </summary>
        /// <returns></returns>
        public string getDesc()
        {
            // A null property concatenates as an empty string, so unset fields leave a bare label
            // instead of throwing. There is no space after each '=': BusNumber "3" gives ",
            // BusNumber =3".
            StringBuilder strBuilder = new StringBuilder();
            strBuilder.Append("CurrentMACAddress =" + this.CurrentMACAddress);
            // The Manufacturer label is filled from ProductName.
            strBuilder.Append(", Manufacturer =" + this.ProductName);
            strBuilder.Append(", BusNumber =" + this.BusNumber);

            return strBuilder.ToString();
        }

        #endregion "Member functions"
    }
}
