using System;
using System.Windows.Forms;
using tempbase2.Consts;
using tempbase2.Models;
using tempbase2.Utils;

namespace tempbase2.Forms.Summary.USB
{
    partial class Base
    {
        /// <summary>
        ///     读取参数并在界面展示
        /// </summary>
        /// <param name="p">USB参数</param>
        public void LoadParameters(USBParameters p)
        {
            try
            {
                parameters = p;
                if (p.DeviceStateValue != 7)
                    btnStop.Enabled = false;
                else
                    btnStop.Enabled = true;
                if (p.DeviceStateValue == 9 && p.DeviceWorkMode == 2)
                    btnParameter.Enabled = true;
                else
                    btnParameter.Enabled = false;
                //全局
                ltxtDeviceType.Value = p.ModelDesc;
                ltxtSerialId.Value = p.SerialNum;
                ltxtInterval.Value = p.IntervalDesc;
                ltxtStartMode.Value = p.StartModelDesc.ToString();
                ltxtTimeZone.Value = p.TimeZoneDesc.ToString();
                ltxtContinuousWork.Value = p.RepeatedlyStartDesc.ToString();
                ltxtIllumination.Value = p.IlluminationDesc.ToString();
                ltxtShortended.Value = p.Sensor1TempUnitDesc;
                ltxtStartDelay.Value = p.DelayTimeDSC.ToString();
                ltxtTravelId.Value = p.TravelNum.ToString();
                tboxTravelDesc.Text = p.TravelDesc;
                ltxtStopProtection.Value = p.StopProtectionDesc;
                ltxtTemporaryPdf.Value = p.TemporaryPdfDesc;
                clock = p.DeviceTime;
                //记录
                ltxtMaxTemp.Value = p.MaxTemAndTimeDSC;
                ltxtMinTemp.Value = p.MinTemAndTimeDSC;
                ltxtMkt.Value = p.MKTDSC;
                ltxtDataSum.Value = p.RecordsNumberActual.ToString();
                ltxtStartTime.Value = p.LoggerStartTimeDSC;
                ltxtFirstPoint.Value = p.FirstRecordTimeDSC;
                lblLastPoint.Value = p.LastRecordTIimeDSC;
                ltxtStopModeSet.Value = p.StopModeSetDesc;
                ltxtStopModeActual.Value = p.StopModeActualDesc;
                // 已记录时间    
                ltxtElapsedTime.Value = p.ElapsedTimeDesc;
                lblAlarmT.Value = p.FirstTiggeredTempDSC;
                // 平均
                ltxtAverageTemp.Value = p.AverageTemDSC;
                //状态
                ltxtStatus.Value = p.DeviceStateDesc;
                ltxtCapacity.Value = p.DeviceCapacityActual.ToString();

                ltxtBatteryLifeTime.Visible = false;
                ltxtBatteryLifeTime.Value = p.BatteryLifeTimeDesc;

                //告警第一页
                // 湿度
                if (p.Sensor2AlarmAviable)
                {
                    // 如果是混合型探头（内置），则最大值、最小值、平均值、告警发生值都显示“---“
                    if (p.ModelValue == 53256 &&
                        p.SensorTypeTempDesc == T._("内置"))
                    {
                        ltxtMaxHumi.Enabled = false;
                        ltxtMinHumi.Enabled = false;
                        ltxtAverageHumi.Enabled = false;
                        lblAlarmH.Enabled = false;
                        ltxtMaxHumi.Value = Default.NotApplicable;
                        ltxtMinHumi.Value = Default.NotApplicable;
                        ltxtAverageHumi.Value = Default.NotApplicable;
                        // 告警发生
                        lblAlarmH.Value = Default.NotApplicable;
                    }
                    else
                    {
                        ltxtMaxHumi.Enabled = true;
                        ltxtMinHumi.Enabled = true;
                        ltxtAverageHumi.Enabled = true;
                        lblAlarmH.Enabled = true;

                        ltxtMaxHumi.Value = p.MaxHumiAndTimeDSC;
                        ltxtMinHumi.Value = p.MinHumiAndTimeDSC;
                        // 平均
                        ltxtAverageHumi.Value = p.AverageHumiDSC;
                        // 告警发生
                        lblAlarmH.Value = p.FirstTiggeredHumiDSC;
                    }
                }
                else
                {
                    ltxtMaxHumi.Enabled = false;
                    ltxtMinHumi.Enabled = false;
                    ltxtAverageHumi.Enabled = false;
                    lblAlarmH.Enabled = false;
                    ltxtMaxHumi.Value = Default.NotApplicable;
                    ltxtMinHumi.Value = Default.NotApplicable;
                    ltxtAverageHumi.Value = Default.NotApplicable;
                    // 告警发生
                    lblAlarmH.Value = Default.NotApplicable;
                }


                if (p.AlarmModeTempValue == 0)
                {
                    tlpnlAlarm.Enabled = false;
                }
                else
                {
                    tlpnlAlarm.Visible = true;
                    // 温度告警项上限
                    if (p.AlarmUpperViableTemp[2])
                    {
                        lblLimtUpT3.Enabled = true;
                        lblAlarmModeUpT3.Enabled = true;
                        lblAlarmDelayUpT3.Enabled = true;
                        lblTotalTimeUpT3.Enabled = true;
                        lblAlarmEventUpT3.Enabled = true;
                        lblAlarmStatusUpT3.Enabled = true;
                        lblMaxTimeTH3.Enabled = true;
                        lblLimtUpT3.Text = p.UpperLimitTempDSC[2] + Public.Sensor1Unit;
                        lblAlarmModeUpT3.Text = p.AlarmTypeUpperTempDesc[2];
                        lblAlarmDelayUpT3.Text = p.AlarmDelayUpperTempDesc[2].ToString();
                        lblTotalTimeUpT3.Text = p.TotalTimeUpTempDesc[2];
                        lblAlarmEventUpT3.Text = p.AlarmEventUpTemp[2].ToString();
                        lblAlarmStatusUpT3.Text = p.AlarmStatusUpTempDesc[2];
                        lblMaxTimeTH3.Text = p.LongestTimeUpTempDesc[2];
                    }
                    else
                    {
                        lblLimtUpT3.Enabled = false;
                        lblAlarmModeUpT3.Enabled = false;
                        lblAlarmDelayUpT3.Enabled = false;
                        lblTotalTimeUpT3.Enabled = false;
                        lblAlarmEventUpT3.Enabled = false;
                        lblAlarmStatusUpT3.Enabled = false;
                        lblMaxTimeTH3.Enabled = false;
                        lblLimtUpT3.Text = p.UpperLimitTempDSC[2];
                        lblAlarmModeUpT3.Text = Default.NotApplicable;
                        lblAlarmDelayUpT3.Text = Default.NotApplicable;
                        lblTotalTimeUpT3.Text = Default.NotApplicable;
                        lblAlarmEventUpT3.Text = Default.NotApplicable;
                        lblAlarmStatusUpT3.Text = Default.NotApplicable;
                        lblMaxTimeTH3.Text = Default.NotApplicable;
                    }
                    if (p.AlarmUpperViableTemp[1])
                    {
                        lblLimtUpT2.Enabled = true;
                        lblAlarmModeUpT2.Enabled = true;
                        lblAlarmDelayUpT2.Enabled = true;
                        lblTotalTimeUpT2.Enabled = true;
                        lblAlarmEventUpT2.Enabled = true;
                        lblAlarmStatusUpT2.Enabled = true;
                        lblMaxTimeTH2.Enabled = true;
                        lblLimtUpT2.Text = p.UpperLimitTempDSC[1] + Public.Sensor1Unit;
                        lblAlarmModeUpT2.Text = p.AlarmTypeUpperTempDesc[1];
                        lblAlarmDelayUpT2.Text = p.AlarmDelayUpperTempDesc[1].ToString();
                        lblTotalTimeUpT2.Text = p.TotalTimeUpTempDesc[1];
                        lblAlarmEventUpT2.Text = p.AlarmEventUpTemp[1].ToString();
                        lblAlarmStatusUpT2.Text = p.AlarmStatusUpTempDesc[1];
                        lblMaxTimeTH2.Text = p.LongestTimeUpTempDesc[1];
                    }
                    else
                    {
                        lblLimtUpT2.Enabled = false;
                        lblAlarmModeUpT2.Enabled = false;
                        lblAlarmDelayUpT2.Enabled = false;
                        lblTotalTimeUpT2.Enabled = false;
                        lblAlarmEventUpT2.Enabled = false;
                        lblAlarmStatusUpT2.Enabled = false;
                        lblMaxTimeTH2.Enabled = false;
                        lblLimtUpT2.Text = p.UpperLimitTempDSC[1];
                        lblAlarmModeUpT2.Text = Default.NotApplicable;
                        lblAlarmDelayUpT2.Text = Default.NotApplicable;
                        lblTotalTimeUpT2.Text = Default.NotApplicable;
                        lblAlarmEventUpT2.Text = Default.NotApplicable;
                        lblAlarmStatusUpT2.Text = Default.NotApplicable;
                        lblMaxTimeTH2.Text = Default.NotApplicable;
                    }
                    if (p.AlarmUpperViableTemp[0])
                    {
                        lblLimtUpT1.Enabled = true;
                        lblAlarmModeUpT1.Enabled = true;
                        lblAlarmDelayUpT1.Enabled = true;
                        lblTotalTimeUpT1.Enabled = true;
                        lblAlarmEventUpT1.Enabled = true;
                        lblAlarmStatusUpT1.Enabled = true;
                        lblMaxTimeTH1.Enabled = true;
                        lblLimtUpT1.Text = p.UpperLimitTempDSC[0] + Public.Sensor1Unit;
                        lblAlarmModeUpT1.Text = p.AlarmTypeUpperTempDesc[0];
                        lblAlarmDelayUpT1.Text = p.AlarmDelayUpperTempDesc[0].ToString();
                        lblTotalTimeUpT1.Text = p.TotalTimeUpTempDesc[0];
                        lblAlarmEventUpT1.Text = p.AlarmEventUpTemp[0].ToString();
                        lblAlarmStatusUpT1.Text = p.AlarmStatusUpTempDesc[0];
                        lblMaxTimeTH1.Text = p.LongestTimeUpTempDesc[0];
                    }
                    else
                    {
                        lblLimtUpT1.Enabled = false;
                        lblAlarmModeUpT1.Enabled = false;
                        lblAlarmDelayUpT1.Enabled = false;
                        lblTotalTimeUpT1.Enabled = false;
                        lblAlarmEventUpT1.Enabled = false;
                        lblAlarmStatusUpT1.Enabled = false;
                        lblMaxTimeTH1.Enabled = false;
                        lblLimtUpT1.Text = p.UpperLimitTempDSC[0];
                        lblAlarmModeUpT1.Text = Default.NotApplicable;
                        lblAlarmDelayUpT1.Text = Default.NotApplicable;
                        lblTotalTimeUpT1.Text = Default.NotApplicable;
                        lblAlarmEventUpT1.Text = Default.NotApplicable;
                        lblAlarmStatusUpT1.Text = Default.NotApplicable;
                        lblMaxTimeTH1.Text = Default.NotApplicable;
                    }

                    lblSzTotalTimeTemp.Text = p.ReasonableTimeTempDSC;

                    // 温度告警项下限
                    if (p.AlarmLowerViableTemp[0])
                    {
                        lblLimtDownT1.Enabled = true;
                        lblAlarmModeDownT1.Enabled = true;
                        lblAlarmDelayDownT1.Enabled = true;
                        lblTotalDownT1.Enabled = true;
                        lblAlarmEventDownT1.Enabled = true;
                        lblAlarmStatusDownT1.Enabled = true;
                        lblMaxTimeTL1.Enabled = true;
                        lblLimtDownT1.Text = p.LowerLimitTempDSC[0] + Public.Sensor1Unit;
                        lblAlarmModeDownT1.Text = p.AlarmTypeLowerTempDesc[0];
                        lblAlarmDelayDownT1.Text = p.AlarmDelayLowerTempDesc[0].ToString();
                        lblTotalDownT1.Text = p.TotalTimeDownTempDesc[0];
                        lblAlarmEventDownT1.Text = p.AlarmEventDownTemp[0].ToString();
                        lblAlarmStatusDownT1.Text = p.AlarmStatusDownTempDesc[0];
                        lblMaxTimeTL1.Text = p.LongestTimeDownTempDesc[0];
                    }
                    else
                    {
                        lblLimtDownT1.Enabled = false;
                        lblAlarmModeDownT1.Enabled = false;
                        lblAlarmDelayDownT1.Enabled = false;
                        lblTotalDownT1.Enabled = false;
                        lblAlarmEventDownT1.Enabled = false;
                        lblAlarmStatusDownT1.Enabled = false;
                        lblMaxTimeTL1.Enabled = false;
                        lblLimtDownT1.Text = p.LowerLimitTempDSC[0];
                        lblAlarmModeDownT1.Text = Default.NotApplicable;
                        lblAlarmDelayDownT1.Text = Default.NotApplicable;
                        lblTotalDownT1.Text = Default.NotApplicable;
                        lblAlarmEventDownT1.Text = Default.NotApplicable;
                        lblAlarmStatusDownT1.Text = Default.NotApplicable;
                        lblMaxTimeTL1.Text = Default.NotApplicable;
                    }

                    // 合理饱和湿度
                    lbSZTotalTimeHumi.Text = p.ReasonableTimeHumiDSC;

                    // 温度告警项下限
                    if (p.AlarmLowerViableTemp[1])
                    {
                        lblLimtDownT2.Enabled = true;
                        lblAlarmModeDownT2.Enabled = true;
                        lblAlarmDelayDownT2.Enabled = true;
                        lblTotalDownT2.Enabled = true;
                        lblAlarmEventDownT2.Enabled = true;
                        lblAlarmStatusDownT2.Enabled = true;
                        lblMaxTimeTL2.Enabled = true;
                        lblLimtDownT2.Text = p.LowerLimitTempDSC[1] + Public.Sensor1Unit;
                        lblAlarmModeDownT2.Text = p.AlarmTypeLowerTempDesc[1];
                        lblAlarmDelayDownT2.Text = p.AlarmDelayLowerTempDesc[1].ToString();
                        lblTotalDownT2.Text = p.TotalTimeDownTempDesc[1];
                        lblAlarmEventDownT2.Text = p.AlarmEventDownTemp[1].ToString();
                        lblAlarmStatusDownT2.Text = p.AlarmStatusDownTempDesc[1];
                        lblMaxTimeTL2.Text = p.LongestTimeDownTempDesc[1];
                    }

                    else
                    {
                        lblLimtDownT2.Enabled = false;
                        lblAlarmModeDownT2.Enabled = false;
                        lblAlarmDelayDownT2.Enabled = false;
                        lblTotalDownT2.Enabled = false;
                        lblAlarmEventDownT2.Enabled = false;
                        lblAlarmStatusDownT2.Enabled = false;
                        lblMaxTimeTL2.Enabled = false;
                        lblLimtDownT2.Text = p.LowerLimitTempDSC[1];
                        lblAlarmModeDownT2.Text = Default.NotApplicable;
                        lblAlarmDelayDownT2.Text = Default.NotApplicable;
                        lblTotalDownT2.Text = Default.NotApplicable;
                        lblAlarmEventDownT2.Text = Default.NotApplicable;
                        lblAlarmStatusDownT2.Text = Default.NotApplicable;
                        lblMaxTimeTL2.Text = Default.NotApplicable;
                    }


                    // 湿度告警项上限
                    if (p.AlarmUpperViableHumi[0])
                    {
                        //如果是混合型（集成）
                        if (p.ModelValue == 53256 &&
                            p.SensorTypeTempDesc == T._("内置"))
                        {
                            lbSZTotalTimeHumi.Enabled = false;
                            lblLimtUPHumi.Enabled = false;
                            lblAlarmDelayUpH.Enabled = false;
                            lblTotalUpH.Enabled = false;
                            lblAlarmEventUpH.Enabled = false;
                            lblAlarmModeUpH.Enabled = false;
                            lblAlarmStatusUpH.Enabled = false;
                            lblMaxTimeHH.Enabled = false;

                            lblLimtUPHumi.Text = p.UpperLimitHumiDSC[0];
                            lbSZTotalTimeHumi.Text = Default.NotApplicable;
                            lblAlarmDelayUpH.Text = Default.NotApplicable;
                            lblTotalUpH.Text = Default.NotApplicable;
                            lblAlarmEventUpH.Text = Default.NotApplicable;
                            lblAlarmModeUpH.Text = Default.NotApplicable;
                            lblAlarmStatusUpH.Text = Default.NotApplicable;
                            lblMaxTimeHH.Text = Default.NotApplicable;
                        }
                        //如果设置湿度告警可用
                        else
                        {
                            lbSZTotalTimeHumi.Enabled = true;
                            lblLimtUPHumi.Enabled = true;
                            lblAlarmDelayUpH.Enabled = true;
                            lblTotalUpH.Enabled = true;
                            lblAlarmEventUpH.Enabled = true;
                            lblAlarmModeUpH.Enabled = true;
                            lblAlarmStatusUpH.Enabled = true;
                            lblMaxTimeHH.Enabled = true;
                            lblLimtUPHumi.Text = p.UpperLimitHumiDSC[0].ToString() + Public.Sensor2Unit;
                            lblAlarmDelayUpH.Text = p.AlarmDelayUpperHumiDesc[0].ToString();
                            lblTotalUpH.Text = p.TotalTimeUpHumiDesc[0];
                            lblAlarmEventUpH.Text = p.AlarmEventUpHumi[0].ToString();
                            lblAlarmModeUpH.Text = p.AlarmTypeUpperHumiDesc[0];
                            lblAlarmStatusUpH.Text = p.AlarmStatusUpHumiDesc[0];
                            lblMaxTimeHH.Text = p.LongestTimeUpHumiDesc[0];
                        }
                    }

                    //如果设置湿度告警不可用
                    else
                    {
                        lbSZTotalTimeHumi.Enabled = false;
                        lblLimtUPHumi.Enabled = false;
                        lblAlarmDelayUpH.Enabled = false;
                        lblTotalUpH.Enabled = false;
                        lblAlarmEventUpH.Enabled = false;
                        lblAlarmModeUpH.Enabled = false;
                        lblAlarmStatusUpH.Enabled = false;
                        lblMaxTimeHH.Enabled = false;

                        lblLimtUPHumi.Text = p.UpperLimitHumiDSC[0];
                        lbSZTotalTimeHumi.Text = Default.NotApplicable;
                        lblAlarmDelayUpH.Text = Default.NotApplicable;
                        lblTotalUpH.Text = Default.NotApplicable;
                        lblAlarmEventUpH.Text = Default.NotApplicable;
                        lblAlarmModeUpH.Text = Default.NotApplicable;
                        lblAlarmStatusUpH.Text = Default.NotApplicable;
                        lblMaxTimeHH.Text = Default.NotApplicable;
                    }

                    //湿度告警下限
                    if (p.AlarmLowerViableHumi[0])
                    {
                        if (p.ModelValue == 53256 &&
                            p.SensorTypeTempDesc == T._("内置"))
                        {
                            lblLimtDownHumi.Enabled = false;
                            lblAlarmDelayDownH.Enabled = false;
                            lblAlarmEventDownH.Enabled = false;
                            lblAlarmModeDownH.Enabled = false;
                            lblAlarmStatusDownH.Enabled = false;
                            lblTotalDownH.Enabled = false;
                            lblMaxTimeHL.Enabled = false;

                            lblLimtDownHumi.Text = p.LowerLimitHumiDSC[0];
                            lblAlarmDelayDownH.Text = Default.NotApplicable;
                            lblTotalDownH.Text = Default.NotApplicable;
                            lblAlarmEventDownH.Text = Default.NotApplicable;
                            lblAlarmModeDownH.Text = Default.NotApplicable;
                            lblAlarmStatusDownH.Text = Default.NotApplicable;
                            lblMaxTimeHL.Text = Default.NotApplicable;
                        }
                        else
                        {
                            lblLimtDownHumi.Enabled = true;
                            lblAlarmDelayDownH.Enabled = true;
                            lblAlarmEventDownH.Enabled = true;
                            lblAlarmModeDownH.Enabled = true;
                            lblAlarmStatusDownH.Enabled = true;
                            lblTotalDownH.Enabled = true;
                            lblMaxTimeHL.Enabled = true;
                            lblLimtDownHumi.Text = p.LowerLimitHumiDSC[0].ToString() + Public.Sensor2Unit;
                            lblAlarmDelayDownH.Text = p.AlarmDelayLowerHumiDesc[0];
                            lblTotalDownH.Text = p.TotalTimeDownHumiDesc[0];
                            lblAlarmEventDownH.Text = p.AlarmEventDwonHumi[0].ToString();
                            lblAlarmModeDownH.Text = p.AlarmTypeLowerHumiDesc[0];
                            lblAlarmStatusDownH.Text = p.AlarmStatusDownHumiDesc[0];
                            lblMaxTimeHL.Text = p.LongestTimeDownHumiDesc[0];
                        }
                    }
                    else
                    {
                        lblLimtDownHumi.Enabled = false;
                        lblAlarmDelayDownH.Enabled = false;
                        lblAlarmEventDownH.Enabled = false;
                        lblAlarmModeDownH.Enabled = false;
                        lblAlarmStatusDownH.Enabled = false;
                        lblTotalDownH.Enabled = false;
                        lblMaxTimeHL.Enabled = false;

                        lblLimtDownHumi.Text = p.LowerLimitHumiDSC[0];
                        lblAlarmDelayDownH.Text = Default.NotApplicable;
                        lblTotalDownH.Text = Default.NotApplicable;
                        lblAlarmEventDownH.Text = Default.NotApplicable;
                        lblAlarmModeDownH.Text = Default.NotApplicable;
                        lblAlarmStatusDownH.Text = Default.NotApplicable;
                        lblMaxTimeHL.Text = Default.NotApplicable;
                    }
                }

                if (p.IsSupportDynamicAlarm())
                {
                    if (!p.Sensor2AlarmAviable)
                    {
                        foreach (Control c in tlpDynamicAlarm.Controls)
                        {
                            if (tlpDynamicAlarm.GetRow(c) > 6) c.Hide();
                        }
                    }

                    tlpDynamicAlarm.BringToFront();
                    lblDynamicAlarmValueT1.Text = p.DynamicAlarmLimitValueDescT[0];
                    lblDynamicAlarmValueT2.Text = p.DynamicAlarmLimitValueDescT[1];
                    lblDynamicAlarmValueT3.Text = p.DynamicAlarmLimitValueDescT[2];
                    lblDynamicAlarmValueT4.Text = p.DynamicAlarmLimitValueDescT[3];
                    lblDynamicAlarmValueT5.Text = p.DynamicAlarmLimitValueDescT[4];
                    lblDynamicAlarmValueT6.Text = p.DynamicAlarmLimitValueDescT[5];

                    lblDynamicAlarmDirectionT1.Text = p.DynamicAlarmDirectionDescT[0];
                    lblDynamicAlarmDirectionT2.Text = p.DynamicAlarmDirectionDescT[1];
                    lblDynamicAlarmDirectionT3.Text = p.DynamicAlarmDirectionDescT[2];
                    lblDynamicAlarmDirectionT4.Text = p.DynamicAlarmDirectionDescT[3];
                    lblDynamicAlarmDirectionT5.Text = p.DynamicAlarmDirectionDescT[4];
                    lblDynamicAlarmDirectionT6.Text = p.DynamicAlarmDirectionDescT[5];

                    lblDynamicAlarmTypeT1.Text = p.DynamicAlarmTypeDescT[0];
                    lblDynamicAlarmTypeT2.Text = p.DynamicAlarmTypeDescT[1];
                    lblDynamicAlarmTypeT3.Text = p.DynamicAlarmTypeDescT[2];
                    lblDynamicAlarmTypeT4.Text = p.DynamicAlarmTypeDescT[3];
                    lblDynamicAlarmTypeT5.Text = p.DynamicAlarmTypeDescT[4];
                    lblDynamicAlarmTypeT6.Text = p.DynamicAlarmTypeDescT[5];

                    lblDynamicTotalTimeT1.Text = p.DynamicAlarmTotalTimeDescT[0];
                    lblDynamicTotalTimeT2.Text = p.DynamicAlarmTotalTimeDescT[1];
                    lblDynamicTotalTimeT3.Text = p.DynamicAlarmTotalTimeDescT[2];
                    lblDynamicTotalTimeT4.Text = p.DynamicAlarmTotalTimeDescT[3];
                    lblDynamicTotalTimeT5.Text = p.DynamicAlarmTotalTimeDescT[4];
                    lblDynamicTotalTimeT6.Text = p.DynamicAlarmTotalTimeDescT[5];

                    lblDynamicAlarmEventT1.Text = p.DynamicAlarmEventDescT[0];
                    lblDynamicAlarmEventT2.Text = p.DynamicAlarmEventDescT[1];
                    lblDynamicAlarmEventT3.Text = p.DynamicAlarmEventDescT[2];
                    lblDynamicAlarmEventT4.Text = p.DynamicAlarmEventDescT[3];
                    lblDynamicAlarmEventT5.Text = p.DynamicAlarmEventDescT[4];
                    lblDynamicAlarmEventT6.Text = p.DynamicAlarmEventDescT[5];

                    lblDynamicAlarmDelayT1.Text = p.DynamicAlarmDelayDescT[0];
                    lblDynamicAlarmDelayT2.Text = p.DynamicAlarmDelayDescT[1];
                    lblDynamicAlarmDelayT3.Text = p.DynamicAlarmDelayDescT[2];
                    lblDynamicAlarmDelayT4.Text = p.DynamicAlarmDelayDescT[3];
                    lblDynamicAlarmDelayT5.Text = p.DynamicAlarmDelayDescT[4];
                    lblDynamicAlarmDelayT6.Text = p.DynamicAlarmDelayDescT[5];

                    lblDynamicAlarmStatusT1.Text = p.DynamicAlarmStatusDescT[0];
                    lblDynamicAlarmStatusT2.Text = p.DynamicAlarmStatusDescT[1];
                    lblDynamicAlarmStatusT3.Text = p.DynamicAlarmStatusDescT[2];
                    lblDynamicAlarmStatusT4.Text = p.DynamicAlarmStatusDescT[3];
                    lblDynamicAlarmStatusT5.Text = p.DynamicAlarmStatusDescT[4];
                    lblDynamicAlarmStatusT6.Text = p.DynamicAlarmStatusDescT[5];

                    lblDynamicMaxTimeT1.Text = p.DynamicLongestTimeTempDesc[0];
                    lblDynamicMaxTimeT2.Text = p.DynamicLongestTimeTempDesc[1];
                    lblDynamicMaxTimeT3.Text = p.DynamicLongestTimeTempDesc[2];
                    lblDynamicMaxTimeT4.Text = p.DynamicLongestTimeTempDesc[3];
                    lblDynamicMaxTimeT5.Text = p.DynamicLongestTimeTempDesc[4];
                    lblDynamicMaxTimeT6.Text = p.DynamicLongestTimeTempDesc[5];


                    lblDynamicAlarmValueH1.Text = p.DynamicAlarmLimitValueDescH[0];
                    lblDynamicAlarmValueH2.Text = p.DynamicAlarmLimitValueDescH[1];
                    lblDynamicAlarmValueH3.Text = p.DynamicAlarmLimitValueDescH[2];
                    lblDynamicAlarmValueH4.Text = p.DynamicAlarmLimitValueDescH[3];
                    lblDynamicAlarmValueH5.Text = p.DynamicAlarmLimitValueDescH[4];
                    lblDynamicAlarmValueH6.Text = p.DynamicAlarmLimitValueDescH[5];

                    lblDynamicAlarmDirectionH1.Text = p.DynamicAlarmDirectionDescH[0];
                    lblDynamicAlarmDirectionH2.Text = p.DynamicAlarmDirectionDescH[1];
                    lblDynamicAlarmDirectionH3.Text = p.DynamicAlarmDirectionDescH[2];
                    lblDynamicAlarmDirectionH4.Text = p.DynamicAlarmDirectionDescH[3];
                    lblDynamicAlarmDirectionH5.Text = p.DynamicAlarmDirectionDescH[4];
                    lblDynamicAlarmDirectionH6.Text = p.DynamicAlarmDirectionDescH[5];

                    lblDynamicAlarmTypeH1.Text = p.DynamicAlarmTypeDescH[0];
                    lblDynamicAlarmTypeH2.Text = p.DynamicAlarmTypeDescH[1];
                    lblDynamicAlarmTypeH3.Text = p.DynamicAlarmTypeDescH[2];
                    lblDynamicAlarmTypeH4.Text = p.DynamicAlarmTypeDescH[3];
                    lblDynamicAlarmTypeH5.Text = p.DynamicAlarmTypeDescH[4];
                    lblDynamicAlarmTypeH6.Text = p.DynamicAlarmTypeDescH[5];

                    lblDynamicTotalTimeH1.Text = p.DynamicAlarmTotalTimeDescH[0];
                    lblDynamicTotalTimeH2.Text = p.DynamicAlarmTotalTimeDescH[1];
                    lblDynamicTotalTimeH3.Text = p.DynamicAlarmTotalTimeDescH[2];
                    lblDynamicTotalTimeH4.Text = p.DynamicAlarmTotalTimeDescH[3];
                    lblDynamicTotalTimeH5.Text = p.DynamicAlarmTotalTimeDescH[4];
                    lblDynamicTotalTimeH6.Text = p.DynamicAlarmTotalTimeDescH[5];

                    lblDynamicAlarmEventH1.Text = p.DynamicAlarmEventDescH[0];
                    lblDynamicAlarmEventH2.Text = p.DynamicAlarmEventDescH[1];
                    lblDynamicAlarmEventH3.Text = p.DynamicAlarmEventDescH[2];
                    lblDynamicAlarmEventH4.Text = p.DynamicAlarmEventDescH[3];
                    lblDynamicAlarmEventH5.Text = p.DynamicAlarmEventDescH[4];
                    lblDynamicAlarmEventH6.Text = p.DynamicAlarmEventDescH[5];

                    lblDynamicAlarmDelayH1.Text = p.DynamicAlarmDelayDescH[0];
                    lblDynamicAlarmDelayH2.Text = p.DynamicAlarmDelayDescH[1];
                    lblDynamicAlarmDelayH3.Text = p.DynamicAlarmDelayDescH[2];
                    lblDynamicAlarmDelayH4.Text = p.DynamicAlarmDelayDescH[3];
                    lblDynamicAlarmDelayH5.Text = p.DynamicAlarmDelayDescH[4];
                    lblDynamicAlarmDelayH6.Text = p.DynamicAlarmDelayDescH[5];

                    lblDynamicAlarmStatusH1.Text = p.DynamicAlarmStatusDescH[0];
                    lblDynamicAlarmStatusH2.Text = p.DynamicAlarmStatusDescH[1];
                    lblDynamicAlarmStatusH3.Text = p.DynamicAlarmStatusDescH[2];
                    lblDynamicAlarmStatusH4.Text = p.DynamicAlarmStatusDescH[3];
                    lblDynamicAlarmStatusH5.Text = p.DynamicAlarmStatusDescH[4];
                    lblDynamicAlarmStatusH6.Text = p.DynamicAlarmStatusDescH[5];

                    lblDynamicMaxTimeH1.Text = p.DynamicLongestTimeHumiDesc[0];
                    lblDynamicMaxTimeH2.Text = p.DynamicLongestTimeHumiDesc[1];
                    lblDynamicMaxTimeH3.Text = p.DynamicLongestTimeHumiDesc[2];
                    lblDynamicMaxTimeH4.Text = p.DynamicLongestTimeHumiDesc[3];
                    lblDynamicMaxTimeH5.Text = p.DynamicLongestTimeHumiDesc[4];
                    lblDynamicMaxTimeH6.Text = p.DynamicLongestTimeHumiDesc[5];
                }

                // 下载影子数据
                btnDownShadowData.Enabled = p.shadowAvailable && p.RearShadowNumber > 0;
            }
            catch (Exception e)
            {
                tempbase2.Utils.Message.ShowError("Load parameters error: " + e);
                logger.Debug(Actions.SYSTEM_EVENT, e.ToString());
            }
        }
    }
}
