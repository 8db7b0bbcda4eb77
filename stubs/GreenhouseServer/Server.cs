// 温室服务器的替身（stand-in）：真正的服务器采集读数并指挥控制器，这里不重建它。
// 这个小 HTTP 程序从数据文件载入传感器、设备、最新读数和开关、滑动条状态，
// GET /detectors、/devices、/readings、/switches、/slides 以 JSON 回答当前状态，
// POST /control 执行开关命令，每条命令得到新的 ctrlId，并在控制台打印一行。
// 用法：GreenhouseServer.exe 数据文件 http://127.0.0.1:8080/
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Web.Script.Serialization;

namespace GreenhouseServer
{
    public class Server
    {
        private readonly JavaScriptSerializer json = new JavaScriptSerializer();
        private readonly Dictionary<string, List<Dictionary<string, object>>> data;
        private readonly HttpListener listener = new HttpListener();
        //定时开启的开关到期的时间
        private readonly Dictionary<int, DateTime> until = new Dictionary<int, DateTime>();
        private int ctrlId;

        public Server(string dataFile, string prefix)
        {
            data = json.Deserialize<Dictionary<string, List<Dictionary<string, object>>>>(File.ReadAllText(dataFile));
            listener.Prefixes.Add(prefix);
        }

        static void Main(string[] args)
        {
            new Server(args[0], args[1]).Start();
            Console.WriteLine("listening on " + args[1]);
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start()
        {
            listener.Start();
            new Thread(() => { while (true) Answer(listener.GetContext()); }) { IsBackground = true }.Start();
        }

        private void Answer(HttpListenerContext context)
        {
            string path = context.Request.Url.AbsolutePath.Trim('/');
            object answer = null;
            if (context.Request.HttpMethod == "POST" && path == "control")
                answer = Apply(json.Deserialize<Dictionary<string, object>>(new StreamReader(context.Request.InputStream).ReadToEnd()));
            else if (data.ContainsKey(path))
            {
                Expire();
                answer = data[path];
            }
            else
                context.Response.StatusCode = 404;
            byte[] body = Encoding.UTF8.GetBytes(json.Serialize(answer));
            context.Response.ContentType = "application/json; charset=utf-8";
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }

        //到期的定时开关读 0
        private void Expire()
        {
            foreach (Dictionary<string, object> sw in data["switches"])
            {
                int did = (int)sw["did"];
                if (until.ContainsKey(did) && until[did] <= DateTime.Now)
                {
                    sw["status"] = 0;
                    until.Remove(did);
                }
            }
        }

        //Beat 带秒数：开到秒数用完；RemoteOpen：长开；RemoteClose：关闭
        private Dictionary<string, object> Apply(Dictionary<string, object> command)
        {
            int did = (int)command["did"];
            int value = (int)command["value"];
            Dictionary<string, object> sw = data["switches"].Find(s => (int)s["did"] == did);
            until.Remove(did);
            sw["status"] = value == (int)hall.Device.Commands.RemoteClose ? 0 : 1;
            if (value != (int)hall.Device.Commands.RemoteClose && value != (int)hall.Device.Commands.RemoteOpen)
                until[did] = DateTime.Now.AddSeconds(value);
            sw["ctrlId"] = ++ctrlId;
            Console.WriteLine("ctrlId={0} did={1} type={2} cmd={3} value={4} remark={5}", ctrlId, did, command["type"], command["cmd"], value, command["remark"]);
            return sw;
        }
    }
}
