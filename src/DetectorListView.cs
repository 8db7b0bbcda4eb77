/*
 * Shows a grid of DetectorControl cells and turns clicks on them into selection changes or
 * remote-control commands. The two-list SetDeviceList picks the grid shape and creates the cells;
 * until it runs, MaxNum is 0 and every other method does nothing. SetDetectorList or the one-list
 * SetDeviceList then fills cells and sets their visibility. A click on a detector cell sets
 * SelectIndex and raises Selection_Changed. A click on a switch or slide cell opens a context menu
 * and stores OperatingIndex, which the switch menu handlers read to send a Beat command through
 * the MainForm two parents up.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DMSkin;
using DMSkin.Metro;
using DMSkin.Metro.Controls;

namespace GreenhouseManager
{
    public partial class DetectorListView : MetroUserControl
    {
        /// <summary>
        /// Number of cells created by the last layout call, and the bound for every loop over
        /// Items.
        /// </summary>
        int MaxNum;

        /// <summary>
        /// Raised by the SelectIndex setter on every assignment, even when the value does not
        /// change.
        /// </summary>
        public EventHandler Selection_Changed;

        //设备选择
        private int iSelectIndex = -1;
        public int SelectIndex
        {
            get { return iSelectIndex; }
            // Marks only the cell at value as selected and clears the rest, so -1 or any value
            // outside 0 to MaxNum-1 clears all of them. Items must hold at least MaxNum cells.
            set
            {
                iSelectIndex = value;
                for (int i = 0; i < MaxNum; i++)
                {
                    if (i == value)
                    {
                        this.Items[i].Selected = true;
                    }
                    else
                    {
                        this.Items[i].Selected = false;
                    }
                }
                if (Selection_Changed != null)
                {
                    Selection_Changed(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// Index of the switch or slide cell whose menu was last opened, or -1 after a detector
        /// click; the menu handlers act on this cell.
        /// </summary>
        public int OperatingIndex = -1;
        /// <summary>
        /// Cells in creation order. An index into this list is the cell index used by SelectIndex,
        /// OperatingIndex and Device.index.
        /// </summary>
        public List<DetectorControl> Items = null;

        public DetectorListView()
        {
            InitializeComponent();
            this.Items = new List<DetectorControl>();
            
        }

        /// <summary>
        /// 设置显示的设备和传感器列表
        /// </summary>
        /// <param name="detectors">传感器列表</param>
        /// <param name="devices">控制器列表</param>
        public void SetDeviceList(List<Detector> detectors, List<Device> devices)
        {
            // Each call starts over: old cells and all row and column styles are dropped before
            // the new shape is built.
            this.Items.Clear();
            this.tableLayoutPanel1.Controls.Clear();
            this.tableLayoutPanel1.ColumnStyles.Clear();
            this.tableLayoutPanel1.RowStyles.Clear();
            //当新列表为空时，判断为传感器
            if (detectors == null || detectors.Count == 0)
            {
                // No detectors: 32 cells in a 4 by 8 grid, whatever the devices list holds.
                this.MaxNum = 32;
                this.tableLayoutPanel1.ColumnCount = 4;
                this.tableLayoutPanel1.RowCount = 8;
            }
            else
            {
                this.tableLayoutPanel1.ColumnCount = 2;
                if (devices == null || devices.Count == 0)
                {
                    // Detectors but no devices: 16 cells, 2 by 8.
                    this.MaxNum = 16;
                    this.tableLayoutPanel1.RowCount = 8;
                }
                else
                {
                    // Both lists non-empty: 4 cells, 2 by 2. Only emptiness matters, not the
                    // lists' contents.
                    this.MaxNum = 4;
                    this.tableLayoutPanel1.RowCount = 2;
                }
                
            }

            for (int i = 0; i < this.tableLayoutPanel1.ColumnCount; i++)
            {
                // Uses integer division: 100 / 4 gives 25 and 100 / 2 gives 50 per column. For 8
                // rows it gives 12 each, totalling 96, but every row gets the same weight.
                this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 100 / this.tableLayoutPanel1.ColumnCount));
            }
            for (int j = 0; j < this.tableLayoutPanel1.RowCount; j++)
            {
                this.tableLayoutPanel1.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Percent, 100 / this.tableLayoutPanel1.RowCount));
            }

            // Every cell subscribes the same handler, which finds the clicked cell by reference in
            // Items.
            for (int i = 0; i < this.MaxNum; i++)
            {
                DetectorControl dev = new DetectorControl();
                dev.MouseClick += Bt_MouseClick;
                this.Items.Add(dev);
                this.tableLayoutPanel1.Controls.Add(dev);
            }

            this.tableLayoutPanel1.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Acts on the clicked cell's DeviceType. Detectors become the selection; switches and
        /// slides open their menu at the pointer, above and to the right; any other type is
        /// ignored.
        /// </summary>
        private void Bt_MouseClick(object sender, MouseEventArgs e)
        {
            for (int i = 0; i < this.MaxNum; i++)
            {
                if (this.Items[i] == sender)
                {
                    if (this.Items[i].DeviceType == (int)hall.Device.DeviceType.Detector)
                    {
                        this.SelectIndex = i;
                        // Resetting to -1 makes the switch menu handlers' range check fail until
                        // another switch or slide is clicked.
                        this.OperatingIndex = -1;
                    }
                    else if (this.Items[i].DeviceType == (int)hall.Device.DeviceType.Switch)
                    {
                        contextMenuStripSwitch.Show(System.Windows.Forms.Control.MousePosition, ToolStripDropDownDirection.AboveRight);
                        this.OperatingIndex = i;
                    }
                    else if (this.Items[i].DeviceType == (int)hall.Device.DeviceType.Slide)
                    {
                        contextMenuStripSlider.Show(System.Windows.Forms.Control.MousePosition, ToolStripDropDownDirection.AboveRight);
                        this.OperatingIndex = i;
                    }
                }
            }
        }

        /// <summary>
        /// 设置显示的传感器列表
        /// </summary>
        /// <param name="dl">传感器信息列表</param>
        public void SetDetectorList(List<Detector> dl)
        {
            // Shows the first dl.Count cells with the entries of dl in list order and hides the
            // rest. Entries past MaxNum are ignored; for example, 20 detectors in a 16-cell grid
            // show only the first 16.
            for (int i = 0; i < this.MaxNum; i++)
            {
                if(i < dl.Count )
                {
                    //更新显示
                    Items[i].Update(dl[i].did, dl[i].dname, dl[i].dserial);
                    //设备可见
                    this.Items[i].Visible = true;
                }
                else
                {
                    this.Items[i].Visible = false;
                }
            }
        }

        /// <summary>
        /// 设置显示的设备列表
        /// </summary>
        /// <param name="dl">设备信息列表</param>
        public void SetDeviceList(List<Device> dl)
        {
            // Each device goes to the cell at its own index, not its list position. Because
            // maxIndex starts at 0, an empty list hides every cell after cell 0 and leaves cell 0
            // as it was.
            int maxIndex = 0;
            foreach (Device d in dl)
            {
                this.Items[d.index].Visible = true;
                this.Items[d.index].UpdateDevice(d.id, d.name, d.type);
                //滑动条跨两列
                if (d.type == (int)hall.Device.GroupOrDetectorType.SlideGroup)
                {
                    // A slide group spans two columns and hides the following cell, so d.index + 1
                    // must also lie inside Items.
                    this.tableLayoutPanel1.SetColumnSpan(this.Items[d.index], 2);
                    this.Items[d.index + 1].Visible = false;
                }

                if (maxIndex < d.index)
                {
                    maxIndex = d.index;
                }
            }
            // Only cells after the highest index are hidden. A lower cell that no device names
            // keeps its earlier visibility.
            for (int i = maxIndex + 1; i < MaxNum; i++)
            {
                this.Items[i].Visible = false;
            }
        }

        private void contextMenuStripSwitch_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        private void toolStripMenuItem9_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Commands are sent only when OperatingIndex is 4 to 11, so -1 does nothing. The value
        /// passed rises at 60 per minute of the menu label: 60, then 300, 600, 1800 and 3600 in the
        /// later handlers. The cast needs a MainForm exactly two parents up, or it throws.
        /// </summary>
        private void 一分钟ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (OperatingIndex > 3 && OperatingIndex < 12)
            {
                ((MainForm)this.Parent.Parent).SubmitControl((int)this.Items[OperatingIndex].DeviceId, this.Items[OperatingIndex].DeviceType, (int)hall.Device.RemoteControlCommand.Beat, 60, "remark");
            }
        }

        private void 五分钟ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (OperatingIndex > 3 && OperatingIndex < 12)
            {
                ((MainForm)this.Parent.Parent).SubmitControl((int)this.Items[OperatingIndex].DeviceId, this.Items[OperatingIndex].DeviceType, (int)hall.Device.RemoteControlCommand.Beat, 300, "remark");
            }
        }

        private void 十分钟ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (OperatingIndex > 3 && OperatingIndex < 12)
            {
                ((MainForm)this.Parent.Parent).SubmitControl((int)this.Items[OperatingIndex].DeviceId, this.Items[OperatingIndex].DeviceType, (int)hall.Device.RemoteControlCommand.Beat, 300 * 2, "remark");
            }
        }

        private void 三十分钟ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (OperatingIndex > 3 && OperatingIndex < 12)
            {
                ((MainForm)this.Parent.Parent).SubmitControl((int)this.Items[OperatingIndex].DeviceId, this.Items[OperatingIndex].DeviceType, (int)hall.Device.RemoteControlCommand.Beat, 300 * 6, "remark");
            }
        }

        private void 小时ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (OperatingIndex > 3 && OperatingIndex < 12)
            {
                ((MainForm)this.Parent.Parent).SubmitControl((int)this.Items[OperatingIndex].DeviceId, this.Items[OperatingIndex].DeviceType, (int)hall.Device.RemoteControlCommand.Beat, 300 * 12, "remark");
            }
        }

        private void 常开ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Open and close reuse the Beat command, passing a Commands value where the timed
            // entries pass a duration.
            if (OperatingIndex > 3 && OperatingIndex < 12)
            {
                ((MainForm)this.Parent.Parent).SubmitControl((int)this.Items[OperatingIndex].DeviceId, this.Items[OperatingIndex].DeviceType, (int)hall.Device.RemoteControlCommand.Beat, (int)hall.Device.Commands.RemoteOpen, "remark");
            }
        }

        private void 关闭ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (OperatingIndex > 3 && OperatingIndex < 12)
            {
                ((MainForm)this.Parent.Parent).SubmitControl((int)this.Items[OperatingIndex].DeviceId, this.Items[OperatingIndex].DeviceType, (int)hall.Device.RemoteControlCommand.Beat, (int)hall.Device.Commands.RemoteClose, "remark");
            }
        }

        /// <summary>
        /// 修正控制组件闪烁
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // AND with the complement clears only this style bit and keeps every other style
                // the base class set.
                cp.Style = cp.Style & ~0x02000000; // Turn off WS_CLIPCHILDREN
                return cp;
            }
        }
    }
}
