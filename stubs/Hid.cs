// Stand-in for the Windows HID API (hid.dll) and the USB devices behind it, which these machines
// lack. Only the members the code calls. No device is attached: GetHidDeviceInfo lists none,
// OpenDevice and Write report failure.
using System;
using System.Collections.Generic;

public class Hid
{
    public enum HID_RETURN { SUCCESS, NO_DEVICE_CONECTED, DEVICE_NOT_FIND, DEVICE_OPENED, WRITE_FAILD, READ_FAILD }

    public event EventHandler<Report> DataReceived;

    public static List<string> GetHidDeviceInfo()
    {
        return new List<string>();
    }

    public HID_RETURN OpenDevice(ushort vid, ushort pid)
    {
        return HID_RETURN.DEVICE_NOT_FIND;
    }

    public void CloseDevice()
    {
    }

    public HID_RETURN Write(Report r)
    {
        return HID_RETURN.WRITE_FAILD;
    }
}
