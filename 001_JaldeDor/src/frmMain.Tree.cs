/*
 * Builds and drives the main form's tree of cloud projects, products and devices from calls on
 * `iot`, and fills the detail panels when a node is selected. It also handles search, check
 * propagation and shift-range selection of devices. A node's ImageKey decides which panel and
 * queries it gets: "Cloud", "Project", "p-gateway"/"p-device" or "gateway"/"device". A node's Name
 * carries the id: a projectId for projects, "projectId&productId" for products, and the iotId for
 * devices. Each list or detail result is stored through SetProjectData, SetProductData or
 * SetDeviceData under that same string, so GetQuaternary can find a device from its node. A scan
 * loads only projects and leaves deeper levels to first selection, while a sync loads all three
 * levels; both call checkObjectCloudChange after success.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using JaldeDor.IoT;
using JaldeDor.IoT.Model;
using JaldeDor.IoT.Core;

namespace JaldeDor
{
    public partial class frmMain : Form
    {
        // CSV of the quadruples of the checked devices and all gateways under a product node; "" if none.
        private string GetQuaternary(TreeNode node)
        {
            // Rows build up here, and the header is added only when at least one row was produced,
            // so a product with no matching children yields "" rather than a bare header line.
            string strEDevice = "";
            for (int i = 0; i < node.Nodes.Count; i++)
            {
                // Children of a product carry ImageKey "device" or "gateway" according to the
                // product type, and their Name holds the iotId used as the device cache key.
                if ((node.Nodes[i].Checked && node.Nodes[i].ImageKey == "device") || node.Nodes[i].ImageKey == "gateway")
                {
                    Device_Data device = GetDeviceData(node.Nodes[i].Name);
                    // A child whose device is not found in the cache contributes no row.
                    if (device != null)
                    {
                        strEDevice += device.projectId + "," + device.productId + "," + device.deviceId + "," + device.deviceKey + "\r\n";
                    }
                }
            }
            // Example: with two checked devices D1 and D2, the result is the header line followed
            // by two data lines, each ending in CRLF.
            if (strEDevice.Length > 0)
            {
                return "projectId,productId,deviceId,deviceKey\r\n" + strEDevice;
            }

            return "";
        }

        private void btnPCopyDeviceInfo_Click(object sender, EventArgs e)
        {
        }

        private void btnCopyDeviceInfo_Click(object sender, EventArgs e)
        {
        }

        private void btnSendBroadcast_Click(object sender, EventArgs e)
        {
            // The code text is inserted unquoted and the content inside quotes; example: code 3
            // and text hi give {"code":3,"content":"hi"}.
            string PubValue = "{\"code\":" + txtBroadcastCode.Text + ",\"content\":\"" + txtBroadcast.Text + "\"}";
            // The selected node's Name is used as the product cache key, so a product node must be
            // the selected node.
            Product_Data product = GetProductData(tvItem.SelectedNode.Name);
            // With the project checkbox set, an empty productId is passed instead of the product's
            // own id.
            var response = iot.PubBroadcast(product.projectId,
                chkProjectBroadcast.Checked ? "" : product.productId,
                PubValue);
            // As after every iot call in this file, ShowIoTError runs before the response is
            // examined.
            ShowIoTError();
            if (response != null)
            {
                // Only a "200" code shows the online and device counts; any other code shows
                // nothing here.
                if (response.code == "200")
                {
                    ShowInfo(MsgType.Info, "{onlineCount:" + response.data.onlineCount +
                        ", deviceCount:" + response.data.deviceCount + "}", "CydeVo");
                }
            }
        }

        private void tvItem_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // All selection handling goes through TreeNodeSelect, which btnFind also calls
            // directly after setting SelectedNode.
            TreeNodeSelect(e.Node);
        }

        private void ShowProductCode(TreeNode node)
        {
            // The tsbObjectCloud dropdown index is used directly as the index into ak.lstKeys, and
            // that key supplies the platform Identifier.
            AccessKey ak0 = ak.lstKeys[this.tsbObjectCloud.SelectedIndex];
            // node.Parent.Name is the projectId, and the productId is the second part of the
            // product node's "projectId&productId" Name.
            string URL = "http://wx.iotportal.example/portal/pd?platformId=" + ak0.Identifier +
                        "&projectId=" + node.Parent.Name +
                        "&productId=" + node.Name.Split('&')[1] +
                        "&productName=" + node.Text;

            // The version is derived from the URL first and then passed to MelraNo.code together
            // with the remaining arguments.
            int ver = MelraNo.GetQCodeVer(URL);
            using Bitmap icon = new Bitmap(picICON.Image);
            Bitmap bitmap = MelraNo.code(URL, ver, 7,
            icon, 20, 5, true);
            // The new image is assigned before the old one is disposed, so the picture box never
            // holds a disposed bitmap.
            Image old = picQrCodeProduct.Image;
            picQrCodeProduct.Image = bitmap;
            old?.Dispose();
            // In gateway topology mode, the image and its label are hidden.
            picQrCodeProduct.Visible = !chkTopo.Checked;
            lblQrCodeProduct.Visible = !chkTopo.Checked;
        }

        /// <summary>
        // Fills the panel for the selected node's kind; child lists load on first selection.
        private void TreeNodeSelect(TreeNode node)
        {
            // These buttons are reset on every selection; only the product branch turns export
            // back on.
            tsmCloudExport.Enabled = false;
            // Each early return below sets the cursor back to Arrow, and so does the end of the
            // method.
            this.Cursor = Cursors.WaitCursor;
            btnExportSubQuaternary.Visible = false;
            btnCopySubQuaternary.Visible = false;
            btnCopyDeviceQuaternary.Visible = true;

            // A node with any other ImageKey gets only the resets above and the cursor restore.
            if (node.ImageKey == "Cloud")
            {
                ShowPanel(PanelType.Root);
                btnIPRefresh_Click(null, null);
            }
            else if (node.ImageKey == "Project")
            {
                ShowPanel(PanelType.Project);
                // A project node's Name is its projectId.
                QueryProjectResponse response = iot.QueryProject(node.Name);
                ShowIoTError();
                Project_Data project;
                if (response != null)
                {
                    if (response.code == "200")
                    {
                        project = response.data;
                        txtProjectName.Text = project.projectName;
                        txtProjectId.Text = project.projectId;
                        txtProjectDesc.Text = project.projectDesc;
                        // Every timestamp in this file goes through WeldaVo.GetIotDateTime and is
                        // shown in the same "yyyy-MM-dd HH:mm:ss" format.
                        txtProjectCreateTime.Text = WeldaVo.GetIotDateTime(project.createTime.Value).ToString("yyyy-MM-dd HH:mm:ss");
                        txtProjectUpdateTime.Text = WeldaVo.GetIotDateTime(project.updateTime.Value).ToString("yyyy-MM-dd HH:mm:ss");
                        txtProjectIcon.Text = project.projectIcon;
                    }
                }
                // This copy happens whatever the query outcome, so after a failed query it takes
                // the id still shown from an earlier selection.
                txtCPProjectId.Text = txtProjectId.Text;
                // Here the call passes an empty productId, while the product branch passes the
                // product's id; the four counts fill the text boxes and the ctProject chart
                // through ShowDevicesInfo.
                var response2 = iot.BatchGetDeviceState(node.Name, "");
                ShowIoTError();
                if (response2 != null && response2.code == "200")
                {
                    txtDisableCount.Text = response2.data.disableCount.ToString();
                    txtOffLineCount.Text = response2.data.offLineCount.ToString();
                    txtNotActiveCount.Text = response2.data.notActiveCount.ToString();
                    txtOnLineCount.Text = response2.data.onLineCount.ToString();

                    ShowDevicesInfo(ctProject, (long)response2.data.onLineCount,
                        (long)response2.data.notActiveCount,
                        (long)response2.data.offLineCount,
                        (long)response2.data.disableCount);
                }
                // Products load only while the project has no children, so later selections reuse
                // the nodes built here or by a sync.
                if (node.Nodes.Count == 0)
                {
                    var response1 = iot.QueryProductList(node.Name);
                    ShowIoTError();
                    if (response1 != null)
                    {
                        for (int pr = 0; pr < response1.Count; pr++)
                        {
                            Product_Data product = response1[pr];
                            // The cache key and the node Name are the same string; example:
                            // project P1 and product A7 give "P1&A7".
                            SetProductData(product.projectId + "&" + product.productId, product);
                            // productType 0 marks a gateway product, and any other value is
                            // treated as a device product.
                            string productType = product.productType == 0 ? "p-gateway" : "p-device";
                            TreeNode nod = AddSortNode(node, product.projectId + "&" + product.productId, product.productName, productType);
                            nod.Checked = true;
                        }
                    }
                    else
                    {
                        // A failed list leaves the project without children, so the next selection
                        // of it tries the call again.
                        ShowInfo(MsgType.Alarm, "获取项目" + node.Text + "的产品列表失败", "CydeVo");
                        this.Cursor = Cursors.Arrow;
                        return;
                    }
                    node.ExpandAll();
                    // DoEvents lets the expanded tree repaint before the rest of the work runs.
                    Application.DoEvents();
                }
            }
            else if (node.ImageKey == "p-gateway" || node.ImageKey == "p-device")
            {
                // The product's image is rebuilt on every product selection, before the panel is
                // shown.
                ShowProductCode(node);
                ShowPanel(PanelType.Product);
                tsmCloudExport.Enabled = true;

                if (node.Nodes.Count == 0)
                {
                    // Example: Name "P1&A7" splits into temp[0] "P1" (projectId) and temp[1] "A7"
                    // (productId).
                    string[] temp = node.Name.Split('&');
                    var response1 = iot.QueryDeviceList(temp[0], temp[1]);
                    ShowIoTError();
                    if (response1 != null)
                    {
                        for (int dv = 0; dv < response1.Count; dv++)
                        {
                            Device_Data device = response1[dv];
                            SetDeviceData(device.iotId, device);
                            // A child's image follows its parent's kind: gateway products get
                            // "gateway" children, and all others get "device".
                            string productType = node.ImageKey == "p-gateway" ? "gateway" : "device";
                            TreeNode nod = AddSortNode(node, device.iotId, device.deviceName, productType);
                            // device.status is cast to int and used as an index into Device_Status
                            // to color the node.
                            SetNodeStatusColor(nod, Device_Status[(int)device.status]);
                            nod.Checked = true;
                        }
                        // Tag records when the device list was loaded, and it is set only on
                        // success.
                        node.Tag = DateTime.Now;
                    }
                    else
                    {
                        ShowInfo(MsgType.Alarm, "获取产品" + node.Text + "的设备列表失败", "CydeVo");
                        this.Cursor = Cursors.Arrow;
                        return;
                    }
                    node.ExpandAll();
                    Application.DoEvents();
                }
                // On selection, only the currently selected tab of tcProduct is filled.
                if (tcProduct.SelectedTab.Name == "tpPBaseInfo")
                {
                    string[] temp = node.Name.Split('&');
                    var response = iot.QueryProduct(temp[0], temp[1]);
                    ShowIoTError();
                    if (response != null && response.code == "200")
                    {
                        // The cached product entry is replaced with the fresh detail response.
                        SetProductData(node.Name, response.data);
                        Product_Data product = response.data;
                        txtPProjectId.Text = product.projectId;
                        txtPProductId.Text = product.productId;
                        txtPProductName.Text = product.productName;
                        cmbPProductType.SelectedIndex = (int)product.productType;
                        // Any protocol value above 3 is shown as 3, so larger values all land on
                        // the same combo index.
                        if (product.dataProtocol > 3)
                            product.dataProtocol = 3;
                        cmbPDataProtocol.SelectedIndex = (int)product.dataProtocol;
                        cmbPNetType.SelectedIndex = (int)product.netType;
                        txtPProductDesc.Text = product.productDesc;
                        txtPProductIcon.Text = product.productIcon;
                        txtPCreateTime.Text = WeldaVo.GetIotDateTime(product.createTime.Value).ToString("yyyy-MM-dd HH:mm:ss");
                        txtPUpdateTime.Text = WeldaVo.GetIotDateTime(product.updateTime.Value).ToString("yyyy-MM-dd HH:mm:ss");
                        txtPThingModelId.Text = product.thingModelId;

                        // If the service reports a different product type than the node's icon,
                        // the node's ImageKey is corrected; its existing children keep their own
                        // keys.
                        string productType = product.productType == 0 ? "p-gateway" : "p-device";
                        if (node.ImageKey != productType)
                        {
                            node.ImageKey = productType;
                        }
                    }
                    else
                    {
                        ShowInfo(MsgType.Alarm, "获取产品" + node.Text + "的详细信息失败", "CydeVo");
                        this.Cursor = Cursors.Arrow;
                        return;
                    }

                    var response2 = iot.BatchGetDeviceState(temp[0], temp[1]);
                    ShowIoTError();
                    if (response2 != null && response2.code == "200")
                    {
                        txtPDisableCount.Text = response2.data.disableCount.ToString();
                        txtPOffLineCount.Text = response2.data.offLineCount.ToString();
                        txtPNotActiveCount.Text = response2.data.notActiveCount.ToString();
                        txtPOnLineCount.Text = response2.data.onLineCount.ToString();
                        ShowDevicesInfo(ctProduct, (long)response2.data.onLineCount,
                            (long)response2.data.notActiveCount,
                            (long)response2.data.offLineCount,
                            (long)response2.data.disableCount);
                    }
                    // SetNodeStatus runs only after the detail call has succeeded; a failed detail
                    // call returns before this point.
                    SetNodeStatus(node);
                }
                else if (tcProduct.SelectedTab.Name == "tpRtDataCP")
                {
                    // The thing model is looked up by the product node's "projectId&productId"
                    // Name; without one, the list view is left unchanged.
                    ThingModel_Data data = GetThingModelDataByProductId(node.Name);
                    if (data != null)
                    {
                        ThingModel thingModel = data.thingModelJson;
                        lvPRTData.Items.Clear();
                        lvPRTData.Columns.Clear();
                        // Three fixed columns come first: device name, state and last online time.
                        ColumnHeader ch = new ColumnHeader();
                        ch.Text = "设备名称"; ch.TextAlign = HorizontalAlignment.Left; ch.Width = 120;
                        ch.Name = "sbmc";
                        lvPRTData.Columns.Add(ch);
                        ch = new ColumnHeader(); ch.Text = "状态"; ch.TextAlign = HorizontalAlignment.Center; ch.Width = 80;
                        ch.Name = "sbmc1";
                        lvPRTData.Columns.Add(ch);
                        ch = new ColumnHeader(); ch.Text = "最后上线时间"; ch.TextAlign = HorizontalAlignment.Center; ch.Width = 130;
                        ch.Name = "sbmc2";
                        lvPRTData.Columns.Add(ch);
                        // One column per thing-model property follows, in property order; example:
                        // property index 4 gets Name "sbmc04", and the two-digit form keeps such
                        // names distinct from the fixed "sbmc", "sbmc1" and "sbmc2".
                        for (int i = 0; i < thingModel.properties.Length; i++)
                        {
                            ch = new ColumnHeader(); ch.Text = thingModel.properties[i].name; ch.TextAlign = HorizontalAlignment.Center; ch.Width = 100;
                            ch.Name = "sbmc" + i.ToString("D2");
                            lvPRTData.Columns.Add(ch);
                        }
                        // Shrinking and restoring the width by one pixel leaves the size unchanged
                        // but puts the list view through a resize.
                        lvPRTData.Width -= 1;
                        lvPRTData.Width += 1;
                    }
                }
                else if (tcProduct.SelectedTab.Name == "tpHCurveCP")
                {
                    // Old curve data is cleared and the bar repainted before the new list is
                    // built, even when no thing model is found.
                    PGetCurve_Data.Clear();
                    picPCurveBar.Refresh();
                    cmbPCurve.Items.Clear();
                    ThingModel_Data data = GetThingModelDataByProductId(node.Name);
                    if (data != null)
                    {
                        ThingModel thingModel = data.thingModelJson;

                        for (int i = 0; i < thingModel.properties.Length; i++)
                        {
                            // Only properties of dataType 1 or 2 are offered for curves; example:
                            // identifier "t", name "Temp" and dataType 2 give "t(Temp:" +
                            // Properties_Type[2] + ")".
                            if (thingModel.properties[i].dataType == 1 || thingModel.properties[i].dataType == 2)
                            {
                                cmbPCurve.Items.Add(thingModel.properties[i].identifier + "(" +
                                    thingModel.properties[i].name + ":" +
                                    Properties_Type[(int)thingModel.properties[i].dataType] + ")");
                            }
                        }
                        // The first curve property is selected when any exists; with none, the
                        // combo stays empty.
                        if (cmbPCurve.Items.Count > 0)
                        {
                            cmbPCurve.SelectedIndex = 0;
                        }
                    }
                }
            }
            else if (node.ImageKey == "gateway" || node.ImageKey == "device")
            {

                ShowPanel(PanelType.Device);

                var data = GetThingModelDataByProductId(node.Parent.Name);
                // The info and topology tabs share the same device query, field fill and image.
                if (tcDevice.SelectedTab.Name == "tpDeviceInfo" || tcDevice.SelectedTab.Name == "tpTopo")
                {
                    // A device node's Name is its iotId.
                    var response = iot.QueryDevice(node.Name);
                    ShowIoTError();
                    if (response != null && response.code == "200")
                    {
                        Device_Data device = response.data;
                        // The fresh detail replaces the cached device entry under the same iotId.
                        SetDeviceData(device.iotId, device);
                        txtDProjectId.Text = device.projectId;
                        txtDProductId.Text = device.productId;
                        txtDeviceId.Text = device.deviceId;
                        txtDeviceKey.Text = device.deviceKey;
                        txtIoTId.Text = device.iotId;
                        txtDeviceName.Text = device.deviceName;
                        txtDeviceDesc.Text = device.deviceDesc;
                        txtDeviceVersion.Text = device.deviceVersion;
                        // status is the index both here into Device_StatusText and below into
                        // Device_Status for the node color.
                        txtStatus.Text = Device_StatusText[(int)device.status];
                        // Create and update times are written only when present; otherwise the
                        // boxes keep their previous text.
                        if (device.createTime != null)
                            txtCreateTime.Text = WeldaVo.GetIotDateTime(device.createTime.Value).ToString("yyyy-MM-dd HH:mm:ss");
                        if (device.updateTime != null)
                            txtUpdateTime.Text = WeldaVo.GetIotDateTime(device.updateTime.Value).ToString("yyyy-MM-dd HH:mm:ss");
                        // A device that was never online has no online times.
                        txtFirstOnlineTime.Text = device.firstOnlineTime != null ? WeldaVo.GetIotDateTime(device.firstOnlineTime.Value).ToString("yyyy-MM-dd HH:mm:ss") : "";
                        txtLastOnlineTime.Text = device.lastOnlineTime != null ? WeldaVo.GetIotDateTime(device.lastOnlineTime.Value).ToString("yyyy-MM-dd HH:mm:ss") : "";
                        txtParentIotId.Text = device.parentIotId;
                        // The node color is refreshed from the fresh status so the tree agrees
                        // with the detail panel.
                        SetNodeStatusColor(node, Device_Status[(int)device.status]);

                        // The device URL is built from the ids just written into the text boxes,
                        // so the image always matches the device shown.
                        AccessKey ak0 = ak.lstKeys[this.tsbObjectCloud.SelectedIndex];
                        string URL = "http://wx.iotportal.example/portal/dv?platformId=" + ak0.Identifier +
                        "&projectId=" + txtDProjectId.Text +
                        "&productId=" + txtDProductId.Text +
                        "&deviceId=" + txtDeviceId.Text;
                        int ver = MelraNo.GetQCodeVer(URL);
                        using Bitmap icon = new Bitmap(picICON.Image);
                        Bitmap bitmap = MelraNo.code(URL, ver, 7,
                        icon, 20, 5, true);
                        Image old = picQRCoder.Image;
                        picQRCoder.Image = bitmap;
                        old?.Dispose();

                    }
                }
                else if (tcDevice.SelectedTab.Name == "tpRtData")
                {
                    // The real-time tab is filled by running its update button handler.
                    btnRtUpdate_Click(null, null);
                }
                else if (tcDevice.SelectedTab.Name == "tpEvent")
                {
                    // The event refresh is switched off and the list emptied, so events from the
                    // previously selected device are not left on screen.
                    chkEventRefresh.Checked = false;
                    lvEvent.Items.Clear();
                }
                else if (tcDevice.SelectedTab.Name == "tpServer")
                {
                    txtServerInfo.Text = "";
                    txtServerState.Text = "";
                }
                else if (tcDevice.SelectedTab.Name == "tpServerLog")
                {
                    lvServer.Items.Clear();
                }
                else if (tcDevice.SelectedTab.Name == "tpDeviceLogs")
                {
                    lvLogs.Items.Clear();
                }
                else if (tcDevice.SelectedTab.Name == "tpHData" ||
                    tcDevice.SelectedTab.Name == "tpHCurve")
                {
                    // Curve_Data is cleared only on the curve tab, and only when it exists.
                    if (tcDevice.SelectedTab.Name == "tpHCurve" && Curve_Data != null)
                    {
                        Curve_Data.Clear();
                        picCurveBar.Refresh();
                    }
                    lvProperty.Items.Clear();
                    cmbProperty.Items.Clear();
                    cmbCurve.Items.Clear();
                    // The thing model is found by the device's iotId; cmbProperty lists every
                    // property, while cmbCurve gets only those of dataType 1 or 2.
                    ThingModel thingModel = GetThingModelDataByIotId(node.Name).thingModelJson;
                    for (int i = 0; i < thingModel.properties.Length; i++)
                    {
                        cmbProperty.Items.Add(thingModel.properties[i].identifier + "(" + thingModel.properties[i].name + ")");
                        if (thingModel.properties[i].dataType == 1 || thingModel.properties[i].dataType == 2)
                        {
                            cmbCurve.Items.Add(thingModel.properties[i].identifier + "(" +
                                thingModel.properties[i].name + ":" +
                                Properties_Type[(int)thingModel.properties[i].dataType] + ")");
                        }
                    }
                    cmbProperty.SelectedIndex = 0;
                    if (cmbCurve.Items.Count > 0)
                    {
                        cmbCurve.SelectedIndex = 0;
                    }
                }
            }
            this.Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// With changed true, all navigation is locked and the tree is cleared until the next
        /// successful scan or sync. With changed false, the controls are unlocked only once after such
        /// a change. Later calls do nothing.
        /// </summary>
        private void checkObjectCloudChange(bool changed = false)
        {
            if (changed)
            {
                tsbObjectCloud.BackColor = Color.Yellow;
                tvItem.Enabled = false;
                tcDevice.Enabled = false;
                tcProject.Enabled = false;
                tcRoot.Enabled = false;
                tcProduct.Enabled = false;
                tvItem.Nodes.Clear();
                ObjectCloudChanged = true;
                this.Text = MsgTitle;
            } else
            {
                if (ObjectCloudChanged)
                {
                    ObjectCloudChanged = false;

                    tvItem.Enabled = true;
                    tcDevice.Enabled = true;
                    tcProject.Enabled = true;
                    tcRoot.Enabled = true;
                    tcProduct.Enabled = true;
                    tsbObjectCloud.BackColor = Color.White;
                }
            }
        }

        /// <summary>
        /// Inserts before the first sibling whose Text sorts after subText by String.Compare, which
        /// keeps children ordered by display text. Equal texts go after the existing ones, and if
        /// no sibling sorts after, the node is appended. Example: siblings "A" and "C" with new
        /// text "B" put the node at index 1. The node's key is subName, and keyName is used for
        /// both its image and its selected image.
        /// </summary>
        private TreeNode AddSortNode(TreeNode parentNode, string subName, string subText, string keyName)
        {
            TreeNode ret = null;
            for (int i = 0; i < parentNode.Nodes.Count; i++)
            {
                if (String.Compare(subText, parentNode.Nodes[i].Text) < 0)
                {
                    ret = parentNode.Nodes.Insert(i, subName, subText, keyName, keyName);
                    break;
                }
            }

            if (ret == null)
            {
                ret = parentNode.Nodes.Add(subName, subText, keyName, keyName);
            }

            return ret;
        }

        /// <summary>
        /// Loads only the project level; products and devices are fetched later when their parent
        /// is first selected.
        /// </summary>
        private void tsbScanCloud_Click(object sender, EventArgs e)
        {
            try
            {
                // The import menu is enabled before the call, whatever its outcome.
                tsmCloudImport.Enabled = true;
                picQrCode.Visible = false;
                this.Cursor = Cursors.WaitCursor;
                var response = iot.QueryProjectList();
                ShowIoTError();
                TreeNode nod = null;
                if (response != null)
                {
                    // In topology mode the root goes into tvTopo, and tvItem is left as it was.
                    if (chkTopo.Checked)
                    {
                        tvTopo.Nodes.Clear();
                        nod = tvTopo.Nodes.Add("projectlist",
                            "网关拓扑表", "Cloud", "Cloud");
                    }
                    else
                    {
                        tvItem.Nodes.Clear();
                        nod = tvItem.Nodes.Add("projectlist",
                            "项目列表", "Cloud", "Cloud");
                    }
                    nod.Checked = true;
                    for (int i = 0; i < response.Count; i++)
                    {
                        Project_Data project = response[i];
                        // Projects are cached by projectId, the same string as the node's Name.
                        SetProjectData(project.projectId, project);
                        var nod1 = AddSortNode(nod, project.projectId,
                            project.projectName, "Project");
                        nod1.Checked = true;
                    }
                    nod.Expand();
                    ShowInfo(MsgType.Info, "扫描云平台信息成功", InfoSource);
                }
                else
                {
                    ShowInfo(MsgType.Error, "扫描云平台信息失败", InfoSource);
                    // On failure tvItem is cleared, even in topology mode.
                    tvItem.Nodes.Clear();
                    this.Cursor = Cursors.Arrow;
                    return;
                }
                nod.EnsureVisible();

                this.Cursor = Cursors.Arrow;
                // This unlock is reached only after a successful scan; the failure and exception
                // paths leave any lock set by checkObjectCloudChange(true) in place.
                checkObjectCloudChange();
                btnIPRefresh_Click(null, null);
                // The thing-model refresh is skipped in topology mode.
                if (!chkTopo.Checked)
                {
                    btnThingModelRefresh_Click(null, null);
                }
            }
            catch (Exception err)
            {
                // On an exception, only the message is shown and the cursor restored; any partly
                // built tree stays as it is.
                ShowInfo(MsgType.Error, err.Message, InfoSource);
                this.Cursor = Cursors.Arrow;
            }

        }

        private void txtFind_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // A gray fore color marks placeholder text; the first key press clears it and switches
            // to black, so btnFind can tell real input by its color.
            if (txtFind.ForeColor == Color.Gray)
            {
                txtFind.Text = "";
                txtFind.ForeColor = Color.Black;
            }
        }

        private void txtFind_MouseClick(object sender, MouseEventArgs e)
        {
            // A mouse click clears the placeholder the same way a key press does.
            txtFind_PreviewKeyDown(null, null);
        }

        private void tvItem_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Setting a child's Checked raises AfterCheck for that child in turn, so the new state
            // spreads through the whole subtree, not just one level.
            for (int i = 0; i < e.Node.Nodes.Count; i++)
                e.Node.Nodes[i].Checked = e.Node.Checked;
        }

        private void txtInput_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (txtInput_Initializing)
                return;

        }

        private void btnFind_Click(object sender, EventArgs e)
        {
            if (chkTopo.Checked)
            {
                MessageBox.Show("请在非网关拓扑模式下操作!", this.Name,
                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // Searching needs real (black) input; an empty or placeholder box runs a fresh scan
            // instead.
            if (txtFind.Text.Length > 0 && txtFind.ForeColor == Color.Black)
            {
                if (tvItem.Nodes.Count > 0)
                {
                    // A pre-order walk through four levels below the root returns the first node
                    // whose Text contains the input, using culture-sensitive, case-sensitive
                    // IndexOf. Only nodes already loaded can match, so right after a scan only
                    // project names are found.
                    foreach (TreeNode node in tvItem.Nodes[0].Nodes)
                    {
                        if (node.Text.IndexOf(txtFind.Text) >= 0)
                        {
                            tvItem.SelectedNode = node;
                            TreeNodeSelect(node);
                            return;
                        }
                        if (node.Nodes.Count > 0)
                        {
                            foreach (TreeNode node1 in node.Nodes)
                            {
                                if (node1.Text.IndexOf(txtFind.Text) >= 0)
                                {
                                    tvItem.SelectedNode = node1;
                                    TreeNodeSelect(node1);
                                    return;
                                }
                                foreach (TreeNode node2 in node1.Nodes)
                                {
                                    if (node2.Text.IndexOf(txtFind.Text) >= 0)
                                    {
                                        tvItem.SelectedNode = node2;
                                        TreeNodeSelect(node2);
                                        return;
                                    }
                                    foreach (TreeNode node3 in node2.Nodes)
                                    {
                                        if (node3.Text.IndexOf(txtFind.Text) >= 0)
                                        {
                                            tvItem.SelectedNode = node3;
                                            TreeNodeSelect(node3);
                                            return;
                                        }

                                    }
                                }
                            }
                        }
                    }
                }
            }
            else tsbScanCloud_Click(null, null);
        }

        // Loads every project, product and device in one pass; a failed list call clears the tree.
        private void tsbSync_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // Clearing and then calling DoEvents shows the empty tree before BeginUpdate
                // suspends painting for the long load.
                tvItem.Nodes.Clear();
                Application.DoEvents();
                // Every exit path, including the catch, calls EndUpdate to pair with this call.
                tvItem.BeginUpdate();
                btnIPRefresh_Click(null, null);
                ShowInfo(MsgType.Info, "正在枚举云平台所有项目 ...", InfoSource);
                var response = iot.QueryProjectList();
                ShowIoTError();
                if (response != null)
                {
                    var node = tvItem.Nodes.Add("projectlist", "项目列表", "Cloud", "Cloud");
                    node.Checked = true;
                    ///初始化进度条
                    tsProgress.Minimum = 0;
                    // Maximum is count+1 and Value runs from 1 to count; example: three projects
                    // give Maximum 4 and values 1, 2 and 3.
                    tsProgress.Maximum = response.Count + 1;
                    tsProgress.Visible = true;
                    for (int i = 0; i < response.Count; i++)
                    {
                        tsProgress.Value = i + 1;
                        Project_Data project = response[i];
                        SetProjectData(project.projectId, project);
                        TreeNode nod1 = AddSortNode(node,
                            project.projectId, project.projectName, "Project");
                        nod1.Checked = true;
                        ShowInfo(MsgType.Info, "正在枚举 " + project.projectName +
                            " 项目下的产品 ...", InfoSource);
                        // Products and their devices load inside the project loop, so each project
                        // is complete before the next one starts.
                        var response1 = iot.QueryProductList(project.projectId);
                        ShowIoTError();
                        if (response1 != null)
                        {
                            for (int pr = 0; pr < response1.Count; pr++)
                            {
                                Product_Data product = response1[pr];
                                SetProductData(product.projectId + "&" +
                                product.productId, product);

                                TreeNode nod2 = AddSortNode(nod1,
                                    product.projectId + "&" + product.productId,
                                    product.productName,
                                    product.productType == 0 ? "p-gateway" : "p-device");
                                nod2.Checked = true;
                                ShowInfo(MsgType.Info, "正在枚举 " +
                                    project.projectName + "." + product.productName +
                                    " 产品下的设备 ...", InfoSource);
                                var response2 = iot.QueryDeviceList(product.projectId, product.productId);
                                ShowIoTError();
                                if (response2 != null)
                                {
                                    for (int dv = 0; dv < response2.Count; dv++)
                                    {
                                        Device_Data device = response2[dv];
                                        SetDeviceData(device.iotId, device);
                                        TreeNode nod3 = AddSortNode(
                                            nod2,
                                            device.iotId,
                                            device.deviceName,
                                            product.productType == 0 ? "gateway" : "device");

                                        SetNodeStatusColor(nod3, Device_Status[(int)device.status]);
                                        nod3.Checked = true;

                                    }
                                }
                                else
                                {
                                    // Any failed product or device list aborts the whole sync and
                                    // discards the nodes built so far.
                                    ShowInfo(MsgType.Alarm, "获取产品 " + product.productName + " 的设备列表失败", "CydeVo");
                                    tsProgress.Visible = false;
                                    tvItem.Nodes.Clear();
                                    tvItem.EndUpdate();
                                    this.Cursor = Cursors.Arrow;
                                    return;
                                }
                            }
                        }
                        else
                        {
                            ShowInfo(MsgType.Alarm, "获取项目 " + project.projectName + " 的产品列表失败", "CydeVo");
                            tsProgress.Visible = false;
                            tvItem.Nodes.Clear();
                            tvItem.EndUpdate();
                            this.Cursor = Cursors.Arrow;
                            return;
                        }
                    }
                    node.Expand();
                    ShowInfo(MsgType.Info, "扫描云平台所有信息成功", InfoSource);

                }
                else
                {
                    ShowInfo(MsgType.Error, "扫描云平台所有信息失败", InfoSource);
                    tsProgress.Visible = false;
                    tvItem.Nodes.Clear();
                    tvItem.EndUpdate();
                    this.Cursor = Cursors.Arrow;
                    return;
                }
                tsProgress.Visible = false;
                tvItem.EndUpdate();
                tvItem.ExpandAll();
                Application.DoEvents();

                // Thing models refresh only after the whole tree is built, and the unlock comes
                // last.
                btnThingModelRefresh_Click(null, null);
                this.Cursor = Cursors.Arrow;
                checkObjectCloudChange();
            }
            catch (Exception err)
            {
                ShowInfo(MsgType.Error, err.Message, InfoSource);
                tsProgress.Visible = false;
                tvItem.EndUpdate();
                this.Cursor = Cursors.Arrow;
            }
        }

        private void tvItem_MouseClick(object sender, MouseEventArgs e)
        {
            // GetNodeAt returns null when the click falls on empty space.
            TreeNode node = tvItem.GetNodeAt(e.X, e.Y);

            if (node != null)
            {
                // Clicking a non-device node or empty space drops the range anchor.
                if (node.ImageKey != "device" && node.ImageKey != "gateway")
                {
                    NodeClear(false);
                    FirstNode = null;
                }
                else if ((ModifierKeys & Keys.Shift) != 0)
                {
                    // A range is made only among siblings under the same parent; FirstNode is
                    // kept, so further shift-clicks extend from the same anchor.
                    if (FirstNode != null && node.Parent == FirstNode.Parent)
                    {
                        NodeClear(true);

                        // Example: anchor index 5 and clicked index 2 are swapped to run 2..5, so
                        // four nodes are checked, highlighted and added to lstNode.
                        int n1 = FirstNode.Index;
                        int n2 = node.Index;
                        if (n1 > n2)
                        {
                            n1 = node.Index;
                            n2 = FirstNode.Index;
                        }

                        for (int i = n1; i <= n2; i++)
                        {
                            node.Parent.Nodes[i].Checked = true;
                            node.Parent.Nodes[i].BackColor =
                                SystemColors.Highlight;
                            node.Parent.Nodes[i].ForeColor =
                                SystemColors.HighlightText;
                            lstNode.Add(node.Parent.Nodes[i]);
                        }
                    }
                    else
                    {
                        // A shift-click with no anchor, or under a different parent, makes the
                        // clicked node the new anchor.
                        NodeClear(false);
                        FirstNode = node;
                    }
                }
                else
                {
                    NodeClear(false);
                    FirstNode = node;
                }
            }
            else
            {
                NodeClear(false);
                FirstNode = null;
            }
        }

        private void btnQueryThingModelList_Click(object sender, EventArgs e)
        {
            if (cmbThingModelId.Text.Length == 0)
            {
                return;
            }
            // Tag narrows this one refresh to the product.
            string ProductId = cmbThingModelId.Text.Split('-')[0].Trim(' ');
            cmbThingModelId.Tag = ProductId;
            btnThingModelRefresh_Click(null, null);
            cmbThingModelId.Tag = "";
        }
    }
}
