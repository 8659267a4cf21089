/*
 * Wraps a native SM3 hash library through P/Invoke: a context struct laid out to match the native
 * one is created with its arrays pre-sized, passed by reference through init, update and final
 * calls in that order, and the 32-byte digest is returned.
 */
using System;
using System.Runtime.InteropServices;

namespace LibSM3
{
    public class LibSM3
    {
        /// <summary>
        /// Sequential layout with 4-byte packing and inline fixed arrays make the managed struct
        /// marshal field for field onto the native context.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 4)]
        public struct SM3_CTX
        {
            public const Int32 DIGEST_SIZE_DWORDS = 8;
            public const Int32 DIGEST_SIZE_BYTES = 32;
            public const Int32 SM3_BLOCK_SIZE = 64;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = DIGEST_SIZE_DWORDS, ArraySubType = UnmanagedType.U4)]
            public UInt32[] digest;

            public UInt32 totalMessageBytes;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = SM3_BLOCK_SIZE, ArraySubType = UnmanagedType.U1)]
            public Byte[] data;

            public UInt32 numBytes;
        }

        [DllImport("libsm3", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern void SM3_Init([In, Out] ref SM3_CTX ctx);

        [DllImport("libsm3", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern void SM3_Update([In, Out] ref SM3_CTX ctx, [In] Byte[] data, [In] Int32 len);

        [DllImport("libsm3", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern void SM3_Final([In, Out] Byte[] digest, [In, Out] ref SM3_CTX ctx);

        /// <summary>
        /// ヘルパー
        /// </summary>
        public static SM3_CTX Get_SM3_CTX()
        {
            // Both arrays must have exactly their SizeConst lengths before marshaling, or the
            // struct cannot be copied to native memory.
            SM3_CTX CTX = new SM3_CTX();
            CTX.digest = new UInt32[SM3_CTX.DIGEST_SIZE_DWORDS];
            CTX.data = new Byte[SM3_CTX.SM3_BLOCK_SIZE];
            return CTX;
        }

        public static int HashSize
        {
            // Reports bits, not bytes: 32 × 8 = 256.
            get { return SM3_CTX.DIGEST_SIZE_BYTES * 8; }
        }

        public static byte[] ComputeHash(byte[] buffer)
        {
            LibSM3.SM3_CTX CTX = Get_SM3_CTX();

            // The whole buffer goes through a single update; a null buffer throws at buffer.Length
            // before any native call is made.
            LibSM3.SM3_Init(ref CTX);
            LibSM3.SM3_Update(ref CTX, buffer, buffer.Length);

            Byte[] digest = new Byte[LibSM3.SM3_CTX.DIGEST_SIZE_BYTES];
            LibSM3.SM3_Final(digest, ref CTX);

            return digest;
        }

        public static void Test()
        {
            {   // テスト実行
                LibSM3.ComputeHash(new byte[] { 0x61, 0x62, 0x63 });
                Console.WriteLine("");
            }
        }
    }
}
