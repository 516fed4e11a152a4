/*
 * Tests MachineVariable.ReadCSVFile. It reads lines made of a service tag followed by
 * comma-separated name=value pairs into a dictionary keyed by service tag and then by variable
 * name. A valid file gives an empty error. A single bad line empties the whole result and returns
 * that line's error followed by a newline.
 */
using System;
using System.Collections.Generic;
using Xunit;

namespace ZALDAREX.ConfigUtility.Types.Tests
{
    public class MachineVariableTests
    {
        [Fact]
        public void CsvLinesBecomeVariablesPerServiceTag()
        {
            string file = Support.TempFile("mv.csv", "ABC1234,BootMode=Uefi,Password=\nXYZ9876, HddSeq = RAID.Integrated.1-1 \n");
            string error;

            Dictionary<string, Dictionary<string, MachineVariable>> hosts = MachineVariable.ReadCSVFile(file, out error);

            Assert.Equal(string.Empty, error);
            Assert.Equal(2, hosts.Count);
            // Both key levels ignore case, and spaces around names and values are trimmed. An
            // empty value after "=" is kept as empty text.
            Assert.Equal("Uefi", hosts["abc1234"]["bootmode"].VariableValue);
            Assert.Equal(string.Empty, hosts["ABC1234"]["Password"].VariableValue);
            Assert.Equal("RAID.Integrated.1-1", hosts["XYZ9876"]["HddSeq"].VariableValue);
        }

        [Theory]
        [InlineData("BAD TAG,BootMode=Uefi", "Error in line number 2 : Invalid Service Tag")]
        [InlineData("ABC1234,_BootMode=Uefi", "Error in line number 2 : Invalid Machine Variable")]
        [InlineData("ABC1234,BootMode=U efi", "Error in line number 2 : Invalid value for machine variable BootMode")]
        [InlineData("ABC1234,BootMode=a(b)", "Error in line number 2 : Invalid value for machine variable BootMode")]
        [InlineData("\nBAD TAG,BootMode=Uefi", "Error in line number 3 : Invalid Service Tag")]
        [InlineData("ABC1234,BootMode", "Error in line number 2 : Invalid entry for machine variable")]
        [InlineData("ABC1234", "Invalid entry")]
        public void BadLineGivesNoVariablesAndItsError(string badLine, string expectedError)
        {
            string file = Support.TempFile("mv.csv", "XYZ9876,BootMode=Bios\n" + badLine + "\n");
            string error;

            Dictionary<string, Dictionary<string, MachineVariable>> hosts = MachineVariable.ReadCSVFile(file, out error);

            Assert.Empty(hosts);
            // Even though the first line is valid, the dictionary is empty: one bad line voids the
            // whole file.
            Assert.Equal(expectedError + Environment.NewLine, error);
        }
    }
}
