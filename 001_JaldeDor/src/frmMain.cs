using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Media;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Newtonsoft.Json;
using QRCoder;
using JaldeDor.IoT;
using JaldeDor.IoT.Model;

namespace JaldeDor
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// An enum field defaults to the value zero until it is first assigned.
        /// </summary>
        private PanelType oldPanelType;
        private AccessKeys ak;
        /// <summary>
        /// Event_StartTime and the other long fields below start at 0 until assigned.
        /// </summary>
        private long Event_StartTime;
        /// <summary>
        /// Curve_Min and Curve_Max both start at 0f, so until they are set the range they describe
        /// is zero wide.
        /// </summary>
        private float Curve_Min;
        private float Curve_Max;
        private long Curve_T1;
        private long Curve_T2;
        private float Curve_X;
        private float Curve_Y;
        /// <summary>
        /// Curve_Data is null until a list is assigned, so adding to it or counting it before then
        /// throws.
        /// </summary>
        private List<PointF> Curve_Data;
        private long PGetCurve_StartTime;
        private long PGetCurve_EndTime;
        private int DeviceIdNameList_Index;
        /// <summary>
        /// iot and mqtt are null until assigned, so any call through either one before then throws.
        /// </summary>
        private WeldaVo iot;
        /// <summary>
        /// currentThingModel is null until a thing model is assigned to it.
        /// </summary>
        private ThingModel_Data currentThingModel;
        private WellaFen mqtt;
        /// <summary>
        /// Bool fields such as this one start out false.
        /// </summary>
        private bool IsCurveBarMoveFlag;
        private ToolTip lvEvent_ToolTip;
        private ToolTip lvServer_ToolTip;
        /// <summary>
        /// A const is folded into every place that uses it at compile time, so changing the value
        /// takes a rebuild of this assembly.
        /// </summary>
        private const int PGetCurve_Count = 30;
        private TreeNode FirstNode;
        private bool PCurveBar_MouseDown_Flag;
        private int PGetCurve_SelectIndex;
        private bool ObjectCloudChanged;
        /// <summary>
        /// volatile makes every read and write of this flag go to memory rather than a cached copy,
        /// so a change made on one thread is seen by the next read on another. Plain reads and
        /// writes are all it covers; a check followed by a set is still two separate steps.
        /// </summary>
        private volatile bool txtInput_Initializing;
        /// <summary>
        /// The OTA fields start as null and zero until code sets them. ota_buffer is null until
        /// assigned, so any read before that throws.
        /// </summary>
        private byte[] ota_buffer;
        private int ota_type;
        private int ota_size;
        private int ota_offset;
        /// <summary>
        /// Holds the form's components container; it is null until something assigns it.
        /// </summary>
        private IContainer components;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem MenuFile;
        private ToolStripMenuItem tsmExit;
        private ToolStripMenuItem MenuRuns;
        private ToolStripMenuItem MenuHelp;
        private ToolStripMenuItem tsmJaldeDor;
        private ToolStripSeparator toolStripSeparator24;
        private ToolStripMenuItem tsbAbout;
        private SplitContainer splitContainer1;
        private TreeView tvItem;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel tsInfo;
        private ToolStripProgressBar tsProgress;
        private SplitContainer splitContainer2;
        private ListView lstInfo;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ImageList imgList;
        private ToolStripMenuItem tsmSync;
        private ToolStripSeparator toolStripMenuItem4;
        private ToolStripMenuItem tsmCloudConfig;
        private ToolStripMenuItem tsmScanCloud;
        private ToolStripSeparator toolStripSeparator3;
        private TabControl tcProduct;
        private TabPage tpPBaseInfo;
        private TabPage tpDeviceManage;
        private Label label17;
        private Label label18;
        private TabPage tpRtDataCP;
        private TabPage tpHCurveCP;
        private ListView lvPRTData;
        private ToolStripMenuItem tsmJalteza;
        private TextBox txtPProductName;
        private TextBox txtPCreateTime;
        private Label label13;
        private TextBox txtPProductDesc;
        private Label label15;
        private Label label19;
        private Label label20;
        private TabPage tpBroadcast;
        /// <summary>
        /// With only System.Windows.Forms imported here, Timer means the Windows Forms timer, whose
        /// Tick runs on the UI thread. Handlers can therefore touch controls directly, but a long
        /// Tick handler stalls the whole window.
        /// </summary>
        private Timer tmrRtUpdate;
        private Button btnFind;
        private TextBox txtFind;
        /// <summary>
        /// Same Windows Forms timer as tmrRtUpdate, so its Tick shares the UI thread with painting
        /// and input.
        /// </summary>
        private Timer tmrEvent;
        private ToolStripMenuItem tsmClearInfo;
        private TabPage tpTLS;
        /// <summary>
        /// Chart comes from System.Windows.Forms.DataVisualization.Charting, so that assembly has
        /// to be referenced to build and must be present at run time.
        /// </summary>
        private Chart ctProduct;
        private Button btnDelProduct;
        private Button btnUpdateProduct;
        private TextBox txtDevicePrId;
        private Label label39;
        private Button btnBatchCreateDevice;
        private Button btnBatchDelDevice;
        private Label label40;
        private ComboBox cmbDeviceDigit;
        private ComboBox cmbDeviceCount;
        private ComboBox cmbDeviceNameNO;
        private Label label16;
        private TextBox txtPDeviceName;
        private Label label41;
        private Label label42;
        /// <summary>
        /// tmrCreateDevice and tmrDelDevice are also UI-thread timers, so each Tick runs between UI
        /// messages.
        /// </summary>
        private Timer tmrCreateDevice;
        private Timer tmrDelDevice;
        private Button btnPUpdate;
        private PictureBox picPCurveBar;
        private Label label43;
        private DateTimePicker dtpPCurveEnd;
        private DateTimePicker dtpPCurveStart;
        private RadioButton rbPCurveDT;
        private RadioButton rbPCurveMonth;
        private RadioButton rbPCurveWeek;
        private RadioButton rbPCurveDay;
        private Label label44;
        private ComboBox cmbPCurve;
        private Button btnPGetCurve;
        private Timer tmrDrawCurve;
        private CheckBox chkPCurveDot;
        private TextBox txtBroadcast;
        private Label label45;
        private Button btnBroadcast;
        private TextBox txtBroadcastCode;
        private Label label46;
        private CheckBox chkProjectBroadcast;
        private TextBox txtThingModel;
        private Button btnDeleteThingModelItem;
        private Button btnQueryThingModel;
        private Button btnPublishThingModel;
        private TreeView tvTLS;
        private CheckBox chkForceDel;
        private Panel pnlBar;
        private TabControl tcRoot;
        private TabPage tpProduct;
        private ComboBox cmbNetType;
        private ComboBox cmbDataProtocol;
        private ComboBox cmbThingModelId;
        private ComboBox cmbProductType;
        private Button btnQueryThingModelList;
        private Label lblModelName;
        private Button btnCreateProduct;
        private TextBox txtProductDesc;
        private TextBox txtProductName;
        private Label label69;
        private Label label70;
        private Label label71;
        private Label label72;
        private Label label73;
        private TabControl tcProject;
        private TabPage tpProjectBase;
        private Chart ctProject;
        private TextBox txtProjectDesc;
        private TextBox txtProjectName;
        private TextBox txtDisableCount;
        private Label label54;
        private TextBox txtOffLineCount;
        private Label label55;
        private TextBox txtOnLineCount;
        private TextBox txtProjectId;
        private TextBox txtProjectCreateTime;
        private Label label56;
        private Label label57;
        private Label label58;
        private Label label59;
        private Label label60;
        private Button btnProductStartSimulator;
        private Button btnPExportQuaternary;
        private Button btnPCopyQuaternary;
        private ToolStripSeparator toolStripSeparator7;
        private Button btnPCopyDeviceInfo;
        private TextBox txtPProjectId;
        private Label label99;
        private Label label100;
        private ComboBox cmbThingModel;
        private Button btnCustomProperty;
        private Button btnEditProperty;
        private Panel panModelBar;
        private Label lblModelTitle;
        private Button btnModelCancel;
        private CheckBox chkModelAll;
        private Button btnModelOK;
        private TreeView tvModelList;
        private Panel panPropertyBar;
        private TextBox txtPropertyDescription;
        private Label label107;
        private RadioButton rbPropertyReadwrite;
        private RadioButton rbPropertyReadonly;
        private Label label106;
        private ComboBox cmbPropertyUnit;
        private Label lblPropertyUnit;
        private TextBox txtPropertyUnitName;
        private Label lblPropertyUnitName;
        private ComboBox cmbPropertyType;
        private Label label101;
        private TextBox txtPropertyIdentifier;
        private Label label91;
        private TextBox txtPropertyName;
        private Label label77;
        private Button btnPropertyCancel;
        private Button btnPropertyNew;
        private Label label29;
        private Button btnPropertyUpload;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripButton tsbSync;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripButton tsbPbQRCode;
        private ToolStripLabel toolStripLabel1;
        /// <summary>
        /// The project-wide state kept alongside this box, ObjectCloudChanged, is a plain bool
        /// field. Nothing in its type ties it to this control's selection.
        /// </summary>
        private ToolStripComboBox tsbObjectCloud;
        private ToolStripButton tsbScanCloud;
        private ToolStrip toolStrip1;
        private TabPage tpProject;
        private Button btnCreateProject;
        private TextBox txtIProjectDesc;
        private TextBox txtIProjectName;
        private TextBox txtIProjectId;
        private Label label30;
        private Label label31;
        private Label label32;
        private TextBox txtPUpdateTime;
        private Label label37;
        private Label label36;
        private Label label33;
        private Button btnThingModelRefresh;
        private CheckBox chkEvent;
        private CheckBox chkService;
        private TextBox txtThingModelId;
        private Label label51;
        private Label label50;
        private TextBox txtThingModelName;
        private Label label49;
        private ImageList imageList1;
        private TextBox txtThingModelDesc;
        private Label label52;
        private TextBox txtThingModelVersion;
        private Label label53;
        private Label lblUpdateTime;
        private Label lblCreateTime;
        private Label lblThingModelState;
        private TextBox txtPThingModelId;
        private Label label61;
        private Button btnDeleteThingModel;
        private TextBox txtNotActiveCount;
        private Label label62;
        private TextBox txtPNotActiveCount;
        private Label label11;
        private TextBox txtPDisableCount;
        private Label label12;
        private TextBox txtPOffLineCount;
        private Label label14;
        private TextBox txtPOnLineCount;
        private Label label63;
        private TextBox txtIProjectIcon;
        private Label label64;
        private TextBox txtProjectUpdateTime;
        private Label label65;
        private Button btnUpdateProject;
        private Button btnDeleteProject;
        private TextBox txtProjectIcon;
        private Label label66;
        private TextBox txtCPProjectId;
        private Label label67;
        private TextBox txtProductIcon;
        private Label label68;
        private TextBox txtProductId;
        private Label label74;
        private TextBox txtPropertyStep;
        private Label lblPropertyStep;
        private TextBox txtPropertyMax;
        private Label lblPropertyMax;
        private TextBox txtPropertyMin;
        private Label lblPropertyMin;
        private ComboBox cmbPNetType;
        private ComboBox cmbPDataProtocol;
        private ComboBox cmbPProductType;
        private TextBox txtPProductId;
        private Label label75;
        private TextBox txtPProductIcon;
        private Label label76;
        private ToolStripMenuItem tsmCloudExport;
        private ToolStripMenuItem tsmCloudImport;
        private TabControl tcDevice;
        private TabPage tpDeviceInfo;
        private TextBox txtDeviceDesc;
        private TextBox txtUpdateTime;
        private TextBox txtDProjectId;
        private TextBox txtIoTId;
        private TextBox txtCreateTime;
        private TextBox txtLastOnlineTime;
        private TextBox txtFirstOnlineTime;
        private TextBox txtStatus;
        private TextBox txtDeviceVersion;
        private TextBox txtDProductId;
        private TextBox txtDeviceId;
        private TextBox txtDeviceKey;
        private TextBox txtDeviceName;
        private Label label78;
        private Label label47;
        private PictureBox picQrCode;
        private Button btnCopyDeviceInfo;
        private Button btnCopyDeviceQuaternary;
        private Button btnExportSubQuaternary;
        private Button btnCopySubQuaternary;
        private Button btnCopy4;
        private Label label85;
        private Label lblCydeVo;
        private Button btnDeleteDevice;
        private Button btnUpdateDevice;
        private Button btnEnableThing;
        private Button btnDisableThing;
        private Label label10;
        private Label label9;
        private Label label8;
        private Label label7;
        private Button btnCopy3;
        private Button btnCopy2;
        private Button btnCopy1;
        private PictureBox picICON;
        private PictureBox picQRCoder;
        private Label label4;
        private Label label5;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label6;
        private TabPage tpRtData;
        private CheckBox chkRtUpdateCmd;
        private Button btnStartSimulator;
        private ComboBox txtInput;
        private Button btnRtUpdate;
        private CheckBox chkRtUpdate;
        private ListView lvRtData;
        private ColumnHeader chName;
        private ColumnHeader chIdentifier;
        private ColumnHeader chValue;
        private ColumnHeader chUnit;
        private ColumnHeader chType;
        private ColumnHeader chRW;
        private ColumnHeader chTime;
        private TabPage tpEvent;
        private ComboBox cmbEventType;
        private Label label28;
        private DateTimePicker dtpEventEnd;
        private DateTimePicker dtpEventStart;
        private RadioButton rbEventDT;
        private RadioButton rbEventMonth;
        private RadioButton rbEventWeek;
        private RadioButton rbEventDay;
        private Button btnEventRefresh;
        private CheckBox chkEventRefresh;
        private ListView lvEvent;
        private ColumnHeader columnHeader16;
        private ColumnHeader columnHeader24;
        private ColumnHeader columnHeader17;
        private ColumnHeader columnHeader25;
        private TabPage tpServer;
        private Button btnGetDeviceTime;
        private Button btnSendServer;
        private Button btnResetServer;
        private Panel panel2;
        private Panel panel1;
        private TextBox txtServerInfo;
        private TextBox txtServerState;
        private TextBox txtParameter;
        private TextBox txtCommand;
        private Label label23;
        private Label label24;
        private Label label22;
        private Label label21;
        private RadioButton rbParServer;
        private RadioButton rbCtlServer;
        private TabPage tpServerLog;
        private ComboBox cmbServerType;
        private Label label87;
        private DateTimePicker dtpServerEnd;
        private DateTimePicker dtpServerStart;
        private RadioButton rbServerDT;
        private RadioButton rbServerMonth;
        private RadioButton rbServerWeek;
        private RadioButton rbServerDay;
        private Button btnServerRefresh;
        private ListView lvServer;
        private ColumnHeader columnHeader8;
        private ColumnHeader columnHeader9;
        private ColumnHeader columnHeader26;
        private ColumnHeader columnHeader27;
        private TabPage tpHData;
        private Label label25;
        private DateTimePicker dtpPropertyEnd;
        private DateTimePicker dtpPropertyStart;
        private RadioButton rbPropertyDT;
        private RadioButton rbPropertyMonth;
        private RadioButton rbPropertyWeek;
        private RadioButton rbPropertyDay;
        /// <summary>
        /// C# allows Unicode letters in identifiers, so this field name is legal as it stands.
        /// Renaming it means updating every reference to it in the other parts of this partial
        /// class.
        /// </summary>
        private Label 属性名称;
        private ComboBox cmbProperty;
        private Button btnGetProperty;
        private ListView lvProperty;
        private ColumnHeader columnHeader23;
        private ColumnHeader columnHeader21;
        private TabPage tpHCurve;
        private PictureBox picCurveBar;
        private Label label26;
        private DateTimePicker dtpCurveEnd;
        private DateTimePicker dtpCurveStart;
        private RadioButton rbCurveDT;
        private RadioButton rbCurveMonth;
        private RadioButton rbCurveWeek;
        private RadioButton rbCurveDay;
        private Label label27;
        private ComboBox cmbCurve;
        private Button btnGetCurve;
        private CheckBox chkCurveDot;
        private TabPage tpDeviceLogs;
        private Label label79;
        private DateTimePicker dtpLogsEnd;
        private DateTimePicker dtpLogsStart;
        private RadioButton rbLogsDT;
        private RadioButton rbLogs8sH;
        private RadioButton rbLogs4H;
        private RadioButton rbLogs1H;
        private Button btnGetLogs;
        private ListView lvLogs;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        private ColumnHeader columnHeader11;
        private ColumnHeader columnHeader7;
        private ColumnHeader columnHeader12;
        private Label label80;
        private ComboBox cmbDeviceInfoType;
        private Label label34;
        private TextBox txtParentIotId;
        private Label label35;
        private Button btnSendBroadcast;
        private Button btnImport;
        private Button btnExport;
        private CheckBox chkTopo;
        private TabPage tabPage1;
        private Button btnIPRefresh;
        private TextBox txtIPMqttTls;
        private TextBox txtIPName;
        private TextBox txtIPHostInfo;
        private TextBox txtIPExtendInfo;
        private TextBox txtIPVersion;
        private TextBox txtIPStartTime;
        private TextBox txtIPRuntime;
        private TextBox txtIPMqttTcp;
        private Label label38;
        private Label label81;
        private Label label86;
        private Label label88;
        private Label label89;
        private Label label90;
        private Label label92;
        private Label label93;
        private TreeView tvTopo;
        private TabPage tpTopo;
        private TextBox txtTPNotActiveCount;
        private Label label48;
        private TextBox txtTPDisableCount;
        private Label label82;
        private TextBox txtTPOffLineCount;
        private Label label83;
        private TextBox txtTPOnLineCount;
        private Label label94;
        private Chart ctTopo;
        private Label label95;
        private Button btnNewThingModel;
        private RadioButton rbOTA;
        private TabPage tbOTA;
        private Button btnOtaStart;
        private RadioButton rbRawFile;
        private RadioButton rbDiffFile;
        private Label label97;
        private Button btnOpenOtaFile;
        private TextBox txtOtaFile;
        private Label label96;
        private Button btnBSDiff;
        private ListBox lstOtaInfo;
        /// <summary>
        /// A UI-thread timer as well. Work done in its Tick holds up the window until it returns.
        /// </summary>
        private Timer tmrOTA;
        private Label label98;
        private ComboBox cmbBlockSize;
        private TextBox txtIPMqttApp;
        private TextBox txtIPMqttWeb;
        private Label label104;
        private Label label105;
        private TextBox txtIPMqttWss;
        private TextBox txtIPMqttWs;
        private Label label102;
        private Label label103;
        private TextBox txtIPMqttInfo;
        private Label label108;
        private ComboBox cmbDeviceCommType;
        private Chart ctPlatfrom;
        private Button btnSyncAllDeviceStatus;
        private Label lblMqttStatus;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private PictureBox picQrCodeGw;
        private PictureBox picQrCodeProduct;
        private Label lblQrCodeProduct;
    }
}
