using System.Drawing;
using System.Resources;

namespace DataTransfer.Lang
{
    /// <summary>
    /// Strongly typed access to Lang/Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static readonly ResourceManager rm = new ResourceManager("DataTransfer.Lang.Resources", typeof(Resources).Assembly);

        internal static string Connect => rm.GetString("Connect");
        internal static string ConnectedTxt => rm.GetString("ConnectedTxt");
        internal static string Data_Transmission => rm.GetString("Data_Transmission");
        internal static string Device_ID => rm.GetString("Device_ID");
        internal static string Device_Scale => rm.GetString("Device_Scale");
        internal static string DisConnect => rm.GetString("DisConnect");
        internal static string DisConnectedTxt => rm.GetString("DisConnectedTxt");
        internal static string Enter_password => rm.GetString("Enter_password");
        internal static string Enter_username => rm.GetString("Enter_username");
        internal static string Err_Calibration => rm.GetString("Err_Calibration");
        internal static string Err_GetDeviceData => rm.GetString("Err_GetDeviceData");
        internal static string Err_NeedBack => rm.GetString("Err_NeedBack");
        internal static string Err_OpenPort => rm.GetString("Err_OpenPort");
        internal static string Err_SelectDevice => rm.GetString("Err_SelectDevice");
        internal static string Error_UserLogin => rm.GetString("Error_UserLogin");
        internal static string LocalData => rm.GetString("LocalData");
        internal static string Mesurment => rm.GetString("Mesurment");
        internal static string Scale_Library => rm.GetString("Scale_Library");
        internal static string Warnning_Mesure => rm.GetString("Warnning_Mesure");
        internal static string Warnning_NeedMesure => rm.GetString("Warnning_NeedMesure");
        internal static string tx_Logined => rm.GetString("tx_Logined");
        internal static string tx_NotLogin => rm.GetString("tx_NotLogin");
        internal static Bitmap JALNOTEC => (Bitmap)rm.GetObject("JALNOTEC");
        internal static Bitmap ico_连接失败 => (Bitmap)rm.GetObject("ico_连接失败");
        internal static Bitmap ico_连接成功 => (Bitmap)rm.GetObject("ico_连接成功");
        internal static Bitmap 关闭 => (Bitmap)rm.GetObject("关闭");
        internal static Bitmap 最小化 => (Bitmap)rm.GetObject("最小化");
        internal static Bitmap 按钮图标_连接 => (Bitmap)rm.GetObject("按钮图标_连接");
        internal static Bitmap 导航_选中背景 => (Bitmap)rm.GetObject("导航_选中背景");
        internal static Bitmap 导航_刻线库0 => (Bitmap)rm.GetObject("导航_刻线库0");
        internal static Bitmap 导航_刻线库1 => (Bitmap)rm.GetObject("导航_刻线库1");
        internal static Bitmap 导航_刻线管理0 => (Bitmap)rm.GetObject("导航_刻线管理0");
        internal static Bitmap 导航_刻线管理1 => (Bitmap)rm.GetObject("导航_刻线管理1");
        internal static Bitmap 导航_刻线管理3 => (Bitmap)rm.GetObject("导航_刻线管理3");
        internal static Bitmap 导航_数据传输0 => (Bitmap)rm.GetObject("导航_数据传输0");
        internal static Bitmap 导航_数据传输1 => (Bitmap)rm.GetObject("导航_数据传输1");
        internal static Bitmap 导航_数据查看0 => (Bitmap)rm.GetObject("导航_数据查看0");
        internal static Bitmap 导航_数据查看1 => (Bitmap)rm.GetObject("导航_数据查看1");
        internal static Bitmap 导航_测量0 => (Bitmap)rm.GetObject("导航_测量0");
        internal static Bitmap 导航_测量1 => (Bitmap)rm.GetObject("导航_测量1");
        internal static Bitmap 导航_测量3 => (Bitmap)rm.GetObject("导航_测量3");
    }
}
