// Stand-in for the Windows HID API (hid.dll) and the USB devices behind it, which these machines
// lack. Only the members the code calls. The devices plugged in are listed in its settings file
// (Hid.ini beside the program):
// - the KNX USB interface: answers the EMI-type query (01 13 09 00 08 00 01 0F 01 00 00 01) with the
//   EMI type from its settings, confirms each frame written (L_Data.con) and passes group writes to
//   the DALI gateway behind it (DaliGateway, settings in DaliGateway.ini), whose replies come back
//   as L_Data.ind reports;
// - the USB IR learner: answers 01 F2 with 01 84 01, and 01 F2 03 / 01 F2 04 with the learned code
//   from its settings: 01 84 03 length(2) and the first 12 bytes, then 01 84 04 and the next 14.
// Reports are delivered on a thread of their own, 64 bytes each, report ID 01 as byte 0.
// Group writes other devices put on the bus (the Falcon stand-in's) reach the same DALI gateway
// through OnBusGroupWrite; its replies come to every open KNX USB interface as L_Data.ind reports.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using EnviorEib3._5;

public class Hid
{
    public enum HID_RETURN { SUCCESS, NO_DEVICE_CONECTED, DEVICE_NOT_FIND, DEVICE_OPENED, WRITE_FAILD, READ_FAILD }

    public event EventHandler<Report> DataReceived;

    private enum Role { None, KnxUsb, IRLearner }

    private static IniReaderWriter settings = new IniReaderWriter(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Hid.ini"));
    private static DaliGateway gateway;

    /// <summary>
    /// The DALI gateway behind the KNX USB interface, one per process.
    /// </summary>
    public static DaliGateway Gateway
    {
        get
        {
            lock (settings)
            {
                if (gateway == null)
                {
                    gateway = new DaliGateway(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DaliGateway.ini"));
                }
                return gateway;
            }
        }
    }

    /// <summary>
    /// The KNX USB interfaces open now
    /// </summary>
    private static List<Hid> openKnxUsb = new List<Hid>();

    private Role role = Role.None;
    private BlockingCollection<byte[]> reports;
    private int irPosition = 0;

    public static List<string> GetHidDeviceInfo()
    {
        // "vendor-product" in decimal
        List<string> devices = new List<string>();
        foreach (string section in new string[] { "KnxUsb", "IRLearner" })
        {
            string vid = settings.ReadValue(section, "Vid");
            string pid = settings.ReadValue(section, "Pid");
            if (vid != "" && pid != "")
            {
                devices.Add(Convert.ToInt32(vid, 16) + "-" + Convert.ToInt32(pid, 16));
            }
        }
        return devices;
    }

    private static bool IsDevice(string section, ushort vid, ushort pid)
    {
        string v = settings.ReadValue(section, "Vid");
        string p = settings.ReadValue(section, "Pid");
        return v != "" && p != "" && Convert.ToInt32(v, 16) == vid && Convert.ToInt32(p, 16) == pid;
    }

    public HID_RETURN OpenDevice(ushort vid, ushort pid)
    {
        if (role != Role.None)
        {
            return HID_RETURN.DEVICE_OPENED;
        }
        if (IsDevice("KnxUsb", vid, pid))
        {
            role = Role.KnxUsb;
        }
        else if (IsDevice("IRLearner", vid, pid))
        {
            role = Role.IRLearner;
        }
        else
        {
            return HID_RETURN.DEVICE_NOT_FIND;
        }
        BlockingCollection<byte[]> queue = new BlockingCollection<byte[]>();
        reports = queue;
        Thread thread = new Thread(() =>
        {
            foreach (byte[] report in queue.GetConsumingEnumerable())
            {
                EventHandler<Report> handler = DataReceived;
                if (handler != null)
                {
                    handler(this, new Report(report[0], report));
                }
            }
        });
        thread.IsBackground = true;
        thread.Start();
        if (role == Role.KnxUsb)
        {
            lock (openKnxUsb)
            {
                openKnxUsb.Add(this);
            }
        }
        return HID_RETURN.SUCCESS;
    }

    public void CloseDevice()
    {
        role = Role.None;
        lock (openKnxUsb)
        {
            openKnxUsb.Remove(this);
        }
        if (reports != null)
        {
            reports.CompleteAdding();
            reports = null;
        }
    }

    public HID_RETURN Write(Report r)
    {
        BlockingCollection<byte[]> queue = reports;
        if (role == Role.None || queue == null)
        {
            return HID_RETURN.NO_DEVICE_CONECTED;
        }
        List<byte[]> answers = role == Role.KnxUsb ? OnKnxReport(r.reportBuff) : OnIRReport(r.reportBuff);
        Deliver(queue, answers);
        return HID_RETURN.SUCCESS;
    }

    private static void Deliver(BlockingCollection<byte[]> queue, List<byte[]> answers)
    {
        try
        {
            foreach (byte[] answer in answers)
            {
                byte[] report = new byte[64];
                Array.Copy(answer, report, Math.Min(answer.Length, 64));
                queue.Add(report);
            }
        }
        catch (InvalidOperationException)
        {
            // closed meanwhile
        }
    }

    /// <summary>
    /// A group write (data after the APCI byte) another device put on the bus: the DALI gateway
    /// handles it, and its replies reach the open KNX USB interfaces.
    /// </summary>
    public static void OnBusGroupWrite(int dst, byte[] data)
    {
        List<byte[]> answers = new List<byte[]>();
        foreach (byte[] reply in Gateway.OnGroupWrite(dst, data))
        {
            answers.Add(GetIndication(reply));
        }
        lock (openKnxUsb)
        {
            foreach (Hid hid in openKnxUsb)
            {
                Deliver(hid.reports, answers);
            }
        }
    }

    /// <summary>
    /// The report of a DALI gateway reply: L_Data.ind in the EMI type of the interface
    /// </summary>
    private static byte[] GetIndication(byte[] reply)
    {
        int emi = GetEmi();
        byte[] ind = Gateway.GetCemiIndication(reply);
        if (emi != 3)
        {
            // 29 ctrl src(2) dst(2) npci tpci apci data
            byte[] e = new byte[ind.Length - 2];
            e[0] = (byte)(emi == 1 ? 0x49 : 0x29);
            e[1] = ind[2];
            Array.Copy(ind, 4, e, 2, 4);
            e[6] = (byte)(0xE0 | ind[8]);
            Array.Copy(ind, 9, e, 7, ind.Length - 9);
            ind = e;
        }
        return GetReport(0x01, (byte)emi, ind);
    }

    /// <summary>
    /// EMI type of the interface: 1 EMI1, 2 EMI2, 3 cEMI
    /// </summary>
    private static int GetEmi()
    {
        string emi = settings.ReadValue("KnxUsb", "Emi");
        return emi == "EMI1" ? 1 : (emi == "EMI2" ? 2 : 3);
    }

    private static byte[] GetReport(byte protocol, byte emi, byte[] body)
    {
        byte[] report = new byte[11 + body.Length];
        report[0] = 0x01;
        report[1] = 0x13;
        report[2] = (byte)(8 + body.Length);
        report[4] = 0x08;
        report[5] = (byte)(body.Length >> 8);
        report[6] = (byte)body.Length;
        report[7] = protocol;
        report[8] = emi;
        Array.Copy(body, 0, report, 11, body.Length);
        return report;
    }

    private List<byte[]> OnKnxReport(byte[] b)
    {
        List<byte[]> answers = new List<byte[]>();
        if (b.Length < 12)
        {
            return answers;
        }
        int emi = GetEmi();
        if (b[7] == 0x0F && b[8] == 0x01 && b[11] == 0x01)
        {
            // Device Feature Get, supported EMI type: bit 0 EMI1, bit 1 EMI2, bit 2 cEMI
            answers.Add(GetReport(0x0F, 0x02, new byte[] { 0x01, 0x00, (byte)(1 << (emi - 1)) }));
            return answers;
        }
        if (b[7] != 0x01 || b[11] != 0x11)
        {
            return answers;
        }
        int length = (b[5] << 8) | b[6];
        byte[] body = new byte[Math.Min(length, b.Length - 11)];
        Array.Copy(b, 11, body, 0, body.Length);

        // L_Data.con of the frame written
        byte[] con = (byte[])body.Clone();
        con[0] = 0x2E;
        answers.Add(GetReport(0x01, b[8], con));

        int dst;
        byte[] data;
        bool isGroupWrite;
        if (b[8] == 0x03)
        {
            isGroupWrite = DaliGateway.ParseCemi(body, 0, out dst, out data);
        }
        else
        {
            // EMI1/EMI2: 11 ctrl src(2) dst(2) npci tpci apci data
            dst = body.Length > 5 ? (body[4] << 8) | body[5] : 0;
            int n = body.Length > 6 ? body[6] & 0x0F : 0;
            isGroupWrite = body.Length >= 8 + n && n >= 1 && (body[6] & 0x80) != 0 && ((((body[7] & 0x03) << 8) | body[8]) & 0x3C0) == 0x080;
            data = null;
            if (isGroupWrite)
            {
                data = new byte[n - 1];
                Array.Copy(body, 9, data, 0, n - 1);
            }
        }
        if (isGroupWrite)
        {
            foreach (byte[] reply in Gateway.OnGroupWrite(dst, data))
            {
                answers.Add(GetIndication(reply));
            }
        }
        return answers;
    }

    private List<byte[]> OnIRReport(byte[] b)
    {
        List<byte[]> answers = new List<byte[]>();
        if (b.Length < 2 || b[0] != 0x01 || b[1] != 0xF2)
        {
            return answers;
        }
        byte[] code = GlobalClass.HexToByte(settings.ReadValue("IRLearner", "Code"));
        if (b.Length == 2)
        {
            answers.Add(new byte[] { 0x01, 0x84, 0x01 });
        }
        else if (b[2] == 0x03)
        {
            byte[] answer = new byte[17];
            answer[0] = 0x01;
            answer[1] = 0x84;
            answer[2] = 0x03;
            answer[3] = (byte)(code.Length >> 8);
            answer[4] = (byte)code.Length;
            Array.Copy(code, 0, answer, 5, Math.Min(12, code.Length));
            irPosition = 12;
            answers.Add(answer);
        }
        else if (b[2] == 0x04)
        {
            byte[] answer = new byte[17];
            answer[0] = 0x01;
            answer[1] = 0x84;
            answer[2] = 0x04;
            if (irPosition < code.Length)
            {
                Array.Copy(code, irPosition, answer, 3, Math.Min(14, code.Length - irPosition));
            }
            irPosition += 14;
            answers.Add(answer);
        }
        return answers;
    }
}
