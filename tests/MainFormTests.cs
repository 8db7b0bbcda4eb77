/*
 * Runs the real main form against a GreenhouseServer on a free loopback port. The server is loaded
 * fresh from greenhouse.json for each test, so commands sent in one test are not seen in another.
 * Parallel runs are disabled because every test builds a form and a listener. Static helpers read
 * private fields and raise protected handlers by reflection; DetectorTests reuses them.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using GreenhouseServer;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GreenhouseManager.Tests
{
    // 主窗体对着本机空闲端口上的服务器替身运行，每个测试一个新的服务器状态
    public class MainFormTests : IDisposable
    {
        private readonly string url;
        private readonly MainForm form;
        private readonly DetectorListView detectors, devices;

        public MainFormTests()
        {
            // Binding to port 0 lets the system choose a free port. It is read and then released
            // so the server can listen on it.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            url = "http://127.0.0.1:" + ((IPEndPoint)free.LocalEndpoint).Port + "/";
            free.Stop();
            new Server("greenhouse.json", url).Start();
            form = new MainForm(url);
            // Showing the form matters because a control's Visible reads false while its parent is
            // hidden.
            form.Show();
            detectors = Get<DetectorListView>(form, "detectorListView");
            devices = Get<DetectorListView>(form, "deviceListView");
        }

        public void Dispose()
        {
            form.Dispose();
        }

        /// <summary>
        /// Looks the field up on the runtime type only. A missing name gives a
        /// NullReferenceException, and private fields declared on a base class are not found with
        /// these flags.
        /// </summary>
        internal static T Get<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);
        }

        internal static void Raise(Control c, string handler, EventArgs e)
        {
            // The method is looked up on Control, but Invoke dispatches virtually, so a derived
            // control's override is the one that runs.
            typeof(Control).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { e });
        }

        internal static void Click(Control c)
        {
            Raise(c, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
        }

        [Fact]
        public void StartFillsBothGridsFromTheServer()
        {
            // The data file has four sensors, and on the device grid four sensor tiles, eight
            // switches from index 4 (first id 2001) and a slider at 12. Tile 13 lies under the
            // slider's second column.
            Assert.Equal(16, detectors.Items.Count);
            Assert.Equal(new[] { true, true, true, true, false }, detectors.Items.GetRange(0, 5).ConvertAll(t => t.Visible));
            Assert.Equal("2号棚", detectors.Items[1].DeviceName);
            Assert.Equal(32, devices.Items.Count);
            Assert.Equal(new[] { 0, 0, 0, 0, 2, 2, 2, 2, 2, 2, 2, 2, 3 }, devices.Items.GetRange(0, 13).ConvertAll(t => t.DeviceType));
            Assert.Equal(2001u, devices.Items[4].DeviceId);
            Assert.False(devices.Items[13].Visible);
        }

        [Fact]
        public void SensorTilesShowTheLatestReadings()
        {
            DetectorControl tile = detectors.Items[0];
            // The stored Unix time shows as the local short time, and sensor 3's tile shows the
            // temperature placeholder.
            Assert.Equal(new object[] { "23.5", "61.2", "12800", "A00000000001", 3, 4 },
                new object[] { Get<string>(tile, "TempString"), Get<string>(tile, "HumiString"), Get<string>(tile, "LightString"), tile.SerialNum, Get<int>(tile, "PowerIndex"), Get<int>(tile, "SigIndex") });
            Assert.Equal(new DateTime(2025, 12, 16, 8, 30, 0).ToLocalTime().ToShortTimeString(), Get<string>(tile, "UpdateTime"));
            Assert.Equal("--.-", Get<string>(detectors.Items[3], "TempString"));
            // Device tile 1 is a sensor tile, filled by matching its id against the reading dids.
            Assert.Equal("21.8", Get<string>(devices.Items[1], "TempString"));
        }

        [Fact]
        public void TheTimerFetchesStatesAgain()
        {
            // A command posted straight to the server is not seen until the next fetch. Calling
            // the tick handler does what the 5-second timer would.
            new WebClient().UploadString(url + "control", "{\"did\":2002,\"type\":2,\"cmd\":0,\"value\":65535,\"remark\":\"\"}");
            Assert.Equal(0, Get<int>(devices.Items[5], "SwitchStatus"));
            Assert.True(Get<Timer>(form, "timerRefresh").Enabled);
            typeof(MainForm).GetMethod("timerRefresh_Tick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
            Assert.Equal(1, Get<int>(devices.Items[5], "SwitchStatus"));
        }

        [Fact]
        public void ClickingASensorSelectsItAlone()
        {
            int changed = 0;
            // Two clicks raise Selection_Changed twice and leave only the last tile selected.
            detectors.Selection_Changed += (s, e) => changed++;
            Click(detectors.Items[0]);
            Click(detectors.Items[2]);
            Assert.Equal(2, detectors.SelectIndex);
            Assert.Equal(new[] { false, false, true, false }, detectors.Items.GetRange(0, 4).ConvertAll(t => t.Selected));
            Assert.Equal(2, changed);
        }

        [Fact]
        public void TheSwitchMenuCommandsTheServerAndShowsItsState()
        {
            DetectorControl tile = devices.Items[4];
            Click(tile);
            // Clicking a switch tile records its index and opens the switch menu. The server
            // numbers each command, so the first one carries ctrlId 1 and a timed open reads
            // status 1.
            Assert.Equal(4, devices.OperatingIndex);
            Assert.True(Get<ContextMenuStrip>(devices, "contextMenuStripSwitch").Visible);
            Get<ToolStripMenuItem>(devices, "一分钟ToolStripMenuItem").PerformClick();
            Assert.Equal(1, Get<int>(tile, "SwitchStatus"));
            Assert.Contains("{\"ctrlId\":1,\"did\":2001,\"status\":1}", new WebClient().DownloadString(url + "switches"));
            Get<ToolStripMenuItem>(devices, "关闭ToolStripMenuItem").PerformClick();
            Assert.Equal(0, Get<int>(tile, "SwitchStatus"));
        }

        [Fact]
        public void TheSwitchMenuSendsNothingOutsideTiles4To11()
        {
            foreach (int index in new[] { 3, 12 })
            {
                // Tiles 3 and 12 are given switch 2002 and clicked, yet the server still reports
                // ctrlId 0 and status 0. The menu sends nothing for them.
                devices.Items[index].UpdateDevice(2002, "x", 2);
                Click(devices.Items[index]);
                Assert.Equal(index, devices.OperatingIndex);
                Get<ToolStripMenuItem>(devices, "常开ToolStripMenuItem").PerformClick();
            }
            Assert.Contains("{\"ctrlId\":0,\"did\":2002,\"status\":0}", new WebClient().DownloadString(url + "switches"));
        }

        [Fact]
        public void TheSliderSpansTwoColumnsAndOpensItsMenu()
        {
            DetectorControl tile = devices.Items[12];
            // The slider value 40 comes from the data file; slider tiles span two columns and open
            // their own menu.
            Assert.Equal(40, Get<int>(tile, "SlideValue"));
            Assert.Equal(2, Get<TableLayoutPanel>(devices, "tableLayoutPanel1").GetColumnSpan(tile));
            Click(tile);
            Assert.Equal(12, devices.OperatingIndex);
            Assert.True(Get<ContextMenuStrip>(devices, "contextMenuStripSlider").Visible);
        }
    }
}
