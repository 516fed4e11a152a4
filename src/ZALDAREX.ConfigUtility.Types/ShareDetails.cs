using System;
using ZALDAREX.ConfigUtility.Common;
using System.IO;
using Microsoft.Win32;
using Utilities;
using System.Security;


namespace ZALDAREX.ConfigUtility.Types
{
    /// <summary>
    /// User credentials and share details
    /// </summary>
    [Serializable]
    public class ShareDetails : IDisposable, IAuthInfo
    {

        /// <summary>
        /// Empty rather than null, so the getters never hand out null before anything is set.
        /// </summary>
        string sPath = string.Empty;
        string sUserName = string.Empty;
        string sPwdConfirm = string.Empty;
        string sWorkgroup = string.Empty;
        private const string EXTENSION_XML = ".xml";

        SecureString sUserPIN;

        /// <summary>
        /// Pin in chars
        /// </summary>
        private char[] spinInChars;
        /// <summary>
        /// Gets or sets the pin bytes.
        /// </summary>
        /// <value>The pin bytes.</value>
        public char[] PinInBytes
        {
            // Returns the array itself, not a copy; Dispose zeroes it, so any caller still holding
            // the reference sees only '\0' after that.
            get 
            { 
                return spinInChars; 
            }
            set 
            { 
                spinInChars = value; 
            }
        }
        
        public string PortNum;
        /// <summary>
        /// Constructor
        /// </summary>
        public ShareDetails() { }

        /// <summary>
        /// Constructor
        /// </summary>
        public ShareDetails(string pPath, string pUserName, SecureString userPIN)
        {
            this.sPath = pPath;
            // Goes through the UserName setter, so "LAB\admin" splits into Workgroup "LAB" and
            // UserName "admin".
            this.UserName = pUserName;
            this.sUserPIN = userPIN;
        }

        /// <summary>
        /// Path 
        /// </summary>
        public string Path
        {
            get { return sPath; }
            set { sPath = value; }
        }

        /// <summary>
        /// IP address
        /// </summary>
        public string IpAddress
        {
            get
            {
                return this.Path.Split(System.IO.Path.DirectorySeparatorChar)[2];
            }
        }

        /// <summary>
        /// User name
        /// </summary>
        public string UserName
        {
            get { return sUserName; }
            // Empty clears both user and workgroup. A name without the separator leaves Workgroup
            // as it was. Only the first two parts of "a\b\c" are kept. Null throws at Split.
            set
            {
                //Reset the values
                if (value == string.Empty)
                {
                    sUserName = string.Empty;
                    sWorkgroup = string.Empty;
                }
                else
                {
                    string[] parts;
                    char[] separator = { System.IO.Path.DirectorySeparatorChar };
                    parts = value.Split(separator);
                    if (parts.Length > 1)
                    {
                        sUserName = parts[1];
                        Workgroup = parts[0];
                    }
                    else
                    {
                        sUserName = value;
                    }

                }
            }
        }

        /// <summary>
        /// Workgroup
        /// </summary>
        public string Workgroup
        {
            get { return sWorkgroup; }
            set { sWorkgroup = value; }
        }

        /// <summary>
        /// Share name
        /// </summary>
        public string ShareName
        {
            // Index 3 of the same split is the share name; this needs at least four parts.
            get { return this.Path.Split(System.IO.Path.DirectorySeparatorChar)[3]; }
        }

        /// <summary>
        /// ISO image name in case of ISO url 
        /// </summary>
        public string IsoName
        {
            get
            {
                string[] parts = Path.Split(System.IO.Path.DirectorySeparatorChar);
                // The last part of the path. A path with no separator gives the whole string back.
                return parts[(parts.Length - 1)];
            }
        }

        /// <summary>
        /// User PIN
        /// </summary>
        public SecureString UserPIN
        {
            get { return sUserPIN; }
            set { sUserPIN = value; }
        }
      
        /// <summary>
        /// Empty means no encrypted PIN is held; RepolulatePin checks for this.
        /// </summary>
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
        /// Precondition: sUserPIN is not null
        /// </summary>
        public void CreateEncrypetedPin()
        {
            if (sUserPIN == null)
                throw new ArgumentNullException("sUserPIN is null");

            // Only the encrypted string is written; sUserPIN itself is left as it is.
            _encrytedPin = SecureStringHelper.GetSecureStringEncrypted(sUserPIN);
        }

        /// <summary>
        /// Repolulates the pin.
        /// </summary>
        public void RepolulatePin()
        {
            // With nothing encrypted, this logs and keeps the current UserPIN instead of replacing
            // it.
            if (_encrytedPin == string.Empty)
            {
                ZALDAREXUtilLogger.Instance.WriteServerInfo("RepolulatePin:", " sUserPIN is null ");
                return;

            }

            sUserPIN = SecureStringHelper.GetSecureStringDecrypted(_encrytedPin);
        }

        /// <summary>
        /// Confirm password
        /// </summary>
        public string ConfirmPwd
        {
            get { return sPwdConfirm; }
            set { sPwdConfirm = value; }
        }
        /// <summary>
        /// Validate share details entered by user
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="userName"></param>
        /// <param name="passWord"></param>
        /// <returns></returns>
        public static string VerifyFilePath(string filePath, string userName, SecureString passWord)
        {
            string strErrMgs = string.Empty;
            // Returns an empty string on success, otherwise the error message; it never throws for
            // a failed connection.
            FilePathAbsolute fileP = new FilePathAbsolute(filePath);
            //Verify the filepath exists and extension is .xml
            if (fileP.Exists && (string.Compare(fileP.FileExtension, EXTENSION_XML, true) == 0))
            {
                DirectoryPathAbsolute dirPath = fileP.ParentDirectoryPath;
                string shareDir = dirPath.DirectoryInfo.FullName;
                try
                {
                    // Falls back to the file path itself when no parent directory name comes back.
                    if (string.IsNullOrEmpty(shareDir))
                    {
                        shareDir = filePath;
                    }
                    ShareDetails shareDetails = new ShareDetails(shareDir, userName,
                                                                 passWord);
                    
                    #pragma warning disable 168,219                    
                    // Constructed only to test the connection. It throws when the share cannot be
                    // reached, and the catch below turns that into the returned message.
                    UNCAccess uncAccess = new UNCAccess(shareDetails.Path, shareDetails.UserName,
                                                        shareDetails.Workgroup, shareDetails.UserPIN);
                    #pragma warning restore 168,219
                }
                catch (Exception ex)
                {
                    strErrMgs = ex.Message;                    
                }
            }
            else
            {
                strErrMgs = "File does not exist or is not an .xml file";
            }
            return strErrMgs;
        }

        /// <summary>
        /// Encrypt the share details
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public ShareDetails EncryptShareDetails(string key)
        {
            // Gives a separate copy. Call CreateEncrypetedPin first so the copy carries the PIN as
            // EncrytedPin.
            return ZALDAREX.ConfigUtility.Common.Utils.DeepClone(this);
        }

        /// <summary>
        /// Decrypt the share details
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public ShareDetails DecryptShareDetails(string key)
        {
            ShareDetails shareDetails = ZALDAREX.ConfigUtility.Common.Utils.DeepClone(this);
            // UserPIN is rebuilt on the copy only, so this object is left unchanged.
            shareDetails.RepolulatePin();
            return shareDetails;
        }

        /// <summary>
        /// release the securestring pointers to avoid the memory leaking caused by unreleased pointers.
        /// </summary>
        public void Dispose()
        {
            // This object owns the SecureString it was given. Disposing it here also disposes the
            // caller's instance.
            if (sUserPIN != null)
                sUserPIN.Dispose();

            if (spinInChars != null)
            {
                // The characters are zeroed before the reference is dropped, so the PIN does not
                // stay in memory until garbage collection.
                Array.Clear(this.spinInChars, 0, this.spinInChars.Length);
                this.spinInChars = null;
            }
        }
    }
}
