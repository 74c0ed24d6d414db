// Stand-in for the IoT platform that the cloud tool (001) is a client of: the HTTP side that the
// requests of 001_JaldeDor/src/IoT (DefaultYcsClient) send to (signature check, the envelope
// that their unmarshallers read, errors), and an "ota" mode that stands in for a device
// answering the tool's OTA upgrade over MQTT.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using uPLibrary.Networking.M2Mqtt;

namespace IotPlatform
{
    static class Program
    {
        static Platform platform;
        static string accessKeyId, accessKeySecret;

        static int Main(string[] args)
        {
            if (args.Length >= 1 && args[0] == "ota") return OtaDevice(args);
            if (args.Length < 3)
            {
                Console.Error.WriteLine("用法: IotPlatform <监听 host:port> <AccessKeyId> <AccessKeySecret> [MQTT broker host:port]");
                Console.Error.WriteLine("      IotPlatform ota <MQTT broker host:port> <projectId/productId/deviceId> <固件名称> <固件版本>");
                return 2;
            }
            accessKeyId = args[1];
            accessKeySecret = args[2];
            string[] broker = (args.Length > 3 ? args[3] : "127.0.0.1:1883").Split(':');
            platform = new Platform(broker[0], int.Parse(broker[1]));
            platform.Start();
            var listener = new HttpListener();
            listener.Prefixes.Add("http://" + args[0] + "/");
            listener.Start();
            Console.WriteLine("IotPlatform listening on http://" + args[0] + "/");
            while (true)
            {
                HttpListenerContext ctx = listener.GetContext();
                ThreadPool.QueueUserWorkItem(_ => Serve(ctx));
            }
        }

        static void Serve(HttpListenerContext ctx)
        {
            HttpListenerRequest req = ctx.Request;
            string path = req.Url.AbsolutePath, requestId = Guid.NewGuid().ToString("N");
            string action = path.StartsWith("/V1.0/") ? path.Substring(6) : "";
            int status = 200;
            JObject reply;
            try
            {
                string expected;
                using (var hmac = new HMACSHA1(Encoding.UTF8.GetBytes(accessKeySecret)))
                    expected = Convert.ToBase64String(hmac.ComputeHash(Encoding.UTF8.GetBytes(req.HttpMethod + "\n" + path + "\n" + req.Headers["x-ycs-timestamp"])));
                if (req.Headers["x-ycs-accesskeyid"] != accessKeyId || req.Headers["x-ycs-signature"] != expected)
                {
                    status = 401;
                    reply = Error(401, "签名校验失败（AccessKeyId 或 AccessKeySecret 不正确）", requestId);
                }
                else
                {
                    var p = new JObject();
                    foreach (string key in req.QueryString.AllKeys.Where(k => k != null)) p[key] = req.QueryString[key];
                    string body = new StreamReader(req.InputStream, Encoding.UTF8).ReadToEnd();
                    if (body.Trim().Length > 0)
                        foreach (JProperty item in ((JObject)Platform.Parse(body)).Properties()) p[item.Name] = item.Value;
                    string message = "成功";
                    try
                    {
                        JToken data = platform.Handle(action, p, ref message);
                        reply = new JObject { ["requestId"] = requestId, ["code"] = "200", ["message"] = message, ["data"] = data };
                    }
                    catch (Refused r)
                    {
                        reply = new JObject { ["requestId"] = requestId, ["code"] = r.Code, ["message"] = r.Message, ["data"] = null };
                    }
                }
            }
            catch (NotSupportedException)
            {
                status = 404;
                reply = Error(404, "不支持的接口: " + path, requestId);
            }
            catch (Exception ex)
            {
                status = 500;
                reply = Error(500, "服务器内部错误: " + ex.Message, requestId);
            }
            Console.WriteLine(req.HttpMethod + " " + path + " -> " + status + (status == 200 ? " " + reply["code"] : ""));
            try
            {
                byte[] bytes = Encoding.UTF8.GetBytes(reply.ToString(Formatting.None));
                ctx.Response.StatusCode = status;
                ctx.Response.ContentType = "application/json; charset=utf-8";
                ctx.Response.ContentLength64 = bytes.Length;
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                ctx.Response.Close();
            }
            catch (Exception) { }
        }

        static JObject Error(int status, string message, string requestId)
        {
            return new JObject { ["status"] = status, ["message"] = message, ["RequestId"] = requestId };
        }

        /// <summary>
        /// OTA device stand-in: answers the tool's upgrade on {d}/ota/send with {d}/ota/send_reply
        /// (0xf1 request -> 0xf1 + "name,version"; 0xf2/0xf3 block -> the command byte), and keeps
        /// itself online at the platform with a heartbeat property.
        /// </summary>
        static int OtaDevice(string[] args)
        {
            if (args.Length < 5)
            {
                Console.Error.WriteLine("用法: IotPlatform ota <MQTT broker host:port> <projectId/productId/deviceId> <固件名称> <固件版本>");
                return 2;
            }
            string[] broker = args[1].Split(':');
            string d = args[2], name = args[3], version = args[4];
            var firmware = new MemoryStream();
            string[] request = null;
            var client = new MqttClient(broker[0], int.Parse(broker[1]), false, null, null, MqttSslProtocols.None);
            client.MqttMsgPublishReceived += (s, e) =>
            {
                if (e.Message == null || e.Message.Length == 0) return;
                byte cmd = e.Message[0];
                byte[] answer = { cmd };
                if (cmd == 0xf1)
                {
                    request = Encoding.UTF8.GetString(e.Message, 1, e.Message.Length - 1).Split(',');
                    firmware.SetLength(0);
                    Console.WriteLine("OTA 升级请求: " + string.Join(",", request));
                    answer = answer.Concat(Encoding.UTF8.GetBytes(name + "," + version)).ToArray();
                }
                else if (cmd == 0xf2 || cmd == 0xf3)
                {
                    firmware.Write(e.Message, 1, e.Message.Length - 1);
                    if (cmd == 0xf3)
                    {
                        string md5;
                        using (var h = MD5.Create()) md5 = string.Concat(h.ComputeHash(firmware.ToArray()).Select(b => b.ToString("x2")));
                        bool ok = request != null && request.Length >= 3 && request[1] == firmware.Length.ToString() && request[2] == md5;
                        Console.WriteLine("OTA 接收完成: 大小=" + firmware.Length + " MD5=" + md5 + (ok ? " 校验通过" : " 校验失败"));
                    }
                }
                else return;
                client.Publish(d + "/ota/send_reply", answer, 1, false);
            };
            string clientId = d.Replace('/', '-') + "-ota";
            if (client.Connect(clientId, d.Replace('/', '&'), null, true, 60) != 0)
            {
                Console.Error.WriteLine("MQTT 连接被拒绝");
                return 1;
            }
            client.Subscribe(new[] { d + "/ota/send" }, new byte[] { 1 });
            client.Publish(d + "/event/post", Encoding.UTF8.GetBytes("{\"id\":1,\"ver\":\"1.0.0\",\"params\":[{\"type\":0,\"code\":10000,\"content\":\"[" + name + "-V" + version + "]OTA设备替身上线\"}]}"), 0, false);
            Console.WriteLine("OTA device " + d + " ready (" + name + " " + version + ")");
            for (long id = 2; client.IsConnected; id++)
            {
                client.Publish(d + "/property/post", Encoding.UTF8.GetBytes("{\"id\":" + id + ",\"ver\":\"1.0.0\",\"params\":{\"survive\":1}}"), 0, false);
                for (int i = 0; i < 60 && client.IsConnected; i++) Thread.Sleep(1000);
            }
            return 1;
        }
    }
}
