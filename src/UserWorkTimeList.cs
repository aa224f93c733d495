/*
 * Shows a per-day list of users' PC work times for a department, chosen through a calendar and a
 * department tree, with all data fetched from the server's /Handler endpoint. Display applies the
 * language and, on its first call only, loads the root departments, the child department list of
 * the user's own department and that department's list for userInfo.current_time. After that,
 * picking a date or a tree node reloads the list, with m_target_date and m_target_dept_no keeping
 * the last choice of each so the other event reuses it. A request that gets no response or a
 * non-zero code switches the agent to offline mode and leaves the current view as it is.
 */
using System;
using System.Collections.Generic;

using System.Diagnostics;
using System.Text;
using System.Windows.Forms;
using System.Configuration;

using TimeKeeper.Agent.Language;
using TimeKeeper.Agent.Service;
using Newtonsoft.Json.Linq;

using NLog;

namespace TimeKeeper.Agent
{
    public partial class UserWorkTimeList : Form, IControls
    {
        public UserWorkTimeList()
        {
            InitializeComponent();
        }

        #region Event Handler
        private void UserWorkTimeList_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing by the user or Task Manager is cancelled and the form only hidden, so the
            // instance with its loaded tree and list stays for the next Display; any other close
            // reason lets the form close.
            if (e.CloseReason == CloseReason.UserClosing || e.CloseReason == CloseReason.TaskManagerClosing)
            {
                e.Cancel = true;
                this.Hide();
            }
        }

        #region Public Method
        // 인터페이스 구현:시작
        public void Display()
        {
            // Runs on every Display so a language change made while the form was hidden is
            // applied; ApplyLanguages returns early when the code is unchanged.
            ApplyLanguages();

            // The child department list is fetched before the first work-time list because
            // DisplayUserWorkTime reads child_dept_no_list to decide whether to fill the total
            // columns. m_target_date keeps its initial DateTime.Now here, so a tree selection made
            // before any date is picked uses the local clock, not current_time.
            if (m_isFirstDisplay == true)
            {
                DisplayDept(dept_tree.Nodes, "0");

                m_target_dept_no = Convert.ToString(GlobalParam.GetInstance().userInfo.dept_no);
                GetChildDeptNo(m_target_dept_no);

                DisplayUserWorkTime(GlobalParam.GetInstance().userInfo.current_time, m_target_dept_no);
                // Cleared only after the loading calls; DisplayDept has no try block, so a parse
                // error there propagates out of Display before this line and the first-display
                // loading runs again on the next call.
                m_isFirstDisplay = false;
            }
            this.Show();
        }
        #endregion

        /// <summary>
        /// MaxSelectionCount is 1, so e.Start is the single picked day; it is stored for later
        /// department selections.
        /// </summary>
        private void calendarControl_DateSelected(object sender, DateRangeEventArgs e)
        {
            m_target_date = e.Start;
            DisplayUserWorkTime(e.Start, m_target_dept_no);
        }
        #endregion

        #region Common Process
        /// <summary>
        /// Posts cmd=GetDept with the company and parent department, e.g. company_no 3 and parent
        /// "0" give "cmd=GetDept&amp;company_no=3&amp;parent_dept_no=0", and on success replaces
        /// the given nodes with one node per item. Node Name holds the dept_no that
        /// dept_tree_AfterSelect reads back.
        /// </summary>
        private void DisplayDept(TreeNodeCollection nodes, string parent_dept_no)
        {
            Dictionary<string, Object> param = new Dictionary<string, Object> { { "url", ConfigurationManager.AppSettings["url"] + "/Handler" } };
            StringBuilder sb = new StringBuilder();
            sb.Append("cmd=GetDept");
            sb.Append(String.Format("&company_no={0}", GlobalParam.GetInstance().userInfo.company_no));
            sb.Append("&parent_dept_no=" + parent_dept_no);
            param["postData"] = sb.ToString();

            string result = CommonHelper.RequestWebPage(param);
            // On no response or a non-zero code the method returns before nodes are cleared, so a
            // failed refresh keeps the existing children.
            if (String.IsNullOrEmpty(result))
            {
                GlobalParam.GetInstance().agentContext.SetOfflineMode();
                return;
            }

            JObject json_result = JObject.Parse(result);
            int result_code = json_result["code"].Value<int>();
            if (result_code != 0)
            {
                GlobalParam.GetInstance().agentContext.SetOfflineMode();
                return;
            }

            // 팀 리스트 삭제
            nodes.Clear();
            JArray item_arry = json_result["items"].Value<JArray>();
            foreach (var item in item_arry)
            {
                TreeNode treenode = new TreeNode();
                treenode.Text = item["name"].Value<string>();
                treenode.Name = item["dept_no"].Value<string>();
                nodes.Add(treenode);
            }

            dept_tree.ExpandAll();
        }

        /// <summary>
        /// Requests one day's work times for a department and rebuilds lv_list. Cells follow the
        /// header order: hidden computer_no, user name, machine name, start, end, then day, week
        /// and month totals. An exception outside the per-row try is logged and stops the rebuild,
        /// keeping the rows added so far.
        /// </summary>
        private void DisplayUserWorkTime(DateTime targetDate, string dept_no)
        {
            try
            {
                Dictionary<string, Object> param = new Dictionary<string, Object> { { "url", ConfigurationManager.AppSettings["url"] + "/Handler" } };
                StringBuilder sb = new StringBuilder();
                sb.Append("cmd=GetUserWorkTime");
                sb.Append(String.Format("&company_no={0}", GlobalParam.GetInstance().userInfo.company_no));
                // Only the date part is sent, as a four-digit year, two-digit month and two-digit
                // day joined by dashes.
                sb.Append("&work_date=" + targetDate.ToString("yyyy-MM-dd"));
                sb.Append("&dept_no=" + dept_no);
                param["postData"] = sb.ToString();

                string result = CommonHelper.RequestWebPage(param);
                // Returning here happens before lv_list is cleared, so the previous rows stay
                // visible.
                if (String.IsNullOrEmpty(result))
                {
                    GlobalParam.GetInstance().agentContext.SetOfflineMode();
                    return;
                }

                JObject json_result = JObject.Parse(result);
                int result_code = json_result["code"].Value<int>();
                if (result_code != 0)
                {
                    GlobalParam.GetInstance().agentContext.SetOfflineMode();
                    return;
                }

                // 리스트뷰 내용 삭제
                lv_list.Items.Clear();
                JArray item_arry = json_result["items"].Value<JArray>();
                foreach (var item in item_arry)
                {
                    string computer_no = item["computer_no"].Value<string>();
                    ListViewItem lvitem = new ListViewItem(computer_no);
                    lvitem.SubItems.Add(item["user_name"].Value<string>());
                    lvitem.SubItems.Add(item["MachineName"].Value<string>());

                    string holidayYN        = item["holidayYN"].Value<string>();
                    string flexible_work_YN = item["flexible_work_YN"].Value<string>();
                    // Holiday or flexible-work rows get blank start and end cells so the totals
                    // that follow still land under their own headers.
                    if ((holidayYN == "Y") || (flexible_work_YN == "Y"))
                    {
                        lvitem.SubItems.Add("");
                        lvitem.SubItems.Add("");
                    }
                    else
                    {
                        lvitem.SubItems.Add(item["start_time"].Value<string>());
                        lvitem.SubItems.Add(item["end_time"].Value<string>());
                    }

                    // Totals are added only when the shown department is in child_dept_no_list,
                    // the list fetched for the user's own department; otherwise the row has five
                    // cells and the total columns show empty. If that list was never loaded, the
                    // null access throws, is logged here, and the row is still added.
                    try
                    {
                        if (Array.IndexOf((child_dept_no_list.ToObject<string[]>()), dept_no) > -1)
                        {
                            // 근무시간(일)
                            double work_time = item["work_and_over_time_day"].Value<double>();
                            // A missing or non-numeric total throws into the inner catch; totals
                            // already added stay in the row.
                            lvitem.SubItems.Add(GlobalParam.GetInstance().GetTimeFormat_HH_MM(work_time));

                            // 근무시간(주)
                            double work_time_week = item["work_and_over_time_week"].Value<double>();
                            lvitem.SubItems.Add(GlobalParam.GetInstance().GetTimeFormat_HH_MM(work_time_week));

                            // 근무시간(월)
                            double work_time_month = item["work_and_over_time_month"].Value<double>();
                            lvitem.SubItems.Add(GlobalParam.GetInstance().GetTimeFormat_HH_MM(work_time_month));
                        }
                    }
                    catch( Exception ex)
                    {
                        CommonHelper.SetErrorMessage(ex.StackTrace, ex.Message);
                    }

                    lv_list.Items.Add(lvitem);
                }
            }
            catch (Exception ex)
            {
                CommonHelper.SetErrorMessage(ex.StackTrace, ex.Message);
            }
        }

        /// <summary>
        /// Stores the returned items as child_dept_no_list; on an empty response, a non-zero code
        /// or an exception, the previous value, possibly null, is kept.
        /// </summary>
        private void GetChildDeptNo(string dept_no)
        {
            try
            {
                Dictionary<string, Object> param = new Dictionary<string, Object> { { "url", ConfigurationManager.AppSettings["url"] + "/Handler" } };
                StringBuilder sb = new StringBuilder();
                sb.Append("cmd=GetChildDeptNo");
                sb.Append("&dept_no=" + dept_no);
                param["postData"] = sb.ToString();

                string result = CommonHelper.RequestWebPage(param);
                if (String.IsNullOrEmpty(result))
                {
                    GlobalParam.GetInstance().agentContext.SetOfflineMode();
                    return;
                }

                JObject json_result = JObject.Parse(result);
                int result_code = json_result["code"].Value<int>();
                if (result_code != 0)
                {
                    GlobalParam.GetInstance().agentContext.SetOfflineMode();
                    return;
                }

                child_dept_no_list = json_result["items"].Value<JArray>();
            }
            catch (Exception ex)
            {
                CommonHelper.SetErrorMessage(ex.StackTrace, ex.Message);
            }
        }

        /// <summary>
        /// Nodes with an empty Name are ignored. Otherwise the node becomes the target department,
        /// its children are fetched again and replace the earlier ones, and the list is redrawn for
        /// the last picked date.
        /// </summary>
        private void dept_tree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            string dept_no = e.Node.Name;
            if (!String.IsNullOrEmpty(dept_no))
            {
                m_target_dept_no = dept_no;
                DisplayDept(e.Node.Nodes, dept_no);
                DisplayUserWorkTime(m_target_date, dept_no);
            }
        }
        #endregion

        // LanguageProcess 인터페이스:START
        private void ApplyLanguages()
        {
            try
            {
                // m_language_code starts empty, so the first call applies the texts whenever a
                // language code is set.
                if (m_language_code == LanguageManager.language_code) return;
                m_language_code = LanguageManager.language_code;

                this.Text = LanguageManager.GetString("useWorkTimeListForm_Text");
                this.BackgroundImage = LanguageManager.GetImage("useWorkTimeListForm_Img_Background");

                // Kept at zero width so the computer_no column stays hidden after a language
                // switch.
                columnHeader1.Width = 0;
                columnHeader2.Text = LanguageManager.GetString("useWorkTimeListForm_ColumnHeader2");
                columnHeader3.Text = LanguageManager.GetString("useWorkTimeListForm_ColumnHeader3");
                columnHeader4.Text = LanguageManager.GetString("useWorkTimeListForm_ColumnHeader4");
                columnHeader5.Text = LanguageManager.GetString("useWorkTimeListForm_ColumnHeader5");
                columnHeader6.Text = LanguageManager.GetString("useWorkTimeListForm_ColumnHeader6");
                columnHeader7.Text = LanguageManager.GetString("useWorkTimeListForm_ColumnHeader7");
                columnHeader8.Text = LanguageManager.GetString("useWorkTimeListForm_ColumnHeader8");

                // Widths are set only for Korean and English; any other language code keeps the
                // widths already in place, starting from the designer values.
                if (LanguageManager.language_code == LanguageManager.GetEnumDescription(LanguageManager.eLanguageType.Korean))
                {
                    columnHeader2.Width = 60;
                    columnHeader3.Width = 90;
                    columnHeader4.Width = 70;
                    columnHeader5.Width = 70;
                    columnHeader6.Width = 80;
                    columnHeader7.Width = 80;
                    columnHeader8.Width = 90;
                }
                else if (LanguageManager.language_code == LanguageManager.GetEnumDescription(LanguageManager.eLanguageType.English))
                {
                    columnHeader2.Width = 60;
                    columnHeader3.Width = 80;
                    columnHeader4.Width = 61;
                    columnHeader5.Width = 61;
                    columnHeader6.Width = 105;
                    columnHeader7.Width = 105;
                    columnHeader8.Width = 105;
                }

                calendarControl.Invalidate();
            }
            catch (Exception ex)
            {
                CommonHelper.SetErrorMessage(ex.StackTrace, ex.Message);
            }
        }
        // LanguageProcess 인터페이스:ENDING

        // 인터페이스 구현:시작
        public void HideForm()
        {
            this.Hide();
        }
       // 인터페이스 구현:끝
    }
}
