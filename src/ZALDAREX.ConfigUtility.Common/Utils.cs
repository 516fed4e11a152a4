using System.IO;
using System.Xml.Serialization;

namespace ZALDAREX.ConfigUtility.Common
{
    /// <summary>
    /// Stateless helpers shared by the utility.
    /// </summary>
    public static class Utils
    {
        /// <summary>
        /// Gets a separate copy of the object through its public read/write members.
        /// A SecureString is not copied: callers repopulate it from the encrypted pin.
        /// </summary>
        public static T DeepClone<T>(T obj)
        {
            // T must be something XmlSerializer accepts: a public type with a parameterless
            // constructor. Otherwise this constructor throws.
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            using (MemoryStream stream = new MemoryStream())
            {
                serializer.Serialize(stream, obj);
                // Rewinds so that Deserialize reads from the start of what was just written.
                stream.Position = 0;
                return (T)serializer.Deserialize(stream);
            }
        }
    }
}
