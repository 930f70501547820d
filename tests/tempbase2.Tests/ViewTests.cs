/*
 * Checks that the curve control draws readings. It renders a C21 record set to a bitmap and counts
 * dark pixels inside the plot area. Logger builds the parameter set with its statistics already
 * computed, and CurvePixels draws it, saves the image and reads it back.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using tempbase2.Consts;
using tempbase2.Controls;
using tempbase2.Models;
using Xunit;

namespace tempbase2.Tests
{
    public partial class ViewTests
    {
        /// <summary>
        /// 一台 C21 的记录：每分钟一条，上限 25
        /// </summary>
        private static USBParameters Logger(params float[] values)
        {
            var p = new USBParameters { ModelValue = (int)ModelNo.C21 };
            p.SerialNum = "V0001";
            p.IntervalValue = 60;
            p.AlarmModeTempValue = 1;
            // Sensor 1 gets an upper limit of 25, and the other slots hold the unused marker. All
            // lower limits use the lower unused marker.
            p.UpperLimitTempValue = new[] { 25f, p.UnsedUpperSensor1, p.UnsedUpperSensor1 };
            p.LowerLimitTempValue = new[] { p.UnsedLowerSensor1, p.UnsedLowerSensor1, p.UnsedLowerSensor1 };
            TestData.AddRecords(p, values);
            p.CalculateParameters();
            return p;
        }

        // 画出曲线，数框内（不含边框与坐标文字）的黑色点，即温度曲线
        private static int CurvePixels(Parameters p)
        {
            var curve = new Curve(false, 800, 400, 0);
            curve.SetShowType(1);
            curve.CurveDisplayState = new List<bool> { true };
            curve.GetGraph(new List<Parameters> { p });
            Assert.True(curve.SaveBtmp(false));

            int black = 0;
            // SaveBtmp writes tmp.bmp in the application's startup folder, and the count reads it
            // back. The scanned box, x 50 to 749 and y 45 to 354, leaves out the frame and the
            // axis text.
            using (var bmp = new Bitmap(Path.Combine(Application.StartupPath, "tmp.bmp")))
            {
                for (int x = 50; x < 750; x++)
                {
                    for (int y = 45; y < 355; y++)
                    {
                        Color c = bmp.GetPixel(x, y);
                        // A pixel counts as dark when each of red, green and blue is below 60.
                        if (c.R < 60 && c.G < 60 && c.B < 60) black++;
                    }
                }
            }
            return black;
        }

        [Fact]
        public void CurveDrawsRecords()
        {
            int black = CurvePixels(Logger(20f, 22f, 24f, 23f, 21f, 22f, 24f, 20f));
            Assert.True(black > 100, "curve pixels: " + black);

            // 读数不变、不设上限时纵轴仍分出刻度，曲线画在框内
            var flat = Logger(22f, 22f, 22f, 22f, 22f, 22f, 22f, 22f);
            // Removes the limit so that the axis range rests on the constant 22 alone.
            flat.UpperLimitTempValue[0] = flat.UnsedUpperSensor1;
            black = CurvePixels(flat);
            Assert.True(black > 100, "flat curve pixels: " + black);
        }
    }
}
