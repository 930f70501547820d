/*
 * Serializable data holder pairing a timestamp with two float readings, three integer fields and
 * two string fields; it has no logic.
 */
using System;

namespace tempbase2.Models
{
    [Serializable]
    public class Record
    {
        public DateTime Time { get; set; }
        public float Temp { get; set; }
        public float Hum { get; set; }
        public int Mark { get; set; }
        public int Pause { get; set; }
        public int Stop { get; set; }
        public string Illumination { get; set; }
        public string Vibration { get; set; }
    }
}
