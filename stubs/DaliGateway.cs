// Stand-in for a KNX DALI gateway with 64 DALI addresses, the device these machines lack. It is
// shared by the Hid stand-in (the gateway behind the KNX USB interface) and the KNXnet/IP gateway
// stand-in (stubs/KnxIpGateway). Its addresses, levels, groups and scenes come from its settings
// file (DaliGateway.ini) and from what is written to it; it answers the DALI frames DALI.cs sends
// (group writes "00 code FF FF ..." to its request group address, replies on its response group
// address; see the comment on EnviorEib3._5.DALI).
using System;
using System.Collections.Generic;
using EnviorEib3._5;

public class DaliGateway
{
    public int PhysicalAddress;
    public int RequestAddress;
    public int ResponseAddress;
    public bool[] Exists = new bool[64];
    public bool[] Repeated = new bool[64];
    /// <summary>
    /// Per address: power-on, system failure, min, max level, status, version, physical min level
    /// </summary>
    public byte[,] Record = new byte[64, 7];
    /// <summary>
    /// Per address: group bits, group 1 = bit 0
    /// </summary>
    public int[] Groups = new int[64];
    public byte[,] Scenes = new byte[64, 16];
    /// <summary>
    /// Per address: the arc power level last sent by a lamp telegram
    /// </summary>
    public byte[] Level = new byte[64];
    /// <summary>
    /// Every handled telegram, in words
    /// </summary>
    public List<string> Log = new List<string>();
    public event Action<string> Logged;

    public DaliGateway(string iniPath)
    {
        IniReaderWriter ini = new IniReaderWriter(iniPath);
        string[] pa = ini.ReadValue("Gateway", "PhysicalAddress").Split('.');
        PhysicalAddress = (int.Parse(pa[0]) << 12) | (int.Parse(pa[1]) << 8) | int.Parse(pa[2]);
        RequestAddress = ParseGroupAddress(ini.ReadValue("Gateway", "RequestAddress"));
        ResponseAddress = ParseGroupAddress(ini.ReadValue("Gateway", "ResponseAddress"));
        for (int i = 0; i < 64; i++)
        {
            // A<n>=power-on,failure,min,max,status,version,physical min,groups(hex)[,R]
            string value = ini.ReadValue("Addresses", "A" + i);
            if (value != "")
            {
                string[] parts = value.Split(',');
                Exists[i] = true;
                for (int k = 0; k < 7; k++)
                {
                    Record[i, k] = byte.Parse(parts[k].Trim());
                }
                Groups[i] = Convert.ToInt32(parts[7].Trim(), 16);
                Repeated[i] = parts.Length > 8 && parts[8].Trim() == "R";
            }
            string scenes = ini.ReadValue("Scenes", "A" + i);
            for (int k = 0; k < 16; k++)
            {
                Scenes[i, k] = scenes == "" ? (byte)255 : byte.Parse(scenes.Split(',')[k].Trim());
            }
        }
    }

    public static int ParseGroupAddress(string address)
    {
        string[] parts = address.Split('/');
        return (int.Parse(parts[0]) << 11) | (int.Parse(parts[1]) << 8) | int.Parse(parts[2]);
    }

    private void Write(string text)
    {
        lock (Log)
        {
            Log.Add(text);
        }
        if (Logged != null)
        {
            Logged(text);
        }
    }

    /// <summary>
    /// A group write (data after the APCI byte) to group address dst; returns the data of the
    /// replies to send to the response group address.
    /// </summary>
    public List<byte[]> OnGroupWrite(int dst, byte[] data)
    {
        List<byte[]> replies = new List<byte[]>();
        if (dst != RequestAddress || data.Length < 6)
        {
            return replies;
        }
        int a = data[4] & 0x3F;
        byte[] reply = new byte[14];
        reply[2] = 0xFF;
        reply[3] = 0xFF;
        lock (this)
        {
            switch (data[1])
            {
                case 0x06:
                    reply[1] = 0x08;
                    reply[4] = (byte)(a | (Exists[a] ? 0x80 : 0) | (Repeated[a] ? 0x40 : 0));
                    for (int k = 0; k < 7; k++)
                    {
                        reply[5 + k] = Record[a, k];
                    }
                    reply[12] = (byte)(Groups[a] & 0xFF);
                    reply[13] = (byte)(Groups[a] >> 8);
                    replies.Add(reply);
                    break;
                case 0x13:
                    if (Exists[a] && data.Length >= 11)
                    {
                        for (int k = 0; k < 4; k++)
                        {
                            Record[a, k] = data[5 + k];
                        }
                        Groups[a] = data[9] | (data[10] << 8);
                        reply[1] = 0x14;
                        reply[4] = (byte)a;
                        replies.Add(reply);
                    }
                    Write("write A" + a + (Exists[a] ? "" : " (no such address)") + ": levels " + data[5] + "," + data[6] + "," + data[7] + "," + data[8] + " groups " + Groups[a].ToString("X4"));
                    break;
                case 0x09:
                    int part = data[5] & 0x01;
                    reply[1] = 0x0A;
                    reply[4] = (byte)a;
                    reply[5] = (byte)part;
                    for (int k = 0; k < 8; k++)
                    {
                        reply[6 + k] = Scenes[a, part * 8 + k];
                    }
                    replies.Add(reply);
                    break;
                case 0x19:
                    if (Exists[a] && data.Length >= 14)
                    {
                        for (int k = 0; k < 8; k++)
                        {
                            Scenes[a, (data[5] & 0x01) * 8 + k] = data[6 + k];
                        }
                        reply[1] = 0x1A;
                        reply[4] = (byte)a;
                        replies.Add(reply);
                    }
                    Write("write scenes A" + a + " part " + (data[5] & 0x01));
                    break;
                case 0x0D:
                    // mode 01 one address, 02 one group, 03 all addresses
                    for (int i = 0; i < 64 && data.Length >= 8; i++)
                    {
                        if (Exists[i] && ((data[4] == 0x01 && i == (data[5] & 0x3F)) || (data[4] == 0x02 && ((Groups[i] >> (data[5] & 0x0F)) & 1) == 1) || data[4] == 0x03))
                        {
                            Level[i] = data[7];
                            Write("lamp A" + i + " level " + data[7].ToString("X2"));
                        }
                    }
                    break;
                case 0x02:
                    int des = data[5] & 0x3F;
                    if (Exists[a] && !Exists[des])
                    {
                        Exists[des] = true;
                        Repeated[des] = Repeated[a];
                        for (int k = 0; k < 7; k++)
                        {
                            Record[des, k] = Record[a, k];
                        }
                        Groups[des] = Groups[a];
                        for (int k = 0; k < 16; k++)
                        {
                            Scenes[des, k] = Scenes[a, k];
                        }
                        Level[des] = Level[a];
                        Exists[a] = false;
                        reply[1] = 0x04;
                        reply[4] = (byte)a;
                        replies.Add(reply);
                    }
                    Write("exchange A" + a + " -> A" + des);
                    break;
                default:
                    Write("unknown command " + data[1].ToString("X2"));
                    break;
            }
        }
        return replies;
    }

    /// <summary>
    /// Reads a cEMI L_Data frame at offset: true for a group value write, with its group address
    /// and the data after the APCI byte.
    /// </summary>
    public static bool ParseCemi(byte[] frame, int offset, out int dst, out byte[] data)
    {
        dst = 0;
        data = null;
        if (frame.Length < offset + 2)
        {
            return false;
        }
        int p = offset + 2 + frame[offset + 1];
        if (frame.Length < p + 8)
        {
            return false;
        }
        bool isGroup = (frame[p + 1] & 0x80) != 0;
        int length = frame[p + 6];
        dst = (frame[p + 4] << 8) | frame[p + 5];
        int apci = ((frame[p + 7] & 0x03) << 8) | (frame.Length > p + 8 ? frame[p + 8] : 0);
        if (!isGroup || length < 1 || frame.Length < p + 8 + length || (apci & 0x3C0) != 0x080)
        {
            return false;
        }
        data = new byte[length - 1];
        Array.Copy(frame, p + 9, data, 0, length - 1);
        return true;
    }

    /// <summary>
    /// cEMI L_Data.ind of a reply: from the gateway to its response group address
    /// </summary>
    public byte[] GetCemiIndication(byte[] data)
    {
        byte[] frame = new byte[11 + data.Length];
        frame[0] = 0x29;
        frame[2] = 0xBC;
        frame[3] = 0xE0;
        frame[4] = (byte)(PhysicalAddress >> 8);
        frame[5] = (byte)PhysicalAddress;
        frame[6] = (byte)(ResponseAddress >> 8);
        frame[7] = (byte)ResponseAddress;
        frame[8] = (byte)(data.Length + 1);
        frame[10] = 0x80;
        Array.Copy(data, 0, frame, 11, data.Length);
        return frame;
    }
}
