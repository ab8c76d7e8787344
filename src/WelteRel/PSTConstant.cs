/*
 * Holds shared limits, file suffixes and default values as constants and static read-only fields,
 * so other classes read one copy; maxSectionCnt sizes the per-section time amend array in
 * ylHstCOperate.
 */
using System;

namespace WelteRel
{
    public class PSTConstant
    {
        public const int maxChannelCnt = 3;
        public const int maxSectionCnt = 2;

        public static readonly bool enbase64encoding = false;

        public static readonly String HSTFileSuffix = ".HST";
        public static readonly String HSDFileSuffix = ".HSD";
        public static readonly String HSSFileSuffix = ".HSS";
        public static readonly String HSRFileSuffix = ".HSR";

        public static readonly String PSTFileSuffix = ".PST";
        public static readonly String PSDFileSuffix = ".PSD";
        public static readonly String PSSFileSuffix = ".PSS";
        public static readonly String PSRFileSuffix = ".PSR";

        /// <summary>
        /// Fixed during type initialization from the working directory at that moment, so a later
        /// change of directory does not move this path.
        /// </summary>
        public static readonly String LOCAL_CFG_FILE = Environment.CurrentDirectory + "\\hst.cfg";
        public static readonly float maxPointVal = 2048;

        public static readonly float A0dB = 0.000025F; //新国标

        public static readonly int maxDefectCnt = 5;
        public static readonly int defFreq = 40000;

        public static readonly String localCfgFileVer = "1.0.3"; //本地存储配置文件的版本号

        public static readonly float smoothParam = 7f;

        public static readonly float fDefJudgeLiminalVal = 100;
    }
}
