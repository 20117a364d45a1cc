using System;
using System.IO;
using System.Text;

namespace DataTransfer.Protocol
{
    /// <summary>
    /// One measurement as the device sends it.
    /// </summary>
    public struct MesureInfo
    {
        /// <summary>折射率，整数，小数点位数见 小数点位数</summary>
        public int 测量值;
        public byte 小数点位数;
        /// <summary>温度，单位 0.1 度</summary>
        public short 温度测量值;
        /// <summary>0-摄氏度 / 1-华氏度</summary>
        public byte 温度单位;
        /// <summary>0-正常 / 1-HHH / 2-LLL / 3---- </summary>
        public byte 光路测量报警状态;
        public byte 温度测量报警状态;
        public byte 电池报警状态;

        internal void Write(BinaryWriter w)
        {
            w.Write(测量值); w.Write(小数点位数); w.Write(温度测量值); w.Write(温度单位);
            w.Write(光路测量报警状态); w.Write(温度测量报警状态); w.Write(电池报警状态);
        }

        internal static MesureInfo Read(BinaryReader r)
        {
            MesureInfo mi = new MesureInfo();
            mi.测量值 = r.ReadInt32(); mi.小数点位数 = r.ReadByte(); mi.温度测量值 = r.ReadInt16(); mi.温度单位 = r.ReadByte();
            mi.光路测量报警状态 = r.ReadByte(); mi.温度测量报警状态 = r.ReadByte(); mi.电池报警状态 = r.ReadByte();
            return mi;
        }
    }

    /// <summary>
    /// The device information: serial number, automatic measurement count and the names of its
    /// ten scale slots (an empty slot's name starts with a zero byte).
    /// </summary>
    public struct DeviceInfo
    {
        public byte[] 仪表编号;
        public short 自动测量次数;
        public byte 有效刻线条数;
        public byte[] 刻线1, 刻线2, 刻线3, 刻线4, 刻线5, 刻线6, 刻线7, 刻线8, 刻线9, 刻线10;

        internal void Write(BinaryWriter w)
        {
            w.Write(Protocol.Fixed(仪表编号)); w.Write(自动测量次数); w.Write(有效刻线条数);
            foreach (byte[] name in new[] { 刻线1, 刻线2, 刻线3, 刻线4, 刻线5, 刻线6, 刻线7, 刻线8, 刻线9, 刻线10 })
                w.Write(Protocol.Fixed(name));
        }

        internal static DeviceInfo Read(BinaryReader r)
        {
            DeviceInfo di = new DeviceInfo();
            di.仪表编号 = r.ReadBytes(16); di.自动测量次数 = r.ReadInt16(); di.有效刻线条数 = r.ReadByte();
            di.刻线1 = r.ReadBytes(16); di.刻线2 = r.ReadBytes(16); di.刻线3 = r.ReadBytes(16); di.刻线4 = r.ReadBytes(16); di.刻线5 = r.ReadBytes(16);
            di.刻线6 = r.ReadBytes(16); di.刻线7 = r.ReadBytes(16); di.刻线8 = r.ReadBytes(16); di.刻线9 = r.ReadBytes(16); di.刻线10 = r.ReadBytes(16);
            return di;
        }
    }

    /// <summary>
    /// One scale slot of the device.
    /// </summary>
    public struct ScaleInfo
    {
        public byte 厂家刻线标识;
        public byte[] 刻线名称;
        public byte 刻线单位;
        public byte 刻线小数点;
        public byte 超限报警允许标志;
        public int 折射率上限;
        public int 折射率下限;
        public short 刻线值上限;
        public short 刻线值下限;
        public short[] 刻线表格;
        public byte 温补允许标志;
        public int[] 温补查表值;
        public short[] 温补表格;

        public ScaleInfo(string name)
        {
            厂家刻线标识 = 刻线单位 = 刻线小数点 = 超限报警允许标志 = 温补允许标志 = 0;
            折射率上限 = 折射率下限 = 0;
            刻线值上限 = 刻线值下限 = 0;
            刻线名称 = Protocol.Fixed(Encoding.ASCII.GetBytes(name ?? ""));
            刻线表格 = new short[64];
            温补查表值 = new int[3];
            温补表格 = new short[126];
        }

        internal void Write(BinaryWriter w)
        {
            w.Write(厂家刻线标识); w.Write(Protocol.Fixed(刻线名称)); w.Write(刻线单位); w.Write(刻线小数点); w.Write(超限报警允许标志);
            w.Write(折射率上限); w.Write(折射率下限); w.Write(刻线值上限); w.Write(刻线值下限);
            foreach (short v in 刻线表格) w.Write(v);
            w.Write(温补允许标志);
            foreach (int v in 温补查表值) w.Write(v);
            foreach (short v in 温补表格) w.Write(v);
        }

        internal static ScaleInfo Read(BinaryReader r)
        {
            ScaleInfo si = new ScaleInfo("");
            si.厂家刻线标识 = r.ReadByte(); si.刻线名称 = r.ReadBytes(16); si.刻线单位 = r.ReadByte(); si.刻线小数点 = r.ReadByte(); si.超限报警允许标志 = r.ReadByte();
            si.折射率上限 = r.ReadInt32(); si.折射率下限 = r.ReadInt32(); si.刻线值上限 = r.ReadInt16(); si.刻线值下限 = r.ReadInt16();
            for (int i = 0; i < si.刻线表格.Length; i++) si.刻线表格[i] = r.ReadInt16();
            si.温补允许标志 = r.ReadByte();
            for (int i = 0; i < si.温补查表值.Length; i++) si.温补查表值[i] = r.ReadInt32();
            for (int i = 0; i < si.温补表格.Length; i++) si.温补表格[i] = r.ReadInt16();
            return si;
        }
    }

    /// <summary>
    /// The device's serial protocol. A frame is: start mark 0xAA, command, payload length
    /// (ushort, little-endian), payload, and a checksum, the low byte of the sum of the bytes
    /// from the command to the end of the payload.
    /// </summary>
    public class Protocol
    {
        public enum ProtocolType : byte
        {
            测量 = 0x01,
            校准 = 0x02,
            读取设备信息 = 0x03,
            读取刻线 = 0x04,
            写入刻线 = 0x05,
            设置参数 = 0x06,
            错误 = 0xFF
        }

        public const byte StartMark = 0xAA;
        public const int DeviceInfoSize = 179;
        public const int ScaleInfoSize = 425;
        public const int MesureInfoSize = 11;

        internal static byte[] Fixed(byte[] src)
        {
            byte[] ret = new byte[16];
            if (src != null) Array.Copy(src, ret, Math.Min(16, src.Length));
            return ret;
        }

        /// <summary>
        /// The command frame for a request. The object is the slot number (int) for 读取刻线,
        /// { slot (int), ScaleInfo } for 写入刻线 and the automatic measurement count (int) for
        /// 设置参数; the other commands take none.
        /// </summary>
        public static byte[] GetSendCommand(ProtocolType type, object param)
        {
            MemoryStream payload = new MemoryStream();
            BinaryWriter w = new BinaryWriter(payload);
            if (type == ProtocolType.读取刻线)
            {
                w.Write((byte)(int)param);
            }
            else if (type == ProtocolType.写入刻线)
            {
                object[] p = (object[])param;
                w.Write((byte)(int)p[0]);
                ((ScaleInfo)p[1]).Write(w);
            }
            else if (type == ProtocolType.设置参数)
            {
                w.Write((short)(int)param);
            }
            return MakeFrame(type, payload.ToArray());
        }

        public static byte[] MakeFrame(ProtocolType type, byte[] payload)
        {
            byte[] frame = new byte[payload.Length + 5];
            frame[0] = StartMark;
            frame[1] = (byte)type;
            frame[2] = (byte)(payload.Length & 0xFF);
            frame[3] = (byte)(payload.Length >> 8);
            Array.Copy(payload, 0, frame, 4, payload.Length);
            frame[frame.Length - 1] = Checksum(frame, 1, payload.Length + 3);
            return frame;
        }

        private static byte Checksum(byte[] buf, int start, int count)
        {
            int sum = 0;
            for (int i = start; i < start + count; i++) sum += buf[i];
            return (byte)sum;
        }

        /// <summary>
        /// The type of a reply frame, with o set to its payload: a MesureInfo for 测量, a
        /// DeviceInfo for 读取设备信息, a ScaleInfo for 读取刻线, and the device's result code as
        /// text ("000" is success) for 校准, 写入刻线 and 设置参数. A short, corrupt or unknown
        /// frame gives 错误 with o null.
        /// </summary>
        public static ProtocolType CheckCommand(byte[] buf, ref object o)
        {
            o = null;
            if (buf == null || buf.Length < 5 || buf[0] != StartMark)
                return ProtocolType.错误;
            int len = buf[2] | (buf[3] << 8);
            if (buf.Length < len + 5 || Checksum(buf, 1, len + 3) != buf[len + 4])
                return ProtocolType.错误;
            BinaryReader r = new BinaryReader(new MemoryStream(buf, 4, len));
            ProtocolType type = (ProtocolType)buf[1];
            switch (type)
            {
                case ProtocolType.测量:
                    if (len != MesureInfoSize) return ProtocolType.错误;
                    o = MesureInfo.Read(r);
                    break;
                case ProtocolType.读取设备信息:
                    if (len != DeviceInfoSize) return ProtocolType.错误;
                    o = DeviceInfo.Read(r);
                    break;
                case ProtocolType.读取刻线:
                    if (len != ScaleInfoSize) return ProtocolType.错误;
                    o = ScaleInfo.Read(r);
                    break;
                case ProtocolType.校准:
                case ProtocolType.写入刻线:
                case ProtocolType.设置参数:
                    if (len != 3) return ProtocolType.错误;
                    o = Encoding.ASCII.GetString(buf, 4, 3);
                    break;
                default:
                    return ProtocolType.错误;
            }
            return type;
        }
    }
}
