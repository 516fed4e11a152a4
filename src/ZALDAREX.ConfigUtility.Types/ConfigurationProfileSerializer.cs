/*
 * Writes an object of type T to a file as XML and reads one back. Each call builds its own
 * XmlSerializer for T, so the type used to read a file must match the type used to write it. On
 * any failure the error is logged against the given host name and the exception is thrown again to
 * the caller.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using ZALDAREX.ConfigUtility.Common;

namespace ZALDAREX.ConfigUtility.Types
{
    /// <summary>
    /// Handles Serialize  and Deserilaize 
    /// </summary>
    public class ConfigurationProfileSerializer
    {
        /// <summary>
        /// Serialize the specified file name.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="hostName">Host Name.</param>
        /// <param name="filename">The file name.</param>
        /// <param name="objConfigurationProfile">ConfigurationXML.</param>
        public static void Serialize<T>(string hostName, string filename, T objConfigurationProfile)
        {
            // Opening the writer creates or overwrites the file; this happens before the try, so a
            // failure to open the file propagates without being logged.
            using (StreamWriter writer = new StreamWriter(filename))
            {
                try
                {
                    // The serializer is built from the declared type T, not from the object's
                    // runtime type.
                    XmlSerializer serializer = new XmlSerializer(typeof(T));
                    serializer.Serialize(writer, objConfigurationProfile);
                }
                catch (Exception ex)
                {
                    ZALDAREXUtilLogger.Instance.WriteServerError(hostName, "Exception while serializing data.", ex);
                    throw ex;
                }
            }

        }

        /// <summary>
        /// Des the serialize.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="hostName">Host Name.</param>
        /// <param name="filename">The file name.</param>
        /// <returns></returns>
        public static T DeSerialize<T>(string hostName, string filename)
        {
            // Only there for definite assignment: every path either assigns t or throws.
            T t = default(T);
            using (StreamReader reader = new StreamReader(filename))
            {
                try
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(T));
                    // Deserialize returns object, so it is cast to T.
                    t = (T)serializer.Deserialize(reader);
                }
                catch (Exception ex)
                {
                    ZALDAREXUtilLogger.Instance.WriteServerError(hostName, "Exception while serializing data.", ex);
                    throw ex;
                }
            }
            return t;
        }
    }
}
