/*
 * Declares P/Invoke bindings to a native library, with static instance lists and counters shared
 * across the process. Apart from Initialise, every entry point takes an int instance number first,
 * and RegisterSwiftTablesPath also passes a tables folder and a name prefix.
 */
namespace SydaVan.Engine.Sort.Api
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using System.Text;

    public class MailsortCodeImport
    {
        private static object instanceLock;
        private static List<int> usedInstances;
        private static List<int> freeInstances;
        private static int instanceCount;
        private static int maxInstances;

        [DllImport("MailsortCode.dll", EntryPoint = "Initialise")]
        private static extern int Initialise(IntPtr handle);
        [DllImport("MailsortCode.dll", EntryPoint = "MailsortAccreditation")]
        private static extern int MailsortAccreditation(int instance);
        [DllImport("MailsortCode.dll", EntryPoint = "LastError")]
        private static extern int LastError(int instance, StringBuilder message, int length);
        [DllImport("MailsortCode.dll", EntryPoint = "RegisterInstance")]
        private static extern int RegisterInstance(int instance);
        [DllImport("MailsortCode.dll", EntryPoint = "ClearInstance")]
        private static extern int ClearInstance(int instance);
        [DllImport("MailsortCode.dll", EntryPoint = "RegisterParameters")]
        private static extern int RegisterParameters(int instance, string parameters);
        [DllImport("MailsortCode.dll", EntryPoint = "StructureChanges")]
        private static extern int StructureChanges(int instance, string structure, ref IntPtr changes);
        [DllImport("MailsortCode.dll", EntryPoint = "RegisterStructure")]
        private static extern int RegisterStructure(int instance, string structure);
        [DllImport("MailsortCode.dll", EntryPoint = "Execute")]
        private static extern int Execute(int instance, StringBuilder record, bool flag);
        [DllImport("MailsortCode.dll", EntryPoint = "RegisterSwiftTablesPath")]
        private static extern int RegisterSwiftTablesPath(int instance, string tablesPath, string tablesPrefix);
    }
}
