/*
 * Simulates a set of IoT terminal devices over MQTT. OpenFile reads a JSON config that supplies
 * the broker address, a property list and a device array, and gives each device its own copy of
 * the property values in dicValue. MqttConnect gives each device an M2Mqtt client that signs in
 * with an HMAC-SHA1 password and subscribes to the device's reply, set, service and broadcast
 * topics. A background thread publishes the checked properties of every connected device once per
 * chosen interval, a 5 s thread-pool timer reconnects dropped devices in batches of 20, and the
 * receive callback applies property writes and answers service commands. Log lines, reconnect icon
 * states and button states from other threads are queued and applied by a 100 ms UI timer; every
 * dicValue access goes through _rwLock, and every publish passes SendBuffer's shared 10 ms
 * spacing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Drawing;
using System.Net;
using System.Net.Sockets;

using System.Diagnostics;

namespace JaldeDor
{
    public partial class frmMain : Form
    {
        #region MQTT 常量配置
        /// <summary>
        /// QoS 1 is used for every publish and for each of the six subscriptions made in
        /// MqttConnect.
        /// </summary>
        private const byte MQTT_QOS_LEVEL = 1;
        /// <summary>
        /// Milliseconds. It sets the minimum gap between any two publishes in SendBuffer, the pause
        /// between devices in RunAllDataPost, and the pause after a failed reconnect.
        /// </summary>
        private const int PUBLISH_INTERVAL = 10;
        /// <summary>
        /// The log list is not trimmed row by row: once it holds more than this many rows, the next
        /// queued line clears it completely.
        /// </summary>
        private const int MAX_LOG_ITEMS = 1000;
        /// <summary>
        /// Keep-alive period in seconds, passed to MqttClient.Connect.
        /// </summary>
        private const int MQTT_KEEP_ALIVE = 60;
        /// <summary>
        /// Fallbacks for auto mode, used when the start, end or step box does not parse as a float.
        /// </summary>
        private const float DEFAULT_MIN_VALUE = 0f;
        private const float DEFAULT_MAX_VALUE = 100f;
        private const float DEFAULT_STEP_VALUE = 1f;
        #endregion

        #region 字段
        /// <summary>
        /// A WinForms timer ticks on the UI thread, so its handler may touch controls that
        /// background threads must not touch. It is created in both constructors and started in
        /// frmMain_Load.
        /// </summary>
        private readonly System.Windows.Forms.Timer _uiBatchUpdateTimer;
        /// <summary>
        /// Filled by ShowInfo from any thread and drained at most 100 entries per tick, so logging
        /// never blocks the caller on the UI.
        /// </summary>
        private readonly System.Collections.Concurrent.ConcurrentQueue<(MsgType Type, string Msg, string Source)> _logCache 
            = new System.Collections.Concurrent.ConcurrentQueue<(MsgType, string, string)>();
        /// <summary>
        /// Maps a device index to its latest connected state. Two writes for the same index before
        /// a tick leave only the second.
        /// </summary>
        private readonly System.Collections.Concurrent.ConcurrentDictionary<int, bool> _deviceStateCache 
            = new System.Collections.Concurrent.ConcurrentDictionary<int, bool>();
        /// <summary>
        /// Set together with _btnLinkEnabled by UpdateButtonState and cleared by the tick once the
        /// four link buttons and Upload have been set.
        /// </summary>
        private volatile bool _btnStateNeedUpdate;
        /// <summary>
        /// True means the buttons should show the disconnected state (Link enabled, Disconnect and
        /// Upload disabled).
        /// </summary>
        private volatile bool _btnLinkEnabled;
        /// <summary>
        /// Incremented once per reconnect tick; the remainder after dividing by the batch count
        /// picks which block of 20 devices is checked.
        /// </summary>
        private volatile int _currentReConnBatch = 0;
        /// <summary>
        /// Source label shown in the log's third column for connection messages.
        /// </summary>
        private string MqttName = "MQTT";
        /// <summary>
        /// Source label for published payloads.
        /// </summary>
        private string YFLinkName = "YFLink";

        /// <summary>
        /// The loaded configuration. It stays null until OpenFile deserializes a file, and the
        /// threads check for that before using it.
        /// </summary>
        private YFDeviceInfo sc;
        /// <summary>
        /// Broker host and port. OpenFile overwrites both from the config's WebServer entry.
        /// </summary>
        private string HostName = "203.0.113.10";
        private int HostPort = 1883;
        /// <summary>
        /// Upload intervals in milliseconds, in the same order as the tsbScanTime entries. Index 4
        /// is 3000 ms and matches "3秒".
        /// </summary>
        private int[] ScanTimes = { 100, 200, 500, 1000, 3000, 5000, 10000, 30000, 60000, 180000, 300000, 600000, 900000, 1800000, 3600000, 7200000 };
        /// <summary>
        /// Written on the UI thread by the combo box handler and read by the upload thread, hence
        /// volatile.
        /// </summary>
        private volatile int _scanTimeIndex = 4;
        /// <summary>
        /// Path of the loaded config. An empty string means nothing is loaded, and
        /// tsmSaveFile_Click refuses to save.
        /// </summary>
        private string SimulatorFile = "";
        /// <summary>
        /// Raised while the inline editor is being prepared, so a selection change during setup is
        /// not taken as a commit.
        /// </summary>
        private volatile bool txtInput_Initializing = false;

        /// <summary>
        /// The lvRtData row under the last double-click; the commit in txtInput_PreviewKeyDown
        /// writes into this row.
        /// </summary>
        private ListViewItem lvRtData_item = null;
        /// <summary>
        /// The selected device row. Many handlers index sc.Devices with its Index, so it must be
        /// set before they run; OpenFile's initial selection ensures this.
        /// </summary>
        private ListViewItem lvDevice_item = null;
        /// <summary>
        /// Gate for the upload thread. It is set only at the end of a successful OpenFile and
        /// cleared while a file loads and when the form closes.
        /// </summary>
        private bool RunFlag = false;

        /// <summary>
        /// Indexed by a property's dataType: 0 Bool, 1 Int, 2 Float, 3 Text. Code elsewhere treats
        /// dataType 3 as the only case whose value is sent as a JSON string.
        /// </summary>
        private string[] DataTypes = { "Bool", "Int", "Float", "Text" };
        /// <summary>
        /// Command-line arguments; frmMain_Load opens the first one as a config file.
        /// </summary>
        private string[] args;
        //当前选择的设备索引
        private int lvDevice_item_Index = -1;

        /// <summary>
        /// Starts signalled. OpenFile resets it while loading, so the upload thread blocks in Wait,
        /// and sets it again when the load succeeds.
        /// </summary>
        private ManualResetEventSlim _dataPostPauseEvent = new ManualResetEventSlim(true);
        /// <summary>
        /// Guards every read and write of a device's dicValue across the UI thread, the upload
        /// thread, the reconnect timer and the MQTT callbacks. With NoRecursion the same thread
        /// must not take it twice, so RefreshData is only reached after the lock is released.
        /// </summary>
        private readonly System.Threading.ReaderWriterLockSlim _rwLock = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.NoRecursion);
        /// <summary>
        /// Reconnect timer. With no SynchronizingObject, its Elapsed handler runs on a thread-pool
        /// thread.
        /// </summary>
        private System.Timers.Timer _reConnTimer;
        /// <summary>
        /// The upload loop thread started in frmMain_Load.
        /// </summary>
        private System.Threading.Thread _dataPostThread;
        /// <summary>
        /// Property identifier to dataType, rebuilt by OpenFile and read by GetDataType.
        /// </summary>
        private Dictionary<string, int> _dataTypeCache = new Dictionary<string, int>();

        /// <summary>
        /// Shared message id counter for all devices and all message kinds.
        /// </summary>
        private long _messageID = 0;

        /// <summary>
        /// Used only when DataPosts runs in auto mode, which happens only on the upload thread.
        /// </summary>
        private Random g_random = new Random();

        /// <summary>
        /// Maps iotId to 1 until that device's first successful connect sends the startup event,
        /// then to 0.
        /// </summary>
        private Dictionary<string, int> deviceFirstFlag = new Dictionary<string, int>();
        // 发布限流核心字段
        private readonly object _publishLock = new object(); // 发布锁（保证间隔有效性）
        /// <summary>
        /// Milliseconds derived from DateTime.Now ticks; it is read and written only under
        /// _publishLock.
        /// </summary>
        private long _lastPublishTime = 0;                   // 上一次发布的时间戳（毫秒级）
        #endregion

        #region 构造函数
        /// <summary>
        /// Designer constructor path; args stays null, so no file is opened on load.
        /// </summary>
        public frmMain()
        {
            InitializeComponent();
            // Log, icon and button updates reach the screen at most 100 ms after they are queued.
            _uiBatchUpdateTimer = new System.Windows.Forms.Timer { Interval = 100 };
            _uiBatchUpdateTimer.Tick += UiBatchUpdateTimer_Tick;
        }

        /// <summary>
        /// Keeps the arguments so frmMain_Load can open args[0] once the form is up.
        /// </summary>
        public frmMain(string[] args)
        {
            InitializeComponent();
            this.args = args;
            _uiBatchUpdateTimer = new System.Windows.Forms.Timer { Interval = 100 };
            _uiBatchUpdateTimer.Tick += UiBatchUpdateTimer_Tick;
        }
        #endregion

        #region UI批量更新Timer回调
        /// <summary>
        /// Drains the cross-thread caches on the UI thread: log rows first, then device icons, then
        /// button states.
        /// </summary>
        private void UiBatchUpdateTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                // A cap of 100 rows per tick spreads a log burst over several ticks, so the UI
                // thread is not held by one long drain.
                int batchCount = 0;
                const int maxBatchSize = 100;
                // Redrawing is suspended while the batch is added, and EndUpdate repaints once.
                lstInfo.BeginUpdate();
                while (batchCount < maxBatchSize && _logCache.TryDequeue(out var log))
                {
                    // With a limit of 1000, the clear happens when a row is about to be added to a
                    // list of 1001, and the list then restarts from this row.
                    if (lstInfo.Items.Count > MAX_LOG_ITEMS)
                        lstInfo.Items.Clear();
                    // The timestamp is the time of display, not the time ShowInfo queued the line.
                    // The image key is the type name plus "1", e.g. Alarm gives "Alarm1", one of
                    // the keys set on imgList.
                    var item = lstInfo.Items.Add(DateTime.Now.ToString(), (log.Type.ToString() + "1"));
                    item.SubItems.Add("[" + log.Type.ToString() + "]" + log.Msg);
                    item.SubItems.Add(log.Source);
                    batchCount++;
                }
                // Scrolls to the newest row only when this tick added something.
                if (batchCount > 0) lstInfo.EnsureVisible(lstInfo.Items.Count - 1);
                lstInfo.EndUpdate();
                // States queued by the reconnect timer are applied here on the UI thread. For each
                // device index only the last state queued since the previous tick is shown; each
                // is taken out as it is shown, so a state queued meanwhile waits for the next tick.
                if (_deviceStateCache.Count > 0)
                {
                    lvDevice.BeginUpdate();
                    foreach (var kvp in _deviceStateCache)
                    {
                        int index = kvp.Key;
                        // TryRemove returns the value present at removal, so a state written after
                        // enumeration began is still the one shown.
                        if (!_deviceStateCache.TryRemove(index, out bool isConnected)) continue;
                        // The list may have been cleared or rebuilt by OpenFile since the state
                        // was queued; out-of-range indexes are dropped.
                        if (index < lvDevice.Items.Count)
                            lvDevice.Items[index].ImageKey = isConnected ? "Link" : "NoLink";
                    }
                    lvDevice.EndUpdate();
                }
                // Applied only when UpdateButtonState has flagged a change, so a UI handler's own
                // button settings are not overwritten on every tick.
                if (_btnStateNeedUpdate)
                {
                    tsmLink.Enabled = _btnLinkEnabled;
                    tsbLink.Enabled = _btnLinkEnabled;
                    tsmNolink.Enabled = !_btnLinkEnabled;
                    tsbNolink.Enabled = !_btnLinkEnabled;
                    // Upload follows the Disconnect buttons: it is enabled exactly when Link is
                    // disabled.
                    btnUpload.Enabled = !_btnLinkEnabled;
                    _btnStateNeedUpdate = false;
                }
            }
            catch { }
        }

        #endregion

        // 高性能ListView初始化（双缓冲 + 绝对参数）
        private void EnableListViewHighPerformance(ListView lv)
        {
            // 双缓冲（硬编码BindingFlags，.NET4.8 完美适配）
            typeof(Control).GetProperty("DoubleBuffered",
                    System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .SetValue(lv, true);

            // For lvDevice this replaces the designer's List view with Details, so its single
            // "设备列表" column header becomes visible.
            lv.View = View.Details;
            lv.FullRowSelect = true;
            lv.GridLines = true;

            // HideSelection=false：失去焦点也保持选中（无闪烁）
            lv.HideSelection = false;

            // VirtualMode=false：关闭虚拟模式
            lv.VirtualMode = false;
        }

        #region 窗体加载
        private void frmMain_Load(object sender, EventArgs e)
        {
            // lvDevice, lvRtData and lstInfo are all given double buffering and the same view
            // settings before any data arrives.
            EnableListViewHighPerformance(lvDevice);
            EnableListViewHighPerformance(lvRtData);
            EnableListViewHighPerformance(lstInfo);

            // Setting the index raises tsbScanTime_SelectedIndexChanged, which copies 4 (3 s) into
            // _scanTimeIndex.
            tsbScanTime.SelectedIndex = 4;
            // The timer is created stopped and only OpenFile starts it, so no reconnect attempt
            // runs before a config is loaded.
            _reConnTimer = new System.Timers.Timer(5000);
            _reConnTimer.SynchronizingObject = null;
            _reConnTimer.Elapsed += ReConnTimer_Elapsed;
            _reConnTimer.Stop();
            // A background thread does not keep the process alive after the form closes.
            // BelowNormal priority lets UI input win when both are busy.
            _dataPostThread = new System.Threading.Thread(RunAllDataPost) { IsBackground = true, Priority = ThreadPriority.BelowNormal };
            _dataPostThread.Start();
            _uiBatchUpdateTimer.Start();

            // BeginInvoke defers the open until Load has returned, so OpenFile's selection, focus
            // and refresh calls run on a fully created form.
            if (args != null && args.Length > 0)
                this.BeginInvoke(new Action(() => OpenFile(args[0])));
        }
        #endregion

        #region 数据上传
        /// <summary>
        /// Runs forever on the upload thread: it waits while a load is in progress, idles while
        /// nothing is loaded, publishes for each connected device in auto mode, then waits out the
        /// chosen interval.
        /// </summary>
        private void RunAllDataPost()
        {
            while (true)
            {
                try
                {
                    // Blocks here while OpenFile has the event reset, so a pass cannot start
                    // against a half-built sc.
                    _dataPostPauseEvent.Wait();
                    if (!RunFlag)
                    {
                        System.Threading.Thread.Sleep(100);
                        continue;
                    }
                    // With no config or no devices, it polls every 100 ms.
                    if (sc == null || sc.Devices.Length == 0)
                    {
                        System.Threading.Thread.Sleep(100);
                        continue;
                    }
                    for (int i = 0; i < sc.Devices.Length; i++)
                    {
                        // Clearing RunFlag mid-pass stops the remaining devices from being
                        // processed.
                        if (!RunFlag)
                            break;
                        Device_Data device = sc.Devices[i];
                        // 获取上传状态并判断是否自动上传
                        bool isAutoUpload = false;
                        // A synchronous Invoke for each device reads the mode on the UI thread.
                        // The upload thread waits here until the UI thread processes the call.
                        tsToolStrip.Invoke(new Action(() =>
                        {
                            // The mode is decided by the drop-down button's caption, which
                            // tsmManualUpdate_Click and tsmAutoUpdate_Click set.
                            isAutoUpload = tsmUpdateFlag.Text == "自动上传";
                        }));
                        // Only devices whose last connect succeeded are published; MqttState is
                        // cleared by disconnects and by mqttClient_ConnectionClosed.
                        if (device.MqttState && isAutoUpload)
                        {
                            // 继续原有随机数上传逻辑
                            DataPosts(device, true);
                        }
                        // 保留设备上传的关键间隔
                        System.Threading.Thread.Sleep(PUBLISH_INTERVAL);
                    }
                    // Example: with the default 3 s entry, the wait is 30 slices of 100 ms. With
                    // 50 connected devices a full cycle takes about 50 × 10 ms + 3000 ms plus the
                    // time spent publishing. The 100 ms entry gives a single slice.
                    if (RunFlag)
                    {
                        // The chosen interval is waited once per full pass over all devices, in
                        // addition to the 10 ms between devices. It is waited in 100 ms slices, so
                        // a newly chosen interval takes effect at once.
                        for (int t = 0; RunFlag && t < ScanTimes[_scanTimeIndex]; t += 100)
                            System.Threading.Thread.Sleep(100);
                    }
                }
                catch (Exception ex)
                {
                    // An exception is logged, and the loop starts over at once without an extra
                    // pause.
                    ShowInfo(MsgType.Error, ex.Message, "RunAllDataPost");
                }
            }
        }

        /// <summary>
        /// Runs every 5 s on a pool thread and checks one block of up to 20 devices, connecting any
        /// that have no client or whose client has dropped.
        /// </summary>
        private void ReConnTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // The same return applies when auto-reconnect is unticked or nothing is loaded.
            if (!chkAutoReconnection.Checked || sc == null || sc.Devices.Length == 0)
                return;
            int batchSize = 20;
            // Example with 45 devices: 45/20+1 = 3 blocks, so counter values 1, 2, 3 pick blocks
            // 1, 2, 0, and each device is checked every 15 s. With exactly 40 devices there are
            // also 3 blocks, and block 2 has start 40 and end 40, so every third tick checks
            // nothing.
            int currentBatch = System.Threading.Interlocked.Increment(ref _currentReConnBatch) % (sc.Devices.Length / batchSize + 1);
            int startIndex = currentBatch * batchSize;
            // The last block is cut at the array end; 45 devices give block 2 as indexes 40..44.
            int endIndex = Math.Min(startIndex + batchSize, sc.Devices.Length);
            for (int i = startIndex; i < endIndex; i++)
            {
                try
                {
                    var device = sc.Devices[i];
                    bool needConnect = false;
                    // A null tag means the device has never connected or a failed connect cleared
                    // it.
                    if (device.tag == null)
                    {
                        needConnect = true;
                        ShowInfo(MsgType.Info, $"{device.deviceName} 准备自动连接", "AutoReConn");
                    }
                    else if (device.tag is uPLibrary.Networking.M2Mqtt.MqttClient client && !client.IsConnected)
                    {
                        needConnect = true;
                        ShowInfo(MsgType.Info, $"{device.deviceName}({client.ClientId}) 断开，准备重连", "AutoReConn");
                    }
                    if (needConnect)
                    {
                        // The connect runs synchronously on this pool thread, so a slow broker
                        // delays the rest of the block.
                        bool isConnected = MqttConnect(device);
                        // Only queues the icon; the UI tick applies it.
                        UpdateDeviceState(i, isConnected);
                        device.MqttState = isConnected;
                        if (!isConnected)
                        {
                            // The message shows the delay before doubling. The delay then doubles,
                            // e.g. 1000 → 2000 → 4000 ms, up to Device_Data.MaxReConnDelay.
                            ShowInfo(MsgType.Alarm, $"{device.deviceName} 自动重连失败，下次延迟{device.ReConnDelay / 1000}s", "AutoReConn");
                            device.ReConnDelay = Math.Min(device.ReConnDelay * 2, Device_Data.MaxReConnDelay);
                            System.Threading.Thread.Sleep(PUBLISH_INTERVAL);
                        }
                        else
                        {
                            // A success sets the delay back to 1 s.
                            device.ReConnDelay = 1000;
                            // Queues the connected button state (Link disabled, Disconnect and
                            // Upload enabled), whichever device is currently selected.
                            UpdateButtonState(false);
                        }
                    }
                }
                catch (Exception ex)
                {
                    ShowInfo(MsgType.Error, ex.Message, "ReConnTimer_Elapsed");
                }
            }
        }

        #region 数据上传方法
        /// <summary>
        /// Builds one property/post payload for a device from the properties ticked in lvRtData. It
        /// is called from the upload thread in auto mode, and from the Upload button and YFLinkCTL
        /// writes with IsAutoUpdate false, which sends values unchanged.
        /// </summary>
        private void DataPosts(Device_Data device, bool IsAutoUpdate = false)
        {
            var sb = new StringBuilder(256);
            var checkedKeys = new HashSet<string>();
            // lvRtData holds one shared property list, so its ticks select the properties for
            // every device. The identifiers are read through Invoke, which runs inline when called
            // on the UI thread itself.
            lvRtData.Invoke(new Action(() =>
            {
                for (int i = 0; i < lvRtData.Items.Count; i++)
                {
                    if (lvRtData.Items[i].Checked)
                        checkedKeys.Add(lvRtData.Items[i].SubItems[1].Text);
                }
            }));
            // Copying under the read lock keeps the lock short and stops a concurrent write from
            // breaking the enumeration below.
            var copiedValues = new Dictionary<string, string>();
            _rwLock.EnterReadLock();
            try
            {
                foreach (var kvp in device.dicValue) copiedValues.Add(kvp.Key, kvp.Value);
            }
            finally { _rwLock.ExitReadLock(); }
            foreach (var kvp in copiedValues)
            {
                var key = kvp.Key;
                var value = kvp.Value;
                if (!checkedKeys.Contains(key))
                    continue;
                // Text properties are escaped and quoted by JsonConvert.ToString. Other types are
                // written as stored, so "12.5" goes out as the JSON number 12.5.
                if (GetDataType(key) == 3)
                    sb.AppendFormat("\"{0}\":{1},", key, Newtonsoft.Json.JsonConvert.ToString(value));
                else
                {
                    // 随机数上传（仅自动模式下）
                    if (IsAutoUpdate)
                    {
                        bool isChecked = false;
                        string checkKey = "";
                        float minValue = DEFAULT_MIN_VALUE;  // 默认最小值
                        float maxValue = DEFAULT_MAX_VALUE; // 默认最大值
                        float stepValue = DEFAULT_STEP_VALUE;  // 默认步长
                        bool checkRND = false;
                        // Another UI round trip, made once for each non-text ticked property in
                        // auto mode.
                        this.chkValueName.Invoke(new Action(() =>
                        {
                            isChecked = this.chkValueName.Checked;
                            checkKey = this.chkValueName.Text;
                            // 从输入框读取（需确保输入框是有效的float类型）
                            // A box that does not parse keeps its default.
                            if (float.TryParse(txtMinValue.Text, out float f)) minValue = f;
                            if (float.TryParse(txtMaxValue.Text, out f)) maxValue = f;
                            if (float.TryParse(txtStep.Text, out f)) stepValue = f;
                            checkRND = chkRND.Checked;
                        }));
                        // Only the one property whose identifier equals chkValueName's text is
                        // changed, and only while that box is ticked.
                        // lvRtData_SelectedIndexChanged sets the text from the selected row.
                        if (isChecked && key == checkKey)
                        {
                            _rwLock.EnterWriteLock();
                            try
                            {
                                float currentValue;
                                // A stored value that does not parse as a float, such as an empty
                                // string, is left as it is.
                                if (float.TryParse(device.dicValue[key], out currentValue))
                                {
                                    if (checkRND)
                                    {
                                        // Example: min 0, max 100 and NextDouble 0.25 give 25.
                                        currentValue = (float)(minValue + g_random.NextDouble() * (maxValue - minValue));
                                    }
                                    else
                                    {
                                        // Example with min 0, max 100, step 1: 98 becomes 99, and
                                        // 99 + 1 = 100 ≥ 100 wraps to 0, so the end value itself
                                        // is never stored. A value starting above max wraps to min
                                        // after one step.
                                        currentValue += stepValue;
                                        if(currentValue >= maxValue)
                                        {
                                            currentValue = minValue;
                                        }
                                    }
                                    // Random mode stores two decimals, e.g. "25.00"; step mode
                                    // uses the default format, e.g. "3".
                                    device.dicValue[key] = currentValue.ToString(checkRND?"F2":"");
                                }
                            }
                            finally { _rwLock.ExitWriteLock(); }
                            // The table is refreshed only if this device is the one shown on the
                            // right.
                            if (device.deviceId == sc.Devices[this.lvDevice_item_Index].deviceId)
                            {
                                RefreshData(device);
                            }
                        }
                    }
                    // The payload uses the value copied before the step above, so the
                    // newly stepped or random value only goes out on the next pass.
                    sb.AppendFormat("\"{0}\":{1},", key, value);
                }
            }
            // Dropping the trailing comma gives valid JSON; with no ticked property, params is an
            // empty object.
            DataPost(device, sb.ToString().TrimEnd(','));
        }

        /// <summary>
        /// 发送报文
        /// </summary>
        /// <param name="device"></param>
        /// <param name="msg"></param>
        /// <param name="topic"></param>
        private void SendBuffer(Device_Data device, byte[] msg, string topic)
        {
            // A device with no client has a null tag, so the IsConnected read throws a
            // NullReferenceException, which the catch logs.
            try
            {
                if (((uPLibrary.Networking.M2Mqtt.MqttClient)device.tag).IsConnected)
                {
                    // 发布限流
                    lock (_publishLock)
                    {
                        // Example: last publish at 1000 ms and now 1004 ms, so this caller spins
                        // until the clock reads 1010. Callers queue on the lock, so publishes from
                        // all devices and threads are spaced at least 10 ms apart.
                        long currentTime = DateTime.Now.Ticks / TimeSpan.TicksPerMillisecond;
                        while (currentTime - _lastPublishTime < PUBLISH_INTERVAL)
                        {
                            // SpinWait(10) busy-loops briefly rather than sleeping 10 ms, and the
                            // clock is re-read after each spin.
                            System.Threading.Thread.SpinWait(PUBLISH_INTERVAL);
                            currentTime = DateTime.Now.Ticks / TimeSpan.TicksPerMillisecond;
                        }
                        // The stamp is taken under the lock, but Publish runs after it is
                        // released, so the spacing applies to when publishes start, not when they
                        // finish.
                        _lastPublishTime = currentTime;
                    }
                    // 发布
                    ((uPLibrary.Networking.M2Mqtt.MqttClient)device.tag).Publish(topic, msg, MQTT_QOS_LEVEL, false);
                }
            }
            catch (Exception ex)
            {
                // Publish and connection errors are logged and not passed to the caller.
                ShowInfo(MsgType.Error, ex.Message, MqttName);
            }
        }
        #endregion
        #endregion

        #region 打开配置文件
        /// <summary>
        /// Pauses the upload thread and reconnect timer, reads and checks the config, rebuilds the
        /// property and device lists, selects the first device, then resumes both.
        /// </summary>
        private void OpenFile(string file)
        {
            // A missing file leaves the current state untouched and running.
            if (!System.IO.File.Exists(file))
            {
                ShowInfo(MsgType.Error, "配置文件不存在！！！", "OpenFile");
                return;
            }
            try
            {
                // 重置控制标志
                _dataPostPauseEvent.Reset();
                // Before the flag is cleared, the event is reset so the upload thread blocks at
                // its next Wait, and the timer is stopped so no reconnect starts during the
                // rebuild.
                _reConnTimer?.Stop();
                RunFlag = false;

                // 1. 读取并解析配置文件
                string fileContent = System.IO.File.ReadAllText(file);
                // sc is replaced before validation. If a later check throws, the upload thread
                // stays blocked and the timer stopped until a load succeeds.
                sc = Newtonsoft.Json.JsonConvert.DeserializeObject<YFDeviceInfo>(fileContent);
                if (sc == null)
                    throw new Exception("配置文件反序列化为空");
                if (sc.TLS == null || sc.TLS.properties == null || sc.TLS.properties.Length == 0)
                    throw new Exception("配置文件无TLS属性配置");
                if (sc.Devices == null || sc.Devices.Length == 0)
                    throw new Exception("配置文件无设备节点");

                // 2. 解析MQTT服务器地址
                if (string.IsNullOrEmpty(sc.WebServer) || !sc.WebServer.StartsWith("mqtt://"))
                    throw new Exception("MQTT地址格式错误，需以mqtt://开头");
                string[] serverParts = sc.WebServer.Substring(7).Split(':');
                if (serverParts.Length != 2 || !int.TryParse(serverParts[1], out int port))
                    throw new Exception($"MQTT端口解析失败：{sc.WebServer}");
                HostName = serverParts[0];
                HostPort = port;
                this.Text = "CydeVo・示例物联 - 终端模拟器 - " + sc.WebServer;

                // 3. 缓存数据类型映射
                _dataTypeCache.Clear(); // 先清空原有缓存
                // Entries with no identifier are skipped, and a repeated identifier keeps the last
                // dataType.
                foreach (var prop in sc.TLS.properties)
                {
                    if (!string.IsNullOrEmpty(prop?.identifier))
                        _dataTypeCache[prop.identifier] = prop.dataType;
                }

                // 4. 初始化属性列表
                lvRtData.Items.Clear();
                var defaultValues = new Dictionary<string, string>();
                lvRtData.BeginUpdate();
                foreach (var property in sc.TLS.properties)
                {
                    ListViewItem item = lvRtData.Items.Add(property.name);
                    item.SubItems.Add(property.identifier);
                    // Text properties start empty; every other type starts at "0".
                    string defaultValue = property.dataType == 3 ? "" : "0";
                    // The "Value" name marks the editable cell that lvRtData_DoubleClick looks
                    // for.
                    item.SubItems.Add(defaultValue).Name = "Value";
                    // Add throws on a repeated identifier, which aborts the load through the catch
                    // below.
                    defaultValues.Add(property.identifier, defaultValue);
                    // A dataType outside 0..3 throws here, which also aborts the load.
                    item.SubItems.Add(DataTypes[property.dataType]);
                    // The unit column prefers dataUnitName, then dataUnit, and otherwise stays
                    // empty.
                    item.SubItems.Add(!string.IsNullOrEmpty(property.dataUnitName) ? property.dataUnitName : (!string.IsNullOrEmpty(property.dataUnit) ? property.dataUnit : ""));
                    // Every property starts ticked, so all of them are uploaded until the user
                    // unticks some.
                    item.Checked = true;
                }
                lvRtData.EndUpdate();

                // 5. 初始化设备列表+数据副本
                lvDevice.Items.Clear();
                lvDevice.BeginUpdate();
                for (int i = 0; i < sc.Devices.Length; i++)
                {
                    // Each device is listed with the "Nolink" icon and a first-connect flag of 1.
                    // Adding the flag throws on a repeated iotId, which aborts the load.
                    var device = sc.Devices[i];
                    // 5.1 添加设备到ListView
                    lvDevice.Items.Add(device.deviceName, "Nolink");
                    // 5.2 初始化首次上传标记
                    deviceFirstFlag.Add(device.iotId, 1);
                    // 5.3 先初始化设备数据副本（关键：确保dicValue不为null）
                    _rwLock.EnterWriteLock();
                    try
                    {
                        // Each device gets its own copy of the defaults, so a value written for
                        // one device does not change another.
                        device.dicValue = new Dictionary<string, string>(defaultValues);
                    }
                    finally { _rwLock.ExitWriteLock(); }
                }
                lvDevice.EndUpdate();

                // 6. 强制UI布局就绪
                tcDevice.Enabled = true; // 先启用标签页控件

                // The tab control stays disabled until this point, so the value, event and upload
                // controls cannot be used before a config loads.
                tcDevice.SelectedTab = tpRtData;         
                // 自动调整列宽
                SetListViewColumnAutoSize(lvRtData);
                // Column widths are fitted after the rows exist, because the fit is based on cell
                // content.
                SetListViewColumnAutoSize(lvDevice);

                // 7. 选中第一个设备
                if (lvDevice.Items.Count > 0 && lvRtData.Items.Count > 0)
                {
                    lvDevice.SelectedIndices.Clear(); // 先清空原有选中
                    // Adding the index raises lvDevice_SelectedIndexChanged, which sets
                    // lvDevice_item and lvDevice_item_Index and fills the table with device 0's
                    // values; later handlers rely on both being set.
                    lvDevice.SelectedIndices.Add(0);  // 选中第一个设备
                    lvDevice.Focus();                 // 聚焦到控件
                    // 强制刷新UI组件
                    lvRtData.Refresh();
                    lvDevice.Refresh();
                    tpRtData.Refresh();
                    tcDevice.Refresh();
                    this.Refresh();
                }

                // 8. 更新文件路径
                SimulatorFile = file;
                // After a successful load both open commands are disabled, so the loaded config
                // stays in place for the rest of the session.
                tsbOpenFile.Enabled = false;
                tsmOpenFile.Enabled = false;
                // 恢复线程运行
                RunFlag = true;
                // Releases the upload thread; RunFlag was set just before, so the first pass
                // starts right away.
                _dataPostPauseEvent.Set();
                _reConnTimer?.Start();
            }
            catch (Exception ex)
            {
                // On failure the open commands stay enabled, so another file can be tried.
                ShowInfo(MsgType.Error, "配置解析/UI初始化失败：" + ex.Message, "OpenFile");
            }
        }

        /// <summary>
        /// 自动调整ListView列宽以适配内容
        /// </summary>
        private void SetListViewColumnAutoSize(ListView lv)
        {
            // A list without columns has nothing to fit.
            if (lv.Columns.Count == 0) return;
            // 自动调整每一列的宽度（基于内容）
            foreach (ColumnHeader col in lv.Columns)
            {
                // Each column is fitted to its widest cell, then widened to at least 80 px; a
                // fitted width of 45 becomes 80.
                col.AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
                // 避免过窄
                if (col.Width < 80) col.Width = 80;
            }
        }
        #endregion

        #region 设备选择、连接等事件
        /// <summary>
        /// Records the selected device, sets the link buttons from its icon, and copies its stored
        /// values into the property table.
        /// </summary>
        private void lvDevice_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clicking empty space fires this with no selection; the previous lvDevice_item is
            // kept.
            if (lvDevice.SelectedItems.Count == 0 || sc == null || sc.Devices == null)
                return;
            try
            {
                lvDevice_item = lvDevice.SelectedItems[0];
                // The index is also used by DataPosts and the set handler to tell whether the
                // changed device is the one on screen.
                lvDevice_item_Index = lvDevice_item.Index;

                // 校验设备索引是否合法
                if (lvDevice_item_Index >= sc.Devices.Length)
                {
                    MessageBox.Show($"设备索引不匹配：ListView索引{lvDevice_item_Index}，设备数{sc.Devices.Length}", "错误", MessageBoxButtons.OK);
                    return;
                }

                // 按钮状态更新
                bool isNoLink = string.Equals(lvDevice_item.ImageKey, "Nolink", StringComparison.OrdinalIgnoreCase);
                // The icon key is spelled "Nolink" after a load or manual disconnect and "NoLink"
                // after a failed connect, so the comparison above ignores case.
                tsmLink.Enabled = isNoLink;
                tsbLink.Enabled = isNoLink;
                tsmNolink.Enabled = !isNoLink;
                tsbNolink.Enabled = !isNoLink;
                // Upload is offered only for a device whose icon shows it connected.
                btnUpload.Enabled = !isNoLink;

                // 加载设备数据到右侧属性表
                Device_Data device = sc.Devices[lvDevice_item_Index];
                // Setting Checked raises chkChangeUpload_CheckedChanged. Because lvDevice_item was
                // updated first, that handler writes the same value back to this device and not
                // the previous one.
                chkChangeUpload.Checked = device.ChangeUpload;
                for (int i = 0; i < lvRtData.Items.Count; i++)
                {
                    var item = lvRtData.Items[i];
                    string key = item.SubItems[1].Text;
                    // The lock is taken per row, so a writer is never blocked for the whole table.
                    _rwLock.EnterReadLock();
                    try
                    {
                        // An identifier missing from the device's values is shown as "0".
                        item.SubItems[2].Text = device.dicValue.ContainsKey(key) ? device.dicValue[key] : "0";
                    }
                    finally { _rwLock.ExitReadLock(); }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("设备选中事件失败：" + ex.ToString(), "UI事件错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Stops the upload thread and reconnect timer, releases the MQTT clients on a helper
        /// thread, and exits the application.
        /// </summary>
        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // 1. 停止数据上传线程
                RunFlag = false;
                // Releases a thread blocked in Wait so it reaches the RunFlag check.
                _dataPostPauseEvent?.Set(); // 唤醒线程避免死锁

                // 2. 释放定时器
                if (_reConnTimer != null)
                {
                    // The handler is detached before disposal, so an Elapsed call that fires
                    // during shutdown has nothing to run.
                    _reConnTimer.Elapsed -= ReConnTimer_Elapsed;
                    _reConnTimer.Stop();
                    _reConnTimer.Dispose();
                    _reConnTimer = null;
                }

                // 3. 终止后台线程
                if (_dataPostThread != null && _dataPostThread.IsAlive)
                {
                    _dataPostThread.Abort();
                }

                // Returns at once; the disconnects run on a separate background thread.
                ReleaseMqttResourcesAsync(); // 异步释放MQTT资源
                if (_rwLock != null && _rwLock.IsWriteLockHeld)
                {
                    _rwLock.ExitWriteLock();
                }
                _dataPostPauseEvent?.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show("窗体关闭时资源释放异常：" + ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            Application.Exit();
        }

        /// <summary>
        /// The combo box items and ScanTimes share the same order, so the selected index is also
        /// the ScanTimes index.
        /// </summary>
        private void tsbScanTime_SelectedIndexChanged(object sender, EventArgs e)
        {
            _scanTimeIndex = tsbScanTime.SelectedIndex;
        }

        private void tsmJalteza_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://blog.example/devstudio/");
        }

        private void tsmJaldeDor_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.company.example/");
        }

        private void tsbAbout_Click(object sender, EventArgs e)
        {
            MessageBox.Show("程序名: CydeVo・示例物联 - 终端模拟器\r\n" +
               "版本号: " + System.Windows.Forms.Application.ProductVersion + "\r\n" +
               "开发者: 示例开发者(反馈请加微信:example_dev)\r\n",
                    "关于...");
        }

        /// <summary>
        /// Connects every device one after another on the UI thread, so the window does not respond
        /// until all connects return. Before a config loads lvDevice is empty and the loop does
        /// nothing.
        /// </summary>
        private void tsmAllLink_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < lvDevice.Items.Count; i++)
            {
                Device_Data device = sc.Devices[i];
                bool isConnected = MqttConnect(device);
                // The icon is set directly here, since this runs on the UI thread.
                lvDevice.Items[i].ImageKey = (isConnected ? "Link" : "NoLink");
                device.MqttState = isConnected;
            }
            tsmLink.Enabled = false; tsbLink.Enabled = false;
            tsmNolink.Enabled = true; tsbNolink.Enabled = true;
            btnUpload.Enabled = true;
        }

        private void tsmAllNolink_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < lvDevice.Items.Count; i++)
            {
                Device_Data device = sc.Devices[i];
                // A device that never connected has a null tag, and DisMqttConnect returns at once
                // for null.
                DisMqttConnect((uPLibrary.Networking.M2Mqtt.MqttClient)device.tag);
                lvDevice.Items[i].ImageKey = "Nolink";
                device.MqttState = false;
            }
            tsmLink.Enabled = true; tsbLink.Enabled = tsmLink.Enabled;
            tsmNolink.Enabled = !tsmLink.Enabled; tsbNolink.Enabled = !tsmLink.Enabled;
            btnUpload.Enabled = !tsmLink.Enabled;
        }

        /// <summary>
        /// Connects only the selected device, on the UI thread, and sets its icon, buttons and log
        /// line from the result.
        /// </summary>
        private void tsmLink_Click(object sender, EventArgs e)
        {
            if (lvDevice.SelectedItems.Count == 0)
            {
                MessageBox.Show("请先选择要连接的设备！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Saved so the buttons can be put back as they were if the connect throws.
            var lastLinkState = tsmLink.Enabled;
            try
            {
                var selectedItem = lvDevice.SelectedItems[0];
                var device = sc.Devices[selectedItem.Index];
                // MqttConnect also records MqttState and the client in the device, so the upload
                // thread and the reconnect timer see the result.
                if (MqttConnect(device))
                {
                    selectedItem.ImageKey = "Link";
                    tsmLink.Enabled = false; tsbLink.Enabled = false;
                    tsmNolink.Enabled = true; tsbNolink.Enabled = true;
                    btnUpload.Enabled = true;
                    ShowInfo(MsgType.Info, device.deviceName + " 连接成功", MqttName);
                }
                else
                {
                    selectedItem.ImageKey = "NoLink";
                    tsmLink.Enabled = true; tsbLink.Enabled = true;
                    tsmNolink.Enabled = false; tsbNolink.Enabled = false;
                    btnUpload.Enabled = false;
                    ShowInfo(MsgType.Error, device.deviceName + " 连接失败", MqttName);
                }
            }
            catch (Exception ex)
            {
                tsmLink.Enabled = lastLinkState;
                tsbLink.Enabled = lastLinkState;
                tsmNolink.Enabled = !lastLinkState;
                tsbNolink.Enabled = !lastLinkState;
                MessageBox.Show("连接设备失败：" + ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The buttons are switched to the disconnected state before the selection is checked, so
        /// they change even when no device is selected.
        /// </summary>
        private void tsmNolink_Click(object sender, EventArgs e)
        {
            tsmLink.Enabled = true;
            tsbLink.Enabled = tsmLink.Enabled;
            tsmNolink.Enabled = !tsmLink.Enabled;
            tsbNolink.Enabled = !tsmLink.Enabled;
            if (lvDevice.SelectedItems.Count > 0)
            {
                Device_Data device = sc.Devices[lvDevice.SelectedItems[0].Index];
                // DisMqttConnect detaches the ConnectionClosed handler before disconnecting, so a
                // manual disconnect is not reported as a dropped connection. The tag keeps the
                // client, so with auto-reconnect ticked the timer will find it disconnected and
                // connect it again.
                DisMqttConnect((uPLibrary.Networking.M2Mqtt.MqttClient)device.tag);
                lvDevice.SelectedItems[0].ImageKey = "Nolink";
                device.MqttState = false;
                ShowInfo(MsgType.Info, device.deviceName + " 手动断开连接!!!", MqttName);
            }
            btnUpload.Enabled = !tsmLink.Enabled;
        }

        /// <summary>
        /// Filters for .json files and loads the chosen one through OpenFile.
        /// </summary>
        private void tsmOpenFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDlg = new OpenFileDialog();
            openFileDlg.Filter = "Simulator Config（*.json)|*.json";
            if (openFileDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                OpenFile(openFileDlg.FileName);
        }

        /// <summary>
        /// Saves by copying the loaded file; values changed in the UI are not written into the
        /// copy.
        /// </summary>
        private void tsmSaveFile_Click(object sender, EventArgs e)
        {
            if (this.SimulatorFile.Length == 0)
            {
                MessageBox.Show("需要保存的内容不能为空!", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            SaveFileDialog saveFileDlg = new SaveFileDialog();
            saveFileDlg.Filter = "Simulator Config（*.json)| *.json";
            // With one device the suggested name is "<deviceId>.json"; otherwise it is
            // "<productId>_devices.json" from the first device.
            if (lvDevice.Items.Count == 1)
                saveFileDlg.FileName = sc.Devices[0].deviceId + ".json";
            else
                saveFileDlg.FileName = sc.Devices[0].productId + "_devices.json";
            if (saveFileDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                try
                {
                    // The final true overwrites an existing file at the chosen path.
                    System.IO.File.Copy(this.SimulatorFile, saveFileDlg.FileName, true);
                    MessageBox.Show("保存成功!", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void tsmExit_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// The caption set here is what RunAllDataPost compares against, and the range controls are
        /// disabled because only auto mode reads them.
        /// </summary>
        private void tsmManualUpdate_Click(object sender, EventArgs e)
        {
            tsmUpdateFlag.Image = tsmManualUpdate.Image;
            tsmUpdateFlag.Text = tsmManualUpdate.Text;
            chkValueName.Enabled = false;
            txtMinValue.Enabled = false;
            txtMaxValue.Enabled = false;
            txtStep.Enabled = false;
            chkRND.Enabled = false;
        }

        /// <summary>
        /// Switching to auto mode makes the upload thread publish on each pass and enables the
        /// range and random controls that DataPosts reads.
        /// </summary>
        private void tsmAutoUpdate_Click(object sender, EventArgs e)
        {
            tsmUpdateFlag.Image = tsmAutoUpdate.Image;
            tsmUpdateFlag.Text = tsmAutoUpdate.Text;
            chkValueName.Enabled = true;
            txtMinValue.Enabled = true;
            txtMaxValue.Enabled = true;
            txtStep.Enabled = true;
            chkRND.Enabled = true;
        }

        #region lvRtData事件
        /// <summary>
        /// Choosing an item in the editor commits it as if Enter were pressed, except while
        /// lvRtData_DoubleClick is still preparing the editor.
        /// </summary>
        private void txtInput_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!txtInput_Initializing)
                txtInput_PreviewKeyDown(null, new PreviewKeyDownEventArgs(Keys.Enter));
        }

        /// <summary>
        /// Opens the combo box editor over the Value cell under the pointer.
        /// </summary>
        private void lvRtData_DoubleClick(object sender, EventArgs e)
        {
            Point pt = lvRtData.PointToClient(Cursor.Position);
            // The cursor position is converted to list coordinates before the hit test, because
            // HitTest expects client coordinates.
            ListViewItem.ListViewSubItem subItem = lvRtData.HitTest(pt).SubItem;
            lvRtData_item = lvRtData.HitTest(pt).Item;
            // Only the cell named "Value" in OpenFile can be edited; a click on any other column
            // does nothing.
            if (subItem != null && subItem.Name == "Value")
            {
                txtInput_Initializing = true;
                txtInput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
                txtInput.Items.Clear();
                txtInput.Text = subItem.Text;
                // The editor and lvRtData share tpRtData as parent, so adding the list's location
                // converts cell bounds to page coordinates. Moving up 1 px and adding 3 px of
                // height covers the grid lines.
                txtInput.Bounds = new Rectangle(subItem.Bounds.X + lvRtData.Bounds.X, subItem.Bounds.Y + lvRtData.Bounds.Y - 1, subItem.Bounds.Width, subItem.Bounds.Height + 3);
                txtInput.Visible = true;
                txtInput.Focus();
                // The identifier is stored on the editor, while the commit writes back through
                // lvRtData_item.
                txtInput.Tag = lvRtData_item.SubItems[1].Text;
                txtInput_Initializing = false;
            }
        }

        /// <summary>
        /// Leaving the editor only hides it; a value is saved only when Enter is pressed.
        /// </summary>
        private void txtInput_Leave(object sender, EventArgs e)
        {
            txtInput.Visible = false;
        }

        /// <summary>
        /// On Enter, stores the edited value in the row and in the selected device's values, then
        /// publishes it alone if change upload is on.
        /// </summary>
        private void txtInput_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                txtInput.Visible = false;
                // Examples: 'a-b' gives a-b (quotes removed, dash kept); "-5" is kept whole; "1 -
                // on" keeps the part before the first dash, "1". Two bare quotes are not longer
                // than 2 characters and go to the last rule.
                if (txtInput.Text.Length > 2 && txtInput.Text[0] == '\'' && txtInput.Text[txtInput.Text.Length - 1] == '\'')
                {
                    lvRtData_item.SubItems[2].Text = txtInput.Text.Substring(1, txtInput.Text.Length - 2);
                }
                else if (txtInput.Text.Length > 0 && txtInput.Text[0] == '-')
                    lvRtData_item.SubItems[2].Text = txtInput.Text.Trim();
                else
                    lvRtData_item.SubItems[2].Text = txtInput.Text.Split('-')[0].Trim();
                // The write lock is needed because the upload thread and the MQTT callbacks read
                // and write the same dictionary.
                _rwLock.EnterWriteLock();
                try
                {
                    sc.Devices[lvDevice_item.Index].dicValue[lvRtData_item.SubItems[1].Text] = lvRtData_item.SubItems[2].Text;
                }
                finally { _rwLock.ExitWriteLock(); }
                Device_Data device = sc.Devices[lvDevice_item.Index];
                // Upload being enabled means the selected device shows as connected; the value is
                // posted alone only when change upload is also ticked.
                if (btnUpload.Enabled && chkChangeUpload.Checked)
                {
                    // Text values are escaped and quoted; other types go out as typed, e.g.
                    // "t":25.
                    if (lvRtData_item.SubItems[3].Text == "Text")
                        DataPost(device, "\"" + lvRtData_item.SubItems[1].Text + "\":" + Newtonsoft.Json.JsonConvert.ToString(lvRtData_item.SubItems[2].Text));
                    else
                        DataPost(device, "\"" + lvRtData_item.SubItems[1].Text + "\":" + lvRtData_item.SubItems[2].Text);
                }
            }
        }

        /// <summary>
        /// Stores the flag per device. The tab holding the checkbox is enabled only after OpenFile
        /// has selected a device, so lvDevice_item is set by then.
        /// </summary>
        private void chkChangeUpload_CheckedChanged(object sender, EventArgs e)
        {
            sc.Devices[lvDevice_item.Index].ChangeUpload = chkChangeUpload.Checked;
        }
        #endregion

        #region 上传事件
        /// <summary>
        /// Sends one event for the selected device, and only if its last connect succeeded.
        /// </summary>
        private void btnSendInfo_Click(object sender, EventArgs e)
        {
            Device_Data device = sc.Devices[lvDevice_item.Index];
            if (device.MqttState)
            {
                string type = "0";
                if (rbEventInfo.Checked)
                    type = "0";
                else if (rbEventAlarm.Checked)
                    type = "1";
                else if (rbEventError.Checked)
                    type = "2";
                // The type codes match MsgType (0 Info, 1 Alarm, 2 Error). The code box text is
                // inserted unquoted, e.g. "type":1,"code":1,"content":"…", and EventPost adds the
                // envelope.
                EventPost(device, "\"type\":" + type + ",\"code\":" + txtEventCode.Text + ",\"content\":\"" + txtEventInfo.Text + "\"");
            }
        }
        #endregion
        #endregion

        #region 服务信息显示方法
        /// <summary>
        /// Called from the MQTT receive thread; BeginInvoke adds the row on the UI thread without
        /// waiting for it.
        /// </summary>
        private void ShowServerInfo(string serviceType, string command, string parameter)
        {
            lvServer.BeginInvoke(new Action(() =>
            {
                string time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                // Service type "0" is shown as a command, and any other value, including an empty
                // one, as a parameter.
                string imageKey = serviceType == "0" ? "Server" : "Server_Parameter";
                ListViewItem item = lvServer.Items.Add(time, imageKey);
                item.SubItems.Add(serviceType == "0" ? "命令" : "参数");
                item.SubItems.Add(command);
                item.SubItems.Add(parameter);
            }));
        }
        #endregion

        #region 连接mqtt服务器
        /// <summary>
        /// Linear search by deviceId; returns null when no device matches, and callers must allow
        /// for that.
        /// </summary>
        public Device_Data GetDeviceInfo(string id)
        {
            for (int i = 0; i < sc.Devices.Length; i++)
            {
                if (sc.Devices[i].deviceId == id)
                {
                    return sc.Devices[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Replaces the device's client with a new connected, subscribed one. It returns true only
        /// when the connect and the subscribe both succeed, and clears tag on every failure path.
        /// </summary>
        private bool MqttConnect(Device_Data device)
        {
            // The state stays false on every early return below.
            device.MqttState = false;
            // 先释放原有连接
            if (device.tag != null)
            {
                // The old client is disconnected and its handlers detached before it is dropped,
                // so it raises no further events into this form.
                if (device.tag is uPLibrary.Networking.M2Mqtt.MqttClient oldClient)
                {
                    if (oldClient.IsConnected) DisMqttConnect(oldClient);
                }
                device.tag = null;
            }
            // 日志：记录认证参数
            ShowInfo(MsgType.Info, $"productId:{device.projectId},productId:{device.productId},deviceId:{device.deviceId}", MqttName);
            try
            {
                // 创建MQTT客户端
                var mqttClient = new uPLibrary.Networking.M2Mqtt.MqttClient(HostName, HostPort, false, null, null, uPLibrary.Networking.M2Mqtt.MqttSslProtocols.None);
                if (mqttClient == null)
                {
                    ShowInfo(MsgType.Error, "创建MQTT客户端失败", MqttName);
                    return false;
                }
                // The client is attached before connecting, so the catch below can disconnect and
                // drop it if Connect throws.
                device.tag = mqttClient;

                // 认证参数
                string clientId = device.projectId + "-" + device.productId + "-" + device.deviceId;
                string username = device.projectId + "&" + device.productId + "&" + device.deviceId;
                // Example with ids p, q and d: clientId "p-q-d", username "p&q&d", and the HMAC
                // input "p-q-dp&q&d", keyed with the UTF-8 bytes of deviceKey.
                string password = "";
                // HMAC-SHA1加密（指定UTF-8编码，避免编码问题）
                string hashString = clientId + username;
                using (var hmac = new System.Security.Cryptography.HMACSHA1())
                {
                    byte[] data = System.Text.Encoding.UTF8.GetBytes(hashString);
                    hmac.Key = System.Text.Encoding.UTF8.GetBytes(device.deviceKey);
                    // The 20-byte digest becomes 40 hex characters, which are lowercased.
                    password = string.Concat(hmac.ComputeHash(data).Select(b => b.ToString("X2"))).ToLower(); // 强制小写哈希
                }

                // 执行MQTT连接（带心跳，CleanSession=true）
                byte connectResult = mqttClient.Connect(clientId, username, password, true, MQTT_KEEP_ALIVE);
                ShowInfo(MsgType.Info, $"MQTT连接返回码：{connectResult}（0=成功）", MqttName);
                
                // A return code of 0 and a connected client are both required.
                if (connectResult != 0 || !mqttClient.IsConnected)
                {
                    ShowInfo(MsgType.Error, $"MQTT连接失败，返回码：{connectResult}", MqttName);
                    device.tag = null;
                    return false;
                }

                // 绑定事件回调
                mqttClient.ConnectionClosed += mqttClient_ConnectionClosed;
                // Handlers are bound only after a successful connect, so a failed attempt leaves
                // nothing attached.
                mqttClient.MqttMsgPublished += mqttClient_MqttMsgPublished;
                mqttClient.MqttMsgPublishReceived += mqttClient_MqttMsgPublishReceived;
                mqttClient.MqttMsgSubscribed += mqttClient_MqttMsgSubscribed;
                mqttClient.MqttMsgUnsubscribed += mqttClient_MqttMsgUnsubscribed;

                ShowInfo(MsgType.Info, $"[{mqttClient.ClientId}] MQTT连接成功", MqttName);

                // 订阅主题
                string[] topics = {
                    device.projectId + "/" + device.productId + "/" + device.deviceId + "/property/post_reply",  //属性上报响应
                    device.projectId + "/" + device.productId + "/" + device.deviceId + "/property/set",   //属性设置
                    device.projectId + "/" + device.productId + "/" + device.deviceId + "/event/post_reply", //事件上报响应
                    device.projectId + "/" + device.productId + "/" + device.deviceId + "/service/send",    //服务调用
                    device.projectId + "/broadcast",            //项目级广播
                    device.projectId + "/" + device.productId + "/broadcast"  //产品级广播
                };
                // One QoS entry for each of the six topics, in the same order.
                byte[] qosLevels = { MQTT_QOS_LEVEL, MQTT_QOS_LEVEL, MQTT_QOS_LEVEL, MQTT_QOS_LEVEL, MQTT_QOS_LEVEL, MQTT_QOS_LEVEL };
                try
                {
                    ushort subResult = mqttClient.Subscribe(topics, qosLevels);
                    ShowInfo(MsgType.Info, $"订阅主题成功，消息ID：{subResult}", MqttName);
                }
                catch (Exception ex)
                {
                    ShowInfo(MsgType.Error, "订阅主题失败：" + ex.Message, MqttName);
                    DisMqttConnect(mqttClient);
                    device.tag = null;
                    return false;
                }
                // The startup event (power reset, flag 2) is sent only on a device's first
                // successful connect in the session; later reconnects skip it.
                if(deviceFirstFlag[device.iotId] == 1)
                {
                    deviceFirstFlag[device.iotId] = 0;
                    SendDeviceInfo(device, 2);
                }
                // Set only after the subscribe succeeds, so the upload thread never publishes for
                // a half-set-up client.
                device.MqttState = true;
                return true;
            }
            catch (Exception ex)
            {
                ShowInfo(MsgType.Error, "MQTT连接异常：" + ex.Message, MqttName);
                // A client created before the exception is disconnected and detached.
                if (device.tag != null)
                {
                    DisMqttConnect(device.tag as uPLibrary.Networking.M2Mqtt.MqttClient);
                    device.tag = null;
                }
                return false;
            }
        }

        #region 设备启动信息与本机IP获取
        /// <summary>
        /// Posts a startup event whose code and text describe the reset reason. MqttConnect passes
        /// 2 on first connect, and the ResetSystem command passes 3.
        /// </summary>
        private void SendDeviceInfo(Device_Data device, int resetFlag)
        {
            string projectName = "YFSimulator";
            Version version = new Version(Application.ProductVersion);
            string versionText = $"{version.Major}.{version.Minor}.{version.Build}";
            // GetLocalIPv4 returns a loopback address when none is found, so the ":ip" part is
            // always included. Example content: "[YFSimulator-V1.2.3:<ip>]Power reset state" with
            // code 10002 and type 0.
            string localIp = GetLocalIPv4();
            // A reset flag outside 0..6 keeps code 100000 and an empty description.
            int resetCode = 100000;
            string resetDesc = "";
            // 匹配枚举值生成重启原因
            if (resetFlag == 0 || resetFlag == 3)
            {
                // Flags 0 and 3 both report a software reset with code 10003.
                resetDesc = "Software reset state";
                resetCode = 10003;
            }
            else if (resetFlag == 1)
            {
                resetDesc = "Pin reset state";
                resetCode = 10001;
            }
            else if (resetFlag == 2)
            {
                resetDesc = "Power reset state";
                resetCode = 10002;
            }
            else if (resetFlag == 4)
            {
                resetDesc = "IWatchdog reset state";
                resetCode = 10004;
            }
            else if (resetFlag == 5)
            {
                resetDesc = "WWatchdog reset state";
                resetCode = 10005;
            }
            else if (resetFlag == 6)
            {
                resetDesc = "Low-power reset state";
                resetCode = 10006;
            }
            // 发送系统启动通知
            EventPost(device, "\"type\":" + ((int)MsgType.Info).ToString() + ",\"code\":" + resetCode.ToString() + ",\"content\":\"[" + projectName + "-V" + versionText + (localIp.Length > 0 ? ":" + localIp : "") + "]" + resetDesc + "\"");
        }

        /// <summary>
        /// Returns the first IPv4 address that DNS lists for this machine's host name, or the
        /// loopback address when there is none.
        /// </summary>
        public string GetLocalIPv4()
        {
            foreach (var addr in Dns.GetHostEntry(Dns.GetHostName()).AddressList)
                if (addr.AddressFamily == AddressFamily.InterNetwork) return addr.ToString();
            return "127.0.0.1";
        }
        #endregion

        /// <summary>
        /// Detaches this form's handlers and disconnects the client if it is connected. The caller
        /// decides whether to drop the client object.
        /// </summary>
        private void DisMqttConnect(uPLibrary.Networking.M2Mqtt.MqttClient client)
        {
            if (client == null) return;
            ShowInfo(MsgType.Info, "[" + client.ClientId + "]" + "DisMqttConnect!!!", MqttName);
            try
            {
                // 强制解绑所有事件（无条件，无论是否连接）
                client.ConnectionClosed -= mqttClient_ConnectionClosed;
                // Removing a handler that was never added is allowed, so this runs even for a
                // client whose connect failed before binding.
                client.MqttMsgPublished -= mqttClient_MqttMsgPublished;
                client.MqttMsgPublishReceived -= mqttClient_MqttMsgPublishReceived;
                client.MqttMsgSubscribed -= mqttClient_MqttMsgSubscribed;
                client.MqttMsgUnsubscribed -= mqttClient_MqttMsgUnsubscribed;

                // 断开连接
                if (client.IsConnected)
                {
                    // Because ConnectionClosed was detached above, mqttClient_ConnectionClosed
                    // does not run for this deliberate disconnect.
                    client.Disconnect();
                }
            }
            catch (Exception ex)
            {
                ShowInfo(MsgType.Error, "[Disconnect]" + ex.Message, MqttName);
            }
        }

        private void mqttClient_MqttMsgUnsubscribed(object sender, uPLibrary.Networking.M2Mqtt.Messages.MqttMsgUnsubscribedEventArgs e)
        {
        }

        private void mqttClient_MqttMsgSubscribed(object sender, uPLibrary.Networking.M2Mqtt.Messages.MqttMsgSubscribedEventArgs e)
        {
        }

        /// <summary>
        /// Runs on the MQTT library's thread. It logs broadcasts, answers service commands on
        /// ".../service/send" and applies property writes on ".../property/set".
        /// </summary>
        private void mqttClient_MqttMsgPublishReceived(object sender, uPLibrary.Networking.M2Mqtt.Messages.MqttMsgPublishEventArgs e)
        {
            string mqttMsg = "";
            if (e.Message != null && e.Message.Length > 0)
            {
                // The payload is decoded as UTF-8 before any of the string matching below.
                mqttMsg = new string(Encoding.UTF8.GetChars(e.Message));
                string[] topics = e.Topic.Split('/');
                // "proj/broadcast" puts broadcast in segment 1 and "proj/prod/broadcast" in
                // segment 2; either one is only logged.
                if ((topics.Length > 1 && topics[1] == "broadcast") || (topics.Length > 2 && topics[2] == "broadcast"))
                {
                    ShowInfo(MsgType.Alarm, "【broadcast】" + mqttMsg, e.Topic);
                    return;
                }
                ShowInfo(MsgType.Info, "Message:" + mqttMsg, MqttName);
                // Device topics are proj/prod/dev/…, so segment 2 is the deviceId and segment 3 is
                // "service" or "property".
                if (topics.Length < 4)
                    return;
                // Null when the deviceId is not in the config; the value branches check for this
                // before writing.
                Device_Data device = GetDeviceInfo(topics[2]);
                //此返回为服务下发指令
                if (topics[3] == "service")
                {
                  try
                  {
                    string id = "";
                    // The id is taken from after "id": up to the next comma: {"id":123,… gives
                    // 123. A quoted id keeps its quotes, so the reply's "id":"abc" is still valid
                    // JSON. Without a following comma the id stays empty and the reply gets a new
                    // id.
                    int keyIndex = mqttMsg.IndexOf("\"id\":");
                    int keyEndIndex = -1;
                    if (keyIndex >= 0)
                    {
                        keyEndIndex = mqttMsg.IndexOf(",", keyIndex + 5);
                        if (keyEndIndex > keyIndex + 5)
                            id = mqttMsg.Substring(keyIndex + 5, keyEndIndex - keyIndex - 5);
                    }
                    // 安全解析serviceType
                    string serviceType = "";
                    // The offset 15 is the length of "serviceType":" with its quotes. A numeric
                    // serviceType, such as "serviceType":0, does not match the pattern and stays
                    // empty.
                    keyIndex = mqttMsg.IndexOf("\"serviceType\":\"");
                    if (keyIndex >= 0)
                    {
                        keyEndIndex = mqttMsg.IndexOf("\"", keyIndex + 15);
                        // The value ends at the next quote; an empty value ("") leaves the field
                        // empty.
                        if (keyEndIndex > keyIndex + 15)
                            serviceType = mqttMsg.Substring(keyIndex + 15, keyEndIndex - keyIndex - 15);
                        serviceType = serviceType.Trim();
                        serviceType = serviceType.Trim('\"');
                    }
                    // 安全解析command
                    string command = "";
                    // The offset 11 is the length of "command":" with its quotes.
                    keyIndex = mqttMsg.IndexOf("\"command\":\"");
                    if (keyIndex >= 0)
                    {
                        keyEndIndex = mqttMsg.IndexOf("\"", keyIndex + 11);
                        if (keyEndIndex > keyIndex + 11)
                            command = mqttMsg.Substring(keyIndex + 11, keyEndIndex - keyIndex - 11);
                        command = command.Trim();
                        command = command.Trim('\"');
                    }
                    // 安全解析parameter
                    string parameter = "";
                    // The offset 13 is the length of "parameter":" with its quotes.
                    keyIndex = mqttMsg.IndexOf("\"parameter\":\"");
                    if (keyIndex >= 0)
                    {
                        keyEndIndex = mqttMsg.IndexOf("\"", keyIndex + 13);
                        if (keyEndIndex > keyIndex + 13)
                            parameter = mqttMsg.Substring(keyIndex + 13, keyEndIndex - keyIndex - 13);
                        parameter = parameter.Trim();
                        parameter = parameter.Trim('\"');
                    }
                    // Every service call is shown in the services tab before it is handled,
                    // including commands that get no reply.
                    ShowServerInfo(serviceType, command, parameter);
                    //复位系统
                    if ("0" == serviceType && "ResetSystem" == command)
                    {
                        // The reply reuses the request id so the platform can match it. The
                        // startup event with flag 3 then stands in for a restart.
                        ServerReplyPost(device, "\"code\":200,\"content\":\"复位成功\"", id);
                        ShowInfo(MsgType.Alarm, "--- ResetSystem ---", MqttName);
                        //模拟系统的重启
                        SendDeviceInfo(device, 3);
                    }
                    //读取时间
                    else if ("0" == serviceType && "GetSystemTime" == command)
                    {
                        // The time reported is this PC's local time.
                        ServerReplyPost(device, "\"code\":200,\"content\":\"" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\"", id);
                    }
                    //读/写DO状态
                    else if ("0" == serviceType && ("SetIO" == command || "GetIO" == command))
                    {
                        string ioState = "";
                        if ("SetIO" == command)
                        {
                            // SetIO expects "name|value": "LED|1" stores "1" under "LED", and
                            // parts after the second are ignored.
                            string[] paras = parameter.Split('|');
                            if (paras.Length < 2)
                            {
                                ShowInfo(MsgType.Error, "[W]参数格式错误：" + parameter, MqttName);
                            }
                            else
                            {
                                if (device != null)
                                {
                                    // The write takes _rwLock, as the UI paths that change dicValue do.
                                    _rwLock.EnterWriteLock();
                                    try { device.dicValue[paras[0]] = paras[1]; }
                                    finally { _rwLock.ExitWriteLock(); }
                                    // The table is refreshed only when the written device is the
                                    // one on screen.
                                    if (device.deviceId == sc.Devices[this.lvDevice_item.Index].deviceId)
                                    {
                                        RefreshData(device);
                                    }
                                    string mqttData = "";
                                    // Text properties have their values quoted; others are sent as
                                    // received, e.g. "LED":1.
                                    if (GetDataType(paras[0]) == 3)
                                        mqttData = Newtonsoft.Json.JsonConvert.ToString(paras[0]) + ":" + Newtonsoft.Json.JsonConvert.ToString(paras[1]) + ",";
                                    else
                                        mqttData = Newtonsoft.Json.JsonConvert.ToString(paras[0]) + ":" + paras[1] + ",";
                                    DataPost(device, mqttData);
                                    // A write to YFLinkCTL also posts all ticked properties of the
                                    // device, without stepping.
                                    if("YFLinkCTL" == paras[0])
                                    {
                                        DataPosts(device, false);
                                    }
                                }
                                ShowInfo(MsgType.Alarm, "[W]" + paras[0] + " = " + paras[1], MqttName);
                                ioState = paras[0] + " = " + paras[1];
                            }
                        }
                        else
                        {
                            // GetIO reads the identifier given as the parameter; a missing key or
                            // an unknown device returns an empty string.
                            _rwLock.EnterReadLock();
                            try
                            {
                                if (device != null && device.dicValue.TryGetValue(parameter, out string ioValue))
                                    ioState = ioValue;
                            }
                            finally { _rwLock.ExitReadLock(); }
                            ShowInfo(MsgType.Alarm, "[R]" + parameter + " = " + ioState, MqttName);
                        }
                        // State 0 with the result as a JSON string: "LED = 1" after a set, or just
                        // the value after a get.
                        ServerReplyPost(device, "\"state\":0,\"info\":" + Newtonsoft.Json.JsonConvert.ToString(ioState), id);
                    }
                  }
                  catch (Exception ex)
                  {
                      ShowInfo(MsgType.Error, ex.Message, MqttName);
                  }
                }
                else if (topics[topics.Length - 1] == "set")
                {
                    // Handles ".../property/set": stores each key-value pair in the device,
                    // refreshes the table when that device is shown, and echoes each one back as
                    // its own property/post.
                    try
                    {
                        // "params" is cut from after its opening brace to the first closing brace,
                        // so a nested object ends the section early. If "params" is absent, the
                        // cut runs from index 9 to the first closing brace from there on; a message
                        // with no closing brace from index 9 on throws, which is caught below.
                        int keyIndex = mqttMsg.IndexOf("\"params\":{");
                        int keyEndIndex = mqttMsg.IndexOf("}", keyIndex + 10);
                        string dataState = mqttMsg.Substring(keyIndex + 10, keyEndIndex - keyIndex - 10);
                        ShowInfo(MsgType.Info, "Data:" + dataState, MqttName);
                        // Splitting on colons and commas pairs tokens: "a":1,"b":"x" gives a=1 and
                        // b=x. A value containing a colon or comma shifts the pairing, and a
                        // trailing odd token is dropped by the loop bound.
                        string[] lstPara = dataState.Split(new char[] { ':', ',' });
                        //──── 按属性存储 ────
                        for (int i = 0; i + 1 < lstPara.Length; i = i + 2)
                        {
                            // Trimming braces, quotes and spaces turns "\"b\"" into b.
                            string key = lstPara[i].Trim(new char[] { '{', '}', '\"', ' ' });
                            string value = lstPara[i + 1].Trim(new char[] { '{', '}', '\"', ' ' });
                            if (device != null)
                            {
                                _rwLock.EnterWriteLock();
                                try { device.dicValue[key] = value; }
                                finally { _rwLock.ExitWriteLock(); }
                                if (device.deviceId == sc.Devices[this.lvDevice_item_Index].deviceId)
                                {
                                    RefreshData(device);
                                }
                                string mqttData = "";
                                if (GetDataType(key) == 3)
                                    mqttData = Newtonsoft.Json.JsonConvert.ToString(key) + ":" + Newtonsoft.Json.JsonConvert.ToString(value) + ",";
                                else
                                    mqttData = Newtonsoft.Json.JsonConvert.ToString(key) + ":" + value + ",";
                                // Each pair is posted separately, so a set with three properties
                                // produces three property/post messages.
                                DataPost(device, mqttData);
                                if("YFLinkCTL" == key)
                                {
                                    DataPosts(device, false);
                                }
                            }
                            ShowInfo(MsgType.Info, "[W]" + key + " = " + value, MqttName);
                        }
                    }
                    catch (Exception ex)
                    {
                        ShowInfo(MsgType.Error, ex.Message, MqttName);
                    }
                }
            }
        }

        private void mqttClient_MqttMsgPublished(object sender, uPLibrary.Networking.M2Mqtt.Messages.MqttMsgPublishedEventArgs e)
        {
        }

        /// <summary>
        /// Raised by the library when a bound client's connection drops. Deliberate disconnects
        /// detach this handler first, so only unexpected closures reach it.
        /// </summary>
        private void mqttClient_ConnectionClosed(object sender, EventArgs e)
        {
            uPLibrary.Networking.M2Mqtt.MqttClient client = (uPLibrary.Networking.M2Mqtt.MqttClient)sender;
            for (int i = 0; i < sc.Devices.Length; i++)
            {
                // The closed client is matched to its device by ClientId, which is unique per
                // device because it is built from the three ids. Devices without a client are
                // passed over.
                if (sc.Devices[i].tag is uPLibrary.Networking.M2Mqtt.MqttClient deviceClient && client.ClientId == deviceClient.ClientId)
                {
                    // The upload thread stops publishing for this device. The tag still holds the
                    // dropped client, which lets the reconnect timer find it disconnected.
                    sc.Devices[i].MqttState = false;
                    lvDevice.BeginInvoke(new Action(delegate
                    {
                        // The bound check covers a list cleared in the meantime.
                        if (i < lvDevice.Items.Count)  { lvDevice.Items[i].ImageKey = "NoLink"; }
                    }));
                    break;
                }
            }
            ShowInfo(MsgType.Info, client.ClientId + " ConnectionClosed!!!", MqttName);

            // The buttons switch to the disconnected state whichever device is selected.
            tsToolStrip.BeginInvoke(new Action(delegate
            {
                tsmLink.Enabled = true; tsbLink.Enabled = true;
                tsmNolink.Enabled = false; tsbNolink.Enabled = false;
                btnUpload.Enabled = false;
            }));
        }
        #endregion

        #region 数据上传
        /// <summary>
        /// Thread-safe and shared by every device and message kind; the first id issued is 1.
        /// </summary>
        long GetNextMessageID()
        {
            return System.Threading.Interlocked.Increment(ref _messageID);
        }
        private int YFlink_Subscribe(Device_Data device, string[] topics, byte[] qosLevels, int time = 3000) 
        {
            ((uPLibrary.Networking.M2Mqtt.MqttClient)device.tag).Subscribe(topics, qosLevels);
            return 0;
        }

        private int YFlink_Unsubscribe(Device_Data device, string[] topics)
        {
            ((uPLibrary.Networking.M2Mqtt.MqttClient)device.tag).Unsubscribe(topics);
            return 0;
        }

        /// <summary>
        /// Wraps property pairs in the post envelope: data "\"t\":25," becomes
        /// {"id":7,"ver":"1.0.0","params":{"t":25}} on proj/prod/dev/property/post.
        /// </summary>
        private void DataPost(Device_Data device, string data)
        {
            string topic = device.projectId + "/" + device.productId + "/" + device.deviceId + "/property/post";
            var sb = new System.Text.StringBuilder(256);
            sb.Append("{")
              .AppendFormat("\"id\":{0},", GetNextMessageID())
              .Append("\"ver\":\"1.0.0\",")
              .Append("\"params\":{")
              .Append(data.TrimEnd(','))
              .Append("}}");
            string pushData = sb.ToString();
            // Every outgoing payload is logged in full before it is sent.
            ShowInfo(MsgType.Info, "[" + device.deviceId + "]" + pushData, YFLinkName);
            SendBuffer(device, System.Text.Encoding.UTF8.GetBytes(pushData), topic);
        }

        /// <summary>
        /// Like DataPost, but params is an array holding one object, and the topic ends in
        /// event/post.
        /// </summary>
        private void EventPost(Device_Data device, string data)
        {
            string topic = device.projectId + "/" + device.productId + "/" + device.deviceId + "/event/post";
            var sb = new System.Text.StringBuilder(128);
            sb.Append("{")
                .AppendFormat("\"id\":{0},", GetNextMessageID())
                .Append("\"ver\":\"1.0.0\",")
                .Append("\"params\":[")
                .Append("{").Append(data.TrimEnd(','))
                .Append("}]}");
            string pushData = sb.ToString();
            ShowInfo(MsgType.Info, "[" + device.deviceName + "]" + pushData, YFLinkName);
            SendBuffer(device, Encoding.UTF8.GetBytes(pushData), topic);
        }

        /// <summary>
        /// Replies on service/send_reply, using the request's id when one was parsed and a new id
        /// otherwise.
        /// </summary>
        private void ServerReplyPost(Device_Data device, string data, string id = "")
        {
            string mid = string.IsNullOrEmpty(id) ? GetNextMessageID().ToString() : id;
            string topic = device.projectId + "/" + device.productId + "/" + device.deviceId + "/service/send_reply";
            var sb = new StringBuilder(200);
            sb.Append("{")
              .AppendFormat("\"id\":{0},", mid)
              .Append("\"ver\":\"1.0.0\",")
              .Append("\"params\":{")
              .Append(data.TrimEnd(','))
              .Append("}}");
            string pushData = sb.ToString();
            ShowInfo(MsgType.Info, "[" + device.deviceName + "]" + pushData, YFLinkName);
            SendBuffer(device, System.Text.Encoding.UTF8.GetBytes(pushData), topic);
        }

        /// <summary>
        /// Copies a device's stored values into the table. BeginInvoke makes it callable from any
        /// thread; the copy runs later on the UI thread.
        /// </summary>
        private void RefreshData(Device_Data device)
        {
            lvRtData.BeginInvoke(new Action(delegate
            {
                lvRtData.BeginUpdate();
                for (int i = 0; i < lvRtData.Items.Count; i++)
                {
                    _rwLock.EnterReadLock();
                    try
                    {
                        // Every table identifier was added to each device's values in OpenFile, so
                        // the indexer finds a key for each row.
                        lvRtData.Items[i].SubItems[2].Text = device.dicValue[lvRtData.Items[i].SubItems[1].Text];
                    }
                    finally { _rwLock.ExitReadLock(); }
                }
                lvRtData.EndUpdate();
            }));
        }
        
        /// <summary>
        /// An identifier not in the config counts as 1 (Int), so its value is sent unquoted.
        /// </summary>
        private int GetDataType(string Identifier)
        {
            if (_dataTypeCache.TryGetValue(Identifier, out int dataType))
                return dataType;
            return 1;
        }
        #endregion

        #region 手动上传数据
        /// <summary>
        /// Runs on the UI thread, where DataPosts' Invoke calls run inline. Values are sent as
        /// stored, without auto-mode stepping.
        /// </summary>
        private void btnUpload_Click(object sender, EventArgs e)
        {
            Device_Data device = sc.Devices[lvDevice_item.Index];
            DataPosts(device, false);
        }
        #endregion

        #region 跨线程缓存（供数据上传线程调用）
        /// <summary>
        /// Never throws and never waits. When 2000 lines are already queued the new line is
        /// dropped, and the count is only a snapshot taken under concurrent use.
        /// </summary>
        private void ShowInfo(MsgType type, string info, string source)
        {
            try
            {
                // 入队缓存，不阻塞调用线程
                if (_logCache.Count < 2000) // 自定义缓存上限
                    _logCache.Enqueue((type, info, source));
            }
            catch { } // 适配.NET 4.8 异常捕获，不抛异常
        }
        #endregion

        #region 设备连接状态（缓存更新）
        /// <summary>
        /// Called from the reconnect timer; the UI tick applies the icon and removes the entry.
        /// </summary>
        private void UpdateDeviceState(int deviceIndex, bool isConnected)
        {
            _deviceStateCache[deviceIndex] = isConnected;
        }
        #endregion

        #region 按钮状态（缓存更新）
        /// <summary>
        /// false queues the connected state; true queues the disconnected state.
        /// </summary>
        private void UpdateButtonState(bool linkEnabled)
        {
            // 缓存更新（跨线程安全），Timer线程统一刷新UI
            _btnLinkEnabled = linkEnabled;
            _btnStateNeedUpdate = true;
        }
        #endregion

        #region 块级代码加速:变量选择联动、窗体关闭优化（避免UI卡顿）
        // 变量列表选中联动CheckBox（无卡顿）
        private void lvRtData_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The text set here is the identifier DataPosts compares against, which chooses the
            // property changed in auto mode.
            if (lvRtData.SelectedItems.Count > 0)
            {
                chkValueName.Text = lvRtData.SelectedItems[0].SubItems[1].Text;
            }
            else
            {
                chkValueName.Text = "请选择变量";
            }
        }

        private void frmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        //不用Task和异步：手动创建子线程处理
        private void ReleaseMqttResourcesAsync()
        {
            // 手动创建子线程，避免Task依赖，适配老旧.NET兼容性
            var releaseThread = new System.Threading.Thread(() =>
            {
                try
                {
                    // Nothing to release before a config has loaded.
                    if (sc == null || sc.Devices == null || sc.Devices.Length == 0)
                        return;

                    for (int i = 0; i < sc.Devices.Length; i++)
                    {
                        if (sc.Devices[i].tag != null)
                        {
                            var client = sc.Devices[i].tag as uPLibrary.Networking.M2Mqtt.MqttClient;
                            if (client != null)
                            {
                                try
                                {
                                    if (client.IsConnected)
                                        DisMqttConnect(client);
                                }
                                catch { }
                                // Each client reference is dropped even if its disconnect threw.
                                sc.Devices[i].tag = null;
                            }
                        }
                    }
                }
                catch { }
            })
            {
                IsBackground = true, // 核心：后台线程，不阻塞窗体关闭
                Priority = System.Threading.ThreadPriority.Lowest // 避免抢占UI资源
            };
            // The thread is not joined, and Application.Exit follows right after it starts.
            releaseThread.Start();
        }
        #endregion

        /// <summary>
        /// The numeric values are also sent as event type codes, and the names, with "1" appended,
        /// serve as image keys in the log list.
        /// </summary>
        private enum MsgType
        {
            Info = 0,
            Alarm = 1,
            Error = 2,
        }
    }
}
