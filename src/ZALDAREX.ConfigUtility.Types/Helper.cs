/*
 * Turns raw inventory values, which arrive as strings, into display text. Almost every method
 * follows one pattern. Null or empty input returns null; otherwise an exact, case-sensitive switch
 * maps a listed code to its label, and any other text falls to a default of "Unknown". Two methods
 * reshape a compact 14-character timestamp into a dashed and colon-separated form, one joins a
 * string array with commas, and one passes non-empty text through. The methods keep no state and
 * do not call each other, so each can be changed on its own.
 */
using System;
using System.Text;

namespace ZALDAREX.ConfigUtility.Types
{
    public static class Helper
    {
        #region SystemView Related Methods
        /// <summary>
        /// Markers the SystemView methods.
        /// </summary>
        /// <param name="val">The value.</param>
        /// <returns>System.String.</returns>

        public static string LastSystemInventoryTime(string val)
        {
            string status = null;

            // Only null and empty are screened out here, so whitespace-only or short text goes on
            // to the Substring calls.
            if (!string.IsNullOrEmpty(val))
            {
                StringBuilder sb = new StringBuilder();
                // Input shorter than 14 characters makes one of these Substring calls throw
                // ArgumentOutOfRangeException instead of returning null.
                sb.Append(val.Substring(0, 4));
                sb.Append("-");
                sb.Append(val.Substring(4, 2));
                sb.Append("-");
                sb.Append(val.Substring(6, 2));
                sb.Append("T");
                sb.Append(val.Substring(8, 2));
                sb.Append(":");
                sb.Append(val.Substring(10, 2));
                sb.Append(":");
                sb.Append(val.Substring(12, 2));

                // The result always has 19 characters when val has at least 14, whatever val
                // contains.
                status = sb.ToString();
            }
            // Null comes back only for null or empty input, so callers can tell a missing value
            // from a formatted one.
            return status;
        }

        /// <summary>
        /// Applies the same positional reshaping and the same 14-character minimum as
        /// LastSystemInventoryTime; a change here does not affect that method.
        /// </summary>
        public static string LastUpdateTime(string val)
        {
            string status = null;

            if (!string.IsNullOrEmpty(val))
            {
                StringBuilder sb = new StringBuilder();
                // Any input of 1 to 13 characters throws from one of these Substring calls, as in
                // LastSystemInventoryTime.
                sb.Append(val.Substring(0, 4));
                sb.Append("-");
                sb.Append(val.Substring(4, 2));
                sb.Append("-");
                sb.Append(val.Substring(6, 2));
                sb.Append("T");
                sb.Append(val.Substring(8, 2));
                sb.Append(":");
                sb.Append(val.Substring(10, 2));
                sb.Append(":");
                sb.Append(val.Substring(12, 2));

                status = sb.ToString();
            }
            return status;
        }

        /// <summary>
        /// Maps codes 0 to 3 onto Unknown, OK, Degraded and Error. Matching is on exact text, so "
        /// 1" or "01" falls to the default and reads as Unknown, the same label as code 0.
        /// </summary>
        public static string PrimaryStatus(string val)
        {
            string status = null;

            if (!string.IsNullOrEmpty(val))
            {
                switch (val)
                {
                    case "0":
                        status = "Unknown";
                        break;
                    case "1":
                        status = "OK";
                        break;
                    case "2":
                        status = "Degraded";
                        break;
                    case "3":
                        status = "Error";
                        break;

                    // Reached for any text not listed above, including padded or leading-zero
                    // forms; once input is non-empty the result is "Unknown", never null.
                    default:
                        status = "Unknown";
                        break;
                }
            }

            // Null here only when val was null or empty, because every non-empty input sets status
            // in some branch.
            return status;
        }

        /// <summary>
        /// Uses the same four-label table as PrimaryStatus and CachePrimaryStatus. Each copy is
        /// separate, so a change to the labels must be made in all three.
        /// </summary>
        public static string RollupStatus(string val)
        {
            string status = null;

            if (!string.IsNullOrEmpty(val))
            {
                switch (val)
                {
                    case "0":
                        status = "Unknown";
                        break;
                    case "1":
                        status = "OK";
                        break;
                    case "2":
                        status = "Degraded";
                        break;
                    case "3":
                        status = "Error";
                        break;

                    default:
                        status = "Unknown";
                        break;
                }
            }

            return status;
        }

        /// <summary>
        /// Six codes, 0 to 5. Code 1 returns a fixed reserved label rather than a condition, and 0,
        /// any code above 5 and non-numeric text all read as Unknown.
        /// </summary>
        public static string RedundancyStatus(string val)
        {
            string status = null;

            if (!string.IsNullOrEmpty(val))
            {
                switch (val)
                {
                    case "0":
                        status = "Unknown";
                        break;
                    case "1":
                        status = "DMTF Reserved";
                        break;
                    case "2":
                        status = "Fully Redundant";
                        break;
                    case "3":
                        status = "Degraded Redundancy";
                        break;
                    case "4":
                        status = "Redundancy Lost";
                        break;
                    case "5":
                        status = "Overall Failure";
                        break;

                    default:
                        status = "Unknown";
                        break;
                }
            }

            return status;
        }

        /// <summary>
        /// Keys are four-character, uppercase, hex-style strings, so "000a", "A" or "10" do not
        /// match and give Unknown. Codes 0003 to 0007 give widths in bits, and 0008 to 000E give
        /// lane counts.
        /// </summary>
        public static string DataBusWidth(string val)
        {
            string status = null;

            if (!string.IsNullOrEmpty(val))
            {
                switch (val)
                {
                    // Code 0002 and the default both produce "Unknown", so a caller cannot tell a
                    // listed unknown from an unlisted code by the label.
                    case "0001":
                        status = "Other";
                        break;
                    case "0002":
                        status = "Unknown";
                        break;
                    case "0003":
                        status = "8 bit";
                        break;
                    case "0004":
                        status = "16 bit";
                        break;
                    case "0005":
                        status = "32 bit";
                        break;
                    case "0006":
                        status = "64 bit";
                        break;
                    case "0007":
                        status = "128 bit";
                        break;
                    case "0008":
                        status = "1x or x1";
                        break;
                    case "0009":
                        status = "2x or x2";
                        break;
                    case "000A":
                        status = "4x or x4";
                        break;
                    case "000B":
                        status = "8x or x8";
                        break;
                    case "000C":
                        status = "12x or x12";
                        break;
                    case "000D":
                        status = "16x or x16";
                        break;
                    case "000E":
                        status = "32x or x32 ";
                        break;
                    default:
                        status = "Unknown";
                        break;
                }
            }
            return status;
        }

        /// <summary>
        /// Keys are four-character, uppercase, hex-style strings. The list jumps from 0013 to 00A0,
        /// so any code in between, lowercase letters or a missing leading zero all give Unknown;
        /// "00AA" gives "PCI Express x16", but "00aa" gives Unknown.
        /// </summary>
        public static string SlotType(string val)
        {
            string status = null;

            if (!string.IsNullOrEmpty(val))
            {
                switch (val)
                {
                    case "0001":
                        status = "Other";
                        break;
                    case "0002":
                        status = "Not Applicable";
                        break;
                    case "0003":
                        status = "ISA";
                        break;
                    case "0004":
                        status = "MCA";
                        break;
                    case "0005":
                        status = "EISA";
                        break;
                    case "0006":
                        status = "PCI";
                        break;
                    case "0007":
                        status = "PC Card (PCMCIA)";
                        break;
                    case "0008":
                        status = "VL-VESA";
                        break;
                    case "0009":
                        status = "Proprietary";
                        break;
                    case "000A":
                        status = "Processor Card Slot";
                        break;
                    case "000B":
                        status = "Proprietary Memory Card Slot";
                        break;
                    case "000C":
                        status = "I/O Riser Card Slot";
                        break;
                    case "000D":
                        status = "NuBus";
                        break;
                    case "000E":
                        status = "PCI - 66MHz Capable";
                        break;
                    case "000F":
                        status = "AGP";
                        break;
                    case "0010":
                        status = "AGP 2X";
                        break;
                    case "0011":
                        status = "AGP 4X";
                        break;
                    case "0012":
                        status = "PCI-X";
                        break;
                    case "0013":
                        status = "AGP 8X";
                        break;
                    // Codes 00A0 to 00B6 continue in unbroken sequence after the gap, each naming
                    // one slot form or one generation and lane width.
                    case "00A0":
                        status = "PC-98/C20";
                        break;
                    case "00A1":
                        status = "PC-98/C24";
                        break;
                    case "00A2":
                        status = "PC-98/E";
                        break;
                    case "00A3":
                        status = "PC-98/Local Bus";
                        break;
                    case "00A4":
                        status = "PC-98/Card";
                        break;
                    case "00A5":
                        status = "PCI Express";
                        break;
                    case "00A6":
                        status = "PCI Express x1";
                        break;
                    case "00A7":
                        status = "PCI Express x2";
                        break;
                    case "00A8":
                        status = "PCI Express x4";
                        break;
                    case "00A9":
                        status = "PCI Express x8";
                        break;
                    case "00AA":
                        status = "PCI Express x16";
                        break;
                    case "00AB":
                        status = "PCI Express Gen 2";
                        break;
                    case "00AC":
                        status = "PCI Express Gen 2 x1";
                        break;
                    case "00AD":
                        status = "PCI Express Gen 2 x2";
                        break;
                    case "00AE":
                        status = "PCI Express Gen 2 x4";
                        break;
                    case "00AF":
                        status = "PCI Express Gen 2 x8";
                        break;
                    case "00B0":
                        status = "PCI Express Gen 2 x16";
                        break;
                    case "00B1":
                        status = "PCI Express Gen 3";
                        break;
                    case "00B2":
                        status = "PCI Express Gen 3 x1";
                        break;
                    case "00B3":
                        status = "PCI Express Gen 3 x2";
                        break;
                    case "00B4":
                        status = "PCI Express Gen 3 x4";
                        break;
                    case "00B5":
                        status = "PCI Express Gen 3 x8";
                        break;
                    case "00B6":
                        status = "PCI Express Gen 3 x16";
                        break;
                    // Unlike code 0002 (Not Applicable), an unlisted code here gives "Unknown", so
                    // the two labels tell a known-inapplicable slot from an unrecognized code.
                    default:
                        status = "Unknown";
                        break;
                }
            }

            return status;
        }

        /// <summary>
        /// Four codes, 0001 to 0004, in the same four-character form as SlotType. 0002 gives Not
        /// Applicable, while unmatched codes give Unknown.
        /// </summary>
        public static string SlotLenght(string val)
        {
            string status = null;
            if (!string.IsNullOrEmpty(val))
            {
                switch (val)
                {
                    case "0001":
                        status = "Other";
                        break;
                    case "0002":
                        status = "Not Applicable";
                        break;
                    case "0003":
                        status = "Short Length";
                        break;
                    case "0004":
                        status = "Long Length";
                        break;
                    default:
                        status = "Unknown";
                        break;
                }
            }
            return status;
        }

        /// <summary>
        /// Codes start at 1, not 0, so "0" is unlisted and reads as Unknown, the same as the
        /// explicit code 2.
        /// </summary>
        public static string CacheErrorMethodology(string val)
        {
            string status = null;

            if (!string.IsNullOrEmpty(val))
            {
                switch (val)
                {
                    case "1":
                        status = "Other";
                        break;
                    case "2":
                        status = "Unknown";
                        break;
                    case "3":
                        status = "None";
                        break;
                    case "4":
                        status = "Parity";
                        break;
                    case "5":
                        status = "Single-bit ECC";
                        break;
                    case "6":
                        status = "Multi-bit ECC";
                        break;

                    default:
                        status = "Unknown";
                        break;
                }
            }

            return status;
        }

        /// <summary>
        /// Codes 1 to 5. Codes 1 and 2 give Other and Unknown, and codes 3 to 5 name what the cache
        /// holds.
        /// </summary>
        public static string CacheType(string val)
        {
            string status = null;

            if (!string.IsNullOrEmpty(val))
            {
                switch (val)
                {
                    case "1":
                        status = "Other";
                        break;
                    case "2":
                        status = "Unknown";
                        break;
                    case "3":
                        status = "Instruction";
                        break;
                    case "4":
                        status = "Data";
                        break;
                    case "5":
                        status = "Unified";
                        break;

                    default:
                        status = "Unknown";
                        break;
                }
            }

            return status;
        }

        /// <summary>
        /// Codes 1 to 14 do not rise in order of ways: 7 is 8-way, 9 is 12-way and 14 is 20-way. A
        /// label therefore cannot be worked out from the code arithmetically, and the table must be
        /// kept as listed.
        /// </summary>
        public static string CacheAssociativity(string val)
        {
            string status = null;

            if (!string.IsNullOrEmpty(val))
            {
                switch (val)
                {
                    case "1":
                        status = "Other";
                        break;
                    case "2":
                        status = "Unknown";
                        break;
                    case "3":
                        status = "Direct Mapped";
                        break;
                    case "4":
                        status = "2-way Set-Associative";
                        break;
                    case "5":
                        status = "4-way Set-Associative";
                        break;
                    case "6":
                        status = "Fully Associative";
                        break;
                    case "7":
                        status = "8-way Set-Associative";
                        break;
                    case "8":
                        status = "16-way Set-Associative";
                        break;
                    case "9":
                        status = "12-way Set-Associative";
                        break;
                    case "10":
                        status = "24-way Set-Associative";
                        break;
                    case "11":
                        status = "32-way Set-Associative";
                        break;
                    case "12":
                        status = "48-way Set-Associative";
                        break;
                    case "13":
                        status = "64-way Set-Associative";
                        break;
                    case "14":
                        status = "20-way Set-Associative";
                        break;
                    default:
                        status = "Unknown";
                        break;
                }
            }
            return status;
        }

        /// <summary>
        /// Codes are single powers of two from 1 to 64. Only one whole code matches, so a combined
        /// value such as "12" (4 plus 8) is not split into two types and reads as Unknown.
        /// </summary>
        public static string CacheSRAMType(string val)
        {
            string status = null;

            if (!string.IsNullOrEmpty(val))
            {
                switch (val)
                {
                    case "1":
                        status = "Other";
                        break;
                    case "2":
                        status = "Unknown";
                        break;
                    case "4":
                        status = "Non-Burst";
                        break;
                    case "8":
                        status = "Burst";
                        break;
                    case "16":
                        status = "Pipeline Burst";
                        break;
                    case "32":
                        status = "Synchronous";
                        break;
                    case "64":
                        status = "Asynchronous";
                        break;

                    default:
                        status = "Unknown";
                        break;
                }
            }

            return status;
        }

        /// <summary>
        /// Unlike the other cache tables, this one starts at 0, which is Write Through. Code 3 and
        /// any unlisted code both read as Unknown.
        /// </summary>
        public static string CacheWritePolicy(string val)
        {
            string status = null;

            if (!string.IsNullOrEmpty(val))
            {
                switch (val)
                {
                    case "0":
                        status = "Write Through";
                        break;
                    case "1":
                        status = "Write Back";
                        break;
                    case "2":
                        status = "Varies with Address";
                        break;
                    case "3":
                        status = "Unknown";
                        break;

                    default:
                        status = "Unknown";
                        break;
                }
            }

            return status;
        }

        /// <summary>
        /// The label number is the code plus one: "0" gives L1 and "7" gives L8. "8" or higher
        /// gives Unknown.
        /// </summary>
        public static string CacheLevel(string val)
        {
            string status = null;

            if (!string.IsNullOrEmpty(val))
            {
                switch (val)
                {
                    case "0":
                        status = "L1";
                        break;
                    case "1":
                        status = "L2";
                        break;
                    case "2":
                        status = "L3";
                        break;
                    case "3":
                        status = "L4";
                        break;
                    case "4":
                        status = "L5";
                        break;
                    case "5":
                        status = "L6";
                        break;
                    case "6":
                        status = "L7";
                        break;
                    case "7":
                        status = "L8";
                        break;

                    default:
                        status = "Unknown";
                        break;
                }
            }

            return status;
        }

        /// <summary>
        /// Returns the same labels as PrimaryStatus for the same input, including null for null or
        /// empty input.
        /// </summary>
        public static string CachePrimaryStatus(string val)
        {
            string status = null;

            if (!string.IsNullOrEmpty(val))
            {
                switch (val)
                {
                    case "0":
                        status = "Unknown";
                        break;
                    case "1":
                        status = "OK";
                        break;
                    case "2":
                        status = "Degraded";
                        break;
                    case "3":
                        status = "Error";
                        break;

                    default:
                        status = "Unknown";
                        break;
                }
            }

            return status;
        }
        #endregion

        #region RAID Methods for storage info tab

        /// <summary>
        /// Codes are 1 for No RAID plus single powers of two (2, 4, 64, 128, 2048, 8192, 16384). An
        /// exact match is needed, so a value carrying several bits, such as "6" (2 plus 4), gives
        /// Unknown rather than a list of levels.
        /// </summary>
        public static string RAIDTypes(string val)
        {
            string status = null;

            if (!string.IsNullOrEmpty(val))
            {
                switch (val)
                {
                    case "1":
                        status = "No RAID";
                        break;
                    case "2":
                        status = "RAID0";
                        break;
                    case "4":
                        status = "RAID1";
                        break;
                    case "64":
                        status = "RAID5";
                        break;
                    case "128":
                        status = "RAID6";
                        break;
                    case "2048":
                        status = "RAID10";
                        break;
                    case "8192":
                        status = "RAID50";
                        break;
                    case "16384":
                        status = "RAID60";
                        break;
                    default:
                        status = "Unknown";
                        break;
                }
            }
            return status;
        }

        /// <summary>
        /// Codes 0 to 8 map one-to-one onto a state label. 9 or above and non-numeric text give
        /// Unknown, the same label as code 0.
        /// </summary>
        public static string RAIDStatus(string val)
        {
            string status = null;

            if (!string.IsNullOrEmpty(val))
            {
                switch (val)
                {
                    case "0":
                        status = "Unknown";
                        break;
                    case "1":
                        status = "Ready";
                        break;
                    case "2":
                        status = "Online";
                        break;
                    case "3":
                        status = "Foreign";
                        break;
                    case "4":
                        status = "Offline";
                        break;
                    case "5":
                        status = "Blocked";
                        break;
                    case "6":
                        status = "Failed";
                        break;
                    case "7":
                        status = "Degraded";
                        break;
                    case "8":
                        status = "Non-RAID";
                        break;
                    default:
                        status = "Unknown";
                        break;
                }
            }
            return status;
        }

        /// <summary>
        /// Only 16, 32 and 64 are listed, so lower codes, including 0, and combined values such as
        /// "48" read as Unknown.
        /// </summary>
        public static string ReadCachePolicy(string val)
        {
            string status = null;

            if (!string.IsNullOrEmpty(val))
            {
                switch (val)
                {
                    case "16":
                        status = "No Read Ahead";
                        break;
                    case "32":
                        status = "Read Ahead";
                        break;
                    case "64":
                        status = "Adaptive";
                        break;

                    default:
                        status = "Unknown";
                        break;
                }
            }

            return status;
        }

        /// <summary>
        /// Codes 1, 2 and 4 only. A value of 0, 3 or any sum of the listed codes reads as Unknown.
        /// </summary>
        public static string WriteCachePolicy(string val)
        {
            string status = null;

            if (!string.IsNullOrEmpty(val))
            {
                switch (val)
                {
                    case "1":
                        status = "Write Through";
                        break;
                    case "2":
                        status = "Write Back";
                        break;
                    case "4":
                        status = "Write Back Force";
                        break;
                    default:

                        status = "Unknown";
                        break;
                }
            }

            return status;
        }

        /// <summary>
        /// Each nonzero code counts 512-byte units, so the label is the code times 512 bytes. "8"
        /// is 8 × 512 = 4096 bytes, shown as 4KB, and "32768" is 32768 × 512 = 16777216 bytes,
        /// shown as 16MB. "0" gives Default, and any code that is not a listed power of two, such
        /// as "3", gives Unknown.
        /// </summary>
        public static string StripeSize(string val)
        {
            string status = null;

            if (!string.IsNullOrEmpty(val))
            {
                switch (val)
                {
                    case "0":
                        status = "Default";
                        break;
                    case "1":
                        status = "512B";
                        break;
                    case "2":
                        status = "1KB";
                        break;
                    case "4":
                        status = "2KB";
                        break;
                    case "8":
                        status = "4KB";
                        break;
                    case "16":
                        status = "8KB";
                        break;
                    case "32":
                        status = "16KB";
                        break;
                    case "64":
                        status = "32KB";
                        break;
                    case "128":
                        status = "64KB";
                        break;
                    case "256":
                        status = "128KB";
                        break;
                    case "512":
                        status = "256KB";
                        break;
                    case "1024":
                        status = "512KB";
                        break;
                    case "2048":
                        status = "1MB";
                        break;
                    case "4096":
                        status = "2MB";
                        break;
                    case "8192":
                        status = "4MB";
                        break;
                    case "16384":
                        status = "8MB";
                        break;
                    case "32768":
                        status = "16MB";
                        break;
                    // Reached for values above 32768 as well as for non-power-of-two codes; no
                    // size is computed outside the table.
                    default:

                        status = "Unknown";
                        break;
                }
            }

            return status;
        }

        /// <summary>
        /// Only 0, 256, 512 and 1024 are listed. 0 and unlisted codes both read as Unknown, and a
        /// combined value such as "768" is not split.
        /// </summary>
        public static string DiskCachePolicy(string val)
        {
            string status = null;

            if (!string.IsNullOrEmpty(val))
            {
                switch (val)
                {
                    case "0":
                        status = "Unknown";
                        break;
                    case "256":
                        status = "Default";
                        break;
                    case "512":
                        status = "Enabled";
                        break;
                    case "1024":
                        status = "Disabled";
                        break;
                    default:
                        status = "Unknown";
                        break;
                }
            }
            return status;
        }

        /// <summary>
        /// Codes 0 to 3. Code 1 gives Current, 2 gives a pending delete and 3 a pending create, and
        /// anything else gives Unknown.
        /// </summary>
        public static string ObjectStatus(string val)
        {
            string status = null;

            if (!string.IsNullOrEmpty(val))
            {
                switch (val)
                {
                    case "0":
                        status = "Unknown";
                        break;
                    case "1":
                        status = "Current";
                        break;
                    case "2":
                        status = "Pending Delete";
                        break;
                    case "3":
                        status = "Pending Create";
                        break;
                    default:

                        status = "Unknown";
                        break;
                }
            }

            return status;
        }
        #endregion

        #region Memory Modules Attributes

        /// <summary>
        /// Codes 1 to 10 are listed, then the list jumps to 160 through 163. Anything from 11 to
        /// 159 or above 163 reads as Unknown. The local here is named s, but the null-for-empty
        /// rule is the same as in the other mappers.
        /// </summary>
        public static string SysMemLocation(string val)
        {
            string s = null;
            if (!string.IsNullOrEmpty(val))
            {
                switch (val)
                {
                    case "1":
                        s = "Other";
                        break;
                    case "2":
                        s = "Unknown";
                        break;
                    case "3":
                        s = "System board or motherboard";
                        break;
                    case "4":
                        s = "ISA add-on card";
                        break;
                    case "5":
                        s = "EISA add-on card";
                        break;
                    case "6":
                        s = "PCI add-on card";
                        break;
                    case "7":
                        s = "MCA add-on card";
                        break;
                    case "8":
                        s = "PCMCIA add-on card";
                        break;
                    case "9":
                        s = "Proprietary add-on card";
                        break;
                    case "10":
                        s = "NuBus";
                        break;
                    case "160":
                        s = "PC-98/C20 add-on card";
                        break;
                    case "161":
                        s = "PC-98/C24 add-on card";
                        break;
                    case "162":
                        s = "PC-98/E add-on card";
                        break;
                    case "163":
                        s = "PC-98/Local bus add-on card";
                        break;
                    default:
                        s = "Unknown";
                        break;
                }
            }
            return s;
        }

        #endregion

        #region NIC Attributes

        /// <summary>
        /// Takes object rather than string[], so the argument is cast first. A non-null value that
        /// is not a string array throws InvalidCastException, and null passes the cast and returns
        /// null. Items are joined with a comma and no space, so {"a","b","c"} gives "a,b,c". An
        /// empty array gives an empty string, and a null element adds nothing between its commas.
        /// </summary>
        public static object GetStringItems(object p)
        {
            string[] items = (string[])p;

            if (items == null) return null;

            string text = string.Empty;
            // The comma is added after every item except the last, so a one-item array gives that
            // item alone with no trailing separator.
            for (int i = 0; i < items.Length; i++)
            {
                text = text + items[i];
                if (i != items.Length - 1)
                {
                    text = text + ",";
                }
            }
            return text;
        }

        /// <summary>
        /// Only 2 and 3 give Enabled and Disabled. Code 1 is not listed and reads as Unknown, like
        /// 0 and any unmatched value.
        /// </summary>
        public static string NicMode(string val)
        {
            string status = null;

            if (!string.IsNullOrEmpty(val))
            {
                switch (val)
                {
                    case "0":
                        status = "Unknown";
                        break;
                    case "2":
                        status = "Enabled";
                        break;
                    case "3":
                        status = "Disabled";
                        break;

                    default:
                        status = "Unknown";
                        break;
                }
            }
            return status;
        }

        #endregion

        #region Fibre Channel

        /// <summary>
        /// Codes 1 to 5 double the speed at each step, from 2 Gbps up to 32 Gbps. 0 means no link,
        /// and 6 reads as Unknown, just like any unlisted code.
        /// </summary>
        public static string PortSpeed(string val)
        {
            string status = null;

            if (!string.IsNullOrEmpty(val))
            {
                switch (val)
                {
                    case "0":
                        status = "No Link";
                        break;
                    case "1":
                        status = "2 Gbps";
                        break;
                    case "2":
                        status = "4 Gbps";
                        break;
                    case "3":
                        status = "8 Gbps";
                        break;
                    case "4":
                        status = "16 Gbps";
                        break;
                    case "5":
                        status = "32 Gbps";
                        break;
                    case "6":
                        status = "Unknown";
                        break;
                    default:
                        status = "Unknown";
                        break;
                }
            }

            return status;
        }

        /// <summary>
        /// Here 0 means Down rather than Unknown, so a caller must not treat code 0 as missing. 2
        /// and unlisted codes give Unknown.
        /// </summary>
        public static string LinkStatus(string val)
        {
            string status = null;

            if (!string.IsNullOrEmpty(val))
            {
                switch (val)
                {
                    case "0":
                        status = "Down";
                        break;
                    case "1":
                        status = "Up";
                        break;
                    case "2":
                        status = "Unknown";
                        break;

                    default:
                        status = "Unknown";
                        break;
                }
            }

            return status;
        }

        /// <summary>
        /// Same 0, 2, 3 table as NicMode and FCTapeEnable, so code 1 falls to Unknown.
        /// </summary>
        public static string HardZoneEnable(string val)
        {
            string status = null;

            if (!string.IsNullOrEmpty(val))
            {
                switch (val)
                {
                    case "0":
                        status = "Unknown";
                        break;
                    case "2":
                        status = "Enabled";
                        break;
                    case "3":
                        status = "Disabled";
                        break;

                    default:
                        status = "Unknown";
                        break;
                }
            }

            return status;
        }

        /// <summary>
        /// Identical mapping to HardZoneEnable. Null or empty input still returns null, not
        /// Unknown.
        /// </summary>
        public static string FCTapeEnable(string val)
        {
            string status = null;

            if (!string.IsNullOrEmpty(val))
            {
                switch (val)
                {
                    case "0":
                        status = "Unknown";
                        break;
                    case "2":
                        status = "Enabled";
                        break;
                    case "3":
                        status = "Disabled";
                        break;

                    default:
                        status = "Unknown";
                        break;
                }
            }

            return status;
        }
        #endregion


        #region CMC

        /// <summary>
        /// Performs no parsing and no range check. Any non-empty text, numeric or not, is returned
        /// unchanged, and only null or empty becomes null.
        /// </summary>
        public static string ValidateTimeout(string val)
        {
            if (!string.IsNullOrEmpty(val))
            {
                return val;
            }
            return null;
        }

        #endregion
    }
}
