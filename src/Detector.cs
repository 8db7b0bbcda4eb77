/*
 * Plain data record for one sensor, holding its numeric id, name and serial string.
 */
namespace GreenhouseManager
{
    //传感器信息
    public class Detector
    {
        public uint did;
        public string dname;
        public string dserial;
    }
}
