// Stand-in for a KNXnet/IP router/interface with a DALI gateway behind it (a device these machines
// lack). It listens on the loopback address and port of its settings file (DaliGateway.ini, or the
// file given as first argument; 127.0.0.2:3671 by default) and answers:
// SEARCH_REQUEST (SEARCH_RESPONSE with its own address), CONNECT_REQUEST (tunnelling connection),
// CONNECTIONSTATE_REQUEST, DISCONNECT_REQUEST, TUNNELLING_REQUEST (TUNNELLING_ACK, then L_Data.con,
// then the DALI gateway's replies as L_Data.ind tunnelling requests) and ROUTING_INDICATION (the
// DALI gateway's replies as routing indications). Replies go to the endpoint the request came
// from. Each telegram the DALI gateway handles is written to standard output.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using EnviorEib3._5;

class Program
{
    static UdpClient udp;
    static DaliGateway gateway;
    static IPAddress address;
    static int port;
    static string name;
    /// <summary>
    /// Tunnelling connections: channel -> next sequence number of the server
    /// </summary>
    static Dictionary<byte, byte> channels = new Dictionary<byte, byte>();
    static byte lastChannel = 0;

    static int Main(string[] args)
    {
        string iniPath = args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DaliGateway.ini");
        IniReaderWriter ini = new IniReaderWriter(iniPath);
        gateway = new DaliGateway(iniPath);
        gateway.Logged += text => Console.WriteLine(text);
        address = IPAddress.Parse(ini.ReadValue("KNXnetIP", "Address"));
        port = int.Parse(ini.ReadValue("KNXnetIP", "Port"));
        name = ini.ReadValue("KNXnetIP", "Name");
        udp = new UdpClient(new IPEndPoint(address, port));
        Console.WriteLine("KNXnet/IP DALI gateway stand-in listening on " + address + ":" + port);
        while (true)
        {
            IPEndPoint remote = new IPEndPoint(IPAddress.Any, 0);
            byte[] frame;
            try
            {
                frame = udp.Receive(ref remote);
            }
            catch (SocketException)
            {
                continue;
            }
            if (frame.Length < 6 || frame[0] != 0x06 || frame[1] != 0x10)
            {
                continue;
            }
            try
            {
                OnFrame(frame, remote);
            }
            catch (Exception ex)
            {
                Console.WriteLine("bad frame " + BitConverter.ToString(frame) + ": " + ex.Message);
            }
        }
    }

    static void OnFrame(byte[] frame, IPEndPoint remote)
    {
        int service = (frame[2] << 8) | frame[3];
        switch (service)
        {
            case 0x0201:
                Console.WriteLine("search from " + remote);
                Reply(remote, 0x0202, Concat(GetHPAI(), GetDeviceDIB(), new byte[] { 0x0A, 0x02, 0x02, 0x01, 0x03, 0x01, 0x04, 0x01, 0x05, 0x01 }));
                break;
            case 0x0205:
                byte channel = ++lastChannel == 0 ? ++lastChannel : lastChannel;
                channels[channel] = 0;
                Console.WriteLine("connect from " + remote + ", channel " + channel);
                Reply(remote, 0x0206, Concat(new byte[] { channel, 0x00 }, GetHPAI(),
                    new byte[] { 0x04, 0x04, (byte)(gateway.PhysicalAddress >> 8), (byte)gateway.PhysicalAddress }));
                break;
            case 0x0207:
                Reply(remote, 0x0208, new byte[] { frame[6], (byte)(channels.ContainsKey(frame[6]) ? 0x00 : 0x21) });
                break;
            case 0x0209:
                Console.WriteLine("disconnect channel " + frame[6]);
                channels.Remove(frame[6]);
                Reply(remote, 0x020A, new byte[] { frame[6], 0x00 });
                break;
            case 0x0420:
                // 04 channel seq 00, then cEMI
                byte ch = frame[7];
                Reply(remote, 0x0421, new byte[] { 0x04, ch, frame[8], (byte)(channels.ContainsKey(ch) ? 0x00 : 0x21) });
                if (!channels.ContainsKey(ch) || frame[10] != 0x11)
                {
                    break;
                }
                byte[] con = new byte[frame.Length - 10];
                Array.Copy(frame, 10, con, 0, con.Length);
                con[0] = 0x2E;
                SendTunnelling(remote, ch, con);
                foreach (byte[] reply in OnCemi(frame, 10))
                {
                    SendTunnelling(remote, ch, reply);
                }
                break;
            case 0x0421:
                break;
            case 0x0530:
                foreach (byte[] reply in OnCemi(frame, 6))
                {
                    Reply(remote, 0x0530, reply);
                }
                break;
        }
    }

    /// <summary>
    /// The DALI gateway's replies (cEMI L_Data.ind) to a cEMI frame
    /// </summary>
    static List<byte[]> OnCemi(byte[] frame, int offset)
    {
        List<byte[]> replies = new List<byte[]>();
        int dst;
        byte[] data;
        if (DaliGateway.ParseCemi(frame, offset, out dst, out data))
        {
            foreach (byte[] reply in gateway.OnGroupWrite(dst, data))
            {
                replies.Add(gateway.GetCemiIndication(reply));
            }
        }
        return replies;
    }

    static void SendTunnelling(IPEndPoint remote, byte channel, byte[] cemi)
    {
        byte seq = channels[channel];
        channels[channel] = (byte)(seq + 1);
        Reply(remote, 0x0420, Concat(new byte[] { 0x04, channel, seq, 0x00 }, cemi));
    }

    static void Reply(IPEndPoint remote, int service, byte[] body)
    {
        byte[] frame = Concat(new byte[] { 0x06, 0x10, (byte)(service >> 8), (byte)service, (byte)((body.Length + 6) >> 8), (byte)(body.Length + 6) }, body);
        udp.Send(frame, frame.Length, remote);
    }

    static byte[] GetHPAI()
    {
        byte[] ip = address.GetAddressBytes();
        return new byte[] { 0x08, 0x01, ip[0], ip[1], ip[2], ip[3], (byte)(port >> 8), (byte)port };
    }

    /// <summary>
    /// Device information DIB: medium TP1, the gateway's physical address and the name from the
    /// settings
    /// </summary>
    static byte[] GetDeviceDIB()
    {
        byte[] dib = new byte[54];
        dib[0] = 54;
        dib[1] = 0x01;
        dib[2] = 0x02;
        dib[4] = (byte)(gateway.PhysicalAddress >> 8);
        dib[5] = (byte)gateway.PhysicalAddress;
        byte[] text = Encoding.ASCII.GetBytes(name);
        Array.Copy(text, 0, dib, 24, Math.Min(29, text.Length));
        return dib;
    }

    static byte[] Concat(params byte[][] parts)
    {
        List<byte> all = new List<byte>();
        foreach (byte[] part in parts)
        {
            all.AddRange(part);
        }
        return all.ToArray();
    }
}
