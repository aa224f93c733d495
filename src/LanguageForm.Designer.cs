namespace TimeKeeper.Agent
{
    partial class LanguageForm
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LanguageForm));
            this.bt_confirm = new System.Windows.Forms.PictureBox();
            this.bt_cancel = new System.Windows.Forms.PictureBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.dd_language = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.bt_confirm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bt_cancel)).BeginInit();
            this.panel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // bt_confirm
            // 
            this.bt_confirm.BackgroundImage = global::TimeKeeper.Agent.Properties.Resources.language_form_bt_confirm;
            this.bt_confirm.Location = new System.Drawing.Point(12, 54);
            this.bt_confirm.Name = "bt_confirm";
            this.bt_confirm.Size = new System.Drawing.Size(111, 22);
            this.bt_confirm.TabIndex = 0;
            this.bt_confirm.TabStop = false;
            this.bt_confirm.Click += new System.EventHandler(this.bt_confirm_Click);
            // 
            // bt_cancel
            // 
            this.bt_cancel.BackgroundImage = global::TimeKeeper.Agent.Properties.Resources.language_form_bt_cancel;
            this.bt_cancel.Location = new System.Drawing.Point(130, 54);
            this.bt_cancel.Name = "bt_cancel";
            this.bt_cancel.Size = new System.Drawing.Size(111, 22);
            this.bt_cancel.TabIndex = 1;
            this.bt_cancel.TabStop = false;
            this.bt_cancel.Click += new System.EventHandler(this.bt_cancel_Click);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.dd_language);
            this.panel5.Location = new System.Drawing.Point(23, 18);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(209, 23);
            this.panel5.TabIndex = 30;
            // 
            // dd_language
            // 
            this.dd_language.BackColor = System.Drawing.Color.White;
            this.dd_language.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dd_language.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dd_language.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.dd_language.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.dd_language.FormattingEnabled = true;
            this.dd_language.Items.AddRange(new object[] {
            "한국어 - Korean"});
            this.dd_language.Location = new System.Drawing.Point(0, 0);
            this.dd_language.Name = "dd_language";
            this.dd_language.Size = new System.Drawing.Size(209, 24);
            this.dd_language.TabIndex = 19;
            // 
            // LanguageForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = global::TimeKeeper.Agent.Properties.Resources.language_form;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(257, 84);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.bt_cancel);
            this.Controls.Add(this.bt_confirm);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LanguageForm";
            this.ShowInTaskbar = false;
            this.Text = "언어설정 | TimeKeeper";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LanguageForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.bt_confirm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bt_cancel)).EndInit();
            this.panel5.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.PictureBox bt_confirm;
        private System.Windows.Forms.PictureBox bt_cancel;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.ComboBox dd_language;
    }
}
