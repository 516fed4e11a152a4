/*
 * Helpers shared by the tests: unique temporary files, conversion between strings and
 * SecureString, and credentials holding only an encrypted pin. They also read the logger's file,
 * poll for a condition, and provide a minimal RETask whose work is a delegate.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;
using Xunit;
using ZALDAREX.ConfigUtility.Types;

namespace ZALDAREX.ConfigUtility.Types.Tests
{
    internal static class Support
    {
        public static string TempFile(string name, string content)
        {
            // A new directory for each call lets several tests use the same file name without
            // clashing; nothing removes these directories.
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string file = Path.Combine(dir, name);
            File.WriteAllText(file, content);
            return file;
        }

        public static SecureString Secure(string text)
        {
            SecureString secure = new SecureString();
            foreach (char c in text)
                secure.AppendChar(c);
            return secure;
        }

        public static string Plain(SecureString secure)
        {
            IntPtr ptr = Marshal.SecureStringToGlobalAllocUnicode(secure);
            // The unmanaged copy is zeroed and freed even when the conversion throws.
            try { return Marshal.PtrToStringUni(ptr); }
            finally { Marshal.ZeroFreeGlobalAllocUnicode(ptr); }
        }

        /// <summary>Credentials as a task receives them: only the encrypted pin.</summary>
        public static AuthInfo EncryptedAuth(string password)
        {
            AuthInfo auth = new AuthInfo("root", Secure(password));
            auth.CreateEncrypetedPin();
            // Dropping the clear-text password makes the task under test rebuild it from the
            // encrypted pin.
            auth.Pwd = null;
            return auth;
        }

        /// <summary>The log that ZALDAREXUtilLogger appends to.</summary>
        public static string Log()
        {
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ZALDAREXUtil.log");
            // ReadWrite sharing lets the read succeed while the logger may be appending.
            using (FileStream stream = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (StreamReader reader = new StreamReader(stream))
                return reader.ReadToEnd();
        }

        public static void WaitFor(Func<bool> condition)
        {
            Stopwatch watch = Stopwatch.StartNew();
            // Polls every 10 ms for up to 10 seconds, then asserts once more, so a timeout fails
            // the test instead of returning quietly.
            while (!condition() && watch.Elapsed < TimeSpan.FromSeconds(10))
                Thread.Sleep(10);
            Assert.True(condition());
        }
    }

    /// <summary>A task as a caller writes one: it overrides ProcessTask.</summary>
    internal class TestTask : RETask
    {
        private readonly Action<TestTask> body;

        public TestTask(Action<TestTask> body) : base("test")
        {
            this.body = body;
        }

        /// <summary>
        /// A null body makes ProcessTask do nothing.
        /// </summary>
        public override void ProcessTask()
        {
            if (body != null)
                body(this);
        }
    }
}
