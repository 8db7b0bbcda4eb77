/*
 * Plain data record for one controller device, holding its list position, id, name and type code.
 */
namespace GreenhouseManager
{
    //控制器上的设备信息
    public class Device
    {
        //在设备列表中的位置
        public int index;
        public uint id;
        public string name;
        public int type;
    }
}
