/*
 * Process-wide static settings for acquisition re-arming and data-file output, plus colors packed
 * as integers with one byte per component, lowest byte first. IOCompYellow, for example, sets the
 * two lowest bytes to 255, giving 65535. ProcessTick has an empty body.
 */
using System.Runtime.InteropServices;

namespace VScope
{
    [GuidAttribute("65B41509-1818-413b-8B93-246220E4F5E7")] 
    internal sealed class Module1
    {
        internal static bool AutoRearmAcquisition;
        internal static long AcquisitionRearmCount;
        internal static bool WriteDataToFile;
        internal static string DataFilePath;
        internal static string DataFileName;
        internal static bool AcquisitionDisarmed;
        /// <summary>
        /// Components are combined by shifting 8 bits per byte position and adding.
        /// </summary>
        internal static int IOCompAqua = (255 << 16) + (255 << 8);
        internal static int IOCompRed = (255 << 0);
        internal static int IOCompGreen = 4259584;
        internal static int IOCompYellow = (255 << 8) + (255 << 0);
        internal static int IOCompOrange = (128 << 8) + (255 << 0);
        internal static int IOCompBlue = 16744448;
        internal static int IOCompMagenta = 16711808;
        internal static int IOCompFucia = 8388863;
        internal static int IOCompPink = 16744704;
        internal static int IOCompGray = 12632256;
        internal static int IOCompPeach = 8421631;
        internal static int IOCompLime = 8452016;
        internal static int IOCompHotPink = 1611935;
        internal static int IOCompTorquoise = 8421376;
        internal static int IOCompSlate = 16744576;
        internal static int IOCompBrown = 4210816;
        internal static int IOCompWhite = 255 + (255 << 8) + (255 << 16);

        static internal void ProcessTick()
        {
        }
    }
}
