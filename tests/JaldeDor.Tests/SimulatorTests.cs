extern alias sim;
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;
using SimForm = sim::JaldeDor.frmMain;

namespace JaldeDor.Tests
{
    public class SimulatorTests
    {
        internal const string DeviceFile = @"{
  ""WebServer"": ""mqtt://127.0.0.1:1883"",
  ""Devices"": [ { ""deviceName"": ""温湿度1"", ""projectId"": ""PRJ"", ""productId"": ""PRD"", ""deviceId"": ""DEV"", ""iotId"": ""IOT1"", ""deviceKey"": ""key1"" } ],
  ""TLS"": { ""eventEnabled"": true, ""serviceEnabled"": true, ""properties"": [
    { ""name"": ""温度"", ""identifier"": ""T"", ""dataType"": 2, ""dataUnit"": ""°C"", ""minValue"": 0, ""maxValue"": 50, ""stepValue"": 0.5, ""rwFlag"": 1 },
    { ""name"": ""开关"", ""identifier"": ""Q1"", ""dataType"": 0, ""rwFlag"": 1 } ] }
}";

        /// <summary>Starts the simulator as its Program does, with a device file as its argument.</summary>
        internal static SimForm Open(string json)
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".json");
            File.WriteAllText(file, json);
            return Ui.Start(() => new SimForm(new[] { file }));
        }

        [Fact]
        public void OpeningAFileListsItsDevicesAndProperties()
        {
            var form = Open(DeviceFile);
            var lvRtData = Ui.Get<ListView>(form, "lvRtData");
            Assert.True(Ui.WaitUntil(form, () => lvRtData.Items.Count == 2));
            Assert.Equal("温湿度1", Ui.Run(form, () => Ui.Get<ListView>(form, "lvDevice").Items[0].Text));
            Assert.Equal(new[] { "T", "Float" }, Ui.Run(form, () => new[] { lvRtData.Items[0].SubItems[1].Text, lvRtData.Items[0].SubItems[3].Text }));
        }
    }
}
