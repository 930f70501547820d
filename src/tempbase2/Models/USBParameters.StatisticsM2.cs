/*
 * Computes summary statistics for a logged record table and stores them on the parameters object.
 * It covers temperature (Value1) and, when the second sensor is enabled, humidity (Value2):
 * minimum, maximum, average, mean kinetic temperature, record span and per-level alarm counts.
 * CalculateParameters_M2 walks RecordDT once, skipping rows whose Value1 is an error code. For
 * each of six dynamic alarm levels it hands rows past the limit to AlarmPar and
 * OverLimitStatistics, which keep per-level state across rows through ref arguments. After the
 * loop it writes the results into the inherited properties and passes the over-limit accumulators
 * to OverLimitCalculate, returning false on an empty table or any exception and true otherwise.
 */
using System;
using System.Data;
using tempbase2.Consts;
using tempbase2.Utils;

namespace tempbase2.Models
{
    [Serializable]
    public partial class USBParameters : Parameters
    {
        /// <summary>
        /// Each level's counted alarm rows are multiplied by this value to give
        /// DynamicAlarmTotalTimeT/H; for example, 4 counted rows at an interval of 300 give 1200.
        /// </summary>
        public override int IntervalValue { get; set; }

        /// <summary>
        /// Any value above zero turns on per-row alarm evaluation; zero or less skips both the
        /// temperature and the humidity alarm checks.
        /// </summary>
        public override int AlarmModeTempValue { get; set; }

        private bool CalculateParameters_M2()
        {
            // Running sum of exp(-10000/(T+273.1)) over valid rows, later averaged and inverted
            // into mean kinetic temperature.
            double K = 0;
            // These start outside the readings' range so the first valid row replaces them; if
            // every row is an error row, the sentinels are stored unchanged.
            float MaxTval = -800;
            float MinTval = 800;
            DateTime MaxTt, MinTt, FirstTriggedTime, FirstTriggedTimeH;
            MaxTt = Default.ZeroDateTime1;
            MinTt = Default.ZeroDateTime1;
            FirstTriggedTime = Default.ZeroDateTime1;
            FirstTriggedTimeH = Default.ZeroDateTime1;
            // Counts rows skipped by the error check; the averages and K divide by the row count
            // minus this.
            int errorNumber = 0;
            int AlarmOccurs = 0;
            float Sum = 0;
            int ErrorRows = 0;
            // Each of these six-slot arrays holds one dynamic alarm level's state, passed by ref
            // to AlarmPar so it carries from row to row.
            bool[] TrigTemHappened = new bool[6];
            // Levels that never trigger keep ZeroDateTime1, and earliestTime receives those values
            // alongside real trigger times.
            DateTime[] TrigTemTimes = new DateTime[6] { FirstTriggedTime, FirstTriggedTime, FirstTriggedTime, FirstTriggedTime, FirstTriggedTime, FirstTriggedTime };
            int[] OccursTimesT = new int[6];
            int[] AlarmOccursCountT = new int[6];
            int[] AlarmSumTimesT = new int[6];
            int[] AlarmStatusT = new int[6];
            bool[] AlarmContinueT = new bool[6];

            float MaxHval = -800;
            float MinHval = 800;
            float Sumh = 0;
            DateTime MaxHt, MinHt;
            MaxHt = Default.ZeroDateTime1;
            MinHt = Default.ZeroDateTime1;
            bool[] TrigHumiHappened = new bool[6];
            DateTime[] TrigHumiTimes = new DateTime[6] { FirstTriggedTimeH, FirstTriggedTimeH, FirstTriggedTimeH, FirstTriggedTimeH, FirstTriggedTimeH, FirstTriggedTimeH };
            int[] OccursTimesH = new int[6];
            int[] AlarmOccursCountH = new int[6];
            int[] AlarmSumTimesH = new int[6];
            int[] AlarmStatusH = new int[6];
            bool[] AlarmContinueH = new bool[6];

            // Every slot gets its own instance so that one level's accumulation stays separate
            // from another's.
            OverLimit[] overLimitT = new OverLimit[6] { new OverLimit(), new OverLimit(), new OverLimit(), new OverLimit(), new OverLimit(), new OverLimit() };
            OverLimit[] overLimitH = new OverLimit[6] { new OverLimit(), new OverLimit(), new OverLimit(), new OverLimit(), new OverLimit(), new OverLimit() };
            OverLimitPart[] overLimitPartT = new OverLimitPart[6] { new OverLimitPart(), new OverLimitPart(), new OverLimitPart(), new OverLimitPart(), new OverLimitPart(), new OverLimitPart() };
            OverLimitPart[] overLimitPartH = new OverLimitPart[6] { new OverLimitPart(), new OverLimitPart(), new OverLimitPart(), new OverLimitPart(), new OverLimitPart(), new OverLimitPart() };

            try
            {
                // An empty table returns false before any property is written.
                if (RecordDT.Rows.Count == 0)
                {
                    return false;
                }

                foreach (DataRow dr in RecordDT.Rows)
                {
                    // Rows whose temperature is the software error value, -1001 or -1002 are left
                    // out of every statistic, humidity included.
                    if (Convert.ToSingle(dr["Value1"]) == Default.ErrorValueSoftware
                        || Convert.ToSingle(dr["Value1"]) == -1001 || Convert.ToSingle(dr["Value1"]) == -1002)
                    {
                        errorNumber++;
                        continue;
                    }

                    // For example, a reading of 25 adds exp(-10000/298.1).
                    K += Math.Exp(-10000 / (Convert.ToSingle(dr["Value1"]) + 273.1));

                    if (AlarmModeTempValue > 0)
                    {
                        #region AlarmT
                        for (int i = 0; i < 6; i++)
                        {
                            // Direction 0 alarms above the limit and direction 1 below it; a level
                            // is checked only when IsDynamicAlarmValueOpen accepts its limit.
                            if (IsDynamicAlarmValueOpen(DynamicAlarmLimitValueT[i]) && (float)dr["Value1"] > DynamicAlarmLimitValueT[i] && DynamicAlarmDirectionT[i] == 0)
                            {
                                AlarmPar(RecordDT, dr, DynamicAlarmTypeT[i],
                                    ref AlarmSumTimesT[i], ref AlarmOccursCountT[i], DynamicAlarmDelayT[i],
                                    ref OccursTimesT[i], ref AlarmContinueT[i], ref TrigTemHappened[i],
                                    ref TrigTemTimes[i], ref AlarmStatusT[i]);

                                OverLimitStatistics(dr, DynamicAlarmTypeT[i], DynamicAlarmDelayT[i], ref overLimitPartT[i], ref overLimitT[i]);
                            }
                            else if (IsDynamicAlarmValueOpen(DynamicAlarmLimitValueT[i]) && (float)dr["Value1"] < DynamicAlarmLimitValueT[i] && DynamicAlarmDirectionT[i] == 1)
                            {
                                AlarmPar(RecordDT, dr, DynamicAlarmTypeT[i],
                                    ref AlarmSumTimesT[i], ref AlarmOccursCountT[i], DynamicAlarmDelayT[i],
                                    ref OccursTimesT[i], ref AlarmContinueT[i], ref TrigTemHappened[i],
                                    ref TrigTemTimes[i], ref AlarmStatusT[i]);

                                OverLimitStatistics(dr, DynamicAlarmTypeT[i], DynamicAlarmDelayT[i], ref overLimitPartT[i], ref overLimitT[i]);
                            }
                            else
                            {
                                // A row within limits ends any current run for this level:
                                // AlarmContinueT is cleared and the partial over-limit record is
                                // replaced, so the next exceedance starts fresh. The first row is
                                // kept out of AlarmOccurs by comparing its time with the table's
                                // first time.
                                if ((DateTime)dr["Time"] != (DateTime)RecordDT.Rows[0]["Time"])
                                    AlarmOccurs++;
                                AlarmContinueT[i] = false;
                                overLimitPartT[i] = new OverLimitPart();
                            }
                        }
                        #endregion

                        // Humidity alarms sit inside the AlarmModeTempValue branch, so the same
                        // switch turns them off.
                        if (Sensor2AlarmAviable)
                        {
                            #region AlarmH
                            for (int i = 0; i < 6; i++)
                            {
                                if (IsDynamicAlarmValueOpen(DynamicAlarmLimitValueH[i]) && (float)dr["Value2"] > DynamicAlarmLimitValueH[i] && DynamicAlarmDirectionH[i] == 0)
                                {
                                    AlarmPar(RecordDT, dr, DynamicAlarmTypeH[i],
                                        ref AlarmSumTimesH[i], ref AlarmOccursCountH[i], DynamicAlarmDelayH[i],
                                        ref OccursTimesH[i], ref AlarmContinueH[i], ref TrigHumiHappened[i],
                                        ref TrigHumiTimes[i], ref AlarmStatusH[i]);

                                    OverLimitStatistics(dr, DynamicAlarmTypeH[i], DynamicAlarmDelayH[i], ref overLimitPartH[i], ref overLimitH[i]);
                                }
                                else if (IsDynamicAlarmValueOpen(DynamicAlarmLimitValueH[i]) && (float)dr["Value2"] < DynamicAlarmLimitValueH[i] && DynamicAlarmDirectionH[i] == 1)
                                {
                                    AlarmPar(RecordDT, dr, DynamicAlarmTypeH[i],
                                        ref AlarmSumTimesH[i], ref AlarmOccursCountH[i], DynamicAlarmDelayH[i],
                                        ref OccursTimesH[i], ref AlarmContinueH[i], ref TrigHumiHappened[i],
                                        ref TrigHumiTimes[i], ref AlarmStatusH[i]);

                                    OverLimitStatistics(dr, DynamicAlarmTypeH[i], DynamicAlarmDelayH[i], ref overLimitPartH[i], ref overLimitH[i]);
                                }
                                else
                                {
                                    if ((DateTime)dr["Time"] != (DateTime)RecordDT.Rows[0]["Time"])
                                        AlarmOccurs++;
                                    AlarmContinueH[i] = false;
                                    overLimitPartH[i] = new OverLimitPart();
                                }
                            }
                            #endregion
                        }
                    }
                    else
                    {
                        if ((DateTime)dr["Time"] != (DateTime)RecordDT.Rows[0]["Time"])
                            AlarmOccurs++;
                    }

                    // The (float) unboxing requires the column to hold float values; any other
                    // type throws, and the catch returns false.
                    Sum += (float)dr["Value1"];

                    // The strict comparison keeps the earliest time on ties: readings 5, 7, 7 give
                    // a maximum of 7 at the second row's time.
                    if ((float)dr["Value1"] > MaxTval)
                    {
                        MaxTval = (float)dr["Value1"];
                        MaxTt = (DateTime)dr["Time"];
                    }
                    if ((float)dr["Value1"] < MinTval)
                    {
                        MinTval = (float)dr["Value1"];
                        MinTt = (DateTime)dr["Time"];
                    }

                    if (Sensor2AlarmAviable)
                    {
                        Sumh += (float)dr["Value2"];
                        if ((float)dr["Value2"] > MaxHval)
                        {
                            MaxHval = (float)dr["Value2"];
                            MaxHt = (DateTime)dr["Time"];
                        }

                        if ((float)dr["Value2"] < MinHval)
                        {
                            MinHval = (float)dr["Value2"];
                            MinHt = (DateTime)dr["Time"];
                        }
                    }
                }

                MaxTemValue = MaxTval;
                MinTemValue = MinTval;
                MaxTemTime = MaxTt;
                MinTemTime = MinTt;

                // Despite its name this holds the number of valid rows; 100 rows with 3 error rows
                // give 97, so Sum is divided by 97.
                ErrorRows = RecordDT.Rows.Count - errorNumber;
                AverageTemValue = Public.Round(Sum / ErrorRows, 1);

                // These are written even without the second sensor, in which case they carry the
                // -800 and 800 sentinels and the humidity average comes out as zero.
                MaxHumiValue = MaxHval;
                MinHumiValue = MinHval;
                MaxHumiTime = MaxHt;
                MinHumiTime = MinHt;

                AverageHumiValue = Public.Round(Sumh / ErrorRows, 1);

                // Counts all rows, error rows included.
                RecordsNumberActual = RecordDT.Rows.Count;

                // First and last are taken by position, so the span is correct only when rows are
                // in time order.
                FirstRecordTimeValue = (DateTime)RecordDT.Rows[0]["Time"];
                LastRecordTimeValue = (DateTime)RecordDT.Rows[RecordDT.Rows.Count - 1]["Time"];
                // Each direction gets the result of earliestTime over its six per-level trigger
                // times.
                FirstTiggeredTempValue = earliestTime(TrigTemTimes);
                FirstTiggeredHumiValue = earliestTime(TrigHumiTimes);

                for (int i = 0; i < 6; i++)
                {
                    DynamicAlarmEventT[i] = OccursTimesT[i];
                    // Total time is counted rows times the logging interval, in whatever unit
                    // IntervalValue uses.
                    DynamicAlarmTotalTimeT[i] = AlarmSumTimesT[i] * IntervalValue;
                    DynamicAlarmStatusT[i] = AlarmStatusT[i];
                }

                if (Sensor2AlarmAviable)
                {
                    MaxHumiValue = MaxHval;
                    MinHumiValue = MinHval;

                    for (int i = 0; i < 6; i++)
                    {
                        DynamicAlarmEventH[i] = OccursTimesH[i];
                        DynamicAlarmTotalTimeH[i] = AlarmSumTimesH[i] * IntervalValue;
                        DynamicAlarmStatusH[i] = AlarmStatusH[i];
                    }
                }

                TimeSpan t = LastRecordTimeValue - FirstRecordTimeValue;
                // Casting TotalSeconds to long drops the fraction: 3600.9 seconds become 3600.
                ElapsedTimeDesc = Public.TimeToString((long)t.TotalSeconds, false);

                //MKT计算				
                K = K / (RecordDT.Rows.Count - errorNumber);
                // The negated log of the averaged exponentials equals 10000/(T+273.1) for a
                // constant T, so 10000/K - 273.1 gives the temperature back; a single valid
                // reading of 25 returns 25.0.
                K = -Math.Log(K);
                MKTValue = Public.Round(10000 / K - 273.1, 1);

                // This runs after every row has been seen, so the accumulators hold all
                // exceedances.
                OverLimitCalculate(overLimitT, overLimitT, overLimitH, overLimitH);
            }
            catch (Exception)
            {
                // Properties assigned before the failure keep their new values.
                return false;
            }

            return true;
        }
    }
}
