/*
 * Wraps the native TurboFloat library for one product version. The constructor gets a handle for
 * the GUID, and each later call passes that handle to TurboFloat.dll or TurboFloat64.dll, chosen
 * by the process's pointer size. Native results are ints, and each wrapper turns 0 into true or a
 * feature value, and anything else into false or null. RequestLease registers a callback before
 * asking for a lease. Status changes arriving through it are posted via an AsyncOperation captured
 * at construction, so LeaseChange subscribers run on the creating thread's synchronization
 * context.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Text;

namespace Cysalin.LimeLicense.TF
{
    /// <summary>
    /// Carries the native lease status, cast to TF_LeaseStatus by OnStatus.
    /// </summary>
    public class StatusArgs : EventArgs
    {
        private TF_LeaseStatus status;

        public TF_LeaseStatus Status { get; set; }
    }

    public class TurboFloat
    {
        public delegate void LeaseCallbackHandler(object sender, StatusArgs e);

        private readonly string versionGuid;
        /// <summary>
        /// Native handle from TF_GetHandle, which is the first argument of each native call here.
        /// </summary>
        private readonly uint handle;
        /// <summary>
        /// Created with AsyncOperationManager, which captures the current SynchronizationContext.
        /// Posts from OnStatus run there, or on a thread-pool thread when the creating thread had
        /// no context.
        /// </summary>
        private AsyncOperation asyncOperation;
        private LeaseCallbackHandler leaseCallback;
        /// <summary>
        /// Held in a field so the delegate given to native code stays reachable as long as this
        /// object; a temporary delegate could be garbage-collected while the library still calls
        /// it.
        /// </summary>
        private TurboFloat.StatusCallback statusCallback;
        /// <summary>
        /// Native success code that each wrapper compares against.
        /// </summary>
        private const int ResultOk = 0;
        private const int ResultCode1 = 1;
        private const int ResultCode2 = 2;
        private const int ResultCode3 = 3;
        private const int ResultCode4 = 4;
        private const int ResultCode5 = 5;
        private const int ResultCode6 = 6;
        private const int ResultCode7 = 7;
        private const int ResultCode8 = 8;
        private const int ResultCode9 = 9;
        private const int ResultCode10 = 10;
        private const int ResultCode11 = 11;
        private const int ResultCode12 = 12;
        private const int ResultCode13 = 13;
        private const int ResultCode14 = 14;
        private const int ResultCode15 = 15;
        private const int ResultCode16 = 16;
        private const int ResultCode17 = 17;
        private const int ResultCode18 = 18;
        private const int ResultCode28 = 28;

        /// <summary>
        /// Gets the native handle for the product version GUID. Lease changes reach LeaseChange on
        /// the SynchronizationContext of the creating thread.
        /// </summary>
        public TurboFloat(string versionGuid)
        {
            this.versionGuid = versionGuid;
            // Is64 picks the library here and again on every call, so a 64-bit process uses
            // TurboFloat64.dll throughout.
            handle = Is64 ? TurboFloat64Native.GetHandle(versionGuid) : TurboFloatNative.GetHandle(versionGuid);
            asyncOperation = AsyncOperationManager.CreateOperation(null);
            // Created once, so each RequestLease registers the same delegate instance.
            statusCallback = OnStatus;
        }

        public string VersionGUID => versionGuid;

        /// <summary>
        /// IntPtr.Size is 8 in a 64-bit process and 4 in a 32-bit one.
        /// </summary>
        private static bool Is64 => IntPtr.Size == 8;

        private event TurboFloat.LeaseCallbackHandler leaseChangeInternal;

        /// <summary>
        /// Raised through asyncOperation.Post, not directly on the native callback's thread.
        /// </summary>
        public event TurboFloat.LeaseCallbackHandler LeaseChange;

        /// <summary>Names the floating-licence server for this handle.</summary>
        public bool SaveServer(string host, ushort port, TF_Flags flags)
        {
            // host is passed as a UTF-16 string and flags unchanged; true only when the native
            // call returns 0.
            return (Is64 ? TurboFloat64Native.SaveServer(handle, host, port, flags) : TurboFloatNative.SaveServer(handle, host, port, flags)) == ResultOk;
        }

        /// <summary>Registers the lease callback and asks the server for a lease.</summary>
        public bool RequestLease()
        {
            // The callback is registered before each request so later status changes for the lease
            // reach OnStatus; if registration fails, no lease is requested.
            if ((Is64 ? TurboFloat64Native.SetLeaseCallback(handle, statusCallback) : TurboFloatNative.SetLeaseCallback(handle, statusCallback)) != ResultOk)
                return false;
            return (Is64 ? TurboFloat64Native.RequestLease(handle) : TurboFloatNative.RequestLease(handle)) == ResultOk;
        }

        public bool HasLease()
        {
            // Any non-zero native result, whatever its reason, reads as no lease.
            return (Is64 ? TurboFloat64Native.HasLease(handle) : TurboFloatNative.HasLease(handle)) == ResultOk;
        }

        public bool DropLease()
        {
            // True only when the native drop returns 0.
            return (Is64 ? TurboFloat64Native.DropLease(handle) : TurboFloatNative.DropLease(handle)) == ResultOk;
        }

        /// <summary>The leased licence's value for a feature, or null when there is none.</summary>
        public string GetFeatureValue(string name)
        {
            // The native call writes into this 256-character buffer and is told its capacity; any
            // non-zero result, whatever the cause, gives null instead of partial text.
            var value = new StringBuilder(256);
            int result = Is64 ? TurboFloat64Native.GetFeatureValue(handle, name, value, value.Capacity) : TurboFloatNative.GetFeatureValue(handle, name, value, value.Capacity);
            return result == ResultOk ? value.ToString() : null;
        }

        /// <summary>Called by the native library on its own thread; posts the change to LeaseChange.</summary>
        private void OnStatus(uint status)
        {
            // The uint from the library is cast to TF_LeaseStatus as is, so values outside the
            // enum pass through unchanged.
            var args = new StatusArgs { Status = (TF_LeaseStatus)status };
            // LeaseChange is read when the posted call runs on the captured context, not when the
            // native callback fires.
            asyncOperation.Post(state => LeaseChange?.Invoke(this, (StatusArgs)state), args);
        }

        /// <summary>
        /// Cdecl matches the calling convention the imports below use, so the native library can
        /// call the delegate correctly.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate void StatusCallback(uint status);

        /// <summary>
        /// Imports for the 32-bit library; TurboFloat64Native declares the same entry points for
        /// TurboFloat64.dll.
        /// </summary>
        private static class TurboFloatNative
        {
            /// <summary>
            /// CharSet.Unicode marshals string parameters as UTF-16; text coming back is written
            /// into a caller-sized StringBuilder.
            /// </summary>
            [DllImport("TurboFloat.dll", EntryPoint = "TF_GetHandle", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            public static extern uint GetHandle(string p0);

            [DllImport("TurboFloat.dll", EntryPoint = "TF_SaveServer", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            public static extern int SaveServer(uint p0, string p1, ushort p2, TF_Flags p3);

            [DllImport("TurboFloat.dll", EntryPoint = "TF_SetLeaseCallback", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            public static extern int SetLeaseCallback(uint p0, StatusCallback p1);

            [DllImport("TurboFloat.dll", EntryPoint = "TF_RequestLease", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            public static extern int RequestLease(uint p0);

            [DllImport("TurboFloat.dll", EntryPoint = "TF_DropLease", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            public static extern int DropLease(uint p0);

            [DllImport("TurboFloat.dll", EntryPoint = "TF_HasLease", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            public static extern int HasLease(uint p0);

            [DllImport("TurboFloat.dll", EntryPoint = "TF_IsDateValid", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            public static extern int IsDateValid(uint p0, string p1, TF_DateCheckFlags p2);

            [DllImport("TurboFloat.dll", EntryPoint = "TF_GetFeatureValue", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            public static extern int GetFeatureValue(uint p0, string p1, StringBuilder p2, int p3);

            [DllImport("TurboFloat.dll", EntryPoint = "TF_GetServer", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            public static extern int GetServer(uint p0, StringBuilder p1, int p2, out ushort p3);

            [DllImport("TurboFloat.dll", EntryPoint = "TF_PDetsFromPath", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            public static extern int PDetsFromPath(string p0);

            [DllImport("TurboFloat.dll", EntryPoint = "TF_Cleanup", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            public static extern int Cleanup();
        }

        /// <summary>
        /// Same signatures as TurboFloatNative, bound to the 64-bit library; the two must stay in
        /// step, since Is64 switches between them on every call.
        /// </summary>
        private static class TurboFloat64Native
        {
            [DllImport("TurboFloat64.dll", EntryPoint = "TF_GetHandle", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            public static extern uint GetHandle(string p0);

            [DllImport("TurboFloat64.dll", EntryPoint = "TF_SaveServer", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            public static extern int SaveServer(uint p0, string p1, ushort p2, TF_Flags p3);

            [DllImport("TurboFloat64.dll", EntryPoint = "TF_SetLeaseCallback", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            public static extern int SetLeaseCallback(uint p0, StatusCallback p1);

            [DllImport("TurboFloat64.dll", EntryPoint = "TF_RequestLease", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            public static extern int RequestLease(uint p0);

            [DllImport("TurboFloat64.dll", EntryPoint = "TF_DropLease", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            public static extern int DropLease(uint p0);

            [DllImport("TurboFloat64.dll", EntryPoint = "TF_HasLease", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            public static extern int HasLease(uint p0);

            [DllImport("TurboFloat64.dll", EntryPoint = "TF_IsDateValid", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            public static extern int IsDateValid(uint p0, string p1, TF_DateCheckFlags p2);

            [DllImport("TurboFloat64.dll", EntryPoint = "TF_GetFeatureValue", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            public static extern int GetFeatureValue(uint p0, string p1, StringBuilder p2, int p3);

            [DllImport("TurboFloat64.dll", EntryPoint = "TF_GetServer", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            public static extern int GetServer(uint p0, StringBuilder p1, int p2, out ushort p3);

            [DllImport("TurboFloat64.dll", EntryPoint = "TF_PDetsFromPath", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            public static extern int PDetsFromPath(string p0);

            [DllImport("TurboFloat64.dll", EntryPoint = "TF_Cleanup", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            public static extern int Cleanup();
        }
    }
}
