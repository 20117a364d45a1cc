/*
 * Checks how Protocol builds command frames and parses reply frames, how the device and scale
 * structs convert to bytes and back, and how RITcTable.RiTcCal corrects for temperature. Payload
 * turns a struct into bytes with its Write method so that MakeFrame can wrap them as a device
 * reply for CheckCommand. CheckCommand returns the frame's type and puts the parsed payload in its
 * ref argument, and it gives 错误 with null for bad frames.
 */
using System;
using System.Linq;
using System.Text;
using DataTransfer.myClass;
using DataTransfer.Protocol;
using Xunit;
using P = DataTransfer.Protocol.Protocol;

namespace DataTransferTests
{
    public class ProtocolTests
    {
        private static byte[] Payload(Action<System.IO.BinaryWriter> write)
        {
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            write(new System.IO.BinaryWriter(ms));
            return ms.ToArray();
        }

        [Fact]
        public void CommandFramesCarryTypeLengthPayloadAndChecksum()
        {
            Assert.Equal(new byte[] { 0xAA, 0x04, 0x01, 0x00, 0x03, 0x08 }, P.GetSendCommand(P.ProtocolType.读取刻线, 3));
            Assert.Equal(new byte[] { 0xAA, 0x06, 0x02, 0x00, 0x05, 0x00, 0x0D }, P.GetSendCommand(P.ProtocolType.设置参数, 5));
            Assert.Equal(new byte[] { 0xAA, 0x01, 0x00, 0x00, 0x01 }, P.GetSendCommand(P.ProtocolType.测量, null));
            byte[] write = P.GetSendCommand(P.ProtocolType.写入刻线, new object[] { 9, new DataTransfer.Protocol.ScaleInfo("Brix") });
            // The payload of 写入刻线 is the slot byte plus one whole struct of ScaleInfoSize bytes.
            // The slot is at byte 4, the struct starts at byte 5, and the name is expected from
            // byte 6.
            Assert.Equal(P.ScaleInfoSize + 1, write[2] | write[3] << 8);
            Assert.Equal(9, write[4]);
            Assert.Equal("Brix", Encoding.ASCII.GetString(write, 6, 4));
        }

        [Fact]
        public void RepliesGiveTheirPayloadAndBadFramesGiveError()
        {
            MesureInfo mi = new MesureInfo { 测量值 = 135000, 小数点位数 = 5, 温度测量值 = 250, 光路测量报警状态 = 2 };
            object o = null;
            // The measurement struct goes through a reply frame and back with each checked field
            // unchanged.
            Assert.Equal(P.ProtocolType.测量, P.CheckCommand(P.MakeFrame(P.ProtocolType.测量, Payload(mi.Write)), ref o));
            MesureInfo back = (MesureInfo)o;
            Assert.Equal(135000, back.测量值);
            Assert.Equal(250, back.温度测量值);
            Assert.Equal(2, back.光路测量报警状态);

            // The 校准 reply gives its payload as a string.
            Assert.Equal(P.ProtocolType.校准, P.CheckCommand(P.MakeFrame(P.ProtocolType.校准, Encoding.ASCII.GetBytes("002")), ref o));
            Assert.Equal("002", o);

            byte[] good = P.MakeFrame(P.ProtocolType.写入刻线, Encoding.ASCII.GetBytes("000"));
            byte[] corrupt = (byte[])good.Clone();
            // Flipping a single payload bit must be caught, which gives 错误 and clears o.
            corrupt[5] ^= 1;
            Assert.Equal(P.ProtocolType.错误, P.CheckCommand(corrupt, ref o));
            Assert.Null(o);
            // A frame cut to six bytes is rejected.
            Assert.Equal(P.ProtocolType.错误, P.CheckCommand(good.Take(6).ToArray(), ref o));
            // A frame whose type is the raw value 0x33 is rejected, and so is a 测量 frame whose
            // payload is only three bytes long.
            Assert.Equal(P.ProtocolType.错误, P.CheckCommand(P.MakeFrame((P.ProtocolType)0x33, new byte[3]), ref o));
            Assert.Equal(P.ProtocolType.错误, P.CheckCommand(P.MakeFrame(P.ProtocolType.测量, new byte[3]), ref o));
            Assert.Null(o);
        }

        [Fact]
        public void DeviceAndScaleStructsConvertThroughFrames()
        {
            DataTransfer.Protocol.DeviceInfo di = new DataTransfer.Protocol.DeviceInfo
            {
                仪表编号 = Encoding.ASCII.GetBytes("SN42"), 自动测量次数 = 4, 有效刻线条数 = 1,
                刻线3 = Encoding.ASCII.GetBytes("Brix")
            };
            object o = null;
            Assert.Equal(P.ProtocolType.读取设备信息, P.CheckCommand(P.MakeFrame(P.ProtocolType.读取设备信息, Payload(di.Write)), ref o));
            // The port name is taken from the parentheses in the description.
            DataTransfer.DeviceInfo dev = new DataTransfer.DeviceInfo("USB Serial (COM12)", DataTransfer.em_DevType.Com);
            dev.fromStruct((DataTransfer.Protocol.DeviceInfo)o);
            Assert.Equal("COM12", dev.PortName);
            Assert.Equal("SN42", dev.仪表编号);
            Assert.Equal(4, dev.自动测量次数);
            // Only 刻线3 holds a name, and it shows up at index 2 with position 2. The empty slots
            // have position -1.
            Assert.Equal(new[] { -1, -1, 2, -1, -1, -1, -1, -1, -1, -1 }, dev.有效刻线.Select(s => s.position));

            DataTransfer.ScaleInfo si = new DataTransfer.ScaleInfo(2) { 刻线名称 = "Brix", 厂家刻线标识 = 1, 折射率上限 = 19199, 刻线值下限 = -5, 温补允许标志 = 1 };
            si.刻线表格[63] = 9000;
            si.温补查表值[2] = 9000;
            si.温补表格[125] = 168;
            // The struct bytes are cut out of a write frame and wrapped again as a 读取刻线 reply. The
            // round trip checks the name, a negative lower limit and array entries near the ends
            // of their tables.
            byte[] write = P.GetSendCommand(P.ProtocolType.写入刻线, new object[] { 2, si.toStruct() });
            Assert.Equal(P.ProtocolType.读取刻线, P.CheckCommand(P.MakeFrame(P.ProtocolType.读取刻线, write.Skip(5).Take(P.ScaleInfoSize).ToArray()), ref o));
            DataTransfer.ScaleInfo read = new DataTransfer.ScaleInfo(2);
            read.fromStruct((DataTransfer.Protocol.ScaleInfo)o);
            Assert.Equal("Brix", read.刻线名称);
            Assert.Equal(1, read.厂家刻线标识);
            Assert.Equal(19199, read.折射率上限);
            Assert.Equal(-5, read.刻线值下限);
            Assert.Equal(9000, read.刻线表格[63]);
            Assert.Equal(9000, read.温补查表值[2]);
            Assert.Equal(168, read.温补表格[125]);
        }

        [Fact]
        public void RiTcCalShiftsWaterToItsReadingAt20()
        {
            // Four different readings at four temperatures all give 299, and at 20 the reading
            // comes back unchanged. The last call checks a fractional temperature with another
            // value.
            Assert.Equal(299, RITcTable.RiTcCal(250, 25));
            Assert.Equal(299, RITcTable.RiTcCal(299, 20));
            Assert.Equal(299, RITcTable.RiTcCal(395, 0));
            Assert.Equal(299, RITcTable.RiTcCal(61, 40));
            Assert.Equal(1299, RITcTable.RiTcCal(1319, 17.5));
        }
    }
}
