#region "using"

using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

#endregion "using"

namespace ZALDAREX.ConfigUtility.Types
{
    /// <summary>
    /// Holds machine variable name and value pair. This is used to change the boot order of the host.
    /// </summary>
    public class MachineVariable
    {
        #region "Members"

        /// <summary>
        /// Error message common part
        /// </summary>
        private const string ErrorInLineNumber = "Error in line number {0} : {1}";

        /// <summary>
        /// These fields are public and set directly, so nothing checks a name or value assigned
        /// outside ReadCSVFile.
        /// </summary>
        public string VariableName;
        public string VariableValue;
        public bool IsMasked;
        public ImportOperation Operation;

        #endregion "Members"

        /// <summary>
        /// Initializes a new instance of the <see cref="MachineVariable"/> class.
        /// </summary>
        private MachineVariable()
        {
            // Only this constructor sets these defaults. The public constructors do not chain to
            // it, so any field they don't take keeps its type default.
            this.IsMasked = false;
            this.Operation = ImportOperation.NONE;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MachineVariable"/> class.
        /// </summary>
        /// <param name="varName">Name of the var.</param>
        /// <param name="varValue">The var value.</param>
        public MachineVariable(string varName, string varValue)
        {
            this.VariableName = varName;
            this.VariableValue = varValue;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MachineVariable"/> class.
        /// </summary>
        /// <param name="varName">Name of the var.</param>
        /// <param name="varValue">The var value.</param>
        /// <param name="oper">The oper.</param>
        public MachineVariable(string varName, string varValue, ImportOperation oper)
        {
            this.VariableName = varName;
            this.VariableValue = varValue;
            this.Operation = oper;
        }

        public MachineVariable(string varName, string varValue, bool isMasked, ImportOperation oper)
        {
            this.IsMasked = isMasked;
            this.VariableName = varName;
            this.VariableValue = varValue;
            this.Operation = oper;
        }
        /// <summary>
        /// Sets the operation.
        /// </summary>
        /// <param name="oper">The operation.</param>
        public void SetOperation(ImportOperation oper)
        {
            this.Operation = oper;
        }

        /// <summary>
        /// Read the csv file 
        /// </summary>
        /// <param name="path"></param>
        /// <param name="errorString"></param>
        /// <returns></returns>
        public static Dictionary<string, Dictionary<string, MachineVariable>> ReadCSVFile(string path, out string errorString)
        {
            // Keyed by service tag, then by variable name, both ignoring case, so lines for "abc1"
            // and "ABC1" merge into one host entry.
            Dictionary<string, Dictionary<string, MachineVariable>> dicHostsMachineVariables = new Dictionary<string, Dictionary<string, MachineVariable>>(StringComparer.InvariantCultureIgnoreCase);
            errorString = string.Empty;
            StringBuilder bldrErrorStr = new StringBuilder();
            using (StreamReader sr = new StreamReader(path))
            {
                string line;
                string[] fields;
                int lineNumber = 1;
                while ((line = sr.ReadLine()) != null)
                {
                    // Empty lines are skipped but still counted, so reported line numbers match
                    // the file. A line of only spaces is not skipped: it yields an empty tag with
                    // no variables.
                    if (!string.IsNullOrEmpty(line))
                    {
                        // Plain comma split with no quoting: "TAG1,BootSeq=HDD.1,Mode=" gives the
                        // tag "TAG1" and two entries, the second with an empty value.
                        fields = line.Split(new char[] { ',' });

                        if (fields.Length > 0)
                        {
                            // Get the service tag.
                            // Validate service tag.
                            string serviceTag = fields[0].Trim();
                            // Trim has already removed outer whitespace, so only inner spaces or
                            // tabs are left to reject. Parsing goes on so every error in the file
                            // is reported.
                            if (serviceTag.IndexOf(' ') >= 0 || serviceTag.IndexOf('\t') >= 0)
                            {
                                bldrErrorStr.AppendFormat(ErrorInLineNumber, lineNumber, "Invalid Service Tag");
                                bldrErrorStr.AppendLine();
                            }

                            if (!dicHostsMachineVariables.ContainsKey(serviceTag))
                            {
                                dicHostsMachineVariables[serviceTag] = new Dictionary<string, MachineVariable>(StringComparer.InvariantCultureIgnoreCase);
                            }

                            // Check if values are present for machine variables.
                            for (int i = 1; i < fields.Length; i++)
                            {
                                string machineVariableEntry = fields[i];
                                string strError = ReadMachineVariableEntry(dicHostsMachineVariables, serviceTag, machineVariableEntry);
                                if (strError != string.Empty)
                                {
                                    bldrErrorStr.AppendFormat(ErrorInLineNumber, lineNumber, strError);
                                    bldrErrorStr.AppendLine();
                                }
                            }
                        }
                        else
                        {
                            // Invalid entry.
                            bldrErrorStr.AppendFormat(ErrorInLineNumber, lineNumber, "Invalid entry");
                            bldrErrorStr.AppendLine();
                        }
                    }
                    // Incremented for every line read, skipped ones included, so the count stays
                    // 1-based against the file.
                    lineNumber++;
                }
            }

            // Any error discards the whole file. Callers get an empty dictionary and the collected
            // messages, never a partial result.
            if (bldrErrorStr.Length == 0)
            {
                foreach (KeyValuePair<string, Dictionary<string, MachineVariable>> kvp in dicHostsMachineVariables)
                {
                    // A tag with no entries, that is a line without a comma, fails the whole file.
                    // This message carries no line number.
                    if (kvp.Value.Count <= 0)
                    {
                        bldrErrorStr.AppendFormat("Invalid entry");
                        bldrErrorStr.AppendLine();
                        errorString = bldrErrorStr.ToString();
                        return new Dictionary<string, Dictionary<string, MachineVariable>>();
                    }
                }
                return dicHostsMachineVariables;
            }
            else
            {
                errorString = bldrErrorStr.ToString();
                return new Dictionary<string, Dictionary<string, MachineVariable>>();
            }
        }

        /// <summary>
        /// Read the MV entry
        /// </summary>
        /// <param name="dicHostsMachineVariables"></param>
        /// <param name="serviceTag"></param>
        /// <param name="machineVariable"></param>
        /// <returns></returns>
        private static string ReadMachineVariableEntry(Dictionary<string, Dictionary<string, MachineVariable>> dicHostsMachineVariables,
            string serviceTag, string machineVariable)
        {
            string[] nameAndValue;
            string[] separator = { "=" };
            // "A=B=C" splits into three parts and "A" into one, and both are rejected below.
            nameAndValue = machineVariable.Split(separator, StringSplitOptions.None);
            //Set default error to empty
            string strError = string.Empty;
            // There should be only two entries for the machine variable.
            if (nameAndValue.Length == 2)
            {
                // A repeated name for the same tag replaces the earlier value.
                string variableName = nameAndValue[0].Trim();
                string variableValue = nameAndValue[1].Trim();

                // Add the entries to the dictionary
                if (!dicHostsMachineVariables[serviceTag].ContainsKey(variableName))
                {
                    dicHostsMachineVariables[serviceTag][variableName] = null;
                }

                //1) Verify the Machine Variable name with "^[a-zA-Z0-9#_$%-]+$"

                bool bIsValid = false;
                // The name must be non-empty, use only letters, digits and # _ $ % -, and not
                // start with an underscore: "Boot_Seq" passes, "_Boot" fails.
                if ((!variableName.StartsWith("_")) && Regex.IsMatch(variableName, "^[a-zA-Z0-9#_$%-]+$"))
                {
                    bIsValid = true;
                }
                else
                {
                    strError = "Invalid Machine Variable";
                }
                // 2)Verify the Machine Variable value with "^[a-zA-Z0-9#_$%.<-]+$"
                if (bIsValid == true)
                {
                    // An empty value is allowed. Otherwise the allowed set is the name set plus
                    // '.' and '<'.
                    if (variableValue == string.Empty ||
                        Regex.IsMatch(variableValue, "^[a-zA-Z0-9#_$%.<-]+$"))
                    {
                        dicHostsMachineVariables[serviceTag][variableName] = new MachineVariable(variableName, variableValue);
                    }
                    else
                    {
                        strError = string.Format("Invalid value for machine variable {0}", variableName);
                    }
                }

                dicHostsMachineVariables[serviceTag][variableName] = new MachineVariable
                    (variableName, variableValue);
            }
            else
            {
                // Reached when the entry has no '=' or more than one.
                strError = "Invalid entry for machine variable";
            }
            return strError;
        }
    }
}
