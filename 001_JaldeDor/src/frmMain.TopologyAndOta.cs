/*
 * Handles selection in the topology tree and sends a firmware file to a device over MQTT.
 * Selecting a project node loads project details and device-state counts and, the first time, adds
 * its gateway devices; selecting a gateway draws a QR code, shows sub-device counts and reloads
 * its sub-devices. The firmware path runs in a fixed order: opening a file fills ota_buffer,
 * ota_type, ota_size, ota_md5, ota_name and ota_ver; the start handler connects and checks the
 * device's reply; then the timer sends one block per tick from ota_offset. The mqtt field is
 * shared by these handlers and is set to null whenever a session ends.
 */
using System;
using System.IO;
using System.Text;
using System.Drawing;
using System.Diagnostics;
using System.Collections.Generic;
using System.Windows.Forms;
using JaldeDor.IoT;
using JaldeDor.IoT.Model;

namespace JaldeDor
{
	public partial class frmMain : Form
	{
		/// <summary>
		/// Branches on the selected node's ImageKey ("Cloud", "Project", "gateway", "device"); any
		/// other key only resets the buttons below. Each cloud call is followed by ShowIoTError,
		/// and fields are filled only when the response is non-null with code "200", so on failure
		/// the old text stays.
		/// </summary>
		private void tvTopo_AfterSelect(object sender, TreeViewEventArgs e)
		{
			try
			{
				if (tvTopo.SelectedNode == null)
					return;

				// Set back to Arrow at the end of the try block and before the early return when
				// the product list fails.
				this.Cursor = Cursors.WaitCursor;

				// These button defaults are applied on every selection, before branching on the
				// node type.
				tsmCloudExport.Enabled = false;
				btnExportSubQuaternary.Visible = false;
				btnCopySubQuaternary.Visible = false;
				btnCopyDeviceQuaternary.Visible = true;
				TreeNode tn = tvTopo.SelectedNode;
				if (tn.ImageKey == "Cloud")
				{
					this.ShowPanel(PanelType.Root);
					btnIPRefresh_Click(null, null);
				}
				else if (tn.ImageKey == "Project")
				{
					this.ShowPanel(PanelType.Project);

					QueryProjectResponse qpr = iot.QueryProject(tn.Name);
					ShowIoTError();
					if ((qpr != null) && (qpr.code == "200"))
					{
						var pd = qpr.data;
						txtProjectName.Text = pd.projectName;
						txtProjectId.Text = pd.projectId;
						txtProjectDesc.Text = pd.projectDesc;
						txtProjectCreateTime.Text = WeldaVo.GetIotDateTime((long)pd.createTime).ToString("yyyy-MM-dd HH:mm:ss");
						txtProjectUpdateTime.Text = WeldaVo.GetIotDateTime((long)pd.updateTime).ToString("yyyy-MM-dd HH:mm:ss");
						txtProjectIcon.Text = pd.projectIcon;
					}
					// This runs even when the project query failed, so it then copies whatever
					// txtProjectId held before.
					txtCPProjectId.Text = txtProjectId.Text;

					BatchGetDeviceStateResponse bgds = iot.BatchGetDeviceState(tn.Name, "[topo]");
					ShowIoTError();
					if ((bgds != null) && (bgds.code == "200"))
					{
						txtDisableCount.Text = bgds.data.disableCount.ToString();
						txtOffLineCount.Text = bgds.data.offLineCount.ToString();
						txtNotActiveCount.Text = bgds.data.notActiveCount.ToString();
						txtOnLineCount.Text = bgds.data.onLineCount.ToString();

						// The chart takes the counts in the order online, not active, offline,
						// disabled, which differs from the order of the text boxes above.
						ShowDevicesInfo(ctProject, (long)bgds.data.onLineCount, (long)bgds.data.notActiveCount, (long)bgds.data.offLineCount, (long)bgds.data.disableCount);
					}

					// Project children are fetched only once.
					if (tn.Nodes.Count == 0)
					{
						// Each product is cached under "projectId&productId". Only products with
						// productType 0 have their devices listed, and each device becomes a
						// checked gateway node whose colour comes from Device_Status indexed by
						// its status.
						List<Product_Data> lpd = iot.QueryProductList(tn.Name);
						ShowIoTError();
						if (lpd != null)
						{
							for (int i = 0; i < lpd.Count; i++)
							{
								Product_Data pd = lpd[i];

								SetProductData(pd.projectId + "&" + pd.productId, pd);
								if (pd.productType == 0)//网关产品
								{
									List<Device_Data> lds = iot.QueryDeviceList(pd.projectId, pd.productId);
									ShowIoTError();
									if (lds != null)
									{
										for (int j = 0; j < lds.Count; j++)
										{
											Device_Data dd = lds[j];
											SetDeviceData(dd.iotId, dd);

											TreeNode gateway = AddSortNode(tn, dd.iotId, dd.deviceName, "gateway");
											SetNodeStatusColor(gateway, Device_Status[(int)dd.status]);
											gateway.Checked = true;
										}
									}
								}
							}
						}
						else
						{
							// The node stays empty on this path, so selecting the project again
							// retries the fetch.
							ShowInfo(MsgType.Alarm, "获取项目" + tn.Text + "的产品列表失败", "YFIOs");
							this.Cursor = Cursors.Arrow;
							return;
						}

						// Expands the new gateway nodes and lets the form repaint before the
						// handler finishes.
						tn.ExpandAll();
						Application.DoEvents();
					}
				}
				else if ((tn.ImageKey == "gateway") || (tn.ImageKey == "device"))
				{
					// Runs for both gateways and devices; the QR text below reads txtDProjectId,
					// txtDProductId and txtDeviceId after this call.
					TreeNodeSelect(tn);
					if (tn.ImageKey == "gateway")
					{
						// The topology tab exists only for gateways.
						if (tpTopo.Parent == null)
						{
							// Inserting at index 0 and selecting it makes the tab first and
							// visible; the device branch below removes it again.
							tcDevice.TabPages.Insert(0, tpTopo);
							tcDevice.SelectedTab = tpTopo;
						}

						//生成快码
						AccessKey key = ak.lstKeys[tsbObjectCloud.SelectedIndex];
						// The QR text joins the selected access key's Identifier with the project,
						// product and device ids and the node text; GetQCodeVer picks the code
						// version from that text, and the icon copy is disposed once the image is
						// built.
						string qrcode = "http://qrcode.example/tp?platformId=" + key.Identifier +
							"&projectId=" + txtDProjectId.Text + "&productId=" + txtDProductId.Text +
							"&deviceId=" + txtDeviceId.Text + "&deviceName=" + tn.Text;
						int ver = MelraNo.GetQCodeVer(qrcode);
						using Bitmap icon = new Bitmap(picICON.Image);
						Bitmap bitmap = MelraNo.code(qrcode, ver, 7, icon, 20, 5, true);
						// The old image is disposed only after the new one is assigned, so the
						// picture box never holds a disposed image.
						Image old = picQrCodeGw.Image;
						picQrCodeGw.Image = bitmap;
						old?.Dispose();

						GetGwSubDeviceStateResponse ggsds = iot.GetGwSubDeviceState(tn.Name);
						ShowIoTError();
						if ((ggsds != null) && (ggsds.code == "200"))
						{
							txtTPDisableCount.Text = ggsds.data.disableCount.ToString();
							txtTPOffLineCount.Text = ggsds.data.offLineCount.ToString();
							txtTPNotActiveCount.Text = ggsds.data.notActiveCount.ToString();
							txtTPOnLineCount.Text = ggsds.data.onLineCount.ToString();

							ShowDevicesInfo(ctTopo, (long)ggsds.data.onLineCount, (long)ggsds.data.notActiveCount, (long)ggsds.data.offLineCount, (long)ggsds.data.disableCount);

							// Unlike project nodes, gateway children are cleared and fetched again
							// on every selection, but only when the state query succeeded.
							tn.Nodes.Clear();
							List<Device_Data> lds = iot.GetGatewayToSubDeviceList(tn.Name);
							ShowIoTError();
							if (lds != null)
							{
								for (int j = 0; j < lds.Count; j++)
								{
									Device_Data dd = lds[j];
									SetDeviceData(dd.iotId, dd);

									TreeNode device = AddSortNode(tn, dd.iotId, dd.deviceName, "device");
									SetNodeStatusColor(device, Device_Status[(int)dd.status]);
									device.Checked = true;
								}
							}
						}
					}
					else
					{
						if (tpTopo.Parent != null)
						{
							tcDevice.TabPages.Remove(tpTopo);
						}
					}
				}
				this.Cursor = Cursors.Arrow;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// With overwriteLast set, the last line is overwritten, so progress stays on one line.
		/// </summary>
		private void ShowOtaInfo(string info, bool overwriteLast = false)
		{
			// When the list is empty, an overwrite request falls back to adding a line.
			if (!overwriteLast || (lstOtaInfo.Items.Count == 0))
				lstOtaInfo.Items.Add("[" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "] " + info);
			else
				lstOtaInfo.Items[lstOtaInfo.Items.Count - 1] = ("[" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "] " + info);
		}
		
		/// <summary>
		/// Starts the diff tool without waiting for it; when the executable is missing, only a
		/// warning is shown.
		/// </summary>
		private void btnBSDiff_Click(object sender, EventArgs e)
		{
			//调用差分工具
			string exefile = Application.StartupPath + "\\YFBSDiff\\YFBSDiff.exe";
			if(!File.Exists(exefile))
			{
				MessageBox.Show("当前YFBSDiff目录下不存在差分工具", "WeldaVoTools", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			Process.Start(exefile);
		}

		private void btnOpenOtaFile_Click(object sender, EventArgs e)
		{
			// The log is cleared even if the dialog is cancelled.
			lstOtaInfo.Items.Clear();

			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.DefaultExt = "*.*";
			openFileDialog.Filter = "差分或原生文件(*.bin)|*.bin|所有文件(*.*)|*.*";
			openFileDialog.CheckFileExists = true;
			openFileDialog.FilterIndex = 0;

			if (DialogResult.OK == openFileDialog.ShowDialog(this))//选择完成
			{
				//文件名是否符合规定
				System.Text.RegularExpressions.Regex regNone = new System.Text.RegularExpressions.Regex(@"[A-Za-z0-9]+_V[0-9]+[.][0-9]+[.][0-9]+[.]bin$");
				System.Text.RegularExpressions.Regex regDiff = new System.Text.RegularExpressions.Regex(@"[A-Za-z0-9]+_V[0-9]+[.][0-9]+[.][0-9]+_V[0-9]+[.][0-9]+[.][0-9]+_patch[.]bin$");
				if (!regNone.IsMatch(openFileDialog.FileName) && !regDiff.IsMatch(openFileDialog.FileName))
				{
					MessageBox.Show("升级文件名不符合规范，格式:YFIOs项目名_Vx.x.x.bin 或 YFIOs项目名_Vx.x.x_Vy.y.y_patch.bin", "WeldaVoTools", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}

				txtOtaFile.Text = openFileDialog.FileName;

				try
				{
					FileStream fs = new FileStream(txtOtaFile.Text, FileMode.Open, FileAccess.Read);
					// The header check reads the first six bytes.
					if (fs.Length > 6)
					{
						// The whole file goes into ota_buffer in a single Read, whose length is
						// cast to int, so the file must fit in int range.
						ota_buffer = new byte[fs.Length];
						ota_size = ota_buffer.Length;
						fs.Read(ota_buffer, 0, (int)fs.Length);
						fs.Close();

						// The header picks the type: "YFIOs" for a raw image (0), "BSDIFF" for a patch (1).
						if ((ota_buffer[0] == 0x59) && (ota_buffer[1] == 0x46) && (ota_buffer[2] == 0x49)
								&& (ota_buffer[3] == 0x4F) && (ota_buffer[4] == 0x73))
						{
							// ota_type becomes the first field of the start request.
							ota_type = 0;
							rbRawFile.Checked = true;
						}
						else if ((ota_buffer[0] == 0x42) && (ota_buffer[1] == 0x53) && (ota_buffer[2] == 0x44)
										&& (ota_buffer[3] == 0x49) && (ota_buffer[4] == 0x46) && (ota_buffer[5] == 0x46))
						{
							ota_type = 1;
							rbDiffFile.Checked = true;
						}
						else
						{
							MessageBox.Show("升级文件有误,不是原生文件也不是差分文件!", "WeldaVoTools", MessageBoxButtons.OK, MessageBoxIcon.Warning);
							return;
						}

						//获取名字描述
						int pos = txtOtaFile.Text.LastIndexOfAny(new[] { '\\', '/' });
						string lastname = txtOtaFile.Text.Substring(pos + 1, txtOtaFile.Text.Length - pos - 1);
						string[] pn = lastname.Substring(0, lastname.Length - 4).Split('_');//去掉.bin
						string info = "YFIOs项目名:" + pn[0] + " 预升级版本:" + pn[1];
						ota_name = pn[0];
						// The radio button was set from the header, not the name, so a patch
						// header with a raw-style name fails the length check below.
						if (rbDiffFile.Checked)
						{
							// A patch name's third part is the device's current version.
							if (pn.Length < 3)
							{
								MessageBox.Show("升级文件名不符合规范，格式:YFIOs项目名_Vx.x.x_Vy.y.y_patch.bin", "WeldaVoTools", MessageBoxButtons.OK, MessageBoxIcon.Warning);
								return;
							}
							info += " 当前设备版本:" + pn[2];
							// ota_ver keeps its leading "V"; the device replies without one.
							ota_ver = pn[2];
						}

						//计算文件MD5
						System.Security.Cryptography.MD5CryptoServiceProvider md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
						// Each of the 16 hash bytes becomes two hex digits, so ota_md5 is 32
						// characters long and is sent in the start request.
						byte[] hash = md5.ComputeHash(ota_buffer);
						string md5str = "";
						for (int i = 0; i < hash.Length; i++)
						{
							md5str += hash[i].ToString("x2");
						}
						ota_md5 = md5str.ToLower();

						info += " MD5:" + ota_md5;

						ShowOtaInfo(info);

						btnOtaStart.Enabled = true;
					}
					else
					{
						fs.Close();
						MessageBox.Show("升级文件有误!", "WeldaVoTools", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
				}
				catch (Exception ex)
				{
					MessageBox.Show("读升级文件失败(" + ex.Message + ")", "WeldaVoTools", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		private void btnOtaStart_Click(object sender, EventArgs e)
		{
			// The handler does nothing when no device data is returned.
			Device_Data dd = GetDeviceData("");
			if (dd == null)
				return;

			// Status 1 is ONLINE.
			if (dd.status.GetValueOrDefault() != 1)
			{
				MessageBox.Show("设备不在线，无法远程升级!", this.Name, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			// The button text holds the state: "开始升级" starts a session, any other text stops it.
			if (btnOtaStart.Text == "开始升级")
			{
				lstOtaInfo.Items.Clear();

				//连接MQTT的服务器
				string[] address = ak.lstKeys[tsbObjectCloud.SelectedIndex].WebServer.Split(':');
				mqtt = new WellaFen(address[0], 1883, dd.projectId, dd.productId, dd.deviceId, this);
				if (mqtt.MqttConnect())
				{
					ShowOtaInfo("MQTT服务器连接成功!"); 
				}
				else
				{
					ShowOtaInfo("MQTT服务器连接失败!");
					return;
				}

				//发送请求
				byte[] req = Encoding.UTF8.GetBytes(ota_type.ToString() + "," + ota_size.ToString() + "," + ota_md5);
				byte[] resp = null;
				ShowOtaInfo("发送升级请求命令...");

				// The reply echoes 0xf1, then "name,version" with no "V" on the version.
				if (mqtt.Send(0xf1, req, out resp) && (resp[0] == 0xf1))
				{
					// Skips the echoed command byte and splits the rest. For example, "abc,1.2.2"
					// gives name "abc" and ver "V1.2.2", which is comparable with ota_ver taken
					// from a patch name.
					string[] dn = Encoding.UTF8.GetString(resp, 1, resp.Length - 1).Split(',');
					string name = dn[0];
					string ver = "V" + dn[1];
					ShowOtaInfo("设备返回:name=" + name + " ver=" + ver);

					// A patch only fits one exact base image.
					if (rbDiffFile.Checked)
					{
						if (name != ota_name)
						{
							ShowOtaInfo(name + "!=" + ota_name + " 固件名称不一致，升级失败");
							btnOtaStart.Enabled = false;
							mqtt.DisMqttConnect();
							mqtt = null;
							return;
						}
						else if (ver != ota_ver)
						{
							ShowOtaInfo("当前设备的固件版本" + ver + "和差分文件指定的版本" + ota_ver + "不一致，升级失败");
							btnOtaStart.Enabled = false;
							mqtt.DisMqttConnect();
							mqtt = null;
							return;
						}
					}
					else
					{
						// For a raw image, a name mismatch only asks the user, and Yes continues.
						// Every refusal disconnects, nulls mqtt and disables Start until another
						// file is opened.
						if ((name != ota_name) && (MessageBox.Show("设备固件名称和将要升级的固件名称不一致，是否继续升级?", this.Name,
														MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes))
						{
							btnOtaStart.Enabled = false;
							mqtt.DisMqttConnect();
							mqtt = null;
							return;
						}
					}

					// After the rename, the next click takes the stop branch.
					btnOtaStart.Text = "停止升级";
					ota_offset = 0;

					// The block size comes from the combo selection; the progress bar counts bytes
					// up to ota_size.
					ota_blockSize = BlockSizes[cmbBlockSize.SelectedIndex];

					ShowOtaInfo("开始升级...");
					tmrOTA.Enabled = true;
					// Tag "1" lets the first tick send a block.
					tmrOTA.Tag = "1";
					tsProgress.Value = 0;
					tsProgress.Maximum = ota_size;
					tsProgress.Visible = true;
				}
				else
				{
					ShowOtaInfo("设备无响应!!!");
					mqtt.DisMqttConnect();
					mqtt = null;
				}
			}
			else
			{
				// Stopping turns the timer off and drops the connection; a tick still inside Send
				// sees mqtt changed and returns.
				btnOtaStart.Text = "开始升级";
				tmrOTA.Enabled = false;
				ShowOtaInfo("升级被终止!!!");
				tsProgress.Visible = false;

				mqtt.DisMqttConnect();
				mqtt = null;
			}
		}

		public void DoEvents()
		{
			Application.DoEvents();
		}

		private void tmrOTA_Tick(object sender, EventArgs e)
		{
			// Tag is "0" while a block is in flight, so a tick that fires during Send does nothing.
			if (tmrOTA.Tag.ToString() == "1")
			{
				ShowOtaInfo("循环下载:" + ota_offset.ToString());
				tmrOTA.Tag = "0";
				// With ota_size 2500 and a 1024 block size, the ticks send 1024 (0xf2), 1024
				// (0xf2), then 452 (0xf3). With ota_size 2048, the third tick has 0 bytes left and
				// sends an empty 0xf3 block.
				int left = ota_size - ota_offset;
				int size = left > ota_blockSize ? ota_blockSize : left;
				byte[] block = new byte[size];
				Array.Copy(ota_buffer, ota_offset, block, 0, size);

				// 0xf2 sends a full block; 0xf3 sends the remainder, shorter than a block, and ends the transfer.
				byte cmd = left < ota_blockSize ? (byte)0xf3 : (byte)0xf2;
				byte[] resp = null;

				WellaFen sending = mqtt;
				bool bok = mqtt.Send(cmd, block, out resp);
				// Send waits with DoEvents, so 停止升级 (or a new start) may have ended this session
				// meanwhile: then there is nothing left for this tick to finish.
				if (mqtt != sending)
					return;

				if (bok)
				{
					// Progress is set from the current offset before it advances.
					tsProgress.Value = ota_offset + size;
					if (cmd == 0xf3)
					{
						ShowOtaInfo("升级文件下载完成");
						tmrOTA.Enabled = false;
						btnOtaStart.Text = "开始升级";
						tsProgress.Visible = false;
						mqtt.DisMqttConnect();
						mqtt = null;
					}
					else
					{
						ShowOtaInfo("正在升级，已发大小：" + (ota_offset + size).ToString() + " / 总大小" + ota_size.ToString(), true);
					}
					// This advance is exact for full blocks; after the 0xf3 block the timer is
					// already off, so the overshoot is never read.
					ota_offset += ota_blockSize;
				}
				else
				{
					btnOtaStart.Text = "开始升级";
					ShowOtaInfo("升级过程出错，升级失败");
					tmrOTA.Enabled = false;
					tsProgress.Visible = false;
					mqtt.DisMqttConnect();
					mqtt = null;
				}

				// Restored on both paths so the next tick can send, unless the timer was stopped
				// above.
				tmrOTA.Tag = "1";
			}
		}

		private void toolStripStatusLabel1_Click(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// The components container is disposed only on an explicit dispose; the base form then
		/// releases its own resources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
