/*
 * Keeps a two-grid window in step with an HTTP server. The constructor downloads the sensor and
 * device lists once to lay out and fill both grids. RefreshData then refetches readings, switch
 * states and slider states into three DataTables and gives each tile the row for its id. It runs
 * at start, on every timer tick and after each control command. One WebClient and one serializer
 * carry all server traffic.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Net;
using System.Text;
using System.Web.Script.Serialization;
using System.Windows.Forms;

namespace GreenhouseManager
{
    public partial class MainForm : Form
    {
        private readonly string serverUrl;
        private readonly WebClient client = new WebClient { Encoding = Encoding.UTF8 };
        private readonly JavaScriptSerializer json = new JavaScriptSerializer();
        //传感器最新读数，行序与服务器返回的读数列表相同
        private readonly DetectorDataTable detectorData = new DetectorDataTable("Detector");
        private readonly embSwitchDataTable switchData = new embSwitchDataTable();
        private readonly embSlideDataTable slideData = new embSlideDataTable();

        public MainForm(string serverUrl)
        {
            InitializeComponent();
            // Paths are appended straight to serverUrl, so the configured address must end with a
            // slash.
            this.serverUrl = serverUrl;
            //启动时载入传感器和设备列表
            List<Detector> detectors = json.Deserialize<List<Detector>>(client.DownloadString(serverUrl + "detectors"));
            List<Device> devices = json.Deserialize<List<Device>>(client.DownloadString(serverUrl + "devices"));
            // The non-null list picks the layout before filling: sensors alone give 16 tiles in 2
            // columns, devices alone give 32 tiles in 4 columns.
            detectorListView.SetDeviceList(detectors, null);
            detectorListView.SetDetectorList(detectors);
            deviceListView.SetDeviceList(null, devices);
            deviceListView.SetDeviceList(devices);
            RefreshData();
        }

        /// <summary>
        /// 向服务器发送控制命令，随即显示服务器报告的状态
        /// </summary>
        public void SubmitControl(int did, int type, int cmd, int value, string remark)
        {
            // UploadString sends this JSON as a POST, and the refresh right after shows the state
            // the server now reports.
            client.UploadString(serverUrl + "control", json.Serialize(new { did, type, cmd, value, remark }));
            RefreshData();
        }

        private void timerRefresh_Tick(object sender, EventArgs e)
        {
            RefreshData();
        }

        //取最新读数和开关、滑动条状态，更新所有设备块
        private void RefreshData()
        {
            // Only the readings records are returned, because sensor rows are matched by list
            // position rather than by key.
            List<Dictionary<string, object>> readings = Fetch(detectorData, "readings");
            Fetch(switchData, "switches");
            Fetch(slideData, "slides");
            foreach (DetectorListView view in new[] { detectorListView, deviceListView })
            {
                foreach (DetectorControl tile in view.Items)
                {
                    // Tiles of any other type are left unchanged. Rows.Find gives null when no row
                    // has the tile's id, and the tile shows that as unknown.
                    if (tile.DeviceType == (int)hall.Device.DeviceType.Switch)
                        tile.UpdateData(switchData.Rows.Find((int)tile.DeviceId));
                    else if (tile.DeviceType == (int)hall.Device.DeviceType.Slide)
                        tile.UpdateData(slideData.Rows.Find((int)tile.DeviceId));
                    else if (tile.DeviceType == (int)hall.Device.DeviceType.Detector)
                    {
                        //设备列表中的传感器以设备 id 对应传感器 did
                        int i = readings.FindIndex(r => Convert.ToUInt32(r["did"]) == tile.DeviceId);
                        // Row i of detectorData was built from readings record i, so the index
                        // picks the matching row. A sensor with no reading keeps its last display.
                        if (i >= 0)
                            tile.UpdateData(detectorData.Rows[i]);
                    }
                }
            }
            this.Refresh();
        }

        //按列名把服务器返回的记录填入数据表；时间为 Unix 毫秒
        private List<Dictionary<string, object>> Fetch(DataTable table, string path)
        {
            List<Dictionary<string, object>> records = json.Deserialize<List<Dictionary<string, object>>>(client.DownloadString(serverUrl + path));
            table.Clear();
            foreach (Dictionary<string, object> r in records)
            {
                DataRow row = table.NewRow();
                foreach (DataColumn c in table.Columns)
                {
                    object value = r[c.ColumnName];
                    // Every table column must appear in each record, or the dictionary lookup
                    // throws. DateTime columns take Unix milliseconds, so 1000 becomes one second
                    // past the epoch in local time.
                    row[c] = c.DataType == typeof(DateTime) ? DateTimeConverter.ConvertLongToDateTime(Convert.ToInt64(value)) : Convert.ChangeType(value, c.DataType);
                }
                table.Rows.Add(row);
            }
            return records;
        }
    }
}
