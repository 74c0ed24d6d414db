/*
 * Drives the cloud tool's main form against a platform that the class fixture shares across these
 * tests. Models are seeded through the platform client, and the form is opened on its thing model
 * tab. Button handlers are then invoked by name through the Ui helper, which also supplies dialog
 * answers and file names and collects the messages the form shows. Assertions read control texts
 * and the model tree and, for publishing and deleting, query the platform directly. Because the
 * platform is shared, every id the tests create comes from NewId, and checks on the message queue
 * drain earlier messages first.
 */
extern alias cloud;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Xunit;
using CloudForm = cloud::JaldeDor.frmMain;

namespace JaldeDor.Tests
{
    /// <summary>The thing model tab of the cloud tool (jobs 30–33) and the log menu (job 34).</summary>
    public class CloudThingModelTests : IClassFixture<PlatformFixture>
    {
        /// <summary>
        /// Seed model used by most tests: property T has dataType 2 with range -40 to 80 and step
        /// 0.5, and Sw has an enum of two values with zero bounds; events are enabled and services
        /// disabled, which the group texts and the export test check.
        /// </summary>
        private const string TwoProperties = @"{""properties"":[
            {""identifier"":""T"",""name"":""温度"",""desc"":""温度"",""dataType"":2,""dataUnit"":""°C"",""dataUnitName"":""摄氏度"",""minValue"":-40.0,""maxValue"":80.0,""stepValue"":0.5,""rwFlag"":0,""txtLength"":31,""enumDesc"":[]},
            {""identifier"":""Sw"",""name"":""开关"",""desc"":"""",""dataType"":0,""dataUnit"":"""",""dataUnitName"":"""",""minValue"":0,""maxValue"":0,""stepValue"":0,""rwFlag"":1,""txtLength"":31,""enumDesc"":[{""value"":0,""valueDesc"":""关""},{""value"":1,""valueDesc"":""开""}]}],
            ""eventEnabled"":true,""serviceEnabled"":false}";

        /// <summary>
        /// xUnit builds one fixture for the whole class, so models created by one test stay on the
        /// same platform for the others.
        /// </summary>
        private readonly PlatformFixture platform;

        public CloudThingModelTests(PlatformFixture platform) { this.platform = platform; }

        /// <summary>
        /// Returns "tm" plus the first 8 hex digits of a new GUID, 10 characters in all; it is also
        /// used for project and product ids so no two tests collide on the shared platform.
        /// </summary>
        private static string NewId() => "tm" + Guid.NewGuid().ToString("N").Substring(0, 8);

        /// <summary>Creates a model on the platform, as another user of it would.</summary>
        private string CreateModel(string name, string json = TwoProperties)
        {
            string id = NewId();
            // Asserting the platform's code "200" here makes a failed seed stop the test at once
            // instead of surfacing later as a UI mismatch.
            Assert.Equal("200", platform.Client().CreateThingModel(id, json, name, "1.0.0", "说明", "").code);
            return id;
        }

        /// <summary>Starts the tool on its thing model tab.</summary>
        private CloudForm Open()
        {
            var form = Cloud.Start(platform.WebServer);
            // The tab switch runs through Ui.Run so the control is touched on the form's own
            // thread.
            Ui.Run(form, () => Ui.Get<TabControl>(form, "tcRoot").SelectedTab = Ui.Get<TabPage>(form, "tpTLS"));
            return form;
        }

        /// <summary>Opens the tool, refreshes the model list and, if given, picks a model in the combo.</summary>
        private CloudForm Start(string id = null)
        {
            var form = Open();
            // Refresh fills the model combo, so it has to come before the selection below.
            Ui.Click(form, "btnThingModelRefresh_Click");
            // Items end with "(id)"; if no item matches, FindIndex gives -1, which leaves the
            // combo with no selection.
            if (id != null) Ui.Run(form, () => { var cmb = Ui.Get<ComboBox>(form, "cmbThingModel"); cmb.SelectedIndex = cmb.Items.Cast<string>().ToList().FindIndex(x => x.EndsWith("(" + id + ")")); });
            return form;
        }

        private static T Control<T>(CloudForm form, string name) => Ui.Get<T>(form, name);

        /// <summary>
        /// Reads the Text of any control by name on the form's thread.
        /// </summary>
        private static string Text(CloudForm form, string name) => Ui.Run(form, () => Ui.Get<Control>(form, name).Text);

        /// <summary>The texts of the children of a node of the model tree (Property, Event or Server).</summary>
        private static string[] Children(CloudForm form, string group) =>
            Ui.Run(form, () => Control<TreeView>(form, "tvTLS").Nodes["YFIoTTLS"].Nodes[group].Nodes.Cast<TreeNode>().Select(n => n.Name).ToArray());

        /// <summary>
        /// Unlike Children, which returns node Names, this returns the group node's Text, where the
        /// tool shows in parentheses whether events or services are enabled.
        /// </summary>
        private static string GroupText(CloudForm form, string group) =>
            Ui.Run(form, () => Control<TreeView>(form, "tvTLS").Nodes["YFIoTTLS"].Nodes[group].Text);

        /// <summary>Selects an item of the model tree as a click on it does.</summary>
        private static void SelectItem(CloudForm form, string group, string name) =>
            Ui.Run(form, () => { var tree = Control<TreeView>(form, "tvTLS"); tree.SelectedNode = tree.Nodes["YFIoTTLS"].Nodes[group].Nodes[name]; });

        /// <summary>Ticks built-in properties in the common property picker and confirms.</summary>
        private static void AddBuiltIn(CloudForm form, params string[] ids)
        {
            Ui.Click(form, "btnEditProperty_Click");
            // Built-ins are ticked by their node key in the picker tree, and the model tree then
            // lists them in the order given here.
            Ui.Run(form, () => { foreach (string id in ids) Control<TreeView>(form, "tvModelList").Nodes[id].Checked = true; });
            // Preset so any confirmation the OK handler asks for is answered Yes.
            Ui.Answer = DialogResult.Yes;
            Ui.Click(form, "btnModelOK_Click");
        }

        /// <summary>Fills the custom property bar with an Int property and adds it.</summary>
        private static void AddCustom(CloudForm form, string id, string max)
        {
            Ui.Click(form, "btnCustomProperty_Click");
            Ui.Run(form, () =>
            {
                // The name contains a double quote, which the edit test later expects back
                // unchanged after the property is stored and reloaded.
                Control<TextBox>(form, "txtPropertyName").Text = "转\"速";
                Control<TextBox>(form, "txtPropertyIdentifier").Text = id;
                // Index 1 is the type the summary calls Int; min 0 and step 10 are fixed, only the
                // identifier and max vary.
                Control<ComboBox>(form, "cmbPropertyType").SelectedIndex = 1;
                Control<TextBox>(form, "txtPropertyMin").Text = "0";
                Control<TextBox>(form, "txtPropertyMax").Text = max;
                Control<TextBox>(form, "txtPropertyStep").Text = "10";
            });
            Ui.Click(form, "btnPropertyNew_Click");
        }

        /// <summary>
        /// Empties the collected messages so that the next assertions see only what the following
        /// click shows.
        /// </summary>
        private static void Drain() { while (Ui.Messages.TryDequeue(out _)) { } }

        // ---- job 30: list and view ----

        [Fact]
        public void SelectingAListedModelShowsItsFieldsTreeAndProperties()
        {
            string id = CreateModel("列表模型");
            var form = Start(id);
            // The state label reads normal for a model freshly loaded from the platform.
            Assert.Equal(new[] { "列表模型", id, "1.0.0", "物模型状态：正常" }, new[] { Text(form, "txtThingModelName"), Text(form, "txtThingModelId"), Text(form, "txtThingModelVersion"), Text(form, "lblThingModelState") });
            // Property order follows the seed JSON.
            Assert.Equal(new[] { "T", "Sw" }, Children(form, "Property"));
            // The group texts mirror eventEnabled true and serviceEnabled false, and the service
            // checkbox follows the same flag.
            Assert.Equal(new[] { "事件(启用)", "服务(禁用)" }, new[] { GroupText(form, "Event"), GroupText(form, "Server") });
            Assert.False(Ui.Run(form, () => Control<CheckBox>(form, "chkService").Checked));

            SelectItem(form, "Property", "T");
            Assert.Equal(2, Ui.Run(form, () => Control<ComboBox>(form, "cmbPropertyType").SelectedIndex));
            // Numbers come back in short form: -40.0 is shown as "-40" and 0.5 as "0.5".
            Assert.Equal(new[] { "温度", "-40", "80", "0.5" }, new[] { Text(form, "txtPropertyName"), Text(form, "txtPropertyMin"), Text(form, "txtPropertyMax"), Text(form, "txtPropertyStep") });
            SelectItem(form, "Property", "Sw");
            // For the enum property the min and max boxes hold the descriptions of its enum
            // values, not its zero bounds.
            Assert.Equal(new[] { "关", "开" }, new[] { Text(form, "txtPropertyMin"), Text(form, "txtPropertyMax") });
        }

        [Fact]
        public void QueryingAgainFetchesThePlatformsCopyAndTheIdListKeepsItsChoice()
        {
            string id = CreateModel("旧名称");
            var form = Start(id);
            // The model is changed behind the form's back, so only a new query can show the new
            // name and version.
            Assert.Equal("200", platform.Client().UpdateThingModel(id, TwoProperties, "新名称", "1.0.1", "说明", "").code);
            Ui.Click(form, "btnQueryThingModel_Click");
            Assert.Equal(new[] { "新名称", "1.0.1" }, new[] { Text(form, "txtThingModelName"), Text(form, "txtThingModelVersion") });

            var ids = Control<ComboBox>(form, "cmbThingModelId");
            // Entries in the id list read "id - name - version", so the model is picked by its id
            // followed by a space.
            Ui.Run(form, () => ids.SelectedIndex = ids.Items.Cast<string>().ToList().FindIndex(x => x.StartsWith(id + " ")));
            string other = CreateModel("后来的模型");
            Ui.Click(form, "btnQueryThingModelList_Click");
            // Refreshing the list must pick up a model created after the form started.
            Assert.Contains(other + " - 后来的模型 - 1.0.0", Ui.Run(form, () => ids.Items.Cast<string>().ToArray()));
            // The choice survives the refresh and now shows the updated name and version.
            Assert.Equal(id + " - 新名称 - 1.0.1", Text(form, "cmbThingModelId"));
        }

        // ---- job 31: edit a model ----

        [Fact]
        public void NewModelTakesBuiltInPropertiesLosesADeletedOneAndSwitchesEventsAndServices()
        {
            var form = Open();
            Ui.Click(form, "btnNewThingModel_Click");
            // A new model starts with both events and services enabled.
            Assert.Equal(new[] { "事件(启用)", "服务(启用)" }, new[] { GroupText(form, "Event"), GroupText(form, "Server") });
            AddBuiltIn(form, "T", "H", "P");
            Assert.Equal(new[] { "T", "H", "P" }, Children(form, "Property"));

            SelectItem(form, "Property", "H");
            // Answers the delete confirmation.
            Ui.Answer = DialogResult.Yes;
            Ui.Click(form, "btnDeleteThingModelItem_Click");
            Assert.Equal(new[] { "T", "P" }, Children(form, "Property"));

            // Unticking the boxes changes only the group texts; the property list and its order
            // stay the same, while the state label turns to modified.
            Ui.Run(form, () => Control<CheckBox>(form, "chkEvent").Checked = false);
            Ui.Run(form, () => Control<CheckBox>(form, "chkService").Checked = false);
            Assert.Equal(new[] { "事件(禁用)", "服务(禁用)" }, new[] { GroupText(form, "Event"), GroupText(form, "Server") });
            Assert.Equal(new[] { "T", "P" }, Children(form, "Property"));
            Assert.Equal("物模型状态：已修改", Text(form, "lblThingModelState"));
        }

        [Fact]
        public void ANewModelKeepsItsPropertiesBesideAListedOneAndOnlyASelectedPropertyIsDeleted()
        {
            var form = Start(CreateModel("列表中的模型"));
            // A listed model is selected first, so the new model must not be replaced by or mixed
            // with it.
            Ui.Click(form, "btnNewThingModel_Click");
            AddBuiltIn(form, "T", "H", "P");
            Ui.Run(form, () => Control<CheckBox>(form, "chkEvent").Checked = false);
            Assert.Equal(new[] { "T", "H", "P" }, Children(form, "Property"));
            Assert.Equal("事件(禁用)", GroupText(form, "Event"));

            SelectItem(form, "Property", "H");
            // Selecting an event node after H means no property is selected any more when delete
            // is clicked.
            SelectItem(form, "Event", "Event_Info_Device");
            Ui.Answer = DialogResult.Yes;
            Drain();
            Ui.Click(form, "btnDeleteThingModelItem_Click");
            // With no property selected, delete shows no message and removes nothing.
            Assert.Empty(Ui.Messages);
            Assert.Equal(new[] { "T", "H", "P" }, Children(form, "Property"));
        }

        [Fact]
        public void CustomPropertyIsAddedRefusedTwiceAndEdited()
        {
            var form = Open();
            Ui.Click(form, "btnNewThingModel_Click");
            AddCustom(form, "Rpm", "3000");
            Assert.Equal(new[] { "Rpm" }, Children(form, "Property"));
            Drain();
            // Clicking add again with the same identifier is refused with the identifier-exists
            // message.
            Ui.Click(form, "btnPropertyNew_Click");
            Assert.True(Ui.Messages.TryDequeue(out string refused));
            Assert.Equal("标识符已存在，请修改!", refused);
            // A number box that holds no number is refused, for a new property as for an edit.
            Ui.Run(form, () => { Control<TextBox>(form, "txtPropertyIdentifier").Text = "Rpm2"; Control<TextBox>(form, "txtPropertyStep").Text = "十"; });
            Ui.Click(form, "btnPropertyNew_Click");
            // The same non-numeric step is now tried as an edit of the existing Rpm, so each path
            // yields one refusal.
            Ui.Run(form, () => Control<TextBox>(form, "txtPropertyIdentifier").Text = "Rpm");
            Ui.Click(form, "btnPropertyUpload_Click");
            Assert.Equal(new[] { "属性数值不合法，请输入数字!", "属性数值不合法，请输入数字!" }, Ui.Messages.ToArray());
            Assert.Equal(new[] { "Rpm" }, Children(form, "Property"));

            // Selecting Rpm reloads the boxes from the stored property, replacing the non-numeric
            // step left behind, so the upload below changes only the maximum.
            SelectItem(form, "Property", "Rpm");
            Ui.Run(form, () => Control<TextBox>(form, "txtPropertyMax").Text = "6000");
            Ui.Click(form, "btnPropertyUpload_Click");
            // Selecting again reads the stored values back, proving the edit was kept and the
            // quoted name survived.
            SelectItem(form, "Property", "Rpm");
            Assert.Equal(new[] { "转\"速", "0", "6000", "10" }, new[] { Text(form, "txtPropertyName"), Text(form, "txtPropertyMin"), Text(form, "txtPropertyMax"), Text(form, "txtPropertyStep") });
            // An edit updates the property in place rather than adding a second one.
            Assert.Equal(new[] { "Rpm" }, Children(form, "Property"));
        }

        // ---- job 32: publish and delete ----

        [Fact]
        public void PublishingANewModelCreatesItAndPublishingAgainUpdatesIt()
        {
            string id = NewId();
            var form = Open();
            Ui.Click(form, "btnNewThingModel_Click");
            AddBuiltIn(form, "T");
            Ui.Run(form, () => { Control<TextBox>(form, "txtThingModelName").Text = "发布模型"; Control<TextBox>(form, "txtThingModelId").Text = id; });
            Drain();
            // The id is unknown to the platform, so the first publish must report a create.
            Ui.Click(form, "btnPublishThingModel_Click");
            Assert.Contains("新建", Ui.Messages.First());
            var created = platform.Client().QueryThingModel(id, "");
            // The platform's copy is read back to check the name and the single property really
            // arrived.
            Assert.Equal(new[] { "200", "发布模型", "T" }, new[] { created.code, created.data.thingModelName, created.data.thingModelJson.properties[0].identifier });

            Ui.Run(form, () => Control<TextBox>(form, "txtThingModelName").Text = "发布模型2");
            AddBuiltIn(form, "H");
            Drain();
            Ui.Click(form, "btnPublishThingModel_Click");
            // The same id now exists, so this publish reports an update and carries the added H
            // property.
            Assert.Contains("更新", Ui.Messages.First());
            var updated = platform.Client().QueryThingModel(id, "");
            Assert.Equal(new[] { "发布模型2", "T", "H" }, new[] { updated.data.thingModelName }.Concat(updated.data.thingModelJson.properties.Select(p => p.identifier)));
            // An unchanged create time shows the update kept the original record rather than
            // recreating it.
            Assert.Equal(created.data.createTime, updated.data.createTime);
        }

        [Fact]
        public void PublishingRefusesAnEmptyNameAndABadVersion()
        {
            string id = NewId();
            var form = Open();
            Ui.Click(form, "btnNewThingModel_Click");
            Ui.Run(form, () => Control<TextBox>(form, "txtThingModelId").Text = id);
            Drain();
            // The first publish has an empty name and is refused; the second has a name but the
            // version "1.0" lacks a third part.
            Ui.Click(form, "btnPublishThingModel_Click");
            Ui.Run(form, () => { Control<TextBox>(form, "txtThingModelName").Text = "版本"; Control<TextBox>(form, "txtThingModelVersion").Text = "1.0"; });
            Ui.Click(form, "btnPublishThingModel_Click");
            Assert.Equal(new[] { "物模型名称不能为空", "物模型版本格式不对(形如：1.0.0)" }, Ui.Messages.ToArray());
            // Neither refused publish reached the platform, which answers 404 for the id.
            Assert.Equal("404", platform.Client().QueryThingModel(id, "").code);
        }

        [Fact]
        public void DeletingAModelRemovesItFromThePlatformAndTheList()
        {
            string id = CreateModel("待删除");
            var form = Start(id);
            // Answers the delete confirmation.
            Ui.Answer = DialogResult.Yes;
            Ui.Click(form, "btnDeleteThingModel_Click");
            Assert.Equal("404", platform.Client().QueryThingModel(id, "").code);
            // The deleted id must also vanish from the model combo.
            Assert.DoesNotContain(Ui.Run(form, () => Control<ComboBox>(form, "cmbThingModel").Items.Cast<string>().ToArray()), x => x.Contains(id));
        }

        [Fact]
        public void DeletingAModelInUseByAProductIsRefusedAndShown()
        {
            var iot = platform.Client();
            string id = CreateModel("使用中"), project = NewId();
            Assert.Equal("200", iot.CreateProject(project, "物模型项目", "", "").code);
            // The product is created with the model id as its thing model, which puts the model in
            // use.
            Assert.Equal("200", iot.CreateProduct(project, NewId(), "产品", "", id, 1, 0, 0, "").code);
            var form = Start(id);
            Ui.Answer = DialogResult.Yes;
            Ui.Click(form, "btnDeleteThingModel_Click");
            // The model is still on the platform after the refused delete.
            Assert.Equal("200", iot.QueryThingModel(id, "").code);
            var log = Control<ListView>(form, "lstInfo");
            // The refusal appears as a log row whose second column starts with "[Code=409]"; the
            // log is polled with WaitUntil rather than read once.
            Assert.True(Ui.WaitUntil(form, () => log.Items.Cast<ListViewItem>().Any(x => x.SubItems[1].Text.StartsWith("[Code=409]"))));
        }

        // ---- job 33: import and export ----

        [Fact]
        public void ExportedModelImportsIntoANewModel()
        {
            string id = CreateModel("导出模型"), file = Path.Combine(Path.GetTempPath(), id + ".json");
            var form = Start(id);
            // The file name the save dialog will return.
            Ui.FileName = file;
            Ui.Click(form, "btnExport_Click");
            var json = JObject.Parse(File.ReadAllText(file));
            Assert.Equal(new[] { "T", "Sw" }, json["properties"].Select(p => (string)p["identifier"]));
            // The exported file keeps the model's service flag as false.
            Assert.False((bool)json["serviceEnabled"]);

            Ui.Click(form, "btnNewThingModel_Click");
            // Answers the open dialog with OK and hands it the exported file.
            Ui.Answer = DialogResult.OK;
            Ui.FileName = file;
            Ui.Click(form, "btnImport_Click");
            Assert.Equal(new[] { "T", "Sw" }, Children(form, "Property"));
            // Importing takes the file's properties and its disabled service flag.
            Assert.Equal("服务(禁用)", GroupText(form, "Server"));
            // The next edit keeps the file's flags.
            AddBuiltIn(form, "H");
            // Adding H afterwards must not reset the flags to the new-model defaults.
            Assert.Equal(new[] { "事件(启用)", "服务(禁用)" }, new[] { GroupText(form, "Event"), GroupText(form, "Server") });
        }

        // ---- job 34: menus ----

        [Fact]
        public void ClearingTheLogEmptiesIt()
        {
            var form = Start();
            var log = Control<ListView>(form, "lstInfo");
            // Starting and refreshing write to the log; the test waits for at least three rows so
            // there is something to clear.
            Assert.True(Ui.WaitUntil(form, () => log.Items.Count >= 3));
            Ui.Click(form, "tsmClearInfo_Click");
            // Clearing removes every row at once.
            Assert.Equal(0, Ui.Run(form, () => log.Items.Count));
        }
    }
}
