namespace TimeKeeper.Agent
{
    partial class ScreenLock
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel_center = new System.Windows.Forms.Panel();
            this.pb_lock = new System.Windows.Forms.PictureBox();
            this.pb_meeting_off = new System.Windows.Forms.PictureBox();
            this.pb_temp_use = new System.Windows.Forms.PictureBox();
            this.panel_meeting = new System.Windows.Forms.Panel();
            this.tb_meeting_memo = new System.Windows.Forms.TextBox();
            this.pb_meeting_finish = new System.Windows.Forms.PictureBox();
            this.timer_temp_use = new System.Windows.Forms.Timer(this.components);
            this.panel_center.SuspendLayout();
            this.panel_meeting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_lock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_meeting_off)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_temp_use)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_meeting_finish)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_center
            // 
            this.panel_center.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panel_center.Controls.Add(this.pb_lock);
            this.panel_center.Controls.Add(this.pb_meeting_off);
            this.panel_center.Controls.Add(this.pb_temp_use);
            this.panel_center.Controls.Add(this.panel_meeting);
            this.panel_center.Location = new System.Drawing.Point(150, 100);
            this.panel_center.Name = "panel_center";
            this.panel_center.Size = new System.Drawing.Size(500, 400);
            // 
            // pb_lock
            // 
            this.pb_lock.Location = new System.Drawing.Point(0, 0);
            this.pb_lock.Name = "pb_lock";
            this.pb_lock.Size = new System.Drawing.Size(500, 200);
            this.pb_lock.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pb_lock.TabStop = false;
            // 
            // pb_meeting_off
            // 
            this.pb_meeting_off.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pb_meeting_off.Location = new System.Drawing.Point(190, 210);
            this.pb_meeting_off.Name = "pb_meeting_off";
            this.pb_meeting_off.Size = new System.Drawing.Size(120, 40);
            this.pb_meeting_off.TabStop = false;
            this.pb_meeting_off.Click += new System.EventHandler(this.pb_meeting_off_Click);
            // 
            // pb_temp_use
            // 
            this.pb_temp_use.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pb_temp_use.Location = new System.Drawing.Point(190, 210);
            this.pb_temp_use.Name = "pb_temp_use";
            this.pb_temp_use.Size = new System.Drawing.Size(120, 40);
            this.pb_temp_use.TabStop = false;
            this.pb_temp_use.Click += new System.EventHandler(this.pb_temp_use_Click);
            // 
            // panel_meeting
            // 
            this.panel_meeting.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel_meeting.Controls.Add(this.tb_meeting_memo);
            this.panel_meeting.Controls.Add(this.pb_meeting_finish);
            this.panel_meeting.Location = new System.Drawing.Point(50, 260);
            this.panel_meeting.Name = "panel_meeting";
            this.panel_meeting.Size = new System.Drawing.Size(400, 130);
            this.panel_meeting.Visible = false;
            // 
            // tb_meeting_memo
            // 
            this.tb_meeting_memo.Location = new System.Drawing.Point(10, 10);
            this.tb_meeting_memo.Multiline = true;
            this.tb_meeting_memo.Name = "tb_meeting_memo";
            this.tb_meeting_memo.Size = new System.Drawing.Size(380, 60);
            this.tb_meeting_memo.TabIndex = 0;
            // 
            // pb_meeting_finish
            // 
            this.pb_meeting_finish.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pb_meeting_finish.Location = new System.Drawing.Point(140, 80);
            this.pb_meeting_finish.Name = "pb_meeting_finish";
            this.pb_meeting_finish.Size = new System.Drawing.Size(120, 40);
            this.pb_meeting_finish.TabStop = false;
            this.pb_meeting_finish.Click += new System.EventHandler(this.pb_meeting_finish_Click);
            // 
            // timer_temp_use
            // 
            this.timer_temp_use.Tick += new System.EventHandler(this.timer_temp_use_Tick);
            // 
            // ScreenLock
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.panel_center);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ScreenLock";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "TimeKeeper";
            this.TopMost = true;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ScreenLock_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.pb_lock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_meeting_off)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_temp_use)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_meeting_finish)).EndInit();
            this.panel_meeting.ResumeLayout(false);
            this.panel_meeting.PerformLayout();
            this.panel_center.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panel_center;
        private System.Windows.Forms.PictureBox pb_lock;
        private System.Windows.Forms.PictureBox pb_meeting_off;
        private System.Windows.Forms.PictureBox pb_temp_use;
        private System.Windows.Forms.Panel panel_meeting;
        private System.Windows.Forms.TextBox tb_meeting_memo;
        private System.Windows.Forms.PictureBox pb_meeting_finish;
        public System.Windows.Forms.Timer timer_temp_use;
    }
}
