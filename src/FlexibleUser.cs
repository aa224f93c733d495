/*
 * Shows the signed-in user's profile, weekly work time and approval requests in a fixed, topmost
 * window, and lets the user cancel requests that are still pending. Display applies the language
 * layout, then calls UpdateData, and shows the window only when both server calls succeed.
 * UpdateData posts AgentUserInfo, stores the reply in the shared GlobalParam user info, rebuilds
 * the menu, posts GetOverTime, and then refills the labels and the list from that user info. The
 * search button reruns UpdateData over whole days, and the cancel button sends DeleteApproval for
 * the selected rows. Closing the window hides it, so the same instance is reused.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Configuration;
using Newtonsoft.Json.Linq;
using NLog;
using TimeKeeper.Agent.Language;

namespace TimeKeeper.Agent
{
    public class FlexibleUser : Form, IControls
    {
        /// <summary>
        /// Owner context, used to switch the agent into offline mode when a server call fails and
        /// to rebuild its menu after fresh user data arrives.
        /// </summary>
        AgentContext m_agentContext;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lb_user_id;
        private System.Windows.Forms.Label lb_name;
        private System.Windows.Forms.Label lb_end_time;
        private System.Windows.Forms.Label lb_dept;
        private System.Windows.Forms.Label lb_approval_start_time;
        private System.Windows.Forms.Label lb_over_time;
        private System.Windows.Forms.Label lb_approval_end_time;
        private NMDateTimePicker datePicker_start;
        private NMDateTimePicker datePicker_end;
        private System.Windows.Forms.PictureBox bt_approval_search;
        private System.Windows.Forms.ListView lv_approval_list;
        private System.Windows.Forms.ColumnHeader ColumnHeader1;
        private System.Windows.Forms.ColumnHeader ColumnHeader2;
        private System.Windows.Forms.ColumnHeader ColumnHeader3;
        private System.Windows.Forms.ColumnHeader ColumnHeader4;
        private System.Windows.Forms.ColumnHeader ColumnHeader5;
        private System.Windows.Forms.PictureBox bt_requestCancel;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.Label lb_flexible_left_time;
        private System.Windows.Forms.Label lb_week_work_time;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        /// <summary>
        /// The language code that ApplyLanguages last applied, so the labels and layout are redone
        /// only when the language changes.
        /// </summary>
        private string m_language_code = "";

        public FlexibleUser(AgentContext agentContext)
        {
            m_agentContext = agentContext;

            InitializeComponent();
        }

        /// <summary>
        /// If UpdateData fails, the window is not shown and the date pickers keep their old values.
        /// </summary>
        public void Display()
        {
            //Logger - Level - Trace

            LogManager.GetCurrentClassLogger().Trace("FlexibleUserForm Display");

            ApplyLanguages();
            if (UpdateData())
            {
                // Both pickers start on the server-supplied current day, so a search with no
                // changes covers just that day.
                this.datePicker_start.Value = GlobalParam.GetInstance().userInfo.current_time;
                this.datePicker_end.Value = GlobalParam.GetInstance().userInfo.current_time;

                this.ActiveControl = this.lb_user_id;   // 이렇게 하면 첫번째 텍스트상자가 파커스된다. 단 editbox는 일단 아니고 기타
                this.CenterToScreen();
                this.Show();
            }
        }
        /// <summary>
        /// Passes empty start and end values, so the AgentUserInfo request carries empty range
        /// parameters and the server picks the range.
        /// </summary>
        public bool UpdateData()
        {
            return UpdateData(string.Empty, string.Empty);
        }

        /// <summary>
        /// Returns false only from the four offline branches: an empty reply or a nonzero code from
        /// either request. Any caught exception still ends in true.
        /// </summary>
        public bool UpdateData(string start_time, string end_time)
        {
            try
            {
                //Logger - Level - Trace

                LogManager.GetCurrentClassLogger().Trace("FlexibleUserForm UpdateData");

                // Cleared first, so a failed or partial refresh leaves no stale approval times on
                // screen.
                this.lb_approval_start_time.Text = string.Empty;
                this.lb_approval_end_time.Text = string.Empty;


                Dictionary<string, object> param = new Dictionary<string, object>();
                param["url"] = ConfigurationManager.AppSettings["url"] + "/Handler";

                StringBuilder strPostData = new StringBuilder();
                strPostData.Append("cmd=AgentUserInfo");
                strPostData.Append("&user_no=" + GlobalParam.GetInstance().userInfo.user_no);
                strPostData.Append("&computer_no=" + GlobalParam.GetInstance().userInfo.computer_no);
                strPostData.Append("&start_time=" + start_time);
                strPostData.Append("&end_time=" + end_time);
                param["postData"] = strPostData.ToString();

                string result = CommonHelper.RequestWebPage(param);

                if (string.IsNullOrEmpty(result))
                {
                    m_agentContext.SetOfflineMode();

                    return false;
                }


                JObject serverInfo = JObject.Parse(result);
                if (serverInfo["code"].Value<int>() != 0)
                {
                    //Logger - Level - Trace

                    LogManager.GetCurrentClassLogger().Trace("SetOfflineMode - FlexibleUser - UpdateData() - param");

                    m_agentContext.SetOfflineMode(); //서버에 등록되지 않은 User가 로긴했을 경우
                    return false;
                }


                // The loop below reads approvalList from this same user info, so the reply must be
                // stored before the list is rebuilt.
                GlobalParam.GetInstance().userInfo.SetUserInfo(serverInfo);
                // The menu is rebuilt before the second request, so it reflects the new user info
                // even if GetOverTime then fails.
                m_agentContext.MakeMenu();

                Dictionary<string, object> overTimeParam = new Dictionary<string, object>();
                overTimeParam["url"] = ConfigurationManager.AppSettings["url"] + "/Handler";

                StringBuilder overTimePostData = new StringBuilder();
                overTimePostData.Append("cmd=GetOverTime");
                // Uses the user_no and computer_no just refreshed by SetUserInfo. No date range is
                // sent for this request.
                overTimePostData.Append("&user_no=" + GlobalParam.GetInstance().userInfo.user_no);
                overTimePostData.Append("&computer_no=" + GlobalParam.GetInstance().userInfo.computer_no);
                overTimeParam["postData"] = overTimePostData.ToString();

                string overTimeResult = CommonHelper.RequestWebPage(overTimeParam);

                if (string.IsNullOrEmpty(overTimeResult))
                {
                    m_agentContext.SetOfflineMode();
                    return false;
                }

                JObject overTimeInfo = JObject.Parse(overTimeResult);
                if (overTimeInfo["code"].Value<int>() != 0)
                {
                    //Logger - Level - Trace

                    LogManager.GetCurrentClassLogger().Trace("SetOfflineMode - FlexibleUser - UpdateData() - overTimeParam");

                    m_agentContext.SetOfflineMode(); //서버에 등록되지 않은 User가 로긴했을 경우
                    return false;
                }

                // The value is read as seconds, because it builds a TimeSpan from its seconds
                // argument.
                int total_time = overTimeInfo["week_work_time"].Value<int>();

                TimeSpan span = new TimeSpan(0, 0, total_time);
                // Shows whole hours and minutes and drops seconds. For example, 3725 s gives 1 h 2
                // m 5 s, shown as "01:02", and 151200 s shows as "42:00". The hours are not
                // wrapped at 24, and totals of 100 h or more print three digits.
                lb_week_work_time.Text = string.Format("{0:00}:{1:00}", (int)span.TotalHours, span.Minutes);

                lb_user_id.Text = GlobalParam.GetInstance().userInfo.user_id;
                lb_name.Text = GlobalParam.GetInstance().userInfo.name;
                lb_dept.Text = GlobalParam.GetInstance().userInfo.deptName;

                TimeSpan span1 = new TimeSpan(0, 0, serverInfo["week_over_time"].Value<int>());
                this.lb_flexible_left_time.Text = " ";

                // The list is rebuilt from scratch on every refresh.
                this.lv_approval_list.Items.Clear();

                DateTime approval_start_time = DateTime.MinValue;
                DateTime approval_end_time = DateTime.MinValue;
                DateTime current_time = DateTime.Parse(Convert.ToString(serverInfo["currentTime"]));
                string start_hour = string.Empty;

                foreach (JObject item in GlobalParam.GetInstance().userInfo.approvalList)
                {
                    DateTime start_time_ = DateTime.Parse(item["start_time"].Value<string>());
                    DateTime end_time_ = DateTime.Parse(item["end_time"].Value<string>());
                    DateTime createdTime = DateTime.Parse(item["createdTime"].Value<string>());

                    string memo = item["memo"].Value<string>();
                    string approvalType = item["approval_type"].Value<string>();
                    string status = item["status"].Value<string>();
                    string approval_no = item["approval_no"].Value<string>();
                    string accept_user_name = item["accept_user_name"].Value<string>();

                    // Sub-items are added in the column order set in InitializeComponent: created
                    // time, type, status, start, end, approver, memo, approval_no. The cancel
                    // handler relies on index 2 for status and index 7 for approval_no.
                    ListViewItem lvItem = new ListViewItem(createdTime.ToString("yyyy-MM-dd HH:mm"));

                    string stype = string.Empty;
                    // Any other approval type leaves the type cell empty.
                    if (approvalType == "pc_use")
                    {
                        stype = "연장근로";
                    }
                    else if (approvalType == "empty_use")
                    {
                        stype = "이석시간신청";
                    }
                    lvItem.SubItems.Add(stype);

                    string sstatus = string.Empty;
                    // Any other status leaves the status cell empty, and such a row cannot be
                    // cancelled, because the cancel check looks for the request label.
                    if (status == "accept")
                    {
                        sstatus = "승인";
                    }
                    else if (status == "request")
                    {
                        sstatus = "신청";
                    }
                    else if (status == "refuse")
                    {
                        sstatus = "거절";
                    }

                    lvItem.SubItems.Add(sstatus);
                    lvItem.SubItems.Add(start_time_.ToString("yyyy-MM-dd HH:mm"));
                    lvItem.SubItems.Add(end_time_.ToString("yyyy-MM-dd HH:mm"));
                    lvItem.SubItems.Add(accept_user_name);
                    lvItem.SubItems.Add(memo);
                    // This value lands in the hidden zero-width last column, where the cancel
                    // handler reads it back.
                    lvItem.SubItems.Add(approval_no);

                    this.lv_approval_list.Items.Add(lvItem);


                    // Only accepted pc_use entries count toward the latest approved end time.
                    if (approvalType == "pc_use" && status == "accept")
                    {
                        ListViewItem listFindItem = lv_approval_list.FindItemWithText(GlobalParam.GetInstance().userInfo.current_time.ToString("yyy-MM-dd"));
                        if (listFindItem != null)
                        {
                            string subitemText = listFindItem.SubItems[3].Text;
                        }

                        // Keeps the latest end time among those entries. It starts at
                        // DateTime.MinValue, so the first match always replaces it.
                        if (approval_end_time < end_time_) approval_end_time = end_time_;
                        if (approval_end_time == start_time_) approval_end_time = end_time_;
                    }
                }

                // Skipped when no accepted pc_use entry was found, so approvalrequest_start_hour
                // keeps its previous value.
                if (approval_end_time != DateTime.MinValue)
                {
                    this.lb_approval_start_time.Text = "";
                    if (GlobalParam.GetInstance().userInfo.current_time.ToString("yyy-MM-dd") == approval_end_time.ToString("yyyy-MM-dd")) //당일
                    {
                        this.lb_approval_end_time.Text = "";
                    }

                    // Stores only the two-digit hour of the latest approved end. For example, an
                    // end at 21:30 stores "21".
                    GlobalParam.GetInstance().userInfo.approvalrequest_start_hour = approval_end_time.ToString("HH");
                }
            }
            catch (ArgumentOutOfRangeException)
            {
                // Shows a localized prompt to enter the date again. Labels filled before the
                // exception stay as they are.
                MessageBox.Show(LanguageManager.GetString("flexibleUserForm_Msg_InputDateAgain"));
            }
            catch (Exception lexp)
            {
                CommonHelper.SetErrorMessage(lexp.StackTrace, lexp.Message);
            }
            return true;
        }

        /// <summary>
        /// A close by the user or Task Manager is turned into a hide, so the instance and its
        /// handlers survive for the next Display. Other close reasons, such as application exit,
        /// let the form close.
        /// </summary>
        private void FlexibleUser_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing || e.CloseReason == CloseReason.TaskManagerClosing)
            {
                e.Cancel = true;
                this.Hide();
            }
        }

        private void bt_approval_search_Click(object sender, EventArgs e)
        {
            try
            {
                //Logger - Level - Trace

                LogManager.GetCurrentClassLogger().Trace("UserForm bt_approval_search_Click");

                // Widens the picked dates to whole days. Start day D becomes "D 00:00:00" and end
                // day E becomes "E 23:59:59", so both days are fully included. The bool result is
                // ignored.
                this.UpdateData(this.datePicker_start.Value.ToString("yyyy-MM-dd 00:00:00"), this.datePicker_end.Value.ToString("yyyy-MM-dd 23:59:59"));
            }
            catch (Exception lexp)
            {
                CommonHelper.SetErrorMessage(lexp.StackTrace, lexp.Message);
            }
        }

        private void bt_requestCancel_Click(object sender, EventArgs e)
        {
            try
            {
                //Logger - Level - Trace

                LogManager.GetCurrentClassLogger().Trace("UserForm bt_requestCancel_Click");

                // With no row selected, only a prompt to select one is shown.
                if (this.lv_approval_list.SelectedItems.Count > 0)
                {
                    Dictionary<string, object> param = new Dictionary<string, object>();
                    param["url"] = ConfigurationManager.AppSettings["url"] + "/Handler";

                    foreach (ListViewItem item in this.lv_approval_list.SelectedItems)
                    {
                        // Stops at the first check that fails, before sending anything for that
                        // row. Rows already cancelled earlier in the loop stay removed.
                        if (!(this.lv_approval_list.SelectedItems[0].SubItems[2].Text.Contains("신청")))
                        {
                            MessageBox.Show(LanguageManager.GetString("flexibleUserForm_Msg_FailCancelApprovedMatter"));
                            // 관리자의 승인/거절을 받은 신청은 취소할 수 없습니다.
                            return;
                        }

                        StringBuilder strPostData = new StringBuilder();
                        strPostData.Append("cmd=DeleteApproval");
                        // Reads approval_no from the hidden column filled by UpdateData.
                        strPostData.Append("&approval_no=" + item.SubItems[7].Text);
                        param["postData"] = strPostData.ToString();

                        string result = CommonHelper.RequestWebPage(param);
                        // A request the server did not cancel keeps its row, and no success is shown.
                        if (string.IsNullOrEmpty(result) || JObject.Parse(result)["code"].Value<int>() != 0)
                        {
                            MessageBox.Show(LanguageManager.GetString("context_Msg_TryLater"));
                            return;
                        }
                        lv_approval_list.Items.Remove(item);
                    }
                    // Shown only when every selected row was cancelled, since each failure returns
                    // before this point.
                    MessageBox.Show(LanguageManager.GetString("flexibleUserForm_Msg_CompleteRequestCancel"));
                }
                else
                {
                    MessageBox.Show(LanguageManager.GetString("flexibleUserForm_Msg_SelectUsageRequest"));
                }
            }
            catch (Exception lexp)
            {
                CommonHelper.SetErrorMessage(lexp.StackTrace, lexp.Message);
            }
        }

        private void ApplyLanguages()
        {
            try
            {
                // Returns early when the current language was already applied, so repeated Display
                // calls don't reset the layout.
                if (m_language_code == LanguageManager.language_code) return;

                m_language_code = LanguageManager.language_code;

                Text = LanguageManager.GetString("flexibleUserForm_Text");

                BackgroundImage = LanguageManager.GetImage("flexibleUserForm_BackgroundImage");

                bt_requestCancel.BackgroundImage = LanguageManager.GetImage("flexibleUserForm_Background_requestCancel");
                bt_approval_search.Image = LanguageManager.GetImage("flexibleUserForm_Img_approval_search");

                ColumnHeader1.Text = LanguageManager.GetString("flexibleUserForm_ColumnHeader1");
                columnHeader7.Text = LanguageManager.GetString("flexibleUserForm_ColumnHeader7");
                ColumnHeader2.Text = LanguageManager.GetString("flexibleUserForm_ColumnHeader2");
                ColumnHeader3.Text = LanguageManager.GetString("flexibleUserForm_ColumnHeader3");
                ColumnHeader4.Text = LanguageManager.GetString("flexibleUserForm_ColumnHeader4");
                columnHeader8.Text = LanguageManager.GetString("flexibleUserForm_ColumnHeader8");
                ColumnHeader5.Text = LanguageManager.GetString("flexibleUserForm_ColumnHeader5");

                // Keeps the approval_no column hidden after the header texts are set.
                columnHeader6.Width = 0;

                // Only Korean and English have their own sizes and positions. Any other language
                // keeps whatever layout was in place.
                if (LanguageManager.language_code == LanguageManager.GetEnumDescription(LanguageManager.eLanguageType.Korean))
                {
                    bt_requestCancel.Size = new System.Drawing.Size(61, 23);
                    bt_approval_search.Size = new System.Drawing.Size(38, 24);

                    lb_end_time.Location = new System.Drawing.Point(330, 110);
                    lb_over_time.Location = new System.Drawing.Point(528, 110);

                    bt_requestCancel.Location = new System.Drawing.Point(153, 177);
                    datePicker_start.Location = new System.Drawing.Point(380, 177);
                    datePicker_end.Location = new System.Drawing.Point(495, 177);
                    bt_approval_search.Location = new System.Drawing.Point(601, 175);
                }
                else if (LanguageManager.language_code == LanguageManager.GetEnumDescription(LanguageManager.eLanguageType.English))
                {
                    bt_requestCancel.Size = new System.Drawing.Size(88, 23);
                    bt_approval_search.Size = new System.Drawing.Size(48, 23);

                    lb_end_time.Location = new System.Drawing.Point(350, 110);
                    lb_over_time.Location = new System.Drawing.Point(548, 110);

                    bt_requestCancel.Location = new System.Drawing.Point(189, 177);
                    datePicker_start.Location = new System.Drawing.Point(370, 177);
                    datePicker_end.Location = new System.Drawing.Point(485, 177);
                    bt_approval_search.Location = new System.Drawing.Point(591, 176);
                }

                // Repaints the pickers after they are moved.
                datePicker_start.Invalidate();
                datePicker_end.Invalidate();
            }
            catch (Exception lexp)
            {
                CommonHelper.SetErrorMessage(lexp.StackTrace, lexp.Message);
            }
        }

        public void HideForm()
        {
            this.Hide();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds every control. The order in the Columns.AddRange call sets the ListView column
        /// order that UpdateData and the cancel handler index into.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FlexibleUser));
            this.lb_user_id = new System.Windows.Forms.Label();
            this.lb_name = new System.Windows.Forms.Label();
            this.lb_end_time = new System.Windows.Forms.Label();
            this.lb_dept = new System.Windows.Forms.Label();
            this.lb_approval_start_time = new System.Windows.Forms.Label();
            this.lb_over_time = new System.Windows.Forms.Label();
            this.lb_approval_end_time = new System.Windows.Forms.Label();
            this.datePicker_start = new NMDateTimePicker();
            this.datePicker_end = new NMDateTimePicker();
            this.bt_approval_search = new System.Windows.Forms.PictureBox();
            this.lv_approval_list = new System.Windows.Forms.ListView();
            this.ColumnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.ColumnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.ColumnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.ColumnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.ColumnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.bt_requestCancel = new System.Windows.Forms.PictureBox();
            this.lb_flexible_left_time = new System.Windows.Forms.Label();
            this.lb_week_work_time = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.bt_approval_search)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bt_requestCancel)).BeginInit();
            this.SuspendLayout();
            // 
            // lb_user_id
            // 
            this.lb_user_id.AutoSize = true;
            this.lb_user_id.Font = new System.Drawing.Font("Roboto", 9F);
            this.lb_user_id.Location = new System.Drawing.Point(294, 49);
            this.lb_user_id.Name = "lb_user_id";
            this.lb_user_id.Size = new System.Drawing.Size(0, 14);
            this.lb_user_id.TabIndex = 0;
            // 
            // lb_name
            // 
            this.lb_name.AutoSize = true;
            this.lb_name.Font = new System.Drawing.Font("Roboto", 9F);
            this.lb_name.Location = new System.Drawing.Point(492, 49);
            this.lb_name.Name = "lb_name";
            this.lb_name.Size = new System.Drawing.Size(0, 14);
            this.lb_name.TabIndex = 2;
            // 
            // lb_end_time
            // 
            this.lb_end_time.AutoSize = true;
            this.lb_end_time.Font = new System.Drawing.Font("Roboto", 9F);
            this.lb_end_time.Location = new System.Drawing.Point(330, 110);
            this.lb_end_time.Name = "lb_end_time";
            this.lb_end_time.Size = new System.Drawing.Size(0, 14);
            this.lb_end_time.TabIndex = 3;
            // 
            // lb_dept
            // 
            this.lb_dept.AutoSize = true;
            this.lb_dept.Font = new System.Drawing.Font("Roboto", 9F);
            this.lb_dept.Location = new System.Drawing.Point(295, 79);
            this.lb_dept.Name = "lb_dept";
            this.lb_dept.Size = new System.Drawing.Size(0, 14);
            this.lb_dept.TabIndex = 4;
            // 
            // lb_approval_start_time
            // 
            this.lb_approval_start_time.AutoSize = true;
            this.lb_approval_start_time.Font = new System.Drawing.Font("Roboto", 9F);
            this.lb_approval_start_time.Location = new System.Drawing.Point(330, 140);
            this.lb_approval_start_time.Name = "lb_approval_start_time";
            this.lb_approval_start_time.Size = new System.Drawing.Size(0, 14);
            this.lb_approval_start_time.TabIndex = 5;
            // 
            // lb_over_time
            // 
            this.lb_over_time.AutoSize = true;
            this.lb_over_time.Font = new System.Drawing.Font("Roboto", 9F);
            this.lb_over_time.Location = new System.Drawing.Point(528, 110);
            this.lb_over_time.Name = "lb_over_time";
            this.lb_over_time.Size = new System.Drawing.Size(0, 14);
            this.lb_over_time.TabIndex = 6;
            // 
            // lb_approval_end_time
            // 
            this.lb_approval_end_time.AutoSize = true;
            this.lb_approval_end_time.Font = new System.Drawing.Font("Roboto", 9F);
            this.lb_approval_end_time.Location = new System.Drawing.Point(528, 140);
            this.lb_approval_end_time.Name = "lb_approval_end_time";
            this.lb_approval_end_time.Size = new System.Drawing.Size(0, 14);
            this.lb_approval_end_time.TabIndex = 7;
            // 
            // datePicker_start
            // 
            this.datePicker_start.CalendarTitleForeColor = System.Drawing.SystemColors.ActiveBorder;
            this.datePicker_start.CustomFormat = "";
            this.datePicker_start.Font = new System.Drawing.Font("Roboto", 9F);
            this.datePicker_start.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.datePicker_start.Location = new System.Drawing.Point(374, 177);
            this.datePicker_start.Name = "datePicker_start";
            this.datePicker_start.Size = new System.Drawing.Size(103, 22);
            this.datePicker_start.TabIndex = 8;
            // 
            // datePicker_end
            // 
            this.datePicker_end.CustomFormat = "";
            this.datePicker_end.Font = new System.Drawing.Font("Roboto", 9F);
            this.datePicker_end.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.datePicker_end.Location = new System.Drawing.Point(494, 177);
            this.datePicker_end.Name = "datePicker_end";
            this.datePicker_end.Size = new System.Drawing.Size(103, 22);
            this.datePicker_end.TabIndex = 9;
            // 
            // bt_approval_search
            // 
            this.bt_approval_search.Image = global::TimeKeeper.Agent.Properties.Resources.search;
            this.bt_approval_search.Location = new System.Drawing.Point(602, 177);
            this.bt_approval_search.Name = "bt_approval_search";
            this.bt_approval_search.Size = new System.Drawing.Size(38, 23);
            this.bt_approval_search.TabIndex = 10;
            this.bt_approval_search.TabStop = false;
            this.bt_approval_search.Click += new System.EventHandler(this.bt_approval_search_Click);
            // 
            // lv_approval_list
            // 
            this.lv_approval_list.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lv_approval_list.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ColumnHeader1,
            this.columnHeader7,
            this.ColumnHeader2,
            this.ColumnHeader3,
            this.ColumnHeader4,
            this.columnHeader8,
            this.ColumnHeader5,
            this.columnHeader6});
            this.lv_approval_list.Font = new System.Drawing.Font("Roboto", 9F);
            this.lv_approval_list.FullRowSelect = true;
            this.lv_approval_list.Location = new System.Drawing.Point(17, 206);
            this.lv_approval_list.Name = "lv_approval_list";
            this.lv_approval_list.Size = new System.Drawing.Size(621, 133);
            this.lv_approval_list.TabIndex = 12;
            this.lv_approval_list.UseCompatibleStateImageBehavior = false;
            this.lv_approval_list.View = System.Windows.Forms.View.Details;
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
            this.bt_requestCancel.BackgroundImage = global::TimeKeeper.Agent.Properties.Resources.bt_cancel;
            this.bt_requestCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.bt_requestCancel.Location = new System.Drawing.Point(153, 177);
            this.bt_requestCancel.Name = "bt_requestCancel";
            this.bt_requestCancel.Size = new System.Drawing.Size(63, 23);
            this.bt_requestCancel.TabIndex = 13;
            this.bt_requestCancel.TabStop = false;
            this.bt_requestCancel.Click += new System.EventHandler(this.bt_requestCancel_Click);
            // 
            // lb_flexible_left_time
            // 
            this.lb_flexible_left_time.AutoSize = true;
            this.lb_flexible_left_time.Location = new System.Drawing.Point(542, 13);
            this.lb_flexible_left_time.Name = "lb_flexible_left_time";
            this.lb_flexible_left_time.Size = new System.Drawing.Size(0, 15);
            this.lb_flexible_left_time.TabIndex = 14;
            // 
            // lb_week_work_time
            // 
            this.lb_week_work_time.AutoSize = true;
            this.lb_week_work_time.Location = new System.Drawing.Point(398, 13);
            this.lb_week_work_time.Name = "lb_week_work_time";
            this.lb_week_work_time.Size = new System.Drawing.Size(0, 15);
            this.lb_week_work_time.TabIndex = 15;
            // 
            // FlexibleUser
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = global::TimeKeeper.Agent.Properties.Resources.flexible_user_info;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ClientSize = new System.Drawing.Size(654, 359);
            this.Controls.Add(this.lb_week_work_time);
            this.Controls.Add(this.lb_flexible_left_time);
            this.Controls.Add(this.bt_requestCancel);
            this.Controls.Add(this.lv_approval_list);
            this.Controls.Add(this.bt_approval_search);
            this.Controls.Add(this.datePicker_end);
            this.Controls.Add(this.datePicker_start);
            this.Controls.Add(this.lb_approval_end_time);
            this.Controls.Add(this.lb_over_time);
            this.Controls.Add(this.lb_approval_start_time);
            this.Controls.Add(this.lb_dept);
            this.Controls.Add(this.lb_end_time);
            this.Controls.Add(this.lb_name);
            this.Controls.Add(this.lb_user_id);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("맑은 고딕", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FlexibleUser";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "사용자 정보 | TimeKeeper";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FlexibleUser_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.bt_approval_search)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bt_requestCancel)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
