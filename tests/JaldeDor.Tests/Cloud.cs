/*
 * Provides a running IotPlatform process and a cloud tool window pointed at it. PlatformFixture
 * picks a free loopback port, starts IotPlatform.exe under mono with a fixed key pair and the
 * broker address, and blocks until the process prints its listening line. Cloud.Start saves one
 * access key with that same pair and address, then opens the tool's main form. Test
 * parallelization is switched off for the whole assembly.
 */
extern alias cloud;
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Xunit;
using AccessKey = cloud::JaldeDor.AccessKey;
using AccessKeys = cloud::JaldeDor.AccessKeys;
using CloudForm = cloud::JaldeDor.frmMain;
using WeldaVo = cloud::JaldeDor.IoT.WeldaVo;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace JaldeDor.Tests
{
    /// <summary>
    /// The platform stand-in (stubs/IotPlatform) on a free loopback port, with the broker on
    /// 127.0.0.1:1883, for the tests of one class.
    /// </summary>
    public sealed class PlatformFixture : IDisposable
    {
        public const string KeyId = "test-key-id", KeySecret = "test-key-secret";
        private readonly Process process;
        public string WebServer { get; }

        public PlatformFixture()
        {
            // Port 0 makes the OS choose a free port, which is read back and released again so the
            // IotPlatform process can bind it.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            WebServer = "127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            process = Process.Start(new ProcessStartInfo("mono",
                $"\"{Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "IotPlatform.exe")}\" {WebServer} {KeyId} {KeySecret} 127.0.0.1:1883")
            { UseShellExecute = false, RedirectStandardOutput = true });
            while (!process.StandardOutput.ReadLine().Contains("listening")) { }
        }

        public WeldaVo Client(string secret = KeySecret) => new WeldaVo(WebServer, KeyId, secret);

        public void Dispose()
        {
            // Kill throws InvalidOperationException when the process has already exited, and that
            // case is ignored.
            try { process.Kill(); } catch (InvalidOperationException) { }
        }
    }

    /// <summary>Starts the cloud tool with one platform saved, as the platform dialog saves it.</summary>
    public static class Cloud
    {
        public static CloudForm Start(string webServer)
        {
            string home = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", home);
            var keys = new AccessKeys();
            // The key's web server is the fixture's address and its id and secret are the pair
            // passed on the IotPlatform command line, so the tool's signed requests pass that
            // process's HMAC check.
            keys.lstKeys.Add(new AccessKey("测试平台", PlatformFixture.KeyId, PlatformFixture.KeySecret, "k" + Guid.NewGuid().ToString("N").Substring(0, 8), webServer, "test"));
            Assert.True(keys.Save(""));
            return Ui.Start(() => new CloudForm());
        }
    }
}
