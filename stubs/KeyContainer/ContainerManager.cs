// Stand-in for the key-container utility library of the designer's install: lists the RSA key
// containers of the current user or of the machine through the Windows CryptoAPI.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Text;

namespace BelveNex.Utilities.v11.KeyContainer
{
    public enum ContainerLevel
    {
        User,
        Machine
    }

    public static class ContainerManager
    {
        private const uint PROV_RSA_FULL = 1;
        private const uint CRYPT_VERIFYCONTEXT = 0xF0000000;
        private const uint CRYPT_MACHINE_KEYSET = 0x20;
        private const uint PP_ENUMCONTAINERS = 2;
        private const uint CRYPT_FIRST = 1;
        private const uint CRYPT_NEXT = 2;
        private const int ERROR_NO_MORE_ITEMS = 259;

        [DllImport("advapi32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern bool CryptAcquireContext(out IntPtr provider, string container, string providerName, uint providerType, uint flags);

        [DllImport("advapi32.dll", SetLastError = true)]
        private static extern bool CryptGetProvParam(IntPtr provider, uint param, byte[] data, ref uint dataLength, uint flags);

        [DllImport("advapi32.dll", SetLastError = true)]
        private static extern bool CryptReleaseContext(IntPtr provider, uint flags);

        /// <summary>Returns the names of the key containers at the given level.</summary>
        public static IList<string> EnumerateKeyContainers(ContainerLevel level)
        {
            uint flags = CRYPT_VERIFYCONTEXT | (level == ContainerLevel.Machine ? CRYPT_MACHINE_KEYSET : 0);
            IntPtr provider;
            if (!CryptAcquireContext(out provider, null, null, PROV_RSA_FULL, flags))
                throw new Win32Exception(Marshal.GetLastWin32Error());

            var names = new List<string>();
            try
            {
                // The first call with no buffer gives the length of the longest name.
                uint length = 0;
                if (!CryptGetProvParam(provider, PP_ENUMCONTAINERS, null, ref length, CRYPT_FIRST))
                    return Finish(names);

                var buffer = new byte[length];
                uint next = CRYPT_FIRST;
                while (true)
                {
                    uint size = (uint)buffer.Length;
                    if (!CryptGetProvParam(provider, PP_ENUMCONTAINERS, buffer, ref size, next))
                        return Finish(names);
                    int end = Array.IndexOf(buffer, (byte)0, 0, (int)size);
                    names.Add(Encoding.Default.GetString(buffer, 0, end < 0 ? (int)size : end));
                    next = CRYPT_NEXT;
                }
            }
            finally
            {
                CryptReleaseContext(provider, 0);
            }
        }

        /// <summary>Ends the enumeration: no more items is its normal end, any other error is thrown.</summary>
        private static IList<string> Finish(List<string> names)
        {
            int error = Marshal.GetLastWin32Error();
            if (error != ERROR_NO_MORE_ITEMS)
                throw new Win32Exception(error);
            return names;
        }
    }
}
