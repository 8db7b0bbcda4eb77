namespace GreenhouseManager
{
    partial class MainForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelDetectors = new System.Windows.Forms.Panel();
            this.detectorListView = new GreenhouseManager.DetectorListView();
            this.panelDevices = new System.Windows.Forms.Panel();
            this.deviceListView = new GreenhouseManager.DetectorListView();
            this.timerRefresh = new System.Windows.Forms.Timer(this.components);
            this.panelDetectors.SuspendLayout();
            this.panelDevices.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelDetectors
            // 
            this.panelDetectors.Controls.Add(this.detectorListView);
            this.panelDetectors.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelDetectors.Name = "panelDetectors";
            this.panelDetectors.Size = new System.Drawing.Size(440, 600);
            // 
            // detectorListView
            // 
            this.detectorListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.detectorListView.Name = "detectorListView";
            // 
            // panelDevices
            // 
            this.panelDevices.Controls.Add(this.deviceListView);
            this.panelDevices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDevices.Name = "panelDevices";
            // 
            // deviceListView
            // 
            this.deviceListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.deviceListView.Name = "deviceListView";
            // 
            // timerRefresh
            // 
            this.timerRefresh.Enabled = true;
            this.timerRefresh.Interval = 5000;
            this.timerRefresh.Tick += new System.EventHandler(this.timerRefresh_Tick);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1080, 600);
            this.Controls.Add(this.panelDevices);
            this.Controls.Add(this.panelDetectors);
            this.Name = "MainForm";
            this.Text = "温室管理";
            this.panelDetectors.ResumeLayout(false);
            this.panelDevices.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelDetectors;
        private GreenhouseManager.DetectorListView detectorListView;
        private System.Windows.Forms.Panel panelDevices;
        private GreenhouseManager.DetectorListView deviceListView;
        private System.Windows.Forms.Timer timerRefresh;
    }
}
