// Stand-in for the EIBA Falcon COM library (EIBA.Interop.Falcon) and the KNX bus behind it.
// Falcon is a Windows COM server and is not served here. This file gives the types and members the
// program calls, as plain managed classes. The interfaces the connection manager lists and the
// devices on the bus come from Falcon.ini beside the program's .exe (see that file for its format).
// Memory and property writes are kept by the simulated device for the run, and a read returns what
// was written or what Falcon.ini holds. Group writes are recorded in FalconBus.GroupWrites and reach
// the DALI gateway on the bus: the one behind the USB interface stand-in (Hid.OnBusGroupWrite) and,
// as a KNXnet/IP routing indication, the KNXnet/IP gateway stand-in at the address of
// DaliGateway.ini; each answers on the receive path of its own link.
// The licence string a caller passes to CreateInstanceLic is passed on to the object, not checked.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace EIBA.Interop.Falcon
{
    public enum tagCLSCTX
    {
        CLSCTX_LOCAL_SERVER = 4
    }

    /// <summary>
    /// The program names the normal connection mode twice: cmEibConnection and
    /// ConnectionModeNormalAPDU are one value.
    /// </summary>
    public enum ConnectionMode
    {
        ConnectionModeNormalAPDU = 0,
        cmEibConnection = 0,
        ConfigTest = 1,
        ConfigureDlg = 2
    }

    /// <summary>
    /// OK and DeviceOpenError_DeviceOpenOk are one value.
    /// </summary>
    public enum DeviceOpenError
    {
        OK = 0,
        DeviceOpenError_DeviceOpenOk = 0,
        DeviceOpenError_DeviceOpenFailed = 1
    }

    /// <summary>
    /// KNX property data types. PDT_GENERIC_01..0A hold 1..10 bytes per element.
    /// </summary>
    public enum EibPropertyDataType
    {
        PDT_GENERIC_06 = 0x16
    }

    public enum Priority
    {
        PriorityLow = 3
    }

    /// <summary>
    /// One interface of the connection manager.
    /// </summary>
    public struct FalconConnection
    {
        public string Name;
        public Guid guidEdi;
        public string Parameters;
    }

    public interface IConnectionManager
    {
        int Count { get; }
        FalconConnection Item(int index);
        FalconConnection GetDefaultConnection();
        FalconConnection GetConnection(string name, int flags);
        void SetAsDefaultConnection(string name);
    }

    /// <summary>
    /// Lists the [ConnectionN] sections of Falcon.ini, read anew for each manager.
    /// </summary>
    public class ConnectionManagerClass : IConnectionManager
    {
        private List<FalconSettings.Interface> interfaces;
        private string defaultName;

        public ConnectionManagerClass()
        {
            FalconSettings settings = FalconSettings.Load();
            interfaces = settings.Interfaces;
            defaultName = settings.DefaultName;
        }

        public int Count
        {
            get { return interfaces.Count; }
        }

        public FalconConnection Item(int index)
        {
            return interfaces[index].Connection;
        }

        /// <summary>
        /// The connection named by Default in Falcon.ini, or the first one when that name is not listed.
        /// With no connections at all, an empty FalconConnection.
        /// </summary>
        public FalconConnection GetDefaultConnection()
        {
            foreach (FalconSettings.Interface item in interfaces)
            {
                if (item.Connection.Name == defaultName)
                    return item.Connection;
            }
            if (interfaces.Count > 0)
                return interfaces[0].Connection;
            return new FalconConnection();
        }

        public FalconConnection GetConnection(string name, int flags)
        {
            foreach (FalconSettings.Interface item in interfaces)
            {
                if (item.Connection.Name == name)
                    return item.Connection;
            }
            throw new ArgumentException("No connection named \"" + name + "\".");
        }

        /// <summary>
        /// Saves the name as Default in Falcon.ini, so it stays the default in later runs.
        /// </summary>
        public void SetAsDefaultConnection(string name)
        {
            foreach (FalconSettings.Interface item in interfaces)
            {
                if (item.Connection.Name == name)
                {
                    FalconSettings.SaveDefault(name);
                    defaultName = name;
                    return;
                }
            }
            throw new ArgumentException("No connection named \"" + name + "\".");
        }
    }

    public class ConnectionManager : ConnectionManagerClass
    {
    }

    public interface ClassCreator
    {
        object CreateInstanceLic(string progId, tagCLSCTX clsContext, string serverName, string license);
    }

    public class ClassCreatorClass : ClassCreator
    {
        /// <summary>
        /// Only "Falcon.ConnectionObject" is served. The licence goes with the new object.
        /// </summary>
        public object CreateInstanceLic(string progId, tagCLSCTX clsContext, string serverName, string license)
        {
            if (progId == "Falcon.ConnectionObject")
                return new FalconConnectionObject(license);
            throw new ArgumentException("Class \"" + progId + "\" is not registered.");
        }
    }

    public interface IConnection
    {
        ConnectionMode Mode { get; set; }
        string TargetAddress { get; set; }
        DeviceOpenError Open2(Guid guidEdi, object parameters);
    }

    public interface IConnectionCustom : IConnection
    {
    }

    public interface IConnectionCustom3 : IConnectionCustom
    {
        int MaxAPDULengthSupported { get; }
        int MaxAPDULengthToUse { get; set; }
    }

    /// <summary>
    /// The object behind "Falcon.ConnectionObject". Open2 opens the interface whose Edi and Parameters
    /// are given; it fails for one not listed or listed with Reachable=0.
    /// </summary>
    internal class FalconConnectionObject : IConnectionCustom3
    {
        private readonly string license;
        private FalconSettings.Interface opened;
        private int maxApduToUse = 15;

        public FalconConnectionObject(string license)
        {
            this.license = license;
        }

        public string License
        {
            get { return license; }
        }

        public ConnectionMode Mode { get; set; }

        public string TargetAddress { get; set; }

        public DeviceOpenError Open2(Guid guidEdi, object parameters)
        {
            opened = null;
            string strParameters = parameters == null ? "" : parameters.ToString();
            foreach (FalconSettings.Interface item in FalconSettings.Load().Interfaces)
            {
                if (item.Connection.guidEdi == guidEdi && item.Connection.Parameters == strParameters)
                {
                    if (!item.Reachable)
                        return DeviceOpenError.DeviceOpenError_DeviceOpenFailed;
                    opened = item;
                    return DeviceOpenError.OK;
                }
            }
            return DeviceOpenError.DeviceOpenError_DeviceOpenFailed;
        }

        public int MaxAPDULengthSupported
        {
            get { return Interface.MaxApdu; }
        }

        public int MaxAPDULengthToUse
        {
            get { return maxApduToUse; }
            set { maxApduToUse = value; }
        }

        /// <summary>
        /// The open interface; throws when Open2 has not succeeded.
        /// </summary>
        public FalconSettings.Interface Interface
        {
            get
            {
                if (opened == null)
                    throw new InvalidOperationException("The connection is not open.");
                return opened;
            }
        }

        /// <summary>
        /// The device at TargetAddress; throws, as a device that does not answer, when there is none.
        /// </summary>
        public FalconDevice Device
        {
            get
            {
                FalconSettings.Interface item = Interface;
                FalconDevice device = FalconBus.FindDevice(TargetAddress);
                if (device == null)
                    throw new TimeoutException("Device " + TargetAddress + " does not answer on " + item.Connection.Name + ".");
                return device;
            }
        }

        public static FalconConnectionObject From(IConnection connection)
        {
            FalconConnectionObject conn = connection as FalconConnectionObject;
            if (conn == null)
                throw new InvalidOperationException("No connection.");
            return conn;
        }
    }

    public interface IMemoryAccess
    {
        IConnection Connection { get; set; }
        object Read(int length, int address);
        void Write(int address, object data);
    }

    /// <summary>
    /// Memory of the device at the connection's TargetAddress.
    /// </summary>
    public class MemoryAccessClass : IMemoryAccess
    {
        public IConnection Connection { get; set; }

        /// <summary>
        /// Returns length bytes from address on, as byte[].
        /// </summary>
        public object Read(int length, int address)
        {
            return FalconConnectionObject.From(Connection).Device.ReadMemory(address, length);
        }

        /// <summary>
        /// data is a byte[] or a string of decimal byte values separated by spaces.
        /// </summary>
        public void Write(int address, object data)
        {
            FalconConnectionObject.From(Connection).Device.WriteMemory(address, FalconBus.ToBytes(data));
        }
    }

    public interface IPropertyAccess
    {
        IConnection Connection { get; set; }
        object Read(int objectIndex, int propertyId, EibPropertyDataType dataType, int count, int start);
        void Write(int objectIndex, int propertyId, EibPropertyDataType dataType, int count, int start, object data, bool flag);
    }

    /// <summary>
    /// Properties of the device at the connection's TargetAddress. Elements are numbered from 1.
    /// </summary>
    public class PropertyAccess : IPropertyAccess
    {
        public IConnection Connection { get; set; }

        /// <summary>
        /// Returns count elements from element start on, as byte[].
        /// </summary>
        public object Read(int objectIndex, int propertyId, EibPropertyDataType dataType, int count, int start)
        {
            return FalconConnectionObject.From(Connection).Device.ReadProperty(objectIndex, propertyId, FalconBus.ElementSize(dataType), count, start);
        }

        /// <summary>
        /// data is a byte[] or a string of decimal byte values separated by spaces, count elements
        /// long. The only caller passes false for the last argument; the stand-in does nothing with it.
        /// </summary>
        public void Write(int objectIndex, int propertyId, EibPropertyDataType dataType, int count, int start, object data, bool flag)
        {
            FalconConnectionObject.From(Connection).Device.WriteProperty(objectIndex, propertyId, FalconBus.ElementSize(dataType), count, start, FalconBus.ToBytes(data));
        }
    }

    /// <summary>
    /// The device at the connection's TargetAddress as a whole.
    /// </summary>
    public class DeviceClass
    {
        public IConnection Connection { get; set; }

        public void Reset()
        {
            FalconConnectionObject.From(Connection).Device.Reset();
        }
    }

    public interface IGroupDataTransfer
    {
        IConnection Connection { get; set; }
        void Write(object groupAddress, Priority priority, int routingCounter, bool flag, object data);
    }

    /// <summary>
    /// Sends group telegrams through the open connection; each is recorded in FalconBus.GroupWrites.
    /// </summary>
    public class GroupDataTransferClass : IGroupDataTransfer
    {
        public IConnection Connection { get; set; }

        /// <summary>
        /// groupAddress is "main/middle/sub"; data a byte[] or a string of decimal byte values
        /// separated by spaces.
        /// </summary>
        public void Write(object groupAddress, Priority priority, int routingCounter, bool flag, object data)
        {
            FalconSettings.Interface item = FalconConnectionObject.From(Connection).Interface;
            FalconGroupWrite write = new FalconGroupWrite();
            write.Interface = item.Connection.Name;
            write.GroupAddress = Convert.ToString(groupAddress);
            write.Priority = priority;
            write.RoutingCounter = routingCounter;
            write.Flag = flag;
            write.Data = FalconBus.ToBytes(data);
            lock (FalconBus.SyncRoot)
                FalconBus.GroupWrites.Add(write);
            FalconBus.ToDaliGateways(write);
        }
    }

    public class GroupDataTransfer : GroupDataTransferClass
    {
    }

    /// <summary>
    /// One group telegram sent on the bus.
    /// </summary>
    public class FalconGroupWrite
    {
        public string Interface;
        public string GroupAddress;
        public Priority Priority;
        public int RoutingCounter;
        public bool Flag;
        public byte[] Data;
    }

    /// <summary>
    /// A device on the simulated bus: memory and properties start from Falcon.ini and keep what is
    /// written. MemoryWrites lists every memory write in order, ResetCount counts resets.
    /// </summary>
    public class FalconDevice
    {
        public string Address;
        public Dictionary<int, byte> Memory = new Dictionary<int, byte>();
        public Dictionary<string, byte[]> Properties = new Dictionary<string, byte[]>();
        public List<KeyValuePair<int, byte[]>> MemoryWrites = new List<KeyValuePair<int, byte[]>>();
        public int ResetCount;
        /// <summary>
        /// Milliseconds one memory write takes on the bus (settings key WriteTime).
        /// </summary>
        public int WriteTime;

        public byte[] ReadMemory(int address, int length)
        {
            lock (FalconBus.SyncRoot)
            {
                byte[] result = new byte[length];
                for (int i = 0; i < length; i++)
                {
                    if (!Memory.TryGetValue(address + i, out result[i]))
                        throw new InvalidOperationException("Device " + Address + ": memory at " + (address + i) + " cannot be read.");
                }
                return result;
            }
        }

        public void WriteMemory(int address, byte[] data)
        {
            System.Threading.Thread.Sleep(WriteTime);
            lock (FalconBus.SyncRoot)
            {
                for (int i = 0; i < data.Length; i++)
                    Memory[address + i] = data[i];
                MemoryWrites.Add(new KeyValuePair<int, byte[]>(address, data));
            }
        }

        public byte[] ReadProperty(int objectIndex, int propertyId, int elementSize, int count, int start)
        {
            lock (FalconBus.SyncRoot)
            {
                byte[] value;
                int offset = (start - 1) * elementSize;
                int length = count * elementSize;
                if (!Properties.TryGetValue(FalconBus.PropertyKey(objectIndex, propertyId), out value) || start < 1 || value.Length < offset + length)
                    throw new InvalidOperationException("Device " + Address + ": property " + objectIndex + "/" + propertyId + " cannot be read.");
                byte[] result = new byte[length];
                Array.Copy(value, offset, result, 0, length);
                return result;
            }
        }

        public void WriteProperty(int objectIndex, int propertyId, int elementSize, int count, int start, byte[] data)
        {
            if (start < 1 || data.Length != count * elementSize)
                throw new ArgumentException("Device " + Address + ": property " + objectIndex + "/" + propertyId + " takes " + count + " element(s) of " + elementSize + " bytes.");
            lock (FalconBus.SyncRoot)
            {
                string key = FalconBus.PropertyKey(objectIndex, propertyId);
                byte[] value;
                int offset = (start - 1) * elementSize;
                if (!Properties.TryGetValue(key, out value))
                    value = new byte[0];
                if (value.Length < offset + data.Length)
                    Array.Resize(ref value, offset + data.Length);
                Array.Copy(data, 0, value, offset, data.Length);
                Properties[key] = value;
            }
        }

        public void Reset()
        {
            lock (FalconBus.SyncRoot)
                ResetCount++;
        }
    }

    /// <summary>
    /// The simulated bus: the devices of Falcon.ini (loaded once per run) and the group telegrams sent.
    /// </summary>
    public static class FalconBus
    {
        public static readonly object SyncRoot = new object();
        public static readonly List<FalconGroupWrite> GroupWrites = new List<FalconGroupWrite>();
        private static List<FalconDevice> devices;

        public static List<FalconDevice> Devices
        {
            get
            {
                lock (SyncRoot)
                {
                    if (devices == null)
                        devices = FalconSettings.Load().Devices;
                    return devices;
                }
            }
        }

        /// <summary>
        /// The device with the individual address a.b.c, or null.
        /// </summary>
        public static FalconDevice FindDevice(string address)
        {
            string wanted = NormalizeAddress(address);
            if (wanted == null)
                return null;
            foreach (FalconDevice device in Devices)
            {
                if (NormalizeAddress(device.Address) == wanted)
                    return device;
            }
            return null;
        }

        /// <summary>
        /// Hands a group write to the DALI gateway stand-ins (stubs/DaliGateway.cs).
        /// </summary>
        internal static void ToDaliGateways(FalconGroupWrite write)
        {
            int dst = DaliGateway.ParseGroupAddress(write.GroupAddress);
            Hid.OnBusGroupWrite(dst, write.Data);
            // cEMI L_Data.ind: 29 00 ctrl(BC E0) src(0000) dst length(data + 1) TPCI APCI(00 80) data
            byte[] cemi = new byte[11 + write.Data.Length];
            cemi[0] = 0x29;
            cemi[2] = 0xBC;
            cemi[3] = 0xE0;
            cemi[6] = (byte)(dst >> 8);
            cemi[7] = (byte)dst;
            cemi[8] = (byte)(write.Data.Length + 1);
            cemi[10] = 0x80;
            Array.Copy(write.Data, 0, cemi, 11, write.Data.Length);
            byte[] frame = new byte[6 + cemi.Length];
            frame[0] = 0x06;
            frame[1] = 0x10;
            frame[2] = 0x05;
            frame[3] = 0x30;
            frame[4] = (byte)(frame.Length >> 8);
            frame[5] = (byte)frame.Length;
            Array.Copy(cemi, 0, frame, 6, cemi.Length);
            EnviorEib3._5.IniReaderWriter ini = new EnviorEib3._5.IniReaderWriter(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DaliGateway.ini"));
            using (System.Net.Sockets.UdpClient udp = new System.Net.Sockets.UdpClient())
            {
                udp.Send(frame, frame.Length, ini.ReadValue("KNXnetIP", "Address"), int.Parse(ini.ReadValue("KNXnetIP", "Port")));
            }
        }

        internal static string NormalizeAddress(string address)
        {
            if (address == null)
                return null;
            string[] parts = address.Trim().Split('.');
            if (parts.Length != 3)
                return null;
            int a, b, c;
            if (!int.TryParse(parts[0], out a) || !int.TryParse(parts[1], out b) || !int.TryParse(parts[2], out c))
                return null;
            return a + "." + b + "." + c;
        }

        internal static string PropertyKey(int objectIndex, int propertyId)
        {
            return objectIndex + "." + propertyId;
        }

        internal static int ElementSize(EibPropertyDataType dataType)
        {
            int code = (int)dataType;
            if (code >= 0x11 && code <= 0x1A)
                return code - 0x10;
            throw new ArgumentException("Property data type " + dataType + " is not served.");
        }

        /// <summary>
        /// A byte[] as it is, or a string of decimal byte values separated by spaces.
        /// </summary>
        internal static byte[] ToBytes(object data)
        {
            byte[] bytes = data as byte[];
            if (bytes != null)
                return (byte[])bytes.Clone();
            string text = data as string;
            if (text == null)
                throw new ArgumentException("Data must be a byte array or a string of byte values.");
            string[] parts = text.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            bytes = new byte[parts.Length];
            for (int i = 0; i < parts.Length; i++)
                bytes[i] = Convert.ToByte(parts[i], 10);
            return bytes;
        }
    }

    /// <summary>
    /// Reads Falcon.ini beside the program.
    /// </summary>
    public class FalconSettings
    {
        public class Interface
        {
            public FalconConnection Connection;
            public int MaxApdu;
            public bool Reachable;
        }

        public string DefaultName = "";
        public List<Interface> Interfaces = new List<Interface>();
        public List<FalconDevice> Devices = new List<FalconDevice>();

        private static readonly object fileLock = new object();

        public static string FilePath
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Falcon.ini"); }
        }

        /// <summary>
        /// No file means no interfaces and no devices.
        /// </summary>
        public static FalconSettings Load()
        {
            FalconSettings settings = new FalconSettings();
            string[] lines;
            lock (fileLock)
            {
                if (!File.Exists(FilePath))
                    return settings;
                lines = File.ReadAllLines(FilePath);
            }

            string section = "";
            Interface item = null;
            FalconDevice device = null;
            foreach (string rawLine in lines)
            {
                string line = rawLine.Trim();
                if (line == "" || line.StartsWith(";"))
                    continue;
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    section = line.Substring(1, line.Length - 2).Trim();
                    item = null;
                    device = null;
                    if (section.StartsWith("Connection", StringComparison.OrdinalIgnoreCase))
                    {
                        item = new Interface();
                        item.Connection.Name = "";
                        item.Connection.Parameters = "";
                        item.MaxApdu = 15;
                        item.Reachable = true;
                        settings.Interfaces.Add(item);
                    }
                    else if (section.StartsWith("Device", StringComparison.OrdinalIgnoreCase))
                    {
                        device = new FalconDevice();
                        settings.Devices.Add(device);
                    }
                    continue;
                }
                int equal = line.IndexOf('=');
                if (equal < 0)
                    continue;
                string key = line.Substring(0, equal).Trim();
                string value = line.Substring(equal + 1).Trim();

                if (section.Equals("Falcon", StringComparison.OrdinalIgnoreCase))
                {
                    if (key.Equals("Default", StringComparison.OrdinalIgnoreCase))
                        settings.DefaultName = value;
                }
                else if (item != null)
                {
                    if (key.Equals("Name", StringComparison.OrdinalIgnoreCase))
                        item.Connection.Name = value;
                    else if (key.Equals("Edi", StringComparison.OrdinalIgnoreCase))
                        item.Connection.guidEdi = new Guid(value);
                    else if (key.Equals("Parameters", StringComparison.OrdinalIgnoreCase))
                        item.Connection.Parameters = value;
                    else if (key.Equals("MaxApdu", StringComparison.OrdinalIgnoreCase))
                        item.MaxApdu = int.Parse(value, CultureInfo.InvariantCulture);
                    else if (key.Equals("Reachable", StringComparison.OrdinalIgnoreCase))
                        item.Reachable = value != "0";
                }
                else if (device != null)
                {
                    string[] keyParts = key.Split('.');
                    if (key.Equals("Address", StringComparison.OrdinalIgnoreCase))
                        device.Address = value;
                    else if (key.Equals("WriteTime", StringComparison.OrdinalIgnoreCase))
                        device.WriteTime = int.Parse(value, CultureInfo.InvariantCulture);
                    else if (keyParts.Length == 2 && keyParts[0].Equals("Memory", StringComparison.OrdinalIgnoreCase))
                    {
                        int address = int.Parse(keyParts[1], CultureInfo.InvariantCulture);
                        byte[] bytes = ParseHex(value);
                        for (int i = 0; i < bytes.Length; i++)
                            device.Memory[address + i] = bytes[i];
                    }
                    else if (keyParts.Length == 3 && keyParts[0].Equals("Property", StringComparison.OrdinalIgnoreCase))
                    {
                        device.Properties[FalconBus.PropertyKey(int.Parse(keyParts[1], CultureInfo.InvariantCulture), int.Parse(keyParts[2], CultureInfo.InvariantCulture))] = ParseHex(value);
                    }
                }
            }
            return settings;
        }

        /// <summary>
        /// Rewrites the Default line of the [Falcon] section (adding the section or line if missing).
        /// </summary>
        public static void SaveDefault(string name)
        {
            lock (fileLock)
            {
                List<string> lines = File.Exists(FilePath) ? new List<string>(File.ReadAllLines(FilePath)) : new List<string>();
                int sectionLine = -1;
                int defaultLine = -1;
                for (int i = 0; i < lines.Count; i++)
                {
                    string line = lines[i].Trim();
                    if (line.StartsWith("[") && line.EndsWith("]"))
                    {
                        if (sectionLine >= 0)
                            break;
                        if (line.Substring(1, line.Length - 2).Trim().Equals("Falcon", StringComparison.OrdinalIgnoreCase))
                            sectionLine = i;
                    }
                    else if (sectionLine >= 0 && line.Split('=')[0].Trim().Equals("Default", StringComparison.OrdinalIgnoreCase))
                        defaultLine = i;
                }
                if (defaultLine >= 0)
                    lines[defaultLine] = "Default=" + name;
                else if (sectionLine >= 0)
                    lines.Insert(sectionLine + 1, "Default=" + name);
                else
                {
                    lines.Insert(0, "Default=" + name);
                    lines.Insert(0, "[Falcon]");
                }
                File.WriteAllLines(FilePath, lines.ToArray());
            }
        }

        private static byte[] ParseHex(string value)
        {
            string[] parts = value.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            byte[] bytes = new byte[parts.Length];
            for (int i = 0; i < parts.Length; i++)
                bytes[i] = Convert.ToByte(parts[i], 16);
            return bytes;
        }
    }
}
