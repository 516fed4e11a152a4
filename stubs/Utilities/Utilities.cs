// Stand-in for the outside Utilities library (FilePathAbsolute, DirectoryPathAbsolute, UNCAccess),
// which no registry serves. Only the members that ShareDetails.VerifyFilePath calls.
using System;
using System.IO;
using System.Security;

namespace Utilities
{
    /// <summary>
    /// An absolute file path.
    /// </summary>
    public class FilePathAbsolute
    {
        private readonly string path;

        public FilePathAbsolute(string path)
        {
            this.path = path;
        }

        public bool Exists
        {
            get { return File.Exists(path); }
        }

        /// <summary>
        /// The extension with its dot, e.g. ".xml".
        /// </summary>
        public string FileExtension
        {
            get { return Path.GetExtension(path); }
        }

        public DirectoryPathAbsolute ParentDirectoryPath
        {
            get { return new DirectoryPathAbsolute(Path.GetDirectoryName(Path.GetFullPath(path))); }
        }
    }

    /// <summary>
    /// An absolute directory path.
    /// </summary>
    public class DirectoryPathAbsolute
    {
        private readonly string path;

        internal DirectoryPathAbsolute(string path)
        {
            this.path = path;
        }

        public DirectoryInfo DirectoryInfo
        {
            get { return new DirectoryInfo(path); }
        }
    }

    /// <summary>
    /// Connects to a share. This platform has no call that logs on to a Windows share,
    /// so the connection opens the folder and lists it; the credentials are not used.
    /// </summary>
    public class UNCAccess
    {
        public UNCAccess(string path, string userName, string domain, SecureString password)
        {
            try
            {
                Directory.GetFileSystemEntries(path);
            }
            catch (Exception ex)
            {
                throw new IOException(string.Format("Cannot connect to {0}: {1}", path, ex.Message), ex);
            }
        }
    }
}
