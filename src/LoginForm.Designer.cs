namespace TimeKeeper.Agent
{
    partial class Login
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Login));
            this.tb_user_id = new System.Windows.Forms.TextBox();
            this.tb_password = new System.Windows.Forms.TextBox();
            this.bt_login = new System.Windows.Forms.PictureBox();
            this.tb_company_id = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.bt_login)).BeginInit();
            this.SuspendLayout();
            // 
            // tb_user_id
            // 
            this.tb_user_id.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tb_user_id.Font = new System.Drawing.Font("Roboto", 11.25F);
            this.tb_user_id.Location = new System.Drawing.Point(109, 274);
            this.tb_user_id.Name = "tb_user_id";
            this.tb_user_id.Size = new System.Drawing.Size(160, 19);
            this.tb_user_id.TabIndex = 2;
            this.tb_user_id.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tb_user_id_KeyDown);
            // 
            // tb_password
            // 
            this.tb_password.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tb_password.Font = new System.Drawing.Font("Roboto", 11.25F);
            this.tb_password.Location = new System.Drawing.Point(109, 317);
            this.tb_password.Name = "tb_password";
            this.tb_password.PasswordChar = '*';
            this.tb_password.Size = new System.Drawing.Size(160, 19);
            this.tb_password.TabIndex = 3;
            this.tb_password.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tb_password_KeyDown);
            // 
            // bt_login
            // 
            this.bt_login.BackColor = System.Drawing.Color.Transparent;
            this.bt_login.BackgroundImage = global::TimeKeeper.Agent.Properties.Resources.login_button_en;
            this.bt_login.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.bt_login.Location = new System.Drawing.Point(19, 350);
            this.bt_login.Name = "bt_login";
            this.bt_login.Size = new System.Drawing.Size(271, 40);
            this.bt_login.TabIndex = 2;
            this.bt_login.TabStop = false;
            this.bt_login.Click += new System.EventHandler(this.bt_login_Click);
            // 
            // tb_company_id
            // 
            this.tb_company_id.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tb_company_id.Font = new System.Drawing.Font("Roboto", 11.25F);
            this.tb_company_id.Location = new System.Drawing.Point(109, 237);
            this.tb_company_id.Name = "tb_company_id";
            this.tb_company_id.Size = new System.Drawing.Size(160, 19);
            this.tb_company_id.TabIndex = 1;
            // 
            // Login
            // 
            this.BackgroundImage = global::TimeKeeper.Agent.Properties.Resources.loginForm;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(295, 398);
            this.Controls.Add(this.tb_company_id);
            this.Controls.Add(this.bt_login);
            this.Controls.Add(this.tb_password);
            this.Controls.Add(this.tb_user_id);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Login";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Login | TimeKeeper";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Login_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.bt_login)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox tb_user_id;
        private System.Windows.Forms.TextBox tb_password;
        private System.Windows.Forms.PictureBox bt_login;
        private System.Windows.Forms.TextBox tb_company_id;
    }
}
