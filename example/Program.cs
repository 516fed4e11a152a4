/*
 * Takes exactly one command-line argument, passes it to MachineVariable.ReadCSVFile, and prints
 * each outer dictionary key as a heading followed by its indented name/value pairs. Exit code 2
 * means the argument count was wrong, 1 means the reader reported an error, and 0 means success.
 */
using System;
using System.Collections.Generic;
using ZALDAREX.ConfigUtility.Types;

namespace ZALDAREX.ConfigUtility.Example
{
    /// <summary>
    /// Reads the machine-variable CSV file named on the command line and prints its variables.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("Usage: mono ZALDAREX.ConfigUtility.Example.exe <file.csv>");
                return 2;
            }

            string error;
            Dictionary<string, Dictionary<string, MachineVariable>> hosts = MachineVariable.ReadCSVFile(args[0], out error);
            // Any non-empty error string counts as failure and is written unchanged to standard
            // error.
            if (error != string.Empty)
            {
                Console.Error.Write(error);
                return 1;
            }

            foreach (KeyValuePair<string, Dictionary<string, MachineVariable>> host in hosts)
            {
                Console.WriteLine(host.Key);
                // The inner dictionary's keys are never printed, only each stored variable's own
                // name and value.
                foreach (MachineVariable variable in host.Value.Values)
                {
                    Console.WriteLine("  {0} = {1}", variable.VariableName, variable.VariableValue);
                }
            }
            return 0;
        }
    }
}
