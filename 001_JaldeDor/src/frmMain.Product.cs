/*
 * These are the main form's handlers for products and devices on the IoT platform client `iot`:
 * they update or delete products and devices, create and delete devices in batches, read current
 * property values, plot property history as curves, and show tooltips for long list cells. The
 * selected tree node drives most of them; a product node is named "projectId&productId" and its
 * device children are named by iotId. The batch and curve features work in two steps: a button
 * handler fills a list and some fields, then enables a timer, and each tick handles one item and
 * advances a shared index until the timer turns itself off. Every platform call is followed by
 * ShowIoTError, and a reply counts as a success only when its code is "200".
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using JaldeDor.IoT.Core;
using JaldeDor.IoT.Model;
using Newtonsoft.Json;

namespace JaldeDor
{
    /// <summary>
    /// 物联网平台管理、相关数据及曲线查看
    /// </summary>
    public partial class frmMain : Form
    {
        /// <summary>
        /// Sends the edited device fields to the platform, then renames the selected tree node and
        /// reloads the panel through TreeNodeSelect.
        /// </summary>
        private void btnUpdateDevice_Click(object sender, EventArgs e)
        {
            // Device updates are refused while the tree shows gateway topology.
            if (chkTopo.Checked)
            {
                MessageBox.Show("请在非网关拓扑模式下操作!", this.Name, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Accepts 3 to 30 characters from the CJK range U+4E00 to U+9FA5, ASCII letters,
            // digits, parentheses, underscore, @ and hyphen; for example "Pump_01" passes and "ab"
            // fails.
            if (!Regex.IsMatch(txtDeviceName.Text, @"^[\u4e00-\u9fa5a-zA-Z0-9\(\)_@-]{3,30}$"))
            {
                MessageBox.Show("产品名称不合法(3-30 字母数字汉字_)", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            UpdateDeviceResponse iResult = iot.UpdateDevice(txtDProjectId.Text, txtDProductId.Text, txtDeviceId.Text, txtDeviceName.Text, txtDeviceKey.Text, txtDeviceDesc.Text, txtDeviceVersion.Text);
            ShowIoTError();
            if (iResult != null && "200".Equals(iResult.code))
            {
                ShowInfo(MsgType.Info, "更新 " + txtDeviceName.Text + " 设备备信息成功", "CydeVo");
                // The node text is changed in place, so the tree shows the new name without being
                // reloaded from the platform.
                tvItem.SelectedNode.Text = txtDeviceName.Text;

                TreeNodeSelect(tvItem.SelectedNode);
            }
            else
            {
                ShowInfo(MsgType.Alarm, "更新 " + txtDeviceName.Text + " 设备信息失败", "CydeVo");
            }
        }

        /// <summary>
        /// Builds a JSON description of the selected device, its thing model and the platform's
        /// MQTT TCP address, writes it to a temp file, and starts the simulator executable with
        /// that file path as its argument.
        /// </summary>
        private void btnStartSimulator_Click(object sender, EventArgs e)
        {
            Device_Data deviceData = GetDeviceData("");
            // Nothing happens when no device data can be found.
            if (deviceData == null) return;
            // The status box is compared with the online label, and the user must confirm before a
            // device that is already online gets simulated.
            if (txtStatus.Text == "1 - 在线")
            {
                if (MessageBox.Show("设备在线,确认要打开模拟器吗?", MsgTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;
            }
            // The thing model is looked up by the selected node's Name, which for a device node is
            // its iotId.
            ThingModel thingModel = GetThingModelDataByIotId(tvItem.SelectedNode.Name).thingModelJson;
            YFDeviceInfo yFDeviceInfo = new YFDeviceInfo();
            yFDeviceInfo.Devices = new Device_Data[] { GetDeviceData("") };
            yFDeviceInfo.TLS = thingModel;
            // The MQTT address is read again on every launch, and a failure returns before any
            // temp file is created.
            GetIotPlatformInfoResponse iResponse = iot.GetIotPlatformInfo();
            ShowIoTError();
            if (iResponse != null && "200".Equals(iResponse.code))
            {
                yFDeviceInfo.WebServer = iResponse.data.mqttTcp;
            }
            else
            {
                MessageBox.Show("获取MQTT服务地址失败！", MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            string strDeivce = JsonConvert.SerializeObject(yFDeviceInfo);
            string sSimulatorPath = Path.Combine(Application.StartupPath, "Simulator", "CydeVo-Terminal-Simulator.exe");
            // GetTempFileName creates an empty file with a unique name, and the writer below
            // overwrites it because append is false.
            string sTempPath = Path.GetTempFileName();
            try
            {
                using StreamWriter stream = new StreamWriter(sTempPath, false);
                stream.Write(strDeivce);
                stream.Close();
            }
            catch (Exception err)
            {
                MessageBox.Show("创建临时文件出错(" + err.Message + ")，启动模拟器失败！", MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The temp path also goes to the clipboard, so the user can paste it if the simulator
            // needs it.
            Clipboard.SetDataObject(sTempPath);
            // The JSON file is written before this existence check, so when the simulator is
            // missing the message appears and the temp file stays on disk.
            if (File.Exists(sSimulatorPath))
            {
                Process.Start(sSimulatorPath, sTempPath);
            }
            else
            {
                MessageBox.Show("模拟器执行文件(\\Simulator\\CydeVo-Terminal-Simulator.exe)不存在,启动模拟器失败", MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void lvEvent_MouseDoubleClick(object sender, MouseEventArgs e)//光标双击
        {
            // The hit test uses the global cursor position converted to list coordinates, not the
            // event's own location.
            Point relativePos = lvEvent.PointToClient(Cursor.Position);
            ListViewItem.ListViewSubItem item = lvEvent.HitTest(relativePos).SubItem;
            ListViewItem listViewItem = lvEvent.HitTest(relativePos).Item;
            // Only cells whose sub-item Name is "OutputData" respond; their full text is copied
            // and shown in a box so long output can be read whole.
            if (item != null && item.Name == "OutputData")
            {
                Clipboard.SetDataObject(item.Text);
                MessageBox.Show(item.Text, "输出参数", MessageBoxButtons.OK, MessageBoxIcon.None);
            }
        }

        /// <summary>
        /// Shows a balloon tooltip with the full text of an "OutputData" cell whenever that text is
        /// wider than the cell. MouseMove fires many times while the pointer rests, so
        /// lvEvent_ToolTip_Info keeps the text already shown, and a new ToolTip is built only when
        /// the hovered text changes.
        /// </summary>
        private void lvEvent_MouseMove(object sender, MouseEventArgs e)
        {
            Point relativePos = lvEvent.PointToClient(Cursor.Position);
            ListViewItem.ListViewSubItem item = lvEvent.HitTest(relativePos).SubItem;
            ListViewItem listViewItem = lvEvent.HitTest(relativePos).Item;
            if (item != null && item.Name == "OutputData")
            {
                Size size = TextRenderer.MeasureText(item.Text, lvEvent.Font);
                if (lvEvent_ToolTip_Info != item.Text)
                {
                    // Font.Size is added as a margin; for example, 200 px of text with a 9 pt font
                    // gives 209, which is more than a 205 px cell, so the tooltip is shown.
                    if (size.Width + this.Font.Size > item.Bounds.Width)
                    {
                        lvEvent_ToolTip_Info = item.Text;
                        lvEvent_ToolTip = new ToolTip();
                        lvEvent_ToolTip.Active = true;
                        lvEvent_ToolTip.InitialDelay = 500;//设置初始化显示等待时间
                        lvEvent_ToolTip.AutoPopDelay = 5000;
                        lvEvent_ToolTip.ReshowDelay = 200;//设置再次出现前需等待的时间
                        lvEvent_ToolTip.ShowAlways = true;
                        lvEvent_ToolTip.IsBalloon = true;
                        lvEvent_ToolTip.SetToolTip(lvEvent, lvEvent_ToolTip_Info);
                    }
                }
                // When the text fits, the tooltip is switched off and the stored text is cleared,
                // so the same long text can show a tooltip again later.
                if (size.Width + this.Font.Size <= item.Bounds.Width)
                {
                    if (lvEvent_ToolTip != null)
                    {
                        lvEvent_ToolTip.Active = false;
                        lvEvent_ToolTip = null;
                    }
                    lvEvent_ToolTip_Info = "";
                }
            }
            else
            {
                // When the pointer leaves the output column, or leaves every cell, any tooltip is
                // switched off.
                if (lvEvent_ToolTip != null)
                {
                    lvEvent_ToolTip.Active = false;
                    lvEvent_ToolTip = null;
                }
                lvEvent_ToolTip_Info = "";
            }
        }

        /// <summary>
        /// Does the same as lvEvent_MouseMove for lvServer, for both the "OutputData" and
        /// "InputData" columns, with its own tooltip fields.
        /// </summary>
        private void lvServer_MouseMove(object sender, MouseEventArgs e)
        {
            Point relativePos = lvServer.PointToClient(Cursor.Position);
            ListViewItem.ListViewSubItem item = lvServer.HitTest(relativePos).SubItem;
            ListViewItem listViewItem = lvServer.HitTest(relativePos).Item;
            if (item != null && (item.Name == "OutputData" || item.Name == "InputData"))
            {
                Size size = TextRenderer.MeasureText(item.Text, lvServer.Font);
                if (lvServer_ToolTip_Info != item.Text)
                {
                    if (size.Width + this.Font.Size > item.Bounds.Width)
                    {
                        lvServer_ToolTip_Info = item.Text;
                        lvServer_ToolTip = new ToolTip();
                        lvServer_ToolTip.Active = true;
                        lvServer_ToolTip.InitialDelay = 500;//设置初始化显示等待时间
                        lvServer_ToolTip.AutoPopDelay = 5000;
                        lvServer_ToolTip.ReshowDelay = 200;//设置再次出现前需等待的时间
                        lvServer_ToolTip.ShowAlways = true;
                        lvServer_ToolTip.IsBalloon = true;
                        lvServer_ToolTip.SetToolTip(lvServer, lvServer_ToolTip_Info);
                    }
                }
                if (size.Width + this.Font.Size <= item.Bounds.Width)
                {
                    if (lvServer_ToolTip != null)
                    {
                        lvServer_ToolTip.Active = false;
                        lvServer_ToolTip = null;
                    }
                    lvServer_ToolTip_Info = "";
                }
            }
            else
            {
                if (lvServer_ToolTip != null)
                {
                    lvServer_ToolTip.Active = false;
                    lvServer_ToolTip = null;
                }
                lvServer_ToolTip_Info = "";
            }
        }

        /// <summary>
        /// Sends the product panel to the platform. The three combo boxes pass their SelectedIndex,
        /// so the order of the items in each box is the numeric value that gets sent.
        /// </summary>
        private void btnUpdateProduct_Click(object sender, EventArgs e)
        {
            UpdateProductResponse iResult = iot.UpdateProduct(txtPProjectId.Text, txtPProductId.Text, txtPProductName.Text, txtPProductDesc.Text, txtPThingModelId.Text, txtPProductIcon.Text, cmbPProductType.SelectedIndex, cmbPNetType.SelectedIndex, cmbPDataProtocol.SelectedIndex);
            ShowIoTError();
            if (iResult != null && "200".Equals(iResult.code))
            {
                ShowInfo(MsgType.Info, "更新 " + txtPProductName.Text + " 产品成功", "CydeVo");
                // On success the product node is renamed and the panel reloaded, but only when a
                // node is selected.
                if (tvItem.SelectedNode != null)
                {
                    tvItem.SelectedNode.Text = txtPProductName.Text;
                    TreeNodeSelect(tvItem.SelectedNode);
                }
            }
        }

        /// <summary>
        /// Deletes the selected product. With force delete checked, every device under the product
        /// is deleted first, one at a time.
        /// </summary>
        private void btnDelProduct_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("确认要删除 " + txtPProductName.Text + " 产品吗?", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;
            if (chkForceDel.Checked)
            {
                // Each pass deletes Nodes[0] and removes that node on success, so the count
                // shrinks to zero. The first failure returns, which leaves the product and its
                // remaining devices in place.
                while (tvItem.SelectedNode.Nodes.Count > 0)
                {
                    DeleteDeviceResponse iResult_Device = iot.DeleteDevice(tvItem.SelectedNode.Nodes[0].Name);
                    ShowIoTError();
                    if (iResult_Device != null && "200".Equals(iResult_Device.code))
                    {
                        ShowInfo(MsgType.Info, "删除设备" + tvItem.SelectedNode.Nodes[0].Text + "成功", "CydeVo");
                        // The device's entry in the dicDeviceData cache, keyed by iotId, is
                        // dropped together with its node.
                        dicDeviceData.Remove(tvItem.SelectedNode.Nodes[0].Name);
                        tvItem.SelectedNode.Nodes.Remove(tvItem.SelectedNode.Nodes[0]);
                    }
                    else
                    {
                        ShowInfo(MsgType.Alarm, "删除设备" + tvItem.SelectedNode.Nodes[0].Text + "失败", "CydeVo");
                        return;
                    }
                }
                ShowInfo(MsgType.Info, "开始删除产品 ...", "CydeVo");
                DateTime old = DateTime.Now;
                // Pause 2 s, keeping the window responsive, before the product itself is deleted.
                while (true)
                {
                    if ((DateTime.Now - old).TotalSeconds >= 2) break;
                    Application.DoEvents();
                }
            }
            // Deletes the product using the project and product ids shown in the panel, not the
            // ids in the node name.
            DeleteProductResponse iResult = iot.DeleteProduct(txtPProjectId.Text, txtPProductId.Text);
            ShowIoTError();
            if (iResult != null && "200".Equals(iResult.code))
            {
                ShowInfo(MsgType.Info, "删除 " + txtPProductName.Text + " 产品成功", "CydeVo");
                if (tvItem.SelectedNode != null)
                {
                    // The project is selected before its product node goes, so the tree and the
                    // panel keep a selection (Mono leaves none when the selected node is removed).
                    TreeNode productNode = tvItem.SelectedNode;
                    tvItem.SelectedNode = productNode.Parent;
                    productNode.Parent.Nodes.Remove(productNode);
                    TreeNodeSelect(tvItem.SelectedNode);
                }
            }
            else
            {
                ShowInfo(MsgType.Alarm, "删除产品失败", "CydeVo");
            }
        }

        /// <summary>
        /// Checks the Id prefix, the name template and the start number, then builds
        /// deviceIdNameList and starts tmrCreateDevice, which creates one device per tick. Pressing
        /// the button again while the timer runs stops it.
        /// </summary>
        private void btnBatchCreateDevice_Click(object sender, EventArgs e)
        {
            // The prefix must begin with a letter followed by letters or digits, 1 to 31
            // characters in all.
            if (!Regex.IsMatch(txtDevicePrId.Text, @"^[a-zA-Z][a-zA-Z0-9]{0,30}$"))
            {
                MessageBox.Show("设备Id不合法(3-30 -_@.:)", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The Id (prefix plus digits) must be 3 to 30 long; a single device needs a 3-character prefix.
            if ((cmbDeviceCount.SelectedIndex == 0 && txtDevicePrId.Text.Length < 3)
                || (txtDevicePrId.Text.Length + 1 + cmbDeviceDigit.SelectedIndex < 3 || txtDevicePrId.Text.Length + 1 + cmbDeviceDigit.SelectedIndex > 30))
            {
                MessageBox.Show("设备Id不合法(3-30 -_@.:)", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The "$" signs are removed before the check, so a "$No$" placeholder is allowed; for
            // example, "Meter$No$" is checked as "MeterNo", which has 7 characters and passes.
            if (!Regex.IsMatch(txtPDeviceName.Text.Replace("$", ""), @"^[\u4e00-\u9fa5a-zA-Z0-9\(\)_@-]{3,30}$"))
            {
                MessageBox.Show("设备名称不合法(3-30 字母数字汉字_)", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The start number comes from the combo box text; text that is not a number shows the
            // parse error and stops.
            int iStartNO = 0;
            try
            {
                iStartNO = int.Parse(cmbDeviceNameNO.Text);
            }
            catch (Exception err)
            {
                MessageBox.Show("起始设备序号有误（" + err.Message + ")", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The device count is SelectedIndex + 1, so index 0 means one device.
            if (MessageBox.Show("确认要添加" + (cmbDeviceCount.SelectedIndex + 1) + "个设备吗?", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;
            ShowInfo("批量创建设备Id & 名称...");
            // The list is rebuilt on every press, including the press that stops the timer.
            deviceIdNameList.Clear();
            for (int i = 0; i <= cmbDeviceCount.SelectedIndex; i++)
            {
                DeviceIdName deviceIdName = new DeviceIdName();
                // For a single device the prefix is used as the whole Id, and the placeholder is
                // removed from the name.
                if (cmbDeviceCount.SelectedIndex == 0)
                {
                    deviceIdName.DeviceId = txtDevicePrId.Text;
                    deviceIdName.DeviceName = txtPDeviceName.Text.Replace("$No$", "");
                }
                else
                {
                    // The number is zero-padded to SelectedIndex + 1 digits; for example, prefix
                    // "dev", start 7, i = 2 and digit index 2 give format "D3" and the Id
                    // "dev009", and the name "Meter$No$" becomes "Meter009".
                    deviceIdName.DeviceId = txtDevicePrId.Text + (iStartNO + i).ToString("D" + (cmbDeviceDigit.SelectedIndex + 1));
                    if (txtPDeviceName.Text.Length > 0)
                    {
                        deviceIdName.DeviceName = txtPDeviceName.Text.Replace("$No$", (iStartNO + i).ToString("D" + (cmbDeviceDigit.SelectedIndex + 1)));
                    }
                }
                deviceIdNameList.Add(deviceIdName);
            }
            // The selected-node check comes after the list is built, so the list is filled even
            // when this returns.
            if (tvItem.SelectedNode == null)
            {
                ShowInfo(MsgType.Error, "没有选中的产品节点(TreeNode)", "CydeVo");
                return;
            }
            // Product nodes are named "projectId&productId".
            string[] thisItemName = tvItem.SelectedNode.Name.Split(new char[1] { '&' });
            DeviceIdNameList_ProjectId = thisItemName[0];
            DeviceIdNameList_ProductId = thisItemName[1];
            // The button caption doubles as the run state: the first press resets the index and
            // starts the timer, and the second stops it.
            if (btnBatchCreateDevice.Text == "批量创建")
            {
                DeviceIdNameList_Index = 0;
                btnBatchCreateDevice.Text = "停止创建";
                tmrCreateDevice.Enabled = true;
            }
            else
            {
                btnBatchCreateDevice.Text = "批量创建";
                tmrCreateDevice.Enabled = false;
                ShowInfo(MsgType.Alarm, "停止创建...", "主程序");
                ShowInfo("就绪.");
            }
        }

        /// <summary>
        /// Creates the device at DeviceIdNameList_Index under the product fixed when the batch
        /// started, trying up to 3 times, then moves to the next device. A device that fails all 3
        /// tries is skipped.
        /// </summary>
        private void tmrCreateDevice_Tick(object sender, EventArgs e)
        {
            bool created = false;
            for (int i = 0; i < 3; i++)
            {
                CreateDeviceResponse iResult = iot.CreateDevice(DeviceIdNameList_ProjectId, DeviceIdNameList_ProductId, deviceIdNameList[DeviceIdNameList_Index].DeviceId, deviceIdNameList[DeviceIdNameList_Index].DeviceName);
                ShowIoTError();
                if (iResult != null && iResult.code == "200")
                {
                    // Devices under a gateway product get the gateway icon.
                    string sImageKey = (tvItem.SelectedNode.ImageKey == "p-gateway") ? "gateway" : "device";
                    string sDeviceName = deviceIdNameList[DeviceIdNameList_Index].DeviceName;
                    string sIotId = iResult.data.iotId;
                    // The new node is keyed by the iotId the platform returns, which GetDeviceData
                    // and the delete timer use later to find it.
                    TreeNode tnNode = tvItem.SelectedNode.Nodes.Add(sIotId, sDeviceName, sImageKey, sImageKey);
                    Device_Data deviceInfo = new Device_Data();
                    deviceInfo.projectId = DeviceIdNameList_ProjectId;
                    deviceInfo.productId = DeviceIdNameList_ProductId;
                    deviceInfo.deviceId = deviceIdNameList[DeviceIdNameList_Index].DeviceId;
                    deviceInfo.deviceName = deviceIdNameList[DeviceIdNameList_Index].DeviceName;
                    deviceInfo.iotId = iResult.data.iotId;
                    deviceInfo.status = 0;
                    deviceInfo.deviceKey = iResult.data.deviceKey;
                    // The new device is cached under its iotId with status 0 and the device key
                    // the platform returned.
                    SetDeviceData(iResult.data.iotId, deviceInfo);
                    // The node is checked so the property read and the curve fetch include it,
                    // since both use only checked devices.
                    tnNode.Checked = true;
                    ShowInfo(MsgType.Info, "创建设备 " + deviceIdNameList[DeviceIdNameList_Index].DeviceName + "(" + deviceIdNameList[DeviceIdNameList_Index].DeviceId + ") ...成功", "主程序");
                    created = true;
                    break;
                }

                // Logs the try number; after the third failure the loop ends without creating the
                // device.
                ShowInfo(MsgType.Alarm, "创建设备失败(第" + (i + 1) + "次重试)", "主程序");
            }
            // The index moves forward whether or not the device was created. Because `created`
            // covers only this tick's device, the closing message reflects the last device only.
            if (++DeviceIdNameList_Index >= deviceIdNameList.Count)
            {
                btnBatchCreateDevice.Text = "批量创建";
                tmrCreateDevice.Enabled = false;
                if (created) ShowInfo(MsgType.Info, "设备创建结束", "主程序");
                else ShowInfo(MsgType.Alarm, "设备创建终止", "主程序");
            }
        }

        /// <summary>
        /// Runs the same checks as batch creation, builds a list of device Ids only, and starts
        /// tmrDelDevice, which deletes one device per tick.
        /// </summary>
        private void btnBatchDelDevice_Click(object sender, EventArgs e)
        {
            if (!Regex.IsMatch(txtDevicePrId.Text, @"^[a-zA-Z][a-zA-Z0-9]{0,30}$"))
            {
                MessageBox.Show("设备Id不合法(3-30 -_@.:)", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if ((cmbDeviceCount.SelectedIndex == 0 && txtDevicePrId.Text.Length < 3)
                || (txtDevicePrId.Text.Length + 1 + cmbDeviceDigit.SelectedIndex < 3 || txtDevicePrId.Text.Length + 1 + cmbDeviceDigit.SelectedIndex > 30))
            {
                MessageBox.Show("设备Id不合法(3-30 -_@.:)", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (!Regex.IsMatch(txtPDeviceName.Text.Replace("$", ""), @"^[\u4e00-\u9fa5a-zA-Z0-9\(\)_@-]{3,30}$"))
            {
                MessageBox.Show("设备名称不合法(3-30 字母数字汉字_)", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            int iStartNO = 0;
            try
            {
                iStartNO = int.Parse(cmbDeviceNameNO.Text);
            }
            catch (Exception err)
            {
                MessageBox.Show("起始设备序号有误（" + err.Message + ")", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The confirmation is asked before the caption is checked, so stopping a running
            // deletion also asks first.
            if (MessageBox.Show("确认要删除" + (cmbDeviceCount.SelectedIndex + 1) + "个设备吗?", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;
            if (btnBatchDelDevice.Text == "批量删除")
            {
                deviceIdNameList.Clear();
                for (int i = 0; i <= cmbDeviceCount.SelectedIndex; i++)
                    deviceIdNameList.Add(new DeviceIdName { DeviceId = cmbDeviceCount.SelectedIndex == 0 ? txtDevicePrId.Text : txtDevicePrId.Text + (iStartNO + i).ToString("D" + (cmbDeviceDigit.SelectedIndex + 1)) });
                // Takes the project and product ids from the selected product node's
                // "projectId&productId" name.
                string[] thisItemName = tvItem.SelectedNode.Name.Split(new char[1] { '&' });
                DeviceIdNameList_ProjectId = thisItemName[0];
                DeviceIdNameList_ProductId = thisItemName[1];
                DeviceIdNameList_Index = 0;
                btnBatchDelDevice.Text = "停止删除";
                tmrDelDevice.Enabled = true;
            }
            else
            {
                btnBatchDelDevice.Text = "批量删除";
                tmrDelDevice.Enabled = false;
            }
        }
        /// <summary>
        /// Deletes the device at DeviceIdNameList_Index by project, product and device Id, then
        /// removes the matching child node of the selected product.
        /// </summary>
        private void tmrDelDevice_Tick(object sender, EventArgs e)
        {
            // Device nodes are named by iotId, so the node is matched by its device's deviceId.
            string sKeyName = deviceIdNameList[DeviceIdNameList_Index].DeviceId;
            DeleteDeviceResponse iResult = iot.DeleteDevice(DeviceIdNameList_ProjectId, DeviceIdNameList_ProductId, deviceIdNameList[DeviceIdNameList_Index].DeviceId);
            ShowIoTError();
            if (iResult != null && "200".Equals(iResult.code))
            {
                // Each child's cached device data is checked, and any node whose deviceId equals
                // the deleted Id is removed.
                for (int i = 0; i < tvItem.SelectedNode.Nodes.Count; i++)
                {
                    if (GetDeviceData(tvItem.SelectedNode.Nodes[i].Name)?.deviceId == sKeyName)
                    {
                        tvItem.SelectedNode.Nodes.RemoveByKey(tvItem.SelectedNode.Nodes[i].Name);
                    }
                }
            }
            // The batch stops when the list ends or at the first failure, whereas batch creation
            // skips failed devices and goes on.
            if (++DeviceIdNameList_Index >= deviceIdNameList.Count || iResult == null || iResult.code != "200")
            {
                btnBatchDelDevice.Text = "批量删除";
                tmrDelDevice.Enabled = false;
            }
        }

        /// <summary>
        /// Fills lvPRTData with one row per checked device under the selected product: its name,
        /// its status, its last online time, and then its current property values in thing-model
        /// order.
        /// </summary>
        private void btnPUpdate_Click(object sender, EventArgs e)
        {
            TreeNode treeNode = tvItem.SelectedNode;

            // The product node's name is used to look up the thing model; without a model nothing
            // is shown.
            ThingModel_Data thingModel = treeNode == null ? null : GetThingModelDataByProductId(treeNode.Name);
            if (thingModel == null)
            {
                MessageBox.Show("物模型不存在！", MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            ThingModel thingModelJson = thingModel.thingModelJson;

            lvPRTData.Items.Clear();
            if (treeNode != null)
            {
                string[] thisItemName = treeNode.Name.Split('&');
                List<DeviceStatus_Data> devicestatus = new List<DeviceStatus_Data>();
                // The states of all devices in the product are read in one request; each checked
                // node is then matched to a state by iotId.
                BatchGetDeviceStateResponse iStatusList = iot.BatchGetDeviceState(thisItemName[0], thisItemName[1]);
                ShowIoTError();

                if (iStatusList != null && "200".Equals(iStatusList.code))
                {
                    for (int i = 0; i < treeNode.Nodes.Count; i++)
                    {
                        if (treeNode.Nodes[i].Checked)
                        {
                            for (int j = 0; j < iStatusList.data.list.Count; j++)
                            {
                                if (treeNode.Nodes[i].Name == iStatusList.data.list[j].iotId)
                                {
                                    devicestatus.Add(iStatusList.data.list[j]);
                                    break;
                                }
                            }
                        }
                    }
                }

                // The maximum is the device count + 1 and the value starts at 1. Each checked
                // device sets the value to i + 2, so with 3 devices the last one (i = 2) sets it
                // to 4, the maximum.
                tsProgress.Minimum = 0;
                tsProgress.Maximum = treeNode.Nodes.Count + 1;
                tsProgress.Visible = true;
                tsProgress.Value = 1;

                // The numeric status is used as an index into these four labels, so only states 0
                // to 3 can be shown.
                string[] sStatu = { "未激活", "在线", "离线", "禁用" };
                for (int i = 0; i < treeNode.Nodes.Count; i++)
                {
                    if (treeNode.Nodes[i].Checked)
                    {
                        Device_Data deviceData = GetDeviceData(treeNode.Nodes[i].Name);
                        // Current property values are read with one request per checked device.
                        GetDevicePropertyResponse iResult = iot.GetDeviceProperty(deviceData.iotId);

                        ShowIoTError();
                        if (iResult != null && "200".Equals(iResult.code))
                        {
                            ListViewItem lviDevice = lvPRTData.Items.Add(treeNode.Nodes[i].Text);
                            // Columns: name, status, last online time, then one per thing-model property.
                            for (int j = 0; j < thingModelJson.properties.Length + 1 + 1; j++)
                            {
                                lviDevice.SubItems.Add("");
                            }
                            for (int j = 0; j < devicestatus.Count; j++)
                            {
                                if (devicestatus[j].iotId == treeNode.Nodes[i].Name)
                                {
                                    // The status column is filled only when the batch state
                                    // request returned an entry for this iotId.
                                    lviDevice.SubItems[1].Text = sStatu[(int)devicestatus[j].status];
                                    // A device that was never online has no last online time.
                                    if (devicestatus[j].lastOnlineTime != null)
                                        lviDevice.SubItems[2].Text = (GetIotDateTime(devicestatus[j].lastOnlineTime.Value).ToString("yyyy-MM-dd HH:mm:ss"));
                                    break;
                                }
                            }
                            // Each thing-model property is matched by identifier against the
                            // values returned; a property with no returned value leaves its cell
                            // empty.
                            for (int j = 0; j < thingModelJson.properties.Length; j++)
                            {
                                for(int k = 0; k < iResult.data.list.Count; k++)
                                {
                                    if (thingModelJson.properties[j].identifier == iResult.data.list[k].identifier)
                                    {
                                        // SubItems[0] is the device name and 1 and 2 are status
                                        // and time, so property j goes to j + 3; for example, the
                                        // first property goes to SubItems[3].
                                        lviDevice.SubItems[j + 1 + 2].Text = iResult.data.list[k].value;
                                        break;
                                    }
                                }
                                
                            }
                            // Keep the window responsive on long device lists.
                            if (i % 20 == 0) Application.DoEvents();
                        }
                        // The progress bar moves only for checked devices.
                        tsProgress.Value = i + 2;
                    }
                }
                tsProgress.Visible = false;
            }
        }

        /// <summary>
        /// Reloads the panel for the selected node when another tab is chosen.
        /// </summary>
        private void tcProduct_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tvItem.SelectedNode != null)
            {
                TreeNodeSelect(tvItem.SelectedNode);
            }
        }

        /// <summary>
        /// The first press collects the checked devices (at most PGetCurve_Count) and the time
        /// range, resets the curve data and starts tmrDrawCurve; a second press stops fetching.
        /// </summary>
        private void btnPGetCurve_Click(object sender, EventArgs e)
        {
            if (btnPGetCurve.Text == "开始获取")
            {
                if (tvItem.SelectedNode == null || tvItem.SelectedNode.Nodes.Count == 0)
                {
                    MessageBox.Show("没有选择任何一个产品（或产品下设备为空）!", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // Devices are gathered in tree order, and the list stops as soon as it holds
                // PGetCurve_Count devices.
                PGetCurve_DeviceInfo.Clear();
                for (int i = 0; i < tvItem.SelectedNode.Nodes.Count; i++)
                {
                    if (tvItem.SelectedNode.Nodes[i].Checked)
                    {
                        PGetCurve_DeviceInfo.Add(GetDeviceData(tvItem.SelectedNode.Nodes[i].Name));
                        if (PGetCurve_DeviceInfo.Count >= PGetCurve_Count) break;
                    }
                }
                if (PGetCurve_DeviceInfo.Count == 0)
                {
                    MessageBox.Show("没有选择任何一个设备!", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                //参数设置...
                btnPGetCurve.Text = "停止获取";
                DateTime StartTime = DateTime.Now;
                DateTime EndTime = DateTime.Now;
                // Day, week and month each set the start to 1, 7 or 30 days before now, with the
                // end at now. The custom range runs from midnight of the start date to 23:59:59 of
                // the end date.
                if (rbPCurveDay.Checked) StartTime = DateTime.Now.AddDays(-1.0);
                if (rbPCurveWeek.Checked) StartTime = DateTime.Now.AddDays(-7.0);
                if (rbPCurveMonth.Checked) StartTime = DateTime.Now.AddDays(-30.0);
                if (rbPCurveDT.Checked)
                {
                    StartTime = new DateTime(dtpPCurveStart.Value.Year, dtpPCurveStart.Value.Month, dtpPCurveStart.Value.Day, 0, 0, 0);
                    EndTime = new DateTime(dtpPCurveEnd.Value.Year, dtpPCurveEnd.Value.Month, dtpPCurveEnd.Value.Day, 23, 59, 59);
                }
                // The range is stored as platform ticks, so the timer, the painting and the curve
                // x-offsets all use the same start and end.
                PGetCurve_StartTime = GetIoTTick(StartTime);
                PGetCurve_EndTime = GetIoTTick(EndTime);
                // The identifier is the combo text before the first "(", so "temp(…)" gives
                // "temp".
                PGetCurve_Identifier = cmbPCurve.Text.Split('(')[0];
                // Min and max start inverted, so the first real value replaces both.
                PGetCurve_Curve_Min = float.MaxValue;
                PGetCurve_Curve_Max = float.MinValue;
                PGetCurve_Data.Clear();

                //启动进度条
                tsProgress.Minimum = 0;
                // The maximum is the device count + 1; the tick handler uses the progress value as
                // a one-based device position.
                tsProgress.Maximum = PGetCurve_DeviceInfo.Count + 1;
                tsProgress.Value = 0;
                tsProgress.Visible = true;
                Cursor = Cursors.WaitCursor;
                PGetCurve_SelectIndex = 0;
                // One device is fetched per timer tick so the UI keeps painting between requests.
                tmrDrawCurve.Enabled = true;
            }
            else
            {
                btnPGetCurve.Text = "开始获取";
                tmrDrawCurve.Enabled = false;
                tsProgress.Visible = false;
                Cursor = Cursors.Arrow;
                return;
            }
        }

        /// <summary>
        /// Fetches the property history of one device per tick, adds it as a curve, widens the
        /// shared y range and repaints the chart.
        /// </summary>
        private void tmrDrawCurve_Tick(object sender, EventArgs e)
        {
            // The post-increment compares the old value. With 2 devices the maximum is 3: tick 1
            // sees 0, sets 1 and fetches device 0; tick 2 sees 1, sets 2 and fetches device 1;
            // tick 3 sees 2, which is at least 2, and stops.
            if (tsProgress.Value++ >= tsProgress.Maximum - 1)//如果百分之百,退出定时器
            {
                tmrDrawCurve.Enabled = false;
                btnPGetCurve.Text = "开始获取";
                tsProgress.Visible = false;
                Cursor = Cursors.Arrow;
                return;
            }
            // The value was just incremented, so Value - 1 is the position of this tick's device.
            ShowInfo(MsgType.Info, "正在获取" + GetDeviceText(PGetCurve_DeviceInfo[tsProgress.Value - 1]) + "的曲线数据", "CydeVo");

            //调用YFIO接口,获取当前物模型的值
            List<PropertyData> mProperty = new List<PropertyData>();

            List<PointF> mList = new List<PointF>();

            DateTime StartTime = GetIotDateTime(PGetCurve_StartTime);
            DateTime EndTime = GetIotDateTime(PGetCurve_EndTime);
            // The device data is read again by iotId, so the request uses the current cached
            // entry.
            Device_Data deviceData = GetDeviceData(PGetCurve_DeviceInfo[tsProgress.Value - 1].iotId);
            // The stored ticks are turned back into DateTime values for the history query.
            mProperty = GetPropertyData(deviceData, StartTime, EndTime, PGetCurve_Identifier);
            mList = new List<PointF>();

            for (int i = 0; i < mProperty.Count; i++)
            {
                // X is the offset from the query start, so all curves share one time axis.
                mList.Add(new PointF(mProperty[i].tick - PGetCurve_StartTime, float.Parse(mProperty[i].value)));
            }
            // An empty history leaves max at MinValue and min at MaxValue, so the shared range
            // does not change.
            float max = float.MinValue, min = float.MaxValue;
            if (mList.Count > 0)
            {
                for (int i = 0; i < mList.Count; i++)
                {
                    if (mList[i].Y > max) max = mList[i].Y;
                    if (mList[i].Y < min) min = mList[i].Y;
                }
            }
            // Even an empty list is added, so curve i still matches device i and legend row i.
            PGetCurve_Data.Add(mList);
            if (max > PGetCurve_Curve_Max) PGetCurve_Curve_Max = max;
            if (min < PGetCurve_Curve_Min) PGetCurve_Curve_Min = min;

            PGetCurve_SelectIndex++;
            // Refresh repaints at once, so each new curve appears as soon as it is fetched.
            picPCurveBar.Refresh();
        }

        /// <summary>
        /// Draws every collected curve into a plot area computed from the current picture-box size,
        /// so a resize rescales the chart.
        /// </summary>
        private void picPCurveBar_Paint(object sender, PaintEventArgs e)
        {
            if (PGetCurve_Data != null)
            {
                // 130 px on the right are left for the legend.
                Curve_Rect = new Rectangle(60, 10, picPCurveBar.Width - 70 - 120, picPCurveBar.Height - 55);
                DrawGraphH(e.Graphics, Curve_Rect, PGetCurve_Curve_Min, PGetCurve_Curve_Max, PGetCurve_StartTime, PGetCurve_EndTime, PGetCurve_Data);
            }
        }

        private void picPCurveBar_MouseDown(object sender, MouseEventArgs e)
        {
            // Legend clicks are ignored while curves are still being fetched.
            if (PGetCurve_Data != null && !tmrDrawCurve.Enabled)
            {
                for (int i = 0; i < PGetCurve_Data.Count; i++)
                {
                    // Legend row i belongs to curve i.
                    Rectangle rectangle = new Rectangle(Curve_Rect.X + Curve_Rect.Width + 18, Curve_Rect.Y + i * 15, 180, 12);
                    if (rectangle.Contains(e.X, e.Y))
                    {
                        // One-based, as the fetch timer counts finished curves.
                        PGetCurve_SelectIndex = i + 1;
                        // The flag stays set until MouseUp clears it.
                        PCurveBar_MouseDown_Flag = true;
                        picPCurveBar.Refresh();
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Clears the mouse-down flag and, on release over a legend row, selects that curve and
        /// repaints, using the same row layout as MouseDown.
        /// </summary>
        private void picPCurveBar_MouseUp(object sender, MouseEventArgs e)
        {
            PCurveBar_MouseDown_Flag = false;
            if (PGetCurve_Data != null && !tmrDrawCurve.Enabled)
            {
                for (int i = 0; i < PGetCurve_Data.Count; i++)
                {
                    Rectangle rectangle = new Rectangle(Curve_Rect.X + Curve_Rect.Width + 18, Curve_Rect.Y + i * 15, 180, 12);
                    if (rectangle.Contains(e.X, e.Y))
                    {
                        PGetCurve_SelectIndex = i + 1;
                        picPCurveBar.Refresh();
                        break;
                    }
                }
            }
        }
    }
}
