/*
 * Tests the credential types. AuthInfo and ShareDetails hold a password as a SecureString;
 * CreateEncrypetedPin produces an encrypted pin, RepolulatePin restores the SecureString from it,
 * and Dispose disposes it. ShareDetails also splits a share path and a qualified user into parts
 * and makes encrypted and decrypted copies. Its VerifyFilePath returns an empty string for an
 * existing XML file and error text otherwise.
 */
using System;
using System.IO;
using System.Security;
using Xunit;

namespace ZALDAREX.ConfigUtility.Types.Tests
{
    public class AuthInfoTests
    {
        [Fact]
        public void PasswordIsKeptEncryptedAndRestored()
        {
            SecureString password = Support.Secure("Calvin!2024");
            AuthInfo auth = new AuthInfo("root", password, true, false);

            auth.CreateEncrypetedPin();
            // Only the user name and the encrypted pin are carried over, so RepolulatePin has to
            // rebuild Pwd from EncrytedPin alone.
            AuthInfo restored = new AuthInfo { UserName = "root", EncrytedPin = auth.EncrytedPin };
            restored.RepolulatePin();

            Assert.NotEmpty(auth.EncrytedPin);
            Assert.DoesNotContain("Calvin!2024", auth.EncrytedPin);
            Assert.Equal("Calvin!2024", Support.Plain(restored.Pwd));
            auth.Dispose();
            // Disposing the AuthInfo disposes the very SecureString passed to its constructor, so
            // the caller's object is unusable afterwards.
            Assert.Throws<ObjectDisposedException>(() => password.AppendChar('x'));
        }

        [Fact]
        public void NoPasswordCannotBeEncrypted()
        {
            // A null password makes CreateEncrypetedPin throw ArgumentNullException instead of
            // storing some pin.
            Assert.Throws<ArgumentNullException>(() => new AuthInfo("root", null).CreateEncrypetedPin());
        }
    }

    public class ShareDetailsTests
    {
        private static readonly string Sep = Path.DirectorySeparatorChar.ToString();

        [Fact]
        public void ShareIsReadFromPathAndUser()
        {
            // Built with the platform separator, so the split works on either OS. The part of the
            // user before the separator becomes Workgroup, and the part after it becomes UserName.
            ShareDetails share = new ShareDetails(Sep + Sep + "10.0.0.5" + Sep + "share" + Sep + "image.iso", "LAB" + Sep + "admin", Support.Secure("pin"));

            Assert.Equal("10.0.0.5", share.IpAddress);
            Assert.Equal("share", share.ShareName);
            Assert.Equal("image.iso", share.IsoName);
            Assert.Equal("LAB", share.Workgroup);
            Assert.Equal("admin", share.UserName);
        }

        [Fact]
        public void EncryptedCopyDecryptsToThePin()
        {
            string path = Sep + Sep + "10.0.0.5" + Sep + "share" + Sep + "image.iso";
            ShareDetails share = new ShareDetails(path, "LAB" + Sep + "admin", Support.Secure("S3cr3t"));
            share.CreateEncrypetedPin();

            ShareDetails encrypted = share.EncryptShareDetails("k");
            ShareDetails decrypted = encrypted.DecryptShareDetails("k");
            // Changing the encrypted copy after decrypting shows the copies share no state: the
            // source and the decrypted copy keep the original path.
            encrypted.Path = "changed";

            Assert.Equal(path, share.Path);
            // EncryptShareDetails copies the pin's encrypted text unchanged and keeps the user
            // name and workgroup readable.
            Assert.Equal(share.EncrytedPin, encrypted.EncrytedPin);
            Assert.Equal("admin", encrypted.UserName);
            Assert.Equal("LAB", encrypted.Workgroup);
            Assert.NotSame(encrypted, decrypted);
            Assert.Equal(path, decrypted.Path);
            Assert.Equal("S3cr3t", Support.Plain(decrypted.UserPIN));
            share.Dispose();
            // UserPIN is the SecureString given to the constructor, and share.Dispose disposes it.
            Assert.Throws<ObjectDisposedException>(() => share.UserPIN.AppendChar('x'));
        }

        [Fact]
        public void PinIsKeptWhenNoEncryptedPinIsThere()
        {
            SecureString pin = Support.Secure("pin");
            ShareDetails share = new ShareDetails(Sep + Sep + "10.0.0.5" + Sep + "share", "admin", pin);

            share.RepolulatePin();

            // With no encrypted pin, RepolulatePin keeps the existing SecureString and only logs
            // an INFO entry.
            Assert.Same(pin, share.UserPIN);
            Assert.Contains("INFO [RepolulatePin:]  sUserPIN is null", Support.Log());
        }

        [Fact]
        public void XmlFileOnReachableShareVerifies()
        {
            string file = Support.TempFile("profile.XML", "<profile/>");

            // The extension check ignores case, since ".XML" passes, and a reachable local folder
            // is accepted as the share.
            Assert.Equal(string.Empty, ShareDetails.VerifyFilePath(file, "LAB" + Sep + "admin", Support.Secure("pin")));
        }

        [Fact]
        public void MissingOrNonXmlFileIsAnError()
        {
            // The directory is never created, so the file cannot exist.
            string missing = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "profile.xml");
            string text = Support.TempFile("profile.txt", "<profile/>");

            Assert.NotEqual(string.Empty, ShareDetails.VerifyFilePath(missing, "admin", Support.Secure("pin")));
            Assert.NotEqual(string.Empty, ShareDetails.VerifyFilePath(text, "admin", Support.Secure("pin")));
        }
    }
}
