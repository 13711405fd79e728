using System;
using System.Collections.Generic;
using System.Linq;
using lmComm;

namespace lmCore
{
    #region 枚举

    public enum lmWorkMode { Manual, Auto }

    public enum lmWorkSelect { Sing, Disco }

    public enum lmTone { Gentle, Bright }

    public enum lmMusicInputPort { Port1, Port2 }

    /// <summary>
    /// Same order as cmbMusicGain's items.
    /// </summary>
    public enum lmMusicInputGain { Gain0dB, Gain3dB, Gain6dB }

    public enum lmUser { User, Admin }

    public enum MICGroup { GroupA, GroupB }

    #endregion

    #region 模块

    /// <summary>
    /// A device module: a setter stores the value and sends it; Load stores a value from the device
    /// without sending it back.
    /// </summary>
    public class lmModule
    {
        Dictionary<string, int> values = new Dictionary<string, int>();

        public int ModuleIndex { get; private set; }

        public lmModule(int moduleIndex)
        {
            ModuleIndex = moduleIndex;
        }

        protected int Get(string name)
        {
            int value;
            values.TryGetValue(name, out value);
            return value;
        }

        protected void Set(string name, int value)
        {
            values[name] = value;
            lmCommService.GetInstance().SetParam(ModuleIndex, name, value);
        }

        public void Load(string name, int value)
        {
            values[name] = value;
        }
    }

    /// <summary>
    /// A module with EQ bands, in one or more sets; EQs is the current set.
    /// </summary>
    public class lmEQModule : lmModule
    {
        protected lmEQ.lmEQ[][] sets;

        public int _currEQIndex;

        public lmEQModule(int moduleIndex, int bandCount, int setCount)
            : base(moduleIndex)
        {
            sets = new lmEQ.lmEQ[setCount][];
            for (int s = 0; s < setCount; s++)
            {
                sets[s] = new lmEQ.lmEQ[bandCount];
                for (int i = 0; i < bandCount; i++)
                {
                    sets[s][i] = new lmEQ.lmEQ(s * bandCount + i);
                    SetDefault(sets[s][i], i, bandCount);
                }
            }
        }

        protected virtual int currSet
        {
            get { return 0; }
        }

        public lmEQ.lmEQ[] EQs
        {
            get { return sets[currSet]; }
        }

        public int EQCount
        {
            get { return EQs.Length; }
        }

        public int BandCount
        {
            get { return EQCount; }
        }

        public int currEQIndex
        {
            get { return _currEQIndex; }
            set { _currEQIndex = value; }
        }

        public bool isPass
        {
            get { return Get("isPass") != 0; }
            set { Set("isPass", value ? 1 : 0); }
        }

        /// <summary>
        /// Band i of n: gain 0, spread over the frequency table, the default Q.
        /// </summary>
        static void SetDefault(lmEQ.lmEQ eq, int i, int n)
        {
            eq.gain = 0;
            eq.freqIndex = (int)Math.Round(i * (lmEQ.lmEQ.Freqs.Length - 1.0) / (n - 1));
            eq.q = lmEQ.lmEQ.DefaultQ;
        }

        /// <summary>
        /// Puts the current set back to its defaults and sends each band.
        /// </summary>
        public void Reset()
        {
            for (int i = 0; i < EQCount; i++)
            {
                SetDefault(EQs[i], i, EQCount);
                lmCommService.GetInstance().UpdateModuleEQ(ModuleIndex, EQs[i]);
            }
        }

        /// <summary>
        /// Stores one band from the device, found by its index in any set.
        /// </summary>
        public void LoadEQ(int index, int freqIndex, int gain, int q)
        {
            lmEQ.lmEQ eq = sets.SelectMany(s => s).First(e => e.index == index);
            eq.freqIndex = freqIndex;
            eq.gain = gain;
            eq.q = q;
        }
    }

    public class lmMICModule : lmEQModule
    {
        public static List<string> MIC_FBEs = new micfsDT().Items;
        public static List<string> MIC_MUTEs = new noiseGateDT().Items;
        public static List<string> MIC_HPFFreqs = new micHPFDT().Items;

        public lmMICModule()
            : this(0)
        {
        }

        protected lmMICModule(int moduleIndex)
            : base(moduleIndex, 15, 1)
        {
        }

        /// <summary>
        /// HPF frequency index.
        /// </summary>
        public int hpf
        {
            get { return Get("hpf"); }
            set { Set("hpf", value); }
        }

        /// <summary>
        /// Frequency shift, an index into MIC_FBEs.
        /// </summary>
        public int fbe
        {
            get { return Get("fbe"); }
            set { Set("fbe", value); }
        }

        /// <summary>
        /// Noise gate, an index into MIC_MUTEs.
        /// </summary>
        public int mute
        {
            get { return Get("mute"); }
            set { Set("mute", value); }
        }
    }

    public class lmMICBModule : lmMICModule
    {
        public lmMICBModule()
            : base(1)
        {
        }
    }

    /// <summary>
    /// 9 bands in two sets, Sing and Disco; EQs is the set of the current workSelect.
    /// </summary>
    public class lmMusicModule : lmEQModule
    {
        public lmMusicModule()
            : base(2, 9, 2)
        {
        }

        protected override int currSet
        {
            get { return (int)workSelect; }
        }

        public lmWorkMode workMode
        {
            get { return (lmWorkMode)Get("workMode"); }
            set { Set("workMode", (int)value); }
        }

        public lmWorkSelect workSelect
        {
            get { return (lmWorkSelect)Get("workSelect"); }
            set { Set("workSelect", (int)value); }
        }

        public bool isAuto
        {
            get { return workMode == lmWorkMode.Auto; }
        }
    }

    public class lmSystemModule : lmModule
    {
        /// <summary>
        /// Taken from lmConfig; not sent.
        /// </summary>
        public lmUser user = lmConfig.GetInstance().User;

        public lmSystemModule()
            : base(3)
        {
        }

        public lmMusicInputPort musicInputPort
        {
            get { return (lmMusicInputPort)Get("musicInputPort"); }
            set { Set("musicInputPort", (int)value); }
        }

        public lmMusicInputGain musicInputGain
        {
            get { return (lmMusicInputGain)Get("musicInputGain"); }
            set { Set("musicInputGain", (int)value); }
        }
    }

    /// <summary>
    /// An output, main or surround: 7 bands, delays, mutes, tone, HPF / LPF, and levels kept per work
    /// select of the music module.
    /// </summary>
    public class lmOutput : lmEQModule
    {
        public lmOutput(int moduleIndex)
            : base(moduleIndex, 7, 1)
        {
            Load("lpf", lmEQ.lmEQ.Freqs.Length - 1);
        }

        public int leftChDelay
        {
            get { return Get("leftChDelay"); }
            set { Set("leftChDelay", value); }
        }

        public int rightChDelay
        {
            get { return Get("rightChDelay"); }
            set { Set("rightChDelay", value); }
        }

        public bool leftChMute
        {
            get { return Get("leftChMute") != 0; }
            set { Set("leftChMute", value ? 1 : 0); }
        }

        public bool rightChMute
        {
            get { return Get("rightChMute") != 0; }
            set { Set("rightChMute", value ? 1 : 0); }
        }

        public lmTone tone
        {
            get { return (lmTone)Get("tone"); }
            set { Set("tone", (int)value); }
        }

        public int hpf
        {
            get { return Get("hpf"); }
            set { Set("hpf", value); }
        }

        public int lpf
        {
            get { return Get("lpf"); }
            set { Set("lpf", value); }
        }

        string workSelectName
        {
            get { return lmModules.GetInstance().music.workSelect.ToString(); }
        }

        public int musicLevel
        {
            get { return Get("musicLevel" + workSelectName); }
            set { Set("musicLevel" + workSelectName, value); }
        }

        public int micLevel
        {
            get { return Get("micLevel" + workSelectName); }
            set { Set("micLevel" + workSelectName, value); }
        }
    }

    #endregion

    /// <summary>
    /// All modules of the device, by name and by module index.
    /// </summary>
    public class lmModules
    {
        static lmModules instance;

        public lmMICModule mic = new lmMICModule();
        public lmMICBModule micB = new lmMICBModule();
        public lmMusicModule music = new lmMusicModule();
        public lmSystemModule system = new lmSystemModule();
        public lmOutput mainOutput = new lmOutput(4);
        public lmOutput surOutput = new lmOutput(5);

        public static lmModules GetInstance()
        {
            if (instance == null)
            {
                instance = new lmModules();
            }
            return instance;
        }

        public lmModule this[int moduleIndex]
        {
            get { return new lmModule[] { mic, micB, music, system, mainOutput, surOutput }[moduleIndex]; }
        }
    }
}
