/*
 * Drives a data logger over a serial port. It finds the port and handshakes, reads the device's
 * parameter block into ComItem, and writes clock, ID, model, description and recording parameters.
 * It can also stop recording and download stored records into a DataTable. Each command frame ends
 * with the low eight bits of the sum of its earlier bytes. A command sets the shared Task code,
 * clears receiveBuffer, writes, then waits. comm_DataReceived, raised on a serial-port thread,
 * appends incoming bytes and, according to Task, sets the flag that the sending loop polls.
 * Downloads run on their own thread and report through DownLoadFinishFlag, DownLoadSuccessFlag and
 * CurrentNumber.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO.Ports;
using System.Threading;
using System.Timers;
using System.Data;
using tempbase2.Models;
using Microsoft.Win32;
using tempbase2.Consts;
using tempbase2.Utils;
using System.Runtime.InteropServices;
using tempbase2.Devices;
using tempbase2.Devices.COM;

namespace tempbase2.Devices.COM
{
    /// <summary>
    /// 与串口通信命令类
    /// </summary>
    public class COMCommand
    {
        /// <summary>
        /// Status text for the caller. Each operation overwrites it, so it only describes the last
        /// outcome.
        /// </summary>
        public string Message { get; set; }
        /// <summary>
        /// The device state this class works against. It is set from the constructor argument and
        /// replaced by Connection before ParseParameter fills it. Each command frame takes its
        /// address byte from OldDeviceAddress, so a wrong address here sends every command to the
        /// wrong device.
        /// </summary>
        public COMParameters ComItem = new COMParameters();

        public string ComName;
        private bool dataReady;
        /// <summary>
        /// Reply flags like this one and the Is..., StopRecord and IsDataSum fields below follow
        /// one pattern. Their command clears them before sending. Only comm_DataReceived sets them
        /// true, when the expected reply byte arrives. The sending loop checks the flag at the top
        /// of each pass and stops retrying once it is true.
        /// </summary>
        public bool IsHands;
        public bool DownLoadSuccessFlag { get; set; }
        public bool Error { get; set; }
        /// <summary>
        /// Selects which branch comm_DataReceived runs, so it must be set before each write. The
        /// codes are: 1 handshake, 2 parameter block, 3 parameter write, 4 clock, 5 description, 6
        /// record count, 7 data packet, 8 serial number, 9 stop, 10 extra block, 11 model. A reply
        /// arriving under the wrong Task is judged by the wrong rule.
        /// </summary>
        private int Task { get; set; }
        /// <summary>
        /// Holds the parameter block copied by the Task 2 handler. For some models
        /// ConnectionCommand extends it with the Task 10 block. Connection passes it to
        /// ParseParameter.
        /// </summary>
        private byte[] reecivedReturnByte;

        /// <summary>
        /// Set true by the Task 2 handler when a checksummed parameter block arrives.
        /// ConnectionCommand polls it and ConnectDeviceRC61 overwrites it with its own result.
        /// </summary>
        public bool isconnection = false;
        /// <summary>
        /// The extra block captured by the Task 10 handler. ConnectionCommand appends it to
        /// reecivedReturnByte.
        /// </summary>
        private byte[] PropertyAccessorial;
        private bool isConnectionRC61;
        public int OperationState { get; set; }
        public bool DownLoadFinishFlag { get; set; }
        /// <summary>
        /// Index of the packet being downloaded. The Task 6 reply resets it to 0. downloadRecords
        /// advances it once the packet's flag is set. The Task 7 handler uses it to size, check and
        /// flag the incoming packet.
        /// </summary>
        public int UpPacketIdNow { get; set; }
        /// <summary>
        /// Progress count for the caller. The Task 7 handler sets it to packet index ×
        /// packetRecordNumber on each chunk, and to the exact total when the final packet arrives.
        /// Example: 250 records at 100 per packet ends at 2 × 100 + 50 = 250.
        /// </summary>
        public int CurrentNumber { get; set; }
        /// <summary>
        /// Total records reported by the device. It comes from bytes 1 and 2 of the Task 6 reply,
        /// big-endian.
        /// </summary>
        public int DataRecordsTotal { get; set; }
        /// <summary>
        /// Number of packets to request. It is the record total divided by packetRecordNumber, plus
        /// one when there is a remainder.
        /// </summary>
        public int DataPacketSum { get; set; }
        public bool IsClock;
        public bool IsId;
        public bool IsDeviceModel;
        public bool IsUser;
        public bool IsParameter;
        public bool StopRecord;
        private bool IsDataSum;
        /// <summary>
        /// Ends the outer loop of downloadRecords. It is set when the final packet arrives, on
        /// cancel, and on send or read failures. The Task 6 handler clears it before a new
        /// download.
        /// </summary>
        private bool DownLoadStopFlag;

        private DataTable dt = Public.CreateTable();
        /// <summary>
        /// Replaced in the constructor. That instance is the one bound to comm_DataReceived, so
        /// replacing it elsewhere would leave the handler unattached.
        /// </summary>
        public SerialPort SerialPort1 = new SerialPort();
        /// <summary>
        /// Collects the bytes of the current reply across DataReceived events, because one reply
        /// can arrive in several chunks. Each command clears it before writing, so index 0 is
        /// always the reply's first byte.
        /// </summary>
        private List<byte> receiveBuffer = new List<byte>(4096);
        /// <summary>
        /// Each validated data packet in arrival order, including its leading byte and checksum
        /// byte. ParseRecord walks these to build rows.
        /// </summary>
        private List<byte[]> receivedData = new List<byte[]>();
        public bool UpLoadInterrupt = false;
        private long receivedCount = 0;
        /// <summary>
        /// One success flag per packet, sized by the Task 6 handler. downloadRecords reads it to
        /// decide whether to re-request or move on. The final entry decides DownLoadSuccessFlag.
        /// </summary>
        private bool[] prevPacketUpSucess;

        /// <summary>
        /// Record count of the final partial packet, or 0 when the total divides evenly by
        /// packetRecordNumber.
        /// </summary>
        private int lastPacketLen = 0;
        /// <summary>
        /// Bytes per record in a data packet. ParseParameter sets 2 or 4 by model. ParseRecord uses
        /// it as the step in two of its branches.
        /// </summary>
        private int recordLength = 2;//一条温湿度记录长度
        /// <summary>
        /// Expected byte length of the packet now being received. The Task 7 handler computes it
        /// per chunk.
        /// </summary>
        private int nowPacketlen;
        /// <summary>
        /// The caller sets this to stop a running download. downloadRecords checks it at the top of
        /// each outer pass and clears it again.
        /// </summary>
        public bool CancelDownload;
        /// <summary>
        /// Records per full data packet. ParseParameter sets 100, 200 or 500 by model.
        /// </summary>
        private int packetRecordNumber = 100;//通讯
        /// <summary>
        /// Milliseconds downloadRecords sleeps after each packet request. This is the window a
        /// packet reply has to arrive. It is passed as the thread argument by getRecords.
        /// </summary>
        private int uploadSpeed = 300;

        /// <summary>
        /// COM构造器
        /// </summary>
        public COMCommand(COMParameters entity)
        {
            // Opens at 115200 baud, 8 data bits, no parity, one stop bit. The receive handler is
            // bound only here, once, to this SerialPort instance.
            SerialPort1 = null;
            SerialPort1 = new SerialPort();
            SerialPort1.BaudRate = 115200;
            SerialPort1.StopBits = StopBits.One;
            SerialPort1.DataBits = 8;
            SerialPort1.Parity = Parity.None;
            SerialPort1.DataReceived += new SerialDataReceivedEventHandler(comm_DataReceived);//绑定事件
            OperationState = 0;
            ComItem = entity;

            init();
        }

        /// <summary>
        /// Clears the download success and error flags. The constructor calls it after binding the
        /// port.
        /// </summary>
        private void init()
        {
            DownLoadSuccessFlag = false;
            Error = false;
        }

        /// <summary>
        /// Looks for the logger's port in two stages. First it probes COM0 to COM99 through
        /// CH340.CH341PtNameIsCH341 and takes the first port that returns true. Failing that, it
        /// scans the registry's serial port map. With initialization false it only reports whether
        /// a port exists. With true it also stores the name in SerialPort1.PortName and ComName.
        /// Connection calls it both ways. Any exception is logged and returns false.
        /// </summary>
        public bool SearchHardware(bool initialization)
        {
            try
            {
                ComName = string.Empty;

                for (int i = 0; i < 100; i++)
                {
                    string tName = "COM" + i.ToString().Trim();
                    // Builds the Win32 device path form, a backslash-backslash-dot-backslash
                    // prefix plus the port name, which CH341PtNameIsCH341 is given.
                    string tRName = "\\\\.\\" + tName;
                    SerialPort tSerialPort = new SerialPort(tName);
                    if (SerialPort1 != null) SerialPort1.Dispose();
                    if (CH340.CH341PtNameIsCH341(tRName))
                    {
                        if (initialization) { SerialPort1.PortName = tName; this.ComName = tName; }
                        Message = "Find Devices";
                        //调用库函数返回真，再打开端口
                        return true;
                    }
                }
                // This key lists active serial devices. Each value name identifies a driver device
                // and each value's data is its port name, such as COM3. If the key is absent,
                // OpenSubKey returns null, the next line throws, and the catch returns false.
                RegistryKey regSing = Registry.LocalMachine.OpenSubKey("Hardware\\DeviceMap\\SerialComm");
                string[] sUsbSer = regSing.GetValueNames();
                foreach (string str in sUsbSer)
                {
                    // A match on any of the three spellings in the value name picks that entry.
                    // The first match in GetValueNames order wins.
                    if ((str.IndexOf("Silabser") != -1) | (str.IndexOf("Slabser") != -1) | (str.IndexOf("slabser") != -1))
                    {
                        if (initialization) { SerialPort1.PortName = (String)regSing.GetValue(str); ComName = (String)regSing.GetValue(str); }
                        Message = "Find Devices";
                        return true;
                    }
                }
                this.Message = "NO Find";
                return false;
            }
            catch (Exception ex)
            {
                logger.Debug(Actions.SYSTEM_EVENT, ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 设备握手
        /// </summary>
        public bool ShakeHands()
        {
            try
            {
                // Tries the handshake up to three times, 500 ms per try. The port is closed on
                // both outcomes, so later commands reopen it themselves.
                IsHands = false;
                var buffenend = new byte[5];
                for (int i = 1; i < 4; i++)
                {
                    if (IsHands) break;
                    Task = 1;//连接温度记录仪
                    receiveBuffer.Clear();
                    try
                    {
                        if (!this.SerialPort1.IsOpen) this.SerialPort1.Open();
                        // Fixed handshake frame 204, 0, 10, 0 followed by 214. That last byte is
                        // the sum 204 + 0 + 10 + 0, the same checksum rule the other commands
                        // compute in code.
                        buffenend[0] = 204;
                        buffenend[1] = 0;
                        buffenend[2] = 10;
                        buffenend[3] = 0;
                       
                        buffenend[4] = 214;
                        //串口复位，为了解决PT40M不连接设备的问题
                        SerialPort1.DtrEnable = false;
                        SerialPort1.DtrEnable = true;
                        this.SerialPort1.Write(buffenend, 0, 5);
                        
                    }
                    catch { }
                    // The handshake reply has to arrive within this pause. IsHands is checked at
                    // the top of the next pass, or after the loop for the final try.
                    Thread.Sleep(500);
                }
                if (IsHands)
                {
                    try { if (SerialPort1.IsOpen) SerialPort1.Close(); }
                    catch (System.Exception) { }
                    Message = "Handshake Success";
                    return true;
                }
                else
                {
                    Message = T._("连接失败");
                    try { if (SerialPort1.IsOpen) SerialPort1.Close(); }
                    catch (System.Exception) { }
                    Message = "Handshake Fail";
                    return false;
                }
            }
            catch (Exception)
            {
                Message = "Handshake Fail";
                return false;
            }
        }

        /// <summary>
        ///  与温度记录仪（telog）通讯服务
        /// </summary>
        public bool Connection()
        {
            // Runs discovery, handshake and the parameter-block read in order. The first step that
            // fails sets Message and returns false. Only a fully parsed, compatible block sets
            // OperationState to 1.
            if (SearchHardware(false))
            {
                this.SearchHardware(true);
                if (this.ShakeHands())
                {
                    if (this.ConnectionCommand())
                    {
                        // A fresh COMParameters is created before parsing, so values from the
                        // constructor argument or an earlier connection do not carry over into the
                        // new device's state.
                        ComItem = new COMParameters();
                        if (ParseParameter(reecivedReturnByte))
                        {
                            // An incompatible device returns false without changing Message, which
                            // still reads "Handshake Success" from ShakeHands.
                            if (!ComItem.IsCompatible) return false;
                            Message = "Connect Success";
                            OperationState = 1;//停止状态
                            return true;
                        }
                        else
                        {
                            Message = "Parameter parsing error";
                            return false;
                        }
                    }
                    else
                    {
                        Message = "Connect Fail";
                        return false;
                    }
                }
                else
                {
                    Message = "Connect Fail";
                    return false;
                }
            }
            else
            {
                Message = "Connect Fail";
                return false;
            }
        }
        /// <summary>
        /// 设备连接控制
        /// </summary>
        public bool ConnectionCommand()
        {
            try
            {
                // Zeroes the previous block in place. On success the Task 2 handler assigns a new
                // array, so stale bytes stay visible only when no reply arrives.
                if (reecivedReturnByte != null && reecivedReturnByte.Length != 0)
                {
                    for (int i = 0; i <= reecivedReturnByte.Length - 1; i++)
                        reecivedReturnByte[i] = 0;
                }
                isconnection = false;

                for (int i = 1; i < 4; i++)
                {
                    if (isconnection) break;
                    Task = 2;//连接温度记录仪
                    receiveBuffer.Clear();
                    if (!this.SerialPort1.IsOpen) this.SerialPort1.Open();
                    byte[] buffenend = new byte[5];
                    int buffCheckSum;
                    buffCheckSum = 0;
                    // Frame 204, 0, 6, 0 plus checksum. The sum loop includes byte 4, which is
                    // still 0, so the checksum is 210.
                    buffenend[0] = 204;
                    buffenend[1] = 0;
                    buffenend[2] = 6;
                    buffenend[3] = 0;
                    SerialPort1.DtrEnable = false;
                    for (int j = 0; j < buffenend.Length; j++) buffCheckSum += buffenend[j];
                    buffCheckSum &= 0xff;
                    buffenend[4] = (byte)buffCheckSum;
                    //串口复位，为了解决PT40M不连接设备的问题
                    SerialPort1.DtrEnable = true;
                    SerialPort1.DiscardOutBuffer();
                    // A threshold of 1 makes DataReceived fire for any received byte. Discarding
                    // both buffers first keeps leftover bytes from earlier traffic out of
                    // receiveBuffer's index arithmetic.
                    SerialPort1.ReceivedBytesThreshold = 1;
                    SerialPort1.DiscardInBuffer();
                    this.SerialPort1.Write(buffenend, 0, 5);
                    Thread.Sleep(500);
                }
                if (isconnection)
                {
                    try { if (SerialPort1.IsOpen) SerialPort1.Close(); }
                    catch (System.Exception) { }
                    // receiveBuffer still holds the parameter block, because only the next command
                    // clears it. Byte 3 is the model byte ParseParameter switches on. These five
                    // values are 61, 62, 64, 63 and 80, the models that also need the extra block.
                    if ((receiveBuffer[3] == 0x3d) || (receiveBuffer[3] == 0x3e) || (receiveBuffer[3] == 0x40) || (receiveBuffer[3] == 0x3f)
                        || (receiveBuffer[3] == 0x50))
                    {
                        if (this.ConnectDeviceRC61())
                        {
                            // Appends the extra block after the parameter block. A 160-byte block
                            // plus a 100-byte block gives 260 bytes, the second length
                            // ParseParameter accepts.
                            byte[] tempsum = new byte[reecivedReturnByte.Length + PropertyAccessorial.Length];
                            Array.Copy(reecivedReturnByte, 0, tempsum, 0, reecivedReturnByte.Length);
                            Array.Copy(PropertyAccessorial, 0, tempsum, reecivedReturnByte.Length, PropertyAccessorial.Length);
                            reecivedReturnByte = new byte[tempsum.Length];
                            Array.Copy(tempsum, reecivedReturnByte, tempsum.Length);
                            return true;
                        }
                        else
                        {
                            isconnection = false;
                            return false;
                        }
                    }
                    // Other models return with the parameter block alone.
                    return true;
                }
                else
                {
                    try { if (SerialPort1.IsOpen) SerialPort1.Close(); }
                    catch (System.Exception) { }
                    return false;
                }
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 设备连接控制
        /// </summary>
        private bool ConnectDeviceRC61()
        {
            // Same request pattern as ConnectionCommand, with subcode 12 (checksum 216) and Task
            // 10. The reply must be 100 bytes that pass the checksum and start with 0x55. The
            // result is mirrored into isconnection so ConnectionCommand's flag matches.
            this.isConnectionRC61 = false;
            for (int i = 1; i < 4; i++)
            {
                if (this.isConnectionRC61) break;
                Task = 10;//连接温度记录仪
                receiveBuffer.Clear();
                if (!this.SerialPort1.IsOpen) this.SerialPort1.Open();
                byte[] buffenend = new byte[5];
                int buffCheckSum;
                buffCheckSum = 0;
                buffenend[0] = 204;
                buffenend[1] = 0;
                buffenend[2] = 12;
                buffenend[3] = 0;
                SerialPort1.DtrEnable = false;
                for (int j = 0; j < buffenend.Length; j++)
                    buffCheckSum += buffenend[j];
                buffCheckSum &= 0xff;
                buffenend[4] = (byte)buffCheckSum;
                //串口复位，为了解决PT40M不连接设备的问题
                SerialPort1.DtrEnable = true;
                SerialPort1.DiscardOutBuffer();
                SerialPort1.ReceivedBytesThreshold = 1;
                SerialPort1.DiscardInBuffer();
                this.SerialPort1.Write(buffenend, 0, 5);
                Thread.Sleep(500);
            }
            if (isConnectionRC61)
            {
                try { if (SerialPort1.IsOpen) SerialPort1.Close(); }
                catch (System.Exception) { }
                isconnection = true;
                return true;
            }
            else
            {
                try { if (SerialPort1.IsOpen) SerialPort1.Close(); }
                catch (System.Exception) { }
                isconnection = false;
                return false;
            }
        }

        public bool SetDeviceTime()
        {
            // Sends a 12-byte clock frame up to three times, 500 ms apart. The frame holds opcode
            // 0x33, the device address, subcode 7, a zero, then year, month, day, hour, minute and
            // second from the PC clock, then the checksum.
            IsClock = false;
            Task = 4;
            for (int i = 0; i < 3; i++)
            {
                if (IsClock) break;
               
                receiveBuffer.Clear();
                if (!this.SerialPort1.IsOpen) this.SerialPort1.Open();
                byte[] buffstartlog = new byte[12];
                int buffCheckSum;
                buffCheckSum = 0;
                try
                {
                    // ClearCachedData discards cached time zone data, so DateTime.Now reflects any
                    // time zone change made while the program runs. A failure here is ignored.
                    TimeZoneInfo.ClearCachedData();

                }
                catch (System.Exception )
                {
                    
                }
                int year0, year1;
                // Splits the year into high byte year/256 and low byte year%256. ParseParameter
                // rebuilds dates read from the device the same way, as high × 256 + low.
                year0 = System.DateTime.Now.Year / 256;
                year1 = System.DateTime.Now.Year % 256;
                buffstartlog[0] = 0x33;
                buffstartlog[1] = (byte)ComItem.OldDeviceAddress;
                buffstartlog[2] = 7;
                buffstartlog[3] = 0;
                buffstartlog[4] = (byte)year0;
                buffstartlog[5] = (byte)year1;
                buffstartlog[6] = (byte)System.DateTime.Now.Month;
                buffstartlog[7] = (byte)System.DateTime.Now.Day;
                buffstartlog[8] = (byte)System.DateTime.Now.Hour;
                buffstartlog[9] = (byte)System.DateTime.Now.Minute;
                buffstartlog[10] = (byte)System.DateTime.Now.Second;
                SerialPort1.DtrEnable = false;
                for (int j = 0; j < buffstartlog.Length; j++)
                    buffCheckSum += buffstartlog[j];
                buffCheckSum &= 0xff;
                buffstartlog[11] = (byte)buffCheckSum;
                //串口复位，为了解决PT40M不连接设备的问题
                SerialPort1.DtrEnable = true;
                SerialPort1.DiscardOutBuffer();
                SerialPort1.ReceivedBytesThreshold = 1;
                SerialPort1.DiscardInBuffer();
                this.SerialPort1.Write(buffstartlog, 0, 12);
                Thread.Sleep(500);
            }
            // On success the port is not closed here.
            if (IsClock) { this.Message = T._("设备时间"); return true; }
            else
            {
                try { if (SerialPort1.IsOpen) SerialPort1.Close(); }
                catch (System.Exception) { }
                Message = "Set Clock Fail";
                return false;
            }
        }
        /// <summary>
        /// 设置目的地编号
        /// </summary>
        /// <param name="userid"></param>
        /// <returns></returns>
        public bool SetSerialNumber(string userid)
        {
            // Only the last ten characters are sent. For example, "ABC123456789" becomes
            // "C123456789"; shorter IDs go as they are.
            string temp;
            if (userid.Length > 10)
                temp = userid.Substring(userid.Length - 10, 10);
            else
                temp = userid;

            IsId = false;
            Task = 8;
            for (int i = 0; i < 3; i++)
            {
                if (IsId) break;
                receiveBuffer.Clear();
                if (!this.SerialPort1.IsOpen) this.SerialPort1.Open();
                byte[] buffinit = new byte[15];
                int buffCheckSum;
                buffCheckSum = 0;
                // Opcode 51 is the same 0x33 the other commands write as hex, followed by the
                // device address and subcode 11. The ten ID bytes occupy offsets 4 to 13 and the
                // checksum goes at 14.
                buffinit[0] = 51; buffinit[1] = (byte)ComItem.OldDeviceAddress; buffinit[2] = 11; buffinit[3] = 0;
                // The GBK code page (936) is used. The encoded bytes must fit in the 10
                // slots, or the write past byte 13 throws.
                byte[] str = Encoding.GetEncoding(936).GetBytes(temp);
                // Unused slots stay 0 from the new array. ParseParameter strips those NULs when it
                // reads the ID back from offsets 138 to 147 of the parameter block.
                for (int j = 0; j < str.Length; j++)
                    buffinit[j + 4] = str[j];
                //串口复位，为了解决PT40M不连接设备的问题
                SerialPort1.DtrEnable = false;
                for (int j = 0; j < buffinit.Length; j++) buffCheckSum += buffinit[j];
                buffCheckSum &= 0xff;
                buffinit[14] = (byte)(buffCheckSum);
                SerialPort1.DtrEnable = true;
                SerialPort1.DiscardOutBuffer();
                SerialPort1.ReceivedBytesThreshold = 1;
                SerialPort1.DiscardInBuffer();
                this.SerialPort1.Write(buffinit, 0, 15);
                // Each try waits a full second for the 0xa7 reply, so three tries take about three
                // seconds before failing.
                Thread.Sleep(1000);
            }
            if (IsId) { try { if (SerialPort1.IsOpen) SerialPort1.Close(); } catch (System.Exception) { } this.Message = T._("编码设置成功"); return true; }
            else
            { try { if (SerialPort1.IsOpen) SerialPort1.Close(); } catch (System.Exception) { } this.Message = T._("编码设置失败"); return false; }
        }

        public bool SetDeviceModel(int Model)
        {
            // Sends a 6-byte model frame up to four times, one second apart. The model value is
            // cast to a byte, so only its low 8 bits reach the device.
            this.IsDeviceModel = false;
            Task = 11;
            for (int i = 0; i < 4; i++)
            {
                if (this.IsDeviceModel) break;
               
                receiveBuffer.Clear();
                if (!this.SerialPort1.IsOpen) 
                    this.SerialPort1.Open();
                byte[] buffModel = new byte[6];
                int buffCheckSum;
                buffCheckSum = 0;
                buffModel[0] = 0x33;
                buffModel[1] = (byte)ComItem.OldDeviceAddress;
                buffModel[2] = 4;
                buffModel[3] = 0;
                buffModel[4] = (byte)Model;
                SerialPort1.DtrEnable = false;
                for (int j = 0; j < buffModel.Length; j++)
                    buffCheckSum += buffModel[j];
                buffCheckSum &= 0xff;
                buffModel[5] = (byte)buffCheckSum;
                //串口复位，为了解决PT40M不连接设备的问题
                SerialPort1.DtrEnable = true;
                SerialPort1.DiscardOutBuffer();
                SerialPort1.ReceivedBytesThreshold = 1;
                SerialPort1.DiscardInBuffer();
                this.SerialPort1.Write(buffModel, 0, 6);
                Thread.Sleep(1000);
            }
            if (this.IsDeviceModel)
            {
                Message = "Set Model Success";
                try { if (SerialPort1.IsOpen) SerialPort1.Close(); }
                catch (System.Exception) { }
                return true;
            }
            else
            {
                Message = "Set Model Fail";
                try { if (SerialPort1.IsOpen) SerialPort1.Close(); }
                catch (System.Exception) { }
                return false;
            }
        }

        public bool SetTravelDSC(string strUser)
        {
            // Writes the description as a 105-byte frame. Text goes at offsets 4 to 103,
            // zero-padded, with the checksum at 104. It tries up to five times at two-second
            // intervals, so failure takes about ten seconds.
            IsUser = false;
            Task = 5;
            for (int i = 0; i < 5; i++)
            {
                if (IsUser) break;
                receiveBuffer.Clear();
                if (!this.SerialPort1.IsOpen) this.SerialPort1.Open();
                byte[] buffend = new byte[105];
                int buffCheckSum;
                buffCheckSum = 0;
                buffend[0] = 0x33; buffend[1] = (byte)ComItem.OldDeviceAddress; buffend[2] = 9; buffend[3] = 0;
                // Text must encode to at most 100 GBK bytes. One more byte lands in the checksum
                // slot and is overwritten. Beyond that, the index runs past the array and the
                // exception leaves this method, which has no catch.
                byte[] temp = Encoding.GetEncoding(936).GetBytes(strUser);
                for (int j = 0; j < temp.Length; j++)
                    buffend[j + 4] = temp[j];

                SerialPort1.DtrEnable = false;
                for (int j = 0; j < buffend.Length; j++)
                    buffCheckSum += buffend[j];
                buffCheckSum &= 0xff;
                buffend[104] = (byte)buffCheckSum;
                //串口复位，为了解决PT40M不连接设备的问题
                SerialPort1.DtrEnable = true;
                SerialPort1.DiscardOutBuffer();
                SerialPort1.ReceivedBytesThreshold = 1;
                SerialPort1.DiscardInBuffer();
                this.SerialPort1.Write(buffend, 0, 105);
                Thread.Sleep(2000);
            }
            if (IsUser) { try { if (SerialPort1.IsOpen) SerialPort1.Close(); } catch (System.Exception) { } this.Message = T._("用户信息设置成功"); return true; }
            else { try { if (SerialPort1.IsOpen) SerialPort1.Close(); } catch (System.Exception) { } this.Message = T._("设置用户信息失败"); return false; }
        }

        /// <summary>
        /// 设置温度记录仪记录停止指令
        /// </summary>
        /// <returns>若成功停止,则返回true;否则,返回false.</returns>
        public bool stopLogger()
        {
            // Sends the 5-byte stop frame (subcode 8) up to four times, 500 ms apart. It succeeds
            // only when the reply's second byte is 0xaa.
            StopRecord = false;
            Task = 9;
            for (int i = 0; i < 4; i++)
            {
                if (StopRecord) break;
                receiveBuffer.Clear();
                if (!this.SerialPort1.IsOpen) this.SerialPort1.Open();
                byte[] buffstop = new byte[5];
                int buffCheckSum;
                buffCheckSum = 0;
                int year0, year1;
                year0 = System.DateTime.Now.Year / 256;
                year1 = System.DateTime.Now.Year % 256;
                buffstop[0] = 0x33;
                buffstop[1] = (byte)ComItem.OldDeviceAddress;
                buffstop[2] = 8;
                buffstop[3] = 0;
                SerialPort1.DtrEnable = false;
                for (int j = 0; j < buffstop.Length; j++)
                    buffCheckSum += buffstop[j];
                buffCheckSum &= 0xff;
                buffstop[4] = (byte)buffCheckSum;
                //串口复位，为了解决PT40M不连接设备的问题
                SerialPort1.DtrEnable = true;
                SerialPort1.DiscardOutBuffer();
                SerialPort1.ReceivedBytesThreshold = 1;
                SerialPort1.DiscardInBuffer();
                this.SerialPort1.Write(buffstop, 0, 5);
                Thread.Sleep(500);
            }
            if (StopRecord)
            {
                try { if (SerialPort1.IsOpen) SerialPort1.Close(); }
                catch (System.Exception) { }
                Message = "Stop Success";
                return true;
            }
            else
            {
                try { if (SerialPort1.IsOpen) SerialPort1.Close(); }
                catch (System.Exception) { }
                Message = "Stop Fail";
                return false;
            }
        }

        public bool SetParameterCommand(COMParameters argument)
        {
            try
            {
                IsParameter = false;
                Task = 3;
                // Checks run in a fixed order. The first one that fails sets Message and returns
                // false without touching the port. The interval must be 10 to 86400 seconds and
                // the new address 0 to 255. The temperature limits must be ordered and inside the
                // alarm range. Calibration must be inside its range. The humidity checks run only
                // when Sensor2AlarmAviable is set.
                if (argument.IntervalValue < 10 || argument.IntervalValue > 86400)
                {
                    Message = T._("记录间隔值超出允许范围");
                    return false;
                }
                if (argument.NewDeviceAddress < 0 || argument.NewDeviceAddress > 255)
                {
                    Message = T._("设备地址值超出允许范围");
                    return false;
                }
                if (argument.LowerLimitTempValue[0] >= argument.UpperLimitTempValue[0])
                {
                    Message = argument.Sensor1TempName +
                        T._("报警下限值大于上限值");
                    return false;
                }
                if (argument.UpperLimitTempValue[0] > argument.AlarmRangeMaxTemp)
                {
                    Message = argument.Sensor1TempName +
                        T._("报警上限值应小于") + argument.AlarmRangeMaxTemp.ToString();
                    return false;
                }
                if (argument.LowerLimitTempValue[0] < argument.AlarmRangeMinTemp)
                {
                    Message = argument.Sensor1TempName +
                        T._("报警下限值应大于") + argument.AlarmRangeMinTemp.ToString();
                    return false;
                }
                if (argument.RegulateTValue > argument.RegulateRangeMaxTemp)
                {
                    Message = argument.Sensor1TempName +
                        T._("校正值应小于") + argument.RegulateRangeMaxTemp.ToString();
                    return false;
                }
                if (argument.RegulateTValue < argument.RegulateRangeMinTemp)
                {
                    Message = argument.Sensor1TempName +
                        T._("校正值应大于") + argument.RegulateRangeMinTemp.ToString();
                    return false;
                }
                if (argument.Sensor2AlarmAviable)
                {
                    if (argument.UpperLimitHumiValue[0] > argument.AlarmRangeMaxHumi)
                    {
                        Message = argument.Sensor2HumiName +
                            T._("报警上限值应小于") + argument.AlarmRangeMaxHumi.ToString();
                        return false;
                    }
                    if (argument.LowerLimitHumiValue[0] < argument.AlarmRangeMinHumi)
                    {
                        Message = argument.Sensor2HumiName +
                            T._("报警下限值应大于") + argument.AlarmRangeMinHumi.ToString();
                        return false;
                    }
                    if (argument.RegulateHValue > argument.RegulateRangeMaxHumi)
                    {
                        Message = argument.Sensor2HumiName +
                            T._("校正值应小于") + argument.RegulateRangeMaxHumi.ToString();
                        return false;
                    }
                    if (argument.RegulateHValue < argument.RegulateRangeMinHumi)
                    {
                        Message = argument.Sensor2HumiName +
                            T._("校正值应大于") + argument.RegulateRangeMinHumi.ToString();
                        return false;
                    }
                }
                int tempvalue;
                // Splits the interval into hours, minutes and seconds. For example, 3725 s gives
                // 1, 2 and 5. ParseParameter reverses this as 1 × 3600 + 2 × 60 + 5.
                int hour = argument.IntervalValue / 3600;
                int minites = (argument.IntervalValue % 3600) / 60;
                int second = argument.IntervalValue % 3600 % 60;
                for (int i = 0; i < 3; i++)
                {
                    if (IsParameter) break;
                    receiveBuffer.Clear();
                    if (!this.SerialPort1.IsOpen) this.SerialPort1.Open();
                    // The frame length comes from ParByteLen. It must exceed 23, or 28 for
                    // protocol version 48. Otherwise the writes below index past the array, and
                    // the catch turns that into a failed setting.
                    byte[] buffer = new byte[argument.ParByteLen];
                    int buffCheckSum;
                    buffCheckSum = 0;
                    buffer[0] = 0x33;
                    buffer[1] = (byte)ComItem.OldDeviceAddress;
                    buffer[2] = 5;
                    buffer[3] = 0;
                    buffer[4] = (byte)hour;//记录间隔
                    buffer[5] = (byte)minites;
                    buffer[6] = (byte)second;
                    // Limits are sent as tenths in two big-endian bytes, two's complement. For
                    // example, 25.5 becomes 255, sent as 0x00 0xFF. -5.0 becomes -50, sent as 0xFF
                    // 0xCE, which ParseParameter reads back as 6548.6 − 6553.6 = -5.0.
                    tempvalue = Convert.ToInt32(argument.UpperLimitTempValue[0] * 10);//报警上限
                    buffer[7] = (byte)(tempvalue >> 8); buffer[8] = (byte)(tempvalue);
                    tempvalue = Convert.ToInt32(argument.LowerLimitTempValue[0] * 10);//报警下限
                    buffer[9] = (byte)(tempvalue >> 8); buffer[10] = (byte)(tempvalue);
                    buffer[11] = (byte)argument.NewDeviceAddress;// 设备地址
                    buffer[12] = (byte)argument.ButtonStopAllowValue;//是否允许按键停止
                    buffer[13] = (byte)argument.DelayTimeValue;//延迟启动时间，以小时为单位
                    buffer[14] = (byte)argument.KeyToneAllowValue;//按键提示音
                    buffer[15] = (byte)argument.AlarmToneAllowValue;//报警提示音
                    buffer[16] = (byte)argument.SensorTempUnitVAL;//温度单位
                    //温度校准值，该参数修改了原来的参数含义
                    tempvalue = Convert.ToInt32(argument.RegulateTValue * 10);
                    // Only the low byte of the tenths value is sent. For example, -1.5 becomes
                    // -15, sent as 241. ParseParameter decodes any byte above 127 as value/10 −
                    // 25.6, and 24.1 − 25.6 gives -1.5 again.
                    buffer[17] = (byte)(tempvalue);
                    // The first matching branch wins. A humidity-capable device outside protocol
                    // 48 gets humidity limits and calibration at 18 to 23. Otherwise model 40 gets
                    // zeros there. Otherwise protocol 48 gets humidity plus five extra settings at
                    // 24 to 28. If none applies, those bytes stay 0.
                    if (argument.Sensor2AlarmAviable && argument.ProtocolVersion != 48)
                    {
                        tempvalue = Convert.ToInt32(argument.UpperLimitHumiValue[0] * 10);//湿度报警上限
                        buffer[18] = (byte)(tempvalue >> 8);
                        buffer[19] = (byte)(tempvalue);
                        tempvalue = Convert.ToInt32(argument.LowerLimitHumiValue[0] * 10);//湿度报警下限
                        buffer[20] = (byte)(tempvalue >> 8);
                        buffer[21] = (byte)(tempvalue);
                        tempvalue = Convert.ToInt32(argument.RegulateHValue * 10);//湿度校准值
                        buffer[22] = (byte)(tempvalue >> 8);
                        buffer[23] = (byte)(tempvalue);
                    }
                    else if (argument.ModelValue == 40)
                    {
                        buffer[18] = (byte)(0);
                        buffer[19] = (byte)(0);
                        buffer[20] = (byte)(0);
                        buffer[21] = (byte)(0);
                        buffer[22] = (byte)(0);
                        buffer[23] = (byte)(0);
                    }
                    else if (argument.ProtocolVersion == 48)
                    {
                        tempvalue = Convert.ToInt32(argument.UpperLimitHumiValue[0] * 10);//湿度报警上限
                        buffer[18] = (byte)(tempvalue >> 8);
                        buffer[19] = (byte)(tempvalue);
                        tempvalue = Convert.ToInt32(argument.LowerLimitHumiValue[0] * 10);//湿度报警下限
                        buffer[20] = (byte)(tempvalue >> 8);
                        buffer[21] = (byte)(tempvalue);
                        tempvalue = Convert.ToInt32(argument.RegulateHValue * 10);//湿度校准值
                        buffer[22] = (byte)(tempvalue >> 8);
                        buffer[23] = (byte)(tempvalue);

                        buffer[24] = (byte)argument.StroageModelValue;//存储模式
                        buffer[25] = (byte)argument.SensorTypeValue;//传感器类型
                        buffer[26] = (byte)argument.IntervalShortenedValue;//间隔缩短
                        buffer[27] = (byte)argument.DisplayTimeValue;//显示时间
                        buffer[28] = (byte)argument.AlarmToneInervalValue;//提示音间隔
                    }
                    SerialPort1.DtrEnable = false;
                    // The sum covers the whole frame, including the last slot, which is still 0,
                    // so the checksum equals the sum of bytes 0 to ParByteLen−2.
                    for (int j = 0; j <= argument.ParByteLen - 1; j++) buffCheckSum += buffer[j];
                    buffCheckSum &= 0xff;
                    buffer[argument.ParByteLen - 1] = (byte)buffCheckSum;
                    //串口复位，为了解决PT40M不连接设备的问题
                    SerialPort1.DtrEnable = true;
                    SerialPort1.DiscardOutBuffer();
                    SerialPort1.ReceivedBytesThreshold = 1;
                    SerialPort1.DiscardInBuffer();
                    this.SerialPort1.Write(buffer, 0, argument.ParByteLen);//向该端口输出数据
                    Thread.Sleep(1000);
                }
                if (IsParameter)
                {
                    try { if (SerialPort1.IsOpen) SerialPort1.Close(); }
                    catch (System.Exception) { }
                    // On success OperationState becomes 3, as opposed to the 1 set by Connection.
                    OperationState = 3;//记录状态
                    Message = T._("参数设置成功");
                    return true;
                }
                else
                {
                    Message = T._("参数设置失败");
                    try { if (SerialPort1.IsOpen) SerialPort1.Close(); }
                    catch (System.Exception) { }
                    Message = T._("参数设置失败");
                    return false;
                }
            }
            catch (System.Exception)
            {
                Message = T._("参数设置失败");
                return false;
            }
        }

        /// <summary>
        /// 设置温度记录仪温湿度数据记录数量标志
        /// </summary>
        /// <returns>成功返回true;否则返回false。</returns>
        public bool GetRecordsNumber()
        {
            try
            {
                // Requests the record count (subcode 1) up to three times. The Task 6 handler does
                // the real work: it fills DataRecordsTotal and DataPacketSum and resets the packet
                // flags, index and stored packets. That must happen before any packet request.
                IsDataSum = false;
                for (int i = 1; i < 4; i++)
                {
                    if (IsDataSum) break;
                    Task = 6;//设置温度记录仪
                    receiveBuffer.Clear();
                    if (!this.SerialPort1.IsOpen) this.SerialPort1.Open();
                    byte[] buffupload = new byte[5];
                    int buffCheckSum;
                    buffCheckSum = 0;
                    buffupload[0] = 0x33;
                    buffupload[1] = (byte)ComItem.OldDeviceAddress;
                    buffupload[2] = 1;
                    buffupload[3] = 0;
                    SerialPort1.DtrEnable = false;
                    for (int j = 0; j < buffupload.Length; j++) buffCheckSum += buffupload[j];
                    buffCheckSum &= 0xff;
                    buffupload[4] = (byte)buffCheckSum;
                    //串口复位，为了解决PT40M不连接设备的问题
                    SerialPort1.DtrEnable = true;
                    SerialPort1.DiscardOutBuffer();
                    SerialPort1.ReceivedBytesThreshold = 1;
                    SerialPort1.DiscardInBuffer();
                    this.SerialPort1.Write(buffupload, 0, 5);
                    Thread.Sleep(500);
                }
                if (IsDataSum)
                {
                    try { if (SerialPort1.IsOpen) SerialPort1.Close(); }
                    catch (System.Exception) { }
                    return true;
                }
                else
                {
                    Message = T._("读取数据失败");
                    return false;
                }
            }
            catch (System.Exception)
            {
                try { if (SerialPort1.IsOpen) SerialPort1.Close(); }
                catch (System.Exception) { }
                return false;
            }
        }

        public void getRecords()
        {
            // Resets the completion flags before starting. The download thread starts only when
            // the count reply arrived and holds at least one packet. When the count reply arrives
            // but reports zero records, no thread starts and DownLoadFinishFlag stays false.
            CancelDownload = false;
            DownLoadSuccessFlag = false;
            DownLoadFinishFlag = false;
            if (this.GetRecordsNumber())
            {
                if (DataPacketSum > 0)
                {
                    Thread t = new Thread(new ParameterizedThreadStart(downloadRecords));
                    // A foreground thread keeps the process alive until the download ends. It
                    // receives uploadSpeed as its pause between requests.
                    t.IsBackground = false;
                    t.Start(uploadSpeed);
                }
            }
            else DownLoadFinishFlag = true;
        }

        private void downloadRecords(object uploadSpeed)
        {
            // Each outer pass works on packet UpPacketIdNow. The inner loop requests it up to four
            // times, sleeping uploadSpeed after each request while comm_DataReceived validates the
            // reply. Once the packet's flag is set, the index advances and the next pass starts
            // over with fresh tries.
            while (!DownLoadStopFlag)
            {
                // A cancel sets the stop flag, but the current pass still runs its inner loop
                // before the while condition ends the download.
                if (CancelDownload) { CancelDownload = false; DownLoadStopFlag = true; }
                for (int i = 0; i <= 4; i++)
                {
                    // The flag is set by the Task 7 handler on another thread. Checking it before
                    // each resend means a reply that arrived during the previous sleep is not
                    // requested again.
                    if (prevPacketUpSucess[UpPacketIdNow]) { UpPacketIdNow++; break; }//如果已经读取过了，就继续读取下面的数据信息
                    // The fifth pass arrives only after four requests got no valid reply. Packets
                    // gathered so far are still parsed into ComItem.RecordDT, but the download is
                    // reported as failed.
                    if (i >= 4)//多次没有接收到数据  任务失败
                    {
                        if (receivedData.Count > 0)
                        {
                            DataTable dt = ParseRecord(receivedData);
                            if (dt.Rows.Count != 0) ComItem.RecordDT = dt;
                        }

                        DownLoadSuccessFlag = false;
                        Message = T._("读取数据失败");
                        DownLoadStopFlag = true;
                        DownLoadFinishFlag = true;
                        try { if (SerialPort1.IsOpen) SerialPort1.Close(); }
                        catch { }
                        return;
                    }
                    else
                        if (!downloadCommand(UpPacketIdNow)) break;
                    Thread.Sleep(Convert.ToInt32(uploadSpeed));
                }
            }
            // After a normal end, every stored packet is parsed into one table. Only this path
            // calls CalculateParameters on the result.
            if (receivedData.Count > 0)
            {
                DataTable dt = ParseRecord(receivedData);
                if (dt.Rows.Count != 0)
                {
                    ComItem.RecordDT = dt;
                    ComItem.CalculateParameters();
                }
            }
            DownLoadFinishFlag = true;
            // Success only when the last packet arrived; a cancel or a send/read error stops the
            // loop before that.
            DownLoadSuccessFlag = prevPacketUpSucess[DataPacketSum - 1];
        }
        private bool downloadCommand(int packetID)
        {
            try
            {
                // Builds the 5-byte request with the packet index in byte 3. The index is cast to
                // a byte, so packet 256 is sent as 0. The port is reopened here each time, because
                // the Task 7 handler closes it after every accepted packet.
                Task = 7;
                receiveBuffer.Clear();
                if (!this.SerialPort1.IsOpen)
                    this.SerialPort1.Open();
                byte[] buffupload = new byte[5];
                int buffCheckSum;
                buffCheckSum = 0;
                buffupload[0] = 0x33;
                buffupload[1] = (byte)ComItem.OldDeviceAddress;
                buffupload[2] = 2;
                buffupload[3] = (byte)packetID;
                SerialPort1.DtrEnable = false;
                for (int j = 0; j < buffupload.Length; j++)
                    buffCheckSum += buffupload[j];
                buffCheckSum &= 0xff;
                buffupload[4] = (byte)buffCheckSum;
                //串口复位，为了解决PT40M不连接设备的问题
                SerialPort1.DtrEnable = true;
                SerialPort1.DiscardOutBuffer();
                SerialPort1.ReceivedBytesThreshold = 1;
                SerialPort1.DiscardInBuffer();
                SerialPort1.Write(buffupload, 0, 5);
                return true;
            }
            catch (System.Exception)
            {
                // A send error stops the download, marks it failed and interrupted, and disposes
                // the port. It then waits a second and reports false so downloadRecords leaves its
                // inner loop.
                DownLoadStopFlag = true;
                DownLoadSuccessFlag = false;
                isconnection = false;
                UpLoadInterrupt = true;
                Message = T._("读取数据失败");
                try
                {
                    if (SerialPort1.IsOpen)
                    {
                        SerialPort1.Close();
                        SerialPort1.Dispose();
                    }
                }
                catch (System.Exception)
                {
                    try { SerialPort1.Dispose(); }
                    catch (System.Exception) { }
                }
                Message = T._("数据上传遇到异常错误，请重启程序");
                System.Threading.Thread.Sleep(1000);
                return false;
            }
        }

        /// <summary>
        /// 串口数据处理类
        /// </summary>
        private void comm_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // Reads whatever bytes are available and appends them to receiveBuffer, then judges
            // the whole accumulated reply by Task. Short acknowledgements need at least three
            // bytes, with byte 1 equal to that command's code.
            try
            {
                int bufflen;
                bufflen = SerialPort1.BytesToRead;
                var buffer = new byte[bufflen];
                receivedCount += bufflen;
                SerialPort1.Read(buffer, 0, bufflen);//读出串口数据
                var buffcopy = new byte[200];
                receiveBuffer.AddRange(buffer);
                switch (Task)
                {
                    case 1: //温度记录仪
                        if (receiveBuffer.Count >= 3)
                        {
                            if (receiveBuffer[1] == 0xa5)
                            {
                                IsHands = true;
                            }
                        }
                        break;
                    case 2: //配置文件
                        // tempgg is always 0, so the parameter block needs at least 160 bytes.
                        // Bytes 0 to 158 are summed, the low 8 bits must equal byte 159, and byte
                        // 0 must be 0x55.
                        int tempgg=0;
                        if (receiveBuffer.Count >= 160 - tempgg)
                        {
                            int tempsum = 0;
                            for (int i = 0; i <= 158 - tempgg; i++)
                            {
                                tempsum += receiveBuffer[i];
                            }
                            if (receiveBuffer[159 - tempgg] == tempsum % 256)
                            {
                                if (receiveBuffer[0] == 0x55)
                                {
                                    this.isconnection = true;
                                    // The whole buffer is copied, so the block is longer than 160
                                    // bytes if extra bytes arrived in the same read.
                                    // ParseParameter then treats it as a different layout.
                                    this.reecivedReturnByte = new byte[receiveBuffer.Count];
                                    for (int i = 0; i < reecivedReturnByte.Length; i++)
                                        this.reecivedReturnByte[i] = 0x00;
                                    receiveBuffer.CopyTo(this.reecivedReturnByte);
                                }
                            }
                        }
                        break;
                    case 3: //参数配置
                        if (receiveBuffer.Count >= 3)
                        {
                            if (receiveBuffer[1] == 0xa0)
                            {
                                IsParameter = true;
                            }
                        }
                        break;
                    case 4: //时钟配置
                        if (receiveBuffer.Count >= 3)
                        {
                            if (receiveBuffer[1] == 0xa3)
                            {
                                IsClock = true;
                            }
                        }
                        break;
                    case 5://用户配置
                        if (receiveBuffer.Count >= 3)
                        {
                            if (receiveBuffer[1] == 0xab)
                            {
                                IsUser = true;
                            }
                        }
                        break;
                    case 6://计算记录数量
                        // The count reply is 11 bytes, with byte 10 checking bytes 0 to 9 and the
                        // total big-endian in bytes 1 and 2.
                        if (receiveBuffer.Count >= 11)
                        {
                            int tempsum = 0;
                            for (int i = 0; i <= 9; i++)
                            {
                                tempsum += receiveBuffer[i];
                            }
                            if (receiveBuffer[10] == tempsum % 256)
                            {
                                IsDataSum = true;
                                DataRecordsTotal = (receiveBuffer[1] * 256 + receiveBuffer[2]);
                                // For example, 250 records at 100 per packet give 2 full packets
                                // and a remainder of 50, so three packets are requested.
                                DataPacketSum = (receiveBuffer[1] * 256 + receiveBuffer[2]) / packetRecordNumber;
                                lastPacketLen = (receiveBuffer[1] * 256 + receiveBuffer[2]) % packetRecordNumber;
                                if (lastPacketLen > 0) { DataPacketSum += 1; }//如果最后一包不够一整包，有部分记录，那么最后一包也要上传
                                // A new flags array per count reply makes every packet start
                                // unreceived. The stop flag and stored packets are also reset so
                                // the next download starts clean.
                                prevPacketUpSucess = new bool[DataPacketSum];
                                for (int i = 0; i < DataPacketSum; i++) prevPacketUpSucess[i] = false;
                                UpPacketIdNow = 0;//设置为起始地址
                                DownLoadStopFlag = false;
                                receivedData.Clear();
                            }
                        }
                        break;
                    case 7://数据上传(启动数据上传)
                        int tempsum1 = 0;
                        if (UpPacketIdNow < DataPacketSum)
                        {
                            // A packet is one leading byte, its records, and one checksum byte.
                            // With 2-byte records a full packet is 100 × 2 + 2 = 202 bytes, and a
                            // final packet of 50 records is 102 bytes.
                            if (UpPacketIdNow == DataPacketSum - 1 & lastPacketLen > 0) { nowPacketlen = lastPacketLen * recordLength + 2; }
                            else { nowPacketlen = packetRecordNumber * recordLength + 2; }
                            CurrentNumber = UpPacketIdNow * packetRecordNumber;
                            // The buffer must match the expected length exactly. Earlier partial
                            // chunks simply wait for more bytes. If more bytes than expected
                            // arrive, the packet is never accepted and downloadRecords requests it
                            // again after its pause.
                            if (receiveBuffer.Count == nowPacketlen)
                            {
                                byte[] TempPacketBytes = new byte[nowPacketlen];
                                receiveBuffer.CopyTo(TempPacketBytes);
                                for (int i = 0; i <= nowPacketlen - 2; i++) tempsum1 += TempPacketBytes[i];
                                if (TempPacketBytes[nowPacketlen - 1] == tempsum1 % 256)
                                {
                                    prevPacketUpSucess[UpPacketIdNow] = true;
                                    //保存数据
                                    receivedData.Add(TempPacketBytes);
                                    // The final packet sets the exact record count and ends the
                                    // download as successful.
                                    if (UpPacketIdNow >= DataPacketSum - 1)
                                    {//如果是最后一个包上传成功
                                        if (lastPacketLen == 0) CurrentNumber = (UpPacketIdNow + 1) * packetRecordNumber;
                                        else CurrentNumber = (UpPacketIdNow) * packetRecordNumber + lastPacketLen;
                                        DownLoadStopFlag = true;
                                        DownLoadSuccessFlag = true;
                                    }
                                    // Closing after each packet means downloadCommand must reopen
                                    // the port for the next request.
                                    if (SerialPort1.IsOpen) SerialPort1.Close();
                                }
                            }
                        }
                        break;
                    case 8://设置编号
                        if (receiveBuffer.Count >= 3)
                        {
                            if (receiveBuffer[1] == 0xa7)
                            {
                                IsId = true;
                            }
                        }
                        break;
                    case 9://停止记录
                        if (receiveBuffer.Count >= 3)
                        {
                            if (receiveBuffer[1] == 0xaa)
                            {
                                StopRecord = true;
                            }
                        }
                        break;
                    case 10: //配置文件
                        // The extra block is 100 bytes, with byte 99 checking bytes 0 to 98 and
                        // byte 0 equal to 0x55.
                        if (receiveBuffer.Count >= 100)
                        {
                            int tempsum = 0;
                            for (int i = 0; i < 99; i++)
                            {
                                tempsum += receiveBuffer[i];
                            }
                            if (receiveBuffer[99] == tempsum % 256)
                            {
                                if (receiveBuffer[0] == 0x55)
                                {
                                    this.isConnectionRC61 = true;
                                    this.PropertyAccessorial = new byte[receiveBuffer.Count];
                                    for (int i = 0; i < PropertyAccessorial.Length; i++)
                                        this.PropertyAccessorial[i] = 0x00;
                                    receiveBuffer.CopyTo(this.PropertyAccessorial);
                                }
                            }
                        }
                        break;
                    case 11://设置机型
                        if (receiveBuffer.Count >= 3)
                        {
                            if (receiveBuffer[1] == 0xac)
                            {
                                IsDeviceModel = true;
                            }
                        }
                        break;
                }
            }
            catch (Exception) //如果操作设备丢失或不可用，那么异常
            {
                // Read errors during a count or packet transfer stop the download and mark it
                // failed. For every Task the port is closed.
                if (Task == 6 || Task == 7)
                {
                    Message = T._("读取数据失败");
                    DownLoadStopFlag = true;
                    DownLoadSuccessFlag = false;
                    System.Threading.Thread.Sleep(1000);
                }
                try { if (SerialPort1.IsOpen) SerialPort1.Close(); }
                catch (System.Exception) { }
            }

        }

        /// <summary>
        /// 解析读取回来的时间参数
        /// </summary>
        /// <param name="buffer"></param>
        private bool ParseParameter(byte[] buffer)
        {
            try
            {
                #region 处理设备查询协议
                // A 160- or 260-byte block selects the model from byte 3. The model also sets the
                // record length, records per packet and upload pause used by the download. An
                // unknown model byte is treated as model 40 but with 4-byte records.
                if (buffer.Length == 160 || buffer.Length == 260)
                {
                    switch (buffer[3])
                    {
                        case 40:
                            ComItem.ModelValue = 40;
                            recordLength = 2;
                            packetRecordNumber = 100;
                            uploadSpeed = 300;
                            break;
                        case 41:
                            ComItem.ModelValue = 41;
                            recordLength = 4;
                            packetRecordNumber = 100;
                            uploadSpeed = 300;
                            break;
                        case 42:
                            ComItem.ModelValue = 42;
                            recordLength = 4;
                            packetRecordNumber = 100;
                            uploadSpeed = 300;
                            break;
                        case 43:
                            ComItem.ModelValue = 43;
                            recordLength = 4;
                            packetRecordNumber = 100;
                            uploadSpeed = 300;
                            break;
                        case 44:
                            ComItem.ModelValue = 44;
                            recordLength = 4;
                            packetRecordNumber = 100;
                            uploadSpeed = 300;
                            break;
                        case 45:
                            ComItem.ModelValue = 45;
                            recordLength = 4;
                            packetRecordNumber = 100;
                            uploadSpeed = 300;
                            break;
                        case 46:
                            ComItem.ModelValue = 46;
                            recordLength = 4;
                            packetRecordNumber = 100;
                            uploadSpeed = 300;
                            break;
                        case 50:
                            ComItem.ModelValue = 50;
                            recordLength = 2;
                            packetRecordNumber = 500;
                            uploadSpeed = 500;
                            break;
                        case 61:
                            ComItem.ModelValue = 61;
                            recordLength = 4;
                            packetRecordNumber = 200;
                            uploadSpeed = 800;
                            break;
                        case 62:
                            ComItem.ModelValue = 62;
                            recordLength = 4;
                            packetRecordNumber = 200;
                            uploadSpeed = 800;
                            break;
                        case 63:
                            ComItem.ModelValue = 63;
                            recordLength = 4;
                            packetRecordNumber = 200;
                            uploadSpeed = 800;
                            break;
                        case 80:
                            ComItem.ModelValue = 80;
                            recordLength = 4;
                            packetRecordNumber = 200;
                            uploadSpeed = 800;
                            break;
                        case 64:
                            ComItem.ModelValue = 64;
                            recordLength = 4;
                            packetRecordNumber = 200;
                            uploadSpeed = 800;
                            break;
                        default:
                            ComItem.ModelValue = 40;
                            recordLength = 4;
                            packetRecordNumber = 100;
                            uploadSpeed = 300;
                            break;
                    }
                }
                else
                {
                    // Any other length is treated as model 39. It gets 2-byte records, 100 per
                    // packet and a 16000-record capacity, all written into ComItem as well.
                    ComItem.ModelValue = 39;
                    recordLength = 2;
                    packetRecordNumber = 100;
                    uploadSpeed = 300;
                    ComItem.DeviceProtocolMode = 1;//协议模式 0为三代协议模式1-40  1为一代协议模式39  2为二代协议模式50
                    ComItem.RecordLength = 2;//解析记录时候的步长
                    ComItem.PacketRecordNumber = 100;//每包数据记录数
                    ComItem.DevicerCapacityMax = 16000;//记录容量
                    ComItem.UploadSpeed = 300;//上传速度
                }
                #endregion
                #region 没有变更的
                //获取温度记录仪的固件版本号
                ComItem.FirmwareVersionValue = buffer[4];
                // Bytes 5 to 7 are hours, minutes and seconds. For example, 1, 2 and 5 give 3725
                // seconds.
                try
                {
                    //设置采集间隔,以秒为单位
                    ComItem.IntervalValue = (buffer[5] * 3600) + (buffer[6] * 60) + buffer[7];
                }
                catch (System.Exception) { }
                // Dates use a big-endian two-byte year followed by one byte per field. Field
                // values the DateTime constructor rejects, such as an all-zero date, make it
                // throw, and Default.ZeroDateTime1 is used instead.
                try
                {
                    //获取上次连接温度记录仪的时间
                    ComItem.lastTimeConnect = new DateTime(buffer[12] * 256 + buffer[13],
                        buffer[14], buffer[15] , buffer[16] , buffer[17], buffer[18]);
                }
                catch (System.Exception) { ComItem.lastTimeConnect = Default.ZeroDateTime1; }
                try
                {
                    //获取温度记录仪启动记录的时间
                    ComItem.LoggerStartTimeValue = new DateTime(buffer[20] * 256 + buffer[21],
                        buffer[22], buffer[23], buffer[24], buffer[25], buffer[26]);
                }
                catch (System.Exception) { ComItem.LoggerStartTimeValue = Default.ZeroDateTime1; }
                //获取温度记录仪已记录的数据数
                ComItem.RecordsNumberActual = (buffer[29] * 256 + buffer[30]);
                // The address read back serves as both the old and the new address. Later command
                // frames are sent to OldDeviceAddress.
                ComItem.OldDeviceAddress = buffer[1];
                ComItem.NewDeviceAddress = buffer[1];
                ComItem.DelayTimeValue = buffer[148];
                ComItem.DeviceStateValue = buffer[19];
                // In states 1 and 2 the expected stop time is start + (capacity − 1) × interval
                // seconds. For example, 16000 records at 60 s gives start + 959940 s. State 3 also
                // adds the delay hours × 3600. State 0 clears the start time. Other states leave
                // the field unchanged.
                switch (buffer[19])
                {
                    case 0:
                        ComItem.LoggerStartTimeValue = Default.ZeroDateTime1;
                        ComItem.expectStopTime = T._("未启动");
                        break;
                    case 1:
                        ComItem.expectStopTime = ComItem.LoggerStartTimeValue.AddSeconds(
                            (ComItem.DevicerCapacityMax - 1) * ComItem.IntervalValue).ToString(Default.DateTimeFormat);
                        break;
                    case 2:
                        ComItem.expectStopTime = ComItem.LoggerStartTimeValue.AddSeconds(
                            (ComItem.DevicerCapacityMax - 1) * ComItem.IntervalValue).ToString(Default.DateTimeFormat);
                        break;
                    case 3:
                        ComItem.expectStopTime = ComItem.LoggerStartTimeValue.AddSeconds(
                            (ComItem.DevicerCapacityMax - 1) * ComItem.IntervalValue + Convert.ToSingle(ComItem.DelayTimeValue) * 3600).ToString(Default.DateTimeFormat);
                        break;
                }
                ComItem.ButtonStopAllowValue = buffer[27];//0不允许：1允许
                try
                {
                    ComItem.DeviceTime = new DateTime(buffer[31] * 256 + buffer[32],
                        buffer[33], buffer[34], buffer[35], buffer[36], buffer[37]);
                }
                catch (System.Exception) { ComItem.DeviceTime = Default.ZeroDateTime1; }
                // Offsets 38 to 137 hold the 100-byte description in GBK. It is decoded and the
                // NUL padding removed, matching how SetTravelDSC writes it.
                byte[] temp1 = new byte[100];
                for (int i = 38; i <= 137; i++)
                {
                    temp1[i - 38] = buffer[i];
                }
                ComItem.TravelDesc = Encoding.GetEncoding(936).GetString(temp1).Replace("\0", "");//目的地描述
                byte[] temp2 = new byte[10];
                // Offsets 138 to 147 hold the 10-byte ID that SetSerialNumber writes.
                // funSerialNumberFormate may rewrite its first character before the padding is
                // stripped.
                for (int i = 138; i <= 147; i++) temp2[i - 138] = buffer[i];
                ComItem.SerialNum = funSerialNumberFormate(Encoding.GetEncoding(936).GetString(temp2)).Replace("\0", "");
                ComItem.DisplayTimeValue = buffer[148];
                ComItem.KeyToneAllowValue = buffer[149];//0不允许：1允许
                ComItem.AlarmToneAllowValue = buffer[150];//0不允许：1允许
                if (ComItem.ProtocolVersion >= 48) { ComItem.SensorTypeValue = buffer[166]; }
                ComItem.SensorTempUnitVAL = buffer[151];
                // Limits are tenths in two big-endian bytes. Raw values above 32767 are negative,
                // so 0xFFCE = 65486 reads as 6548.6 − 6553.6 = -5.0. The result then goes through
                // Public.TempValueCToF with the device's unit code.
                if ((buffer[8] * 256 + buffer[9]) > 32767)
                {
                    ComItem.UpperLimitTempValue[0] = Public.TempValueCToF((float)(((buffer[8] * 256 + buffer[9]) / 10.0) - 6553.6), ComItem.SensorTempUnitVAL);
                }
                else
                    ComItem.UpperLimitTempValue[0] = Public.TempValueCToF((float)((buffer[8] * 256 + buffer[9]) / 10.0), ComItem.SensorTempUnitVAL);
                if ((buffer[10] * 256 + buffer[11]) > 32767)
                {
                    ComItem.LowerLimitTempValue[0] = Public.TempValueCToF((float)(((buffer[10] * 256 + buffer[11]) / 10.0) - 6553.6), ComItem.SensorTempUnitVAL);
                }
                else
                    ComItem.LowerLimitTempValue[0] = Public.TempValueCToF((float)((buffer[10] * 256 + buffer[11]) / 10.0), ComItem.SensorTempUnitVAL);
                // The one-byte calibration reads bytes above 127 as negative, value/10 − 25.6. For
                // example, 246 gives -1.0. With unit code 19 the result is divided by 0.5 and the
                // allowed range widens from ±5 to ±10. A value outside the range becomes 0.
                if (ComItem.SensorTempUnitVAL == 19)
                {
                    if (buffer[152] > 127)//温传校正
                    {
                        if (Math.Round((buffer[152]) / 10.0 - 25.6, 1) < -10)
                            ComItem.RegulateTValue = 0;
                        else
                            ComItem.RegulateTValue = (float)Math.Round(((buffer[152]) / 10.0 - 25.6) / 0.5, 1);
                    }
                    else
                    {
                        if (Math.Round((decimal)((buffer[152] / 10.0)), 1) > 10)
                            ComItem.RegulateTValue = 0;
                        else
                            ComItem.RegulateTValue = (float)Math.Round(buffer[152] / 10.0 / 0.5, 1);
                    }
                }
                else
                {
                    if (buffer[152] > 127)//温传校正
                    {
                        if (Math.Round((buffer[152]) / 10.0 - 25.6, 1) < -5)
                            ComItem.RegulateTValue = 0;
                        else
                            ComItem.RegulateTValue = (float)Math.Round((buffer[152]) / 10.0 - 25.6, 1);
                    }
                    else
                    {
                        if (Math.Round((buffer[152] / 10.0), 1) > 5)
                            ComItem.RegulateTValue = 0;
                        else
                            ComItem.RegulateTValue = (float)Math.Round((buffer[152] / 10.0), 1);
                    }
                }
                if (ComItem.Sensor2AlarmAviable)
                {
                    // The humidity limits use the same 16-bit tenths encoding as the temperature
                    // limits, converted with the second sensor's unit code.
                    if ((buffer[153] * 256 + buffer[154]) > 32767)
                    {
                        ComItem.UpperLimitHumiValue[0] = Public.TempValueCToF((float)Math.Round(((buffer[153] * 256 + buffer[154]) / 10.0 - 6553.6), 1), ComItem.Sensor2HumiUnitVAL);
                    }
                    else
                    {
                        ComItem.UpperLimitHumiValue[0] = Public.TempValueCToF((float)((buffer[153] * 256 + buffer[154]) / 10.0), ComItem.Sensor2HumiUnitVAL);
                    }
                    if ((buffer[155] * 256 + buffer[156]) > 32767)
                    {
                        ComItem.LowerLimitHumiValue[0] = Public.TempValueCToF((float)Math.Round(((buffer[155] * 256 + buffer[156]) / 10.0 - 6553.6), 1), ComItem.Sensor2HumiUnitVAL);
                    }
                    else
                    {
                        ComItem.LowerLimitHumiValue[0] = Public.TempValueCToF((float)((buffer[155] * 256 + buffer[156]) / 10.0), ComItem.Sensor2HumiUnitVAL);
                    }
                    // The humidity calibration is 16-bit tenths, limited to ±20. For example,
                    // 0xFF38 = 65336 gives 6533.6 − 6553.6 = -20.0, which is kept. Anything beyond
                    // the limit becomes 0.
                    if ((buffer[157] * 256 + buffer[158]) > 32767)//湿度校正
                    {
                        if (Math.Round(((buffer[157] * 256 + buffer[158]) / 10.0 - 6553.6), 1) < -20)
                            ComItem.RegulateHValue = 0;
                        else
                            ComItem.RegulateHValue = (float)Math.Round(((buffer[157] * 256 + buffer[158]) / 10.0 - 6553.6), 1);
                    }
                    else
                    {
                        if (Math.Round((buffer[157] * 256 + buffer[158]) / 10.0, 1) > 20)
                            ComItem.RegulateHValue = 0;
                        else
                            ComItem.RegulateHValue = (float)Math.Round((buffer[157] * 256 + buffer[158]) / 10.0, 1);
                    }
                    if (ComItem.SensorTypeValue == 21 && ComItem.SensorTempUnitVAL == 19)
                    {
                        ComItem.RegulateHValue *= 2;//平台显示为PF，记录仪显示为华氏度，对记录仪显示的温度进行调整
                    }
                }
                // Protocol 48 blocks carry extra fields. These include the storage mode and a
                // 32-bit big-endian cycle record count at 168 to 171. They also hold max, min and
                // average temperature and humidity, in the same tenths encoding.
                if (ComItem.ProtocolVersion == 48)
                {
                    ComItem.StroageModelValue = buffer[165];
                    ComItem.IntervalShortenedValue = buffer[167];
                    ComItem.CycelRecordSum = buffer[168] * 16777216 + buffer[169] * 65536 + buffer[170] * 256 + buffer[171];
                    if ((buffer[172] * 256 + buffer[173]) > 32767)
                    {
                        ComItem.MaxTemValue = (float)Math.Round(((buffer[172] * 256 + buffer[173]) / 10.0 - 6553.6), 1);
                    }
                    else
                    {
                        ComItem.MaxTemValue = (float)((buffer[172] * 256 + buffer[173]) / 10.0);
                    }
                    // The error sentinel is left as is. Only real readings are passed through the
                    // unit conversion.
                    if (ComItem.MaxTemValue != Default.ErrorValueSoftware)
                    { ComItem.MaxTemValue = Public.TempValueCToF(ComItem.MaxTemValue, ComItem.SensorTempUnitVAL); }

                    if ((buffer[174] * 256 + buffer[175]) > 32767)
                    {
                        ComItem.MinTemValue = (float)Math.Round(((buffer[174] * 256 + buffer[175]) / 10.0 - 6553.6), 1);
                    }
                    else
                    {
                        ComItem.MinTemValue = (float)((buffer[174] * 256 + buffer[175]) / 10.0);
                    }
                    if (ComItem.MinTemValue != Default.ErrorValueSoftware)
                    { ComItem.MinTemValue = Public.TempValueCToF(ComItem.MinTemValue, ComItem.SensorTempUnitVAL); }

                    if ((buffer[176] * 256 + buffer[177]) > 32767)
                    {
                        ComItem.AverageTemValue = (float)Math.Round(((buffer[176] * 256 + buffer[177]) / 10.0 - 6553.6), 1);
                    }
                    else
                    {
                        ComItem.AverageTemValue = (float)((buffer[176] * 256 + buffer[177]) / 10.0);
                    }
                    if (ComItem.AverageTemValue != Default.ErrorValueSoftware)
                    { ComItem.AverageTemValue = Public.TempValueCToF(ComItem.AverageTemValue, ComItem.SensorTempUnitVAL); }

                    if ((buffer[180] * 256 + buffer[181]) > 32767)
                    {
                        ComItem.MaxHumiValue = (float)Math.Round(((buffer[180] * 256 + buffer[181]) / 10.0 - 6553.6), 1);
                    }
                    else
                    {
                        ComItem.MaxHumiValue = (float)((buffer[180] * 256 + buffer[181]) / 10.0);
                    }

                    if ((buffer[182] * 256 + buffer[183]) > 32767)
                    {
                        ComItem.MinHumiValue = (float)Math.Round(((buffer[182] * 256 + buffer[183]) / 10.0 - 6553.6), 1);
                    }
                    else
                    {
                        ComItem.MinHumiValue = (float)((buffer[182] * 256 + buffer[183]) / 10.0);
                    }

                    if ((buffer[184] * 256 + buffer[185]) > 32767)
                    {
                        ComItem.AverageHumiValue = (float)Math.Round(((buffer[184] * 256 + buffer[185]) / 10.0 - 6553.6), 1);
                    }
                    else
                    {
                        ComItem.AverageHumiValue = (float)((buffer[184] * 256 + buffer[185]) / 10.0);
                    }
                    ComItem.DisplayTimeValue = buffer[188];
                    ComItem.AlarmToneInervalValue = buffer[189];
                }
                //记录下参数，在解析记录的时候用
                Public.Sensor1Name = ComItem.Sensor1TempName;
                Public.Sensor2Name = ComItem.Sensor2HumiName;
                Public.Sensor1Unit = ComItem.Sensor1TempUnitDesc;
                Public.Sensor2Unit = ComItem.Sensor2HumiUnitDesc;
                #endregion
                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 解析读取回来的温度数据
        /// </summary>
        /// <returns></returns>
        private DataTable ParseRecord(List<byte[]> receivedData)
        {
            // Clone copies only the column layout of RecordDT, so rows are built fresh. On an
            // exception the error is shown and logged, and the rows parsed so far are still
            // returned.
            DataTable tempDataTable = ComItem.RecordDT.Clone();
            try
            {
                DateTime point = ComItem.LoggerStartTimeValue;
                DateTime startTime = ComItem.LoggerStartTimeValue;
                if (ComItem.ProtocolVersion == 48)
                {
                    // When more records have been taken in total than are stored, the start time
                    // moves forward. For example, cycle count 40000, capacity 16000 and interval
                    // 10 give (2 − 1) × 16000 × 10 + 8000 × 10 = 240000 seconds.
                    if (ComItem.CycelRecordSum > ComItem.RecordsNumberActual)
                    {
                        startTime = ComItem.LoggerStartTimeValue.AddSeconds(
                            (ComItem.CycelRecordSum / ComItem.DevicerCapacityMax - 1) * ComItem.DevicerCapacityMax * ComItem.IntervalValue +
                            ComItem.CycelRecordSum % ComItem.DevicerCapacityMax * ComItem.IntervalValue);
                    }
                }
                for (int i = 0; i < receivedData.Count; i++)
                {
                    if (ComItem.Sensor2AlarmAviable && ComItem.ProtocolVersion != 48)
                    {
                        // Starting at 1 skips the leading byte. The bound Length−3 keeps the last
                        // 4-byte record clear of the checksum. For example, a 402-byte packet
                        // yields records at offsets 1 to 397, which is 100 records. The step here
                        // comes from ComItem.RecordLength.
                        for (int m = 1; m <= receivedData[i].Length - 3; m += ComItem.RecordLength)
                        {
                            DataRow t1 = tempDataTable.NewRow();
                            #region MyRegion
                            float f1 = 0;
                            float f2 = 0;
                            // Each value is big-endian tenths. Raw values from 32767 upward are
                            // read as negative, so 0xFF9C = 65436 gives 6543.6 − 6553.6 = -10.0.
                            if ((receivedData[i][m] * 256 + receivedData[i][m + 1]) < 32767)
                            {
                                f1 = (float)((receivedData[i][m] * 256 + receivedData[i][m + 1]) / 10.0);
                            }
                            else
                            {
                                f1 = (float)((receivedData[i][m] * 256 + receivedData[i][m + 1]) / 10.0 - 6553.6);
                            }
                            // A decoded reading of exactly 888.8 is stored as
                            // Default.ErrorValueSoftware instead of being converted.
                            if (f1 == 888.8f) { t1["Value1"] = Default.ErrorValueSoftware; }
                            else { t1["Value1"] = Public.TempValueCToF(f1, ComItem.SensorTempUnitVAL); }

                            if ((receivedData[i][m + 2] * 256 + receivedData[i][m + 3]) < 32767)
                            {
                                f2 = (float)((receivedData[i][m + 2] * 256 + receivedData[i][m + 3]) / 10.0);
                            }
                            else
                            {
                                f2 = (float)((receivedData[i][m + 2] * 256 + receivedData[i][m + 3]) / 10.0 - 6553.6);
                            }
                            if (f2 == 888.8f) { t1["Value2"] = Default.ErrorValueSoftware; }
                            else
                            {
                                // With sensor type 21 the second channel is a temperature and uses
                                // the temperature unit conversion. Otherwise it is stored as
                                // decoded.
                                if (ComItem.SensorTypeValue == 21)
                                {
                                    t1["Value2"] = Public.TempValueCToF(f2, ComItem.SensorTempUnitVAL);
                                }
                                else
                                {
                                    t1["Value2"] = f2;
                                }
                            }
                            // Ids continue from the last row already in the table, so numbering
                            // runs across packets. The third record of the second 100-record
                            // packet gets Id 103.
                            if (tempDataTable.Rows.Count == 0) { t1["Id"] = 1; t1["num"] = 1; }
                            else { t1["Id"] = (int)tempDataTable.Rows[tempDataTable.Rows.Count - 1]["Id"] + 1; t1["num"] = (int)tempDataTable.Rows[tempDataTable.Rows.Count - 1]["Id"] + 1; }

                            if ((int)t1["Id"] == 606)
                            {
                                Console.WriteLine("ok");
                            }

                            // The timestamp is start + (Id − 1) × interval. For example, Id 103 at
                            // 60 s is 6120 seconds after the start.
                            int index = (int)t1["Id"] - 1;
                            int offset = index * ComItem.IntervalValue;
                            t1["Time"] = startTime.AddSeconds(offset);
                            t1["Mark"] = false;
                            t1["Pause"] = false;
                            t1["Stop"] = false;
                            tempDataTable.Rows.Add(t1);
                            #endregion
                        }
                    }
                    else if (ComItem.Sensor2AlarmAviable && ComItem.ProtocolVersion == 48)
                    {
                        for (int m = 1; m <= receivedData[i].Length - 3; m += recordLength)
                        {
                            DataRow t1 = tempDataTable.NewRow();
                            #region MyRegion
                            float f1 = 0;
                            float f2 = 0;
                            if ((receivedData[i][m] * 256 + receivedData[i][m + 1]) < 32767)
                            {
                                f1 = (float)((receivedData[i][m] * 256 + receivedData[i][m + 1]) / 10.0);
                            }
                            else
                            {
                                f1 = (float)((receivedData[i][m] * 256 + receivedData[i][m + 1]) / 10.0 - 6553.6);
                            }
                            if (f1 == 888.8f) { t1["Value1"] = Default.ErrorValueSoftware; }
                            else { t1["Value1"] = Public.TempValueCToF(f1, ComItem.SensorTempUnitVAL); }

                            if ((receivedData[i][m + 2] * 256 + receivedData[i][m + 3]) < 32767)
                            {
                                f2 = (float)((receivedData[i][m + 2] * 256 + receivedData[i][m + 3]) / 10.0);
                            }
                            else
                            {
                                f2 = (float)((receivedData[i][m + 2] * 256 + receivedData[i][m + 3]) / 10.0 - 6553.6);
                            }

                            if (f2 == 888.8f) { t1["Value2"] = Default.ErrorValueSoftware; }
                            else
                            {
                                if (ComItem.SensorTypeValue == 21)
                                {
                                    t1["Value2"] = Public.TempValueCToF(f2, ComItem.SensorTempUnitVAL);
                                }
                                else
                                {
                                    t1["Value2"] = f2;
                                }
                            }
                            if (tempDataTable.Rows.Count == 0) { t1["Id"] = 1; t1["num"] = 1; }
                            else { t1["Id"] = (int)tempDataTable.Rows[tempDataTable.Rows.Count - 1]["Id"] + 1; t1["num"] = (int)tempDataTable.Rows[tempDataTable.Rows.Count - 1]["Id"] + 1; }

                            int index = (int)t1["Id"] - 1;
                            int intervalValue = ComItem.IntervalValue;

                            // Protocol 48 builds times step by step from point, the previous row's
                            // time. This lets one step differ from the configured interval.
                            if (index == 0)
                            {
                                t1["Time"] = startTime;
                                point = startTime;
                            }
                            else
                            {
                                // With setting 19 and an interval over 60 s, a previous row at or
                                // beyond either limit uses a 60 s step, unless it holds the error
                                // sentinel. For example, at 300 s a row after an alarm row is 60 s
                                // later, and later rows return to 300 s once values are back
                                // inside the limits.
                                if (ComItem.IntervalShortenedValue == 19)
                                {
                                    if (ComItem.IntervalValue > 60)
                                    {
                                        bool alarmflag = false;
                                        bool alarmflag2 = false;
                                        if ((((float)tempDataTable.Rows[index - 1]["Value1"]) >= ComItem.UpperLimitTempValue[0] || ((float)tempDataTable.Rows[index - 1]["Value1"]) <= ComItem.LowerLimitTempValue[0])
                                            && (((float)tempDataTable.Rows[index - 1]["Value1"]) != Default.ErrorValueSoftware))
                                        {
                                            alarmflag = true;
                                        }
                                        if ((((float)tempDataTable.Rows[index - 1]["Value2"]) >= ComItem.UpperLimitHumiValue[0] || ((float)tempDataTable.Rows[index - 1]["Value2"]) <= ComItem.LowerLimitHumiValue[0])
                                            && (((float)tempDataTable.Rows[index - 1]["Value2"]) != Default.ErrorValueSoftware))
                                        {
                                            alarmflag2 = true;
                                        }
                                        if (alarmflag | alarmflag2)
                                        {
                                            intervalValue = 60;
                                        }
                                    }
                                    else
                                    {
                                        intervalValue = ComItem.IntervalValue;
                                    }
                                    t1["Time"] = point.AddSeconds(intervalValue);
                                    point = point.AddSeconds(intervalValue);
                                }
                                else
                                {
                                    // Without the shortened setting, the time is again absolute
                                    // from the start, and point is kept in step with it.
                                    int time = index * intervalValue;
                                    t1["Time"] = startTime.AddSeconds(time);
                                    point = startTime.AddSeconds(time);
                                }
                            }
                            t1["Mark"] = false;
                            t1["Pause"] = false;
                            t1["Stop"] = false;
                            tempDataTable.Rows.Add(t1);
                            #endregion
                        }
                    }
                    else
                    {
                        // The single-channel branch reads only the first two bytes of each record
                        // and steps by the recordLength field. It sets the same Id, time and flag
                        // columns as the other branches.
                        for (int m = 1; m <= receivedData[i].Length - 3; m += recordLength)
                        {
                            DataRow t1 = tempDataTable.NewRow();
                            #region MyRegion
                            float f1 = 0;
                            if ((receivedData[i][m] * 256 + receivedData[i][m + 1]) < 32767)
                            {
                                f1 = (float)((receivedData[i][m] * 256 + receivedData[i][m + 1]) / 10.0);
                            }
                            else
                            {
                                f1 = (float)((receivedData[i][m] * 256 + receivedData[i][m + 1]) / 10.0 - 6553.6);
                            }
                            if (f1 == 888.8f) { t1["Value1"] = Default.ErrorValueSoftware; }
                            else { t1["Value1"] = Public.TempValueCToF(f1, ComItem.SensorTempUnitVAL); }

                            if (tempDataTable.Rows.Count == 0) { t1["Id"] = 1; t1["num"] = 1; }
                            else { t1["Id"] = (int)tempDataTable.Rows[tempDataTable.Rows.Count - 1]["Id"] + 1; t1["num"] = (int)tempDataTable.Rows[tempDataTable.Rows.Count - 1]["Id"] + 1; }

                            int index = (int)t1["Id"] - 1;
                            int offset = index * ComItem.IntervalValue;
                            t1["time"] = startTime.AddSeconds(offset);
                            t1["Mark"] = false;
                            t1["Pause"] = false;
                            t1["Stop"] = false;
                            tempDataTable.Rows.Add(t1);
                            #endregion
                        }
                    }
                }
                return tempDataTable;
            }
            catch (System.Exception ex)
            {
                tempbase2.Utils.Message.ShowError("ParseRecord error: " + ex.ToString());
                logger.Debug(Actions.SYSTEM_EVENT, ex.ToString());
                return tempDataTable;
            }
        }

        /// <summary>
        /// 功能说明：软件硬件序列号格式化解析，对通过硬件读取到的序列号进行解析并返回格式化的硬件序列号
        /// 参    数：硬件读取返回的序列号String
        /// 返 回 值：格式化后返回的硬件序列号
        /// </summary>
        /// <param name="serial"></param>
        /// <returns></returns>
        private string funSerialNumberFormate(string serial)
        {
            // Replaces the serial's first character using the hardSerial entries in the system
            // config file. If no entry matches, or anything throws, the serial comes back
            // unchanged. An empty serial makes Substring throw, so it is also returned as is.
            string rsString = serial;
            try
            {
                string hardfirstword = serial.Substring(0, 1);

                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                // With XmlResolver null, the document loader does not fetch external resources
                // referenced from the file.
                doc.XmlResolver = null;
                doc.Load(Public.SysConfigPath);

                System.Xml.XmlNode nodes = doc.SelectSingleNode("System/hardSerial");
                System.Xml.XmlNodeList xnl = nodes.ChildNodes;
                foreach (System.Xml.XmlNode xn1 in xnl)
                {
                    System.Xml.XmlElement xe = (System.Xml.XmlElement)xn1;
                    string s1 = xe.GetAttribute("softwareSerial").ToString();
                    string s2 = xe.GetAttribute("hardSerialInitial").ToString();
                    // Every entry is compared. If several share the same initial, the last one
                    // read decides. For example, entry initial "X" with software prefix "AB" turns
                    // "X123" into "AB123".
                    if (hardfirstword.CompareTo(s2) == 0)
                    {
                        rsString = s1 + serial.Remove(0, 1);
                    }
                }
                return rsString;
            }
            catch (System.Exception)
            {
                return rsString;
            }
        }

    }
}
