/*
 * Draws one device tile on a Panel. Depending on DeviceType it shows a sensor card (temperature,
 * humidity, light, serial, time, battery and signal icons), a horizontal percentage bar, or a
 * switch icon. Painting happens in DrawValue, which reads only the fields set by UpdateData (from
 * a DataRow), Update and UpdateDevice. Update and UpdateDevice call Refresh; UpdateData only
 * changes the fields. Hover, click and Selected change RoundBackColor and repaint, and SizeChanged
 * replaces ValueFont so the value text follows the control height.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace GreenhouseManager
{
    public partial class DetectorControl : Panel
    {
        public uint DeviceId;
        public string SerialNum = "";
        /// <summary>
        /// Chooses the branch taken in both DrawValue and UpdateData. A value matching none of the
        /// three cases draws only the frame and name, and UpdateData leaves everything unchanged.
        /// </summary>
        public int DeviceType;

        public string DeviceName;
        private int Index;
        private string TempString = "-.-";
        private string HumiString = "-.-";
        private string LightString="-.-";
        private string UpdateTime = "-/- -:-";
        /// <summary>
        /// Index into imageListBatt: 0 to 5 are battery levels and 6 is the plug icon.
        /// </summary>
        private int PowerIndex;
        /// <summary>
        /// Index into imageListSig, 0 to 5.
        /// </summary>
        private int SigIndex;
        /// <summary>
        /// -1 draws the unknown icon, 0 draws off, and any positive value draws on.
        /// </summary>
        private int SwitchStatus = -1;
        /// <summary>
        /// -1 draws an empty grey bar; 0 to 100 draws a filled percentage bar.
        /// </summary>
        private int SlideValue = -1;

        public Color DM_DownColor = Color.FromArgb(160, 215, 245);    //按下
        public Color DM_MoveColor = Color.FromArgb(220, 235, 245);  //悬浮
        public Color DM_NormalColor = SystemColors.Control;  //常态

        public int DM_Radius = 4;     //角度
            
        private Color RoundBackColor = SystemColors.Control;    //当前控件背景色
        private Font ValueFont;
        private Brush ValueBrushSel = Brushes.AliceBlue;
        private Brush ValueBrushUnsel = Brushes.RoyalBlue;
        private bool isSelected = false;

        public DetectorControl()
        {

            InitializeComponent();
            // Index still holds its default 0 here, so the initial name is "0号设备". The font size
            // comes from the current height: a height of 100 gives about 22.6.
            ValueFont = new Font("微软雅黑", this.Height / 3.5F - 6);
            DeviceName = Index.ToString() + "号设备";
            this.Dock = DockStyle.Fill;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Paint += new System.Windows.Forms.PaintEventHandler(DrawValue);
            this.Refresh();
        }

        //是否被选中
        public bool Selected
        {
            get { return isSelected; }
            // Selecting picks DM_DownColor and deselecting picks DM_NormalColor. Both repaint
            // immediately.
            set { isSelected = value; if (value) { RoundBackColor = DM_DownColor; } else { RoundBackColor = DM_NormalColor; } this.Refresh(); }
        }

        private void DrawValue(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            // Fill and border share one rectangle inset by Padding. The width and height are
            // reduced by 1 so the right and bottom border lines stay inside the client area.
            using (Brush backBrush = new SolidBrush(RoundBackColor))
                g.FillRectangle(backBrush, new Rectangle(this.Padding.Left, this.Padding.Top, this.Width - this.Padding.Left - this.Padding.Right - 1, this.Height - this.Padding.Top - this.Padding.Bottom - 1));
            g.DrawRectangle(Pens.LightGray, new Rectangle(this.Padding.Left, this.Padding.Top, this.Width - this.Padding.Left - this.Padding.Right - 1, this.Height - this.Padding.Top - this.Padding.Bottom - 1));
            g.DrawString(DeviceName, this.Font, Brushes.Black, 4, 4);

            switch (DeviceType)
            {
                case (int)hall.Device.DeviceType.Detector:
                    // Captions are centred on 15%, 45% and 80% of the width by subtracting half
                    // their measured width.
                    g.DrawString("温度(℃)", this.Font, Brushes.Black, this.Padding.Left + this.Width * 0.15F - g.MeasureString("温度(℃)", this.Font).Width / 2, this.Height / 4 + 3);
                    g.DrawString("湿度(%Rh)", this.Font, Brushes.Black, this.Padding.Left + this.Width * 0.45F - g.MeasureString("湿度(%Rh)", this.Font).Width / 2, this.Height / 4 + 3);
                    g.DrawString("光照(Lux)", this.Font, Brushes.Black, this.Padding.Left + this.Width * 0.80F - g.MeasureString("光照(Lux)", this.Font).Width / 2, this.Height / 4 + 3);


                    Brush ValueBrush = isSelected ? ValueBrushSel : ValueBrushUnsel;
                    // Values are right-aligned to 30% and 60% of the width, and to the right
                    // padding edge, by subtracting their full measured width.
                    g.DrawString(TempString, ValueFont, ValueBrush, this.Padding.Left + this.Width * 0.3F - g.MeasureString(TempString, ValueFont).Width, this.Height * 2 / 5 + 3);
                    g.DrawString(HumiString, ValueFont, ValueBrush, this.Padding.Left + this.Width * 0.6F - g.MeasureString(HumiString, ValueFont).Width, this.Height * 2 / 5 + 3);
                    g.DrawString(LightString, ValueFont, ValueBrush, this.Width - this.Padding.Right - g.MeasureString(LightString, ValueFont).Width, this.Height * 2 /5 + 3);

                    g.DrawString("SN:" + SerialNum, this.Font, Brushes.Black, this.Padding.Left + 3, this.Height * 4 / 5+3);
                    g.DrawString(UpdateTime, this.Font, Brushes.Black, this.Width - this.Padding.Right - g.MeasureString(UpdateTime, this.Font).Width, this.Height * 4 / 5 + 3);
                    // The battery icon sits 32 px from the right edge; the signal icon sits a
                    // further 35 px to its left.
                    g.DrawImage(imageListBatt.Images[PowerIndex], this.Width - 32, 3);
                    g.DrawImage(imageListSig.Images[SigIndex], this.Width - 32 - 32 - 3, 3);
                    break;
                case (int)hall.Device.DeviceType.Slide:

                    // The bar spans Width-40 with 20 px margins, using integer arithmetic. With
                    // width 240 and value 25, the dark part is 200*25/100 = 50 px, and the light
                    // part starts at x = 70 and is 150 px wide.
                    if (SlideValue >= 0 && SlideValue <= 100)
                    {
                        //绘制指示滚动条
                        g.FillRectangle(Brushes.SteelBlue, 20, (this.Height - 16) / 2, (this.Width - 40) * SlideValue / 100, 16);
                        g.FillRectangle(Brushes.LightBlue, 20 + (this.Width - 40) * SlideValue / 100, (this.Height - 16) / 2, (this.Width - 40) * (100-SlideValue) / 100, 16);
                        g.DrawString(SlideValue.ToString() + "%", this.Font, Brushes.White, this.Width / 2 - 10, (this.Height - 12) / 2);
                    }
                    else
                    {
                        g.FillRectangle(Brushes.LightGray, 20,(this.Height - 16) / 2, this.Width - 40, 16);
                    }

                    break;
                case (int)hall.Device.DeviceType.Switch:
                    // Picks the switch image by status: 1 is on, 0 is off, 2 is unknown.
                    if (SwitchStatus > 0)
                        g.DrawImage(imageListSwitch.Images[1], this.Width / 2 - 36, (this.Height - 16) / 2);
                    else if (SwitchStatus == 0)
                        g.DrawImage(imageListSwitch.Images[0], this.Width / 2 - 36, (this.Height - 16) / 2);
                    else
                        g.DrawImage(imageListSwitch.Images[2], this.Width / 2 - 36, (this.Height - 16) / 2);
                    break;
            }
        }

        private void DetectorControl_MouseEnter(object sender, EventArgs e)
        {
            // The hover colour is applied whether or not the tile is selected.
            RoundBackColor = DM_MoveColor;
            this.Refresh();
        }

        private void DetectorControl_MouseLeave(object sender, EventArgs e)
        {
            // Restores the colour that matches the Selected state, undoing the hover colour.
            if (!isSelected)
            {
                RoundBackColor = DM_NormalColor;
            }
            else
            {
                RoundBackColor = DM_DownColor;
            }
            this.Refresh();
        }

        private void DetectorControl_Click(object sender, EventArgs e)
        {
            // Only the colour changes; isSelected stays as it was. A later MouseLeave therefore
            // returns to the normal colour unless Selected was set to true.
            RoundBackColor = DM_DownColor;
            this.Refresh();
        }

        /// <summary>
        /// For Detector, dr must not be null and must hold Valid, LogTime, Name, Temp, Humi, Light,
        /// Power and RSSI with exactly the cast types, because each cast unboxes. Switch and Slide
        /// accept a null row.
        /// </summary>
        public void UpdateData(DataRow dr)
        {
            this.SuspendLayout();
            switch(DeviceType)
            {
                case (int)hall.Device.DeviceType.Detector: //温湿度、光照
                    {
                        // Placeholders and zero icon indexes are set first, so a row with Valid
                        // equal to 0 shows dashes instead of stale readings.
                        TempString = "--.-";
                        HumiString = "--.-";
                        LightString = "-----";
                        UpdateTime = "--:--";
                        PowerIndex = 0;
                        SigIndex = 0;
                        if ((int)dr["Valid"] != 0)
                        {

                            UpdateTime = ((DateTime)dr["LogTime"]).ToShortTimeString();
                            DeviceName = (string)dr["Name"];
                            TempString = ((double)dr["Temp"]).ToString("f1");
                            HumiString = ((double)dr["Humi"]).ToString("f1");
                            LightString = ((int)dr["Light"]).ToString();
                            double v = (double)dr["Power"];
                            int s = (int)dr["RSSI"];
                            // Voltage picks the battery icon. For example, 8.5 fails the 8.6 test
                            // but passes 8.4, giving 3. Anything at or below 5.5 gives 6, the plug
                            // icon.
                            if (v > 5.5)
                            {
                                if (v > 8.8)
                                    PowerIndex = 5;
                                else if (v > 8.6)
                                    PowerIndex = 4;
                                else if (v > 8.4)
                                    PowerIndex = 3;
                                else if (v > 8.2)
                                    PowerIndex = 2;
                                else
                                    PowerIndex = 1;
                            }
                            else
                            {
                                PowerIndex = 6;
                            }


                            // RSSI picks the signal icon. For example, -85 fails the -80 test but
                            // passes -90, giving 3. Anything at or below -100 gives 1.
                            if (s > -70)
                                SigIndex = 5;
                            else if (s > -80)
                                SigIndex = 4;
                            else if (s > -90)
                                SigIndex = 3;
                            else if (s > -100)
                                SigIndex = 2;
                            else
                                SigIndex = 1; 
                        }
                        break;
                    }
                case (int)hall.Device.DeviceType.Switch: //开关
                    {
                        // A null row or a DBNull status falls back to -1, the unknown icon.
                        if (dr != null && !dr.IsNull("status"))
                            SwitchStatus = (int)dr["status"];
                        else
                            SwitchStatus = -1;

                        break; 
                    }
                case (int)hall.Device.DeviceType.Slide: //滚动条
                    {
                        // A null row or a DBNull value falls back to -1, which draws the grey bar.
                        if (dr != null && !dr.IsNull("value"))
                            SlideValue = (int)dr["value"];
                        else
                            SlideValue = -1;

                        break;
                    }

            }
            
            this.ResumeLayout(true);
        }

        /// <summary>
        /// Forces the Detector type and resets all readings and icons to placeholders before
        /// repainting.
        /// </summary>
        public void Update(UInt32 did, string newName, string newSerial)
        {
            DeviceId = did;
            DeviceType = (int)hall.Device.DeviceType.Detector;
            this.DeviceName = newName;
            // An empty serial keeps the previous SerialNum. Otherwise 12 characters are taken
            // starting at index 8, so newSerial needs at least 20 characters.
            if (newSerial != "")
            {
                SerialNum = newSerial.Substring(8, 12);
            }
            TempString = "-.-";
            HumiString = "-.-";
            LightString = "-.-";
            UpdateTime = "-/- -:-";
            PowerIndex = 0;
            SigIndex = 0;
            this.Refresh();
        }

        /// <summary>
        /// Changes identity and type but leaves earlier readings, switch status and slide value as
        /// they were.
        /// </summary>
        public void UpdateDevice(UInt32 did, string name, int type)
        {
            DeviceId = did;
            this.DeviceName = name;
            DeviceType = type;
            this.Refresh();
        }

        //调整显示参数
        private void DetectorControl_SizeChanged(object sender, EventArgs e)
        {
            // The old font is disposed before it is replaced. The new size uses integer division:
            // a height of 100 gives 100/4-3 = 22, and heights under 16 use 4.
            ValueFont.Dispose();
            ValueFont = new Font("微软雅黑", this.Height >= 16 ? this.Height / 4-3 : 4);
        }

    }
}
