/*
 * Declares the native entry points of two unmanaged libraries, plus the callback signatures they
 * accept, so the SDK can call them through platform invoke. Every import uses the cdecl convention
 * and exact entry-point names, and string parameters go across as null-terminated ANSI text.
 * Results come back either through a pointer the native side fills in, or through a byte array the
 * caller allocates.
 */
using System;
using System.Runtime.InteropServices;

namespace Pelreria.SmartLinkSDK.DAL.UnSafe
{
    public class SmartLinkSDKImports
    { 
        /// <summary>
        /// Being unsafe, this needs the project to allow unsafe code; theBufferReceive is the
        /// address of an IntPtr the native side can write a pointer into, and the length comes back
        /// through theLengthReceive.
        /// </summary>
        [DllImport("SmartSDKDll.dll", EntryPoint = "SDKSendData", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = true)]
        public static extern unsafe int SendData(int theLengthSend, [MarshalAs(UnmanagedType.LPStr)]string theBufferSend, ref int theLengthReceive, IntPtr* theBufferReceive);
        
        [DllImport("SmartSDKDll.dll", EntryPoint = "SDKSetConfig", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = true)]
        public static extern int SetConfig(int theInputLength, [MarshalAs(UnmanagedType.LPStr)]string theInput);

        /// <summary>
        /// A function pointer made from this delegate does not keep the managed delegate alive, so
        /// the object passed to EnableCallback must stay referenced for as long as native code may
        /// call it.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void theEventCallback(int theInputLength, [MarshalAs(UnmanagedType.LPStr)]string theInput);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void theStateCallback(int theInputLength, [MarshalAs(UnmanagedType.LPStr)]string theInput);

        /// <summary>
        /// Takes a raw IntPtr, the same type that SendData and GetErrorCodeText fill in through
        /// their IntPtr* arguments.
        /// </summary>
        [DllImport("SmartSDKDll.dll", EntryPoint = "SDKFreeMemoryData", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = true)]
        public static extern int FreeMemoryData(IntPtr theBufferReceive);

        [DllImport("SmartSDKDll.dll", EntryPoint = "SDKGetErrorCodeText", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = true)]
        public static extern unsafe int GetErrorCodeText(int theErrorCode, int theTextLength, IntPtr* theText);

        /// <summary>
        /// Unlike SendData, the receive buffer here is a managed byte array the caller allocates; a
        /// byte array is pinned for the call, so native writes land in it directly.
        /// </summary>
        [DllImport("SmartSDKDll.dll", EntryPoint = "SDKSendDataArrayStatic", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = true)]
        public static extern int SendDataArrayStatic(int theLengthSend, [MarshalAs(UnmanagedType.LPStr)]string theBufferSend, ref int theLengthReceive, byte[] theBufferReceive);

        [DllImport("SmartSDKDll.dll", EntryPoint = "SDKSetCardPicture", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = true)]
        public static extern int SetCardPicture([MarshalAs(UnmanagedType.LPStr)]string theWebKey, int theComponent, [MarshalAs(UnmanagedType.LPStr)]string theContent, int theLengthReceive, byte[] theBufferReceive);

		[DllImport("SmartSDKDll.dll", EntryPoint = "SDKSetCardSignature", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = true)]
		public static extern int SetCardSignature([MarshalAs(UnmanagedType.LPStr)]string theWebKey, int theComponent, [MarshalAs(UnmanagedType.LPStr)]string theContent, int theLengthReceive, byte[] theBufferReceive);

        [DllImport("SmartSDKDll.dll", EntryPoint = "SDKEnableCallback", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = true)]
        public static extern void EnableCallback(int theInputLength, [MarshalAs(UnmanagedType.LPStr)]string theInput, theEventCallback _theEventCallback, theStateCallback _theStateCallback);

        [DllImport("SmartSDKDll.dll", EntryPoint = "SDKDisableCallback", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = true)]
        public static extern void DisableCallback();

        /// <summary>
        /// Bound to a different library from every other import here.
        /// </summary>
        [DllImport("SmartWebDLL.dll", EntryPoint = "WebAddCommissioningPicture", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = true)]
        public static extern int AddCommissioningPicture([MarshalAs(UnmanagedType.LPStr)]string theWebKey, int theComponent, int theReferemce, [MarshalAs(UnmanagedType.LPStr)]string theContent, int theLengthReceive, byte[] theBufferReceive);

    }
}
