/*
 * Numeric codes: tile layouts matched against Device.type, and command values sent to the server.
 */
namespace hall.Device
{
    //设备类型，对应 DetectorControl 的显示布局
    public enum DeviceType
    {
        Detector = 0,
        Switch = 2,
        Slide = 3
    }

    //设备组类型，滑动条组按滑动条显示
    public enum GroupOrDetectorType
    {
        SlideGroup = 3
    }

    //遥控命令
    public enum RemoteControlCommand
    {
        Beat
    }

    //放在秒数位置上传送的命令码：65535 为长开，0 为立即关闭
    public enum Commands
    {
        RemoteOpen = 65535,
        RemoteClose = 0
    }
}
