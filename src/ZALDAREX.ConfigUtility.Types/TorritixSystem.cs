/*
 * Describes one target system for display. It holds three settable text values and a Model read
 * from the attached SystemView, and each getter substitutes "Not Available" when its value is null
 * or empty. ModelNumber is derived from Model, and LcAuthInfo and SystemView are stored as given.
 */
using ZALDAREX.ConfigUtility.Common;

namespace ZALDAREX.ConfigUtility.Types
{
    [System.Serializable]
    public class TorritixSystem
    {
        private const string NotAvailable = "Not Available";

        /// <summary>
        /// The setter stores the value as given, so assigning null or an empty string reads back as
        /// "Not Available", never as empty.
        /// </summary>
        public string ServiceTag
        {
            get
            {
                if (!string.IsNullOrEmpty(_serviceTag))
                {
                    return this._serviceTag;
                }
                else
                {
                    return NotAvailable;
                }
            }
            set
            {
                _serviceTag = value;
            }
        }

        public string HostName
        {
            get
            {
                if (!string.IsNullOrEmpty(_hostName))
                {
                    return this._hostName;
                }
                else
                {
                    return NotAvailable;
                }
            }
            set
            {
                _hostName = value;
            }
        }

        public string IpAddress
        {
            get
            {
                if (!string.IsNullOrEmpty(_ipAddress))
                {
                    return this._ipAddress;
                }
                else
                {
                    return NotAvailable;
                }
            }
            set
            {
                _ipAddress = value;
            }
        }

        /// <summary>
        /// Read-only and computed on every access from SystemView, so it follows later changes to
        /// that object. A null SystemView or an empty Model gives "Not Available".
        /// </summary>
        public string Model
        {
            get
            {
                if (SystemView != null && !string.IsNullOrEmpty(SystemView.Model))
                {
                    return SystemView.Model;
                }
                else
                {
                    return NotAvailable;
                }
            }
        }

        /// <summary>
        /// Needs exactly two space-separated words, unlike SystemView.ModelNumber, which accepts
        /// two or more and adds a suffix for some models. "X 1234" gives "1234", but "X 1234 Y"
        /// gives "Not Available".
        /// </summary>
        public string ModelNumber
        {
            get
            {
                if (Model != NotAvailable)
                {
                    if (Model.Split(' ').Length == 2)
                    {
                        return Model.Split(' ')[1];
                    }
                }
                return NotAvailable;
            }
        }

        public AuthInfo LcAuthInfo { get; set; }

        public SystemView SystemView { get; set; }

        //private backing storage variable for public properties.
        private string _serviceTag = string.Empty;
        /// <summary>
        /// Starting these fields at empty means a new instance reports "Not Available" for all
        /// three values until they are set.
        /// </summary>
        private string _hostName = string.Empty;
        private string _ipAddress = string.Empty;

    }
}
