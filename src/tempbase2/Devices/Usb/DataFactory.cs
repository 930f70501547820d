using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using tempbase2.Utils;
using tempbase2.Consts;
using System.Drawing;
using tempbase2.Devices.Usb;
using tempbase2.Models;
using System.Data;

namespace tempbase2.Devices.Usb
{
    /// <summary>
    /// Every member is static. The public static fields LogoBytesLength, readExpandCFGPacketNumber,
    /// FirstCalculateTime, LastRecord and LastPointIsAlarm keep their values from one call to the
    /// next, so device sessions in one process share them. Call order therefore matters:
    /// ParseParameter must run before the logo is read and parsed, and ListToDataTable sets these
    /// fields around each ParseRecord call.
    /// </summary>
    public class DataFactory
    {
        public static int RecorderCapacity = 16000;
        /// <summary> 1.每包数据缓冲区64字节，包长度为64字节
        /// 2.协议分为命令和通知两种类型，第三字节因不同的命令和通知而不同
        /// </summary>
        public static byte[] GetSerialNumberCommand()
        {
            int j = 0;
            // A fresh 64-byte array is all zeros, so bytes 12 to 63 need no clearing. The request
            // is 12 bytes long (byte 3), with its checksum at index 11, and it is identical to the
            // first request of GetListForParameter, which reads 0x30 bytes from address 0.
            byte[] list = new byte[64];
            //帧头
            list[0] = 0x33;
            list[1] = 0xCC;
            //命令、通知、响应
            list[2] = 0x00;
            //代表该包数据的长度
            list[3] = 0x0C;
            //功能码 3、表示获取软件信息
            list[4] = 0x03;
            //6个保留字节
            list[5] = 0x00;
            list[6] = 0x00;
            list[7] = 0x00;
            list[8] = 0x00;
            list[9] = 0x00;
            //命令类型 48
            list[10] = 0x30;
            //校验数据
            for (int i = 0; i < 11; i++)
            {
                j += list[i];
            }
            // The cast keeps only the low byte of the sum. Worked example: 0x33 + 0xCC + 0x0C +
            // 0x03 + 0x30 = 318, and 318 mod 256 = 62, so byte 11 is 0x3E.
            list[11] = (byte)j;

            return list;
        }

        /// <summary>
        /// Upper bound in bytes for the PDF logo image. ParseExpandParameter assembles the logo in
        /// a buffer of this size and clips LogoBytesLength to it, and MaxReadExpandCFGPacketNumber
        /// derives the largest number of 52-byte reads from it.
        /// </summary>
        public const int MaxLogoSize = 16 * 1024;

        /// <summary>
        /// Number of configuration read requests that GetListForParameter builds. It is also the
        /// exact answer count that ParseParameter requires before it decodes anything, and the
        /// switch below has a case for every address under it.
        /// </summary>
        public static int readCFGPacketNumber = 31;
        /// <summary>根据上位机的参数列表返回设备参数列表</summary>
        public static List<byte[]> GetListForParameter()
        {
            // The list is filled in address order, so list index n holds the request for case n.
            // ParseParameter expects the answers in the same order: index 0 is the basic packet, 1
            // the system packet, 2 the alarm packet, and so on up to 30 for the product code.
            List<byte[]> packetList = new List<byte[]>(readCFGPacketNumber);
            try
            {
                for (int address = 0; address < readCFGPacketNumber; address++)
                {
                    byte[] packetByteList = new byte[64];
                    int sumCheck = 0;
                    // Each case is a read request. Byte 4 is the function code (0x03 or 0x05),
                    // bytes 7-8 are a big-endian start address, byte 10 is the number of bytes to
                    // read, and byte 5 is 0x01 only in case 22. Cases 0 to 5 cover one contiguous
                    // block: 0x00 + 0x30 = 0x30, 0x30 + 0x30 = 0x60, 0x60 + 0x30 = 0x90, 0x90 +
                    // 0x08 = 0x98, and 0x98 + 0x34 = 0xCC. These are the addresses GetListForSet
                    // writes with tb1 to tb5.
                    switch (address)
                    {
                        // Basic packet: model, serial number, travel number, the bit-packed
                        // working-state bytes, configuration time and time-zone minutes.
                        // ParseParameter decodes it as basicPacket.
                        case 0:
                            packetByteList[0] = 0x33;
                            packetByteList[1] = 0xCC;
                            packetByteList[2] = 0x00;
                            packetByteList[3] = 0x0C;
                            packetByteList[4] = 0x03;
                            packetByteList[5] = 0x00;
                            packetByteList[6] = 0x00;
                            packetByteList[7] = 0x00;
                            packetByteList[8] = 0x00;
                            packetByteList[9] = 0x00;
                            packetByteList[10] = 0x30;
                            break;
                        case 1:
                            packetByteList[0] = 0x33;
                            packetByteList[1] = 0xCC;
                            packetByteList[2] = 0x00;
                            packetByteList[3] = 0x0C;
                            packetByteList[4] = 0x03;
                            packetByteList[5] = 0x00;
                            packetByteList[6] = 0x00;
                            packetByteList[7] = 0x00;
                            packetByteList[8] = 0x30;
                            packetByteList[9] = 0x00;
                            packetByteList[10] = 0x30;
                            break;
                        // Alarm packet at 0x60. It holds the alarm delays, humidity limits, tones
                        // and password that tb3 in GetListForSet writes back.
                        case 2:
                            packetByteList[0] = 0x33;
                            packetByteList[1] = 0xCC;
                            packetByteList[2] = 0x00;
                            packetByteList[3] = 0x0C;
                            packetByteList[4] = 0x03;
                            packetByteList[5] = 0x00;
                            packetByteList[6] = 0x00;
                            packetByteList[7] = 0x00;
                            packetByteList[8] = 0x60;
                            packetByteList[9] = 0x00;
                            packetByteList[10] = 0x30;
                            break;
                        // Only 8 bytes from 0x90. ParseParameter takes the protocol version, the
                        // firmware encryption method and the stop protection bits from offsets 5,
                        // 6 and 7. Offset 7 is address 0x97, the byte that tb15 in GetListForSet
                        // writes.
                        case 3:
                            packetByteList[0] = 0x33;
                            packetByteList[1] = 0xCC;
                            packetByteList[2] = 0x00;
                            packetByteList[3] = 0x0C;
                            packetByteList[4] = 0x03;
                            packetByteList[5] = 0x00;
                            packetByteList[6] = 0x00;
                            packetByteList[7] = 0x00;
                            packetByteList[8] = 0x90;  /*144*/
                            packetByteList[9] = 0x00;
                            packetByteList[10] = 0x08;
                            break;
                        // 52 bytes from 0x98, followed by 48 from 0xCC in case 5, make up the
                        // 100-byte travel description that ParseParameter reassembles from entries
                        // 4 and 5.
                        case 4:
                            packetByteList[0] = 0x33;
                            packetByteList[1] = 0xCC;
                            packetByteList[2] = 0x00;
                            packetByteList[3] = 0x0C;
                            packetByteList[4] = 0x03;
                            packetByteList[5] = 0x00;
                            packetByteList[6] = 0x00;
                            packetByteList[7] = 0x00;
                            packetByteList[8] = 0x98;
                            packetByteList[9] = 0x00;
                            packetByteList[10] = 0x34;
                            break;
                        case 5:
                            packetByteList[0] = 0x33;
                            packetByteList[1] = 0xCC;
                            packetByteList[2] = 0x00;
                            packetByteList[3] = 0x0C;
                            packetByteList[4] = 0x03;
                            packetByteList[5] = 0x00;
                            packetByteList[6] = 0x00;
                            packetByteList[7] = 0x00;
                            packetByteList[8] = 0xCC;
                            packetByteList[9] = 0x00;
                            packetByteList[10] = 0x30;
                            break;
                        // From here on most requests use function code 0x05. Entry 6 is the state
                        // packet, from which ParseParameter decodes the start and stop times.
                        case 6:
                            packetByteList[0] = 0x33;
                            packetByteList[1] = 0xCC;
                            packetByteList[2] = 0x00;
                            packetByteList[3] = 0x0C;
                            packetByteList[4] = 0x05;
                            packetByteList[5] = 0x00;
                            packetByteList[6] = 0x00;
                            packetByteList[7] = 0x00;
                            packetByteList[8] = 0x00;
                            packetByteList[9] = 0x00;
                            packetByteList[10] = 0x20; /*32*/
                            break;
                        // 16 bytes from 0x70: two 8-byte first-alarm records, temperature first
                        // and humidity second.
                        case 7:
                            packetByteList[0] = 0x33;
                            packetByteList[1] = 0xCC;
                            packetByteList[2] = 0x00;
                            packetByteList[3] = 0x0C;
                            packetByteList[4] = 0x05;
                            packetByteList[5] = 0x00;
                            packetByteList[6] = 0x00;
                            packetByteList[7] = 0x00;
                            packetByteList[8] = 0x70;
                            packetByteList[9] = 0x00;
                            packetByteList[10] = 0x10;
                            break;
                        // Statistics packet: elapsed seconds, temperature extremes, average, MKT,
                        // the front shadow number and, for Tlog products, the record count at
                        // offset 4.
                        case 8:
                            packetByteList[0] = 0x33;
                            packetByteList[1] = 0xCC;
                            packetByteList[2] = 0x00;
                            packetByteList[3] = 0x0C;
                            packetByteList[4] = 0x05;
                            packetByteList[5] = 0x00;
                            packetByteList[6] = 0x00;
                            packetByteList[7] = 0x00;
                            packetByteList[8] = 0x80;
                            packetByteList[9] = 0x00;
                            packetByteList[10] = 0x30;
                            break;
                        // Entries 9 to 12 hold alarm status blocks spaced 16 bytes apart.
                        // ParseParameter reads each block as a status byte, a 4-byte total time at
                        // +9 and a 2-byte event count at +13.
                        case 9:
                            packetByteList[0] = 0x33;
                            packetByteList[1] = 0xCC;
                            packetByteList[2] = 0x00;
                            packetByteList[3] = 0x0C;
                            packetByteList[4] = 0x05;
                            packetByteList[5] = 0x00;
                            packetByteList[6] = 0x00;
                            packetByteList[7] = 0x00;
                            packetByteList[8] = 0xB0;
                            packetByteList[9] = 0x00;
                            packetByteList[10] = 0x30;
                            break;
                        case 10:
                            packetByteList[0] = 0x33;
                            packetByteList[1] = 0xCC;
                            packetByteList[2] = 0x00;
                            packetByteList[3] = 0x0C;
                            packetByteList[4] = 0x05;
                            packetByteList[5] = 0x00;
                            packetByteList[6] = 0x00;
                            packetByteList[7] = 0x00;
                            packetByteList[8] = 0xE0;
                            packetByteList[9] = 0x00;
                            packetByteList[10] = 0x30;
                            break;
                        case 11:
                            packetByteList[0] = 0x33;
                            packetByteList[1] = 0xCC;
                            packetByteList[2] = 0x00;
                            packetByteList[3] = 0x0C;
                            packetByteList[4] = 0x05;
                            packetByteList[5] = 0x00;
                            packetByteList[6] = 0x00;
                            packetByteList[7] = 0x01;
                            packetByteList[8] = 0x10;
                            packetByteList[9] = 0x00;
                            packetByteList[10] = 0x30;
                            break;
                        case 12:
                            packetByteList[0] = 0x33;
                            packetByteList[1] = 0xCC;
                            packetByteList[2] = 0x00;
                            packetByteList[3] = 0x0C;
                            packetByteList[4] = 0x05;
                            packetByteList[5] = 0x00;
                            packetByteList[6] = 0x00;
                            packetByteList[7] = 0x01;
                            packetByteList[8] = 0x40;
                            packetByteList[9] = 0x00;
                            packetByteList[10] = 0x30;
                            break;
                        // Entries 13 and 14 read 48 and 32 bytes, room for six and four 8-byte
                        // mark records. ParseParameter passes them to ParseRecord4Mark with counts
                        // 6 and 4.
                        case 13:
                            packetByteList[0] = 0x33;
                            packetByteList[1] = 0xCC;
                            packetByteList[2] = 0x00;
                            packetByteList[3] = 0x0C;
                            packetByteList[4] = 0x05;
                            packetByteList[5] = 0x00;
                            packetByteList[6] = 0x00;
                            packetByteList[7] = 0x00;
                            packetByteList[8] = 0x20;
                            packetByteList[9] = 0x00;
                            packetByteList[10] = 0x30;
                            break;
                        case 14:
                            packetByteList[0] = 0x33;
                            packetByteList[1] = 0xCC;
                            packetByteList[2] = 0x00;
                            packetByteList[3] = 0x0C;
                            packetByteList[4] = 0x05;
                            packetByteList[5] = 0x00;
                            packetByteList[6] = 0x00;
                            packetByteList[7] = 0x00;
                            packetByteList[8] = 0x50; /*80*/
                            packetByteList[9] = 0x00;
                            packetByteList[10] = 0x20; /*32*/
                            break;
                        // 48 bytes from 0x12C. The device name that ParseParameter takes from
                        // offset 16 of this packet lies at 0x13C, which is the address the
                        // device-name packet in GetListForSet writes.
                        case 15:
                            packetByteList[0] = 0x33;
                            packetByteList[1] = 0xCC;
                            packetByteList[2] = 0x00;
                            packetByteList[3] = 0x0C;
                            packetByteList[4] = 0x03;
                            packetByteList[5] = 0x00;
                            packetByteList[6] = 0x00;
                            packetByteList[7] = 0x01;
                            packetByteList[8] = 0x2C;
                            packetByteList[9] = 0x00;
                            packetByteList[10] = 0x30;
                            break;
                        // Entries 16 and 17 read 30 bytes each at 0x15C and 0x17C. These are the
                        // six 5-byte temperature and humidity dynamic alarm settings that tb7 and
                        // tb8 write.
                        case 16:
                            packetByteList[0] = 0x33;
                            packetByteList[1] = 0xCC;
                            packetByteList[2] = 0x00;
                            packetByteList[3] = 0x0C;
                            packetByteList[4] = 0x03;
                            packetByteList[5] = 0x00;
                            packetByteList[6] = 0x00;
                            packetByteList[7] = 0x01;
                            packetByteList[8] = 0x5C;
                            packetByteList[9] = 0x00;
                            packetByteList[10] = 0x1E;
                            break;
                        case 17:
                            packetByteList[0] = 0x33;
                            packetByteList[1] = 0xCC;
                            packetByteList[2] = 0x00;
                            packetByteList[3] = 0x0C;
                            packetByteList[4] = 0x03;
                            packetByteList[5] = 0x00;
                            packetByteList[6] = 0x00;
                            packetByteList[7] = 0x01;
                            packetByteList[8] = 0x7C;
                            packetByteList[9] = 0x00;
                            packetByteList[10] = 0x30;
                            break;
                        // Entries 18 to 21 hold the dynamic alarm status blocks, three 16-byte
                        // blocks per packet: temperature in entries 18-19 and humidity in entries
                        // 20-21.
                        case 18:
                            packetByteList[0] = 0x33;
                            packetByteList[1] = 0xCC;
                            packetByteList[2] = 0x00;
                            packetByteList[3] = 0x0C;
                            packetByteList[4] = 0x05;
                            packetByteList[5] = 0x00;
                            packetByteList[6] = 0x00;
                            packetByteList[7] = 0x01;
                            packetByteList[8] = 0x70;
                            packetByteList[9] = 0x00;
                            packetByteList[10] = 0x30;
                            break;
                        case 19:
                            packetByteList[0] = 0x33;
                            packetByteList[1] = 0xCC;
                            packetByteList[2] = 0x00;
                            packetByteList[3] = 0x0C;
                            packetByteList[4] = 0x05;
                            packetByteList[5] = 0x00;
                            packetByteList[6] = 0x00;
                            packetByteList[7] = 0x01;
                            packetByteList[8] = 0xA0;
                            packetByteList[9] = 0x00;
                            packetByteList[10] = 0x30;
                            break;
                        case 20:
                            packetByteList[0] = 0x33;
                            packetByteList[1] = 0xCC;
                            packetByteList[2] = 0x00;
                            packetByteList[3] = 0x0C;
                            packetByteList[4] = 0x05;
                            packetByteList[5] = 0x00;
                            packetByteList[6] = 0x00;
                            packetByteList[7] = 0x01;
                            packetByteList[8] = 0xD0;
                            packetByteList[9] = 0x00;
                            packetByteList[10] = 0x30;
                            break;
                        case 21:
                            packetByteList[0] = 0x33;
                            packetByteList[1] = 0xCC;
                            packetByteList[2] = 0x00;
                            packetByteList[3] = 0x0C;
                            packetByteList[4] = 0x05;
                            packetByteList[5] = 0x00;
                            packetByteList[6] = 0x00;
                            packetByteList[7] = 0x02;
                            packetByteList[8] = 0x00;
                            packetByteList[9] = 0x00;
                            packetByteList[10] = 0x30;
                            break;
                        // Byte 5 is 0x01 here, as in the logo reads and writes. This 16-byte read
                        // at 0x1F4 (500) gives ParseParameter the logo length in its first two
                        // bytes, which is the header that GetListForExpandParameter(Parameters)
                        // writes.
                        case 22:
                            packetByteList[0] = 0x33;
                            packetByteList[1] = 0xCC;
                            packetByteList[2] = 0x00;
                            packetByteList[3] = 0x0C;
                            packetByteList[4] = 0x03;
                            packetByteList[5] = 0x01;
                            packetByteList[6] = 0x00;
                            packetByteList[7] = 0x01;
                            packetByteList[8] = 0xF4;
                            packetByteList[9] = 0x00;
                            packetByteList[10] = 0x10;
                            break;
                        // Entries 23 to 29 hold the longest-alarm-time blocks that ParseParameter
                        // reads when the protocol version is 55 or more. Entries 23-25 are used by
                        // devices without dynamic alarms, entries 26-29 by devices with them.
                        case 23:
                            packetByteList[0] = 0x33;
                            packetByteList[1] = 0xCC;
                            packetByteList[2] = 0x00;
                            packetByteList[3] = 0x0C;
                            packetByteList[4] = 0x05;
                            packetByteList[5] = 0x00;
                            packetByteList[6] = 0x00;
                            packetByteList[7] = 0x02;
                            packetByteList[8] = 0x30;
                            packetByteList[9] = 0x00;
                            packetByteList[10] = 0x30;
                            break;
                        case 24:
                            packetByteList[0] = 0x33;
                            packetByteList[1] = 0xCC;
                            packetByteList[2] = 0x00;
                            packetByteList[3] = 0x0C;
                            packetByteList[4] = 0x05;
                            packetByteList[5] = 0x00;
                            packetByteList[6] = 0x00;
                            packetByteList[7] = 0x02;
                            packetByteList[8] = 0x70;
                            packetByteList[9] = 0x00;
                            packetByteList[10] = 0x20; /*32*/
                            break;
                        case 25:
                            packetByteList[0] = 0x33;
                            packetByteList[1] = 0xCC;
                            packetByteList[2] = 0x00;
                            packetByteList[3] = 0x0C;
                            packetByteList[4] = 0x05;
                            packetByteList[5] = 0x00;
                            packetByteList[6] = 0x00;
                            packetByteList[7] = 0x02;
                            packetByteList[8] = (byte)0xA0;
                            packetByteList[9] = 0x00;
                            packetByteList[10] = 0x30;
                            break;
                        case 26:
                            packetByteList[0] = 0x33;
                            packetByteList[1] = 0xCC;
                            packetByteList[2] = 0x00;
                            packetByteList[3] = 0x0C;
                            packetByteList[4] = 0x05;
                            packetByteList[5] = 0x00;
                            packetByteList[6] = 0x00;
                            packetByteList[7] = 0x02;
                            packetByteList[8] = (byte)0xD0;
                            packetByteList[9] = 0x00;
                            packetByteList[10] = 0x30;
                            break;
                        case 27:
                            packetByteList[0] = 0x33;
                            packetByteList[1] = 0xCC;
                            packetByteList[2] = 0x00;
                            packetByteList[3] = 0x0C;
                            packetByteList[4] = 0x05;
                            packetByteList[5] = 0x00;
                            packetByteList[6] = 0x00;
                            packetByteList[7] = 0x03;
                            packetByteList[8] = 0x00;
                            packetByteList[9] = 0x00;
                            packetByteList[10] = 0x30;
                            break;
                        case 28:
                            packetByteList[0] = 0x33;
                            packetByteList[1] = 0xCC;
                            packetByteList[2] = 0x00;
                            packetByteList[3] = 0x0C;
                            packetByteList[4] = 0x05;
                            packetByteList[5] = 0x00;
                            packetByteList[6] = 0x00;
                            packetByteList[7] = 0x03;
                            packetByteList[8] = 0x30;
                            packetByteList[9] = 0x00;
                            packetByteList[10] = 0x30;
                            break;
                        case 29:
                            packetByteList[0] = 0x33;
                            packetByteList[1] = 0xCC;
                            packetByteList[2] = 0x00;
                            packetByteList[3] = 0x0C;
                            packetByteList[4] = 0x05;
                            packetByteList[5] = 0x00;
                            packetByteList[6] = 0x00;
                            packetByteList[7] = 0x03;
                            packetByteList[8] = 0x60;
                            packetByteList[9] = 0x00;
                            packetByteList[10] = 0x30;
                            break;
                        // 12 bytes from 0xFD. ParseParameter decodes them as the product code that
                        // tb6 writes.
                        case 30:
                            packetByteList[0] = 0x33;
                            packetByteList[1] = 0xCC;
                            packetByteList[2] = 0x00;
                            packetByteList[3] = 0x0C;
                            packetByteList[4] = 0x03;
                            packetByteList[5] = 0x00;
                            packetByteList[6] = 0x00;
                            packetByteList[7] = 0x00;
                            packetByteList[8] = 0xFD;
                            packetByteList[9] = 0x00;
                            packetByteList[10] = 0x0C;
                            break;
                    }
                    // The checksum is the low byte of the sum of bytes 0 to 10 and goes at index
                    // 11, as the 12-byte length in byte 3 requires.
                    for (int i = 0; i < 11; i++)
                    {
                        sumCheck += packetByteList[i];
                    }

                    packetByteList[11] = (byte)sumCheck;
                    // Because address always equals the current count, Insert appends, so list
                    // index and case number stay equal.
                    packetList.Insert(address, packetByteList);
                }
                return packetList;
            }
            catch (Exception)
            {
                // Returns the requests built before any failure, so the caller may receive fewer
                // than readCFGPacketNumber.
                return packetList;
            }
        }

        /// <summary>
        /// Number of 52-byte logo reads that GetListForExpandParameter() builds. It starts at 59,
        /// but ParseParameter overwrites it from the logo length: 0 when there is no logo, and at
        /// most MaxReadExpandCFGPacketNumber. Its value therefore depends on the last configuration
        /// parsed.
        /// </summary>
        public static int readExpandCFGPacketNumber = 59;
        public static List<byte[]> GetListForExpandParameter()
        {
            List<byte[]> packetList = new List<byte[]>(readExpandCFGPacketNumber);
            try
            {

                for (int address = 0; address < readExpandCFGPacketNumber; address++)
                {
                    // Logo data starts at address 0x204 (516) and each read covers 52 bytes, so
                    // request n starts at 516 + 52n; for n = 2 that is 620 (0x26C).
                    // ParseExpandParameter subtracts the same 516 to place each answer.
                    int newAddr = 0x204 + address * 52;
                    byte[] packetByteList = new byte[64];

                    packetByteList[0] = 0x33;
                    packetByteList[1] = 0xCC;
                    packetByteList[2] = 0x00;
                    packetByteList[3] = 0x0C;
                    packetByteList[4] = 0x03;
                    packetByteList[5] = 0x01;
                    packetByteList[6] = 0x00;
                    // Bytes 7-8 hold the address big-endian. The largest address allowed by
                    // MaxReadExpandCFGPacketNumber, 516 + 315 × 52 = 16896, still fits in two
                    // bytes.
                    packetByteList[7] = (byte)(0xFFFF & (newAddr >> 8));
                    packetByteList[8] = (byte)(0xFFFF & newAddr);
                    packetByteList[9] = 0x00;
                    // 0x34 = 52 bytes per read, the same step used for the address.
                    packetByteList[10] = 0x34;

                    int sumCheck = 0;
                    for (int i = 0; i < 11; i++)
                    {
                        sumCheck += packetByteList[i];
                    }
                    // Low byte of the sum of bytes 0 to 10, stored at index 11.
                    packetByteList[11] = (byte)(0xFFFF & sumCheck);
                    packetList.Insert(address, packetByteList);
                }
                return packetList;
            }
            catch (Exception)
            {
                return packetList;
            }
        }

        /// <summary>
        /// Builds the logo write sequence. It starts with one header packet at address 0x1F4
        /// carrying the logo length and picture size. The logo bytes follow in 52-byte packets from
        /// 0x204, with a shorter final packet for any leftover bytes. Without a logo, only the
        /// header is built, with length, width and height all zero.
        /// </summary>
        public static List<byte[]> GetListForExpandParameter(Parameters item)
        {
            try
            {
                List<byte[]> packetList = new List<byte[]>();
                if (item.PdfLogoBytes != null)
                {
                    int sumCheck = 0;
                    int remainder = 0;
                    // cnt is the number of full 52-byte chunks and remainder is the leftover
                    // count. A 130-byte logo gives cnt = 2 and remainder = 26, so four packets in
                    // all: the header, then packets at 516, at 568, and at 620 (0x26C) holding 26
                    // bytes.
                    int cnt = Math.DivRem(item.PdfLogoBytes.Length, 52, out remainder);
                    int dataIndex = 0;

                    byte[] packetByteList = new byte[64];
                    packetByteList[0] = 0x33;
                    packetByteList[1] = 0xCC;
                    packetByteList[2] = 0x00;
                    // Length 0x12 = 18: 11 header bytes, 6 payload bytes (byte 10) and the
                    // checksum at index 17.
                    packetByteList[3] = 0x12;
                    packetByteList[4] = 0x04;
                    packetByteList[5] = 0x01;
                    packetByteList[6] = 0x00;
                    packetByteList[7] = 0x01;
                    packetByteList[8] = 0xF4;  /*500*/
                    packetByteList[9] = 0x00;
                    packetByteList[10] = 0x06;

                    // Payload: logo length, width and height, each big-endian in two bytes.
                    // ParseParameter reads the same two length bytes back as LogoBytesLength.
                    // GetImageSize decodes the bytes as an image; data it cannot decode throws,
                    // and the catch below then returns an empty list.
                    packetByteList[11] = (byte)(0xFF & (item.PdfLogoBytes.Length >> 8));
                    packetByteList[12] = (byte)(0xFF & item.PdfLogoBytes.Length);

                    packetByteList[13] = (byte)((0xFFFF & GetImageSize(item.PdfLogoBytes).Width) >> 8);
                    packetByteList[14] = (byte)(0xFFFF & GetImageSize(item.PdfLogoBytes).Width);

                    packetByteList[15] = (byte)((0xFFFF & GetImageSize(item.PdfLogoBytes).Height) >> 8);
                    packetByteList[16] = (byte)(0xFFFF & GetImageSize(item.PdfLogoBytes).Height);

                    for (int i = 0; i < 17; i++)
                    {
                        sumCheck += packetByteList[i];
                    }
                    packetByteList[17] = (byte)(0xFFFF & sumCheck);

                    packetList.Insert(0, packetByteList);
                    for (int i = 0; i < cnt; i++)
                    {
                        // Uses the same address rule as the read requests, 516 + 52i, so chunk i
                        // lands where GetListForExpandParameter() later reads it.
                        int newAddr = 0x204 + i * 52;

                        packetByteList = new byte[64];
                        packetByteList[0] = 0x33;
                        packetByteList[1] = 0xCC;
                        packetByteList[2] = 0x00;
                        // Full data packets are 64 bytes long (0x40): 11 header bytes, 52 data
                        // bytes in 11-62, and the checksum at 63.
                        packetByteList[3] = 0x40;
                        packetByteList[4] = 0x04;
                        packetByteList[5] = 0x01;
                        packetByteList[6] = 0x00;
                        packetByteList[7] = (byte)(0xFFFF & (newAddr >> 8));
                        packetByteList[8] = (byte)(0xFFFF & newAddr);
                        packetByteList[9] = 0x00;
                        packetByteList[10] = 0x34;

                        // dataIndex keeps running across packets, so chunk i takes logo bytes 52i
                        // to 52i + 51.
                        for (int j = 0; j < 52; j++)
                        {
                            packetByteList[11 + j] = item.PdfLogoBytes[dataIndex++];
                        }

                        sumCheck = 0;
                        for (int j = 0; j < 63; j++)
                        {
                            sumCheck += packetByteList[j];
                        }
                        packetByteList[63] = (byte)(0xFFFF & sumCheck);
                        packetList.Insert(i + 1, packetByteList);
                    }

                    // The final partial packet carries its own sizes: bytes 2-3 hold 12 +
                    // remainder, bytes 9-10 hold the data count, and the checksum sits right after
                    // the data at 11 + remainder. For a remainder of 26 that gives length 38 and
                    // checksum index 37.
                    if (remainder > 0)
                    {
                        int newAddr = 0x204 + cnt * 52;
                        int lenByte = 0x0B + remainder;
                        int lenPacket = 0x0C + remainder;

                        packetByteList = new byte[64];
                        packetByteList[0] = 0x33;
                        packetByteList[1] = 0xCC;
                        packetByteList[2] = (byte)(0xFFFF & lenPacket >> 8);
                        packetByteList[3] = (byte)(0xFFFF & lenPacket);
                        packetByteList[4] = 0x04;
                        packetByteList[5] = 0x01;
                        packetByteList[6] = 0x00;

                        packetByteList[7] = (byte)(0xFFFF & (newAddr >> 8));
                        packetByteList[8] = (byte)(0xFFFF & newAddr);
                        packetByteList[9] = (byte)(0xFFFF & (remainder >> 8));
                        packetByteList[10] = (byte)(0xFFFF & remainder);

                        for (int j = 0; j < remainder; j++)
                        {
                            packetByteList[11 + j] = item.PdfLogoBytes[dataIndex++];
                        }

                        sumCheck = 0;
                        for (int j = 0; j < lenByte; j++)
                        {
                            sumCheck += packetByteList[j];
                        }
                        packetByteList[lenByte] = (byte)(0xFFFF & sumCheck);
                        // Inserted at cnt + 1, after the header and all full chunks.
                        packetList.Insert(cnt + 1, packetByteList);
                    }
                }
                else
                {
                    // Builds a header with zero length, width and height. These are the bytes
                    // ParseParameter reads as LogoBytesLength, where 0 means no logo.
                    int sumCheck = 0;
                    byte[] packetByteList = new byte[64];
                    packetByteList[0] = 0x33;
                    packetByteList[1] = 0xCC;
                    packetByteList[2] = 0x00;
                    packetByteList[3] = 0x12;
                    packetByteList[4] = 0x04;
                    packetByteList[5] = 0x01;
                    packetByteList[6] = 0x00;
                    packetByteList[7] = 0x01;
                    packetByteList[8] = 0xF4;
                    packetByteList[9] = 0x00;
                    packetByteList[10] = 0x06;

                    packetByteList[11] = 0x00;
                    packetByteList[12] = 0x00;

                    packetByteList[13] = 0x00;
                    packetByteList[14] = 0x00;

                    packetByteList[15] = 0x00;
                    packetByteList[16] = 0x00;

                    for (int i = 0; i < 17; i++)
                    {
                        sumCheck += packetByteList[i];
                    }
                    packetByteList[17] = (byte)(0xFFFF & sumCheck);

                    packetList.Insert(0, packetByteList);
                }

                return packetList;
            }
            catch (Exception)
            {
                // Any failure, including an image that GetImageSize cannot decode, yields an empty
                // list rather than a partial sequence.
                return new List<byte[]>();
            }
        }

        /// <summary>
        /// Builds one record read request: a 12-byte packet (byte 3) with command 0x01, a 24-bit
        /// start address and a record count. The returned array is 63 bytes long, not 64.
        /// </summary>
        public static byte[] GetListForRecord(int startAdd, int len, RecordType recordType)
        {
            try
            {
                int sumCheck = 0;
                // Byte 5 is 1 when unopened records are requested and 0 for any other RecordType.
                var isUnopend = recordType == RecordType.Unopened ? 0x01 : 0x00;
                byte[] list = new byte[63];
                list[0] = 0x33;
                list[1] = 0xCC;
                list[2] = 0x00;
                list[3] = 0x0C;//长度
                list[4] = 0x01;//命令
                list[5] = (byte)isUnopend;
                list[6] = 0x00;
                // The address is spread over bytes 7, 8 and 9 in the order bits 8-15, bits 0-7,
                // bits 16-23. A start address of 0x012345 gives 0x23, 0x45, 0x01.
                list[7] = (byte)(((0xFFFF & startAdd) >> 8)); //记录的起始地址
                list[8] = (byte)(0xFFFF & startAdd);
                list[9] = (byte)((0xFF0000 & startAdd) >> 16);
                // Only the low byte of len fits here, so a count must stay below 256.
                list[10] = (byte)(0xFFFF & len);//记录的数量

                // list[11] is still zero while this loop runs, so the checksum equals the low byte
                // of the sum of bytes 0 to 10.
                for (int i = 0; i < 12; i++)
                {
                    sumCheck += list[i];
                }
                list[11] = (byte)(0xFFFF & sumCheck);

                return list;
            }
            catch (Exception ex)
            {
                // On failure an error message is shown and an all-zero 63-byte array (5 × 12 + 3)
                // is returned, which has no frame header.
                Message.ShowError("GetListForRecord: " + ex.Message);
                return new byte[5 * 12 + 3];
            }
        }

        /// <summary>形成升级固件设备的命令列表</summary>
        public static List<byte[]> GetListForFirmware(byte[] binFile)
        {
            // Builds the firmware update sequence: a start packet with the image size, one data
            // packet per 48-byte (0x30) chunk, and an end packet. All three kinds use command byte
            // 0x11, with sub-command 0x01, 0x02 or 0x03 in byte 5.
            List<byte[]> data = new List<byte[]>();
            byte[] buffer = new byte[64];
            int checksum = 0;

            buffer = new byte[64];
            Array.Clear(buffer, 0, buffer.Length);
            buffer[0] = 0x33;
            buffer[1] = 0xCC;
            buffer[2] = 0x00;
            buffer[3] = 0x14;
            buffer[4] = 0x11;
            buffer[5] = 0x01;
            buffer[6] = 0x00;
            buffer[7] = 0x00;
            buffer[8] = 0x00;
            buffer[9] = 0x00;
            buffer[10] = 0x08;
            // Bytes 11-14 hold the image length big-endian. Bytes 15-18 copy image bytes 11, 10, 9
            // and 8 in that reversed order, so the image must be at least 12 bytes long; a shorter
            // one throws, and nothing here catches it.
            buffer[11] = (byte)(binFile.Length >> 24);
            buffer[12] = (byte)(binFile.Length >> 16);
            buffer[13] = (byte)(binFile.Length >> 8);
            buffer[14] = (byte)(binFile.Length);
            buffer[15] = binFile[11];
            buffer[16] = binFile[10];
            buffer[17] = binFile[9];
            buffer[18] = binFile[8];
            checksum = 0;
            // The start packet is 0x14 = 20 bytes long: 11 header bytes, 8 payload bytes (byte
            // 10), and at index 19 the low byte of the sum of bytes 0 to 18.
            for (int j = 0; j <= 18; j++)
            {
                checksum += buffer[j];
            }
            buffer[19] = (byte)(checksum);
            data.Add(buffer);

            int binFilepos = 0;
            var spacer = 0x30;
            // add is the chunk count rounded up. A 100-byte image gives 100 / 48 = 2 with pany = 4
            // left over, so add becomes 3 and the third packet carries only 4 bytes.
            var add = binFile.Length / spacer;
            var pany = binFile.Length % spacer;
            if (pany != 0)
                add++;
            for (int m = 0; m < add; m++)
            {
                buffer = new byte[64];
                Array.Clear(buffer, 0, buffer.Length);
                buffer[0] = 0x33;
                buffer[1] = 0xCC;
                buffer[2] = 0x00;
                buffer[3] = 0x00; // length1
                buffer[4] = 0x11;
                buffer[5] = 0x02;
                buffer[6] = 0x00;
                buffer[7] = 0x00;
                buffer[8] = 0x00;
                buffer[9] = 0x00; // length2
                buffer[10] = 0x00;
                // Bytes 11-12 hold the chunk index m and bytes 13-14 its data size, both
                // big-endian; the data starts at byte 15.
                buffer[11] = (byte)(m >> 8);
                buffer[12] = (byte)(m);

                // Only the last chunk shrinks to the leftover size. Because it is the last chunk,
                // the changed spacer affects no later offset.
                if (m == (add - 1) && pany != 0)
                    spacer = pany;
                buffer[13] = (byte)(spacer >> 8);
                buffer[14] = (byte)(spacer);
                var index = 15;
                Array.Copy(binFile, binFilepos, buffer, index, spacer);
                // Bytes 9-10 count the payload as 4 + data size, covering the index field, the
                // size field and the data.
                var length2 = 4 + spacer;
                buffer[9] = (byte)(length2 >> 8);
                buffer[10] = (byte)(length2);

                // Total length is 15 header and field bytes, plus the data, plus 1 checksum byte.
                // A full chunk gives 15 + 48 + 1 = 64 and fills the packet, and the 4-byte last
                // chunk of the example gives 20. The total never exceeds 64, so byte 3 alone holds
                // it.
                var lengthtotal = index + spacer + 1;
                buffer[3] = (byte)(lengthtotal);
                checksum = 0;
                for (int j = 0; j < lengthtotal; j++)
                {
                    checksum += buffer[j];
                }
                // The slot at lengthtotal - 1 is still zero during the sum, so the checksum covers
                // only the bytes before it.
                buffer[lengthtotal - 1] = (byte)(checksum);

                // binFilepos advances by the chunk size, so chunk m starts at image offset 48m.
                binFilepos += spacer;
                data.Add(buffer);
            }

            // End packet: 8 bytes long, sub-command 0x03, with the checksum of bytes 0 to 6 at
            // index 7.
            buffer = new byte[64];
            Array.Clear(buffer, 0, buffer.Length);
            buffer[0] = 0x33;
            buffer[1] = 0xCC;
            buffer[2] = 0x00;
            buffer[3] = 0x08;
            buffer[4] = 0x11;
            buffer[5] = 0x03;
            buffer[6] = 0x00;
            checksum = 0;
            for (int j = 0; j <= 6; j++)
            {
                checksum += buffer[j];
            }
            buffer[7] = (byte)(checksum);
            data.Add(buffer);
            return data;
        }

        /// <summary>上位机形成设置设备参数的命令列表并验证时间</summary>
        public static Tuple<List<byte[]>, int> GetListForSet(Parameters item)
        {
            // Returns the packets and a status. Status 0 means every packet was built. Status 2
            // comes with a null list when a timed start is 60 seconds or less ahead. Status 1
            // means an exception stopped the build, and the list holds the packets built up to
            // then.
            Tuple<List<byte[]>, int> result = null;

            List<byte[]> dataTarget = new List<byte[]>();
            try
            {
                byte[] tb1 = new byte[64];
                byte[] tb2 = new byte[64];
                byte[] tb3 = new byte[64];
                byte[] tb4 = new byte[64];
                byte[] tb5 = new byte[64];
                byte[] tb6 = new byte[64];
                // temp holds the 37-byte device-name packet, and tb7 and tb8 hold the dynamic
                // alarm settings. Each of these is added only when its feature check passes.
                byte[] temp = new byte[37];
                byte[] tb7 = new byte[64];
                byte[] tb8 = new byte[64];
                // sumCheck is a short: 59 bytes of at most 255 each sum to at most 15045, which
                // fits, and only the low byte is stored.
                short sumCheck = 0;
                // content collects the ten bit-packed status bytes placed in tb1[41..50]. Each
                // line clears its field with a mask and ORs in the new value. The bit positions
                // match those ParseParameter reads from basicPacket offsets 30 to 39.
                byte[] content = new byte[10];

                //工作状态A（背光、循环模式）
                content[0] = (byte)((content[0] & 0xEF) | (item.IlluminationValue << 4));
                content[0] = (byte)((content[0] & 0x7F) | (item.AllowCycleValue << 7));

                //工作状态B（启动模式 、停止模式、循环模式）
                content[2] = (byte)((content[2] & 0xF8) | item.StartModelValue);
                // content[2] packs the start mode in bits 0-2, button stop in bit 3, software stop
                // in bit 4, repeated start in bit 6 and pause in bit 7. The flags must already be
                // 0 or 1, and the start mode 0 to 7, or a wider value reaches the neighbouring
                // bits.
                content[2] = (byte)((content[2] & 0xF7) | (item.StopModeSetByButtonValue << 3));
                content[2] = (byte)((content[2] & 0xEF) | (item.StopModeSetBySoftwareValue << 4));
                content[2] = (byte)((content[2] & 0xBF) | (item.RepeatedlyStartValue << 6));
                content[2] = (byte)((content[2] & 0x7F) | (item.PauseAllowValue << 7));

                //密码、传感器单位
                content[3] = (byte)((content[3] & 0xFE) | item.PasswordAllowValue);
                // The sensor type goes in content[5] bits 0-3 for M2 devices and in content[3] bit
                // 1 for all others; ParseParameter reads it from the same places.
                if (item.IsM2())
                {
                    content[5] = (byte)((content[5] & 0xF0) | (item.SensorTypeValue & 0x0F));
                }
                else
                {
                    content[3] = (byte)((content[3] & 0xFD) | (item.SensorTypeValue << 1));
                }
                // Bit 3 of content[3] is the temperature unit, read back as SensorTempUnitVAL.
                content[3] = (byte)((content[3] & 0xF7) | (item.SensorTempUnitVAL << 3));

                //报警方式
                content[3] = (byte)((content[3] & 0xCF) | (item.AlarmModeTempValue << 4));
                // The temperature alarm mode goes into bits 4-5 and also into bits 6-7, so mode 2
                // gives 0x20 | 0x80. ParseParameter reads bits 4-5 for both AlarmModeTempValue and
                // AlarmModeHumiValue.
                content[3] = (byte)((content[3] & 0x3F) | (item.AlarmModeTempValue << 6));

                // content[4] records which alarm limits are active. Mode 0 clears all bits, mode 1
                // sets only the first upper and lower temperature bits (2 and 3), and mode 2 fills
                // all eight bits in the order ParseParameter decodes from basicPacket offset 34.
                // Other modes leave the byte at zero.
                if (item.AlarmModeTempValue == 0)
                {
                    content[4] = 0x00;
                }
                else if (item.AlarmModeTempValue == 1)
                {
                    content[4] = (byte)((content[4] & 0xFB) | (item.AlarmTypeUpperTempValue[0] << 2));
                    content[4] = (byte)((content[4] & 0xF7) | (item.AlarmTypeLowerTempValue[0] << 3));
                }
                else if (item.AlarmModeTempValue == 2)
                {
                    content[4] = (byte)((content[4] & 0xFE) | item.AlarmTypeUpperTempValue[2]);
                    content[4] = (byte)((content[4] & 0xFD) | (item.AlarmTypeUpperTempValue[1] << 1));
                    content[4] = (byte)((content[4] & 0xFB) | (item.AlarmTypeUpperTempValue[0] << 2));
                    content[4] = (byte)((content[4] & 0xF7) | (item.AlarmTypeLowerTempValue[0] << 3));
                    content[4] = (byte)((content[4] & 0xEF) | (item.AlarmTypeLowerTempValue[1] << 4));
                    content[4] = (byte)((content[4] & 0xDF) | (item.AlarmTypeLowerTempValue[2] << 5));
                    content[4] = (byte)((content[4] & 0xBF) | (item.AlarmTypeUpperHumiValue[0] << 6));
                    content[4] = (byte)((content[4] & 0x7F) | (item.AlarmTypeLowerHumiValue[0] << 7));
                }

                // The device clock value comes from Public.CalculateTimeZoneTime applied to the
                // item's time zone description and the current UTC time. It is sent in
                // tb1[51..57], and the same call is repeated later for the timed-start check.
                var currentTimeUTC = tempbase2.Consts.Public.CalculateTimeZoneTime(item.TimeZoneDesc, DateTime.Now.ToUniversalTime());
                // In the fixed time-zone layout, bit 5 of TimeZoneHour moves to bit 7 of
                // content[5] and bits 0-4 go to content[6]. Hour 35 (0b100011) therefore sets
                // content[5] bit 7 and gives content[6] = 3, which ParseParameter rebuilds as 1 ×
                // 32 + 3. The other layout keeps only TimeZoneHour mod 32.
                if (item.IsTimeZoneFixed())
                {
                    content[5] = (byte)((content[5] & 0x7F) | (((item.TimeZoneHour & 0x20) << 2)));
                    content[6] = (byte)((content[6] & 0xE0) | (item.TimeZoneHour & 0x1F));//时区
                }
                else
                {
                    // Masking with 0x0F keeps the M2 sensor type already written to the low nibble
                    // while LightValue fills the high nibble.
                    content[5] = (byte)((content[5] & 0x0F) | (item.LightValue << 4));
                    content[6] = (byte)((content[6] & 0xE0) | (item.TimeZoneHour % 32));//时区
                }

                // TemporaryPdf is bit 3 of content[8]. The 0x0F mask in the next step keeps it
                // while the display time fills bits 4-7.
                content[8] = (byte)((content[8] & 0xF7) | (item.TemporaryPdfValue << 3));
                content[8] = (byte)((content[8] & 0x0F) | (item.DisplayTimeValue << 4));


                // content[9] holds the battery value in bits 0-3 and the CSV flag in bit 4.
                content[9] = (byte)((content[9] & 0xF0) | (item.BatteryValue & 0x0F));
                content[9] = (byte)((content[9] & 0xEF) | (item.CsvAllowValue << 4));

                // tb1 writes 0x30 bytes at address 0 (bytes 7-8 and 10). Its length of 0x3C = 60
                // puts the checksum at index 59 and leaves bytes 60-63 zero.
                tb1[0] = 0x33;
                tb1[1] = 0xCC;
                tb1[2] = 0x00;
                tb1[3] = 0x3C;
                tb1[4] = 0x04;
                tb1[5] = 0x00;
                tb1[6] = 0x00;
                tb1[7] = 0x00;
                tb1[8] = 0x00;
                tb1[9] = 0x00;
                tb1[10] = 0x30;

                // The model value goes big-endian in bytes 11-12, where ParseParameter reads it
                // with ReadUInt16.
                tb1[11] = (byte)(item.ModelValue >> 8);
                tb1[12] = (byte)(item.ModelValue);

                // Serial number characters go one per byte into 13-24, plus byte 25 for S2
                // devices. SerialNum must have at least 12 characters (13 for S2), or Substring
                // throws and the method returns status 1. ChrToAscII turns characters outside
                // ASCII into '?'.
                tb1[13] = (byte)ChrToAscII(item.SerialNum.Substring(0, 1));
                tb1[14] = (byte)ChrToAscII(item.SerialNum.Substring(1, 1));
                tb1[15] = (byte)ChrToAscII(item.SerialNum.Substring(2, 1));
                tb1[16] = (byte)ChrToAscII(item.SerialNum.Substring(3, 1));
                tb1[17] = (byte)ChrToAscII(item.SerialNum.Substring(4, 1));
                tb1[18] = (byte)ChrToAscII(item.SerialNum.Substring(5, 1));
                tb1[19] = (byte)ChrToAscII(item.SerialNum.Substring(6, 1));
                tb1[20] = (byte)ChrToAscII(item.SerialNum.Substring(7, 1));
                tb1[21] = (byte)ChrToAscII(item.SerialNum.Substring(8, 1));
                tb1[22] = (byte)ChrToAscII(item.SerialNum.Substring(9, 1));
                tb1[23] = (byte)ChrToAscII(item.SerialNum.Substring(10, 1));
                tb1[24] = (byte)ChrToAscII(item.SerialNum.Substring(11, 1));
                if (item.IsS2())
                {
                    tb1[25] = (byte)ChrToAscII(item.SerialNum.Substring(12, 1));
                }
                else
                {
                    tb1[25] = 0x00;
                }

                tb1[26] = 0x00;
                // The travel number uses the 13 bytes 27-39. Characters are written from byte 27,
                // and the unused tail is zeroed from byte 39 backwards, so a 5-character number
                // leaves zeros in 32 to 39.
                string travelNum = item.TravelNum;
                for (int i = 0; i < item.TravelNum.Length; i++)
                {
                    tb1[27 + i] = (byte)ChrToAscII(travelNum.Substring(i, 1));
                }
                for (int i = 0; i < 13 - item.TravelNum.Length; i++)
                {
                    tb1[39 - i] = 0x00;
                }

                // PDF language goes in byte 40, followed by the ten content bytes in 41-50.
                tb1[40] = (byte)item.PdfLanguageValue;
                tb1[41] = content[0];
                tb1[42] = content[1];
                tb1[43] = content[2];
                tb1[44] = content[3];
                tb1[45] = content[4];
                tb1[46] = content[5];
                tb1[47] = content[6];
                tb1[48] = content[7];
                tb1[49] = content[8];
                tb1[50] = content[9];

                // Device time as year mod 100, month, day of week, day, hour, minute and second.
                // When ParseParameter reads this back as the configuration time, it skips the
                // day-of-week byte (53).
                tb1[51] = (byte)(currentTimeUTC.Year % 100);
                tb1[52] = (byte)(currentTimeUTC.Month);
                tb1[53] = (byte)(currentTimeUTC.DayOfWeek);
                tb1[54] = (byte)(currentTimeUTC.Day);
                tb1[55] = (byte)(currentTimeUTC.Hour);
                tb1[56] = (byte)(currentTimeUTC.Minute);
                tb1[57] = (byte)(currentTimeUTC.Second);
                // Time-zone minutes go in byte 58; ParseParameter reads them back from basicPacket
                // offset 47.
                tb1[58] = (byte)(item.TimeZoneMintue);
                for (int i = 0; i < 59; i++)
                {
                    sumCheck += tb1[i];
                }
                // Checksum of bytes 0 to 58.
                tb1[59] = (byte)(sumCheck);
                tb1[60] = 0x00;
                tb1[61] = 0x00;
                tb1[62] = 0x00;
                tb1[63] = 0x00;

                dataTarget.Add(tb1);

                //系统参数
                tb2[0] = 0x33;
                // tb2 is the system packet: 0x30 bytes written at address 0x30.
                tb2[1] = 0xCC;
                tb2[2] = 0x00;
                tb2[3] = 0x3C;
                tb2[4] = 0x04;
                tb2[5] = 0x00;
                tb2[6] = 0x00;
                tb2[7] = 0x00;
                tb2[8] = 0x30;
                tb2[9] = 0x00;
                tb2[10] = 0x30;

                // Start mode 2 is the timed start. The start time must be more than 60 seconds
                // after the current time in the device's zone, otherwise the method returns status
                // 2 with no packets. For example, a start 45 seconds ahead returns 2, while one 61
                // seconds ahead continues.
                if (item.StartModelValue == 2)
                {
                    //定时启动时间判断，上位机检测，
                    DateTime timingStart = item.TimingStart;
                    if ((timingStart - tempbase2.Consts.Public.CalculateTimeZoneTime(item.TimeZoneDesc, DateTime.Now.ToUniversalTime())).TotalSeconds <= 60)
                    {
                        return result = new Tuple<List<byte[]>, int>(null, 2);
                    }

                    // The timed start goes in bytes 11-17, in the same layout as the device time;
                    // byte 18 stays zero from the new array.
                    tb2[11] = (byte)(timingStart.Year % 100);
                    tb2[12] = (byte)(timingStart.Month);
                    tb2[13] = (byte)(timingStart.DayOfWeek);
                    tb2[14] = (byte)(timingStart.Day);
                    tb2[15] = (byte)(timingStart.Hour);
                    tb2[16] = (byte)(timingStart.Minute);
                    tb2[17] = (byte)(timingStart.Second);
                }
                else
                {
                    // Without a timed start, a fixed set of bytes fills 11-18.
                    tb2[11] = 0x0C;
                    tb2[12] = 0x01;
                    tb2[13] = 0x01;
                    tb2[14] = 0x01;
                    tb2[15] = 0x01;
                    tb2[16] = 0x01;
                    tb2[17] = 0x01;
                    tb2[18] = 0x00;
                }

                // Bytes 19-26 always get fixed bytes; ParseParameter reads them back as
                // TimingStop.
                tb2[19] = 0x0C;
                tb2[20] = 0x01;
                tb2[21] = 0x01;
                tb2[22] = 0x01;
                tb2[23] = 0x01;
                tb2[24] = 0x01;
                tb2[25] = 0x01;
                tb2[26] = 0x00;

                // Delay is big-endian in 27-28, capacity big-endian in 29-32. Devices that
                // ParseParameter reads in minutes (times 6) get minutes back.
                int delayTime = item.IsRC11plusAndRC21Fixed() ? item.DelayTimeValue / 6 : item.DelayTimeValue;
                tb2[27] = (byte)(delayTime >> 8);
                tb2[28] = (byte)(delayTime);

                // Actual capacity goes big-endian in bytes 29-32; ParseParameter reads it back
                // with ReadInt32 at offset 18.
                tb2[29] = (byte)((item.DeviceCapacityActual) >> 24);
                tb2[30] = (byte)((item.DeviceCapacityActual) >> 16);
                tb2[31] = (byte)((item.DeviceCapacityActual) >> 8);
                tb2[32] = (byte)(item.DeviceCapacityActual);


                // For model value 53256 with firmware below 13, the two high capacity bytes are
                // cleared, so only the low 16 bits are sent. ParseParameter forces the capacity to
                // 100000 for the same devices.
                if (item.ModelValue == 53256)
                {
                    if (item.FirmwareVersionValue < 13)
                    {
                        tb2[29] = 0;
                        tb2[30] = 0;
                    }
                }
                tb2[33] = 0x00;
                tb2[34] = 0x00;
                tb2[35] = 0x00;
                tb2[36] = 0x00;
                tb2[37] = 0x00;
                tb2[38] = 0x00;
                //采样间隔、温度报警上下限、停止记录、温度校正、湿度报警上下限
                tb2[39] = (byte)((ushort)(item.IntervalValue / 10) >> 8);
                // The interval is sent in units of ten: 600 becomes 60 (0x00 0x3C), and
                // ParseParameter multiplies by 10 again. A value that is not a multiple of 10
                // loses its remainder.
                tb2[40] = (byte)((ushort)(item.IntervalValue / 10));

                // Limits and corrections are sent in the sign-magnitude tenths form from
                // temVirtual: 25.5 becomes 255, and -5.5 becomes 55 + 0x8000 = 32823. ByteToSingle
                // in ParseParameter reverses this. The order here (correction, upper 2, 1, 0,
                // lower 0, 1) matches the offsets ParseParameter reads.
                tb2[41] = (byte)((ushort)temVirtual(item.RegulateTValue) >> 8);
                tb2[42] = (byte)((ushort)temVirtual(item.RegulateTValue) & 0xFF);
                tb2[43] = (byte)((ushort)temVirtual(item.UpperLimitTempValue[2]) >> 8);
                tb2[44] = (byte)((ushort)temVirtual(item.UpperLimitTempValue[2]) & 0xFF);
                tb2[45] = (byte)((ushort)temVirtual(item.UpperLimitTempValue[1]) >> 8);
                tb2[46] = (byte)((ushort)temVirtual(item.UpperLimitTempValue[1]) & 0xFF);
                tb2[47] = (byte)((ushort)temVirtual(item.UpperLimitTempValue[0]) >> 8);
                tb2[48] = (byte)((ushort)temVirtual(item.UpperLimitTempValue[0]) & 0xFF);
                tb2[49] = (byte)((ushort)temVirtual(item.LowerLimitTempValue[0]) >> 8);
                tb2[50] = (byte)((ushort)temVirtual(item.LowerLimitTempValue[0]) & 0xFF);
                tb2[51] = (byte)((ushort)temVirtual(item.LowerLimitTempValue[1]) >> 8);
                tb2[52] = (byte)((ushort)temVirtual(item.LowerLimitTempValue[1]) & 0xFF);

                // Bytes 53-56 are zeroed; byte 56 is where ParseParameter reads StopTimeAvailable.
                tb2[53] = 0x00;
                tb2[54] = 0x00;
                tb2[55] = 0x00;
                tb2[56] = 0x00;

                // Humidity correction goes in 57-58; ParseParameter reads it back from offset 46.
                tb2[57] = (byte)((ushort)temVirtual(item.RegulateHValue) >> 8);
                tb2[58] = (byte)((ushort)temVirtual(item.RegulateHValue) & 0xFF);

                sumCheck = 0;
                for (int i = 0; i < 59; i++)
                {
                    sumCheck += tb2[i];
                }
                tb2[59] = (byte)(sumCheck);
                tb2[60] = 0x00;
                tb2[61] = 0x00;
                tb2[62] = 0x00;
                tb2[63] = 0x00;

                dataTarget.Add(tb2);

                //报警延时、告警功能、告警声音
                tb3[0] = 0x33;
                tb3[1] = 0xCC;
                tb3[2] = 0x00;
                // tb3 writes 0x2F = 47 bytes at 0x60, so its length is 59 and its checksum sits at
                // 58.
                tb3[3] = 0x3B;
                tb3[4] = 0x04;
                tb3[5] = 0x00;
                tb3[6] = 0x00;
                tb3[7] = 0x00;
                tb3[8] = 0x60;
                tb3[9] = 0x00;
                tb3[10] = 0x2F;

                // Alarm delays follow the alarm mode, as content[4] does. Mode 0 zeroes them, mode
                // 1 sends only the first upper and lower temperature delays, and mode 2 sends
                // three upper and two lower. Convert.ToByte throws for a delay of 65536 or more,
                // which ends the method with status 1.
                if (item.AlarmModeTempValue == 0)
                {
                    for (int i = 11; i < 27; i++)
                    {
                        tb3[i] = 0x00;
                    }
                }
                else if (item.AlarmModeTempValue == 1)
                {
                    tb3[11] = 0x00;
                    tb3[12] = 0x00;
                    tb3[13] = 0x00;
                    tb3[14] = 0x00;
                    tb3[15] = Convert.ToByte(item.AlarmDelayUpperTempValue[0] >> 8);
                    tb3[16] = Convert.ToByte(item.AlarmDelayUpperTempValue[0] & 0xFF);
                    tb3[17] = Convert.ToByte(item.AlarmDelayLowerTempValue[0] >> 8);
                    tb3[18] = Convert.ToByte(item.AlarmDelayLowerTempValue[0] & 0xFF);
                    tb3[19] = 0x00;
                    tb3[20] = 0x00;
                    tb3[21] = 0x00;
                    tb3[22] = 0x00;
                    tb3[23] = 0x00;
                    tb3[24] = 0x00;
                    tb3[25] = 0x00;
                    tb3[26] = 0x00;
                }
                else if (item.AlarmModeTempValue == 2)
                {
                    // Upper delays go in reverse index order (2, 1, 0), followed by lower 0 and 1.
                    // This is the layout ParseParameter reads from alarmPacket offsets 0 to 8.
                    tb3[11] = Convert.ToByte(item.AlarmDelayUpperTempValue[2] >> 8);
                    tb3[12] = Convert.ToByte(item.AlarmDelayUpperTempValue[2] & 0xFF);
                    tb3[13] = Convert.ToByte(item.AlarmDelayUpperTempValue[1] >> 8);
                    tb3[14] = Convert.ToByte(item.AlarmDelayUpperTempValue[1] & 0xFF);
                    tb3[15] = Convert.ToByte(item.AlarmDelayUpperTempValue[0] >> 8);
                    tb3[16] = Convert.ToByte(item.AlarmDelayUpperTempValue[0] & 0xFF);
                    tb3[17] = Convert.ToByte(item.AlarmDelayLowerTempValue[0] >> 8);
                    tb3[18] = Convert.ToByte(item.AlarmDelayLowerTempValue[0] & 0xFF);
                    tb3[19] = Convert.ToByte(item.AlarmDelayLowerTempValue[1] >> 8);
                    tb3[20] = Convert.ToByte(item.AlarmDelayLowerTempValue[1] & 0xFF);

                    tb3[21] = 0x00;
                    tb3[22] = 0x00;
                    tb3[23] = 0x00;
                    tb3[24] = 0x00;
                    tb3[25] = 0x00;
                    tb3[26] = 0x00;
                }

                // Humidity upper and lower limits go in 27-30, in temVirtual form.
                tb3[27] = (byte)((ushort)temVirtual(item.UpperLimitHumiValue[0]) >> 8);
                tb3[28] = (byte)((ushort)temVirtual(item.UpperLimitHumiValue[0]) & 0xFF);
                tb3[29] = (byte)((ushort)temVirtual(item.LowerLimitHumiValue[0]) >> 8);
                tb3[30] = (byte)((ushort)temVirtual(item.LowerLimitHumiValue[0]) & 0xFF);
                // The shortened interval and the key tone each take one byte. ParseRecord uses the
                // shortened interval, in minutes, when the previous point was in alarm.
                tb3[31] = (byte)(item.IntervalShortenedValue);
                tb3[32] = (byte)(item.KeyToneAllowValue);

                tb3[33] = 0x00;
                // Byte 34 carries the display-function bit from Functoin1; ParseParameter reads it
                // back from offset 23 bit 1.
                tb3[34] = Functoin1(item);


                // Humidity alarm delays go in 35-38, with the same 65536 limit as the temperature
                // delays.
                tb3[35] = Convert.ToByte(item.AlarmDelayUpperHumiValue[0] >> 8);
                tb3[36] = Convert.ToByte(item.AlarmDelayUpperHumiValue[0] & 0xFF);
                tb3[37] = Convert.ToByte(item.AlarmDelayLowerHumiValue[0] >> 8);
                tb3[38] = Convert.ToByte(item.AlarmDelayLowerHumiValue[0] & 0xFF);

                // Alarm tone enable and alarm tone interval go in 39 and 40.
                tb3[39] = (byte)(item.AlarmToneAllowValue);
                tb3[40] = (byte)(item.AlarmToneInervalValue);

                tb3[41] = 0;
                tb3[42] = 0;
                // Password bytes 43-48 are zero when the password is off. Otherwise Password must
                // have at least six characters, each sent as one ASCII byte.
                if (item.PasswordAllowValue == 0)
                {
                    tb3[43] = 0;
                    tb3[44] = 0;
                    tb3[45] = 0;
                    tb3[46] = 0;
                    tb3[47] = 0;
                    tb3[48] = 0;
                }
                else
                {
                    tb3[43] = (byte)ChrToAscII(item.Password.Substring(0, 1));
                    tb3[44] = (byte)ChrToAscII(item.Password.Substring(1, 1));
                    tb3[45] = (byte)ChrToAscII(item.Password.Substring(2, 1));
                    tb3[46] = (byte)ChrToAscII(item.Password.Substring(3, 1));
                    tb3[47] = (byte)ChrToAscII(item.Password.Substring(4, 1));
                    tb3[48] = (byte)ChrToAscII(item.Password.Substring(5, 1));
                }
                tb3[49] = 0x00;
                tb3[50] = 0x00;
                for (int i = 51; i < 58; i++)
                {
                    tb3[i] = 0x00;
                }
                sumCheck = 0;
                // Checksum of bytes 0 to 57, stored at 58.
                for (int i = 0; i < 58; i++)
                {
                    sumCheck += tb3[i];
                }
                tb3[58] = (byte)(sumCheck);
                tb3[59] = 0x00;
                tb3[60] = 0x00;
                tb3[61] = 0x00;
                tb3[62] = 0x00;
                tb3[63] = 0x00;

                dataTarget.Add(tb3);

                // tb4 carries the first 52 bytes of the travel description at 0x98 and uses all 64
                // bytes: length 0x40 with the checksum at 63.
                tb4[0] = 0x33;
                tb4[1] = 0xCC;
                tb4[2] = 0x00;
                tb4[3] = 0x40;
                tb4[4] = 0x04;
                tb4[5] = 0x00;
                tb4[6] = 0x00;
                tb4[7] = 0x00;
                tb4[8] = 0x98;
                tb4[9] = 0x00;
                tb4[10] = 0x34;
                // The trimmed description is padded with NUL characters to 100, so the encoded
                // array has at least 100 bytes. Characters that encode to more than one byte push
                // text past byte 100, and that part is not sent.
                var temp2 = item.TravelDesc.Trim();
                if (item.TravelDesc.Trim().Length < 100)
                {
                    for (int i = 0; i < 100 - item.TravelDesc.Trim().Length; i++)
                    {
                        temp2 = temp2 + "\0";
                    }
                }
                byte[] temp3 = new byte[100];
                // GetEncoding(0) is the system's default code page, the same encoding
                // ParseParameter uses to decode.
                temp3 = Encoding.GetEncoding(0).GetBytes(temp2);
                // Encoded bytes 0-51 go to tb4 11-62 here, and encoded bytes 52-99 go to tb5
                // 11-58.
                for (int i = 11; i < 63; i++)
                {
                    tb4[i] = temp3[i - 11];
                }
                sumCheck = 0;
                for (int i = 0; i < 63; i++)
                {
                    sumCheck += tb4[i];
                }
                tb4[63] = (byte)(sumCheck);
                dataTarget.Add(tb4);

                tb5[0] = 0x33;
                tb5[1] = 0xCC;
                tb5[2] = 0x00;
                tb5[3] = 0x3C;
                tb5[4] = 0x04;
                tb5[5] = 0x00;
                tb5[6] = 0x00;
                tb5[7] = 0x00;
                tb5[8] = (byte)0xCC;
                tb5[9] = 0x00;
                tb5[10] = 0x30;

                // i + 41 maps tb5 byte 11 to encoded byte 52 and tb5 byte 58 to encoded byte 99.
                for (int i = 11; i < 59; i++)
                {
                    tb5[i] = temp3[i + 41];
                }

                sumCheck = 0;
                for (int i = 0; i < 59; i++)
                {
                    sumCheck += tb5[i];
                }
                tb5[59] = (byte)(sumCheck);
                tb5[60] = 0x00;
                tb5[61] = 0x00;
                tb5[62] = 0x00;
                tb5[63] = 0x00;
                dataTarget.Add(tb5);

                tb6[0] = 0x33;
                tb6[1] = 0xCC;
                tb6[2] = 0x00;
                // tb6 writes 0x2F bytes at 0xFD: the 12-byte product code in 11-22, then zeros up
                // to 57.
                tb6[3] = 0x3B;
                tb6[4] = 0x04;
                tb6[5] = 0x00;
                tb6[6] = 0x00;
                tb6[7] = 0x00;
                tb6[8] = (byte)0xFD;
                tb6[9] = 0x00;
                tb6[10] = 0x2F;


                //产品型号
                var tempProductCode = item.ProductCode.Trim();
                if (tempProductCode.Length < 12)
                {
                    for (int i = 0; i < 12 - item.ProductCode.Trim().Length; i++)
                    {
                        tempProductCode = tempProductCode + "\0";
                    }
                }
                byte[] productCode = new byte[12];
                // The code is padded with NULs to 12 characters and encoded in the default code
                // page; only the first 12 bytes are copied.
                productCode = Encoding.GetEncoding(0).GetBytes(tempProductCode);

                for (int i = 11; i < 11 + 12; i++)
                {
                    tb6[i] = productCode[i - 11];
                }

                for (int i = 23; i < 58; i++)
                {
                    tb6[i] = 0x00;
                }

                sumCheck = 0;
                for (int i = 0; i < 58; i++)
                {
                    sumCheck += tb6[i];
                }
                tb6[58] = (byte)(sumCheck);
                tb6[59] = 0x00;
                tb6[60] = 0x00;
                tb6[61] = 0x00;
                tb6[62] = 0x00;
                tb6[63] = 0x00;
                dataTarget.Add(tb6);

                // Device-name packet: 25 bytes at 0x13C, with length 0x25 = 37 and the checksum at
                // 36, which is why temp is only 37 bytes long.
                if (item.DeviceNameSetAvailable)
                {
                    temp[0] = 0x33;
                    temp[1] = 0xCC;
                    temp[2] = 0x00;
                    temp[3] = 0x25;//length
                    temp[4] = 0x04;//command
                    temp[5] = 0x00;
                    temp[6] = 0x00;
                    temp[7] = 0x01;
                    temp[8] = 0x3C;
                    temp[9] = 0x00;
                    temp[10] = 0x19;

                    var tempDeviceName = item.DeviceName.Trim();

                    if (item.DeviceName.Trim().Length < 25)
                    {
                        for (int i = 0; i < 25 - item.DeviceName.Trim().Length; i++)
                        {
                            tempDeviceName = tempDeviceName + "\0";
                        }
                    }
                    byte[] OutDeviceName = new byte[25];
                    // UTF-8 is used here, unlike for the description and product code;
                    // ParseParameter decodes the name with UTF-8 as well. Only the first 25
                    // encoded bytes are sent.
                    OutDeviceName = Encoding.GetEncoding("utf-8").GetBytes(tempDeviceName);
                    for (int i = 11; i < 11 + 25; i++)
                    {
                        temp[i] = OutDeviceName[i - 11];
                    }
                    sumCheck = 0;
                    for (int i = 0; i < 36; i++)
                    {
                        sumCheck += temp[i];
                    }
                    temp[36] = (byte)(sumCheck);
                    dataTarget.Add(temp);
                }

                // Dynamic alarms: six 5-byte entries each for temperature (tb7 at 0x15C) and
                // humidity (tb8 at 0x17C). Each packet carries 30 bytes (0x1E) of data and has
                // length 0x2A = 42.
                if (item.IsSupportDynamicAlarm())
                {
                    tb7[0] = 0x33;
                    tb7[1] = 0xCC;
                    tb7[2] = 0x00;
                    tb7[3] = 0x2A;
                    tb7[4] = 0x04;
                    tb7[5] = 0x00;
                    tb7[6] = 0x00;
                    tb7[7] = 0x01;
                    tb7[8] = 0x5C;
                    tb7[9] = 0x00;
                    tb7[10] = 0x1E;

                    var mIndex = 11;
                    for (int i = 0; i < 6; i++)
                    {
                        // Each entry holds the type in bit 1 and the direction in bit 0 of its
                        // first byte, then the limit in temVirtual form and the delay, both
                        // big-endian. After six entries mIndex is 11 + 30 = 41, the checksum
                        // position.
                        tb7[mIndex++] = (byte)(item.DynamicAlarmTypeT[i] << 1 | item.DynamicAlarmDirectionT[i]);
                        tb7[mIndex++] = (byte)((ushort)temVirtual(item.DynamicAlarmLimitValueT[i]) >> 8);
                        tb7[mIndex++] = (byte)((ushort)temVirtual(item.DynamicAlarmLimitValueT[i]));
                        tb7[mIndex++] = (byte)(item.DynamicAlarmDelayT[i] >> 8);
                        tb7[mIndex++] = (byte)(item.DynamicAlarmDelayT[i]);
                    }
                    sumCheck = 0;
                    for (int i = 0; i < mIndex; i++)
                    {
                        sumCheck += tb7[i];
                    }
                    tb7[mIndex] = (byte)(sumCheck);
                    dataTarget.Add(tb7);


                    tb8[0] = 0x33;
                    tb8[1] = 0xCC;
                    tb8[2] = 0x00;
                    tb8[3] = 0x2A;
                    tb8[4] = 0x04;
                    tb8[5] = 0x00;
                    tb8[6] = 0x00;
                    tb8[7] = 0x01;
                    tb8[8] = 0x7C;
                    tb8[9] = 0x00;
                    tb8[10] = 0x1E;

                    mIndex = 11;
                    for (int i = 0; i < 6; i++)
                    {
                        tb8[mIndex++] = (byte)(item.DynamicAlarmTypeH[i] << 1 | item.DynamicAlarmDirectionH[i]);
                        tb8[mIndex++] = (byte)((ushort)temVirtual(item.DynamicAlarmLimitValueH[i]) >> 8);
                        tb8[mIndex++] = (byte)((ushort)temVirtual(item.DynamicAlarmLimitValueH[i]));
                        tb8[mIndex++] = (byte)(item.DynamicAlarmDelayH[i] >> 8);
                        tb8[mIndex++] = (byte)(item.DynamicAlarmDelayH[i]);
                    }
                    sumCheck = 0;
                    for (int i = 0; i < mIndex; i++)
                    {
                        sumCheck += tb8[i];
                    }
                    tb8[mIndex] = (byte)(sumCheck);
                    dataTarget.Add(tb8);
                }

                // Stop protection: a single payload byte from Functoin2 at 0x97, in a 13-byte
                // packet with the checksum at 12.
                if (item.StopProtectionAviable)
                {
                    byte[] tb15 = new byte[64];
                    tb15[0] = 0x33;
                    tb15[1] = 0xCC;
                    tb15[2] = 0x00;
                    tb15[3] = 0x0D;//length
                    tb15[4] = 0x04;//command
                    tb15[5] = 0x00;
                    tb15[6] = 0x00;
                    tb15[7] = 0x00;
                    tb15[8] = 0x97;
                    tb15[9] = 0x00;
                    tb15[10] = 0x01;
                    tb15[11] = Functoin2(item);
                    sumCheck = 0;
                    for (int i = 0; i < 12; i++)
                    {
                        sumCheck += tb15[i];
                    }
                    tb15[12] = (byte)(sumCheck);
                    dataTarget.Add(tb15);

                }

                // Packets are returned in the order built: tb1 to tb6, then the device name, the
                // dynamic alarms and the stop protection packet when their features are present.
                return result = new Tuple<List<byte[]>, int>(dataTarget, 0);
            }
            catch (Exception)
            {
                // Status 1 returns the packets completed before the exception rather than null.
                return new Tuple<List<byte[]>, int>(dataTarget, 1);
            }
        }

        /// <summary>
        /// Logo length in bytes. ParseParameter sets it from entry 22, but only in its
        /// dynamic-alarm branch, and ParseExpandParameter reads it to cut the assembled logo.
        /// Because it is static, any other path leaves the previous value in place.
        /// </summary>
        public static int LogoBytesLength = 0;

        /// <summary>
        /// Rebuilds the PDF logo into item from the 52-byte read answers. Each answer is copied
        /// into a 16 KiB buffer at its address minus 516, and the buffer is then cut to
        /// LogoBytesLength. The result is kept only if it starts with the JPEG start-of-image
        /// marker.
        /// </summary>
        public static void ParseExpandParameter(List<byte[]> parameterLists, ref USBParameters item)
        {
            try
            {
                // bufferAll is allocated fresh for each call, so answers from earlier calls never
                // mix in.
                byte[] bufferAll = new byte[MaxLogoSize];

                foreach (var parameter in parameterLists)
                {
                    // Only full 64-byte answers are used; all others are skipped without notice.
                    if (parameter.Length == 64)
                    {
                        // The address sits in bytes 7-8 and the data count in bytes 9-10, both
                        // big-endian as in the read request; the data starts at byte 11.
                        int newAddr = parameter[7] * 256 + parameter[8];
                        int lenByte = parameter[9] * 256 + parameter[10];

                        // 516 is 0x204, the first logo address, so the answer for 0x238 lands at
                        // buffer offset 52.
                        int index = newAddr - 516;
                        int srcIndex = 11;
                        // Clipping keeps the copy inside the buffer: index 16380 with count 52 is
                        // cut to 4 bytes. An index past the end gives a negative count, and
                        // nothing is copied.
                        if (index + lenByte >= MaxLogoSize)
                            lenByte = MaxLogoSize - index;

                        // Answers for addresses below 516 are ignored.
                        if (index >= 0)
                        {
                            for (int i = 0; i < lenByte; i++)
                            {
                                bufferAll[index + i] = parameter[srcIndex + i];
                            }
                        }
                    }
                }
                // Answers can arrive in any order because each position comes from its address;
                // gaps stay zero.
                LogoBytesLength = Math.Min(LogoBytesLength, MaxLogoSize);
                var temp = new byte[LogoBytesLength];
                for (int i = 0; i < LogoBytesLength; i++)
                {
                    temp[i] = bufferAll[i];
                }

                // VerifyPdfLogoBytes needs at least 5 bytes and the FF D8 start marker, so a zero
                // LogoBytesLength always ends as no logo.
                if (VerifyPdfLogoBytes(temp))
                {
                    item.HasLogoImage = true;
                    item.PdfLogoBytes = temp;
                }
                else
                {
                    item.HasLogoImage = false;
                    item.PdfLogoBytes = null;
                }
            }
            catch (Exception)
            {
                // On an exception, only HasLogoImage is cleared and PdfLogoBytes keeps its
                // previous value.
                item.HasLogoImage = false;
            }
        }

        /// <summary>
        /// The ceiling of 16384 / 52 = 315.08 is 316, the largest number of logo reads
        /// ParseParameter allows.
        /// </summary>
        public static int MaxReadExpandCFGPacketNumber = Convert.ToInt32(Math.Ceiling(0x4000 / 52f));


        /// <summary>M1产品需要手动计算设备容量，然后根据上报次数重新判断告警是否有效</summary>
        public static void ParseGenerationParameter(ref USBParameters item)
        {
            // For M1 devices, actual capacity is set to the maximum. An alarm event count is also
            // cleared when its total alarm time is shorter than one sampling interval, for example
            // 50 seconds of alarm with a 60-second interval. S1 devices get only the capacity
            // change, and other devices are left unchanged.
            if (item.IsM1())
            {
                item.DeviceCapacityActual = item.DevicerCapacityMax;
                for (int i = 0; i < item.TotalTimeUpTempValue.Length; i++)
                {
                    if (item.TotalTimeUpTempValue[i] < item.IntervalValue)
                    {
                        item.AlarmEventUpTemp[i] = 0;
                    }
                }
                for (int i = 0; i < item.TotalTimeDownTempValue.Length; i++)
                {
                    if (item.TotalTimeDownTempValue[i] < item.IntervalValue)
                    {
                        item.AlarmEventDownTemp[i] = 0;
                    }
                }
            }
            else if (item.IsS1())
            {
                item.DeviceCapacityActual = item.DevicerCapacityMax;
            }
        }

        /// <summary>
        /// Returns true only when the array holds at least startAdress + 5 bytes and has 0xFF 0xD8,
        /// the JPEG start-of-image marker, at startAdress. A null array gives false.
        /// </summary>
        public static bool VerifyPdfLogoBytes(byte[] bytes, int startAdress = 0)
        {
            try
            {
                if (bytes == null || bytes.Length < startAdress + 5)
                {
                    return false;
                }

                int byteLen = bytes.Length;
                if (bytes[startAdress + 0] != 0xFF || bytes[startAdress + 1] != 0xD8)
                {
                    return false;
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>解析数据，返回记录列表</summary>
        public static List<Record> ParseRecord(byte[] recordByte, int len, ref DateTime previousTime, USBParameters par)
        {
            // Decodes len records of 8 bytes each, starting at byte 11 of one answer packet.
            // previousTime is both read and updated, so successive calls continue one time line.
            // FirstCalculateTime and LastPointIsAlarm are shared statics that ListToDataTable and
            // CheckPreviousRecord set around this method. A packet shorter than 11 + 8 × len bytes
            // throws inside, and the records decoded so far are returned.
            Record record;
            List<Record> list = new List<Record>();
            try
            {
                //数据从第12个字节开始
                int recordIndex = 11;

                // These hold the fields of the record being decoded; fTem and fHum keep their
                // values from one record to the next.
                int iMark = 0;
                int iPause = 0;
                int iStop = 0;
                int iIllumination = 0;
                int iVibration = 0;
                int iYear = 2000;
                int iMonth = 1;
                int iDay = 1;
                int iHour = 1;
                int iMiniute = 1;
                int iSecond = 1;
                float fTem = 0;
                float fHum = 0;
                for (int i = 0; i < len; i++)
                {
                    record = new Record();
                    bool timeInvalid = false;

                    // Flag byte: bit 0 mark, 1 pause, 2 stop, 3 temperature sign, 4 illumination,
                    // 5 vibration, 6 humidity sign, 7 error flag (used from protocol 35).
                    iMark = (recordByte[recordIndex + i * 8] >> 0) & 0x01;
                    iPause = (recordByte[recordIndex + i * 8] >> 1) & 0x01;
                    iStop = (recordByte[recordIndex + i * 8] >> 2) & 0x01;
                    iIllumination = (recordByte[recordIndex + i * 8] >> 4) & 0x01;
                    iVibration = (recordByte[recordIndex + i * 8] >> 5) & 0x01;

                    DateTime dt;
                    // For IsM2v26Tov29 devices the stored time is not read at all; each record is
                    // placed one interval after the previous one.
                    if (par.IsM2v26Tov29)
                    {
                        dt = previousTime.AddSeconds((int)par.IntervalValue);
                    }
                    else
                    {
                        // Time fields: seconds in byte 1 bits 2-7, year offset in byte 2 bits 0-6,
                        // day in byte 3 bits 3-7, hour in byte 4 bits 0-4, and minute in byte 6
                        // bits 0-5. The month is byte 3 bits 0-2 times 2 plus byte 2 bit 7, so low
                        // bits 3 in byte 3 with byte 2 bit 7 set give 3 × 2 + 1 = 7.
                        iSecond = (recordByte[recordIndex + 1 + i * 8] >> 2) & 0x3F;
                        iYear = 2000 + ((recordByte[recordIndex + 2 + i * 8] >> 0) & 0x007f);
                        iMonth = ((recordByte[recordIndex + 3 + i * 8] >> 0) & 0x07) * 2 + ((recordByte[recordIndex + 2 + i * 8] >> 7) & 0x01);
                        iDay = (recordByte[recordIndex + 3 + i * 8] >> 3) & 0x1F;
                        iHour = (recordByte[recordIndex + 4 + i * 8] >> 0) & 0x1F;
                        iMiniute = (recordByte[recordIndex + 6 + i * 8] >> 0) & 0x3F;
                        try
                        {
                            dt = new DateTime(iYear, iMonth, iDay, iHour, iMiniute, iSecond);
                            // For model value 53256 with firmware below 13, only a record decoded
                            // while FirstCalculateTime is still set keeps its stored time. Every
                            // later record is previousTime plus the interval, possibly shortened
                            // further below.
                            if (par.ModelValue == 53256)
                            {
                                if (par.FirmwareVersionValue < 13)
                                {
                                    if (!FirstCalculateTime)
                                    {
                                        dt = previousTime.AddSeconds((int)par.IntervalValue);
                                    }
                                }
                            }
                        }
                        catch (Exception)
                        {
                            // An impossible date makes the DateTime constructor throw, for example
                            // month or day 0, hour 24 or more, minute 60 or more, or day 31 in a
                            // 30-day month. The record is then placed one interval after the
                            // previous time, with its flags cleared and both values set to -111.
                            // Where the error mapping below applies, -111 becomes -1002, and the
                            // time line still advances.
                            iMark = 0;
                            iPause = 0;
                            iStop = 0;
                            iIllumination = 0;
                            iVibration = 0;
                            dt = previousTime.AddSeconds((int)par.IntervalValue);
                            fTem = -111;
                            fHum = -111;
                            previousTime = dt;
                            FirstCalculateTime = false;
                            timeInvalid = true;
                        }

                        // The year is 2000 plus seven bits, so it can reach 2127; years above 2099
                        // are handled like an impossible date.
                        if (!timeInvalid && iYear > 2099)
                        {
                            iMark = 0;
                            iPause = 0;
                            iStop = 0;
                            iIllumination = 0;
                            iVibration = 0;
                            dt = previousTime.AddSeconds((int)par.IntervalValue);
                            fTem = -111;
                            fHum = -111;
                            previousTime = dt;
                            FirstCalculateTime = false;
                            timeInvalid = true;
                        }
                    }

                    if (!timeInvalid)
                    {
                        if (par.ProtocolVersion >= 35)
                        {
                            // From protocol 35 the temperature magnitude has 12 bits: bit 11 from
                            // byte 1 bit 1, bits 3-10 from byte 5, and bits 0-2 from byte 4 bits
                            // 5-7. Byte 5 = 0x1F with byte 4 bits 5-7 = 2 gives 31 × 8 + 2 = 250,
                            // read as 25.0, or -25.0 with the sign bit set.
                            int intTem = ((recordByte[recordIndex + 1 + i * 8] >> 1) & 0x01) << 11
                                                             | ((recordByte[recordIndex + 5 + i * 8] << 3) & 0x07f8)
                                                             | ((recordByte[recordIndex + 4 + i * 8] >> 5) & 0x07);

                            if (((recordByte[recordIndex + i * 8] >> 3) & 0x01) == 0)
                            {
                                fTem = Convert.ToSingle((intTem / 10.0));
                            }
                            else
                            {
                                fTem = -1 * Convert.ToSingle((intTem / 10.0));
                            }
                        }
                        else
                        {
                            // Older protocols use only the 11 bits from bytes 5 and 4, so the
                            // magnitude tops out at 2047, read as 204.7.
                            int intTem = ((recordByte[recordIndex + 5 + i * 8] << 3) & 0x07f8)
                                                             | ((recordByte[recordIndex + 4 + i * 8] >> 5) & 0x07);
                            if (((recordByte[recordIndex + i * 8] >> 3) & 0x01) == 0)
                            {
                                fTem = Convert.ToSingle(intTem / 10.0);
                            }
                            else
                            {
                                fTem = -1 * Convert.ToSingle(intTem / 10.0);
                            }
                        }

                        //温湿度			
                        int intHum = ((recordByte[recordIndex + 7 + i * 8] << 2) & 0x03fc) |
                                                ((recordByte[recordIndex + 6 + i * 8] >> 6) & 0x03);
                        // Humidity magnitude: byte 7 supplies bits 2-9 and byte 6 bits 6-7 supply
                        // bits 0-1. Byte 7 = 140 with byte 6 top bits = 1 gives 561, read as 56.1.
                        // Bit 6 of the flag byte makes the value negative.
                        if (((recordByte[recordIndex + i * 8] >> 6) & 0x01) == 0)
                        {
                            fHum = Convert.ToSingle(intHum / 10.0);
                        }
                        else
                        {
                            fHum = -1 * Convert.ToSingle(intHum / 10.0);
                        }
                        ////  M32
                        try
                        {
                            // This applies to model value 53256 with firmware below 13, when a
                            // shortened interval is set, after the first record.
                            // CheckPreviousRecord decides from the last decoded record whether the
                            // device was in alarm. If it was and the normal interval exceeds the
                            // shortened interval in minutes, the time becomes previousTime plus
                            // the shortened interval. With a 600-second interval and 5 minutes
                            // shortened, 600 > 300, so the record lands 5 minutes after the
                            // previous one.
                            if (par.ModelValue == 53256 && par.FirmwareVersionValue < 13)
                            {
                                CheckPreviousRecord(list, par);
                                if (par.IntervalShortenedValue > 0 && !FirstCalculateTime)
                                {
                                    bool IsPreviousRecord = false;
                                    if (LastPointIsAlarm)
                                    {
                                        if (par.IntervalValue > par.IntervalShortenedValue * 60)
                                        {
                                            dt = previousTime.AddMinutes(par.IntervalShortenedValue);
                                        }
                                        IsPreviousRecord = true;
                                    }
                                    if (!IsPreviousRecord)
                                    {
                                        if (LastPointIsAlarm)
                                        {
                                            if (par.IntervalValue > par.IntervalShortenedValue * 60)
                                            {
                                                dt = previousTime.AddMinutes(par.IntervalShortenedValue);
                                            }
                                            IsPreviousRecord = true;
                                            break;
                                        }
                                    }
                                    if (par.SensorTypeValue == 1)
                                    {
                                        if (!IsPreviousRecord)
                                        {
                                            if (LastPointIsAlarm)
                                            {
                                                if (par.IntervalValue > par.IntervalShortenedValue * 60)
                                                {
                                                    dt = previousTime.AddMinutes(par.IntervalShortenedValue);
                                                }
                                                IsPreviousRecord = true;
                                                break;
                                            }
                                        }
                                        if (!IsPreviousRecord)
                                        {
                                            if (LastPointIsAlarm)
                                            {
                                                if (par.IntervalValue > par.IntervalShortenedValue * 60)
                                                {
                                                    dt = previousTime.AddMinutes(par.IntervalShortenedValue);
                                                }
                                                IsPreviousRecord = true;
                                                break;
                                            }
                                        }
                                    }

                                }
                            }
                        }
                        catch (Exception)
                        {
                        }
                        // Only records with a valid time update previousTime here; the
                        // invalid-time paths above have already done so.
                        previousTime = dt;
                        FirstCalculateTime = false;
                    }

                    // From protocol 35 the sentinel values are translated only when error bit 7 is
                    // set; otherwise the raw values are kept. -100 becomes the software error
                    // value, -101 becomes -1001 and -111 becomes -1002. A stored magnitude of 1000
                    // with the sign bit therefore reads as -100 and is marked as an error.
                    if (par.ProtocolVersion >= 35)
                    {
                        if (((recordByte[recordIndex + i * 8] >> 7) & 0x01) == 0x01)
                        {
                            if (fTem == -100)
                            {
                                record.Temp = tempbase2.Consts.Default.ErrorValueSoftware;
                            }
                            else if (fTem == -101)
                            {
                                record.Temp = -1001f;
                            }
                            else if (fTem == -111)
                            {
                                record.Temp = -1002f;
                            }
                            else
                            {
                                record.Temp = fTem;
                            }

                            if (fHum == -100)
                            {
                                record.Hum = tempbase2.Consts.Default.ErrorValueSoftware;
                            }
                            else if (fHum == -101)
                            {
                                record.Hum = -1001f;
                            }
                            else if (fHum == -111)
                            {
                                record.Hum = -1002f;
                            }
                            else
                            {
                                // In this branch a humidity of magnitude 102 (raw 1020) counts as
                                // an error for model values 53256, 22 and 23. The older-protocol
                                // branch uses model values 53256, 45057 and 45313 instead.
                                if ((par.ModelValue == 53256 || par.ModelValue == 22 || par.ModelValue == 23) && Math.Abs(fHum) == 102)
                                {
                                    record.Hum = tempbase2.Consts.Default.ErrorValueSoftware;
                                }
                                else
                                {
                                    record.Hum = fHum;
                                }
                            }
                        }
                        else
                        {
                            record.Temp = fTem;
                            record.Hum = fHum;
                        }
                    }
                    else
                    {
                        // Before protocol 35 there is no error bit, so the sentinels are always
                        // translated.
                        if (fTem == -100)
                        {
                            record.Temp = tempbase2.Consts.Default.ErrorValueSoftware;
                        }
                        else if (fTem == -101)
                        {
                            record.Temp = -1001f;
                        }
                        else if (fTem == -111)
                        {
                            record.Temp = -1002f;
                        }
                        else
                        {
                            record.Temp = fTem;
                        }

                        if (fHum == -100)
                        {
                            record.Hum = tempbase2.Consts.Default.ErrorValueSoftware;
                        }
                        else if (fHum == -101)
                        {
                            record.Hum = -1001f;
                        }
                        else if (fHum == -111)
                        {
                            record.Hum = -1002f;
                        }
                        else
                        {
                            if ((par.ModelValue == 53256 || par.ModelValue == 45057 || par.ModelValue == 45313) && Math.Abs(fHum) == 102)
                            {
                                record.Hum = tempbase2.Consts.Default.ErrorValueSoftware;
                            }
                            else
                            {
                                record.Hum = fHum;
                            }
                        }
                    }

                    record.Time = dt;
                    record.Mark = iMark;
                    if (iMark == 1)
                    {
                        Console.WriteLine("标记");
                    }


                    record.Stop = iStop;
                    record.Pause = iPause;
                    // Illumination is reported only when the device has illumination enabled;
                    // otherwise it is always "0".
                    if (par.IlluminationValue == 1)
                    {
                        record.Illumination = iIllumination.ToString();
                    }
                    else
                    {
                        record.Illumination = "0";
                    }
                    record.Vibration = iVibration.ToString();

                    list.Add(record);
                }
                return list;
            }
            catch (Exception)
            {
                // Records decoded before an exception are returned rather than discarded.
                return list;
            }
        }

        /// <summary>
        /// Decodes mark records like ParseRecord, with three differences. Slots whose first byte is
        /// 0xFF are skipped as empty, the time is always read from the record, and an invalid time
        /// keeps the flags read from the first byte. ParseParameter calls it for entries 13 and 14,
        /// with ConfigurationTime as the starting previousTime.
        /// </summary>
        public static List<Record> ParseRecord4Mark(byte[] recordByte, int len, ref DateTime previousTime, USBParameters par)
        {
            Record record;
            List<Record> list = new List<Record>();
            try
            {
                int recordIndex = 11;

                int iMark = 0;
                int iPause = 0;
                int iStop = 0;
                int iIllumination = 0;
                int iVibration = 0;
                int iYear = 2000;
                int iMonth = 1;
                int iDay = 1;
                int iHour = 1;
                int iMiniute = 1;
                int iSecond = 1;
                float fTem = 0;
                float fHum = 0;

                DateTime dt;
                for (int i = 0; i < len; i++)
                {
                    record = new Record();
                    if (recordByte[recordIndex + i * 8] == 0xff)
                        continue;

                    bool timeInvalid = false;

                    iMark = (recordByte[recordIndex + i * 8] >> 0) & 0x01;
                    iPause = (recordByte[recordIndex + i * 8] >> 1) & 0x01;
                    iStop = (recordByte[recordIndex + i * 8] >> 2) & 0x01;
                    iIllumination = (recordByte[recordIndex + i * 8] >> 4) & 0x01;
                    iVibration = (recordByte[recordIndex + i * 8] >> 5) & 0x01;

                    iSecond = (recordByte[recordIndex + 1 + i * 8] >> 2) & 0x3F;
                    iYear = 2000 + ((recordByte[recordIndex + 2 + i * 8] >> 0) & 0x007f);
                    iMonth = ((recordByte[recordIndex + 3 + i * 8] >> 0) & 0x07) * 2 + ((recordByte[recordIndex + 2 + i * 8] >> 7) & 0x01);
                    iDay = (recordByte[recordIndex + 3 + i * 8] >> 3) & 0x1F;
                    iHour = (recordByte[recordIndex + 4 + i * 8] >> 0) & 0x1F;
                    iMiniute = (recordByte[recordIndex + 6 + i * 8] >> 0) & 0x3F;
                    try
                    {
                        dt = new DateTime(iYear, iMonth, iDay, iHour, iMiniute, iSecond);
                        if (par.ModelValue == 53256)
                        {
                            if (par.FirmwareVersionValue < 13)
                            {
                                if (!FirstCalculateTime)
                                {
                                    dt = previousTime.AddSeconds((int)par.IntervalValue);
                                }
                            }
                        }
                    }
                    catch (Exception)
                    {
                        dt = previousTime.AddSeconds((int)par.IntervalValue);
                        fTem = -111;
                        fHum = -111;
                        previousTime = dt;
                        FirstCalculateTime = false;
                        timeInvalid = true;
                    }
                    if (!timeInvalid && iYear > 2099)
                    {
                        dt = previousTime.AddSeconds((int)par.IntervalValue);
                        fTem = -111;
                        fHum = -111;
                        previousTime = dt;
                        FirstCalculateTime = false;
                        timeInvalid = true;
                    }

                    if (!timeInvalid)
                    {
                        if (par.ProtocolVersion >= 35)
                        {
                            int intTem = ((recordByte[recordIndex + 1 + i * 8] >> 1) & 0x01) << 11
                                                             | ((recordByte[recordIndex + 5 + i * 8] << 3) & 0x07f8)
                                                             | ((recordByte[recordIndex + 4 + i * 8] >> 5) & 0x07);

                            if (((recordByte[recordIndex + i * 8] >> 3) & 0x01) == 0)
                            {
                                fTem = Convert.ToSingle((intTem / 10.0));
                            }
                            else
                            {
                                fTem = -1 * Convert.ToSingle((intTem / 10.0));
                            }
                        }
                        else
                        {
                            int intTem = ((recordByte[recordIndex + 5 + i * 8] << 3) & 0x07f8)
                                                             | ((recordByte[recordIndex + 4 + i * 8] >> 5) & 0x07);
                            if (((recordByte[recordIndex + i * 8] >> 3) & 0x01) == 0)
                            {
                                fTem = Convert.ToSingle(intTem / 10.0);
                            }
                            else
                            {
                                fTem = -1 * Convert.ToSingle(intTem / 10.0);
                            }
                        }

                        //温湿度			
                        int intHum = ((recordByte[recordIndex + 7 + i * 8] << 2) & 0x03fc) |
                                                ((recordByte[recordIndex + 6 + i * 8] >> 6) & 0x03);
                        if (((recordByte[recordIndex + i * 8] >> 6) & 0x01) == 0)
                        {
                            fHum = Convert.ToSingle(intHum / 10.0);
                        }
                        else
                        {
                            fHum = -1 * Convert.ToSingle(intHum / 10.0);
                        }

                        ////  M32
                        try
                        {
                            // Same shortened-interval adjustment as in ParseRecord, driven by the
                            // shared LastPointIsAlarm and LastRecord.
                            if (par.ModelValue == 53256 && par.FirmwareVersionValue < 13)
                            {
                                CheckPreviousRecord(list, par);
                                if (par.IntervalShortenedValue > 0 && !FirstCalculateTime)
                                {
                                    bool IsPreviousRecord = false;
                                    if (LastPointIsAlarm)
                                    {
                                        if (par.IntervalValue > par.IntervalShortenedValue * 60)
                                        {
                                            dt = previousTime.AddMinutes(par.IntervalShortenedValue);
                                        }
                                        IsPreviousRecord = true;
                                    }
                                    if (!IsPreviousRecord)
                                    {
                                        if (LastPointIsAlarm)
                                        {
                                            if (par.IntervalValue > par.IntervalShortenedValue * 60)
                                            {
                                                dt = previousTime.AddMinutes(par.IntervalShortenedValue);
                                            }
                                            IsPreviousRecord = true;
                                            break;
                                        }
                                    }
                                    if (par.SensorTypeValue == 1)
                                    {
                                        if (!IsPreviousRecord)
                                        {
                                            if (LastPointIsAlarm)
                                            {
                                                if (par.IntervalValue > par.IntervalShortenedValue * 60)
                                                {
                                                    dt = previousTime.AddMinutes(par.IntervalShortenedValue);
                                                }
                                                IsPreviousRecord = true;
                                                break;
                                            }
                                        }
                                        if (!IsPreviousRecord)
                                        {
                                            if (LastPointIsAlarm)
                                            {
                                                if (par.IntervalValue > par.IntervalShortenedValue * 60)
                                                {
                                                    dt = previousTime.AddMinutes(par.IntervalShortenedValue);
                                                }
                                                IsPreviousRecord = true;
                                                break;
                                            }
                                        }
                                    }

                                }
                            }
                        }
                        catch (Exception)
                        {
                        }
                        previousTime = dt;
                        FirstCalculateTime = false;
                    }

                    // Same sentinel translation as in ParseRecord, chosen by protocol version and
                    // error bit.
                    if (par.ProtocolVersion >= 35)
                    {
                        if (((recordByte[recordIndex + i * 8] >> 7) & 0x01) == 0x01)
                        {
                            if (fTem == -100)
                            {
                                record.Temp = tempbase2.Consts.Default.ErrorValueSoftware;
                            }
                            else if (fTem == -101)
                            {
                                record.Temp = -1001f;
                            }
                            else if (fTem == -111)
                            {
                                record.Temp = -1002f;
                            }
                            else
                            {
                                record.Temp = fTem;
                            }

                            if (fHum == -100)
                            {
                                record.Hum = tempbase2.Consts.Default.ErrorValueSoftware;
                            }
                            else if (fHum == -101)
                            {
                                record.Hum = -1001f;
                            }
                            else if (fHum == -111)
                            {
                                record.Hum = -1002f;
                            }
                            else
                            {
                                if ((par.ModelValue == 53256 || par.ModelValue == 22 || par.ModelValue == 23) && Math.Abs(fHum) == 102)
                                {
                                    record.Hum = tempbase2.Consts.Default.ErrorValueSoftware;
                                }
                                else
                                {
                                    record.Hum = fHum;
                                }
                            }
                        }
                        else
                        {
                            record.Temp = fTem;
                            record.Hum = fHum;
                        }
                    }
                    else
                    {
                        if (fTem == -100)
                        {
                            record.Temp = tempbase2.Consts.Default.ErrorValueSoftware;
                        }
                        else if (fTem == -101)
                        {
                            record.Temp = -1001f;
                        }
                        else if (fTem == -111)
                        {
                            record.Temp = -1002f;
                        }
                        else
                        {
                            record.Temp = fTem;
                        }

                        if (fHum == -100)
                        {
                            record.Hum = tempbase2.Consts.Default.ErrorValueSoftware;
                        }
                        else if (fHum == -101)
                        {
                            record.Hum = -1001f;
                        }
                        else if (fHum == -111)
                        {
                            record.Hum = -1002f;
                        }
                        else
                        {
                            if ((par.ModelValue == 53256 || par.ModelValue == 45057 || par.ModelValue == 45313) && Math.Abs(fHum) == 102)
                            {
                                record.Hum = tempbase2.Consts.Default.ErrorValueSoftware;
                            }
                            else
                            {
                                record.Hum = fHum;
                            }
                        }
                    }

                    record.Time = dt;
                    record.Mark = iMark;
                    if (iMark == 1)
                    {
                        Console.WriteLine("标记");
                    }


                    record.Stop = iStop;
                    record.Pause = iPause;
                    if (par.IlluminationValue == 1)
                    {
                        record.Illumination = iIllumination.ToString();
                    }
                    else
                    {
                        record.Illumination = "0";
                    }
                    record.Vibration = iVibration.ToString();

                    list.Add(record);
                }
                return list;
            }
            catch (Exception)
            {
                return list;
            }
        }


        /// <summary>
        /// ListToDataTable sets this to true only before its first packet, and the decoders clear
        /// it after the first record whose time they compute. On the model value 53256 path, only
        /// that first record keeps its stored time.
        /// </summary>
        public static bool FirstCalculateTime = true;
        /// <summary>
        /// The last record seen by CheckPreviousRecord. It is kept across packets so that the first
        /// record of a new packet can be judged against the last record of the previous packet.
        /// </summary>
        public static Record LastRecord = null;
        /// <summary>
        /// Result of the most recent CheckPreviousRecord call: true when LastRecord was outside an
        /// active limit.
        /// </summary>
        public static bool LastPointIsAlarm = false;
        /// <summary>
        /// Acts only for model value 53256 below firmware 13. It takes the newest record of the
        /// list, or keeps LastRecord when the list is empty. It sets LastPointIsAlarm when that
        /// record's temperature is above any used upper limit or below any used lower limit, or,
        /// for sensor type 1, when its humidity crosses the first humidity limit. Limits equal to
        /// Public.UnsedUpperSensor1 or UnsedLowerSensor1 are skipped.
        /// </summary>
        private static void CheckPreviousRecord(List<Record> listRecord, USBParameters parameters)
        {
            try
            {
                if (parameters.ModelValue == 53256 && parameters.FirmwareVersionValue < 13)
                {
                    // Cleared first, so a call that finds no record reports no alarm.
                    LastPointIsAlarm = false;
                    bool IsPreviousRecord = true;
                    if (listRecord.Count == 0 && LastRecord == null)
                    {
                        return;
                    }
                    if (listRecord.Count > 0)
                    {
                        LastRecord = listRecord[listRecord.Count - 1];
                    }
                    // Past the early return, LastRecord is set: either the list supplied it or an
                    // earlier call did.
                    foreach (var item in parameters.UpperLimitTempValue)
                    {
                        if (item != tempbase2.Consts.Public.UnsedUpperSensor1(parameters))
                        {
                            if (LastRecord.Temp > item)
                            {
                                LastPointIsAlarm = true;
                                IsPreviousRecord = false;
                                break;
                            }
                        }
                    }
                    // Lower limits are checked only if no upper limit fired.
                    if (IsPreviousRecord)
                    {
                        foreach (var item in parameters.LowerLimitTempValue)
                        {
                            if (item != tempbase2.Consts.Public.UnsedLowerSensor1(parameters))
                            {
                                if (LastRecord.Temp < item)
                                {
                                    LastPointIsAlarm = true;
                                    IsPreviousRecord = false;
                                    break;
                                }
                            }
                        }
                    }
                    if (parameters.SensorTypeValue == 1)
                    {
                        if (IsPreviousRecord)
                        {
                            var UpperLimitHumiValue = parameters.UpperLimitHumiValue[0];
                            if (UpperLimitHumiValue != tempbase2.Consts.Public.UnsedUpperSensor1(parameters))
                            {
                                if (LastRecord.Hum > UpperLimitHumiValue)
                                {
                                    LastPointIsAlarm = true;
                                    IsPreviousRecord = false;
                                    return;
                                }
                            }


                            var LowerLimitHumiValue = parameters.LowerLimitHumiValue[0];
                            if (LowerLimitHumiValue != tempbase2.Consts.Public.UnsedLowerSensor1(parameters))
                            {
                                if (LastRecord.Hum < LowerLimitHumiValue)
                                {
                                    LastPointIsAlarm = true;
                                    IsPreviousRecord = false;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Any exception reports no alarm.
                LastPointIsAlarm = false;
            }
        }

        /// <summary>计算有效时间段，ReasonableTimeValue = (ElapsedTimeValue - UpAlarmTimeValue - DownAlarmTimeValue)</summary>
        public static void ReasonableTimeValueParse(USBParameters parameters, out int reasonableTimeTempValue, out int reasonableTimeHumiValue)
        {
            // Splits ElapsedTimeDesc on spaces into tokens ending in D, H, M or S; for example "1D
            // 2H 30M" gives 86400 + 7200 + 1800 = 95400 seconds. It then subtracts the total times
            // of every upper and lower alarm whose status is 1. With one active upper alarm of
            // 3600 seconds, the temperature result is 91800.
            try
            {
                int upAlarmTimeValue = 0;
                int downAlarmTimeValue = 0;
                int upAlarmTimeValueHumi = 0;
                int downAlarmTimeValueHumi = 0;
                int elapsedTimeValue = 0;

                #region 统计总时长
                //统计过程时长                   
                string[] elapsedTimeDesc = parameters.ElapsedTimeDesc.Split(' ');
                foreach (string item in elapsedTimeDesc)
                {
                    // Tokens shorter than two characters, including the empty ones produced by
                    // double spaces, are skipped.
                    if (item.Length < 2)
                    {
                        continue;
                    }
                    // The unit letter is the last character, and the rest must be an integer;
                    // otherwise Convert.ToInt32 throws and both results become -1.
                    string itemContent = item.Remove(item.Length - 1);
                    if (item.Contains("D"))
                    {
                        elapsedTimeValue += (Convert.ToInt32(itemContent)) * 3600 * 24;
                    }
                    else if (item.Contains("H"))
                    {
                        elapsedTimeValue += Convert.ToInt32(itemContent) * 3600;
                    }
                    else if (item.Contains("M"))
                    {
                        elapsedTimeValue += Convert.ToInt32(itemContent) * 60;
                    }
                    else if (item.Contains("S"))
                    {
                        elapsedTimeValue += Convert.ToInt32(itemContent);
                    }
                }

                //计算温度有效时间
                for (int i = 0; i < parameters.AlarmStatusUpTempValue.Length; i++)
                {
                    if (parameters.AlarmStatusUpTempValue[i] == 1)
                    {
                        upAlarmTimeValue += parameters.TotalTimeUpTempValue[i];
                    }
                }
                for (int i = 0; i < parameters.AlarmStatusDownTempValue.Length; i++)
                {
                    if (parameters.AlarmStatusDownTempValue[i] == 1)
                    {
                        downAlarmTimeValue += parameters.TotalTimeDownTempValue[i];
                    }
                }
                reasonableTimeTempValue = (elapsedTimeValue - upAlarmTimeValue - downAlarmTimeValue);

                // 如果是带湿度的
                if (parameters.SensorTypeValue == 1)
                {
                    //计算湿度有效时间
                    for (int i = 0; i < parameters.AlarmStatusUpHumiValue.Length; i++)
                    {
                        if (parameters.AlarmStatusUpHumiValue[i] == 1)
                        {
                            upAlarmTimeValueHumi += parameters.TotalTimeUpHumiValue[i];
                        }
                    }
                    for (int i = 0; i < parameters.AlarmStatusDownHumiValue.Length; i++)
                    {
                        if (parameters.AlarmStatusDownHumiValue[i] == 1)
                        {
                            downAlarmTimeValueHumi += parameters.TotalTimeDownHumiValue[i];
                        }
                    }
                }
                else
                {
                    // Without a humidity sensor (any sensor type other than 1), the humidity
                    // result is 0.
                    reasonableTimeHumiValue = 0;
                    return;
                }
                reasonableTimeHumiValue = (elapsedTimeValue - upAlarmTimeValueHumi - downAlarmTimeValueHumi);
                #endregion
            }
            catch (Exception)
            {
                // Any failure sets both outputs to -1.
                reasonableTimeTempValue = -1;
                reasonableTimeHumiValue = -1;
            }
        }

        /// <summary>获取图像大小</summary>
        public static Size GetImageSize(byte[] logoBuff)
        {
            // Decodes the logo with Image.FromStream only to read its width and height. Invalid
            // image data throws out of this method to the caller.
            Size size = new Size();
            Image im = null;
            using (MemoryStream ms = new MemoryStream(logoBuff))
            {
                im = Image.FromStream(ms);
            }
            if (im == null)
            {
                size = new Size(0, 0);
            }
            else
            {
                size = new Size(im.Width, im.Height);
            }
            return size;

        }

        /// <summary>已有参数，进行报警处理，判断该参数是否报警，并生成相关数据</summary>
        /// <param name="alarmTotal">该参数的总报警次数</param>        
        /// <param name="alarmCumulant">该参数的报警累计</param>
        /// <param name="alarmDelay">报警延时(Delay)</param>
        /// <param name="alramCount">报警次数，每个参数的报警次数之和</param>
        /// <param name="firstTimeAllow">第一次报警时间</param>
        private static void AlarmPar(Parameters item, DataTable DT,
                                     DataRow row, int alarmType,
                                     ref int alarmTotal, ref int alarmCumulant,
                                     int alarmDelay,
                                     ref int alramCount, ref bool CountAddAllow,
                                     ref bool firstTimeAllow, ref string firstTime,
                                     ref string alarmStatus
            )
        {
            // Counts only rows whose time differs from the first row's. Once the cumulative count
            // times the interval reaches alarmDelay, that row's time becomes firstTime and the
            // status is set to the translated alarm text; with a 60-second interval and a
            // 300-second delay this happens on the fifth counted row. firstTimeAllow then stops
            // later rows from overwriting it.
            if ((DateTime)row["Time"] != (DateTime)DT.Rows[0]["Time"]) //判断非首记录
            {
                alarmTotal++;
                alarmCumulant++;
                if (alarmCumulant * item.IntervalValue >= alarmDelay & firstTimeAllow == false) //若达到报警延时
                {
                    firstTime = ((DateTime)row["Time"]).ToString(tempbase2.Consts.Default.DateTimeFormat);
                    alarmStatus = Translator._("报警");
                    firstTimeAllow = true; //置首次报警标志符                               
                }
            }
            // alramCount grows at most once until the caller resets CountAddAllow.
            if (CountAddAllow == false) //由于存在多个报警，确保报警次数不会被数次加
            {
                alramCount++;
                CountAddAllow = true;
            }

        }

        /// <summary>获取标记记录，返回字符串列表，并设置Count的值</summary>
        private static List<String> GetMarkString(USBParameters item)
        {
            // Resets and recounts MarkCountAvailable while building one line per mark. Each line
            // holds the number and the time, then the pause text, USB, NC, or the temperature with
            // Sensor1Unit. Humidity with Sensor2Unit is added when sensor 2 alarms are available.
            item.MarkCountAvailable = 0;
            List<string> result = new List<string>();

            for (var i = 0; i < item.MarkRecordList.Count; i++)
            {
                StringBuilder tempString = new StringBuilder();
                tempString.Append((i + 1).ToString() + ":");
                string pan;
                String tempTime = Convert.ToDateTime(item.MarkRecordList[i].Time).ToString(tempbase2.Consts.Default.DateTimeFormat);
                tempString.Append(tempTime + " ");
                if (item.MarkRecordList[i].Pause.ToString() == "1")
                {
                    pan = Translator._("暂停");
                }
                else if ((float)item.MarkRecordList[i].Temp == -101)
                {
                    pan = Translator._("USB");
                }
                else if ((float)item.MarkRecordList[i].Temp == -100)
                {
                    pan = Translator._("NC");
                }
                else
                {
                    pan = item.MarkRecordList[i].Temp.ToString() + tempbase2.Consts.Public.Sensor1Unit;
                }
                if (item.Sensor2AlarmAviable)
                {
                    pan = pan + " " + item.MarkRecordList[i].Hum.ToString() + tempbase2.Consts.Public.Sensor2Unit;
                }
                tempString.Append(pan);
                result.Add(tempString.ToString());
                // Only lines whose value text contains no capital F add to MarkCountAvailable.
                if (pan.IndexOf("F") == -1)
                    item.MarkCountAvailable++;
            }
            return result;
        }

        /// <summary>把byte转成float</summary>
        private static float ByteToSingle(int byteValue)
        {
            // Inverse of temVirtual. 65535 gives 0, values below 32768 are positive tenths (255
            // gives 25.5), and values from 32768 up have that bit removed and are negative (32823
            // gives -5.5).
            try
            {
                float result;
                if (byteValue == 65535)
                {
                    //表示USB方式
                    result = 0.0f;
                }
                else
                {
                    if (byteValue < 32768)
                    {
                        result = byteValue / 10.0f;
                    }
                    else
                    {
                        result = -(byteValue - 32768) / 10.0f;
                    }
                }
                return result;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        private static string AscIIToString(int asciiCode)
        {
            // Byte values 128 to 255 pass this range check, but ASCIIEncoding decodes them as '?'.
            if (asciiCode >= 0 && asciiCode <= 255)
            {
                ASCIIEncoding aSCIIEncoding = new ASCIIEncoding();
                byte[] byteArray = new byte[] { (byte)asciiCode };
                string strCharacter = aSCIIEncoding.GetString(byteArray);
                return strCharacter;
            }
            else
            {
                throw new Exception(Translator._("ASCII 解码错误"));
            }
        }

        /// <summary>
        /// Drops the first byte of a received buffer and returns the next 64; data must hold at
        /// least 65 bytes or the indexing throws.
        /// </summary>
        public static byte[] ByteFormat(byte[] data)
        {
            byte[] temp = new byte[64];
            for (int i = 0; i < temp.Length; i++)
            {
                temp[i] = data[i + 1];
            }
            return temp;
        }

        /// <summary>
        /// Decodes record packets into the standard table from Public.CreateTable, six records per
        /// packet, with the last packet holding recordTotal mod 6, until DevicerCapacityMax rows
        /// are filled. previousTime runs across all packets through ParseRecord. LastRecord is
        /// refreshed after each packet, so the shortened-interval check carries across packet
        /// borders.
        /// </summary>
        public static DataTable ListToDataTable(List<byte[]> list, int recordTotal, USBParameters par)
        {
            DataTable result = tempbase2.Consts.Public.CreateTable();
            List<Record> record = new List<Record>();
            var previousTime = par.ConfigurationTime;
            if (par.IsM2v26Tov29)
            {
                // Records from IsM2v26Tov29 devices carry no time, so the start is set one
                // interval before the logger start; the first record then lands exactly on
                // LoggerStartTimeValue.
                previousTime = par.LoggerStartTimeValue.AddSeconds(-(int)par.IntervalValue);
            }
            for (int i = 0; i < list.Count; i++)
            {
                record.Clear();
                int addNumber = 0;
                // With recordTotal 20, packets 0 to 2 give 6 records each and packet 3 gives 20
                // mod 6 = 2. With recordTotal 18, a fourth packet gives 0 and adds nothing.
                if ((i + 1) * 6 > recordTotal)
                {
                    addNumber = recordTotal % 6;
                }
                else
                {
                    addNumber = 6;
                }

                // For model value 53256 below firmware 13, only the first packet keeps the stored
                // time of its first record.
                FirstCalculateTime = i == 0 ? true : false;
                record = DataFactory.ParseRecord(list[i], addNumber, ref previousTime, par);
                // Updates LastRecord to this packet's last record before the next packet is
                // parsed.
                CheckPreviousRecord(record, par);
                for (int j = 0; j < record.Count; j++)
                {
                    if (!(result.Rows.Count < par.DevicerCapacityMax))
                    {
                        break;
                    }
                    DataRow temp = result.NewRow();
                    // Id and num are both the 1-based row number.
                    temp["Id"] = result.Rows.Count + 1;
                    temp["num"] = result.Rows.Count + 1;
                    temp["Time"] = record[j].Time;
                    temp["Value1"] = record[j].Temp;
                    temp["Value2"] = record[j].Hum;
                    temp["Mark"] = record[j].Mark;
                    temp["Pause"] = record[j].Pause;
                    temp["Stop"] = record[j].Stop;
                    temp["Illumination"] = record[j].Illumination;
                    temp["Vibration"] = record[j].Vibration;
                    result.Rows.Add(temp);
                }
            }
            return result;
        }

        /// <summary>
        /// Decodes the compact 2-byte format: temperature only, timed from LoggerStartTimeValue in
        /// steps of the interval. Humidity, illumination and vibration are always zero.
        /// </summary>
        public static DataTable ListToDataTable(byte[] bytes, USBParameters par)
        {
            DataTable dtSrc = tempbase2.Consts.Public.CreateTable();
            DateTime date = par.LoggerStartTimeValue;

            for (int i = 0; i < bytes.Length - 1; i += 2)
            {
                // Stops at the capacity limit or at the first 0xFF 0xFF pair, which marks the end
                // of data; a trailing odd byte is never read.
                if (dtSrc.Rows.Count >= par.DevicerCapacityMax || bytes[i] == 0xFF && bytes[i + 1] == 0xFF)
                {
                    break;
                }

                int Mark = (bytes[i] >> 0) & 0x01;
                int Pause = (bytes[i] >> 1) & 0x01;
                int Stop = (bytes[i] >> 2) & 0x01;
                int Ab = (bytes[i] >> 3) & 0x01;
                int ErrorFlag = (bytes[i] >> 4) & 0x01;

                // First byte: bit 0 mark, 1 pause, 2 stop, 3 sign, 4 error flag, and bits 5-7 the
                // high part of an 11-bit magnitude whose low part is the second byte. 0x48 0xFA
                // gives 2 × 256 + 250 = 762 with the sign bit set, so -76.2.
                int UT = ((((bytes[i] >> 5) & 0x07) << 8) + (bytes[i + 1] & 0xFF));
                float Temp;
                if (Ab == 0)
                {
                    Temp = Convert.ToSingle(UT / 10.0);
                }
                else
                {
                    Temp = -1 * Convert.ToSingle(UT / 10.0);
                }

                // Sentinels are translated only when the error flag is set, using the same mapping
                // as ParseRecord.
                if (ErrorFlag == 1)
                {
                    if (Temp == -100)
                    {
                        Temp = tempbase2.Consts.Default.ErrorValueSoftware;
                    }
                    else if (Temp == -101)
                    {
                        Temp = -1001f;
                    }
                    else if (Temp == -111)
                    {
                        Temp = -1002f;
                    }
                }
                DataRow newID = dtSrc.NewRow();
                newID["Id"] = dtSrc.Rows.Count + 1;
                newID["num"] = dtSrc.Rows.Count + 1;

                newID["Time"] = date;
                newID["Value1"] = Temp;
                newID["Value2"] = 0;
                newID["Mark"] = Mark;
                newID["Pause"] = Pause;
                newID["Stop"] = Stop;
                newID["Illumination"] = "0";
                newID["Vibration"] = "0";
                dtSrc.Rows.Add(newID);

                date = date.AddSeconds((int)par.IntervalValue);
            }
            return dtSrc;
        }

        /// <summary>单个字符转ascii码</summary>            
        public static int ChrToAscII(string character)
        {
            // ASCIIEncoding turns non-ASCII characters into 0x3F ('?'); a string of any length
            // other than one throws.
            if (character.Length == 1)
            {
                ASCIIEncoding aSCIIEncoding = new ASCIIEncoding();
                int intAsciiCode = (int)aSCIIEncoding.GetBytes(character)[0];
                return intAsciiCode;
            }

            else
            {
                throw new Exception(Translator._("ASCII 编码错误"));
            }

        }

        /// <summary>单温检测报警T1\T2上下限合法性</summary>
        private static bool AlarmTLegitimacySingle(float alarmup, float alarmdown, float maxTemp, float minTemp)
        {
            // Limits are compared in tenths, so the range is scaled by 10 first: with a 70-degree
            // maximum, an upper limit of 700 still passes.
            maxTemp *= 10;
            minTemp *= 10;
            try
            {
                if (alarmup > maxTemp)
                {
                    return false;
                }
                if (alarmdown < minTemp)
                {
                    return false;
                }
                // The upper limit must be above the lower, and together with the next check the
                // gap must be at least 1 tenth.
                if (alarmup - alarmdown <= 0)
                {
                    return false;
                }
                if (Math.Abs(alarmup - alarmdown) < 1)
                {
                    return false;
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>双温检测报警 T1/T2/T3上下限合法性</summary>
        private static bool AlarmTLegitimacyMultiple(float[] AlarmUp, float[] AlarmDown, float maxTemp, float minTemp)
        {
            // All upper limits must lie within the scaled range and strictly increase, and
            // neighbouring limits must differ by at least 1. The first upper must exceed the first
            // lower. The lower-limit loop stops at Length - 2, so with three lower limits only
            // index 0 against index 1 is checked. AlarmUp needs at least three entries and
            // AlarmDown two, or the index error makes the result false.
            maxTemp *= 10;
            minTemp *= 10;
            try
            {
                foreach (var item in AlarmUp)
                {
                    if (item > maxTemp)
                        return false;
                }
                foreach (var item in AlarmUp)
                {
                    if (item < minTemp)
                        return false;
                }

                for (int k = 0; k < AlarmUp.Length - 1; k++)
                {
                    if (AlarmUp[k] >= AlarmUp[k + 1])
                        return false;
                }

                for (int k = 0; k < AlarmDown.Length - 2; k++)
                {
                    if (AlarmDown[k] <= AlarmDown[k + 1])
                        return false;
                }

                if (AlarmUp[0] - AlarmDown[0] <= 0)
                {
                    return false;
                }
                if (Math.Abs(AlarmUp[2] - AlarmUp[1]) < 1)
                {
                    return false;
                }
                if (Math.Abs(AlarmUp[1] - AlarmUp[0]) < 1)
                {
                    return false;
                }
                if (Math.Abs(AlarmUp[0] - AlarmDown[0]) < 1)
                {
                    return false;
                }
                if (Math.Abs(AlarmDown[0] - AlarmDown[1]) < 1)
                {
                    return false;
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>将web文本转成 float 类型保存 </summary>
        public static float StringToSingle(string inputValue)
        {
            // Parses the text with the current culture and returns it in temVirtual form, so
            // "-5.5" gives 55 + 0x8000 = 32823. Unparseable text throws to the caller.
            float temp = 0;
            temp = Convert.ToSingle(inputValue.Trim());
            float flag = 0;
            if (temp >= 0)
            {
                flag = (float)(temp * 10.0);
                return flag;
            }
            else
            {
                flag = Math.Abs((float)(temp * 10.0));
                flag += 0x8000;
                return flag;
            }
        }

        /// <summary>
        /// Sign-magnitude tenths, the form in which the device stores limits: 25.5 gives 255, and
        /// -5.5 gives 32823 (bit 15 set). ByteToSingle reverses it. Magnitudes must stay below
        /// 3276.8 so bit 15 stays free for the sign.
        /// </summary>
        private static float temVirtual(float inputValue)
        {
            float flag = 0;
            if (inputValue >= 0)
            {
                flag = (float)(inputValue * 10.0);
                return flag;
            }
            else
            {
                flag = Math.Abs((float)(inputValue * 10.0));
                flag += 0x8000;
                return flag;
            }
        }

        /// <summary>解析第一报警记录</summary>
        private static Dictionary<String, Object> FirstAlarmRecord(byte[] byteRecord)
        {
            // Decodes one first-alarm record in the 8-byte record layout. An empty slot (first
            // byte 0xFF) gives an empty dictionary, which ParseParameter takes as no first alarm,
            // and an impossible date gives ZeroDateTime1.
            Dictionary<String, Object> resultRecord = new Dictionary<string, object>();
            try
            {
                if (byteRecord[0] != 0xFF)
                {
                    resultRecord.Add("Mark", (byteRecord[0] >> 0) & 0x01);
                    resultRecord.Add("Pause", (byteRecord[0] >> 1) & 0x01);
                    resultRecord.Add("Stop", (byteRecord[0] >> 2) & 0x01);
                    DateTime dt;
                    try
                    {
                        dt = new DateTime(2000 + ((byteRecord[2] >> 0) & 0x007f),
                                                                     ((byteRecord[3] >> 0) & 0x07) * 2 + ((byteRecord[2] >> 7) & 0x01),
                                                                     (byteRecord[3] >> 3) & 0x1F,
                                                                     (byteRecord[4] >> 0) & 0x1F,
                                                                     (byteRecord[6] >> 0) & 0x3F,
                                                                     (byteRecord[1] >> 2) & 0x3F);
                    }
                    catch
                    {
                        dt = tempbase2.Consts.Default.ZeroDateTime1;
                    }
                    resultRecord.Add("Time", dt);

                    float fTem = 0;
                    float fHum = 0;

                    // Temperature uses the older 11-bit layout, without the extra protocol 35 bit.
                    int intTem = ((byteRecord[5] << 3) & 0x07f8) | ((byteRecord[4] >> 5) & 0x07);

                    if (((byteRecord[0] >> 3) & 0x01) == 0)
                    {
                        fTem = Convert.ToSingle(intTem / 10.0);
                    }
                    else
                    {
                        fTem = -1 * Convert.ToSingle(intTem / 10.0);
                    }
                    resultRecord.Add("Value1", fTem);

                    //温湿度
                    int intHum = ((byteRecord[7] << 3) + byteRecord[6]) >> 5;
                    // Humidity here follows a different bit path from ParseRecord: ((byte 7 << 3)
                    // + byte 6) >> 5. Values of 2048 or more are read as negative after 0x800 is
                    // removed.
                    if (intHum < 2048)
                    {
                        fHum = Convert.ToSingle(intHum / 10.0);
                    }
                    else
                    {
                        fHum = -1 * Convert.ToSingle((intHum - 0x800) / 10.0);
                    }
                    resultRecord.Add("Value2", fHum);
                }
                return resultRecord;
            }
            catch (Exception)
            {
                return resultRecord;
            }
        }

        /// <summary>形成停止设备的命令列表 </summary>
        public static byte[] StopCommand()
        {
            // Stop command: 13 bytes with command 0xC0 and sub-command 0x03 in byte 5, one payload
            // byte at index 11 (count in byte 10), and the checksum at 12. The sum 0x33 + 0xCC +
            // 0x0D + 0xC0 + 0x03 + 0x01 = 464, so the checksum is 464 mod 256 = 0xD0.
            short sumCheck = 0;
            byte[] cmd = new byte[64];
            cmd[0] = 0x33;
            cmd[1] = 0xCC;
            cmd[2] = 0x00;
            cmd[3] = 0x0D;
            cmd[4] = 0xC0;
            cmd[5] = 0x03;
            cmd[6] = 0x00;
            cmd[7] = 0x00;
            cmd[8] = 0x00;
            cmd[9] = 0x00;
            cmd[10] = 0x01;
            cmd[11] = 0x00;

            for (int i = 0; i < 12; i++)
            {
                sumCheck += cmd[i];
            }
            cmd[12] = (byte)sumCheck;

            for (int i = 13; i < 64; i++)
            {
                cmd[i] = 0x00;
            }
            return cmd;
        }

        /// <summary>
        /// Same frame as StopCommand, with sub-command 0x06 when Segment.IsQCUse is set and 0x02
        /// otherwise; the checksum changes to match.
        /// </summary>
        public static byte[] FormatCommand()
        {
            short sumCheck = 0;
            byte[] cmd = new byte[64];
            cmd[0] = 0x33;
            cmd[1] = 0xCC;
            cmd[2] = 0x00;
            cmd[3] = 0x0D;
            cmd[4] = 0xC0;
            if (Segment.IsQCUse)
            {
                cmd[5] = 0x06;
            }
            else
            {
                cmd[5] = 0x02;
            }
            cmd[6] = 0x00;
            cmd[7] = 0x00;
            cmd[8] = 0x00;
            cmd[9] = 0x00;
            cmd[10] = 0x01;
            cmd[11] = 0x00;

            for (int i = 0; i < 12; i++)
            {
                sumCheck += cmd[i];
            }
            cmd[12] = (byte)sumCheck;

            for (int i = 13; i < 64; i++)
            {
                cmd[i] = 0x00;
            }
            return cmd;
        }

        /// <summary>
        /// Sets bit 1 from DisplayFunctions when the feature is available and returns 0 otherwise.
        /// ParseParameter reads the bit back from alarm packet offset 23.
        /// </summary>
        private static byte Functoin1(Parameters item)
        {
            byte temp1 = 0x00;
            if (item.DisplayFunctionsAvailable)
            {
                temp1 = (byte)((temp1 & 0xFD) + ((item.DisplayFunctions) << 1));
            }
            return temp1;
        }

        /// <summary>
        /// Places StopProtection in bits 1-3, the field ParseParameter reads from address 0x97 as
        /// (value &gt;&gt; 1) &amp; 0x07. The value must stay within 0 to 7 to remain inside that
        /// field.
        /// </summary>
        private static byte Functoin2(Parameters item)
        {
            byte temp1 = 0x00;
            if (item.StopProtectionAviable)
            {
                temp1 = (byte)((temp1 & 0xF1) + ((item.StopProtection) << 1));
            }
            return temp1;
        }

        /// <summary>从设备返回的数据中解析序列号</summary>
        public static string ParseSerialNumber(USBParameters item, byte[] buff)
        {
            // Reads the serial number from bytes 13 to 24 (to 25 for S2), the positions tb1 writes
            // it to. Unlike ParseParameter, it keeps zero bytes as NUL characters. Any failure
            // gives an empty string.
            try
            {
                string serialNumber = "";
                int dataIndex = 11;
                int serialLength = 12;
                if (item.IsS2())
                {
                    serialLength = 13;
                }
                for (int i = 2; i <= serialLength + 1; i++)
                {
                    serialNumber += AscIIToString(buff[i + dataIndex]);
                }
                return serialNumber;
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>解析设备返回的参数包，生成设备参数</summary>
        public static USBParameters ParseParameter(List<byte[]> parameterList)
        {
            // Decodes the 31 answers to GetListForParameter, in request order, into a new
            // USBParameters; a list of any other length returns the new object untouched.
            // Exceptions propagate to the caller. Along the way it sets the shared sensor names
            // and units in Public and, in the dynamic-alarm branch, LogoBytesLength and
            // readExpandCFGPacketNumber. Through ParseRecord4Mark it can also change
            // FirstCalculateTime and LastRecord.
            USBParameters item = new USBParameters();
            try
            {
                //数据从第12个字节开始
                int dataIndex = 11;
                if (parameterList.Count == readCFGPacketNumber)
                {
                    // These names and units are process-wide; GetMarkString, for example, uses
                    // them for its mark lines.
                    tempbase2.Consts.Public.Sensor1Name = Translator._("温度");
                    tempbase2.Consts.Public.Sensor2Name = Translator._("湿度");
                    tempbase2.Consts.Public.Sensor1Unit = "°C";
                    tempbase2.Consts.Public.Sensor2Unit = "%RH";

                    byte[] basicPacket = parameterList[0];
                    byte[] systemPacket = parameterList[1];
                    byte[] alarmPacket = parameterList[2];

                    // The firmware version is read as two decimal digits from the nibbles, so byte
                    // 0x13 gives 1 × 10 + 3 = 13.
                    item.FirmwareVersionValue = ((basicPacket[31 + dataIndex] >> 4) & 0x0F) * 10 + (basicPacket[31 + dataIndex] & 0x0F);
                    // Protocol version, encryption method and stop protection come from entry 3
                    // bytes 16, 17 and 18.
                    item.ProtocolVersion = parameterList[3][5 + dataIndex];
                    item.FirmwareEncryptMethod = parameterList[3][6 + dataIndex];
                    item.StopProtection = (parameterList[3][7 + dataIndex] >> 1) & 0x07;
                    item.DeviceProtocolMode = 0;
                    // Model value from bytes 11-12, where tb1 writes it.
                    item.ModelValue = ReadUInt16(basicPacket, dataIndex);

                    //序列号
                    int serialLength = 12;
                    if (item.IsS2())
                    {
                        serialLength = 13;
                    }
                    // Serial characters come from bytes 13-24 (to 25 for S2), and zero bytes are
                    // skipped.
                    for (int i = 2; i <= serialLength + 1; i++)
                    {
                        if (basicPacket[i + dataIndex] != 0)
                        {
                            item.SerialNum += AscIIToString(basicPacket[i + dataIndex]);
                        }
                    }
                    // One specific serial number reported with a different model value is treated
                    // as model 23.
                    if (item.SerialNum == "M2H220100106" && item.ModelValue != 23)
                    {
                        item.ModelValue = 23;
                    }

                    //行程号
                    for (int i = 16; i <= 22; i++)
                    {
                        // The travel number comes from bytes 27-33. Zero bytes are skipped but
                        // still leave an empty string rather than null.
                        if (basicPacket[i + dataIndex] == 0)
                        {
                            item.TravelNum = item.TravelNum ?? "";
                        }
                        else
                        {
                            item.TravelNum += AscIIToString(basicPacket[i + dataIndex]);
                        }
                    }

                    // The following bit fields mirror the content bytes GetListForSet writes:
                    // offset 30 is content[0], 32 is content[2], 33 content[3], 34 content[4], 35
                    // content[5], 36 content[6], 38 content[8] and 39 content[9].
                    item.PdfLanguageValue = basicPacket[29 + dataIndex];
                    item.IlluminationValue = (basicPacket[30 + dataIndex] >> 4) & 0x01;
                    item.AllowCycleValue = (basicPacket[30 + dataIndex] >> 7) & 0x01;
                    item.StartModelValue = basicPacket[32 + dataIndex] & 0x07;
                    item.StopModeSetByButtonValue = (basicPacket[32 + dataIndex] >> 3) & 0x01;
                    item.StopModeSetBySoftwareValue = (basicPacket[32 + dataIndex] >> 4) & 0x01;
                    item.RepeatedlyStartValue = (basicPacket[32 + dataIndex] >> 6) & 0x01;
                    if (((basicPacket[32 + dataIndex] >> 7) & 0x01) == 1)
                    {
                        item.PauseAllowValue = 1;
                    }
                    else
                    {
                        item.PauseAllowValue = 0;
                    }
                    item.CsvAllowValue = (basicPacket[39 + dataIndex] >> 4) & 0x01;
                    if ((basicPacket[33 + dataIndex] & 0x01) == 1)
                    {
                        item.PasswordAllowValue = 1;
                    }
                    else
                    {
                        item.PasswordAllowValue = 0;
                    }
                    // The sensor type's location depends on the M2 check, as in GetListForSet.
                    if (item.IsM2())
                    {
                        item.SensorTypeValue = basicPacket[35 + dataIndex] & 0x0F;
                    }
                    else
                    {
                        if (((basicPacket[33 + dataIndex] >> 1) & 0x01) == 1)
                        {
                            item.SensorTypeValue = 1;
                        }
                        else
                        {
                            item.SensorTypeValue = 0;
                        }
                    }
                    if (((basicPacket[33 + dataIndex] >> 2) & 0x01) == 1)
                    {
                        item.SensorTypeHumi = 1;
                    }
                    else
                    {
                        item.SensorTypeHumi = 0;
                    }
                    item.SensorTempUnitVAL = (basicPacket[33 + dataIndex] >> 3) & 0x01;

                    //报警方式
                    item.AlarmModeTempValue = (basicPacket[33 + dataIndex] >> 4) & 0x03;
                    // The humidity alarm mode reuses the temperature mode bits 4-5.
                    item.AlarmModeHumiValue = (basicPacket[33 + dataIndex] >> 4) & 0x03;
                    item.AlarmTypeUpperTempValue[2] = basicPacket[34 + dataIndex] & 0x01;
                    item.AlarmTypeUpperTempValue[1] = (basicPacket[34 + dataIndex] >> 1) & 0x01;
                    item.AlarmTypeUpperTempValue[0] = (basicPacket[34 + dataIndex] >> 2) & 0x01;
                    item.AlarmTypeLowerTempValue[0] = (basicPacket[34 + dataIndex] >> 3) & 0x01;
                    item.AlarmTypeLowerTempValue[1] = (basicPacket[34 + dataIndex] >> 4) & 0x01;
                    item.AlarmTypeLowerTempValue[2] = (basicPacket[34 + dataIndex] >> 5) & 0x01;
                    item.AlarmTypeUpperHumiValue[0] = (basicPacket[34 + dataIndex] >> 6) & 0x01;
                    item.AlarmTypeLowerHumiValue[0] = (basicPacket[34 + dataIndex] >> 7) & 0x01;

                    item.LightValue = (basicPacket[35 + dataIndex] >> 4) & 0x0F;
                    //时区
                    if (item.IsTimeZoneFixed())
                    {
                        // In the fixed time-zone layout, bit 7 of offset 35 adds 32 to the low
                        // five bits of offset 36, so 1 and 3 give hour 35.
                        item.TimeZoneHour = ((basicPacket[35 + dataIndex] >> 7) & 0x01) * 32 + (basicPacket[36 + dataIndex] & 0x1F);
                    }
                    else
                    {
                        item.TimeZoneHour = basicPacket[36 + dataIndex] & 0x1F;
                    }
                    item.DeviceStateValue = basicPacket[37 + dataIndex] & 0x3F;
                    item.StopModeActualValue = basicPacket[38 + dataIndex] & 0x07;
                    item.TemporaryPdfValue = (basicPacket[38 + dataIndex] >> 3) & 0x01;
                    item.DisplayTimeValue = (basicPacket[38 + dataIndex] >> 4) & 0x0F;
                    item.BatteryValue = basicPacket[39 + dataIndex] & 0x0F;
                    item.CsvPassword = (basicPacket[39 + dataIndex] >> 4) & 0x01;

                    //配置时间
                    try
                    {
                        // The configuration time skips offset 42, the day-of-week byte; an
                        // impossible date falls back to ZeroDateTime1.
                        item.ConfigurationTime = new DateTime(2000 + basicPacket[40 + dataIndex], basicPacket[41 + dataIndex], basicPacket[43 + dataIndex], basicPacket[44 + dataIndex], basicPacket[45 + dataIndex], basicPacket[46 + dataIndex]);
                    }
                    catch (Exception)
                    {
                        item.ConfigurationTime = tempbase2.Consts.Default.ZeroDateTime1;
                    }
                    item.TimeZoneMintue = basicPacket[47 + dataIndex];

                    //系统参数
                    try
                    {
                        // The timing start is read only in start mode 2; other modes use the local
                        // current time.
                        if (item.StartModelValue == 2)
                        {
                            item.TimingStart = new DateTime(2000 + systemPacket[dataIndex], systemPacket[1 + dataIndex], systemPacket[3 + dataIndex], systemPacket[4 + dataIndex], systemPacket[5 + dataIndex], systemPacket[6 + dataIndex]);
                        }
                        else
                        {
                            item.TimingStart = DateTime.Now;
                        }
                    }
                    catch (Exception)
                    {
                        item.TimingStart = tempbase2.Consts.Default.ZeroDateTime1;
                    }
                    try
                    {
                        item.TimingStop = new DateTime(2000 + systemPacket[8 + dataIndex], systemPacket[9 + dataIndex], systemPacket[11 + dataIndex], systemPacket[12 + dataIndex], systemPacket[13 + dataIndex], systemPacket[14 + dataIndex]);
                    }
                    catch (Exception)
                    {
                        item.TimingStop = tempbase2.Consts.Default.ZeroDateTime1;
                    }

                    // Round trip with GetListForSet: for IsRC11plusAndRC21Fixed devices a stored
                    // 10 becomes 60 here and is divided back to 10 on write.
                    item.DelayTimeValue = ReadUInt16(systemPacket, 16 + dataIndex);
                    if (item.IsRC11plusAndRC21Fixed())
                    {
                        item.DelayTimeValue *= 6;
                    }
                    if (item.IsRC21FirmwareVersion35())
                    {
                        item.DelayTimeValue = 0;
                    }

                    // Capacity is read from the four bytes tb2 writes at 29-32. For model value
                    // 53256 below firmware 13 it is replaced by 100000 and cycling is turned off.
                    item.DeviceCapacityActual = ReadInt32(systemPacket, 18 + dataIndex);
                    if (item.ModelValue == 53256)
                    {
                        if (item.FirmwareVersionValue < 13)
                        {
                            item.AllowCycleValue = 0;
                            item.AllowCycleAvailable = false;
                            item.DeviceCapacityActual = 100000;
                        }
                    }

                    //记录数量
                    if (item.IsTlogProduct())
                    {
                        // Tlog products take their record count from the statistics entry; before
                        // protocol 36 the rear shadow number is two bytes.
                        item.RecordsNumberActual = ReadUInt16(parameterList[8], 4 + dataIndex);
                        if (item.ProtocolVersion >= 36)
                        {
                            // From protocol 36 the rear shadow number is 32-bit, with its high
                            // half at offsets 42-43 and its low half at 26-27. Bytes 0x00 0x01 and
                            // 0x00 0x10 give 65536 + 16 = 65552.
                            item.RearShadowNumber = systemPacket[42 + dataIndex] * 16777216 + systemPacket[43 + dataIndex] * 65536 + systemPacket[26 + dataIndex] * 256 + systemPacket[27 + dataIndex];
                        }
                        else
                        {
                            item.RearShadowNumber = ReadUInt16(systemPacket, 26 + dataIndex);
                        }
                    }
                    else
                    {
                        if (item.ProtocolVersion >= 36)
                        {
                            item.RecordsNumberActual = ReadInt32(systemPacket, 22 + dataIndex);
                            item.RearShadowNumber = systemPacket[42 + dataIndex] * 16777216 + systemPacket[43 + dataIndex] * 65536 + systemPacket[26 + dataIndex] * 256 + systemPacket[27 + dataIndex];
                        }
                        else
                        {
                            item.RecordsNumberActual = ReadUInt16(systemPacket, 24 + dataIndex);
                            item.RearShadowNumber = ReadUInt16(systemPacket, 26 + dataIndex);
                        }
                    }

                    //采样间隔、温度校正、温度报警上下限
                    item.IntervalValue = ReadUInt16(systemPacket, 28 + dataIndex) * 10;
                    // The interval is stored in tens and scaled back here (60 gives 600). The
                    // limits decode through ByteToSingle in the order GetListForSet writes them.
                    item.RegulateTValue = ByteToSingle(ReadUInt16(systemPacket, 30 + dataIndex));
                    item.UpperLimitTempValue[0] = ByteToSingle(ReadUInt16(systemPacket, 36 + dataIndex));
                    item.UpperLimitTempValue[1] = ByteToSingle(ReadUInt16(systemPacket, 34 + dataIndex));
                    item.UpperLimitTempValue[2] = ByteToSingle(ReadUInt16(systemPacket, 32 + dataIndex));
                    item.LowerLimitTempValue[0] = ByteToSingle(ReadUInt16(systemPacket, 38 + dataIndex));
                    item.LowerLimitTempValue[1] = ByteToSingle(ReadUInt16(systemPacket, 40 + dataIndex));
                    // No third lower limit is read here; it is set to the item's UnsedLowerSensor1
                    // value.
                    item.LowerLimitTempValue[2] = item.UnsedLowerSensor1;
                    // StopTimeAvailable is bit 0 of offset 45.
                    item.StopTimeAvailable = (systemPacket[45 + dataIndex] & 0x01) == 1;
                    item.RegulateHValue = ByteToSingle(ReadUInt16(systemPacket, 46 + dataIndex));

                    //报警延时、湿度报警上下限、告警声音、密码
                    item.AlarmDelayUpperTempValue[0] = ReadUInt16(alarmPacket, 4 + dataIndex);
                    // Delays are read at the offsets tb3 writes: upper 2, 1, 0 at 0, 2, 4, and
                    // lower 0, 1, 2 at 6, 8, 10.
                    item.AlarmDelayUpperTempValue[1] = ReadUInt16(alarmPacket, 2 + dataIndex);
                    item.AlarmDelayUpperTempValue[2] = ReadUInt16(alarmPacket, dataIndex);
                    item.AlarmDelayLowerTempValue[0] = ReadUInt16(alarmPacket, 6 + dataIndex);
                    item.AlarmDelayLowerTempValue[1] = ReadUInt16(alarmPacket, 8 + dataIndex);
                    item.AlarmDelayLowerTempValue[2] = ReadUInt16(alarmPacket, 10 + dataIndex);
                    item.ResistanceCompensation = ReadUInt16(alarmPacket, 14 + dataIndex);
                    item.UpperLimitHumiValue[0] = ByteToSingle(ReadUInt16(alarmPacket, 16 + dataIndex));
                    item.LowerLimitHumiValue[0] = ByteToSingle(ReadUInt16(alarmPacket, 18 + dataIndex));
                    item.IntervalShortenedValue = alarmPacket[20 + dataIndex];
                    item.KeyToneAllowValue = alarmPacket[21 + dataIndex];
                    item.DisplayFunctions = (alarmPacket[23 + dataIndex] >> 1) & 0x01;
                    item.AlarmDelayUpperHumiValue[0] = ReadUInt16(alarmPacket, 24 + dataIndex);
                    item.AlarmDelayLowerHumiValue[0] = ReadUInt16(alarmPacket, 26 + dataIndex);
                    item.AlarmToneAllowValue = alarmPacket[28 + dataIndex];
                    item.AlarmToneInervalValue = alarmPacket[29 + dataIndex];
                    // The password is always read as six characters, even when the password is off
                    // and the bytes are zero.
                    item.Password = AscIIToString(alarmPacket[32 + dataIndex]) + AscIIToString(alarmPacket[33 + dataIndex]) + AscIIToString(alarmPacket[34 + dataIndex]) + AscIIToString(alarmPacket[35 + dataIndex]) + AscIIToString(alarmPacket[36 + dataIndex]) + AscIIToString(alarmPacket[37 + dataIndex]);
                    try
                    {
                        item.DeviceTime = new DateTime(2000 + alarmPacket[40 + dataIndex], alarmPacket[41 + dataIndex], alarmPacket[43 + dataIndex], alarmPacket[44 + dataIndex], alarmPacket[45 + dataIndex], alarmPacket[46 + dataIndex]);
                    }
                    catch (Exception)
                    {
                        // Unlike the other dates here, DeviceTime falls back to a fixed DateTime
                        // built on the spot instead of ZeroDateTime1.
                        item.DeviceTime = new DateTime(2000, 1, 1, 1, 1, 1);
                    }

                    //行程描述
                    byte[] travelDesc = new byte[100];
                    // Rebuilds the 100-byte travel description from entry 4 bytes 11-62 and entry
                    // 5 bytes 11-58, the split GetListForSet uses. It then decodes the bytes with
                    // the default code page and strips the NULs.
                    for (int i = 11; i <= 62; i++)
                    {
                        travelDesc[i - 11] = parameterList[4][i];
                    }
                    for (int i = 11; i <= 58; i++)
                    {
                        travelDesc[52 + (i - 11)] = parameterList[5][i];
                    }
                    item.TravelDesc = Encoding.GetEncoding(0).GetString(travelDesc);
                    item.TravelDesc = item.TravelDesc.Replace("\0", "");

                    //产品型号
                    byte[] productCode = new byte[12];
                    // The product code comes from entry 30 bytes 11-22; model value 21 below
                    // firmware 56 always gets an empty code.
                    for (int i = 11; i <= 22; i++)
                    {
                        productCode[i - 11] = parameterList[30][i];
                    }
                    if (item.ModelValue == 21 && item.FirmwareVersionValue < 56)
                    {
                        item.ProductCode = string.Empty;
                    }
                    else
                    {
                        item.ProductCode = Encoding.GetEncoding(0).GetString(productCode).Replace("\0", "");
                    }

                    //启动、停止时间
                    byte[] statePacket = parameterList[6];
                    try
                    {
                        // The start time comes from state packet offsets 8-14 and the stop time
                        // from 18-24, skipping the day-of-week bytes at 10 and 20.
                        item.LoggerStartTimeValue = new DateTime(2000 + statePacket[8 + dataIndex], statePacket[9 + dataIndex], statePacket[11 + dataIndex], statePacket[12 + dataIndex], statePacket[13 + dataIndex], statePacket[14 + dataIndex]);
                    }
                    catch (Exception)
                    {
                        item.LoggerStartTimeValue = tempbase2.Consts.Default.ZeroDateTime1;
                    }
                    try
                    {
                        item.StopTime = new DateTime(2000 + statePacket[18 + dataIndex], statePacket[19 + dataIndex], statePacket[21 + dataIndex], statePacket[22 + dataIndex], statePacket[23 + dataIndex], statePacket[24 + dataIndex]);
                    }
                    catch (Exception)
                    {
                        item.StopTime = tempbase2.Consts.Default.ZeroDateTime1;
                    }

                    //第一报警记录
                    byte[] firstAlarmTemp = new byte[8];
                    // Entry 7 holds two 8-byte records, temperature at 11-18 and humidity at
                    // 19-26; only their times are kept.
                    for (int i = 0; i < 8; i++)
                    {
                        firstAlarmTemp[i] = parameterList[7][i + dataIndex];
                    }
                    Dictionary<string, object> firstTempRecord = FirstAlarmRecord(firstAlarmTemp);
                    if (firstTempRecord.Count != 0)
                    {
                        item.FirstTiggeredTempValue = Convert.ToDateTime(firstTempRecord["Time"]);
                    }
                    byte[] firstAlarmHumi = new byte[8];
                    for (int i = 0; i < 8; i++)
                    {
                        firstAlarmHumi[i] = parameterList[7][i + 8 + dataIndex];
                    }
                    Dictionary<string, object> firstHumiRecord = FirstAlarmRecord(firstAlarmHumi);
                    if (firstHumiRecord.Count != 0)
                    {
                        item.FirstTiggeredHumiValue = Convert.ToDateTime(firstHumiRecord["Time"]);
                    }

                    //统计数据
                    byte[] statisticPacket = parameterList[8];
                    // Elapsed seconds are turned into text by Public.TimeToString, and
                    // ReasonableTimeValueParse parses that text back.
                    int elapsedSeconds = ReadInt32(statisticPacket, dataIndex);
                    item.ElapsedTimeDesc = tempbase2.Consts.Public.TimeToString(elapsedSeconds, false);
                    // Each extreme is a 2-byte value followed by a 6-byte time read with
                    // ReadDateTime, so the maximum is at offset 16 and its time at 18.
                    item.MaxTemValue = ByteToSingle(ReadUInt16(statisticPacket, 16 + dataIndex));
                    item.MaxTemTime = ReadDateTime(statisticPacket, 18 + dataIndex);
                    item.MinTemValue = ByteToSingle(ReadUInt16(statisticPacket, 24 + dataIndex));
                    item.MinTemTime = ReadDateTime(statisticPacket, 26 + dataIndex);
                    item.AverageTemValue = ByteToSingle(ReadUInt16(statisticPacket, 32 + dataIndex));
                    item.MKTValue = ByteToSingle(ReadUInt16(statisticPacket, 34 + dataIndex));
                    // The front shadow number is a plain 4-byte value at offset 36.
                    item.FrontShadowNumber = ReadInt32(statisticPacket, 36 + dataIndex);

                    byte[] humiPacket = parameterList[9];
                    item.MaxHumiValue = ByteToSingle(ReadUInt16(humiPacket, dataIndex));
                    item.MaxHumiTime = ReadDateTime(humiPacket, 2 + dataIndex);
                    item.MinHumiValue = ByteToSingle(ReadUInt16(humiPacket, 8 + dataIndex));
                    item.MinHumiTime = ReadDateTime(humiPacket, 10 + dataIndex);
                    item.AverageHumiValue = ByteToSingle(ReadUInt16(humiPacket, 16 + dataIndex));

                    //报警状态、报警总时长、报警次数
                    item.AlarmStatusUpTempValue[2] = humiPacket[32 + dataIndex];
                    // Alarm blocks are 16 bytes: a status byte, a 4-byte total time at +9 and a
                    // 2-byte event count at +13. Upper limit 2 uses the second half of entry 9.
                    item.TotalTimeUpTempValue[2] = ReadInt32(humiPacket, 41 + dataIndex);
                    item.AlarmEventUpTemp[2] = ReadUInt16(humiPacket, 45 + dataIndex);

                    // Entry 10 holds upper limits 1 and 0, plus the valid temperature time at 41.
                    byte[] upTempPacket = parameterList[10];
                    item.AlarmStatusUpTempValue[1] = upTempPacket[dataIndex];
                    item.TotalTimeUpTempValue[1] = ReadInt32(upTempPacket, 9 + dataIndex);
                    item.AlarmEventUpTemp[1] = ReadUInt16(upTempPacket, 13 + dataIndex);
                    item.AlarmStatusUpTempValue[0] = upTempPacket[16 + dataIndex];
                    item.TotalTimeUpTempValue[0] = ReadInt32(upTempPacket, 25 + dataIndex);
                    item.AlarmEventUpTemp[0] = ReadUInt16(upTempPacket, 29 + dataIndex);
                    item.ReasonableTimeTempValue = ReadInt32(upTempPacket, 41 + dataIndex);

                    byte[] downTempPacket = parameterList[11];
                    item.AlarmStatusDownTempValue[0] = downTempPacket[dataIndex];
                    item.TotalTimeDownTempValue[0] = ReadInt32(downTempPacket, 9 + dataIndex);
                    item.AlarmEventDownTemp[0] = ReadUInt16(downTempPacket, 13 + dataIndex);
                    item.AlarmStatusDownTempValue[1] = downTempPacket[16 + dataIndex];
                    item.TotalTimeDownTempValue[1] = ReadInt32(downTempPacket, 25 + dataIndex);
                    item.AlarmEventDownTemp[1] = ReadUInt16(downTempPacket, 29 + dataIndex);

                    // Entry 12 holds the humidity upper block at 0, the valid humidity time at 25
                    // and the humidity lower block at 32.
                    byte[] humiAlarmPacket = parameterList[12];
                    item.AlarmStatusUpHumiValue[0] = humiAlarmPacket[dataIndex];
                    item.TotalTimeUpHumiValue[0] = ReadInt32(humiAlarmPacket, 9 + dataIndex);
                    item.AlarmEventUpHumi[0] = ReadUInt16(humiAlarmPacket, 13 + dataIndex);
                    item.ReasonableTimeHumiValue = ReadInt32(humiAlarmPacket, 25 + dataIndex);
                    item.AlarmStatusDownHumiValue[0] = humiAlarmPacket[32 + dataIndex];
                    item.TotalTimeDownHumiValue[0] = ReadInt32(humiAlarmPacket, 41 + dataIndex);
                    item.AlarmEventDwonHumi[0] = ReadUInt16(humiAlarmPacket, 45 + dataIndex);

                    // For model value 53256 at firmware 13 or below, the humidity blocks come from
                    // shifted positions: upper from entry 11 offset 32, lower from entry 12 offset
                    // 16, and valid time from entry 12 offset 9.
                    if (item.ModelValue == 53256 && item.FirmwareVersionValue <= 13)
                    {
                        item.AlarmStatusUpHumiValue[0] = downTempPacket[32 + dataIndex];
                        item.TotalTimeUpHumiValue[0] = ReadInt32(downTempPacket, 41 + dataIndex);
                        item.AlarmEventUpHumi[0] = ReadUInt16(downTempPacket, 45 + dataIndex);
                        item.ReasonableTimeHumiValue = ReadInt32(humiAlarmPacket, 9 + dataIndex);
                        item.AlarmStatusDownHumiValue[0] = humiAlarmPacket[16 + dataIndex];
                        item.TotalTimeDownHumiValue[0] = ReadInt32(humiAlarmPacket, 25 + dataIndex);
                        item.AlarmEventDwonHumi[0] = ReadUInt16(humiAlarmPacket, 29 + dataIndex);
                    }

                    //标记记录
                    DateTime previousTime = item.ConfigurationTime;
                    // Mark records: six in entry 13 and four in entry 14, decoded with
                    // ParseRecord4Mark; previousTime carries over from the first call to the
                    // second.
                    List<Record> markRecords = ParseRecord4Mark(parameterList[13], 6, ref previousTime, item);
                    item.MarkRecordList.AddRange(markRecords);
                    List<Record> markRecordsNext = ParseRecord4Mark(parameterList[14], 4, ref previousTime, item);
                    item.MarkRecordList.AddRange(markRecordsNext);
                    item.SetAlarmParStatus();

                    //设备名称
                    byte[] deviceName = new byte[25];
                    // The device name is 25 UTF-8 bytes from offset 16 of entry 15, which is
                    // address 0x13C.
                    for (int i = 0; i < 25; i++)
                    {
                        deviceName[i] = parameterList[15][i + dataIndex + 16];
                    }
                    item.DeviceName = Encoding.GetEncoding("utf-8").GetString(deviceName).Replace("\0", "");

                    // Devices with dynamic alarms store settings in entries 16-17, statuses in
                    // 18-21, the logo header in 22 and longest times in 26-29; other devices keep
                    // longest times in 23-25. Only this branch sets the logo fields.
                    if (item.IsSupportDynamicAlarm())
                    {
                        //动态报警（温度）
                        for (int i = 0; i < 6; i++)
                        {
                            // Settings take 5 bytes per entry from offset 11: type in bit 1 and
                            // direction in bit 0, the limit at +1 and the delay at +3, which is
                            // the layout of tb7 and tb8.
                            int position = dataIndex + i * 5;
                            item.DynamicAlarmLimitValueT[i] = ByteToSingle(ReadUInt16(parameterList[16], position + 1));
                            item.DynamicAlarmCheckT[i] = item.IsDynamicAlarmValueOpen(item.DynamicAlarmLimitValueT[i]);
                            item.DynamicAlarmDirectionT[i] = parameterList[16][position] & 0x01;
                            item.DynamicAlarmTypeT[i] = (parameterList[16][position] >> 1) & 0x01;
                            item.DynamicAlarmDelayT[i] = ReadUInt16(parameterList[16], position + 3);
                        }
                        for (int i = 0; i < 6; i++)
                        {
                            // Statuses sit three per packet at a 16-byte stride, so i = 4 reads
                            // entry 19 at offset 27.
                            byte[] statusPacket = parameterList[18 + i / 3];
                            int position = dataIndex + (i % 3) * 16;
                            item.DynamicAlarmStatusT[i] = statusPacket[position];
                            item.DynamicAlarmTotalTimeT[i] = ParseUtil.ToInt32(statusPacket, 9 + position);
                            item.DynamicAlarmEventT[i] = ParseUtil.ToInt16(statusPacket, 13 + position);
                        }

                        //动态报警（湿度）
                        for (int i = 0; i < 6; i++)
                        {
                            int position = dataIndex + i * 5;
                            item.DynamicAlarmLimitValueH[i] = ByteToSingle(ReadUInt16(parameterList[17], position + 1));
                            item.DynamicAlarmCheckH[i] = item.IsDynamicAlarmValueOpen(item.DynamicAlarmLimitValueH[i]);
                            item.DynamicAlarmDirectionH[i] = parameterList[17][position] & 0x01;
                            item.DynamicAlarmTypeH[i] = (parameterList[17][position] >> 1) & 0x01;
                            item.DynamicAlarmDelayH[i] = ReadUInt16(parameterList[17], position + 3);
                        }
                        for (int i = 0; i < 6; i++)
                        {
                            byte[] statusPacket = parameterList[20 + i / 3];
                            int position = dataIndex + (i % 3) * 16;
                            item.DynamicAlarmStatusH[i] = statusPacket[position];
                            item.DynamicAlarmTotalTimeH[i] = ParseUtil.ToInt32(statusPacket, 9 + position);
                            item.DynamicAlarmEventH[i] = ParseUtil.ToInt16(statusPacket, 13 + position);
                        }

                        //PDF标志图片
                        LogoBytesLength = parameterList[22][dataIndex] * 256 + parameterList[22][dataIndex + 1];
                        // A LogoBytesLength of 1000 gives ceil(1000 / 52) = 20 reads; 20000 would
                        // give 385 and is capped at 316.
                        if (LogoBytesLength > 0)
                        {
                            item.HasLogoImage = true;
                            readExpandCFGPacketNumber = Convert.ToInt32(Math.Ceiling(LogoBytesLength / 52f));
                            if (readExpandCFGPacketNumber > MaxReadExpandCFGPacketNumber)
                            {
                                readExpandCFGPacketNumber = MaxReadExpandCFGPacketNumber;
                            }
                        }
                        else
                        {
                            item.HasLogoImage = false;
                            readExpandCFGPacketNumber = 0;
                        }

                        //最长报警时间
                        if (item.ProtocolVersion >= 55)
                        {
                            // Each longest-time block is a 4-byte duration followed by a 6-byte
                            // time, three blocks per packet at a 16-byte stride.
                            for (int i = 0; i < 6; i++)
                            {
                                byte[] longestPacket = parameterList[26 + i / 3];
                                int position = dataIndex + (i % 3) * 16;
                                item.DynamicLongestTimeTempValue[i] = ReadInt32(longestPacket, position);
                                item.DynamicLongestTimeTempTime[i] = ReadDateTime(longestPacket, position + 4);
                            }
                            if (item.Sensor2AlarmAviable)
                            {
                                for (int i = 0; i < 6; i++)
                                {
                                    byte[] longestPacket = parameterList[28 + i / 3];
                                    int position = dataIndex + (i % 3) * 16;
                                    item.DynamicLongestTimeHumiValue[i] = ReadInt32(longestPacket, position);
                                    item.DynamicLongestTimeHumiTime[i] = ReadDateTime(longestPacket, position + 4);
                                }
                            }
                        }
                    }
                    else
                    {
                        //最长报警时间
                        if (item.ProtocolVersion >= 55)
                        {
                            // Without dynamic alarms, entry 23 holds upper limits 2, 1, 0 at
                            // offsets 0, 16, 32, and entry 24 holds lower limits 0 and 1. Entry 25
                            // holds humidity upper at 0 and humidity lower at 32.
                            item.LongestTimeUpTempValue[2] = ReadInt32(parameterList[23], dataIndex);
                            item.LongestTimeUpTempTime[2] = ReadDateTime(parameterList[23], 4 + dataIndex);
                            item.LongestTimeUpTempValue[1] = ReadInt32(parameterList[23], 16 + dataIndex);
                            item.LongestTimeUpTempTime[1] = ReadDateTime(parameterList[23], 20 + dataIndex);
                            item.LongestTimeUpTempValue[0] = ReadInt32(parameterList[23], 32 + dataIndex);
                            item.LongestTimeUpTempTime[0] = ReadDateTime(parameterList[23], 36 + dataIndex);
                            item.LongestTimeDownTempValue[0] = ReadInt32(parameterList[24], dataIndex);
                            item.LongestTimeDownTempTime[0] = ReadDateTime(parameterList[24], 4 + dataIndex);
                            item.LongestTimeDownTempValue[1] = ReadInt32(parameterList[24], 16 + dataIndex);
                            item.LongestTimeDownTempTime[1] = ReadDateTime(parameterList[24], 20 + dataIndex);
                            if (item.Sensor2AlarmAviable)
                            {
                                item.LongestTimeUpHumiValue[0] = ReadInt32(parameterList[25], dataIndex);
                                item.LongestTimeUpHumiTime[0] = ReadDateTime(parameterList[25], 4 + dataIndex);
                                item.LongestTimeDownHumiValue[0] = ReadInt32(parameterList[25], 32 + dataIndex);
                                item.LongestTimeDownHumiTime[0] = ReadDateTime(parameterList[25], 36 + dataIndex);
                            }
                        }
                    }

                    if (item.isImceProduct())
                    {
                        // For isImceProduct, battery life comes from entry 17 offset 32, after the
                        // 30 bytes of humidity dynamic settings.
                        item.BatteryLifeTime = ReadUInt16(parameterList[17], 32 + dataIndex);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            return item;
        }

        /// <summary>读取两个字节（高位在前）</summary>
        private static int ReadUInt16(byte[] data, int startIndex)
        {
            // Big-endian: bytes 0x01 0x2C give 300.
            return data[startIndex] * 256 + data[startIndex + 1];
        }

        /// <summary>读取四个字节（高位在前）</summary>
        private static int ReadInt32(byte[] data, int startIndex)
        {
            // Big-endian over four bytes: 0x00 0x01 0x51 0x80 give 86400.
            return data[startIndex] * 16777216 + data[startIndex + 1] * 65536 + data[startIndex + 2] * 256 + data[startIndex + 3];
        }

        /// <summary>读取年、月、日、时、分、秒六个字节</summary>
        private static DateTime ReadDateTime(byte[] data, int startIndex)
        {
            // Reads six consecutive bytes with no day-of-week byte, unlike the packed times in the
            // basic and state packets.
            return ConvertToDateTime(2000 + data[startIndex], data[startIndex + 1], data[startIndex + 2], data[startIndex + 3], data[startIndex + 4], data[startIndex + 5]);
        }

        private static DateTime ConvertToDateTime(int year, int month, int day, int hour, int minute, int second)
        {
            try
            {
                // Impossible values give ZeroDateTime1 instead of an exception.
                DateTime dt = new DateTime(year, month, day, hour, minute, second);
                return dt;
            }
            catch (Exception)
            {
                return tempbase2.Consts.Default.ZeroDateTime1;
            }
        }
    }
}
