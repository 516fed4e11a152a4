/*
 * Tests ConfigurationProfileSerializer, which writes an object to an XML file and reads it back,
 * logging under the given host name. Reading maps namespaced WS-Man output documents onto their
 * types, and the setters' decoding runs along the way. A file that is not XML, or whose root does
 * not fit the requested type, is logged as an error for that host and rethrown as
 * InvalidOperationException.
 */
using System;
using Xunit;

namespace ZALDAREX.ConfigUtility.Types.Tests
{
    public class ConfigurationProfileSerializerTests
    {
        /// <summary>
        /// Each document below appends a class name to this prefix to form its element namespace.
        /// </summary>
        private const string Schema = "http://schemas.torritix.com/wbem/wscim/1/cim-schema/2/";

        [Fact]
        public void ProfileIsWrittenAndReadBack()
        {
            // An empty file is enough, since Serialize writes the whole document into it.
            string file = Support.TempFile("job.xml", "");
            DCIM_LifecycleJob job = new DCIM_LifecycleJob { InstanceID = "JID_001", JobStatus = "Completed", PercentComplete = "100" };

            ConfigurationProfileSerializer.Serialize("host1", file, job);
            DCIM_LifecycleJob read = ConfigurationProfileSerializer.DeSerialize<DCIM_LifecycleJob>("host1", file);

            Assert.Equal("JID_001", read.InstanceID);
            Assert.Equal("Completed", read.JobStatus);
            Assert.Equal("100", read.PercentComplete);
        }

        [Fact]
        public void WsManDocumentsAreReadIntoTheirTypes()
        {
            string rs = Support.TempFile("rs.xml", "<n1:GetRSStatus_OUTPUT xmlns:n1=\"" + Schema + "DCIM_LCService\">"
                + "<n1:Message>Lifecycle Controller Remote Services is ready.</n1:Message><n1:ReturnValue>0</n1:ReturnValue>"
                + "<n1:Status>Ready</n1:Status></n1:GetRSStatus_OUTPUT>");
            string api = Support.TempFile("api.xml", "<n1:GetRemoteServicesAPIStatus_OUTPUT xmlns:n1=\"" + Schema + "DCIM_LCService\">"
                + "<n1:LCStatus>0</n1:LCStatus><n1:ServerStatus>2</n1:ServerStatus><n1:Status>1</n1:Status></n1:GetRemoteServicesAPIStatus_OUTPUT>");
            string nic = Support.TempFile("nic.xml", "<n1:DCIM_NICView xmlns:n1=\"" + Schema + "DCIM_NICView\">"
                + "<n1:FQDD>NIC.Integrated.1-1-1</n1:FQDD><n1:NicMode>3</n1:NicMode></n1:DCIM_NICView>");
            string system = Support.TempFile("system.xml", "<n1:DCIM_SystemView xmlns:n1=\"" + Schema + "DCIM_SoftwareIdentity\">"
                + "<n1:Model>PowerEdge R740</n1:Model><n1:ServiceTag>ABC1234</n1:ServiceTag></n1:DCIM_SystemView>");

            DCIM_RSStatus rsStatus = ConfigurationProfileSerializer.DeSerialize<DCIM_RSStatus>("host1", rs);
            Assert.Equal("Ready", rsStatus.Status);
            // ReturnValue and Status are ints, so they are compared with enum values cast to int.
            Assert.Equal((int)RSStatus_ReturnValue.Success, rsStatus.ReturnValue);
            DCIM_RemoteServiceStatus apiStatus = ConfigurationProfileSerializer.DeSerialize<DCIM_RemoteServiceStatus>("host1", api);
            Assert.Equal(2, apiStatus.ServerStatus);
            Assert.Equal((int)RemoteServiceStatus.NotReady, apiStatus.Status);
            DCIM_NICView nicView = ConfigurationProfileSerializer.DeSerialize<DCIM_NICView>("host1", nic);
            Assert.Equal("NIC.Integrated.1-1-1", nicView.FQDD);
            // The code "3" in the document reads back as "Disabled", so setter decoding also runs
            // during deserialisation.
            Assert.Equal("Disabled", nicView.NicMode);
            SystemView systemView = ConfigurationProfileSerializer.DeSerialize<SystemView>("host1", system);
            Assert.Equal("ABC1234", systemView.ServiceTag);
            // ModelNumber is derived from the deserialised Model rather than read from the file.
            Assert.Equal("R740", systemView.ModelNumber);
        }

        [Fact]
        public void FileNotValidForTheTypeIsLoggedAndThrown()
        {
            string notXml = Support.TempFile("broken.xml", "this is not xml");
            string otherRoot = Support.TempFile("other.xml", "<DCIM_LifecycleJob xmlns=\"" + Schema + "DCIM_LifecycleJob\"/>");

            // XmlSerializer reports both malformed XML and an unexpected root element as
            // InvalidOperationException.
            Assert.Throws<InvalidOperationException>(() => ConfigurationProfileSerializer.DeSerialize<SystemView>("badhost7", notXml));
            // The file is well-formed, but its root is in the job's namespace rather than the one
            // SystemView expects, so it is rejected.
            Assert.Throws<InvalidOperationException>(() => ConfigurationProfileSerializer.DeSerialize<SystemView>("badhost8", otherRoot));

            string log = Support.Log();
            // The host name passed in goes into the log line, so two distinct host names tell the
            // two failures apart in the shared log.
            Assert.Contains("ERROR [badhost7] Exception while serializing data. System.InvalidOperationException", log);
            Assert.Contains("ERROR [badhost8]", log);
        }
    }
}
