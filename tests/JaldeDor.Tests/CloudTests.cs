extern alias cloud;
using System.Windows.Forms;
using Xunit;

namespace JaldeDor.Tests
{
    public class CloudTests : IClassFixture<PlatformFixture>
    {
        private readonly PlatformFixture platform;

        public CloudTests(PlatformFixture platform) { this.platform = platform; }

        [Fact]
        public void ScanningTheCloudListsItsProjects()
        {
            var iot = platform.Client();
            Assert.Equal("200", iot.CreateProject("scanP", "扫描项目", "", "").code);
            var form = Cloud.Start(platform.WebServer);
            Ui.Click(form, "tsbScanCloud_Click");
            var tree = Ui.Get<TreeView>(form, "tvItem");
            Assert.Equal("扫描项目", Ui.Run(form, () => tree.Nodes["projectlist"].Nodes["scanP"].Text));
        }

        [Fact]
        public void AboutShowsTheVersion()
        {
            var form = Cloud.Start(platform.WebServer);
            while (Ui.Messages.TryDequeue(out _)) { }
            Ui.Click(form, "tsbAbout_Click");
            Assert.True(Ui.Messages.TryDequeue(out string text));
            Assert.Contains("版本号: 1.0.0", text);
        }
    }
}
