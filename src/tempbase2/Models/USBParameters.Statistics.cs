/*
 * Computes summary statistics and alarm counts for one recording, held as the rows of RecordDT
 * with a Time column, a Value1 temperature reading and an optional Value2 reading.
 * CalculateParameters makes a single pass over the rows in table order. For each usable row it
 * feeds a mean kinetic temperature sum, running min/max/sum totals, and per-level alarm state
 * arrays that AlarmPar and OverLimitStatistics update through ref parameters. After the pass it
 * copies those locals into the class's result properties and hands the over-limit accumulators to
 * OverLimitCalculate. CalculateParametersForUnopened runs the same calculation and then rebuilds
 * the elapsed-time text.
 */
using System;
using System.Data;
using tempbase2.Consts;
using tempbase2.Models;
using tempbase2.Utils;

namespace tempbase2.Models
{
    public partial class USBParameters : Parameters
    {
        /// <summary>
        /// Returns false only when RecordDT has no rows, and true after a full pass otherwise,
        /// unless the dynamic-alarm path decides the result. All working state is local, so each
        /// call starts from zero and overwrites the result properties instead of adding to earlier
        /// results. Index 0, 1 and 2 of every three-element array below stands for an alarm level.
        /// Temperature uses upper levels 0 to 2 and lower levels 0 to 1. The second channel uses
        /// only level 0 in each direction.
        /// </summary>
        public override bool CalculateParameters()
        {
            // Devices that support dynamic alarms skip everything below, and
            // CalculateParameters_M2's result is returned unchanged.
            if (IsSupportDynamicAlarm())
            {
                return CalculateParameters_M2();
            }
            // Sum of exp(-10000 / (T + 273.1)) over the usable rows. It is averaged and inverted
            // after the loop to give MKTValue.
            double mktSum = 0.0;
            // The sentinel bounds are chosen so that the first usable reading replaces them. If no
            // row is usable, -800 and 800 are what get published as the maximum and minimum.
            float maxTemp = -800f;
            float minTemp = 800f;
            // These times stay at Default.ZeroDateTime1 until a reading sets a new extreme. For
            // the second channel that only happens when Sensor2AlarmAviable is true.
            DateTime maxTemTime = Default.ZeroDateTime1;
            DateTime minTemTime = Default.ZeroDateTime1;
            DateTime maxHumiTime = Default.ZeroDateTime1;
            DateTime minHumiTime = Default.ZeroDateTime1;
            // errorCount holds the rows rejected by the Value1 filter. recordsNumberActual, the
            // rows that pass it, is the divisor for both averages.
            int errorCount = 0;
            int reasonableTempCount = 0;
            decimal tempSum = 0m;
            int recordsNumberActual = 0;
            // Time of the row at which each level's delay was first met. It is written at most
            // once per level, because the matching FirstTimeSet flag is never cleared.
            DateTime[] upTempFirstTime = new DateTime[3]
            {
                Default.ZeroDateTime1,
                Default.ZeroDateTime1,
                Default.ZeroDateTime1
            };
            DateTime[] downTempFirstTime = new DateTime[3]
            {
                Default.ZeroDateTime1,
                Default.ZeroDateTime1,
                Default.ZeroDateTime1
            };
            // Event counts are kept twice per level, once for cumulative levels (alarm type 1) and
            // once for all other types. Only the set that matches the level's type is published in
            // the summary loop.
            int[] upTempEventsSingle = new int[3];
            int[] downTempEventsSingle = new int[3];
            int[] upTempEventsCum = new int[3];
            int[] downTempEventsCum = new int[3];
            // Steps are counts of out-of-limit rows compared against the delay in AlarmPar. The
            // Single counters go back to zero whenever a reading leaves that level, so they
            // measure one continuous excursion. The Cum counters are never reset, so they add up
            // across the whole recording.
            int[] upTempStepsSingle = new int[3];
            int[] downTempStepsSingle = new int[3];
            int[] upTempStepsCum = new int[3];
            int[] downTempStepsCum = new int[3];
            // Counted flags make AlarmPar add one event per excursion. Every branch that leaves a
            // level clears both flags for that level, so the next excursion counts again for
            // cumulative and single types alike.
            bool[] upTempCountedCum = new bool[3];
            bool[] downTempCountedCum = new bool[3];
            bool[] upTempCountedSingle = new bool[3];
            bool[] downTempCountedSingle = new bool[3];
            // Total rows spent beyond each level, not counting the first row. These are multiplied
            // by IntervalValue for the published total times.
            int[] upTempTotal = new int[3];
            int[] downTempTotal = new int[3];
            // Once true, AlarmPar no longer overwrites the level's first-trigger time or status.
            // Nothing in this method sets the flag back.
            bool[] upTempFirstTimeSet = new bool[3];
            bool[] downTempFirstTimeSet = new bool[3];
            // A level's status becomes 1 when AlarmPar sees its delay met, and otherwise stays 0.
            int[] upTempStatus = new int[3];
            int[] downTempStatus = new int[3];
            // The second channel has the same structure of state as temperature, but only index 0
            // is ever passed to AlarmPar, so levels 1 and 2 keep their initial values.
            float maxHumi = -800f;
            float minHumi = 800f;
            int reasonableHumiCount = 0;
            decimal humiSum = 0m;
            DateTime[] upHumiFirstTime = new DateTime[3]
            {
                Default.ZeroDateTime1,
                Default.ZeroDateTime1,
                Default.ZeroDateTime1
            };
            DateTime[] downHumiFirstTime = new DateTime[3]
            {
                Default.ZeroDateTime1,
                Default.ZeroDateTime1,
                Default.ZeroDateTime1
            };
            int[] upHumiEventsSingle = new int[3];
            int[] downHumiEventsSingle = new int[3];
            int[] upHumiEventsCum = new int[3];
            int[] downHumiEventsCum = new int[3];
            int[] upHumiStepsSingle = new int[3];
            int[] downHumiStepsSingle = new int[3];
            int[] upHumiStepsCum = new int[3];
            int[] downHumiStepsCum = new int[3];
            bool[] upHumiCountedCum = new bool[3];
            bool[] downHumiCountedCum = new bool[3];
            bool[] upHumiCountedSingle = new bool[3];
            bool[] downHumiCountedSingle = new bool[3];
            int[] upHumiTotal = new int[3];
            int[] downHumiTotal = new int[3];
            bool[] upHumiFirstTimeSet = new bool[3];
            bool[] downHumiFirstTimeSet = new bool[3];
            int[] upHumiStatus = new int[3];
            int[] downHumiStatus = new int[3];
            // These per-level accumulators live for the whole pass and are only read at the end by
            // OverLimitCalculate.
            OverLimit[] upTempOverLimit = new OverLimit[3]
            {
                new OverLimit(),
                new OverLimit(),
                new OverLimit()
            };
            OverLimit[] downTempOverLimit = new OverLimit[3]
            {
                new OverLimit(),
                new OverLimit(),
                new OverLimit()
            };
            OverLimit[] upHumiOverLimit = new OverLimit[3]
            {
                new OverLimit(),
                new OverLimit(),
                new OverLimit()
            };
            OverLimit[] downHumiOverLimit = new OverLimit[3]
            {
                new OverLimit(),
                new OverLimit(),
                new OverLimit()
            };
            // Part objects are replaced with new instances whenever a reading stops exceeding that
            // level. So the part passed to OverLimitStatistics only ever spans a run of
            // consecutive rows beyond the level.
            OverLimitPart[] upTempPart = new OverLimitPart[3]
            {
                new OverLimitPart(),
                new OverLimitPart(),
                new OverLimitPart()
            };
            OverLimitPart[] downTempPart = new OverLimitPart[3]
            {
                new OverLimitPart(),
                new OverLimitPart(),
                new OverLimitPart()
            };
            OverLimitPart[] upHumiPart = new OverLimitPart[3]
            {
                new OverLimitPart(),
                new OverLimitPart(),
                new OverLimitPart()
            };
            OverLimitPart[] downHumiPart = new OverLimitPart[3]
            {
                new OverLimitPart(),
                new OverLimitPart(),
                new OverLimitPart()
            };
            // This has to come before any use of Rows[0] below, which is read for every row and
            // again for FirstRecordTimeValue.
            if (RecordDT.Rows.Count == 0)
            {
                return false;
            }
            // This overrides the stored interval for this and later calculations, so every time
            // total below, and the delay test in AlarmPar, uses 3600 per row.
            if (IsFrontShadowData)
            {
                IntervalValue = 3600;
            }
            // Rows are handled in table order, and several results rely on it. Time-ordered rows
            // are needed for the excursion tracking, for Rows[0] being the start, and for the last
            // row being the end.
            foreach (DataRow row in RecordDT.Rows)
            {
                // Rows whose Value1 equals any of these three values skip all statistics and only
                // increment errorCount. Value1 and Value2 must be stored as float, because the
                // direct (float) unboxing casts below throw for any other boxed type.
                if (Convert.ToSingle(row["Value1"]) != Default.ErrorValueSoftware && Convert.ToSingle(row["Value1"]) != -1001f && Convert.ToSingle(row["Value1"]) != -1002f)
                {
                    // For a reading of 25.0 the term is exp(-10000 / 298.1), about exp(-33.546).
                    mktSum += Math.Exp(-10000.0 / ((double)Convert.ToSingle(row["Value1"]) + 273.1));
                    // Mode 2 checks three upper and two lower temperature levels. Mode 1 checks
                    // one level each way. Any other mode does no alarm work and only counts
                    // in-range time.
                    switch (AlarmModeTempValue)
                    {
                        // The ladder tests the highest upper limit first and the lowest lower
                        // limit first, so one reading feeds its own level and every lower-indexed
                        // level in the same direction. That only holds while UpperLimitTempValue
                        // rises with the index and LowerLimitTempValue falls with it.
                        case 2:
                            // Above every upper level, all three upper levels accumulate. All
                            // lower-side excursion state is cleared, since the reading cannot be
                            // below those limits.
                            if ((float)row["Value1"] > UpperLimitTempValue[2])
                            {
                                // Only the Single step counters are zeroed. The Cum counters keep
                                // their totals so a cumulative level can reach its delay across
                                // separate excursions.
                                downTempStepsSingle[0] = 0;
                                downTempStepsSingle[1] = 0;
                                downTempCountedCum[0] = false;
                                downTempCountedCum[1] = false;
                                downTempCountedSingle[0] = false;
                                downTempCountedSingle[1] = false;
                                downTempPart = new OverLimitPart[3]
                                {
                                    new OverLimitPart(),
                                    new OverLimitPart(),
                                    new OverLimitPart()
                                };
                                // For example, with limits 30, 35 and 40, a reading of 41 passes
                                // through this loop for all three levels.
                                for (int i = 0; i < 3; i++)
                                {
                                    // Alarm type 1 routes the level to the cumulative counters.
                                    // Any other type value uses the single-excursion counters. The
                                    // total, first-time and status slots are shared by both.
                                    if (AlarmTypeUpperTempValue[i] == 1)
                                    {
                                        AlarmPar(RecordDT, row, AlarmTypeUpperTempValue[i], ref upTempTotal[i], ref upTempStepsCum[i], AlarmDelayUpperTempValue[i], ref upTempEventsCum[i], ref upTempCountedCum[i], ref upTempFirstTimeSet[i], ref upTempFirstTime[i], ref upTempStatus[i]);
                                    }
                                    else
                                    {
                                        AlarmPar(RecordDT, row, AlarmTypeUpperTempValue[i], ref upTempTotal[i], ref upTempStepsSingle[i], AlarmDelayUpperTempValue[i], ref upTempEventsSingle[i], ref upTempCountedSingle[i], ref upTempFirstTimeSet[i], ref upTempFirstTime[i], ref upTempStatus[i]);
                                    }
                                    // This runs after AlarmPar for the same level, with that
                                    // level's current part and its long-lived accumulator.
                                    OverLimitStatistics(row, AlarmTypeUpperTempValue[i], AlarmDelayUpperTempValue[i], ref upTempPart[i], ref upTempOverLimit[i]);
                                }
                            }
                            else if ((float)row["Value1"] > UpperLimitTempValue[1])
                            {
                                // Between upper levels 1 and 2, level 2's excursion ends here, so
                                // its single counter, flags and part are reset while levels 0 and
                                // 1 go on accumulating.
                                upTempStepsSingle[2] = 0;
                                downTempStepsSingle[0] = 0;
                                downTempStepsSingle[1] = 0;
                                upTempCountedCum[2] = false;
                                upTempCountedSingle[2] = false;
                                downTempCountedCum[0] = false;
                                downTempCountedCum[1] = false;
                                downTempCountedSingle[0] = false;
                                downTempCountedSingle[1] = false;
                                // Replacing level 2's part closes its current run, and a later
                                // reading above level 2 starts a fresh one.
                                upTempPart[2] = new OverLimitPart();
                                downTempPart = new OverLimitPart[3]
                                {
                                    new OverLimitPart(),
                                    new OverLimitPart(),
                                    new OverLimitPart()
                                };
                                // With limits 30, 35 and 40, a reading of 37 updates levels 0 and
                                // 1 only.
                                for (int i = 0; i < 2; i++)
                                {
                                    if (AlarmTypeUpperTempValue[i] == 1)
                                    {
                                        AlarmPar(RecordDT, row, AlarmTypeUpperTempValue[i], ref upTempTotal[i], ref upTempStepsCum[i], AlarmDelayUpperTempValue[i], ref upTempEventsCum[i], ref upTempCountedCum[i], ref upTempFirstTimeSet[i], ref upTempFirstTime[i], ref upTempStatus[i]);
                                    }
                                    else
                                    {
                                        AlarmPar(RecordDT, row, AlarmTypeUpperTempValue[i], ref upTempTotal[i], ref upTempStepsSingle[i], AlarmDelayUpperTempValue[i], ref upTempEventsSingle[i], ref upTempCountedSingle[i], ref upTempFirstTimeSet[i], ref upTempFirstTime[i], ref upTempStatus[i]);
                                    }
                                    OverLimitStatistics(row, AlarmTypeUpperTempValue[i], AlarmDelayUpperTempValue[i], ref upTempPart[i], ref upTempOverLimit[i]);
                                }
                            }
                            else if ((float)row["Value1"] > UpperLimitTempValue[0])
                            {
                                // Only upper level 0 is exceeded, so levels 1 and 2 end their
                                // excursions and lose their single counters, flags and parts.
                                upTempStepsSingle[1] = 0;
                                upTempStepsSingle[2] = 0;
                                downTempStepsSingle[0] = 0;
                                downTempStepsSingle[1] = 0;
                                upTempCountedCum[1] = false;
                                upTempCountedCum[2] = false;
                                upTempCountedSingle[1] = false;
                                upTempCountedSingle[2] = false;
                                downTempCountedCum[0] = false;
                                downTempCountedCum[1] = false;
                                downTempCountedSingle[0] = false;
                                downTempCountedSingle[1] = false;
                                upTempPart[2] = new OverLimitPart();
                                upTempPart[1] = new OverLimitPart();
                                downTempPart = new OverLimitPart[3]
                                {
                                    new OverLimitPart(),
                                    new OverLimitPart(),
                                    new OverLimitPart()
                                };
                                // With limits 30, 35 and 40, a reading of 32 updates level 0 only.
                                for (int i = 0; i < 1; i++)
                                {
                                    if (AlarmTypeUpperTempValue[i] == 1)
                                    {
                                        AlarmPar(RecordDT, row, AlarmTypeUpperTempValue[i], ref upTempTotal[i], ref upTempStepsCum[i], AlarmDelayUpperTempValue[i], ref upTempEventsCum[i], ref upTempCountedCum[i], ref upTempFirstTimeSet[i], ref upTempFirstTime[i], ref upTempStatus[i]);
                                    }
                                    else
                                    {
                                        AlarmPar(RecordDT, row, AlarmTypeUpperTempValue[i], ref upTempTotal[i], ref upTempStepsSingle[i], AlarmDelayUpperTempValue[i], ref upTempEventsSingle[i], ref upTempCountedSingle[i], ref upTempFirstTimeSet[i], ref upTempFirstTime[i], ref upTempStatus[i]);
                                    }
                                    OverLimitStatistics(row, AlarmTypeUpperTempValue[i], AlarmDelayUpperTempValue[i], ref upTempPart[i], ref upTempOverLimit[i]);
                                }
                            }
                            else if ((float)row["Value1"] < LowerLimitTempValue[1])
                            {
                                // Below lower level 1, which is tested before level 0, both lower
                                // levels accumulate. Every upper excursion ends.
                                upTempStepsSingle[0] = 0;
                                upTempStepsSingle[1] = 0;
                                upTempStepsSingle[2] = 0;
                                upTempCountedCum[0] = false;
                                upTempCountedCum[1] = false;
                                upTempCountedCum[2] = false;
                                upTempCountedSingle[0] = false;
                                upTempCountedSingle[1] = false;
                                upTempCountedSingle[2] = false;
                                // A reading below a lower limit ends every upper run, so all upper
                                // parts are replaced together.
                                upTempPart = new OverLimitPart[3]
                                {
                                    new OverLimitPart(),
                                    new OverLimitPart(),
                                    new OverLimitPart()
                                };
                                // With lower limits 2 and -5, a reading of -6 updates lower levels
                                // 0 and 1.
                                for (int i = 0; i < 2; i++)
                                {
                                    if (AlarmTypeLowerTempValue[i] == 1)
                                    {
                                        AlarmPar(RecordDT, row, AlarmTypeLowerTempValue[i], ref downTempTotal[i], ref downTempStepsCum[i], AlarmDelayLowerTempValue[i], ref downTempEventsCum[i], ref downTempCountedCum[i], ref downTempFirstTimeSet[i], ref downTempFirstTime[i], ref downTempStatus[i]);
                                    }
                                    else
                                    {
                                        AlarmPar(RecordDT, row, AlarmTypeLowerTempValue[i], ref downTempTotal[i], ref downTempStepsSingle[i], AlarmDelayLowerTempValue[i], ref downTempEventsSingle[i], ref downTempCountedSingle[i], ref downTempFirstTimeSet[i], ref downTempFirstTime[i], ref downTempStatus[i]);
                                    }
                                    OverLimitStatistics(row, AlarmTypeLowerTempValue[i], AlarmDelayLowerTempValue[i], ref downTempPart[i], ref downTempOverLimit[i]);
                                }
                            }
                            else if ((float)row["Value1"] < LowerLimitTempValue[0])
                            {
                                // Between the two lower limits, only lower level 0 is still
                                // exceeded. Level 1's excursion and part end here.
                                upTempStepsSingle[0] = 0;
                                upTempStepsSingle[1] = 0;
                                upTempStepsSingle[2] = 0;
                                downTempStepsSingle[1] = 0;
                                upTempCountedCum[0] = false;
                                upTempCountedCum[1] = false;
                                upTempCountedCum[2] = false;
                                upTempCountedSingle[0] = false;
                                upTempCountedSingle[1] = false;
                                upTempCountedSingle[2] = false;
                                downTempCountedCum[1] = false;
                                downTempCountedSingle[1] = false;
                                // Level 1's part is replaced while level 0's part is left alone,
                                // so level 0's run carries on through this row.
                                downTempPart[1] = new OverLimitPart();
                                upTempPart = new OverLimitPart[3]
                                {
                                    new OverLimitPart(),
                                    new OverLimitPart(),
                                    new OverLimitPart()
                                };
                                // With lower limits 2 and -5, a reading of 0 updates lower level 0
                                // only.
                                for (int i = 0; i < 1; i++)
                                {
                                    if (AlarmTypeLowerTempValue[i] == 1)
                                    {
                                        AlarmPar(RecordDT, row, AlarmTypeLowerTempValue[i], ref downTempTotal[i], ref downTempStepsCum[i], AlarmDelayLowerTempValue[i], ref downTempEventsCum[i], ref downTempCountedCum[i], ref downTempFirstTimeSet[i], ref downTempFirstTime[i], ref downTempStatus[i]);
                                    }
                                    else
                                    {
                                        AlarmPar(RecordDT, row, AlarmTypeLowerTempValue[i], ref downTempTotal[i], ref downTempStepsSingle[i], AlarmDelayLowerTempValue[i], ref downTempEventsSingle[i], ref downTempCountedSingle[i], ref downTempFirstTimeSet[i], ref downTempFirstTime[i], ref downTempStatus[i]);
                                    }
                                    OverLimitStatistics(row, AlarmTypeLowerTempValue[i], AlarmDelayLowerTempValue[i], ref downTempPart[i], ref downTempOverLimit[i]);
                                }
                            }
                            else
                            {
                                // An in-range reading closes every temperature excursion. Single
                                // counters, flags and parts are all reset, and only the Cum step
                                // counters keep their values.
                                upTempStepsSingle[0] = 0;
                                upTempStepsSingle[1] = 0;
                                upTempStepsSingle[2] = 0;
                                downTempStepsSingle[0] = 0;
                                downTempStepsSingle[1] = 0;
                                upTempCountedCum[0] = false;
                                upTempCountedCum[1] = false;
                                upTempCountedCum[2] = false;
                                upTempCountedSingle[0] = false;
                                upTempCountedSingle[1] = false;
                                upTempCountedSingle[2] = false;
                                downTempCountedCum[0] = false;
                                downTempCountedCum[1] = false;
                                downTempCountedSingle[0] = false;
                                downTempCountedSingle[1] = false;
                                upTempPart = new OverLimitPart[3]
                                {
                                    new OverLimitPart(),
                                    new OverLimitPart(),
                                    new OverLimitPart()
                                };
                                downTempPart = new OverLimitPart[3]
                                {
                                    new OverLimitPart(),
                                    new OverLimitPart(),
                                    new OverLimitPart()
                                };
                                // The first row adds no time, so in-range time counts the sample
                                // intervals after the start. Any later row that carries the first
                                // row's exact timestamp is skipped in the same way.
                                if ((DateTime)row["Time"] != (DateTime)RecordDT.Rows[0]["Time"])
                                {
                                    reasonableTempCount++;
                                }
                            }
                            // The second channel is only checked when Sensor2AlarmAviable is true.
                            // It uses one upper limit and one lower limit.
                            if (Sensor2AlarmAviable)
                            {
                                // Above the single upper limit, upper level 0 accumulates and all
                                // lower second-channel state is cleared.
                                if ((float)row["Value2"] > UpperLimitHumiValue[0])
                                {
                                    upHumiStepsSingle[1] = 0;
                                    upHumiStepsSingle[2] = 0;
                                    downHumiStepsSingle[0] = 0;
                                    downHumiStepsSingle[1] = 0;
                                    upHumiCountedCum[1] = false;
                                    upHumiCountedCum[2] = false;
                                    upHumiCountedSingle[1] = false;
                                    upHumiCountedSingle[2] = false;
                                    downHumiCountedCum[0] = false;
                                    downHumiCountedCum[1] = false;
                                    downHumiCountedSingle[0] = false;
                                    downHumiCountedSingle[1] = false;
                                    // Lower parts are replaced because a reading above the upper
                                    // limit ends any lower run.
                                    downHumiPart = new OverLimitPart[3]
                                    {
                                        new OverLimitPart(),
                                        new OverLimitPart(),
                                        new OverLimitPart()
                                    };
                                    // The loop bound of 1 means only level 0 of the second channel
                                    // ever reaches AlarmPar.
                                    for (int i = 0; i < 1; i++)
                                    {
                                        if (AlarmTypeUpperHumiValue[i] == 1)
                                        {
                                            AlarmPar(RecordDT, row, AlarmTypeUpperHumiValue[i], ref upHumiTotal[i], ref upHumiStepsCum[i], AlarmDelayUpperHumiValue[i], ref upHumiEventsCum[i], ref upHumiCountedCum[i], ref upHumiFirstTimeSet[i], ref upHumiFirstTime[i], ref upHumiStatus[i]);
                                        }
                                        else
                                        {
                                            AlarmPar(RecordDT, row, AlarmTypeUpperHumiValue[i], ref upHumiTotal[i], ref upHumiStepsSingle[i], AlarmDelayUpperHumiValue[i], ref upHumiEventsSingle[i], ref upHumiCountedSingle[i], ref upHumiFirstTimeSet[i], ref upHumiFirstTime[i], ref upHumiStatus[i]);
                                        }
                                        OverLimitStatistics(row, AlarmTypeUpperHumiValue[i], AlarmDelayUpperHumiValue[i], ref upHumiPart[i], ref upHumiOverLimit[i]);
                                    }
                                }
                                else if ((float)row["Value2"] < LowerLimitHumiValue[0])
                                {
                                    // Below the lower limit, every upper second-channel excursion
                                    // ends. Level 1's lower single counter and flags are also
                                    // cleared, though nothing in this method feeds level 1.
                                    upHumiStepsSingle[0] = 0;
                                    upHumiStepsSingle[1] = 0;
                                    upHumiStepsSingle[2] = 0;
                                    downHumiStepsSingle[1] = 0;
                                    upHumiCountedCum[0] = false;
                                    upHumiCountedCum[1] = false;
                                    upHumiCountedCum[2] = false;
                                    upHumiCountedSingle[0] = false;
                                    upHumiCountedSingle[1] = false;
                                    upHumiCountedSingle[2] = false;
                                    downHumiCountedCum[1] = false;
                                    downHumiCountedSingle[1] = false;
                                    // Only the upper parts are replaced, so lower level 0's run
                                    // goes on.
                                    upHumiPart = new OverLimitPart[3]
                                    {
                                        new OverLimitPart(),
                                        new OverLimitPart(),
                                        new OverLimitPart()
                                    };
                                    for (int i = 0; i < 1; i++)
                                    {
                                        if (AlarmTypeLowerHumiValue[i] == 1)
                                        {
                                            AlarmPar(RecordDT, row, AlarmTypeLowerHumiValue[i], ref downHumiTotal[i], ref downHumiStepsCum[i], AlarmDelayLowerHumiValue[i], ref downHumiEventsCum[i], ref downHumiCountedCum[i], ref downHumiFirstTimeSet[i], ref downHumiFirstTime[i], ref downHumiStatus[i]);
                                        }
                                        else
                                        {
                                            AlarmPar(RecordDT, row, AlarmTypeLowerHumiValue[i], ref downHumiTotal[i], ref downHumiStepsSingle[i], AlarmDelayLowerHumiValue[i], ref downHumiEventsSingle[i], ref downHumiCountedSingle[i], ref downHumiFirstTimeSet[i], ref downHumiFirstTime[i], ref downHumiStatus[i]);
                                        }
                                        OverLimitStatistics(row, AlarmTypeLowerHumiValue[i], AlarmDelayLowerHumiValue[i], ref downHumiPart[i], ref downHumiOverLimit[i]);
                                    }
                                }
                                else
                                {
                                    // An in-range second-channel reading clears all its excursion
                                    // state except the Cum step counters.
                                    upHumiStepsSingle[0] = 0;
                                    upHumiStepsSingle[1] = 0;
                                    upHumiStepsSingle[2] = 0;
                                    downHumiStepsSingle[0] = 0;
                                    downHumiStepsSingle[1] = 0;
                                    upHumiCountedCum[0] = false;
                                    upHumiCountedCum[1] = false;
                                    upHumiCountedCum[2] = false;
                                    upHumiCountedSingle[0] = false;
                                    upHumiCountedSingle[1] = false;
                                    upHumiCountedSingle[2] = false;
                                    downHumiCountedCum[0] = false;
                                    downHumiCountedCum[1] = false;
                                    downHumiCountedSingle[0] = false;
                                    downHumiCountedSingle[1] = false;
                                    upHumiPart = new OverLimitPart[3]
                                    {
                                        new OverLimitPart(),
                                        new OverLimitPart(),
                                        new OverLimitPart()
                                    };
                                    downHumiPart = new OverLimitPart[3]
                                    {
                                        new OverLimitPart(),
                                        new OverLimitPart(),
                                        new OverLimitPart()
                                    };
                                    // As for temperature, rows that carry the first row's
                                    // timestamp add no in-range time.
                                    if ((DateTime)row["Time"] != (DateTime)RecordDT.Rows[0]["Time"])
                                    {
                                        reasonableHumiCount++;
                                    }
                                }
                            }
                            break;
                        // Mode 1 has one upper and one lower temperature level. It resets the same
                        // arrays as mode 2 so that index 0 behaves the same way.
                        case 1:
                            // Above the single upper limit, upper level 0 accumulates and every
                            // lower excursion ends.
                            if ((float)row["Value1"] > UpperLimitTempValue[0])
                            {
                                upTempStepsSingle[1] = 0;
                                upTempStepsSingle[2] = 0;
                                downTempStepsSingle[0] = 0;
                                downTempStepsSingle[1] = 0;
                                upTempCountedCum[1] = false;
                                upTempCountedCum[2] = false;
                                upTempCountedSingle[1] = false;
                                upTempCountedSingle[2] = false;
                                downTempCountedCum[0] = false;
                                downTempCountedCum[1] = false;
                                downTempCountedSingle[0] = false;
                                downTempCountedSingle[1] = false;
                                // Every lower part is replaced because the reading is above the
                                // upper limit.
                                downTempPart = new OverLimitPart[3]
                                {
                                    new OverLimitPart(),
                                    new OverLimitPart(),
                                    new OverLimitPart()
                                };
                                for (int i = 0; i < 1; i++)
                                {
                                    if (AlarmTypeUpperTempValue[i] == 1)
                                    {
                                        AlarmPar(RecordDT, row, AlarmTypeUpperTempValue[i], ref upTempTotal[i], ref upTempStepsCum[i], AlarmDelayUpperTempValue[i], ref upTempEventsCum[i], ref upTempCountedCum[i], ref upTempFirstTimeSet[i], ref upTempFirstTime[i], ref upTempStatus[i]);
                                    }
                                    else
                                    {
                                        AlarmPar(RecordDT, row, AlarmTypeUpperTempValue[i], ref upTempTotal[i], ref upTempStepsSingle[i], AlarmDelayUpperTempValue[i], ref upTempEventsSingle[i], ref upTempCountedSingle[i], ref upTempFirstTimeSet[i], ref upTempFirstTime[i], ref upTempStatus[i]);
                                    }
                                    OverLimitStatistics(row, AlarmTypeUpperTempValue[i], AlarmDelayUpperTempValue[i], ref upTempPart[i], ref upTempOverLimit[i]);
                                }
                            }
                            else if ((float)row["Value1"] < LowerLimitTempValue[0])
                            {
                                // Below the single lower limit, lower level 0 accumulates and
                                // every upper excursion ends.
                                upTempStepsSingle[0] = 0;
                                upTempStepsSingle[1] = 0;
                                upTempStepsSingle[2] = 0;
                                downTempStepsSingle[1] = 0;
                                upTempCountedCum[0] = false;
                                upTempCountedCum[1] = false;
                                upTempCountedCum[2] = false;
                                upTempCountedSingle[0] = false;
                                upTempCountedSingle[1] = false;
                                upTempCountedSingle[2] = false;
                                downTempCountedCum[1] = false;
                                downTempCountedSingle[1] = false;
                                upTempPart = new OverLimitPart[3]
                                {
                                    new OverLimitPart(),
                                    new OverLimitPart(),
                                    new OverLimitPart()
                                };
                                for (int i = 0; i < 1; i++)
                                {
                                    if (AlarmTypeLowerTempValue[i] == 1)
                                    {
                                        AlarmPar(RecordDT, row, AlarmTypeLowerTempValue[i], ref downTempTotal[i], ref downTempStepsCum[i], AlarmDelayLowerTempValue[i], ref downTempEventsCum[i], ref downTempCountedCum[i], ref downTempFirstTimeSet[i], ref downTempFirstTime[i], ref downTempStatus[i]);
                                    }
                                    else
                                    {
                                        AlarmPar(RecordDT, row, AlarmTypeLowerTempValue[i], ref downTempTotal[i], ref downTempStepsSingle[i], AlarmDelayLowerTempValue[i], ref downTempEventsSingle[i], ref downTempCountedSingle[i], ref downTempFirstTimeSet[i], ref downTempFirstTime[i], ref downTempStatus[i]);
                                    }
                                    OverLimitStatistics(row, AlarmTypeLowerTempValue[i], AlarmDelayLowerTempValue[i], ref downTempPart[i], ref downTempOverLimit[i]);
                                }
                            }
                            else
                            {
                                // In range: all single counters and flags are cleared and the row
                                // counts toward in-range time. Here the count comes before the
                                // parts are reset, which has no effect because neither step reads
                                // the other.
                                upTempStepsSingle[0] = 0;
                                upTempStepsSingle[1] = 0;
                                upTempStepsSingle[2] = 0;
                                downTempStepsSingle[0] = 0;
                                downTempStepsSingle[1] = 0;
                                upTempCountedCum[0] = false;
                                upTempCountedCum[1] = false;
                                upTempCountedCum[2] = false;
                                upTempCountedSingle[0] = false;
                                upTempCountedSingle[1] = false;
                                upTempCountedSingle[2] = false;
                                downTempCountedCum[0] = false;
                                downTempCountedCum[1] = false;
                                downTempCountedSingle[0] = false;
                                downTempCountedSingle[1] = false;
                                if ((DateTime)row["Time"] != (DateTime)RecordDT.Rows[0]["Time"])
                                {
                                    reasonableTempCount++;
                                }
                                upTempPart = new OverLimitPart[3]
                                {
                                    new OverLimitPart(),
                                    new OverLimitPart(),
                                    new OverLimitPart()
                                };
                                downTempPart = new OverLimitPart[3]
                                {
                                    new OverLimitPart(),
                                    new OverLimitPart(),
                                    new OverLimitPart()
                                };
                            }
                            // The second-channel handling in mode 1 matches mode 2 exactly: one
                            // upper and one lower level, both at index 0.
                            if (Sensor2AlarmAviable)
                            {
                                // Above the upper limit, upper level 0 accumulates and the
                                // lower-side state is cleared.
                                if ((float)row["Value2"] > UpperLimitHumiValue[0])
                                {
                                    upHumiStepsSingle[1] = 0;
                                    upHumiStepsSingle[2] = 0;
                                    downHumiStepsSingle[0] = 0;
                                    downHumiStepsSingle[1] = 0;
                                    upHumiCountedCum[1] = false;
                                    upHumiCountedCum[2] = false;
                                    upHumiCountedSingle[1] = false;
                                    upHumiCountedSingle[2] = false;
                                    downHumiCountedCum[0] = false;
                                    downHumiCountedCum[1] = false;
                                    downHumiCountedSingle[0] = false;
                                    downHumiCountedSingle[1] = false;
                                    downHumiPart = new OverLimitPart[3]
                                    {
                                        new OverLimitPart(),
                                        new OverLimitPart(),
                                        new OverLimitPart()
                                    };
                                    for (int i = 0; i < 1; i++)
                                    {
                                        if (AlarmTypeUpperHumiValue[i] == 1)
                                        {
                                            AlarmPar(RecordDT, row, AlarmTypeUpperHumiValue[i], ref upHumiTotal[i], ref upHumiStepsCum[i], AlarmDelayUpperHumiValue[i], ref upHumiEventsCum[i], ref upHumiCountedCum[i], ref upHumiFirstTimeSet[i], ref upHumiFirstTime[i], ref upHumiStatus[i]);
                                        }
                                        else
                                        {
                                            AlarmPar(RecordDT, row, AlarmTypeUpperHumiValue[i], ref upHumiTotal[i], ref upHumiStepsSingle[i], AlarmDelayUpperHumiValue[i], ref upHumiEventsSingle[i], ref upHumiCountedSingle[i], ref upHumiFirstTimeSet[i], ref upHumiFirstTime[i], ref upHumiStatus[i]);
                                        }
                                        OverLimitStatistics(row, AlarmTypeUpperHumiValue[i], AlarmDelayUpperHumiValue[i], ref upHumiPart[i], ref upHumiOverLimit[i]);
                                    }
                                }
                                else if ((float)row["Value2"] < LowerLimitHumiValue[0])
                                {
                                    upHumiStepsSingle[0] = 0;
                                    upHumiStepsSingle[1] = 0;
                                    upHumiStepsSingle[2] = 0;
                                    downHumiStepsSingle[1] = 0;
                                    upHumiCountedCum[0] = false;
                                    upHumiCountedCum[1] = false;
                                    upHumiCountedCum[2] = false;
                                    upHumiCountedSingle[0] = false;
                                    upHumiCountedSingle[1] = false;
                                    upHumiCountedSingle[2] = false;
                                    downHumiCountedCum[1] = false;
                                    downHumiCountedSingle[1] = false;
                                    upHumiPart = new OverLimitPart[3]
                                    {
                                        new OverLimitPart(),
                                        new OverLimitPart(),
                                        new OverLimitPart()
                                    };
                                    for (int i = 0; i < 1; i++)
                                    {
                                        if (AlarmTypeLowerHumiValue[i] == 1)
                                        {
                                            AlarmPar(RecordDT, row, AlarmTypeLowerHumiValue[i], ref downHumiTotal[i], ref downHumiStepsCum[i], AlarmDelayLowerHumiValue[i], ref downHumiEventsCum[i], ref downHumiCountedCum[i], ref downHumiFirstTimeSet[i], ref downHumiFirstTime[i], ref downHumiStatus[i]);
                                        }
                                        else
                                        {
                                            AlarmPar(RecordDT, row, AlarmTypeLowerHumiValue[i], ref downHumiTotal[i], ref downHumiStepsSingle[i], AlarmDelayLowerHumiValue[i], ref downHumiEventsSingle[i], ref downHumiCountedSingle[i], ref downHumiFirstTimeSet[i], ref downHumiFirstTime[i], ref downHumiStatus[i]);
                                        }
                                        OverLimitStatistics(row, AlarmTypeLowerHumiValue[i], AlarmDelayLowerHumiValue[i], ref downHumiPart[i], ref downHumiOverLimit[i]);
                                    }
                                }
                                else
                                {
                                    // In range: all second-channel excursion state except the Cum
                                    // step counters is reset, and in-range time grows.
                                    upHumiStepsSingle[0] = 0;
                                    upHumiStepsSingle[1] = 0;
                                    upHumiStepsSingle[2] = 0;
                                    downHumiStepsSingle[0] = 0;
                                    downHumiStepsSingle[1] = 0;
                                    upHumiCountedCum[0] = false;
                                    upHumiCountedCum[1] = false;
                                    upHumiCountedCum[2] = false;
                                    upHumiCountedSingle[0] = false;
                                    upHumiCountedSingle[1] = false;
                                    upHumiCountedSingle[2] = false;
                                    downHumiCountedCum[0] = false;
                                    downHumiCountedCum[1] = false;
                                    downHumiCountedSingle[0] = false;
                                    downHumiCountedSingle[1] = false;
                                    upHumiPart = new OverLimitPart[3]
                                    {
                                        new OverLimitPart(),
                                        new OverLimitPart(),
                                        new OverLimitPart()
                                    };
                                    downHumiPart = new OverLimitPart[3]
                                    {
                                        new OverLimitPart(),
                                        new OverLimitPart(),
                                        new OverLimitPart()
                                    };
                                    if ((DateTime)row["Time"] != (DateTime)RecordDT.Rows[0]["Time"])
                                    {
                                        reasonableHumiCount++;
                                    }
                                }
                            }
                            break;
                        // With no alarm mode, every usable row after the first counts as in-range
                        // time for both channels, even if Sensor2AlarmAviable is false.
                        default:
                            if ((DateTime)row["Time"] != (DateTime)RecordDT.Rows[0]["Time"])
                            {
                                reasonableTempCount++;
                                reasonableHumiCount++;
                            }
                            break;
                    }
                    // The sum is kept as a decimal and only turned back into float for the
                    // division after the loop.
                    tempSum += Convert.ToDecimal(row["Value1"]);
                    // The strict comparisons keep the earliest row that reached the maximum or
                    // minimum when later rows tie it.
                    if ((float)row["Value1"] > maxTemp)
                    {
                        maxTemp = (float)row["Value1"];
                        maxTemTime = (DateTime)row["Time"];
                    }
                    if ((float)row["Value1"] < minTemp)
                    {
                        minTemp = (float)row["Value1"];
                        minTemTime = (DateTime)row["Time"];
                    }
                    // Second-channel sums and extremes are only gathered when the channel is
                    // enabled. Otherwise humiSum stays 0, so the average comes out as 0.
                    if (Sensor2AlarmAviable)
                    {
                        humiSum += Convert.ToDecimal(row["Value2"]);
                        if ((float)row["Value2"] > maxHumi)
                        {
                            maxHumi = (float)row["Value2"];
                            maxHumiTime = (DateTime)row["Time"];
                        }
                        if ((float)row["Value2"] < minHumi)
                        {
                            minHumi = (float)row["Value2"];
                            minHumiTime = (DateTime)row["Time"];
                        }
                    }
                    // A usable row ends its iteration here, so only rows rejected by the filter
                    // reach errorCount.
                    continue;
                }
                // Rejected rows add nothing to the sums, extremes or alarm state. They do not end
                // any excursion either, so a run continues across them.
                errorCount++;
            }
            MaxTemValue = maxTemp;
            MinTemValue = minTemp;
            MaxTemTime = maxTemTime;
            MinTemTime = minTemTime;
            // Only usable rows count here. For example, 100 rows with 4 rejected give 96 as the
            // divisor of both averages.
            recordsNumberActual = RecordDT.Rows.Count - errorCount;
            // Averages are rounded to one decimal place by Public.Round. For example, readings of
            // 20.0, 21.0 and 22.5 average 21.1666 and publish as 21.2.
            AverageTemValue = Public.Round(Convert.ToSingle(tempSum) / (float)recordsNumberActual, 1);
            MaxHumiValue = maxHumi;
            MinHumiValue = minHumi;
            MaxHumiTime = maxHumiTime;
            MinHumiTime = minHumiTime;
            // The second-channel average shares the temperature divisor, because rows are filtered
            // on Value1 alone.
            AverageHumiValue = Public.Round(Convert.ToSingle(humiSum) / (float)recordsNumberActual, 1);
            // The published count is the full row count, rejected rows included, unlike the local
            // divisor above.
            RecordsNumberActual = RecordDT.Rows.Count;
            // The first and last rows in table order define the recording span.
            FirstRecordTimeValue = (DateTime)RecordDT.Rows[0]["Time"];
            LastRecordTimeValue = (DateTime)RecordDT.Rows[RecordDT.Rows.Count - 1]["Time"];
            // ElapsedTimeDesc here is built from truncated whole seconds.
            // CalculateParametersForUnopened rebuilds it afterwards with rounding.
            TimeSpan timeSpan = LastRecordTimeValue.Subtract(FirstRecordTimeValue);
            ElapsedTimeDesc = Public.TimeToString((long)timeSpan.TotalSeconds, false);
            // Each counted row stands for one IntervalValue. For example, 50 in-range rows at an
            // interval of 300 give 15000.
            ReasonableTimeTempValue = reasonableTempCount * IntervalValue;
            // This publishes each level's results. The event count comes from the cumulative or
            // the single set according to that level's alarm type, and the total time is rows
            // multiplied by the interval.
            for (int i = 0; i < 3; i++)
            {
                // The type test here must match the one used during the pass. Otherwise the
                // published count comes from the counter set that stayed at zero.
                if (AlarmTypeUpperTempValue[i] == 1)
                {
                    AlarmEventUpTemp[i] = upTempEventsCum[i];
                }
                else
                {
                    AlarmEventUpTemp[i] = upTempEventsSingle[i];
                }
                if (AlarmTypeLowerTempValue[i] == 1)
                {
                    AlarmEventDownTemp[i] = downTempEventsCum[i];
                }
                else
                {
                    AlarmEventDownTemp[i] = downTempEventsSingle[i];
                }
                // For example, 12 rows over the level at an interval of 300 give 3600.
                TotalTimeUpTempValue[i] = upTempTotal[i] * IntervalValue;
                TotalTimeDownTempValue[i] = downTempTotal[i] * IntervalValue;
                // The first-trigger value is worked out inside the loop, but its inputs are the
                // whole arrays and do not depend on i, so every pass gives the same result.
                DateTime upFirst = earliestTime(upTempFirstTime);
                DateTime downFirst = earliestTime(downTempFirstTime);
                FirstTiggeredTempValue = compareDateTime(upFirst, downFirst);
                // Lower status index 2 is always published as 0 for temperature, because no branch
                // passes lower level 2 to AlarmPar.
                AlarmStatusUpTempValue[i] = upTempStatus[i];
                AlarmStatusDownTempValue[i] = downTempStatus[i];
            }
            // Second-channel results are only published when the channel is enabled. Otherwise the
            // properties keep whatever they held before this call.
            if (Sensor2AlarmAviable)
            {
                MaxHumiValue = maxHumi;
                MinHumiValue = minHumi;
                // Levels 1 and 2 are published too, but because only level 0 was fed, their
                // counts, times and statuses are zero.
                for (int i = 0; i < 3; i++)
                {
                    if (AlarmTypeUpperHumiValue[i] == 1)
                    {
                        AlarmEventUpHumi[i] = upHumiEventsCum[i];
                    }
                    else
                    {
                        AlarmEventUpHumi[i] = upHumiEventsSingle[i];
                    }
                    if (AlarmTypeLowerHumiValue[i] == 1)
                    {
                        AlarmEventDwonHumi[i] = downHumiEventsCum[i];
                    }
                    else
                    {
                        AlarmEventDwonHumi[i] = downHumiEventsSingle[i];
                    }
                    // Total time multiplies rows by the interval, the same way as for temperature.
                    TotalTimeUpHumiValue[i] = upHumiTotal[i] * IntervalValue;
                    TotalTimeDownHumiValue[i] = downHumiTotal[i] * IntervalValue;
                    DateTime upFirstHumi = earliestTime(upHumiFirstTime);
                    DateTime downFirstHumi = earliestTime(downHumiFirstTime);
                    FirstTiggeredHumiValue = compareDateTime(upFirstHumi, downFirstHumi);
                    AlarmStatusUpHumiValue[i] = upHumiStatus[i];
                    AlarmStatusDownHumiValue[i] = downHumiStatus[i];
                }
                // In-range second-channel time uses the count built in the alarm modes or the
                // default mode.
                ReasonableTimeHumiValue = reasonableHumiCount * IntervalValue;
            }
            // The mean of the exponential terms is taken over the usable rows, the same divisor
            // the averages use.
            mktSum /= RecordDT.Rows.Count - errorCount;
            mktSum = 0.0 - Math.Log(mktSum);
            // For an all-25.0 recording the mean is exp(-33.546), so the negative log gives
            // 33.546. Then 10000 / 33.546 = 298.1, and subtracting 273.1 gives 25.0. Warmer rows
            // pull the result above the plain average.
            MKTValue = Public.Round(10000.0 / mktSum - 273.1, 1);
            // The four OverLimit accumulators built during the pass are handed over once, after
            // every row has been seen.
            OverLimitCalculate(upTempOverLimit, downTempOverLimit, upHumiOverLimit, downHumiOverLimit);
            // Reaching this point means the table had at least one row. It does not mean any row
            // passed the Value1 filter.
            return true;
        }

        /// <summary>
        /// Runs the full calculation and then rebuilds ElapsedTimeDesc from the published first and
        /// last times.
        /// </summary>
        public void CalculateParametersForUnopened()
        {
            // The bool result is not checked, so the elapsed text below is rebuilt even when the
            // calculation returned false. In that case it uses whatever FirstRecordTimeValue and
            // LastRecordTimeValue already held.
            CalculateParameters();
            double elapsedSeconds = (LastRecordTimeValue - FirstRecordTimeValue).TotalSeconds;
            // Convert.ToInt64 rounds to the nearest second, while the cast used in
            // CalculateParameters truncates. A span of 59.6 seconds therefore becomes 60 here
            // where it was 59 before.
            ElapsedTimeDesc = Public.TimeToString(Convert.ToInt64(elapsedSeconds), false);
        }

        /// <summary>
        /// Updates one alarm level for one out-of-limit row. alarmCumulant is the single or the
        /// cumulative step counter, chosen by the caller, and alramCount and CountAddAllow are the
        /// matching event counter and flag. The total, the counter, the first time and the status
        /// are all written back to the caller's arrays through ref.
        /// </summary>
        private void AlarmPar(DataTable DT, DataRow row, int alarmType, ref int alarmTotal, ref int alarmCumulant, int alarmDelay, ref int alramCount, ref bool CountAddAllow, ref bool firstTimeAllow, ref DateTime firstTime, ref int alarmStatus)
        {
            // The first row of the table adds neither total time nor steps, matching the way
            // in-range time skips it.
            if ((DateTime)row["Time"] != (DateTime)DT.Rows[0]["Time"])
            {
                alarmTotal++;
                alarmCumulant++;
            }
            // The counter times the interval is compared with the delay times 60. For example,
            // with an interval of 300 and a delay of 10, the test is 300 × steps >= 600, so the
            // second counted step triggers. A delay of 0 triggers on the first out-of-limit row,
            // even the first row of the table. Only the first trigger is recorded, because
            // firstTimeAllow is never cleared here.
            if (alarmCumulant * IntervalValue >= alarmDelay * 60 && !firstTimeAllow)
            {
                firstTime = (DateTime)row["Time"];
                alarmStatus = 1;
                firstTimeAllow = true;
            }
            // An event is counted on the first row of each excursion, whether or not the delay is
            // ever met. The caller clears CountAddAllow when the reading leaves the level.
            if (!CountAddAllow)
            {
                alramCount++;
                CountAddAllow = true;
            }
        }
    }
}
