namespace GreenhouseManager
{
    partial class DetectorControl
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

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DetectorControl));
            this.imageListBatt = new System.Windows.Forms.ImageList(this.components);
            this.imageListSig = new System.Windows.Forms.ImageList(this.components);
            this.imageListSwitch = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // imageListBatt
            // 
            this.imageListBatt.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListBatt.ImageStream")));
            this.imageListBatt.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListBatt.Images.SetKeyName(0, "batt-0.png");
            this.imageListBatt.Images.SetKeyName(1, "batt-1.png");
            this.imageListBatt.Images.SetKeyName(2, "batt-2.png");
            this.imageListBatt.Images.SetKeyName(3, "batt-3.png");
            this.imageListBatt.Images.SetKeyName(4, "batt-4.png");
            this.imageListBatt.Images.SetKeyName(5, "batt-5.png");
            this.imageListBatt.Images.SetKeyName(6, "plug-0.png");
            // 
            // imageListSig
            // 
            this.imageListSig.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListSig.ImageStream")));
            this.imageListSig.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListSig.Images.SetKeyName(0, "sig-0.png");
            this.imageListSig.Images.SetKeyName(1, "sig-1.png");
            this.imageListSig.Images.SetKeyName(2, "sig-2.png");
            this.imageListSig.Images.SetKeyName(3, "sig-3.png");
            this.imageListSig.Images.SetKeyName(4, "sig-4.png");
            this.imageListSig.Images.SetKeyName(5, "sig-5.png");
            // 
            // imageListSwitch
            // 
            this.imageListSwitch.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListSwitch.ImageStream")));
            this.imageListSwitch.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListSwitch.Images.SetKeyName(0, "switch_off.png");
            this.imageListSwitch.Images.SetKeyName(1, "switch_on.png");
            this.imageListSwitch.Images.SetKeyName(2, "switch_unknown.png");
            // 
            // DetectorControl
            // 
            this.SizeChanged += new System.EventHandler(this.DetectorControl_SizeChanged);
            this.Click += new System.EventHandler(this.DetectorControl_Click);
            this.MouseEnter += new System.EventHandler(this.DetectorControl_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.DetectorControl_MouseLeave);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ImageList imageListBatt;
        private System.Windows.Forms.ImageList imageListSig;
        private System.Windows.Forms.ImageList imageListSwitch;
    }
}
