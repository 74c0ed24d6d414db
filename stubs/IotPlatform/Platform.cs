// Stand-in for the IoT platform that the cloud tool (001) is a client of: the platform's state
// (projects, products, devices, thing models, device data) in memory, the actions that the
// requests of 001_JaldeDor/src/IoT call, answered with the keys their unmarshallers read, and the
// platform's MQTT side (device topics on the broker).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using uPLibrary.Networking.M2Mqtt;

namespace IotPlatform
{
    /// <summary>A refused operation: HTTP 200 with this code and message in the envelope.</summary>
    class Refused : Exception
    {
        public readonly string Code;
        public Refused(string code, string message) : base(message) { Code = code; }
    }

    class Platform
    {
        const int NotActive = 0, Online = 1, Offline = 2, Disabled = 3;
        const long SilentMs = 180000; // 3 keep-alives of 60 s

        readonly object sync = new object();
        readonly Dictionary<string, JObject> projects = new Dictionary<string, JObject>();
        readonly Dictionary<string, JObject> products = new Dictionary<string, JObject>();    // projectId/productId
        readonly Dictionary<string, JObject> devices = new Dictionary<string, JObject>();     // iotId
        readonly Dictionary<string, JObject> thingModels = new Dictionary<string, JObject>(); // thingModelId
        readonly Dictionary<string, long> lastSeen = new Dictionary<string, long>();
        readonly Dictionary<string, JObject> latest = new Dictionary<string, JObject>();      // iotId -> identifier -> {time,value}
        readonly List<JObject> properties = new List<JObject>(), events = new List<JObject>(),
            services = new List<JObject>(), logs = new List<JObject>();
        readonly Dictionary<string, string> pending = new Dictionary<string, string>();       // service id -> reply params
        readonly Dictionary<string, string> sys = new Dictionary<string, string>();           // $SYS/broker/...
        readonly string brokerHost;
        readonly int brokerPort;
        readonly long startTime = Now();
        MqttClient mqtt;
        long messageId;

        public Platform(string brokerHost, int brokerPort)
        {
            this.brokerHost = brokerHost;
            this.brokerPort = brokerPort;
        }

        public static long Now() { return (DateTime.UtcNow.Ticks - new DateTime(1970, 1, 1).Ticks) / 10000; }

        public static JToken Parse(string text)
        {
            var reader = new JsonTextReader(new StringReader(text)) { DateParseHandling = DateParseHandling.None, FloatParseHandling = FloatParseHandling.Decimal };
            return JToken.ReadFrom(reader);
        }

        static string Text(JToken t)
        {
            if (t == null || t.Type == JTokenType.Null) return "";
            return t.Type == JTokenType.String ? (string)t : t.ToString(Formatting.None);
        }

        static string S(JObject p, string key) { return Text(p[key]); }
        static long L(JObject p, string key, long def) { long v; return long.TryParse(S(p, key), out v) ? v : def; }
        static int I(JObject p, string key, int def) { int v; return int.TryParse(S(p, key), out v) ? v : def; }

        static string NewId(string prefix, int length)
        {
            var bytes = new byte[length];
            using (var rng = new RNGCryptoServiceProvider()) rng.GetBytes(bytes);
            const string chars = "abcdefghijklmnopqrstuvwxyz0123456789";
            var sb = new StringBuilder(prefix);
            foreach (byte b in bytes) sb.Append(chars[b % chars.Length]);
            return sb.ToString();
        }

        #region MQTT
        /// <summary>Connects to the broker and keeps reconnecting in the background.</summary>
        public void Start()
        {
            Connect();
            new Thread(() => { while (true) { Thread.Sleep(3000); if (mqtt == null || !mqtt.IsConnected) Connect(); Recompute(false); } }) { IsBackground = true }.Start();
        }

        void Connect()
        {
            try
            {
                var client = new MqttClient(brokerHost, brokerPort, false, null, null, MqttSslProtocols.None);
                client.MqttMsgPublishReceived += (s, e) => { try { OnMessage(e.Topic, e.Message); } catch (Exception ex) { Console.WriteLine("[MQTT] " + e.Topic + ": " + ex.Message); } };
                if (client.Connect("IotPlatform-" + NewId("", 8), null, null, true, 60) != 0) return;
                client.Subscribe(new[] { "+/+/+/property/post", "+/+/+/event/post", "+/+/+/service/send_reply",
                    "$SYS/broker/version", "$SYS/broker/uptime", "$SYS/broker/clients/connected" }, new byte[] { 0, 0, 0, 0, 0, 0 });
                mqtt = client;
                Console.WriteLine("[MQTT] connected to " + brokerHost + ":" + brokerPort);
            }
            catch (Exception ex)
            {
                Console.WriteLine("[MQTT] connect to " + brokerHost + ":" + brokerPort + " failed: " + ex.Message);
            }
        }

        void OnMessage(string topic, byte[] payload)
        {
            string text = Encoding.UTF8.GetString(payload);
            lock (sync)
            {
                if (topic.StartsWith("$SYS/")) { sys[topic] = text; return; }
                string[] t = topic.Split('/');
                if (t.Length != 5) return;
                JObject dev = devices.Values.FirstOrDefault(d => (string)d["projectId"] == t[0] && (string)d["productId"] == t[1] && (string)d["deviceId"] == t[2]);
                if (dev == null || (int)dev["status"] == Disabled) return;
                string iotId = (string)dev["iotId"];
                long now = Now();
                lastSeen[iotId] = now;
                dev["status"] = Online;
                if ((long?)dev["firstOnlineTime"] == null) dev["firstOnlineTime"] = now;
                dev["lastOnlineTime"] = now;

                JObject msg = null;
                try { msg = Parse(text) as JObject; } catch (Exception) { }
                string id = msg == null ? "" : Text(msg["id"]);
                JToken prms = msg?["params"];
                string kind = t[3] + "/" + t[4];
                int infoType = 3;
                if (kind == "property/post")
                {
                    infoType = 0;
                    JObject last;
                    if (!latest.TryGetValue(iotId, out last)) latest[iotId] = last = new JObject();
                    foreach (JProperty item in (prms as JObject)?.Properties() ?? Enumerable.Empty<JProperty>())
                    {
                        last[item.Name] = new JObject { ["time"] = now, ["value"] = Text(item.Value) };
                        Add(properties, new JObject { ["iotId"] = iotId, ["identifier"] = item.Name, ["time"] = now, ["value"] = Text(item.Value) });
                    }
                }
                else if (kind == "event/post")
                {
                    infoType = 1;
                    IEnumerable<JToken> list = prms is JArray ? (JArray)prms : prms is JObject ? new[] { prms } : new JToken[0];
                    foreach (JObject ev in list.OfType<JObject>())
                        Add(events, new JObject { ["iotId"] = iotId, ["eventType"] = I(ev, "type", 0), ["code"] = I(ev, "code", 0), ["content"] = S(ev, "content"), ["createdAt"] = now });
                }
                else if (kind == "service/send_reply")
                {
                    infoType = 2;
                    if (pending.ContainsKey(id)) { pending[id] = prms == null ? "" : Text(prms); Monitor.PulseAll(sync); }
                }
                Log(iotId, infoType, 1, now, text, id, topic);
            }
        }

        void Log(string iotId, int infoType, int commType, long time, string content, string messageId, string topic)
        {
            Add(logs, new JObject { ["iotId"] = iotId, ["infoType"] = infoType, ["commType"] = commType, ["time"] = time, ["content"] = content, ["messageId"] = messageId, ["topic"] = topic });
        }

        static void Add(List<JObject> list, JObject item)
        {
            if (list.Count >= 200000) list.RemoveRange(0, 20000);
            list.Add(item);
        }

        void Publish(string topic, string text)
        {
            var client = mqtt;
            if (client == null || !client.IsConnected) throw new Refused("1001", "MQTT 服务器未连接");
            client.Publish(topic, Encoding.UTF8.GetBytes(text), 0, false);
        }

        /// <summary>Publishes a cloud-to-device message on {d}/kind and logs it.</summary>
        void PublishToDevice(JObject dev, string kind, JObject msg, int infoType)
        {
            string topic = dev["projectId"] + "/" + dev["productId"] + "/" + dev["deviceId"] + "/" + kind;
            string text = msg.ToString(Formatting.None);
            Publish(topic, text);
            Log((string)dev["iotId"], infoType, 0, Now(), text, Text(msg["id"]), topic);
        }

        /// <summary>
        /// Brings the states in line with what was seen (online = a message within 180 s) and, when
        /// cascade, takes sub-devices of a gateway that is not online offline. Returns the counts
        /// fixed online, fixed offline, cascaded offline.
        /// </summary>
        int[] Recompute(bool cascade)
        {
            lock (sync)
            {
                var fixes = new int[3];
                long now = Now();
                Func<JObject, bool> gatewayDown = d => devices.TryGetValue((string)d["parentIotId"], out JObject gw) && (int)gw["status"] != Online;
                foreach (JObject d in devices.Values)
                {
                    int status = (int)d["status"];
                    long seen;
                    bool alive = lastSeen.TryGetValue((string)d["iotId"], out seen) && now - seen <= SilentMs;
                    if (status == Online && !alive) { d["status"] = Offline; fixes[1]++; }
                    // a sub-device does not come back online while its gateway is not online
                    else if (status == Offline && alive && !gatewayDown(d)) { d["status"] = Online; fixes[0]++; }
                }
                foreach (JObject d in cascade ? devices.Values : Enumerable.Empty<JObject>())
                {
                    if ((int)d["status"] == Online && gatewayDown(d))
                    { d["status"] = Offline; fixes[2]++; }
                }
                return fixes;
            }
        }
        #endregion

        #region Lookups
        JObject FindDevice(JObject p)
        {
            string iotId = S(p, "iotId");
            JObject dev;
            if (iotId.Length > 0) devices.TryGetValue(iotId, out dev);
            else dev = devices.Values.FirstOrDefault(d => (string)d["projectId"] == S(p, "projectId") && (string)d["productId"] == S(p, "productId") && (string)d["deviceId"] == S(p, "deviceId"));
            if (dev == null) throw new Refused("404", "设备不存在");
            return dev;
        }

        static JObject Get(Dictionary<string, JObject> dict, string key, string what)
        {
            JObject o;
            if (!dict.TryGetValue(key, out o)) throw new Refused("404", what + "不存在");
            return o;
        }

        bool IsGateway(JObject dev)
        {
            JObject pr;
            return products.TryGetValue(dev["projectId"] + "/" + dev["productId"], out pr) && (int)pr["productType"] == 0;
        }

        /// <summary>The property of the device's thing model with this identifier, or null.</summary>
        JObject ModelProperty(JObject dev, string identifier)
        {
            JObject pr, tm;
            if (!products.TryGetValue(dev["projectId"] + "/" + dev["productId"], out pr) || !thingModels.TryGetValue((string)pr["thingModelId"], out tm)) return null;
            return (tm["thingModelJson"]?["properties"] as JArray)?.OfType<JObject>().FirstOrDefault(x => (string)x["identifier"] == identifier);
        }

        static JObject Page(IEnumerable<JObject> items, JObject p, JObject data = null)
        {
            var all = items.ToList();
            int size = I(p, "pageSize", 100), page = I(p, "currentPage", 1);
            if (size <= 0) size = 100;
            if (page <= 0) page = 1;
            data = data ?? new JObject();
            data["currentPage"] = page;
            data["pageSize"] = size;
            data["pageCount"] = (all.Count + size - 1) / size;
            data["total"] = all.Count;
            data["list"] = new JArray(all.Skip((page - 1) * size).Take(size).Select(x => x.DeepClone()));
            return data;
        }

        static IEnumerable<JObject> Sorted(IEnumerable<JObject> items) { return items.OrderBy(x => (long)x["createdAt"]); }

        /// <summary>A page of one device's time series between startTime and endTime.</summary>
        JObject Series(List<JObject> list, string timeKey, JObject p, Func<JObject, bool> filter)
        {
            string iotId = (string)FindDevice(p)["iotId"];
            long st = L(p, "startTime", 0), et = L(p, "endTime", 0);
            if (et <= 0) et = long.MaxValue;
            var q = list.Where(x => (string)x["iotId"] == iotId && (long)x[timeKey] >= st && (long)x[timeKey] <= et && filter(x));
            q = I(p, "asc", 0) == 1 ? q.OrderBy(x => (long)x[timeKey]) : q.OrderByDescending(x => (long)x[timeKey]);
            return Page(q, p);
        }

        JObject StateCounts(IEnumerable<JObject> devs, JObject p)
        {
            var list = Sorted(devs).ToList();
            var data = new JObject
            {
                ["notActiveCount"] = list.Count(d => (int)d["status"] == NotActive),
                ["onLineCount"] = list.Count(d => (int)d["status"] == Online),
                ["offLineCount"] = list.Count(d => (int)d["status"] == Offline),
                ["disableCount"] = list.Count(d => (int)d["status"] == Disabled),
            };
            return Page(list.Select(d => new JObject { ["iotId"] = d["iotId"], ["status"] = d["status"], ["lastOnlineTime"] = d["lastOnlineTime"] }), p, data);
        }

        static void Copy(JObject target, JObject p, params string[] keys)
        {
            foreach (string k in keys) if (p[k] != null) target[k] = S(p, k);
        }

        static void CopyInt(JObject target, JObject p, params string[] keys)
        {
            foreach (string k in keys) if (p[k] != null) target[k] = I(p, k, 0);
        }

        static JObject Stamp(JObject o)
        {
            long now = Now();
            o["createdAt"] = now;
            o["updatedAt"] = now;
            return o;
        }

        static JObject ThingModelJson(JObject p)
        {
            JToken t = p["thingModelJson"];
            if (t != null && t.Type == JTokenType.String) t = Parse((string)t);
            return t as JObject ?? new JObject();
        }
        #endregion

        /// <summary>Runs one action on the parameters (query string and body merged) and returns its data.</summary>
        public JToken Handle(string action, JObject p, ref string message)
        {
            lock (sync)
            {
                switch (action)
                {
                    // ---- projects ----
                    case "project/QueryProjectList":
                        return Page(Sorted(projects.Values), p);
                    case "project/QueryProject":
                        return Get(projects, S(p, "projectId"), "项目").DeepClone();
                    case "project/CreateProject":
                        {
                            string id = S(p, "projectId");
                            if (id.Length == 0) id = NewId("p", 9);
                            if (projects.ContainsKey(id)) throw new Refused("409", "项目 " + id + " 已存在");
                            var o = Stamp(new JObject { ["projectId"] = id, ["projectName"] = S(p, "projectName"), ["projectDesc"] = S(p, "projectDesc"), ["projectIcon"] = S(p, "projectIcon") });
                            projects[id] = o;
                            return o.DeepClone();
                        }
                    case "project/UpdateProject":
                        {
                            var o = Get(projects, S(p, "projectId"), "项目");
                            Copy(o, p, "projectName", "projectDesc", "projectIcon");
                            o["updatedAt"] = Now();
                            return o.DeepClone();
                        }
                    case "project/DeleteProject":
                        {
                            string id = S(p, "projectId");
                            Get(projects, id, "项目");
                            if (products.Values.Any(x => (string)x["projectId"] == id)) throw new Refused("409", "项目下还有产品，不能删除");
                            projects.Remove(id);
                            return null;
                        }

                    // ---- products ----
                    case "product/QueryProductList":
                        return Page(Sorted(products.Values.Where(x => S(p, "projectId").Length == 0 || (string)x["projectId"] == S(p, "projectId"))), p);
                    case "product/QueryProduct":
                        return Get(products, S(p, "projectId") + "/" + S(p, "productId"), "产品").DeepClone();
                    case "product/CreateProduct":
                        {
                            string projectId = S(p, "projectId"), id = S(p, "productId"), tm = S(p, "thingModelId");
                            Get(projects, projectId, "项目");
                            if (tm.Length > 0) Get(thingModels, tm, "物模型");
                            if (id.Length == 0) id = NewId("r", 9);
                            if (products.ContainsKey(projectId + "/" + id)) throw new Refused("409", "产品 " + id + " 已存在");
                            var o = Stamp(new JObject { ["projectId"] = projectId, ["productId"] = id, ["productName"] = S(p, "productName"), ["productDesc"] = S(p, "productDesc"), ["productIcon"] = S(p, "productIcon"), ["thingModelId"] = tm,
                                ["productType"] = I(p, "productType", 1), ["netType"] = I(p, "netType", 0), ["dataProtocol"] = I(p, "dataProtocol", 0) });
                            products[projectId + "/" + id] = o;
                            return o.DeepClone();
                        }
                    case "product/UpdateProduct":
                        {
                            var o = Get(products, S(p, "projectId") + "/" + S(p, "productId"), "产品");
                            if (S(p, "thingModelId").Length > 0) Get(thingModels, S(p, "thingModelId"), "物模型");
                            Copy(o, p, "productName", "productDesc", "productIcon", "thingModelId");
                            CopyInt(o, p, "productType", "netType", "dataProtocol");
                            o["updatedAt"] = Now();
                            return o.DeepClone();
                        }
                    case "product/DeleteProduct":
                        {
                            var o = Get(products, S(p, "projectId") + "/" + S(p, "productId"), "产品");
                            if (devices.Values.Any(d => (string)d["projectId"] == (string)o["projectId"] && (string)d["productId"] == (string)o["productId"]))
                                throw new Refused("409", "产品下还有设备，不能删除");
                            products.Remove(S(p, "projectId") + "/" + S(p, "productId"));
                            return null;
                        }

                    // ---- devices ----
                    case "device/QueryDeviceList":
                        return Page(Sorted(devices.Values.Where(d => (S(p, "projectId").Length == 0 || (string)d["projectId"] == S(p, "projectId"))
                            && (S(p, "productId").Length == 0 || (string)d["productId"] == S(p, "productId")))), p);
                    case "device/QueryDevice":
                        return FindDevice(p).DeepClone();
                    case "device/CreateDevice":
                        {
                            string projectId = S(p, "projectId"), productId = S(p, "productId"), id = S(p, "deviceId"), parent = S(p, "parentIotId");
                            Get(products, projectId + "/" + productId, "产品");
                            if (parent.Length > 0) Get(devices, parent, "网关设备");
                            if (id.Length == 0) id = NewId("d", 9);
                            if (devices.Values.Any(d => (string)d["projectId"] == projectId && (string)d["productId"] == productId && (string)d["deviceId"] == id))
                                throw new Refused("409", "设备 " + id + " 已存在");
                            string iotId = Guid.NewGuid().ToString("N");
                            var o = Stamp(new JObject { ["iotId"] = iotId, ["projectId"] = projectId, ["productId"] = productId, ["deviceId"] = id,
                                ["deviceName"] = S(p, "deviceName"), ["deviceDesc"] = S(p, "deviceDesc"), ["deviceVersion"] = S(p, "deviceVersion"),
                                ["deviceKey"] = NewId("", 32), ["status"] = NotActive, ["parentIotId"] = parent, ["firstOnlineTime"] = JValue.CreateNull(), ["lastOnlineTime"] = JValue.CreateNull() });
                            devices[iotId] = o;
                            return o.DeepClone();
                        }
                    case "device/UpdateDevice":
                        {
                            var o = FindDevice(p);
                            Copy(o, p, "deviceName", "deviceKey", "deviceDesc", "deviceVersion");
                            o["updatedAt"] = Now();
                            return o.DeepClone();
                        }
                    case "device/DeleteDevice":
                        {
                            string iotId = (string)FindDevice(p)["iotId"];
                            devices.Remove(iotId);
                            lastSeen.Remove(iotId);
                            latest.Remove(iotId);
                            foreach (var list in new[] { properties, events, services, logs }) list.RemoveAll(x => (string)x["iotId"] == iotId);
                            foreach (JObject d in devices.Values.Where(d => (string)d["parentIotId"] == iotId)) d["parentIotId"] = "";
                            return null;
                        }
                    case "device/DisableDevice":
                        {
                            var o = FindDevice(p);
                            o["status"] = Disabled;
                            o["updatedAt"] = Now();
                            return null;
                        }
                    case "device/EnableDevice":
                        {
                            var o = FindDevice(p);
                            if ((int)o["status"] == Disabled) o["status"] = (long?)o["firstOnlineTime"] != null ? Offline : NotActive;
                            o["updatedAt"] = Now();
                            return null;
                        }
                    case "device/GetGatewayToSubDeviceList":
                        {
                            string iotId = (string)FindDevice(p)["iotId"];
                            return Page(Sorted(devices.Values.Where(d => (string)d["parentIotId"] == iotId)), p);
                        }
                    case "device/GetGatewayBySubDevice":
                        return Get(devices, (string)FindDevice(p)["parentIotId"], "网关设备").DeepClone();
                    case "device/SyncAllDeviceStatus":
                        {
                            int[] f = Recompute(true);
                            message = "同步完成：修正为在线 " + f[0] + " 个，修正为离线 " + f[1] + " 个，随网关离线 " + f[2] + " 个";
                            return new JObject { ["fixedOnlineCount"] = f[0], ["fixedOfflineCount"] = f[1], ["cascadedOfflineCount"] = f[2] };
                        }

                    // ---- states ----
                    case "property/BatchGetDeviceState":
                        {
                            string projectId = S(p, "projectId"), productId = S(p, "productId");
                            var devs = devices.Values.Where(d => projectId.Length == 0 || (string)d["projectId"] == projectId);
                            // "[topo]": the devices of the gateway topology (gateways and their sub-devices).
                            if (productId == "[topo]") devs = devs.Where(d => IsGateway(d) || S(d, "parentIotId").Length > 0);
                            else if (productId.Length > 0) devs = devs.Where(d => (string)d["productId"] == productId);
                            return StateCounts(devs, p);
                        }
                    case "property/GetGwSubDeviceState":
                        {
                            string iotId = (string)FindDevice(p)["iotId"];
                            return StateCounts(devices.Values.Where(d => (string)d["parentIotId"] == iotId), p);
                        }

                    // ---- device data ----
                    case "property/GetDeviceProperty":
                        {
                            var dev = FindDevice(p);
                            var result = new JArray();
                            JObject last;
                            if (latest.TryGetValue((string)dev["iotId"], out last))
                                foreach (JProperty item in last.Properties())
                                {
                                    JObject mp = ModelProperty(dev, item.Name);
                                    result.Add(new JObject { ["identifier"] = item.Name, ["time"] = item.Value["time"], ["value"] = item.Value["value"],
                                        ["name"] = mp == null ? item.Name : S(mp, "name"), ["unit"] = mp == null ? "" : S(mp, "dataUnit"),
                                        ["unitName"] = mp == null ? "" : S(mp, "dataUnitName"), ["dataType"] = mp == null ? "" : S(mp, "dataType") });
                                }
                            return result;
                        }
                    case "property/BatchGetDeviceProperty":
                        {
                            string identifier = S(p, "identifier");
                            var result = new JArray();
                            foreach (JToken id in p["iotId"] as JArray ?? new JArray())
                            {
                                JObject last;
                                if (!latest.TryGetValue(Text(id), out last)) continue;
                                // No identifier: the device's most recent report of any property.
                                JToken v = identifier.Length > 0 ? last[identifier] : last.Properties().Select(x => x.Value).OrderBy(x => (long)x["time"]).LastOrDefault();
                                if (v != null) result.Add(new JObject { ["iotId"] = Text(id), ["time"] = v["time"], ["value"] = v["value"] });
                            }
                            return result;
                        }
                    case "property/QueryDevicePropertyList":
                        return Series(properties, "time", p, x => S(p, "identifier").Length == 0 || (string)x["identifier"] == S(p, "identifier"));
                    case "property/QueryDeviceEventList":
                        return Series(events, "createdAt", p, x => p["eventType"] == null || (int)x["eventType"] == I(p, "eventType", 0));
                    case "property/QueryDeviceServiceList":
                        return Series(services, "createdAt", p, x => p["serviceType"] == null || (int)x["serviceType"] == I(p, "serviceType", 0));
                    case "property/QueryDeviceLogsList":
                        return Series(logs, "time", p, x => (I(p, "infoType", -1) < 0 || (int)x["infoType"] == I(p, "infoType", -1))
                            && (I(p, "commType", -1) < 0 || (int)x["commType"] == I(p, "commType", -1)));

                    // ---- commands to devices ----
                    case "property/SetDeviceProperty":
                        {
                            var dev = FindDevice(p);
                            if ((int)dev["status"] == Disabled) throw new Refused("403", "设备已禁用");
                            if ((int)dev["status"] != Online) throw new Refused("1001", "设备不在线");
                            JToken items = p["items"];
                            if (items != null && items.Type == JTokenType.String) items = Parse((string)items);
                            PublishToDevice(dev, "property/set", new JObject { ["id"] = Interlocked.Increment(ref messageId), ["ver"] = "1.0.0", ["params"] = items as JObject ?? new JObject() }, 0);
                            return null;
                        }
                    case "property/InvokeDeviceService":
                        {
                            var dev = FindDevice(p);
                            if ((int)dev["status"] == Disabled) throw new Refused("403", "设备已禁用");
                            JToken inp = p["inParameter"];
                            if (inp != null && inp.Type == JTokenType.String) inp = Parse((string)inp);
                            JObject ino = inp as JObject ?? new JObject();
                            string serviceType = S(p, "serviceType").Length > 0 ? S(p, "serviceType") : "0";
                            string id = Interlocked.Increment(ref messageId).ToString();
                            long now = Now();
                            pending[id] = null;
                            string reply = null;
                            try
                            {
                                PublishToDevice(dev, "service/send", new JObject { ["id"] = long.Parse(id), ["serviceType"] = serviceType, ["command"] = S(ino, "command"), ["parameter"] = S(ino, "parameter") }, 2);
                                DateTime deadline = DateTime.UtcNow.AddSeconds(5);
                                for (TimeSpan left; pending[id] == null && (left = deadline - DateTime.UtcNow) > TimeSpan.Zero;) Monitor.Wait(sync, left);
                            }
                            finally
                            {
                                reply = pending[id];
                                pending.Remove(id);
                                // The service type as sent: 0 command, 1 parameter, 2 change.
                                Add(services, new JObject { ["iotId"] = dev["iotId"], ["serviceType"] = int.Parse(serviceType), ["createdAt"] = now,
                                    ["inParameter"] = ino.ToString(Formatting.None), ["outParameter"] = reply ?? "" });
                            }
                            if (reply == null) throw new Refused("1001", "设备无应答");
                            return new JObject { ["messageId"] = id, ["outParameter"] = reply };
                        }
                    case "PubBroadcast":
                        {
                            string projectId = S(p, "projectId"), productId = S(p, "productId");
                            Get(projects, projectId, "项目");
                            if (productId.Length > 0) Get(products, projectId + "/" + productId, "产品");
                            string topic = projectId + "/" + (productId.Length > 0 ? productId + "/" : "") + "broadcast", text = S(p, "messageContent");
                            Publish(topic, text);
                            var devs = devices.Values.Where(d => (string)d["projectId"] == projectId && (productId.Length == 0 || (string)d["productId"] == productId)).ToList();
                            long now = Now();
                            foreach (JObject d in devs) Log((string)d["iotId"], 3, 0, now, text, "", topic);
                            return new JObject { ["onlineCount"] = devs.Count(d => (int)d["status"] == Online), ["deviceCount"] = devs.Count };
                        }

                    // ---- thing models ----
                    case "thingModel/QueryThingModelList":
                        return Page(Sorted(thingModels.Values.Where(x => S(p, "projectId").Length == 0 || (string)x["projectId"] == S(p, "projectId"))), p);
                    case "thingModel/QueryThingModel":
                        return Get(thingModels, S(p, "thingModelId"), "物模型").DeepClone();
                    case "thingModel/CreateThingModel":
                        {
                            string id = S(p, "thingModelId");
                            if (id.Length == 0) id = NewId("m", 9);
                            if (thingModels.ContainsKey(id)) throw new Refused("409", "物模型 " + id + " 已存在");
                            var o = Stamp(new JObject { ["thingModelId"] = id, ["thingModelName"] = S(p, "thingModelName"), ["thingModelVersion"] = S(p, "thingModelVersion"),
                                ["thingModelDesc"] = S(p, "thingModelDesc"), ["projectId"] = S(p, "projectId"), ["thingModelJson"] = ThingModelJson(p) });
                            thingModels[id] = o;
                            return o.DeepClone();
                        }
                    case "thingModel/UpdateThingModel":
                        {
                            var o = Get(thingModels, S(p, "thingModelId"), "物模型");
                            Copy(o, p, "thingModelName", "thingModelVersion", "thingModelDesc");
                            if (p["thingModelJson"] != null) o["thingModelJson"] = ThingModelJson(p);
                            o["updatedAt"] = Now();
                            return o.DeepClone();
                        }
                    case "thingModel/DeleteThingModel":
                        {
                            string id = S(p, "thingModelId");
                            Get(thingModels, id, "物模型");
                            if (products.Values.Any(x => (string)x["thingModelId"] == id)) throw new Refused("409", "物模型正被产品使用，不能删除");
                            thingModels.Remove(id);
                            return null;
                        }

                    // ---- the platform itself ----
                    case "system/GetIotPlatformInfo":
                        {
                            string version, uptime, connected;
                            sys.TryGetValue("$SYS/broker/version", out version);
                            sys.TryGetValue("$SYS/broker/uptime", out uptime);
                            sys.TryGetValue("$SYS/broker/clients/connected", out connected);
                            string[] v = (version ?? "").Split(new[] { " version " }, StringSplitOptions.None);
                            int count;
                            long now = Now();
                            return new JObject
                            {
                                ["name"] = "IoT平台替身(IotPlatform)", ["version"] = typeof(Platform).Assembly.GetName().Version.ToString(),
                                ["startTime"] = startTime, ["runtime"] = now - startTime,
                                ["hostInfo"] = Environment.MachineName + " / " + Environment.OSVersion,
                                ["mqttTcp"] = "mqtt://" + brokerHost + ":" + brokerPort, ["mqttTls"] = "", ["mqttWs"] = "", ["mqttWss"] = "", ["mqttWeb"] = "", ["mqttApp"] = "",
                                ["extendInfo"] = "本平台为测试用替身，数据只保存在内存中",
                                ["mqttBrokeName"] = v.Length == 2 ? v[0] : "MQTT Broker", ["mqttBrokeVer"] = v.Length == 2 ? v[1] : "",
                                ["mqttBrokeStatus"] = mqtt != null && mqtt.IsConnected ? "运行" : "未连接", ["mqttBrokeUptime"] = uptime ?? "",
                                ["mqttBrokeConnections"] = int.TryParse(connected, out count) ? count : devices.Values.Count(d => (int)d["status"] == Online),
                            };
                        }
                }
                throw new NotSupportedException(action);
            }
        }
    }
}
