/*
 * Tests the IoT client core by pointing a WeldaVo at a local HttpListener that answers queued
 * canned replies in order and records each request. The tests then check both sides: what the
 * client parsed from the replies (flattened JSON paths, nested arrays, numbers under a foreign
 * culture, paging) and what it sent (method, path, encoded query, JSON body, signature headers).
 * They also check how LastCode and LastErrorMessage report HTTP errors, an unreachable server and
 * a refused operation. xUnit makes a new instance per test, so each test gets its own listener,
 * which Dispose closes.
 */
extern alias cloud;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using Newtonsoft.Json.Linq;
using Xunit;
using JsonReader = cloud::JaldeDor.IoT.Core.Utils.JsonReader;
using WeldaVo = cloud::JaldeDor.IoT.WeldaVo;

namespace JaldeDor.Tests
{
    /// <summary>The IoT client core (DefaultYcsClient, JsonReader, UnmarshallerContext) through WeldaVo against a canned HTTP server.</summary>
    public class CoreTests : IDisposable
    {
        /// <summary>
        /// One request as seen by the server thread, kept so tests can check what the client sent.
        /// </summary>
        private class Recorded { public string Method, Path, RawUrl, ContentType, Body; public WebHeaderCollection Headers; public System.Collections.Specialized.NameValueCollection Query; }

        private readonly HttpListener listener = new HttpListener();
        /// <summary>
        /// Filled by the server thread under a lock.
        /// </summary>
        private readonly List<Recorded> requests = new List<Recorded>();

        /// <summary>
        /// Close is wrapped so disposing a listener that is already disposed does not fail the
        /// test.
        /// </summary>
        public void Dispose() { try { listener.Close(); } catch (ObjectDisposedException) { } }

        private static int FreePort()
        {
            // Port 0 lets the system pick a free port; the probe is stopped at once, so the port
            // is free only until something else binds it.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        /// <summary>
        /// Wraps each body with status 200.
        /// </summary>
        private WeldaVo Serve(params string[] bodies) => Serve(bodies.Select(b => (200, b)).ToArray());

        /// <summary>Answers the requests in turn with the given replies and records them.</summary>
        private WeldaVo Serve(params (int Status, string Body)[] bodies)
        {
            int port = FreePort();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            // One reply is dequeued per request, so the server answers exactly as many requests as
            // replies were given and then its thread ends.
            var replies = new ConcurrentQueue<(int Status, string Body)>(bodies);
            new Thread(() =>
            {
                try
                {
                while (listener.IsListening && replies.TryDequeue(out var reply))
                {
                    HttpListenerContext ctx = listener.GetContext();
                    var req = ctx.Request;
                    using (var r = new StreamReader(req.InputStream, Encoding.UTF8))
                        lock (requests) requests.Add(new Recorded { Method = req.HttpMethod, Path = req.Url.AbsolutePath, RawUrl = req.RawUrl, ContentType = req.ContentType, Body = r.ReadToEnd(), Headers = (WebHeaderCollection)req.Headers, Query = req.QueryString });
                    byte[] bytes = Encoding.UTF8.GetBytes(reply.Body);
                    ctx.Response.StatusCode = reply.Status;
                    ctx.Response.ContentType = "application/json; charset=utf-8";
                    ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    ctx.Response.Close();
                }
                }
                catch (HttpListenerException) { }   // closed by Dispose
            }) { IsBackground = true }.Start();
            // Host and port are given without a scheme; "kid" and "sec" are the access key id and
            // secret the signature test checks.
            return new WeldaVo("127.0.0.1:" + port, "kid", "sec");
        }

        /// <summary>
        /// pageCount tells the client how many pages exist: a count of 2 makes it fetch page 2 as
        /// well.
        /// </summary>
        private static string Page(int page, int count, string list) =>
            "{\"requestId\":\"r\",\"code\":\"200\",\"message\":\"ok\",\"data\":{\"currentPage\":" + page + ",\"pageSize\":300,\"pageCount\":" + count + ",\"total\":3,\"list\":[" + list + "]}}";

        // ---- flattening ----

        [Fact]
        public void PageListIsReadFromTheHiddenArray()
        {
            var iot = Serve(Page(1, 1, "{\"deviceId\":\"d1\",\"deviceDesc\":\"2024-01-02T03:04:05Z\",\"status\":1,\"createdAt\":1700000000123},{\"deviceId\":\"d2\",\"parentIotId\":null}"));
            var list = iot.QueryDeviceList("p1");
            Assert.Equal(new[] { "d1", "d2" }, list.Select(d => d.deviceId));
            // Strings that look like dates are not turned into dates.
            Assert.Equal("2024-01-02T03:04:05Z", list[0].deviceDesc);   // date-like strings kept as written
            Assert.Equal(1, list[0].status);
            // The reply's createdAt member arrives as createTime.
            Assert.Equal(1700000000123L, list[0].createTime);
            // A member that is null in JSON is read as absent: strings become "" and nullable
            // numbers null.
            Assert.Equal("", list[1].parentIotId);                       // null member: missing key
            Assert.Null(list[1].status);
        }

        [Fact]
        public void ThingModelPropertiesAndTheirEnumsAreNestedHiddenArrays()
        {
            var iot = Serve("{\"code\":\"200\",\"data\":{\"thingModelId\":\"tm\",\"thingModelJson\":{\"eventEnabled\":true,\"serviceEnabled\":false,\"properties\":["
                + "{\"name\":\"温度\",\"identifier\":\"T\",\"dataType\":2,\"minValue\":-10.5,\"maxValue\":50,\"stepValue\":0.5},"
                + "{\"name\":\"开关\",\"identifier\":\"S\",\"dataType\":3,\"enumDesc\":[{\"value\":0,\"valueDesc\":\"关\"},{\"value\":1,\"valueDesc\":\"开\"}]}]}}}");
            var model = iot.QueryThingModel("tm", "p1").data.thingModelJson;
            Assert.True(model.eventEnabled);
            Assert.False(model.serviceEnabled);
            Assert.Equal(new[] { "T", "S" }, model.properties.Select(p => p.identifier));
            Assert.Equal(-10.5f, model.properties[0].minValue);
            // A property without an enumDesc member gets an empty list, not null.
            Assert.Empty(model.properties[0].enumDesc);
            Assert.Equal(new[] { "关", "开" }, model.properties[1].enumDesc.Select(e => e.valueDesc));
            Assert.Equal(1, model.properties[1].enumDesc[1].value);
        }

        [Fact]
        public void RootArrayIsReadUnderTheEndpointWithInvariantNumbers()
        {
            var culture = CultureInfo.CurrentCulture;
            // German culture writes decimals with a comma, so numbers formatted with the current
            // culture would read "21,5".
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                var iot = Serve("{\"code\":\"200\",\"data\":[{\"identifier\":\"T\",\"value\":21.5,\"time\":1700000000000},{\"identifier\":\"On\",\"value\":true}]}");
                // data is a bare array here, yet it is read as data.list.
                var list = iot.GetDeviceProperty("p1", "pr1", "d1").data.list;
                Assert.Equal(new[] { "T", "On" }, list.Select(p => p.identifier));
                // Values come back as text: 21.5 as "21.5" and a JSON true as "true".
                Assert.Equal(new[] { "21.5", "true" }, list.Select(p => p.value));
                Assert.Equal(1700000000000L, list[0].time);
            }
            finally { CultureInfo.CurrentCulture = culture; }
        }

        [Fact]
        public void ReadKeepsArrayNames()
        {
            var dic = new JsonReader().Read("{\"code\":\"200\",\"data\":{\"list\":[{\"deviceName\":\"d1\",\"tags\":[\"a\"]}]}}", "device/QueryDeviceList");
            // Read keys every value by its path with the endpoint name in front, and each array
            // also gets a Length entry.
            Assert.Equal("1", dic["device/QueryDeviceList.data.list.Length"]);
            Assert.Equal("d1", dic["device/QueryDeviceList.data.list[0].deviceName"]);
            Assert.Equal("a", dic["device/QueryDeviceList.data.list[0].tags[0]"]);
        }

        // ---- request ----

        [Fact]
        public void BodyWritesAtValuesRawAndOthersAsJsonStrings()
        {
            var iot = Serve("{\"code\":\"200\",\"message\":\"ok\"}");
            // The project id holds a quote and non-ASCII text, and the items argument is a JSON
            // string.
            Assert.Equal("200", iot.SetDeviceProperty("项目\"1\"", "pr1", "d1", "{\"T\":21.5,\"S\":[1,2]}").code);
            var req = requests.Single();
            Assert.Equal("POST", req.Method);
            Assert.Equal("/V1.0/property/SetDeviceProperty", req.Path);
            Assert.StartsWith("application/json", req.ContentType);
            var body = JObject.Parse(req.Body);
            Assert.Equal("项目\"1\"", (string)body["projectId"]);
            // Items are written into the body as raw JSON, so T is a number and S an array rather
            // than a quoted string.
            Assert.Equal(21.5, (double)body["items"]["T"]);
            Assert.Equal(JTokenType.Array, body["items"]["S"].Type);
            // A parameter that was never given is left out of the body.
            Assert.Null(body["iotId"]);
        }

        [Fact]
        public void QueryStringIsUrlEncodedAndRequestIsSigned()
        {
            var iot = Serve(Page(1, 1, ""));
            long before = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
            // The project id holds a space, &, =, / and non-ASCII text, all of which must reach
            // the server intact.
            Assert.Empty(iot.QueryDeviceList("p 1&x=/项"));
            var req = requests.Single();
            Assert.Equal("GET", req.Method);
            Assert.Equal("/V1.0/device/QueryDeviceList", req.Path);
            Assert.DoesNotContain(" ", req.RawUrl);
            Assert.Equal("p 1&x=/项", req.Query["projectId"]);
            Assert.Equal("1", req.Query["currentPage"]);
            // The product filter is omitted from the query when not passed.
            Assert.Null(req.Query["productId"]);
            Assert.Equal("kid", req.Headers["x-ycs-accesskeyid"]);
            string ts = req.Headers["x-ycs-timestamp"];
            // The timestamp is Unix milliseconds, allowed one second of slack before the call
            // started.
            Assert.InRange(long.Parse(ts), before - 1000, DateTimeOffset.UtcNow.ToUnixTimeMilliseconds());
            using (var hmac = new HMACSHA1(Encoding.UTF8.GetBytes("sec")))
                Assert.Equal(Convert.ToBase64String(hmac.ComputeHash(Encoding.UTF8.GetBytes("GET\n/V1.0/device/QueryDeviceList\n" + ts))), req.Headers["x-ycs-signature"]);
        }

        [Fact]
        public void ListOfTwoPagesRaisesOneEventPerPage()
        {
            var iot = Serve(Page(1, 2, "{\"deviceId\":\"d1\"},{\"deviceId\":\"d2\"}"), Page(2, 2, "{\"deviceId\":\"d3\"}"));
            var pages = new List<int>();
            // The event fires once per page with the page's currentPage, named after the endpoint
            // without its path prefix.
            iot.ProgramEvent += (name, e) => { Assert.Equal("QueryDeviceList", name); pages.Add(e.currentPage); };
            var list = iot.QueryDeviceList("p1", "pr1");
            Assert.Equal(new[] { "d1", "d2", "d3" }, list.Select(d => d.deviceId));
            Assert.Equal(new[] { 1, 2 }, pages);
            Assert.Equal(new[] { "1", "2" }, requests.Select(r => r.Query["currentPage"]));
            // Every page request carries the same product filter.
            Assert.All(requests, r => Assert.Equal("pr1", r.Query["productId"]));
        }

        // ---- errors ----

        [Fact]
        public void HttpErrorBodyBecomesLastCodeAndMessage()
        {
            var iot = Serve((401, "{\"status\":401,\"message\":\"签名错误\",\"RequestId\":\"r1\"}"), (500, "<html>oops</html>"));
            // A failed HTTP call returns null; the code is taken from the error body's status and
            // the message from its message member.
            Assert.Null(iot.GetDeviceProperty("p1", "pr1", "d1"));
            Assert.Equal("401", iot.LastCode);
            Assert.Equal("签名错误", iot.LastErrorMessage);
            // The 500 reply is HTML, so no code can be read from it and LastCode falls back to the
            // HTTP status.
            Assert.Null(iot.QueryDevice("p1", "pr1", "d1"));   // body that is not JSON: the HTTP status
            Assert.Equal("500", iot.LastCode);
        }

        [Fact]
        public void UnreachableServerGivesNullWithLastCode()
        {
            // Nothing listens on a freshly probed free port, so the connection fails.
            var iot = new WeldaVo("127.0.0.1:" + FreePort(), "kid", "sec");
            Assert.Null(iot.QueryDevice("p1", "pr1", "d1"));
            Assert.Equal("SDK.ServerUnreachable", iot.LastCode);
            Assert.NotEqual("", iot.LastErrorMessage);
        }

        [Fact]
        public void RefusedOperationIsKeptByLastInfoAndClearedBySuccess()
        {
            var iot = Serve("{\"code\":\"404\",\"message\":\"设备不存在\",\"data\":null}", "{\"code\":\"200\",\"message\":\"ok\",\"data\":{\"deviceId\":\"d1\"}}");
            // A refusal reported in the body still returns the response object, unlike an HTTP
            // error, and is kept as the last code and message.
            Assert.Equal("404", iot.QueryDevice("p1", "pr1", "d1").code);
            Assert.Equal("404", iot.LastCode);
            Assert.Equal("设备不存在", iot.LastErrorMessage);
            Assert.Equal("d1", iot.QueryDevice("p1", "pr1", "d1").data.deviceId);
            // A successful call resets LastCode to empty.
            Assert.Equal("", iot.LastCode);
        }
    }
}
