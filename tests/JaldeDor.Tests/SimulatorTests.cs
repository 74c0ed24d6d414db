extern alias sim;
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using uPLibrary.Networking.M2Mqtt;
using Xunit;
using SimForm = sim::JaldeDor.frmMain;

namespace JaldeDor.Tests
{
    public class SimulatorTests : IDisposable
    {
        internal const string DeviceFile = @"{
  ""WebServer"": ""mqtt://127.0.0.1:1883"",
  ""Devices"": [ { ""deviceName"": ""温湿度1"", ""projectId"": ""PRJ"", ""productId"": ""PRD"", ""deviceId"": ""DEV"", ""iotId"": ""IOT1"", ""deviceKey"": ""key1"" } ],
  ""TLS"": { ""eventEnabled"": true, ""serviceEnabled"": true, ""properties"": [
    { ""name"": ""温度"", ""identifier"": ""T"", ""dataType"": 2, ""dataUnit"": ""°C"", ""minValue"": 0, ""maxValue"": 50, ""stepValue"": 0.5, ""rwFlag"": 1 },
    { ""name"": ""开关"", ""identifier"": ""Q1"", ""dataType"": 0, ""rwFlag"": 1 } ] }
}";

        /// <summary>Starts the simulator as its Program does, with a device file as its argument.</summary>
        internal static SimForm Open(string json)
        {
            // A GUID name gives every call its own file, so no test reads a file written by
            // another.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".json");
            File.WriteAllText(file, json);
            // The path goes in as the args array, so the form loads it the way it would load a
            // command-line argument.
            return Ui.Start(() => new SimForm(new[] { file }));
        }

        [Fact]
        public void OpeningAFileListsItsDevicesAndProperties()
        {
            var form = Open(DeviceFile);
            forms.Add(form);
            var lvRtData = Ui.Get<ListView>(form, "lvRtData");
            // The row count is polled, because the rows may appear after Start returns. Two rows
            // means one row for each property.
            Assert.True(Ui.WaitUntil(form, () => lvRtData.Items.Count == 2));
            Assert.Equal("温湿度1", Ui.Run(form, () => Ui.Get<ListView>(form, "lvDevice").Items[0].Text));
            // SubItems[1] holds the identifier and SubItems[3] the type name. dataType 2 is
            // expected to show as "Float".
            Assert.Equal(new[] { "T", "Float" }, Ui.Run(form, () => new[] { lvRtData.Items[0].SubItems[1].Text, lvRtData.Items[0].SubItems[3].Text }));
        }

        [Fact]
        public void TheMenuOpensAFileAndSavesACopy()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".json"), copy = file + ".copy.json";
            File.WriteAllText(file, DeviceFile);
            // The form starts with no arguments, so nothing is loaded until the menu opens the
            // file.
            var form = Ui.Start(() => new SimForm(new string[0]));
            forms.Add(form);
            // The Ui timer types this name into the next file dialog and clicks its OK button.
            Ui.FileName = file;
            // Click runs on a pool task because Invoke returns only when the modal dialog closes.
            // The 20 s Wait makes a dialog that is never answered fail the test instead of hanging
            // it.
            Assert.True(Task.Run(() => Ui.Click(form, "tsmOpenFile_Click")).Wait(20000), "open dialog not answered");
            Assert.Equal(1, Ui.Run(form, () => Ui.Get<ListView>(form, "lvDevice").Items.Count));
            // The queue is emptied first, so the Contains check below can only match a box shown
            // by the save.
            while (Ui.Messages.TryDequeue(out _)) { }
            Ui.FileName = copy;
            Assert.True(Task.Run(() => Ui.Click(form, "tsmSaveFile_Click")).Wait(20000), "save dialog not answered");
            Assert.Equal(DeviceFile, File.ReadAllText(copy));
            Assert.Contains("保存成功!", Ui.Messages);
        }

        [Fact]
        public void AFileWithoutMqttAddressOrAMissingFileIsLoggedAndNothingLoads()
        {
            var form = Open(DeviceFile.Replace("mqtt://", "tcp://"));
            forms.Add(form);
            Assert.True(Logged(form, "MQTT地址格式错误"));
            // OpenFile is called directly with a temp path that is expected not to exist.
            Ui.Call(form, "OpenFile", Path.Combine(Path.GetTempPath(), "missing-sim.json"));
            Assert.True(Logged(form, "配置文件不存在"));
            Assert.Equal(0, Ui.Run(form, () => Ui.Get<ListView>(form, "lvDevice").Items.Count));
            Assert.True(Ui.Run(form, () => Ui.Get<ToolStripMenuItem>(form, "tsmOpenFile").Enabled));
            while (Ui.Messages.TryDequeue(out _)) { }
            // With nothing loaded, the save handler shows a message box. The Ui timer answers it
            // from inside its modal loop, so this synchronous Click still returns.
            Ui.Click(form, "tsmSaveFile_Click");
            Assert.Contains("需要保存的内容不能为空!", Ui.Messages);
        }

        [Fact]
        public void ConnectingPostsTheBootEventAndDisconnectingDropsTheClient()
        {
            var rig = Start();
            JObject boot = rig.Link();
            // The boot event carries code 10002 in the first params entry.
            Assert.Equal(10002, (int)boot["params"][0]["code"]);
            Assert.Equal("1.0.0", (string)boot["ver"]);
            var client = rig.Client(0);
            Assert.Equal("Link", Ui.Run(rig.Form, () => rig.Devices.Items[0].ImageKey));
            Ui.Click(rig.Form, "tsmNolink_Click");
            Assert.False(client.IsConnected);
            Assert.Equal("Nolink", Ui.Run(rig.Form, () => rig.Devices.Items[0].ImageKey));
        }

        [Fact]
        public void TheDeviceSendsTheHmacCredentials()
        {
            // Port 0 lets the OS pick a free port. The listener acts as the broker, so the raw
            // CONNECT packet can be checked.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var form = Open(DeviceFile.Replace("1883", ((IPEndPoint)listener.LocalEndpoint).Port.ToString()));
            forms.Add(form);
            Assert.True(Ui.WaitUntil(form, () => Ui.Get<ListView>(form, "lvDevice").Items.Count == 1));
            var connect = Task.Run(() =>
            {
                var s = listener.AcceptTcpClient().GetStream();
                var buf = new byte[256];
                // The loop reads the 2-byte fixed header, then as many bytes as buf[1] gives. That
                // reading assumes a single-byte remaining length, which covers packets under 128
                // bytes and fits in buf.
                int n = 0;
                while (n < 2 || n < 2 + buf[1]) n += s.Read(buf, n, buf.Length - n);
                // This is a CONNACK with remaining length 2, no session present and return code 0
                // (accepted), so the client's Connect completes.
                s.Write(new byte[] { 0x20, 2, 0, 0 }, 0, 4);
                return Encoding.UTF8.GetString(buf, 0, n);
            });
            Ui.Click(form, "tsmLink_Click");
            string clientId = "PRJ-PRD-DEV", user = "PRJ&PRD&DEV";
            // The password is expected to be the lowercase hex HMAC-SHA1 of clientId + user, keyed
            // with deviceKey.
            var hash = new HMACSHA1(Encoding.UTF8.GetBytes("key1")).ComputeHash(Encoding.UTF8.GetBytes(clientId + user));
            string expected = "\0" + (char)clientId.Length + clientId + "\0" + (char)user.Length + user + "\0" + (char)40 + string.Concat(hash.Select(b => b.ToString("x2")));
            Assert.EndsWith(expected, connect.Result);
        }

        [Fact]
        public void AllDevicesConnectAndDisconnectTogether()
        {
            var rig = Start(2);
            Ui.Click(rig.Form, "tsmAllLink_Click");
            // Two boot events on different topics mean each device connected separately.
            var boots = new[] { rig.Next("/event/post"), rig.Next("/event/post") };
            Assert.Equal(2, boots.Select(b => b.Topic).Distinct().Count());
            Ui.Click(rig.Form, "tsmAllNolink_Click");
            Assert.False(rig.Client(0).IsConnected || rig.Client(1).IsConnected);
            Assert.Equal(new[] { "Nolink", "Nolink" }, Ui.Run(rig.Form, () => rig.Devices.Items.Cast<ListViewItem>().Select(i => i.ImageKey).ToArray()));
            // Each device counts as disconnected, as after 断开: no event is logged as sent.
            Ui.Run(rig.Form, () => Ui.Get<TextBox>(rig.Form, "txtEventInfo").Text = "全部断开后");
            Ui.Click(rig.Form, "btnSendInfo_Click");
            // A negative check has to wait its whole timeout, so it is kept to 1.5 s.
            Assert.False(Logged(rig.Form, "全部断开后", 1500));
        }

        [Fact]
        public void AClosedConnectionPassesOverDevicesThatNeverConnected()
        {
            var rig = Start(2);
            // Only the second device is selected, so the first one never connects.
            Ui.Run(rig.Form, () => { rig.Devices.SelectedIndices.Clear(); rig.Devices.SelectedIndices.Add(1); });
            rig.Link();
            var old = rig.Client(1);
            // Under MQTT, a second connection with the same client id makes the broker drop the
            // first one. That drop is how the device is disconnected here.
            new MqttClient("127.0.0.1", 1883, false, null, null, MqttSslProtocols.None).Connect(old.ClientId, "u", "p", true, 60);
            Assert.True(Logged(rig.Form, old.ClientId + " ConnectionClosed!!!"));
            // The key is compared as "NoLink", exactly as written.
            Assert.True(Ui.WaitUntil(rig.Form, () => rig.Devices.Items[1].ImageKey == "NoLink"));
            Ui.Run(rig.Form, () => Ui.Get<CheckBox>(rig.Form, "chkAutoReconnection").Checked = true);
            // Once auto-reconnect is on, Client(1) must become a new connected object, not the
            // dropped one.
            Assert.True(Ui.WaitUntil(rig.Form, () => rig.Client(1) != old && rig.Client(1).IsConnected && rig.Devices.Items[1].ImageKey == "Link", 20000));
        }

        [Fact]
        public void ADroppedDeviceReconnectsWhenAutoReconnectIsChecked()
        {
            var rig = Start();
            rig.Link();
            Ui.Run(rig.Form, () => Ui.Get<CheckBox>(rig.Form, "chkAutoReconnection").Checked = true);
            var old = rig.Client(0);
            new MqttClient("127.0.0.1", 1883, false, null, null, MqttSslProtocols.None).Connect(old.ClientId, "u", "p", true, 60);
            // The test first waits for the old client to see the drop, then for the reconnect log
            // entry.
            Assert.True(Ui.WaitUntil(rig.Form, () => !old.IsConnected, 5000));
            Assert.True(Logged(rig.Form, "断开，准备重连", 15000));
            Assert.True(Ui.WaitUntil(rig.Form, () => rig.Client(0).IsConnected && rig.Devices.Items[0].ImageKey == "Link"));
        }

        [Fact]
        public void ManualUploadPostsTheCheckedProperties()
        {
            var rig = Start();
            rig.Link();
            // Unchecking Q1 leaves only T to post. T is still at its initial 0.
            Ui.Run(rig.Form, () => rig.Properties.Items[1].Checked = false);
            Ui.Click(rig.Form, "btnUpload_Click");
            var post = rig.Next("/property/post").Msg;
            Assert.Equal("1.0.0", (string)post["ver"]);
            Assert.Equal(@"{""T"":0}", post["params"].ToString(Newtonsoft.Json.Formatting.None));
        }

        [Fact]
        public void AutomaticModeStepsTheChosenPropertyEachScanUntilManualModeStopsIt()
        {
            var rig = Start();
            rig.Link();
            rig.ChooseT(() =>
            {
                // With max 1 and step 0.5, the posts run 0, 0.5, 0, 0.5. The value starts over
                // from 0 instead of posting 1.
                Ui.Get<TextBox>(rig.Form, "txtMaxValue").Text = "1";
                Ui.Get<TextBox>(rig.Form, "txtStep").Text = "0.5";
            });
            Ui.Click(rig.Form, "tsmAutoUpdate_Click");
            // Each post gets 8 s, which covers a scan interval plus delivery.
            var values = Enumerable.Range(0, 4).Select(_ => (double)rig.Next("/property/post", 8000).Msg["params"]["T"]).ToArray();
            Assert.Equal(new[] { 0, 0.5, 0, 0.5 }, values);
            Ui.Click(rig.Form, "tsmManualUpdate_Click");
            // The pause and Drain throw away any posts already on their way when manual mode was
            // clicked. After that, the 1.5 s wait only catches a post from a timer that is still
            // running.
            System.Threading.Thread.Sleep(500);
            rig.Drain();
            Assert.Throws<TimeoutException>(() => rig.Next("/property/post", 1500));
        }

        [Fact]
        public void AutomaticModeShowsOnlyTheSelectedDevicesValues()
        {
            var rig = Start(2);
            Ui.Click(rig.Form, "tsmAllLink_Click");
            // Q1 is set to 1 only on DEV2, and the device posts it back.
            rig.Publish(rig.P + "/PRD/DEV2/property/set", @"{""id"":9,""ver"":""1.0.0"",""params"":{""Q1"":1}}");
            Assert.Contains("DEV2", rig.Next("/property/post").Topic);
            rig.ChooseT();
            Ui.Click(rig.Form, "tsmAutoUpdate_Click");
            for (int i = 0; i < 4; i++) rig.Next("DEV2/property/post", 8000);
            Ui.Click(rig.Form, "tsmManualUpdate_Click");
            // SubItems[2] is the value column. Q1 at 0 shows the list is not showing DEV2's
            // values, while T has moved off 0 under automatic mode.
            Assert.Equal("0", Ui.Run(rig.Form, () => rig.Properties.Items[1].SubItems[2].Text));
            Assert.NotEqual("0", Ui.Run(rig.Form, () => rig.Properties.Items[0].SubItems[2].Text));
        }

        [Fact]
        public void RandomModeKeepsTheChosenPropertyWithinItsRange()
        {
            var rig = Start();
            rig.Link();
            rig.ChooseT(() =>
            {
                Ui.Get<CheckBox>(rig.Form, "chkRND").Checked = true;
                Ui.Get<TextBox>(rig.Form, "txtMinValue").Text = "10";
                Ui.Get<TextBox>(rig.Form, "txtMaxValue").Text = "20";
            });
            Ui.Click(rig.Form, "tsmAutoUpdate_Click");
            // The range check skips the first of the four posts.
            var values = Enumerable.Range(0, 4).Select(_ => (double)rig.Next("/property/post", 8000).Msg["params"]["T"]).ToArray().Skip(1);
            Ui.Click(rig.Form, "tsmManualUpdate_Click");
            // The upper bound is just under 20, so a posted 20 would fail the check.
            Assert.All(values, v => Assert.InRange(v, 10, 19.995));
            Assert.True(values.Distinct().Count() > 1);
        }

        [Fact]
        public void EditingAValuePostsItOnlyWhenChangeUploadIsChecked()
        {
            var rig = Start();
            rig.Link();
            // This edit is made while change-upload is off, so it must post nothing. Had it
            // posted, Next below would return 7 and the assertion would fail.
            rig.Enter("7");
            Ui.Run(rig.Form, () => Ui.Get<CheckBox>(rig.Form, "chkChangeUpload").Checked = true);
            // The text after the number is expected to be ignored, so 21.5 is posted and shown.
            rig.Enter("21.5 - warm");
            Assert.Equal(@"{""T"":21.5}", rig.Next("/property/post").Msg["params"].ToString(Newtonsoft.Json.Formatting.None));
            Assert.Equal("21.5", Ui.Run(rig.Form, () => rig.Properties.Items[0].SubItems[2].Text));
        }

        [Fact]
        public void SendingAnEventPostsItsTypeCodeAndContent()
        {
            var rig = Start();
            rig.Link();
            Ui.Run(rig.Form, () =>
            {
                // Choosing the alarm type is expected to post type 1.
                Ui.Get<RadioButton>(rig.Form, "rbEventAlarm").Checked = true;
                Ui.Get<TextBox>(rig.Form, "txtEventCode").Text = "7";
                Ui.Get<TextBox>(rig.Form, "txtEventInfo").Text = "温度过高";
            });
            Ui.Click(rig.Form, "btnSendInfo_Click");
            var e = rig.Next("/event/post").Msg["params"][0];
            Assert.Equal(new object[] { 1, 7, "温度过高" }, new object[] { (int)e["type"], (int)e["code"], (string)e["content"] });
        }

        [Fact]
        public void ServiceCallsAreAnsweredWithTheirRequestId()
        {
            var rig = Start();
            rig.Link();
            // Publishes a service request and waits for its reply, checking that the reply echoes
            // the request id.
            JObject Call(int id, string command, string parameter)
            {
                rig.Publish(rig.D + "/service/send", $@"{{""id"":{id},""serviceType"":""0"",""command"":""{command}"",""parameter"":""{parameter}""}}");
                var reply = rig.Next("/service/send_reply").Msg;
                Assert.Equal(id, (int)reply["id"]);
                return (JObject)reply["params"];
            }
            // The content must parse as a date within a minute of the test clock.
            Assert.True(DateTime.Now - DateTime.Parse((string)Call(41, "GetSystemTime", "")["content"]) < TimeSpan.FromMinutes(1));
            // The SetIO parameter is identifier|value. Besides the reply, the new value is posted
            // as a property.
            Assert.Equal("T = 12.5", (string)Call(42, "SetIO", "T|12.5")["info"]);
            Assert.Equal(12.5, (double)rig.Next("/property/post").Msg["params"]["T"]);
            Assert.Equal("12.5", (string)Call(43, "GetIO", "T")["info"]);
            // A reset replies with code 200 and also posts an event with code 10003.
            Assert.Equal(200, (int)Call(44, "ResetSystem", "")["code"]);
            Assert.Equal(10003, (int)rig.Next("/event/post").Msg["params"][0]["code"]);
            Assert.True(Ui.WaitUntil(rig.Form, () => Ui.Get<ListView>(rig.Form, "lvServer").Items.Count == 4));
        }

        [Fact]
        public void PropertySetsAreAppliedAndPostedBackAndBroadcastsLogged()
        {
            var rig = Start();
            rig.Link();
            // One set with two parameters gives two separate posts, T first and then Q1, in that
            // order.
            rig.Publish(rig.D + "/property/set", @"{""id"":9,""ver"":""1.0.0"",""params"":{""T"":33,""Q1"":1}}");
            Assert.Equal(@"{""T"":33}", rig.Next("/property/post").Msg["params"].ToString(Newtonsoft.Json.Formatting.None));
            Assert.Equal(@"{""Q1"":1}", rig.Next("/property/post").Msg["params"].ToString(Newtonsoft.Json.Formatting.None));
            Assert.True(Ui.WaitUntil(rig.Form, () => rig.Properties.Items[0].SubItems[2].Text == "33"));
            // A broadcast goes to the project-level topic and shows up in the log with its topic
            // in brackets.
            rig.Publish(rig.P + "/broadcast", "停电通知");
            Assert.True(Logged(rig.Form, "【broadcast】停电通知"));
        }

        private readonly System.Collections.Generic.List<Form> forms = new System.Collections.Generic.List<Form>();

        /// <summary>Hides the test's forms (closing one would exit the application), so that they stop painting while later tests run.</summary>
        public void Dispose() => forms.ForEach(f => Ui.Run(f, () => f.Hide()));

        /// <summary>
        /// Registers the rig's form so Dispose hides it.
        /// </summary>
        private Rig Start(int devices = 1)
        {
            var rig = new Rig(devices);
            forms.Add(rig.Form);
            return rig;
        }

        /// <summary>
        /// Searches the text in SubItems[1] of every log row and polls until the timeout.
        /// </summary>
        private static bool Logged(SimForm form, string text, int timeoutMs = 10000)
        {
            var lstInfo = Ui.Get<ListView>(form, "lstInfo");
            return Ui.WaitUntil(form, () => lstInfo.Items.Cast<ListViewItem>().Any(i => i.SubItems[1].Text.Contains(text)), timeoutMs);
        }

        /// <summary>A simulator with its own project id, and a plain client watching that project's topics.</summary>
        private sealed class Rig
        {
            /// <summary>
            /// Eight hex characters of a GUID give each rig its own topic tree on the shared
            /// broker.
            /// </summary>
            public readonly string P = "sim" + Guid.NewGuid().ToString("N").Substring(0, 8);
            public string D => P + "/PRD/DEV";
            public readonly SimForm Form;
            /// <summary>
            /// The watcher's receive thread fills this collection, and Next blocks on it.
            /// </summary>
            public readonly BlockingCollection<(string Topic, string Text)> Got = new BlockingCollection<(string, string)>();
            private readonly MqttClient watcher = new MqttClient("127.0.0.1", 1883, false, null, null, MqttSslProtocols.None);

            public Rig(int devices = 1)
            {
                string json = DeviceFile.Replace("PRJ", P);
                // Only 1 or 2 devices are handled. Any other count leaves one device in the file,
                // and the wait below fails.
                if (devices == 2)
                    json = json.Replace(@"""key1"" }", @"""key1"" }, { ""deviceName"": ""温湿度2"", ""projectId"": """ + P + @""", ""productId"": ""PRD"", ""deviceId"": ""DEV2"", ""iotId"": ""IOT2"", ""deviceKey"": ""key2"" }");
                // The handler is attached and the subscription made before the form opens, so the
                // boot events cannot be missed.
                watcher.MqttMsgPublishReceived += (s, e) => Got.Add((e.Topic, Encoding.UTF8.GetString(e.Message)));
                watcher.Connect(P + "-watch", null, null, true, 60);
                // A wildcard under the project at QoS 1 catches everything the devices send.
                watcher.Subscribe(new[] { P + "/#" }, new byte[] { 1 });
                Form = Open(json);
                Assert.True(Ui.WaitUntil(Form, () => Devices.Items.Count == devices && Properties.Items.Count == 2));
            }

            public ListView Devices => Ui.Get<ListView>(Form, "lvDevice");
            public ListView Properties => Ui.Get<ListView>(Form, "lvRtData");
            /// <summary>
            /// The tag is read on every call, so after a reconnect it returns the replacement
            /// client.
            /// </summary>
            public MqttClient Client(int i) => (MqttClient)Ui.Get<sim::JaldeDor.YFDeviceInfo>(Form, "sc").Devices[i].tag;

            /// <summary>Connects the selected device and returns its boot event.</summary>
            public JObject Link()
            {
                Ui.Click(Form, "tsmLink_Click");
                return Next("/event/post").Msg;
            }

            /// <summary>
            /// Publishes at QoS 1, not retained.
            /// </summary>
            public void Publish(string topic, string text) => watcher.Publish(topic, Encoding.UTF8.GetBytes(text), 1, false);

            /// <summary>
            /// Holds messages taken from Got while a different suffix was being looked for, oldest
            /// first, for later Next calls.
            /// </summary>
            private readonly System.Collections.Generic.List<(string Topic, string Text)> seen = new System.Collections.Generic.List<(string, string)>();

            /// <summary>
            /// Clears both the stored and the queued messages, so the next Next sees only newer
            /// traffic.
            /// </summary>
            public void Drain()
            {
                seen.Clear();
                while (Got.TryTake(out _)) { }
            }

            /// <summary>The next message the device sent on a topic ending with suffix (others wait for their own call).</summary>
            public (string Topic, JObject Msg) Next(string suffix, int timeoutMs = 10000)
            {
                // A single deadline covers the whole search, however many messages for other
                // topics arrive.
                var end = DateTime.Now.AddMilliseconds(timeoutMs);
                int i = seen.FindIndex(x => x.Topic.EndsWith(suffix));
                var m = i >= 0 ? seen[i] : default;
                // A stored match is used first. Otherwise each message taken from Got that does
                // not match is stored and m is reset. A failed TryTake also leaves m at default,
                // so a null Text afterwards means time ran out.
                if (i >= 0) seen.RemoveAt(i);
                else
                    while (Got.TryTake(out m, Math.Max(0, (int)(end - DateTime.Now).TotalMilliseconds)) && !m.Topic.EndsWith(suffix)) { seen.Add(m); m = default; }
                if (m.Text == null) throw new TimeoutException("nothing on " + suffix);
                return (m.Topic, JObject.Parse(m.Text));
            }

            /// <summary>Chooses property T for automatic upload at the shortest scan interval, then applies further settings.</summary>
            public void ChooseT(Action more = null) => Ui.Run(Form, () =>
            {
                // Index 0 is the shortest scan interval.
                Ui.Get<ToolStripComboBox>(Form, "tsbScanTime").SelectedIndex = 0;
                var chk = Ui.Get<CheckBox>(Form, "chkValueName");
                chk.Text = "T";
                // The text is set before Checked, so the property is already named when the box
                // gets checked.
                chk.Checked = true;
                // The extra settings run in the same Invoke, so they are in place before automatic
                // mode is clicked.
                more?.Invoke();
            });

            /// <summary>Types text into the value editor of property T and presses Enter.</summary>
            public void Enter(string text) => Ui.Run(Form, () =>
            {
                // The editor works on the row held in lvRtData_item, so the row of T is placed
                // there first.
                Ui.Set(Form, "lvRtData_item", Properties.Items[0]);
                Ui.Get<ComboBox>(Form, "txtInput").Text = text;
                // The key handler is called directly with Enter and a null sender, as a key press
                // on the editor would do.
                Ui.Call(Form, "txtInput_PreviewKeyDown", null, new PreviewKeyDownEventArgs(Keys.Enter));
            });
        }
    }
}
