extern alias cloud;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using uPLibrary.Networking.M2Mqtt;
using Xunit;
using AccessKey = cloud::JaldeDor.AccessKey;
using AccessKeys = cloud::JaldeDor.AccessKeys;
using CloudForm = cloud::JaldeDor.frmMain;
using CreateDeviceRequest = cloud::JaldeDor.IoT.Model.CreateDeviceRequest;
using WeldaVo = cloud::JaldeDor.IoT.WeldaVo;

namespace JaldeDor.Tests
{
    /// <summary>
    /// The cloud tool's start, its platforms and navigation, and its projects (jobs 1–9), run
    /// through the form's own handlers against the platform stand-in.
    /// </summary>
    public class CloudPlatformTests : IClassFixture<PlatformFixture>
    {
        /// <summary>
        /// xUnit builds the class fixture once and hands the same instance to every test in this
        /// class, so all of them share one platform.
        /// </summary>
        private readonly PlatformFixture platform;
        /// <summary>
        /// A client separate from any form's. Tests use it to seed data and to confirm on the
        /// platform what the form's handlers did.
        /// </summary>
        private readonly WeldaVo iot;

        /// <summary>
        /// xUnit constructs the class anew for each test, so each test gets its own client from the
        /// shared fixture.
        /// </summary>
        public CloudPlatformTests(PlatformFixture platform)
        {
            this.platform = platform;
            iot = platform.Client();
        }

        [Fact]
        public void StartsWithItsLayoutAndTheCaptionsAtRest()
        {
            var form = Cloud.Start(platform.WebServer);
            Ui.Run(form, () =>
            {
                Assert.Equal("CydeVo・示例物联 - 云端管理工具", form.Text);
                Assert.Equal("测试平台", Ui.Get<ToolStripComboBox>(form, "tsbObjectCloud").Text);
                Assert.True(Ui.Get<TabControl>(form, "tcRoot").Visible);
                Assert.False(Ui.Get<TreeView>(form, "tvItem").Enabled); // locked until the first scan
                Assert.NotNull(Ui.Get<Chart>(form, "ctPlatfrom").Parent);
                // Captions at rest. ClickAndTick in the product tests waits for the batch and
                // curve buttons to return to these same texts once their timers finish.
                foreach (var c in new Dictionary<string, string> { ["btnBatchCreateDevice"] = "批量创建", ["btnBatchDelDevice"] = "批量删除", ["btnPGetCurve"] = "开始获取", ["btnOtaStart"] = "开始升级" })
                    Assert.Equal(c.Value, Ui.Get<Button>(form, c.Key).Text);
            });
        }

        [Fact]
        public void AboutShowsTheVersion()
        {
            var form = Cloud.Start(platform.WebServer);
            // Drains messages left by the form's start or by earlier tests, so the single dequeue
            // below sees the About text.
            while (Ui.Messages.TryDequeue(out _)) { }
            Ui.Click(form, "tsbAbout_Click");
            Assert.True(Ui.Messages.TryDequeue(out string text));
            Assert.Contains("版本号: 1.0.0", text);
        }

        // Job 1
        [Fact]
        public void PlatformDialogSavesKeysEncryptedAndTheToolListsThem()
        {
            // The new home must be set before the dialog is created, so the key file lands in this
            // test's folder and the path read below is this test's own.
            string home = NewHome();
            var dlg = Ui.Start(() => new cloud::JaldeDor.frmCloudConfig());
            var list = Ui.Get<ListView>(dlg, "lvKeys");
            // Two platforms are added so the update and the delete below act on different rows.
            foreach (string n in new[] { "甲", "乙" })
            {
                Ui.Run(dlg, () => { Box(dlg, "txtCloudName").Text = "平台" + n; Box(dlg, "txtWebServer").Text = platform.WebServer; Box(dlg, "txtAccessKeyId").Text = "plain-id-" + n; Box(dlg, "txtAccessKeySecret").Text = "plain-secret-" + n; });
                Ui.Click(dlg, "btnAdd_Click");
            }
            // Only the name of the first row changes. Its secret stays as typed, which the
            // plain-secret assertion below depends on.
            Ui.Run(dlg, () => { list.Items[0].Selected = true; Box(dlg, "txtCloudName").Text = "平台甲改"; });
            Ui.Click(dlg, "btnUpdate_Click");
            Ui.Answer = DialogResult.Yes;
            // Clearing the selection first leaves the second row as the only selected item, so the
            // confirmed delete removes 乙 and keeps the renamed 甲.
            Ui.Run(dlg, () => { list.SelectedItems.Clear(); list.Items[1].Selected = true; });
            Ui.Click(dlg, "btnDelete_Click");

            // Read back through AccessKeys, the secret comes out as typed, yet the XML file under
            // the new home contains neither the plain id nor the plain secret.
            var keys = AccessKeys.Load("");
            Assert.Equal(new[] { "平台甲改" }, keys.lstKeys.Select(k => k.CloudName));
            Assert.Equal("plain-secret-甲", keys.lstKeys[0].AccessKeySecret);
            string xml = File.ReadAllText(Path.Combine(home, "WeldaVoTools", "WeldaVoAccessKeys.xml"));
            Assert.DoesNotContain("plain-id-", xml);
            Assert.DoesNotContain("plain-secret-", xml);
            // A fresh main form built on the same home lists only the surviving platform in its
            // combo.
            var form = Ui.Start(() => new CloudForm());
            Assert.Equal(new[] { "平台甲改" }, Ui.Run(form, () => Ui.Get<ToolStripComboBox>(form, "tsbObjectCloud").Items.Cast<string>().ToArray()));
        }

        // Job 2
        [Fact]
        public void ChosenPlatformIsUsedAndRemembered()
        {
            // The second platform's server address differs from the fixture's, so switching to it
            // shows up in the form client's WebServer.
            var form = Open(new AccessKey("平台一", PlatformFixture.KeyId, PlatformFixture.KeySecret, "k1", platform.WebServer, "p1"),
                new AccessKey("平台二", "id2", "secret2", "k2", "127.0.0.1:9", "p2"));
            var combo = Ui.Get<ToolStripComboBox>(form, "tsbObjectCloud");
            // Scans first, so there is a tree for the platform switch to clear.
            Ui.Click(form, "tsbScanCloud_Click");
            Ui.Run(form, () => combo.SelectedIndex = 1);
            Assert.Equal("127.0.0.1:9", Ui.Get<WeldaVo>(form, "iot").client.WebServer);
            Assert.Equal(0, Ui.Run(form, () => Ui.Get<TreeView>(form, "tvItem").Nodes.Count)); // the old platform's tree is gone
            // The chosen index is written to the tool's settings, which are reached by reflection
            // through Settings().
            Assert.Equal(1, Ui.Run(form, () => Settings()["iotPlatformIndex"]));

            // A second form reads the same settings and starts on the remembered platform.
            var again = Ui.Start(() => new CloudForm());
            var combo2 = Ui.Get<ToolStripComboBox>(again, "tsbObjectCloud");
            Assert.Equal(1, Ui.Run(again, () => combo2.SelectedIndex));
            Ui.Run(again, () => combo2.SelectedIndex = 0); // leave the saved choice on the first platform
        }

        // Job 3
        [Fact]
        public void ScanListsTheProjectsAndSyncLoadsTheWholeTree()
        {
            var s = Seed();
            var form = Cloud.Start(platform.WebServer);
            var tree = Ui.Get<TreeView>(form, "tvItem");
            // A scan lists the projects only. Their nodes stay empty until the sync loads products
            // and devices.
            Ui.Click(form, "tsbScanCloud_Click");
            Ui.Run(form, () =>
            {
                Assert.True(tree.Enabled);
                Assert.Equal("项目" + s.Tag, tree.Nodes["projectlist"].Nodes[s.Project].Text);
                Assert.Empty(tree.Nodes["projectlist"].Nodes[s.Project].Nodes);
            });
            Ui.Click(form, "tsbSync_Click");
            Ui.Run(form, () =>
            {
                // Product nodes are keyed as project&product under their project node.
                TreeNode product = tree.Nodes["projectlist"].Nodes[s.Project].Nodes[s.Project + "&" + s.Product];
                Assert.Equal("产品" + s.Tag, product.Text);
                // The devices appear in the order Seed created them: online, disabled, not active.
                Assert.Equal(new[] { "设备" + s.Tag + "-1", "设备" + s.Tag + "-2", "设备" + s.Tag + "-3" }, product.Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Equal(Color.FromArgb(0x1E, 0x8E, 0x3E), product.Nodes[s.Iot[0]].ForeColor); // online
                Assert.Equal(Color.FromArgb(0xD9, 0x30, 0x26), product.Nodes[s.Iot[1]].ForeColor); // disabled
            });
        }

        // Job 4
        [Fact]
        public void PlatformPageShowsItsInfoAndStatePieAndSyncsTheStates()
        {
            // With gateway set, Seed adds a fourth device, an online sub-device of the first.
            var s = Seed(gateway: true);
            var form = Cloud.Start(platform.WebServer);
            Ui.Click(form, "btnIPRefresh_Click");
            // The expected counts come from the platform itself, because other tests' devices on
            // the shared platform also count.
            var counts = iot.BatchGetDeviceState("", "").data;
            Assert.Equal("IoT平台替身(IotPlatform)", Ui.Run(form, () => Box(form, "txtIPName").Text));
            // Pie points run in a fixed order: online, offline, not active, disabled. #VAL{D} is a
            // chart keyword that puts each point's value in its legend.
            Assert.Equal(new[] { counts.onLineCount, counts.offLineCount, counts.notActiveCount, counts.disableCount }.Select(c => (double)c), Pie(form, "ctPlatfrom").Select(p => p.Item1));
            Assert.Equal(new[] { "在线数量 [ #VAL{D} ]", "离线数量 [ #VAL{D} ]", "未激活量 [ #VAL{D} ]", "禁用数量 [ #VAL{D} ]" }, Pie(form, "ctPlatfrom").Select(p => p.Item2));

            iot.DisableDevice(s.Iot[0]); // the gateway goes, its online sub-device stays online until synced
            while (Ui.Messages.TryDequeue(out _)) { }
            Ui.Click(form, "btnSyncAllDeviceStatus_Click");
            Assert.True(Ui.Messages.TryDequeue(out string text));
            Assert.StartsWith("同步完成", text);
            // Seed waits for status 1 as online. After the sync, the sub-device Iot[3] reads 2.
            Assert.Equal(2, iot.QueryDevice(s.Iot[3]).data.status); // offline
        }

        // Job 5
        [Fact]
        public void ChecksAndShiftClicksSelectNodesAndFindSelectsTheDevice()
        {
            var s = Seed();
            var form = Cloud.Start(platform.WebServer);
            var tree = Ui.Get<TreeView>(form, "tvItem");
            Ui.Click(form, "tsbSync_Click");
            TreeNode product = Ui.Run(form, () => tree.Nodes["projectlist"].Nodes[s.Project].Nodes[s.Project + "&" + s.Product]);
            // Unchecking the product unchecks every device node, giving the clicks below a known
            // start.
            Ui.Run(form, () => product.Checked = false);
            Assert.All(Ui.Run(form, () => product.Nodes.Cast<TreeNode>().Select(n => n.Checked).ToList()), c => Assert.False(c));
            // A plain click on the first device, then a Shift-click on the third, checks the whole
            // range including the second device, which is also highlighted.
            ClickNode(form, product.Nodes[s.Iot[0]], false);
            ClickNode(form, product.Nodes[s.Iot[2]], true);
            Ui.Run(form, () =>
            {
                Assert.All(product.Nodes.Cast<TreeNode>(), n => Assert.True(n.Checked));
                Assert.Equal(SystemColors.Highlight, product.Nodes[s.Iot[1]].BackColor);
            });

            Ui.Run(form, () => { Box(form, "txtFind").ForeColor = Color.Black; Box(form, "txtFind").Text = "设备" + s.Tag + "-2"; });
            // The name must match a device exactly, so this finds the second device (-2).
            Ui.Click(form, "btnFind_Click");
            Assert.Equal("设备" + s.Tag + "-2", Ui.Run(form, () => Box(form, "txtDeviceName").Text));
            Assert.Equal(s.Iot[1], Ui.Run(form, () => tree.SelectedNode.Name)); // the found device, not its product
        }

        // Job 6
        [Fact]
        public void TopologyShowsGatewaysWithTheirSubDevices()
        {
            var s = Seed(gateway: true);
            var form = Cloud.Start(platform.WebServer);
            var topo = Ui.Get<TreeView>(form, "tvTopo");
            // Checking chkTopo swaps tvItem for tvTopo. The scan that follows fills the topology
            // tree.
            Ui.Run(form, () => Ui.Get<CheckBox>(form, "chkTopo").Checked = true);
            Assert.True(Ui.Run(form, () => topo.Visible && !Ui.Get<TreeView>(form, "tvItem").Visible));
            Ui.Click(form, "tsbScanCloud_Click");
            TreeNode project = Ui.Run(form, () => topo.Nodes["projectlist"].Nodes[s.Project]);
            Ui.Run(form, () => topo.SelectedNode = project);
            // Only the three product devices sit directly under the project. The sub-device sits
            // under its gateway.
            Assert.Equal(new[] { s.Iot[0], s.Iot[1], s.Iot[2] }, Ui.Run(form, () => project.Nodes.Cast<TreeNode>().Select(n => n.Name).ToArray()));
            // Selecting the gateway node loads its sub-devices and its online count, which is 1:
            // the sub-device Seed brought online.
            Ui.Run(form, () => topo.SelectedNode = project.Nodes[s.Iot[0]]);
            Ui.Run(form, () =>
            {
                Assert.Equal(new[] { s.Iot[3] }, project.Nodes[s.Iot[0]].Nodes.Cast<TreeNode>().Select(n => n.Name));
                Assert.Equal("1", Box(form, "txtTPOnLineCount").Text);
                Assert.NotNull(Ui.Get<PictureBox>(form, "picQrCodeGw").Image);
                // Selecting the sub-device shows its gateway's iotId as the parent.
                topo.SelectedNode = project.Nodes[s.Iot[0]].Nodes[s.Iot[3]];
                Assert.Equal(s.Iot[0], Box(form, "txtParentIotId").Text);
            });
            Assert.Equal(s.Iot[0], iot.GetGatewayBySubDevice(s.Iot[3]).data.iotId);
        }

        // Job 7
        [Fact]
        public void PlatformQrCodeIsShownAndSavedAsPng()
        {
            var form = Cloud.Start(platform.WebServer);
            var pic = Ui.Get<PictureBox>(form, "picQrCode");
            Ui.Click(form, "tsbPbQRCode_Click");
            Assert.True(Ui.Run(form, () => pic.Visible && pic.Image != null));
            // A unique temp path, so runs do not find an earlier test's file.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".png");
            Ui.FileName = file;
            // A real double-click on the code, as the user gives it.
            Point at = Ui.Run(form, () => { form.Activate(); return pic.PointToScreen(new Point(pic.Width / 2, pic.Height / 2)); });
            // A real pointer double-click at the picture's centre, sent through an X11 command
            // instead of calling the handler, and waited for until the command exits.
            System.Diagnostics.Process.Start("xdotool", $"mousemove {at.X} {at.Y} click --repeat 2 --delay 80 1").WaitForExit();
            // Waits up to ten seconds until the file holds more than four bytes, enough to check
            // the PNG signature.
            Assert.True(System.Threading.SpinWait.SpinUntil(() => File.Exists(file) && new FileInfo(file).Length > 4, 10000), "no save dialog");
            // A PNG file starts with byte 0x89 followed by "PNG".
            Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, File.ReadAllBytes(file).Take(4));
            // Saving hides the picture. Each later click on the toolbar button toggles its
            // visibility.
            Assert.False(Ui.Run(form, () => pic.Visible));
            Ui.Click(form, "tsbPbQRCode_Click");
            Assert.True(Ui.Run(form, () => pic.Visible));
            Ui.Click(form, "tsbPbQRCode_Click");
            Assert.False(Ui.Run(form, () => pic.Visible));
        }

        // Job 8
        [Fact]
        public void ProjectPageShowsItsCountsPieAndProducts()
        {
            var s = Seed();
            var form = Cloud.Start(platform.WebServer);
            var tree = Ui.Get<TreeView>(form, "tvItem");
            // Only a scan is needed here: selecting the project node fills its page without a
            // sync.
            Ui.Click(form, "tsbScanCloud_Click");
            TreeNode project = Ui.Run(form, () => tree.Nodes["projectlist"].Nodes[s.Project]);
            Ui.Run(form, () => tree.SelectedNode = project);
            Ui.Run(form, () =>
            {
                Assert.True(Ui.Get<TabControl>(form, "tcProject").Visible);
                Assert.Equal("项目" + s.Tag, Box(form, "txtProjectName").Text);
                // From Seed: one device online, none offline, one not active, one disabled.
                Assert.Equal(new[] { "1", "0", "1", "1" }, new[] { "txtOnLineCount", "txtOffLineCount", "txtNotActiveCount", "txtDisableCount" }.Select(b => Box(form, b).Text));
                Assert.Equal(new[] { "产品" + s.Tag }, project.Nodes.Cast<TreeNode>().Select(n => n.Text));
                // The title carries the total of three devices. The pie below holds the same four
                // counts in the same order.
                Assert.Equal("设备状态分布图【总设备数3】", Ui.Get<Chart>(form, "ctProject").Titles[0].Text);
            });
            Assert.Equal(new[] { 1.0, 0, 1, 1 }, Pie(form, "ctProject").Select(p => p.Item1));
        }

        // Job 9
        [Fact]
        public void ProjectIsCreatedUpdatedAndDeleted()
        {
            // A "pc" prefix plus eight hex digits from a new GUID keeps the id unique on the
            // shared platform.
            string id = "pc" + Guid.NewGuid().ToString("N").Substring(0, 8);
            var form = Cloud.Start(platform.WebServer);
            var tree = Ui.Get<TreeView>(form, "tvItem");
            Ui.Run(form, () => { Box(form, "txtIProjectId").Text = id; Box(form, "txtIProjectName").Text = "新项目"; Box(form, "txtIProjectDesc").Text = "说明"; });
            Ui.Click(form, "btnCreateProject_Click");
            // The new node is keyed by the project id and shows the project name.
            Assert.Equal("新项目", Ui.Run(form, () => tree.Nodes["projectlist"].Nodes[id].Text));

            Ui.Run(form, () => tree.SelectedNode = tree.Nodes["projectlist"].Nodes[id]);
            Ui.Run(form, () => Box(form, "txtProjectName").Text = "改名项目");
            Ui.Click(form, "btnUpdateProject_Click");
            // The rename is checked on the platform as well as in the tree.
            Assert.Equal("改名项目", iot.QueryProject(id).data.projectName);
            Assert.Equal("改名项目", Ui.Run(form, () => tree.Nodes["projectlist"].Nodes[id].Text));

            // Set before the delete click so the delete goes ahead. The 404 and the missing node
            // below depend on it.
            Ui.Answer = DialogResult.Yes;
            Ui.Click(form, "btnDeleteProject_Click");
            Assert.Equal("404", iot.QueryProject(id).code);
            Assert.False(Ui.Run(form, () => tree.Nodes["projectlist"].Nodes.ContainsKey(id)));
        }

        [Fact]
        public void DuplicateProjectIdIsRefusedAndShown()
        {
            string id = "pd" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // The project already exists on the platform before the form tries the same id, so the
            // form's create gets a 409.
            Assert.Equal("200", iot.CreateProject(id, "原项目", "", "").code);
            var form = Cloud.Start(platform.WebServer);
            Ui.Run(form, () => { Box(form, "txtIProjectId").Text = id; Box(form, "txtIProjectName").Text = "重复项目"; });
            Ui.Click(form, "btnCreateProject_Click");
            // Waits, since the message list may fill after the click returns.
            Assert.True(Ui.WaitUntil(form, () => Info(form).Any(t => t.StartsWith("[Code=409]"))));
            Assert.DoesNotContain(Info(form), t => t.Contains("创建 重复项目 项目成功"));
            // The platform keeps the first project's name.
            Assert.Equal("原项目", iot.QueryProject(id).data.projectName);
        }

        /// <summary>
        /// A wrong secret against the real platform yields 401. A server with nothing listening
        /// yields SDK.ServerUnreachable before any key is checked.
        /// </summary>
        [Theory]
        [InlineData(false, "401")]
        [InlineData(true, "SDK.ServerUnreachable")]
        public void PlatformErrorsAreShown(bool unreachable, string code)
        {
            string server = platform.WebServer;
            if (unreachable)
            {
                // Binding port 0 lets the OS pick a free port. Stopping the listener leaves
                // nothing on that port when the form connects.
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                server = "127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }
            var form = Open(new AccessKey("错误平台", PlatformFixture.KeyId, "wrong-secret", "k", server, "e"));
            Ui.Click(form, "btnIPRefresh_Click");
            // The form's client records the failing code.
            Assert.Equal(code, Ui.Get<WeldaVo>(form, "iot").LastCode);
            Assert.True(Ui.WaitUntil(form, () => Info(form).Any(t => t.StartsWith("[Code=" + code + "]"))));
            // On either error the platform name box stays empty.
            Assert.Equal("", Ui.Run(form, () => Box(form, "txtIPName").Text));
        }

        /// <summary>
        /// A project "项目{Tag}" with product "产品{Tag}" (a gateway product when gateway) of three
        /// devices "设备{Tag}-1..3": online, disabled, not active. With gateway, also a sub-device of
        /// the first one, online. Iot holds the four iotIds.
        /// </summary>
        private (string Tag, string Project, string Product, string[] Iot) Seed(bool gateway = false)
        {
            // tag is eight hex digits from a GUID. The project id is "p"+tag and the product id
            // "r"+tag.
            string tag = Guid.NewGuid().ToString("N").Substring(0, 8), project = "p" + tag, product = "r" + tag;
            Assert.Equal("200", iot.CreateProject(project, "项目" + tag, "", "").code);
            // The product is created with 0 in that argument when gateway is set, and 1 otherwise.
            // The sub-device product below also uses 1.
            Assert.Equal("200", iot.CreateProduct(project, product, "产品" + tag, "", "", gateway ? 0 : 1, 0, 0, "").code);
            // Device ids d1 to d3; the names end in -1 to -3.
            var ids = Enumerable.Range(1, 3).Select(i => iot.CreateDevice(project, product, "d" + i, "设备" + tag + "-" + i).data.iotId).ToList();
            if (gateway)
            {
                Assert.Equal("200", iot.CreateProduct(project, "s" + tag, "子设备" + tag, "", "", 1, 0, 0, "").code);
                // WeldaVo.CreateDevice has no parentIotId; its request takes the extra body field.
                var request = new CreateDeviceRequest { projectId = project, productId = "s" + tag, deviceId = "sub", deviceName = "子设备" + tag };
                request.BodyParameters["parentIotId"] = ids[0];
                ids.Add(iot.client.GetYcsResponse(request).data.iotId);
            }
            // A property post on project/product/device/property/post marks a device online on the
            // platform.
            var mqtt = new MqttClient("127.0.0.1", 1883, false, null, null, MqttSslProtocols.None);
            mqtt.Connect("plat-" + tag, null, null, true, 60);
            // Only d1, plus the sub-device when gateway is set, is posted. d2 is disabled below
            // and d3 is never posted, so it stays not active. The sub-device's topic is given
            // whole, since it belongs to the s-product.
            foreach (string d in gateway ? new[] { "d1", project + "/s" + tag + "/sub" } : new[] { "d1" })
                mqtt.Publish((d.Contains("/") ? d : project + "/" + product + "/" + d) + "/property/post", Encoding.UTF8.GetBytes("{\"id\":1,\"ver\":\"1.0.0\",\"params\":{\"T\":1}}"), 0, false);
            // Polls every 100 ms. The assert fails the test after ten seconds without both devices
            // online.
            var end = DateTime.Now.AddSeconds(10);
            while (iot.QueryDevice(ids[0]).data.status != 1 || (gateway && iot.QueryDevice(ids[3]).data.status != 1))
            {
                Assert.True(DateTime.Now < end, "the platform did not see the devices online");
                System.Threading.Thread.Sleep(100);
            }
            mqtt.Disconnect();
            // The second device is disabled only after the others went online.
            Assert.Equal("200", iot.DisableDevice(ids[1]).code);
            return (tag, project, product, ids.ToArray());
        }

        /// <summary>Starts the tool with these platforms saved.</summary>
        private static CloudForm Open(params AccessKey[] keys)
        {
            // A fresh home, so keys saved by earlier tests are not read.
            NewHome();
            var saved = new AccessKeys();
            saved.lstKeys.AddRange(keys);
            // Save must succeed before the form is built, because the form loads the keys at
            // startup.
            Assert.True(saved.Save(""));
            return Ui.Start(() => new CloudForm());
        }

        private static string NewHome()
        {
            // The tool's data folder resolves under XDG_DATA_HOME, as the key file path in the
            // platform dialog test shows. Setting it affects the whole process, so every later
            // form in it uses this folder.
            string home = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", home);
            return home;
        }

        private static TextBox Box(Control form, string name) => Ui.Get<TextBox>(form, name);

        /// <summary>The tool's message list, newest first.</summary>
        private static List<string> Info(CloudForm form) =>
            Ui.Run(form, () => Ui.Get<ListView>(form, "lstInfo").Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).ToList());

        /// <summary>The pie's points: value and legend text.</summary>
        private static List<Tuple<double, string>> Pie(CloudForm form, string chart) =>
            Ui.Run(form, () => Ui.Get<Chart>(form, chart).Series["Data"].Points.Select(p => Tuple.Create(Ui.Get<double>(p, "YValue"), p.LegendText)).ToList());

        /// <summary>The tool's settings (internal to it).</summary>
        private static System.Configuration.ApplicationSettingsBase Settings() =>
            (System.Configuration.ApplicationSettingsBase)typeof(CloudForm).Assembly.GetType("JaldeDor.Properties.Settings").GetProperty("Default").GetValue(null);

        /// <summary>Clicks a tree node with the mouse, Shift held when shift (Mono's X11 keyboard state).</summary>
        private static void ClickNode(CloudForm form, TreeNode node, bool shift)
        {
            // Control.ModifierKeys on Mono's X11 backend reads this static table. Setting the high
            // bit at VK_SHIFT makes Shift appear held during the click.
            var keyboard = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUIX11").GetField("Keyboard", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            byte[] keys = Ui.Get<byte[]>(keyboard, "key_state_table");
            const int VK_SHIFT = 0x10;
            keys[VK_SHIFT] = (byte)(shift ? 0x80 : 0);
            try
            {
                Ui.Run(form, () =>
                {
                    // EnsureVisible first, so Bounds lies inside the visible tree and the click
                    // lands on the node's centre.
                    node.EnsureVisible();
                    Rectangle r = node.Bounds;
                    Ui.Call(form, "tvItem_MouseClick", node.TreeView, new MouseEventArgs(MouseButtons.Left, 1, r.X + r.Width / 2, r.Y + r.Height / 2, 0));
                });
            }
            finally { keys[VK_SHIFT] = 0; }
        }
    }
}
