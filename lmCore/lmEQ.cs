using System;
using System.Linq;

namespace lmEQ
{
    /// <summary>
    /// One EQ band: its place in the module, frequency index, gain in dB and Q index.
    /// </summary>
    public class lmEQ
    {
        #region 频率表和Q表

        /// <summary>
        /// 1/3 octave centre frequencies, 20 Hz to 20 kHz.
        /// </summary>
        public static readonly int[] Freqs = { 20, 25, 31, 40, 50, 63, 80, 100, 125, 160, 200, 250, 315, 400, 500, 630, 800,
            1000, 1250, 1600, 2000, 2500, 3150, 4000, 5000, 6300, 8000, 10000, 12500, 16000, 20000 };

        /// <summary>
        /// Display names in Hz, short enough for a 50 px column: 20 ... 800, 1k ... 20k.
        /// </summary>
        public static readonly string[] FreqNames = Freqs.Select(f => f < 1000 ? f.ToString() : (f / 1000.0) + "k").ToArray();

        public static readonly double[] Qs = { 0.5, 0.7, 1.0, 1.4, 2.0, 2.8, 4.0, 5.6, 8.0 };

        public static readonly string[] QNames = Qs.Select(q => q.ToString("0.0")).ToArray();

        public const int DefaultQ = 3;

        public const int MinGain = -12;

        public const int MaxGain = 12;

        #endregion

        public int index;
        public int freqIndex;
        public int gain;
        public int q = DefaultQ;

        public lmEQ(int index)
        {
            this.index = index;
        }
    }
}

namespace lmUtility
{
    /// <summary>
    /// A filter point of the graph: index 0 is the HPF, 1 the LPF; EQ.freqIndex is its place.
    /// </summary>
    public class lmFilterPoint
    {
        public lmEQ.lmEQ EQ;
        public int index;
    }

    public class FilterChangedEventArgs : EventArgs
    {
        public lmFilterPoint _fPoint;
    }

    public class lmSliderValueEventArgs : EventArgs
    {
        public int _value;
    }

    public enum EQModeOption { Manual, Auto, Sing, Disco }

    public class EQModeOptionEventArgs : EventArgs
    {
        public EQModeOption option;
    }

    public enum lmEQOptions { Manual, Auto, Sing, Disco }

    public class EQOptionEventArgs : EventArgs
    {
        public lmEQOptions option;
    }
}
