/*
 * Gives the rest of the program static wrappers over functions exported by a native DLL, which is
 * loaded by file name. Each wrapper passes its arguments straight to the matching P/Invoke
 * declaration and returns that result.
 */
using System.Runtime.InteropServices;

namespace WCE_CHAdeMO
{

    internal static class CH_DLL_interface
    {
 
        public static int DLL_HazSUMA(int num1, int num2)
        { return (UnsafeNativeMethods.SUMA(num1,num2)); }

        public static int DLL_HazRESTA(int num1, int num2)
        { return (UnsafeNativeMethods.RESTA(num1, num2)); }

        public static void DLL_HazEnviarSINO(bool a)
        { UnsafeNativeMethods.EnviarSINO(a); }

        public static void DLL_HazTerminarSINO(bool a)
        { UnsafeNativeMethods.TerminarSINO(a); }

        public static int DLL_HazTXCAN()
        { return (UnsafeNativeMethods.TXCANDLL()); }

        public static void DLL_Refresh108(byte[] bb108)
        { UnsafeNativeMethods.Info108(bb108); }

        public static void DLL_Refresh109(byte[] bb109)
        { UnsafeNativeMethods.Info109(bb109); }


        /// <summary>
        /// All extern declarations are kept in this nested class, and callers use only the outer
        /// wrappers.
        /// </summary>
        internal static class UnsafeNativeMethods
        {
            /// <summary>
            /// The platform loader resolves this bare file name on the first call. If it can't be
            /// found, that call throws DllNotFoundException.
            /// </summary>
            private const string _dllLocation = "WCE_CHAdeMO_DLL.dll";
         
            [DllImport(_dllLocation, EntryPoint = "SUMA")]
            public static extern int SUMA(int a, int b);

            [DllImport(_dllLocation, EntryPoint = "RESTA")]
            public static extern int RESTA(int a, int b);

            /// <summary>
            /// With default marshalling, the bool is passed as a 4-byte Win32 BOOL.
            /// </summary>
            [DllImport(_dllLocation, EntryPoint = "EnviarSINO")]
            public static extern void EnviarSINO(bool a);

            [DllImport(_dllLocation, EntryPoint = "TerminarSINO")]
            public static extern void TerminarSINO(bool a);

            [DllImport(_dllLocation, EntryPoint = "TXCANDLL")]
            public static extern int TXCANDLL();

            /// <summary>
            /// The array is passed as a pointer to its elements and no length goes with it, so the
            /// native side decides how many bytes it reads or writes.
            /// </summary>
            [DllImport(_dllLocation, EntryPoint = "Info108")]
            public static extern void Info108( byte[] bb108);

            [DllImport(_dllLocation, EntryPoint = "Info109")]
            public static extern void Info109(byte[] bb109);

        }
    }
}
