extern alias cloud;
extern alias sim;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using uPLibrary.Networking.M2Mqtt;
using Xunit;
using CloudForm = cloud::JaldeDor.frmMain;

namespace JaldeDor.Tests
{
    /// <summary>The device page of the cloud tool (jobs 19–29), against the platform stand-in and the broker.</summary>
    public class CloudDeviceTests : IClassFixture<PlatformFixture>
    {
        /// <summary>
        /// Going by the assertions below, dataType 2 is shown as Float, 1 as Int, and rwFlag 1 as
        /// rw. WrtmRSSI is the one property FakeDevice never posts, so its real-time value stays
        /// empty.
        /// </summary>
        private const string Model = @"{""eventEnabled"":true,""serviceEnabled"":true,""properties"":[
            {""name"":""温度"",""identifier"":""T"",""desc"":"""",""dataType"":2,""dataUnit"":""°C"",""dataUnitName"":""摄氏度"",""minValue"":0,""maxValue"":50,""stepValue"":0.5,""rwFlag"":1},
            {""name"":""继电器1"",""identifier"":""Q1"",""desc"":"""",""dataType"":0,""dataUnit"":"""",""dataUnitName"":"""",""rwFlag"":1},
            {""name"":""信号强度"",""identifier"":""WrtmRSSI"",""desc"":"""",""dataType"":1,""dataUnit"":"""",""dataUnitName"":"""",""minValue"":0,""maxValue"":31,""stepValue"":1,""rwFlag"":0}]}";

        /// <summary>
        /// One fixture serves every test of the class, so all tests talk to the same IotPlatform
        /// process and each must create its own ids.
        /// </summary>
        private readonly PlatformFixture platform;

        // One tool window for the tests of this class, rescanned for each.
        private static CloudForm tool;
        /// <summary>
        /// Holds the address the static window was started for; Open starts a new window when the
        /// fixture's address differs.
        /// </summary>
        private static string toolServer;

        public CloudDeviceTests(PlatformFixture platform) { this.platform = platform; }

        /// <summary>One device on the platform, its page open in the cloud tool, and (when online) a device on the broker.</summary>
        private sealed class Dev
        {
            public CloudForm Form;
            /// <summary>
            /// P, Prd and Id are the project, product and device ids Open creates; IotId and Key
            /// are taken from the CreateDevice reply.
            /// </summary>
            public string P, Prd, Id, IotId, Key;
            public FakeDevice Device;
            /// <summary>
            /// This is the topic prefix and the ota process's device argument, e.g.
            /// pa1b2c3d4/ra1b2c3d4/da1b2c3d4.
            /// </summary>
            public string D => P + "/" + Prd + "/" + Id;
        }

        /// <summary>
        /// Creates thing model, project, product and device with WeldaVo, brings the device online
        /// (it posts T and Q1) when asked, starts the tool, scans the cloud and selects the device
        /// node, so the device page shows.
        /// </summary>
        private Dev Open(bool online)
        {
            var iot = platform.Client();
            // Eight hex characters of a new GUID keep each test's ids apart, because all tests of
            // the class share one IotPlatform process.
            string u = Guid.NewGuid().ToString("N").Substring(0, 8);
            var dev = new Dev { P = "p" + u, Prd = "r" + u, Id = "d" + u };
            // The calls run in the order model, project, product, device, and each later call
            // names the ids of the earlier ones; any code other than "200" fails the test at that
            // step.
            Assert.Equal("200", iot.CreateThingModel("m" + u, Model, "温湿度模型", "1.0.0", "", dev.P).code);
            Assert.Equal("200", iot.CreateProject(dev.P, "项目" + u, "", "").code);
            Assert.Equal("200", iot.CreateProduct(dev.P, dev.Prd, "产品" + u, "", "m" + u, 1, 0, 0, "").code);
            var created = iot.CreateDevice(dev.P, dev.Prd, dev.Id, "设备" + u, "描述", "1.0.0");
            Assert.Equal("200", created.code);
            dev.IotId = created.data.iotId;
            dev.Key = created.data.deviceKey;
            if (online)
            {
                dev.Device = new FakeDevice(dev.D);
                // This first post gives T=21.5 and Q1=1, the values the real-time, history and log
                // tests expect later.
                dev.Device.Post("property/post", @"{""T"":21.5,""Q1"":1}");
                // Polls the platform for up to 10 s until it reports status 1 for the device,
                // which the later tests treat as online.
                Assert.True(SpinWait.SpinUntil(() => iot.QueryDevice(dev.IotId).data.status == 1, 10000));
            }
            // The window is reused across tests and is started again only when none exists yet or
            // the fixture's address has changed.
            if (tool == null || toolServer != platform.WebServer)
            {
                tool = Cloud.Start(platform.WebServer);
                toolServer = platform.WebServer;
            }
            dev.Form = tool;
            Ui.Click(dev.Form, "tsbScanCloud_Click");
            var tree = Ui.Get<TreeView>(dev.Form, "tvItem");
            Ui.Run(dev.Form, () =>
            {
                C<TabControl>(dev, "tcDevice").SelectedTab = C<TabPage>(dev, "tpDeviceInfo");
                // Tree nodes are keyed by project id, then by project&product, then by the
                // device's iotId. The string indexer gives null for a missing key, so the next
                // step throws if the scan did not list the new item.
                tree.SelectedNode = tree.Nodes["projectlist"].Nodes[dev.P];
                tree.SelectedNode = tree.SelectedNode.Nodes[dev.P + "&" + dev.Prd];
                tree.SelectedNode = tree.SelectedNode.Nodes[dev.IotId];
            });
            Ui.Click(dev.Form, "tsmClearInfo_Click");
            return dev;
        }

        /// <summary>A device on the broker: records what the platform sends it and answers service calls as the simulator does.</summary>
        private sealed class FakeDevice
        {
            private readonly MqttClient client = new MqttClient("127.0.0.1", 1883, false, null, null, MqttSslProtocols.None);
            private readonly string d;
            private int id;
            /// <summary>
            /// Sets receives each message on {d}/property/set and Calls each one on
            /// {d}/service/send. Both are filled from the MQTT receive thread, and tests poll them
            /// from the test thread.
            /// </summary>
            public readonly ConcurrentQueue<JObject> Sets = new ConcurrentQueue<JObject>(), Calls = new ConcurrentQueue<JObject>();
            /// <summary>
            /// These are the params of every service reply; the device-time tests expect its
            /// content, 2024-05-01 08:00:00, in txtServerInfo.
            /// </summary>
            public string Reply = @"{""code"":200,""content"":""2024-05-01 08:00:00""}";

            public FakeDevice(string d)
            {
                this.d = d;
                client.MqttMsgPublishReceived += (s, e) =>
                {
                    // Every payload must be JSON. If it is not, JObject.Parse throws, the MQTT
                    // client swallows the exception in Raise, and the message is simply not
                    // recorded.
                    var msg = JObject.Parse(Encoding.UTF8.GetString(e.Message));
                    if (e.Topic == d + "/property/set") Sets.Enqueue(msg);
                    if (e.Topic != d + "/service/send") return;
                    Calls.Enqueue(msg);
                    // The reply carries the request's id: a call with id 7 is answered with
                    // {"id":7,"ver":"1.0.0","params":Reply} at QoS 1.
                    client.Publish(d + "/service/send_reply", Encoding.UTF8.GetBytes("{\"id\":" + msg["id"] + ",\"ver\":\"1.0.0\",\"params\":" + Reply + "}"), 1, false);
                };
                // The username is the device path with & as the separator, the same form the ota
                // process uses. Connect must return 0, the accepted code, or the test fails here.
                Assert.Equal(0, client.Connect(d.Replace('/', '-'), d.Replace('/', '&'), "x", true, 60));
                client.Subscribe(new[] { d + "/property/set", d + "/service/send" }, new byte[] { 1, 1 });
            }

            /// <summary>
            /// The id counts up from 1 for each device; Interlocked keeps two concurrent posts from
            /// sharing an id.
            /// </summary>
            public void Post(string kind, string parameters) =>
                client.Publish(d + "/" + kind, Encoding.UTF8.GetBytes("{\"id\":" + Interlocked.Increment(ref id) + ",\"ver\":\"1.0.0\",\"params\":" + parameters + "}"), 1, false);
        }

        private static T C<T>(Dev dev, string name) => Ui.Get<T>(dev.Form, name);

        private static string Text(Dev dev, string control) => Ui.Run(dev.Form, () => C<Control>(dev, control).Text);

        private static void Tab(Dev dev, string page)
        {
            var tc = C<TabControl>(dev, "tcDevice");
            Ui.Run(dev.Form, () => tc.SelectedTab = tc.TabPages[page]);
        }

        /// <summary>
        /// Each row becomes its sub-item texts with column 0 first, so r[1] in the tests is the
        /// second column.
        /// </summary>
        private static string[][] Rows(Dev dev, string list) => Ui.Run(dev.Form, () =>
            C<ListView>(dev, list).Items.Cast<ListViewItem>().Select(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray()).ToArray());

        /// <summary>Waits for a line in the tool's message list containing text.</summary>
        private static bool Logged(Dev dev, string text, int ms = 10000) =>
            Ui.WaitUntil(dev.Form, () => C<ListView>(dev, "lstInfo").Items.Cast<ListViewItem>().Any(i => i.SubItems[1].Text.Contains(text)), ms);

        /// <summary>Puts the mouse pointer on the middle of a list cell, as the mouse handlers read it.</summary>
        private static void PointAt(Dev dev, string list, int row, int cell) => Ui.Run(dev.Form, () =>
        {
            var lv = C<ListView>(dev, list);
            Rectangle r = lv.Items[row].SubItems[cell].Bounds;
            // X is the cell's left edge plus half its width, capped at 40 pixels: a cell at x=100
            // and 300 wide gives 140, one 50 wide gives 125.
            Cursor.Position = lv.PointToScreen(new Point(r.X + Math.Min(r.Width / 2, 40), r.Y + r.Height / 2));
        });

        // Job 19
        [Fact]
        public void TheDevicePageShowsItsIdsAndQrCodeCopiesTheQuadrupleAndSavesTheCode()
        {
            var dev = Open(online: false);
            // A device that has never been online shows status 0 - 未激活.
            Assert.Equal(new[] { dev.P, dev.Prd, dev.Id, dev.Key, dev.IotId, "0 - 未激活" },
                new[] { "txtDProjectId", "txtDProductId", "txtDeviceId", "txtDeviceKey", "txtIoTId", "txtStatus" }.Select(c => Text(dev, c)));
            Assert.NotNull(Ui.Run(dev.Form, () => C<PictureBox>(dev, "picQRCoder").Image));

            Ui.Click(dev.Form, "btnCopyDeviceQuaternary_Click");
            // The quadruple is copied comma-separated in the order project, product, device, key.
            Assert.Equal(dev.P + "," + dev.Prd + "," + dev.Id + "," + dev.Key, Ui.Run(dev.Form, () => Clipboard.GetText()));
            Ui.Click(dev.Form, "btnCopy4_Click");
            Assert.Equal(dev.Key, Ui.Run(dev.Form, () => Clipboard.GetText()));

            string png = Path.Combine(Path.GetTempPath(), dev.Id + "_qr.png");
            Ui.FileName = png;
            Ui.Click(dev.Form, "picQRCoder_DoubleClick");
            // Only the first four bytes are compared: 0x89 'P' 'N' 'G' is the PNG signature, so
            // this checks that a PNG was written at the chosen path.
            Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, File.ReadAllBytes(png).Take(4));
        }

        // Job 20
        [Fact]
        public void UpdateDisableEnableAndDeleteChangeTheDeviceOnThePlatform()
        {
            var dev = Open(online: false);
            var iot = platform.Client();
            Ui.Run(dev.Form, () => { C<TextBox>(dev, "txtDeviceName").Text = "新名称设备"; C<TextBox>(dev, "txtDeviceDesc").Text = "新描述"; });
            Ui.Click(dev.Form, "btnUpdateDevice_Click");
            var data = iot.QueryDevice(dev.IotId).data;
            Assert.Equal(new[] { "新名称设备", "新描述" }, new[] { data.deviceName, data.deviceDesc });
            // Besides changing the platform record, the update renames the selected tree node.
            Assert.Equal("新名称设备", Ui.Run(dev.Form, () => C<TreeView>(dev, "tvItem").SelectedNode.Text));
            // The key is changed directly through WeldaVo rather than through the tool, to check
            // that the platform stores a new deviceKey.
            Assert.Equal("200", iot.UpdateDevice(dev.P, dev.Prd, dev.Id, "新名称设备", "new-device-key", "新描述", "1.0.0").code);
            Assert.Equal("new-device-key", iot.QueryDevice(dev.IotId).data.deviceKey);

            Ui.Answer = DialogResult.Yes;
            Ui.Click(dev.Form, "btnDisableThing_Click");
            // Disabling gives status 3, and enabling returns this never-online device to 0, not 1.
            Assert.Equal(3, iot.QueryDevice(dev.IotId).data.status);
            Assert.Equal("3 - 禁用", Text(dev, "txtStatus"));
            Ui.Click(dev.Form, "btnEnableThing_Click");
            Assert.Equal(0, iot.QueryDevice(dev.IotId).data.status);
            Assert.Equal("0 - 未激活", Text(dev, "txtStatus"));

            Ui.Click(dev.Form, "btnDeleteDevice_Click");
            // After deletion the platform answers QueryDevice with 404. Find with
            // searchAllChildren true checks that no level of the tree still holds the node.
            Assert.Equal("404", iot.QueryDevice(dev.IotId).code);
            Assert.Null(Ui.Run(dev.Form, () => C<TreeView>(dev, "tvItem").Nodes.Find(dev.IotId, true).FirstOrDefault()));
        }

        [Fact]
        public void DeviceChangesNeedAValidNameAndTheUsersYes()
        {
            var dev = Open(online: false);
            var iot = platform.Client();
            // Emptying the queue first means the next TryDequeue returns the message that this
            // click produced.
            while (Ui.Messages.TryDequeue(out _)) { }
            // "ab" is rejected as 不合法, so the platform name keeps the 设备 prefix it got in Open.
            Ui.Run(dev.Form, () => C<TextBox>(dev, "txtDeviceName").Text = "ab");
            Ui.Click(dev.Form, "btnUpdateDevice_Click");
            Assert.True(Ui.Messages.TryDequeue(out string text));
            Assert.Contains("不合法", text);
            Assert.StartsWith("设备", iot.QueryDevice(dev.IotId).data.deviceName);

            // The finally sets Yes back, because later tests share the static window.
            Ui.Answer = DialogResult.No;
            try
            {
                Ui.Click(dev.Form, "btnDisableThing_Click");
                Ui.Click(dev.Form, "btnDeleteDevice_Click");
            }
            finally { Ui.Answer = DialogResult.Yes; }
            // Status still 0 and a query that still finds the device show that neither the disable
            // nor the delete reached the platform.
            Assert.Equal(0, iot.QueryDevice(dev.IotId).data.status);
        }

        // Job 21
        [Fact]
        public void RealTimePropertiesShowWhatTheDevicePostedAndTheTriggerAsksForAnUpload()
        {
            var dev = Open(online: true);
            Tab(dev, "tpRtData");
            var rows = Rows(dev, "lvRtData");
            // Rows follow the model's order; column 1 is the identifier and column 2 the value,
            // which is empty for WrtmRSSI.
            Assert.Equal(new[] { "T", "Q1", "WrtmRSSI" }, rows.Select(r => r[1]));
            Assert.Equal(new[] { "21.5", "1", "" }, rows.Select(r => r[2]));
            // Columns 4 and 5 of T's row are its data type and its access.
            Assert.Equal(new[] { "Float", "rw" }, rows[0].Skip(4).Take(2));

            // With both boxes checked, the tool must ask the device for an upload: YFLinkCTL=1
            // arrives on property/set and FakeDevice records it in Sets.
            Ui.Run(dev.Form, () => { C<CheckBox>(dev, "chkRtUpdate").Checked = true; C<CheckBox>(dev, "chkRtUpdateCmd").Checked = true; });
            try
            {
                Assert.True(SpinWait.SpinUntil(() => dev.Device.Sets.Any(m => (int?)m["params"]["YFLinkCTL"] == 1), 10000));
                dev.Device.Post("property/post", @"{""T"":23.5}");
                // The new post must replace row 0's value, turning 21.5 into 23.5.
                Assert.True(Ui.WaitUntil(dev.Form, () => C<ListView>(dev, "lvRtData").Items[0].SubItems[2].Text == "23.5"));
            }
            finally { Ui.Run(dev.Form, () => C<CheckBox>(dev, "chkRtUpdate").Checked = false); }
        }

        // Job 22
        [Fact]
        public void EditingAValueInPlaceSetsItOnTheDevice()
        {
            var dev = Open(online: true);
            Tab(dev, "tpRtData");
            // Row 0, cell 2 is T's current value, 21.5.
            PointAt(dev, "lvRtData", 0, 2);
            Ui.Click(dev.Form, "lvRtData_DoubleClick");
            var input = C<ComboBox>(dev, "txtInput");
            // The editor must be visible, hold the identifier in Tag and show the current value as
            // its text.
            Assert.Equal(new object[] { true, "T", "21.5" }, Ui.Run(dev.Form, () => new object[] { input.Visible, input.Tag, input.Text }));

            Ui.Run(dev.Form, () => input.Text = "26.5");
            // Enter commits the edit. The new value must arrive in params.T of a property/set
            // message, the success line must be logged, and the editor must hide.
            Ui.Call(dev.Form, "txtInput_PreviewKeyDown", input, new PreviewKeyDownEventArgs(Keys.Enter));
            Assert.True(SpinWait.SpinUntil(() => dev.Device.Sets.Any(m => (string)m["params"]["T"] == "26.5"), 10000));
            Assert.True(Logged(dev, "设置属性成功（T:26.5)"));
            Assert.False(Ui.Run(dev.Form, () => input.Visible));
        }

        // Job 23
        [Fact]
        public void EventsAreListedAndFollowedWhileAutoRefreshIsOn()
        {
            var dev = Open(online: true);
            // Going by the assertions, type 1 is listed as 告警 and type 2 as 错误.
            dev.Device.Post("event/post", @"[{""type"":1,""code"":10002,""content"":""温度过高""}]");
            Tab(dev, "tpEvent");
            // The post travels through the broker asynchronously, so the test waits until the
            // platform has stored the event before refreshing.
            Assert.True(SpinWait.SpinUntil(() => platform.Client().QueryDeviceEventList(dev.IotId, 0, long.MaxValue).data.list.Count == 1, 5000));
            Ui.Click(dev.Form, "btnEventRefresh_Click");
            // Skip(1) drops column 0; the rest are kind, code and content.
            Assert.Equal(new[] { "告警", "10002", "温度过高" }, Rows(dev, "lvEvent").Single().Skip(1));

            Ui.Run(dev.Form, () => C<CheckBox>(dev, "chkEventRefresh").Checked = true);
            try
            {
                dev.Device.Post("event/post", @"[{""type"":2,""code"":10003,""content"":""传感器故障""}]");
                // Appended at the end (the first poll may repeat the older event: it looks one second back).
                Assert.True(Ui.WaitUntil(dev.Form, () => C<ListView>(dev, "lvEvent").Items.Cast<ListViewItem>().Any(i => i.SubItems[3].Text == "传感器故障")));
                Assert.Equal(new[] { "错误", "10003", "传感器故障" }, Rows(dev, "lvEvent").Last().Skip(1));
            }
            finally { Ui.Run(dev.Form, () => C<CheckBox>(dev, "chkEventRefresh").Checked = false); }
        }

        // Jobs 23 and 25, long cells: fails until the event and service rows name their parameter cells
        // (OutputData / InputData), which the mouse handlers look for.
        [Fact]
        public void LongEventAndServiceCellsShowTheirWholeText()
        {
            var dev = Open(online: true);
            // The content is 126 characters, 6 plus 120, so the test can check that the tooltip
            // and the double-click give the whole text, not a shortened one.
            string content = "超长事件内容" + new string('长', 120);
            dev.Device.Post("event/post", @"[{""type"":0,""code"":10001,""content"":""" + content + @"""}]");
            Assert.True(SpinWait.SpinUntil(() => platform.Client().QueryDeviceEventList(dev.IotId, 0, long.MaxValue).data.list.Count == 1, 5000));
            Tab(dev, "tpEvent");
            Ui.Click(dev.Form, "btnEventRefresh_Click");
            PointAt(dev, "lvEvent", 0, 3);
            // MouseMove gets a zero location in its arguments; the pointer placed by PointAt
            // decides the cell, and the full content must land in lvEvent_ToolTip_Info.
            Ui.Call(dev.Form, "lvEvent_MouseMove", null, new MouseEventArgs(MouseButtons.None, 0, 0, 0, 0));
            Assert.Equal(content, Ui.Get<string>(dev.Form, "lvEvent_ToolTip_Info"));
            while (Ui.Messages.TryDequeue(out _)) { }
            // The double-click must show the whole content as a message, compared exactly.
            Ui.Call(dev.Form, "lvEvent_MouseDoubleClick", null, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
            Assert.True(Ui.Messages.TryDequeue(out string shown));
            Assert.Equal(content, shown);

            Ui.Run(dev.Form, () => C<TextBox>(dev, "txtCommand").Text = "SetIO");
            Ui.Run(dev.Form, () => C<TextBox>(dev, "txtParameter").Text = content);
            Ui.Click(dev.Form, "btnSendServer_Click");
            Tab(dev, "tpServerLog");
            Ui.Click(dev.Form, "btnServerRefresh_Click");
            // Cell 2 of the service log holds the call with its parameters, so it contains the
            // long text sent as txtParameter.
            PointAt(dev, "lvServer", 0, 2);
            Ui.Call(dev.Form, "lvServer_MouseDoubleClick", null, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
            Assert.True(Ui.Messages.TryDequeue(out shown));
            Assert.Contains(content, shown);
        }

        // Job 24
        [Fact]
        public void ServiceCallsReachTheDeviceAndShowItsReply()
        {
            var dev = Open(online: true);
            Tab(dev, "tpServer");
            Ui.Click(dev.Form, "btnGetDeviceTime_Click");
            // txtServerState gets the reply code and txtServerInfo its content, both from
            // FakeDevice.Reply.
            Assert.Equal(new[] { "200", "2024-05-01 08:00:00" }, new[] { Text(dev, "txtServerState"), Text(dev, "txtServerInfo") });

            Ui.Click(dev.Form, "btnResetServer_Click");
            Ui.Run(dev.Form, () => { C<TextBox>(dev, "txtCommand").Text = "SetIO"; C<TextBox>(dev, "txtParameter").Text = "Q1|1"; });
            Ui.Click(dev.Form, "btnSendServer_Click");
            // Calls arrive in the order sent. An empty parameter gives GetSystemTime|, and the
            // SetIO parameter Q1|1 passes through unchanged.
            Assert.Equal(new[] { "GetSystemTime|", "ResetSystem|", "SetIO|Q1|1" }, dev.Device.Calls.Select(m => m["command"] + "|" + m["parameter"]));
            // All three calls, made with the default radio button, carry serviceType "0".
            Assert.All(dev.Device.Calls, m => Assert.Equal("0", (string)m["serviceType"]));
            Assert.True(Logged(dev, "发送发送服务指令成功"));
        }

        // Job 25 (service type 2 left out: it has no label in the list yet)
        [Fact]
        public void ServiceHistoryListsTheCallsWithTheirKinds()
        {
            var dev = Open(online: true);
            Tab(dev, "tpServer");
            Ui.Click(dev.Form, "btnGetDeviceTime_Click");
            // With rbParServer checked, the SetIO call is listed as 参数, while GetSystemTime stays
            // 命令.
            Ui.Run(dev.Form, () => { C<RadioButton>(dev, "rbParServer").Checked = true; C<TextBox>(dev, "txtCommand").Text = "SetIO"; C<TextBox>(dev, "txtParameter").Text = "Q1|0"; });
            Ui.Click(dev.Form, "btnSendServer_Click");
            // The default radio button is restored for the later tests on the shared window.
            Ui.Run(dev.Form, () => C<RadioButton>(dev, "rbCtlServer").Checked = true);

            Tab(dev, "tpServerLog");
            Ui.Click(dev.Form, "btnServerRefresh_Click");
            // The rows are sorted so the checks do not depend on list order.
            var rows = Rows(dev, "lvServer").OrderBy(r => r[1]).ToArray();
            Assert.Equal(new[] { "参数", "命令" }, rows.Select(r => r[1]).OrderBy(s => s));
            // Column 2 holds the call and column 3 the device's reply.
            Assert.Contains(rows, r => r[1] == "命令" && r[2].Contains("GetSystemTime") && r[3].Contains("2024-05-01 08:00:00"));
            Assert.Contains(rows, r => r[1] == "参数" && r[2].Contains("\"parameter\":\"Q1|0\""));
        }

        // Job 26
        [Fact]
        public void PropertyHistoryAndCurveShowThePostedValues()
        {
            var dev = Open(online: true);
            foreach (string t in new[] { "20.5", "22.5" })
            {
                // Each post waits until the stored list grows past the count taken before it, so
                // the values are stored in the order 21.5, 20.5, 22.5.
                int count = platform.Client().QueryDevicePropertyList(dev.IotId, "T", 0, long.MaxValue).data.list.Count;
                dev.Device.Post("property/post", @"{""T"":" + t + "}");
                Assert.True(SpinWait.SpinUntil(() => platform.Client().QueryDevicePropertyList(dev.IotId, "T", 0, long.MaxValue).data.list.Count > count, 5000));
            }

            Tab(dev, "tpHData");
            Assert.Equal("T(温度)", Text(dev, "cmbProperty"));
            Ui.Click(dev.Form, "btnGetProperty_Click");
            // The history list is newest first: 22.5, 20.5, then the 21.5 from Open.
            Assert.Equal(new[] { "22.5", "20.5", "21.5" }, Rows(dev, "lvProperty").Select(r => r[1]));

            Tab(dev, "tpHCurve");
            // Q1 is not offered for the curve, and each entry shows the identifier, the name and
            // the type.
            Assert.Equal(new[] { "T(温度:Float)", "WrtmRSSI(信号强度:Int)" }, Ui.Run(dev.Form, () => C<ComboBox>(dev, "cmbCurve").Items.Cast<string>().ToArray()));
            Ui.Click(dev.Form, "btnGetCurve_Click");
            // The curve runs oldest first, the reverse of the list, and its min and max are 20.5
            // and 22.5 from those three points.
            Assert.Equal(new[] { 21.5f, 20.5f, 22.5f }, Ui.Get<List<PointF>>(dev.Form, "Curve_Data").Select(p => p.Y));
            Assert.Equal(new[] { 20.5f, 22.5f }, new[] { Ui.Get<float>(dev.Form, "Curve_Min"), Ui.Get<float>(dev.Form, "Curve_Max") });
        }

        // Job 26: the curve's points sit at their times (offsets from the start, not float ticks).
        [Fact]
        public void CurvePointsSitAtTheirTimesOnTheAxis()
        {
            var dev = Open(online: true);
            Tab(dev, "tpHCurve");
            Ui.Click(dev.Form, "btnGetCurve_Click");
            // The one point's X must be its posted time minus Curve_T1, within 1000 either way:
            // posted at 15000 with T1 at 10000, X must fall between 4000 and 6000.
            long t1 = Ui.Get<long>(dev.Form, "Curve_T1");
            // list[0] is the only stored T value, the 21.5 posted in Open.
            long posted = platform.Client().QueryDevicePropertyList(dev.IotId, "T", 0, long.MaxValue).data.list[0].time.Value;
            Assert.InRange(Ui.Get<List<PointF>>(dev.Form, "Curve_Data").Single().X, posted - t1 - 1000, posted - t1 + 1000);
        }

        // Job 27
        [Fact]
        public void DeviceLogsListTheMessagesBothWays()
        {
            var dev = Open(online: true);
            Tab(dev, "tpServer");
            Ui.Click(dev.Form, "btnGetDeviceTime_Click");
            Tab(dev, "tpDeviceLogs");
            Ui.Click(dev.Form, "btnGetLogs_Click");
            var rows = Rows(dev, "lvLogs");
            // Column 1 is the kind, 2 the direction, 4 the payload and 5 the topic.
            Assert.Contains(rows, r => r[1] == "属性" && r[2] == "上行" && r[4].Contains("\"T\":21.5") && r[5] == dev.D + "/property/post");
            Assert.Contains(rows, r => r[1] == "服务" && r[2] == "下行" && r[4].Contains("GetSystemTime") && r[5] == dev.D + "/service/send");
            Assert.Contains(rows, r => r[1] == "服务" && r[2] == "上行" && r[5] == dev.D + "/service/send_reply");

            // Index 1 loads only property logs. The combo is set back to 0 before the rows are
            // read, and the list keeps what the filtered refresh loaded.
            Ui.Run(dev.Form, () => C<ComboBox>(dev, "cmbDeviceInfoType").SelectedIndex = 1);
            Ui.Click(dev.Form, "btnGetLogs_Click");
            Ui.Run(dev.Form, () => C<ComboBox>(dev, "cmbDeviceInfoType").SelectedIndex = 0);
            Assert.Equal(new[] { "属性" }, Rows(dev, "lvLogs").Select(r => r[1]).Distinct());
        }

        // Job 28: the device file the tool hands the simulator (its path also goes to the clipboard)
        // opens in the simulator. Under dotnet test, Application.StartupPath is the test host's
        // folder, without Simulator\, so the process itself is not started here.
        [Fact]
        public void StartingTheSimulatorWritesTheDeviceFileItOpens()
        {
            var dev = Open(online: false);
            Ui.Click(dev.Form, "btnStartSimulator_Click");
            string path = Ui.Run(dev.Form, () => Clipboard.GetText());
            var file = JObject.Parse(File.ReadAllText(path));
            Assert.Equal("mqtt://127.0.0.1:1883", (string)file["WebServer"]);
            Assert.Equal(new[] { dev.P, dev.Prd, dev.Id, dev.Key }, new[] { "projectId", "productId", "deviceId", "deviceKey" }.Select(k => (string)file["Devices"][0][k]));
            var sim = Ui.Start(() => new sim::JaldeDor.frmMain(new[] { path }));
            // The simulator form opened with that path must list all three model properties.
            Assert.True(Ui.WaitUntil(sim, () => Ui.Get<ListView>(sim, "lvRtData").Items.Count == 3));
        }

        // Job 29 (with the OTA device stand-in of stubs/IotPlatform)
        [Fact]
        public void OtaSendsTheFirmwareToTheDeviceAndCanBeStopped()
        {
            var dev = Open(online: false);
            var standIn = new StringBuilder();
            // The ota process connects as this device, posts an online event and then a survive
            // property about every 60 s, and the test waits for the platform to report status 1.
            var ota = OtaDevice(dev);
            // OutputDataReceived runs on another thread, so the console lines are collected under
            // a lock.
            ota.OutputDataReceived += (s, e) => { lock (standIn) standIn.AppendLine(e.Data); };
            ota.BeginOutputReadLine();
            try
            {
                Assert.True(SpinWait.SpinUntil(() => platform.Client().QueryDevice(dev.IotId).data.status == 1, 10000));
                Tab(dev, "tbOTA");
                Tab(dev, "tpDeviceInfo"); // reloads the device, now online
                // The firmware is the YFIOs header plus 20000 bytes, 20005 in all, which is the
                // size the ota process must report.
                var firmware = Encoding.ASCII.GetBytes("YFIOs").Concat(Enumerable.Range(0, 20000).Select(i => (byte)(i * 7))).ToArray();
                // The page line for the opened file includes its MD5 as lower-case hex, the same
                // form Md5 gives.
                Assert.Contains("MD5:" + Md5(firmware), OpenOta(dev, "YFTest_V1.0.2.bin", firmware).Single());

                Ui.Click(dev.Form, "btnOtaStart_Click");
                var info = C<ListBox>(dev, "lstOtaInfo");
                Assert.True(Ui.WaitUntil(dev.Form, () => info.Items.Cast<string>().Any(l => l.EndsWith("升级文件下载完成")), 30000));
                // The ota process answers the 0xf1 request with YFTest,1.0.1, which the tool must
                // show as V1.0.1.
                Assert.Contains(Ui.Run(dev.Form, () => info.Items.Cast<string>().ToArray()), l => l.EndsWith("设备返回:name=YFTest ver=V1.0.1"));
                Assert.Equal("开始升级", Text(dev, "btnOtaStart"));
                // The ota process compares the size and MD5 from the 0xf1 request with the bytes
                // it got, and prints 校验通过 only when both match.
                Assert.True(SpinWait.SpinUntil(() => { lock (standIn) return standIn.ToString().Contains("大小=20005 MD5=" + Md5(firmware) + " 校验通过"); }, 5000));

                Ui.Run(dev.Form, () => C<ComboBox>(dev, "cmbBlockSize").SelectedIndex = 0);
                Ui.Click(dev.Form, "btnOtaStart_Click");
                // A second run, started with block size index 0, is stopped at once; the button
                // must turn back and the last line must report the stop.
                Assert.Equal("停止升级", Text(dev, "btnOtaStart"));
                Ui.Click(dev.Form, "btnOtaStart_Click");
                Assert.Equal("开始升级", Text(dev, "btnOtaStart"));
                Assert.EndsWith("升级被终止!!!", Ui.Run(dev.Form, () => info.Items.Cast<string>().Last()));
            }
            finally { ota.Kill(); }
        }

        // Job 29: 停止升级 handled while a block waits for the device's answer
        [Fact]
        public void OtaStoppedWhileABlockIsInFlightEndsTheUpgradeAndCanStartAgain()
        {
            var dev = Open(online: false);
            var ota = OtaDevice(dev);
            try
            {
                Assert.True(SpinWait.SpinUntil(() => platform.Client().QueryDevice(dev.IotId).data.status == 1, 10000));
                Tab(dev, "tbOTA");
                Tab(dev, "tpDeviceInfo");
                OpenOta(dev, "YFTest_V1.2.0.bin", Encoding.ASCII.GetBytes("YFIOs").Concat(new byte[200000]).ToArray());
                Ui.Run(dev.Form, () => C<ComboBox>(dev, "cmbBlockSize").SelectedIndex = 0);
                Ui.Click(dev.Form, "btnOtaStart_Click");
                // The ota process is killed right after the start, so the block in flight never
                // gets an answer.
                ota.Kill();
                Thread.Sleep(1000);
                Ui.Click(dev.Form, "btnOtaStart_Click");
                Thread.Sleep(11000);
                var info = C<ListBox>(dev, "lstOtaInfo");
                Assert.EndsWith("升级被终止!!!", Ui.Run(dev.Form, () => info.Items.Cast<string>().Last()));
                ota = OtaDevice(dev);
                // Start is clicked again and again for up to 20 s until the button reads 停止升级,
                // giving the new ota process time to connect; the next click stops that run.
                Assert.True(SpinWait.SpinUntil(() => { Ui.Click(dev.Form, "btnOtaStart_Click"); return Text(dev, "btnOtaStart") == "停止升级"; }, 20000));
                Ui.Click(dev.Form, "btnOtaStart_Click");
            }
            finally { ota.Kill(); }
        }

        /// <summary>The OTA device stand-in of stubs/IotPlatform for the device, answering as firmware YFTest 1.0.1.</summary>
        private static Process OtaDevice(Dev dev) =>
            Process.Start(new ProcessStartInfo("mono", $"\"{Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "IotPlatform.exe")}\" ota 127.0.0.1:1883 {dev.D} YFTest 1.0.1")
            { UseShellExecute = false, RedirectStandardOutput = true });

        private static string Md5(byte[] data)
        {
            // Lower-case hex, the same form the ota process prints and the tool's MD5 line is
            // checked against.
            using (var md5 = System.Security.Cryptography.MD5.Create()) return string.Concat(md5.ComputeHash(data).Select(b => b.ToString("x2")));
        }

        /// <summary>Opens a firmware file through the OTA page's open dialog and returns the page's lines and the messages shown.</summary>
        private static string[] OpenOta(Dev dev, string name, byte[] content)
        {
            // A new folder for each call lets one test open the same file name several times.
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.WriteAllBytes(Path.Combine(dir, name), content);
            while (Ui.Messages.TryDequeue(out _)) { }
            Ui.FileName = Path.Combine(dir, name);
            Ui.Click(dev.Form, "btnOpenOtaFile_Click");
            // Page lines come first and then the queued messages, so a caller's Single() expects
            // exactly one line across both.
            return Ui.Run(dev.Form, () => C<ListBox>(dev, "lstOtaInfo").Items.Cast<string>().ToArray()).Concat(Ui.Messages).ToArray();
        }

        // Job 29: the firmware file rules
        [Fact]
        public void OtaFilesNeedARegularNameAndAKnownHeader()
        {
            var dev = Open(online: false);
            var raw = Encoding.ASCII.GetBytes("YFIOs-firmware");
            // firmware-1.0.bin lacks the Name_Vx.y.z form of the other names and must be refused
            // for its name.
            Assert.Contains(OpenOta(dev, "firmware-1.0.bin", raw), l => l.StartsWith("升级文件名不符合规范"));
            // A file that is neither YFIOs firmware nor a BSDIFF40 patch gets the
            // neither-native-nor-diff message, and the bare four bytes YFIO get the plain bad-file
            // message.
            Assert.Contains(OpenOta(dev, "YFTest_V1.0.2.bin", Encoding.ASCII.GetBytes("MZ-not-firmware")), l => l == "升级文件有误,不是原生文件也不是差分文件!");
            Assert.Contains(OpenOta(dev, "YFTest_V1.0.2.bin", Encoding.ASCII.GetBytes("YFIO")), l => l == "升级文件有误!");
            // A _patch name with BSDIFF40 content must give exactly one line, select the diff-file
            // option and enable the start button.
            Assert.Single(OpenOta(dev, "YFTest_V1.0.2_V1.0.1_patch.bin", Encoding.ASCII.GetBytes("BSDIFF40-patch")));
            Assert.True(Ui.Run(dev.Form, () => C<RadioButton>(dev, "rbDiffFile").Checked && C<Button>(dev, "btnOtaStart").Enabled));
        }

        // Job 29: the firmware name and versions come from the file name, whatever the path separator.
        [Fact]
        public void OtaFileNameGivesTheFirmwareNameAndVersions()
        {
            var dev = Open(online: false);
            // The name and the target version come from YFTest_V1.0.2; a patch name also adds the
            // current version V1.0.1 that follows it.
            Assert.Contains("YFIOs项目名:YFTest 预升级版本:V1.0.2 MD5:", OpenOta(dev, "YFTest_V1.0.2.bin", Encoding.ASCII.GetBytes("YFIOs-firmware")).Single());
            Assert.Contains("YFIOs项目名:YFTest 预升级版本:V1.0.2 当前设备版本:V1.0.1 MD5:", OpenOta(dev, "YFTest_V1.0.2_V1.0.1_patch.bin", Encoding.ASCII.GetBytes("BSDIFF40-patch")).Single());
        }

        // Job 29, the diff tool: looked for in YFBSDiff\ beside the tool (the test host's folder here).
        [Fact]
        public void TheDiffToolIsLookedForBesideTheTool()
        {
            var dev = Open(online: false);
            while (Ui.Messages.TryDequeue(out _)) { }
            Ui.Click(dev.Form, "btnBSDiff_Click");
            Assert.Equal(new[] { "当前YFBSDiff目录下不存在差分工具" }, Ui.Messages);
        }

        // Error paths: a device that does not answer, a disabled device
        [Fact]
        public void AnUnreachableDeviceGetsCode1001()
        {
            var dev = Open(online: false);
            Tab(dev, "tpServer");
            Ui.Click(dev.Form, "btnGetDeviceTime_Click");
            // No device is on the broker, so the call must fail with code 1001, and txtServerInfo
            // must stay empty.
            Assert.True(Logged(dev, "[Code=1001]"));
            Assert.True(Logged(dev, "获取时间服务指令失败(设备不可达)"));
            Assert.Equal("", Text(dev, "txtServerInfo"));
        }

        [Fact]
        public void ADisabledDeviceIsShownDisabledAndRefused()
        {
            var dev = Open(online: true);
            Ui.Click(dev.Form, "btnDisableThing_Click");
            Assert.Equal("3 - 禁用", Text(dev, "txtStatus"));
            while (Ui.Messages.TryDequeue(out _)) { }
            // A disabled device is refused OTA with the not-online message.
            Ui.Click(dev.Form, "btnOtaStart_Click");
            Assert.True(Ui.Messages.TryDequeue(out string text));
            Assert.Equal("设备不在线，无法远程升级!", text);

            Tab(dev, "tpServer");
            Ui.Click(dev.Form, "btnGetDeviceTime_Click");
            // The service call is refused with 403, and FakeDevice records no call, so it never
            // reached the device.
            Assert.True(Logged(dev, "[Code=403]"));
            Assert.True(Logged(dev, "获取时间服务指令失败"));
            Assert.Empty(dev.Device.Calls);
        }
    }
}
