/*
 * Reads big-endian signed integers from a response byte array at a given offset. Each method
 * copies its bytes to a temporary array, reverses them on little-endian machines, and passes them
 * to BitConverter.
 */
using System;
using System.Linq;
using Newtonsoft.Json;
using LanroVel.Consts;

namespace LanroVel.Utils
{
    class ParseUtil
    {
        /// <summary>
        /// 将响应指令字节数组转换成int类型(四个字节)
        /// </summary>
        /// <param name="srcBytes">字节数组</param>
        /// <param name="startIndex">开始截取位置</param>
        /// <returns></returns>
        public static int ToInt32(byte[] srcBytes, int startIndex)
        {
            int x = 4;
            byte[] tempbytes = new byte[x];
            try
            {

                // If fewer than four bytes remain from startIndex, Array.Copy throws and the
                // exception is rethrown. Example: bytes 00 00 01 02 give 258.
                Array.Copy(srcBytes, startIndex, tempbytes, 0, x);
                if (BitConverter.IsLittleEndian)
                {
                    //大小端转换（响应数组去掉上位机响应校验，后面的步骤是对数据帧进行大小端转换）
                    Array.Reverse(tempbytes);
                }
                return BitConverter.ToInt32(tempbytes, 0);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// 将响应指令字节数组转换成int类型(两个字节)
        /// </summary>
        /// <param name="srcBytes">字节数组</param>
        /// <param name="startIndex">开始截取位置</param>
        /// <returns></returns>
        public static Int16 ToInt16(byte[] srcBytes, int startIndex)
        {
            int x = 2;
            byte[] tempbytes = new byte[x];
            try
            {

                // Two bytes are read as a signed 16-bit value: 01 02 gives 258 and FF FE gives -2.
                Array.Copy(srcBytes, startIndex, tempbytes, 0, x);
                if (BitConverter.IsLittleEndian)
                {
                    //大小端转换（响应数组去掉上位机响应校验，后面的步骤是对数据帧进行大小端转换）
                    Array.Reverse(tempbytes);
                }
               
                return BitConverter.ToInt16(tempbytes, 0);
                
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

    }

}
