/*
 * Drives a USB HID data logger through request and reply exchanges. A public method resets the
 * shared state, sets CmdType and sends the first report. Device_DataReceived then handles each
 * 64-byte reply according to CmdType: it stores the reply, sends the next report, or finishes the
 * exchange. Results and status come back through RcItem, Flag, Error, Message, SerialNumber and
 * the two progress dictionaries. All counters and buffers are shared fields, so only one exchange
 * is tracked at a time, and Initval clears them at the start of most exchanges. Setting parameters
 * can chain into setting expand parameters and then a format command; reading records also
 * rebuilds the mark strings on RcItem.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using tempbase2.Consts;
using tempbase2.Models;

namespace tempbase2.Devices.Usb
{
    public class UsbCommand
    {
        #region Variables

        /// <summary>
        /// Replaced by the parsed result at the end of a parameter read, and by the item passed to
        /// GetRecord, SetParameter and FirmwareUpdate; record reads write RecordDT, the elapsed
        /// time and the mark lists into it.
        /// </summary>
        public USBParameters RcItem; // 报文参数         
        /// <summary>
        /// Stays null with the parameterless constructor, and the exchange methods call it without
        /// a null check.
        /// </summary>
        public hid DeviceHID; // HID类       
        /// <summary>
        /// Chooses which branch of Device_DataReceived reads the next reply; the reply handler
        /// itself moves it from SetParam to SetExpandParam or Format as a parameter write goes on.
        /// </summary>
        public RcCommandType CmdType; // 命令类型Commands     

        public string Message { get; set; }// 结果状态Status       
        /// <summary>
        /// Set true when an exchange completes. An incompatible parameter set, a firmware cancel or
        /// an exception caught in the reply handler all leave it false.
        /// </summary>
        public bool Flag { get; set; } // 全部读完标记DataOK       
        /// <summary>
        /// Set by the start methods on a disconnect or missing input, and by Device_OnDisConnected;
        /// the reply handler never sets it.
        /// </summary>
        public bool Error { get; set; } // 通信过程发生致命错误标记Error;       
        /// <summary>
        /// Replaced with the parsed table at the end of each record read and also stored in
        /// RcItem.RecordDT.
        /// </summary>
        DataTable dt = Public.CreateTable();

        List<byte[]> _paramlist; //读取参数的报文集合
        List<byte[]> _datalist;  //读取记录的报文集合
        List<byte[]> _setParamsList; //设置参数的报文集合
        List<byte[]> _setExPandParamsList; //设置扩展参数(附加功能)的报文集合
        List<byte[]> _readExpandParamslist; //读取扩展参数的报文集合

        #region For Firmware Update
        byte[] _binFile; // 固件文件
        /// <summary>
        /// Built from the firmware file by DataFactory.GetListForFirmware. _firmwarePkgSendCount is
        /// both the index of the next package to send and the number of replies handled so far.
        /// </summary>
        List<byte[]> _firmwarePkgSendBuffList; // 固件升级数据包数组
        int _firmwarePkgTotal; // 固件升级数据包总数
        int _firmwarePkgSendCount; // 固件升级数据包发送个数计数器
        #endregion
        bool _readParamResult = false;
        bool IsUpLoadShadow = false;
        int _upPacketCount = 0; //已读到的数据个数
        /// <summary>
        /// Records asked for in each record request; uploadPacketNumber divides the record count by
        /// it to size the read.
        /// </summary>
        int _packetLen = 6;         //包个数 6BYTE   
        int _dataPacketSum = 0;     //包的总数
        int _packetLenLast = 0;     //最后一包的包长度
        /// <summary>
        /// SetParameter overwrites this with the real list count before any reply is handled.
        /// </summary>
        int _setParCount = 5;       //调试发送数量
        int _setParNow = 0;         //调试当前发送数量
        /// <summary>
        /// Set from the expand list built in the SetParam branch once the basic parameters have all
        /// been acknowledged.
        /// </summary>
        int _setExpandParCount = 0;       //调试发送数量
        int _setExpandParNow = 0;

        // 记录类型
        public RecordType RecordType; // 记录类型

        /// <summary>
        /// Only 0 lets SetParameter send the first packet; any other value leaves the exchange
        /// unstarted, with Flag false.
        /// </summary>
        public int setParResult { get; set; } //调试结果：0OK -1-3ERR

        // 传输进度
        public Dictionary<string, int> TransmissionProgress { get; set; }

        // 固件升级进度
        public Dictionary<string, int> FirmwareUpdateProgress { get; set; }

        // 是否取消下载 for Cancel DownLoad
        public bool cancelDownload = false;

        // 是否取消固件升级 for Cancel Firmware Update
        public bool cancelFirmwareUpdate = false;

        // SerialNumber
        public string SerialNumber = "";

        #endregion

        #region Constructor

        public UsbCommand()
        {
            Init();
        }

        /// <summary>
        /// Wraps the given device; Init then attaches the reply handler, so replies are processed
        /// from construction on.
        /// </summary>
        public UsbCommand(DeviceID device)
        {
            this.DeviceHID = new hid(device);
            Init();
        }

        /// <summary>
        /// Resets status and buffers. It does not call Initval, so counters keep their field
        /// initial values until an exchange starts.
        /// </summary>
        void Init()
        {
            // Subscription happens only here, so a DeviceHID assigned after construction gets no
            // reply handler.
            if (DeviceHID != null)
                DeviceHID.DataReceived += Device_DataReceived;//添加数据接收事件

            RcItem = new USBParameters();
            CmdType = RcCommandType.GetParam;

            Flag = false;
            Error = false;

            _paramlist = new List<byte[]>();
            _datalist = new List<byte[]>();
            _setParamsList = new List<byte[]>();
            _readExpandParamslist = new List<byte[]>();
            _setExPandParamsList = new List<byte[]>();           

            // GetRecord and FirmwareUpdate replace these dictionaries with ones whose TotalNumber
            // is the real count.
            TransmissionProgress = new Dictionary<string, int>()
                    {
                        {"CurrentNumber",0},
                        {"TotalNumber",100}//默认100
                    };

            FirmwareUpdateProgress = new Dictionary<string, int>()
                    {
                        {"CurrentNumber",0},
                        {"TotalNumber",100}//默认100
                    };
        }

        /// <summary>
        /// Records a lost device as a fatal error for the current exchange.
        /// </summary>
        private void Device_OnDisConnected()
        {
            Message = "disconnected";
            Error = true;
        }

        private void Device_OnConnected()
        {
            Message = "connected";
        }

        #endregion

        #region Events

        /// <summary>
        /// Runs for each HID report and advances the exchange named by CmdType. Any exception is
        /// caught and dropped here, which leaves Flag, Message and the counters as they stood when
        /// it was thrown.
        /// </summary>
        private void Device_DataReceived(object sender, EventArgs e)
        {
            try
            {
                // Replies that arrive while the device is not marked open are ignored.
                if (!hid.deviceOpened) return;
                // 遍历队列中存储的数据
                report dr = (report)e;
                // Reports of any other length are dropped without touching state or counters.
                if (dr.reportBuff.Length != 64)
                {
                    return;
                }
                if (CmdType == RcCommandType.GetParam)
                {
                    Message = "reading parameters...";
                    _paramlist.Add(dr.reportBuff);
                    _readParamResult = true;

                    // Parsing waits until exactly the expected number of configuration reports has
                    // been stored; earlier replies are only collected.
                    if (_paramlist.Count == DataFactory.readCFGPacketNumber)//读取完成                
                    {
                        //解析
                        RcItem = DataFactory.ParseParameter(_paramlist);
                        // Refines the freshly parsed RcItem in place, so it must run after
                        // ParseParameter has replaced it.
                        DataFactory.ParseGenerationParameter(ref RcItem);

                        //Begin BugzID:10427
                        if (!RcItem.IsCompatible)
                        {
                            // Message stays "reading parameters..." and Error stays false, so only
                            // Flag shows the read did not finish.
                            Flag = false;
                            return;
                        }
                        //End BugzID:10427

                        if (!RcItem.PdfLogoAvailable || !RcItem.HasLogoImage)
                        {
                            Message = "read parameter succeed";
                            Flag = true;
                        }
                    }
                }
                else if (CmdType == RcCommandType.GetRecord)
                {
                    Message = "reading record...";
                    // Each reply carries one packet of records; _upPacketCount counts replies, not
                    // records.
                    _datalist.Add(dr.reportBuff); //记录需要_dataPacketSum个报文
                    _upPacketCount++;

                    //如果未读到最后一包，继续读
                    if (_upPacketCount < _dataPacketSum && !cancelDownload)//循环收取最后一包后清空，继续下一次记录收取
                    {
                        // Integer percent of packets; for example, 1 of 4 packets gives 25%.
                        Message = "sending record(" + _upPacketCount.ToString() + "/" + _dataPacketSum.ToString() + ") (" + (_upPacketCount * 100 / _dataPacketSum).ToString() + "%) ";
                        // Counts records requested so far; after 2 replies this is 12.
                        if (!TransmissionProgress.ContainsKey("CurrentNumber")) TransmissionProgress.Add("CurrentNumber", _upPacketCount * 6); else TransmissionProgress["CurrentNumber"] = _upPacketCount * 6;
                        // Asks for the next block starting at record offset _upPacketCount*6, e.g.
                        // offset 12 after two replies.
                        byte[] bysent = DataFactory.GetListForRecord(_upPacketCount * 6, _packetLen, RecordType);
                        SendCommand(bysent);
                    }
                    else //读完一条记录并处理数据
                    {
                        // The last packet may be short; with 4 packets and 2 records in the last,
                        // this gives 3*6+2 = 20, the full record count.
                        if (!TransmissionProgress.ContainsKey("CurrentNumber")) TransmissionProgress.Add("CurrentNumber", (_upPacketCount - 1) * 6 + _packetLenLast); else TransmissionProgress["CurrentNumber"] = (_upPacketCount - 1) * 6 + _packetLenLast;
                        // A cancel also lands here, so the packets received so far are parsed
                        // against the full requested record count.
                        dt = DataFactory.ListToDataTable(_datalist, RcItem.RequestRecordeNumber, RcItem);     //解析   
                        RcItem.RecordDT = dt;
                        Message = "data all received!";

                        //解析完成的标记位
                        if (RecordType == RecordType.Unopened)
                        {
                            // Unopened reads hold only front shadow data and use their own
                            // parameter calculation.
                            RcItem.IsFrontShadowData = true;
                            RcItem.CalculateParametersForUnopened();
                        }
                        else
                        {
                            RcItem.IsFrontShadowData = false;
                            RcItem.CalculateParameters();
                            // Failures in the elapsed-time and reasonable-time steps are swallowed
                            // so the mark lists and Flag are still set.
                            try
                            {
                                // Span between the first and last record, in seconds, turned into
                                // a display string.
                                double newTime = (RcItem.LastRecordTimeValue - RcItem.FirstRecordTimeValue).TotalSeconds;

                                RcItem.ElapsedTimeDesc = Public.TimeToString(Convert.ToInt64(newTime), false);

                                // Only for model value 53256 with firmware version 13 or lower; a
                                // negative parsed value keeps the existing setting.
                                if (RcItem.ModelValue == 53256 && RcItem.FirmwareVersionValue <= 13)
                                {
                                    int reasonableTimeTempValue, reasonableTimeHumiValue;

                                    DataFactory.ReasonableTimeValueParse(RcItem, out reasonableTimeTempValue,
                                        out reasonableTimeHumiValue);

                                    if (reasonableTimeTempValue >= 0)
                                        RcItem.ReasonableTimeTempValue = reasonableTimeTempValue;
                                    if (reasonableTimeHumiValue >= 0)
                                        RcItem.ReasonableTimeHumiValue = reasonableTimeHumiValue;
                                }
                            }
                            catch (Exception)
                            {
                            }

                            //ver 12.6.0 begin
                            RcItem.MarkRecord.Clear();
                            // Needs RecordDT to hold at least one row when any mark exists, so it
                            // must follow the assignment to RcItem.RecordDT above.
                            RcItem.MarkRecord = GetMarkString(RcItem);
                            RcItem.MarkRecordForFENDELIOReport.Clear();
                            // Recounts MarkCountAvailable the same way as GetMarkString, so the
                            // count left on RcItem comes from this call.
                            RcItem.MarkRecordForFENDELIOReport = GetMarkStringForFENDELIOReport(RcItem);
                            //ver 12.6.0 End
                        }

                        // Set only after the table, calculations and mark strings are in place, so
                        // a caller seeing Flag can read them.
                        Flag = true;//标记下载完成，且当天的记录资料都下载完成了
                    }

                }
                else if (CmdType == RcCommandType.SetParam)
                {
                    Message = "setting parameters...";
                    // Each reply acknowledges one packet; the next one from _setParamsList is sent
                    // until all _setParCount packets have gone out.
                    _setParNow++;
                    if (_setParNow < _setParCount)
                    {
                        SendCommand(_setParamsList[_setParNow]);
                    }
                    else
                    {
                        // Expand parameters are written only when the device supports the logo and
                        // RcItem asks for it.
                        if (RcItem.PdfLogoAvailable && RcItem.PdfLogoFlag)
                        {
                            _setExPandParamsList = DataFactory.GetListForExpandParameter(RcItem);
                            _setExpandParCount = _setExPandParamsList.Count;
                            _setExpandParNow = 0;

                            // An empty expand list skips straight to the format command.
                            if (_setExpandParNow < _setExpandParCount)
                            {
                                // 如果有一部分需要修改，先下拓展参数
                                CmdType = RcCommandType.SetExpandParam;
                                // From here replies are handled by the SetExpandParam branch,
                                // which walks the same list.
                                SendCommand(_setExPandParamsList[_setExpandParNow]);
                                Message = "setting expand parameters...";
                                Flag = false;
                            }
                            else
                            {
                                //判断所有原始参数是否有效 只有在设置过原始参数和拓展参数之后 判断原始参数的有效性。此时才有FormatCommand的初始化操作。
                                CmdType = RcCommandType.Format;
                                // Flag is set right after sending, without waiting for a reply; no
                                // branch handles Format, so a reply to it changes nothing.
                                SendCommand(DataFactory.FormatCommand());
                                Message = "setting succeed";
                                Flag = true;
                            }
                        }
                        else
                        {
                            //判断所有原始参数是否有效 只有在设置过原始参数和拓展参数之后 判断原始参数的有效性。此时才有FormatCommand的初始化操作。
                            CmdType = RcCommandType.Format;
                            SendCommand(DataFactory.FormatCommand());
                            Message = "setting succeed";
                            Flag = true;
                        }

                    }
                }
                else if (CmdType == RcCommandType.FirmwareUpdate)
                {
                    Message = "update firmware...";
                    System.Console.WriteLine(dr.reportBuff);

                    // Records packages acknowledged before this reply, then counts the current
                    // one.
                    FirmwareUpdateProgress["CurrentNumber"] = _firmwarePkgSendCount;

                    _firmwarePkgSendCount++;

                    // With 10 packages, the reply that brings the count to 10 is the reply to
                    // package index 9, so the update is done.
                    if (_firmwarePkgSendCount == _firmwarePkgTotal)
                    {
                        FirmwareUpdateProgress["CurrentNumber"] = _firmwarePkgTotal;
                        Flag = true;
                        return;
                    }

                    // Cancelling stops further sends but leaves Flag false.
                    if (cancelFirmwareUpdate)
                    {
                        return;
                    }

                    // The count now equals the index of the next package, because index n is sent
                    // after n replies.
                    SendCommand(_firmwarePkgSendBuffList[_firmwarePkgSendCount]);

                    // When FirmwareUpdateFixed holds, Flag is set as soon as the last package is
                    // sent, without waiting for its reply.
                    if (RcItem.FirmwareUpdateFixed() && _firmwarePkgSendCount == _firmwarePkgTotal - 1)
                    {
                        Flag = true;
                        return;
                    }
                }
                else if (CmdType == RcCommandType.GetExpandParam)
                {
                    Message = "reading expand parameters...";

                    // Only the first expand reply is checked, at offset 11; a failed check means
                    // there is no stored logo.
                    if (_readExpandParamslist.Count == 0)
                    {
                        //验证数据包中的指定是否在ABCDE
                        if (!DataFactory.VerifyPdfLogoBytes(dr.reportBuff, 11))
                        {
                            // Clears any earlier logo data and ends the read at once;
                            // GetExpandParameter's send loop then stops.
                            RcItem.HasLogoImage = false;
                            RcItem.PdfLogoBytes = null;
                            Flag = true;
                            return;
                        }
                    }

                    _readExpandParamslist.Add(dr.reportBuff);

                    // Parsing waits for the full set of expand reports, as with the basic
                    // parameter read.
                    if (_readExpandParamslist.Count == DataFactory.readExpandCFGPacketNumber)//读取完成                
                    {
                        //解析
                        DataFactory.ParseExpandParameter(_readExpandParamslist, ref RcItem);

                        Message = "read expand parameter succeed";
                        Flag = true;
                    }
                }
                else if (CmdType == RcCommandType.SetExpandParam)
                {
                    Message = "setting expand parameters...";
                    _setExpandParNow++;
                    // Same acknowledge-and-send-next pattern as the SetParam branch; after the
                    // last packet comes the format command.
                    if (_setExpandParNow < _setExpandParCount)
                    {
                        SendCommand(_setExPandParamsList[_setExpandParNow]);
                    }
                    else
                    {
                        //判断所有原始参数是否有效 只有在设置过原始参数和拓展参数之后 判断原始参数的有效性。此时才有FormatCommand的初始化操作。
                        CmdType = RcCommandType.Format;
                        SendCommand(DataFactory.FormatCommand());
                        Message = "setting succeed";
                        Flag = true;
                    }
                }
                else if (CmdType == RcCommandType.GetSerialNumber)
                {
                    // The serial number comes from a single reply, parsed with RcItem as context.
                    SerialNumber = DataFactory.ParseSerialNumber(RcItem, dr.reportBuff);
                    Flag = true;
                }
            }
            catch (Exception)
            {
                // 记录是总可以重新读取的， 但是启动时候的读取参数失败， 需要进行异常Catch
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// CheckDevicePresent returning 0 or 1 counts as connected; any other value reports
        /// failure.
        /// </summary>
        public bool GetConnection()
        {
            int retValue = DeviceHID.CheckDevicePresent(); //0是原来已连接，1是刚连接
            if (retValue == 0)
            {
                Message = "is connected";
                return true;
            }
            else if (retValue == 1)
            {
                Message = "connect succeed";
                return true;
            }
            else
            {
                Message = "connect faild";
                return false;
            }
        }

        /// <summary> 
        /// 读取参数
        /// </summary>
        public void GetParameter()
        {
            // Clears buffers so replies from this read start at index 0 of _paramlist.
            Initval();
            CmdType = RcCommandType.GetParam;
            _readParamResult = false;

            // The other start methods also treat a return value above 1 as a lost device.
            if (DeviceHID.CheckDevicePresent() > 1) //0是设备原来已连接， 1是设备刚刚重新连接成功
            {
                Message = "disconnect";
                Error = true;
            }
            else
            {
                //分包并下发
                List<byte[]> list = DataFactory.GetListForParameter();

                // All requests are sent up front with 80 ms gaps, while replies are collected by
                // the event handler as they arrive.
                foreach (byte[] b in list)
                {
                    SendCommand(b);
                    System.Threading.Thread.Sleep(80);
                }
            }
        }

        /// <summary> 
        /// 读取pdf logo扩展参数
        /// </summary>
        public void GetExpandParameter()
        {
            // Runs only when a logo is expected, which pairs with the parameter read leaving Flag
            // false in that case.
            if (RcItem.PdfLogoAvailable && RcItem.HasLogoImage)
            {
                Initval();
                CmdType = RcCommandType.GetExpandParam;

                if (DeviceHID.CheckDevicePresent() > 1) //0是设备原来已连接， 1是设备刚刚重新连接成功
                {
                    Message = "disconnect";
                    Error = true;
                }
                else
                {
                    //分包并下发
                    List<byte[]> list = DataFactory.GetListForExpandParameter();

                    foreach (byte[] b in list)
                    {
                        // Stops sending once Flag is set, for example when the first reply shows
                        // no logo.
                        if (Flag) break;
                        SendCommand(b);
                        System.Threading.Thread.Sleep(20);
                    }
                }
            }
        }

        /// <summary>
        /// 读取记录
        /// </summary>
        /// <param name="item"></param>
        /// <param name="recordType">记录类型</param>
        public void GetRecord(USBParameters item, RecordType recordType)
        {
            // RcItem is replaced before the null check, so a null item also clears the held
            // parameters.
            Initval();
            CmdType = RcCommandType.GetRecord;
            RecordType = recordType;
            this.RcItem = item;

            if (RcItem == null)
            {
                Message = "no parameter";
                Error = true;
            }
            else
            {
                if (DeviceHID.CheckDevicePresent() > 1) //0是设备原来已连接， 1是设备刚刚重新连接成功
                {
                    Message = "disconnect";
                    Error = true;
                }
                else
                {
                    //计算要读取的packet个数
                    uploadPacketNumber(RecordType);

                    // uploadPacketNumber has just set RequestRecordeNumber; zero records ends the
                    // exchange with Error set.
                    if (RcItem.RequestRecordeNumber > 0)
                    {
                        //发送第一包命令
                        byte[] bysent = DataFactory.GetListForRecord(0, _packetLen, recordType);

                        // TotalNumber is in records, matching the record counts written to
                        // CurrentNumber by the reply handler.
                        TransmissionProgress = new Dictionary<string, int>()
                        {
                            {"CurrentNumber",0},
                            {"TotalNumber",RcItem.RequestRecordeNumber}
                        };

                        // Only the first request is sent here; each reply triggers the next.
                        SendCommand(bysent);
                    }
                    else
                    {
                        Message = "no record";
                        Error = true;
                    }
                }
            }
        }

        /// <summary> 
        /// 读取序列号
        /// </summary>
        public void GetSerialNumber()
        {
            // Does not call Initval, and a disconnect sets only Message, not Error.
            Flag = false;
            SerialNumber = "";

            CmdType = RcCommandType.GetSerialNumber;

            if (DeviceHID.CheckDevicePresent() > 1) //0是设备原来已连接， 1是设备刚刚重新连接成功
            {
                Message = "disconnect";
            }
            else
            {
                byte[] cmdBuffer = DataFactory.GetSerialNumberCommand();
                SendCommand(cmdBuffer);
            }
        }

        /// <summary> 
        /// 修改参数
        /// </summary>
        public void SetParameter(USBParameters item)
        {
            // A missing device returns silently here, before any state is reset or Message is set.
            int retValue = DeviceHID.CheckDevicePresent(); //0是原来已连接，1是刚连接
            if (retValue != 0 && retValue != 1)
            {
                return;
            }

            Initval();
            CmdType = RcCommandType.SetParam;
            RcItem = item;

            // Item1 is the list of packets to send, and Item2 is the result code stored in
            // setParResult.
            var tupleSetList = DataFactory.GetListForSet(RcItem);
            this._setParamsList = tupleSetList.Item1;
            setParResult = tupleSetList.Item2;
            _setParCount = _setParamsList.Count;

            if (DeviceHID.CheckDevicePresent() > 1) //0是设备原来已连接， 1是设备刚刚重新连接成功
            {
                Message = "disconnect";
                Error = true;
            }
            else if (setParResult == 0 && _setParamsList != null)
            {
                // _setParNow is 0 after Initval, so this sends the first packet and the replies
                // drive the rest.
                SendCommand(_setParamsList[_setParNow]);
            }
        }

        /// <summary> 
        /// 停止工作
        /// </summary>
        public void StopDeviceWork(USBParameters item)
        {
            // Stopping is allowed only when DeviceStateValue is 7; otherwise Error and Message are
            // set without sending.
            if (item.DeviceStateValue == 7)
            {
                if (DeviceHID.CheckDevicePresent() > 1) //0是设备原来已连接， 1是设备刚刚重新连接成功
                {
                    Message = "disconnect";
                    Error = true;
                }
                else
                {
                    SendCommand(DataFactory.StopCommand());
                    // Flag is set as soon as the stop command is written, without waiting for a
                    // reply.
                    Flag = true;
                }
            }
            else
            {
                Error = true;
                Message = "disable Stop";
            }
        }

        /// <summary>
        /// 固件升级
        /// </summary>
        /// <param name="item"></param>
        /// <param name="binFile">固件文件</param>
        public void FirmwareUpdate(USBParameters item, byte[] binFile)
        {
            // Resets the package counters so the upload starts from package 0.
            Initval();
            CmdType = RcCommandType.FirmwareUpdate;

            RcItem = item;
            _binFile = binFile;

            if (RcItem == null)
            {
                Message = "no parameter";
                Error = true;
            }
            else
            {
                if (DeviceHID.CheckDevicePresent() > 1) //0是设备原来已连接， 1是设备刚刚重新连接成功
                {
                    Message = "disconnect";
                    Error = true;
                }
                else if (_binFile.Length != 0)
                {
                    // Packages are sent strictly in list order, one per handled reply.
                    _firmwarePkgSendBuffList = DataFactory.GetListForFirmware(binFile);
                    _firmwarePkgTotal = _firmwarePkgSendBuffList.Count;

                    // Progress here is in packages, not bytes.
                    FirmwareUpdateProgress = new Dictionary<string, int>()
                    {
                        {"CurrentNumber",_firmwarePkgSendCount},
                        {"TotalNumber",_firmwarePkgTotal}
                    };

                    // Sends package 0; the reply handler sends every later package.
                    SendCommand(_firmwarePkgSendBuffList[_firmwarePkgSendCount]);
                }
                else
                {
                    Message = "no record";
                    Error = true;
                }
            }
        }

        /// <summary>
        /// Wraps a packet in a HID report and writes it to the device.
        /// </summary>
        private void SendCommand(byte[] b)
        {
            // log file, record firmwareupdate
            if (CmdType == RcCommandType.FirmwareUpdate)
            {
                // Firmware packets are logged as hex pairs; bytes 1 and 171 become "0x01 0xAB".
                string commandMessage = string.Join(" ", b.Select(s => "0x" + s.ToString("X2")));
                logger.Debug(Actions.FIRMWAREUPGRADE, commandMessage);
            }

            // Report id 0 is used for every packet.
            var hidreport = new report(0, b);
            DeviceHID.Write(hidreport, T._("读取数据"));
        }

        /// <summary>
        /// Resets counters, flags and buffers shared by the exchanges. It does not touch
        /// cancelDownload or the expand write counters.
        /// </summary>
        private void Initval()
        {
            _upPacketCount = 0;
            _packetLen = 6;
            _dataPacketSum = 0;
            _packetLenLast = 0;
            _setParCount = 6;
            _setParNow = 0;
            Flag = false;
            Error = false;
            _paramlist.Clear();
            _datalist.Clear();
            // The set list may be null before the first SetParameter, hence the check.
            if (_setParamsList != null)
                _setParamsList.Clear();

            _binFile = null;
            _firmwarePkgTotal = 0;
            _firmwarePkgSendCount = 0;
            if (_firmwarePkgSendBuffList != null)
            {
                _firmwarePkgSendBuffList.Clear();
            }

            cancelFirmwareUpdate = false;
            // A new list is assigned instead of clearing the old one.
            _readExpandParamslist = new List<byte[]>();
        }

        /// <summary>
        /// 计算要读取的数据包个数
        /// </summary>
        /// <param name="recordType"></param>
        private void uploadPacketNumber(RecordType recordType)
        {
            // Any other record type leaves the count at 0, which GetRecord reports as "no record".
            int recordNumber = 0;
            if (recordType == RecordType.Opening)
            {
                recordNumber = RcItem.RecordsNumberActual;
            }
            else if (recordType == RecordType.Stopped)
            {
                recordNumber = RcItem.RecordsNumberActual + RcItem.RearShadowNumber;
            }
            else if (recordType == RecordType.Unopened)
            {
                recordNumber = RcItem.FrontShadowNumber;
            }

            // With 20 records and 6 per packet: 20 % 6 = 2, so 4 packets with 2 in the last; with
            // 18 records: 3 packets, the last one full.
            if ((recordNumber % _packetLen) == 0)
            {
                _dataPacketSum = recordNumber / _packetLen;
                _packetLenLast = _packetLen;
            }
            else
            {
                _dataPacketSum = recordNumber / _packetLen + 1;
                _packetLenLast = recordNumber % _packetLen;
            }

            // GetRecord and the record parser both read the count stored here.
            RcItem.RequestRecordeNumber = recordNumber;
        }

        /// <summary>
        /// Returns DeviceHID.MonitorDevice's result unchanged.
        /// </summary>
        public int MonitorInsertOrOut()
        {
            var returnValue = DeviceHID.MonitorDevice();
            return returnValue;
        }

        public int GetDeviceCount()
        {
            return DeviceHID.GetDeviceCount();
        }

        /// <summary>
        /// Releases the HID device; later exchanges on this instance still call DeviceHID.
        /// </summary>
        public void CloseDevice()
        {
            DeviceHID.Dispose();
        }

        //ver 12.6.0 begin
        //MarkRecord
        private List<string> GetMarkString(USBParameters item)
        {
            // Builds one display line per mark, "n:time values", and recounts the marks that fall
            // on or after the first record.
            item.MarkCountAvailable = 0;

            List<string> MarkRecord = new List<string>();
            // Marks are numbered from 1 in list order.
            for (int markNum = 0; markNum < item.MarkRecordList.Count; markNum++)
            {
                StringBuilder markrecord = new StringBuilder();
                string markRecordStringFisrt = string.Empty;
                string markRecordStringSecond = string.Empty;

                //Mark1: (14hex-dd-mmm-yyyy hh:mm:ss

                //Mark1: (Temperature),(Humid)
                markrecord.Append((markNum + 1).ToString() + ":");
                // Time is formatted with the application's default date-time format.
                string markRecordtime = Convert.ToDateTime(item.MarkRecordList[markNum].Time).ToString(Default.DateTimeFormat);
                markrecord.Append(markRecordtime + " ");

                //Begin BugzID:12029 
                if (item.MarkRecordList[markNum].Pause.ToString() == "1")
                {
                    // The pause flag is compared through its string form, so only a value printing
                    // as "1" counts as paused.
                    markRecordStringFisrt = T._("暂停");
                }
                else if ((float)item.MarkRecordList[markNum].Temp == -1001f)
                {
                    // Fixed sentinel temperature values map to translated labels instead of a
                    // number.
                    markRecordStringFisrt = T._("USB");
                }
                else if ((float)item.MarkRecordList[markNum].Temp == Default.ErrorValueSoftware)
                {
                    markRecordStringFisrt = T._("NC");
                }
                else if ((float)item.MarkRecordList[markNum].Temp == -1002f)
                {
                    markRecordStringFisrt = T._("低电压");
                }
                else
                {
                    // A plain reading gets the first sensor's unit appended; for example, 23.5
                    // with unit "°C" gives "23.5°C".
                    markRecordStringFisrt = item.MarkRecordList[markNum].Temp.ToString() + Public.Sensor1Unit;
                }

                //添加第二路
                if (item.Sensor2AlarmAviable)
                {
                    // The second value is added only when the second sensor's alarm is available;
                    // otherwise it stays empty.
                    if ((float)item.MarkRecordList[markNum].Hum == -1001f)
                    {
                        markRecordStringSecond = T._("USB");
                    }
                    else if ((float)item.MarkRecordList[markNum].Hum == Default.ErrorValueSoftware)
                    {
                        markRecordStringSecond = T._("NC");
                    }
                    else if ((float)item.MarkRecordList[markNum].Temp == -1002f)
                    {
                        markRecordStringSecond = T._("低电压");
                    }
                    else
                    {
                        markRecordStringSecond = item.MarkRecordList[markNum].Hum.ToString() + Public.Sensor2Unit;
                    }
                }

                markRecordStringFisrt = markRecordStringFisrt + " " + markRecordStringSecond;
                //End BugzID:12029 
                markrecord.Append(markRecordStringFisrt.Trim());
                MarkRecord.Add(markrecord.ToString());

                //******************
                //BugzID:11883
                //记录Mark于读取的记录野马里面的记录形成的错误，不编号
                if (Convert.ToDateTime(item.MarkRecordList[markNum].Time) >= Convert.ToDateTime(item.RecordDT.Rows[0]["Time"]))
                {
                    // Counts marks timed at or after the first record row; earlier marks are
                    // listed but not counted.
                    item.MarkCountAvailable = item.MarkCountAvailable + 1;
                }
            }
            // The caller stores this list in RcItem.MarkRecord.
            return MarkRecord;
        }

        //使用于IMEC PDF，中文模式的改变
        private List<string> GetMarkStringForFENDELIOReport(USBParameters item)
        {
            // Same as GetMarkString except for the time format, and it recounts MarkCountAvailable
            // the same way.
            item.MarkCountAvailable = 0;

            List<string> MarkRecord = new List<string>();
            for (int markNum = 0; markNum < item.MarkRecordList.Count; markNum++)
            {
                // Time here uses the fixed "dd-MMM-yy HH:mm:ss" pattern with
                // Default.FormatProvider instead of the default format.
                StringBuilder markrecord = new StringBuilder();
                string markRecordStringFisrt = string.Empty;
                string markRecordStringSecond = string.Empty;

                //Mark1: (14hex-dd-mmm-yyyy hh:mm:ss

                //Mark1: (Temperature),(Humid)
                markrecord.Append((markNum + 1).ToString() + ":");

                //Ver 12.7.0  修改IMEC PDF的时间格式，在中文模式下为 dd-mmm-yy hh:mm:ss
                string markRecordtime = Convert.ToDateTime(item.MarkRecordList[markNum].Time).ToString("dd-MMM-yy HH:mm:ss", Default.FormatProvider);
                //Ver 12.7.0 End
                markrecord.Append(markRecordtime + " ");

                //Begin BugzID:12029 
                if (item.MarkRecordList[markNum].Pause.ToString() == "1")
                {
                    // Label choice follows GetMarkString: pause first, then the sentinel values,
                    // then the plain reading with its unit.
                    markRecordStringFisrt = T._("暂停");
                }
                else if ((float)item.MarkRecordList[markNum].Temp == -1001f)
                {
                    markRecordStringFisrt = T._("USB");
                }
                else if ((float)item.MarkRecordList[markNum].Temp == Default.ErrorValueSoftware)
                {
                    markRecordStringFisrt = T._("NC");
                }
                else if ((float)item.MarkRecordList[markNum].Temp == -1002f)
                {
                    markRecordStringFisrt = T._("低电压");
                }
                else
                {
                    markRecordStringFisrt = item.MarkRecordList[markNum].Temp.ToString() + Public.Sensor1Unit;
                }

                //添加第二路
                if (item.Sensor2AlarmAviable)
                {
                    if ((float)item.MarkRecordList[markNum].Hum == -1001f)
                    {
                        markRecordStringSecond = T._("USB");
                    }
                    else if ((float)item.MarkRecordList[markNum].Hum == Default.ErrorValueSoftware)
                    {
                        markRecordStringSecond = T._("NC");
                    }
                    else if ((float)item.MarkRecordList[markNum].Temp == -1002f)
                    {
                        markRecordStringSecond = T._("低电压");
                    }
                    else
                    {
                        markRecordStringSecond = item.MarkRecordList[markNum].Hum.ToString() + Public.Sensor2Unit;
                    }
                }

                markRecordStringFisrt = markRecordStringFisrt + " " + markRecordStringSecond;
                //End BugzID:12029 
                markrecord.Append(markRecordStringFisrt.Trim());
                MarkRecord.Add(markrecord.ToString());

                //******************
                //BugzID:11883
                //记录Mark于读取的记录野马里面的记录形成的错误，不编号
                if (Convert.ToDateTime(item.MarkRecordList[markNum].Time) >= Convert.ToDateTime(item.RecordDT.Rows[0]["Time"]))
                {
                    // Uses the same comparison against the first record row as GetMarkString, so
                    // both give the same count.
                    item.MarkCountAvailable = item.MarkCountAvailable + 1;
                }
            }
            // The caller stores this list in RcItem.MarkRecordForFENDELIOReport.
            return MarkRecord;
        }
        //ver 12.6.0 End
        #endregion
    }
}
