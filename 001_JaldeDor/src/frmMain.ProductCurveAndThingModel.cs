/*
 * Draws a multi-curve time chart with axes, a legend and a hover crosshair, and handles editing
 * and publishing of a thing model shown as a tree, launching a device simulator, and exporting
 * device quaternary text. DrawGraphH gets a Graphics, a plot rectangle, value bounds, a time span
 * and one point list per curve. The mouse handlers store the cursor in Curve_X and Curve_Y and set
 * IsCurveBarMoveFlag, then refresh picPCurveBar so the crosshair at the end of DrawGraphH follows
 * or freezes. The thing-model handlers share lstThingModel and currentThingModel: loading fills
 * the text boxes and rebuilds the tree through SetThingModel, deleting a property rewrites the
 * model JSON, and publishing sends an update or a create and then reloads. The pink colour of
 * lblThingModelState is the shared marker for unpublished edits.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.IO;
using System.Text.RegularExpressions;
using JaldeDor.IoT;
using JaldeDor.IoT.Model;
namespace JaldeDor
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Plots each list in data as one curve. Point X values are time offsets from t1 scaled
        /// across rect, and Y values map the range min..max onto rect from bottom to top. A min of
        /// float.MaxValue or a max of float.MinValue means no sample set that bound. The order is
        /// axes, ticks and labels, then curves inside a clip, then a legend to the right of rect,
        /// then the crosshair when Curve_X is set.
        /// </summary>
        private void DrawGraphH(Graphics g, Rectangle rect, float min, float max, long t1, long t2, List<List<PointF>> data)
        {
            // No sample set the bounds: fall back to a 0..100 axis.
            if (min == float.MaxValue)
            {
                min = 0;
            }
            if (max == float.MinValue)
            {
                max = 100;
            }
            // PGetCurve_SelectIndex is one-based; 0 means no curve is selected.
            if (PGetCurve_SelectIndex > data.Count)
            {
                PGetCurve_SelectIndex = data.Count;
            }
            if (data == null || data.Count == 0)
            {
                return;
            }
            // Ticks, axes and labels share this light-blue pen, 3 px wide.
            Pen axisPen = new Pen(Color.FromArgb(135, 201, 241), 3);
            Font font = new Font("微软雅黑", 12f);
            // font2 is replaced later by a 9-pt font for the crosshair box.
            Font font2 = new Font("微软雅黑", 12f);
            StringFormat stringFormat = new StringFormat();
            stringFormat.LineAlignment = StringAlignment.Center;
            stringFormat.Alignment = StringAlignment.Near;
            // Ten ticks on the time axis, each a tenth of the width apart. The division is
            // integer, so a width of 805 gives a spacing of 80. The first tick is at rect.X.
            float spacing = rect.Width / 10;
            float x = rect.X;
            for (int i = 0; i < 10; i++)
            {
                // Each time tick runs from just inside the bottom edge to 9 px below it.
                g.DrawLine(axisPen, x, rect.Bottom - 1, x, rect.Bottom + 9);
                x += spacing;
            }
            // t1 and t2 are converted by GetIotDateTime and printed under the axis as date-time
            // strings.
            g.DrawString(GetIotDateTime(t1).ToString("yyyy-MM-dd HH:mm:ss"), font2, new SolidBrush(Color.FromArgb(135, 201, 241)), new RectangleF(rect.X, rect.Bottom + 20, 170f, 18f), stringFormat);
            g.DrawString(GetIotDateTime(t2).ToString("yyyy-MM-dd HH:mm:ss"), font2, new SolidBrush(Color.FromArgb(135, 201, 241)), new RectangleF(rect.Width - 100, rect.Bottom + 20, 170f, 18f), stringFormat);
            stringFormat.Alignment = StringAlignment.Far;
            // These defaults hold when the range is 0.01 or less: five steps of (max-min)/5,
            // labels with three decimals, and min and max left as given.
            string format = "F3";
            int steps = 5;
            // Widen the axis to whole steps, with at most 5 divisions.
            float step = (max - min) / steps;
            // Worked example: min 3.4 and max 12.7 give a range of 9.3, so steps starts at 9 and
            // is capped to 5. min is floored to 3, and step is (int)(9.7/5) = 1. The loop then
            // counts 10 steps and sets max to 13, so the labels run from 13 down to 3.
            if (max - min > 1f)
            {
                steps = (int)(max - min);
                if (steps > 5)
                {
                    steps = 5;
                }
                format = "F0";
                min = (float)Math.Floor(min);
                // The cast truncates the step to a whole number. The step count found by the loop
                // below can therefore be larger than 5.
                step = (int)((max - min) / steps);
                if (step < 1f)
                {
                    step = 1f;
                }
                float top = min;
                steps = 0;
                // The loop counts steps from min until it reaches max. max then becomes the first
                // step boundary at or above itself, so the top label is a round value.
                while (top < max)
                {
                    steps++;
                    top += step;
                }
                max = top;
            }
            else if (max - min > 0.1)
            {
                // For a range between 0.1 and 1, min is floored to one decimal (0.237 becomes 0.2)
                // and labels use one decimal. Here step is the range split evenly over the step
                // count, with 0.1 as its lower limit.
                steps = (int)((max - min) * 10f);
                if (steps > 5)
                {
                    steps = 5;
                }
                format = "F1";
                min = (float)(Math.Floor(min * 10f) / 10.0);
                step = (float)((max - min) * 1.0 / steps);
                if (step < 0.1)
                {
                    step = 0.1f;
                }
                float top = min;
                steps = 0;
                while (top < max)
                {
                    steps++;
                    top += step;
                }
                max = top;
            }
            else if (max - min > 0.01)
            {
                // For a range between 0.01 and 0.1, the same method works at two decimals. For
                // example, a min of 0.0537 is floored to 0.05.
                steps = (int)((max - min) * 100f);
                if (steps > 5)
                {
                    steps = 5;
                }
                format = "F2";
                min = (float)(Math.Floor(min * 100f) / 100.0);
                step = (float)((max - min) * 1.0 / steps);
                if (step < 0.01)
                {
                    step = 0.01f;
                }
                float top = min;
                steps = 0;
                while (top < max)
                {
                    steps++;
                    top += step;
                }
                max = top;
            }
            stringFormat.Alignment = StringAlignment.Far;
            // rect.Height and steps are both ints, so this is integer division: a height of 203
            // over 5 steps gives 40 px.
            spacing = rect.Height / steps;
            float position = rect.Bottom;
            float label = max;
            // Tick j sits (steps - j) spacings above the bottom, so j = 0 is the top tick. Its
            // label is max, and each later label is lower by step.
            for (int j = 0; j < steps + 1; j++)
            {
                position = rect.Bottom - spacing * (steps - j);
                // Each value tick reaches 9 px left of the axis. Its label is right-aligned in a
                // 60 px box that ends 10 px left of the axis.
                g.DrawLine(axisPen, rect.X - 9, position, rect.X + 1, position);
                g.DrawString(label.ToString(format), font, new SolidBrush(Color.FromArgb(135, 201, 241)), new RectangleF(rect.X - 70, position - 9f, 60f, 18f), stringFormat);
                label -= step;
            }
            g.DrawLine(axisPen, rect.X, rect.Y, rect.X, rect.Bottom);
            g.DrawLine(axisPen, rect.X, rect.Bottom, rect.Right, rect.Bottom);
            // The incoming clip is kept so it can be restored before the crosshair is drawn.
            Region renderingClip = g.Clip;
            // Clip one pixel inside the axes so curves cannot paint over them.
            g.Clip = new Region(new Rectangle(rect.X + 1, rect.Y + 1, rect.Width - 2, rect.Height - 2));
            // The plot area is filled with a vertical gradient: fully transparent at the top,
            // fading into a translucent colour at the bottom.
            LinearGradientBrush brush = new LinearGradientBrush(rect, Color.FromArgb(0, 0, 0, 0), Color.FromArgb(30, 163, 252, 70), LinearGradientMode.Vertical);
            g.FillRectangle(brush, rect);
            // max == min would divide by zero in the Y mapping below.
            if (max == min)
            {
                return;
            }
            // Pixels per time unit; point X values are already offsets from t1.
            double scaleX = rect.Width * 1.0 / (t2 - t1);
            Color[] colors = new Color[PGetCurve_Count];
            int red = 255;
            int blue = 255;
            int green = 255;
            // Six colours per pass, so PGetCurve_Count must be a multiple of 6.
            for (int k = 0; k < colors.Length; k += 6)
            {
                // Each pass lowers one channel by 80, taking red, green and blue in turn. Pass 0
                // lowers red to 175, pass 1 green to 175, pass 2 blue to 175, and pass 3 red to
                // 95. A channel that falls below 0 wraps to 245.
                if (k / 6 % 3 == 0)
                {
                    red -= 80;
                }
                if (k / 6 % 3 == 1)
                {
                    green -= 80;
                }
                if (k / 6 % 3 == 2)
                {
                    blue -= 80;
                }
                if (red < 0)
                {
                    red = 245;
                }
                if (green < 0)
                {
                    green = 245;
                }
                if (blue < 0)
                {
                    blue = 245;
                }
                // The six slots take green, blue, red, red+green, red+blue and green+blue from the
                // current channel values, all fully opaque.
                colors[k] = Color.FromArgb(0, green, 0);
                colors[k + 1] = Color.FromArgb(0, 0, blue);
                colors[k + 2] = Color.FromArgb(red, 0, 0);
                colors[k + 3] = Color.FromArgb(red, green, 0);
                colors[k + 4] = Color.FromArgb(red, 0, blue);
                colors[k + 5] = Color.FromArgb(0, green, blue);
            }
            // While a legend row is held down, only the selected curve is drawn.
            if (!PCurveBar_MouseDown_Flag || tmrDrawCurve.Enabled)
            {
                for (int l = 0; l < data.Count; l++)
                {
                    // Curves with an index at or past PGetCurve_Count are not drawn. They are also
                    // left out of the legend loop below.
                    if (l >= PGetCurve_Count)
                    {
                        break;
                    }
                    // DrawLines needs at least two points, so empty and single-point lists are
                    // skipped.
                    if (data[l] != null && data[l].Count > 1)
                    {
                        Pen curvePen = new Pen(colors[l]);
                        PointF[] points = new PointF[data[l].Count];
                        for (int m = 0; m < data[l].Count; m++)
                        {
                            points[m].X = rect.X + (float)(data[l][m].X * scaleX);
                            // Worked example: with min 0, max 100, rect.Y 20 and a height of 200,
                            // a value of 25 maps to 20 + 0.75 * 200 = 170.
                            points[m].Y = rect.Y + (1f - (data[l][m].Y - min) / (max - min)) * rect.Height;
                        }
                        try
                        {
                            if (chkPCurveDot.Checked)
                            {
                                for (int n = 0; n < data[l].Count; n++)
                                {
                                    // In dot mode, each sample is marked by a 2 px ellipse whose
                                    // top-left corner is the point.
                                    g.DrawEllipse(curvePen, points[n].X, points[n].Y, 2f, 2f);
                                }
                            }
                            else
                            {
                                g.DrawLines(curvePen, points);
                            }
                        }
                        catch (Exception ex)
                        {
                            // Drawing errors are reported through ShowInfo instead of escaping the
                            // paint call, and the remaining curves still get drawn.
                            ShowInfo(MsgType.Error, ex.Message, "DrawGraphH");
                        }
                    }
                }
            }
            // The selected curve is drawn last so it stays on top.
            if (!tmrDrawCurve.Enabled && PGetCurve_SelectIndex > 0 && data[PGetCurve_SelectIndex - 1].Count > 1)
            {
                Pen selectedPen = new Pen(colors[PGetCurve_SelectIndex - 1]);
                PointF[] selectedPoints = new PointF[data[PGetCurve_SelectIndex - 1].Count];
                for (int m = 0; m < data[PGetCurve_SelectIndex - 1].Count; m++)
                {
                    selectedPoints[m].X = rect.X + (float)(data[PGetCurve_SelectIndex - 1][m].X * scaleX);
                    selectedPoints[m].Y = rect.Y + (1f - (data[PGetCurve_SelectIndex - 1][m].Y - min) / (max - min)) * rect.Height;
                }
                try
                {
                    if (chkPCurveDot.Checked)
                    {
                        for (int n = 0; n < data[PGetCurve_SelectIndex - 1].Count; n++)
                        {
                            g.DrawEllipse(selectedPen, selectedPoints[n].X, selectedPoints[n].Y, 2f, 2f);
                        }
                    }
                    else
                    {
                        g.DrawLines(selectedPen, selectedPoints);
                    }
                }
                catch (Exception ex)
                {
                    ShowInfo(MsgType.Error, ex.Message, "DrawGraphH");
                }
            }
            // The legend lies outside the plot clip, so the clip is moved to its strip.
            g.Clip = new Region(new RectangleF(rect.X + rect.Width, rect.Y, 122f, rect.Height + 40));
            Font font3 = new Font("宋体", 9f);
            for (int l = 0; l < data.Count; l++)
            {
                if (l >= PGetCurve_Count)
                {
                    break;
                }
                // Each legend row is 15 px tall and holds a 10x10 swatch in the curve's colour,
                // followed by the device text. PGetCurve_DeviceInfo must have an entry for every
                // row drawn.
                g.FillRectangle(new SolidBrush(colors[l]), new RectangleF(rect.X + rect.Width + 5, rect.Y + l * 15, 10f, 10f));
                if (l == PGetCurve_SelectIndex - 1)
                {
                    // The selected row is highlighted with a blue box sized to the measured text,
                    // with the text in white.
                    Size size = TextRenderer.MeasureText(GetDeviceText(PGetCurve_DeviceInfo[l], showStatus: false), font3);
                    g.FillRectangle(new SolidBrush(Color.Blue), new RectangleF(rect.X + rect.Width + 18, rect.Y + l * 15, size.Width, 12f));
                    g.DrawString(GetDeviceText(PGetCurve_DeviceInfo[l], showStatus: false), font3, new SolidBrush(Color.White), rect.X + rect.Width + 18, rect.Y + l * 15);
                }
                else
                {
                    g.DrawString(GetDeviceText(PGetCurve_DeviceInfo[l], showStatus: false), font3, new SolidBrush(Color.Black), rect.X + rect.Width + 18, rect.Y + l * 15);
                }
            }
            g.Clip = renderingClip;
            // A Curve_X of 0 means no crosshair. The mouse handlers set a nonzero value only for
            // points inside Curve_Rect.
            if (Curve_X > 0f)
            {
                font2 = new Font("宋体", 9f);
                g.DrawLine(new Pen(Color.Green), Curve_X, 0f, Curve_X, rect.Height);
                g.DrawLine(new Pen(Color.LightGray), rect.X, Curve_Y, rect.X + rect.Width, Curve_Y);
                // The readout box is 130 x 30 px, centred on Curve_X near the top of the control.
                g.FillRectangle(new SolidBrush(Color.LightGoldenrodYellow), Curve_X - 65f, 10f, 130f, 30f);
                g.DrawRectangle(new Pen(Color.Gray), Curve_X - 65f, 10f, 130f, 30f);
                stringFormat.Alignment = StringAlignment.Center;
                // The time under the cursor is found by linear interpolation. With rect.X 50, a
                // width of 800, t1 1000, t2 9000 and Curve_X 450, it is 1000 + 400 * 8000 / 800 =
                // 5000.
                long v = (long)(t1 + (Curve_X - rect.X) * (t2 - t1) / rect.Width);
                g.DrawString(GetIotDateTime(v).ToString("yyyy-MM-dd HH:mm:ss"), font2, new SolidBrush(Color.Black), new RectangleF(Curve_X - 63f, 12f, 126f, 15f), stringFormat);
                // This uses the adjusted min and max, so the readout matches the drawn scale. With
                // rect.Y 20, a height of 200 and Curve_Y 70, the value is min + 0.75 * (max -
                // min).
                float value = min + (rect.Height - (Curve_Y - rect.Y)) / rect.Height * (max - min);
                g.DrawString(value.ToString("F2"), font2, new SolidBrush(Color.Blue), new RectangleF(Curve_X - 60f, 25f, 120f, 15f), stringFormat);
                // Unless frozen by a double-click, the position is cleared after each draw. The
                // crosshair then shows only until a repaint that has no new mouse move.
                if (!IsCurveBarMoveFlag) Curve_X = 0f;
            }
        }
        /// <summary>
        /// The chart is redrawn at once, switching between line and dot mode.
        /// </summary>
        private void chkPCurveDot_CheckedChanged(object sender, EventArgs e)
        {
            picPCurveBar.Refresh();
        }
        /// <summary>
        /// When not frozen, the crosshair follows the mouse inside Curve_Rect. It is cleared when
        /// the mouse is outside that rectangle but above its bottom edge, such as over the labels
        /// or legend. Below the rectangle nothing changes.
        /// </summary>
        private void picPCurveBar_MouseMove(object sender, MouseEventArgs e)
        {
            if (!IsCurveBarMoveFlag)
            {
                if (Curve_Rect.Contains(e.X, e.Y))
                {
                    Curve_X = e.X;
                    Curve_Y = e.Y;
                    picPCurveBar.Refresh();
                }
                else if (e.Y < Curve_Rect.Y + Curve_Rect.Height)
                {
                    Curve_X = 0f;
                    Curve_Y = 0f;
                    picPCurveBar.Refresh();
                }
            }
        }
        /// <summary>
        /// A single click unfreezes the crosshair. WinForms raises MouseClick before
        /// MouseDoubleClick, so a double-click still ends with the crosshair frozen.
        /// </summary>
        private void picPCurveBar_MouseClick(object sender, MouseEventArgs e)
        {
            IsCurveBarMoveFlag = false;
        }
        private void picPCurveBar_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            IsCurveBarMoveFlag = true;
            // The last draw cleared the position, so the frozen crosshair is drawn at the click.
            if (Curve_Rect.Contains(e.X, e.Y)) { Curve_X = e.X; Curve_Y = e.Y; }
            picPCurveBar.Refresh();
        }
        private void btnBroadcast_Click(object sender, EventArgs e)
        {
        }
        private void chkSubscribeBroadcast_CheckedChanged(object sender, EventArgs e)
        {
            txtBroadcastCode.ReadOnly = !chkProjectBroadcast.Checked;
        }
        /// <summary>
        /// Loads the selected thing model into the editor fields and tree, then marks the state
        /// normal and disables publishing. Publishing calls this with a new object so that the
        /// model is fetched again.
        /// </summary>
        private void btnQueryThingModel_Click(object sender, EventArgs e)
        {
            // The pink colour marks unpublished edits, which a reload would overwrite.
            if (lblThingModelState.ForeColor == Color.FromArgb(255, 128, 128) && MessageBox.Show("刷新物模型，将覆盖当前已经修改的内容，继续操作吗？", Name, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.Cancel)
            {
                return;
            }
            // An out-of-range selection, including -1 for none, leaves the editor untouched.
            if (cmbThingModel.SelectedIndex >= 0 && cmbThingModel.SelectedIndex < lstThingModel.Count)
            {
                ThingModel_Data thingModel_Data = lstThingModel[cmbThingModel.SelectedIndex];
                // A null sender reloads from the cached list; any other fetches the model from the server.
                if (sender != null)
                {
                    QueryThingModelResponse queryThingModelResponse = iot.QueryThingModel(thingModel_Data.thingModelId, "");
                    ShowIoTError();
                    // ShowIoTError runs whatever the result. If the request fails, the cached
                    // entry is shown as it is.
                    if (queryThingModelResponse != null && queryThingModelResponse.code == "200")
                    {
                        thingModel_Data = queryThingModelResponse.data;
                        // The fresh copy replaces the cached list entry, so later loads and
                        // deletes see it.
                        lstThingModel[cmbThingModel.SelectedIndex] = thingModel_Data;
                    }
                }
                JaldeDor.IoT.Core.ThingModel thingModelJson = thingModel_Data.thingModelJson;
                txtThingModel.Text = JsonConvert.SerializeObject(thingModelJson);
                txtThingModelName.Text = thingModel_Data.thingModelName;
                txtThingModelId.Text = thingModel_Data.thingModelId;
                // When the description itself has the a.b.c version form, the version box shows
                // 1.0.0 instead of thingModelVersion.
                if (Regex.IsMatch(thingModel_Data.thingModelDesc, "^\\d+\\.\\d+\\.\\d+$"))
                {
                    txtThingModelVersion.Text = "1.0.0";
                }
                else
                {
                    txtThingModelVersion.Text = thingModel_Data.thingModelVersion;
                }
                txtThingModelDesc.Text = thingModel_Data.thingModelDesc;
                // createTime and updateTime must have values, because .Value on an empty Nullable
                // throws InvalidOperationException.
                lblCreateTime.Text = "创建时间：" + WeldaVo.GetIotDateTime(thingModel_Data.createTime.Value).ToString("yyyy-MM-dd HH:mm:ss");
                lblUpdateTime.Text = "更新时间：" + WeldaVo.GetIotDateTime(thingModel_Data.updateTime.Value).ToString("yyyy-MM-dd HH:mm:ss");
                // Tag "1" tells the checkbox handlers that the change comes from loading.
                btnQueryThingModel.Tag = "1";
                chkEvent.Checked = thingModelJson.eventEnabled.Value;
                chkService.Checked = thingModelJson.serviceEnabled.Value;
                btnQueryThingModel.Tag = "0";
                // The tree is rebuilt from this model. currentThingModel then becomes the entry
                // that later deletes and publishing work on.
                SetThingModel(thingModelJson);
                lblThingModelState.Text = "物模型状态：正常";
                lblThingModelState.ForeColor = lblCreateTime.ForeColor;
                btnPublishThingModel.Enabled = false;
                currentThingModel = thingModel_Data;
            }
        }
        /// <summary>
        /// Rebuilds tvTLS from scratch: a root node with fixed Property, Event and Server groups. A
        /// null model leaves the groups empty, and a non-null model must have a non-null properties
        /// array. Property nodes are keyed by identifier, which the delete and select handlers use
        /// to find the property again. Event and service children are fixed entries, and only the
        /// group labels show the enabled flags.
        /// </summary>
        private void SetThingModel(JaldeDor.IoT.Core.ThingModel tls)
        {
            tvTLS.Nodes.Clear();
            TreeNode treeNode = tvTLS.Nodes.Add("YFIoTTLS", "物模型", "MainGroup", "MainGroup");
            TreeNode treeNode2 = treeNode.Nodes.Add("Property", "属性", "Project", "Project");
            TreeNode treeNode3 = treeNode.Nodes.Add("Event", "事件", "Project", "Project");
            TreeNode treeNode4 = treeNode.Nodes.Add("Server", "服务", "Project", "Project");
            if (tls != null)
            {
                for (int i = 0; i < tls.properties.Length; i++)
                {
                    treeNode2.Nodes.Add(tls.properties[i].identifier, tls.properties[i].name + "(" + tls.properties[i].identifier + ")", "Property", "Property");
                }
                treeNode3.Text = "事件(" + (tls.eventEnabled.Value ? "启用" : "禁用") + ")";
                treeNode3.Nodes.Add("Event_Info_Device", "设备信息(Info)", "Info", "Info");
                treeNode3.Nodes.Add("Event_Alert_Device", "设备告警(Alert)", "Alarm", "Alarm");
                treeNode3.Nodes.Add("Event_Error_Device", "设备故障(Error)", "Error", "Error");
                treeNode4.Text = "服务(" + (tls.serviceEnabled.Value ? "启用" : "禁用") + ")";
                treeNode4.Nodes.Add("Server_Control_Device", "控制(Control)", "Server", "Server");
                treeNode4.Nodes.Add("Server_Parameter_Device", "参数(Parameter)", "Server_Parameter", "Server_Parameter");
            }
            treeNode.ExpandAll();
        }
        /// <summary>
        /// Removes the selected property from the model being edited, after a Yes/No confirmation.
        /// </summary>
        private void btnDeleteThingModelItem_Click(object sender, EventArgs e)
        {
            // Chooses which model to edit. The combo's entry is used when no model is current, or
            // when the current model's id is a key in dicThingModelData.
            if (currentThingModel == null)
            {
                if (cmbThingModel.SelectedIndex >= 0 && cmbThingModel.SelectedIndex < lstThingModel.Count)
                {
                    currentThingModel = lstThingModel[cmbThingModel.SelectedIndex];
                }
            }
            else if (dicThingModelData.ContainsKey(currentThingModel.thingModelId) && cmbThingModel.SelectedIndex >= 0 && cmbThingModel.SelectedIndex < lstThingModel.Count)
            {
                currentThingModel = lstThingModel[cmbThingModel.SelectedIndex];
            }
            // Only a level-2 node under Property qualifies, and any answer other than No goes
            // ahead.
            if (tvTLS.SelectedNode != null && tvTLS.SelectedNode.Level == 2 && tvTLS.SelectedNode.Parent.Name == "Property" && MessageBox.Show("确定要删除 " + tvTLS.SelectedNode.Name + " 吗?", Name, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.No)
            {
                // Rebuild the model JSON without the selected property (nodes are named by identifier).
                string text = "{\"properties\":[";
                for (int i = 0; i < currentThingModel.thingModelJson.properties.Length; i++)
                {
                    if (!(currentThingModel.thingModelJson.properties[i].identifier == tvTLS.SelectedNode.Name))
                    {
                        text = text + JsonConvert.SerializeObject(currentThingModel.thingModelJson.properties[i]) + ",";
                    }
                }
                // TrimEnd drops the trailing comma, and if no properties remain the result is an
                // empty array. The enabled flags come from the checkboxes, not from the stored
                // model.
                text = text.TrimEnd(',');
                text += "]";
                text = text + ",\"eventEnabled\":" + (chkEvent.Checked ? "true" : "false");
                text = text + ",\"serviceEnabled\":" + (chkService.Checked ? "true" : "false");
                text += "}";
                // Deserialising creates a new model object that holds only the three keys written
                // above. Any other ThingModel fields keep their defaults.
                currentThingModel.thingModelJson = (JaldeDor.IoT.Core.ThingModel)JsonConvert.DeserializeObject(text, typeof(JaldeDor.IoT.Core.ThingModel));
                SetThingModel(currentThingModel.thingModelJson);
                // The pink colour set here is what btnQueryThingModel_Click checks before it
                // overwrites edits.
                lblThingModelState.Text = "物模型状态：已修改";
                lblThingModelState.ForeColor = Color.FromArgb(255, 128, 128);
                btnPublishThingModel.Enabled = true;
            }
        }
        /// <summary>
        /// Requires a name and an a.b.c version. If txtThingModelId matches an id in lstThingModel,
        /// the model is updated; otherwise it is created. Both send currentThingModel's JSON
        /// together with the text box fields.
        /// </summary>
        private void btnPublishThingModel_Click(object sender, EventArgs e)
        {
            if (txtThingModelName.Text.Length == 0)
            {
                MessageBox.Show("物模型名称不能为空", Name, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (!Regex.IsMatch(txtThingModelVersion.Text, "^\\d+\\.\\d+\\.\\d+$"))
            {
                MessageBox.Show("物模型版本格式不对(形如：1.0.0)", Name, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // flag becomes true when the id is already listed, which chooses update over create.
            // The comparison is ordinal and case-sensitive.
            bool flag = false;
            for (int i = 0; i < lstThingModel.Count; i++)
            {
                if (lstThingModel[i].thingModelId == txtThingModelId.Text)
                {
                    flag = true;
                    break;
                }
            }
            if (MessageBox.Show("确认要" + (flag ? "更新" : "新建") + txtThingModelName.Text + "物模型吗?", Name, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
            if (flag)
            {
                UpdateThingModelResponse updateThingModelResponse = iot.UpdateThingModel(txtThingModelId.Text, JsonConvert.SerializeObject(currentThingModel.thingModelJson), txtThingModelName.Text, txtThingModelVersion.Text, txtThingModelDesc.Text, "");
                ShowIoTError();
                if (updateThingModelResponse != null && updateThingModelResponse.code == "200")
                {
                    ShowInfo(MsgType.Info, "更新" + txtThingModelName.Text + "物模型成功", "CydeVo");
                    // The colour is reset before reloading so that the reload does not ask to
                    // confirm overwriting edits.
                    lblThingModelState.ForeColor = lblCreateTime.ForeColor;
                    // A non-null sender makes the reload fetch from the server.
                    btnQueryThingModel_Click(new object(), null);
                }
            }
            else
            {
                CreateThingModelResponse createThingModelResponse = iot.CreateThingModel(txtThingModelId.Text, JsonConvert.SerializeObject(currentThingModel.thingModelJson), txtThingModelName.Text, txtThingModelVersion.Text, txtThingModelDesc.Text, "");
                ShowIoTError();
                if (createThingModelResponse != null && createThingModelResponse.code == "200")
                {
                    ShowInfo(MsgType.Info, "创建" + txtThingModelName.Text + "物模型成功", "CydeVo");
                    lblThingModelState.ForeColor = lblCreateTime.ForeColor;
                    // cmbThingModel.Tag carries the new id while btnThingModelRefresh_Click runs
                    // and is cleared afterwards.
                    cmbThingModel.Tag = txtThingModelId.Text;
                    btnThingModelRefresh_Click(null, null);
                    cmbThingModel.Tag = "";
                }
            }
        }
        /// <summary>
        /// Collects the checked child devices of the selected product node and pairs them with the
        /// product's thing model and MQTT TCP address. That bundle is written as JSON to a temp
        /// file, and the simulator is started with the file path as its argument. tvItem must have
        /// a selected node.
        /// </summary>
        private void btnProductStartSimulator_Click(object sender, EventArgs e)
        {
            List<Device_Data> list = new List<Device_Data>();
            for (int i = 0; i < tvItem.SelectedNode.Nodes.Count; i++)
            {
                TreeNode treeNode = tvItem.SelectedNode.Nodes[i];
                if (treeNode.Checked)
                {
                    list.Add(GetDeviceData(treeNode.Name));
                }
            }
            // When no device is checked, nothing is written or started.
            if (list.Count == 0)
            {
                MessageBox.Show("没有找到符合条件的设备(非在线，被选择)，启动模拟器失败！", MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            JaldeDor.IoT.Core.ThingModel thingModelJson = GetThingModelDataByProductId(tvItem.SelectedNode.Name).thingModelJson;
            YFDeviceInfo yFDeviceInfo = new YFDeviceInfo();
            yFDeviceInfo.Devices = list.ToArray();
            yFDeviceInfo.TLS = thingModelJson;
            GetIotPlatformInfoResponse iotPlatformInfo = iot.GetIotPlatformInfo();
            ShowIoTError();
            if (iotPlatformInfo != null && iotPlatformInfo.code == "200")
            {
                // The simulator is given the MQTT TCP address from the platform info. Without a
                // successful response the launch stops here.
                yFDeviceInfo.WebServer = iotPlatformInfo.data.mqttTcp;
            }
            else
            {
                MessageBox.Show("获取MQTT服务地址失败！", MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            string text = JsonConvert.SerializeObject(yFDeviceInfo);
            string text2 = Path.Combine(Application.StartupPath, "Simulator", "CydeVo-Terminal-Simulator.exe");
            // GetTempFileName creates an empty, uniquely named file, which the writer then
            // overwrites with the JSON.
            string text3 = Path.GetTempFileName();
            try
            {
                using StreamWriter streamWriter = new StreamWriter(text3, append: false);
                streamWriter.Write(text);
                streamWriter.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("创建临时文件出错(" + ex.Message + ")，启动模拟器失败！", MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // The temp path also goes to the clipboard, even when the simulator executable is
            // missing.
            Clipboard.SetDataObject(text3);
            if (File.Exists(text2))
            {
                Process.Start(text2, text3);
            }
            else
            {
                MessageBox.Show("模拟器执行文件(\\Simulator\\CydeVo-Terminal-Simulator.exe)不存在,启动模拟器失败", MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        private void tvTLS_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Node != null)
            {
                // Delete is enabled for any level-2 node, but the delete handler acts only on
                // those under Property.
                btnDeleteThingModelItem.Enabled = (e.Node.Level == 2);
            }
        }
        /// <summary>
        /// Shows the JSON for the clicked node. The root shows the whole model and the Property
        /// group shows the property array, while event and service nodes clear the text. A property
        /// leaf also fills the property editor. currentThingModel must be set before any node is
        /// selected.
        /// </summary>
        private void tvTLS_AfterSelect(object sender, TreeViewEventArgs e)
        {
            JaldeDor.IoT.Core.ThingModel thingModelJson = currentThingModel.thingModelJson;
            if (thingModelJson == null)
            {
                return;
            }
            if (e.Node.Name == "YFIoTTLS")
            {
                txtThingModel.Text = JsonConvert.SerializeObject(thingModelJson);
                return;
            }
            if (e.Node.Name == "Property")
            {
                txtThingModel.Text = JsonConvert.SerializeObject(thingModelJson.properties);
                return;
            }
            if (e.Node.Name == "Event")
            {
                txtThingModel.Text = "";
                return;
            }
            if (e.Node.Name == "Server")
            {
                txtThingModel.Text = "";
                return;
            }
            if (e.Node.Level == 2 && e.Node.Parent.Name == "Property")
            {
                for (int i = 0; i < thingModelJson.properties.Length; i++)
                {
                    if (!(thingModelJson.properties[i].identifier == e.Node.Name))
                    {
                        continue;
                    }
                    txtThingModel.Text = JsonConvert.SerializeObject(thingModelJson.properties[i]);
                    // dataType doubles as the type combo index, so the combo order must match the type codes.
                    int value = thingModelJson.properties[i].dataType.Value;
                    // The property object and the identifier as loaded are kept in the Tag fields,
                    // next to the editable text.
                    panPropertyBar.Tag = thingModelJson.properties[i];
                    txtPropertyName.Text = thingModelJson.properties[i].name;
                    txtPropertyIdentifier.Text = thingModelJson.properties[i].identifier;
                    txtPropertyIdentifier.Tag = thingModelJson.properties[i].identifier;
                    cmbPropertyType.SelectedIndex = value;
                    cmbPropertyUnit.Text = thingModelJson.properties[i].dataUnit;
                    txtPropertyUnitName.Text = thingModelJson.properties[i].dataUnitName;
                    // An rwFlag of 0 means read-only, and any other value means read-write.
                    rbPropertyReadonly.Checked = (thingModelJson.properties[i].rwFlag == 0);
                    rbPropertyReadwrite.Checked = !rbPropertyReadonly.Checked;
                    txtPropertyDescription.Text = thingModelJson.properties[i].desc;
                    // Types 0 (Bool) and 4 (Enum): enumDesc[0] and [1] describe the 0 and 1 values.
                    if (value == 0 || value == 4)
                    {
                        lblPropertyMin.Text = "0值";
                        lblPropertyMax.Text = "1值";
                        txtPropertyMax.Visible = true;
                        lblPropertyMax.Visible = true;
                        txtPropertyStep.Visible = false;
                        lblPropertyStep.Visible = false;
                        txtPropertyMin.Text = thingModelJson.properties[i].enumDesc[0].valueDesc;
                        txtPropertyMax.Text = thingModelJson.properties[i].enumDesc[1].valueDesc;
                    }
                    else if (value == 3)
                    {
                        lblPropertyMin.Text = "数据长度";
                        txtPropertyMax.Visible = false;
                        lblPropertyMax.Visible = false;
                        txtPropertyStep.Visible = false;
                        lblPropertyStep.Visible = false;
                        txtPropertyMin.Text = thingModelJson.properties[i].txtLength.ToString();
                    }
                    else
                    {
                        lblPropertyStep.Text = "变化步长";
                        lblPropertyMin.Text = "最小值";
                        lblPropertyMax.Text = "最大值";
                        lblPropertyMax.Visible = true;
                        txtPropertyMax.Visible = true;
                        lblPropertyStep.Visible = true;
                        txtPropertyStep.Visible = true;
                        txtPropertyMin.Text = thingModelJson.properties[i].minValue.ToString();
                        txtPropertyMax.Text = thingModelJson.properties[i].maxValue.ToString();
                        txtPropertyStep.Text = thingModelJson.properties[i].stepValue.ToString();
                    }
                }
            }
            else if (e.Node.Level == 2 && e.Node.Parent.Name == "Event")
            {
                txtThingModel.Text = "";
            }
            else if (e.Node.Level == 2 && e.Node.Parent.Name == "Server")
            {
                txtThingModel.Text = "";
            }
        }
        /// <summary>
        /// GetQuaternary builds text for the checked devices under the selected node; an empty
        /// result means none are checked. The text is saved as a CSV named after the node and the
        /// current time. It then goes to the clipboard whether the save succeeded, failed or was
        /// cancelled.
        /// </summary>
        private void btnPExportQuaternary_Click(object sender, EventArgs e)
        {
            string quaternary = GetQuaternary(tvItem.SelectedNode);
            if (quaternary.Length > 0)
            {
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.FileName = tvItem.SelectedNode.Text + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
                saveFileDialog.Filter = "Excel CSV（*.csv)| *.csv";
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        using StreamWriter streamWriter = new StreamWriter(saveFileDialog.FileName);
                        streamWriter.Write(quaternary);
                        streamWriter.Close();
                        MessageBox.Show("导出成功!", Text, MessageBoxButtons.OK, MessageBoxIcon.None);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("导出失败（" + ex.Message + "）!", Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                Clipboard.SetDataObject(quaternary);
            }
            else
            {
                MessageBox.Show("四元组信息为空（请确认需要导出的设备已经勾选）!", Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        /// <summary>
        /// Builds the same text as the export and appends GetDeviceTLS output when that is not
        /// empty. A wait cursor shows while the text is built, and the cursor is reset before any
        /// message appears.
        /// </summary>
        private void btnPCopyQuaternary_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            string quaternary = GetQuaternary(tvItem.SelectedNode);
            if (quaternary.Length > 0)
            {
                string deviceTLS = GetDeviceTLS(tvItem.SelectedNode);
                if (deviceTLS.Length > 0)
                {
                    quaternary += deviceTLS;
                }
                Clipboard.SetDataObject(quaternary);
                Cursor = Cursors.Arrow;
            }
            else
            {
                Cursor = Cursors.Arrow;
                MessageBox.Show("四元组信息为空（请确认需要复制的设备已经勾选）!", Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        private string GetDeviceTLS(TreeNode node)
        {
            return "";
        }
    }
}
