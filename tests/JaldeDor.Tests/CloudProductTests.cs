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
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using uPLibrary.Networking.M2Mqtt;
using Xunit;
using CloudForm = cloud::JaldeDor.frmMain;

namespace JaldeDor.Tests
{
    /// <summary>Jobs 10–18 of the cloud tool: a product, its devices and what is done with them.</summary>
    public class CloudProductTests : IClassFixture<PlatformFixture>
    {
        /// <summary>
        /// A thing model with a single property T. OpenProduct registers it under tm, and PostT
        /// posts values of T.
        /// </summary>
        private const string Model = "{\"eventEnabled\":true,\"serviceEnabled\":true,\"properties\":[{\"name\":\"温度\",\"identifier\":\"T\",\"dataType\":2,\"dataUnit\":\"°C\",\"minValue\":0,\"maxValue\":50,\"stepValue\":0.5,\"rwFlag\":1}]}";
        private readonly PlatformFixture platform;
        /// <summary>
        /// Set by OpenProduct. xUnit builds a new instance per test, so these ids belong to the
        /// running test alone.
        /// </summary>
        private string prj, prd, tm;

        public CloudProductTests(PlatformFixture platform) { this.platform = platform; }

        /// <summary>
        /// Puts a project with a product (thing model with the Float property T) and devices dev001…
        /// on the platform, starts the tool, scans and selects the product node with the given tab open.
        /// </summary>
        private CloudForm OpenProduct(int devices, string tab = "tpPBaseInfo")
        {
            // Eight hex digits from a GUID. The "pj", "pd" and "tm" prefixes give the project,
            // product and thing model ids.
            string id = Guid.NewGuid().ToString("N").Substring(0, 8);
            prj = "pj" + id; prd = "pd" + id; tm = "tm" + id;
            var iot = platform.Client();
            Assert.Equal("200", iot.CreateProject(prj, "项目" + id, "", "").code);
            Assert.Equal("200", iot.CreateThingModel(tm, Model, "温度" + id, "1.0", "", "").code);
            Assert.Equal("200", iot.CreateProduct(prj, prd, "产品" + id, "", tm, 1, 0, 0, "").code);
            // Device ids are zero-padded to three digits: i=1 gives dev001 and i=12 gives dev012.
            // The batch delete test relies on this pattern.
            for (int i = 1; i <= devices; i++) Assert.Equal("200", iot.CreateDevice(prj, prd, "dev" + i.ToString("D3"), "设备" + i).code);
            var form = Cloud.Start(platform.WebServer);
            Ui.Click(form, "tsbScanCloud_Click");
            Ui.Run(form, () =>
            {
                Ui.Get<TabControl>(form, "tcProduct").SelectedTab = Ui.Get<TabPage>(form, tab);
                var tree = Ui.Get<TreeView>(form, "tvItem");
                tree.SelectedNode = tree.Nodes["projectlist"].Nodes[prj];
                // The product node is keyed prj&prd under its project. It is reached by selecting
                // the project first.
                tree.SelectedNode = tree.SelectedNode.Nodes[prj + "&" + prd];
            });
            return form;
        }

        private static TreeNode Selected(CloudForm form) => Ui.Run(form, () => Ui.Get<TreeView>(form, "tvItem").SelectedNode);

        private static string[] Children(CloudForm form, TreeNode node) => Ui.Run(form, () => node.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray());

        /// <summary>
        /// Sorted, so comparisons do not depend on the order the platform returns devices.
        /// </summary>
        private string[] PlatformDeviceIds() => platform.Client().QueryDeviceList(prj, prd).Select(d => d.deviceId).OrderBy(x => x).ToArray();

        /// <summary>Clicks a button whose timer does the work, then runs the timer's ticks until the button shows idleText again.</summary>
        private static void ClickAndTick(CloudForm form, string click, string timer, string tick, string button, string idleText)
        {
            Ui.Run(form, () =>
            {
                Ui.Click(form, click);
                // The timer is stopped right after the click, so its ticks run only here on the UI
                // thread. At most 20 ticks are run, stopping once the button's caption is back to
                // idleText.
                Ui.Get<Timer>(form, timer).Enabled = false;
                for (int i = 0; i < 20 && Ui.Get<Button>(form, button).Text != idleText; i++) Ui.Call(form, tick, form, EventArgs.Empty);
            });
            // Fails if 20 ticks did not finish the work.
            Assert.Equal(idleText, Ui.Run(form, () => Ui.Get<Button>(form, button).Text));
        }

        /// <summary>
        /// Polls the message list for up to 3000 ms for a line containing the text.
        /// </summary>
        private static bool Logged(CloudForm form, string text) => Ui.WaitUntil(form, () =>
            Ui.Get<ListView>(form, "lstInfo").Items.Cast<ListViewItem>().Any(i => i.SubItems[1].Text.Contains(text)), 3000);

        /// <summary>Posts values of T as the device, over MQTT, and waits until the platform holds them.</summary>
        private void PostT(string deviceId, params double[] values)
        {
            string d = prj + "/" + prd + "/" + deviceId;
            var client = new MqttClient("127.0.0.1", 1883, false, null, null, MqttSslProtocols.None);
            // The client id replaces the slashes of the device path with '-' and the user name
            // replaces them with '&'. M2Mqtt returns the CONNACK code, where 0 means accepted.
            Assert.Equal(0, client.Connect(d.Replace('/', '-'), d.Replace('/', '&'), "", true, 60));
            foreach (double v in values)
                client.Publish(d + "/property/post", Encoding.UTF8.GetBytes("{\"id\":1,\"ver\":\"1.0.0\",\"params\":{\"T\":" + v.ToString(System.Globalization.CultureInfo.InvariantCulture) + "}}"), 1, false);
            client.Disconnect();
            var iot = platform.Client();
            string iotId = iot.QueryDeviceList(prj, prd).Single(x => x.deviceId == deviceId).iotId;
            var end = DateTime.Now.AddSeconds(10);
            // Waits until the platform counts at least as many values of T as were posted, or ten
            // seconds pass. The upper bound is a minute ahead so values just posted fall in range.
            while (iot.QueryDevicePropertyList(iotId, "T", 0, cloud::JaldeDor.IoT.WeldaVo.GetIoTTick(DateTime.Now.AddMinutes(1))).data.total < values.Length && DateTime.Now < end)
                System.Threading.Thread.Sleep(100);
        }

        // ---- 10 product: create, view, update, delete ----

        [Fact]
        public void CreatingAProductAddsItUnderTheProject()
        {
            var form = OpenProduct(0);
            Ui.Run(form, () =>
            {
                var tree = Ui.Get<TreeView>(form, "tvItem");
                // Creating a product is done from the project's page, so the project node is
                // selected.
                tree.SelectedNode = tree.SelectedNode.Parent;
                Ui.Get<TextBox>(form, "txtProductName").Text = "新产品";
                Ui.Get<TextBox>(form, "txtProductId").Text = "new" + prd;
                var models = Ui.Get<ComboBox>(form, "cmbThingModelId");
                // Picks the combo entry that begins with the model's id followed by a space.
                models.SelectedIndex = models.Items.Cast<string>().ToList().FindIndex(s => s.StartsWith(tm + " "));
            });
            Ui.Click(form, "btnCreateProduct_Click");
            Assert.Contains("新产品", Children(form, Selected(form)));
            var product = platform.Client().QueryProduct(prj, "new" + prd).data;
            Assert.Equal(new[] { "新产品", tm }, new[] { product.productName, product.thingModelId });
        }

        [Fact]
        public void SelectingAProductShowsItAndUpdatingRenamesIt()
        {
            var form = OpenProduct(1);
            // The product page shows its id and thing model id from the platform.
            Assert.Equal(new[] { prd, tm }, Ui.Run(form, () => new[] { Ui.Get<TextBox>(form, "txtPProductId").Text, Ui.Get<TextBox>(form, "txtPThingModelId").Text }));
            Assert.Equal(new[] { "设备1" }, Children(form, Selected(form)));
            Ui.Run(form, () => Ui.Get<TextBox>(form, "txtPProductName").Text = "改名产品");
            Ui.Click(form, "btnUpdateProduct_Click");
            Assert.Equal("改名产品", Ui.Run(form, () => Selected(form).Text));
            Assert.Equal("改名产品", platform.Client().QueryProduct(prj, prd).data.productName);
        }

        [Fact]
        public void ForceDeletingAProductDeletesItsDevicesFirst()
        {
            var form = OpenProduct(2);
            var project = Ui.Run(form, () => Selected(form).Parent);
            // With chkForceDel checked, the product's devices are deleted before the product
            // itself.
            Ui.Run(form, () => Ui.Get<CheckBox>(form, "chkForceDel").Checked = true);
            Ui.Answer = DialogResult.Yes;
            Ui.Click(form, "btnDelProduct_Click");
            Assert.Empty(PlatformDeviceIds());
            Assert.Equal("404", platform.Client().QueryProduct(prj, prd).code);
            // The project node is captured before the delete, since the product node is removed
            // from the tree.
            Assert.Empty(Children(form, project));
        }

        [Fact]
        public void ThePlatformRefusesADuplicateProductAndDeletingOneWithDevices()
        {
            var form = OpenProduct(1);
            Ui.Answer = DialogResult.Yes;
            // Without force, the platform refuses to delete a product that still has a device, and
            // logs 409.
            Ui.Click(form, "btnDelProduct_Click");
            Assert.True(Logged(form, "[Code=409]"));
            Assert.Equal("200", platform.Client().QueryProduct(prj, prd).code);
            Ui.Run(form, () =>
            {
                var tree = Ui.Get<TreeView>(form, "tvItem");
                tree.SelectedNode = tree.SelectedNode.Parent;
                Ui.Get<TextBox>(form, "txtProductName").Text = "重复产品";
                Ui.Get<TextBox>(form, "txtProductId").Text = prd;
            });
            // Creating a product under an existing id is refused: the project keeps a single
            // product node and the platform keeps the old name.
            Ui.Click(form, "btnCreateProduct_Click");
            Assert.Single(Children(form, Selected(form)));
            Assert.NotEqual("重复产品", platform.Client().QueryProduct(prj, prd).data.productName);
        }

        // ---- 11 batch create and delete devices ----

        private static void SetBatch(CloudForm form, string prefix, int start, int count) => Ui.Run(form, () =>
        {
            Ui.Get<TextBox>(form, "txtDevicePrId").Text = prefix;
            // From the results, digit index 2 gives three-digit numbers. The start number is the
            // combo index, and count is index+1. Example: prefix "bc", start 5, count 3 gives
            // bc005, bc006 and bc007, and "批量$No$" becomes 批量005 and so on.
            Ui.Get<ComboBox>(form, "cmbDeviceDigit").SelectedIndex = 2;
            Ui.Get<ComboBox>(form, "cmbDeviceNameNO").SelectedIndex = start;
            Ui.Get<ComboBox>(form, "cmbDeviceCount").SelectedIndex = count - 1;
            Ui.Get<TextBox>(form, "txtPDeviceName").Text = "批量$No$";
        });

        [Fact]
        public void BatchCreateAddsNumberedDevices()
        {
            var form = OpenProduct(0, "tpDeviceManage");
            SetBatch(form, "bc", 5, 3);
            Ui.Answer = DialogResult.Yes;
            ClickAndTick(form, "btnBatchCreateDevice_Click", "tmrCreateDevice", "tmrCreateDevice_Tick", "btnBatchCreateDevice", "批量创建");
            Assert.Equal(new[] { "bc005", "bc006", "bc007" }, PlatformDeviceIds());
            Assert.Equal(new[] { "批量005", "批量006", "批量007" }, Children(form, Selected(form)));
        }

        [Fact]
        public void BatchDeleteRemovesTheNumberedDevices()
        {
            var form = OpenProduct(3, "tpDeviceManage");
            // Start 1 and count 2 match dev001 and dev002 from OpenProduct, leaving dev003 and its
            // node 设备3.
            SetBatch(form, "dev", 1, 2);
            Ui.Answer = DialogResult.Yes;
            ClickAndTick(form, "btnBatchDelDevice_Click", "tmrDelDevice", "tmrDelDevice_Tick", "btnBatchDelDevice", "批量删除");
            Assert.Equal(new[] { "dev003" }, PlatformDeviceIds());
            Assert.Equal(new[] { "设备3" }, Children(form, Selected(form)));
        }

        // ---- 12 quadruples ----

        [Fact]
        public void QuadruplesOfTheCheckedDevicesAreCopiedAndExported()
        {
            var form = OpenProduct(2, "tpDeviceManage");
            // Unchecking the second device leaves only dev001 in the quadruples.
            Ui.Run(form, () => Selected(form).Nodes[1].Checked = false);
            var dev1 = platform.Client().QueryDeviceList(prj, prd).Single(d => d.deviceId == "dev001");
            // A header line and then one line per checked device, each ending in CRLF. The
            // clipboard and the exported file must match exactly.
            string expected = "projectId,productId,deviceId,deviceKey\r\n" + prj + "," + prd + ",dev001," + dev1.deviceKey + "\r\n";
            Ui.Click(form, "btnPCopyQuaternary_Click");
            Assert.Equal(expected, Ui.Run(form, () => Clipboard.GetText()));
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".csv");
            Ui.FileName = file;
            Ui.Click(form, "btnPExportQuaternary_Click");
            Assert.Equal(expected, File.ReadAllText(file));
        }

        // ---- 13 real-time grid ----

        [Fact]
        public void TheRealTimeGridShowsEachCheckedDeviceWithItsLatestValue()
        {
            var form = OpenProduct(2, "tpRtDataCP");
            // Only dev001 gets a value. dev002 never connects, so its row shows not active with an
            // empty value column.
            PostT("dev001", 21.5);
            Ui.Click(form, "btnPUpdate_Click");
            var rows = Ui.Run(form, () => Ui.Get<ListView>(form, "lvPRTData").Items.Cast<ListViewItem>()
                .Select(i => i.Text + "|" + i.SubItems[1].Text + "|" + i.SubItems[3].Text).ToArray());
            Assert.Equal(new[] { "设备1|在线|21.5", "设备2|未激活|" }, rows);
        }

        // ---- 14 curves of several devices ----

        [Fact]
        public void CurvesAreFetchedForEachCheckedDeviceOnOneScale()
        {
            var form = OpenProduct(2, "tpHCurveCP");
            // dev001 gets 20 and 22, dev002 gets 25. The shared scale therefore spans 20 to 25
            // across both curves.
            PostT("dev001", 20, 22);
            PostT("dev002", 25);
            ClickAndTick(form, "btnPGetCurve_Click", "tmrDrawCurve", "tmrDrawCurve_Tick", "btnPGetCurve", "开始获取");
            // Y values are sorted, so the check does not depend on the order the points come back.
            var curves = Ui.Run(form, () => Ui.Get<List<List<PointF>>>(form, "PGetCurve_Data").Select(c => c.Select(p => p.Y).OrderBy(y => y).ToArray()).ToArray());
            Assert.Equal(new[] { new[] { 20f, 22f }, new[] { 25f } }, curves);
            Assert.Equal(new[] { 20f, 25f }, Ui.Run(form, () => new[] { Ui.Get<float>(form, "PGetCurve_Curve_Min"), Ui.Get<float>(form, "PGetCurve_Curve_Max") }));
            // A click on the second legend row selects the second curve.
            var rect = Ui.Run(form, () => Ui.Get<Rectangle>(form, "Curve_Rect"));
            // The click is placed 20 px right of the curve area and 20 px below its top.
            Ui.Call(form, "picPCurveBar_MouseDown", form, new MouseEventArgs(MouseButtons.Left, 1, rect.Right + 20, rect.Y + 15 + 5, 0));
            Assert.Equal(2, Ui.Run(form, () => Ui.Get<int>(form, "PGetCurve_SelectIndex")));
        }

        // ---- 15 broadcast ----

        [Fact]
        public void BroadcastGoesToTheProductOrTheWholeProject()
        {
            var form = OpenProduct(1, "tpBroadcast");
            var received = new ConcurrentQueue<string>();
            var sub = new MqttClient("127.0.0.1", 1883, false, null, null, MqttSslProtocols.None);
            sub.MqttMsgPublishReceived += (s, e) => received.Enqueue(e.Topic + " " + Encoding.UTF8.GetString(e.Message));
            sub.Connect("sub-" + prj, null, null, true, 60);
            // A subscription to prj/# catches both the product topic and the project topic.
            sub.Subscribe(new[] { prj + "/#" }, new byte[] { 0 });
            Ui.Run(form, () => { Ui.Get<TextBox>(form, "txtBroadcastCode").Text = "7"; Ui.Get<TextBox>(form, "txtBroadcast").Text = "你好"; });
            // Sent first to the product. The second send, with chkProjectBroadcast checked, goes
            // to the project topic. Both carry code 7 and the content.
            Ui.Click(form, "btnSendBroadcast_Click");
            Ui.Run(form, () => Ui.Get<CheckBox>(form, "chkProjectBroadcast").Checked = true);
            Ui.Click(form, "btnSendBroadcast_Click");
            Assert.True(Ui.WaitUntil(form, () => received.Count >= 2, 5000));
            Assert.Equal(new[] { prj + "/" + prd + "/broadcast {\"code\":7,\"content\":\"你好\"}", prj + "/broadcast {\"code\":7,\"content\":\"你好\"}" }, received.ToArray());
            sub.Disconnect();
        }

        // ---- 16 product QR code ----

        [Fact]
        public void TheProductQrCodeIsShownAndSaved()
        {
            var form = OpenProduct(0, "tpDeviceManage");
            var pic = Ui.Get<PictureBox>(form, "picQrCodeProduct");
            // The product's QR code is already shown once the device management tab is open.
            Assert.True(Ui.Run(form, () => pic.Visible && pic.Image != null));
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".png");
            Ui.FileName = file;
            // The double-click handler is called directly here, unlike the real pointer click in
            // the platform QR test.
            Ui.Call(form, "picQrCodeGroup_DoubleClick", pic, EventArgs.Empty);
            // The saved PNG must have the same size as the shown image.
            using (var saved = new Bitmap(file)) Assert.Equal(Ui.Run(form, () => pic.Image.Size), saved.Size);
        }

        // ---- 17 simulator for the checked devices ----

        // The file the tool hands the simulator (its path also goes to the clipboard) opens in the
        // simulator. Under dotnet test, Application.StartupPath is the test host's folder, without
        // Simulator\, so the process itself is not started here.
        [Fact]
        public void TheSimulatorGetsAFileOfTheCheckedDevices()
        {
            var form = OpenProduct(2, "tpDeviceManage");
            // Unchecking the second device leaves dev001 alone in the simulator file.
            Ui.Run(form, () => Selected(form).Nodes[1].Checked = false);
            Ui.Click(form, "btnProductStartSimulator_Click");
            string file = Ui.Run(form, () => Clipboard.GetText());
            var json = JObject.Parse(File.ReadAllText(file));
            Assert.Equal("mqtt://127.0.0.1:1883", (string)json["WebServer"]);
            Assert.Equal(new[] { "dev001" }, json["Devices"].Select(d => (string)d["deviceId"]).ToArray());
            // The simulator's form is opened in-process with the file as its argument.
            var sim = Ui.Start(() => new sim::JaldeDor.frmMain(new[] { file }));
            // Waits for one device row and a real-time row for T, which comes from the thing
            // model.
            Assert.True(Ui.WaitUntil(sim, () => Ui.Get<ListView>(sim, "lvDevice").Items.Count == 1 && Ui.Get<ListView>(sim, "lvRtData").Items.Count > 0 && Ui.Get<ListView>(sim, "lvRtData").Items[0].SubItems[1].Text == "T"));
        }

        // ---- 18 export ----

        [Fact]
        public void ExportWritesTheProductWithItsCheckedDevices()
        {
            var form = OpenProduct(2);
            // Export is enabled once a product node is selected.
            Assert.True(Ui.Run(form, () => Ui.Get<ToolStripMenuItem>(form, "tsmCloudExport").Enabled));
            Ui.Run(form, () => Selected(form).Nodes[1].Checked = false);
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xml");
            Ui.Answer = DialogResult.Yes;
            Ui.FileName = file;
            Ui.Click(form, "tsmCloudExport_Click");
            // The exported XML holds only the checked device and the product's thing model id.
            var info = cloud::JaldeDor.YFProductInfo.XMLDeserialize(file);
            Assert.Equal(new[] { "dev001" }, info.Devices.Select(d => d.Name));
            Assert.Equal(tm, info.ThingModel);
        }
    }
}
