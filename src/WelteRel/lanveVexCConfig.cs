/*
 * Holds the program's local display settings as one graph of nested serializable objects and keeps
 * them in a binary file. The constructor builds defaults, lets reLoadCfg replace them with the
 * file's contents, then resets zoom, style and mode values so each instance starts from them.
 * Reading goes through BinaryFormatter with CfgSerializationBinder limiting which types may be
 * created; a file that fails to load, holds a rejected type or carries another version string is
 * deleted and defaults are used in memory. The public properties forward to whichever
 * CHstLocalConfig is current, and saveCfg writes that whole graph back.
 */
using System;
using System.Collections;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using Newtonsoft.Json;

namespace WelteRel
{
    /// <summary>
    /// Every settings class is nested here, which is also what lets CfgSerializationBinder accept
    /// its type when a file is read back.
    /// </summary>
    public class lanveVexCConfig
    {
        private object _parent;
        private CHstLocalConfig _HstLocalCfg;

        /// <summary>
        /// Colors and fonts used to draw the wave areas; the field initializers are the defaults a
        /// fresh or rejected file falls back to.
        /// </summary>
        [Serializable]
        public class CColorAndFont
        {
            public Color defaultColor = Color.Black;        //一般
            public Color wavebgColor = Color.White;        //波形区域背景颜色
            public Color curPointBackColor = Color.FromArgb(0xE0,0xE0,0xE0);    //当前激活测点区域背景色

            public Color wave12Color = Color.Red;            //第1、2通道波形颜色
            public Color wave13Color = Color.Blue;            //第1、3通道波形颜色

            public Color TColor12 = Color.Red;              //第1、2通道声时颜色
            public Color TColor13 = Color.Blue;              //第1、3通道声时颜色

            public Color AmpColor = Color.Blue;         //幅值颜色
            public Color waveVdiffColor = Color.Black;      //峰峰值、过零时刻、声速差显示颜色
            public Color cursorColor = Color.Green;         //游标颜色

            public Font defaultFont = new Font("宋体", 10);      //默认字体
            public Font waveInfoFont = new Font("宋体", 10);     //波形的参数

        }
        [Serializable]
        public class CMainWndProperties
        {
            /// <summary>
            /// The enums end with a Cnt member that equals the number of real modes; the mode
            /// fields keep the enum value as a plain int, so 0 is the first member.
            /// </summary>
            public enum eMainWndShowMode { eMainWndShowModeAnalysis, eMainWndShowModeOutput, eMainWndShowModeCnt };
            public int MainWndShowMode = (int)eMainWndShowMode.eMainWndShowModeAnalysis;
            public enum eListWidgetShowMode { eListWidgetShowModeWaveList, eListWidgetShowModeDataTab, eListWidgetShowModeCnt };
            public int ListWidgetShowMode = (int)eListWidgetShowMode.eListWidgetShowModeWaveList;
            public float curveSmooth = PSTConstant.smoothParam;//平滑系数（越大越光滑，范围分析）
        }

        /// <summary>
        /// Per-point wave view settings; the serialized fields hold the user's current zoom factors
        /// and the getter-only properties give their limits.
        /// </summary>
        [Serializable]
        public class CPointWigetProperties
        {
            public enum eShowStyle { eShowStyleHorizontal, eShowStyleVertical, eShowStyleMerge, eShowStyleCnt };
            public int iShowStyle = (int)eShowStyle.eShowStyleHorizontal;//纵横、纵列显示、融合（发射1）显示
            public enum eShowType { eShowTypeWave, eShowTypeSpectrum, eshowTypeCnt };
            public int iShowType = (int)eShowType.eShowTypeWave;//单点显示频谱时变量

            /// <summary>
            /// These limits are properties, not fields, so BinaryFormatter does not write them and
            /// a changed limit applies to old files as well; nothing in this class clamps the
            /// stored factors to them.
            /// </summary>
            public float fMaxHExpandMultiple { get { return 10; } }//波形拉伸最大倍数
            public float fCH12HExpandMultiple = 1;//第1、2通道波形拉伸倍数
            public float fCH13HExpandMultiple = 1;//第1、3通道波形拉伸倍数
            public float fMinHExpandMultiple { get { return 0.1F; } }//波形拉伸最小倍数
            public float fMaxValAmpMultiple { get { return 10; } }  //波形振幅最大倍数
            public float fCH12ValAmpMultiple = 1;//第1、2通道波形振幅倍数
            public float fCH13ValAmpMultiple = 1;//第1、3通道波形振幅倍数
            public float fMinValAmpMultiple { get { return 0.1F; } }//波形振幅最小倍数
            public float fMaxSpectrumZooming { get { return 10; } }//频谱图缩放最大倍数
            public float spectrumZooming = 1;//频谱图缩放
            public float fMinSpectrumZooming { get { return 1; } }//频谱图缩放最小倍数

            public bool visFirstT = true;   //T1小于T2时，显示第二个数（声时差）
            public bool visFirstA = false;   //V1小于V2时，显示第二个数（衰减系数）
            public float fJudgeLiminalVal = PSTConstant.fDefJudgeLiminalVal;//判读幅值初值
        }

        /// <summary>
        /// Wave-list view settings; as with the point view, the Max and Min getters are fixed
        /// limits and are not stored in the file.
        /// </summary>
        [Serializable]
        public class CListWigetProperties
        {
            public enum eShowStyle { eShowStyleHorizontal, eShowStyleMerge, eShowStyleCnt };
            public int iShowStyle = (int)eShowStyle.eShowStyleHorizontal;//横列、融合发射模式

            public int ilistEachWaveHeight = 60;//波形区单次发射波形的高度

            public float fMaxSpacingMultiple { get { return 20; } }//横纵间距最大缩放倍数
            public float fSpacingMultiple = 1;//横纵间距扩大倍数
            public float fMinSpacingMultiple { get { return 0.1F; } }//横纵间距最小缩放倍数
            public float fMaxValAmpMultiple { get { return 10; } }  //波形振幅最大缩放倍数
            public float fValAmpMultiple = 1;//波形振幅缩放倍数
            public float fMinValAmpMultiple { get { return 0.1F; } }//波形振幅最小缩放倍数

            public bool bDelayNormalized = true;//波形延时归一化标志
            public bool bGapNormalized = true;//间隔归一化标志
            public int iGapNormalizedVal = 1;
        }

        /// <summary>
        /// Settings for the result view's cut-out interval between VHCoordinateStart and
        /// VHCoordinateEnd.
        /// </summary>
        [Serializable]
        public class CResultWigetProperties
        {
            public float VHCoordinateStart = 0;//截取起始位置
            public float VHCoordinateEnd = 7;//截取结束位置
            /// <summary>
            /// The absolute difference plus 1e-6 keeps the range above zero even when both ends
            /// match: 0 and 7 give 7.000001, 3 and 3 give 0.000001.
            /// </summary>
            public float VHCoordinatRange//截取区域
            {
                get { return Math.Abs(VHCoordinateStart - VHCoordinateEnd) + 1e-6F; }
            }
            public bool eShowVCH12 = false;
            public bool eShowVCH13 = false;
            public bool eShowDiffV = true;
        }

        /// <summary>
        /// Carries no fields, so only its nested helper types matter; nothing of it is written to
        /// the file beyond the empty object.
        /// </summary>
        [Serializable]
        public class CDataWigetProperties
        {
            /// <summary>
            /// Maps each eDataTableItems value, as an int key, to its column header text; eCnt has
            /// no entry, so the table holds seven names.
            /// </summary>
            public class StandardNameList
            {
                public Hashtable ht = new Hashtable();
                public StandardNameList()
                {
                    ht.Add((int)eDataTableItems.eIdx, "序号");
                    ht.Add((int)eDataTableItems.eDepth, "深度(m)");
                    ht.Add((int)eDataTableItems.eDiffV, "声速差(km/s)");
                     ht.Add((int)eDataTableItems.eV1, "CH1-2声速(km/s)");
                     ht.Add((int)eDataTableItems.eV2, "CH1-3声速(km/s)");
                     ht.Add((int)eDataTableItems.eDiffT, "声时差(us)");
                     ht.Add((int)eDataTableItems.eDiffL, "CH2-3间距(mm)");
                }
            }
            /// <summary>
            /// The values run 0 to 6 in the order of the data table columns, and eCnt equals the
            /// number of columns.
            /// </summary>
            public enum eDataTableItems
            {
                eIdx,       //0     序号
                eDepth,     //1     深度
                eDiffV,     //2   声速差
                eV1,        //3     第1超声波速度
                eV2,        //4     第2超声波速度
                eDiffT,     //5     声时差
                eDiffL,     //6     第1,2，3通道中心线间距
                eCnt                //cnt
            }
        }

        /// <summary>
        /// Output view settings; unlike the other classes, outputMode and calMode are stored as
        /// enum fields rather than ints, and eOutputNone and eCnt follow the two real modes.
        /// </summary>
        [Serializable]
        public class COutputWigetProperties
        {
            public enum eOutputMode { eOutputMode1, eOutputMode2, eOutputNone,eCnt };
            public eOutputMode outputMode =eOutputMode.eOutputMode1;
            public enum eCalMode { eCalMode1, eCalMode2,eCnt };
            public eCalMode calMode = eCalMode.eCalMode1;

            public bool eShowCapacity1 = false;//是否显示容许抗压强度1
            public bool eShowRockSpeed1 = false;//是否显示岩体速度1
            public bool eShowCapacity2 = false;//是否显示容许抗压强度2
            public bool eShowRockSpeed2 = false;//是否显示岩体速度2
            public bool eShowSSpeed = false;//是否显示S塑混凝土速度 
            /// <summary>
            /// Same cut-out interval as the result view but kept separately, so the two views can
            /// hold different ranges.
            /// </summary>
            public float VHCoordinateStart = 0;//截取起始位置
            public float VHCoordinateEnd = 7;//截取结束位置
            public float VHCoordinatRange//截取区域
            {
                get { return Math.Abs(VHCoordinateStart - VHCoordinateEnd) + 1e-6F; }
            }
            public int waveScale = 100;//波形缩放
            public bool eShowPoissonRatio = true;//是否显示泊松比
            public string wavesExplain = "";//波形说明
        }

        [Serializable]
        public class CCursorInfoWigetProperties
        {
        }

        /// <summary>
        /// Pairs a header value with a lock flag.
        /// </summary>
        [Serializable]
        public class CHstLockedItem
        {
            public bool islock;
            /// <summary>
            /// Declared as object, so the runtime type stored here must also pass
            /// CfgSerializationBinder; a string does, while a type outside the allowed list makes
            /// the whole file be rejected and deleted on the next load.
            /// </summary>
            public object Item = "";//项目名称
        }

        [Serializable]
        public class CHstLockedParam
        {
            public CHstLockedItem  prjName = new CHstLockedItem();  //项目名称
            public CHstLockedItem  company = new CHstLockedItem();  //项目单位
            public CHstLockedItem  tester = new CHstLockedItem();   //检测人员
        }

        /// <summary>
        /// Root of the serialized graph; everything saveCfg writes and reLoadCfg reads hangs off
        /// one instance of it.
        /// </summary>
        [Serializable]
        public class CHstLocalConfig
        {
            /// <summary>
            /// Stamped from PSTConstant.localCfgFileVer at construction and compared with it on
            /// load, so changing that constant causes every existing file to be deleted and
            /// replaced by defaults.
            /// </summary>
            public string version;
            public CMainWndProperties MainWndProperties;
            public CColorAndFont ColorAndFont;
            public CPointWigetProperties PointWigetProperties;
            public CListWigetProperties ListWigetProperties;
            public CDataWigetProperties DataWigetProperties;
            public CResultWigetProperties ResultWigetProperties;
            public COutputWigetProperties OutputWigetProperties;
            public CCursorInfoWigetProperties CursorInfoWigetProperties;
            public CHstLockedParam HstLockedParam;
            /// <summary>
            /// Fills every section, so a fresh config has no null sections for the forwarding
            /// properties to hand out.
            /// </summary>
            public CHstLocalConfig()
            {
                version = PSTConstant.localCfgFileVer;
                MainWndProperties = new CMainWndProperties();
                ColorAndFont = new CColorAndFont();
                PointWigetProperties = new CPointWigetProperties();
                ListWigetProperties = new CListWigetProperties();
                DataWigetProperties = new CDataWigetProperties();
                ResultWigetProperties = new CResultWigetProperties();
                OutputWigetProperties = new COutputWigetProperties();
                CursorInfoWigetProperties = new CCursorInfoWigetProperties();
                HstLockedParam = new CHstLockedParam();
            }
        }

        /// <summary>
        /// An empty or nonexistent cfgFileName makes reLoadCfg fall back to
        /// PSTConstant.LOCAL_CFG_FILE.
        /// </summary>
        public lanveVexCConfig(string cfgFileName = "", object parent = null)
        {
            _parent = parent;
            _HstLocalCfg = new CHstLocalConfig();
            // Replaces the object built just above whether or not a file is found, so the defaults
            // created here are discarded.
            reLoadCfg(cfgFileName);

            // Zero is the first member of each mode enum, so the window always opens in analysis
            // mode showing the wave list, whatever the file held.
            _HstLocalCfg.MainWndProperties.MainWndShowMode = 0;
            _HstLocalCfg.MainWndProperties.ListWidgetShowMode = 0;

            // Stretch, amplitude and layout settings are reset to 1 and horizontal on every start,
            // while colors, fonts, smoothing, spectrum zoom and the judge threshold keep their
            // loaded values.
            _HstLocalCfg.PointWigetProperties.fCH12HExpandMultiple = 1;
            _HstLocalCfg.PointWigetProperties.fCH13HExpandMultiple = 1;
            _HstLocalCfg.PointWigetProperties.fCH12ValAmpMultiple = 1;
            _HstLocalCfg.PointWigetProperties.fCH13ValAmpMultiple = 1;
            _HstLocalCfg.PointWigetProperties.iShowStyle = (int)lanveVexCConfig.CPointWigetProperties.eShowStyle.eShowStyleHorizontal;

            _HstLocalCfg.ListWigetProperties.fSpacingMultiple = 1;
            _HstLocalCfg.ListWigetProperties.fValAmpMultiple = 1;
            _HstLocalCfg.ListWigetProperties.iShowStyle = (int)lanveVexCConfig.CListWigetProperties.eShowStyle.eShowStyleHorizontal;
        }

        /// <summary>
        /// Forwards with an empty file name, so the default file path is the one read.
        /// </summary>
        public lanveVexCConfig(object parent = null) : this("", parent) { }

        public CHstLocalConfig m_HstLocalCfg { get { return _HstLocalCfg; } }
        /// <summary>
        /// Each property reads and writes the section on the current _HstLocalCfg; after reLoadCfg
        /// swaps that object, sections fetched earlier belong to the discarded instance and edits
        /// to them are not saved.
        /// </summary>
        public CMainWndProperties MainWndProperties
        {
            get
            {
                return _HstLocalCfg.MainWndProperties;
            }
            set
            {
                _HstLocalCfg.MainWndProperties = value;
            }
        }

        public CColorAndFont ColorAndFont
        {
            get
            {
                return _HstLocalCfg.ColorAndFont;
            }
            set
            {
                _HstLocalCfg.ColorAndFont = value;
            }
        }

        public CPointWigetProperties PointWigetProperties
        {
            get
            {
                return _HstLocalCfg.PointWigetProperties;
            }
            set
            {
                _HstLocalCfg.PointWigetProperties = value;
            }
        }

        public CListWigetProperties ListWigetProperties
        {
            get
            {
                return _HstLocalCfg.ListWigetProperties;
            }
            set
            {
                _HstLocalCfg.ListWigetProperties = value;
            }
        }

        public CDataWigetProperties DataWigetProperties
        {
            get
            {
                return _HstLocalCfg.DataWigetProperties;
            }
            set
            {
                _HstLocalCfg.DataWigetProperties = value;
            }
        }

        public CResultWigetProperties ResultWigetProperties
        {
            get
            {
                return _HstLocalCfg.ResultWigetProperties;
            }
            set
            {
                _HstLocalCfg.ResultWigetProperties = value;
            }
        }

        public COutputWigetProperties OutputWigetProperties
        {
            get
            {
                return _HstLocalCfg.OutputWigetProperties;
            }
            set
            {
                _HstLocalCfg.OutputWigetProperties = value;
            }
        }
        
        public CCursorInfoWigetProperties CursorInfoWigetProperties
        {
            get
            {
                return _HstLocalCfg.CursorInfoWigetProperties;
            }
            set
            {
                _HstLocalCfg.CursorInfoWigetProperties = value;
            }
        }

        public CHstLockedParam HstLockedParam
        {
            get
            {
                return _HstLocalCfg.HstLockedParam;
            }
            set
            {
                _HstLocalCfg.HstLockedParam = value;
            }
        }

        #region 公开的方法
        /// <summary>
        /// A given name is used only when that file already exists; any other path makes the config
        /// go to PSTConstant.LOCAL_CFG_FILE. The result is true even when SaveCfgFile fails and
        /// shows its message box.
        /// </summary>
        public bool saveCfg(string cfgFileName = "")
        {
            string fileName = System.IO.File.Exists(cfgFileName) ? cfgFileName : PSTConstant.LOCAL_CFG_FILE;
            SaveCfgFile(_HstLocalCfg, fileName);

            return true;
        }

        public bool reLoadCfg(string cfgFileName = "")
        {
            // Same fallback as saveCfg: a missing given file means the default path is tried
            // instead.
            string fileName = System.IO.File.Exists(cfgFileName) ? cfgFileName : PSTConstant.LOCAL_CFG_FILE;
            if (System.IO.File.Exists(fileName))
            {
                ReadCfgFile(out _HstLocalCfg, fileName);
            }
            else
            {
                _HstLocalCfg = new CHstLocalConfig();
            }

            return true;
        }
       
        #endregion

        #region 静态方法

        /// <summary>
        /// 配置文件反序列化时只允许的类型
        /// </summary>
        private sealed class CfgSerializationBinder : SerializationBinder
        {
            /// <summary>
            /// Called by BinaryFormatter for each type named in the stream before any object of
            /// that type is created.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                // With throwOnError set to false an unknown assembly or type yields null, which
                // falls through to the exception below.
                Type type = Type.GetType(typeName + ", " + assemblyName, false);
                if (type != null)
                {
                    // Allowed types are those nested in lanveVexCConfig within this assembly, whose
                    // full name starts with the outer class name plus "+", and the primitives,
                    // string, Color, Font, FontStyle and GraphicsUnit. A new settings class must
                    // be nested here, or its files will be rejected.
                    bool isCfgType = type.Assembly == typeof(lanveVexCConfig).Assembly
                        && type.FullName.StartsWith(typeof(lanveVexCConfig).FullName + "+", StringComparison.Ordinal);
                    if (isCfgType || type.IsPrimitive || type == typeof(string)
                        || type == typeof(Color) || type == typeof(Font)
                        || type == typeof(FontStyle) || type == typeof(GraphicsUnit))
                    {
                        return type;
                    }
                }
                // This exception ends deserialization and is caught by ReadCfgFile, which then
                // deletes the file.
                throw new SerializationException("配置文件包含不允许的类型");
            }
        }

        /// <summary>
        /// 读配置文件
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        private static bool ReadCfgFile(out CHstLocalConfig localCfg, string fileName)
        {
            // The out parameter gets a fresh default object on every failing path, so callers
            // never receive null.
            if (!System.IO.File.Exists(fileName))
            {
                localCfg = new CHstLocalConfig();
                return false;
            }

            FileStream fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read);
            try
            {
                //二进制读取方式
                IFormatter formatter = new BinaryFormatter();
                formatter.Binder = new CfgSerializationBinder();
                // The as cast yields null when the root object is some other allowed type; the
                // version read below then throws and takes the same delete-and-default path.
                localCfg = formatter.Deserialize(fileStream) as CHstLocalConfig;
                fileStream.Close();
                // A version mismatch is treated like a corrupt file: the exception reaches the
                // catch below, which deletes the file.
                if (localCfg.version != PSTConstant.localCfgFileVer)
                {
                    throw (new Exception("配置文件版本不正确"));
                }
            }
            catch (System.Exception)
            {
                // On the mismatch path the stream was already closed above; closing a FileStream
                // again has no effect.
                fileStream.Close();
                // Deleting the unreadable file means the next start does not hit the same failure,
                // and the next save writes a new file in its place.
                System.IO.File.Delete(fileName);
                localCfg = new CHstLocalConfig();
                return false;
            }

            return true;
        }

        /// <summary>
        /// 保存配置文件
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        private static bool SaveCfgFile(CHstLocalConfig localCfg, string fileName)
        {
            // Any failure, from deleting the old file to serializing, is reported in a message box
            // instead of being thrown to the caller.
            try
            {
                //二进制存储方式
                IFormatter formatter = new BinaryFormatter();
                if (System.IO.File.Exists(fileName))
                {
                    // Removing the old file first means a failed write leaves no earlier config at
                    // that path, so the next load falls back to defaults.
                    System.IO.File.Delete(fileName);
                }
                FileStream fileStream = new FileStream(fileName, FileMode.Create, FileAccess.Write);
                formatter.Serialize(fileStream, localCfg);
                fileStream.Close();
            }
            catch (System.Exception e)
            {
                // The user sees the exception text and gets false back.
                MessageBox.Show("保存配置文件异常\n" + e.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }
        #endregion
    }
}
