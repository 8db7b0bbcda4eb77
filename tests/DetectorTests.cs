/*
 * Drives DetectorListView and DetectorControl with no server. It checks how the grid shape follows
 * the lists given, how tiles are placed and hidden, and the hover and click colours. It also
 * checks how sensor rows map to battery and signal bands and placeholders, and how switch and
 * slider rows or their absence set the shown state. Private fields are read by name through the
 * shared Get helper.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Xunit;
using static GreenhouseManager.Tests.MainFormTests;

namespace GreenhouseManager.Tests
{
    public class DetectorTests
    {
        /// <summary>
        /// Takes pairs of index and type. Each id is 100 plus the pair's offset in the array, so
        /// the second pair gets 102.
        /// </summary>
        private static List<Device> Devices(params int[] indexAndType)
        {
            List<Device> list = new List<Device>();
            for (int i = 0; i < indexAndType.Length; i += 2)
                list.Add(new Device { index = indexAndType[i], id = (uint)(100 + i), name = "d" + i, type = indexAndType[i + 1] });
            return list;
        }

        [Fact]
        public void SetDeviceListPicksTheLayoutFromTheLists()
        {
            DetectorListView view = new DetectorListView();
            TableLayoutPanel grid = Get<TableLayoutPanel>(view, "tableLayoutPanel1");
            List<Detector> detectors = new List<Detector> { new Detector() };
            // Devices alone give 32 tiles in a 4×8 grid, sensors alone 16 in 2×8, and both lists
            // together 4 tiles in 2×2.
            view.SetDeviceList(null, Devices(0, 2));
            Assert.Equal(new[] { 32, 4, 8 }, new[] { view.Items.Count, grid.ColumnCount, grid.RowCount });
            view.SetDeviceList(detectors, null);
            Assert.Equal(new[] { 16, 2, 8 }, new[] { view.Items.Count, grid.ColumnCount, grid.RowCount });
            view.SetDeviceList(detectors, Devices(0, 2));
            Assert.Equal(new[] { 4, 2, 2 }, new[] { view.Items.Count, grid.ColumnCount, grid.RowCount });
            // Rebuilding replaces the old tiles, so the grid holds exactly the four current ones.
            Assert.Equal(4, grid.Controls.Count);
        }

        [Fact]
        public void SetDetectorListHidesTilesPastTheList()
        {
            DetectorListView view = new DetectorListView();
            List<Detector> detectors = new List<Detector> { new Detector { did = 7, dname = "a", dserial = "" }, new Detector { did = 8, dname = "b", dserial = "" } };
            view.SetDeviceList(detectors, null);
            // Tile i takes sensor i's did. Every tile past the list's end is hidden, down to the
            // last tile.
            view.SetDetectorList(detectors);
            Assert.Equal(new[] { true, true, false, false }, view.Items.GetRange(0, 4).ConvertAll(t => t.Visible));
            Assert.Equal(8u, view.Items[1].DeviceId);
            Assert.False(view.Items[15].Visible);
        }

        [Fact]
        public void SetDeviceListPlacesDevicesByIndex()
        {
            DetectorListView view = new DetectorListView();
            view.SetDeviceList(null, Devices(0, 2));
            // The one-argument overload puts each device at its own index rather than in list
            // order.
            view.SetDeviceList(Devices(6, 2, 2, 3));
            Assert.Equal(2, view.Items[6].DeviceType);
            Assert.Equal(3, view.Items[2].DeviceType);
            Assert.Equal(2, Get<TableLayoutPanel>(view, "tableLayoutPanel1").GetColumnSpan(view.Items[2]));
            // Tile 3 is hidden under the two-column slider at 2. Tiles after the last placed
            // device (7 through 31) are hidden, while empty tiles before it (0, 1, 4, 5) stay
            // visible.
            Assert.Equal(new[] { true, true, true, false, true, true, true, false }, view.Items.GetRange(0, 8).ConvertAll(t => t.Visible));
            Assert.False(view.Items[31].Visible);
        }

        [Fact]
        public void HoverAndClickTintTheTile()
        {
            DetectorControl tile = new DetectorControl();
            Raise(tile, "OnMouseEnter", EventArgs.Empty);
            // A click alone tints the tile but leaves Selected false. A selected tile keeps the
            // down colour after the mouse leaves.
            Assert.Equal(tile.DM_MoveColor, Get<Color>(tile, "RoundBackColor"));
            Raise(tile, "OnClick", EventArgs.Empty);
            Assert.Equal(tile.DM_DownColor, Get<Color>(tile, "RoundBackColor"));
            Assert.False(tile.Selected);
            Raise(tile, "OnMouseLeave", EventArgs.Empty);
            Assert.Equal(tile.DM_NormalColor, Get<Color>(tile, "RoundBackColor"));
            tile.Selected = true;
            Raise(tile, "OnMouseEnter", EventArgs.Empty);
            Raise(tile, "OnMouseLeave", EventArgs.Empty);
            Assert.Equal(tile.DM_DownColor, Get<Color>(tile, "RoundBackColor"));
        }

        [Fact]
        public void PowerAndSignalFallInTheirBands()
        {
            DetectorDataTable table = new DetectorDataTable("t");
            DetectorControl tile = new DetectorControl();
            // Sample battery voltages and the index each must give: 5.5 gives 6, 5.6 and 8.2 give
            // 1, and 8.4 to 8.9 give 2 to 5.
            double[] volts = { 5.5, 5.6, 8.2, 8.4, 8.6, 8.8, 8.9 };
            int[] power = { 6, 1, 1, 2, 3, 4, 5 };
            for (int i = 0; i < volts.Length; i++)
            {
                tile.UpdateData(table.Rows.Add(1, DateTime.Now, "n", 20.0, 50.0, 100, volts[i], -50));
                Assert.Equal(power[i], Get<int>(tile, "PowerIndex"));
            }
            // Signal bands: -69 gives 5, and each step down to -70, -80, -90 and -100 lowers it by
            // one, to 1.
            int[] rssi = { -69, -70, -80, -90, -100 };
            for (int i = 0; i < rssi.Length; i++)
            {
                tile.UpdateData(table.Rows.Add(1, DateTime.Now, "n", 20.0, 50.0, 100, 9.0, rssi[i]));
                Assert.Equal(5 - i, Get<int>(tile, "SigIndex"));
            }
            // 无效读数用占位符取代旧值
            tile.UpdateData(table.Rows.Add(0, DateTime.Now, "m", 20.0, 50.0, 100, 9.0, -50));
            // An invalid row puts placeholders in the text, zeroes both indices and keeps the name
            // from the last valid row ("n", not "m").
            Assert.Equal(new object[] { "--.-", "-----", 0, 0, "n" },
                new object[] { Get<string>(tile, "TempString"), Get<string>(tile, "LightString"), Get<int>(tile, "PowerIndex"), Get<int>(tile, "SigIndex"), tile.DeviceName });
        }

        [Fact]
        public void SwitchAndSliderRowsAndNoRowGivingUnknown()
        {
            DetectorControl tile = new DetectorControl();
            // Rows are (x, did, value). A DBNull value or a null row both show -1, replacing any
            // earlier state, for switches and sliders alike.
            tile.UpdateDevice(1, "s", 2);
            tile.UpdateData(new embSwitchDataTable().Rows.Add(0, 1, 1));
            Assert.Equal(1, Get<int>(tile, "SwitchStatus"));
            tile.UpdateData(new embSwitchDataTable().Rows.Add(0, 1, DBNull.Value));
            Assert.Equal(-1, Get<int>(tile, "SwitchStatus"));
            tile.UpdateData(new embSwitchDataTable().Rows.Add(0, 1, 1));
            tile.UpdateData(null);
            Assert.Equal(-1, Get<int>(tile, "SwitchStatus"));
            tile.UpdateDevice(2, "v", 3);
            tile.UpdateData(new embSlideDataTable().Rows.Add(0, 2, 70));
            Assert.Equal(70, Get<int>(tile, "SlideValue"));
            tile.UpdateData(new embSlideDataTable().Rows.Add(0, 2, DBNull.Value));
            Assert.Equal(-1, Get<int>(tile, "SlideValue"));
            tile.UpdateData(new embSlideDataTable().Rows.Add(0, 2, 70));
            tile.UpdateData(null);
            Assert.Equal(-1, Get<int>(tile, "SlideValue"));
        }
    }
}
