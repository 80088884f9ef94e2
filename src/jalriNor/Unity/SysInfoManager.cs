/*
 * Sorts the device into a performance level once, on the first read of GetSysLevel, using screen
 * size and the AndroidManager version checks, and caches the result in a static field. The Is
 * properties are shortcuts over that level; IsSysLevelVeryLow is true for both VeryLow and Low.
 */
using UnityEngine;
using yX.Devs;

namespace jalriNor.Unity
{
    public class SysInfoManager
    {
        public enum SysLevel
        {
            VeryLow, Low, Mid, High
        }

        /// <summary>
        /// Low only until the first read runs Init, which always overwrites it.
        /// </summary>
        private static SysLevel sSysLevel = SysLevel.Low;

        public static SysLevel GetSysLevel
        {
            get
            {
                if (!sInited)
                {
                    // The flag is set before Init runs, so Init runs at most once.
                    sInited = true;
                    Init();
                }
                return sSysLevel;
            }
        }

        public static bool IsSysLevelHighOrMid
        {
            get { return IsSysLevelHigh || IsSysLevelMid; }
        }

        public static bool IsSysLevelVeryLow
        {
            get { return GetSysLevel == SysLevel.VeryLow || GetSysLevel == SysLevel.Low; }
        }

        public static bool IsSysLevelHigh
        {
            get { return GetSysLevel == SysLevel.High; }
        }

        public static bool IsSysLevelMid
        {
            get { return GetSysLevel == SysLevel.Mid; }
        }


        private static bool sInited = false;

        private static string sLowDeviceModels = "motorola ME811";
        private static string sLowGraphicsDeviceName = "";
        private static string sLowProcessorType = "ARMv6-compatible processor";

        /// <summary>
        /// 判断设备是否M811
        /// </summary>
        public static bool IsMe811
        {
            get
            {
                // True when the reported model appears anywhere within sLowDeviceModels, a
                // substring test rather than an equality test.
                return sLowDeviceModels.Contains(SystemInfo.deviceModel);
            }
        }

        private static void Init()
        {
            Devs.Logger.D("SystemInfo.deviceModel:" + SystemInfo.deviceModel);
            // Starts at High and lowers the level by the first rule that matches; when the version
            // checks pass, those screen rules are skipped.
            sSysLevel = SysLevel.High;

            if (!AndroidManager.Instance.IsHigherThan23())
            {
                // One dimension at or below its limit is enough, e.g. an 800x240 screen is
                // VeryLow.
                if (Screen.width <= 450 || Screen.height <= 240)
                {
                    sSysLevel = SysLevel.VeryLow;
                    return;
                }
            }

            if (!AndroidManager.Instance.IsHigherThan23())
            {
                // e.g. 854x480 or 960x480 lands here as Low.
                if (Screen.width <= 854 || Screen.height <= 480)
                {
                    sSysLevel = SysLevel.Low;
                    return;
                }
            }

            if (!AndroidManager.Instance.IsHigherThan50())
            {
                // Last rule: a width up to 1280 or a height up to 800 gives Mid, e.g. 1280x720; a
                // 1920x1080 screen stays High.
                if (Screen.width <= 1280 || Screen.height <= 800)
                {
                    sSysLevel = SysLevel.Mid;
                }
            }
        }
    }

}
