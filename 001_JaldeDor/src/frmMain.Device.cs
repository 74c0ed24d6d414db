/*
 * Handles the device panel's actions for the device selected in the UI: sending service commands,
 * listing events on demand or by timer polling, editing and fetching property values, drawing a
 * property history curve with a mouse readout, listing communication logs, and deleting, disabling
 * or enabling the device. Most handlers first get the current device from GetDeviceData("") and
 * stop on null, then call a method on iot with the device's iotId, call ShowIoTError, and treat
 * response code "200" as success. The curve code shares fields: btnGetCurve_Click fills
 * Curve_Data, Curve_Min, Curve_Max, Curve_T1 and Curve_T2, picCurveBar_Paint redraws from them
 * through DrawGraph, and the mouse handlers set Curve_X and IsCurveBarMoveFlag to place or freeze
 * the readout. Event polling keeps its window start in Event_StartTime, which is seeded when auto
 * refresh is checked and advanced by timer ticks that return events.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;

namespace JaldeDor
{
    public partial class frmMain : Form
    {
        #region == 功能服务 ==
        // type = 0 => 直接服务； type = 1 => 发送属性配置参数； type = 2 =>发送修改服务参数
        private void SendService(int serviceType, string inParameter, string explain = "")
        {
            // Both output boxes are cleared first, so a failed call or a reply that is not "200"
            // leaves them empty instead of showing the previous reply.
            txtServerInfo.Text = "";
            txtServerState.Text = "";

            // A null device ends the call before any request is sent.
            JaldeDor.IoT.Model.Device_Data dd = GetDeviceData("");
            if (dd == null) return;

            // serviceType is passed through unchanged, and inParameter is the JSON text the button
            // handlers build.
            JaldeDor.IoT.Model.InvokeDeviceServiceResponse r = iot.InvokeDeviceService(dd.iotId, serviceType, inParameter);
            // ShowIoTError is called on every path, whether or not r is null.
            ShowIoTError();
            if (r != null)
            {
                if (r.code == "200")
                {
                    ShowInfo(MsgType.Info, "发送" + explain + "成功", InfoSource);
                    // The raw outParameter is shown first and is replaced below only when the
                    // split yields at least four pieces.
                    txtServerInfo.Text = r.data.outParameter;
                    string jo = "";
                    // Strip the outer braces.
                    if (r.data.outParameter.Length >= 2)
                    {
                        // E.g. "{\"code\":\"200\",\"sys\":\"0x1\"}" becomes
                        // "\"code\":\"200\",\"sys\":\"0x1\"". Text shorter than two characters
                        // leaves jo empty, the split gives one piece, and the block below is
                        // skipped.
                        jo = r.data.outParameter.Substring(1, r.data.outParameter.Length - 2);
                    }
                    // The split is on every colon and comma, including those inside nested objects
                    // or strings, so the indexes are only positional: the example above gives
                    // "\"code\"", "\"200\"", "\"sys\"" and "\"0x1\"".
                    string[] trs = jo.Split(new char[] { ':', ',' });
                    if (trs.Length >= 4) // { "data" : { "code":"200", "sys":"0x000000" } }
                    {
                        // The second piece is the first value with its quotes kept, "\"200\"" in
                        // the example above.
                        txtServerState.Text = trs[1];
                        // The match is greedy: ":{.*}" runs from the first ":{" to the last "}" in
                        // jo, so it takes the first nested object value through to the end.
                        System.Text.RegularExpressions.Match match = System.Text.RegularExpressions.Regex.Match(jo, ":{.*}");
                        // This pattern is greedy as well, running from the first ":\"" to the last
                        // quote in jo.
                        System.Text.RegularExpressions.Match match1 = System.Text.RegularExpressions.Regex.Match(jo, ":\".*\"");
                        if (match.Success)
                        {
                            // Substring(2, Length - 3) drops the leading ":{" and the trailing
                            // "}", e.g. ":{\"x\":1}" gives "\"x\":1".
                            txtServerInfo.Text = match.Value.Substring(2, match.Value.Length - 3);
                        }
                        else if (match1.Success)
                        {
                            // The same trim removes ':' and the outer quotes, e.g. ":\"ok\"" gives
                            // "ok".
                            txtServerInfo.Text = match1.Value.Substring(2, match1.Value.Length - 3);
                        }
                        else
                        {
                            txtServerInfo.Text = jo;
                        }
                    }
                }
                else if (r.code == "1001")
                {
                    // Code "1001" is reported as the device being unreachable. Any other code that
                    // is not "200" gets the generic failure below.
                    ShowInfo(MsgType.Error, "发送" + explain + "失败(设备不可达)", InfoSource);
                }
                else
                {
                    ShowInfo(MsgType.Error, "发送" + explain + "失败", InfoSource);
                }
            }
            else
            {
                // A null response is reported the same way as an unknown code.
                ShowInfo(MsgType.Error, "发送" + explain + "失败", InfoSource);
            }
        }

        private void btnSendServer_Click(object sender, EventArgs e)
        {
            // Text that does not start with '{' is wrapped in quotes so it becomes a JSON string,
            // while an object is embedded as it is. Empty input becomes "\"\"".
            string parameter = txtParameter.Text.Trim();
            if (parameter.Length == 0 || parameter[0] != '{')
            {
                // E.g. command "Set" with parameter "abc" sends
                // {"command":"Set","parameter":"abc"}, and parameter {"a":1} sends
                // {"command":"Set","parameter":{"a":1}}.
                parameter = "\"" + parameter + "\"";
            }
            //                    0 =>直接服务         1 =>持久化              2 =>变更服务
            SendService(rbCtlServer.Checked ? 0 : rbParServer.Checked ? 1 : 2, "{\"command\":\"" + txtCommand.Text + "\",\"parameter\":" + parameter + "}", "发送服务指令");
        }

        private void btnResetServer_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("确认让远程设备重启么?", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                // Only a Yes answer sends the command, and its parameter is an empty JSON string.
                SendService(0, "{\"command\":\"ResetSystem\",\"parameter\":\"" + "" + "\"}", "发送复位服务指令");
            }
        }

        private void btnGetDeviceTime_Click(object sender, EventArgs e)
        {
            // The reply is parsed by SendService into txtServerState and txtServerInfo like any
            // other service reply.
            SendService(0, "{\"command\":\"GetSystemTime\",\"parameter\":\"" + "" + "\"}", "获取时间服务指令");
        }
        #endregion == 功能服务 ==

        #region == 事件管理 ==
        private void btnEventRefresh_Click(object sender, EventArgs e)//刷新事件按钮点击事件
        {
            // Here EndTime is the earlier bound and StartTime the later one.
            long EndTime = 0;
            // Now is the default upper bound, and it stays so for the day, week and month choices.
            // If no radio button is checked, the lower bound stays at tick 0.
            long StartTime = JaldeDor.frmMain.GetIoTTick(DateTime.Now);
            if (rbEventDay.Checked)//单选框选择一天内事件，获取当前时间前一天为起始时间
            {
                EndTime = JaldeDor.frmMain.GetIoTTick(DateTime.Now.AddDays(-1));
            }
            else if (rbEventWeek.Checked)//单选框选择一周内事件，获取当前时间前七天为起始时间
            {
                EndTime = JaldeDor.frmMain.GetIoTTick(DateTime.Now.AddDays(-7));
            }
            else if (rbEventMonth.Checked)//单选框选择一月内事件，获取当前时间前一个月为起始时间
            {
                EndTime = JaldeDor.frmMain.GetIoTTick(DateTime.Now.AddDays(-30));
            }
            else if (rbEventDT.Checked)//单选框选择指定时间段
            {
                // The custom range covers whole days: midnight of the start picker's date up to
                // 23:59:59 of the end picker's date.
                EndTime = JaldeDor.frmMain.GetIoTTick(new DateTime(dtpEventStart.Value.Year, dtpEventStart.Value.Month, dtpEventStart.Value.Day, 0, 0, 0));
                StartTime = JaldeDor.frmMain.GetIoTTick(new DateTime(dtpEventEnd.Value.Year, dtpEventEnd.Value.Month, dtpEventEnd.Value.Day, 23, 59, 59));
            }

            // The wait cursor is set before the device lookup, and both exits below reset it to
            // Arrow.
            this.Cursor = Cursors.WaitCursor;//转圈忙状态

            // The ticks are turned back into DateTime because GetEventData takes DateTime bounds.
            // StartTime1 is the earlier bound and EndTime1 the later.
            DateTime StartTime1 = JaldeDor.frmMain.GetIotDateTime(EndTime);
            DateTime EndTime1 = JaldeDor.frmMain.GetIotDateTime(StartTime);

            JaldeDor.IoT.Model.Device_Data dd = GetDeviceData("");
            if (dd == null) { this.Cursor = Cursors.Arrow; return; }

            //查询获取全部事件信息、调用QueryDeviceEventList方法获取事件信息表，将获取的事件信息表至列表框
            List<JaldeDor.IoT.Model.DeviceEvent_Data> lds = GetEventData(dd, StartTime1, EndTime1, cmbEventType.SelectedIndex == 0 ? 3 : cmbEventType.SelectedIndex - 1);
            // 设置类型名
            string[] typeNames = new string[] { "信息", "告警", "错误" };
            // The list is cleared only after the query returns, so a null device leaves the
            // previous rows shown. In the query above, combo index 0 requests type 3 and any other
            // index n requests n - 1.
            lvEvent.Items.Clear();//清空事件列表
            //调用GetImageKey方法显示eventType类型并用颜色标注
            for (int i = 0; i < lds.Count; i++)
            {
                JaldeDor.IoT.Model.DeviceEvent_Data d = lds[i];
                // Rows are appended in the returned order. The row text is the event time and the
                // image key comes from GetImageKey for the eventType.
                ListViewItem lvi = lvEvent.Items.Add(JaldeDor.frmMain.GetIotDateTime(d.time.Value).ToString("yyyy-MM-dd HH:mm:ss"), JaldeDor.frmMain.GetImageKey(d.eventType.Value));
                // eventType indexes typeNames directly, so 0, 1 and 2 show info, alarm and error.
                lvi.SubItems.Add(typeNames[d.eventType.Value]);//显示设备eventType类型
                lvi.SubItems.Add(d.code.ToString());//显示设备code代码
                // Add returns the new subitem, so its Name is set in the same statement.
                lvi.SubItems.Add(d.content).Name = "OutputData";//显示content事件信息
            }

            this.Cursor = Cursors.Arrow;//正常箭头状态
        }

        private void chkEventRefresh_CheckedChanged(object sender, EventArgs e)
        {
            // Checking the box starts the timer and disables every manual query control, so the
            // filter and range cannot change while polling. Unchecking reverses both.
            tmrEvent.Enabled = chkEventRefresh.Checked;
            cmbEventType.Enabled = !chkEventRefresh.Checked;
            rbEventDay.Enabled = !chkEventRefresh.Checked;
            rbEventWeek.Enabled = !chkEventRefresh.Checked;
            rbEventMonth.Enabled = !chkEventRefresh.Checked;
            rbEventDT.Enabled = !chkEventRefresh.Checked;
            dtpEventStart.Enabled = !chkEventRefresh.Checked;
            dtpEventEnd.Enabled = !chkEventRefresh.Checked;
            btnEventRefresh.Enabled = !chkEventRefresh.Checked;
            if (chkEventRefresh.Checked)
            {
                // Polling always queries with type 3, so the combo is reset to index 0, the choice
                // that maps to 3 in the manual refresh.
                cmbEventType.SelectedIndex = 0;
                // Start one second back so an event arriving as the box is ticked is still caught.
                Event_StartTime = JaldeDor.frmMain.GetIoTTick(DateTime.Now.AddSeconds(-1));
            }
        }

        private void tmrEvent_Tick(object sender, EventArgs e)
        {
            // Each poll covers the span from Event_StartTime to now.
            long EndTime = JaldeDor.frmMain.GetIoTTick(DateTime.Now);

            JaldeDor.IoT.Model.Device_Data dd = GetDeviceData("");
            if (dd == null) return;

            List<JaldeDor.IoT.Model.DeviceEvent_Data> lds = new List<JaldeDor.IoT.Model.DeviceEvent_Data>();
            // The query runs from Event_StartTime to EndTime with arguments 1, 100, 0 and 3. The
            // last one matches the type the manual refresh sends for combo index 0.
            JaldeDor.IoT.Model.QueryDeviceEventListResponse r = iot.QueryDeviceEventList(dd.iotId, Event_StartTime, EndTime, 1, 100, 0, 3);
            ShowIoTError();
            if (r != null)
            {
                // A null response or a code other than "200" adds nothing and leaves
                // Event_StartTime as it was, so the next tick retries the same window.
                if (r.code == "200")
                {
                    lds = r.data.list;
                    if (lds.Count > 0)
                    {
                        // The next window starts just after this one only when events arrived. An
                        // empty poll keeps the old start, so the window grows until something
                        // shows up. E.g. start 1000 and end 5000 with events gives a next start of
                        // 5001.
                        Event_StartTime = EndTime + 1;
                    }
                    // 设置类型名
                    string[] typeNames = new string[] { "信息", "告警", "错误" };
                    // The page is walked backwards and appended, so rows go in the reverse of the
                    // returned order. The list is never cleared here, so polled events pile up
                    // below the earlier rows.
                    for (int i = lds.Count - 1; i >= 0; i--)
                    {
                        JaldeDor.IoT.Model.DeviceEvent_Data d = lds[i];
                        ListViewItem lvi = lvEvent.Items.Add(JaldeDor.frmMain.GetIotDateTime(d.time.Value).ToString("yyyy-MM-dd HH:mm:ss"), JaldeDor.frmMain.GetImageKey(d.eventType.Value));
                        lvi.SubItems.Add(typeNames[d.eventType.Value]);
                        lvi.SubItems.Add(d.code.ToString());
                        lvi.SubItems.Add(d.content).Name = "OutputData";
                    }
                }
            }
        }
        #endregion == 事件管理 ==

        #region == 数据 ==
        private void lvRtData_DoubleClick(object sender, EventArgs e)//双击属性数值后可进行修改操作
        {
            // MousePosition is in screen coordinates, and PointToClient converts it into list
            // coordinates for HitTest.
            Point NewPoint = this.lvRtData.PointToClient(Control.MousePosition);//计算鼠标光标在列表中的坐标
            ListViewItem.ListViewSubItem item = lvRtData.HitTest(NewPoint).SubItem;//确定双击鼠标点所在的ListViewItem.ListViewSubItem
            ListViewItem lvi = lvRtData.HitTest(NewPoint).Item;
            // Only subitems named Value are editable. Other cells, and clicks on empty space where
            // SubItem is null, are ignored.
            if (item != null && item.Name == "Value")
            {//确定为属性值，才能进行修改
                // txtInput_Initializing stays true while the box's style, items and text are set,
                // and is lowered only at the end of this block.
                txtInput_Initializing = true;
                // Setting Simple makes the check below always true, so the items are always
                // cleared and the cell text copied in.
                txtInput.DropDownStyle = ComboBoxStyle.Simple;
                if (txtInput.DropDownStyle == ComboBoxStyle.Simple)
                {
                    txtInput.Items.Clear();
                    txtInput.Text = item.Text;
                }
                // Cell bounds are list-relative; the box is enlarged slightly to cover the cell borders.
                txtInput.Bounds = new Rectangle(item.Bounds.X + this.lvRtData.Bounds.X, item.Bounds.Y + this.lvRtData.Bounds.Y - 1, item.Bounds.Width, item.Bounds.Height + 3);
                txtInput.Visible = true;//显示输入框
                txtInput.Focus();//获取输入焦点
                // The Enter handler builds the set request from the identifier kept in Tag.
                txtInput.Tag = lvi.SubItems[1].Text;//设置文本框参数，值为ListViewItem的第二列（属性标识值）
                txtInput_Initializing = false;
            }
        }

        private void txtInput_Leave(object sender, EventArgs e)
        {
            // Leaving the box hides it without sending anything. Only Enter commits a value.
            txtInput.Visible = false;
        }

        private void txtInput_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Enter hides the box before anything is sent, and an empty box is just hidden.
            if (e.KeyCode == Keys.Enter)
            {
                txtInput.Visible = false;
                if (txtInput.Text.Length > 0)
                {
                    JaldeDor.IoT.Model.Device_Data dd = GetDeviceData("");
                    // A null device returns with the box already hidden and its text kept.
                    if (dd == null) return;
                    // Only the part before '-' is sent, e.g. "1 - On" sends "1".
                    string[] s = txtInput.Text.Split(new char[] { '-' });
                    // This builds a one-key JSON object from the identifier in Tag and the trimmed
                    // value, e.g. Tag "Switch" with text "1 - On" sends {"Switch":"1"}. The value
                    // is always sent as a JSON string.
                    JaldeDor.IoT.Model.SetDevicePropertyResponse r = iot.SetDeviceProperty(dd.iotId, "{\"" + txtInput.Tag?.ToString() + "\":\"" + s[0].Trim() + "\"}");
                    ShowIoTError();
                    if (r != null)
                    {
                        if (r.code == "200")
                        {
                            ShowInfo(MsgType.Info, "设置属性成功（" + txtInput.Tag?.ToString() + ":" + s[0].Trim() + ")", "CydeVo");
                        }
                        else
                        {
                            // A code other than "200" and a null response produce the same alarm.
                            ShowInfo(MsgType.Alarm, "设置属性失败（设备或不在线）", "CydeVo");
                        }
                    }
                    else
                    {
                        ShowInfo(MsgType.Alarm, "设置属性失败（设备或不在线）", "CydeVo");
                    }
                    // The text is cleared only after a send attempt. The early return for a null
                    // device skips this.
                    txtInput.Text = "";
                }
            }
        }

        private void btnGetProperty_Click(object sender, EventArgs e)//历史记录
        {
            // Both bounds default to now. The preset choices move only the start back, and the
            // custom choice sets whole days.
            DateTime StartTime = DateTime.Now, EndTime = DateTime.Now;
            if (rbPropertyDay.Checked)
            {
                StartTime = DateTime.Now.AddDays(-1);
            }
            else if (rbPropertyWeek.Checked)
            {
                StartTime = DateTime.Now.AddDays(-7);
            }
            else if (rbPropertyMonth.Checked)
            {
                StartTime = DateTime.Now.AddDays(-30);
            }
            else if (rbPropertyDT.Checked)
            {
                StartTime = new DateTime(dtpPropertyStart.Value.Year, dtpPropertyStart.Value.Month, dtpPropertyStart.Value.Day, 0, 0, 0);
                EndTime = new DateTime(dtpPropertyEnd.Value.Year, dtpPropertyEnd.Value.Month, dtpPropertyEnd.Value.Day, 23, 59, 59);
            }
            long t1 = JaldeDor.frmMain.GetIoTTick(StartTime);
            long t2 = JaldeDor.frmMain.GetIoTTick(EndTime);

            //调用GetPropertyData方法调出云端远程设备历史记录值
            string sName = cmbProperty.Text.Split(new char[] { '(' })[0];
            //定义自定义类PropertyData组成的泛型集合列表
            List<PropertyData> pds = new List<PropertyData>();
            // The property identifier passed below is the combo text before the first '(', e.g.
            // "Temp(Temperature:Float)" gives "Temp".
            this.Cursor = Cursors.WaitCursor;//转圈忙状态
            JaldeDor.IoT.Model.Device_Data dd = GetDeviceData("");
            if (dd == null) { this.Cursor = Cursors.Arrow; return; }
            pds = GetPropertyData(dd, StartTime, EndTime, sName);
            lvProperty.Items.Clear();//清空历史记录所在列表

            //循环记录历史记录列表条目数，把历史属性记录显示在列表上形成历史记录列表
            for (int i = 0; i < pds.Count; i++)
            {
                // Inserting each row at index 0 reverses the returned order, so the last item in
                // pds ends up at the top.
                ListViewItem lvi = lvProperty.Items.Insert(0, JaldeDor.frmMain.GetIotDateTime(pds[i].tick).ToString("yyyy-MM-dd HH:mm:ss"));//在属性列表增加一个ListViewItem
                lvi.SubItems.Add(pds[i].value);//在属性列表增加该ListViewItem的一个属性值（subitem）
            }

            this.Cursor = Cursors.Arrow;//正常箭头状态
        }

        //画曲线开始
        //以下是曲线显示代码
        private void btnGetCurve_Click(object sender, EventArgs e)//曲线
        {
            // Starting a new query releases any readout frozen by a double-click.
            IsCurveBarMoveFlag = false;
            //Curve_t1, Curve_t2分别是时间区域的起点与终点坐标
            DateTime StartTime = DateTime.Now, EndTime = DateTime.Now;

            if (rbCurveDay.Checked)
            {
                StartTime = DateTime.Now.AddDays(-1);
            }
            else if (rbCurveWeek.Checked)
            {
                StartTime = DateTime.Now.AddDays(-7);
            }
            else if (rbCurveMonth.Checked)
            {
                StartTime = DateTime.Now.AddDays(-30);
            }
            else if (rbCurveDT.Checked)
            {
                StartTime = new DateTime(dtpCurveStart.Value.Year, dtpCurveStart.Value.Month, dtpCurveStart.Value.Day, 0, 0, 0);
                EndTime = new DateTime(dtpCurveEnd.Value.Year, dtpCurveEnd.Value.Month, dtpCurveEnd.Value.Day, 23, 59, 59);
            }
            // Curve_T1 and Curve_T2 are the ends of the requested window, not the first and last
            // sample times, so the X axis always spans the whole range.
            long t1 = JaldeDor.frmMain.GetIoTTick(StartTime);
            long t2 = JaldeDor.frmMain.GetIoTTick(EndTime);
            string sName = cmbCurve.Text.Split(new char[] { '(' })[0];

            // Kept in fields for the Paint handler to redraw from.
            Curve_T1 = t1;
            Curve_T2 = t2;
            this.Cursor = Cursors.WaitCursor;//转圈忙状态
            //定义自定义类PropertyData组成的泛型集合列表
            List<PropertyData> pds = new List<PropertyData>();
            JaldeDor.IoT.Model.Device_Data dd = GetDeviceData("");
            if (dd == null) { this.Cursor = Cursors.Arrow; return; }
            pds = GetPropertyData(dd, StartTime, EndTime, sName);
            // Curve_Data is replaced even when pds is empty. In that case the paint draws the
            // frame but no curve.
            Curve_Data = new List<PointF>();
            // Each value string must parse as a float. E.g. a sample at tick Curve_T1 + 60 with
            // value "21.5" becomes (60, 21.5).
            for (int i = 0; i < pds.Count; i++)
            {
                // X is the time offset from Curve_T1.
                Curve_Data.Add(new PointF(pds[i].tick - Curve_T1, float.Parse(pds[i].value)));//将历史记录属性转换成属性值单精度浮点型(Single);
            }
            this.Cursor = Cursors.Arrow;
            //以下是数值的换算过程
            Curve_Min = float.MaxValue;
            Curve_Max = float.MinValue;
            if (Curve_Data.Count > 0)
            {
                for (int i = 0; i < Curve_Data.Count; i++)//逐条判断属性值
                {
                    if (Curve_Data[i].Y > Curve_Max)//如果属性值大于已存储的最大属性值，将这个数存储为最大值
                    {
                        Curve_Max = Curve_Data[i].Y;
                    }
                    if (Curve_Data[i].Y < Curve_Min)//如果属性值小于已存储的最小属性值，将这个数存储为最小值
                    {
                        Curve_Min = Curve_Data[i].Y;
                    }
                }
            }
            // Refresh repaints at once, running picCurveBar_Paint with the new fields.
            picCurveBar.Refresh();//更新控件的指定区域，强制它重新绘制显示
        }
        private void picCurveBar_Paint(object sender, PaintEventArgs e)//绘制波形图
        {
            // Nothing is drawn until the first curve query creates Curve_Data.
            if (Curve_Data != null)
            {
                // Margins: 60 px left for value labels, about 45 px below for ticks and time labels.
                Curve_Rect = new Rectangle(60, 10, picCurveBar.Width - 70, picCurveBar.Height - 55);
                // The mouse handlers hit-test against Curve_Rect, set just above, so it follows
                // the control size as of the last paint.
                DrawGraph(e.Graphics, Curve_Rect, Curve_Min, Curve_Max, Curve_T1, Curve_T2, Curve_Data);//调用画图函数在矩形区域显示波形图
            }
        }

        /// <summary>
        /// Draws the tick marks, labels and axes around rect, the clipped curve, and the readout
        /// when Curve_X is set. min and max are changed locally to rounded label bounds, so the
        /// curve is scaled to those rounded values rather than to the raw extremes.
        /// </summary>
        private void DrawGraph(Graphics g, Rectangle rect, float min, float max, long t1, long t2, List<PointF> data)//波形图函数定义
        {
            Pen pen1 = new Pen(Color.FromArgb(135, 201, 241), 3);
            Font f1 = new Font("微软雅黑", 12);
            Font f2 = new Font("微软雅黑", 12);
            StringFormat sf1 = new StringFormat();
            sf1.LineAlignment = StringAlignment.Center;//定义文本对齐方式为居中对齐
            sf1.Alignment = StringAlignment.Near;//定义文本横向对齐方式
            int NN = 10;
            // rect.Width / 10 is integer division, truncated before the float assignment. E.g.
            // width 505 gives 50, so the ticks stop short of the right edge.
            float x1 = rect.Width / 10;
            float x3 = rect.X;
            // Ten ticks are drawn, starting at rect.X. None is drawn at rect.Right.
            for (int i = 0; i < NN; i++)
            {
                g.DrawLine(pen1, x3, rect.Bottom - 1, x3, rect.Bottom + 9);//依次画出10竖线
                x3 += x1;//X坐标起点
            }
            // The start and end labels show the window bounds t1 and t2, not the sample times.
            g.DrawString(JaldeDor.frmMain.GetIotDateTime(t1).ToString("yyyy-MM-dd HH:mm:ss"), f2, new SolidBrush(Color.FromArgb(135, 201, 241)),
                new RectangleF(rect.X, rect.Bottom + 20, 170, 18), sf1);//设置左下角起始时间显示的矩形显示位置、大小

            // The end label's left edge is rect.Width - 100, measured from the control's left side
            // rather than from rect.X.
            g.DrawString(JaldeDor.frmMain.GetIotDateTime(t2).ToString("yyyy-MM-dd HH:mm:ss"), f2, new SolidBrush(Color.FromArgb(135, 201, 241)),
                new RectangleF(rect.Width - 100, rect.Bottom + 20, 170, 18), sf1);//设置右下角结束时间显示的矩形显示位置、大小

            sf1.Alignment = StringAlignment.Far;//定义文本横向对齐方式
            // These defaults, three decimals and five equal steps, remain when the range is 0.01
            // or less.
            string fmtString = "F3";
            int NV = 5;
            float dvv = (max - min) / NV;

            // Snap the label step to units, tenths or hundredths; NV is recounted so max lands on a step.
            if ((max - min) > 1)
            {
                // Whole-number branch, e.g. min 12.4 and max 27.9: NV = 15 is capped at 5, min is
                // floored to 12, and dvv = (int)(15.9 / 5) = 3. The steps 15, 18, 21, 24, 27, 30
                // then give NV = 6 and max = 30.
                NV = (int)(max - min);
                if (NV > 5)
                {
                    NV = 5;
                }
                fmtString = "F0";
                min = (float)Math.Floor(min);
                // The step is truncated to a whole number of at least 1.
                dvv = (int)((max - min) / NV);
                if (dvv < 1)
                {
                    dvv = 1;
                }
                float v = min;
                NV = 0;
                // This counts steps from min until max is reached or passed, then raises max to
                // that last step, so the top label is a step value.
                while (v < max)
                {
                    NV++;
                    v += dvv;
                }
                max = v;
            }
            else if ((max - min) > 0.1)
            {
                // Tenths branch: e.g. a range of 0.45 gives NV = 4. Here the step is not
                // truncated, only held at 0.1 or more.
                NV = (int)((max - min) * 10);
                if (NV > 5)
                {
                    NV = 5;
                }
                fmtString = "F1";
                min = (float)(Math.Floor(min * 10) / 10.0);
                dvv = (max - min) / NV;
                if (dvv < 0.1)
                {
                    dvv = 0.1f;
                }
                float v = min;
                NV = 0;
                while (v < max)
                {
                    NV++;
                    v += dvv;
                }
                max = v;
            }
            else if ((max - min) > 0.01)
            {
                // Hundredths branch: it works like the tenths branch with a factor of 100, two
                // decimals and a minimum step of 0.01.
                NV = (int)((max - min) * 100);
                if (NV > 5)
                {
                    NV = 5;
                }
                fmtString = "F2";
                min = (float)(Math.Floor(min * 100) / 100.0);
                dvv = (max - min) / NV;
                if (dvv < 0.01)
                {
                    dvv = 0.01f;
                }
                float v = min;
                NV = 0;
                while (v < max)
                {
                    NV++;
                    v += dvv;
                }
                max = v;
            }
            else
            {
                // A range of 0.01 or less, including a flat series, keeps NV = 5 and the plain
                // step, and uses a smaller label font.
                f1 = new Font("微软雅黑", 10);//定义竖型坐标字体
            }

            sf1.Alignment = StringAlignment.Far;//定义右侧属性值文本横向对齐方式

            // rect.Height / NV is integer division. E.g. height 245 and NV 6 give 40, so the rows
            // are spaced up from the bottom and the top one can sit below rect.Y.
            x1 = (rect.Height) / NV;//计算每横线占的距离位置x1 = 采集窗口高度 / 竖向的点数
            float y1 = rect.Bottom, v1 = max;//y1 = 采集窗口的下边， v1 = 属性最大值
            //以下是把坐标值画在波形图上，同时画出横线
            for (int i = 0; i < NV + 1; i++)
            {
                // Row i sits NV - i spacings above the bottom. Row 0 is the top label showing max,
                // and row NV is the bottom label showing max - NV * dvv, which equals the rounded
                // min in the three rounding branches.
                y1 = rect.Bottom - x1 * (NV - i);
                g.DrawLine(pen1, rect.X - 9, y1, rect.X + 1, y1);//画横线
                g.DrawString(v1.ToString(fmtString), f1, new SolidBrush(Color.FromArgb(135, 201, 241)),
                    new RectangleF(rect.X - 70, y1 - 9, 60, 18), sf1);//在坐标左侧显示历史属性值
                v1 -= dvv;
            }

            g.DrawLine(pen1, rect.X, rect.Y, rect.X, rect.Bottom);//画窗格左竖线
            g.DrawLine(pen1, rect.X, rect.Bottom, rect.Right, rect.Bottom);//画窗格下横线

            //以下为波形图绘制过程
            Region saveRegion;
            // The curve is clipped to the plot area; the readout below draws outside it.
            saveRegion = g.Clip;
            // The clip is inset by one pixel on each side of rect, so the fill and the curve stay
            // off the axis lines.
            g.Clip = new Region(new Rectangle(rect.X + 1, rect.Y + 1, rect.Width - 2, rect.Height - 2));//确定波形图的绘制区域
            //图层效果
            System.Drawing.Drawing2D.LinearGradientBrush brush1 = new System.Drawing.Drawing2D.LinearGradientBrush(rect, Color.FromArgb(0, 0, 0, 0), Color.FromArgb(30, 163, 252, 70), System.Drawing.Drawing2D.LinearGradientMode.Vertical);
            // The gradient fill is confined by the clip, and saveRegion keeps the earlier clip for
            // the readout.
            g.FillRectangle(brush1, rect);

            Pen pen2 = new Pen(Color.Blue);
            // A flat series has no vertical scale to divide by.
            if (data == null || data.Count <= 0 || max == min)
            {
                // Returning here also skips the readout, so an empty or flat series shows no
                // cursor values.
                return;
            }

            // pd holds each sample's pixel position. The readout interpolation below reuses it.
            PointF[] pd = new PointF[data.Count];
            //以下根据读取的历史记录，把窗格属性的历史数据在波形图上逐条对应点画下来
            try
            {
                //t2 - t1=时间长片段 data[] 读取的历史数据
                double n1 = (rect.Width * 1.0 / ((t2 - t1)));//n1 = 采集窗口的整个宽度 / （历史数据结束时间 - 起始时间）

                // X scales the tick offset by n1, which is pixels per tick. Y maps min to
                // rect.Bottom and max to rect.Y. E.g. min 12, max 30 and height 240 put the value
                // 21 at rect.Y + 120.
                for (int i = 0; i < data.Count; i++)
                {
                    pd[i].X = rect.X + (float)(data[i].X * n1);//曲线的X轴起点坐标X = 采集窗口的X轴起始坐标 + （历史数据第i个记录的时间 * n1）
                    pd[i].Y = rect.Y + (1 - (data[i].Y - min) / (max - min)) * rect.Height;//曲线的Y轴起点坐标Y = 采集窗口的Y轴起始坐标 + （1 - （历史记录属性值 - 最小值）/（最大值 - 最小值））* 采集窗口高度;
                }
                // Dot mode draws each point as a 2-pixel circle. Otherwise the points are joined
                // in list order.
                if (chkCurveDot.Checked)
                {
                    for (int i = 0; i < data.Count; i++)
                    {
                        g.DrawEllipse(pen2, pd[i].X, pd[i].Y, 2, 2);
                    }
                }
                else
                {
                    g.DrawLines(pen2, pd);
                }

            }
            catch (Exception e)
            {
                // A drawing exception is reported through ShowInfo, and painting goes on with the
                // readout.
                ShowInfo(MsgType.Error, e.Message, "DrawGraph");
            }

            // Restoring the clip lets the readout box draw outside the plot area.
            g.Clip = saveRegion;

            //以下是从波形图上鼠标移动至相应位置时可以显示出该位置的横竖坐标值结果
            if (Curve_X > 0)
            {
                f2 = new Font("宋体", 9);
                // Curve_X is in control coordinates, the same ones the mouse handlers store.
                g.DrawLine(new Pen(Color.Green), Curve_X, 0, Curve_X, rect.Height);//画出该位置的鼠标坐标线
                g.FillRectangle(new SolidBrush(Color.LightGoldenrodYellow), Curve_X - 65, 10, 130, 30);//画出代表所在位置的矩形
                g.DrawRectangle(new Pen(Color.Gray), Curve_X - 65, 10, 130, 30);//画出矩形边框
                sf1.Alignment = StringAlignment.Center;

                //换算结果：对应时间 = 起始时间 + （当前摆放位置横坐标 - 采集窗口的左边界横坐标）*（ 历史记录结束时间 - 历史记录起始时间）/ 采集窗口的宽度
                long tick = Curve_T1 + (long)((Curve_X - rect.X) * (t2 - t1) / (rect.Width));//计算标尺对应的时间
                // The value stays 0 if the cursor is right of every sample. Left of the second
                // sample, the first segment is extended to the cursor.
                float v2 = 0.0f;
                for (int i = 1; i < data.Count; i++)//循环遍历记录
                {
                    if (Curve_X < pd[i].X)//如果摆放位置横坐标小于该记录的曲线横坐标
                    {
                        //按前后两条记录之间的直线插值计算当前位置的属性值
                        float dxx = pd[i].X - pd[i - 1].X; float dD1 = data[i].Y - data[i - 1].Y;
                        // E.g. samples at x 100 and 140 with values 20 and 24 and the cursor at
                        // 110 give 20 + 4 * 10 / 40 = 21.
                        v2 = data[i - 1].Y + dD1 * (Curve_X - pd[i - 1].X) / dxx;
                        break;
                    }
                }
                //画出时间
                g.DrawString(JaldeDor.frmMain.GetIotDateTime(tick).ToString("yyyy-MM-dd HH:mm:ss"), f2,
                    new SolidBrush(Color.Black), new RectangleF(Curve_X - 63, 12, 126, 15), sf1);
                // Int properties (combo text "identifier(name:Int)") show no decimals.
                if (cmbCurve.Text.IndexOf(":Int)") > 0)
                {
                    g.DrawString(v2.ToString("F0"), f2, new SolidBrush(Color.Blue), new RectangleF(Curve_X - 60, 25, 120, 15), sf1);//在时间显示下面显示属性值
                }
                else
                {
                    g.DrawString(v2.ToString("F3"), f2, new SolidBrush(Color.Blue), new RectangleF(Curve_X - 60, 25, 120, 15), sf1);//在时间显示下面显示属性值
                }
                // Unless the readout is frozen, the position is cleared after drawing, so a
                // repaint without a new mouse move shows no readout.
                if (!IsCurveBarMoveFlag) Curve_X = 0;//重置横坐标参数为0
            }
        }
        private void picCurveBar_MouseMove(object sender, MouseEventArgs e)//在波形图上鼠标移动至相应位置时的功能实现
        {
            // A double-click freezes the readout and a click releases it.
            if (IsCurveBarMoveFlag == false)
            {
                // Inside the plot the position is stored and a repaint draws the readout there.
                if (Curve_Rect.Contains(e.X, e.Y))//如果鼠标当前坐标在采集窗口范围内
                {
                    Curve_X = e.X;
                    Curve_Y = e.Y;
                    picCurveBar.Refresh();
                }
                else if (e.Y < Curve_Rect.Y + Curve_Rect.Height)//如果鼠标坐标在矩形框高度范围内
                {
                    // Outside the plot but above its bottom edge, e.g. in the label margin, the
                    // readout is cleared. Moving below the plot triggers no repaint.
                    Curve_X = 0;
                    Curve_Y = 0;
                    picCurveBar.Refresh();
                }
            }
        }
        private void picCurveBar_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            IsCurveBarMoveFlag = true;
            // The last paint cleared the position, so the frozen readout is drawn at the click.
            if (Curve_Rect.Contains(e.X, e.Y)) { Curve_X = e.X; Curve_Y = e.Y; }
            picCurveBar.Refresh();
        }

        private void picCurveBar_MouseClick(object sender, MouseEventArgs e)
        {
            // A single click releases the freeze without repainting. The next move inside the plot
            // redraws.
            IsCurveBarMoveFlag = false;
        }
        //以上是曲线显示代码
        //画曲线结束

        #endregion == 数据 ==

        #region == 日志 ==
        private void btnGetLogs_Click(object sender, EventArgs e)
        {
            // The presets reach back 1, 4 or 8 hours from now. The custom choice covers whole
            // days.
            DateTime StartTime = DateTime.Now, EndTime = DateTime.Now;
            if (rbLogs1H.Checked)
            {
                StartTime = DateTime.Now.AddHours(-1);
            }
            else if (rbLogs4H.Checked)
            {
                StartTime = DateTime.Now.AddHours(-4);
            }
            else if (rbLogs8sH.Checked)
            {
                StartTime = DateTime.Now.AddHours(-8);
            }
            else if (rbLogsDT.Checked)
            {
                StartTime = new DateTime(dtpLogsStart.Value.Year, dtpLogsStart.Value.Month, dtpLogsStart.Value.Day, 0, 0, 0);
                EndTime = new DateTime(dtpLogsEnd.Value.Year, dtpLogsEnd.Value.Month, dtpLogsEnd.Value.Day, 23, 59, 59);
            }
            long t1 = JaldeDor.frmMain.GetIoTTick(StartTime);
            long t2 = JaldeDor.frmMain.GetIoTTick(EndTime);

            List<JaldeDor.IoT.Model.DeviceLogs_Data> dds = new List<JaldeDor.IoT.Model.DeviceLogs_Data>();
            this.Cursor = Cursors.WaitCursor;//转圈忙状态

            JaldeDor.IoT.Model.Device_Data dd = GetDeviceData("");
            if (dd == null) { this.Cursor = Cursors.Arrow; return; }
            // For both filters, combo index 0 maps to -1 and any other index n maps to n - 1.
            dds = GetLogsData(dd, StartTime, EndTime, cmbDeviceInfoType.SelectedIndex == 0 ? -1 : cmbDeviceInfoType.SelectedIndex - 1, cmbDeviceCommType.SelectedIndex == 0 ? -1 : cmbDeviceCommType.SelectedIndex - 1);
            lvLogs.Items.Clear();
            // 设置模式名
            string[] typeNames = new string[] { "属性", "事件", "服务", "未知" };
            for (int i = 0; i < dds.Count; i++)
            {
                // GetLogsData already reverses the fetch order, and inserting at index 0 reverses
                // it again, so rows appear in the order the pages and items were fetched.
                ListViewItem lvi = lvLogs.Items.Insert(0, JaldeDor.frmMain.GetIotDateTime(dds[i].time.Value).ToString("yyyy-MM-dd HH:mm:ss"));
                // infoType 0 to 3 selects property, event, service or unknown.
                lvi.SubItems.Add(typeNames[dds[i].infoType.Value]);
                // commType 1 shows as uplink, and any other value as downlink.
                lvi.SubItems.Add(dds[i].commType.Value == 1 ? "上行" : "下行");
                lvi.SubItems.Add(dds[i].messageId);
                lvi.SubItems.Add(dds[i].content);
                lvi.SubItems.Add(dds[i].topic);
            }

            this.Cursor = Cursors.Arrow;//正常箭头状态
        }

        /// <summary>
        /// Fetches up to 10 pages of 100 rows.
        /// </summary>
        List<JaldeDor.IoT.Model.DeviceLogs_Data> GetLogsData(JaldeDor.IoT.Model.Device_Data dd, DateTime StartTime, DateTime EndTime, int infoType, int commType)
        {

            List<JaldeDor.IoT.Model.DeviceLogs_Data> dds = new List<JaldeDor.IoT.Model.DeviceLogs_Data>();

            long t1 = JaldeDor.frmMain.GetIoTTick(StartTime);
            long t2 = JaldeDor.frmMain.GetIoTTick(EndTime);
            JaldeDor.IoT.Model.QueryDeviceLogsListResponse r = null;
            // currentPage is post-incremented inside the call, so afterwards it already names the
            // next page. round counts the pages fetched, up to 10.
            int currentPage = 1, round = 0;
            do
            {
                ShowInfo(MsgType.Info, "正在查询设备 " + dd.deviceName + "日志数据 当前页 = " + currentPage.ToString(), "CydeVo");
                r = iot.QueryDeviceLogsList(dd.iotId, t1, t2, currentPage++, pageSize: 100, asc: 0, infoType: infoType, commType: commType);
                ShowIoTError();
                if (r != null && r.code == "200")
                {
                    for (int i = 0; i < r.data.list.Count; i++)
                    {
                        JaldeDor.IoT.Model.DeviceLogs_Data d = r.data.list[i];
                        // Inserting at 0 reverses the order: pages A1, A2 and B1, B2 give B2, B1,
                        // A2, A1.
                        dds.Insert(0, d);
                    }
                    // The loop stops once the next page number passes pageCount. E.g. with
                    // pageCount 3 it returns after page 3, when currentPage is 4.
                    if (currentPage > r.data.pageCount) return dds;
                }
                else
                {
                    // currentPage - 1 is the page that failed. Rows from earlier pages are still
                    // returned.
                    ShowInfo(MsgType.Alarm, "获取设备日志失败(currentPage = " + (currentPage - 1).ToString() + ")", "CydeVo");
                    return dds;
                }
            } while (++round < 10);
            // This is reached only after ten successful pages with more still left, so r is the
            // tenth page's response.
            ShowInfo(MsgType.Alarm, "数据量太大，仅显示10页1000条数据(总" + r.data.pageCount.ToString() + "页)", "CydeVo");

            return dds;
        }

        private void chkCurveDot_CheckedChanged(object sender, EventArgs e)
        {
            // Switching between dots and lines needs only a repaint from the stored curve data.
            picCurveBar.Refresh();
        }
        #endregion == 日志 ==

        private void btnDeleteDevice_Click(object sender, EventArgs e)//删除设备操作功能
        {
            // Tree edits below assume the plain device tree, not the gateway topology.
            if (chkTopo.Checked)
            {
                MessageBox.Show("请在非网关拓扑模式下操作!", this.Name, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // txtDeviceId is used only in the prompt and messages. The request uses the iotId from
            // GetDeviceData.
            if (MessageBox.Show("确认要删除" + this.txtDeviceId.Text + "设备吗?", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes)
            {
                return;
            }
            JaldeDor.IoT.Model.Device_Data dd = GetDeviceData("");
            if (dd == null) return;
            JaldeDor.IoT.Model.DeleteDeviceResponse r = iot.DeleteDevice(dd.iotId);
            ShowIoTError();
            if (r != null)
            {
                if (r.code == "200")
                {
                    ShowInfo(MsgType.Info, "删除设备" + this.txtDeviceId.Text + "成功", "CydeVo");
                    // After the node is removed, SelectedNode is checked again: a remaining
                    // selection gets its panel loaded, and otherwise no panel is shown.
                    this.tvItem.SelectedNode.Parent.Nodes.Remove(this.tvItem.SelectedNode);
                    if (this.tvItem.SelectedNode != null)
                    {
                        TreeNodeSelect(this.tvItem.SelectedNode);
                    }
                    else
                    {
                        ShowPanel(PanelType.None);
                    }
                }
                else
                {
                    ShowInfo(MsgType.Alarm, "删除设备" + this.txtDeviceId.Text + "失败", "CydeVo");
                }
            }
            else
            {
                ShowInfo(MsgType.Alarm, "删除设备" + this.txtDeviceId.Text + "失败", "CydeVo");
            }
        }

        private void btnDisableThing_Click(object sender, EventArgs e)
        {
            if (chkTopo.Checked)
            {
                MessageBox.Show("请在非网关拓扑模式下操作!", this.Name, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (MessageBox.Show("确认要禁用" + this.txtDeviceId.Text + "设备吗?", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes)
            {
                return;
            }

            JaldeDor.IoT.Model.Device_Data dd = GetDeviceData("");
            if (dd == null) return;
            JaldeDor.IoT.Model.DisableDeviceResponse r = iot.DisableDevice(dd.iotId);
            ShowIoTError();
            if (r != null)
            {
                if (r.code == "200")
                {
                    ShowInfo(MsgType.Info, "禁用设备" + this.txtDeviceId.Text + "成功", "CydeVo");
                    // Reselecting the node reloads the panel with the new state.
                    TreeNodeSelect(this.tvItem.SelectedNode);
                }
                else
                {
                    ShowInfo(MsgType.Alarm, "禁用设备" + this.txtDeviceId.Text + "失败", "CydeVo");
                }
            }
            else
            {
                // A null response gets the same alarm as a failure code.
                ShowInfo(MsgType.Alarm, "禁用设备" + this.txtDeviceId.Text + "失败", "CydeVo");
            }
        }

        private void btnEnableThing_Click(object sender, EventArgs e)//启用设备
        {
            if (chkTopo.Checked)
            {
                MessageBox.Show("请在非网关拓扑模式下操作!", this.Name, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (MessageBox.Show("确认要启用" + this.txtDeviceId.Text + "设备吗?", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes)
            {
                return;
            }

            JaldeDor.IoT.Model.Device_Data dd = GetDeviceData("");
            if (dd == null) return;
            // The flow matches disabling: topology check, confirmation, device lookup, then a
            // reload of the node on code "200".
            JaldeDor.IoT.Model.EnableDeviceResponse r = iot.EnableDevice(dd.iotId);
            ShowIoTError();
            if (r != null)
            {
                if (r.code == "200")
                {
                    ShowInfo(MsgType.Info, "启用设备" + this.txtDeviceId.Text + "成功", "CydeVo");
                    TreeNodeSelect(this.tvItem.SelectedNode);
                }
                else
                {
                    ShowInfo(MsgType.Alarm, "启用设备" + this.txtDeviceId.Text + "失败", "CydeVo");
                }
            }
            else
            {
                ShowInfo(MsgType.Alarm, "启用设备" + this.txtDeviceId.Text + "失败", "CydeVo");
            }
        }
    }
}
