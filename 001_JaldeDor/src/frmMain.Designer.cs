using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using QRCoder;
using System.Threading;
using System.Data;
using System.Xml.Serialization;
using System.Text;
using System.Security.Cryptography;
using System.Net.Sockets;
using Newtonsoft.Json.Linq;
using uPLibrary.Networking.M2Mqtt.Messages;
using Newtonsoft.Json;
using System.Net.NetworkInformation;
using System.Web;
using System.ComponentModel;

namespace JaldeDor
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Designer-generated layout; controls are suspended, configured, then resumed, so edit
        /// through the designer to keep that pairing and resource keys intact.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title1 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.Title title2 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea2 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend2 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title3 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.Title title4 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea3 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend3 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series3 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title5 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.Title title6 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea4 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend4 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series4 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title7 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.Title title8 = new System.Windows.Forms.DataVisualization.Charting.Title();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tvTopo = new System.Windows.Forms.TreeView();
            this.imgList = new System.Windows.Forms.ImageList(this.components);
            this.chkTopo = new System.Windows.Forms.CheckBox();
            this.btnFind = new System.Windows.Forms.Button();
            this.txtFind = new System.Windows.Forms.TextBox();
            this.tvItem = new System.Windows.Forms.TreeView();
            this.pnlBar = new System.Windows.Forms.Panel();
            this.tcProduct = new System.Windows.Forms.TabControl();
            this.tpPBaseInfo = new System.Windows.Forms.TabPage();
            this.txtPProductIcon = new System.Windows.Forms.TextBox();
            this.label76 = new System.Windows.Forms.Label();
            this.txtPProductId = new System.Windows.Forms.TextBox();
            this.label75 = new System.Windows.Forms.Label();
            this.cmbPNetType = new System.Windows.Forms.ComboBox();
            this.cmbPDataProtocol = new System.Windows.Forms.ComboBox();
            this.cmbPProductType = new System.Windows.Forms.ComboBox();
            this.txtPNotActiveCount = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtPDisableCount = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtPOffLineCount = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtPOnLineCount = new System.Windows.Forms.TextBox();
            this.label63 = new System.Windows.Forms.Label();
            this.txtPThingModelId = new System.Windows.Forms.TextBox();
            this.label61 = new System.Windows.Forms.Label();
            this.txtPUpdateTime = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.txtPProjectId = new System.Windows.Forms.TextBox();
            this.label99 = new System.Windows.Forms.Label();
            this.chkForceDel = new System.Windows.Forms.CheckBox();
            this.btnDelProduct = new System.Windows.Forms.Button();
            this.btnUpdateProduct = new System.Windows.Forms.Button();
            this.ctProduct = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.txtPProductDesc = new System.Windows.Forms.TextBox();
            this.txtPProductName = new System.Windows.Forms.TextBox();
            this.txtPCreateTime = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.tpDeviceManage = new System.Windows.Forms.TabPage();
            this.picQrCodeProduct = new System.Windows.Forms.PictureBox();
            this.lblQrCodeProduct = new System.Windows.Forms.Label();
            this.btnPCopyDeviceInfo = new System.Windows.Forms.Button();
            this.btnPExportQuaternary = new System.Windows.Forms.Button();
            this.btnPCopyQuaternary = new System.Windows.Forms.Button();
            this.label42 = new System.Windows.Forms.Label();
            this.txtPDeviceName = new System.Windows.Forms.TextBox();
            this.label41 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.btnBatchCreateDevice = new System.Windows.Forms.Button();
            this.btnBatchDelDevice = new System.Windows.Forms.Button();
            this.label40 = new System.Windows.Forms.Label();
            this.cmbDeviceDigit = new System.Windows.Forms.ComboBox();
            this.cmbDeviceCount = new System.Windows.Forms.ComboBox();
            this.txtDevicePrId = new System.Windows.Forms.TextBox();
            this.label39 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.cmbDeviceNameNO = new System.Windows.Forms.ComboBox();
            this.tpRtDataCP = new System.Windows.Forms.TabPage();
            this.btnProductStartSimulator = new System.Windows.Forms.Button();
            this.btnPUpdate = new System.Windows.Forms.Button();
            this.lvPRTData = new System.Windows.Forms.ListView();
            this.tpHCurveCP = new System.Windows.Forms.TabPage();
            this.chkPCurveDot = new System.Windows.Forms.CheckBox();
            this.picPCurveBar = new System.Windows.Forms.PictureBox();
            this.label43 = new System.Windows.Forms.Label();
            this.dtpPCurveEnd = new System.Windows.Forms.DateTimePicker();
            this.dtpPCurveStart = new System.Windows.Forms.DateTimePicker();
            this.rbPCurveDT = new System.Windows.Forms.RadioButton();
            this.rbPCurveMonth = new System.Windows.Forms.RadioButton();
            this.rbPCurveWeek = new System.Windows.Forms.RadioButton();
            this.rbPCurveDay = new System.Windows.Forms.RadioButton();
            this.label44 = new System.Windows.Forms.Label();
            this.cmbPCurve = new System.Windows.Forms.ComboBox();
            this.btnPGetCurve = new System.Windows.Forms.Button();
            this.tpBroadcast = new System.Windows.Forms.TabPage();
            this.btnSendBroadcast = new System.Windows.Forms.Button();
            this.chkProjectBroadcast = new System.Windows.Forms.CheckBox();
            this.txtBroadcastCode = new System.Windows.Forms.TextBox();
            this.label46 = new System.Windows.Forms.Label();
            this.txtBroadcast = new System.Windows.Forms.TextBox();
            this.label45 = new System.Windows.Forms.Label();
            this.btnBroadcast = new System.Windows.Forms.Button();
            this.tcDevice = new System.Windows.Forms.TabControl();
            this.tpTopo = new System.Windows.Forms.TabPage();
            this.picQrCodeGw = new System.Windows.Forms.PictureBox();
            this.label95 = new System.Windows.Forms.Label();
            this.txtTPNotActiveCount = new System.Windows.Forms.TextBox();
            this.label48 = new System.Windows.Forms.Label();
            this.txtTPDisableCount = new System.Windows.Forms.TextBox();
            this.label82 = new System.Windows.Forms.Label();
            this.txtTPOffLineCount = new System.Windows.Forms.TextBox();
            this.label83 = new System.Windows.Forms.Label();
            this.txtTPOnLineCount = new System.Windows.Forms.TextBox();
            this.label94 = new System.Windows.Forms.Label();
            this.ctTopo = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.tpDeviceInfo = new System.Windows.Forms.TabPage();
            this.txtParentIotId = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.txtDeviceDesc = new System.Windows.Forms.TextBox();
            this.txtUpdateTime = new System.Windows.Forms.TextBox();
            this.txtDProjectId = new System.Windows.Forms.TextBox();
            this.txtIoTId = new System.Windows.Forms.TextBox();
            this.txtCreateTime = new System.Windows.Forms.TextBox();
            this.txtLastOnlineTime = new System.Windows.Forms.TextBox();
            this.txtFirstOnlineTime = new System.Windows.Forms.TextBox();
            this.txtStatus = new System.Windows.Forms.TextBox();
            this.txtDeviceVersion = new System.Windows.Forms.TextBox();
            this.txtDProductId = new System.Windows.Forms.TextBox();
            this.txtDeviceId = new System.Windows.Forms.TextBox();
            this.txtDeviceKey = new System.Windows.Forms.TextBox();
            this.txtDeviceName = new System.Windows.Forms.TextBox();
            this.label78 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.picQrCode = new System.Windows.Forms.PictureBox();
            this.btnCopyDeviceInfo = new System.Windows.Forms.Button();
            this.btnCopyDeviceQuaternary = new System.Windows.Forms.Button();
            this.btnExportSubQuaternary = new System.Windows.Forms.Button();
            this.btnCopySubQuaternary = new System.Windows.Forms.Button();
            this.btnCopy4 = new System.Windows.Forms.Button();
            this.label85 = new System.Windows.Forms.Label();
            this.lblCydeVo = new System.Windows.Forms.Label();
            this.btnDeleteDevice = new System.Windows.Forms.Button();
            this.btnUpdateDevice = new System.Windows.Forms.Button();
            this.btnEnableThing = new System.Windows.Forms.Button();
            this.btnDisableThing = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.btnCopy3 = new System.Windows.Forms.Button();
            this.btnCopy2 = new System.Windows.Forms.Button();
            this.btnCopy1 = new System.Windows.Forms.Button();
            this.picICON = new System.Windows.Forms.PictureBox();
            this.picQRCoder = new System.Windows.Forms.PictureBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.tpRtData = new System.Windows.Forms.TabPage();
            this.chkRtUpdateCmd = new System.Windows.Forms.CheckBox();
            this.btnStartSimulator = new System.Windows.Forms.Button();
            this.txtInput = new System.Windows.Forms.ComboBox();
            this.btnRtUpdate = new System.Windows.Forms.Button();
            this.chkRtUpdate = new System.Windows.Forms.CheckBox();
            this.lvRtData = new System.Windows.Forms.ListView();
            this.chName = new System.Windows.Forms.ColumnHeader();
            this.chIdentifier = new System.Windows.Forms.ColumnHeader();
            this.chValue = new System.Windows.Forms.ColumnHeader();
            this.chUnit = new System.Windows.Forms.ColumnHeader();
            this.chType = new System.Windows.Forms.ColumnHeader();
            this.chRW = new System.Windows.Forms.ColumnHeader();
            this.chTime = new System.Windows.Forms.ColumnHeader();
            this.tpEvent = new System.Windows.Forms.TabPage();
            this.cmbEventType = new System.Windows.Forms.ComboBox();
            this.label28 = new System.Windows.Forms.Label();
            this.dtpEventEnd = new System.Windows.Forms.DateTimePicker();
            this.dtpEventStart = new System.Windows.Forms.DateTimePicker();
            this.rbEventDT = new System.Windows.Forms.RadioButton();
            this.rbEventMonth = new System.Windows.Forms.RadioButton();
            this.rbEventWeek = new System.Windows.Forms.RadioButton();
            this.rbEventDay = new System.Windows.Forms.RadioButton();
            this.btnEventRefresh = new System.Windows.Forms.Button();
            this.chkEventRefresh = new System.Windows.Forms.CheckBox();
            this.lvEvent = new System.Windows.Forms.ListView();
            this.columnHeader16 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader24 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader17 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader25 = new System.Windows.Forms.ColumnHeader();
            this.tpServer = new System.Windows.Forms.TabPage();
            this.rbOTA = new System.Windows.Forms.RadioButton();
            this.btnGetDeviceTime = new System.Windows.Forms.Button();
            this.btnSendServer = new System.Windows.Forms.Button();
            this.btnResetServer = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtServerInfo = new System.Windows.Forms.TextBox();
            this.txtServerState = new System.Windows.Forms.TextBox();
            this.txtParameter = new System.Windows.Forms.TextBox();
            this.txtCommand = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.rbParServer = new System.Windows.Forms.RadioButton();
            this.rbCtlServer = new System.Windows.Forms.RadioButton();
            this.tpServerLog = new System.Windows.Forms.TabPage();
            this.label34 = new System.Windows.Forms.Label();
            this.cmbServerType = new System.Windows.Forms.ComboBox();
            this.label87 = new System.Windows.Forms.Label();
            this.dtpServerEnd = new System.Windows.Forms.DateTimePicker();
            this.dtpServerStart = new System.Windows.Forms.DateTimePicker();
            this.rbServerDT = new System.Windows.Forms.RadioButton();
            this.rbServerMonth = new System.Windows.Forms.RadioButton();
            this.rbServerWeek = new System.Windows.Forms.RadioButton();
            this.rbServerDay = new System.Windows.Forms.RadioButton();
            this.btnServerRefresh = new System.Windows.Forms.Button();
            this.lvServer = new System.Windows.Forms.ListView();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader26 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader27 = new System.Windows.Forms.ColumnHeader();
            this.tpHData = new System.Windows.Forms.TabPage();
            this.label25 = new System.Windows.Forms.Label();
            this.dtpPropertyEnd = new System.Windows.Forms.DateTimePicker();
            this.dtpPropertyStart = new System.Windows.Forms.DateTimePicker();
            this.rbPropertyDT = new System.Windows.Forms.RadioButton();
            this.rbPropertyMonth = new System.Windows.Forms.RadioButton();
            this.rbPropertyWeek = new System.Windows.Forms.RadioButton();
            this.rbPropertyDay = new System.Windows.Forms.RadioButton();
            this.属性名称 = new System.Windows.Forms.Label();
            this.cmbProperty = new System.Windows.Forms.ComboBox();
            this.btnGetProperty = new System.Windows.Forms.Button();
            this.lvProperty = new System.Windows.Forms.ListView();
            this.columnHeader23 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader21 = new System.Windows.Forms.ColumnHeader();
            this.tpHCurve = new System.Windows.Forms.TabPage();
            this.picCurveBar = new System.Windows.Forms.PictureBox();
            this.label26 = new System.Windows.Forms.Label();
            this.dtpCurveEnd = new System.Windows.Forms.DateTimePicker();
            this.dtpCurveStart = new System.Windows.Forms.DateTimePicker();
            this.rbCurveDT = new System.Windows.Forms.RadioButton();
            this.rbCurveMonth = new System.Windows.Forms.RadioButton();
            this.rbCurveWeek = new System.Windows.Forms.RadioButton();
            this.rbCurveDay = new System.Windows.Forms.RadioButton();
            this.label27 = new System.Windows.Forms.Label();
            this.cmbCurve = new System.Windows.Forms.ComboBox();
            this.btnGetCurve = new System.Windows.Forms.Button();
            this.chkCurveDot = new System.Windows.Forms.CheckBox();
            this.tpDeviceLogs = new System.Windows.Forms.TabPage();
            this.cmbDeviceCommType = new System.Windows.Forms.ComboBox();
            this.label80 = new System.Windows.Forms.Label();
            this.lvLogs = new System.Windows.Forms.ListView();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.cmbDeviceInfoType = new System.Windows.Forms.ComboBox();
            this.label79 = new System.Windows.Forms.Label();
            this.dtpLogsEnd = new System.Windows.Forms.DateTimePicker();
            this.dtpLogsStart = new System.Windows.Forms.DateTimePicker();
            this.rbLogsDT = new System.Windows.Forms.RadioButton();
            this.rbLogs8sH = new System.Windows.Forms.RadioButton();
            this.rbLogs4H = new System.Windows.Forms.RadioButton();
            this.rbLogs1H = new System.Windows.Forms.RadioButton();
            this.btnGetLogs = new System.Windows.Forms.Button();
            this.tbOTA = new System.Windows.Forms.TabPage();
            this.label98 = new System.Windows.Forms.Label();
            this.cmbBlockSize = new System.Windows.Forms.ComboBox();
            this.lstOtaInfo = new System.Windows.Forms.ListBox();
            this.btnBSDiff = new System.Windows.Forms.Button();
            this.btnOtaStart = new System.Windows.Forms.Button();
            this.rbRawFile = new System.Windows.Forms.RadioButton();
            this.rbDiffFile = new System.Windows.Forms.RadioButton();
            this.label97 = new System.Windows.Forms.Label();
            this.btnOpenOtaFile = new System.Windows.Forms.Button();
            this.txtOtaFile = new System.Windows.Forms.TextBox();
            this.label96 = new System.Windows.Forms.Label();
            this.tcProject = new System.Windows.Forms.TabControl();
            this.tpProjectBase = new System.Windows.Forms.TabPage();
            this.txtProjectIcon = new System.Windows.Forms.TextBox();
            this.label66 = new System.Windows.Forms.Label();
            this.btnDeleteProject = new System.Windows.Forms.Button();
            this.txtProjectUpdateTime = new System.Windows.Forms.TextBox();
            this.label65 = new System.Windows.Forms.Label();
            this.btnUpdateProject = new System.Windows.Forms.Button();
            this.txtNotActiveCount = new System.Windows.Forms.TextBox();
            this.label62 = new System.Windows.Forms.Label();
            this.ctProject = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.txtProjectDesc = new System.Windows.Forms.TextBox();
            this.txtProjectName = new System.Windows.Forms.TextBox();
            this.txtDisableCount = new System.Windows.Forms.TextBox();
            this.label54 = new System.Windows.Forms.Label();
            this.txtOffLineCount = new System.Windows.Forms.TextBox();
            this.label55 = new System.Windows.Forms.Label();
            this.txtOnLineCount = new System.Windows.Forms.TextBox();
            this.txtProjectId = new System.Windows.Forms.TextBox();
            this.txtProjectCreateTime = new System.Windows.Forms.TextBox();
            this.label56 = new System.Windows.Forms.Label();
            this.label57 = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.label60 = new System.Windows.Forms.Label();
            this.tpProduct = new System.Windows.Forms.TabPage();
            this.txtProductId = new System.Windows.Forms.TextBox();
            this.label74 = new System.Windows.Forms.Label();
            this.txtProductIcon = new System.Windows.Forms.TextBox();
            this.label68 = new System.Windows.Forms.Label();
            this.txtCPProjectId = new System.Windows.Forms.TextBox();
            this.label67 = new System.Windows.Forms.Label();
            this.cmbNetType = new System.Windows.Forms.ComboBox();
            this.cmbDataProtocol = new System.Windows.Forms.ComboBox();
            this.cmbThingModelId = new System.Windows.Forms.ComboBox();
            this.cmbProductType = new System.Windows.Forms.ComboBox();
            this.btnQueryThingModelList = new System.Windows.Forms.Button();
            this.lblModelName = new System.Windows.Forms.Label();
            this.btnCreateProduct = new System.Windows.Forms.Button();
            this.txtProductDesc = new System.Windows.Forms.TextBox();
            this.txtProductName = new System.Windows.Forms.TextBox();
            this.label69 = new System.Windows.Forms.Label();
            this.label70 = new System.Windows.Forms.Label();
            this.label71 = new System.Windows.Forms.Label();
            this.label72 = new System.Windows.Forms.Label();
            this.label73 = new System.Windows.Forms.Label();
            this.tcRoot = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.lblMqttStatus = new System.Windows.Forms.Label();
            this.btnSyncAllDeviceStatus = new System.Windows.Forms.Button();
            this.ctPlatfrom = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.txtIPMqttInfo = new System.Windows.Forms.TextBox();
            this.label108 = new System.Windows.Forms.Label();
            this.txtIPMqttApp = new System.Windows.Forms.TextBox();
            this.txtIPMqttWeb = new System.Windows.Forms.TextBox();
            this.label104 = new System.Windows.Forms.Label();
            this.label105 = new System.Windows.Forms.Label();
            this.txtIPMqttWss = new System.Windows.Forms.TextBox();
            this.txtIPMqttWs = new System.Windows.Forms.TextBox();
            this.label102 = new System.Windows.Forms.Label();
            this.label103 = new System.Windows.Forms.Label();
            this.btnIPRefresh = new System.Windows.Forms.Button();
            this.txtIPMqttTls = new System.Windows.Forms.TextBox();
            this.txtIPName = new System.Windows.Forms.TextBox();
            this.txtIPHostInfo = new System.Windows.Forms.TextBox();
            this.txtIPExtendInfo = new System.Windows.Forms.TextBox();
            this.txtIPVersion = new System.Windows.Forms.TextBox();
            this.txtIPStartTime = new System.Windows.Forms.TextBox();
            this.txtIPRuntime = new System.Windows.Forms.TextBox();
            this.txtIPMqttTcp = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.label81 = new System.Windows.Forms.Label();
            this.label86 = new System.Windows.Forms.Label();
            this.label88 = new System.Windows.Forms.Label();
            this.label89 = new System.Windows.Forms.Label();
            this.label90 = new System.Windows.Forms.Label();
            this.label92 = new System.Windows.Forms.Label();
            this.label93 = new System.Windows.Forms.Label();
            this.tpProject = new System.Windows.Forms.TabPage();
            this.txtIProjectIcon = new System.Windows.Forms.TextBox();
            this.label64 = new System.Windows.Forms.Label();
            this.btnCreateProject = new System.Windows.Forms.Button();
            this.txtIProjectDesc = new System.Windows.Forms.TextBox();
            this.txtIProjectName = new System.Windows.Forms.TextBox();
            this.txtIProjectId = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.tpTLS = new System.Windows.Forms.TabPage();
            this.btnNewThingModel = new System.Windows.Forms.Button();
            this.btnImport = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.btnDeleteThingModel = new System.Windows.Forms.Button();
            this.lblThingModelState = new System.Windows.Forms.Label();
            this.lblUpdateTime = new System.Windows.Forms.Label();
            this.lblCreateTime = new System.Windows.Forms.Label();
            this.txtThingModelVersion = new System.Windows.Forms.TextBox();
            this.label53 = new System.Windows.Forms.Label();
            this.txtThingModelDesc = new System.Windows.Forms.TextBox();
            this.label52 = new System.Windows.Forms.Label();
            this.txtThingModelId = new System.Windows.Forms.TextBox();
            this.label51 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.txtThingModelName = new System.Windows.Forms.TextBox();
            this.label49 = new System.Windows.Forms.Label();
            this.chkEvent = new System.Windows.Forms.CheckBox();
            this.chkService = new System.Windows.Forms.CheckBox();
            this.btnThingModelRefresh = new System.Windows.Forms.Button();
            this.panPropertyBar = new System.Windows.Forms.Panel();
            this.txtPropertyStep = new System.Windows.Forms.TextBox();
            this.lblPropertyStep = new System.Windows.Forms.Label();
            this.txtPropertyMax = new System.Windows.Forms.TextBox();
            this.lblPropertyMax = new System.Windows.Forms.Label();
            this.txtPropertyMin = new System.Windows.Forms.TextBox();
            this.lblPropertyMin = new System.Windows.Forms.Label();
            this.btnPropertyUpload = new System.Windows.Forms.Button();
            this.txtPropertyDescription = new System.Windows.Forms.TextBox();
            this.label107 = new System.Windows.Forms.Label();
            this.rbPropertyReadwrite = new System.Windows.Forms.RadioButton();
            this.rbPropertyReadonly = new System.Windows.Forms.RadioButton();
            this.label106 = new System.Windows.Forms.Label();
            this.cmbPropertyUnit = new System.Windows.Forms.ComboBox();
            this.lblPropertyUnit = new System.Windows.Forms.Label();
            this.txtPropertyUnitName = new System.Windows.Forms.TextBox();
            this.lblPropertyUnitName = new System.Windows.Forms.Label();
            this.cmbPropertyType = new System.Windows.Forms.ComboBox();
            this.label101 = new System.Windows.Forms.Label();
            this.txtPropertyIdentifier = new System.Windows.Forms.TextBox();
            this.label91 = new System.Windows.Forms.Label();
            this.txtPropertyName = new System.Windows.Forms.TextBox();
            this.label77 = new System.Windows.Forms.Label();
            this.btnPropertyCancel = new System.Windows.Forms.Button();
            this.btnPropertyNew = new System.Windows.Forms.Button();
            this.label29 = new System.Windows.Forms.Label();
            this.panModelBar = new System.Windows.Forms.Panel();
            this.btnModelCancel = new System.Windows.Forms.Button();
            this.chkModelAll = new System.Windows.Forms.CheckBox();
            this.btnModelOK = new System.Windows.Forms.Button();
            this.tvModelList = new System.Windows.Forms.TreeView();
            this.lblModelTitle = new System.Windows.Forms.Label();
            this.btnCustomProperty = new System.Windows.Forms.Button();
            this.btnEditProperty = new System.Windows.Forms.Button();
            this.label100 = new System.Windows.Forms.Label();
            this.cmbThingModel = new System.Windows.Forms.ComboBox();
            this.tvTLS = new System.Windows.Forms.TreeView();
            this.btnPublishThingModel = new System.Windows.Forms.Button();
            this.btnDeleteThingModelItem = new System.Windows.Forms.Button();
            this.btnQueryThingModel = new System.Windows.Forms.Button();
            this.txtThingModel = new System.Windows.Forms.TextBox();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.MenuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmClearInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmExit = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuRuns = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmScanCloud = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmSync = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmCloudExport = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmCloudImport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmCloudConfig = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmJaldeDor = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmJalteza = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator24 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tsInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsProgress = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.lstInfo = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.tmrRtUpdate = new System.Windows.Forms.Timer(this.components);
            this.tmrEvent = new System.Windows.Forms.Timer(this.components);
            this.tmrCreateDevice = new System.Windows.Forms.Timer(this.components);
            this.tmrDelDevice = new System.Windows.Forms.Timer(this.components);
            this.tmrDrawCurve = new System.Windows.Forms.Timer(this.components);
            this.tsbSync = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbPbQRCode = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.tsbObjectCloud = new System.Windows.Forms.ToolStripComboBox();
            this.tsbScanCloud = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.tmrOTA = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.pnlBar.SuspendLayout();
            this.tcProduct.SuspendLayout();
            this.tpPBaseInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctProduct)).BeginInit();
            this.tpDeviceManage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picQrCodeProduct)).BeginInit();
            this.tpRtDataCP.SuspendLayout();
            this.tpHCurveCP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPCurveBar)).BeginInit();
            this.tpBroadcast.SuspendLayout();
            this.tcDevice.SuspendLayout();
            this.tpTopo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picQrCodeGw)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctTopo)).BeginInit();
            this.tpDeviceInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picQrCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picICON)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picQRCoder)).BeginInit();
            this.tpRtData.SuspendLayout();
            this.tpEvent.SuspendLayout();
            this.tpServer.SuspendLayout();
            this.tpServerLog.SuspendLayout();
            this.tpHData.SuspendLayout();
            this.tpHCurve.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCurveBar)).BeginInit();
            this.tpDeviceLogs.SuspendLayout();
            this.tbOTA.SuspendLayout();
            this.tcProject.SuspendLayout();
            this.tpProjectBase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctProject)).BeginInit();
            this.tpProduct.SuspendLayout();
            this.tcRoot.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctPlatfrom)).BeginInit();
            this.tpProject.SuspendLayout();
            this.tpTLS.SuspendLayout();
            this.panPropertyBar.SuspendLayout();
            this.panModelBar.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.splitContainer1.Panel1.Controls.Add(this.tvTopo);
            this.splitContainer1.Panel1.Controls.Add(this.chkTopo);
            this.splitContainer1.Panel1.Controls.Add(this.btnFind);
            this.splitContainer1.Panel1.Controls.Add(this.txtFind);
            this.splitContainer1.Panel1.Controls.Add(this.tvItem);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.pnlBar);
            // 
            // tvTopo
            // 
            resources.ApplyResources(this.tvTopo, "tvTopo");
            this.tvTopo.CheckBoxes = true;
            this.tvTopo.HideSelection = false;
            this.tvTopo.ImageList = this.imgList;
            this.tvTopo.Name = "tvTopo";
            this.tvTopo.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvTopo_AfterSelect);
            // 
            // imgList
            // 
            this.imgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgList.ImageStream")));
            this.imgList.TransparentColor = System.Drawing.Color.Transparent;
            this.imgList.Images.SetKeyName(0, "Info1");
            this.imgList.Images.SetKeyName(1, "Alarm1");
            this.imgList.Images.SetKeyName(2, "Error1");
            this.imgList.Images.SetKeyName(3, "X");
            this.imgList.Images.SetKeyName(4, "XX");
            this.imgList.Images.SetKeyName(5, "Alarm1");
            this.imgList.Images.SetKeyName(6, "Alarm2");
            this.imgList.Images.SetKeyName(7, "Flag");
            this.imgList.Images.SetKeyName(8, "Server");
            this.imgList.Images.SetKeyName(9, "Server_Parameter");
            this.imgList.Images.SetKeyName(10, "Cloud");
            this.imgList.Images.SetKeyName(11, "device");
            this.imgList.Images.SetKeyName(12, "p-device");
            this.imgList.Images.SetKeyName(13, "gateway");
            this.imgList.Images.SetKeyName(14, "p-gateway");
            this.imgList.Images.SetKeyName(15, "MainGroup");
            this.imgList.Images.SetKeyName(16, "Property");
            this.imgList.Images.SetKeyName(17, "Group1");
            this.imgList.Images.SetKeyName(18, "Group2");
            this.imgList.Images.SetKeyName(19, "Group3");
            this.imgList.Images.SetKeyName(20, "Project");
            this.imgList.Images.SetKeyName(21, "Error");
            this.imgList.Images.SetKeyName(22, "Alarm");
            this.imgList.Images.SetKeyName(23, "Info");
            // 
            // chkTopo
            // 
            resources.ApplyResources(this.chkTopo, "chkTopo");
            this.chkTopo.Name = "chkTopo";
            this.chkTopo.UseVisualStyleBackColor = true;
            this.chkTopo.CheckedChanged += new System.EventHandler(this.chkTopo_CheckedChanged);
            // 
            // btnFind
            // 
            resources.ApplyResources(this.btnFind, "btnFind");
            this.btnFind.Name = "btnFind";
            this.btnFind.UseVisualStyleBackColor = true;
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            // 
            // txtFind
            // 
            resources.ApplyResources(this.txtFind, "txtFind");
            this.txtFind.ForeColor = System.Drawing.SystemColors.GrayText;
            this.txtFind.Name = "txtFind";
            this.txtFind.MouseClick += new System.Windows.Forms.MouseEventHandler(this.txtFind_MouseClick);
            this.txtFind.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtFind_PreviewKeyDown);
            // 
            // tvItem
            // 
            resources.ApplyResources(this.tvItem, "tvItem");
            this.tvItem.CheckBoxes = true;
            this.tvItem.HideSelection = false;
            this.tvItem.ImageList = this.imgList;
            this.tvItem.Name = "tvItem";
            this.tvItem.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.tvItem_AfterCheck);
            this.tvItem.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvItem_AfterSelect);
            this.tvItem.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tvItem_MouseClick);
            // 
            // pnlBar
            // 
            this.pnlBar.BackColor = System.Drawing.SystemColors.Control;
            this.pnlBar.Controls.Add(this.tcDevice);
            this.pnlBar.Controls.Add(this.tcProduct);
            this.pnlBar.Controls.Add(this.tcProject);
            this.pnlBar.Controls.Add(this.tcRoot);
            resources.ApplyResources(this.pnlBar, "pnlBar");
            this.pnlBar.Name = "pnlBar";
            // 
            // tcProduct
            // 
            this.tcProduct.Controls.Add(this.tpPBaseInfo);
            this.tcProduct.Controls.Add(this.tpDeviceManage);
            this.tcProduct.Controls.Add(this.tpRtDataCP);
            this.tcProduct.Controls.Add(this.tpHCurveCP);
            this.tcProduct.Controls.Add(this.tpBroadcast);
            resources.ApplyResources(this.tcProduct, "tcProduct");
            this.tcProduct.Name = "tcProduct";
            this.tcProduct.SelectedIndex = 0;
            this.tcProduct.SelectedIndexChanged += new System.EventHandler(this.tcProduct_SelectedIndexChanged);
            // 
            // tpPBaseInfo
            // 
            this.tpPBaseInfo.BackColor = System.Drawing.SystemColors.Control;
            this.tpPBaseInfo.Controls.Add(this.txtPProductIcon);
            this.tpPBaseInfo.Controls.Add(this.label76);
            this.tpPBaseInfo.Controls.Add(this.txtPProductId);
            this.tpPBaseInfo.Controls.Add(this.label75);
            this.tpPBaseInfo.Controls.Add(this.cmbPNetType);
            this.tpPBaseInfo.Controls.Add(this.cmbPDataProtocol);
            this.tpPBaseInfo.Controls.Add(this.cmbPProductType);
            this.tpPBaseInfo.Controls.Add(this.txtPNotActiveCount);
            this.tpPBaseInfo.Controls.Add(this.label11);
            this.tpPBaseInfo.Controls.Add(this.txtPDisableCount);
            this.tpPBaseInfo.Controls.Add(this.label12);
            this.tpPBaseInfo.Controls.Add(this.txtPOffLineCount);
            this.tpPBaseInfo.Controls.Add(this.label14);
            this.tpPBaseInfo.Controls.Add(this.txtPOnLineCount);
            this.tpPBaseInfo.Controls.Add(this.label63);
            this.tpPBaseInfo.Controls.Add(this.txtPThingModelId);
            this.tpPBaseInfo.Controls.Add(this.label61);
            this.tpPBaseInfo.Controls.Add(this.txtPUpdateTime);
            this.tpPBaseInfo.Controls.Add(this.label37);
            this.tpPBaseInfo.Controls.Add(this.label36);
            this.tpPBaseInfo.Controls.Add(this.label33);
            this.tpPBaseInfo.Controls.Add(this.txtPProjectId);
            this.tpPBaseInfo.Controls.Add(this.label99);
            this.tpPBaseInfo.Controls.Add(this.chkForceDel);
            this.tpPBaseInfo.Controls.Add(this.btnDelProduct);
            this.tpPBaseInfo.Controls.Add(this.btnUpdateProduct);
            this.tpPBaseInfo.Controls.Add(this.ctProduct);
            this.tpPBaseInfo.Controls.Add(this.txtPProductDesc);
            this.tpPBaseInfo.Controls.Add(this.txtPProductName);
            this.tpPBaseInfo.Controls.Add(this.txtPCreateTime);
            this.tpPBaseInfo.Controls.Add(this.label13);
            this.tpPBaseInfo.Controls.Add(this.label15);
            this.tpPBaseInfo.Controls.Add(this.label19);
            this.tpPBaseInfo.Controls.Add(this.label20);
            resources.ApplyResources(this.tpPBaseInfo, "tpPBaseInfo");
            this.tpPBaseInfo.Name = "tpPBaseInfo";
            // 
            // txtPProductIcon
            // 
            resources.ApplyResources(this.txtPProductIcon, "txtPProductIcon");
            this.txtPProductIcon.Name = "txtPProductIcon";
            // 
            // label76
            // 
            resources.ApplyResources(this.label76, "label76");
            this.label76.Name = "label76";
            // 
            // txtPProductId
            // 
            resources.ApplyResources(this.txtPProductId, "txtPProductId");
            this.txtPProductId.Name = "txtPProductId";
            this.txtPProductId.ReadOnly = true;
            // 
            // label75
            // 
            resources.ApplyResources(this.label75, "label75");
            this.label75.Name = "label75";
            // 
            // cmbPNetType
            // 
            this.cmbPNetType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPNetType.FormattingEnabled = true;
            this.cmbPNetType.Items.AddRange(new object[] {
            resources.GetString("cmbPNetType.Items"),
            resources.GetString("cmbPNetType.Items1"),
            resources.GetString("cmbPNetType.Items2"),
            resources.GetString("cmbPNetType.Items3"),
            resources.GetString("cmbPNetType.Items4"),
            resources.GetString("cmbPNetType.Items5"),
            resources.GetString("cmbPNetType.Items6"),
            resources.GetString("cmbPNetType.Items7"),
            resources.GetString("cmbPNetType.Items8"),
            resources.GetString("cmbPNetType.Items9"),
            resources.GetString("cmbPNetType.Items10")});
            resources.ApplyResources(this.cmbPNetType, "cmbPNetType");
            this.cmbPNetType.Name = "cmbPNetType";
            // 
            // cmbPDataProtocol
            // 
            this.cmbPDataProtocol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPDataProtocol.FormattingEnabled = true;
            this.cmbPDataProtocol.Items.AddRange(new object[] {
            resources.GetString("cmbPDataProtocol.Items"),
            resources.GetString("cmbPDataProtocol.Items1"),
            resources.GetString("cmbPDataProtocol.Items2"),
            resources.GetString("cmbPDataProtocol.Items3")});
            resources.ApplyResources(this.cmbPDataProtocol, "cmbPDataProtocol");
            this.cmbPDataProtocol.Name = "cmbPDataProtocol";
            // 
            // cmbPProductType
            // 
            this.cmbPProductType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbPProductType, "cmbPProductType");
            this.cmbPProductType.FormattingEnabled = true;
            this.cmbPProductType.Items.AddRange(new object[] {
            resources.GetString("cmbPProductType.Items"),
            resources.GetString("cmbPProductType.Items1")});
            this.cmbPProductType.Name = "cmbPProductType";
            // 
            // txtPNotActiveCount
            // 
            resources.ApplyResources(this.txtPNotActiveCount, "txtPNotActiveCount");
            this.txtPNotActiveCount.Name = "txtPNotActiveCount";
            this.txtPNotActiveCount.ReadOnly = true;
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // txtPDisableCount
            // 
            resources.ApplyResources(this.txtPDisableCount, "txtPDisableCount");
            this.txtPDisableCount.Name = "txtPDisableCount";
            this.txtPDisableCount.ReadOnly = true;
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // txtPOffLineCount
            // 
            resources.ApplyResources(this.txtPOffLineCount, "txtPOffLineCount");
            this.txtPOffLineCount.Name = "txtPOffLineCount";
            this.txtPOffLineCount.ReadOnly = true;
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // txtPOnLineCount
            // 
            resources.ApplyResources(this.txtPOnLineCount, "txtPOnLineCount");
            this.txtPOnLineCount.Name = "txtPOnLineCount";
            this.txtPOnLineCount.ReadOnly = true;
            // 
            // label63
            // 
            resources.ApplyResources(this.label63, "label63");
            this.label63.Name = "label63";
            // 
            // txtPThingModelId
            // 
            resources.ApplyResources(this.txtPThingModelId, "txtPThingModelId");
            this.txtPThingModelId.Name = "txtPThingModelId";
            this.txtPThingModelId.ReadOnly = true;
            // 
            // label61
            // 
            resources.ApplyResources(this.label61, "label61");
            this.label61.Name = "label61";
            // 
            // txtPUpdateTime
            // 
            resources.ApplyResources(this.txtPUpdateTime, "txtPUpdateTime");
            this.txtPUpdateTime.Name = "txtPUpdateTime";
            this.txtPUpdateTime.ReadOnly = true;
            // 
            // label37
            // 
            resources.ApplyResources(this.label37, "label37");
            this.label37.Name = "label37";
            // 
            // label36
            // 
            resources.ApplyResources(this.label36, "label36");
            this.label36.Name = "label36";
            // 
            // label33
            // 
            resources.ApplyResources(this.label33, "label33");
            this.label33.Name = "label33";
            // 
            // txtPProjectId
            // 
            resources.ApplyResources(this.txtPProjectId, "txtPProjectId");
            this.txtPProjectId.Name = "txtPProjectId";
            this.txtPProjectId.ReadOnly = true;
            // 
            // label99
            // 
            resources.ApplyResources(this.label99, "label99");
            this.label99.Name = "label99";
            // 
            // chkForceDel
            // 
            resources.ApplyResources(this.chkForceDel, "chkForceDel");
            this.chkForceDel.ForeColor = System.Drawing.Color.Red;
            this.chkForceDel.Name = "chkForceDel";
            this.chkForceDel.UseVisualStyleBackColor = true;
            // 
            // btnDelProduct
            // 
            resources.ApplyResources(this.btnDelProduct, "btnDelProduct");
            this.btnDelProduct.Name = "btnDelProduct";
            this.btnDelProduct.UseVisualStyleBackColor = true;
            this.btnDelProduct.Click += new System.EventHandler(this.btnDelProduct_Click);
            // 
            // btnUpdateProduct
            // 
            resources.ApplyResources(this.btnUpdateProduct, "btnUpdateProduct");
            this.btnUpdateProduct.Name = "btnUpdateProduct";
            this.btnUpdateProduct.UseVisualStyleBackColor = true;
            this.btnUpdateProduct.Click += new System.EventHandler(this.btnUpdateProduct_Click);
            // 
            // ctProduct
            // 
            chartArea1.BackColor = System.Drawing.Color.Transparent;
            chartArea1.Name = "ChartArea1";
            this.ctProduct.ChartAreas.Add(chartArea1);
            resources.ApplyResources(this.ctProduct, "ctProduct");
            this.ctProduct.BackColor = System.Drawing.Color.Transparent;
            this.ctProduct.BorderlineColor = System.Drawing.Color.Gray;
            this.ctProduct.BorderlineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            legend1.Name = "Legend1";
            this.ctProduct.Legends.Add(legend1);
            this.ctProduct.Name = "ctProduct";
            this.ctProduct.Palette = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.None;
            series1.BorderColor = System.Drawing.Color.Transparent;
            series1.ChartArea = "ChartArea1";
            series1.Legend = "Legend1";
            series1.Name = "Series1";
            this.ctProduct.Series.Add(series1);
            title1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            title1.Name = "Title1";
            title2.Name = "Title2";
            this.ctProduct.Titles.Add(title1);
            this.ctProduct.Titles.Add(title2);
            // 
            // txtPProductDesc
            // 
            resources.ApplyResources(this.txtPProductDesc, "txtPProductDesc");
            this.txtPProductDesc.Name = "txtPProductDesc";
            // 
            // txtPProductName
            // 
            resources.ApplyResources(this.txtPProductName, "txtPProductName");
            this.txtPProductName.Name = "txtPProductName";
            // 
            // txtPCreateTime
            // 
            resources.ApplyResources(this.txtPCreateTime, "txtPCreateTime");
            this.txtPCreateTime.Name = "txtPCreateTime";
            this.txtPCreateTime.ReadOnly = true;
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // tpDeviceManage
            // 
            this.tpDeviceManage.BackColor = System.Drawing.SystemColors.Control;
            this.tpDeviceManage.Controls.Add(this.picQrCodeProduct);
            this.tpDeviceManage.Controls.Add(this.lblQrCodeProduct);
            this.tpDeviceManage.Controls.Add(this.btnPCopyDeviceInfo);
            this.tpDeviceManage.Controls.Add(this.btnPExportQuaternary);
            this.tpDeviceManage.Controls.Add(this.btnPCopyQuaternary);
            this.tpDeviceManage.Controls.Add(this.label42);
            this.tpDeviceManage.Controls.Add(this.txtPDeviceName);
            this.tpDeviceManage.Controls.Add(this.label41);
            this.tpDeviceManage.Controls.Add(this.label16);
            this.tpDeviceManage.Controls.Add(this.btnBatchCreateDevice);
            this.tpDeviceManage.Controls.Add(this.btnBatchDelDevice);
            this.tpDeviceManage.Controls.Add(this.label40);
            this.tpDeviceManage.Controls.Add(this.cmbDeviceDigit);
            this.tpDeviceManage.Controls.Add(this.cmbDeviceCount);
            this.tpDeviceManage.Controls.Add(this.txtDevicePrId);
            this.tpDeviceManage.Controls.Add(this.label39);
            this.tpDeviceManage.Controls.Add(this.label17);
            this.tpDeviceManage.Controls.Add(this.label18);
            this.tpDeviceManage.Controls.Add(this.cmbDeviceNameNO);
            resources.ApplyResources(this.tpDeviceManage, "tpDeviceManage");
            this.tpDeviceManage.Name = "tpDeviceManage";
            // 
            // picQrCodeProduct
            // 
            resources.ApplyResources(this.picQrCodeProduct, "picQrCodeProduct");
            this.picQrCodeProduct.Name = "picQrCodeProduct";
            this.picQrCodeProduct.TabStop = false;
            this.picQrCodeProduct.DoubleClick += new System.EventHandler(this.picQrCodeGroup_DoubleClick);
            // 
            // lblQrCodeProduct
            // 
            resources.ApplyResources(this.lblQrCodeProduct, "lblQrCodeProduct");
            this.lblQrCodeProduct.Name = "lblQrCodeProduct";
            // 
            // btnPCopyDeviceInfo
            // 
            resources.ApplyResources(this.btnPCopyDeviceInfo, "btnPCopyDeviceInfo");
            this.btnPCopyDeviceInfo.Name = "btnPCopyDeviceInfo";
            this.btnPCopyDeviceInfo.UseVisualStyleBackColor = true;
            this.btnPCopyDeviceInfo.Click += new System.EventHandler(this.btnPCopyDeviceInfo_Click);
            // 
            // btnPExportQuaternary
            // 
            resources.ApplyResources(this.btnPExportQuaternary, "btnPExportQuaternary");
            this.btnPExportQuaternary.Name = "btnPExportQuaternary";
            this.btnPExportQuaternary.UseVisualStyleBackColor = true;
            this.btnPExportQuaternary.Click += new System.EventHandler(this.btnPExportQuaternary_Click);
            // 
            // btnPCopyQuaternary
            // 
            resources.ApplyResources(this.btnPCopyQuaternary, "btnPCopyQuaternary");
            this.btnPCopyQuaternary.Name = "btnPCopyQuaternary";
            this.btnPCopyQuaternary.UseVisualStyleBackColor = true;
            this.btnPCopyQuaternary.Click += new System.EventHandler(this.btnPCopyQuaternary_Click);
            // 
            // label42
            // 
            resources.ApplyResources(this.label42, "label42");
            this.label42.ForeColor = System.Drawing.Color.Green;
            this.label42.Name = "label42";
            // 
            // txtPDeviceName
            // 
            resources.ApplyResources(this.txtPDeviceName, "txtPDeviceName");
            this.txtPDeviceName.Name = "txtPDeviceName";
            // 
            // label41
            // 
            resources.ApplyResources(this.label41, "label41");
            this.label41.Name = "label41";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.ForeColor = System.Drawing.Color.Green;
            this.label16.Name = "label16";
            // 
            // btnBatchCreateDevice
            // 
            resources.ApplyResources(this.btnBatchCreateDevice, "btnBatchCreateDevice");
            this.btnBatchCreateDevice.Name = "btnBatchCreateDevice";
            this.btnBatchCreateDevice.UseVisualStyleBackColor = true;
            this.btnBatchCreateDevice.Click += new System.EventHandler(this.btnBatchCreateDevice_Click);
            // 
            // btnBatchDelDevice
            // 
            resources.ApplyResources(this.btnBatchDelDevice, "btnBatchDelDevice");
            this.btnBatchDelDevice.Name = "btnBatchDelDevice";
            this.btnBatchDelDevice.UseVisualStyleBackColor = true;
            this.btnBatchDelDevice.Click += new System.EventHandler(this.btnBatchDelDevice_Click);
            // 
            // label40
            // 
            resources.ApplyResources(this.label40, "label40");
            this.label40.Name = "label40";
            // 
            // cmbDeviceDigit
            // 
            this.cmbDeviceDigit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDeviceDigit.FormattingEnabled = true;
            this.cmbDeviceDigit.Items.AddRange(new object[] {
            resources.GetString("cmbDeviceDigit.Items"),
            resources.GetString("cmbDeviceDigit.Items1"),
            resources.GetString("cmbDeviceDigit.Items2"),
            resources.GetString("cmbDeviceDigit.Items3"),
            resources.GetString("cmbDeviceDigit.Items4"),
            resources.GetString("cmbDeviceDigit.Items5"),
            resources.GetString("cmbDeviceDigit.Items6"),
            resources.GetString("cmbDeviceDigit.Items7")});
            resources.ApplyResources(this.cmbDeviceDigit, "cmbDeviceDigit");
            this.cmbDeviceDigit.Name = "cmbDeviceDigit";
            // 
            // cmbDeviceCount
            // 
            this.cmbDeviceCount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDeviceCount.FormattingEnabled = true;
            resources.ApplyResources(this.cmbDeviceCount, "cmbDeviceCount");
            this.cmbDeviceCount.Name = "cmbDeviceCount";
            // 
            // txtDevicePrId
            // 
            resources.ApplyResources(this.txtDevicePrId, "txtDevicePrId");
            this.txtDevicePrId.Name = "txtDevicePrId";
            // 
            // label39
            // 
            resources.ApplyResources(this.label39, "label39");
            this.label39.Name = "label39";
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // cmbDeviceNameNO
            // 
            this.cmbDeviceNameNO.FormattingEnabled = true;
            resources.ApplyResources(this.cmbDeviceNameNO, "cmbDeviceNameNO");
            this.cmbDeviceNameNO.Name = "cmbDeviceNameNO";
            // 
            // tpRtDataCP
            // 
            this.tpRtDataCP.BackColor = System.Drawing.SystemColors.Control;
            this.tpRtDataCP.Controls.Add(this.btnProductStartSimulator);
            this.tpRtDataCP.Controls.Add(this.btnPUpdate);
            this.tpRtDataCP.Controls.Add(this.lvPRTData);
            resources.ApplyResources(this.tpRtDataCP, "tpRtDataCP");
            this.tpRtDataCP.Name = "tpRtDataCP";
            // 
            // btnProductStartSimulator
            // 
            resources.ApplyResources(this.btnProductStartSimulator, "btnProductStartSimulator");
            this.btnProductStartSimulator.Name = "btnProductStartSimulator";
            this.btnProductStartSimulator.UseVisualStyleBackColor = true;
            this.btnProductStartSimulator.Click += new System.EventHandler(this.btnProductStartSimulator_Click);
            // 
            // btnPUpdate
            // 
            resources.ApplyResources(this.btnPUpdate, "btnPUpdate");
            this.btnPUpdate.Name = "btnPUpdate";
            this.btnPUpdate.UseVisualStyleBackColor = true;
            this.btnPUpdate.Click += new System.EventHandler(this.btnPUpdate_Click);
            // 
            // lvPRTData
            // 
            resources.ApplyResources(this.lvPRTData, "lvPRTData");
            this.lvPRTData.FullRowSelect = true;
            this.lvPRTData.HideSelection = false;
            this.lvPRTData.Name = "lvPRTData";
            this.lvPRTData.SmallImageList = this.imgList;
            this.lvPRTData.UseCompatibleStateImageBehavior = false;
            this.lvPRTData.View = System.Windows.Forms.View.Details;
            // 
            // tpHCurveCP
            // 
            this.tpHCurveCP.BackColor = System.Drawing.SystemColors.Control;
            this.tpHCurveCP.Controls.Add(this.chkPCurveDot);
            this.tpHCurveCP.Controls.Add(this.picPCurveBar);
            this.tpHCurveCP.Controls.Add(this.label43);
            this.tpHCurveCP.Controls.Add(this.dtpPCurveEnd);
            this.tpHCurveCP.Controls.Add(this.dtpPCurveStart);
            this.tpHCurveCP.Controls.Add(this.rbPCurveDT);
            this.tpHCurveCP.Controls.Add(this.rbPCurveMonth);
            this.tpHCurveCP.Controls.Add(this.rbPCurveWeek);
            this.tpHCurveCP.Controls.Add(this.rbPCurveDay);
            this.tpHCurveCP.Controls.Add(this.label44);
            this.tpHCurveCP.Controls.Add(this.cmbPCurve);
            this.tpHCurveCP.Controls.Add(this.btnPGetCurve);
            resources.ApplyResources(this.tpHCurveCP, "tpHCurveCP");
            this.tpHCurveCP.Name = "tpHCurveCP";
            // 
            // chkPCurveDot
            // 
            resources.ApplyResources(this.chkPCurveDot, "chkPCurveDot");
            this.chkPCurveDot.BackColor = System.Drawing.SystemColors.Control;
            this.chkPCurveDot.Name = "chkPCurveDot";
            this.chkPCurveDot.UseVisualStyleBackColor = false;
            this.chkPCurveDot.CheckedChanged += new System.EventHandler(this.chkPCurveDot_CheckedChanged);
            // 
            // picPCurveBar
            // 
            resources.ApplyResources(this.picPCurveBar, "picPCurveBar");
            this.picPCurveBar.BackColor = System.Drawing.Color.White;
            this.picPCurveBar.Name = "picPCurveBar";
            this.picPCurveBar.TabStop = false;
            this.picPCurveBar.Paint += new System.Windows.Forms.PaintEventHandler(this.picPCurveBar_Paint);
            this.picPCurveBar.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picPCurveBar_MouseClick);
            this.picPCurveBar.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.picPCurveBar_MouseDoubleClick);
            this.picPCurveBar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picPCurveBar_MouseDown);
            this.picPCurveBar.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picPCurveBar_MouseMove);
            this.picPCurveBar.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picPCurveBar_MouseUp);
            // 
            // label43
            // 
            resources.ApplyResources(this.label43, "label43");
            this.label43.Name = "label43";
            // 
            // dtpPCurveEnd
            // 
            resources.ApplyResources(this.dtpPCurveEnd, "dtpPCurveEnd");
            this.dtpPCurveEnd.Name = "dtpPCurveEnd";
            // 
            // dtpPCurveStart
            // 
            resources.ApplyResources(this.dtpPCurveStart, "dtpPCurveStart");
            this.dtpPCurveStart.Name = "dtpPCurveStart";
            // 
            // rbPCurveDT
            // 
            resources.ApplyResources(this.rbPCurveDT, "rbPCurveDT");
            this.rbPCurveDT.Name = "rbPCurveDT";
            this.rbPCurveDT.UseVisualStyleBackColor = true;
            // 
            // rbPCurveMonth
            // 
            resources.ApplyResources(this.rbPCurveMonth, "rbPCurveMonth");
            this.rbPCurveMonth.Name = "rbPCurveMonth";
            this.rbPCurveMonth.UseVisualStyleBackColor = true;
            // 
            // rbPCurveWeek
            // 
            resources.ApplyResources(this.rbPCurveWeek, "rbPCurveWeek");
            this.rbPCurveWeek.Name = "rbPCurveWeek";
            this.rbPCurveWeek.UseVisualStyleBackColor = true;
            // 
            // rbPCurveDay
            // 
            resources.ApplyResources(this.rbPCurveDay, "rbPCurveDay");
            this.rbPCurveDay.Checked = true;
            this.rbPCurveDay.Name = "rbPCurveDay";
            this.rbPCurveDay.TabStop = true;
            this.rbPCurveDay.UseVisualStyleBackColor = true;
            // 
            // label44
            // 
            resources.ApplyResources(this.label44, "label44");
            this.label44.Name = "label44";
            // 
            // cmbPCurve
            // 
            this.cmbPCurve.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPCurve.FormattingEnabled = true;
            resources.ApplyResources(this.cmbPCurve, "cmbPCurve");
            this.cmbPCurve.Name = "cmbPCurve";
            // 
            // btnPGetCurve
            // 
            resources.ApplyResources(this.btnPGetCurve, "btnPGetCurve");
            this.btnPGetCurve.Name = "btnPGetCurve";
            this.btnPGetCurve.UseVisualStyleBackColor = true;
            this.btnPGetCurve.Click += new System.EventHandler(this.btnPGetCurve_Click);
            // 
            // tpBroadcast
            // 
            this.tpBroadcast.BackColor = System.Drawing.SystemColors.Control;
            this.tpBroadcast.Controls.Add(this.btnSendBroadcast);
            this.tpBroadcast.Controls.Add(this.chkProjectBroadcast);
            this.tpBroadcast.Controls.Add(this.txtBroadcastCode);
            this.tpBroadcast.Controls.Add(this.label46);
            this.tpBroadcast.Controls.Add(this.txtBroadcast);
            this.tpBroadcast.Controls.Add(this.label45);
            this.tpBroadcast.Controls.Add(this.btnBroadcast);
            resources.ApplyResources(this.tpBroadcast, "tpBroadcast");
            this.tpBroadcast.Name = "tpBroadcast";
            // 
            // btnSendBroadcast
            // 
            resources.ApplyResources(this.btnSendBroadcast, "btnSendBroadcast");
            this.btnSendBroadcast.Name = "btnSendBroadcast";
            this.btnSendBroadcast.UseVisualStyleBackColor = true;
            this.btnSendBroadcast.Click += new System.EventHandler(this.btnSendBroadcast_Click);
            // 
            // chkProjectBroadcast
            // 
            resources.ApplyResources(this.chkProjectBroadcast, "chkProjectBroadcast");
            this.chkProjectBroadcast.Name = "chkProjectBroadcast";
            this.chkProjectBroadcast.UseVisualStyleBackColor = true;
            this.chkProjectBroadcast.CheckedChanged += new System.EventHandler(this.chkSubscribeBroadcast_CheckedChanged);
            // 
            // txtBroadcastCode
            // 
            resources.ApplyResources(this.txtBroadcastCode, "txtBroadcastCode");
            this.txtBroadcastCode.Name = "txtBroadcastCode";
            // 
            // label46
            // 
            resources.ApplyResources(this.label46, "label46");
            this.label46.Name = "label46";
            // 
            // txtBroadcast
            // 
            resources.ApplyResources(this.txtBroadcast, "txtBroadcast");
            this.txtBroadcast.Name = "txtBroadcast";
            // 
            // label45
            // 
            resources.ApplyResources(this.label45, "label45");
            this.label45.Name = "label45";
            // 
            // btnBroadcast
            // 
            resources.ApplyResources(this.btnBroadcast, "btnBroadcast");
            this.btnBroadcast.Name = "btnBroadcast";
            this.btnBroadcast.UseVisualStyleBackColor = true;
            this.btnBroadcast.Click += new System.EventHandler(this.btnBroadcast_Click);
            // 
            // tcDevice
            // 
            this.tcDevice.Controls.Add(this.tpTopo);
            this.tcDevice.Controls.Add(this.tpDeviceInfo);
            this.tcDevice.Controls.Add(this.tpRtData);
            this.tcDevice.Controls.Add(this.tpEvent);
            this.tcDevice.Controls.Add(this.tpServer);
            this.tcDevice.Controls.Add(this.tpServerLog);
            this.tcDevice.Controls.Add(this.tpHData);
            this.tcDevice.Controls.Add(this.tpHCurve);
            this.tcDevice.Controls.Add(this.tpDeviceLogs);
            this.tcDevice.Controls.Add(this.tbOTA);
            resources.ApplyResources(this.tcDevice, "tcDevice");
            this.tcDevice.Name = "tcDevice";
            this.tcDevice.SelectedIndex = 0;
            this.tcDevice.SelectedIndexChanged += new System.EventHandler(this.tcDevice_SelectedIndexChanged);
            // 
            // tpTopo
            // 
            this.tpTopo.BackColor = System.Drawing.SystemColors.Control;
            this.tpTopo.Controls.Add(this.picQrCodeGw);
            this.tpTopo.Controls.Add(this.label95);
            this.tpTopo.Controls.Add(this.txtTPNotActiveCount);
            this.tpTopo.Controls.Add(this.label48);
            this.tpTopo.Controls.Add(this.txtTPDisableCount);
            this.tpTopo.Controls.Add(this.label82);
            this.tpTopo.Controls.Add(this.txtTPOffLineCount);
            this.tpTopo.Controls.Add(this.label83);
            this.tpTopo.Controls.Add(this.txtTPOnLineCount);
            this.tpTopo.Controls.Add(this.label94);
            this.tpTopo.Controls.Add(this.ctTopo);
            resources.ApplyResources(this.tpTopo, "tpTopo");
            this.tpTopo.Name = "tpTopo";
            // 
            // picQrCodeGw
            // 
            resources.ApplyResources(this.picQrCodeGw, "picQrCodeGw");
            this.picQrCodeGw.Name = "picQrCodeGw";
            this.picQrCodeGw.TabStop = false;
            this.picQrCodeGw.DoubleClick += new System.EventHandler(this.picQrCodeGroup_DoubleClick);
            // 
            // label95
            // 
            resources.ApplyResources(this.label95, "label95");
            this.label95.Name = "label95";
            // 
            // txtTPNotActiveCount
            // 
            resources.ApplyResources(this.txtTPNotActiveCount, "txtTPNotActiveCount");
            this.txtTPNotActiveCount.Name = "txtTPNotActiveCount";
            this.txtTPNotActiveCount.ReadOnly = true;
            // 
            // label48
            // 
            resources.ApplyResources(this.label48, "label48");
            this.label48.Name = "label48";
            // 
            // txtTPDisableCount
            // 
            resources.ApplyResources(this.txtTPDisableCount, "txtTPDisableCount");
            this.txtTPDisableCount.Name = "txtTPDisableCount";
            this.txtTPDisableCount.ReadOnly = true;
            // 
            // label82
            // 
            resources.ApplyResources(this.label82, "label82");
            this.label82.Name = "label82";
            // 
            // txtTPOffLineCount
            // 
            resources.ApplyResources(this.txtTPOffLineCount, "txtTPOffLineCount");
            this.txtTPOffLineCount.Name = "txtTPOffLineCount";
            this.txtTPOffLineCount.ReadOnly = true;
            // 
            // label83
            // 
            resources.ApplyResources(this.label83, "label83");
            this.label83.Name = "label83";
            // 
            // txtTPOnLineCount
            // 
            resources.ApplyResources(this.txtTPOnLineCount, "txtTPOnLineCount");
            this.txtTPOnLineCount.Name = "txtTPOnLineCount";
            this.txtTPOnLineCount.ReadOnly = true;
            // 
            // label94
            // 
            resources.ApplyResources(this.label94, "label94");
            this.label94.Name = "label94";
            // 
            // ctTopo
            // 
            chartArea2.BackColor = System.Drawing.Color.Transparent;
            chartArea2.Name = "ChartArea1";
            this.ctTopo.ChartAreas.Add(chartArea2);
            resources.ApplyResources(this.ctTopo, "ctTopo");
            this.ctTopo.BackColor = System.Drawing.Color.Transparent;
            this.ctTopo.BorderlineColor = System.Drawing.Color.Gray;
            this.ctTopo.BorderlineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            legend2.Name = "Legend1";
            this.ctTopo.Legends.Add(legend2);
            this.ctTopo.Name = "ctTopo";
            this.ctTopo.Palette = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.None;
            series2.BorderColor = System.Drawing.Color.Transparent;
            series2.ChartArea = "ChartArea1";
            series2.Legend = "Legend1";
            series2.Name = "Series1";
            this.ctTopo.Series.Add(series2);
            title3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            title3.Name = "Title1";
            title4.Name = "Title2";
            this.ctTopo.Titles.Add(title3);
            this.ctTopo.Titles.Add(title4);
            // 
            // tpDeviceInfo
            // 
            this.tpDeviceInfo.BackColor = System.Drawing.SystemColors.Control;
            this.tpDeviceInfo.Controls.Add(this.txtParentIotId);
            this.tpDeviceInfo.Controls.Add(this.label35);
            this.tpDeviceInfo.Controls.Add(this.txtDeviceDesc);
            this.tpDeviceInfo.Controls.Add(this.txtUpdateTime);
            this.tpDeviceInfo.Controls.Add(this.txtDProjectId);
            this.tpDeviceInfo.Controls.Add(this.txtIoTId);
            this.tpDeviceInfo.Controls.Add(this.txtCreateTime);
            this.tpDeviceInfo.Controls.Add(this.txtLastOnlineTime);
            this.tpDeviceInfo.Controls.Add(this.txtFirstOnlineTime);
            this.tpDeviceInfo.Controls.Add(this.txtStatus);
            this.tpDeviceInfo.Controls.Add(this.txtDeviceVersion);
            this.tpDeviceInfo.Controls.Add(this.txtDProductId);
            this.tpDeviceInfo.Controls.Add(this.txtDeviceId);
            this.tpDeviceInfo.Controls.Add(this.txtDeviceKey);
            this.tpDeviceInfo.Controls.Add(this.txtDeviceName);
            this.tpDeviceInfo.Controls.Add(this.label78);
            this.tpDeviceInfo.Controls.Add(this.label47);
            this.tpDeviceInfo.Controls.Add(this.picQrCode);
            this.tpDeviceInfo.Controls.Add(this.btnCopyDeviceInfo);
            this.tpDeviceInfo.Controls.Add(this.btnCopyDeviceQuaternary);
            this.tpDeviceInfo.Controls.Add(this.btnExportSubQuaternary);
            this.tpDeviceInfo.Controls.Add(this.btnCopySubQuaternary);
            this.tpDeviceInfo.Controls.Add(this.btnCopy4);
            this.tpDeviceInfo.Controls.Add(this.label85);
            this.tpDeviceInfo.Controls.Add(this.lblCydeVo);
            this.tpDeviceInfo.Controls.Add(this.btnDeleteDevice);
            this.tpDeviceInfo.Controls.Add(this.btnUpdateDevice);
            this.tpDeviceInfo.Controls.Add(this.btnEnableThing);
            this.tpDeviceInfo.Controls.Add(this.btnDisableThing);
            this.tpDeviceInfo.Controls.Add(this.label10);
            this.tpDeviceInfo.Controls.Add(this.label9);
            this.tpDeviceInfo.Controls.Add(this.label8);
            this.tpDeviceInfo.Controls.Add(this.label7);
            this.tpDeviceInfo.Controls.Add(this.btnCopy3);
            this.tpDeviceInfo.Controls.Add(this.btnCopy2);
            this.tpDeviceInfo.Controls.Add(this.btnCopy1);
            this.tpDeviceInfo.Controls.Add(this.picICON);
            this.tpDeviceInfo.Controls.Add(this.picQRCoder);
            this.tpDeviceInfo.Controls.Add(this.label4);
            this.tpDeviceInfo.Controls.Add(this.label5);
            this.tpDeviceInfo.Controls.Add(this.label1);
            this.tpDeviceInfo.Controls.Add(this.label2);
            this.tpDeviceInfo.Controls.Add(this.label3);
            this.tpDeviceInfo.Controls.Add(this.label6);
            resources.ApplyResources(this.tpDeviceInfo, "tpDeviceInfo");
            this.tpDeviceInfo.Name = "tpDeviceInfo";
            // 
            // txtParentIotId
            // 
            resources.ApplyResources(this.txtParentIotId, "txtParentIotId");
            this.txtParentIotId.Name = "txtParentIotId";
            this.txtParentIotId.ReadOnly = true;
            // 
            // label35
            // 
            resources.ApplyResources(this.label35, "label35");
            this.label35.Name = "label35";
            // 
            // txtDeviceDesc
            // 
            resources.ApplyResources(this.txtDeviceDesc, "txtDeviceDesc");
            this.txtDeviceDesc.Name = "txtDeviceDesc";
            // 
            // txtUpdateTime
            // 
            resources.ApplyResources(this.txtUpdateTime, "txtUpdateTime");
            this.txtUpdateTime.Name = "txtUpdateTime";
            this.txtUpdateTime.ReadOnly = true;
            // 
            // txtDProjectId
            // 
            resources.ApplyResources(this.txtDProjectId, "txtDProjectId");
            this.txtDProjectId.Name = "txtDProjectId";
            this.txtDProjectId.ReadOnly = true;
            // 
            // txtIoTId
            // 
            resources.ApplyResources(this.txtIoTId, "txtIoTId");
            this.txtIoTId.Name = "txtIoTId";
            this.txtIoTId.ReadOnly = true;
            // 
            // txtCreateTime
            // 
            resources.ApplyResources(this.txtCreateTime, "txtCreateTime");
            this.txtCreateTime.Name = "txtCreateTime";
            this.txtCreateTime.ReadOnly = true;
            // 
            // txtLastOnlineTime
            // 
            resources.ApplyResources(this.txtLastOnlineTime, "txtLastOnlineTime");
            this.txtLastOnlineTime.Name = "txtLastOnlineTime";
            this.txtLastOnlineTime.ReadOnly = true;
            // 
            // txtFirstOnlineTime
            // 
            resources.ApplyResources(this.txtFirstOnlineTime, "txtFirstOnlineTime");
            this.txtFirstOnlineTime.Name = "txtFirstOnlineTime";
            this.txtFirstOnlineTime.ReadOnly = true;
            // 
            // txtStatus
            // 
            resources.ApplyResources(this.txtStatus, "txtStatus");
            this.txtStatus.Name = "txtStatus";
            this.txtStatus.ReadOnly = true;
            // 
            // txtDeviceVersion
            // 
            resources.ApplyResources(this.txtDeviceVersion, "txtDeviceVersion");
            this.txtDeviceVersion.Name = "txtDeviceVersion";
            // 
            // txtDProductId
            // 
            resources.ApplyResources(this.txtDProductId, "txtDProductId");
            this.txtDProductId.Name = "txtDProductId";
            this.txtDProductId.ReadOnly = true;
            // 
            // txtDeviceId
            // 
            resources.ApplyResources(this.txtDeviceId, "txtDeviceId");
            this.txtDeviceId.Name = "txtDeviceId";
            this.txtDeviceId.ReadOnly = true;
            // 
            // txtDeviceKey
            // 
            resources.ApplyResources(this.txtDeviceKey, "txtDeviceKey");
            this.txtDeviceKey.Name = "txtDeviceKey";
            this.txtDeviceKey.ReadOnly = true;
            // 
            // txtDeviceName
            // 
            resources.ApplyResources(this.txtDeviceName, "txtDeviceName");
            this.txtDeviceName.Name = "txtDeviceName";
            // 
            // label78
            // 
            resources.ApplyResources(this.label78, "label78");
            this.label78.Name = "label78";
            // 
            // label47
            // 
            resources.ApplyResources(this.label47, "label47");
            this.label47.Name = "label47";
            // 
            // picQrCode
            // 
            this.picQrCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.picQrCode, "picQrCode");
            this.picQrCode.Name = "picQrCode";
            this.picQrCode.TabStop = false;
            this.picQrCode.DoubleClick += new System.EventHandler(this.picQrCode_DoubleClick);
            // 
            // btnCopyDeviceInfo
            // 
            resources.ApplyResources(this.btnCopyDeviceInfo, "btnCopyDeviceInfo");
            this.btnCopyDeviceInfo.Name = "btnCopyDeviceInfo";
            this.btnCopyDeviceInfo.UseVisualStyleBackColor = true;
            this.btnCopyDeviceInfo.Click += new System.EventHandler(this.btnCopyDeviceInfo_Click);
            // 
            // btnCopyDeviceQuaternary
            // 
            resources.ApplyResources(this.btnCopyDeviceQuaternary, "btnCopyDeviceQuaternary");
            this.btnCopyDeviceQuaternary.Name = "btnCopyDeviceQuaternary";
            this.btnCopyDeviceQuaternary.UseVisualStyleBackColor = true;
            this.btnCopyDeviceQuaternary.Click += new System.EventHandler(this.btnCopyDeviceQuaternary_Click);
            // 
            // btnExportSubQuaternary
            // 
            resources.ApplyResources(this.btnExportSubQuaternary, "btnExportSubQuaternary");
            this.btnExportSubQuaternary.Name = "btnExportSubQuaternary";
            this.btnExportSubQuaternary.UseVisualStyleBackColor = true;
            this.btnExportSubQuaternary.Click += new System.EventHandler(this.btnPExportQuaternary_Click);
            // 
            // btnCopySubQuaternary
            // 
            resources.ApplyResources(this.btnCopySubQuaternary, "btnCopySubQuaternary");
            this.btnCopySubQuaternary.Name = "btnCopySubQuaternary";
            this.btnCopySubQuaternary.UseVisualStyleBackColor = true;
            this.btnCopySubQuaternary.Click += new System.EventHandler(this.btnPCopyQuaternary_Click);
            // 
            // btnCopy4
            // 
            resources.ApplyResources(this.btnCopy4, "btnCopy4");
            this.btnCopy4.Name = "btnCopy4";
            this.btnCopy4.UseVisualStyleBackColor = true;
            this.btnCopy4.Click += new System.EventHandler(this.btnCopy4_Click);
            // 
            // label85
            // 
            resources.ApplyResources(this.label85, "label85");
            this.label85.Name = "label85";
            // 
            // lblCydeVo
            // 
            resources.ApplyResources(this.lblCydeVo, "lblCydeVo");
            this.lblCydeVo.ForeColor = System.Drawing.Color.Green;
            this.lblCydeVo.Name = "lblCydeVo";
            // 
            // btnDeleteDevice
            // 
            resources.ApplyResources(this.btnDeleteDevice, "btnDeleteDevice");
            this.btnDeleteDevice.Name = "btnDeleteDevice";
            this.btnDeleteDevice.UseVisualStyleBackColor = true;
            this.btnDeleteDevice.Click += new System.EventHandler(this.btnDeleteDevice_Click);
            // 
            // btnUpdateDevice
            // 
            resources.ApplyResources(this.btnUpdateDevice, "btnUpdateDevice");
            this.btnUpdateDevice.Name = "btnUpdateDevice";
            this.btnUpdateDevice.UseVisualStyleBackColor = true;
            this.btnUpdateDevice.Click += new System.EventHandler(this.btnUpdateDevice_Click);
            // 
            // btnEnableThing
            // 
            resources.ApplyResources(this.btnEnableThing, "btnEnableThing");
            this.btnEnableThing.Name = "btnEnableThing";
            this.btnEnableThing.UseVisualStyleBackColor = true;
            this.btnEnableThing.Click += new System.EventHandler(this.btnEnableThing_Click);
            // 
            // btnDisableThing
            // 
            resources.ApplyResources(this.btnDisableThing, "btnDisableThing");
            this.btnDisableThing.Name = "btnDisableThing";
            this.btnDisableThing.UseVisualStyleBackColor = true;
            this.btnDisableThing.Click += new System.EventHandler(this.btnDisableThing_Click);
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // btnCopy3
            // 
            resources.ApplyResources(this.btnCopy3, "btnCopy3");
            this.btnCopy3.Name = "btnCopy3";
            this.btnCopy3.UseVisualStyleBackColor = true;
            this.btnCopy3.Click += new System.EventHandler(this.btnCopy3_Click);
            // 
            // btnCopy2
            // 
            resources.ApplyResources(this.btnCopy2, "btnCopy2");
            this.btnCopy2.Name = "btnCopy2";
            this.btnCopy2.UseVisualStyleBackColor = true;
            this.btnCopy2.Click += new System.EventHandler(this.btnCopy2_Click);
            // 
            // btnCopy1
            // 
            resources.ApplyResources(this.btnCopy1, "btnCopy1");
            this.btnCopy1.Name = "btnCopy1";
            this.btnCopy1.UseVisualStyleBackColor = true;
            this.btnCopy1.Click += new System.EventHandler(this.btnCopy1_Click);
            // 
            // picICON
            // 
            resources.ApplyResources(this.picICON, "picICON");
            this.picICON.Name = "picICON";
            this.picICON.TabStop = false;
            // 
            // picQRCoder
            // 
            resources.ApplyResources(this.picQRCoder, "picQRCoder");
            this.picQRCoder.Name = "picQRCoder";
            this.picQRCoder.TabStop = false;
            this.picQRCoder.DoubleClick += new System.EventHandler(this.picQRCoder_DoubleClick);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // tpRtData
            // 
            this.tpRtData.BackColor = System.Drawing.SystemColors.Control;
            this.tpRtData.Controls.Add(this.chkRtUpdateCmd);
            this.tpRtData.Controls.Add(this.btnStartSimulator);
            this.tpRtData.Controls.Add(this.txtInput);
            this.tpRtData.Controls.Add(this.btnRtUpdate);
            this.tpRtData.Controls.Add(this.chkRtUpdate);
            this.tpRtData.Controls.Add(this.lvRtData);
            resources.ApplyResources(this.tpRtData, "tpRtData");
            this.tpRtData.Name = "tpRtData";
            // 
            // chkRtUpdateCmd
            // 
            resources.ApplyResources(this.chkRtUpdateCmd, "chkRtUpdateCmd");
            this.chkRtUpdateCmd.Name = "chkRtUpdateCmd";
            this.chkRtUpdateCmd.UseVisualStyleBackColor = true;
            // 
            // btnStartSimulator
            // 
            resources.ApplyResources(this.btnStartSimulator, "btnStartSimulator");
            this.btnStartSimulator.Name = "btnStartSimulator";
            this.btnStartSimulator.UseVisualStyleBackColor = true;
            this.btnStartSimulator.Click += new System.EventHandler(this.btnStartSimulator_Click);
            // 
            // txtInput
            // 
            this.txtInput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
            this.txtInput.FormattingEnabled = true;
            resources.ApplyResources(this.txtInput, "txtInput");
            this.txtInput.Name = "txtInput";
            this.txtInput.SelectedIndexChanged += new System.EventHandler(this.txtInput_SelectedIndexChanged);
            this.txtInput.Leave += new System.EventHandler(this.txtInput_Leave);
            this.txtInput.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtInput_PreviewKeyDown);
            // 
            // btnRtUpdate
            // 
            resources.ApplyResources(this.btnRtUpdate, "btnRtUpdate");
            this.btnRtUpdate.Name = "btnRtUpdate";
            this.btnRtUpdate.UseVisualStyleBackColor = true;
            this.btnRtUpdate.Click += new System.EventHandler(this.btnRtUpdate_Click);
            // 
            // chkRtUpdate
            // 
            resources.ApplyResources(this.chkRtUpdate, "chkRtUpdate");
            this.chkRtUpdate.Name = "chkRtUpdate";
            this.chkRtUpdate.UseVisualStyleBackColor = true;
            this.chkRtUpdate.CheckedChanged += new System.EventHandler(this.chkRtUpdate_CheckedChanged);
            // 
            // lvRtData
            // 
            this.lvRtData.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chName,
            this.chIdentifier,
            this.chValue,
            this.chUnit,
            this.chType,
            this.chRW,
            this.chTime});
            resources.ApplyResources(this.lvRtData, "lvRtData");
            this.lvRtData.FullRowSelect = true;
            this.lvRtData.HideSelection = false;
            this.lvRtData.MultiSelect = false;
            this.lvRtData.Name = "lvRtData";
            this.lvRtData.SmallImageList = this.imgList;
            this.lvRtData.UseCompatibleStateImageBehavior = false;
            this.lvRtData.View = System.Windows.Forms.View.Details;
            this.lvRtData.DoubleClick += new System.EventHandler(this.lvRtData_DoubleClick);
            // 
            // chName
            // 
            resources.ApplyResources(this.chName, "chName");
            // 
            // chIdentifier
            // 
            resources.ApplyResources(this.chIdentifier, "chIdentifier");
            // 
            // chValue
            // 
            resources.ApplyResources(this.chValue, "chValue");
            // 
            // chUnit
            // 
            resources.ApplyResources(this.chUnit, "chUnit");
            // 
            // chType
            // 
            resources.ApplyResources(this.chType, "chType");
            // 
            // chRW
            // 
            resources.ApplyResources(this.chRW, "chRW");
            // 
            // chTime
            // 
            resources.ApplyResources(this.chTime, "chTime");
            // 
            // tpEvent
            // 
            this.tpEvent.BackColor = System.Drawing.SystemColors.Control;
            this.tpEvent.Controls.Add(this.cmbEventType);
            this.tpEvent.Controls.Add(this.label28);
            this.tpEvent.Controls.Add(this.dtpEventEnd);
            this.tpEvent.Controls.Add(this.dtpEventStart);
            this.tpEvent.Controls.Add(this.rbEventDT);
            this.tpEvent.Controls.Add(this.rbEventMonth);
            this.tpEvent.Controls.Add(this.rbEventWeek);
            this.tpEvent.Controls.Add(this.rbEventDay);
            this.tpEvent.Controls.Add(this.btnEventRefresh);
            this.tpEvent.Controls.Add(this.chkEventRefresh);
            this.tpEvent.Controls.Add(this.lvEvent);
            resources.ApplyResources(this.tpEvent, "tpEvent");
            this.tpEvent.Name = "tpEvent";
            // 
            // cmbEventType
            // 
            this.cmbEventType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEventType.FormattingEnabled = true;
            this.cmbEventType.Items.AddRange(new object[] {
            resources.GetString("cmbEventType.Items"),
            resources.GetString("cmbEventType.Items1"),
            resources.GetString("cmbEventType.Items2"),
            resources.GetString("cmbEventType.Items3")});
            resources.ApplyResources(this.cmbEventType, "cmbEventType");
            this.cmbEventType.Name = "cmbEventType";
            // 
            // label28
            // 
            resources.ApplyResources(this.label28, "label28");
            this.label28.Name = "label28";
            // 
            // dtpEventEnd
            // 
            resources.ApplyResources(this.dtpEventEnd, "dtpEventEnd");
            this.dtpEventEnd.Name = "dtpEventEnd";
            // 
            // dtpEventStart
            // 
            resources.ApplyResources(this.dtpEventStart, "dtpEventStart");
            this.dtpEventStart.Name = "dtpEventStart";
            // 
            // rbEventDT
            // 
            resources.ApplyResources(this.rbEventDT, "rbEventDT");
            this.rbEventDT.Name = "rbEventDT";
            this.rbEventDT.UseVisualStyleBackColor = true;
            // 
            // rbEventMonth
            // 
            resources.ApplyResources(this.rbEventMonth, "rbEventMonth");
            this.rbEventMonth.Name = "rbEventMonth";
            this.rbEventMonth.UseVisualStyleBackColor = true;
            // 
            // rbEventWeek
            // 
            resources.ApplyResources(this.rbEventWeek, "rbEventWeek");
            this.rbEventWeek.Name = "rbEventWeek";
            this.rbEventWeek.UseVisualStyleBackColor = true;
            // 
            // rbEventDay
            // 
            resources.ApplyResources(this.rbEventDay, "rbEventDay");
            this.rbEventDay.Checked = true;
            this.rbEventDay.Name = "rbEventDay";
            this.rbEventDay.TabStop = true;
            this.rbEventDay.UseVisualStyleBackColor = true;
            // 
            // btnEventRefresh
            // 
            resources.ApplyResources(this.btnEventRefresh, "btnEventRefresh");
            this.btnEventRefresh.Name = "btnEventRefresh";
            this.btnEventRefresh.UseVisualStyleBackColor = true;
            this.btnEventRefresh.Click += new System.EventHandler(this.btnEventRefresh_Click);
            // 
            // chkEventRefresh
            // 
            resources.ApplyResources(this.chkEventRefresh, "chkEventRefresh");
            this.chkEventRefresh.Name = "chkEventRefresh";
            this.chkEventRefresh.UseVisualStyleBackColor = true;
            this.chkEventRefresh.CheckedChanged += new System.EventHandler(this.chkEventRefresh_CheckedChanged);
            // 
            // lvEvent
            // 
            this.lvEvent.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader16,
            this.columnHeader24,
            this.columnHeader17,
            this.columnHeader25});
            resources.ApplyResources(this.lvEvent, "lvEvent");
            this.lvEvent.FullRowSelect = true;
            this.lvEvent.HideSelection = false;
            this.lvEvent.MultiSelect = false;
            this.lvEvent.Name = "lvEvent";
            this.lvEvent.SmallImageList = this.imgList;
            this.lvEvent.UseCompatibleStateImageBehavior = false;
            this.lvEvent.View = System.Windows.Forms.View.Details;
            this.lvEvent.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvEvent_MouseDoubleClick);
            this.lvEvent.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lvEvent_MouseMove);
            // 
            // columnHeader16
            // 
            resources.ApplyResources(this.columnHeader16, "columnHeader16");
            // 
            // columnHeader24
            // 
            resources.ApplyResources(this.columnHeader24, "columnHeader24");
            // 
            // columnHeader17
            // 
            resources.ApplyResources(this.columnHeader17, "columnHeader17");
            // 
            // columnHeader25
            // 
            resources.ApplyResources(this.columnHeader25, "columnHeader25");
            // 
            // tpServer
            // 
            this.tpServer.BackColor = System.Drawing.SystemColors.Control;
            this.tpServer.Controls.Add(this.rbOTA);
            this.tpServer.Controls.Add(this.btnGetDeviceTime);
            this.tpServer.Controls.Add(this.btnSendServer);
            this.tpServer.Controls.Add(this.btnResetServer);
            this.tpServer.Controls.Add(this.panel2);
            this.tpServer.Controls.Add(this.panel1);
            this.tpServer.Controls.Add(this.txtServerInfo);
            this.tpServer.Controls.Add(this.txtServerState);
            this.tpServer.Controls.Add(this.txtParameter);
            this.tpServer.Controls.Add(this.txtCommand);
            this.tpServer.Controls.Add(this.label23);
            this.tpServer.Controls.Add(this.label24);
            this.tpServer.Controls.Add(this.label22);
            this.tpServer.Controls.Add(this.label21);
            this.tpServer.Controls.Add(this.rbParServer);
            this.tpServer.Controls.Add(this.rbCtlServer);
            resources.ApplyResources(this.tpServer, "tpServer");
            this.tpServer.Name = "tpServer";
            // 
            // rbOTA
            // 
            resources.ApplyResources(this.rbOTA, "rbOTA");
            this.rbOTA.Name = "rbOTA";
            this.rbOTA.UseVisualStyleBackColor = true;
            // 
            // btnGetDeviceTime
            // 
            resources.ApplyResources(this.btnGetDeviceTime, "btnGetDeviceTime");
            this.btnGetDeviceTime.Name = "btnGetDeviceTime";
            this.btnGetDeviceTime.UseVisualStyleBackColor = true;
            this.btnGetDeviceTime.Click += new System.EventHandler(this.btnGetDeviceTime_Click);
            // 
            // btnSendServer
            // 
            resources.ApplyResources(this.btnSendServer, "btnSendServer");
            this.btnSendServer.Name = "btnSendServer";
            this.btnSendServer.UseVisualStyleBackColor = true;
            this.btnSendServer.Click += new System.EventHandler(this.btnSendServer_Click);
            // 
            // btnResetServer
            // 
            resources.ApplyResources(this.btnResetServer, "btnResetServer");
            this.btnResetServer.Name = "btnResetServer";
            this.btnResetServer.UseVisualStyleBackColor = true;
            this.btnResetServer.Click += new System.EventHandler(this.btnResetServer_Click);
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.BackColor = System.Drawing.Color.Gray;
            this.panel2.Name = "panel2";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.Color.Gray;
            this.panel1.Name = "panel1";
            // 
            // txtServerInfo
            // 
            resources.ApplyResources(this.txtServerInfo, "txtServerInfo");
            this.txtServerInfo.Name = "txtServerInfo";
            // 
            // txtServerState
            // 
            resources.ApplyResources(this.txtServerState, "txtServerState");
            this.txtServerState.Name = "txtServerState";
            // 
            // txtParameter
            // 
            resources.ApplyResources(this.txtParameter, "txtParameter");
            this.txtParameter.Name = "txtParameter";
            // 
            // txtCommand
            // 
            resources.ApplyResources(this.txtCommand, "txtCommand");
            this.txtCommand.Name = "txtCommand";
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // rbParServer
            // 
            resources.ApplyResources(this.rbParServer, "rbParServer");
            this.rbParServer.Name = "rbParServer";
            this.rbParServer.UseVisualStyleBackColor = true;
            // 
            // rbCtlServer
            // 
            resources.ApplyResources(this.rbCtlServer, "rbCtlServer");
            this.rbCtlServer.Checked = true;
            this.rbCtlServer.Name = "rbCtlServer";
            this.rbCtlServer.TabStop = true;
            this.rbCtlServer.UseVisualStyleBackColor = true;
            // 
            // tpServerLog
            // 
            this.tpServerLog.BackColor = System.Drawing.SystemColors.Control;
            this.tpServerLog.Controls.Add(this.label34);
            this.tpServerLog.Controls.Add(this.cmbServerType);
            this.tpServerLog.Controls.Add(this.label87);
            this.tpServerLog.Controls.Add(this.dtpServerEnd);
            this.tpServerLog.Controls.Add(this.dtpServerStart);
            this.tpServerLog.Controls.Add(this.rbServerDT);
            this.tpServerLog.Controls.Add(this.rbServerMonth);
            this.tpServerLog.Controls.Add(this.rbServerWeek);
            this.tpServerLog.Controls.Add(this.rbServerDay);
            this.tpServerLog.Controls.Add(this.btnServerRefresh);
            this.tpServerLog.Controls.Add(this.lvServer);
            resources.ApplyResources(this.tpServerLog, "tpServerLog");
            this.tpServerLog.Name = "tpServerLog";
            // 
            // label34
            // 
            resources.ApplyResources(this.label34, "label34");
            this.label34.Name = "label34";
            // 
            // cmbServerType
            // 
            this.cmbServerType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbServerType.FormattingEnabled = true;
            this.cmbServerType.Items.AddRange(new object[] {
            resources.GetString("cmbServerType.Items"),
            resources.GetString("cmbServerType.Items1"),
            resources.GetString("cmbServerType.Items2")});
            resources.ApplyResources(this.cmbServerType, "cmbServerType");
            this.cmbServerType.Name = "cmbServerType";
            // 
            // label87
            // 
            resources.ApplyResources(this.label87, "label87");
            this.label87.Name = "label87";
            // 
            // dtpServerEnd
            // 
            resources.ApplyResources(this.dtpServerEnd, "dtpServerEnd");
            this.dtpServerEnd.Name = "dtpServerEnd";
            // 
            // dtpServerStart
            // 
            resources.ApplyResources(this.dtpServerStart, "dtpServerStart");
            this.dtpServerStart.Name = "dtpServerStart";
            // 
            // rbServerDT
            // 
            resources.ApplyResources(this.rbServerDT, "rbServerDT");
            this.rbServerDT.Name = "rbServerDT";
            this.rbServerDT.UseVisualStyleBackColor = true;
            // 
            // rbServerMonth
            // 
            resources.ApplyResources(this.rbServerMonth, "rbServerMonth");
            this.rbServerMonth.Name = "rbServerMonth";
            this.rbServerMonth.UseVisualStyleBackColor = true;
            // 
            // rbServerWeek
            // 
            resources.ApplyResources(this.rbServerWeek, "rbServerWeek");
            this.rbServerWeek.Name = "rbServerWeek";
            this.rbServerWeek.UseVisualStyleBackColor = true;
            // 
            // rbServerDay
            // 
            resources.ApplyResources(this.rbServerDay, "rbServerDay");
            this.rbServerDay.Checked = true;
            this.rbServerDay.Name = "rbServerDay";
            this.rbServerDay.TabStop = true;
            this.rbServerDay.UseVisualStyleBackColor = true;
            // 
            // btnServerRefresh
            // 
            resources.ApplyResources(this.btnServerRefresh, "btnServerRefresh");
            this.btnServerRefresh.Name = "btnServerRefresh";
            this.btnServerRefresh.UseVisualStyleBackColor = true;
            this.btnServerRefresh.Click += new System.EventHandler(this.btnServerRefresh_Click);
            // 
            // lvServer
            // 
            this.lvServer.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader8,
            this.columnHeader9,
            this.columnHeader26,
            this.columnHeader27});
            resources.ApplyResources(this.lvServer, "lvServer");
            this.lvServer.FullRowSelect = true;
            this.lvServer.HideSelection = false;
            this.lvServer.MultiSelect = false;
            this.lvServer.Name = "lvServer";
            this.lvServer.SmallImageList = this.imgList;
            this.lvServer.UseCompatibleStateImageBehavior = false;
            this.lvServer.View = System.Windows.Forms.View.Details;
            this.lvServer.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvServer_MouseDoubleClick);
            this.lvServer.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lvServer_MouseMove);
            // 
            // columnHeader8
            // 
            resources.ApplyResources(this.columnHeader8, "columnHeader8");
            // 
            // columnHeader9
            // 
            resources.ApplyResources(this.columnHeader9, "columnHeader9");
            // 
            // columnHeader26
            // 
            resources.ApplyResources(this.columnHeader26, "columnHeader26");
            // 
            // columnHeader27
            // 
            resources.ApplyResources(this.columnHeader27, "columnHeader27");
            // 
            // tpHData
            // 
            this.tpHData.BackColor = System.Drawing.SystemColors.Control;
            this.tpHData.Controls.Add(this.label25);
            this.tpHData.Controls.Add(this.dtpPropertyEnd);
            this.tpHData.Controls.Add(this.dtpPropertyStart);
            this.tpHData.Controls.Add(this.rbPropertyDT);
            this.tpHData.Controls.Add(this.rbPropertyMonth);
            this.tpHData.Controls.Add(this.rbPropertyWeek);
            this.tpHData.Controls.Add(this.rbPropertyDay);
            this.tpHData.Controls.Add(this.属性名称);
            this.tpHData.Controls.Add(this.cmbProperty);
            this.tpHData.Controls.Add(this.btnGetProperty);
            this.tpHData.Controls.Add(this.lvProperty);
            resources.ApplyResources(this.tpHData, "tpHData");
            this.tpHData.Name = "tpHData";
            // 
            // label25
            // 
            resources.ApplyResources(this.label25, "label25");
            this.label25.Name = "label25";
            // 
            // dtpPropertyEnd
            // 
            resources.ApplyResources(this.dtpPropertyEnd, "dtpPropertyEnd");
            this.dtpPropertyEnd.Name = "dtpPropertyEnd";
            // 
            // dtpPropertyStart
            // 
            resources.ApplyResources(this.dtpPropertyStart, "dtpPropertyStart");
            this.dtpPropertyStart.Name = "dtpPropertyStart";
            // 
            // rbPropertyDT
            // 
            resources.ApplyResources(this.rbPropertyDT, "rbPropertyDT");
            this.rbPropertyDT.Name = "rbPropertyDT";
            this.rbPropertyDT.UseVisualStyleBackColor = true;
            // 
            // rbPropertyMonth
            // 
            resources.ApplyResources(this.rbPropertyMonth, "rbPropertyMonth");
            this.rbPropertyMonth.Name = "rbPropertyMonth";
            this.rbPropertyMonth.UseVisualStyleBackColor = true;
            // 
            // rbPropertyWeek
            // 
            resources.ApplyResources(this.rbPropertyWeek, "rbPropertyWeek");
            this.rbPropertyWeek.Name = "rbPropertyWeek";
            this.rbPropertyWeek.UseVisualStyleBackColor = true;
            // 
            // rbPropertyDay
            // 
            resources.ApplyResources(this.rbPropertyDay, "rbPropertyDay");
            this.rbPropertyDay.Checked = true;
            this.rbPropertyDay.Name = "rbPropertyDay";
            this.rbPropertyDay.TabStop = true;
            this.rbPropertyDay.UseVisualStyleBackColor = true;
            // 
            // 属性名称
            // 
            resources.ApplyResources(this.属性名称, "属性名称");
            this.属性名称.Name = "属性名称";
            // 
            // cmbProperty
            // 
            this.cmbProperty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbProperty.FormattingEnabled = true;
            resources.ApplyResources(this.cmbProperty, "cmbProperty");
            this.cmbProperty.Name = "cmbProperty";
            // 
            // btnGetProperty
            // 
            resources.ApplyResources(this.btnGetProperty, "btnGetProperty");
            this.btnGetProperty.Name = "btnGetProperty";
            this.btnGetProperty.UseVisualStyleBackColor = true;
            this.btnGetProperty.Click += new System.EventHandler(this.btnGetProperty_Click);
            // 
            // lvProperty
            // 
            this.lvProperty.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader23,
            this.columnHeader21});
            resources.ApplyResources(this.lvProperty, "lvProperty");
            this.lvProperty.FullRowSelect = true;
            this.lvProperty.HideSelection = false;
            this.lvProperty.Name = "lvProperty";
            this.lvProperty.SmallImageList = this.imgList;
            this.lvProperty.UseCompatibleStateImageBehavior = false;
            this.lvProperty.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader23
            // 
            resources.ApplyResources(this.columnHeader23, "columnHeader23");
            // 
            // columnHeader21
            // 
            resources.ApplyResources(this.columnHeader21, "columnHeader21");
            // 
            // tpHCurve
            // 
            this.tpHCurve.BackColor = System.Drawing.SystemColors.Control;
            this.tpHCurve.Controls.Add(this.picCurveBar);
            this.tpHCurve.Controls.Add(this.label26);
            this.tpHCurve.Controls.Add(this.dtpCurveEnd);
            this.tpHCurve.Controls.Add(this.dtpCurveStart);
            this.tpHCurve.Controls.Add(this.rbCurveDT);
            this.tpHCurve.Controls.Add(this.rbCurveMonth);
            this.tpHCurve.Controls.Add(this.rbCurveWeek);
            this.tpHCurve.Controls.Add(this.rbCurveDay);
            this.tpHCurve.Controls.Add(this.label27);
            this.tpHCurve.Controls.Add(this.cmbCurve);
            this.tpHCurve.Controls.Add(this.btnGetCurve);
            this.tpHCurve.Controls.Add(this.chkCurveDot);
            resources.ApplyResources(this.tpHCurve, "tpHCurve");
            this.tpHCurve.Name = "tpHCurve";
            // 
            // picCurveBar
            // 
            resources.ApplyResources(this.picCurveBar, "picCurveBar");
            this.picCurveBar.BackColor = System.Drawing.Color.White;
            this.picCurveBar.Name = "picCurveBar";
            this.picCurveBar.TabStop = false;
            this.picCurveBar.Paint += new System.Windows.Forms.PaintEventHandler(this.picCurveBar_Paint);
            this.picCurveBar.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picCurveBar_MouseClick);
            this.picCurveBar.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.picCurveBar_MouseDoubleClick);
            this.picCurveBar.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picCurveBar_MouseMove);
            // 
            // label26
            // 
            resources.ApplyResources(this.label26, "label26");
            this.label26.Name = "label26";
            // 
            // dtpCurveEnd
            // 
            resources.ApplyResources(this.dtpCurveEnd, "dtpCurveEnd");
            this.dtpCurveEnd.Name = "dtpCurveEnd";
            // 
            // dtpCurveStart
            // 
            resources.ApplyResources(this.dtpCurveStart, "dtpCurveStart");
            this.dtpCurveStart.Name = "dtpCurveStart";
            // 
            // rbCurveDT
            // 
            resources.ApplyResources(this.rbCurveDT, "rbCurveDT");
            this.rbCurveDT.Name = "rbCurveDT";
            this.rbCurveDT.UseVisualStyleBackColor = true;
            // 
            // rbCurveMonth
            // 
            resources.ApplyResources(this.rbCurveMonth, "rbCurveMonth");
            this.rbCurveMonth.Name = "rbCurveMonth";
            this.rbCurveMonth.UseVisualStyleBackColor = true;
            // 
            // rbCurveWeek
            // 
            resources.ApplyResources(this.rbCurveWeek, "rbCurveWeek");
            this.rbCurveWeek.Name = "rbCurveWeek";
            this.rbCurveWeek.UseVisualStyleBackColor = true;
            // 
            // rbCurveDay
            // 
            resources.ApplyResources(this.rbCurveDay, "rbCurveDay");
            this.rbCurveDay.Checked = true;
            this.rbCurveDay.Name = "rbCurveDay";
            this.rbCurveDay.TabStop = true;
            this.rbCurveDay.UseVisualStyleBackColor = true;
            // 
            // label27
            // 
            resources.ApplyResources(this.label27, "label27");
            this.label27.Name = "label27";
            // 
            // cmbCurve
            // 
            this.cmbCurve.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCurve.FormattingEnabled = true;
            resources.ApplyResources(this.cmbCurve, "cmbCurve");
            this.cmbCurve.Name = "cmbCurve";
            // 
            // btnGetCurve
            // 
            resources.ApplyResources(this.btnGetCurve, "btnGetCurve");
            this.btnGetCurve.Name = "btnGetCurve";
            this.btnGetCurve.UseVisualStyleBackColor = true;
            this.btnGetCurve.Click += new System.EventHandler(this.btnGetCurve_Click);
            // 
            // chkCurveDot
            // 
            resources.ApplyResources(this.chkCurveDot, "chkCurveDot");
            this.chkCurveDot.BackColor = System.Drawing.SystemColors.Control;
            this.chkCurveDot.Name = "chkCurveDot";
            this.chkCurveDot.UseVisualStyleBackColor = false;
            this.chkCurveDot.CheckedChanged += new System.EventHandler(this.chkCurveDot_CheckedChanged);
            // 
            // tpDeviceLogs
            // 
            this.tpDeviceLogs.BackColor = System.Drawing.SystemColors.Control;
            this.tpDeviceLogs.Controls.Add(this.cmbDeviceCommType);
            this.tpDeviceLogs.Controls.Add(this.label80);
            this.tpDeviceLogs.Controls.Add(this.lvLogs);
            this.tpDeviceLogs.Controls.Add(this.cmbDeviceInfoType);
            this.tpDeviceLogs.Controls.Add(this.label79);
            this.tpDeviceLogs.Controls.Add(this.dtpLogsEnd);
            this.tpDeviceLogs.Controls.Add(this.dtpLogsStart);
            this.tpDeviceLogs.Controls.Add(this.rbLogsDT);
            this.tpDeviceLogs.Controls.Add(this.rbLogs8sH);
            this.tpDeviceLogs.Controls.Add(this.rbLogs4H);
            this.tpDeviceLogs.Controls.Add(this.rbLogs1H);
            this.tpDeviceLogs.Controls.Add(this.btnGetLogs);
            resources.ApplyResources(this.tpDeviceLogs, "tpDeviceLogs");
            this.tpDeviceLogs.Name = "tpDeviceLogs";
            // 
            // cmbDeviceCommType
            // 
            this.cmbDeviceCommType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDeviceCommType.FormattingEnabled = true;
            this.cmbDeviceCommType.Items.AddRange(new object[] {
            resources.GetString("cmbDeviceCommType.Items"),
            resources.GetString("cmbDeviceCommType.Items1"),
            resources.GetString("cmbDeviceCommType.Items2")});
            resources.ApplyResources(this.cmbDeviceCommType, "cmbDeviceCommType");
            this.cmbDeviceCommType.Name = "cmbDeviceCommType";
            // 
            // label80
            // 
            resources.ApplyResources(this.label80, "label80");
            this.label80.Name = "label80";
            // 
            // lvLogs
            // 
            this.lvLogs.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader11,
            this.columnHeader7,
            this.columnHeader12});
            resources.ApplyResources(this.lvLogs, "lvLogs");
            this.lvLogs.FullRowSelect = true;
            this.lvLogs.HideSelection = false;
            this.lvLogs.Name = "lvLogs";
            this.lvLogs.SmallImageList = this.imgList;
            this.lvLogs.UseCompatibleStateImageBehavior = false;
            this.lvLogs.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // columnHeader5
            // 
            resources.ApplyResources(this.columnHeader5, "columnHeader5");
            // 
            // columnHeader6
            // 
            resources.ApplyResources(this.columnHeader6, "columnHeader6");
            // 
            // columnHeader11
            // 
            resources.ApplyResources(this.columnHeader11, "columnHeader11");
            // 
            // columnHeader7
            // 
            resources.ApplyResources(this.columnHeader7, "columnHeader7");
            // 
            // columnHeader12
            // 
            resources.ApplyResources(this.columnHeader12, "columnHeader12");
            // 
            // cmbDeviceInfoType
            // 
            this.cmbDeviceInfoType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDeviceInfoType.FormattingEnabled = true;
            this.cmbDeviceInfoType.Items.AddRange(new object[] {
            resources.GetString("cmbDeviceInfoType.Items"),
            resources.GetString("cmbDeviceInfoType.Items1"),
            resources.GetString("cmbDeviceInfoType.Items2"),
            resources.GetString("cmbDeviceInfoType.Items3")});
            resources.ApplyResources(this.cmbDeviceInfoType, "cmbDeviceInfoType");
            this.cmbDeviceInfoType.Name = "cmbDeviceInfoType";
            // 
            // label79
            // 
            resources.ApplyResources(this.label79, "label79");
            this.label79.Name = "label79";
            // 
            // dtpLogsEnd
            // 
            resources.ApplyResources(this.dtpLogsEnd, "dtpLogsEnd");
            this.dtpLogsEnd.Name = "dtpLogsEnd";
            // 
            // dtpLogsStart
            // 
            resources.ApplyResources(this.dtpLogsStart, "dtpLogsStart");
            this.dtpLogsStart.Name = "dtpLogsStart";
            // 
            // rbLogsDT
            // 
            resources.ApplyResources(this.rbLogsDT, "rbLogsDT");
            this.rbLogsDT.Name = "rbLogsDT";
            this.rbLogsDT.UseVisualStyleBackColor = true;
            // 
            // rbLogs8sH
            // 
            resources.ApplyResources(this.rbLogs8sH, "rbLogs8sH");
            this.rbLogs8sH.Name = "rbLogs8sH";
            this.rbLogs8sH.UseVisualStyleBackColor = true;
            // 
            // rbLogs4H
            // 
            resources.ApplyResources(this.rbLogs4H, "rbLogs4H");
            this.rbLogs4H.Name = "rbLogs4H";
            this.rbLogs4H.UseVisualStyleBackColor = true;
            // 
            // rbLogs1H
            // 
            resources.ApplyResources(this.rbLogs1H, "rbLogs1H");
            this.rbLogs1H.Checked = true;
            this.rbLogs1H.Name = "rbLogs1H";
            this.rbLogs1H.TabStop = true;
            this.rbLogs1H.UseVisualStyleBackColor = true;
            // 
            // btnGetLogs
            // 
            resources.ApplyResources(this.btnGetLogs, "btnGetLogs");
            this.btnGetLogs.Name = "btnGetLogs";
            this.btnGetLogs.UseVisualStyleBackColor = true;
            this.btnGetLogs.Click += new System.EventHandler(this.btnGetLogs_Click);
            // 
            // tbOTA
            // 
            this.tbOTA.BackColor = System.Drawing.SystemColors.Control;
            this.tbOTA.Controls.Add(this.label98);
            this.tbOTA.Controls.Add(this.cmbBlockSize);
            this.tbOTA.Controls.Add(this.lstOtaInfo);
            this.tbOTA.Controls.Add(this.btnBSDiff);
            this.tbOTA.Controls.Add(this.btnOtaStart);
            this.tbOTA.Controls.Add(this.rbRawFile);
            this.tbOTA.Controls.Add(this.rbDiffFile);
            this.tbOTA.Controls.Add(this.label97);
            this.tbOTA.Controls.Add(this.btnOpenOtaFile);
            this.tbOTA.Controls.Add(this.txtOtaFile);
            this.tbOTA.Controls.Add(this.label96);
            resources.ApplyResources(this.tbOTA, "tbOTA");
            this.tbOTA.Name = "tbOTA";
            // 
            // label98
            // 
            resources.ApplyResources(this.label98, "label98");
            this.label98.Name = "label98";
            // 
            // cmbBlockSize
            // 
            resources.ApplyResources(this.cmbBlockSize, "cmbBlockSize");
            this.cmbBlockSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBlockSize.FormattingEnabled = true;
            this.cmbBlockSize.Items.AddRange(new object[] {
            resources.GetString("cmbBlockSize.Items"),
            resources.GetString("cmbBlockSize.Items1"),
            resources.GetString("cmbBlockSize.Items2"),
            resources.GetString("cmbBlockSize.Items3"),
            resources.GetString("cmbBlockSize.Items4")});
            this.cmbBlockSize.Name = "cmbBlockSize";
            // 
            // lstOtaInfo
            // 
            resources.ApplyResources(this.lstOtaInfo, "lstOtaInfo");
            this.lstOtaInfo.FormattingEnabled = true;
            this.lstOtaInfo.Name = "lstOtaInfo";
            // 
            // btnBSDiff
            // 
            resources.ApplyResources(this.btnBSDiff, "btnBSDiff");
            this.btnBSDiff.Name = "btnBSDiff";
            this.btnBSDiff.UseVisualStyleBackColor = true;
            this.btnBSDiff.Click += new System.EventHandler(this.btnBSDiff_Click);
            // 
            // btnOtaStart
            // 
            resources.ApplyResources(this.btnOtaStart, "btnOtaStart");
            this.btnOtaStart.Name = "btnOtaStart";
            this.btnOtaStart.UseVisualStyleBackColor = true;
            this.btnOtaStart.Click += new System.EventHandler(this.btnOtaStart_Click);
            // 
            // rbRawFile
            // 
            resources.ApplyResources(this.rbRawFile, "rbRawFile");
            this.rbRawFile.Name = "rbRawFile";
            this.rbRawFile.UseVisualStyleBackColor = true;
            // 
            // rbDiffFile
            // 
            resources.ApplyResources(this.rbDiffFile, "rbDiffFile");
            this.rbDiffFile.Checked = true;
            this.rbDiffFile.Name = "rbDiffFile";
            this.rbDiffFile.TabStop = true;
            this.rbDiffFile.UseVisualStyleBackColor = true;
            // 
            // label97
            // 
            resources.ApplyResources(this.label97, "label97");
            this.label97.Name = "label97";
            // 
            // btnOpenOtaFile
            // 
            resources.ApplyResources(this.btnOpenOtaFile, "btnOpenOtaFile");
            this.btnOpenOtaFile.Name = "btnOpenOtaFile";
            this.btnOpenOtaFile.UseVisualStyleBackColor = true;
            this.btnOpenOtaFile.Click += new System.EventHandler(this.btnOpenOtaFile_Click);
            // 
            // txtOtaFile
            // 
            resources.ApplyResources(this.txtOtaFile, "txtOtaFile");
            this.txtOtaFile.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.txtOtaFile.Name = "txtOtaFile";
            this.txtOtaFile.ReadOnly = true;
            // 
            // label96
            // 
            resources.ApplyResources(this.label96, "label96");
            this.label96.Name = "label96";
            // 
            // tcProject
            // 
            this.tcProject.Controls.Add(this.tpProjectBase);
            this.tcProject.Controls.Add(this.tpProduct);
            resources.ApplyResources(this.tcProject, "tcProject");
            this.tcProject.Name = "tcProject";
            this.tcProject.SelectedIndex = 0;
            // 
            // tpProjectBase
            // 
            this.tpProjectBase.BackColor = System.Drawing.SystemColors.Control;
            this.tpProjectBase.Controls.Add(this.txtProjectIcon);
            this.tpProjectBase.Controls.Add(this.label66);
            this.tpProjectBase.Controls.Add(this.btnDeleteProject);
            this.tpProjectBase.Controls.Add(this.txtProjectUpdateTime);
            this.tpProjectBase.Controls.Add(this.label65);
            this.tpProjectBase.Controls.Add(this.btnUpdateProject);
            this.tpProjectBase.Controls.Add(this.txtNotActiveCount);
            this.tpProjectBase.Controls.Add(this.label62);
            this.tpProjectBase.Controls.Add(this.ctProject);
            this.tpProjectBase.Controls.Add(this.txtProjectDesc);
            this.tpProjectBase.Controls.Add(this.txtProjectName);
            this.tpProjectBase.Controls.Add(this.txtDisableCount);
            this.tpProjectBase.Controls.Add(this.label54);
            this.tpProjectBase.Controls.Add(this.txtOffLineCount);
            this.tpProjectBase.Controls.Add(this.label55);
            this.tpProjectBase.Controls.Add(this.txtOnLineCount);
            this.tpProjectBase.Controls.Add(this.txtProjectId);
            this.tpProjectBase.Controls.Add(this.txtProjectCreateTime);
            this.tpProjectBase.Controls.Add(this.label56);
            this.tpProjectBase.Controls.Add(this.label57);
            this.tpProjectBase.Controls.Add(this.label58);
            this.tpProjectBase.Controls.Add(this.label59);
            this.tpProjectBase.Controls.Add(this.label60);
            resources.ApplyResources(this.tpProjectBase, "tpProjectBase");
            this.tpProjectBase.Name = "tpProjectBase";
            // 
            // txtProjectIcon
            // 
            resources.ApplyResources(this.txtProjectIcon, "txtProjectIcon");
            this.txtProjectIcon.BackColor = System.Drawing.Color.White;
            this.txtProjectIcon.Name = "txtProjectIcon";
            // 
            // label66
            // 
            resources.ApplyResources(this.label66, "label66");
            this.label66.Name = "label66";
            // 
            // btnDeleteProject
            // 
            resources.ApplyResources(this.btnDeleteProject, "btnDeleteProject");
            this.btnDeleteProject.Name = "btnDeleteProject";
            this.btnDeleteProject.UseVisualStyleBackColor = true;
            this.btnDeleteProject.Click += new System.EventHandler(this.btnDeleteProject_Click);
            // 
            // txtProjectUpdateTime
            // 
            resources.ApplyResources(this.txtProjectUpdateTime, "txtProjectUpdateTime");
            this.txtProjectUpdateTime.Name = "txtProjectUpdateTime";
            this.txtProjectUpdateTime.ReadOnly = true;
            // 
            // label65
            // 
            resources.ApplyResources(this.label65, "label65");
            this.label65.Name = "label65";
            // 
            // btnUpdateProject
            // 
            resources.ApplyResources(this.btnUpdateProject, "btnUpdateProject");
            this.btnUpdateProject.ForeColor = System.Drawing.Color.Black;
            this.btnUpdateProject.Name = "btnUpdateProject";
            this.btnUpdateProject.UseVisualStyleBackColor = true;
            this.btnUpdateProject.Click += new System.EventHandler(this.btnUpdateProject_Click);
            // 
            // txtNotActiveCount
            // 
            resources.ApplyResources(this.txtNotActiveCount, "txtNotActiveCount");
            this.txtNotActiveCount.Name = "txtNotActiveCount";
            this.txtNotActiveCount.ReadOnly = true;
            // 
            // label62
            // 
            resources.ApplyResources(this.label62, "label62");
            this.label62.Name = "label62";
            // 
            // ctProject
            // 
            chartArea3.BackColor = System.Drawing.Color.Transparent;
            chartArea3.Name = "ChartArea1";
            this.ctProject.ChartAreas.Add(chartArea3);
            resources.ApplyResources(this.ctProject, "ctProject");
            this.ctProject.BackColor = System.Drawing.Color.Transparent;
            this.ctProject.BackGradientStyle = System.Windows.Forms.DataVisualization.Charting.GradientStyle.LeftRight;
            this.ctProject.BorderlineColor = System.Drawing.Color.Gray;
            this.ctProject.BorderlineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            legend3.Name = "Legend1";
            this.ctProject.Legends.Add(legend3);
            this.ctProject.Name = "ctProject";
            this.ctProject.Palette = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.None;
            series3.BorderColor = System.Drawing.Color.Transparent;
            series3.ChartArea = "ChartArea1";
            series3.Legend = "Legend1";
            series3.Name = "Series1";
            this.ctProject.Series.Add(series3);
            title5.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            title5.Name = "Title1";
            title6.Name = "Title2";
            this.ctProject.Titles.Add(title5);
            this.ctProject.Titles.Add(title6);
            // 
            // txtProjectDesc
            // 
            resources.ApplyResources(this.txtProjectDesc, "txtProjectDesc");
            this.txtProjectDesc.Name = "txtProjectDesc";
            // 
            // txtProjectName
            // 
            resources.ApplyResources(this.txtProjectName, "txtProjectName");
            this.txtProjectName.Name = "txtProjectName";
            // 
            // txtDisableCount
            // 
            resources.ApplyResources(this.txtDisableCount, "txtDisableCount");
            this.txtDisableCount.Name = "txtDisableCount";
            this.txtDisableCount.ReadOnly = true;
            // 
            // label54
            // 
            resources.ApplyResources(this.label54, "label54");
            this.label54.Name = "label54";
            // 
            // txtOffLineCount
            // 
            resources.ApplyResources(this.txtOffLineCount, "txtOffLineCount");
            this.txtOffLineCount.Name = "txtOffLineCount";
            this.txtOffLineCount.ReadOnly = true;
            // 
            // label55
            // 
            resources.ApplyResources(this.label55, "label55");
            this.label55.Name = "label55";
            // 
            // txtOnLineCount
            // 
            resources.ApplyResources(this.txtOnLineCount, "txtOnLineCount");
            this.txtOnLineCount.Name = "txtOnLineCount";
            this.txtOnLineCount.ReadOnly = true;
            // 
            // txtProjectId
            // 
            resources.ApplyResources(this.txtProjectId, "txtProjectId");
            this.txtProjectId.Name = "txtProjectId";
            this.txtProjectId.ReadOnly = true;
            // 
            // txtProjectCreateTime
            // 
            resources.ApplyResources(this.txtProjectCreateTime, "txtProjectCreateTime");
            this.txtProjectCreateTime.Name = "txtProjectCreateTime";
            this.txtProjectCreateTime.ReadOnly = true;
            // 
            // label56
            // 
            resources.ApplyResources(this.label56, "label56");
            this.label56.Name = "label56";
            // 
            // label57
            // 
            resources.ApplyResources(this.label57, "label57");
            this.label57.Name = "label57";
            // 
            // label58
            // 
            resources.ApplyResources(this.label58, "label58");
            this.label58.Name = "label58";
            // 
            // label59
            // 
            resources.ApplyResources(this.label59, "label59");
            this.label59.Name = "label59";
            // 
            // label60
            // 
            resources.ApplyResources(this.label60, "label60");
            this.label60.Name = "label60";
            // 
            // tpProduct
            // 
            this.tpProduct.BackColor = System.Drawing.SystemColors.Control;
            this.tpProduct.Controls.Add(this.txtProductId);
            this.tpProduct.Controls.Add(this.label74);
            this.tpProduct.Controls.Add(this.txtProductIcon);
            this.tpProduct.Controls.Add(this.label68);
            this.tpProduct.Controls.Add(this.txtCPProjectId);
            this.tpProduct.Controls.Add(this.label67);
            this.tpProduct.Controls.Add(this.cmbNetType);
            this.tpProduct.Controls.Add(this.cmbDataProtocol);
            this.tpProduct.Controls.Add(this.cmbThingModelId);
            this.tpProduct.Controls.Add(this.cmbProductType);
            this.tpProduct.Controls.Add(this.btnQueryThingModelList);
            this.tpProduct.Controls.Add(this.lblModelName);
            this.tpProduct.Controls.Add(this.btnCreateProduct);
            this.tpProduct.Controls.Add(this.txtProductDesc);
            this.tpProduct.Controls.Add(this.txtProductName);
            this.tpProduct.Controls.Add(this.label69);
            this.tpProduct.Controls.Add(this.label70);
            this.tpProduct.Controls.Add(this.label71);
            this.tpProduct.Controls.Add(this.label72);
            this.tpProduct.Controls.Add(this.label73);
            resources.ApplyResources(this.tpProduct, "tpProduct");
            this.tpProduct.Name = "tpProduct";
            // 
            // txtProductId
            // 
            resources.ApplyResources(this.txtProductId, "txtProductId");
            this.txtProductId.Name = "txtProductId";
            // 
            // label74
            // 
            resources.ApplyResources(this.label74, "label74");
            this.label74.Name = "label74";
            // 
            // txtProductIcon
            // 
            resources.ApplyResources(this.txtProductIcon, "txtProductIcon");
            this.txtProductIcon.Name = "txtProductIcon";
            // 
            // label68
            // 
            resources.ApplyResources(this.label68, "label68");
            this.label68.Name = "label68";
            // 
            // txtCPProjectId
            // 
            resources.ApplyResources(this.txtCPProjectId, "txtCPProjectId");
            this.txtCPProjectId.Name = "txtCPProjectId";
            this.txtCPProjectId.ReadOnly = true;
            // 
            // label67
            // 
            resources.ApplyResources(this.label67, "label67");
            this.label67.Name = "label67";
            // 
            // cmbNetType
            // 
            this.cmbNetType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNetType.FormattingEnabled = true;
            this.cmbNetType.Items.AddRange(new object[] {
            resources.GetString("cmbNetType.Items"),
            resources.GetString("cmbNetType.Items1"),
            resources.GetString("cmbNetType.Items2"),
            resources.GetString("cmbNetType.Items3"),
            resources.GetString("cmbNetType.Items4"),
            resources.GetString("cmbNetType.Items5"),
            resources.GetString("cmbNetType.Items6"),
            resources.GetString("cmbNetType.Items7"),
            resources.GetString("cmbNetType.Items8"),
            resources.GetString("cmbNetType.Items9"),
            resources.GetString("cmbNetType.Items10")});
            resources.ApplyResources(this.cmbNetType, "cmbNetType");
            this.cmbNetType.Name = "cmbNetType";
            // 
            // cmbDataProtocol
            // 
            this.cmbDataProtocol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDataProtocol.FormattingEnabled = true;
            this.cmbDataProtocol.Items.AddRange(new object[] {
            resources.GetString("cmbDataProtocol.Items"),
            resources.GetString("cmbDataProtocol.Items1"),
            resources.GetString("cmbDataProtocol.Items2"),
            resources.GetString("cmbDataProtocol.Items3")});
            resources.ApplyResources(this.cmbDataProtocol, "cmbDataProtocol");
            this.cmbDataProtocol.Name = "cmbDataProtocol";
            // 
            // cmbThingModelId
            // 
            this.cmbThingModelId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbThingModelId.FormattingEnabled = true;
            resources.ApplyResources(this.cmbThingModelId, "cmbThingModelId");
            this.cmbThingModelId.Name = "cmbThingModelId";
            // 
            // cmbProductType
            // 
            this.cmbProductType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbProductType.FormattingEnabled = true;
            this.cmbProductType.Items.AddRange(new object[] {
            resources.GetString("cmbProductType.Items"),
            resources.GetString("cmbProductType.Items1")});
            resources.ApplyResources(this.cmbProductType, "cmbProductType");
            this.cmbProductType.Name = "cmbProductType";
            // 
            // btnQueryThingModelList
            // 
            resources.ApplyResources(this.btnQueryThingModelList, "btnQueryThingModelList");
            this.btnQueryThingModelList.Name = "btnQueryThingModelList";
            this.btnQueryThingModelList.UseVisualStyleBackColor = true;
            this.btnQueryThingModelList.Click += new System.EventHandler(this.btnQueryThingModelList_Click);
            // 
            // lblModelName
            // 
            resources.ApplyResources(this.lblModelName, "lblModelName");
            this.lblModelName.Name = "lblModelName";
            // 
            // btnCreateProduct
            // 
            resources.ApplyResources(this.btnCreateProduct, "btnCreateProduct");
            this.btnCreateProduct.Name = "btnCreateProduct";
            this.btnCreateProduct.UseVisualStyleBackColor = true;
            this.btnCreateProduct.Click += new System.EventHandler(this.btnCreateProduct_Click);
            // 
            // txtProductDesc
            // 
            resources.ApplyResources(this.txtProductDesc, "txtProductDesc");
            this.txtProductDesc.Name = "txtProductDesc";
            // 
            // txtProductName
            // 
            resources.ApplyResources(this.txtProductName, "txtProductName");
            this.txtProductName.Name = "txtProductName";
            // 
            // label69
            // 
            resources.ApplyResources(this.label69, "label69");
            this.label69.Name = "label69";
            // 
            // label70
            // 
            resources.ApplyResources(this.label70, "label70");
            this.label70.Name = "label70";
            // 
            // label71
            // 
            resources.ApplyResources(this.label71, "label71");
            this.label71.Name = "label71";
            // 
            // label72
            // 
            resources.ApplyResources(this.label72, "label72");
            this.label72.Name = "label72";
            // 
            // label73
            // 
            resources.ApplyResources(this.label73, "label73");
            this.label73.Name = "label73";
            // 
            // tcRoot
            // 
            this.tcRoot.Controls.Add(this.tabPage1);
            this.tcRoot.Controls.Add(this.tpProject);
            this.tcRoot.Controls.Add(this.tpTLS);
            resources.ApplyResources(this.tcRoot, "tcRoot");
            this.tcRoot.Name = "tcRoot";
            this.tcRoot.SelectedIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage1.Controls.Add(this.lblMqttStatus);
            this.tabPage1.Controls.Add(this.btnSyncAllDeviceStatus);
            this.tabPage1.Controls.Add(this.ctPlatfrom);
            this.tabPage1.Controls.Add(this.txtIPMqttInfo);
            this.tabPage1.Controls.Add(this.label108);
            this.tabPage1.Controls.Add(this.txtIPMqttApp);
            this.tabPage1.Controls.Add(this.txtIPMqttWeb);
            this.tabPage1.Controls.Add(this.label104);
            this.tabPage1.Controls.Add(this.label105);
            this.tabPage1.Controls.Add(this.txtIPMqttWss);
            this.tabPage1.Controls.Add(this.txtIPMqttWs);
            this.tabPage1.Controls.Add(this.label102);
            this.tabPage1.Controls.Add(this.label103);
            this.tabPage1.Controls.Add(this.btnIPRefresh);
            this.tabPage1.Controls.Add(this.txtIPMqttTls);
            this.tabPage1.Controls.Add(this.txtIPName);
            this.tabPage1.Controls.Add(this.txtIPHostInfo);
            this.tabPage1.Controls.Add(this.txtIPExtendInfo);
            this.tabPage1.Controls.Add(this.txtIPVersion);
            this.tabPage1.Controls.Add(this.txtIPStartTime);
            this.tabPage1.Controls.Add(this.txtIPRuntime);
            this.tabPage1.Controls.Add(this.txtIPMqttTcp);
            this.tabPage1.Controls.Add(this.label38);
            this.tabPage1.Controls.Add(this.label81);
            this.tabPage1.Controls.Add(this.label86);
            this.tabPage1.Controls.Add(this.label88);
            this.tabPage1.Controls.Add(this.label89);
            this.tabPage1.Controls.Add(this.label90);
            this.tabPage1.Controls.Add(this.label92);
            this.tabPage1.Controls.Add(this.label93);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            // 
            // lblMqttStatus
            // 
            resources.ApplyResources(this.lblMqttStatus, "lblMqttStatus");
            this.lblMqttStatus.ForeColor = System.Drawing.Color.Green;
            this.lblMqttStatus.Name = "lblMqttStatus";
            // 
            // btnSyncAllDeviceStatus
            // 
            resources.ApplyResources(this.btnSyncAllDeviceStatus, "btnSyncAllDeviceStatus");
            this.btnSyncAllDeviceStatus.Name = "btnSyncAllDeviceStatus";
            this.btnSyncAllDeviceStatus.UseVisualStyleBackColor = true;
            this.btnSyncAllDeviceStatus.Click += new System.EventHandler(this.btnSyncAllDeviceStatus_Click);
            // 
            // ctPlatfrom
            // 
            chartArea4.BackColor = System.Drawing.Color.Transparent;
            chartArea4.Name = "ChartArea1";
            this.ctPlatfrom.ChartAreas.Add(chartArea4);
            resources.ApplyResources(this.ctPlatfrom, "ctPlatfrom");
            this.ctPlatfrom.BackColor = System.Drawing.Color.Transparent;
            this.ctPlatfrom.BorderlineColor = System.Drawing.Color.Gray;
            this.ctPlatfrom.BorderlineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            legend4.Name = "Legend1";
            this.ctPlatfrom.Legends.Add(legend4);
            this.ctPlatfrom.Name = "ctPlatfrom";
            this.ctPlatfrom.Palette = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.None;
            series4.BorderColor = System.Drawing.Color.Transparent;
            series4.ChartArea = "ChartArea1";
            series4.Legend = "Legend1";
            series4.Name = "Series1";
            this.ctPlatfrom.Series.Add(series4);
            title7.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            title7.Name = "Title1";
            title8.Name = "Title2";
            this.ctPlatfrom.Titles.Add(title7);
            this.ctPlatfrom.Titles.Add(title8);
            // 
            // txtIPMqttInfo
            // 
            resources.ApplyResources(this.txtIPMqttInfo, "txtIPMqttInfo");
            this.txtIPMqttInfo.Name = "txtIPMqttInfo";
            this.txtIPMqttInfo.ReadOnly = true;
            // 
            // label108
            // 
            resources.ApplyResources(this.label108, "label108");
            this.label108.Name = "label108";
            // 
            // txtIPMqttApp
            // 
            resources.ApplyResources(this.txtIPMqttApp, "txtIPMqttApp");
            this.txtIPMqttApp.Name = "txtIPMqttApp";
            this.txtIPMqttApp.ReadOnly = true;
            // 
            // txtIPMqttWeb
            // 
            resources.ApplyResources(this.txtIPMqttWeb, "txtIPMqttWeb");
            this.txtIPMqttWeb.Name = "txtIPMqttWeb";
            this.txtIPMqttWeb.ReadOnly = true;
            // 
            // label104
            // 
            resources.ApplyResources(this.label104, "label104");
            this.label104.Name = "label104";
            // 
            // label105
            // 
            resources.ApplyResources(this.label105, "label105");
            this.label105.Name = "label105";
            // 
            // txtIPMqttWss
            // 
            resources.ApplyResources(this.txtIPMqttWss, "txtIPMqttWss");
            this.txtIPMqttWss.Name = "txtIPMqttWss";
            this.txtIPMqttWss.ReadOnly = true;
            // 
            // txtIPMqttWs
            // 
            resources.ApplyResources(this.txtIPMqttWs, "txtIPMqttWs");
            this.txtIPMqttWs.Name = "txtIPMqttWs";
            this.txtIPMqttWs.ReadOnly = true;
            // 
            // label102
            // 
            resources.ApplyResources(this.label102, "label102");
            this.label102.Name = "label102";
            // 
            // label103
            // 
            resources.ApplyResources(this.label103, "label103");
            this.label103.Name = "label103";
            // 
            // btnIPRefresh
            // 
            resources.ApplyResources(this.btnIPRefresh, "btnIPRefresh");
            this.btnIPRefresh.Name = "btnIPRefresh";
            this.btnIPRefresh.UseVisualStyleBackColor = true;
            this.btnIPRefresh.Click += new System.EventHandler(this.btnIPRefresh_Click);
            // 
            // txtIPMqttTls
            // 
            resources.ApplyResources(this.txtIPMqttTls, "txtIPMqttTls");
            this.txtIPMqttTls.Name = "txtIPMqttTls";
            this.txtIPMqttTls.ReadOnly = true;
            // 
            // txtIPName
            // 
            resources.ApplyResources(this.txtIPName, "txtIPName");
            this.txtIPName.Name = "txtIPName";
            this.txtIPName.ReadOnly = true;
            // 
            // txtIPHostInfo
            // 
            resources.ApplyResources(this.txtIPHostInfo, "txtIPHostInfo");
            this.txtIPHostInfo.Name = "txtIPHostInfo";
            this.txtIPHostInfo.ReadOnly = true;
            // 
            // txtIPExtendInfo
            // 
            resources.ApplyResources(this.txtIPExtendInfo, "txtIPExtendInfo");
            this.txtIPExtendInfo.Name = "txtIPExtendInfo";
            this.txtIPExtendInfo.ReadOnly = true;
            // 
            // txtIPVersion
            // 
            resources.ApplyResources(this.txtIPVersion, "txtIPVersion");
            this.txtIPVersion.Name = "txtIPVersion";
            this.txtIPVersion.ReadOnly = true;
            // 
            // txtIPStartTime
            // 
            resources.ApplyResources(this.txtIPStartTime, "txtIPStartTime");
            this.txtIPStartTime.Name = "txtIPStartTime";
            this.txtIPStartTime.ReadOnly = true;
            // 
            // txtIPRuntime
            // 
            resources.ApplyResources(this.txtIPRuntime, "txtIPRuntime");
            this.txtIPRuntime.Name = "txtIPRuntime";
            this.txtIPRuntime.ReadOnly = true;
            // 
            // txtIPMqttTcp
            // 
            resources.ApplyResources(this.txtIPMqttTcp, "txtIPMqttTcp");
            this.txtIPMqttTcp.Name = "txtIPMqttTcp";
            this.txtIPMqttTcp.ReadOnly = true;
            // 
            // label38
            // 
            resources.ApplyResources(this.label38, "label38");
            this.label38.Name = "label38";
            // 
            // label81
            // 
            resources.ApplyResources(this.label81, "label81");
            this.label81.Name = "label81";
            // 
            // label86
            // 
            resources.ApplyResources(this.label86, "label86");
            this.label86.Name = "label86";
            // 
            // label88
            // 
            resources.ApplyResources(this.label88, "label88");
            this.label88.Name = "label88";
            // 
            // label89
            // 
            resources.ApplyResources(this.label89, "label89");
            this.label89.Name = "label89";
            // 
            // label90
            // 
            resources.ApplyResources(this.label90, "label90");
            this.label90.Name = "label90";
            // 
            // label92
            // 
            resources.ApplyResources(this.label92, "label92");
            this.label92.Name = "label92";
            // 
            // label93
            // 
            resources.ApplyResources(this.label93, "label93");
            this.label93.Name = "label93";
            // 
            // tpProject
            // 
            this.tpProject.BackColor = System.Drawing.SystemColors.Control;
            this.tpProject.Controls.Add(this.txtIProjectIcon);
            this.tpProject.Controls.Add(this.label64);
            this.tpProject.Controls.Add(this.btnCreateProject);
            this.tpProject.Controls.Add(this.txtIProjectDesc);
            this.tpProject.Controls.Add(this.txtIProjectName);
            this.tpProject.Controls.Add(this.txtIProjectId);
            this.tpProject.Controls.Add(this.label30);
            this.tpProject.Controls.Add(this.label31);
            this.tpProject.Controls.Add(this.label32);
            resources.ApplyResources(this.tpProject, "tpProject");
            this.tpProject.Name = "tpProject";
            // 
            // txtIProjectIcon
            // 
            resources.ApplyResources(this.txtIProjectIcon, "txtIProjectIcon");
            this.txtIProjectIcon.BackColor = System.Drawing.Color.White;
            this.txtIProjectIcon.Name = "txtIProjectIcon";
            // 
            // label64
            // 
            resources.ApplyResources(this.label64, "label64");
            this.label64.Name = "label64";
            // 
            // btnCreateProject
            // 
            resources.ApplyResources(this.btnCreateProject, "btnCreateProject");
            this.btnCreateProject.Name = "btnCreateProject";
            this.btnCreateProject.UseVisualStyleBackColor = true;
            this.btnCreateProject.Click += new System.EventHandler(this.btnCreateProject_Click);
            // 
            // txtIProjectDesc
            // 
            resources.ApplyResources(this.txtIProjectDesc, "txtIProjectDesc");
            this.txtIProjectDesc.Name = "txtIProjectDesc";
            // 
            // txtIProjectName
            // 
            resources.ApplyResources(this.txtIProjectName, "txtIProjectName");
            this.txtIProjectName.BackColor = System.Drawing.Color.White;
            this.txtIProjectName.Name = "txtIProjectName";
            // 
            // txtIProjectId
            // 
            resources.ApplyResources(this.txtIProjectId, "txtIProjectId");
            this.txtIProjectId.BackColor = System.Drawing.Color.White;
            this.txtIProjectId.Name = "txtIProjectId";
            // 
            // label30
            // 
            resources.ApplyResources(this.label30, "label30");
            this.label30.Name = "label30";
            // 
            // label31
            // 
            resources.ApplyResources(this.label31, "label31");
            this.label31.Name = "label31";
            // 
            // label32
            // 
            resources.ApplyResources(this.label32, "label32");
            this.label32.Name = "label32";
            // 
            // tpTLS
            // 
            this.tpTLS.BackColor = System.Drawing.SystemColors.Control;
            this.tpTLS.Controls.Add(this.btnNewThingModel);
            this.tpTLS.Controls.Add(this.btnImport);
            this.tpTLS.Controls.Add(this.btnExport);
            this.tpTLS.Controls.Add(this.btnDeleteThingModel);
            this.tpTLS.Controls.Add(this.lblThingModelState);
            this.tpTLS.Controls.Add(this.lblUpdateTime);
            this.tpTLS.Controls.Add(this.lblCreateTime);
            this.tpTLS.Controls.Add(this.txtThingModelVersion);
            this.tpTLS.Controls.Add(this.label53);
            this.tpTLS.Controls.Add(this.txtThingModelDesc);
            this.tpTLS.Controls.Add(this.label52);
            this.tpTLS.Controls.Add(this.txtThingModelId);
            this.tpTLS.Controls.Add(this.label51);
            this.tpTLS.Controls.Add(this.label50);
            this.tpTLS.Controls.Add(this.txtThingModelName);
            this.tpTLS.Controls.Add(this.label49);
            this.tpTLS.Controls.Add(this.chkEvent);
            this.tpTLS.Controls.Add(this.chkService);
            this.tpTLS.Controls.Add(this.btnThingModelRefresh);
            this.tpTLS.Controls.Add(this.panPropertyBar);
            this.tpTLS.Controls.Add(this.panModelBar);
            this.tpTLS.Controls.Add(this.btnCustomProperty);
            this.tpTLS.Controls.Add(this.btnEditProperty);
            this.tpTLS.Controls.Add(this.label100);
            this.tpTLS.Controls.Add(this.cmbThingModel);
            this.tpTLS.Controls.Add(this.tvTLS);
            this.tpTLS.Controls.Add(this.btnPublishThingModel);
            this.tpTLS.Controls.Add(this.btnDeleteThingModelItem);
            this.tpTLS.Controls.Add(this.btnQueryThingModel);
            this.tpTLS.Controls.Add(this.txtThingModel);
            resources.ApplyResources(this.tpTLS, "tpTLS");
            this.tpTLS.Name = "tpTLS";
            // 
            // btnNewThingModel
            // 
            resources.ApplyResources(this.btnNewThingModel, "btnNewThingModel");
            this.btnNewThingModel.Name = "btnNewThingModel";
            this.btnNewThingModel.UseVisualStyleBackColor = true;
            this.btnNewThingModel.Click += new System.EventHandler(this.btnNewThingModel_Click);
            // 
            // btnImport
            // 
            resources.ApplyResources(this.btnImport, "btnImport");
            this.btnImport.Name = "btnImport";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnExport
            // 
            resources.ApplyResources(this.btnExport, "btnExport");
            this.btnExport.Name = "btnExport";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnDeleteThingModel
            // 
            resources.ApplyResources(this.btnDeleteThingModel, "btnDeleteThingModel");
            this.btnDeleteThingModel.Name = "btnDeleteThingModel";
            this.btnDeleteThingModel.UseVisualStyleBackColor = true;
            this.btnDeleteThingModel.Click += new System.EventHandler(this.btnDeleteThingModel_Click);
            // 
            // lblThingModelState
            // 
            resources.ApplyResources(this.lblThingModelState, "lblThingModelState");
            this.lblThingModelState.ForeColor = System.Drawing.Color.Gray;
            this.lblThingModelState.Name = "lblThingModelState";
            // 
            // lblUpdateTime
            // 
            resources.ApplyResources(this.lblUpdateTime, "lblUpdateTime");
            this.lblUpdateTime.ForeColor = System.Drawing.Color.Gray;
            this.lblUpdateTime.Name = "lblUpdateTime";
            // 
            // lblCreateTime
            // 
            resources.ApplyResources(this.lblCreateTime, "lblCreateTime");
            this.lblCreateTime.ForeColor = System.Drawing.Color.Gray;
            this.lblCreateTime.Name = "lblCreateTime";
            // 
            // txtThingModelVersion
            // 
            resources.ApplyResources(this.txtThingModelVersion, "txtThingModelVersion");
            this.txtThingModelVersion.Name = "txtThingModelVersion";
            this.txtThingModelVersion.TextChanged += new System.EventHandler(this.txtThingModelVersion_TextChanged);
            // 
            // label53
            // 
            resources.ApplyResources(this.label53, "label53");
            this.label53.Name = "label53";
            // 
            // txtThingModelDesc
            // 
            resources.ApplyResources(this.txtThingModelDesc, "txtThingModelDesc");
            this.txtThingModelDesc.Name = "txtThingModelDesc";
            this.txtThingModelDesc.TextChanged += new System.EventHandler(this.txtThingModelDesc_TextChanged);
            // 
            // label52
            // 
            resources.ApplyResources(this.label52, "label52");
            this.label52.Name = "label52";
            // 
            // txtThingModelId
            // 
            resources.ApplyResources(this.txtThingModelId, "txtThingModelId");
            this.txtThingModelId.Name = "txtThingModelId";
            this.txtThingModelId.TextChanged += new System.EventHandler(this.txtThingModelId_TextChanged);
            // 
            // label51
            // 
            resources.ApplyResources(this.label51, "label51");
            this.label51.Name = "label51";
            // 
            // label50
            // 
            resources.ApplyResources(this.label50, "label50");
            this.label50.BackColor = System.Drawing.Color.Silver;
            this.label50.Name = "label50";
            // 
            // txtThingModelName
            // 
            resources.ApplyResources(this.txtThingModelName, "txtThingModelName");
            this.txtThingModelName.Name = "txtThingModelName";
            this.txtThingModelName.TextChanged += new System.EventHandler(this.txtThingModelName_TextChanged);
            // 
            // label49
            // 
            resources.ApplyResources(this.label49, "label49");
            this.label49.Name = "label49";
            // 
            // chkEvent
            // 
            resources.ApplyResources(this.chkEvent, "chkEvent");
            this.chkEvent.Name = "chkEvent";
            this.chkEvent.UseVisualStyleBackColor = true;
            this.chkEvent.CheckedChanged += new System.EventHandler(this.chkEvent_CheckedChanged);
            // 
            // chkService
            // 
            resources.ApplyResources(this.chkService, "chkService");
            this.chkService.Name = "chkService";
            this.chkService.UseVisualStyleBackColor = true;
            this.chkService.CheckedChanged += new System.EventHandler(this.chkService_CheckedChanged);
            // 
            // btnThingModelRefresh
            // 
            resources.ApplyResources(this.btnThingModelRefresh, "btnThingModelRefresh");
            this.btnThingModelRefresh.Name = "btnThingModelRefresh";
            this.btnThingModelRefresh.UseVisualStyleBackColor = true;
            this.btnThingModelRefresh.Click += new System.EventHandler(this.btnThingModelRefresh_Click);
            // 
            // panPropertyBar
            // 
            this.panPropertyBar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panPropertyBar.Controls.Add(this.txtPropertyStep);
            this.panPropertyBar.Controls.Add(this.lblPropertyStep);
            this.panPropertyBar.Controls.Add(this.txtPropertyMax);
            this.panPropertyBar.Controls.Add(this.lblPropertyMax);
            this.panPropertyBar.Controls.Add(this.txtPropertyMin);
            this.panPropertyBar.Controls.Add(this.lblPropertyMin);
            this.panPropertyBar.Controls.Add(this.btnPropertyUpload);
            this.panPropertyBar.Controls.Add(this.txtPropertyDescription);
            this.panPropertyBar.Controls.Add(this.label107);
            this.panPropertyBar.Controls.Add(this.rbPropertyReadwrite);
            this.panPropertyBar.Controls.Add(this.rbPropertyReadonly);
            this.panPropertyBar.Controls.Add(this.label106);
            this.panPropertyBar.Controls.Add(this.cmbPropertyUnit);
            this.panPropertyBar.Controls.Add(this.lblPropertyUnit);
            this.panPropertyBar.Controls.Add(this.txtPropertyUnitName);
            this.panPropertyBar.Controls.Add(this.lblPropertyUnitName);
            this.panPropertyBar.Controls.Add(this.cmbPropertyType);
            this.panPropertyBar.Controls.Add(this.label101);
            this.panPropertyBar.Controls.Add(this.txtPropertyIdentifier);
            this.panPropertyBar.Controls.Add(this.label91);
            this.panPropertyBar.Controls.Add(this.txtPropertyName);
            this.panPropertyBar.Controls.Add(this.label77);
            this.panPropertyBar.Controls.Add(this.btnPropertyCancel);
            this.panPropertyBar.Controls.Add(this.btnPropertyNew);
            this.panPropertyBar.Controls.Add(this.label29);
            resources.ApplyResources(this.panPropertyBar, "panPropertyBar");
            this.panPropertyBar.Name = "panPropertyBar";
            // 
            // txtPropertyStep
            // 
            resources.ApplyResources(this.txtPropertyStep, "txtPropertyStep");
            this.txtPropertyStep.Name = "txtPropertyStep";
            // 
            // lblPropertyStep
            // 
            resources.ApplyResources(this.lblPropertyStep, "lblPropertyStep");
            this.lblPropertyStep.Name = "lblPropertyStep";
            // 
            // txtPropertyMax
            // 
            resources.ApplyResources(this.txtPropertyMax, "txtPropertyMax");
            this.txtPropertyMax.Name = "txtPropertyMax";
            // 
            // lblPropertyMax
            // 
            resources.ApplyResources(this.lblPropertyMax, "lblPropertyMax");
            this.lblPropertyMax.Name = "lblPropertyMax";
            // 
            // txtPropertyMin
            // 
            resources.ApplyResources(this.txtPropertyMin, "txtPropertyMin");
            this.txtPropertyMin.Name = "txtPropertyMin";
            // 
            // lblPropertyMin
            // 
            resources.ApplyResources(this.lblPropertyMin, "lblPropertyMin");
            this.lblPropertyMin.Name = "lblPropertyMin";
            // 
            // btnPropertyUpload
            // 
            resources.ApplyResources(this.btnPropertyUpload, "btnPropertyUpload");
            this.btnPropertyUpload.Name = "btnPropertyUpload";
            this.btnPropertyUpload.UseVisualStyleBackColor = true;
            this.btnPropertyUpload.Click += new System.EventHandler(this.btnPropertyUpload_Click);
            // 
            // txtPropertyDescription
            // 
            resources.ApplyResources(this.txtPropertyDescription, "txtPropertyDescription");
            this.txtPropertyDescription.Name = "txtPropertyDescription";
            // 
            // label107
            // 
            resources.ApplyResources(this.label107, "label107");
            this.label107.Name = "label107";
            // 
            // rbPropertyReadwrite
            // 
            resources.ApplyResources(this.rbPropertyReadwrite, "rbPropertyReadwrite");
            this.rbPropertyReadwrite.Name = "rbPropertyReadwrite";
            this.rbPropertyReadwrite.UseVisualStyleBackColor = true;
            // 
            // rbPropertyReadonly
            // 
            resources.ApplyResources(this.rbPropertyReadonly, "rbPropertyReadonly");
            this.rbPropertyReadonly.Checked = true;
            this.rbPropertyReadonly.Name = "rbPropertyReadonly";
            this.rbPropertyReadonly.TabStop = true;
            this.rbPropertyReadonly.UseVisualStyleBackColor = true;
            // 
            // label106
            // 
            resources.ApplyResources(this.label106, "label106");
            this.label106.Name = "label106";
            // 
            // cmbPropertyUnit
            // 
            this.cmbPropertyUnit.FormattingEnabled = true;
            this.cmbPropertyUnit.Items.AddRange(new object[] {
            resources.GetString("cmbPropertyUnit.Items"),
            resources.GetString("cmbPropertyUnit.Items1"),
            resources.GetString("cmbPropertyUnit.Items2"),
            resources.GetString("cmbPropertyUnit.Items3"),
            resources.GetString("cmbPropertyUnit.Items4"),
            resources.GetString("cmbPropertyUnit.Items5"),
            resources.GetString("cmbPropertyUnit.Items6"),
            resources.GetString("cmbPropertyUnit.Items7"),
            resources.GetString("cmbPropertyUnit.Items8"),
            resources.GetString("cmbPropertyUnit.Items9"),
            resources.GetString("cmbPropertyUnit.Items10"),
            resources.GetString("cmbPropertyUnit.Items11"),
            resources.GetString("cmbPropertyUnit.Items12"),
            resources.GetString("cmbPropertyUnit.Items13"),
            resources.GetString("cmbPropertyUnit.Items14"),
            resources.GetString("cmbPropertyUnit.Items15"),
            resources.GetString("cmbPropertyUnit.Items16")});
            resources.ApplyResources(this.cmbPropertyUnit, "cmbPropertyUnit");
            this.cmbPropertyUnit.Name = "cmbPropertyUnit";
            // 
            // lblPropertyUnit
            // 
            resources.ApplyResources(this.lblPropertyUnit, "lblPropertyUnit");
            this.lblPropertyUnit.Name = "lblPropertyUnit";
            // 
            // txtPropertyUnitName
            // 
            resources.ApplyResources(this.txtPropertyUnitName, "txtPropertyUnitName");
            this.txtPropertyUnitName.Name = "txtPropertyUnitName";
            // 
            // lblPropertyUnitName
            // 
            resources.ApplyResources(this.lblPropertyUnitName, "lblPropertyUnitName");
            this.lblPropertyUnitName.Name = "lblPropertyUnitName";
            // 
            // cmbPropertyType
            // 
            this.cmbPropertyType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPropertyType.FormattingEnabled = true;
            this.cmbPropertyType.Items.AddRange(new object[] {
            resources.GetString("cmbPropertyType.Items"),
            resources.GetString("cmbPropertyType.Items1"),
            resources.GetString("cmbPropertyType.Items2"),
            resources.GetString("cmbPropertyType.Items3"),
            resources.GetString("cmbPropertyType.Items4")});
            resources.ApplyResources(this.cmbPropertyType, "cmbPropertyType");
            this.cmbPropertyType.Name = "cmbPropertyType";
            this.cmbPropertyType.SelectedIndexChanged += new System.EventHandler(this.cmbPropertyType_SelectedIndexChanged);
            // 
            // label101
            // 
            resources.ApplyResources(this.label101, "label101");
            this.label101.Name = "label101";
            // 
            // txtPropertyIdentifier
            // 
            resources.ApplyResources(this.txtPropertyIdentifier, "txtPropertyIdentifier");
            this.txtPropertyIdentifier.Name = "txtPropertyIdentifier";
            // 
            // label91
            // 
            resources.ApplyResources(this.label91, "label91");
            this.label91.Name = "label91";
            // 
            // txtPropertyName
            // 
            resources.ApplyResources(this.txtPropertyName, "txtPropertyName");
            this.txtPropertyName.Name = "txtPropertyName";
            // 
            // label77
            // 
            resources.ApplyResources(this.label77, "label77");
            this.label77.Name = "label77";
            // 
            // btnPropertyCancel
            // 
            resources.ApplyResources(this.btnPropertyCancel, "btnPropertyCancel");
            this.btnPropertyCancel.Name = "btnPropertyCancel";
            this.btnPropertyCancel.UseVisualStyleBackColor = true;
            this.btnPropertyCancel.Click += new System.EventHandler(this.btnPropertyCancel_Click);
            // 
            // btnPropertyNew
            // 
            resources.ApplyResources(this.btnPropertyNew, "btnPropertyNew");
            this.btnPropertyNew.Name = "btnPropertyNew";
            this.btnPropertyNew.UseVisualStyleBackColor = true;
            this.btnPropertyNew.Click += new System.EventHandler(this.btnPropertyNew_Click);
            // 
            // label29
            // 
            this.label29.BackColor = System.Drawing.SystemColors.HotTrack;
            this.label29.ForeColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.label29, "label29");
            this.label29.Name = "label29";
            // 
            // panModelBar
            // 
            this.panModelBar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panModelBar.Controls.Add(this.btnModelCancel);
            this.panModelBar.Controls.Add(this.chkModelAll);
            this.panModelBar.Controls.Add(this.btnModelOK);
            this.panModelBar.Controls.Add(this.tvModelList);
            this.panModelBar.Controls.Add(this.lblModelTitle);
            resources.ApplyResources(this.panModelBar, "panModelBar");
            this.panModelBar.Name = "panModelBar";
            // 
            // btnModelCancel
            // 
            resources.ApplyResources(this.btnModelCancel, "btnModelCancel");
            this.btnModelCancel.Name = "btnModelCancel";
            this.btnModelCancel.UseVisualStyleBackColor = true;
            this.btnModelCancel.Click += new System.EventHandler(this.btnModelCancel_Click);
            // 
            // chkModelAll
            // 
            resources.ApplyResources(this.chkModelAll, "chkModelAll");
            this.chkModelAll.Name = "chkModelAll";
            this.chkModelAll.UseVisualStyleBackColor = true;
            this.chkModelAll.CheckedChanged += new System.EventHandler(this.chkModelAll_CheckedChanged);
            // 
            // btnModelOK
            // 
            resources.ApplyResources(this.btnModelOK, "btnModelOK");
            this.btnModelOK.Name = "btnModelOK";
            this.btnModelOK.UseVisualStyleBackColor = true;
            this.btnModelOK.Click += new System.EventHandler(this.btnModelOK_Click);
            // 
            // tvModelList
            // 
            resources.ApplyResources(this.tvModelList, "tvModelList");
            this.tvModelList.CheckBoxes = true;
            this.tvModelList.HideSelection = false;
            this.tvModelList.ImageList = this.imgList;
            this.tvModelList.Name = "tvModelList";
            this.tvModelList.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.tvModelList_AfterCheck);
            // 
            // lblModelTitle
            // 
            resources.ApplyResources(this.lblModelTitle, "lblModelTitle");
            this.lblModelTitle.BackColor = System.Drawing.SystemColors.HotTrack;
            this.lblModelTitle.ForeColor = System.Drawing.SystemColors.Control;
            this.lblModelTitle.Name = "lblModelTitle";
            // 
            // btnCustomProperty
            // 
            resources.ApplyResources(this.btnCustomProperty, "btnCustomProperty");
            this.btnCustomProperty.Name = "btnCustomProperty";
            this.btnCustomProperty.UseVisualStyleBackColor = true;
            this.btnCustomProperty.Click += new System.EventHandler(this.btnCustomProperty_Click);
            // 
            // btnEditProperty
            // 
            resources.ApplyResources(this.btnEditProperty, "btnEditProperty");
            this.btnEditProperty.Name = "btnEditProperty";
            this.btnEditProperty.UseVisualStyleBackColor = true;
            this.btnEditProperty.Click += new System.EventHandler(this.btnEditProperty_Click);
            // 
            // label100
            // 
            resources.ApplyResources(this.label100, "label100");
            this.label100.Name = "label100";
            // 
            // cmbThingModel
            // 
            this.cmbThingModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbThingModel.FormattingEnabled = true;
            resources.ApplyResources(this.cmbThingModel, "cmbThingModel");
            this.cmbThingModel.Name = "cmbThingModel";
            this.cmbThingModel.SelectedIndexChanged += new System.EventHandler(this.cmbThingModel_SelectedIndexChanged);
            // 
            // tvTLS
            // 
            resources.ApplyResources(this.tvTLS, "tvTLS");
            this.tvTLS.HideSelection = false;
            this.tvTLS.ImageList = this.imgList;
            this.tvTLS.Name = "tvTLS";
            this.tvTLS.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvTLS_AfterSelect);
            this.tvTLS.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvTLS_NodeMouseClick);
            // 
            // btnPublishThingModel
            // 
            resources.ApplyResources(this.btnPublishThingModel, "btnPublishThingModel");
            this.btnPublishThingModel.Name = "btnPublishThingModel";
            this.btnPublishThingModel.UseVisualStyleBackColor = true;
            this.btnPublishThingModel.Click += new System.EventHandler(this.btnPublishThingModel_Click);
            // 
            // btnDeleteThingModelItem
            // 
            resources.ApplyResources(this.btnDeleteThingModelItem, "btnDeleteThingModelItem");
            this.btnDeleteThingModelItem.Name = "btnDeleteThingModelItem";
            this.btnDeleteThingModelItem.UseVisualStyleBackColor = true;
            this.btnDeleteThingModelItem.Click += new System.EventHandler(this.btnDeleteThingModelItem_Click);
            // 
            // btnQueryThingModel
            // 
            resources.ApplyResources(this.btnQueryThingModel, "btnQueryThingModel");
            this.btnQueryThingModel.Name = "btnQueryThingModel";
            this.btnQueryThingModel.UseVisualStyleBackColor = true;
            this.btnQueryThingModel.Click += new System.EventHandler(this.btnQueryThingModel_Click);
            // 
            // txtThingModel
            // 
            resources.ApplyResources(this.txtThingModel, "txtThingModel");
            this.txtThingModel.Name = "txtThingModel";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuFile,
            this.MenuRuns,
            this.MenuHelp});
            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            this.menuStrip1.Name = "menuStrip1";
            // 
            // MenuFile
            // 
            this.MenuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmClearInfo,
            this.toolStripSeparator7,
            this.tsmExit});
            this.MenuFile.Name = "MenuFile";
            resources.ApplyResources(this.MenuFile, "MenuFile");
            // 
            // tsmClearInfo
            // 
            this.tsmClearInfo.Name = "tsmClearInfo";
            resources.ApplyResources(this.tsmClearInfo, "tsmClearInfo");
            this.tsmClearInfo.Click += new System.EventHandler(this.tsmClearInfo_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
            // 
            // tsmExit
            // 
            this.tsmExit.Name = "tsmExit";
            resources.ApplyResources(this.tsmExit, "tsmExit");
            this.tsmExit.Tag = "@exit";
            this.tsmExit.Click += new System.EventHandler(this.tsmExit_Click);
            // 
            // MenuRuns
            // 
            this.MenuRuns.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmScanCloud,
            this.toolStripSeparator3,
            this.tsmSync,
            this.toolStripMenuItem4,
            this.tsmCloudExport,
            this.tsmCloudImport,
            this.toolStripMenuItem1,
            this.tsmCloudConfig});
            this.MenuRuns.Name = "MenuRuns";
            resources.ApplyResources(this.MenuRuns, "MenuRuns");
            // 
            // tsmScanCloud
            // 
            this.tsmScanCloud.Name = "tsmScanCloud";
            resources.ApplyResources(this.tsmScanCloud, "tsmScanCloud");
            this.tsmScanCloud.Click += new System.EventHandler(this.tsbScanCloud_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // tsmSync
            // 
            this.tsmSync.Name = "tsmSync";
            resources.ApplyResources(this.tsmSync, "tsmSync");
            this.tsmSync.Click += new System.EventHandler(this.tsbSync_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            resources.ApplyResources(this.toolStripMenuItem4, "toolStripMenuItem4");
            // 
            // tsmCloudExport
            // 
            resources.ApplyResources(this.tsmCloudExport, "tsmCloudExport");
            this.tsmCloudExport.Name = "tsmCloudExport";
            this.tsmCloudExport.Click += new System.EventHandler(this.tsmCloudExport_Click);
            // 
            // tsmCloudImport
            // 
            resources.ApplyResources(this.tsmCloudImport, "tsmCloudImport");
            this.tsmCloudImport.Name = "tsmCloudImport";
            this.tsmCloudImport.Click += new System.EventHandler(this.tsmCloudImport_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            // 
            // tsmCloudConfig
            // 
            this.tsmCloudConfig.Name = "tsmCloudConfig";
            resources.ApplyResources(this.tsmCloudConfig, "tsmCloudConfig");
            this.tsmCloudConfig.Click += new System.EventHandler(this.tsmCloudConfig_Click);
            // 
            // MenuHelp
            // 
            this.MenuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmJaldeDor,
            this.tsmJalteza,
            this.toolStripSeparator24,
            this.tsbAbout});
            this.MenuHelp.Name = "MenuHelp";
            resources.ApplyResources(this.MenuHelp, "MenuHelp");
            // 
            // tsmJaldeDor
            // 
            this.tsmJaldeDor.Name = "tsmJaldeDor";
            resources.ApplyResources(this.tsmJaldeDor, "tsmJaldeDor");
            this.tsmJaldeDor.Tag = "@help_online";
            this.tsmJaldeDor.Click += new System.EventHandler(this.tsmJaldeDor_Click);
            // 
            // tsmJalteza
            // 
            this.tsmJalteza.Name = "tsmJalteza";
            resources.ApplyResources(this.tsmJalteza, "tsmJalteza");
            this.tsmJalteza.Click += new System.EventHandler(this.tsmJalteza_Click);
            // 
            // toolStripSeparator24
            // 
            this.toolStripSeparator24.Name = "toolStripSeparator24";
            resources.ApplyResources(this.toolStripSeparator24, "toolStripSeparator24");
            // 
            // tsbAbout
            // 
            this.tsbAbout.Name = "tsbAbout";
            resources.ApplyResources(this.tsbAbout, "tsbAbout");
            this.tsbAbout.Tag = "@about";
            this.tsbAbout.Click += new System.EventHandler(this.tsbAbout_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsInfo,
            this.tsProgress,
            this.toolStripStatusLabel1});
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Name = "statusStrip1";
            // 
            // tsInfo
            // 
            this.tsInfo.Name = "tsInfo";
            resources.ApplyResources(this.tsInfo, "tsInfo");
            this.tsInfo.Spring = true;
            // 
            // tsProgress
            // 
            this.tsProgress.Name = "tsProgress";
            resources.ApplyResources(this.tsProgress, "tsProgress");
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            resources.ApplyResources(this.toolStripStatusLabel1, "toolStripStatusLabel1");
            this.toolStripStatusLabel1.Click += new System.EventHandler(this.toolStripStatusLabel1_Click);
            // 
            // splitContainer2
            // 
            resources.ApplyResources(this.splitContainer2, "splitContainer2");
            this.splitContainer2.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.splitContainer1);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.lstInfo);
            // 
            // lstInfo
            // 
            resources.ApplyResources(this.lstInfo, "lstInfo");
            this.lstInfo.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader3,
            this.columnHeader4});
            this.lstInfo.FullRowSelect = true;
            this.lstInfo.HideSelection = false;
            this.lstInfo.Name = "lstInfo";
            this.lstInfo.SmallImageList = this.imgList;
            this.lstInfo.UseCompatibleStateImageBehavior = false;
            this.lstInfo.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // columnHeader3
            // 
            resources.ApplyResources(this.columnHeader3, "columnHeader3");
            // 
            // columnHeader4
            // 
            resources.ApplyResources(this.columnHeader4, "columnHeader4");
            // 
            // tmrRtUpdate
            // 
            this.tmrRtUpdate.Interval = 1000;
            this.tmrRtUpdate.Tick += new System.EventHandler(this.tmrRtUpdate_Tick);
            // 
            // tmrEvent
            // 
            this.tmrEvent.Interval = 1000;
            this.tmrEvent.Tick += new System.EventHandler(this.tmrEvent_Tick);
            // 
            // tmrCreateDevice
            // 
            this.tmrCreateDevice.Interval = 10;
            this.tmrCreateDevice.Tick += new System.EventHandler(this.tmrCreateDevice_Tick);
            // 
            // tmrDelDevice
            // 
            this.tmrDelDevice.Interval = 10;
            this.tmrDelDevice.Tick += new System.EventHandler(this.tmrDelDevice_Tick);
            // 
            // tmrDrawCurve
            // 
            this.tmrDrawCurve.Tick += new System.EventHandler(this.tmrDrawCurve_Tick);
            // 
            // tsbSync
            // 
            this.tsbSync.Checked = true;
            this.tsbSync.CheckOnClick = true;
            this.tsbSync.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsbSync.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbSync, "tsbSync");
            this.tsbSync.Name = "tsbSync";
            this.tsbSync.Click += new System.EventHandler(this.tsbSync_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // tsbPbQRCode
            // 
            this.tsbPbQRCode.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbPbQRCode, "tsbPbQRCode");
            this.tsbPbQRCode.Name = "tsbPbQRCode";
            this.tsbPbQRCode.Click += new System.EventHandler(this.tsbPbQRCode_Click);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            resources.ApplyResources(this.toolStripLabel1, "toolStripLabel1");
            // 
            // tsbObjectCloud
            // 
            this.tsbObjectCloud.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tsbObjectCloud.Name = "tsbObjectCloud";
            resources.ApplyResources(this.tsbObjectCloud, "tsbObjectCloud");
            this.tsbObjectCloud.SelectedIndexChanged += new System.EventHandler(this.tsbObjectCloud_SelectedIndexChanged);
            this.tsbObjectCloud.Enter += new System.EventHandler(this.QrCode_Click);
            // 
            // tsbScanCloud
            // 
            this.tsbScanCloud.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbScanCloud, "tsbScanCloud");
            this.tsbScanCloud.Name = "tsbScanCloud";
            this.tsbScanCloud.Click += new System.EventHandler(this.tsbScanCloud_Click);
            // 
            // toolStrip1
            // 
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbPbQRCode,
            this.toolStripLabel1,
            this.tsbObjectCloud,
            this.tsbScanCloud,
            this.toolStripSeparator5,
            this.tsbSync});
            this.toolStrip1.Name = "toolStrip1";
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            resources.ApplyResources(this.imageList1, "imageList1");
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // tmrOTA
            // 
            this.tmrOTA.Tick += new System.EventHandler(this.tmrOTA_Tick);
            // 
            // frmMain
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.Controls.Add(this.splitContainer2);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Name = "frmMain";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.SizeChanged += new System.EventHandler(this.frmMain_SizeChanged);
            this.Click += new System.EventHandler(this.QrCode_Click);
            this.MouseCaptureChanged += new System.EventHandler(this.QrCode_Click);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.pnlBar.ResumeLayout(false);
            this.tcProduct.ResumeLayout(false);
            this.tpPBaseInfo.ResumeLayout(false);
            this.tpPBaseInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctProduct)).EndInit();
            this.tpDeviceManage.ResumeLayout(false);
            this.tpDeviceManage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picQrCodeProduct)).EndInit();
            this.tpRtDataCP.ResumeLayout(false);
            this.tpHCurveCP.ResumeLayout(false);
            this.tpHCurveCP.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPCurveBar)).EndInit();
            this.tpBroadcast.ResumeLayout(false);
            this.tpBroadcast.PerformLayout();
            this.tcDevice.ResumeLayout(false);
            this.tpTopo.ResumeLayout(false);
            this.tpTopo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picQrCodeGw)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctTopo)).EndInit();
            this.tpDeviceInfo.ResumeLayout(false);
            this.tpDeviceInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picQrCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picICON)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picQRCoder)).EndInit();
            this.tpRtData.ResumeLayout(false);
            this.tpRtData.PerformLayout();
            this.tpEvent.ResumeLayout(false);
            this.tpEvent.PerformLayout();
            this.tpServer.ResumeLayout(false);
            this.tpServer.PerformLayout();
            this.tpServerLog.ResumeLayout(false);
            this.tpServerLog.PerformLayout();
            this.tpHData.ResumeLayout(false);
            this.tpHData.PerformLayout();
            this.tpHCurve.ResumeLayout(false);
            this.tpHCurve.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCurveBar)).EndInit();
            this.tpDeviceLogs.ResumeLayout(false);
            this.tpDeviceLogs.PerformLayout();
            this.tbOTA.ResumeLayout(false);
            this.tbOTA.PerformLayout();
            this.tcProject.ResumeLayout(false);
            this.tpProjectBase.ResumeLayout(false);
            this.tpProjectBase.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctProject)).EndInit();
            this.tpProduct.ResumeLayout(false);
            this.tpProduct.PerformLayout();
            this.tcRoot.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctPlatfrom)).EndInit();
            this.tpProject.ResumeLayout(false);
            this.tpProject.PerformLayout();
            this.tpTLS.ResumeLayout(false);
            this.tpTLS.PerformLayout();
            this.panPropertyBar.ResumeLayout(false);
            this.panPropertyBar.PerformLayout();
            this.panModelBar.ResumeLayout(false);
            this.panModelBar.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
