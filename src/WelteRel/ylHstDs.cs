/*
 * Defines the in-memory data model for a pile test record as a tree of nested serializable
 * classes. The root, ylHstFileDataStructure, holds a configuration block (file tag, job settings
 * and device settings), a list of sections and two lists of soil-layer results. Each section
 * carries its judging criteria, its defects and a list of per-point waveform records. The
 * constructors allocate the nested objects and lists, so a freshly built tree has no null child
 * objects or lists to guard against. The types hold no behaviour beyond defaults, a few getters
 * that choose between manual and standard criteria, and defect description text.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;

namespace WelteRel
{
    /// <summary>
    /// Serves only as a container for the nested enums and data classes; its constructor does
    /// nothing, so the nested types can be used without creating an instance.
    /// </summary>
    public class ylHstDs
    {
        public ylHstDs()
        { }

        #region 数据类型
        /// <summary>
        /// eFileTypeCnt is 4 because it follows four file kinds. eNoneFile is 5, past the count, so
        /// a loop from 0 up to eFileTypeCnt never reaches it.
        /// </summary>
        public enum eFileType
        {
            eHstFile,
            eHssFile,
            ePstFile,
            ePssFile,
            eFileTypeCnt,
            eNoneFile
        }

        /// <summary>
        /// ePileRound through ePileCornerSlotted take the values 0 to 5, so ePileShapeCnt is 6. A
        /// shape inserted before ePileShapeCnt raises that count and shifts any later values.
        /// </summary>
        public enum ePileShape
        {
            ePileRound,     //圆形
            ePileSquare,    //方形
            ePileEllipse,   //椭圆
            ePileRect,       //矩形
            ePileSlotted,           //管桩00S
            ePileCornerSlotted,     //管桩00SC
            ePileShapeCnt
        }

        public enum ePipeNameType
        {
            ePipeDigital,//数字，从1开始
            ePipeUPLetter,//大写字母，从A开始
            ePipeLowLetter//小写字母，从a开始
        }

        public enum eScaleDirect
        {
            eScaleDirectTop,
            eScaleDirectDown,
            eScaleDirectLeft,
            eScaleDirectRight
        }

        [Serializable]
        public class CPstFileInfo
        {
            public string fileType = "VELDADEX-PST";
            public string fileVer = "1.0.0";
        }

        [Serializable]
        public class CPstPileInfo
        {
            public string pileNO = "";//桩编号
            /// <summary>
            /// The default is parsed with an exact format and the invariant culture, so it does not
            /// depend on the machine's regional settings.
            /// </summary>
            public DateTime buildingDate = DateTime.ParseExact("1970-12-31", "yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);
            public float pileLen;//桩长
            public float pileD;//桩径
            public float pileD2;//桩的一个轴长
            public int pileShape;//桩形状。额，暂时写成int了。
            public int tense;//预应力，暂时无用
            public float topElevation;//桩顶标高
            public float bottomElevation;//桩底标高
            public int integrity;//完整性评价；暂时无用
            public float orificeHeight;//开孔高度；暂时无用
            public float holeXpos;//开孔位置，xy坐标；暂时无用
            public float holeYpos;
        }

        [Serializable]
        public class CPstPipeInfo
        {
            public int angle;//径向布置角度。

            public int pipeSymbol;//管编号非法处理标志：最小通道号展开方式
            /// <summary>
            /// The constructor of CPstJobParam adds no entries to chInfo or sectInfo, so this
            /// default count of 4 is not matched by any channel or section entries until callers
            /// add them.
            /// </summary>
            public int pipeCnt = 4;//声测管数量。
        }

        [Serializable]
        public class CPstChInfo
        {
            public bool enable;//通道标志，开或关

            public int pipeNo;//管编号
            public float startDepth;//探头工作起点,自行设置入水量获取。m为单位。
            public int chLaunchStatus;//通道发射状态。暂时无用。
        }

        [Serializable]
        public class CPstSectInfo
        {
            public bool enable;//剖面开关
            public bool visible;//剖面显示开关标志,true-允许显示;false-不允许显示,checkbox中的图示。

            public float pipeSpacing;//声测管间距信息

            public float delay;//通道延时
            public int gain;//通道增益
            public float sysDelay;//初始声时。
        }

        [Serializable]
        public class CPstJobInfo
        {
            public string prjName;//工程名称。
            public DateTime testDate;//测试时间，
            public string company;//公司信息，作为单位信息维护。
            public string person;//测试人员
            public string prjAdd;//工程地点
            //以下为批注信息暂时无用
            public string projector;//工程名称
            public string construction;//施工单位
            public string builder;//建设单位
            public string attorney;//委托单位
            public string supervisor;//监理单位
            public string certificate;//证书号
            public string contract;//合同名称

        }

        /// <summary>
        /// The constructor creates the three info objects and two empty lists. A new CPstJobParam
        /// therefore has non-null children but zero channels and zero sections, and the numeric
        /// settings default to zero or false.
        /// </summary>
        [Serializable]
        public class CPstJobParam
        {
            public CPstJobParam()
            {
                jobInfo = new CPstJobInfo();
                pileInfo= new CPstPileInfo();
                pipeInfo = new CPstPipeInfo();
                chInfo = new List<CPstChInfo>();
                sectInfo = new List<CPstSectInfo>();
            }
            public CPstJobInfo jobInfo;
            public CPstPileInfo pileInfo;
            public CPstPipeInfo pipeInfo;
            public List<CPstChInfo> chInfo;//通道信息
            public List<CPstSectInfo> sectInfo;//剖面信息

            public int standard; //钢筋砼灌注桩质量检测标准
            public float move;//移动步距信息

            public int testMode;//测试方式

            public float highPass;//滤波参数
            public float lowPass;//滤波参数
            public bool digitalFilter;//滤波参数

            public float interval;//采样间隔
            public int sampleLength;//采样长度

            public float pulseWidth;//脉冲宽度，只有高端有
            public int pluseVoltage;//发射电压。
        }

        [Serializable]
        public class CPstPulleyInfo
        {
            public float pulleyD;//滑轮直径
            public float lineD;//电缆直径
            public float perimeter;//标定周长
        }

        [Serializable]
        public class CPstSysAmend
        {
            public float pipeOutD;//声测管外径
            public float pipeInD;//声测管内径
            public float probeOutD;//探头外径
            public float pipeV;//声测管管材波速
            public float waterV;//水的波速
            public float amendTime;//延时修正
        }

        [Serializable]
        public class CPstOther
        {
            public string softName;


        }

        /// <summary>
        /// The constructor creates all three sub-objects, so a caller can reach, for example,
        /// deviceInfo.sysAmend.waterV without a null check. That value stays 0 until it is set.
        /// </summary>
        [Serializable]
        public class CPstDeviceInfo
        {
            public CPstDeviceInfo()
            {
                sysAmend = new CPstSysAmend();
                pulleyInfo = new CPstPulleyInfo();
                other = new CPstOther();
            }
            public CPstSysAmend sysAmend;//系统修正
            public CPstPulleyInfo pulleyInfo;//滑轮和电缆信息
            public CPstOther other;

            public int bkligth;//亮度
        }


        /// <summary>
        /// Every class in this tree carries [Serializable], which runtime serialization such as
        /// BinaryFormatter requires of each object it reaches. A new member whose type lacks the
        /// attribute makes serializing the tree throw. Because that formatter records field names,
        /// renaming a field also breaks reading data saved earlier.
        /// </summary>
        [Serializable]
        public class ylHstCfgDataStructure
        {
            public ylHstCfgDataStructure()
            {
                fileInfo = new CPstFileInfo();
                jobSetting = new CPstJobParam();
                deviceInfo = new CPstDeviceInfo();
            }
            public CPstFileInfo fileInfo;
            public CPstJobParam jobSetting;
            public CPstDeviceInfo deviceInfo;
        }
        #endregion
        #region 单点函数及其关联对象
        /// <summary>
        /// The constructor gives data, backupData and freqData as empty lists, never null. The
        /// samples go into data, and the two other lists are filled separately.
        /// </summary>
        [Serializable]
        public class CPstPointData
        {
            public CPstPointData()
            {
                data = new List<float>();
                backupData = new List<float>();
                freqData = new List<float>();
            }
            public int index;//点号，搜索试要写的
            public float sourDepth;//源通道探头深度，搜索时要写入
            public float destDepth;//接收通道探头深度，搜索时要写入
            public float pipeSpacing;//源井、接受井管间距，源井接受井深度共用，测试前setting设置
            public float interval;//采样间隔，time值与 ylpileJobSetting共用，修改setting deviceInfo导入
            public float firstTime;//首波到时 这些5个。
            public int TimeIndex;
            public float firstAmpTime;
            public float firstAmpVal;
            public int firstAmpIndex;
            public float psd;//主频。
            public int gain;//增益，共用值。
            public float delay;//延时，共用值。
            public int sampleLen;//采样长度，共用值。
            public float moved;//移动量，共用值。
            public long fileIndex;//在文件中的位置-100为头。
            public List<float> data;//数据，是个数组，假设200点或600点、1500点。存储起来；
            public List<float> freqData;//数据，是个数组，存储起来；
            public int freqIndex;
            public float freq;//同一数据，调值起来方便。
            public int backupTimeIndex;//备用波形，不存修改值。
            public int backupAmpIndex;//备用波形，不存修改值。
            public List<float> backupData;//备用波形，不存修改值。

        }
        #endregion
        #region 剖面数据及其相关结构
        /// <summary>
        /// Each criterion (VC, AC, PSD, HF) is a set of three fields: a manual flag, a standard
        /// value and a manual value. The read-only property returns one of the two values depending
        /// on the flag.
        /// </summary>
        [Serializable]
        public class CPstStandardJudge
        {
            public bool isManualVC;//是否人工修正声速
            public float standradVC;//声速临界
            public float manualVC;//人工修正声速
            /// <summary>
            /// For example, with isManualVC true, standradVC 3.5 and manualVC 3.8, VC returns 3.8.
            /// If the flag is cleared, it returns 3.5 again without losing the manual value.
            /// </summary>
            public float VC
            {
                get
                {
                    if (isManualVC)
                        return manualVC;
                    return standradVC;
                }
            }
            public bool isManualAC;//是否人工修正波幅
            public float standradAC;
            public float manualAC;
            public float AC
            {
                get
                {
                    if (isManualAC)
                        return manualAC;
                    return standradAC;
                }
            }
            public bool isManualPSD;//是否人工修正主频
            public float standradPSD;
            public float manualPSD;
            public float PSD
            {
                get
                {
                    if (isManualPSD)
                        return manualPSD;
                    return standradPSD;
                }
            }
            /// <summary>
            /// By default only the VC and AC criteria are shown; PSD and HF default to false and
            /// stay hidden until set.
            /// </summary>
            public bool visibleVC = true;//显示和隐藏声速
            public bool visibleAC = true;
            public bool visiblePSD;
            public bool isManualHF;//是否人工修正
            public float standradHF;
            public float manualHF;
            public float HF
            {
                get
                {
                    if (isManualHF)
                        return manualHF;
                    return standradHF;
                }
            }
            public bool visibleHF;
        }
        /// <summary>
        /// Holds one defect found at a depth, with its kind, severity and a text description. The
        /// three constructors differ in how that text is supplied.
        /// </summary>
        [Serializable]
        public class CPstDefect
        {
            public enum EDefectType
            {
                Convex, //扩径缺陷
                Concave,//缩径缺陷
                Broken,//断桩
                Segregation,//离析
                Crack,//裂纹
                Defect,//普通缺陷
                Mud,//夹泥
                Sediment//沉渣缺陷
            }
            public enum EDefectGrade
            {
                Minor,  //轻微
                Common, //明显
                Serious,//严重
            }

            /// <summary>
            /// Stores the caller's description as given, without checking it against the type or
            /// grade.
            /// </summary>
            public CPstDefect(EDefectType type, EDefectGrade grade, float depth, string desc)
            {
                Type = type;
                Grade = grade;
                Depth = depth;
                Desc = desc;
            }
            /// <summary>
            /// Each instance builds a new Hashtable that maps an int-cast EDefectType to its
            /// display name. Keys are stored as boxed ints, so lookups must also cast to int,
            /// because a boxed enum key would not match them.
            /// </summary>
            public class defectTypeNameList
            {
                public Hashtable ht = new Hashtable();
                public defectTypeNameList()
                {
                    ht.Add((int)CPstDefect.EDefectType.Convex, "扩径缺陷");
                    ht.Add((int)CPstDefect.EDefectType.Concave, "缩径缺陷");
                    ht.Add((int)CPstDefect.EDefectType.Broken, "断桩缺陷");
                    ht.Add((int)CPstDefect.EDefectType.Segregation, "离析缺陷");
                    ht.Add((int)CPstDefect.EDefectType.Crack, "裂纹缺陷");
                    ht.Add((int)CPstDefect.EDefectType.Defect, "普通缺陷");
                    ht.Add((int)CPstDefect.EDefectType.Mud, "夹泥缺陷");
                    ht.Add((int)CPstDefect.EDefectType.Sediment, "沉渣缺陷");
                } 
            }
            /// <summary>
            /// Same scheme as defectTypeNameList, for the three grades, keyed by int-cast
            /// EDefectGrade.
            /// </summary>
            public class defectGradeNameList
            {
                public Hashtable ht = new Hashtable();
                public defectGradeNameList()
                {
                    ht.Add((int)CPstDefect.EDefectGrade.Minor, "轻微");
                    ht.Add((int)CPstDefect.EDefectGrade.Common, "明显");
                    ht.Add((int)CPstDefect.EDefectGrade.Serious, "严重");
                }
            }
            
            /// <summary>
            /// Builds both name tables on every call and composes Desc from depth, grade name and
            /// type name.
            /// </summary>
            public CPstDefect(EDefectType type, EDefectGrade grade, float depth)
            {
                defectTypeNameList dtn = new defectTypeNameList();
                defectGradeNameList dgl = new defectGradeNameList();
                Type = type;
                Grade = grade;
                Depth = depth;
                // Depth is formatted with two decimals. For example, depth 12.345, grade Serious
                // and type Mud give "12.35m处有严重的夹泥缺陷". A cast value missing from a table makes the
                // Hashtable indexer return null, which String.Format prints as empty text.
                Desc = String.Format("{0:f2}m处有{1}的{2}", depth, dgl.ht[(int)grade], dtn.ht[(int)type]);
            }
            /// <summary>
            /// The parameterless form gives a Common-grade general Defect at depth 0 with an empty
            /// description, so Desc is never null.
            /// </summary>
            public CPstDefect()
            {
                Type = CPstDefect.EDefectType.Defect;
                Grade = CPstDefect.EDefectGrade.Common;
                Depth = 0;
                Desc = "";
            }
            public CPstDefect.EDefectType Type;
            public CPstDefect.EDefectGrade Grade;
            public float Depth;
            public string Desc;

        }

        /// <summary>
        /// Its lists and criteria object are created by field initializers rather than in the empty
        /// constructor, so every section starts with no defects, no points and default criteria.
        /// </summary>
        [Serializable]
        public class ylHstSectDataStructure
        {
            public ylHstSectDataStructure()
            {
            }

            public bool enable;//开关剖面
            public int sectNo;//绝对剖面号
            //以下为剖面号信息，查找和保存时使用
            public int sourNO;//声测管号
            public int destNO;
            public float sourStartDepth;//剖面起点
            public float destStartDepth;//剖面起点

            //为适应异形结构增加。
            public List<CPstDefect> defectDepth = new List<CPstDefect>();//缺陷描述。
            //判据初值，取值于桩的样式。
            public CPstStandardJudge StandardJudge = new CPstStandardJudge();
            //波形文件
            public List<CPstPointData> points = new List<CPstPointData>();
        }
        #endregion
        #region 文件结构
        /// <summary>
        /// Acts as the root object of the tree. The constructor creates the configuration and three
        /// empty lists, so a new file has zero sections and zero soil layers.
        /// </summary>
        [Serializable]
        public class ylHstFileDataStructure
        {
            public ylHstFileDataStructure()
            {
                config = new ylHstCfgDataStructure();
                sectData = new List<ylHstSectDataStructure>();
                miseringSoilLayer = new List<CMiseringSoilLayer>();
                hstResultSoilLayer = new List<CHstResultSoilLayer>();
            }
            public ylHstCfgDataStructure config;//配置参数空间给初始化用
            public List<ylHstSectDataStructure> sectData;//数据部分
            public List<CMiseringSoilLayer> miseringSoilLayer;//夹泥分析用
            public List<CHstResultSoilLayer> hstResultSoilLayer;//夹泥分析用
        }
        /// <summary>
        /// The constructor zeroes the depths and thickness and sets both strings to empty, so
        /// sketchFilename and desc are never null on a new layer. thick is stored on its own and is
        /// not computed from startDepth and endDepth.
        /// </summary>
        [Serializable]
        public class CMiseringSoilLayer
        {
            public float startDepth;
            public float endDepth;
            public float thick;
            public string sketchFilename;
            public string desc;
            public CMiseringSoilLayer()
            {
                startDepth = endDepth = thick = 0;
                sketchFilename = "";
                desc = "";
            }
        }
        /// <summary>
        /// As with CMiseringSoilLayer, the constructor starts every numeric field at 0 and
        /// waveExplain as an empty string. No field is derived from another, so callers must set
        /// thick and the speeds themselves.
        /// </summary>
        [Serializable]
        public class CHstResultSoilLayer
        {
            public float startDepth;
            public float endDepth;
            public float thick;
            public float pSpeed;
            public float sSpeed;
            public float poissonRatio;
            public float capacity;
            public float rockSpeed;
            public string waveExplain;
            public CHstResultSoilLayer()
            {
                startDepth = endDepth = thick = 0;
                pSpeed = sSpeed = poissonRatio = capacity = rockSpeed =0;
                waveExplain = "";
            }
        }
        #endregion
    }
}
