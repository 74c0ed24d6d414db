/*
 * Windows Forms handlers for the main form that create a product on the IoT service, page through
 * a device's property, event and service history, draw and save QR code images, and edit the
 * thing-model property list. The history helpers call the `iot` query methods 100 records per page
 * and report progress through ShowInfo. They stop at the last page, on a failed response, or at a
 * fixed page cap. The property editor first settles `currentThingModel` from the model combo box.
 * It then rebuilds the model as a JSON string of properties plus the event and service flags,
 * deserializes that into ThingModel, passes it to SetThingModel, and enables publishing. The
 * string "0" or "1" in `tvModelList.Tag` is a flag shared by the editor handlers, and it decides
 * whether a check on a parent node spreads to that node's children.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using JaldeDor.IoT.Core;
using JaldeDor.IoT.Model;

namespace JaldeDor
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Creates a product from the form fields and rejects the request early when gateway
        /// topology mode is on or a name fails validation. The thing-model combo text supplies the
        /// model id. The type, network and protocol are sent as combo indices, so the item order in
        /// those combo boxes is part of the request.
        /// </summary>
        private void btnCreateProduct_Click(object sender, EventArgs e)
        {
            if (chkTopo.Checked)
            {
                MessageBox.Show("请在非网关拓扑模式下操作!", Name, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The name must be 3 to 30 characters, each a CJK unified ideograph (U+4E00–U+9FA5),
            // an ASCII letter, a digit, a parenthesis, an underscore, an at sign or a hyphen.
            if (!System.Text.RegularExpressions.Regex.IsMatch(txtProductName.Text, @"^[\u4e00-\u9fa5a-zA-Z0-9\(\)_@-]{3,30}$"))
            {
                MessageBox.Show("产品名称不合法(3-30 字母数字汉字_)", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // An empty product id skips this check and is passed on empty. Any other id uses the
            // same rule as the name but without ideographs.
            if ((txtProductId.Text.Length > 0) && !System.Text.RegularExpressions.Regex.IsMatch(txtProductId.Text, @"^[a-zA-Z0-9\(\)_@-]{3,30}$"))
            {
                MessageBox.Show("产品Id名称不合法(3-30 字母数字_@-)", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The model id is the text before the first hyphen with spaces trimmed; for example
            // "abc123 - Lamp" gives "abc123", and text with no hyphen is used whole.
            string[] s = cmbThingModelId.Text.Split('-');
            string tsl_id = "";
            if (s.Length > 0) tsl_id = s[0].Trim(' ');
            CreateProductResponse cpr = iot.CreateProduct(
                txtCPProjectId.Text,
                txtProductId.Text,
                txtProductName.Text, 
                txtProductDesc.Text,
                tsl_id,
                cmbProductType.SelectedIndex,
                cmbNetType.SelectedIndex, 
                cmbDataProtocol.SelectedIndex,
                txtProductIcon.Text);
            // Runs before the result is checked, so it runs on success as well as on a null or
            // failed response.
            ShowIoTError();
            // Success is recognised only by the string code "200" on a non-null response.
            if (cpr != null && cpr.code == "200")
            {
                ShowInfo(MsgType.Info, "创建 " + txtProductName.Text + " 产品成功", "CydeVo");
                if (tvItem.SelectedNode != null)
                {
                    // The children are cleared first so that TreeNodeSelect, called again on the
                    // same node, starts from an empty node.
                    tvItem.SelectedNode.Nodes.Clear();
                    TreeNodeSelect(tvItem.SelectedNode);
                }
            }
        }
        /// <summary>
        /// Works out a time window from the radio buttons, fetches service history for the device
        /// from GetDeviceData, and lists it in `lvServer`.
        /// </summary>
        private void btnServerRefresh_Click(object sender, EventArgs e)
        {
            // If no range button is checked, the start stays 0 and the window runs from tick 0 to
            // now.
            long stime = 0;
            long etime = GetIoTTick(DateTime.Now);

            if (rbServerDay.Checked)
            {
                stime = GetIoTTick(DateTime.Now.AddDays(-1));
            }
            else if (rbServerWeek.Checked)
            {
                stime = GetIoTTick(DateTime.Now.AddDays(-7));
            }
            else if (rbServerMonth.Checked)
            {
                stime = GetIoTTick(DateTime.Now.AddDays(-30));
            }
            else if (rbServerDT.Checked)
            {
                // The custom range takes whole days: midnight of the start date through 23:59:59
                // of the end date, whatever times the pickers hold.
                stime = GetIoTTick(new DateTime(dtpServerStart.Value.Year, dtpServerStart.Value.Month, dtpServerStart.Value.Day, 0, 0, 0));
                etime = GetIoTTick(new DateTime(dtpServerEnd.Value.Year, dtpServerEnd.Value.Month, dtpServerEnd.Value.Day, 23, 59, 59));
            }
            Cursor = Cursors.WaitCursor;
            lvServer.Items.Clear();
            // The ticks go back to DateTime here because GetServerData takes dates and converts
            // them to ticks again.
            DateTime dts = GetIotDateTime(stime);
            DateTime dte = GetIotDateTime(etime);

            
            Device_Data dd = GetDeviceData("");
            // The wait cursor set above has to be put back on this early return.
            if (dd == null) { Cursor = Cursors.Arrow; return; }
            
            // Combo index 0 is sent as flag 3 and every later index as index minus one, so index 1
            // becomes 0 and index 2 becomes 1.
            List<DeviceService_Data> lst = GetServerData(dd, dts, dte,cmbServerType.SelectedIndex == 0 ?3: cmbServerType.SelectedIndex - 1 );
            string[] serverType = new string[3] { "命令", "参数", "变更" };
            lvServer.Items.Clear();
            for (int i = 0; i < lst.Count; i++)
            {
                DeviceService_Data pd = lst[i];
                // A service type of 0 chooses the "Server" image key, and any other value chooses
                // "Server_Parameter".
                ListViewItem li = lvServer.Items.Add(GetIotDateTime(pd.time.Value).ToString("yyyy-MM-dd HH:mm:ss"), pd.serviceType == 0 ? "Server" : "Server_Parameter");
                // The service type indexes the three labels, so only values 0 to 2 map to a label.
                li.SubItems.Add(serverType[pd.serviceType.Value]);
                // The sub-item names set here and on the next line are what the double-click
                // handler looks for to find the parameter columns.
                li.SubItems.Add(pd.inParameter).Name = "InputData";
                li.SubItems.Add(pd.outParameter).Name = "OutputData";
            }
            Cursor = Cursors.Arrow;
        }
        /// <summary>
        /// On a double-click over an input or output parameter cell, copies that cell's text to the
        /// clipboard and also shows it in a message box.
        /// </summary>
        private void lvServer_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // The screen cursor position is converted to list-view client coordinates because
            // HitTest works in client space.
            Point pt = lvServer.PointToClient(System.Windows.Forms.Cursor.Position);
            ListViewItem.ListViewSubItem si = lvServer.HitTest(pt).SubItem;
            ListViewItem li = lvServer.HitTest(pt).Item;
            if (si != null)
            {
                if (si.Name == "OutputData" || si.Name == "InputData")
                {
                    Clipboard.SetDataObject(si.Text);
                    MessageBox.Show(si.Text, si.Name == "OutputData" ? "输出参数" : "输入参数", MessageBoxButtons.OK, MessageBoxIcon.None);
                }
            }
        }
        /// <summary>
        /// Collects up to 50 pages of 100 records (5000 values) of one property's history,
        /// requesting page 1 first. For pageCount 3, pages 1, 2 and 3 are fetched; `currentPage` is
        /// then 4, which is greater than 3, and the loop stops with no cap warning.
        /// </summary>
        private List<PropertyData> GetCloudPropertyData(Device_Data dd, DateTime StartTime, DateTime EndTime, string Identifier)
        {
            
            List<PropertyData> lst = new List<PropertyData>();
            long sTime = GetIoTTick(StartTime);
            long eTime = GetIoTTick(EndTime);
            QueryDevicePropertyListResponse dlr = null;
            int currentPage = 1;
            int marginPage = 0;
            do
            {
                ShowInfo(MsgType.Info, "正在查询 " + Identifier + " 属性历史数据 当前页 = " + currentPage.ToString(), "CydeVo");
                // `currentPage` is post-incremented here, so after the call it already names the
                // next page. This is why the end test compares with greater-than and why the
                // failure message subtracts one.
                dlr = iot.QueryDevicePropertyList(dd.iotId, Identifier, sTime, eTime, currentPage++, 100, 0);
                ShowIoTError();
                if (dlr != null && dlr.code == "200")
                {
                    for (int i = 0; i < dlr.data.list.Count; i++)
                    {
                        Property_Identifier_Data pid = dlr.data.list[i];
                        // Pages arrive newest-first; inserting at the front leaves the list oldest-first.
                        lst.Insert(0, new PropertyData(pid.time.Value, pid.value));
                    }
                    // A pageCount of 0 ends the loop after the first request, with the list left
                    // empty.
                    if (currentPage > dlr.data.pageCount)
                        break;
                }
                else
                {
                    ShowInfo(MsgType.Alarm, "获取属性失败(currentPage = " + (currentPage - 1).ToString() + ")", "CydeVo");
                    // A failed page ends the query, but the records gathered from earlier pages
                    // are still returned.
                    break;
                }
            } while (++marginPage < 50);
            if(marginPage >= 50)
                ShowInfo(MsgType.Alarm, "数据量太大，仅显示50页5000条数据(总" + dlr.data.pageCount.ToString() + "页)", "CydeVo");
            return lst;
        }
        /// <summary>
        /// Property history currently comes only from the cloud query.
        /// </summary>
        private List<PropertyData> GetPropertyData(Device_Data dd, DateTime StartTime, DateTime EndTime, string Identifier)
        {
            return GetCloudPropertyData(dd, StartTime, EndTime, Identifier);
        }
        /// <summary>
        /// Same paging scheme as the property query but capped at 10 pages (1000 events). Records
        /// are appended in the order they arrive, with no reordering.
        /// </summary>
        private List<DeviceEvent_Data> GetCloudEventData(Device_Data dd, DateTime StartTime, DateTime EndTime, int eventFlag)
        {

            List<DeviceEvent_Data> lst = new List<DeviceEvent_Data>();
            long sTime = GetIoTTick(StartTime);
            long eTime = GetIoTTick(EndTime);
            QueryDeviceEventListResponse dlr = null;
            int currentPage = 1;
            int marginPage = 0;
            do
            {
                ShowInfo(MsgType.Info, "正在查询设备 " + dd.deviceName + " 历史事件 当前页 = " + currentPage.ToString(), "CydeVo");
                // `eventFlag` is passed through to the service query unchanged.
                dlr = iot.QueryDeviceEventList(dd.iotId, sTime, eTime, currentPage++, 100, 0, eventFlag);
                ShowIoTError();
                if (dlr != null && dlr.code == "200")
                {
                    for (int i = 0; i < dlr.data.list.Count; i++)
                    {
                        DeviceEvent_Data ed = dlr.data.list[i];
                        lst.Add(ed);
                    }
                    if (currentPage > dlr.data.pageCount)
                        break;
                }
                else
                {
                    ShowInfo(MsgType.Alarm, "获取事件失败(currentPage = " + (currentPage - 1).ToString() + ")", "CydeVo");
                    break;
                }
            } while (++marginPage < 10);
            // Only reached after 10 full iterations without a break, so `dlr` here is the last
            // successful response.
            if (marginPage >= 10)
                ShowInfo(MsgType.Alarm, "数据量太大，仅显示10页1000条数据(总" + dlr.data.pageCount.ToString() + "页)", "CydeVo");
            return lst;
        }
        /// <summary>
        /// 查询设备事件
        /// </summary>
        /// <param name="dd">设备</param>
        /// <param name="StartTime">开始时间</param>
        /// <param name="EndTime">结束时间</param>
        /// <param name="EventFlag">事件类型</param>
        /// <returns></returns>
        public List<DeviceEvent_Data> GetEventData(Device_Data dd, DateTime StartTime, DateTime EndTime, int EventFlag)
        {
            return GetCloudEventData(dd, StartTime, EndTime, EventFlag);
        }
        /// <summary>
        /// Same paging scheme and 10-page cap as the event query, applied to service calls. The
        /// flag comes from the caller, which is btnServerRefresh_Click in this form.
        /// </summary>
        private List<DeviceService_Data> GetCloudServerData(Device_Data dd, DateTime StartTime, DateTime EndTime, int serverFlag)
        {

            List<DeviceService_Data> lst = new List<DeviceService_Data>();
            long sTime = GetIoTTick(StartTime);
            long eTime = GetIoTTick(EndTime);
            QueryDeviceServiceListResponse dlr = null;
            int currentPage = 1;
            int marginPage = 0;
            do
            {
                ShowInfo(MsgType.Info, "正在查询设备 " + dd.deviceName + " 历史服务 当前页 = " + currentPage.ToString(), "CydeVo");
                dlr = iot.QueryDeviceServiceList(dd.iotId, sTime, eTime, currentPage++, 100, 0, serverFlag);
                ShowIoTError();
                if (dlr != null && dlr.code == "200")
                {
                    for (int i = 0; i < dlr.data.list.Count; i++)
                    {
                        DeviceService_Data sd = dlr.data.list[i];
                        lst.Add(sd);
                    }
                    // As in the other queries, `currentPage` already points past the page just
                    // read.
                    if (currentPage > dlr.data.pageCount)
                        break;
                }
                else
                {
                    ShowInfo(MsgType.Alarm, "获取服务失败(currentPage = " + (currentPage - 1).ToString() + ")", "CydeVo");
                    break;
                }
            } while (++marginPage < 10);
            if (marginPage >= 10)
                ShowInfo(MsgType.Alarm, "数据量太大，仅显示10页1000条数据(总" + dlr.data.pageCount.ToString() + "页)", "CydeVo");
            return lst;
        }
        /// <summary>
        /// 查询设备服务
        /// </summary>
        /// <param name="dd">设备</param>
        /// <param name="StartTime">开始时间</param>
        /// <param name="EndTime">结束时间</param>
        /// <param name="ServerFlag">服务类型</param>
        /// <returns></returns>
        public List<DeviceService_Data> GetServerData(Device_Data dd, DateTime StartTime, DateTime EndTime, int ServerFlag)
        {
            return GetCloudServerData(dd, StartTime, EndTime, ServerFlag);
        }
        /// <summary>
        /// A single click on the platform QR image only hides it and does not clear the image.
        /// </summary>
        private void QrCode_Click(object sender, EventArgs e)
        {
            picQrCode.Visible = false;
        }
        private void tsbPbQRCode_Click(object sender, EventArgs e)
        {
            ShowQrCode();
        }
        /// <summary>
        /// With toggle set, the platform QR code is shown or hidden; otherwise it keeps its visibility and is only redrawn
        /// when it is already shown.
        /// </summary>
        private void ShowQrCode(bool toggle = true)
        {
            if (toggle)
            {
                picQrCode.Visible = !picQrCode.Visible;
            }
            // A negative index means no cloud entry is selected, and then the image is not
            // redrawn.
            int cid = tsbObjectCloud.SelectedIndex;
            if (picQrCode.Visible && cid >= 0)
            { 
                
                // The encoded text holds the selected cloud entry's identifier, name, access key
                // id and secret, and web server as query parameters. The values are concatenated
                // without URL encoding.
                string qrCode = "http://wx.iotportal.example/portal/pm?PlatformId=" + ak.lstKeys[cid].Identifier + "&PlatformName=" + ak.lstKeys[cid].CloudName + "&AccessKeyId=" + ak.lstKeys[cid].AccessKeyId + "&AccessKeySecret=" + ak.lstKeys[cid].AccessKeySecret + "&WebServer=" + ak.lstKeys[cid].WebServer;
                  // The length is measured in bytes of the system default encoding, not in
                  // characters.
                  int byteCount = Encoding.Default.GetBytes(qrCode).Length;
                  // The second argument to MelraNo.code is 30 unless the text reaches 981 bytes,
                  // in which case it is 40.
                  int ver = 30;
                  if (byteCount >= 981) ver = 40;
                  using Bitmap icon = new Bitmap(picICON.Image);
                  Bitmap bmp = JaldeDor.MelraNo.code(qrCode, ver, 7, icon, 20, 5, true);
                  // The previous image is disposed only after the new one is assigned, so the
                  // picture box never holds a disposed bitmap.
                  Image old = picQrCode.Image;
                  picQrCode.Image = bmp;
                  old?.Dispose();
            }
        }
        /// <summary>
        /// Saves the device QR image as PNG, using the selected tree node's text as the file name
        /// prefix. Nothing happens when no node is selected.
        /// </summary>
        private void picQRCoder_DoubleClick(object sender, EventArgs e)
        {
            if (tvItem.SelectedNode != null)
            {
                SaveFileDialog saveFiles = new SaveFileDialog();
                saveFiles.Filter = "设备二维码（*.png)| *.png";
                saveFiles.FileName = tvItem.SelectedNode.Text + "_设备二维码.png";
                if (saveFiles.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    try
                    {
                        
                        // A failed save, such as a bad path or a missing image, is caught and
                        // reported in a message box.
                        picQRCoder.Image.Save(saveFiles.FileName);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("二维码保存失败:" + ex.Message);
                    }
                }
            }
        }
        /// <summary>
        /// The image comes from the picture box that raised the event, so this handler can serve
        /// more than one picture box. The default file name depends on whether gateway topology
        /// mode is on.
        /// </summary>
        private void picQrCodeGroup_DoubleClick(object sender, EventArgs e)
        {
            if (tvItem.SelectedNode != null)
            {
                SaveFileDialog saveFiles = new SaveFileDialog();
                saveFiles.Filter = "二维码（*.png)| *.png";
                if (chkTopo.Checked)
                    saveFiles.FileName = tvItem.SelectedNode.Text + "_网关拓扑二维码.png";
                else saveFiles.FileName = tvItem.SelectedNode.Text + "_产品列表二维码.png";
                if (saveFiles.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    try
                    {
                        ((PictureBox)sender).Image.Save(saveFiles.FileName);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("二维码保存失败:" + ex.Message);
                    }
                }
            }
        }
        /// <summary>
        /// Saves the platform QR image under the selected cloud entry's name. The picture box is
        /// hidden afterwards whether the save happened, was cancelled or failed.
        /// </summary>
        private void picQrCode_DoubleClick(object sender, EventArgs e)
        {
            SaveFileDialog saveFiles = new SaveFileDialog();
            saveFiles.Filter = "平台二维码（*.png)|*.png";
            saveFiles.FileName = ak.lstKeys[tsbObjectCloud.SelectedIndex].CloudName + "_平台二维码.png";
            if (saveFiles.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                try
                {

                    picQrCode.Image.Save(saveFiles.FileName);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("二维码保存失败:" + ex.Message);
                }
            }
            picQrCode.Visible = false;
        }
        #region panProperty events  

        private void picQrCode_Click(object sender, EventArgs e)
        {
            picQrCode.Visible = false;
        }
        /// <summary>
        /// Opens or closes the panel of common thing-model properties above the edit button and
        /// ticks the entries that already exist in the model tree. When the panel is open with
        /// another title, it stays open and is refilled instead of being closed.
        /// </summary>
        private void btnEditProperty_Click(object sender, EventArgs e)
        {
            panPropertyBar.Visible = false;
            if (lblModelTitle.Text == "常见物模型属性" || !panModelBar.Visible)
            {
                panModelBar.Visible = !panModelBar.Visible;
            }
            if (panModelBar.Visible)
            {
                lblModelTitle.Text = "常见物模型属性";
                // Places the panel directly above the button with a 2-pixel gap.
                panModelBar.Location = new Point(btnEditProperty.Location.X, btnEditProperty.Location.Y - panModelBar.Height - 2);
                tvModelList.Nodes.Clear();
                // Each node's key is the property identifier. The key is what is matched against
                // the model tree and used as the key into `tlsPropertyModels` when the property is
                // added.
                tvModelList.Nodes.Add("YFLinkCTL", "设备即时上传(YFLinkCTL)", "Property", "Property");
                tvModelList.Nodes.Add("HeapPercent", "内存占用率(HeapPercent)", "Property", "Property");
                tvModelList.Nodes.Add("WrtmICCID", "物联网卡号(WrtmICCID)", "Property", "Property");
                tvModelList.Nodes.Add("WrtmRSSI", "信号强度(WrtmRSSI)", "Property", "Property");
                tvModelList.Nodes.Add("YFLinkConnectNum", "重连次数(YFLinkConnectNum)", "Property", "Property");
                tvModelList.Nodes.Add("WrtmIMSI", "移动网络码(WrtmIMSI)", "Property", "Property");
                tvModelList.Nodes.Add("YFLinkUplinkFlow", "上行流量(YFLinkUplinkFlow)", "Property", "Property");
                tvModelList.Nodes.Add("YFLinkDownlinkFlow", "下行流量(YFLinkDownlinkFlow)", "Property", "Property");
                // 传感器
                tvModelList.Nodes.Add("T", "温度(T)", "Property", "Property");
                tvModelList.Nodes.Add("H", "湿度(H)", "Property", "Property");
                tvModelList.Nodes.Add("P", "大气压(P)", "Property", "Property");
                tvModelList.Nodes.Add("CO2", "二氧化碳(CO2)", "Property", "Property");
                tvModelList.Nodes.Add("O2", "氧气(O2)", "Property", "Property");
                tvModelList.Nodes.Add("NH3", "氨气(NH3)", "Property", "Property");
                tvModelList.Nodes.Add("PM2x5", "PM2.5(PM2x5)", "Property", "Property");
                tvModelList.Nodes.Add("Lux", "光照(Lux)", "Property", "Property");
                // 控制器
                tvModelList.Nodes.Add("V", "电压(V)", "Property", "Property");
                tvModelList.Nodes.Add("I", "电流(I)", "Property", "Property");
                tvModelList.Nodes.Add("Q1", "继电器输出1(Q1)", "Property", "Property");
                tvModelList.Nodes.Add("Q2", "继电器输出2(Q2)", "Property", "Property");
                tvModelList.Nodes.Add("I1", "开关量输入1(I1)", "Property", "Property");
                tvModelList.Nodes.Add("I2", "开关量输入2(I2)", "Property", "Property");
                // 通用
                tvModelList.Nodes.Add("WindSpeed", "风速(WindSpeed)", "Property", "Property");
                tvModelList.Nodes.Add("WindDirection", "风向(WindDirection)", "Property", "Property");
                tvModelList.Nodes.Add("Coordinate", "坐标(Coordinate)", "Property", "Property");
                tvModelList.Nodes.Add("Csr", "通信成功率(Csr)", "Property", "Property");
                // Set to "0" while the boxes are ticked programmatically so that AfterCheck does
                // not cascade. It is set back to "1" once the ticks are done.
                tvModelList.Tag = "0";
                List<string> lst = new List<string>();
                // Names are gathered from the whole model tree, so an identifier found anywhere in
                // it marks the matching entry as checked.
                for (int i = 0; i < tvTLS.Nodes.Count; i++)
                    GetTreeNodeAllName(tvTLS.Nodes[i], ref lst);
                for (int i = 0; i < tvModelList.Nodes.Count; i++)
                {
                    if (lst.Contains(tvModelList.Nodes[i].Name))
                        tvModelList.Nodes[i].Checked = true;
                }
                tvModelList.Tag = "1";
            }
        }
        /// <summary>
        /// Applies the ticked common properties to the current thing model after a Yes/No
        /// confirmation that lists what will be added and removed.
        /// </summary>
        private void btnModelOK_Click(object sender, EventArgs e)
        {
            // The model is taken from the combo box when none is loaded, or when the loaded
            // model's id is a key of `dicThingModelData`. Otherwise the current model is kept.
            if (currentThingModel == null)
            {
                if (cmbThingModel.SelectedIndex >= 0 && cmbThingModel.SelectedIndex < lstThingModel.Count)
                    currentThingModel = lstThingModel[cmbThingModel.SelectedIndex];
            }
            else if (dicThingModelData.ContainsKey(currentThingModel.thingModelId))
            {
                if (cmbThingModel.SelectedIndex >= 0 && cmbThingModel.SelectedIndex < lstThingModel.Count)
                    currentThingModel = lstThingModel[cmbThingModel.SelectedIndex];
            }
            List<string> lstAdd = new List<string>();
            List<string> lstRemove = new List<string>();
            List<string> lstExit = new List<string>();
            // Existing properties are read from the first child of the first root node only,
            // unlike the whole-tree search used when the panel opens.
            GetTreeNodeAllName(tvTLS.Nodes[0].Nodes[0], ref lstExit);
            for (int i = 0; i < tvModelList.Nodes.Count; i++)
            {
                // Ticked and missing means add, and unticked and present means remove. Identifiers
                // that are not in the common list are never touched. For example, with A and T
                // present, T unticked and CO2 ticked, CO2 is added and T is removed.
                if (!lstExit.Contains(tvModelList.Nodes[i].Name) && tvModelList.Nodes[i].Checked)
                {
                    lstAdd.Add(tvModelList.Nodes[i].Name);
                }
                else if (lstExit.Contains(tvModelList.Nodes[i].Name) && !tvModelList.Nodes[i].Checked)
                {
                    lstRemove.Add(tvModelList.Nodes[i].Name);
                }
            }
            string sAdd = "";
            for (int i = 0; i < lstAdd.Count; i++)
            {
                sAdd += "属性" + (i + 1).ToString() + " : " + lstAdd[i] + "\r\n";
            }
            string info1 = "-------- 将添加的属性列表 --------\r\n" + sAdd + "\r\n";

            sAdd = "";
            for (int i = 0; i < lstRemove.Count; i++)
            {
                sAdd += "属性" + (i + 1).ToString() + " : " + lstRemove[i] + "\r\n";
            }
            string info2 = "-------- 将删除的属性列表 --------\r\n" + sAdd + "\r\n";
            // With nothing to add or remove, no dialog is shown and the panel simply closes.
            if (lstAdd.Count + lstRemove.Count > 0)
            {
                if (MessageBox.Show(info1 + info2, "确定执行如下操作吗?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // The existing properties keep their order minus the removed ones, and the new
                    // entries follow as stored JSON fragments. A trailing comma is trimmed, and an
                    // empty list becomes "[]".
                    string jsonTLS = "{\"properties\":[";
                    for (int i = 0; i < currentThingModel.thingModelJson.properties.Length; i++)
                    {
                        if (!lstRemove.Contains(currentThingModel.thingModelJson.properties[i].identifier))
                            jsonTLS += JsonConvert.SerializeObject(currentThingModel.thingModelJson.properties[i]) + ",";
                    }
                    if (lstAdd.Count > 0)
                    {
                        for (int i = 0; i < lstAdd.Count; i++)
                        {
                            jsonTLS += tlsPropertyModels[lstAdd[i]] + ",";
                        }
                    }
                    jsonTLS = jsonTLS.TrimEnd(',');
                    jsonTLS += "]";
                    jsonTLS += ",\"eventEnabled\":" + (chkEvent.Checked ? "true" : "false");
                    jsonTLS += ",\"serviceEnabled\":" + (chkService.Checked ? "true" : "false");
                    jsonTLS += "}";
                    // The rebuilt string becomes the model, and the same text is shown in the JSON
                    // box below.
                    currentThingModel.thingModelJson = JsonConvert.DeserializeObject<ThingModel>(jsonTLS);
                    SetThingModel(currentThingModel.thingModelJson);
                    lblThingModelState.Text = "物模型状态：已修改";
                    // The state label changes to its modified text in a light red, and publishing
                    // is enabled until the change is sent.
                    lblThingModelState.ForeColor = Color.FromArgb(255, 128, 128);
                    btnPublishThingModel.Enabled = true;
                    txtThingModel.Text = jsonTLS;
                }
            }
            // The panel closes whether the user confirmed, declined or changed nothing.
            panModelBar.Visible = false;
        }
        /// <summary>
        /// Toggles the custom-property panel, closing the common-property panel first so only one
        /// of them is open.
        /// </summary>
        private void btnCustomProperty_Click(object sender, EventArgs e)
        {
            panModelBar.Visible = false;
            panPropertyBar.Visible = !panPropertyBar.Visible;
            if (panPropertyBar.Visible)
            {
                // Right-aligns the panel with the button and places it 2 pixels above it.
                panPropertyBar.Location = new Point(btnCustomProperty.Location.X - panPropertyBar.Width + btnCustomProperty.Width, btnCustomProperty.Location.Y - panPropertyBar.Height - 2);
                txtPropertyName.Focus();
            }
        }
        private void btnPropertyCancel_Click(object sender, EventArgs e)
        {
            panPropertyBar.Visible = false;
        }
        private void btnModelCancel_Click(object sender, EventArgs e)
        {
            panModelBar.Visible = false;
        }

        /// <summary>
        /// Sets every top-level entry to match the select-all box. SetTreeNodeCheck receives each
        /// node along with the new state.
        /// </summary>
        private void chkModelAll_CheckedChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < tvModelList.Nodes.Count; i++)
            {
                SetTreeNodeCheck(tvModelList.Nodes[i], chkModelAll.Checked);
            }
        }
        /// <summary>
        /// Only nodes with children cascade, and only while the flag is "1". The flag is held at
        /// "0" during the cascade so the AfterCheck events that the children raise do not start it
        /// again.
        /// </summary>
        private void tvModelList_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (e.Node.Nodes.Count > 0 && tvModelList.Tag.ToString() == "1")
            {
                tvModelList.Tag = "0";
                SetTreeNodeCheck(e.Node, e.Node.Checked);
                tvModelList.Tag = "1";
            }
        }
        /// <summary>
        /// 修改物模型
        /// </summary>
        private void btnPropertyUpload_Click(object sender, EventArgs e)
        {
            // The model is chosen by the same rule as in btnModelOK_Click.
            if (currentThingModel == null)
            {
                if (cmbThingModel.SelectedIndex >= 0 && cmbThingModel.SelectedIndex < lstThingModel.Count)
                    currentThingModel = lstThingModel[cmbThingModel.SelectedIndex];
            }
            else if (dicThingModelData.ContainsKey(currentThingModel.thingModelId))
            {
                if (cmbThingModel.SelectedIndex >= 0 && cmbThingModel.SelectedIndex < lstThingModel.Count)
                    currentThingModel = lstThingModel[cmbThingModel.SelectedIndex];
            }
            bool isExt = false;
            // Updating needs an existing identifier; a new identifier has to go through
            // btnPropertyNew_Click.
            for (int i = 0; i < currentThingModel.thingModelJson.properties.Length; i++)
            {
                if (currentThingModel.thingModelJson.properties[i].identifier == txtPropertyIdentifier.Text)
                {
                    isExt = true;
                    break;
                }
            }
            if (!isExt)
            {
                MessageBox.Show("标识符不存在，无法执行更新操作!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            string jsonTLS = "{\"properties\":[";
            for (int i = 0; i < currentThingModel.thingModelJson.properties.Length; i++)
            {
                if (currentThingModel.thingModelJson.properties[i].identifier == txtPropertyIdentifier.Text)
                {
                    string dd = "";
                    int dt = cmbPropertyType.SelectedIndex;
                    // The data type is the combo index. For index 0 or 4, the min and max boxes
                    // supply the labels for values 0 and 1 as quoted strings, and the numeric
                    // fields are zeroed.
                    if (dt == 0 || dt == 4)  // bool 或 enum
                    {
                        dd = "\"enumDesc\":[{\"value\":0,\"valueDesc\":" + JsonConvert.ToString(txtPropertyMin.Text) + "},{\"value\":1,\"valueDesc\":" + JsonConvert.ToString(txtPropertyMax.Text) + "}],\"minValue\":0,\"maxValue\":0,\"stepValue\":0,\"txtLength\":31,";
                    }
                    else if (dt == 3) // string
                    {
                        // For a string property, the min box holds the text length and is inserted
                        // without quotes.
                        dd = "\"enumDesc\":[],\"minValue\":0,\"maxValue\":0,\"stepValue\":0,\"txtLength\":" + txtPropertyMin.Text + ",";
                    }
                    else // int32 或 float
                    {
                        // For numeric types, the min, max and step text are inserted as bare JSON
                        // numbers. For example, 0, 100 and 1 give
                        // "minValue":0,"maxValue":100,"stepValue":1.
                        dd = "\"enumDesc\":[],\"minValue\":" + txtPropertyMin.Text + ",\"maxValue\":" + txtPropertyMax.Text + ",\"stepValue\":" + txtPropertyStep.Text + ",\"txtLength\":31,";
                    }
                    // Text fields go through JsonConvert.ToString so they are quoted and escaped.
                    // `rwFlag` is 0 for read-only and 1 otherwise, and the trailing comma is
                    // removed after the loop.
                    string ss = "{\"identifier\":" + JsonConvert.ToString(txtPropertyIdentifier.Text) + ",\"name\":" + JsonConvert.ToString(txtPropertyName.Text) + ",\"desc\":" + JsonConvert.ToString(txtPropertyDescription.Text) + ",\"dataType\":" + dt.ToString() + ",\"dataUnit\":" + JsonConvert.ToString(cmbPropertyUnit.Text) + ",\"dataUnitName\":" + JsonConvert.ToString(txtPropertyUnitName.Text) + "," + dd + "\"rwFlag\":" + (rbPropertyReadonly.Checked ? "0" : "1") + "},"; ;
                    // The JSON box shows only the rebuilt property, trailing comma included, and
                    // not the whole model.
                    txtThingModel.Text = ss;
                    jsonTLS += txtThingModel.Text;
                }
                else
                {
                    jsonTLS += JsonConvert.SerializeObject(currentThingModel.thingModelJson.properties[i]) + ",";
                }
            }
            jsonTLS = jsonTLS.TrimEnd(',');
            jsonTLS += "]";
            jsonTLS += ",\"eventEnabled\":" + (chkEvent.Checked ? "true" : "false");
            jsonTLS += ",\"serviceEnabled\":" + (chkService.Checked ? "true" : "false");
            jsonTLS += "}";
            try
            {
                // If parsing fails, the assignment never happens. The model, the state label and
                // the publish button stay as they were, even though the JSON box already shows the
                // new fragment.
                currentThingModel.thingModelJson = JsonConvert.DeserializeObject<ThingModel>(jsonTLS);
            }
            catch (JsonException)
            {
                // A min, max, step or length box that holds no number leaves the JSON invalid.
                MessageBox.Show("属性数值不合法，请输入数字!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            SetThingModel(currentThingModel.thingModelJson);
            lblThingModelState.Text = "物模型状态：已修改";
            lblThingModelState.ForeColor = Color.FromArgb(255, 128, 128);
            btnPublishThingModel.Enabled = true;
        }
        /// <summary>
        /// Adds a property built from the form fields after all existing ones and refuses an
        /// identifier that is already present. It uses the same model selection and the same
        /// field-to-JSON rules as the update handler.
        /// </summary>
        private void btnPropertyNew_Click(object sender, EventArgs e)
        {
            if (currentThingModel == null)
            {
                if (cmbThingModel.SelectedIndex >= 0 && cmbThingModel.SelectedIndex < lstThingModel.Count)
                    currentThingModel = lstThingModel[cmbThingModel.SelectedIndex];
            }
            else if (dicThingModelData.ContainsKey(currentThingModel.thingModelId))
            {
                if (cmbThingModel.SelectedIndex >= 0 && cmbThingModel.SelectedIndex < lstThingModel.Count)
                    currentThingModel = lstThingModel[cmbThingModel.SelectedIndex];
            }
            // Identifiers are compared by exact, case-sensitive string equality.
            for (int i = 0; i < currentThingModel.thingModelJson.properties.Length; i++)
            {
                if (currentThingModel.thingModelJson.properties[i].identifier == txtPropertyIdentifier.Text)
                {
                    MessageBox.Show("标识符已存在，请修改!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            string jsonTLS = "{\"properties\":[";
            for (int i = 0; i < currentThingModel.thingModelJson.properties.Length; i++)
            {
                jsonTLS += JsonConvert.SerializeObject(currentThingModel.thingModelJson.properties[i]) + ",";
            }
            string dd = "";
            int dt = cmbPropertyType.SelectedIndex;
            if (dt == 0 || dt == 4)  // bool 或 enum
            {
                dd = "\"enumDesc\":[{\"value\":0,\"valueDesc\":" + JsonConvert.ToString(txtPropertyMin.Text) + "},{\"value\":1,\"valueDesc\":" + JsonConvert.ToString(txtPropertyMax.Text) + "}],\"minValue\":0,\"maxValue\":0,\"stepValue\":0,\"txtLength\":31,";
            }
            else if (dt == 3) // string
            {
                dd = "\"enumDesc\":[],\"minValue\":0,\"maxValue\":0,\"stepValue\":0,\"txtLength\":" + txtPropertyMin.Text + ",";
            }
            else // int32 或 float
            {
                dd = "\"enumDesc\":[],\"minValue\":" + txtPropertyMin.Text + ",\"maxValue\":" + txtPropertyMax.Text + ",\"stepValue\":" + txtPropertyStep.Text + ",\"txtLength\":31,";
            }
            string ss = "{\"identifier\":" + JsonConvert.ToString(txtPropertyIdentifier.Text) + ",\"name\":" + JsonConvert.ToString(txtPropertyName.Text) + ",\"desc\":" + JsonConvert.ToString(txtPropertyDescription.Text) + ",\"dataType\":" + dt.ToString() + ",\"dataUnit\":" + JsonConvert.ToString(cmbPropertyUnit.Text) + ",\"dataUnitName\":" + JsonConvert.ToString(txtPropertyUnitName.Text) + "," + dd + "\"rwFlag\":" + (rbPropertyReadonly.Checked ? "0" : "1") + "},";
            // Like the update path, the JSON box shows just the new property fragment.
            txtThingModel.Text = ss;
            jsonTLS += ss;
            jsonTLS = jsonTLS.TrimEnd(',');
            jsonTLS += "]";
            jsonTLS += ",\"eventEnabled\":" + (chkEvent.Checked ? "true" : "false");
            jsonTLS += ",\"serviceEnabled\":" + (chkService.Checked ? "true" : "false");
            jsonTLS += "}";
            try
            {
                currentThingModel.thingModelJson = JsonConvert.DeserializeObject<ThingModel>(jsonTLS);
            }
            catch (JsonException)
            {
                // A min, max, step or length box that holds no number leaves the JSON invalid.
                MessageBox.Show("属性数值不合法，请输入数字!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            SetThingModel(currentThingModel.thingModelJson);
            lblThingModelState.Text = "物模型状态：已修改";
            lblThingModelState.ForeColor = Color.FromArgb(255, 128, 128);
            btnPublishThingModel.Enabled = true;
        }
        #endregion
        /// <summary>
        /// Changing the selected model runs the query button's handler directly, passing null for
        /// both the sender and the event arguments.
        /// </summary>
        private void cmbThingModel_SelectedIndexChanged(object sender, EventArgs e)
        {
            btnQueryThingModel_Click(null, null);
        }
    }
}
