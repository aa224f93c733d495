/*
 * Runs the tray side of the agent as a WinForms ApplicationContext. The tray icon's context menu
 * is rebuilt from per-user "Y"/"N" flags held in GlobalParam's userInfo, and the menu handlers
 * open web windows or forms, usually after stamping lastMoveDate with current_time. The
 * constructor picks one of two start-up paths from a registry value. An unregistered PC gets a
 * minimal menu and the login form; a registered one reloads backed-up user data and starts Worker.
 * SetOfflineMode and SetOnlineMode share the m_isOnlineMode flag: each changes heartbeat_interval,
 * signals sleepSignal and rebuilds the menu. The online switch can also check the server's agent
 * version and kill NMU processes when a newer one exists.
 */
using Microsoft.Win32;
using Newtonsoft.Json.Linq;
using NLog;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using TimeKeeper.Agent.Language;
using TimeKeeper.Agent.Properties;

namespace TimeKeeper.Agent
{
    public class AgentContext : ApplicationContext
    {
        private string temp_alret_msg0 = "해당기능은 안정적인 서비스 제공 및 기능 개선을 위해 일시적으로 중단 되었습니다.";
        private string temp_alret_msg1 = "이용에 불편을 드려 대단히 죄송합니다.";
        private string temp_alret_msg2 = "빠른 시일내에 해결 할수 있도록 최선을 다하겠습니다.";
        private string temp_alret_msg3 = "감사합니다.";

        /// <summary>
        /// Its ContextMenu is emptied and refilled as a whole by MakeMenu and MakeStopMenu, so
        /// items added elsewhere last only until the next rebuild.
        /// </summary>
        public NotifyIcon m_trayIcon;

        /// <summary>
        /// This field is separate from the inherited MainForm property set by the base constructor;
        /// the calendar and schedule handlers below pass MainForm, not this field.
        /// </summary>
        public Main mainForm;
        public Login LoginForm;
        public ScreenLock ScreenLockForm;
        public RemoveProgram RemoveProgramForm;    // 프로그램 삭제폼
        public UserPasswordChange UserPasswordChangeForm;    // 개인정보변경폼
        public LanguageForm languageForm;
        public DisplayBlock DisplayBlockForm;

        /// <summary>
        /// Starts true. The first SetOnlineMode call after start-up therefore only rebuilds the
        /// menu and returns at its guard, while the first SetOfflineMode call performs a real
        /// switch.
        /// </summary>
        private bool m_isOnlineMode = true;
        private bool m_isShowCheckConnectionMessage = false;

        /// <summary>
        /// Win32 wininet call. It returns true when the system reports some network connection; the
        /// flags written to description are ignored by IsInternetAvailable.
        /// </summary>
        [DllImport("wininet.dll")]
        private static extern bool InternetGetConnectedState(out int description, int reservedValue);

        /// <summary>
        /// Passing mainForm to the base makes it the context's MainForm, so closing that form ends
        /// the application's message loop.
        /// </summary>
        public AgentContext(Form mainForm)
            : base(mainForm)
        {
            // Published before anything else, so code that later reaches this object through
            // GlobalParam.agentContext, such as SelectiveWorkStart's offline switch, finds this
            // instance.
            GlobalParam.GetInstance().agentContext = this;

            // 로그인 폼
            LoginForm = new Login(this);

            // 화면보호기
            ScreenLockForm = new ScreenLock(this);

            // 프로그램 삭제폼
            RemoveProgramForm = new RemoveProgram(this);

            // 개인정보변경폼
            UserPasswordChangeForm = new UserPasswordChange(this);

            // 언어변경폼
            languageForm = new LanguageForm(this);

            // Updater is started on both start-up paths, before registration is checked.
            LogManager.GetCurrentClassLogger().Trace("Updater 실행");
            // Receives this context; the Updater runs whether or not the PC is registered.
            Updater.GetInstance().Start(this);

            // 실제 App쪽 event정보를 넘겨주는 Icon.
            m_trayIcon = new NotifyIcon
            {
                Icon = Resources.icon_tray,
                ContextMenu = new ContextMenu(),
                Visible = true,
                Text = "TimeKeeper"
            };

            LogManager.GetCurrentClassLogger().Trace("ID 등록 체크");
            // A missing or empty company_no in the registry is read as an unregistered PC. Only
            // login and program removal are offered then, and Worker is never started on this
            // path.
            if (string.IsNullOrEmpty(CommonHelper.GetRegistry("company_no")))
            {
                // The menu was just created empty, so clearing it has no effect here, but it keeps
                // the two-item login menu exact.
                m_trayIcon.ContextMenu.MenuItems.Clear();

                // Menu labels come from LanguageManager keys, so the text follows the selected
                // language at the moment the menu is built.
                m_trayIcon.ContextMenu.MenuItems.Add(new MenuItem(LanguageManager.GetString("context_DisplayLoginForm"), DisplayLoginForm));
                m_trayIcon.ContextMenu.MenuItems.Add(new MenuItem(LanguageManager.GetString("context_DisplayRemoveProgramForm"), DisplayRemoveProgramForm));

                // 로그인 폼
                LoginForm.Show();
            }
            else
            {
                // Meeting mode is reset on every start, so a meeting left open at shutdown does
                // not carry over. The two fields below are also set directly, whatever
                // SetMeetingYN returns.
                GlobalParam.GetInstance().userInfo.SetMeetingYN("N");

                GlobalParam.GetInstance().userInfo.meetingYN = "N";
                GlobalParam.GetInstance().userInfo.isMeetingMode = false;

                // 백업된 사용자 정보가 있으면 그것을 읽는다.
                JObject jsonResult = GlobalParam.GetInstance().userInfo.ReadFile();
                // A null result means there is no usable backup; userInfo then keeps whatever
                // values it had before this call.
                if (jsonResult != null)
                {
                    // Loads the backed-up values into userInfo before Worker starts, so Worker
                    // begins from the last saved user state.
                    GlobalParam.GetInstance().userInfo.SetUserInfo(jsonResult, false);
                }

                // The registered path builds no menu itself. The tray menu stays empty until
                // MakeMenu, SetOnlineMode, SetOfflineMode or MakeStopMenu runs.
                LogManager.GetCurrentClassLogger().Trace("Worker 실행");
                // 이용자 정보를 서버에 요청후 배치프로그램을 실행 한다.
                Worker.GetInstance().Start(this);
            }
        }
        // 로그인 폼 표시 
        private void DisplayLoginForm(object sender, EventArgs e)
        {
            LogManager.GetCurrentClassLogger().Trace("LoginForm Show");
            LoginForm.Show();
        }

        /// <summary>
        /// Most Display handlers follow this shape: log, stamp lastMoveDate with current_time, then
        /// open a WebWindow by passing three string keys.
        /// </summary>
        private void DisplayUserForm(object sender, EventArgs e)
        {
            LogManager.GetCurrentClassLogger().Trace("DisplayUserForm");
            GlobalParam.GetInstance().userInfo.lastMoveDate = GlobalParam.GetInstance().userInfo.current_time;
            WebWindow.Display("AgentUser", "userForm", "AgentUser");
        }

        private void DisplayApprovalRequestForm(object sender, EventArgs e)
        {
            LogManager.GetCurrentClassLogger().Trace("DisplayApprovalRequestForm");
            GlobalParam.GetInstance().userInfo.lastMoveDate = GlobalParam.GetInstance().userInfo.current_time;

            // Chooses between two approval forms. For a comprehensive-wage user with
            // comprehensive_wage_over_time_hour_week = 12, the limit is 12 * 60 * 60 = 43200
            // seconds. With week_over_time_sec = 30000 the comprehensive form opens; at 43200 or
            // more, or for any user whose flag is not "Y", the generic form opens.
            if (GlobalParam.GetInstance().userInfo.comprehensive_wage_YN == "Y" && GlobalParam.GetInstance().userInfo.comprehensive_wage_over_time_hour_week * 60 * 60 > GlobalParam.GetInstance().userInfo.week_over_time_sec)
            {
                WebWindow.Display("AgentPcUseComprehensiveWage", "approvalRequestForm", "AgentPcUseComprehensiveWage");
            }
            else
            {
                WebWindow.Display("AgentPcUse", "approvalRequestForm", "AgentPcUse");
            }            
        }

        private void DisplayVacationRequestForm(object sender, EventArgs e)
        {
            LogManager.GetCurrentClassLogger().Trace("DisplayVacationRequestForm");
            GlobalParam.GetInstance().userInfo.lastMoveDate = GlobalParam.GetInstance().userInfo.current_time;
            WebWindow.Display("AgentVacationRequest", "vacationForm", "AgentVacationRequest");
        }

        private void DisplayBusinessTripRequestForm(object sender, EventArgs e)
        {
            LogManager.GetCurrentClassLogger().Trace("DisplayBusinessTripRequestForm");
            GlobalParam.GetInstance().userInfo.lastMoveDate = GlobalParam.GetInstance().userInfo.current_time;
            WebWindow.Display("AgentBusinessTripRequest", "businessTripForm", "AgentBusinessTripRequest");
        }

        private void DisplayOutsideRequestForm(object sender, EventArgs e)
        {
            LogManager.GetCurrentClassLogger().Trace("DisplayOutsideRequestForm");
            GlobalParam.GetInstance().userInfo.lastMoveDate = GlobalParam.GetInstance().userInfo.current_time;
            WebWindow.Display("AgentOutsideRequest", "outsideRequestForm", "AgentOutsideRequest");
        }
        
        private void DisplayApprovalListForm(object sender, EventArgs e)
        {
            LogManager.GetCurrentClassLogger().Trace("DisplayApprovalListForm");
            GlobalParam.GetInstance().userInfo.lastMoveDate = GlobalParam.GetInstance().userInfo.current_time;
            WebWindow.Display("AgentRequestList", "approvalRequestListForm", "AgentRequestList");
        }

        /// <summary>
        /// Uses the inherited MainForm rather than the public mainForm field.
        /// </summary>
        private void DisplayFlexibleWorkCalendar(object sender, EventArgs e)
        {
            LogManager.GetCurrentClassLogger().Trace("DisplayFlexibleWorkCalendar");
            GlobalParam.GetInstance().userInfo.lastMoveDate = GlobalParam.GetInstance().userInfo.current_time;
            FlexibleWorkCalendar.Display(MainForm);
        }
        
        private void DisplayUserWorkTimeListForm(object sender, EventArgs e)
        {
            LogManager.GetCurrentClassLogger().Trace("DisplayUserWorkTimeListForm");
            GlobalParam.GetInstance().userInfo.lastMoveDate = GlobalParam.GetInstance().userInfo.current_time;
            // This form is held on GlobalParam rather than in this class, and its Display is
            // called on that shared instance.
            GlobalParam.GetInstance().UserWorkTimeListForm.Display();
        }
        
        /// <summary>
        /// Starts meeting mode, but only when the network is up and the user is in none of the four
        /// absence states checked below.
        /// </summary>
        private void DisplayMeetingForm(object sender, EventArgs e)
        {
            LogManager.GetCurrentClassLogger().Trace("DisplayMeetingForm");
            GlobalParam.GetInstance().userInfo.lastMoveDate = GlobalParam.GetInstance().userInfo.current_time;
            // Checked before anything else. With no connection the agent switches to offline mode,
            // whose menu has no meeting item; with useYN other than "Y", SetOfflineMode returns
            // without doing anything.
            if (IsInternetAvailable())
            {
                // The absence states are tested in a fixed order: business trip, outside work,
                // regard, telecommuting. Only the first true one shows its message, and none of
                // them starts a meeting.
                if (GlobalParam.GetInstance().userInfo.isBusinessTrip)
                {
                    // The message box runs on its own background thread, so this menu handler
                    // returns at once. Being a background thread, it does not keep the process
                    // alive at exit.
                    Thread newThread = new Thread(new ThreadStart(() =>
                    {
                        MessageBox.Show(LanguageManager.GetString("screenForm_Msg_BusinessTripConferenceError"));
                        return;
                    }));
                    newThread.IsBackground = true;
                    newThread.Start();
                }
                else if (GlobalParam.GetInstance().userInfo.isOutside)
                {
                    Thread newThread = new Thread(new ThreadStart(() =>
                    {
                        MessageBox.Show(LanguageManager.GetString("screenForm_Msg_OutsideConferenceError"));
                        return;
                    }));
                    newThread.IsBackground = true;
                    newThread.Start();
                }
                else if (GlobalParam.GetInstance().userInfo.isRegard)
                {
                    Thread newThread = new Thread(new ThreadStart(() =>
                    {
                        MessageBox.Show(LanguageManager.GetString("screenForm_Msg_RegardConferenceError"));
                        return;
                    }));
                    newThread.IsBackground = true;
                    newThread.Start();
                }
                else if (GlobalParam.GetInstance().userInfo.isTelecommuting)
                {
                    Thread newThread = new Thread(new ThreadStart(() =>
                    {
                        MessageBox.Show(LanguageManager.GetString("screenForm_Msg_TelecommutingConferenceError"));
                        return;
                    }));
                    newThread.IsBackground = true;
                    newThread.Start();
                }
                else
                {
                    // Meeting mode starts only if SetMeetingYN("Y") returns true. On false nothing
                    // changes and the user sees no message.
                    if (GlobalParam.GetInstance().userInfo.SetMeetingYN("Y"))
                    {
                        // 회의모드 시작
                        GlobalParam.GetInstance().userInfo.meetingStartTime = GlobalParam.GetInstance().userInfo.current_time;
                        GlobalParam.GetInstance().userInfo.meetingYN = "Y";
                        GlobalParam.GetInstance().userInfo.isMeetingMode = true;
                        // The lock form is started in "meeting" mode only after meetingStartTime,
                        // meetingYN and isMeetingMode are set, so the form starts after the
                        // meeting state is already in place.
                        ScreenLockForm.Start("meeting");
                    }
                }
            }
            else
            {
                SetOfflineMode();
            }
        }
        
        /// <summary>
        /// Unlike most handlers here, this one does not update lastMoveDate.
        /// </summary>
        private void DisplayAlarmForm(object sender, EventArgs e)
        {
            LogManager.GetCurrentClassLogger().Trace("DisplayAlarmForm");
            AlarmForm.Display();
        }
        
        /// <summary>
        /// The whole action is signalling sleepSignal; any policy work happens in whatever waits on
        /// that signal, the same handle the mode switches signal.
        /// </summary>
        private void UpdatePolicy(object sender, EventArgs e)
        {
            LogManager.GetCurrentClassLogger().Trace("UpdatePolicy");
            GlobalParam.GetInstance().userInfo.sleepSignal.Set();
        }

        private void DisplayRemoveProgramForm(object sender, EventArgs e)
        {
            LogManager.GetCurrentClassLogger().Trace("DisplayRemoveProgramForm");
            GlobalParam.GetInstance().userInfo.lastMoveDate = GlobalParam.GetInstance().userInfo.current_time;
            RemoveProgramForm.Display();
        }

        // 언어 선택 폼 
        private void DisplayLanguageForm(object sender, EventArgs e)
        {
            LogManager.GetCurrentClassLogger().Trace("DisplayLanguageForm");
            GlobalParam.GetInstance().userInfo.lastMoveDate = GlobalParam.GetInstance().userInfo.current_time;
            this.languageForm.Display();
        }

        // 화면 오류 리포트
        private void DisplayErrorReportFrom(object sender, EventArgs e)
        {
            LogManager.GetCurrentClassLogger().Trace("DisplayErrorReportFrom");
            GlobalParam.GetInstance().userInfo.lastMoveDate = GlobalParam.GetInstance().userInfo.current_time;
            ErrorReport.Display();
        }

        // 개인정보변경폼
        private void DisplayUserPasswordChangeForm(object sender, EventArgs e)
        {
            LogManager.GetCurrentClassLogger().Trace("DisplayUserPasswordChangeForm");
            GlobalParam.GetInstance().userInfo.lastMoveDate = GlobalParam.GetInstance().userInfo.current_time;
            UserPasswordChangeForm.Display();
        }
        private void DisplayScheduleListForm(object sender, EventArgs e)
        {
            LogManager.GetCurrentClassLogger().Trace("DisplayScheduleListForm");
            GlobalParam.GetInstance().userInfo.lastMoveDate = GlobalParam.GetInstance().userInfo.current_time;
            WebWindow.Display("AgentScheduleRequest", "scheduleListForm", "AgentScheduleRequest");
        }

        private void DisplaySelectiveRequest(object sender, EventArgs e)
        {
            LogManager.GetCurrentClassLogger().Trace("DisplaySelectiveRequest");
            GlobalParam.GetInstance().userInfo.lastMoveDate = GlobalParam.GetInstance().userInfo.current_time;
            WebWindow.Display("AgentSelectiveRequest", "selectiveRequestForm", "AgentSelectiveRequest");
        }
        /// <summary>
        /// Public and with no lastMoveDate stamp. SelectiveWorkStart also calls it directly after a
        /// successful start.
        /// </summary>
        public void DisplaySelectiveSchedule(object sender, EventArgs e)
        {
            LogManager.GetCurrentClassLogger().Trace("DisplaySelectiveSchedule");
            SelectiveSchedule.Display(MainForm);
        }
        private void DisplayRegardListForm(object sender, EventArgs e)
        {
            LogManager.GetCurrentClassLogger().Trace("DisplayRegardListForm");
            GlobalParam.GetInstance().userInfo.lastMoveDate = GlobalParam.GetInstance().userInfo.current_time;
            WebWindow.Display("AgentRegardRequest", "regardListForm", "AgentRegardRequest");
        }

        private void DisplayTelecommutingListForm(object sender, EventArgs e)
        {
            LogManager.GetCurrentClassLogger().Trace("DisplayTelecommutingListForm");
            GlobalParam.GetInstance().userInfo.lastMoveDate = GlobalParam.GetInstance().userInfo.current_time;
            WebWindow.Display("AgentTelecommutingRequest", "telecommutingListForm", "AgentTelecommutingRequest");
        }

        private void DisplayShiftWorkRequest(object sender, EventArgs e)
        {
            LogManager.GetCurrentClassLogger().Trace("DisplayShiftWorkRequest");
            GlobalParam.GetInstance().userInfo.lastMoveDate = GlobalParam.GetInstance().userInfo.current_time;
            WebWindow.Display("AgentShiftRequest", "shiftWorkRequestForm", "AgentShiftRequest");
        }

        // 초과근무 제외 근로자 유형 신청서
        private void DisplayOverTimeExcludeType(object sender, EventArgs e)
        {
            LogManager.GetCurrentClassLogger().Trace("DisplayOverTimeExcludeType");
            GlobalParam.GetInstance().userInfo.lastMoveDate = GlobalParam.GetInstance().userInfo.current_time;
            // Only "pregnant", "birth" and "minor" open a form; any other value, including null,
            // makes this item do nothing. MakeMenu adds the item only when exclude_over_time_YN is
            // "Y".
            if (GlobalParam.GetInstance().userInfo.exclude_over_time_type == "pregnant")
            {
                WebWindow.Display("AgentExcludePregnant", "overTimeExcludeTypeForm", "AgentExcludePregnant");
            }
            else if (GlobalParam.GetInstance().userInfo.exclude_over_time_type == "birth")
            {
                WebWindow.Display("AgentExcludeBirth", "overTimeExcludeTypeForm", "AgentExcludeBirth");
            }
            else if (GlobalParam.GetInstance().userInfo.exclude_over_time_type == "minor")
            {
                WebWindow.Display("AgentExcludeMinor", "overTimeExcludeTypeForm", "AgentExcludeMinor");
            }
        }

        // 자율출퇴근근로자 신청
        private void DisplayAutonomousRequest(object sender, EventArgs e)
        {
            LogManager.GetCurrentClassLogger().Trace("DisplayAutonomousRequest");
            GlobalParam.GetInstance().userInfo.lastMoveDate = GlobalParam.GetInstance().userInfo.current_time;
            WebWindow.Display("AgentAutonomousRequest", "autonomousRequestForm", "AgentAutonomousRequest");
        }

        // 자율출퇴근사용근로시간 캘린더
        private void DisplayAutonomousWorkScheduleCalendar(object sender, EventArgs e)
        {
            LogManager.GetCurrentClassLogger().Trace("DisplayAutonomousWorkScheduleCalendar");
            GlobalParam.GetInstance().userInfo.lastMoveDate = GlobalParam.GetInstance().userInfo.current_time;
            WebWindow.Display("AgentAutonomousWorkCalendar", "autonomousWorkScheduleCalendar", "AgentAutonomousWorkCalendar");
        }

        // 프로젝트관리
        private void DisplayProjectManagement(object sender, EventArgs e)
        {
            LogManager.GetCurrentClassLogger().Trace("DisplayProjectManagement");
            GlobalParam.GetInstance().userInfo.lastMoveDate = GlobalParam.GetInstance().userInfo.current_time;
            WebWindow.Display("AgentProjectManagement", "projectManagementForm", "AgentProjectManagement");
        }

        // 프로젝트업무목록
        private void DisplayProjectWorkList(object sender, EventArgs e)
        {
            LogManager.GetCurrentClassLogger().Trace("DisplayProjectWorkList");
            GlobalParam.GetInstance().userInfo.lastMoveDate = GlobalParam.GetInstance().userInfo.current_time;
            WebWindow.Display("AgentProjectWorkList", "projectWorkListForm", "AgentProjectWorkList");
        }

        // 프로젝트별업무현황
        private void DisplayProjectReport(object sender, EventArgs e)
        {
            LogManager.GetCurrentClassLogger().Trace("DisplayProjectReport");
            GlobalParam.GetInstance().userInfo.lastMoveDate = GlobalParam.GetInstance().userInfo.current_time;
            WebWindow.Display("AgentProjectReport", "projectReportForm", "AgentProjectReport");
        }

        // PC 사용승인
        private void PassAuthPC(object sender, EventArgs e)
        {
            LogManager.GetCurrentClassLogger().Trace("PassAuthPC");
            GlobalParam.GetInstance().userInfo.lastMoveDate = GlobalParam.GetInstance().userInfo.current_time;
            WebWindow.Display("AgentAuthPc", "passAuthPcForm", "AgentAuthPc");
        }
        // PC 사용승인 리스트
        private void PassAuthPCList(object sender, EventArgs e)
        {
            LogManager.GetCurrentClassLogger().Trace("PassAuthPCList");
            GlobalParam.GetInstance().userInfo.lastMoveDate = GlobalParam.GetInstance().userInfo.current_time;
            WebWindow.Display("AgentAuthPcList", "passAuthPcListForm", "AgentAuthPcList");
        }

        private void Exit(object sender, EventArgs e)
        {
            Updater.GetInstance().Stop();
            Worker.GetInstance().Stop();
        }

        /// <summary>
        /// Rebuilds the whole tray menu from m_isOnlineMode and userInfo flags. Each flag must
        /// equal "Y" exactly; any other value, null included, hides its item. The menu is cleared
        /// first, so repeated calls replace the menu rather than append to it.
        /// </summary>
        public void MakeMenu()
        {
            if (m_isOnlineMode == false)
            {
                #region  OFFLINE
                // Add the menu items
                m_trayIcon.ContextMenu.MenuItems.Clear();

                // Offline, only this option submenu exists, holding at most program removal and
                // policy update. It can end up empty if both flags are off.
                var optionItem = new MenuItem(LanguageManager.GetString("context_option"));
                m_trayIcon.ContextMenu.MenuItems.Add(optionItem);

                if (GlobalParam.GetInstance().userInfo.agent_on_off_display_remove_program_form_yn == "Y")
                {
                    optionItem.MenuItems.Add(new MenuItem(LanguageManager.GetString("context_DisplayRemoveProgramForm"), DisplayRemoveProgramForm));
                }

                // 서버와 정책 동기화(온라인)
                if (GlobalParam.GetInstance().userInfo.agent_on_off_update_policy_yn == "Y")
                {
                    optionItem.MenuItems.Add(new MenuItem(LanguageManager.GetString("context_UpdatePolicy"), UpdatePolicy));
                }

                #endregion
                // Stops the online section below from also running after the offline menu is
                // built.
                return;
            }
            else
            {
                #region  ONLINE
                // Add the menu items
                m_trayIcon.ContextMenu.MenuItems.Clear();
                // Top-level items appear in the order they are added. The user form comes first,
                // then the manager-only items, the request submenu, the meeting and alarm items,
                // the work-start items, the project submenu, video meeting, and the option submenu
                // last.
                if (GlobalParam.GetInstance().userInfo.agent_on_off_display_user_form_yn == "Y")
                {
                    m_trayIcon.ContextMenu.MenuItems.Add(new MenuItem(LanguageManager.GetString("context_DisplayUserForm"), DisplayUserForm));
                }                

                // Only approval managers can get the work-time list and the approval list; each
                // also needs its own display flag.
                if (GlobalParam.GetInstance().userInfo.approvalManagerYN == "Y")
                {
                    if (GlobalParam.GetInstance().userInfo.agent_on_off_display_user_work_time_list_form_yn == "Y")
                    {
                        m_trayIcon.ContextMenu.MenuItems.Add(new MenuItem(LanguageManager.GetString("context_DisplayUserWorkTimeListForm"), DisplayUserWorkTimeListForm));
                    }
                    
                    if (GlobalParam.GetInstance().userInfo.agent_on_off_display_approval_list_form_yn == "Y")
                    {
                        m_trayIcon.ContextMenu.MenuItems.Add(new MenuItem(LanguageManager.GetString("context_DisplayApprovalListForm"), DisplayApprovalListForm));
                    }
                }

                // The request submenu is always added online, even when no child below qualifies.
                var requestItem = new MenuItem(LanguageManager.GetString("context_request"));
                m_trayIcon.ContextMenu.MenuItems.Add(requestItem);
                // Overtime exclusion takes precedence over work type. "pregnant" gets no overtime
                // approval item, "birth" and "minor" get it when the flag allows, and any other
                // exclusion type gets none.
                if (GlobalParam.GetInstance().userInfo.exclude_over_time_YN == "Y")
                {
                    if (GlobalParam.GetInstance().userInfo.exclude_over_time_type == "pregnant")
                    {
                    }
                    else if (GlobalParam.GetInstance().userInfo.exclude_over_time_type == "birth")
                    {
                        if (GlobalParam.GetInstance().userInfo.agent_on_off_display_approval_request_form_yn == "Y")
                        {
                            requestItem.MenuItems.Add(new MenuItem(LanguageManager.GetString("context_DisplayApprovalRequestForm"), DisplayApprovalRequestForm));
                        }
                    }
                    else if (GlobalParam.GetInstance().userInfo.exclude_over_time_type == "minor")
                    {
                        if (GlobalParam.GetInstance().userInfo.agent_on_off_display_approval_request_form_yn == "Y")
                        {
                            requestItem.MenuItems.Add(new MenuItem(LanguageManager.GetString("context_DisplayApprovalRequestForm"), DisplayApprovalRequestForm));
                        }
                    }
                }
                else if (GlobalParam.GetInstance().userInfo.work_type == "selective")
                {
                    if (GlobalParam.GetInstance().userInfo.selective_over_time_type == "none")
                    {
                    }
                    else if (GlobalParam.GetInstance().userInfo.selective_over_time_type == "daily")
                    {
                        if (GlobalParam.GetInstance().userInfo.agent_on_off_display_approval_request_form_yn == "Y")
                        {
                            requestItem.MenuItems.Add(new MenuItem(LanguageManager.GetString("context_DisplayApprovalRequestForm"), DisplayApprovalRequestForm));
                        }
                    }
                    else if (GlobalParam.GetInstance().userInfo.selective_over_time_type == "after")
                    {
                        // The minute total is turned into seconds. For example,
                        // selective_total_min = 2400 gives 144000 seconds (40 hours), so at 143999
                        // worked seconds the item stays hidden and at 144000 it appears.
                        if (GlobalParam.GetInstance().userInfo.TotalSelectiveWorkSec() >= GlobalParam.GetInstance().userInfo.selective_total_min * 60)
                        {
                            if (GlobalParam.GetInstance().userInfo.agent_on_off_display_approval_request_form_yn == "Y")
                            {
                                requestItem.MenuItems.Add(new MenuItem(LanguageManager.GetString("context_DisplayApprovalRequestForm"), DisplayApprovalRequestForm));
                            }
                        }
                    }
                    else if (GlobalParam.GetInstance().userInfo.selective_work_end_time.Date == GlobalParam.GetInstance().userInfo.current_time.Date || GlobalParam.GetInstance().userInfo.selective_last_work_day_YN == "Y")
                    {
                        if (GlobalParam.GetInstance().userInfo.agent_on_off_display_approval_request_form_yn == "Y")
                        {
                            requestItem.MenuItems.Add(new MenuItem(LanguageManager.GetString("context_DisplayApprovalRequestForm"), DisplayApprovalRequestForm));
                        }
                    }
                }
                else
                {
                    // Users outside the exclusion and selective cases get the approval item from
                    // the display flag alone.
                    if (GlobalParam.GetInstance().userInfo.agent_on_off_display_approval_request_form_yn == "Y")
                    {
                        requestItem.MenuItems.Add(new MenuItem(LanguageManager.GetString("context_DisplayApprovalRequestForm"), DisplayApprovalRequestForm));
                    }
                }

                if (GlobalParam.GetInstance().userInfo.agent_on_off_display_vacation_request_form_yn == "Y")
                {
                    requestItem.MenuItems.Add(new MenuItem(LanguageManager.GetString("context_DisplayVacationRequestForm"), DisplayVacationRequestForm));
                }

                if (GlobalParam.GetInstance().userInfo.agent_on_off_display_business_trip_request_form_yn == "Y")
                {
                    requestItem.MenuItems.Add(new MenuItem(LanguageManager.GetString("context_DisplayBusinessTripRequestForm"), DisplayBusinessTripRequestForm));
                }
                
                if (GlobalParam.GetInstance().userInfo.agent_on_off_display_outside_request_form_yn == "Y")
                {
                    requestItem.MenuItems.Add(new MenuItem(LanguageManager.GetString("context_DisplayOutsideRequestForm"), DisplayOutsideRequestForm));
                }

                if (GlobalParam.GetInstance().userInfo.agent_on_off_display_schedule_list_form_yn == "Y")
                {
                    requestItem.MenuItems.Add(new MenuItem(LanguageManager.GetString("context_DisplayScheduleListForm"), DisplayScheduleListForm));
                }

                // Needs both the user's flexible-work status and the display flag.
                if (GlobalParam.GetInstance().userInfo.flexible_work_YN == "Y" && GlobalParam.GetInstance().userInfo.agent_on_off_display_flexible_workCalendar_yn == "Y")
                {
                    requestItem.MenuItems.Add(new MenuItem(LanguageManager.GetString("context_DisplayFlexibleWorkCalendar"), DisplayFlexibleWorkCalendar));
                }

                if (GlobalParam.GetInstance().userInfo.agent_on_off_display_selective_request_yn == "Y")
                {
                    requestItem.MenuItems.Add(new MenuItem(LanguageManager.GetString("context_DisplaySelectiveRequest"), DisplaySelectiveRequest));
                }
                
                // The schedule item depends on selective_work_YN, not on work_type as the start
                // item below does.
                if (GlobalParam.GetInstance().userInfo.selective_work_YN == "Y")
                {
                    if (GlobalParam.GetInstance().userInfo.agent_on_off_display_selective_schedule_yn == "Y")
                    {
                        requestItem.MenuItems.Add(new MenuItem(LanguageManager.GetString("context_DisplaySelectiveSchedule"), DisplaySelectiveSchedule));
                    }
                }
                
                if (GlobalParam.GetInstance().userInfo.agent_on_off_display_autonomous_request_yn == "Y")
                {
                    requestItem.MenuItems.Add(new MenuItem(LanguageManager.GetString("context_DisplayAutonomousRequest"), DisplayAutonomousRequest));
                }

                if (GlobalParam.GetInstance().userInfo.autonomous_work_YN == "Y" && GlobalParam.GetInstance().userInfo.agent_on_off_display_autonomous_work_schedule_calendar_yn == "Y")
                {
                    requestItem.MenuItems.Add(new MenuItem(LanguageManager.GetString("context_DisplayAutonomousWorkScheduleCalendar"), DisplayAutonomousWorkScheduleCalendar));
                }

                if (GlobalParam.GetInstance().userInfo.agent_on_off_display_regard_list_form_yn == "Y")
                {
                    requestItem.MenuItems.Add(new MenuItem(LanguageManager.GetString("context_DisplayRegardListForm"), DisplayRegardListForm));
                }

                if (GlobalParam.GetInstance().userInfo.agent_on_off_display_telecommuting_list_form_yn == "Y")
                {
                    requestItem.MenuItems.Add(new MenuItem(LanguageManager.GetString("context_DisplayTelecommutingListForm"), DisplayTelecommutingListForm));
                }

                if (GlobalParam.GetInstance().userInfo.agent_on_off_display_shift_work_request_yn == "Y")
                {
                    requestItem.MenuItems.Add(new MenuItem(LanguageManager.GetString("context_DisplayShiftWorkRequest"), DisplayShiftWorkRequest));
                }



                if (GlobalParam.GetInstance().userInfo.agent_on_off_display_meeting_form_yn == "Y")
                {
                    m_trayIcon.ContextMenu.MenuItems.Add(new MenuItem(LanguageManager.GetString("context_DisplayMeetingForm"), DisplayMeetingForm));
                }

                if (GlobalParam.GetInstance().userInfo.agent_on_off_display_alarm_form_yn == "Y")
                {
                    m_trayIcon.ContextMenu.MenuItems.Add(new MenuItem(LanguageManager.GetString("context_DisplayAlarmForm"), DisplayAlarmForm));
                }
                                
                // The start item appears only for selective workers whose show_selective_start is
                // true and whose start flag is "Y".
                if (GlobalParam.GetInstance().userInfo.work_type == "selective")
                {
                    if (GlobalParam.GetInstance().userInfo.show_selective_start == true)
                    {
                        if (GlobalParam.GetInstance().userInfo.agent_on_off_selective_work_start_yn == "Y")
                        {
                            m_trayIcon.ContextMenu.MenuItems.Add(new MenuItem(LanguageManager.GetString("context_SelectiveWorkStart"), SelectiveWorkStart));
                        }
                    }
                }

                //자율출퇴근
                if (GlobalParam.GetInstance().userInfo.work_type == "autonomous")
                {
                    if (GlobalParam.GetInstance().userInfo.show_autonomous_work_start == true)
                    {
                        if (GlobalParam.GetInstance().userInfo.agent_on_off_autonomous_work_start_yn == "Y")
                        {
                            m_trayIcon.ContextMenu.MenuItems.Add(new MenuItem(LanguageManager.GetString("context_AutonomousWorkStart"), AutonomousWorkStart));
                        }
                    }
                }


                // The project submenu appears from this one flag. Inside it, management is limited
                // to approval managers, while the work list and report are always present.
                if (GlobalParam.GetInstance().userInfo.agent_on_off_display_project_management_form_yn == "Y")
                {
                    var projectItem = new MenuItem(LanguageManager.GetString("context_project"));
                    m_trayIcon.ContextMenu.MenuItems.Add(projectItem);

                    if (GlobalParam.GetInstance().userInfo.approvalManagerYN == "Y")
                    {
                        projectItem.MenuItems.Add(new MenuItem(LanguageManager.GetString("context_DisplayProjectManagement"), DisplayProjectManagement));
                    }

                    projectItem.MenuItems.Add(new MenuItem(LanguageManager.GetString("context_DisplayProjectWorkList"), DisplayProjectWorkList));
                    projectItem.MenuItems.Add(new MenuItem(LanguageManager.GetString("context_DisplayProjectReport"), DisplayProjectReport));
                }

                if (GlobalParam.GetInstance().userInfo.agent_on_off_display_video_meeting_yn == "Y")
                {
                    m_trayIcon.ContextMenu.MenuItems.Add(new MenuItem(LanguageManager.GetString("context_VideoMeeting"), DisplayVideoMeeting));
                }

                

                // The option submenu is added after the rest, so it is the last top-level item.
                var optionItem = new MenuItem(LanguageManager.GetString("context_option"));
                m_trayIcon.ContextMenu.MenuItems.Add(optionItem);


                if (GlobalParam.GetInstance().userInfo.agent_on_off_display_webpage_yn == "Y")
                {
                    optionItem.MenuItems.Add(new MenuItem(LanguageManager.GetString("context_DisplayWebPage"), DisplayWebPage));
                }

                if (GlobalParam.GetInstance().userInfo.exclude_over_time_YN == "Y" && GlobalParam.GetInstance().userInfo.agent_on_off_display_over_time_exclude_type_yn == "Y")
                {
                    optionItem.MenuItems.Add(new MenuItem(LanguageManager.GetString("context_DisplayOverTimeExcludeType"), DisplayOverTimeExcludeType));
                }

                if (GlobalParam.GetInstance().userInfo.agent_on_off_display_error_report_form_yn == "Y")
                {
                    optionItem.MenuItems.Add(new MenuItem(LanguageManager.GetString("context_DisplayErrorReportFrom"), DisplayErrorReportFrom));
                }

                if (GlobalParam.GetInstance().userInfo.agent_on_off_display_pc_auth_form_yn == "Y")
                {
                    // "N" offers the PC approval request; any other remote_pc_YN value, null
                    // included, offers the approval list instead.
                    if (GlobalParam.GetInstance().userInfo.remote_pc_YN == "N")
                    {
                        optionItem.MenuItems.Add(new MenuItem(LanguageManager.GetString("context_DisplayPassPCAuth"), PassAuthPC));
                    }
                    else
                    {
                        optionItem.MenuItems.Add(new MenuItem(LanguageManager.GetString("context_DisplayPassPCAuthList"), PassAuthPCList));
                    }
                }

                if (GlobalParam.GetInstance().userInfo.agent_on_off_display_user_password_change_form_yn == "Y")
                {
                    optionItem.MenuItems.Add(new MenuItem(LanguageManager.GetString("context_DisplayUserPasswordChangeForm"), DisplayUserPasswordChangeForm));
                }


                if (GlobalParam.GetInstance().userInfo.agent_on_off_display_language_form_yn == "Y")
                {
                    optionItem.MenuItems.Add(new MenuItem(LanguageManager.GetString("context_DisplayLanguageForm"), DisplayLanguageForm));
                }
                

                // Reads the version from TimeKeeper.Agent.exe in the entry assembly's directory on
                // every online rebuild, even when the version item is hidden. A missing file makes
                // this call throw out of MakeMenu.
                string now_Agent_Version = AssemblyName.GetAssemblyName(Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), "TimeKeeper.Agent.exe")).Version.ToString();
                if (GlobalParam.GetInstance().userInfo.agent_on_off_agent_version_yn == "Y")
                {
                    // The closing parenthesis is appended here after the version text; clicking
                    // the item runs UpdateAgent.
                    optionItem.MenuItems.Add(new MenuItem(LanguageManager.GetString("context_AgentVersion") + now_Agent_Version + ")", UpdateAgent));
                }

                if (GlobalParam.GetInstance().userInfo.agent_on_off_display_remove_program_form_yn == "Y")
                {
                    optionItem.MenuItems.Add(new MenuItem(LanguageManager.GetString("context_DisplayRemoveProgramForm"), DisplayRemoveProgramForm));
                }

                if (GlobalParam.GetInstance().userInfo.agent_on_off_update_policy_yn == "Y")
                {
                    optionItem.MenuItems.Add(new MenuItem(LanguageManager.GetString("context_UpdatePolicy"), UpdatePolicy));
                }
                #endregion
            }

        }

        // offline 모드로 전환
        public void SetOfflineMode()
        {
            // Mode switches are ignored unless useYN is "Y", so for other users the mode flag,
            // interval and menu stay as they are.
            if (GlobalParam.GetInstance().userInfo.useYN != "Y")
            {
                return;
            }

            // 재전환 방지. 최초 online에서 offline으로 전환시에만 수행.
            if (m_isOnlineMode == false)
            {
                return;
            }
            LogManager.GetCurrentClassLogger().Trace("SetOfflineMode");

            // offline으로 전환시 조회주기를 1분으로 수정.
            LogManager.GetCurrentClassLogger().Trace("SetOfflineMode : 서버 조회 주기 1분으로 변경");
            // The new interval is set before sleepSignal is signalled, the same order
            // SetOnlineMode uses.
            GlobalParam.GetInstance().userInfo.heartbeat_interval = GlobalParam.GetInstance().userInfo.default_short_interval;
            GlobalParam.GetInstance().userInfo.sleepSignal.Set();

            // The flag must change before MakeMenu runs, because MakeMenu reads it to choose the
            // offline menu.
            m_isOnlineMode = false;
            MakeMenu();
        }

        // online 모드로 전환
        public void SetOnlineMode()
        {
            if (GlobalParam.GetInstance().userInfo.useYN != "Y")
            {
                return;
            }

            // Called before the guard, so every call while already online rebuilds the menu from
            // the current userInfo flags, even though the rest of the method is skipped.
            MakeMenu();
            // 재전환 방지
            if (m_isOnlineMode == true)
            {
                return;
            }
            LogManager.GetCurrentClassLogger().Trace("SetOnlineMode");

            // 최신업데이트
            try
            {
                // Checked only on a real offline-to-online change. When the server reports a newer
                // version, every running process named NMU is killed. The second lookup only logs
                // success; if some remain, nothing further happens.
                if (HasNewAgentVersion())
                {
                    Process[] processes = Process.GetProcessesByName("NMU");
                    if (processes.Length != 0)
                    {
                        foreach (Process p in processes)
                        {
                            p.Kill();
                        }
                        processes = Process.GetProcessesByName("NMU");
                        if (processes.Length == 0)
                        {
                            LogManager.GetCurrentClassLogger().Trace("AgentContext - SetOnlineMode : NMU 종료 성공");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure in the check or the kills is logged here, and the switch to online
                // mode still goes on below.
                CommonHelper.SetErrorMessage(ex.StackTrace, ex.Message);
            }
            

            // online으로 전환시 조회주기를 5분으로 수정.
            LogManager.GetCurrentClassLogger().Trace("SetOnlineMode : 서버 조회 주기 5분으로 변경");
            // Restores the normal interval and signals, as in SetOfflineMode. m_isOnlineMode
            // becomes true only after this step, and the menu is then rebuilt as the online one.
            GlobalParam.GetInstance().userInfo.heartbeat_interval = GlobalParam.GetInstance().userInfo.default_interval;
            GlobalParam.GetInstance().userInfo.sleepSignal.Set();

            m_isOnlineMode = true;
            MakeMenu();
        }

        /// <summary>
        /// Fills the menu with the option submenu holding only program removal and policy update,
        /// with no flags checked. It leaves m_isOnlineMode unchanged, so the next MakeMenu call
        /// replaces this menu.
        /// </summary>
        public void MakeStopMenu()
        {
            // Add the menu items
            m_trayIcon.ContextMenu.MenuItems.Clear();

            var optionItem = new MenuItem(LanguageManager.GetString("context_option"));
            m_trayIcon.ContextMenu.MenuItems.Add(optionItem);

            optionItem.MenuItems.Add(new MenuItem(LanguageManager.GetString("context_DisplayRemoveProgramForm"), DisplayRemoveProgramForm));
            optionItem.MenuItems.Add(new MenuItem(LanguageManager.GetString("context_UpdatePolicy"), UpdatePolicy));

        }

        /// <summary>
        /// True means the system reports a connection, not that the server answers; a failed
        /// request is handled separately by callers that switch offline on an empty response.
        /// </summary>
        private bool IsInternetAvailable()
        {
            int description;
            return InternetGetConnectedState(out description, 0);
        }

        /// <summary>
        /// Compares the local agent version with the one the server reports. It returns false on an
        /// empty response or a nonzero code, and throws on unparsable JSON; every caller shown
        /// wraps it in a try block.
        /// </summary>
        private bool HasNewAgentVersion()
        {
            // 최신버전 확인
            string nowVersion = AssemblyName.GetAssemblyName(Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), "TimeKeeper.Agent.exe")).Version.ToString();
            string[] arrVersion = nowVersion.Split('.');

            int nowVersionNumber = Convert.ToInt32(arrVersion[0]) * 1000000 + Convert.ToInt32(arrVersion[1]) * 10000 + Convert.ToInt32(arrVersion[2]) * 100 + Convert.ToInt32(arrVersion[3]);

            // RequestWebPage receives the request as a dictionary: the endpoint under "url" and
            // the form-style body under "postData".
            Dictionary<string, object> postBody = new Dictionary<string, object>
            {
                { "url", ConfigurationManager.AppSettings["url"] + "/Handler" }
            };

            var postData = new StringBuilder();
            postData.Append("cmd=CheckAgentVersion");
            postBody["postData"] = postData.ToString();
            string result = CommonHelper.RequestWebPage(postBody);

            // A null or empty reply counts as "no newer version"; here it does not switch to
            // offline mode.
            if (string.IsNullOrEmpty(result))
            {
                return false;
            }

            JObject jsonResult = JObject.Parse(result);

            // The server signals success with code 0; any other code is logged and treated as "no
            // newer version".
            if (jsonResult["code"].Value<int>() != 0)
            {
                LogManager.GetCurrentClassLogger().Trace(string.Format("업데이터 오류 코드 : {0}", jsonResult["code"].Value<int>()));
                return false;
            }

            // The server's agentVersion is compared as a plain int, so it must use the same
            // packing as nowVersionNumber. Equal or lower values mean no update.
            int newestVersionNumber = jsonResult["agentVersion"].Value<int>();
            if (newestVersionNumber <= nowVersionNumber)
            {
                return false;
            }

            LogManager.GetCurrentClassLogger().Trace(string.Format("신규버전:{0} 현재버전:{1}", newestVersionNumber, nowVersionNumber));
            return true;
        }

        /// <summary>
        /// Starts a selective work day. The current time must lie inside the available window, and
        /// both ends count as inside.
        /// </summary>
        private void SelectiveWorkStart(object sender, EventArgs e)
        {
            try
            {
                if (GlobalParam.GetInstance().userInfo.selective_available_start_time <= GlobalParam.GetInstance().userInfo.current_time &&
                GlobalParam.GetInstance().userInfo.current_time <= GlobalParam.GetInstance().userInfo.selective_available_end_time)
                {
                    Dictionary<string, object> postBody = new Dictionary<string, object>
                    {
                        { "url", ConfigurationManager.AppSettings["url"] + "/Handler" }
                    };

                    var postData = new StringBuilder();
                    postData.Append("cmd=SelectiveWorkInit");
                    postData.Append("&user_no=" + GlobalParam.GetInstance().userInfo.user_no);
                    // Sends the start time as a 24-hour "yyyy-MM-dd HH:mm:ss" string, taken from
                    // current_time rather than the system clock.
                    postData.Append("&start_time=" + GlobalParam.GetInstance().userInfo.current_time.ToString("yyyy-MM-dd HH:mm:ss"));

                    postBody["postData"] = postData.ToString();
                    string result = CommonHelper.RequestWebPage(postBody);

                    if (string.IsNullOrEmpty(result))
                    {
                        // An empty reply is treated as a lost server and switches the agent
                        // offline through the instance the constructor registered.
                        GlobalParam.GetInstance().agentContext.SetOfflineMode();
                        return;
                    }

                    JObject jsonResult = JObject.Parse(result);
                    if (jsonResult["code"].Value<int>() != 0)
                    {
                        // On a nonzero code this only logs and returns: the mode is not changed
                        // and the user sees no message.
                        LogManager.GetCurrentClassLogger().Trace("SetOfflineMode - AgentContext - SelectiveWorkStart() - selective");
                        return;
                    }

                    // On success the schedule is shown first, and the temporary-use state is
                    // cleared after it.
                    DisplaySelectiveSchedule(sender, e);


                    // A started work day ends temporary-use mode. The flag is cleared and
                    // ScreenLock's timer_temp_use is stopped if it is running.
                    GlobalParam.GetInstance().userInfo.isTempUseMode = false;
                    if (ScreenLockForm.timer_temp_use.Enabled == true)
                    {
                        LogManager.GetCurrentClassLogger().Trace("임시해제 타이머 종료");
                        ScreenLockForm.timer_temp_use.Stop();
                    }

                    LogManager.GetCurrentClassLogger().Trace("선택근무제 출근");
                    // Signalled last, after the server has accepted the start and local state is
                    // updated.
                    GlobalParam.GetInstance().userInfo.sleepSignal.Set();
                }
                else
                {
                    // Outside the window the user only gets a message, shown on a background
                    // thread so the handler returns at once; nothing is sent to the server.
                    Thread newThread = new Thread(new ThreadStart(() =>
                    {
                        MessageBox.Show(LanguageManager.GetString("screenForm_Msg_CheckSelectiveWorkAvailableTime"));
                        return;
                    }));
                    newThread.IsBackground = true;
                    newThread.Start();
                }
                
            }
            catch (Exception ex)
            {
                CommonHelper.SetErrorMessage(ex.StackTrace, ex.Message);
            }
        }


        /// <summary>
        /// Same flow as SelectiveWorkStart with the autonomous window and command, but no schedule
        /// window is shown after a successful start.
        /// </summary>
        private void AutonomousWorkStart(object sender, EventArgs e)
        {
            try
            {
                if (GlobalParam.GetInstance().userInfo.autonomous_work_available_start_time <= GlobalParam.GetInstance().userInfo.current_time &&
                GlobalParam.GetInstance().userInfo.current_time <= GlobalParam.GetInstance().userInfo.autonomous_work_available_end_time)
                {
                    LogManager.GetCurrentClassLogger().Info("AgentContext AutonomousWorkStart - autonomous");
                    Dictionary<string, object> postBody = new Dictionary<string, object>
                    {
                        { "url", ConfigurationManager.AppSettings["url"] + "/Handler" }
                    };

                    var postData = new StringBuilder();
                    postData.Append("cmd=AutonomousWorkInit");
                    postData.Append("&user_no=" + GlobalParam.GetInstance().userInfo.user_no);
                    postData.Append("&start_time=" + GlobalParam.GetInstance().userInfo.current_time.ToString("yyyy-MM-dd HH:mm:ss"));

                    postBody["postData"] = postData.ToString();
                    string result = CommonHelper.RequestWebPage(postBody);

                    if (string.IsNullOrEmpty(result))
                    {
                        // As in SelectiveWorkStart, an empty reply switches the agent offline,
                        // while a nonzero code below only logs.
                        GlobalParam.GetInstance().agentContext.SetOfflineMode();
                        return;
                    }

                    JObject jsonResult = JObject.Parse(result);
                    if (jsonResult["code"].Value<int>() != 0)
                    {
                        LogManager.GetCurrentClassLogger().Trace("SetOfflineMode - AgentContext - AutonomousWorkStart - autonomous");
                        return;
                    }

                    GlobalParam.GetInstance().userInfo.isTempUseMode = false;
                    if (ScreenLockForm.timer_temp_use.Enabled == true)
                    {
                        LogManager.GetCurrentClassLogger().Trace("임시해제 타이머 종료");
                        ScreenLockForm.timer_temp_use.Stop();
                    }

                    LogManager.GetCurrentClassLogger().Trace("자율출퇴근제 출근");
                    GlobalParam.GetInstance().userInfo.sleepSignal.Set();
                }
                else
                {
                    Thread newThread = new Thread(new ThreadStart(() =>
                    {
                        MessageBox.Show(LanguageManager.GetString("screenForm_Msg_CheckAutonomousWorkAvailableTime"));
                        return;
                    }));
                    newThread.IsBackground = true;
                    newThread.Start();
                }
            }
            catch (Exception ex)
            {
                CommonHelper.SetErrorMessage(ex.StackTrace, ex.Message);
            }
        }



        private void UpdateAgent(object sender, EventArgs e)
        {
            // A bad answer or a denied Kill is logged, as in SetOnlineMode.
            try
            {
                // Any false result shows the "updated version" message. That includes a failed
                // request or a nonzero server code, not only an up-to-date agent.
                if (!HasNewAgentVersion())
                {
                    Thread newThread = new Thread(new ThreadStart(() =>
                    {
                        MessageBox.Show(LanguageManager.GetString("context_Msg_UpdatedVersion"));
                        return;
                    }));
                    newThread.IsBackground = true;
                    newThread.Start();
                    return;
                }

                // Same kill loop as SetOnlineMode, except that here the user started it from the
                // menu, and it runs whether online or offline.
                Process[] processes = Process.GetProcessesByName("NMU");
                if (processes.Length != 0)
                {
                    foreach (Process p in processes)
                    {
                        p.Kill();
                    }
                    processes = Process.GetProcessesByName("NMU");
                    if (processes.Length == 0)
                    {
                        LogManager.GetCurrentClassLogger().Trace("UpdateAgent : NMU 종료 성공");
                    }
                }
            }
            catch (Exception ex)
            {
                CommonHelper.SetErrorMessage(ex.StackTrace, ex.Message);
            }
        }

        // 관리사이트
        private void DisplayWebPage(object sender, EventArgs e)
        {
            // Opens the management site already signed in. A pipe-joined string of company_no,
            // user_id, current_time and "userMain" is encrypted and passed as the SSO_KEY query
            // value.
            try
            {
                string ssoKey = "<SSO_CIPHER_KEY>";
                string ssoValue = CommonHelper.Encrypt(string.Format("{0}|{1}|{2}|{3}", GlobalParam.GetInstance().userInfo.company_no,
                    GlobalParam.GetInstance().userInfo.user_id,
                    GlobalParam.GetInstance().userInfo.current_time.ToString("yyyy-MM-dd HH:mm:ss"), "userMain"), ssoKey);
                // The encrypted value is URL-encoded so that any query-reserved characters in it
                // survive. The URL goes to Process.Start, which opens the default handler for it.
                Process.Start(new ProcessStartInfo(GlobalParam.GetInstance().userInfo.target_site_url + "/User/Main?SSO_KEY="
                 + HttpUtility.UrlEncode(ssoValue)));
            }
            catch (Exception ex)
            {
                // Any failure, in encryption or in launching the URL, is logged, and the user sees
                // a "try later" message on a background thread.
                LogManager.GetCurrentClassLogger().Trace("AgentContext DisplayWebPage : " + ex.Message);
                Thread newThread = new Thread(new ThreadStart(() =>
                {
                    MessageBox.Show(LanguageManager.GetString("context_Msg_TryLater"));
                    return;
                }));
                newThread.IsBackground = true;
                newThread.Start();
            }
        }

        // 화상회의
        private void DisplayVideoMeeting(object sender, EventArgs e)
        {
            // Stamps lastMoveDate like the other handlers, but writes no trace log before opening
            // the window.
            GlobalParam.GetInstance().userInfo.lastMoveDate = GlobalParam.GetInstance().userInfo.current_time;
            WebWindow.Display("AgentVideoMeeting", "VideoMeeting", "AgentVideoMeeting");
        }
    }
}
