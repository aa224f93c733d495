/*
 * Shows the signed-in user's profile, weekly work and overtime totals, and a list of their
 * approval requests, and lets them cancel requests that are still pending. Display applies the
 * current language first, then calls UpdateData, and shows the form only if that call returns
 * true. The search button calls UpdateData again with a date range, and the cancel button posts
 * one DeleteApproval request per selected row. After a successful request, profile figures are
 * read from the shared GlobalParam userInfo, while the approval rows come from the JSON response.
 * When the user or Task Manager closes the form, it is hidden instead, so the same instance can be
 * shown again.
 */
using Newtonsoft.Json.Linq;
using NLog;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using TimeKeeper.Agent.Language;

namespace TimeKeeper.Agent {
    /// <summary>
    /// A fixed-size form that stays on top and is not shown in the taskbar; its controls and event
    /// wiring are created in InitializeComponent.
    /// </summary>
    public class User : Form, IControls {
        /// <summary>
        /// Receives the offline-mode switch when the server fails and the menu rebuild after a
        /// successful refresh.
        /// </summary>
        private AgentContext m_agentContext;
        private IContainer components = null;
        private Label lb_user_id;
        private Label lb_name;
        private Label lb_end_time;
        private Label lb_dept;
        private Label lb_approval_start_time;
        private Label lb_over_time;
        private Label lb_approval_end_time;
        private NMDateTimePicker datePicker_start;
        private NMDateTimePicker datePicker_end;
        private PictureBox bt_approval_search;
        /// <summary>
        /// Each row holds eight sub-items in column order; the cancel handler reads the status at
        /// index 2 and the approval number at index 7.
        /// </summary>
        private ListView lv_approval_list;
        private ColumnHeader ColumnHeader1;
        private ColumnHeader ColumnHeader2;
        private ColumnHeader ColumnHeader3;
        private ColumnHeader ColumnHeader4;
        private ColumnHeader ColumnHeader5;
        private PictureBox bt_requestCancel;
        /// <summary>
        /// Zero-width column holding each row's approval_no, so the number is kept in the list
        /// without being visible.
        /// </summary>
        private ColumnHeader columnHeader6;
        private ColumnHeader columnHeader7;
        private Label lb_week_work_time;
        private ColumnHeader columnHeader8;
        /// <summary>
        /// Panel laid over the regular time labels and shown only for the flexible work type.
        /// </summary>
        private DoubleBufferPanel panel_flexible_user;
        private Label lb_flexible_total_work_time_hour;
        private Label lb_flexible_total_work_time;
        private Label lb_flexible_week_over_time_hour;
        private Label lb_flexible_total_over_time;
        /// <summary>
        /// Holds the language code last applied by ApplyLanguages, so a later Display in the same
        /// language skips reapplying texts, images and positions.
        /// </summary>
        private string m_language_code = "";

        public User(AgentContext agentContext) {
            m_agentContext = agentContext;
            InitializeComponent();
        }

        /// <summary>
        /// Only user and Task Manager closes are cancelled and turned into Hide; any other close
        /// reason lets the form close normally.
        /// </summary>
        private void User_FormClosing(object sender, FormClosingEventArgs e) {
            if (e.CloseReason == CloseReason.UserClosing || e.CloseReason == CloseReason.TaskManagerClosing) {
                e.Cancel = true;
                Hide();
            }
        }

        public void Display() {
            LogManager.GetCurrentClassLogger().Trace("UserForm Display");
            // Runs before UpdateData so headers, images and control positions already match the
            // current language when the data is filled in.
            ApplyLanguages();
            // UpdateData returns false only for an empty response or a nonzero code; in that case
            // the form is not shown and the pickers keep their old values.
            if (UpdateData()) {
                // Both pickers start on the server's current time, so a search without changes
                // covers that single day.
                datePicker_start.Value = GlobalParam.GetInstance().userInfo.current_time;
                datePicker_end.Value = GlobalParam.GetInstance().userInfo.current_time;
                // Focus goes to a label so that neither date picker starts focused.
                ActiveControl = lb_user_id;
                CenterToScreen();
                Show();
            }
        }

        /// <summary>
        /// Sends empty start_time and end_time values, so the request carries no date range of its
        /// own.
        /// </summary>
        public bool UpdateData() {
            return UpdateData(string.Empty, string.Empty);
        }

        public bool UpdateData(string start_time, string end_time) {
            try {
                LogManager.GetCurrentClassLogger().Trace("UserForm UpdateData");

                // Cleared first so that both labels stay blank for flexible users or when
                // GetApprovalTime finds no approval time.
                lb_approval_start_time.Text = string.Empty;
                lb_approval_end_time.Text = string.Empty;

                Dictionary<string, object> postData = new Dictionary<string, object>();
                // CommonHelper.RequestWebPage takes a dictionary with a "url" key and a "postData"
                // key holding the form-encoded body.
                postData["url"] = ConfigurationManager.AppSettings["url"] + "/Handler";

                StringBuilder requestPostData = new StringBuilder();
                requestPostData.Append("cmd=AgentUserInfo");
                requestPostData.Append("&user_no=" + GlobalParam.GetInstance().userInfo.user_no);

                string computer_no = GlobalParam.GetInstance().userInfo.computer_no;
                // If userInfo has no computer number, the value stored in the registry is used
                // instead.
                if (string.IsNullOrEmpty(computer_no)) {
                    computer_no = CommonHelper.GetRegistry("computer_no");
                }
                requestPostData.Append("&computer_no=" + computer_no);

                // When called from the search button these hold "yyyy-MM-dd HH:mm:ss" strings;
                // otherwise they are empty.
                requestPostData.Append("&start_time=" + start_time);
                requestPostData.Append("&end_time=" + end_time);
                postData["postData"] = requestPostData.ToString();

                string webResponse = CommonHelper.RequestWebPage(postData);
                // An empty response is treated as the server being unreachable: offline mode is
                // set and false is returned before any label changes.
                if (string.IsNullOrEmpty(webResponse)) {
                    GlobalParam.GetInstance().agentContext.SetOfflineMode();
                    return false;
                }

                JObject responseJO = JObject.Parse(webResponse);
                // A nonzero code is handled the same way as an empty response, so the labels and
                // the list are left as they were.
                if (responseJO["code"].Value<int>() != 0) {
                    LogManager.GetCurrentClassLogger().Trace("SetOfflineMode - User - UpdateData() - param");
                    m_agentContext.SetOfflineMode();
                    return false;
                }

                // The menu is rebuilt only after the server has accepted the request.
                m_agentContext.MakeMenu();

                lb_user_id.Text = GlobalParam.GetInstance().userInfo.user_id;
                lb_name.Text = GlobalParam.GetInstance().userInfo.name;
                lb_dept.Text = GlobalParam.GetInstance().userInfo.deptName;

                // Whole seconds are split into hours and leftover minutes, and remaining seconds
                // are dropped; for example 135000 s gives 37 h, 135000 - 133200 = 1800 s, 30 min,
                // shown as "37:30". D2 only pads to two digits, so 100 hours or more print in
                // full.
                int week_work_time_hour = GlobalParam.GetInstance().userInfo.week_work_time_sec / 60 / 60;
                int week_work_time_minute = (GlobalParam.GetInstance().userInfo.week_work_time_sec - (week_work_time_hour * 60 * 60)) / 60;
                lb_week_work_time.Text = week_work_time_hour.ToString("D2") + ":" + week_work_time_minute.ToString("D2");

                // Reset to hidden on every refresh so the panel does not stay visible if the work
                // type is no longer flexible.
                panel_flexible_user.Visible = false;
                if (GlobalParam.GetInstance().userInfo.work_type == "flexible") {
                    panel_flexible_user.Visible = true;
                    // The hour figure is printed as delivered, followed by the localized hour
                    // unit.
                    lb_flexible_total_work_time_hour.Text = string.Format("{0} {1}", GlobalParam.GetInstance().userInfo.flexible_total_work_time_hour, LanguageManager.GetString("userForm_TimerHour"));

                    int work_time_sec_from_flexible_start_hour = GlobalParam.GetInstance().userInfo.work_time_sec_from_flexible_start / 60 / 60;
                    int work_time_sec_from_flexible_start_minute = (GlobalParam.GetInstance().userInfo.work_time_sec_from_flexible_start - (work_time_sec_from_flexible_start_hour * 60 * 60)) / 60;

                    lb_flexible_total_work_time.Text = work_time_sec_from_flexible_start_hour.ToString("D2") + ":" + work_time_sec_from_flexible_start_minute.ToString("D2");

                    lb_flexible_week_over_time_hour.Text = string.Format("{0} {1}", GlobalParam.GetInstance().userInfo.flexible_week_over_time_hour, LanguageManager.GetString("userForm_TimerHour"));

                    // The same two variables are reused for the overtime figure, using the hour
                    // and minute split shown above.
                    work_time_sec_from_flexible_start_hour = GlobalParam.GetInstance().userInfo.over_time_sec_from_flexible_start / 60 / 60;
                    work_time_sec_from_flexible_start_minute = (GlobalParam.GetInstance().userInfo.over_time_sec_from_flexible_start - (work_time_sec_from_flexible_start_hour * 60 * 60)) / 60;

                    lb_flexible_total_over_time.Text = work_time_sec_from_flexible_start_hour.ToString("D2") + ":" + work_time_sec_from_flexible_start_minute.ToString("D2");
                }
                else {
                    // The regular end time is shown in 24-hour HH:mm form.
                    lb_end_time.Text = new DateTime(GlobalParam.GetInstance().userInfo.end_time.Ticks).ToString("HH:mm");

                    int week_over_time_hour = GlobalParam.GetInstance().userInfo.week_over_time_sec / 60 / 60;
                    int week_over_time_minute = (GlobalParam.GetInstance().userInfo.week_over_time_sec - (week_over_time_hour * 60 * 60)) / 60;
                    lb_over_time.Text = week_over_time_hour.ToString("D2") + ":" + week_over_time_minute.ToString("D2");

                    DateTime approval_start_time = DateTime.MinValue;
                    DateTime approval_end_time = DateTime.MinValue;
                    // The approval labels are filled only when GetApprovalTime returns true;
                    // otherwise they keep the blank text set at the start.
                    if (GlobalParam.GetInstance().userInfo.GetApprovalTime(out approval_start_time, out approval_end_time)) {
                        lb_approval_start_time.Text = approval_start_time.ToString("HH:mm");
                        lb_approval_end_time.Text = approval_end_time.ToString("HH:mm");
                    }
                }//if-else Flexible


                // The list is rebuilt from scratch on every successful response, so earlier rows
                // and selections are lost.
                JArray approvalList = responseJO["approvalList"].Value<JArray>();
                lv_approval_list.Items.Clear();
                foreach (JObject jo in approvalList) {
                    // DateTime.Parse uses the current culture; a value it cannot read throws into
                    // the general handler below, and rows added before it stay in the list.
                    DateTime app_start_time = DateTime.Parse(jo["start_time"].Value<string>());
                    DateTime app_end_time = DateTime.Parse(jo["end_time"].Value<string>());
                    DateTime created_time = DateTime.Parse(jo["createdTime"].Value<string>());
                    string approval_type = jo["approval_type"].Value<string>();
                    string status = jo["status"].Value<string>();

                    // Sub-items must be added in column order (created, type, status, start, end,
                    // approver, memo, approval_no) because the cancel handler reads them by index.
                    ListViewItem lvItem = new ListViewItem(created_time.ToString("yyyy-MM-dd HH:mm"));

                    string strApprovalType = string.Empty;
                    // Each known approval type maps to a localized label; any other type hits the
                    // continue below, and the row is skipped before anything is added to the list.
                    if (approval_type == "pc_use") {
                        strApprovalType = LanguageManager.GetString("userForm_RequstTypePC");
                    }
                    else if (approval_type == "empty_use") {
                        strApprovalType = LanguageManager.GetString("userForm_RequstTypeLeftSeatTime");
                    }
                    else if (approval_type == "schedule") {
                        strApprovalType = LanguageManager.GetString("userForm_RequstTypeStraggeredHours");
                    }
                    else if (approval_type == "selective") {
                        strApprovalType = LanguageManager.GetString("userForm_RequstTypeSelectiveWork");
                    }
                    else if (approval_type == "vacation") {
                        strApprovalType = LanguageManager.GetString("userForm_RequstTypeVacation");
                    }
                    else if (approval_type == "business_trip") {
                        strApprovalType = LanguageManager.GetString("userForm_RequstTypeBusiniessTrip");
                    }
                    else if (approval_type == "outside") {
                        strApprovalType = LanguageManager.GetString("userForm_RequstTypeOutside");
                    }
                    else if (approval_type == "regard") {
                        strApprovalType = LanguageManager.GetString("userForm_RequstTypeRegardWork");
                    }
                    else if (approval_type == "telecommuting") {
                        strApprovalType = LanguageManager.GetString("userForm_RequstTypeTelecommuting");
                    }
                    else if (approval_type == "shift") {
                        strApprovalType = LanguageManager.GetString("userForm_RequstTypeShiftWork");
                    }
                    else if (approval_type == "autonomous") {
                        strApprovalType = LanguageManager.GetString("userForm_RequstTypeAutonomousWork");
                    }
                    else {
                        continue;
                    }
                    lvItem.SubItems.Add(strApprovalType);

                    string strStatus = string.Empty;
                    // An unrecognised status leaves the status cell empty, and such a row then
                    // fails the cancel handler's request-status check.
                    if (status == "accept") {
                        strStatus = LanguageManager.GetString("userForm_StatusApproval");
                    }
                    else if (status == "request") {
                        strStatus = LanguageManager.GetString("userForm_StatusRequest");
                    }
                    else if (status == "refuse") {
                        strStatus = LanguageManager.GetString("userForm_StatusRefuse");
                    }
                    lvItem.SubItems.Add(strStatus);

                    lvItem.SubItems.Add(app_start_time.ToString("yyyy-MM-dd HH:mm"));
                    lvItem.SubItems.Add(app_end_time.ToString("yyyy-MM-dd HH:mm"));
                    lvItem.SubItems.Add(jo["accept_user_name"].Value<string>());
                    lvItem.SubItems.Add(jo["memo"].Value<string>());
                    // The approval number goes into the hidden last column, index 7, where
                    // bt_requestCancel_Click reads it back.
                    lvItem.SubItems.Add(jo["approval_no"].Value<string>());
                    lv_approval_list.Items.Add(lvItem);
                }//foreach
            }
            catch (ArgumentOutOfRangeException) {
                // This exception is reported to the user as the re-enter-date message.
                MessageBox.Show(LanguageManager.GetString("userForm_Msg_InputDateAgain"));
            }
            catch (Exception ex) {
                // Other exceptions go to CommonHelper.SetErrorMessage; in both catch cases control
                // falls through to return true, so Display still shows the form.
                CommonHelper.SetErrorMessage(ex.StackTrace, ex.Message);
            }

            return true;
        }

        private void bt_approval_search_Click(object sender, EventArgs e) {
            try {
                LogManager.GetCurrentClassLogger().Trace("UserForm bt_approval_search_Click");

                // Each value is formatted as a date only and parsed back, which removes the time
                // of day, so equal days pass the check below.
                DateTime sD = Convert.ToDateTime(datePicker_start.Value.ToString("yyyy-MM-dd"));
                DateTime eD = Convert.ToDateTime(datePicker_end.Value.ToString("yyyy-MM-dd"));

                if (sD > eD) {
                    MessageBox.Show(LanguageManager.GetString("userForm_Msg_InputDateAgain"));
                    return;
                }

                // The range is widened to cover whole days, from 00:00:00 on the start day to
                // 23:59:59 on the end day; the return value is not used, so the form stays open
                // even if the refresh fails.
                UpdateData(datePicker_start.Value.ToString("yyyy-MM-dd 00:00:00"), datePicker_end.Value.ToString("yyyy-MM-dd 23:59:59"));

            }
            catch (Exception ex) {
                CommonHelper.SetErrorMessage(ex.StackTrace, ex.Message);
            }
        }

        private void bt_requestCancel_Click(object sender, EventArgs e) {
            try {
                LogManager.GetCurrentClassLogger().Trace("UserForm bt_requestCancel_Click");

                // With nothing selected, no request is sent.
                if (lv_approval_list.SelectedItems.Count <= 0) {
                    MessageBox.Show(LanguageManager.GetString("userForm_Msg_SelectUsageRequest"));
                    return;
                }

                Dictionary<string, object> postData = new Dictionary<string, object>();
                postData["url"] = ConfigurationManager.AppSettings["url"] + "/Handler";

                foreach (ListViewItem lvItem in lv_approval_list.SelectedItems) {
                    // The status column text must contain the localized request label; an accepted
                    // or refused row stops the loop with a message, and rows already cancelled
                    // earlier in the loop stay removed.
                    if (lv_approval_list.SelectedItems[0].SubItems[2].Text.Contains(LanguageManager.GetString("userForm_StatusRequest")) == false) {
                        MessageBox.Show(LanguageManager.GetString("userForm_Msg_FailCancelApprovedMatter"));
                        return;
                    }

                    StringBuilder requestPostData = new StringBuilder();
                    requestPostData.Append("cmd=DeleteApproval");
                    // The approval number comes from the hidden column filled by UpdateData.
                    requestPostData.Append("&approval_no=" + lvItem.SubItems[7].Text);
                    postData["postData"] = requestPostData.ToString();

                    string webResponse = CommonHelper.RequestWebPage(postData);
                    // A request the server did not cancel keeps its row, and no success is shown.
                    if (string.IsNullOrEmpty(webResponse) || JObject.Parse(webResponse)["code"].Value<int>() != 0) {
                        MessageBox.Show(LanguageManager.GetString("context_Msg_TryLater"));
                        return;
                    }
                    // A row is removed only after the server reports success for it.
                    lv_approval_list.Items.Remove(lvItem);
                }

                // Reached only when every selected request was cancelled without an early return.
                MessageBox.Show(LanguageManager.GetString("userForm_Msg_CompleteRequestCancel"));
            }
            catch (Exception ex) {
                CommonHelper.SetErrorMessage(ex.StackTrace, ex.Message);
            }
        }

        private void ApplyLanguages() {
            try {
                // Returns early when the language has not changed, so repeated Display calls do
                // not reload images or move controls.
                if (m_language_code == LanguageManager.language_code) {
                    return;
                }
                m_language_code = LanguageManager.language_code;

                this.ColumnHeader1.Text = LanguageManager.GetString("userForm_ColumnHeader1");
                this.columnHeader7.Text = LanguageManager.GetString("userForm_ColumnHeader7");
                this.ColumnHeader2.Text = LanguageManager.GetString("userForm_ColumnHeader2");
                this.ColumnHeader3.Text = LanguageManager.GetString("userForm_ColumnHeader3");
                this.ColumnHeader4.Text = LanguageManager.GetString("userForm_ColumnHeader4");
                this.columnHeader8.Text = LanguageManager.GetString("userForm_ColumnHeader8");
                this.ColumnHeader5.Text = LanguageManager.GetString("userForm_ColumnHeader5");
                this.Text = LanguageManager.GetString("userForm_Text");

                // Background and button artwork is loaded per language, so the sizes and positions
                // set below are matched to those images.
                this.BackgroundImage = LanguageManager.GetImage("userForm_BackgroundImage");
                this.panel_flexible_user.BackgroundImage = LanguageManager.GetImage("userForm_panel_flexible_user");

                this.bt_requestCancel.BackgroundImage = LanguageManager.GetImage("userForm_bt_requestCancel");
                this.bt_approval_search.Image = LanguageManager.GetImage("userForm_bt_approval_search");

                // Only Korean and English have layouts; for any other code, controls keep their
                // current positions and sizes.
                if (LanguageManager.language_code == LanguageManager.GetEnumDescription(LanguageManager.eLanguageType.Korean)) {
                    this.bt_requestCancel.Size = new Size(61, 23);
                    this.bt_approval_search.Size = new Size(38, 24);

                    this.lb_end_time.Location = new Point(330, 110);
                    this.lb_over_time.Location = new Point(528, 110);
                    this.lb_approval_start_time.Location = new Point(330, 140);

                    this.bt_requestCancel.Location = new Point(153, 177);
                    this.datePicker_start.Location = new Point(380, 177);
                    this.datePicker_end.Location = new Point(495, 177);
                    this.bt_approval_search.Location = new Point(601, 175);
                }
                else if (LanguageManager.language_code == LanguageManager.GetEnumDescription(LanguageManager.eLanguageType.English)) {
                    this.bt_requestCancel.Size = new Size(88, 23);
                    this.bt_approval_search.Size = new Size(48, 23);

                    this.lb_end_time.Location = new Point(350, 110);
                    this.lb_over_time.Location = new Point(548, 110);
                    this.lb_approval_start_time.Location = new Point(335, 140);

                    this.bt_requestCancel.Location = new Point(189, 177);
                    this.datePicker_start.Location = new Point(370, 177);
                    this.datePicker_end.Location = new Point(485, 177);
                    this.bt_approval_search.Location = new Point(591, 176);
                }

                // The pickers are redrawn after they may have moved.
                datePicker_start.Invalidate();
                datePicker_end.Invalidate();
            }
            catch (Exception ex) {
                CommonHelper.SetErrorMessage(ex.StackTrace, ex.Message);
            }
        }

        public void HideForm() {
            Hide();
        }

        /// <summary>
        /// Disposes the components container when present, then lets the base Form release its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places every control, adds the eight list columns in the order UpdateData
        /// fills sub-items, gives approval_no zero width, and wires the two picture-box clicks and
        /// FormClosing. BeginInit, SuspendLayout and the matching EndInit, ResumeLayout and
        /// PerformLayout calls bracket the setup so layout runs once at the end.
        /// </summary>
        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(User));
            this.lb_user_id = new Label();
            this.lb_name = new Label();
            this.lb_end_time = new Label();
            this.lb_dept = new Label();
            this.lb_approval_start_time = new Label();
            this.lb_over_time = new Label();
            this.lb_approval_end_time = new Label();
            this.bt_approval_search = new PictureBox();
            this.lv_approval_list = new ListView();
            this.ColumnHeader1 = new ColumnHeader();
            this.columnHeader7 = new ColumnHeader();
            this.ColumnHeader2 = new ColumnHeader();
            this.ColumnHeader3 = new ColumnHeader();
            this.ColumnHeader4 = new ColumnHeader();
            this.columnHeader8 = new ColumnHeader();
            this.ColumnHeader5 = new ColumnHeader();
            this.columnHeader6 = new ColumnHeader();
            this.bt_requestCancel = new PictureBox();
            this.lb_week_work_time = new Label();
            this.panel_flexible_user = new DoubleBufferPanel();
            this.lb_flexible_total_work_time_hour = new Label();
            this.lb_flexible_total_work_time = new Label();
            this.lb_flexible_week_over_time_hour = new Label();
            this.lb_flexible_total_over_time = new Label();
            this.datePicker_start = new NMDateTimePicker();
            this.datePicker_end = new NMDateTimePicker();
            ((ISupportInitialize)(this.bt_approval_search)).BeginInit();
            ((ISupportInitialize)(this.bt_requestCancel)).BeginInit();
            this.panel_flexible_user.SuspendLayout();
            this.SuspendLayout();
            // 
            // lb_user_id
            // 
            this.lb_user_id.AutoSize = true;
            this.lb_user_id.Font = new Font("Microsoft Sans Serif", 9F);
            this.lb_user_id.Location = new Point(294, 49);
            this.lb_user_id.Name = "lb_user_id";
            this.lb_user_id.Size = new Size(0, 15);
            this.lb_user_id.TabIndex = 0;
            // 
            // lb_name
            // 
            this.lb_name.AutoSize = true;
            this.lb_name.Font = new Font("Microsoft Sans Serif", 9F);
            this.lb_name.Location = new Point(492, 49);
            this.lb_name.Name = "lb_name";
            this.lb_name.Size = new Size(0, 15);
            this.lb_name.TabIndex = 2;
            // 
            // lb_end_time
            // 
            this.lb_end_time.AutoSize = true;
            this.lb_end_time.Font = new Font("Microsoft Sans Serif", 9F);
            this.lb_end_time.Location = new Point(330, 110);
            this.lb_end_time.Name = "lb_end_time";
            this.lb_end_time.Size = new Size(0, 15);
            this.lb_end_time.TabIndex = 3;
            // 
            // lb_dept
            // 
            this.lb_dept.AutoSize = true;
            this.lb_dept.Font = new Font("Microsoft Sans Serif", 9F);
            this.lb_dept.Location = new Point(295, 79);
            this.lb_dept.Name = "lb_dept";
            this.lb_dept.Size = new Size(0, 15);
            this.lb_dept.TabIndex = 4;
            // 
            // lb_approval_start_time
            // 
            this.lb_approval_start_time.AutoSize = true;
            this.lb_approval_start_time.Font = new Font("Microsoft Sans Serif", 9F);
            this.lb_approval_start_time.Location = new Point(330, 140);
            this.lb_approval_start_time.Name = "lb_approval_start_time";
            this.lb_approval_start_time.Size = new Size(0, 15);
            this.lb_approval_start_time.TabIndex = 5;
            // 
            // lb_over_time
            // 
            this.lb_over_time.AutoSize = true;
            this.lb_over_time.Font = new Font("Microsoft Sans Serif", 9F);
            this.lb_over_time.Location = new Point(528, 110);
            this.lb_over_time.Name = "lb_over_time";
            this.lb_over_time.Size = new Size(0, 15);
            this.lb_over_time.TabIndex = 6;
            // 
            // lb_approval_end_time
            // 
            this.lb_approval_end_time.AutoSize = true;
            this.lb_approval_end_time.Font = new Font("Microsoft Sans Serif", 9F);
            this.lb_approval_end_time.Location = new Point(528, 140);
            this.lb_approval_end_time.Name = "lb_approval_end_time";
            this.lb_approval_end_time.Size = new Size(0, 15);
            this.lb_approval_end_time.TabIndex = 7;
            // 
            // bt_approval_search
            // 
            this.bt_approval_search.Image = ((Image)(resources.GetObject("bt_approval_search.Image")));
            this.bt_approval_search.Location = new Point(602, 177);
            this.bt_approval_search.Name = "bt_approval_search";
            this.bt_approval_search.Size = new Size(38, 23);
            this.bt_approval_search.TabIndex = 10;
            this.bt_approval_search.TabStop = false;
            this.bt_approval_search.Click += new EventHandler(this.bt_approval_search_Click);
            // 
            // lv_approval_list
            // 
            this.lv_approval_list.BorderStyle = BorderStyle.None;
            this.lv_approval_list.Columns.AddRange(new ColumnHeader[] {
            this.ColumnHeader1,
            this.columnHeader7,
            this.ColumnHeader2,
            this.ColumnHeader3,
            this.ColumnHeader4,
            this.columnHeader8,
            this.ColumnHeader5,
            this.columnHeader6});
            this.lv_approval_list.Font = new Font("Microsoft Sans Serif", 9F);
            this.lv_approval_list.FullRowSelect = true;
            this.lv_approval_list.HideSelection = false;
            this.lv_approval_list.Location = new Point(17, 206);
            this.lv_approval_list.Name = "lv_approval_list";
            this.lv_approval_list.Size = new Size(621, 133);
            this.lv_approval_list.TabIndex = 12;
            this.lv_approval_list.UseCompatibleStateImageBehavior = false;
            this.lv_approval_list.View = View.Details;
            // 
            // ColumnHeader1
            // 
            this.ColumnHeader1.Text = "신청시각";
            this.ColumnHeader1.Width = 130;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "종류";
            // 
            // ColumnHeader2
            // 
            this.ColumnHeader2.Text = "상태";
            // 
            // ColumnHeader3
            // 
            this.ColumnHeader3.Text = "시작시각";
            this.ColumnHeader3.Width = 130;
            // 
            // ColumnHeader4
            // 
            this.ColumnHeader4.Text = "종료시각";
            this.ColumnHeader4.Width = 130;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "승인자";
            // 
            // ColumnHeader5
            // 
            this.ColumnHeader5.Text = "사유";
            this.ColumnHeader5.Width = 171;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "approval_no";
            this.columnHeader6.Width = 0;
            // 
            // bt_requestCancel
            // 
            this.bt_requestCancel.BackgroundImage = ((Image)(resources.GetObject("bt_requestCancel.BackgroundImage")));
            this.bt_requestCancel.BackgroundImageLayout = ImageLayout.None;
            this.bt_requestCancel.Location = new Point(153, 177);
            this.bt_requestCancel.Name = "bt_requestCancel";
            this.bt_requestCancel.Size = new Size(63, 23);
            this.bt_requestCancel.TabIndex = 13;
            this.bt_requestCancel.TabStop = false;
            this.bt_requestCancel.Click += new EventHandler(this.bt_requestCancel_Click);
            // 
            // lb_week_work_time
            // 
            this.lb_week_work_time.Font = new Font("Microsoft Sans Serif", 9F);
            this.lb_week_work_time.Location = new Point(585, 13);
            this.lb_week_work_time.Name = "lb_week_work_time";
            this.lb_week_work_time.Size = new Size(45, 14);
            this.lb_week_work_time.TabIndex = 15;
            this.lb_week_work_time.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // panel_flexible_user
            // 
            this.panel_flexible_user.BackgroundImage = ((Image)(resources.GetObject("panel_flexible_user.BackgroundImage")));
            this.panel_flexible_user.Controls.Add(this.lb_flexible_total_work_time_hour);
            this.panel_flexible_user.Controls.Add(this.lb_flexible_total_work_time);
            this.panel_flexible_user.Controls.Add(this.lb_flexible_week_over_time_hour);
            this.panel_flexible_user.Controls.Add(this.lb_flexible_total_over_time);
            this.panel_flexible_user.Location = new Point(230, 36);
            this.panel_flexible_user.Name = "panel_flexible_user";
            this.panel_flexible_user.Size = new Size(410, 135);
            this.panel_flexible_user.TabIndex = 16;
            this.panel_flexible_user.Visible = false;
            // 
            // lb_flexible_total_work_time_hour
            // 
            this.lb_flexible_total_work_time_hour.AutoSize = true;
            this.lb_flexible_total_work_time_hour.Font = new Font("Microsoft Sans Serif", 9F);
            this.lb_flexible_total_work_time_hour.Location = new Point(130, 75);
            this.lb_flexible_total_work_time_hour.Name = "lb_flexible_total_work_time_hour";
            this.lb_flexible_total_work_time_hour.Size = new Size(0, 15);
            this.lb_flexible_total_work_time_hour.TabIndex = 17;
            // 
            // lb_flexible_total_work_time
            // 
            this.lb_flexible_total_work_time.AutoSize = true;
            this.lb_flexible_total_work_time.Font = new Font("Microsoft Sans Serif", 9F);
            this.lb_flexible_total_work_time.Location = new Point(330, 75);
            this.lb_flexible_total_work_time.Name = "lb_flexible_total_work_time";
            this.lb_flexible_total_work_time.Size = new Size(0, 15);
            this.lb_flexible_total_work_time.TabIndex = 18;
            // 
            // lb_flexible_week_over_time_hour
            // 
            this.lb_flexible_week_over_time_hour.AutoSize = true;
            this.lb_flexible_week_over_time_hour.Font = new Font("Microsoft Sans Serif", 9F);
            this.lb_flexible_week_over_time_hour.Location = new Point(130, 105);
            this.lb_flexible_week_over_time_hour.Name = "lb_flexible_week_over_time_hour";
            this.lb_flexible_week_over_time_hour.Size = new Size(0, 15);
            this.lb_flexible_week_over_time_hour.TabIndex = 19;
            // 
            // lb_flexible_total_over_time
            // 
            this.lb_flexible_total_over_time.AutoSize = true;
            this.lb_flexible_total_over_time.Font = new Font("Microsoft Sans Serif", 9F);
            this.lb_flexible_total_over_time.Location = new Point(330, 105);
            this.lb_flexible_total_over_time.Name = "lb_flexible_total_over_time";
            this.lb_flexible_total_over_time.Size = new Size(0, 15);
            this.lb_flexible_total_over_time.TabIndex = 20;
            // 
            // datePicker_start
            // 
            this.datePicker_start.CalendarTitleForeColor = SystemColors.ActiveBorder;
            this.datePicker_start.CustomFormat = "";
            this.datePicker_start.Font = new Font("Microsoft Sans Serif", 8.25F);
            this.datePicker_start.Format = DateTimePickerFormat.Short;
            this.datePicker_start.Location = new Point(380, 177);
            this.datePicker_start.Name = "datePicker_start";
            this.datePicker_start.Size = new Size(90, 20);
            this.datePicker_start.TabIndex = 8;
            // 
            // datePicker_end
            // 
            this.datePicker_end.CustomFormat = "";
            this.datePicker_end.Font = new Font("Microsoft Sans Serif", 8.25F);
            this.datePicker_end.Format = DateTimePickerFormat.Short;
            this.datePicker_end.Location = new Point(495, 177);
            this.datePicker_end.Name = "datePicker_end";
            this.datePicker_end.Size = new Size(90, 20);
            this.datePicker_end.TabIndex = 9;
            // 
            // User
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.BackgroundImage = ((Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = ImageLayout.Center;
            this.ClientSize = new Size(654, 359);
            this.Controls.Add(this.lb_user_id);
            this.Controls.Add(this.lb_name);
            this.Controls.Add(this.lb_dept);
            this.Controls.Add(this.lb_week_work_time);
            this.Controls.Add(this.bt_requestCancel);
            this.Controls.Add(this.lv_approval_list);
            this.Controls.Add(this.bt_approval_search);
            this.Controls.Add(this.datePicker_start);
            this.Controls.Add(this.datePicker_end);
            this.Controls.Add(this.lb_approval_end_time);
            this.Controls.Add(this.lb_over_time);
            this.Controls.Add(this.lb_approval_start_time);
            this.Controls.Add(this.lb_end_time);
            this.Controls.Add(this.panel_flexible_user);
            this.DoubleBuffered = true;
            this.Font = new Font("맑은 고딕", 9F);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "User";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "사용자 정보 | TimeKeeper";
            this.TopMost = true;
            this.FormClosing += new FormClosingEventHandler(this.User_FormClosing);
            ((ISupportInitialize)(this.bt_approval_search)).EndInit();
            ((ISupportInitialize)(this.bt_requestCancel)).EndInit();
            this.panel_flexible_user.ResumeLayout(false);
            this.panel_flexible_user.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}//end of namespace
