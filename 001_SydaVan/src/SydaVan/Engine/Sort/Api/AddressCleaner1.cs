/*
 * Declares P/Invoke bindings to a native library, with static lists and counters shared by every
 * AddressCleaner1 in the process. Apart from Initialise, Name and About, each entry point takes an
 * int instance number as its first argument.
 */
namespace SydaVan.Engine.Sort.Api
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using System.Text;

    public class AddressCleaner1
    {
        private static object instanceLock;
        private static List<int> usedInstances;
        private static List<int> freeInstances;
        private static int instanceCount;
        private static int maxInstances;

        [DllImport("StandardiseClientAddress.dll", EntryPoint = "Initialise")]
        private static extern int Initialise(IntPtr handle);
        [DllImport("StandardiseClientAddress.dll", EntryPoint = "Name")]
        private static extern int Name(ref IntPtr name);
        [DllImport("StandardiseClientAddress.dll", EntryPoint = "About")]
        private static extern int About(ref IntPtr about);
        [DllImport("StandardiseClientAddress.dll", EntryPoint = "LastError")]
        private static extern int LastError(int instance, StringBuilder message, int length);
        [DllImport("StandardiseClientAddress.dll", EntryPoint = "RegisterInstance")]
        private static extern int RegisterInstance(int instance);
        [DllImport("StandardiseClientAddress.dll", EntryPoint = "ClearInstance")]
        private static extern int ClearInstance(int instance);
        [DllImport("StandardiseClientAddress.dll", EntryPoint = "RegisterParameters")]
        private static extern int RegisterParameters(int instance, string parameters);
        [DllImport("StandardiseClientAddress.dll", EntryPoint = "StructureChanges")]
        private static extern int StructureChanges(int instance, string structure, ref IntPtr changes);
        [DllImport("StandardiseClientAddress.dll", EntryPoint = "ResultInformation")]
        private static extern int ResultInformation(int instance, out IntPtr information);
        [DllImport("StandardiseClientAddress.dll", EntryPoint = "RegisterStructure")]
        private static extern int RegisterStructure(int instance, string structure);
        [DllImport("StandardiseClientAddress.dll", EntryPoint = "Execute")]
        private static extern int Execute(int instance, StringBuilder record, bool flag);
    }
}
