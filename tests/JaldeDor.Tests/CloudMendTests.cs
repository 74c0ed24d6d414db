/*
 * Exercises the cloud tool's main form against a shared test platform. The form comes from an
 * assembly referenced under the `cloud` alias, which is why its types carry the `cloud::` prefix.
 * Most tests first create a thing model, project, product and devices through the platform client,
 * then start the form and invoke its handlers and private methods by name through `Ui`. They check
 * the results on the platform, in the form's controls, or in pixels the drawing methods leave on a
 * bitmap. Any message the form shows reaches the tests through the shared `Ui.Messages` queue.
 */
extern alias cloud;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using uPLibrary.Networking.M2Mqtt;
using Xunit;
using CloudForm = cloud::JaldeDor.frmMain;
using Device_Data = cloud::JaldeDor.IoT.Model.Device_Data;
using ThingModel_Data = cloud::JaldeDor.IoT.Model.ThingModel_Data;

namespace JaldeDor.Tests
{
    /// <summary>The cloud tool's mended slips, each through the code path the form runs.</summary>
    public class CloudMendTests : IClassFixture<PlatformFixture>
    {
        /// <summary>
        /// The fixture is shared by every test in this class. Each test uses its own id suffix,
        /// such as Del, Dbl or Find, so the records it creates stay apart from the others.
        /// </summary>
        private readonly PlatformFixture platform;

        public CloudMendTests(PlatformFixture platform) { this.platform = platform; }

        /// <summary>
        /// Creates a project with one product (thing model tm+id) and the given devices, starts the
        /// tool, loads its tree and selects the first device (or the product when there is none).
        /// </summary>
        private CloudForm Open(string id, out TreeNode product, params string[] deviceIds)
        {
            var iot = platform.Client();
            // The thing model is created first because the product below names it as `tm+id`, and
            // the product in turn belongs to project `p+id`. A result code other than "200" fails
            // the setup at once.
            Assert.Equal("200", iot.CreateThingModel("tm" + id, "{\"properties\":[],\"eventEnabled\":true,\"serviceEnabled\":true}", "模型" + id, "1.0.0", "", "").code);
            Assert.Equal("200", iot.CreateProject("p" + id, "项目" + id, "", "").code);
            Assert.Equal("200", iot.CreateProduct("p" + id, "pr" + id, "产品" + id, "", "tm" + id, 1, 0, 0, "").code);
            foreach (string d in deviceIds) Assert.Equal("200", iot.CreateDevice("p" + id, "pr" + id, d, "设备" + d).code);
            var form = Cloud.Start(platform.WebServer);
            // Scanning fills `tvItem`; the lookups below use node keys and would find nothing
            // before it runs.
            Ui.Click(form, "tsbScanCloud_Click");
            var tree = Ui.Get<TreeView>(form, "tvItem");
            // Project nodes sit under `projectlist` keyed by project id. The product key joins
            // project and product ids with '&', for example "pDel&prDel".
            var project = Ui.Run(form, () => tree.SelectedNode = tree.Nodes["projectlist"].Nodes["p" + id]);
            // The out parameter is copied into a local because C# forbids using an out parameter
            // inside a lambda, and the next line needs it in one.
            TreeNode select = product = Ui.Run(form, () => tree.SelectedNode = project.Nodes["p" + id + "&pr" + id]);
            Ui.Run(form, () => tree.SelectedNode = select.Nodes.Count > 0 ? select.Nodes[0] : select);
            return form;
        }

        /// <summary>Double-clicks the list cell at (row, column) with the pointer over it, as the user does.</summary>
        private static string DoubleClickCell(CloudForm form, ListView list, string handler, int column)
        {
            // Clears any earlier messages, so the count check below sees only the one raised by
            // this double-click.
            while (Ui.Messages.TryDequeue(out _)) { }
            // The event arguments carry position (0,0). The cell is therefore picked by the screen
            // pointer, placed at the centre of row 0's sub-item in the given column.
            Ui.Run(form, () => { Cursor.Position = list.PointToScreen(Center(list.Items[0].SubItems[column].Bounds)); });
            Ui.Call(form, handler, list, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
            // Waits up to 3000 ms for the handler to show its message.
            Assert.True(Ui.WaitUntil(form, () => Ui.Messages.Count > 0, 3000), "no message shown");
            Ui.Messages.TryDequeue(out string text);
            return text;
        }

        /// <summary>
        /// Uses integer division, so `Rectangle(60,10,400,300)` gives `(260,160)`.
        /// </summary>
        private static Point Center(Rectangle r) => new Point(r.X + r.Width / 2, r.Y + r.Height / 2);

        [Fact]
        public void GettingDataNotCachedYetReturnsWhatWasFetched()
        {
            var iot = platform.Client();
            Assert.Equal("200", iot.CreateThingModel("tmGet", "{\"properties\":[],\"eventEnabled\":true,\"serviceEnabled\":true}", "取数模型", "1.0.0", "", "").code);
            Assert.Equal("200", iot.CreateProject("pGet", "取数项目", "", "").code);
            Assert.Equal("200", iot.CreateProduct("pGet", "prGet", "取数产品", "", "tmGet", 1, 0, 0, "").code);
            // The device is later looked up by the `iotId` the platform returned, not by its
            // `deviceId`.
            string iotId = iot.CreateDevice("pGet", "prGet", "dGet", "取数设备").data.iotId;
            var form = Cloud.Start(platform.WebServer);
            // The form has only been started and has not scanned, so each getter must fetch its
            // record. The product key again joins project and product ids with '&'.
            Assert.Equal("取数项目", ((cloud::JaldeDor.IoT.Model.Project_Data)Ui.Call(form, "GetProjectData", "pGet"))?.projectName);
            Assert.Equal("tmGet", ((cloud::JaldeDor.IoT.Model.Product_Data)Ui.Call(form, "GetProductData", "pGet&prGet"))?.thingModelId);
            Assert.Equal("dGet", ((Device_Data)Ui.Call(form, "GetDeviceData", iotId))?.deviceId);
            Assert.Equal("取数模型", ((ThingModel_Data)Ui.Call(form, "GetThingModelData", "tmGet"))?.thingModelName);
        }

        [Fact]
        public void BatchDeleteRemovesTheNumberedDevicesOfTheSelectedProduct()
        {
            // `bdel1` and `bdel2` match the batch prefix set below; `keep1` does not and must
            // survive.
            var form = Open("Del", out TreeNode product, "bdel1", "bdel2", "keep1");
            Ui.Run(form, () =>
            {
                Ui.Get<TreeView>(form, "tvItem").SelectedNode = product;
                // The prefix, numbered name pattern, count, digit and start-number settings
                // together describe the ids `bdel1` and `bdel2`. These are the ones the assertions
                // expect to be gone.
                Ui.Get<TextBox>(form, "txtDevicePrId").Text = "bdel";
                Ui.Get<TextBox>(form, "txtPDeviceName").Text = "设备$No$";
                Ui.Get<ComboBox>(form, "cmbDeviceCount").SelectedIndex = 1;
                Ui.Get<ComboBox>(form, "cmbDeviceDigit").SelectedIndex = 0;
                Ui.Get<ComboBox>(form, "cmbDeviceNameNO").Text = "1";
            });
            Ui.Click(form, "btnBatchDelDevice_Click");
            var button = Ui.Get<Button>(form, "btnBatchDelDevice");
            // The button's text returning to "批量删除" is the sign the batch run has finished, so the
            // checks wait for it.
            Assert.True(Ui.WaitUntil(form, () => button.Text == "批量删除"));
            // The deletion is checked on both sides: the platform's device list and the product's
            // child nodes in the tree.
            Assert.Equal(new[] { "keep1" }, platform.Client().QueryDeviceList("pDel", "prDel").Select(d => d.deviceId));
            Assert.Equal(new[] { "设备keep1" }, Ui.Run(form, () => product.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray()));
        }

        [Fact]
        public void DoubleClickingAnEventContentOrAServiceParameterShowsIt()
        {
            var form = Open("Dbl", out _, "dDbl");
            // Connects to the broker on the local host as the device itself, with a clean session
            // and a 60 s keep-alive.
            var device = new MqttClient("127.0.0.1", 1883, false, null, null, MqttSslProtocols.None);
            device.Connect("mend-dDbl", null, null, true, 60);
            // The topic is built as project/product/device/event/post. The event's `content` field
            // is what the event list should show. Publishing at QoS 0 gives no delivery
            // acknowledgement.
            device.Publish("pDbl/prDbl/dDbl/event/post", Encoding.UTF8.GetBytes("{\"id\":1,\"params\":{\"type\":1,\"code\":7,\"content\":\"门已打开\"}}"), 0, false);
            // Sending a service here leaves an entry for the service log checked at the end of
            // this test.
            Ui.Click(form, "btnSendServer_Click");
            var tabs = Ui.Get<TabControl>(form, "tcDevice");
            var lvEvent = Ui.Get<ListView>(form, "lvEvent");
            Ui.Run(form, () => tabs.SelectedTab = Ui.Get<TabPage>(form, "tpEvent"));
            // A device node's `Name` is its `iotId`, which the event query needs.
            string iotId = Ui.Run(form, () => Ui.Get<TreeView>(form, "tvItem").SelectedNode.Name);
            // The refresh only runs once the platform holds exactly one event between tick 0 and
            // now. Without this wait the list could load before the published event is stored.
            Assert.True(Ui.WaitUntil(form, () => platform.Client().QueryDeviceEventList(iotId, 0, cloud::JaldeDor.IoT.WeldaVo.GetIoTTick(DateTime.Now)).data.list.Count == 1));
            Ui.Click(form, "btnEventRefresh_Click");
            // Column 3 of the event list shows the content; column 2 of the service list holds the
            // service JSON, which contains a "command" key.
            Assert.Equal("门已打开", DoubleClickCell(form, lvEvent, "lvEvent_MouseDoubleClick", 3));
            var lvServer = Ui.Get<ListView>(form, "lvServer");
            Ui.Run(form, () => tabs.SelectedTab = Ui.Get<TabPage>(form, "tpServerLog"));
            Ui.Click(form, "btnServerRefresh_Click");
            Assert.Contains("\"command\"", DoubleClickCell(form, lvServer, "lvServer_MouseDoubleClick", 2));
        }

        [Fact]
        public void FindingADeviceSelectsIt()
        {
            var form = Open("Find", out TreeNode product, "dFind");
            var tree = Ui.Get<TreeView>(form, "tvItem");
            // The search starts with the product node selected and the device's display name, "设备"
            // plus its id, in the find box.
            Ui.Run(form, () => { tree.SelectedNode = product; Ui.Get<TextBox>(form, "txtFind").Text = "设备dFind"; Ui.Get<TextBox>(form, "txtFind").ForeColor = Color.Black; });
            Ui.Click(form, "btnFind_Click");
            Assert.Equal("设备dFind", Ui.Run(form, () => tree.SelectedNode.Text));
        }

        [Fact]
        public void AChangeServiceIsListedWithItsLabel()
        {
            var form = Open("Chg", out _, "dChg");
            // With `rbCtlServer` cleared, the service sent is listed under the change label "变更"
            // in column 1.
            Ui.Run(form, () => Ui.Get<RadioButton>(form, "rbCtlServer").Checked = false);
            Ui.Click(form, "btnSendServer_Click");
            Ui.Click(form, "btnServerRefresh_Click");
            Assert.Equal("变更", Ui.Run(form, () => Ui.Get<ListView>(form, "lvServer").Items[0].SubItems[1].Text));
        }

        [Fact]
        public void UpdatingAnEnumPropertyKeepsItsValueLabels()
        {
            var form = Cloud.Start(platform.WebServer);
            Ui.Click(form, "btnNewThingModel_Click");
            Ui.Run(form, () =>
            {
                Ui.Get<TextBox>(form, "txtPropertyIdentifier").Text = "Mode";
                Ui.Get<TextBox>(form, "txtPropertyName").Text = "模式";
                // For this property type, the min and max boxes carry the two value labels. The
                // assertion expects them in `enumDesc` in that order.
                Ui.Get<ComboBox>(form, "cmbPropertyType").SelectedIndex = 4;
                Ui.Get<TextBox>(form, "txtPropertyMin").Text = "手动";
                Ui.Get<TextBox>(form, "txtPropertyMax").Text = "自动";
            });
            Ui.Click(form, "btnPropertyNew_Click");
            var tvTLS = Ui.Get<TreeView>(form, "tvTLS");
            // The new property is found under `YFIoTTLS/Property` by its identifier. It is
            // selected before uploading, so the upload updates this property.
            Ui.Run(form, () => tvTLS.SelectedNode = tvTLS.Nodes["YFIoTTLS"].Nodes["Property"].Nodes["Mode"]);
            Ui.Click(form, "btnPropertyUpload_Click");
            // Reads the form's private `currentThingModel` after the upload to see the stored
            // value labels.
            var enumDesc = Ui.Get<ThingModel_Data>(form, "currentThingModel").thingModelJson.properties[0].enumDesc;
            Assert.Equal(new[] { "手动", "自动" }, enumDesc.Select(d => d.valueDesc));
        }

        [Fact]
        public void SelectingAnAddedBuiltInBoolShowsItsValueLabels()
        {
            var form = Cloud.Start(platform.WebServer);
            // The TLS tab is made current before the thing model is created and edited.
            Ui.Run(form, () => Ui.Get<TabControl>(form, "tcRoot").SelectedTab = Ui.Get<TabPage>(form, "tpTLS"));
            Ui.Click(form, "btnNewThingModel_Click");
            Ui.Click(form, "btnEditProperty_Click");
            var list = Ui.Get<TreeView>(form, "tvModelList");
            string[] bools = { "Q1", "Q2", "I1", "I2" };
            // Checks four built-in bool properties in the model list; confirming with OK adds them
            // all to `tvTLS`.
            Ui.Run(form, () => { foreach (string id in bools) list.Nodes[id].Checked = true; });
            Ui.Click(form, "btnModelOK_Click");
            var tvTLS = Ui.Get<TreeView>(form, "tvTLS");
            foreach (string id in bools)
            {
                Ui.Run(form, () => tvTLS.SelectedNode = tvTLS.Nodes["YFIoTTLS"].Nodes["Property"].Nodes[id]);
                // Every added bool must show the labels "断开" and "闭合" in its min and max boxes.
                Assert.Equal(new[] { "断开", "闭合" }, Ui.Run(form, () => new[] { Ui.Get<TextBox>(form, "txtPropertyMin").Text, Ui.Get<TextBox>(form, "txtPropertyMax").Text }));
            }
        }

        [Fact]
        public void ProductCurvesAxisStartsAtTheTenthBelowTheLowestValue()
        {
            var form = Cloud.Start(platform.WebServer);
            var rect = new Rectangle(60, 10, 400, 300);
            var bitmap = new Bitmap(700, 400);
            Ui.Set(form, "PGetCurve_DeviceInfo", new List<Device_Data> { new Device_Data { deviceName = "曲线设备" } });
            // One curve lying flat on its lowest value 20.35, the highest of all curves being 20.8.
            var curves = new List<List<PointF>> { new List<PointF> { new PointF(0, 20.35f), new PointF(1000, 20.35f) } };
            // The value range passed is 20.35 to 20.8, and time runs from 0 to 1000.
            using (var g = Graphics.FromImage(bitmap)) Ui.Call(form, "DrawGraphH", g, rect, 20.35f, 20.8f, 0L, 1000L, curves);
            // Scans the column 200 px into the plot from top to bottom for the first pure green
            // pixel. `First` throws if the curve never crosses that column.
            int y = Enumerable.Range(rect.Y, rect.Height).First(row => bitmap.GetPixel(rect.X + 200, row).ToArgb() == Color.FromArgb(0, 255, 0).ToArgb());
            // The axis starts at 20.3 and rises in tenths, so 20.35 lies in the lowest division.
            Assert.InRange(y, rect.Bottom - rect.Height / 5, rect.Bottom);
        }

        [Fact]
        public void CurveReadoutOfAnIntPropertyHasNoDecimals()
        {
            var form = Cloud.Start(platform.WebServer);
            var cmbCurve = Ui.Get<ComboBox>(form, "cmbCurve");
            // The curve rises from 4 to 6 over times 0 to 1000.
            var curve = new List<PointF> { new PointF(0, 4), new PointF(1000, 6) };
            var rect = new Rectangle(80, 50, 400, 300);
            int ReadoutWidth(string item)
            {
                // The item text carries the property's type after the colon, which is the only
                // input that differs between the two calls below.
                Ui.Run(form, () => { cmbCurve.Items.Clear(); cmbCurve.Items.Add(item); cmbCurve.SelectedIndex = 0; });
                // With the plot starting at x 80 and 400 px wide, x 280 lies halfway: time 500,
                // where the curve's value is 4 + 2 × 0.5 = 5.
                Ui.Set(form, "Curve_X", 280f);
                var bitmap = new Bitmap(600, 400);
                using (var g = Graphics.FromImage(bitmap)) Ui.Call(form, "DrawGraph", g, rect, 4f, 6f, 0L, 1000L, curve);
                // The readout value (5) is written in blue under the time, in the box at x 215..345, y 25..40.
                var blue = from x in Enumerable.Range(215, 130) from y in Enumerable.Range(25, 15)
                           let c = bitmap.GetPixel(x, y) where c.B > c.R + 60 select x;
                // The width is the span between the leftmost and rightmost blue columns; `Max` and
                // `Min` throw if no blue text was drawn.
                return blue.Max() - blue.Min();
            }
            // The same value written with decimals takes more columns than without, so the Int
            // readout must be strictly narrower.
            Assert.True(ReadoutWidth("Num(计数:Int)") < ReadoutWidth("Temp(温度:Float)"), "the Int readout shows decimals");
        }
    }
}
