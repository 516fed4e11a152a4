using System;
using ZALDAREX.ConfigUtility.Common;
using System.Security;

namespace ZALDAREX.ConfigUtility.Types
{
    /// <summary>
    /// Auth info class
    /// </summary>
    [Serializable]
    public class AuthInfo : IDisposable, IAuthInfo
    {
        /// <summary>
        /// Not written by binary serialization, so a deserialized instance has Pwd null until
        /// RepolulatePin rebuilds it from EncrytedPin.
        /// </summary>
        [NonSerialized]
        public SecureString Pwd;

        /// <summary>
        /// Both flags default to false, and the two-argument constructor passes false, so both
        /// certificate checks stay on unless a caller turns them off.
        /// </summary>
        private bool skipCAcheck;
        private bool skipCNcheck;


        /// <summary>
        /// Constructor
        /// </summary>
        public AuthInfo() { }

        /// <summary>
        /// Constructor
        /// </summary>
        public AuthInfo(string pUserName, SecureString pPassword, bool pSkipCAcheck, bool pSkipCNcheck)
        {
            this.sUserName = pUserName;
            this.Pwd = pPassword;
            skipCAcheck = pSkipCAcheck;
            skipCNcheck = pSkipCNcheck;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public AuthInfo(string pUserName, SecureString pPassword)
            : this(pUserName, pPassword, false, false)
        {
        }

        /// <summary>
        /// User name
        /// </summary>
        public string UserName
        {
            get { return sUserName; }
            set { sUserName = value; }
        }

        /// <summary>
        /// Skip CA cert authencation during authentication to WSMAN.Only for HTTPS case
        /// </summary>
        public bool SkipCAcheck
        {
            get
            {
                return this.skipCAcheck;
            }
            set
            {
                this.skipCAcheck = value;
            }
        }

        /// <summary>
        /// Skip CN cert authencation during authentication to WSMAN . Only for the HTTPS case
        /// </summary>
        public bool SkipCNcheck
        {
            get { return skipCNcheck; }
            set { skipCNcheck = value; }
        }

        /// <summary>
        /// release the securestring pointers to avoid the memory leaking caused by unreleased pointers.
        /// </summary>
        public void Dispose()
        {
            // Pwd can be null here, after the default constructor or after deserialization, so it
            // is only disposed when present.
            if (Pwd != null)
            {
                Pwd.Dispose();
            }
        }

        #region IAuthInfo Members

        string sUserName = string.Empty;

        string _encrytedPin = string.Empty;

        /// <summary>
        /// Gets the encryted pin.
        /// </summary>
        /// <value>The encryted pin.</value>
        public string EncrytedPin
        {
            get { return _encrytedPin; }
            set { _encrytedPin = value; }
        }

        /// <summary>
        /// Creates the encrypted pin.
        /// Precondition: PIN is not null
        /// </summary>
        public void CreateEncrypetedPin()
        {
            // Without a password there is nothing to encrypt, so this fails before touching
            // EncrytedPin.
            if (Pwd == null)
                throw new ArgumentNullException("sPwd is null");

            _encrytedPin = SecureStringHelper.GetSecureStringEncrypted(Pwd);
        }

        /// <summary>
        /// Repolulates the pin.
        /// </summary>
        public void RepolulatePin()
        {
            // Replaces the Pwd reference with a value rebuilt from EncrytedPin, which must already
            // hold output of CreateEncrypetedPin.
            Pwd = SecureStringHelper.GetSecureStringDecrypted(_encrytedPin);
        }
        #endregion
    }
}
