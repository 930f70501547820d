using System;
using System.Linq;

namespace tempbase2.Utils
{
    class ParseUtil
    {
        /**
        * 描述：将读到的一个字节转换为低字节在前(即算数意义上的低字节，高字节在后)的int32值
        * @param srcBytes
        * @param startIndex
        * @return
        * @throws Exception
        */
        public static int ToInt32(byte[] srcBytes, int startIndex)
        {
            // Reads srcBytes as big-endian on any host: bytes 00 00 01 02 give 258. Needs
            // startIndex + 4 <= srcBytes.Length, or Array.Copy throws.
            int len = sizeof(Int32);
            byte[] value = new byte[len];
            try
            {
                Array.Copy(srcBytes, startIndex, value, 0, len);
                // BitConverter reads in host order, so the bytes are reversed only on
                // little-endian hosts.
                if (BitConverter.IsLittleEndian)
                {
                    Array.Reverse(value);//转换成低字节在后，高字节在前
                    // 读取到的数据（highest byte at lowest address, 即讲算数意义上的高字节放在地址较低的空间）
                    // 使用 BitConverter 转换时需要转换为 BitConverter默认的数据格式
                }
                return BitConverter.ToInt32(value, 0);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /**
        * 描述：将读到两个字节数字转换为低字节在前(即算数意义上的低字节，高字节在后)的Int16值
        * @param srcBytes
        * @param startIndex
        * @return
        * @throws Exception
        */
        public static short ToInt16(byte[] srcBytes, int startIndex)
        {
            // Big-endian two-byte read: bytes 01 02 give 258, and FF FE gives -2. Needs two bytes
            // from startIndex.
            int len = sizeof(Int16);
            byte[] value = new byte[len];
            try
            {
                Array.Copy(srcBytes, startIndex, value, 0, len);
                if (BitConverter.IsLittleEndian)
                {
                    Array.Reverse(value);//转换成低字节在后，高字节在前
                    // 读取到的数据（highest byte at lowest address, 即讲算数意义上的高字节放在地址较低的空间）
                    // 使用 BitConverter 转换时需要转换为 BitConverter默认的数据格式
                }
                return BitConverter.ToInt16(value, 0);
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }
}
