/*
 * Shows a small always-on-top form where a removal code is typed to uninstall the agent. The code
 * is checked against a hex string built from the year, month, day and hour of GlobalParam's
 * userInfo.current_time. On a match the form hides, and if agent values exist under the current
 * user's registry key it also deletes the Startup shortcut before UninstallProcess runs.
 * UninstallProcess can ask NMServiceHelper to lift process, file and registry protection and stop
 * a service, then starts uninst.exe silently. Closing the form by the user only hides it, so one
 * instance is reused through Display.
 */
using Newtonsoft.Json.Linq;
using NLog;
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using TimeKeeper.Agent.Language;
using TimeKeeper.Agent.Properties;

namespace TimeKeeper.Agent
{
    public class RemoveProgram : Form, IControls
    {
        AgentContext m_agentContext;
        private System.ComponentModel.IContainer components;
        private PictureBox bt_remove_program;
        private PictureBox bt_cancel;
        private TextBox tb_remove_key;
        /// <summary>
        /// Last language code applied to the form's text and images; it starts empty so the first
        /// ApplyLanguages call always applies the strings.
        /// </summary>
        string m_language_code = "";
        /// <summary>
        /// App Paths key under LocalMachine where UninstallProcess writes "N" to the prT value
        /// through the service.
        /// </summary>
        string m_registry_key = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\App Paths\\TimeKeeper.Agent.exe";
        public RemoveProgram(AgentContext agentContext)
        {
            m_agentContext = agentContext;

            InitializeComponent();
        }
        
        /// <summary>
        /// Only user and Task Manager closes are turned into a hide, so the same instance can be
        /// shown again; other close reasons, such as application exit, still close the form.
        /// </summary>
        private void RemoveProgram_FormClosing(object sender, FormClosingEventArgs e)
        {
            //The user is closing via the X button
            if (e.CloseReason == CloseReason.UserClosing || e.CloseReason == CloseReason.TaskManagerClosing)
            {
                //Set the Cancel true which will prevent the form from closing
                e.Cancel = true;
                this.Hide();
            }
        }

        public void Display()
        {
            NLog.LogManager.GetCurrentClassLogger().Trace("RemoveProgramForm Display");
            ApplyLanguages();
            // Clears any code left from the previous time the form was shown.
            tb_remove_key.Clear();
            CenterToScreen();
            Show();
        }

        private void bt_remove_program_Click(object sender, EventArgs e)
        {
            // An empty entry shows a prompt and returns before any key is built.
            if (string.IsNullOrEmpty(tb_remove_key.Text))
            {
                MessageBox.Show(LanguageManager.GetString("removeForm_Msg_InputRemoveCode"));
                return;
            }

            try
            {
                NLog.LogManager.GetCurrentClassLogger().Trace("RemoveProgramForm bt_remove_program_Click");
                string key = string.Empty;
                bool islogin = false;
                // The agent counts as logged in when its key exists and holds at least one value;
                // a missing key leaves islogin false.
                var keyhive = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE\\BelviVo\\TimeKeeper.Agent");
                if (keyhive != null && keyhive.GetValueNames().Length > 0) {
                    islogin = true;
                }
                keyhive?.Dispose();
                // The four time parts are added as plain integers, so for any four-digit year the
                // sum has at least four digits, which the byte indexing below needs.
                int numberKey = GlobalParam.GetInstance().userInfo.current_time.Year +
                GlobalParam.GetInstance().userInfo.current_time.Month +
                GlobalParam.GetInstance().userInfo.current_time.Day +
                GlobalParam.GetInstance().userInfo.current_time.Hour;

                string strKey = numberKey.ToString();
                // Each decimal digit becomes one ASCII byte, e.g. a sum of 2053 gives 0x32 0x30
                // 0x35 0x33.
                byte[] bytes = System.Text.Encoding.UTF8.GetBytes(strKey);
                // Reorders and offsets the digit bytes into four two-digit hex pairs. With the
                // 2053 bytes, bytes[2] alone gives the last pair "35", while the others first add
                // the month, day or hour. The sums stay below 0x100, so each pair is exactly two
                // characters.
                key = string.Format("{0:X2}{1:X2}{2:X2}{3:X2}", bytes[3] + GlobalParam.GetInstance().userInfo.current_time.Month, bytes[1] + GlobalParam.GetInstance().userInfo.current_time.Day, bytes[0] + GlobalParam.GetInstance().userInfo.current_time.Hour, bytes[2]);
                
                // Case-insensitive compare, so lowercase hex typed by the user also matches.
                if (tb_remove_key.Text.ToLower().Equals(key.ToLower()))
                {
                    if (!islogin)
                    {
                        NLog.LogManager.GetCurrentClassLogger().Trace("RemoveProgramForm 로그오프 상태 삭제 실행");
                        Hide();
                        UninstallProcess();
                    }
                    else {
                        NLog.LogManager.GetCurrentClassLogger().Trace("RemoveProgramForm 로그인 상태 삭제 실행");

                        Hide();

                        // Only the logged-in branch removes the Startup shortcut before
                        // uninstalling.
                        DeleteStartup();
                        UninstallProcess();
                    }
                }
                else
                {
                    MessageBox.Show(LanguageManager.GetString("removeForm_Msg_InputRightCode"));
                }
            }
            catch (Exception ex)
            {
                // Errors here, including an index error if the sum had fewer than four digits, are
                // reported through CommonHelper instead of being thrown.
                CommonHelper.SetErrorMessage(ex.StackTrace, ex.Message);
            }
        }

        private void bt_cancel_Click(object sender, EventArgs e)
        {
            Hide();
        }

        public void UninstallProcess()
        {
            try
            {
                NLog.LogManager.GetCurrentClassLogger().Trace("Uninstall 실행");

                // uninst.exe is expected in the same folder as the running executable.
                var uninstallPath = Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), "uninst.exe");
                
                if (File.Exists(uninstallPath))
                {
                    //NMU 서비스 버전 1000003 이상에서만 실행
                    if (GlobalParam.GetInstance().userInfo.NmuVersion() >= 1000003)
                    {
                        try
                        {
                            NLog.LogManager.GetCurrentClassLogger().Trace("TEST1");
                            // If the service cannot be opened, the method returns without starting
                            // the uninstaller; the finally block still calls Close.
                            if (!NMServiceHelper.shared.Open(5))
                                return;
                            
                            //프로세스 보안 종료
                            NLog.LogManager.GetCurrentClassLogger().Trace("UninstallProcess - prT 종료 실행");
                            // Turns off the prT flag before asking the service to lift process
                            // protection.
                            NMServiceHelper.shared.service.SetRegistry("LocalMachine", m_registry_key, "prT", "N", "String");
                            if (!NMServiceHelper.shared.service.SetProcessProtection("N"))
                                NLog.LogManager.GetCurrentClassLogger().Trace("UninstallProcess - prT 프로세스 종료 실패");

                            //파일 보안 종료
                            var folderPath = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
                            if (!NMServiceHelper.shared.service.SetFileProtection("unlock", folderPath))
                                NLog.LogManager.GetCurrentClassLogger().Trace("UninstallProcess - prT 파일 종료 실패");
                            
                            //레지스트리 보안 종료
                            if (!NMServiceHelper.shared.service.SetRegistryProtection("unlock"))
                                NLog.LogManager.GetCurrentClassLogger().Trace("UninstallProcess - prT 레지스트리 종료 실패");


                            //실시간화면 보안 서비스 종료
                            var retVal = JObject.Parse(NMServiceHelper.shared.service.ServiceStop("uvnc_service"));
                            // The service returns JSON; a nonzero code is only logged, and the
                            // uninstaller still runs.
                            if (retVal["code"].Value<int>() != 0)
                            {
                                NLog.LogManager.GetCurrentClassLogger().Error($"UninstallProcess - servicestop code : {retVal["code"].Value<int>()} message : {retVal["message"].Value<string>()}");
                            }
                        }
                        catch
                        {
                            NLog.LogManager.GetCurrentClassLogger().Trace("UninstallProcess - prT 종료 실패");
                            // Any exception during the protection steps aborts the uninstall
                            // instead of starting uninst.exe.
                            return;
                        }
                        finally {
                            NMServiceHelper.shared.Close();
                        }
                    }

                    // Starts the uninstaller with the silent switch and the -nmuninstall flag
                    // without waiting for it to exit.
                    Process.Start(uninstallPath, "/S -nmuninstall");

                    NLog.LogManager.GetCurrentClassLogger().Trace("uninst.exe 파일 실행");
                }
                else
                {
                    NLog.LogManager.GetCurrentClassLogger().Trace("uninst.exe 파일이 없습니다.");
                }
            }
            catch (Exception ex)
            {
                CommonHelper.SetErrorMessage(ex.StackTrace, ex.Message);
            }
        }

        /// <summary>
        /// Removes every value under the agent's user key, then removes the TimeKeeper.Agent entry
        /// from the current user's Run key. DeleteValue throws if that entry is absent, and the
        /// catch reports it.
        /// </summary>
        public void DeleteRegistry()
        {
            try
            {
                NLog.LogManager.GetCurrentClassLogger().Trace("Registry 삭제");
                string registryStartup = @"Software\Microsoft\Windows\CurrentVersion\Run";
                // 시작프로그램 삭제
                using (var key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(registryStartup, true))
                    // 시리얼키
                using (var agentKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE\\BelviVo\\TimeKeeper.Agent", true))
                {
                    var keyList = agentKey == null ? new string[0] : agentKey.GetValueNames();
                    if (keyList.Length > 0)
                    {
                        foreach (var key_value in keyList)
                        {
                            agentKey.DeleteValue(key_value);
                        }
                    }
                    if (key != null)
                    {
                        key.DeleteValue("TimeKeeper.Agent");
                    }
                }
            }
            catch (Exception ex)
            {
                CommonHelper.SetErrorMessage(ex.StackTrace, ex.Message);
            }

        }

        /// <summary>
        /// Tries at most three times to end all NMU processes, waiting one second after each failed
        /// check, and returns false if any are still running.
        /// </summary>
        public static bool KillUpdaterProcess()
        {
            NLog.LogManager.GetCurrentClassLogger().Trace("Updater KillProcess");
            string proccessName = "NMU";

            //3회 작업진행 실패시 false 반환
            for (int tryCount = 0; tryCount < 3; tryCount++)
            {
                //kill process 1 try
                KillProcess(proccessName);

                //kill process success
                if (Process.GetProcessesByName(proccessName).Length == 0)
                    return true;

                System.Threading.Thread.Sleep(1000);
            }

            return false;
        }

        /// <summary>
        /// Kills every process with that name. Exceptions from Kill are not caught here and reach
        /// the caller.
        /// </summary>
        public static void KillProcess(string proccessName)
        {
            foreach (Process item in Process.GetProcessesByName(proccessName))
            {
                item.Kill();
            }
        }

        /// <summary>
        /// Deletes the TimeKeeper.appref-ms shortcut in the current user's Startup folder if it
        /// exists.
        /// </summary>
        private void DeleteStartup()
        {
            string progName = "TimeKeeper";
            string startPath = Environment.GetFolderPath(Environment.SpecialFolder.Startup);
            startPath = Path.Combine(startPath, progName) + ".appref-ms";
            if (File.Exists(startPath))
            {
                File.Delete(startPath);
            }
        }
        private void tb_remove_key_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // 윈도우 비프음 제거
                e.Handled = true;

                // Enter runs the same check as clicking the remove button, with null sender and
                // args, which the handler never reads.
                bt_remove_program_Click(null, null);
            }
        }

        private void ApplyLanguages()
        {
            try
            {
                // Skips reloading strings and images when the language has not changed since the
                // last Display.
                if (m_language_code == LanguageManager.language_code)
                    return;

                m_language_code = LanguageManager.language_code;

                this.Text = LanguageManager.GetString("removeForm_Text");
                this.BackgroundImage = LanguageManager.GetImage("removeForm_BackgroundImage");

                bt_remove_program.Image = LanguageManager.GetImage("removeForm_remove_ok");
                bt_cancel.Image = LanguageManager.GetImage("removeForm_remove_cancel");
            }
            catch (Exception ex)
            {
                CommonHelper.SetErrorMessage(ex.StackTrace, ex.Message);
            }
        }

        public void HideForm()
        {
            Hide();
        }

        protected override void Dispose(bool disposing)
        {
            // Frees the designer container's components along with the form.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: two picture boxes act as the remove and cancel buttons, with a
        /// borderless text box for the code, on a fixed, topmost form hidden from the taskbar.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RemoveProgram));
            this.bt_remove_program = new PictureBox();
            this.bt_cancel = new PictureBox();
            this.tb_remove_key = new TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.bt_remove_program)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bt_cancel)).BeginInit();
            this.SuspendLayout();
            // 
            // bt_remove_program
            // 
            this.bt_remove_program.Image = Resources.remove_program_bt_remove;
            this.bt_remove_program.Location = new Point(12, 73);
            this.bt_remove_program.Name = "bt_remove_program";
            this.bt_remove_program.Size = new Size(111, 22);
            this.bt_remove_program.TabIndex = 0;
            this.bt_remove_program.TabStop = false;
            this.bt_remove_program.Click += new EventHandler(this.bt_remove_program_Click);
            // 
            // bt_cancel
            // 
            this.bt_cancel.Image = Resources.remove_program_bt_cancel;
            this.bt_cancel.Location = new Point(128, 73);
            this.bt_cancel.Name = "bt_cancel";
            this.bt_cancel.Size = new Size(111, 22);
            this.bt_cancel.TabIndex = 1;
            this.bt_cancel.TabStop = false;
            this.bt_cancel.Click += new EventHandler(this.bt_cancel_Click);
            // 
            // tb_remove_key
            // 
            this.tb_remove_key.BorderStyle = BorderStyle.None;
            this.tb_remove_key.Font = new Font("Roboto", 11.25F);
            this.tb_remove_key.Location = new Point(28, 39);
            this.tb_remove_key.Name = "tb_remove_key";
            this.tb_remove_key.Size = new Size(201, 19);
            this.tb_remove_key.TabIndex = 2;
            this.tb_remove_key.KeyDown += new KeyEventHandler(this.tb_remove_key_KeyDown);
            // 
            // RemoveProgram
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackgroundImage = Resources.remove_program_form;
            this.BackgroundImageLayout = ImageLayout.None;
            this.ClientSize = new Size(256, 126);
            this.Controls.Add(this.tb_remove_key);
            this.Controls.Add(this.bt_cancel);
            this.Controls.Add(this.bt_remove_program);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RemoveProgram";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "프로그램 삭제 | TimeKeeper";
            this.TopMost = true;
            this.FormClosing += new FormClosingEventHandler(this.RemoveProgram_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.bt_remove_program)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bt_cancel)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
