namespace GreenhouseManager
{
    partial class DetectorListView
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
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.contextMenuStripSwitch = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.一分钟ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.五分钟ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.十分钟ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.三十分钟ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.小时ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.常开ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.关闭ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.自定义ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripSeparator();
            this.设置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripSlider = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            this.停止ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem12 = new System.Windows.Forms.ToolStripSeparator();
            this.设置ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripSwitch.SuspendLayout();
            this.contextMenuStripSlider.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.SystemColors.Control;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 339F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(342, 339);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // contextMenuStripSwitch
            // 
            this.contextMenuStripSwitch.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.一分钟ToolStripMenuItem,
            this.五分钟ToolStripMenuItem,
            this.十分钟ToolStripMenuItem,
            this.三十分钟ToolStripMenuItem,
            this.小时ToolStripMenuItem,
            this.toolStripMenuItem2,
            this.常开ToolStripMenuItem,
            this.关闭ToolStripMenuItem,
            this.自定义ToolStripMenuItem,
            this.toolStripMenuItem11,
            this.设置ToolStripMenuItem});
            this.contextMenuStripSwitch.Name = "contextMenuStrip1";
            this.contextMenuStripSwitch.Size = new System.Drawing.Size(115, 214);
            this.contextMenuStripSwitch.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripSwitch_Opening);
            // 
            // 一分钟ToolStripMenuItem
            // 
            this.一分钟ToolStripMenuItem.Name = "一分钟ToolStripMenuItem";
            this.一分钟ToolStripMenuItem.Size = new System.Drawing.Size(114, 22);
            this.一分钟ToolStripMenuItem.Text = "1分钟";
            this.一分钟ToolStripMenuItem.Click += new System.EventHandler(this.一分钟ToolStripMenuItem_Click);
            // 
            // 五分钟ToolStripMenuItem
            // 
            this.五分钟ToolStripMenuItem.Name = "五分钟ToolStripMenuItem";
            this.五分钟ToolStripMenuItem.Size = new System.Drawing.Size(114, 22);
            this.五分钟ToolStripMenuItem.Text = "5分钟";
            this.五分钟ToolStripMenuItem.Click += new System.EventHandler(this.五分钟ToolStripMenuItem_Click);
            // 
            // 十分钟ToolStripMenuItem
            // 
            this.十分钟ToolStripMenuItem.Name = "十分钟ToolStripMenuItem";
            this.十分钟ToolStripMenuItem.Size = new System.Drawing.Size(114, 22);
            this.十分钟ToolStripMenuItem.Text = "10分钟";
            this.十分钟ToolStripMenuItem.Click += new System.EventHandler(this.十分钟ToolStripMenuItem_Click);
            // 
            // 三十分钟ToolStripMenuItem
            // 
            this.三十分钟ToolStripMenuItem.Name = "三十分钟ToolStripMenuItem";
            this.三十分钟ToolStripMenuItem.Size = new System.Drawing.Size(114, 22);
            this.三十分钟ToolStripMenuItem.Text = "30分钟";
            this.三十分钟ToolStripMenuItem.Click += new System.EventHandler(this.三十分钟ToolStripMenuItem_Click);
            // 
            // 小时ToolStripMenuItem
            // 
            this.小时ToolStripMenuItem.Name = "小时ToolStripMenuItem";
            this.小时ToolStripMenuItem.Size = new System.Drawing.Size(114, 22);
            this.小时ToolStripMenuItem.Text = "1小时";
            this.小时ToolStripMenuItem.Click += new System.EventHandler(this.小时ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(111, 6);
            // 
            // 常开ToolStripMenuItem
            // 
            this.常开ToolStripMenuItem.Name = "常开ToolStripMenuItem";
            this.常开ToolStripMenuItem.Size = new System.Drawing.Size(114, 22);
            this.常开ToolStripMenuItem.Text = "长开";
            this.常开ToolStripMenuItem.Click += new System.EventHandler(this.常开ToolStripMenuItem_Click);
            // 
            // 关闭ToolStripMenuItem
            // 
            this.关闭ToolStripMenuItem.Name = "关闭ToolStripMenuItem";
            this.关闭ToolStripMenuItem.Size = new System.Drawing.Size(114, 22);
            this.关闭ToolStripMenuItem.Text = "关闭";
            this.关闭ToolStripMenuItem.Click += new System.EventHandler(this.关闭ToolStripMenuItem_Click);
            // 
            // 自定义ToolStripMenuItem
            // 
            this.自定义ToolStripMenuItem.Name = "自定义ToolStripMenuItem";
            this.自定义ToolStripMenuItem.Size = new System.Drawing.Size(114, 22);
            this.自定义ToolStripMenuItem.Text = "自定义";
            // 
            // toolStripMenuItem11
            // 
            this.toolStripMenuItem11.Name = "toolStripMenuItem11";
            this.toolStripMenuItem11.Size = new System.Drawing.Size(111, 6);
            // 
            // 设置ToolStripMenuItem
            // 
            this.设置ToolStripMenuItem.Name = "设置ToolStripMenuItem";
            this.设置ToolStripMenuItem.Size = new System.Drawing.Size(114, 22);
            this.设置ToolStripMenuItem.Text = "设置";
            // 
            // contextMenuStripSlider
            // 
            this.contextMenuStripSlider.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem10,
            this.toolStripMenuItem3,
            this.toolStripMenuItem4,
            this.toolStripMenuItem5,
            this.toolStripMenuItem6,
            this.toolStripMenuItem7,
            this.toolStripMenuItem8,
            this.toolStripSeparator1,
            this.toolStripMenuItem9,
            this.停止ToolStripMenuItem,
            this.toolStripMenuItem12,
            this.设置ToolStripMenuItem1});
            this.contextMenuStripSlider.Name = "contextMenuStrip1";
            this.contextMenuStripSlider.Size = new System.Drawing.Size(113, 236);
            // 
            // toolStripMenuItem10
            // 
            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            this.toolStripMenuItem10.Size = new System.Drawing.Size(112, 22);
            this.toolStripMenuItem10.Text = "0%";
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(112, 22);
            this.toolStripMenuItem3.Text = "20%";
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(112, 22);
            this.toolStripMenuItem4.Text = "33%";
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(112, 22);
            this.toolStripMenuItem5.Text = "50%";
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(112, 22);
            this.toolStripMenuItem6.Text = "67%";
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(112, 22);
            this.toolStripMenuItem7.Text = "80%";
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Size = new System.Drawing.Size(112, 22);
            this.toolStripMenuItem8.Text = "100%";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(109, 6);
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            this.toolStripMenuItem9.Size = new System.Drawing.Size(112, 22);
            this.toolStripMenuItem9.Text = "自定义";
            this.toolStripMenuItem9.Click += new System.EventHandler(this.toolStripMenuItem9_Click);
            // 
            // 停止ToolStripMenuItem
            // 
            this.停止ToolStripMenuItem.Name = "停止ToolStripMenuItem";
            this.停止ToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.停止ToolStripMenuItem.Text = "停止";
            // 
            // toolStripMenuItem12
            // 
            this.toolStripMenuItem12.Name = "toolStripMenuItem12";
            this.toolStripMenuItem12.Size = new System.Drawing.Size(109, 6);
            // 
            // 设置ToolStripMenuItem1
            // 
            this.设置ToolStripMenuItem1.Name = "设置ToolStripMenuItem1";
            this.设置ToolStripMenuItem1.Size = new System.Drawing.Size(112, 22);
            this.设置ToolStripMenuItem1.Text = "设置";
            // 
            // DetectorListView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "DetectorListView";
            this.Size = new System.Drawing.Size(342, 339);
            this.contextMenuStripSwitch.ResumeLayout(false);
            this.contextMenuStripSlider.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripSwitch;
        private System.Windows.Forms.ToolStripMenuItem 一分钟ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 五分钟ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 十分钟ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 三十分钟ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 小时ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem 常开ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 关闭ToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripSlider;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem10;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem7;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem8;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem9;
        private System.Windows.Forms.ToolStripMenuItem 停止ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 自定义ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem11;
        private System.Windows.Forms.ToolStripMenuItem 设置ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem12;
        private System.Windows.Forms.ToolStripMenuItem 设置ToolStripMenuItem1;
    }
}
