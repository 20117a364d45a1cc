/*
 * Holds the state of each connected device and converts scale records between three forms: the
 * protocol structs, the DataClass model objects and ScaleInfo itself. DeviceInfo keeps the
 * connection flags and the instrument data read by fromStruct, which rebuilds ten scale slots that
 * are marked only by position. ScaleInfo carries one scale's settings in fixed-size tables.
 * fromStruct/toStruct exchange those tables with the protocol, fromScaleInfoModel/toScaleInfoModel
 * exchange them with the model, and Clone copies them. Setting isConnected to false wipes the
 * instrument data, so that data is valid only while connected.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DataTransfer.Protocol;

namespace DataTransfer
{
    public class DeviceInfo
    {
        public string DevName;
        public string PortName;
        public em_DevType DevType;
        public bool _isConnected;
        public bool isSynchroized;
        public string 仪表编号;
        public int 自动测量次数;
        public int 有效刻线条数;
        public List<ScaleInfo> 有效刻线;
        public bool isMeasurement;
        public DataTransfer.Protocol.MesureInfo mi;
        /// <summary>
        /// Setting false also resets the synchronised flag, the instrument fields and the scale
        /// list, while setting true only stores the flag; writing _isConnected directly skips that
        /// reset.
        /// </summary>
        public bool isConnected {
            get { return _isConnected; }
            set
            {
                _isConnected = value;
                if (!value)
                {
                    isSynchroized = false;
                    仪表编号 = "";
                    自动测量次数 = 0;
                    有效刻线条数 = 0;
                    有效刻线.Clear();
                }
            }
        }
        /// <summary>
        /// For Com devices the port is taken from the digits right after the first "COM" in the
        /// name, e.g. "Port (COM12)" gives "COM12"; with no "COM" or no digits after it the port
        /// stays "COM1".
        /// </summary>
        public DeviceInfo(string name, em_DevType t)
        {
            DevName = name;
            DevType = t;
            if (DevType == em_DevType.Com)
            {
                PortName = "COM1";
                int i = name.IndexOf("COM");
                if (i >= 0)
                {
                    i += 3;
                    string s = "";
                    while (i < name.Length && name[i] >= '0' && name[i] <= '9')
                        s += name[i++];
                    if (s.Length > 0)
                        PortName = "COM" + s;
                }
            }
            _isConnected = false;
            isSynchroized = false;
            有效刻线 = new List<ScaleInfo>();
            isMeasurement = false;
        }
        
        /// <summary>
        /// The instrument number is read up to its first zero byte, or to the whole array if none,
        /// and decoded as ASCII.
        /// </summary>
        public void fromStruct(DataTransfer.Protocol.DeviceInfo di)
        {
            int i = 0;
            while (i < di.仪表编号.Length && di.仪表编号[i] > 0)
                i++;
            仪表编号 = Encoding.ASCII.GetString(di.仪表编号, 0, i);
            自动测量次数 = di.自动测量次数;
            有效刻线条数 = di.有效刻线条数;

            // The list always ends with exactly ten entries in slot order; slot k (1–10) gets
            // position k-1 when the first byte of its array is positive, else -1, e.g. 刻线3[0] == 0
            // makes the third entry -1. Only the position is set; the scale data stays at its
            // defaults.
            有效刻线.Clear();
            if (di.刻线1[0] > 0) 有效刻线.Add(new ScaleInfo(0)); else 有效刻线.Add(new ScaleInfo(-1));
            if (di.刻线2[0] > 0) 有效刻线.Add(new ScaleInfo(1)); else 有效刻线.Add(new ScaleInfo(-1));
            if (di.刻线3[0] > 0) 有效刻线.Add(new ScaleInfo(2)); else 有效刻线.Add(new ScaleInfo(-1));
            if (di.刻线4[0] > 0) 有效刻线.Add(new ScaleInfo(3)); else 有效刻线.Add(new ScaleInfo(-1));
            if (di.刻线5[0] > 0) 有效刻线.Add(new ScaleInfo(4)); else 有效刻线.Add(new ScaleInfo(-1));
            if (di.刻线6[0] > 0) 有效刻线.Add(new ScaleInfo(5)); else 有效刻线.Add(new ScaleInfo(-1));
            if (di.刻线7[0] > 0) 有效刻线.Add(new ScaleInfo(6)); else 有效刻线.Add(new ScaleInfo(-1));
            if (di.刻线8[0] > 0) 有效刻线.Add(new ScaleInfo(7)); else 有效刻线.Add(new ScaleInfo(-1));
            if (di.刻线9[0] > 0) 有效刻线.Add(new ScaleInfo(8)); else 有效刻线.Add(new ScaleInfo(-1));
            if (di.刻线10[0] > 0) 有效刻线.Add(new ScaleInfo(9)); else 有效刻线.Add(new ScaleInfo(-1));
        }
    }
    public class ScaleInfo
    {
        /// <summary>
        /// Slot index 0–9, or -1 for an empty slot as set by DeviceInfo.fromStruct.
        /// </summary>
        public int position;
        public long scaleId;
        public byte 厂家刻线标识;//(0-系统 / 1-用户) 
        public string 刻线名称;			// 1
	    public byte 刻线单位; 		//  2
	    public byte 刻线小数点; 	// 3
	    public byte 超限报警允许标志; // 4
	    public int 折射率上限; 		// 5
	    public int 折射率下限; 		// 6
	    public short 刻线值上限; 		//  7
	    public short 刻线值下限; 		//  8
	    public short[] 刻线表格;
	    public byte 温补允许标志;// 10
	    public int[] 温补查表值;
	    public short[] 温补表格;
        /// <summary>
        /// The table sizes fixed here, 64, 3 and 126, are the exact counts every copy in this class
        /// uses.
        /// </summary>
        public ScaleInfo(int pt)
        {
            scaleId = 0;
            position = pt;
            刻线表格 = new short[64];
            温补查表值 = new int[3];
            温补表格 = new short[126];
        }
        public void fromStruct(DataTransfer.Protocol.ScaleInfo si)
        {
            // The name length stops at the first zero byte and is capped at 16, e.g. "Brix\0"
            // gives 4; with no zero in the first 16 bytes all 16 are taken.
            int i = 0;
            while (si.刻线名称[i] > 0)
            {
                i++;
                if (i > 15)
                    break;
            }
            厂家刻线标识 = si.厂家刻线标识;
            刻线名称 = Encoding.ASCII.GetString(si.刻线名称, 0, i);
            刻线单位 = si.刻线单位;
            刻线小数点 = si.刻线小数点;
            超限报警允许标志 = si.超限报警允许标志;
            折射率上限 = si.折射率上限;
            折射率下限 = si.折射率下限;
            刻线值上限 = si.刻线值上限;
            刻线值下限 = si.刻线值下限;
            
            // Array.Copy moves this object's table length, so it throws if the struct's array is
            // shorter.
            Array.Copy(si.刻线表格, 刻线表格, 刻线表格.Length);

            温补允许标志 = si.温补允许标志;
            Array.Copy(si.温补查表值, 温补查表值, 温补查表值.Length);
            Array.Copy(si.温补表格, 温补表格, 温补表格.Length);            
        }
        public DataTransfer.Protocol.ScaleInfo toStruct()
        {
            // Neither position nor scaleId goes into the struct.
            DataTransfer.Protocol.ScaleInfo si = new DataTransfer.Protocol.ScaleInfo(刻线名称);
            
            si.厂家刻线标识 = 厂家刻线标识;
            si.刻线单位 = 刻线单位;
            si.刻线小数点 = 刻线小数点;
            si.超限报警允许标志 = 超限报警允许标志;
            si.折射率上限 = 折射率上限;
            si.折射率下限 = 折射率下限;
            si.刻线值上限 = 刻线值上限;
            si.刻线值下限 = 刻线值下限;
            Array.Copy(刻线表格, si.刻线表格, 刻线表格.Length);
            si.温补允许标志 = 温补允许标志;
            Array.Copy(温补查表值, si.温补查表值, 温补查表值.Length);
            Array.Copy(温补表格, si.温补表格, 温补表格.Length);
                
            return si;
        }

        /// <summary>
        /// Each table loop copies min(table length, model count) entries; any entries past the
        /// model's count keep their earlier values rather than being zeroed, and position is left
        /// unchanged.
        /// </summary>
        public void fromScaleInfoModel(DataClass.Model.ScaleInfo si)
        {
            scaleId = si.ID;
            厂家刻线标识 = (byte)si.IsSystem;
            刻线名称 = si.ScaleName;
            刻线单位 = (byte)si.ScaleUnit;
            刻线小数点 = (byte)si.ScalePoint;
            超限报警允许标志 = (byte)si.IsOver;
            折射率上限 = (int)si.RefractiveIndexR;
            折射率下限 = (int)si.RefractiveIndexL;
            刻线值上限 = (short)si.ScaleR;
            刻线值下限 = (short)si.ScaleL;
            int i = 0;
            for (; i < 刻线表格.Length && i < si.RefractiveTable.Count; i++)
            {
                刻线表格[i] = (short)si.RefractiveTable[i].Scale;
            }
            温补允许标志 = (byte)si.IsTC;
            i = 0;
            for (; i < 温补查表值.Length && i < si.ScaleTemperatureLookUpTable.Count; i++)
            {
                温补查表值[i] = (int)si.ScaleTemperatureLookUpTable[i].TemperatureLookUp;
            }
            i = 0;
            for (; i < 温补表格.Length && i < si.ScaleTemperatureTable.Count; i++)
            {
                温补表格[i] = (short)si.ScaleTemperatureTable[i].Temperature;
            }
        }

        /// <summary>
        /// All 64 refractive rows are always added, but the two temperature tables are added only
        /// when the flag equals exactly 1, so any other value leaves them out.
        /// </summary>
        public DataClass.Model.ScaleInfo toScaleInfoModel()
        {
            DataClass.Model.ScaleInfo si = new DataClass.Model.ScaleInfo();
            si.ID = scaleId;
            si.IsSystem = 厂家刻线标识;
            
            si.ScaleName = 刻线名称;
            si.ScaleUnit = 刻线单位;
            si.ScalePoint = 刻线小数点;
            si.IsOver = 超限报警允许标志;
            si.RefractiveIndexR = 折射率上限;
            si.RefractiveIndexL = 折射率下限;
            si.ScaleR = 刻线值上限;
            si.ScaleL = 刻线值下限;
            int i = 0;
            for (; i < 刻线表格.Length; i++)
            {
                DataClass.Model.RefractiveTable rt = new DataClass.Model.RefractiveTable();
                rt.Scale = 刻线表格[i];
                si.RefractiveTable.Add(rt);
            }
            si.IsTC = 温补允许标志;
            if (si.IsTC == 1)
            {
                i = 0;
                for (; i < 温补查表值.Length; i++)
                {
                    DataClass.Model.ScaleTemperatureLookUpTable stlu = new DataClass.Model.ScaleTemperatureLookUpTable();
                    stlu.TemperatureLookUp = 温补查表值[i];
                    si.ScaleTemperatureLookUpTable.Add(stlu);
                }
                i = 0;
                for (; i < 温补表格.Length; i++)
                {
                    DataClass.Model.ScaleTemperatureTable stt = new DataClass.Model.ScaleTemperatureTable();
                    stt.Temperature = 温补表格[i];
                    si.ScaleTemperatureTable.Add(stt);
                }
            }
            return si;
        }
        /// <summary>
        /// The arrays are copied into the new object's own arrays, so changing the clone's tables
        /// does not affect the original; the name string is shared, which is harmless because
        /// strings are immutable.
        /// </summary>
        public ScaleInfo Clone()
        {
            ScaleInfo si = new ScaleInfo(position);
            si.scaleId = scaleId;
            si.刻线名称 = 刻线名称;
            si.厂家刻线标识 = 厂家刻线标识;
            si.刻线单位 = 刻线单位;
            si.刻线小数点 = 刻线小数点;
            si.超限报警允许标志 = 超限报警允许标志;
            si.折射率上限 = 折射率上限;
            si.折射率下限 = 折射率下限;
            si.刻线值上限 = 刻线值上限;
            si.刻线值下限 = 刻线值下限;
            Array.Copy(刻线表格, si.刻线表格, 刻线表格.Length);
            si.温补允许标志 = 温补允许标志;
            Array.Copy(温补查表值, si.温补查表值, 温补查表值.Length);
            Array.Copy(温补表格, si.温补表格, 温补表格.Length);
            return si;
        }
    }
}
