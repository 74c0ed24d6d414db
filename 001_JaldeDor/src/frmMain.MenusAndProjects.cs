/*
 * Builds and runs the main window of a cloud IoT management tool. The constructor fills the combo
 * boxes and a table of built-in property templates. frmMain_Load reads the saved access keys into
 * the cloud selector, and choosing a cloud creates the `iot` client that the request handlers here
 * call. Project, real-time data, platform-info and export handlers send a request through `iot`
 * and then call ShowIoTError. They treat a response as successful only when it is non-null and its
 * code is "200". Project changes then call tsbScanCloud_Click so the tree is rebuilt, and
 * tsbObjectCloud.SelectedIndex indexes ak.lstKeys throughout.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using JaldeDor.IoT;
using JaldeDor.IoT.Core;
using JaldeDor.IoT.Model;
using JaldeDor.Properties;

namespace JaldeDor
{
    public partial class frmMain : Form
    {
        #region 全局变量
        #region Class
        /// <summary>
        /// Source label passed to ShowInfo for messages raised from frmMain_Load.
        /// </summary>
        private string InfoSource = "主程序";
        private string MsgTitle = "CydeVo・示例物联 - 云端管理工具";
        private Rectangle Curve_Rect = Rectangle.Empty;
        /// <summary>
        /// Indexed by the numeric device state code.
        /// </summary>
        private string[] Device_Status = { "UNACTIVE", "ONLINE", "OFFLINE", "DISABLE" };
        /// <summary>
        /// Display text for Device_Status, in the same order.
        /// </summary>
        private string[] Device_StatusText = { "0 - 未激活", "1 - 在线", "2 - 离线", "3 - 禁用" };
        /// <summary>
        /// Indexed by a property's dataType, 0 (Bool) to 4 (Enum).
        /// </summary>
        private string[] Properties_Type = { "Bool", "Int", "Float", "Text", "Enum" };
        private string lvEvent_ToolTip_Info = "";
        private string lvServer_ToolTip_Info = "";
        #endregion

        #region  左侧树形视图查找定位相关
        private string DeviceIdNameList_ProjectId = "";
        private string DeviceIdNameList_ProductId = "";
        /// <summary>
        /// Filled for the project and product recorded in the two fields above. Both ids start
        /// empty, so no scope is recorded until they are set.
        /// </summary>
        private List<DeviceIdName> deviceIdNameList = new List<DeviceIdName>();
        #endregion

        #region  GetCurve相关
        private string PGetCurve_Identifier = "";
        private List<List<PointF>> PGetCurve_Data = new List<List<PointF>>();
        /// <summary>
        /// Min starts at float.MaxValue and Max at float.MinValue, so the first real sample
        /// compared against them replaces both.
        /// </summary>
        private float PGetCurve_Curve_Min = float.MaxValue;
        private float PGetCurve_Curve_Max = float.MinValue;
        private List<Device_Data> PGetCurve_DeviceInfo = new List<Device_Data>();
        #endregion

        #region 列表显示缓存
        /// <summary>
        /// Display caches for the tree and its panels. The dictionaries are keyed by string ids, so
        /// adding a key that is already present throws.
        /// </summary>
        private List<TreeNode> lstNode = new List<TreeNode>();
        private Dictionary<string, Project_Data> dicProjectData = new Dictionary<string, Project_Data>();
        private Dictionary<string, Product_Data> dicProductData = new Dictionary<string, Product_Data>();
        private Dictionary<string, Device_Data> dicDeviceData = new Dictionary<string, Device_Data>();
        private Dictionary<string, ThingModel_Data> dicThingModelData = new Dictionary<string, ThingModel_Data>();
        private List<ThingModel_Data> lstThingModel = new List<ThingModel_Data>();
        /// <summary>
        /// Maps a property identifier to the JSON text of a ready-made property definition. The
        /// constructor fills it.
        /// </summary>
        private Dictionary<string, string> tlsPropertyModels = new Dictionary<string, string>();
        #endregion

        #region OTA相关
        private string ota_md5 = "";
        private string ota_name = "";
        private string ota_ver = "";
        /// <summary>
        /// Choices offered for the OTA block size, powers of two from 512 to 8192. ota_blockSize
        /// starts at 1024 until something changes it.
        /// </summary>
        private int[] BlockSizes = { 512, 1024, 2048, 4096, 8192 };
        private int ota_blockSize = 1024;
        #endregion
        #endregion

        #region 构造函数
        /// <summary>
        /// Sets up the controls after InitializeComponent has created them. The designer values
        /// must exist before the selected indexes and item lists below can be set.
        /// </summary>
        public frmMain()
        {
            InitializeComponent();

            // The form starts on the root panel, before any project, product or device is chosen.
            ShowPanel(PanelType.Root);

            int iLoop = 0;
            // Items "0" to "299". SelectedIndex 1 preselects "1" as the starting number.
            for (iLoop = 0; iLoop < 300; iLoop++) { cmbDeviceNameNO.Items.Add(iLoop.ToString()); }
            cmbDeviceNameNO.SelectedIndex = 1;
            cmbDeviceDigit.SelectedIndex = 2;

            // Items "1" to "300". SelectedIndex 0 preselects a count of 1.
            for (iLoop = 1; iLoop <= 300; iLoop++) { cmbDeviceCount.Items.Add(iLoop.ToString()); }
            cmbDeviceCount.SelectedIndex = 0;

            // Gray text makes the search box look like it holds a hint until the user types in it.
            txtFind.ForeColor = Color.Gray;

            cmbProductType.SelectedIndex = 1;
            cmbDataProtocol.SelectedIndex = 0;
            cmbNetType.SelectedIndex = 0;
            cmbEventType.SelectedIndex = 0;
            cmbServerType.SelectedIndex = 0;
            // The QR code picture is moved onto the form itself so it can float above the tab pages.
            picQrCode.Parent = this;
            // With the form as its parent, the location is measured from the form's client area
            // and not from a tab page.
            picQrCode.Location = new Point(139, 51);
            picQrCode.BringToFront();

            #region 内置模型
            // Built-in property templates, keyed by identifier. rwFlag: 0 is r, 1 is rw, 2 is w.
            tlsPropertyModels.Add("YFLinkCTL", @"{""identifier"":""YFLinkCTL"",""name"":""设备即时上传"",""desc"":""不受扫描周期限制，直接上传属性"",""dataType"":1,""dataUnit"":"""",""dataUnitName"":"""",""rwFlag"":1}");
            tlsPropertyModels.Add("HeapPercent", @"{""identifier"":""HeapPercent"",""name"":""网关设备内存占用率"",""desc"":""内存占用率"",""dataType"":2,""dataUnit"":""%"",""dataUnitName"":""百分比"",""rwFlag"":0}");
            tlsPropertyModels.Add("WrtmICCID", @"{""identifier"":""WrtmICCID"",""name"":""物联网卡号"",""desc"":""物联网卡号"",""dataType"":3,""dataUnit"":"""",""dataUnitName"":"""",""rwFlag"":0}");
            tlsPropertyModels.Add("WrtmRSSI", @"{""identifier"":""WrtmRSSI"",""name"":""信号强度"",""desc"":""信号强度"",""dataType"":1,""dataUnit"":"""",""dataUnitName"":"""",""rwFlag"":0}");
            tlsPropertyModels.Add("YFLinkConnectNum", @"{""identifier"":""YFLinkConnectNum"",""name"":""重连次数"",""desc"":""通信链路重连次数"",""dataType"":1,""dataUnit"":""count"",""dataUnitName"":""次"",""rwFlag"":0}");
            tlsPropertyModels.Add("WrtmIMSI", @"{""identifier"":""WrtmIMSI"",""name"":""移动网络码"",""desc"":""移动网络码"",""dataType"":3,""dataUnit"":"""",""dataUnitName"":"""",""rwFlag"":0}");
            tlsPropertyModels.Add("YFLinkUplinkFlow", @"{""identifier"":""YFLinkUplinkFlow"",""name"":""上行流量"",""desc"":""上行流量"",""dataType"":1,""dataUnit"":""byte"",""dataUnitName"":""字节"",""rwFlag"":0}");
            tlsPropertyModels.Add("YFLinkDownlinkFlow", @"{""identifier"":""YFLinkDownlinkFlow"",""name"":""下行流量"",""desc"":""下行流量"",""dataType"":1,""dataUnit"":""byte"",""dataUnitName"":""字节"",""rwFlag"":0}");
            tlsPropertyModels.Add("T", @"{""identifier"":""T"",""name"":""温度"",""desc"":""温度"",""dataType"":2,""dataUnit"":""°C"",""dataUnitName"":""摄氏度"",""rwFlag"":0}");
            tlsPropertyModels.Add("H", @"{""identifier"":""H"",""name"":""湿度"",""desc"":""湿度"",""dataType"":2,""dataUnit"":""%"",""dataUnitName"":""百分比"",""rwFlag"":0}");
            tlsPropertyModels.Add("P", @"{""identifier"":""P"",""name"":""大气压"",""desc"":""大气压"",""dataType"":2,""dataUnit"":""Pa"",""dataUnitName"":""帕斯卡"",""rwFlag"":0}");
            tlsPropertyModels.Add("CO2", @"{""identifier"":""CO2"",""name"":""二氧化碳"",""desc"":""二氧化碳"",""dataType"":1,""dataUnit"":""ppm"",""dataUnitName"":""百万分一"",""rwFlag"":0}");
            tlsPropertyModels.Add("O2", @"{""identifier"":""O2"",""name"":""氧气"",""desc"":""氧气"",""dataType"":2,""dataUnit"":""%"",""dataUnitName"":""百分比"",""rwFlag"":0}");
            tlsPropertyModels.Add("NH3", @"{""identifier"":""NH3"",""name"":""氨气"",""desc"":""氨气"",""dataType"":2,""dataUnit"":""ppm"",""dataUnitName"":""百万分一"",""rwFlag"":0}");
            tlsPropertyModels.Add("PM2x5", @"{""identifier"":""PM2x5"",""name"":""PM2.5"",""desc"":""PM2.5"",""dataType"":1,""dataUnit"":""μg/m³"",""dataUnitName"":""微克每立方米"",""rwFlag"":0}");
            tlsPropertyModels.Add("Lux", @"{""identifier"":""Lux"",""name"":""光照强度"",""desc"":""光照强度"",""dataType"":1,""dataUnit"":""lux"",""dataUnitName"":""照度"",""rwFlag"":0}");
            tlsPropertyModels.Add("V", @"{""identifier"":""V"",""name"":""电压"",""desc"":""电压"",""dataType"":2,""dataUnit"":""V"",""dataUnitName"":""伏特"",""rwFlag"":0}");
            tlsPropertyModels.Add("I", @"{""identifier"":""I"",""name"":""电流"",""desc"":""电流"",""dataType"":2,""dataUnit"":""A"",""dataUnitName"":""安培"",""rwFlag"":0}");
            tlsPropertyModels.Add("Q1", @"{""identifier"":""Q1"",""name"":""继电器1"",""desc"":""继电器1"",""dataType"":0,""enumDesc"":[{""value"":0,""valueDesc"":""断开""},{""value"":1,""valueDesc"":""闭合""}],""dataUnit"":"""",""dataUnitName"":"""",""rwFlag"":1}");
            tlsPropertyModels.Add("Q2", @"{""identifier"":""Q2"",""name"":""继电器2"",""desc"":""继电器2"",""dataType"":0,""enumDesc"":[{""value"":0,""valueDesc"":""断开""},{""value"":1,""valueDesc"":""闭合""}],""dataUnit"":"""",""dataUnitName"":"""",""rwFlag"":1}");
            tlsPropertyModels.Add("I1", @"{""identifier"":""I1"",""name"":""开关量输入1"",""desc"":""开关量输入1"",""dataType"":0,""enumDesc"":[{""value"":0,""valueDesc"":""断开""},{""value"":1,""valueDesc"":""闭合""}],""dataUnit"":"""",""dataUnitName"":"""",""rwFlag"":0}");
            tlsPropertyModels.Add("I2", @"{""identifier"":""I2"",""name"":""开关量输入2"",""desc"":""开关量输入2"",""dataType"":0,""enumDesc"":[{""value"":0,""valueDesc"":""断开""},{""value"":1,""valueDesc"":""闭合""}],""dataUnit"":"""",""dataUnitName"":"""",""rwFlag"":0}");
            tlsPropertyModels.Add("WindSpeed", @"{""identifier"":""WindSpeed"",""name"":""风速"",""desc"":""风速"",""dataType"":2,""dataUnit"":""m/s"",""dataUnitName"":""米/秒"",""rwFlag"":0}");
            tlsPropertyModels.Add("WindDirection", @"{""identifier"":""WindDirection"",""name"":""风向"",""desc"":""风向"",""dataType"":2,""dataUnit"":""°"",""dataUnitName"":""度"",""rwFlag"":0}");
            tlsPropertyModels.Add("Coordinate", @"{""identifier"":""Coordinate"",""name"":""坐标"",""desc"":""坐标"",""dataType"":3,""dataUnit"":""°"",""dataUnitName"":""度"",""rwFlag"":0}");
            tlsPropertyModels.Add("Csr", @"{""identifier"":""Csr"",""name"":""通信成功率"",""desc"":""通信成功率"",""dataType"":2,""dataUnit"":""%"",""dataUnitName"":""百分比"",""rwFlag"":0}");

            // The number before each protocol name is its index.
            string[] strProtocol = new string[] { "0 - MQTT", "1 - TCP", "2 - UDP", "3 - HTTP", "4 - COAP", "5 - Modbus-RTU", "6 - Modbus-TCP", "7 - Modbus-ASCII", "8 - Other" };

            // Both protocol combos get the same list in the same order, so an index such as 0
            // (MQTT) means the same protocol in either one.
            cmbPDataProtocol.Items.Clear();
            cmbPDataProtocol.Items.AddRange(strProtocol);
            cmbPDataProtocol.SelectedIndex = 0;

            cmbDataProtocol.Items.Clear();
            cmbDataProtocol.Items.AddRange(strProtocol);
            cmbDataProtocol.SelectedIndex = 0;
            #endregion
            // This is set last, so it overrides whatever size the designer gave the form.
            this.Size = new Size(1024, 768);
        }
        #endregion

        #region 窗口加载/关闭事件函数
        #region 启动加载窗口
        /// <summary>
        /// Loads the access keys. If any exist, it lists them by cloud name and restores the last
        /// chosen one; otherwise it opens the configuration dialog.
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            // ak holds the configured cloud access keys. The order of ak.lstKeys is the order of
            // the selector items, which is why one index serves both.
            ak = AccessKeys.Load("");
            if (ak != null && ak.lstKeys.Count > 0)
            {
                tsbObjectCloud.Items.Clear();
                for (int i = 0; i < ak.lstKeys.Count; i++)
                { tsbObjectCloud.Items.Add(ak.lstKeys[i].CloudName); }
                // The saved index is stale if keys were removed since.
                if (Settings.Default.iotPlatformIndex < tsbObjectCloud.Items.Count)
                { tsbObjectCloud.SelectedIndex = Settings.Default.iotPlatformIndex; }
                else
                { tsbObjectCloud.SelectedIndex = 0; }

                ShowInfo(MsgType.Info, "请单击扫描云平台信息按钮，获取最新信息", InfoSource);
            }
            else
            {
                // With no keys, the configuration dialog opens straight away. If it reports a
                // change and the keys are still empty, it exits the program.
                tsmCloudConfig_Click(null, null);
            }
            
            cmbPProductType.SelectedIndex = 1;
            cmbDeviceInfoType.SelectedIndex = 0;
            cmbDeviceCommType.SelectedIndex = 0;
            

            // A TabControl cannot hide a page, so removing tpTopo from its parent takes that tab
            // out of view.
            tpTopo.Parent = null;

            // This needs iot to exist already. It is built when the selector's
            // SelectedIndexChanged handler runs while the index is set above.
            iot.ProgramEvent += Iot_ProgramEvent;
            cmbBlockSize.SelectedIndex = 4;
        }
        /// <summary>
        /// Reports paging progress for long requests. Single-page results stay silent; a five-page
        /// fetch shows "page 2 / 5" style text while page 2 loads.
        /// </summary>
        private void Iot_ProgramEvent(string FunctionName, WeldaVo.DataPage e)
        {
            if (e.pageCount > 1)
            {
                ShowInfo(MsgType.Info, "正在请求数据...第 " + e.currentPage.ToString() + " 页 / 总 " + e.pageCount.ToString() + " 页", FunctionName);
            }
        }
        #endregion 

        #region 退出窗口
        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // tpProduct goes back into tcRoot so the tab control owns it when the form is disposed.
            tpProduct.Parent = tcRoot;
        }
        #endregion
        #endregion

        #region 主菜单栏
        #region 窗口大小改变事件
        private void frmMain_SizeChanged(object sender, EventArgs e)
        {
            // The floating bars' positions no longer match the layout after a resize.
            panModelBar.Visible = false;
            panPropertyBar.Visible = false;
        }
        #endregion

        #region
        #region 打开配置文件
        /// <summary>
        /// Opens the cloud configuration dialog. Keys are reloaded only when the dialog says they
        /// changed.
        /// </summary>
        private void tsmCloudConfig_Click(object sender, EventArgs e)
        {
            frmCloudConfig dlg = new frmCloudConfig();
            dlg.ShowDialog();
            if (dlg.IsChanged)
            {
                ak = AccessKeys.Load("");
                if (ak != null && ak.lstKeys.Count > 0)
                {
                    tsbObjectCloud.Items.Clear();
                    for (int i = 0; i < ak.lstKeys.Count; i++)
                    { tsbObjectCloud.Items.Add(ak.lstKeys[i].CloudName); }
                    // Unlike frmMain_Load, this does not restore the saved index: the first cloud
                    // is always selected after a reload.
                    tsbObjectCloud.SelectedIndex = 0;
                }
                else
                {
                    // No keys are left, so the tree, the panels and the client are cleared before
                    // the program exits. There is nothing left to connect to.
                    tsbObjectCloud.Items.Clear();
                    tvItem.Nodes.Clear();
                    ShowPanel(PanelType.None);
                    iot = null;
                    MessageBox.Show("云平台访问KEY配置不能为空，程序将退出", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Application.Exit();
                }
            }
        }
        #endregion

        #region 选择服务器窗口
        /// <summary>
        /// Runs whenever the chosen cloud changes, including when the selector is filled.
        /// </summary>
        private void tsbObjectCloud_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The index is saved at once, so the next start can restore it in frmMain_Load.
            Settings.Default.iotPlatformIndex = tsbObjectCloud.SelectedIndex;
            Settings.Default.Save();
            picQrCode.Visible = false;
            // The range check skips indexes with no key behind them, such as -1. In that case the
            // previous iot object stays in place.
            if (tsbObjectCloud.SelectedIndex >= 0 && tsbObjectCloud.SelectedIndex < ak.lstKeys.Count)
            {
                AccessKey accessKey = ak.lstKeys[tsbObjectCloud.SelectedIndex];
                // Each selection creates a fresh client from that key's server address, key id and
                // secret, so later requests go to the newly chosen cloud.
                iot = new WeldaVo(accessKey.WebServer,accessKey.AccessKeyId, accessKey.AccessKeySecret);
            }
            // Export stays off after a cloud switch until other code enables it again.
            tsmCloudExport.Enabled = false;
            checkObjectCloudChange(true);
        }
        #endregion
        #endregion

        #region 设备后台显示页切换
        /// <summary>
        /// Re-runs the current selection so the newly shown device tab loads its data. It uses the
        /// gateway topology tree when chkTopo is checked and the item tree otherwise.
        /// </summary>
        private void tcDevice_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (chkTopo.Checked)
            { tvTopo_AfterSelect(null, null); }
            else
            {
                if (tvItem.SelectedNode != null)
                { TreeNodeSelect(tvItem.SelectedNode); }
            }
        }
        #endregion

        #region 实时数据
        #region 刷新设备实时数据
        /// <summary>
        /// Builds one row per thing-model property, then fills values from a single
        /// GetDeviceProperty request. It also runs on each timer tick.
        /// </summary>
        private void btnRtUpdate_Click(object sender, EventArgs e)
        {
            #region 实时数据
            if (tcDevice.SelectedTab.Name == "tpRtData" && tvItem.SelectedNode != null)
            {
                // Row j is property j; the value loop below relies on this.
                ThingModel thingModel = GetThingModelDataByIotId(tvItem.SelectedNode.Name).thingModelJson;
                lvRtData.Items.Clear();
                for (int i = 0; i < thingModel.properties.Length; i++)
                {
                    ListViewItem lvi = lvRtData.Items.Add(thingModel.properties[i].name);
                    lvi.SubItems.Add(thingModel.properties[i].identifier);
                    // Sub-item 2 is the value column, sub-item 6 the time column.
                    lvi.SubItems.Add("").Name = "Value";
                    // The unit column shows the unit followed by its display name in brackets. For
                    // example, unit "Pa" with a non-empty name N gives "Pa(N)", and an empty name
                    // gives just "Pa".
                    lvi.SubItems.Add(thingModel.properties[i].dataUnit + (thingModel.properties[i].dataUnitName.Length > 0 ? "(" + thingModel.properties[i].dataUnitName + ")" : ""));
                    // A dataType outside 0 to 4 would throw here, because Properties_Type has only
                    // five entries.
                    lvi.SubItems.Add(Properties_Type[thingModel.properties[i].dataType.Value]);
                    // rwFlag: 0 is read-only, 1 read-write, 2 write-only.
                    if (thingModel.properties[i].rwFlag == 0)
                    { lvi.SubItems.Add("r"); }
                    else if (thingModel.properties[i].rwFlag == 1)
                    { lvi.SubItems.Add("rw"); }
                    else if (thingModel.properties[i].rwFlag == 2)
                    { lvi.SubItems.Add("w"); }
                    else
                    { lvi.SubItems.Add(""); }
                    // The time column starts empty. It stays blank for any property the server
                    // does not report.
                    lvi.SubItems.Add("");
                }

                Device_Data deviceData = GetDeviceData("");
                GetDevicePropertyResponse result = iot.GetDeviceProperty(deviceData.iotId);
                ShowIoTError();
                if (result != null && result.code == "200")
                {
                    // Matches each returned value to its property by identifier. If the server
                    // reports "T" and "T" is the third property, the value lands in row 2, and the
                    // break stops at that first match.
                    for (int i = 0; i < result.data.list.Count; i++)
                    {
                        for (int j = 0; j < thingModel.properties.Length; j++)
                        {
                            if (result.data.list[i].identifier == thingModel.properties[j].identifier)
                            {
                                lvRtData.Items[j].SubItems[2].Text = result.data.list[i].value;
                                // The server time goes through WeldaVo.GetIotDateTime before
                                // formatting, so the column shows a local date and time rather
                                // than the raw number.
                                lvRtData.Items[j].SubItems[6].Text = WeldaVo.GetIotDateTime(result.data.list[i].time.Value).ToString("yyyy-MM-dd HH:mm:ss");
                                break;
                            }
                        }
                    }
                }
            }
            #endregion

            // Auto-refresh stops while its tab is not shown.
            if (tcDevice.SelectedTab.Name != "tpRtData") { chkRtUpdate.Checked = false; }
            if (tcDevice.SelectedTab.Name != "tpEvent") { chkEventRefresh.Checked = false; }
        }
        #endregion

        #region 启动/停止 刷新
        /// <summary>
        /// The timer and the command option follow the checkbox. The command option cannot be set
        /// while auto-refresh is off.
        /// </summary>
        private void chkRtUpdate_CheckedChanged(object sender, EventArgs e)
        {
            tmrRtUpdate.Enabled = chkRtUpdate.Checked;
            chkRtUpdateCmd.Enabled = chkRtUpdate.Checked;
        }

        /// <summary>
        /// Each tick reloads the table first and sends the upload command afterwards. Values
        /// produced by that command therefore appear on a later tick.
        /// </summary>
        private void tmrRtUpdate_Tick(object sender, EventArgs e)
        {
            btnRtUpdate_Click(null, null);
            if (chkRtUpdateCmd.Checked)
            {
                Device_Data deviceData = GetDeviceData("");
                if (deviceData == null) { return; }
                // YFLinkCTL = 1 asks the device to upload its properties now, without waiting for its scan period.
                SetDevicePropertyResponse result = iot.SetDeviceProperty(deviceData.iotId, @"{""YFLinkCTL"":1}");
                if (result == null || result.code != "200")
                {
                    ShowInfo(MsgType.Alarm, "更新失败（设备或不在线）", "CydeVo");
                }
            }
        }
        #endregion
        #endregion

        #region 关于作者博客
        private void tsmJalteza_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://blog.maker.example/");
        }
        #endregion

        #region 链接到官方的网站上
        private void tsmJaldeDor_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.maker.example/");
        }
        #endregion

        #region 退出程序
        private void tsmExit_Click(object sender, EventArgs e)
        { Application.Exit(); }

        #endregion
        #region 导出产品的时候需要先选中设备，导出下面选中的设备
        /// <summary>
        /// Exports the selected product and its checked child devices to an XML file. Unchecked
        /// device nodes are skipped.
        /// </summary>
        private void tsmCloudExport_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            YFProductInfo yfProductInfo = new YFProductInfo();
            Product_Data product = GetProductData(tvItem.SelectedNode.Name);
            // Cloud name and identifier come from the key behind the current selector index, so
            // the file records which cloud it was exported from.
            yfProductInfo.CloudName = ak.lstKeys[tsbObjectCloud.SelectedIndex].CloudName;
            yfProductInfo.CloudIdentifier = ak.lstKeys[tsbObjectCloud.SelectedIndex].Identifier;
            yfProductInfo.ProductName = product.productName;
            yfProductInfo.Description = product.productDesc;
            yfProductInfo.NodeType = (int)product.productType;
            yfProductInfo.ThingModel = product.thingModelId;
            foreach (TreeNode node in tvItem.SelectedNode.Nodes)
            {
                Device_Data device = node.Checked ? GetDeviceData(node.Name) : null;
                if (device != null) yfProductInfo.Devices.Add(new YFProductInfo.Device(device.deviceId, device.deviceName));
            }

            // With no checked devices, the export stops before any dialog opens. The cursor is
            // reset on this path as on the normal one.
            if (yfProductInfo.Devices.Count == 0)
            {
                MessageBox.Show("导出失败，请勾选需要导出的设备，然后再执行导出操作", "产品导出", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Cursor = Cursors.Arrow;
                return;
            }


            if (MessageBox.Show("您确认导出" + tvItem.SelectedNode.Text + "产品及下属" + yfProductInfo.Devices.Count.ToString() + "个设备吗?", "产品导出", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                SaveFileDialog sfdlg = new SaveFileDialog();
                sfdlg.Filter = "CydeVo（*.xml)| *.xml";
                sfdlg.FileName = tvItem.SelectedNode.Text + ".xml";
                if (sfdlg.ShowDialog() == DialogResult.OK)
                {
                    // XMLSerializer returns false rather than throwing when it fails, so the
                    // result picks which message is shown.
                    if (yfProductInfo.XMLSerializer(sfdlg.FileName))
                    {
                        MessageBox.Show("导出" + tvItem.SelectedNode.Text + "成功!", "产品导出", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show("导出" + tvItem.SelectedNode.Text + "失败!", "产品导出", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            Cursor = Cursors.Arrow;
        }
        #endregion

        #region 导入物接入数据
        private void tsmCloudImport_Click(object sender, EventArgs e)
        {
            OpenFileDialog sfdlg = new OpenFileDialog();
            sfdlg.Filter = "CydeVo（*.xml)| *.xml";
            if (sfdlg.ShowDialog() == DialogResult.OK)
            {
                // A null result means the file could not be read as a product export file.
                YFProductInfo yfproductInfo = YFProductInfo.XMLDeserialize(sfdlg.FileName);
                if (yfproductInfo == null)
                {
                    MessageBox.Show("文件格式有误，导入失败!", "产品导入", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                else if (yfproductInfo.CloudIdentifier == ak.lstKeys[tsbObjectCloud.SelectedIndex].CloudName && MessageBox.Show("该迁移文件为本平台的产品，确认继续迁入么？", "产品导入", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                { return; }
                Cursor = Cursors.WaitCursor;
                ShowInfo(MsgType.Info, "获取产品列表...", "产品导入");
                Cursor = Cursors.Arrow;
                return;
            }
        }
        #endregion
        #region ListView的右键菜单【清除所有】
        private void tsmClearInfo_Click(object sender, EventArgs e)
        { lstInfo.Items.Clear(); }
        #endregion
        #region 关于...
        private void tsbAbout_Click(object sender, EventArgs e)
        { MessageBox.Show("程序名: " + this.Text + "\r\n版本号: " + Application.ProductVersion.ToString() + "\r\n开发者: 示例(反馈请加微信:example_dev)\r\n", "关于..."); }
        #endregion
        #endregion

        #region 项目
        #region 创建项目
        private void btnCreateProject_Click(object sender, EventArgs e)
        {
            // The project id may be left empty; a non-empty id must be 3 to 30 letters, digits or
            // ( ) _ @ -. For example, "ab" is rejected and "lab_01" is accepted.
            if (txtIProjectId.Text.Length > 0 && !Regex.IsMatch(txtIProjectId.Text, @"^[a-zA-Z0-9()_@-]{3,30}$"))
            { MessageBox.Show("项目ID名称不合法(3-30 字母数字_@-)", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning); return; }

            CreateProjectResponse result = iot.CreateProject(txtIProjectId.Text, txtIProjectName.Text, txtIProjectDesc.Text, txtIProjectIcon.Text);
            ShowIoTError();
            if (result != null && result.code == "200")
            {
                ShowInfo(MsgType.Info, "创建 " + txtIProjectName.Text + " 项目成功", "CydeVo");
                // A rescan rebuilds the tree, so the new project appears.
                tsbScanCloud_Click(null, null);
            }
        }
        #endregion
        #region 修改项目
        private void btnUpdateProject_Click(object sender, EventArgs e)
        {
            // Only the name is checked here. The id comes from the read-only project panel that is
            // filled when a project is selected.
            if (txtProjectName.Text.Length == 0)
            {
                MessageBox.Show("项目名称不能为空", this.Name, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            UpdateProjectResponse result = iot.UpdateProject(txtProjectId.Text, txtProjectName.Text, txtProjectDesc.Text, txtProjectIcon.Text);
            ShowIoTError();
            if (result != null && result.code == "200")
            {
                ShowInfo(MsgType.Info, "更新 " + txtProjectName.Text + " 项目成功", "CydeVo");

                tsbScanCloud_Click(null, null);
            }
        }
        #endregion

        #region 删除项目
        private void btnDeleteProject_Click(object sender, EventArgs e)
        {
            // Deleting is refused in gateway topology mode. The selection there does not come from
            // the project tree that this handler works with.
            if (chkTopo.Checked)
            {
                MessageBox.Show("请在非网关拓扑模式下操作!", this.Name, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (MessageBox.Show("确定要删除 " + txtProjectName.Text + " 项目吗？", this.Name, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            { return; }

            DeleteProjectResponse result = iot.DeleteProject(txtProjectId.Text);
            ShowIoTError();
            if (result != null && result.code == "200")
            {
                ShowInfo(MsgType.Info, "删除 " + txtProjectName.Text + " 项目成功", "CydeVo");
                tsbScanCloud_Click(null, null);
                // After the rescan, the first root node is selected, so the panel no longer shows
                // the deleted project.
                TreeNodeSelect(tvItem.Nodes[0]);
            }
        }
        #endregion
        #region 同步设备状态到缓存
        /// <summary>
        /// Asks the platform to resynchronise all device states into its cache and shows the
        /// server's reply text on success.
        /// </summary>
        private void btnSyncAllDeviceStatus_Click(object sender, EventArgs e)
        {
            SyncAllDeviceStatusResponse resp = iot.SyncAllDeviceStatus();
            ShowIoTError();
            if (resp != null && resp.code == "200")
            {
                MessageBox.Show(resp.message);
            }
            else
            {
                MessageBox.Show("操作失败!!!", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion
        #endregion

        #region IOT平台信息页
        #region 网关IOT平台状态信息
        /// <summary>
        /// Fills the platform panel from two independent requests. A failed first request still
        /// lets the device-count request run, and any exception, such as reading .Value from a
        /// missing count, ends in one error box.
        /// </summary>
        private void btnIPRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                GetIotPlatformInfoResponse iot_platform_response = iot.GetIotPlatformInfo();
                ShowIoTError();
                if (iot_platform_response != null && iot_platform_response.code == "200")
                {
                    txtIPName.Text = iot_platform_response.data.name;
                    txtIPVersion.Text = iot_platform_response.data.version;
                    txtIPStartTime.Text = GetIotDateTime(iot_platform_response.data.startTime.Value).ToString("yyyy-MM-dd HH:mm:ss");
                    // runtime is in milliseconds.
                    TimeSpan ts = new TimeSpan(iot_platform_response.data.runtime.Value * 10000);
                    txtIPRuntime.Text = ts.Days.ToString() + " 天 " + ts.Hours.ToString() + " 小时 " + ts.Minutes.ToString() + " 分 " + ts.Seconds.ToString() + " 秒";
                    txtIPMqttInfo.Text = "名称: " + iot_platform_response.data.mqttBrokeName + " 版本: " + iot_platform_response.data.mqttBrokeVer;
                    txtIPMqttTcp.Text = iot_platform_response.data.mqttTcp;
                    txtIPMqttTls.Text = iot_platform_response.data.mqttTls;
                    txtIPMqttWs.Text = iot_platform_response.data.mqttWs;
                    txtIPMqttWss.Text = iot_platform_response.data.mqttWss;
                    txtIPMqttWeb.Text = iot_platform_response.data.mqttWeb;
                    txtIPMqttApp.Text = iot_platform_response.data.mqttApp;
                    txtIPHostInfo.Text = iot_platform_response.data.hostInfo;
                    txtIPExtendInfo.Text = iot_platform_response.data.extendInfo;
                    lblMqttStatus.Text = "MQTT Broke状态: " + iot_platform_response.data.mqttBrokeStatus + " " + iot_platform_response.data.mqttBrokeUptime + " 在线数量: " + iot_platform_response.data.mqttBrokeConnections.ToString();
                }

                BatchGetDeviceStateResponse device_status_response = iot.BatchGetDeviceState("", "");
                ShowIoTError();
                if (device_status_response != null && device_status_response.code == "200")
                {
                    txtPDisableCount.Text = device_status_response.data.disableCount.ToString();
                    txtPOffLineCount.Text = device_status_response.data.offLineCount.ToString();
                    txtPNotActiveCount.Text = device_status_response.data.notActiveCount.ToString();
                    txtPOnLineCount.Text = device_status_response.data.onLineCount.ToString();

                    //当前平台设备状态列表页显示
                    ShowDevicesInfo(ctPlatfrom, device_status_response.data.onLineCount.Value, device_status_response.data.notActiveCount.Value, device_status_response.data.offLineCount.Value, device_status_response.data.disableCount.Value);

                }
            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }
        #endregion

        #region 标识符/ID复制
        /// <summary>
        /// Each copy button puts one device-panel field on the clipboard as plain text.
        /// </summary>
        private void btnCopy1_Click(object sender, EventArgs e)
        { System.Windows.Forms.Clipboard.SetDataObject(txtDProjectId.Text); }

        private void btnCopy2_Click(object sender, EventArgs e)
        { System.Windows.Forms.Clipboard.SetDataObject(txtDProductId.Text); }

        private void btnCopy3_Click(object sender, EventArgs e)
        { System.Windows.Forms.Clipboard.SetDataObject(txtDeviceId.Text); }

        private void btnCopy4_Click(object sender, EventArgs e)
        { System.Windows.Forms.Clipboard.SetDataObject(txtDeviceKey.Text); }
        #endregion

        #region 四元组复制
        /// <summary>
        /// Joins project id, product id, device id and device key with commas, in that order, into
        /// a single clipboard string.
        /// </summary>
        private void btnCopyDeviceQuaternary_Click(object sender, EventArgs e)
        { System.Windows.Forms.Clipboard.SetDataObject(txtDProjectId.Text + "," + txtDProductId.Text + "," + txtDeviceId.Text + "," + txtDeviceKey.Text); }
        #endregion
        #endregion
    }
}
