/*
 * Eight command kinds. Which one is current decides how the device's next reply is handled.
 */
namespace tempbase2.Devices.Usb
{
    /// <summary>
    /// UsbCommand 当前执行的命令，决定如何处理设备的应答
    /// </summary>
    public enum RcCommandType
    {
        GetParam,
        GetRecord,
        SetParam,
        SetExpandParam,
        GetExpandParam,
        Format,
        FirmwareUpdate,
        GetSerialNumber
    }
}
