/*
 * Backs the main form's thing-model editor, its message and status displays, the device-state pie
 * chart, tree-node helpers, and in-memory caches of remote project, product, device and
 * thing-model records. Each Get method checks its dictionary first and calls the iot client only
 * on a miss, storing answers whose code is "200"; Set methods insert or overwrite, and Clear
 * methods empty the caches. ShowIoTError follows each remote call and reports iot.LastCode. The
 * editor keeps the model being edited in currentThingModel and marks unsaved edits by turning
 * lblThingModelState red and enabling publish. While code sets the event and service checkboxes,
 * btnQueryThingModel.Tag is "1" so their handlers skip the model rebuild.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using JaldeDor.IoT.Model;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using ThingModel = JaldeDor.IoT.Core.ThingModel;

namespace JaldeDor
{
    public partial class frmMain : Form
    {
        private void cmbPropertyType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selected index decides which editor fields and labels are shown, so the combo's
            // item order must match these case numbers.
            int index = cmbPropertyType.SelectedIndex;
            // Indexes 0 and 4 are two-state types, 3 is a length-only type, the rest are ranged numeric types.
            switch (index)
            {
                // The two-state types reuse the min and max boxes for the values shown at 0 and 1,
                // so unit, unit name and step are hidden.
                case 0:
                case 4:
                    lblPropertyMin.Text = "0值";
                    lblPropertyMax.Text = "1值";
                    txtPropertyMax.Visible = true;
                    lblPropertyMax.Visible = true;
                    cmbPropertyUnit.Visible = false;
                    lblPropertyUnit.Visible = false;
                    txtPropertyUnitName.Visible = false;
                    lblPropertyUnitName.Visible = false;
                    txtPropertyStep.Visible = false;
                    lblPropertyStep.Visible = false;
                    break;
                // Default matches every index except 0, 3 and 4; C# tests all case labels before
                // taking default, so its position above case 3 has no effect. It also restores the
                // min, max and step label texts that the other branches change.
                default:
                    lblPropertyUnit.Visible = true;
                    cmbPropertyUnit.Visible = true;
                    txtPropertyUnitName.Visible = true;
                    txtPropertyMax.Visible = true;
                    lblPropertyMax.Visible = true;
                    lblPropertyUnitName.Visible = true;
                    txtPropertyStep.Visible = true;
                    lblPropertyStep.Visible = true;
                    lblPropertyStep.Text = "变化步长";
                    lblPropertyMin.Text = "最小值";
                    lblPropertyMax.Text = "最大值";
                    break;
                // For this type the min box holds the data length.
                case 3:
                    lblPropertyMin.Text = "数据长度";
                    // The length-only type needs just the min box, so every other range, unit and
                    // step control is hidden.
                    txtPropertyMax.Visible = false;
                    lblPropertyMax.Visible = false;
                    cmbPropertyUnit.Visible = false;
                    lblPropertyUnit.Visible = false;
                    txtPropertyUnitName.Visible = false;
                    lblPropertyUnitName.Visible = false;
                    txtPropertyStep.Visible = false;
                    lblPropertyStep.Visible = false;
                    break;
            }
        }


        private void btnThingModelRefresh_Click(object sender, EventArgs e)
        {
            // The "CydeVo" source string tags the entry in the lstInfo message list.
            ShowInfo(MsgType.Info, "正在获取物模型列表 ...", "CydeVo");
            // The list is assigned before the null check, so a failed query leaves lstThingModel
            // null until the next successful refresh.
            this.lstThingModel = this.iot.QueryThingModelList("");
            this.ShowIoTError();
            if (this.lstThingModel != null)
            {
                // The cache is rebuilt from the fresh list, so cached models that were deleted on
                // the server do not survive a refresh.
                this.ClearThingModelData();
                this.cmbThingModel.Items.Clear();
                this.cmbThingModelId.Items.Clear();
                // Both indexes default to 0, so when no Tag matches, the first model is selected.
                int selected_index = 0;
                int selId_index = 0;
                for (int i = 0; i < this.lstThingModel.Count; i++)
                {
                    JaldeDor.IoT.Model.ThingModel_Data thing = this.lstThingModel[i];
                    // Each listed model is put in dicThingModelData, so later GetThingModelData
                    // calls for these ids are served without a remote query.
                    this.SetThingModelData(thing.thingModelId, thing);
                    this.cmbThingModel.Items.Add(thing.thingModelName + " (" + thing.thingModelId + ")");
                    this.cmbThingModelId.Items.Add(thing.thingModelId + " - " + thing.thingModelName + " - " + thing.thingModelVersion);
                    // Tag holds the thingModelId to reselect after a refresh.
                    if (this.cmbThingModel.Tag != null && this.cmbThingModel.Tag.ToString() == thing.thingModelId)
                    {
                        selected_index = i;
                    }
                    if (this.cmbThingModelId.Tag != null && this.cmbThingModelId.Tag.ToString() == thing.thingModelId)
                    {
                        selId_index = i;
                    }
                }
                // This guards an empty list: with 0 models, 0 > 0 is false and no selection is
                // made, so SelectedIndex is never set out of range.
                if (this.cmbThingModel.Items.Count > selected_index)
                {
                    this.cmbThingModel.SelectedIndex = selected_index;
                }
                if (this.cmbThingModelId.Items.Count > selId_index)
                {
                    this.cmbThingModelId.SelectedIndex = selId_index;
                }
                ShowInfo(MsgType.Info, "获取物模型成功", "CydeVo");
            }
            else
            {
                ShowInfo(MsgType.Alarm, "获取物模型列表失败", "CydeVo");
            }
        }


        private void chkEvent_CheckedChanged(object sender, EventArgs e)
        {
            // Tag "1" means the checkboxes are being set from code.
            if (btnQueryThingModel.Tag != null && btnQueryThingModel.Tag.ToString() == "1")
            {
                return;
            }
            // A new or imported model keeps its own properties; otherwise the selected list entry is edited.
            if ((this.currentThingModel == null || this.dicThingModelData.ContainsKey(this.currentThingModel.thingModelId)) &&
                this.cmbThingModel.SelectedIndex >= 0 && cmbThingModel.SelectedIndex < lstThingModel.Count)
            {
                // Index i of cmbThingModel matches index i of lstThingModel because the refresh
                // adds the items in list order.
                this.currentThingModel = this.lstThingModel[this.cmbThingModel.SelectedIndex];
            }

            // The JSON text is rebuilt from the current properties plus the two checkbox states
            // and then deserialized again. With no properties and only Service unchecked, it
            // becomes {"properties":[],"eventEnabled":true,"serviceEnabled":false}; TrimEnd
            // removes only the comma added after the last property.
            string json = "{\"properties\":[";
            for (int j = 0; j < this.currentThingModel.thingModelJson.properties.Length; j++)
            {
                json += Newtonsoft.Json.JsonConvert.SerializeObject(this.currentThingModel.thingModelJson.properties[j]) + ",";
            }
            json = json.TrimEnd(new char[]
            {
                ','
            });
            json += "]";
            json = json + ",\"eventEnabled\":" + (this.chkEvent.Checked ? "true" : "false");
            json = json + ",\"serviceEnabled\":" + (this.chkService.Checked ? "true" : "false");
            json += "}";
            // A new ThingModel replaces the old one, built only from the properties and the two
            // flags written into the JSON.
            this.currentThingModel.thingModelJson = (Newtonsoft.Json.JsonConvert.DeserializeObject(json, typeof(ThingModel)) as ThingModel);
            // SetThingModel redraws the editor from the rebuilt model before the state label is
            // marked modified.
            this.SetThingModel(this.currentThingModel.thingModelJson);
            this.lblThingModelState.Text = "物模型状态：已修改";
            // This exact colour is tested by btnNewThingModel_Click to detect unsaved edits, so it
            // must stay the same in every handler that marks a change.
            this.lblThingModelState.ForeColor = Color.FromArgb(255, 128, 128);
            this.btnPublishThingModel.Enabled = true;
        }

        private void chkService_CheckedChanged(object sender, EventArgs e)
        {
            // Both checkboxes share one rebuild, which always reads both Checked values.
            this.chkEvent_CheckedChanged(null, null);
        }



        /// <summary>
        /// Any edit to the name, id, version or description text marks the model modified; the
        /// three other text handlers forward here.
        /// </summary>
        private void txtThingModelName_TextChanged(object sender, EventArgs e)
        {
            this.lblThingModelState.Text = "物模型状态：已修改";
            this.lblThingModelState.ForeColor = Color.FromArgb(255, 128, 128);
            this.btnPublishThingModel.Enabled = true;
        }

        private void txtThingModelId_TextChanged(object sender, EventArgs e)
        {
            this.txtThingModelName_TextChanged(null, null);
        }

        private void txtThingModelVersion_TextChanged(object sender, EventArgs e)
        {
            this.txtThingModelName_TextChanged(null, null);
        }

        private void txtThingModelDesc_TextChanged(object sender, EventArgs e)
        {
            this.txtThingModelName_TextChanged(null, null);
        }

        private void btnDeleteThingModel_Click(object sender, EventArgs e)
        {
            // Answering No stops the delete before any remote call.
            if (MessageBox.Show("确定要删除 " + this.txtThingModelName.Text + " 物模型吗?", base.Name, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
            // The selection is checked only after the confirmation, so a confirmed dialog with
            // nothing selected does nothing.
            if (this.cmbThingModel.SelectedIndex < 0 || this.cmbThingModel.SelectedIndex >= this.lstThingModel.Count)
            {
                return;
            }
            JaldeDor.IoT.Model.ThingModel_Data thingModel = this.lstThingModel[this.cmbThingModel.SelectedIndex];
            JaldeDor.IoT.Model.DeleteThingModelResponse response = this.iot.DeleteThingModel(thingModel.thingModelId, "");
            this.ShowIoTError();
            // Only a "200" response triggers the success message and a full list refresh; the
            // refresh also clears and reloads the thing-model cache.
            if (response != null && response.code == "200")
            {
                this.ShowInfo(MsgType.Info, "删除 " + this.txtThingModelName.Text + " 物模型成功", "CydeVo");
                this.btnThingModelRefresh_Click(null, null);
            }
        }

        private void btnNewThingModel_Click(object sender, EventArgs e)
        {
            // The red state colour marks unsaved edits.
            if (this.lblThingModelState.ForeColor == Color.FromArgb(255, 128, 128) && 
                MessageBox.Show("新建物模型，将清空当前已经修改的内容，继续操作吗？", this.Name, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.Cancel)
            {
                return;
            }
            // The fields are cleared before the tree and model are rebuilt. Their TextChanged
            // handlers fire and turn the state label red.
            this.txtThingModelName.Text = "";
            this.txtThingModelId.Text = "";
            // New models start at version "1.0.0".
            this.txtThingModelVersion.Text = "1.0.0";
            this.txtThingModelDesc.Text = "";
            this.txtThingModel.Text = "";
            // Tag "1" makes the checkboxes' CheckedChanged handlers return early.
            this.btnQueryThingModel.Tag = "1";
            this.chkEvent.Checked = true;
            this.chkService.Checked = true;
            this.btnQueryThingModel.Tag = "0";
            // The tree is rebuilt with the fixed groups of a new model: properties, three event
            // levels and two service kinds, with events and services enabled. The node keys and
            // image keys given here are what the rest of the form looks nodes up by.
            this.tvTLS.Nodes.Clear();
            TreeNode node = this.tvTLS.Nodes.Add("YFIoTTLS", "物模型", "MainGroup", "MainGroup");
            node.Nodes.Add("Property", "属性", "Project", "Project");
            TreeNode eventNode = node.Nodes.Add("Event", "事件", "Project", "Project");
            TreeNode serverNode = node.Nodes.Add("Server", "服务", "Project", "Project");
            eventNode.Text = "事件(启用)";
            eventNode.Nodes.Add("Event_Info_Device", "设备信息(Info)", "Info", "Info");
            eventNode.Nodes.Add("Event_Alert_Device", "设备告警(Alert)", "Alarm", "Alarm");
            eventNode.Nodes.Add("Event_Error_Device", "设备故障(Error)", "Error", "Error");
            serverNode.Text = "服务(启用)";
            serverNode.Nodes.Add("Server_Control_Device", "控制(Control)", "Server", "Server");
            serverNode.Nodes.Add("Server_Parameter_Device", "参数(Parameter)", "Server_Parameter", "Server_Parameter");
            node.ExpandAll();
            // The fresh model has an empty id and an empty properties array, so
            // chkEvent_CheckedChanged can rebuild it without a null properties array.
            this.currentThingModel = new ThingModel_Data();
            this.currentThingModel.thingModelId = "";
            this.currentThingModel.thingModelJson = new ThingModel();
            this.currentThingModel.thingModelJson.eventEnabled = new bool?(true);
            this.currentThingModel.thingModelJson.serviceEnabled = new bool?(true);
            this.currentThingModel.thingModelJson.properties = new ThingModel.Properties[0];
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("导入操作将更新当前物模型内容，继续操作吗？", this.Name, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.Cancel)
            {
                return;
            }
            // A model must exist to receive the import; btnNewThingModel_Click creates one and may
            // itself ask to discard unsaved edits.
            if (this.currentThingModel == null)
            {
                this.btnNewThingModel_Click(null, null);
            }
            OpenFileDialog folder = new OpenFileDialog();
            folder.Filter = "CydeVo（*.json)|*.json";
            if (folder.ShowDialog() == DialogResult.OK)
            {
                StreamReader sr = new StreamReader(folder.FileName);
                string json = sr.ReadToEnd();
                sr.Close();
                ThingModel thingModel = null;
                // Malformed JSON throws JsonException, which is caught so it ends in the same
                // format error as a file with no properties array.
                try { thingModel = Newtonsoft.Json.JsonConvert.DeserializeObject(json, typeof(ThingModel)) as ThingModel; }
                catch (Newtonsoft.Json.JsonException) { }
                // A null model or one without properties is refused, and the current model is left
                // unchanged.
                if (thingModel?.properties == null)
                {
                    MessageBox.Show("文件格式有误，导入失败!", "物模型导入", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                this.currentThingModel.thingModelJson = thingModel;
                // The Tag guard stops the checkbox handlers from rebuilding the model from its old
                // properties while the imported flags are applied.
                this.btnQueryThingModel.Tag = "1";
                // The flags are nullable, so comparing with true maps both false and missing to
                // unchecked.
                this.chkEvent.Checked = this.currentThingModel.thingModelJson.eventEnabled == true;
                this.chkService.Checked = this.currentThingModel.thingModelJson.serviceEnabled == true;
                this.btnQueryThingModel.Tag = "0";
                this.SetThingModel(this.currentThingModel.thingModelJson);
            }
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            // Export writes the list entry selected in cmbThingModel as it is stored, not unsaved
            // edits held in currentThingModel.
            if (this.cmbThingModel.SelectedIndex >= 0)
            {
                JaldeDor.IoT.Model.ThingModel_Data thingModel = this.lstThingModel[this.cmbThingModel.SelectedIndex];
                SaveFileDialog folder = new SaveFileDialog();
                folder.Filter = "CydeVo（*.json)| *.json";
                // The default file name is "name(id).json".
                folder.FileName = thingModel.thingModelName + "(" + thingModel.thingModelId + ").json";
                if (folder.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        using StreamWriter sw = new StreamWriter(folder.FileName, false);
                        // Only the thingModelJson part of the record is saved, the same shape that
                        // btnImport_Click reads back.
                        sw.Write(Newtonsoft.Json.JsonConvert.SerializeObject(thingModel.thingModelJson));
                        sw.Close();
                    }
                    catch
                    {
                        // Any exception while opening or writing the file ends in this error
                        // message, and the writer is still disposed by its using declaration.
                        this.ShowInfo(MsgType.Error, "保存物模型失败(保存文件失败)", base.Name);
                    }
                }
            }
        }


        private void WaitTime(int ms)
        {
            // The loop pumps window messages until ms milliseconds have passed on the wall clock,
            // so the form keeps painting and handling input during the wait; zero or negative ms
            // returns at once.
            DateTime time = DateTime.Now;
            while ((DateTime.Now - time).TotalMilliseconds < ms)
            {
                Application.DoEvents();
            }
        }



        /// <summary>
        /// 显示提示消息
        /// </summary>
        /// <param name="type"></param>
        /// <param name="info"></param>
        /// <param name="source"></param>
        public void ShowInfo(MsgType type, string info, string source)
        {
            // BeginInvoke queues the update on the UI thread and returns at once, so the method
            // can be called from worker threads, and the item appears later rather than when the
            // call returns.
            this.lstInfo.BeginInvoke(new MethodInvoker(() =>
            {
                // New messages go in at index 0, newest first. The image key is the MsgType name
                // with "1" appended, so the image list needs a key such as "Info1" for each type
                // used.
                ListViewItem item = this.lstInfo.Items.Insert(0, System.DateTime.Now.ToString(), type.ToString() + "1");
                item.SubItems.Add(info);
                item.SubItems.Add(source);
                lstInfo.EnsureVisible(0);
                this.lstInfo.Refresh();
                Application.DoEvents();
            }));
            
        }

        /// <summary>
        /// 显示错误消息 
        /// </summary>
        private void ShowIoTError()
        {
            // A report is shown only when LastCode holds text, so each remote call should be
            // followed by this check before the next call overwrites LastCode.
            if (this.iot.LastCode != null && this.iot.LastCode.Length > 0)
            {
                this.ShowInfo(MsgType.Error, "[Code=" + this.iot.LastCode + "]" + this.iot.LastErrorMessage, "CydeVo");
            }
        }

        /// <summary>
        /// 显示状态信息
        /// </summary>
        /// <param name="info"></param>
        public void ShowInfo(string info)
        {
            // DoEvents lets the status strip repaint at once, even while a long-running handler is
            // still executing.
            this.tsInfo.Text = info;
            Application.DoEvents();
        }


        /// <summary>
        /// 面板类型
        /// </summary>
        /// <param name="type"></param>
        private void ShowPanel(PanelType type)
        {
            // Asking for the panel already shown returns early, so the real-time update checkbox
            // is not reset.
            if (oldPanelType == type)
            {
                return;
            }
            oldPanelType = type;
            // Layout is suspended while all four tab controls are moved into pnlBar, docked and
            // hidden, so exactly one is made visible afterwards.
            this.SuspendLayout();
            tcRoot.Visible = false;
            tcRoot.Parent = pnlBar;
            tcRoot.Dock = DockStyle.Fill;
            tcProduct.Visible = false;
            tcProduct.Parent = pnlBar;
            tcProduct.Dock = DockStyle.Fill;
            tcDevice.Visible = false;
            tcDevice.Parent = pnlBar;
            tcDevice.Dock = DockStyle.Fill;
            tcProject.Visible = false;
            tcProject.Parent = pnlBar;
            tcProject.Dock = DockStyle.Fill;
            // Real-time updating is switched off on every panel change.
            chkRtUpdate.Checked = false;
            switch (type)
            {
                case PanelType.Root:
                    tcRoot.Visible = true;
                    break;
                case PanelType.Project:
                    tcProject.Visible = true;
                    break;
                case PanelType.Product:
                    tcProduct.Visible = true;
                    break;
                case PanelType.Device:
                    tcDevice.Visible = true;
                    break;
            }
            this.ResumeLayout();
            Application.DoEvents();
        }

        /// <summary>
        /// 显示数据     
        /// </summary>
        /// <param name="cht"></param>
        /// <param name="dt"></param>
        /// <param name="title"></param>
        private void ViewChart(System.Windows.Forms.DataVisualization.Charting.Chart cht, DataTable dt, string title, Color[] bkc)
        {
            // Series and legend are rebuilt on each call, so repeated calls replace the chart
            // rather than adding slices.
            cht.Series.Clear();
            cht.Legends.Clear();
            cht.Series.Add(new System.Windows.Forms.DataVisualization.Charting.Series("Data"));
            cht.Legends.Add(new Legend("Stores"));
            cht.Series["Data"].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Pie;
            cht.Series["Data"]["PieLabelStyle"] = "Inside";
            cht.Series["Data"]["PieLineColor"] = "Black";
            cht.Series["Data"].ToolTip = "#LEGENDTEXT";
            cht.Series["Data"].BackSecondaryColor = Color.DarkCyan;
            cht.Series["Data"].BorderColor = Color.DarkOliveGreen;
            cht.Series["Data"].LabelBackColor = Color.Transparent;

            // bkc must hold at least one colour per row of dt; slice i takes bkc[i], so a shorter
            // array throws IndexOutOfRangeException. Each row's columndata must parse as a number.
            int Count = 0;
            foreach (DataRow dRow in dt.Rows)
            {
                // 在序列中添加圆饼       
                int pvID = cht.Series["Data"].Points.AddY(Convert.ToDouble(dRow["columndata"].ToString()));
                System.Windows.Forms.DataVisualization.Charting.DataPoint pv = cht.Series["Data"].Points[pvID];
                // The legend shows the name and the value as an integer, and the slice label is
                // its share with two decimals. With rows 3, 1, 0 and 0, the first slice reads
                // about 75.00 percent.
                pv.LegendText = dRow["columnname"].ToString() + " [ #VAL{D} ]";
                pv.Label = "#PERCENT{P2}";
                pv.Color = bkc[Count++];
            }
            cht.Series["Data"].Font = new Font("Segoe UI", 8, System.Drawing.FontStyle.Bold);
            cht.Series["Data"].Legend = "Stores";
            cht.Legends["Stores"].Alignment = System.Drawing.StringAlignment.Center;
            cht.Legends["Stores"].HeaderSeparator = LegendSeparatorStyle.ThickLine;
            cht.Legends["Stores"].BackColor = Color.Transparent;
            // The chart must already have a title at index 0 and a chart area named "ChartArea1".
            cht.Titles[0].Text = title;
            cht.ChartAreas["ChartArea1"].AxisX.IsMarginVisible = false;
            cht.ChartAreas["ChartArea1"].Area3DStyle.Enable3D = true;
        }


        /// <summary>
        /// 显示设备状态图
        /// </summary>
        /// <param name="cht"></param>
        /// <param name="onlineCount"></param>
        /// <param name="noActiveCount"></param>
        /// <param name="offLineCount"></param>
        /// <param name="disableCount"></param>
        private void ShowDevicesInfo(System.Windows.Forms.DataVisualization.Charting.Chart cht, long onlineCount, long noActiveCount, long offLineCount, long disableCount)
        {
            // Rows and colours are added in the order online, offline, not activated, disabled,
            // which differs from the parameter order; bkc[i] colours row i. The first three
            // colours match SetNodeStatusColor's colours for those states.
            Color[] bkc = new Color[4];
            DataTable dt = new DataTable();
            dt.Columns.Add("columndata");
            dt.Columns.Add("columnname");
            DataRow newRow = dt.NewRow();
            //数据
            newRow["columnname"] = "在线数量";
            newRow["columndata"] = onlineCount;
            dt.Rows.Add(newRow);
            bkc[0] = Color.FromArgb(0x1E, 0x8E, 0x3E);
            //数据
            newRow = dt.NewRow();
            newRow["columnname"] = "离线数量";
            newRow["columndata"] = offLineCount;
            dt.Rows.Add(newRow);
            bkc[1] = Color.FromArgb(0x88, 0x88, 0x88);

            newRow = dt.NewRow();
            newRow["columnname"] = "未激活量";
            newRow["columndata"] = noActiveCount;
            dt.Rows.Add(newRow);
            bkc[2] = Color.FromArgb(0xFF, 0xC4, 0x00);

            newRow = dt.NewRow();
            newRow["columnname"] = "禁用数量";
            newRow["columndata"] = disableCount;
            dt.Rows.Add(newRow);
            bkc[3] = Color.FromArgb(0x50, 0x00, 0x00);
            // The title total is the sum of all four counts; counts of 5, 2, 1 and 0 give a total
            // of 8.
            ViewChart(cht, dt, "设备状态分布图【总设备数" + (onlineCount + noActiveCount + offLineCount + disableCount).ToString() + "】", bkc);
        }

        private string GetImageKey(string type)
        {
            // Any type other than the three known strings, null included, falls back to the Info
            // image.
            if (type == "info") return "Info";
            if (type == "alert") return "Alarm";
            if (type == "error") return "Error";
            return "Info";
        }

        private static string GetImageKey(int type)
        {
            // Codes 0, 1 and 2 map like the string overload; any other code uses Info.
            if (type == 0) return "Info";
            if (type == 1) return "Alarm";
            if (type == 2) return "Error";
            return "Info";
        }

        private void SetNodeStatusColor(TreeNode node, string Status)
        {
            if (node == null)
            {
                return;
            }
            // Statuses are matched case-sensitively; anything else, including null, gets the
            // default text colour.
            if (Status == "ONLINE")
            {
                node.ForeColor = Color.FromArgb(0x1E, 0x8E, 0x3E);
            }
            else if (Status == "OFFLINE")
            {
                node.ForeColor = Color.FromArgb(0x88, 0x88, 0x88);
            }
            else if (Status == "DISABLE")
            {
                node.ForeColor = Color.FromArgb(0xD9, 0x30, 0x26);
            }
            else if (Status == "UNACTIVE")
            {
                node.ForeColor = Color.FromArgb(0xFF, 0xC4, 0x00);
            }
            else
            {
                node.ForeColor = SystemColors.ControlText;
            }
        }

        private void SetNodeStatus(TreeNode node)
        {
            if (node.Tag != null)
            {
                // Tag holds the time of the last successful state query; nodes refreshed in the last 30 seconds are skipped.
                DateTime dtime = (DateTime)node.Tag;
                if ((DateTime.Now - dtime).TotalSeconds < 30)
                {
                    return;
                }
            }
            // The node name is "projectId&productId".
            string[] id = node.Name.Split(new char[] { '&' });
            // The node name must contain "&", or id[1] throws.
            JaldeDor.IoT.Model.BatchGetDeviceStateResponse response = this.iot.BatchGetDeviceState(id[0], id[1]);
            this.ShowIoTError();
            if (response != null && response.code == "200")
            {
                int Count = node.Nodes.Count;
                // A device node's Name is its iotId.
                for (int k = 0; k < Count; k++)
                {
                    // Each child node is matched against the whole response list, so the work
                    // grows as children times devices; children not found in the list keep their
                    // colour.
                    int iCount = response.data.list.Count;
                    for (int i = 0; i < iCount; i++)
                    {
                        if (response.data.list[i].iotId == node.Nodes[k].Name)
                        {
                            // Device_Status converts the numeric status from the response to the
                            // status string tested in SetNodeStatusColor.
                            SetNodeStatusColor(node.Nodes[k], Device_Status[response.data.list[i].status.Value]);
                            break;
                        }
                    }
                }
                // The timestamp is written only after a "200" response, so a failed query is
                // retried on the next call instead of waiting 30 seconds.
                node.Tag = DateTime.Now;
            }
        }

        /// <summary>
        /// lstNode holds nodes that were highlighted. Each one gets its background restored,
        /// optionally its check cleared, and its status colour reapplied, and then the list is
        /// emptied.
        /// </summary>
        private void NodeClear(bool uncheck = false)
        {
            int Count = lstNode.Count;
            for (int i = 0; i < Count; i++)
            {
                if (uncheck)
                {
                    lstNode[i].Checked = false;
                }
                lstNode[i].BackColor = tvItem.BackColor;
                // GetDeviceData serves cached devices and queries the server for the rest, so
                // clearing many uncached nodes can make many remote calls.
                Device_Data deviceData = this.GetDeviceData(this.lstNode[i].Name);
                if (deviceData != null)
                {
                    this.SetNodeStatusColor(lstNode[i], Device_Status[deviceData.status.Value]);
                }
            }
            lstNode.Clear();
        }

        private string GetDeviceText(JaldeDor.IoT.Model.Device_Data dd, bool showStatus = false)
        {
            string str = dd.deviceName;
            using System.Drawing.Font font = new System.Drawing.Font("宋体", 9);
            Size size = System.Windows.Forms.TextRenderer.MeasureText(str, font);
            // Names up to 110 pixels wide are returned unchanged.
            if (size.Width > 110)
            {
                // Shorten to "ab...tail", keeping the longest tail that fits in 110 pixels.
                int step = 6;
                string temp = "";
                do
                {
                    temp = str.Substring(0, 2) + "..." + str.Substring(str.Length - step, step);
                    size = System.Windows.Forms.TextRenderer.MeasureText(temp, font);
                } while (++step <= (str.Length - 10) && size.Width < 110);
                // The loop has stepped one past the last tail that fit.
                if (size.Width > 110)
                {
                    step -= 2;
                    temp = str.Substring(0, 2) + "..." + str.Substring(str.Length - step, step);
                }
                str = temp;
            }
            return str;
        }

        private static long GetIoTTick(DateTime dt)
        {
            // Milliseconds since 1970-01-01, taking local time as UTC+8.
            dt = dt.AddHours(-8);
            
            return (dt.Ticks - new DateTime(1970, 1, 1).Ticks) / 10000;
        }

        private static DateTime GetIotDateTime(long tick)
        {
            // Inverse of GetIoTTick.
            long nTick = tick * 10000;
            DateTime dt = new DateTime(1970, 1, 1);
            dt = new DateTime(nTick + dt.Ticks);
            return dt.AddHours(8);
        }

        private void GetTreeNodeAllName(TreeNode node, ref List<string> lstKey)
        {
            // Names are collected depth-first, each parent before its children, and duplicates are
            // kept.
            lstKey.Add(node.Name);
            if (node.Nodes.Count == 0)
            {
                return;
            }
            for (int i = 0; i < node.Nodes.Count; i++)
            {
                GetTreeNodeAllName(node.Nodes[i], ref lstKey);
            }
        }

        private void CheckTreeNode(TreeNode node, List<string> lstKey)
        {
            // Matching nodes are only checked, never unchecked, so earlier checks survive.
            // Contains scans the list for every node.
            if (lstKey.Contains(node.Name))
            {
                node.Checked = true;
            }
            if (node.Nodes.Count == 0)
            {
                return;
            }
            for (int i = 0; i < node.Nodes.Count; i++)
            {
                CheckTreeNode(node.Nodes[i], lstKey);
            }
        }

        private void SetTreeNodeCheck(TreeNode node, bool state)
        {
            // Setting Checked raises the TreeView's check events for each node in the subtree, so
            // any handler for them runs once per node.
            node.Checked = state;
            if (node.Nodes.Count == 0)
            {
                return;
            }
            for (int i = 0; i < node.Nodes.Count; i++)
            {
                SetTreeNodeCheck(node.Nodes[i], state);
            }
        }

        /// <summary>
        /// 获取项目信息
        /// </summary>
        /// <param name="projectId"></param>
        /// <returns></returns>
        private JaldeDor.IoT.Model.Project_Data GetProjectData(string projectId)
        {
            // A null or empty id returns null without a remote call.
            if (projectId == null || projectId.Length == 0) return null;
            if (dicProjectData.ContainsKey(projectId))
            {
                return dicProjectData[projectId];
            }
            JaldeDor.IoT.Model.QueryProjectResponse response = this.iot.QueryProject(projectId);
            this.ShowIoTError();
            // Failed lookups are not cached, so the next call for the same id queries the server
            // again.
            if (response != null && response.code == "200")
            {
                dicProjectData.Add(projectId, response.data);
                return response.data;
            }
            return null;
        }
        /// <summary>
        /// 设置项目信息
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="project"></param>
        private void SetProjectData(string projectId, JaldeDor.IoT.Model.Project_Data project)
        {
            // The Set methods upsert, replacing any cached entry so later Gets return the given
            // object without a query.
            if (dicProjectData.ContainsKey(projectId))
            {
                dicProjectData[projectId] = project;
            }
            else
            {
                dicProjectData.Add(projectId, project);
            }
        }

        /// <summary>
        /// 清除项目信息
        /// </summary>
        private void ClearProjectData()
        {
            dicProjectData.Clear();
        }

        /// <summary>
        /// 获取产品信息
        /// </summary>
        /// <param name="projectIdAndProductId"></param>
        /// <returns></returns>
        private JaldeDor.IoT.Model.Product_Data GetProductData(string projectIdAndProductId)
        {
            // The key is "projectId&productId", the same form as product node names in the tree; a
            // key without "&" makes project_product[1] throw.
            if (projectIdAndProductId == null || projectIdAndProductId.Length == 0) return null;
            if (dicProductData.ContainsKey(projectIdAndProductId))
            {
                return dicProductData[projectIdAndProductId];
            }
            string[] project_product = projectIdAndProductId.Split(new char[] { '&' });
            JaldeDor.IoT.Model.QueryProductResponse response = this.iot.QueryProduct(project_product[0], project_product[1]);
            this.ShowIoTError();
            if (response != null && response.code == "200")
            {
                dicProductData.Add(projectIdAndProductId, response.data);
                return response.data;
            }
            return null;
        }

        /// <summary>
        /// 设置产品信息
        /// </summary>
        /// <param name="projectIdAndProductId"></param>
        /// <param name="product"></param>
        private void SetProductData(string projectIdAndProductId, JaldeDor.IoT.Model.Product_Data product)
        {
            if (dicProductData.ContainsKey(projectIdAndProductId))
            {
                dicProductData[projectIdAndProductId] = product;
            }
            else
            {
                dicProductData.Add(projectIdAndProductId, product);
            }
        }

        /// <summary>
        /// 清除产品信息
        /// </summary>
        private void ClearProductData()
        {
            dicProductData.Clear();
        }

        /// <summary>
        /// 获取设备对象
        /// </summary>
        /// <param name="iotId"></param>
        /// <returns></returns>
        private JaldeDor.IoT.Model.Device_Data GetDeviceData(string iotId = "")
        {
            // With no id, the id comes from the selected device node: level 2 or deeper in the
            // topology tree, or exactly level 3 in the item tree.
            if (iotId == null || iotId.Length == 0)
            {
                // With an empty id, the device is taken from the selected tree node.
                if (chkTopo.Checked)
                {
                    if (tvTopo.SelectedNode != null && this.tvTopo.SelectedNode.Level >= 2)
                    {
                        iotId = this.tvTopo.SelectedNode.Name;
                    }
                }
                else if (this.tvItem.SelectedNode != null && this.tvItem.SelectedNode.Level == 3)
                {
                    iotId = this.tvItem.SelectedNode.Name;
                }
            }
            if (this.dicDeviceData.ContainsKey(iotId))
            {
                return this.dicDeviceData[iotId];
            }
            JaldeDor.IoT.Model.QueryDeviceResponse response = this.iot.QueryDevice(iotId);
            this.ShowIoTError();
            if (response != null && response.code == "200")
            {
                // The cache key is the iotId returned by the server, not the id passed in.
                this.dicDeviceData.Add(response.data.iotId, response.data);
                return response.data;
            }
            return null;
        }

        /// <summary>
        /// 设置设备对象
        /// </summary>
        /// <param name="iotId"></param>
        /// <param name="device"></param>
        private void SetDeviceData(string iotId, JaldeDor.IoT.Model.Device_Data device)
        {
            if (this.dicDeviceData.ContainsKey(iotId))
            {
                this.dicDeviceData[iotId] = device;
            }
            else
            {
                this.dicDeviceData.Add(iotId, device);
            }
        }

        /// <summary>
        /// 清除DeviceData
        /// </summary>
        private void ClearDeviceData()
        {
            this.dicDeviceData.Clear();
        }

        private JaldeDor.IoT.Model.ThingModel_Data GetThingModelDataByProductId(string projectIdAndProductId)
        {
            // Only products already cached are used, and no product query is made; the thing model
            // itself may still be fetched.
            if (this.dicProductData.ContainsKey(projectIdAndProductId))
            {
                return this.GetThingModelData(this.dicProductData[projectIdAndProductId].thingModelId);
            }
            return null;
        }

        private JaldeDor.IoT.Model.ThingModel_Data GetThingModelDataByIotId(string iotId)
        {
            // The device comes from the selected tree node through GetDeviceData(""), and its
            // product must already be cached under "projectId&productId".
            JaldeDor.IoT.Model.Device_Data deviceData = this.GetDeviceData("");
            if (deviceData != null)
            {
                if (this.dicProductData.ContainsKey(deviceData.projectId + "&" + deviceData.productId))
                {
                    return this.GetThingModelData(this.dicProductData[deviceData.projectId + "&" + deviceData.productId].thingModelId);
                }
            }
            return null;
        }


        private JaldeDor.IoT.Model.ThingModel_Data GetThingModelData(string thingModelId = "")
        {
            if (thingModelId == null || thingModelId.Length == 0)
            {
                JaldeDor.IoT.Model.Device_Data deviceData = this.GetDeviceData("");
                if (deviceData != null)
                {
                    // The selected device's product must be cached in dicProductData, or this
                    // indexer throws KeyNotFoundException.
                    thingModelId = this.dicProductData[deviceData.projectId + "&" + deviceData.productId].thingModelId;
                }
            }
            if (this.dicThingModelData.ContainsKey(thingModelId))
            {
                return this.dicThingModelData[thingModelId];
            }
            JaldeDor.IoT.Model.QueryThingModelResponse response = this.iot.QueryThingModel(thingModelId, "");
            this.ShowIoTError();
            if (response != null && response.code == "200")
            {
                // The cache key is the requested id, so a later lookup with the same id returns
                // this record.
                this.dicThingModelData.Add(thingModelId, response.data);
                return response.data;
            }
            return null;
        }

        private void SetThingModelData(string thingModelId, JaldeDor.IoT.Model.ThingModel_Data thingModel)
        {
            if (this.dicThingModelData.ContainsKey(thingModelId))
            {
                this.dicThingModelData[thingModelId] = thingModel;
            }
            else
            {
                this.dicThingModelData.Add(thingModelId, thingModel);
            }
        }

        private void ClearThingModelData()
        {
            this.dicThingModelData.Clear();
        }

        private void chkTopo_CheckedChanged(object sender, EventArgs e)
        {
            // Only one tree is shown at a time, and sync actions are enabled only in the item-tree
            // view.
            this.tvTopo.Visible = this.chkTopo.Checked;
            this.tvItem.Visible = !this.tvTopo.Visible;
            this.tsbSync.Enabled = this.tvItem.Visible;
            this.tsmSync.Enabled = this.tsbSync.Enabled;
            if (!chkTopo.Checked)
            {
                // Clearing Parent removes the topology tab page from its tab control when leaving
                // the topology view.
                this.tpTopo.Parent = null;
            }
            if ((this.tvTopo.SelectedNode != null && this.tvTopo.SelectedNode.ImageKey == "Project") ||
                 (this.tvItem.SelectedNode != null && this.tvItem.SelectedNode.ImageKey == "Project"))
            {
                // When a Project node is selected in either tree, the device tab handler runs
                // again so the panel refreshes for the view just chosen.
                this.tcDevice_SelectedIndexChanged(null, null);
            }
        }
    }
}
