/*
 * Tests that raw inventory codes become display text. The Helper decoders map code strings to
 * labels, return "Unknown" for an unrecognised code and return null for empty or null input.
 * DCIM_NICView applies the same decoding when its properties are set, and DCIM_NICViewComparer
 * orders views by FQDD. SystemView tests cover the model number derived from the model text, the
 * choice between service tag and node ID, and the system ID in hex. The last test covers the "Not
 * Available" fallback of the system wrapper.
 */
using System.Collections.Generic;
using Xunit;

namespace ZALDAREX.ConfigUtility.Types.Tests
{
    public class InventoryDecodingTests
    {
        [Fact]
        public void CodesAreDecodedToDisplayText()
        {
            Assert.Equal("Degraded", Helper.PrimaryStatus("2"));
            Assert.Equal("Fully Redundant", Helper.RedundancyStatus("2"));
            Assert.Equal("8x or x8", Helper.DataBusWidth("000B"));
            Assert.Equal("PCI Express Gen 3 x16", Helper.SlotType("00B6"));
            Assert.Equal("Single-bit ECC", Helper.CacheErrorMethodology("5"));
            Assert.Equal("RAID50", Helper.RAIDTypes("8192"));
            Assert.Equal("1MB", Helper.StripeSize("2048"));
            Assert.Equal("PCI add-on card", Helper.SysMemLocation("6"));
            Assert.Equal("Enabled", Helper.NicMode("2"));
            Assert.Equal("16 Gbps", Helper.PortSpeed("4"));
            // GetStringItems joins the items with a comma and no space.
            Assert.Equal("a,b", Helper.GetStringItems(new[] { "a", "b" }));
            // The input is a CIM datetime (digits, fraction, offset); the result drops the
            // fraction and the offset.
            Assert.Equal("2023-01-02T03:04:05", Helper.LastUpdateTime("20230102030405.000000+000"));
        }

        [Fact]
        public void UnknownCodeAndNoValue()
        {
            Assert.Equal("Unknown", Helper.RAIDStatus("99"));
            // Empty and null give null rather than "Unknown", so a missing value stays distinct
            // from an unrecognised code.
            Assert.Null(Helper.RAIDStatus(""));
            Assert.Null(Helper.LinkStatus(null));
            Assert.Null(Helper.GetStringItems(null));
        }

        [Fact]
        public void NicViewsAreDecodedAndOrderedByFqdd()
        {
            // Decoding happens in the setters: the NicMode, DataBusWidth and SlotLength codes set
            // here read back as text in the asserts below.
            DCIM_NICView second = new DCIM_NICView { FQDD = "NIC.Slot.2-1-1", NicMode = "3", DataBusWidth = "000A", SlotLength = "0004",
                CurrentMACAddress = "00:11:22:33:44:55", ProductName = "Broadcom", BusNumber = "4" };
            DCIM_NICView first = new DCIM_NICView { FQDD = "NIC.Integrated.1-1-1" };
            List<DCIM_NICView> nics = new List<DCIM_NICView> { second, first };

            // After sorting, the integrated NIC comes first, as "NIC.Integrated" precedes
            // "NIC.Slot" alphabetically.
            nics.Sort(new DCIM_NICViewComparer());

            Assert.Equal(new[] { first, second }, nics);
            Assert.Equal("Disabled", second.NicMode);
            Assert.Equal("4x or x4", second.DataBusWidth);
            Assert.Equal("Long Length", second.SlotLength);
            // A property that is never set stays null; no default text is supplied.
            Assert.Null(first.NicMode);
            // getDesc gives the MAC address, the product name labelled Manufacturer and the bus
            // number as "Name =value" pairs joined by ", ". ToString gives only the device kind.
            Assert.Equal("CurrentMACAddress =00:11:22:33:44:55, Manufacturer =Broadcom, BusNumber =4", second.getDesc());
            Assert.Equal("NIC", second.ToString());
        }
    }

    public class SystemIdentityTests
    {
        [Fact]
        public void ModelNumberOfSystems()
        {
            // ModelNumber is the word after the family name. A model with a further word after the
            // number gains a trailing "P", as the second case shows. A bare family name, or no
            // model at all, gives NotAvailable.
            Assert.Equal("R740", new SystemView { Model = "PowerEdge R740" }.ModelNumber);
            Assert.Equal("M630P", new SystemView { Model = "PowerEdge M630 VRTX" }.ModelNumber);
            Assert.Equal(SystemView.NotAvailable, new SystemView { Model = "PowerEdge" }.ModelNumber);
            Assert.Equal(SystemView.NotAvailable, new SystemView().ModelNumber);
        }

        [Fact]
        public void ServerIdIsNodeIdWhenThereIsOne()
        {
            bool isAquaSystem;
            // With no node ID the service tag is returned; otherwise the node ID is returned.
            // isAquaSystem is set only when the node ID differs from the tag ignoring case, so
            // abc1234 against ABC1234 does not count.
            Assert.Equal("ABC1234", new SystemView { ServiceTag = "ABC1234" }.GetServerID(out isAquaSystem));
            Assert.False(isAquaSystem);
            Assert.Equal("abc1234", new SystemView { ServiceTag = "ABC1234", NodeID = "abc1234" }.GetServerID(out isAquaSystem));
            Assert.False(isAquaSystem);
            Assert.Equal("NODE01", new SystemView { ServiceTag = "ABC1234", NodeID = "NODE01" }.GetServerID(out isAquaSystem));
            Assert.True(isAquaSystem);
        }

        [Fact]
        public void SystemIdInHex()
        {
            // SystemID is read as a decimal number and written in hex: 1575 = 6×256 + 2×16 + 7
            // gives "627". Text that is not a number gives an empty string.
            Assert.Equal("627", new SystemView { SystemID = "1575" }.GetSystemIDHexString());
            Assert.Equal(string.Empty, new SystemView { SystemID = "R740" }.GetSystemIDHexString());
        }

        [Fact]
        public void TorritixSystemShowsNotAvailableWhenUnknown()
        {
            TorritixSystem unknown = new TorritixSystem();
            TorritixSystem known = new TorritixSystem { ServiceTag = "ABC1234", HostName = "host1", IpAddress = "10.0.0.9",
                SystemView = new SystemView { Model = "PowerEdge R640" } };

            // Every property of an empty system, including Model and ModelNumber read through its
            // SystemView, falls back to "Not Available" rather than null.
            Assert.Equal(new[] { "Not Available", "Not Available", "Not Available", "Not Available", "Not Available" },
                new[] { unknown.ServiceTag, unknown.HostName, unknown.IpAddress, unknown.Model, unknown.ModelNumber });
            Assert.Equal(new[] { "ABC1234", "host1", "10.0.0.9", "PowerEdge R640", "R640" },
                new[] { known.ServiceTag, known.HostName, known.IpAddress, known.Model, known.ModelNumber });
        }
    }
}
