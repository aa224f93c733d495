/*
 * Keeps one user's work schedule, policy flags and time counters as the server sends them, and
 * decides from them whether the PC may be used right now. CheckWorkTime posts the agent status to
 * the server's /Handler endpoint. On a zero result code it hands the JSON answer to SetUserInfo,
 * which copies each key that is present into a field and derives the work window, rest, lunch and
 * prepare times; by default it also saves the answer encrypted to disk, so ReadFile can rebuild it
 * offline. IsInWorkTime, CurrentWorkTimeType, GetWorkEndTime, GetApprovalTime and the over-time
 * helpers then compare those fields and the accepted "pc_use" rows of approvalList with
 * current_time, which is the local clock shifted by the server gap. The other methods post single
 * updates to the same endpoint and switch the agent to offline mode when no response comes back.
 * Failed posts can be queued as encrypted lines in a second file and replayed by
 * CheckPostDataFile.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NLog;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using TimeKeeper.Agent.Language;

namespace TimeKeeper.Agent
{
    /// <summary>
    /// Fields named after server keys keep their initializer values until SetUserInfo receives that
    /// key. Server flags are held as "Y"/"N" strings and compared by exact text, so any other value
    /// matches neither branch of a check.
    /// </summary>
    public class UserInfo
    {
        /// <summary>
        /// Win32 wininet call that reports whether the machine has an Internet connection; the out
        /// parameter receives connection flags, and the reserved argument must be 0, as
        /// IsInternetAvailable passes it.
        /// </summary>
        [DllImport("wininet.dll")] private extern static bool InternetGetConnectedState(out int description, int reservedValue);

        #region 멤버변수
        /// <summary>
        /// Identifiers copied from the server answer. SetSelectiveWorkScheduleEnd, SetMeeting and
        /// SetEmpty send this user_no field, while CheckWorkTime, SetMeetingYN, the exclusion
        /// setters and MinusTempUseCount read user_no from the registry through
        /// CommonHelper.GetRegistry instead.
        /// </summary>
        public string user_no = string.Empty;
        public string user_id = string.Empty;
        /// <summary>
        /// Backing store for computer_no; while it is empty, the property reads the registry again
        /// on every access.
        /// </summary>
        public string m_computer_no = string.Empty;
        public string name = string.Empty;
        public string deptName = string.Empty;
        public int company_no;
        public int dept_no;

        /// <summary>
        /// Calendar day of the schedule. Its date part combined with start_time and end_time gives
        /// work_date_start and work_date_end, and the lunch, core, selective and autonomous
        /// availability times are also placed on this date.
        /// </summary>
        public DateTime work_date;
        /// <summary>
        /// Times of day parsed with TimeSpan.Parse from strings such as "09:00:00". A start_time
        /// later than end_time marks a schedule that crosses midnight for the rest-time placement
        /// in SetUserInfo.
        /// </summary>
        public TimeSpan start_time;
        public TimeSpan end_time;
        /// <summary>
        /// Yesterday's shift hours; SetUserInfo uses them only when yesterday_work_type is "shift"
        /// and yesterday_shift_overnight_workYN is "Y", to keep last night's window open into
        /// work_date.
        /// </summary>
        public TimeSpan yesterday_start_time;
        public TimeSpan yesterday_end_time;
        /// <summary>
        /// Start of the prepare window, set to work_date_start minus work_prepare_time_min minutes;
        /// the window runs up to work_date_start, both ends included.
        /// </summary>
        public DateTime work_date_prepare;
        /// <summary>
        /// Read from the answer, but placement happens from the raw answer keys; SetUserInfo uses
        /// those yesterday rest keys when the answer's own rest times are missing or "00:00:00".
        /// </summary>
        public TimeSpan yesterday_rest_start_time;
        public TimeSpan yesterday_rest_end_time;
        /// <summary>
        /// The window every time check compares against; both stay DateTime.MinValue until an
        /// answer with start_time and end_time arrives, and the shift rules in SetUserInfo may move
        /// the start a day back or the end a day forward.
        /// </summary>
        public DateTime work_date_start = DateTime.MinValue;
        public DateTime work_date_end = DateTime.MinValue;
        public string approvalManagerYN = "N";
        /// <summary>
        /// Sent as lastMoveDate in every AgentStatus post, formatted "yyyy-MM-dd HH:mm:ss";
        /// SetUserInfo seeds it with the first server time it sees while it still holds MinValue.
        /// </summary>
        public DateTime lastMoveDate = DateTime.MinValue;
        /// <summary>
        /// Becomes "Y" when SetEmpty starts its post and goes back to "N" after the next successful
        /// CheckWorkTime; every AgentStatus request carries it as wasEmpty.
        /// </summary>
        public string wasEmpty = "N";
        public string approvalrequest_start_hour = string.Empty;
        public string exclude_lock_YN = "Y";
        public string license_end_date = string.Empty;
        /// <summary>
        /// Minutes; for the "autonomous" work type SetUserInfo overwrites it with
        /// autonomous_work_empty_check_min in the same call.
        /// </summary>
        public int empty_check_min = 10;
        /// <summary>
        /// SetEmpty sends this value, not empty_check_min, as its empty_check_min parameter.
        /// </summary>
        public int temp_empty_check_min = 10;
        /// <summary>
        /// Every JArray field is replaced as a whole by the answer's array when the key is present;
        /// entries are never merged with the previous list.
        /// </summary>
        public JArray lock_alarm_time_list = new JArray();
        public string forceuse_date = string.Empty;
        /// <summary>
        /// Today's counters in seconds, as the checks show: work_time is compared with 6 * 3600 =
        /// 21600 and with 28800 (8 hours), and over_time with 2 * 3600 = 7200.
        /// </summary>
        public int work_time;
        public int empty_time;
        public int over_time;
        /// <summary>
        /// Read from keys without the _sec suffix ("week_work_time", "week_over_time",
        /// "year_over_time"); IsInWorkTime treats 144000 seconds (40 hours) of week_work_time_sec
        /// as the weekly maximum.
        /// </summary>
        public int week_work_time_sec;
        public int week_over_time_sec;
        public int year_over_time_sec;
        /// <summary>
        /// Double taken from "week_over_time_left"; negative values are clamped to 0 on receipt.
        /// </summary>
        public double week_over_time_left_sec;
        public string screenlock_QR_YN = "N";
        public string screenlock_Password_YN = "N";
        public DateTime screenlock_approve_time = DateTime.MinValue;
        public DateTime screenlock_password_approve_time = DateTime.MinValue;
        /// <summary>
        /// SetMeeting clears isMeetingMode, and SetEmpty clears isEmptyMode and isEmptyCheckMode,
        /// only after the server returns code 0, so a failed post leaves the mode set.
        /// </summary>
        public bool isMeetingMode;
        public bool isScreenLockMode;
        public bool isEmptyMode;
        public bool isEmptyCheckMode;
        public bool isTempUseMode;
        public DateTime tempUseEndTime;
        /// <summary>
        /// Decremented locally by MinusTempUseCount before it is posted, and overwritten by the
        /// server value whenever an answer carries temp_use_count.
        /// </summary>
        public int temp_use_count;
        public string empty_lock_type = string.Empty;
        public bool runUpdater;
        /// <summary>
        /// Start marks for the intervals that SetMeeting and SetEmpty post (empty_start_time for
        /// SetEmpty); each post uses current_time as the end, so the start must be set before those
        /// calls.
        /// </summary>
        public DateTime meetingStartTime;
        public DateTime meetingEndTime;
        public DateTime empty_start_time;
        public string user_work_type = string.Empty;
        public string screenlock_sales_YN = "N";
        public string screenlock_office_YN = "N";
        public string screenlock_onsite_YN = "N";
        public string screenlock_QR_accepted_date = string.Empty;
        public JArray article_list = new JArray();
        public JArray video_meeting_alarm_list = new JArray();
        public DateTime lunch_start_time = DateTime.MinValue;
        public DateTime lunch_end_time = DateTime.MinValue;
        /// <summary>
        /// CheckWorkTime sends these as the type and status of the previous call and then stores
        /// its own arguments here, so the first post after start-up sends empty strings.
        /// </summary>
        public string last_agent_status_type = string.Empty;
        public string last_agent_start_type = string.Empty;
        /// <summary>
        /// Selects branch logic: "shift" in the window rules of SetUserInfo, and "flexible",
        /// "selective" and "autonomous" in the weekly limits; any other value takes the default
        /// paths.
        /// </summary>
        public string work_type = string.Empty;
        public string yesterday_work_type = string.Empty;
        /// <summary>
        /// Weekday flags read by IsWorkDay, which needs exactly "Y", and by the selective-period
        /// holiday count, which needs exactly "N"; a value that is neither makes the day a non-work
        /// day for IsWorkDay and a counted day for the selective total.
        /// </summary>
        public string mon_work_YN = "Y";
        public string tue_work_YN = "Y";
        public string wed_work_YN = "Y";
        public string thu_work_YN = "Y";
        public string fri_work_YN = "Y";
        public string sat_work_YN = "N";
        public string sun_work_YN = "N";
        public string flexible_work_YN = "";
        public bool send_empty_isfirstTime = true;
        public bool isForceUse;
        public string lock_type = string.Empty;
        /// <summary>
        /// Defaults to "Y", so without a server key CurrentWorkTimeType treats the weekly maximum
        /// as reached inside the work window; exclude_over_time_type then chooses "pregnant",
        /// "birth" or "minor" in the exclusion checks.
        /// </summary>
        public string exclude_over_time_YN = "Y";
        public string exclude_over_time_type = "";
        /// <summary>
        /// Period bounds stay strings here and are parsed with DateTime.Parse only inside the
        /// exclusion checks, so an unparsable value throws there rather than in SetUserInfo.
        /// </summary>
        public string pregnant_start_date = string.Empty;
        public string pregnant_end_date = string.Empty;
        public string pregnant_status = "Y";
        public string birth_start_date = string.Empty;
        public string birth_end_date = string.Empty;
        public string minor_start_date = string.Empty;
        public string minor_end_date = string.Empty;
        public string minor_status = "Y";
        public DateTime today_end_time;
        public string useYN = "Y";
        public string status = "사용";
        /// <summary>
        /// 5000 * 60 = 300000 and 1000 * 60 = 60000, so the short interval is one fifth of the
        /// other two defaults.
        /// </summary>
        public int default_interval = 5000 * 60;           // 서버에서 받아오는 주기
        public int heartbeat_interval = 5000 * 60;         // 자리비움 체크 주기
        public int default_short_interval = 1000 * 60;      // 자리비움 체크용 짧은 주기
        /// <summary>
        /// Minutes before work_date_start at which the prepare window opens; 0 shrinks the window
        /// to the single instant of work_date_start and makes IsInPrepareAfterOverTime return
        /// false.
        /// </summary>
        public int work_prepare_time_min = 60;
        public bool isAlarmScreenLockMode;
        public bool display_overtime_request;
        public bool display_overtime_request_in_selective;
        public int lock_alarm_time_min;
        public string over_time_lock_YN = "Y";
        /// <summary>
        /// Weekly over-time hours; for the "flexible" type SetUserInfo replaces them with
        /// flexible_work_over_time_hour_week, or with the minute key divided by 60.
        /// </summary>
        public int over_time_hour_week = 12;
        public int max_week_over_time_hour = 48;
        public string meetingYN = "N";
        public string qrforceuse_date = string.Empty;
        /// <summary>
        /// Rows are JObjects with "start_time", "end_time", "approval_type" and "status". The
        /// checks use only rows with status "accept" and approval_type "pc_use", and they parse
        /// both times with DateTime.Parse on every pass.
        /// </summary>
        public JArray approvalList = new JArray();
        public JArray vacationList = new JArray();
        public JArray businessTripList = new JArray();
        public JArray outsideList = new JArray();
        public JArray regardList = new JArray();
        public JArray telecommutingList = new JArray();
        /// <summary>
        /// "Y" pushes work_date_end one day past work_date for a shift that ends after midnight;
        /// the yesterday flag keeps the previous night's window open until yesterday_end_time.
        /// </summary>
        public string shift_overnight_workYN = "N";
        public string yesterday_shift_overnight_workYN = "N";
        /// <summary>
        /// Full date-times built in SetUserInfo on work_date_start's date, with the next-day rule
        /// for overnight schedules; they keep older values when an answer carries no usable rest
        /// times.
        /// </summary>
        public DateTime rest_start_time = DateTime.MinValue;
        public DateTime rest_end_time = DateTime.MinValue;
        public string selective_work_YN = "";
        public DateTime selective_work_start_time = DateTime.MinValue;
        public DateTime selective_work_end_time = DateTime.MinValue;
        public string selective_last_work_day_YN = "";
        public string core_time_useYN = "N";
        public DateTime core_time_start = DateTime.MinValue;
        public DateTime core_time_end = DateTime.MinValue;
        public string selective_mon_work_YN = "Y";
        public string selective_tue_work_YN = "Y";
        public string selective_wed_work_YN = "Y";
        public string selective_thu_work_YN = "Y";
        public string selective_fri_work_YN = "Y";
        public string selective_sat_work_YN = "N";
        public string selective_sun_work_YN = "N";
        /// <summary>
        /// Set to true after a successful CheckWorkTime; nothing in this class sets it back to
        /// false.
        /// </summary>
        public bool check_work_time_finish;
        public bool isScreenlockQR;
        public bool isScreenlockPassword;
        /// <summary>
        /// Weekly limit in minutes for the flexible type. IsInWorkTime compares
        /// flexible_week_work_time_sec with this value times 60, so while it stays 0, any
        /// non-negative seconds value already counts as at the limit.
        /// </summary>
        public int flexible_work_max_week_time_min = 0;
        public int work_time_sec_from_flexible_start = 0;
        public int flexible_week_work_time_sec = 0;
        public int over_time_sec_from_flexible_start = 0;
        public int flexible_total_work_time_hour = 0;
        public int flexible_total_work_time_min = 0;
        public int flexible_week_over_time_hour = 0;
        public int flexible_week_over_time_min = 0;
        public int start_week = 0;
        public string selective_over_time_type = string.Empty;
        /// <summary>
        /// Weekly over-time hours for selective work; SelectiveOverTimeDayTime maps only 1 to 12 to
        /// a daily share, and every other value gives 0.
        /// </summary>
        public int selective_over_time_week_hour = 12;
        public int selective_week_count = 1;
        /// <summary>
        /// Selective counters in seconds; TotalSelectiveWorkSec adds the work seconds to the
        /// vacation, trip, outside and holiday totals below.
        /// </summary>
        public int over_time_sec_from_selective_start = 0;
        public int work_time_sec_from_selective_start = 0;
        public int temp_use_sec = 0;
        public string selective_end_approved = "N";
        public string set_selective_schedule_by_user_own = "N";
        public bool isQrForceUse;
        public bool isVacation;
        public bool isBusinessTrip;
        public bool isOutside;
        public bool isRegard;
        public bool isTelecommuting;
        public DateTime selective_available_start_time = DateTime.MinValue;
        public DateTime selective_available_end_time = DateTime.MinValue;
        /// <summary>
        /// Derived in SetUserInfo for the "selective" type: the days in the period, counted
        /// inclusively, and the minutes due at 8 hours per working day.
        /// </summary>
        public int total_selective_days = 0;
        public int selective_total_min = 0;
        /// <summary>
        /// Recomputed on each answer only for the matching work type (selective here, autonomous
        /// for show_autonomous_work_start); for other types the last value stays.
        /// </summary>
        public bool show_selective_start = false;
        public int selective_total_vacation_time_sec = 0;
        public int selective_total_business_trip_time_sec = 0;
        public int selective_total_outside_time_sec = 0;
        public int selective_total_holiday_time_sec = 0;
        public string autonomous_work_YN = "";
        /// <summary>
        /// Replaces empty_check_min when work_type is "autonomous".
        /// </summary>
        public int autonomous_work_empty_check_min = 10;
        public DateTime autonomous_work_start_time = DateTime.MinValue;
        public DateTime autonomous_work_end_time = DateTime.MinValue;
        public DateTime autonomous_work_available_start_time = DateTime.MinValue;
        public DateTime autonomous_work_available_end_time = DateTime.MinValue;
        public bool show_autonomous_work_start = false;
        public int comprehensive_wage_over_time_hour_week = 0;
        public int offline_period = 14;
        /// <summary>
        /// Rows with work_date, start, end, lunch and rest times; ReadFile uses the row dated today
        /// to rebuild the schedule from the saved answer.
        /// </summary>
        public JArray offlineScheduleList = new JArray();
        public string wol_enableYN = "N";
        public string comprehensive_wage_YN = "N";
        /// <summary>
        /// server_current_time_gap is server time minus local time in seconds at the moment the
        /// answer was applied; current_time adds it to DateTime.Now.
        /// </summary>
        public DateTime server_current_time = DateTime.MinValue;
        public double server_current_time_gap = 0;
        /// <summary>
        /// Filled from the answer key "shutdown_time".
        /// </summary>
        public int shutdown_time_min = 0;
        public bool isShutdownMode;
        public string remote_pc_YN = "N";
        /// <summary>
        /// Feature switches copied as received; each keeps "Y" until the server sends another
        /// value.
        /// </summary>
        public string agent_on_off_display_login_form_yn = "Y";
        public string agent_on_off_display_remove_program_form_yn = "Y";
        public string agent_on_off_display_user_form_yn = "Y";
        public string agent_on_off_request_yn = "Y";
        public string agent_on_off_display_approval_request_form_yn = "Y";
        public string agent_on_off_display_vacation_request_form_yn = "Y";
        public string agent_on_off_display_business_trip_request_form_yn = "Y";
        public string agent_on_off_display_outside_request_form_yn = "Y";
        public string agent_on_off_display_approval_list_form_yn = "Y";
        public string agent_on_off_display_user_work_time_list_form_yn = "Y";
        public string agent_on_off_display_schedule_list_form_yn = "Y";
        public string agent_on_off_display_regard_list_form_yn = "Y";
        public string agent_on_off_display_telecommuting_list_form_yn = "Y";
        public string agent_on_off_display_flexible_workCalendar_yn = "Y";
        public string agent_on_off_display_selective_request_yn = "Y";
        public string agent_on_off_display_selective_schedule_yn = "Y";
        public string agent_on_off_display_autonomous_request_yn = "Y";
        public string agent_on_off_display_autonomous_work_schedule_calendar_yn = "Y";
        public string agent_on_off_display_shift_work_request_yn = "Y";
        public string agent_on_off_display_meeting_form_yn = "Y";
        public string agent_on_off_display_alarm_form_yn = "Y";
        public string agent_on_off_display_user_password_change_form_yn = "Y";
        public string agent_on_off_display_webpage_yn = "Y";
        public string agent_on_off_display_over_time_exclude_type_yn = "Y";
        public string agent_on_off_option_yn = "Y";
        public string agent_on_off_display_language_form_yn = "Y";
        public string agent_on_off_update_policy_yn = "Y";
        public string agent_on_off_agent_version_yn = "Y";
        public string agent_on_off_display_error_report_form_yn = "Y";
        public string agent_on_off_selective_work_start_yn = "Y";
        public string agent_on_off_autonomous_work_start_yn = "Y";
        public string agent_on_off_display_project_management_form_yn = "Y";
        public string agent_on_off_display_pc_auth_form_yn = "Y";
        public string agent_on_off_display_video_meeting_yn = "Y";
        public string exclude_company_no_str = string.Empty;
        public JArray approval_accepted_list = new JArray();

        public string target_site = string.Empty;
        /// <summary>
        /// Backing store for target_site_url; while it is empty, the property falls back to the
        /// "url" application setting.
        /// </summary>
        public string m_target_site_url = string.Empty;

        public JArray notice_list = new JArray();
        public JArray notice_read_list = new JArray();

        /// <summary>
        /// Created in the non-signaled state, so a WaitOne on it blocks until Set is called.
        /// </summary>
        public ManualResetEvent sleepSignal = new ManualResetEvent(false);
        #endregion

        #region 프로퍼티
        /// <summary>
        /// Loaded lazily from the registry value "computer_no". While that value is empty the
        /// registry is read on each access; once a read or the setter stores a non-empty value,
        /// that value is returned without touching the registry.
        /// </summary>
        public string computer_no
        {
            get
            {
                if(string.IsNullOrEmpty(m_computer_no))
                {
                    m_computer_no = CommonHelper.GetRegistry("computer_no");
                }

                return this.m_computer_no;
            }
            set {
                this.m_computer_no = value;
            }
        }

        /// <summary>
        /// Returns the stored URL or, while it is empty, the "url" entry of the application
        /// settings; SetUserInfo assigns it on every answer.
        /// </summary>
        public string target_site_url
        {
            get
            {
                if(string.IsNullOrEmpty(this.m_target_site_url))
                {
                    this.m_target_site_url = ConfigurationManager.AppSettings["url"];
                }

                return this.m_target_site_url;
            }
            set
            {
                this.m_target_site_url = value;
            }
        }

        /// <summary>
        /// Server-adjusted clock: an answer stamped 09:00:10 applied when the local clock reads
        /// 09:00:00 gives a gap of 10, so current_time runs 10 seconds ahead of DateTime.Now until
        /// a later answer changes the gap.
        /// </summary>
        public DateTime current_time
        {
            get
            {
                return DateTime.Now.AddSeconds(server_current_time_gap);
            }
        }
        #endregion

        #region 메소드
        /// <summary>
        /// Same as SetUserInfo(data, true): the answer is also saved to the local file after it is
        /// applied.
        /// </summary>
        public void SetUserInfo(JObject data)
        {
            this.SetUserInfo(data, true);
        }

        /// <summary>
        /// 서버로부터 데이터를 받아와 설정
        /// </summary>
        public void SetUserInfo(JObject data, bool needWriteFile)
        {
            // Each key is applied only when present, so a partial answer leaves the other fields
            // at their earlier values. The order matters: work_date and the times must be set
            // before the window is built, the clock gap before the shift branches read
            // current_time, and the window before the rest and prepare times. Any exception ends
            // the copying at that key, is logged through SetErrorMessage, and also skips the file
            // write, because the write sits inside the try.
            try
            {
                // The null check only tests that the key exists; the explicit cast still throws
                // when the value cannot convert to int, which skips every later key and the file
                // write.
                if (data["company_no"] != null)
                {
                    this.company_no = (int)data["company_no"];
                }

                if (data["user_no"] != null)
                {
                    this.user_no = (string)data["user_no"];
                }

                if (data["user_id"] != null)
                {
                    this.user_id = (string)data["user_id"];
                }

                if (data["name"] != null)
                {
                    this.name = (string)data["name"];
                }

                if (data["dept_no"] != null)
                {
                    this.dept_no = (int)data["dept_no"];
                }

                if (data["deptName"] != null)
                {
                    this.deptName = (string)data["deptName"];
                }

                if (data["work_date"] != null)
                {
                    // Must be set before start_time and end_time are combined with it further
                    // down.
                    this.work_date = (DateTime)data["work_date"];
                }

                if (data["start_time"] != null)
                {
                    // Parsed as a time of day, so "18:30:00" gives 18 h 30 min; seconds are kept
                    // in the default window but dropped to 0 by the shift branches.
                    this.start_time = TimeSpan.Parse((string)data["start_time"]);
                }

                if (data["end_time"] != null)
                {
                    this.end_time = TimeSpan.Parse((string)data["end_time"]);
                }

                if (data["work_type"] != null)
                {
                    this.work_type = (string)data["work_type"];
                }

                if (data["yesterday_work_type"] != null)
                {
                    this.yesterday_work_type = (string)data["yesterday_work_type"];
                }

                if (data["yesterday_start_time"] != null)
                {
                    this.yesterday_start_time = TimeSpan.Parse((string)data["yesterday_start_time"]);
                }

                if (data["yesterday_end_time"] != null)
                {
                    this.yesterday_end_time = TimeSpan.Parse((string)data["yesterday_end_time"]) ;
                }

                if (data["yesterday_rest_start_time"] != null)
                {
                    this.yesterday_rest_start_time = TimeSpan.Parse((string)data["yesterday_rest_start_time"]);
                }

                if (data["yesterday_rest_end_time"] != null)
                {
                    this.yesterday_rest_end_time = TimeSpan.Parse((string)data["yesterday_rest_end_time"]);
                }

                if (data["work_time"] != null)
                {
                    this.work_time = (int)data["work_time"];
                }

                if (data["empty_time"] != null)
                {
                    this.empty_time = (int)data["empty_time"];
                }

                if (data["over_time"] != null)
                {
                    this.over_time = (int)data["over_time"];
                }

                if (data["week_work_time"] != null)
                {
                    this.week_work_time_sec = (int)data["week_work_time"];
                }

                if (data["week_over_time"] != null)
                {
                    this.week_over_time_sec = (int)data["week_over_time"];
                }

                if (data["year_over_time"] != null)
                {
                    this.year_over_time_sec = (int)data["year_over_time"];
                }

                if (data["week_over_time_left"] != null)
                {
                    this.week_over_time_left_sec = (double)data["week_over_time_left"];

                    // A negative remainder from the server is stored as 0, so -300 becomes 0.
                    if(this.week_over_time_left_sec < 0)
                    {
                        this.week_over_time_left_sec = 0;
                    }
                }

                if (data["temp_use_sec"] != null)
                {
                    this.temp_use_sec = (int)data["temp_use_sec"];
                }

                if (data["approvalList"] != null)
                {
                    // The JArray cast throws when the value is not an array, which ends the method
                    // in the catch.
                    this.approvalList = (JArray)data["approvalList"];
                }

                if (data["vacationList"] != null)
                {
                    this.vacationList = (JArray)data["vacationList"];
                }

                if (data["businessTripList"] != null)
                {
                    this.businessTripList = (JArray)data["businessTripList"];
                }

                if (data["outsideList"] != null)
                {
                    this.outsideList = (JArray)data["outsideList"];
                }

                if (data["regardList"] != null)
                {
                    this.regardList = (JArray)data["regardList"];
                }

                if (data["telecommutingList"] != null)
                {
                    this.telecommutingList = (JArray)data["telecommutingList"];
                }

                if (data["currentTime"] != null)
                {
                    // 서버 현재시각 계산
                    this.server_current_time = (DateTime)data["currentTime"];
                    // Computed before the shift branches, which compare current_time.TimeOfDay
                    // with yesterday's end; doing this after them would use the gap from the
                    // previous answer.
                    this.server_current_time_gap = (this.server_current_time - DateTime.Now).TotalSeconds;

                    // Only the first answer that carries currentTime seeds lastMoveDate; later
                    // answers leave it as it is.
                    if(this.lastMoveDate == DateTime.MinValue)
                    {
                        this.lastMoveDate = this.server_current_time;
                    }
                }

                if (data["approvalManagerYN"] != null)
                {
                    this.approvalManagerYN = (string)data["approvalManagerYN"];
                }

                if (data["temp_use_count"] != null)
                {
                    this.temp_use_count = (int)data["temp_use_count"];
                }
                
                if (data["over_time_lock_YN"] != null)
                {
                    this.over_time_lock_YN = (string)data["over_time_lock_YN"];
                }

                if (data["over_time_hour_week"] != null)
                {
                    this.over_time_hour_week = (int)data["over_time_hour_week"];
                }

                if (data["exclude_over_time_YN"] != null)
                {
                    this.exclude_over_time_YN = (string)data["exclude_over_time_YN"];
                }

                if (data["exclude_over_time_type"] != null)
                {
                    this.exclude_over_time_type = (string)data["exclude_over_time_type"];
                }

                if (data["exclude_lock_YN"] != null)
                {
                    this.exclude_lock_YN = (string)data["exclude_lock_YN"];
                }

                // Default window on work_date, with seconds kept; it stays in effect when neither
                // today nor yesterday is a shift day, so a non-shift 22:00 to 06:00 schedule gives
                // an end earlier than the start on the same date.
                if (data["start_time"] != null)
                {    
                    this.work_date_start = new DateTime(this.work_date.Year, this.work_date.Month, this.work_date.Day, this.start_time.Hours, this.start_time.Minutes, this.start_time.Seconds);
                }

                if (data["end_time"] != null)
                {
                    this.work_date_end = new DateTime(this.work_date.Year, this.work_date.Month, this.work_date.Day, this.end_time.Hours, this.end_time.Minutes, this.end_time.Seconds);
                }

                if (data["shift_overnight_workYN"] != null)
                {
                    this.shift_overnight_workYN = (string)data["shift_overnight_workYN"];
                }

                if (data["yesterday_shift_overnight_workYN"] != null)
                {
                    this.yesterday_shift_overnight_workYN = (string)data["yesterday_shift_overnight_workYN"];
                }

                // 2023.03.03 shift 근무일 경우에도 야간근무 관련 로직 추가
                if(this.yesterday_work_type == "shift" && this.work_type != "shift")
                {
                    // 전일 shift이지만 당일은 shift가 아닌 경우
                    if(this.yesterday_shift_overnight_workYN == "Y")
                    {
                        // 전일 야간근무 퇴근 시간 이후 - 당일 근무시간
                        if(this.current_time.TimeOfDay > this.yesterday_end_time)
                        {
                            // The time of day is past yesterday's overnight end, so today's own
                            // hours apply with seconds set to 0. At exactly yesterday_end_time
                            // neither branch runs, and the default window from above stays.
                            work_date_start = new DateTime(this.work_date.Year, this.work_date.Month, this.work_date.Day, this.start_time.Hours, this.start_time.Minutes, 0);
                            work_date_end = new DateTime(this.work_date.Year, this.work_date.Month, this.work_date.Day, this.end_time.Hours, this.end_time.Minutes, 0);
                        }
                        else if(this.current_time.TimeOfDay < this.yesterday_end_time)
                        {
                            // 전일 야간근무 퇴근 시간 이전 - 전일 출근 시간 ~ 전일 퇴근 시간
                            work_date_start = new DateTime(this.work_date.Year, this.work_date.Month, this.work_date.Day, this.yesterday_start_time.Hours, this.yesterday_start_time.Minutes, 0);
                            // Yesterday's start moves back one day while the end stays on
                            // work_date, so the window spans midnight: work_date D with yesterday
                            // 22:00 to 06:00 gives D-1 22:00 to D 06:00.
                            work_date_start = work_date_start.AddDays(-1);
                            work_date_end = new DateTime(this.work_date.Year, this.work_date.Month, this.work_date.Day, this.yesterday_end_time.Hours, this.yesterday_end_time.Minutes, 0);
                        }
                    }
                    else
                    {
                        // 전일 shift 근무일이 야간근무가 아닌 경우 - 당일 근무시간
                        work_date_start = new DateTime(this.work_date.Year, this.work_date.Month, this.work_date.Day, this.start_time.Hours, this.start_time.Minutes, 0);
                        // Yesterday was a shift day without overnight work, so only today's hours
                        // apply, with seconds set to 0.
                        work_date_end = new DateTime(this.work_date.Year, this.work_date.Month, this.work_date.Day, this.end_time.Hours, this.end_time.Minutes, 0);
                    }
                }
                else if(this.yesterday_work_type == "shift" && this.work_type == "shift")
                {
                    // Both days are shift days: start from yesterday's overnight window, then
                    // replace it with today's hours once the time of day is strictly past
                    // yesterday_end_time.
                    if(this.yesterday_shift_overnight_workYN == "Y")
                    {
                        // 전일, 당일 모두 shift 근무일이고 전일이 야간근무인 경우 - 출근 시간: 전일 출근 시간, 퇴근 시간: 전일 퇴근 시간
                        work_date_start = new DateTime(this.work_date.Year, this.work_date.Month, this.work_date.Day, this.yesterday_start_time.Hours, this.yesterday_start_time.Minutes, 0);
                        // Same one-day-back move, so before 06:00 on D a 22:00 to 06:00 night
                        // shift gives D-1 22:00 to D 06:00.
                        work_date_start = work_date_start.AddDays(-1);

                        work_date_end = new DateTime(this.work_date.Year, this.work_date.Month, this.work_date.Day, this.yesterday_end_time.Hours, this.yesterday_end_time.Minutes, 0);

                        // 전일 퇴근시간보다 현재시간이 큰 경우 - 당일 근무시간
                        if(this.yesterday_end_time < this.current_time.TimeOfDay)
                        {
                            // Strictly after yesterday's end; at exactly that time, yesterday's
                            // overnight window stays.
                            work_date_start = new DateTime(this.work_date.Year, this.work_date.Month, this.work_date.Day, this.start_time.Hours, this.start_time.Minutes, 0);
                            work_date_end = new DateTime(this.work_date.Year, this.work_date.Month, this.work_date.Day, this.end_time.Hours, this.end_time.Minutes, 0);

                            // 당일이 야간근무인 경우
                            if (this.shift_overnight_workYN == "Y")
                            {
                                work_date_start = new DateTime(this.work_date.Year, this.work_date.Month, this.work_date.Day, this.start_time.Hours, this.start_time.Minutes, 0);
                                work_date_end = new DateTime(this.work_date.Year, this.work_date.Month, this.work_date.Day, this.end_time.Hours, this.end_time.Minutes, 0);
                                // Today is an overnight shift as well, so the end moves to the
                                // next day: start 22:00 and end 06:00 on D give D 22:00 to D+1
                                // 06:00.
                                work_date_end = work_date_end.AddDays(1);
                            }
                        }
                    }
                    else
                    {
                        // 전일은 shift 야간근무가 아니고, 당일은 shift 근무일인 경우
                        work_date_start = new DateTime(this.work_date.Year, this.work_date.Month, this.work_date.Day, this.start_time.Hours, this.start_time.Minutes, 0);
                        // Yesterday had no overnight shift, so only today's hours matter.
                        work_date_end = new DateTime(this.work_date.Year, this.work_date.Month, this.work_date.Day, this.end_time.Hours, this.end_time.Minutes, 0);

                        if(this.shift_overnight_workYN == "Y")
                        {
                            work_date_start = new DateTime(this.work_date.Year, this.work_date.Month, this.work_date.Day, this.start_time.Hours, this.start_time.Minutes, 0);
                            work_date_end = new DateTime(this.work_date.Year, this.work_date.Month, this.work_date.Day, this.end_time.Hours, this.end_time.Minutes, 0);
                            // Today's shift ends after midnight: start 20:00 and end 04:00 on D
                            // give D 20:00 to D+1 04:00.
                            work_date_end = work_date_end.AddDays(1);
                        }
                    }
                }
                else if(this.yesterday_work_type != "shift" && this.work_type == "shift")
                {
                    // 당일만 shift 근무일인 경우
                    work_date_start = new DateTime(this.work_date.Year, this.work_date.Month, this.work_date.Day, this.start_time.Hours, this.start_time.Minutes, 0);
                    // Only today is a shift day; yesterday's hours are ignored here even when
                    // yesterday's flags say overnight.
                    work_date_end = new DateTime(this.work_date.Year, this.work_date.Month, this.work_date.Day, this.end_time.Hours, this.end_time.Minutes, 0);

                    if(this.shift_overnight_workYN == "Y")
                    {
                        work_date_start = new DateTime(this.work_date.Year, this.work_date.Month, this.work_date.Day, this.start_time.Hours, this.start_time.Minutes, 0);
                        work_date_end = new DateTime(this.work_date.Year, this.work_date.Month, this.work_date.Day, this.end_time.Hours, this.end_time.Minutes, 0);
                        // Same next-day move of the end for today's overnight shift.
                        work_date_end = work_date_end.AddDays(1);
                    }
                }

                // "00:00:00" on either side means no rest time is set for the user; that case
                // falls back to yesterday's rest times below, when the answer has them (else
                // the rest times stay as they were). In an overnight schedule (start
                // later than end), any rest time earlier than the start hour is put on the next
                // day. For example, start 22:00, end 06:00 and rest 02:00–03:00 give both rest
                // times on work_date_start + 1 day, while rest 23:00–23:30 stays on
                // work_date_start's day.
                if (data["rest_start_time"] != null && data["rest_end_time"] != null && (string)data["rest_start_time"] != "00:00:00" && (string)data["rest_end_time"] != "00:00:00")
                {
                    // Parsed only after the "00:00:00" test above, which compares the strings as
                    // given, so only that exact text counts as "no rest time".
                    TimeSpan rest_start_time_ = TimeSpan.Parse((string)data["rest_start_time"]);
                    TimeSpan rest_end_time_ = TimeSpan.Parse((string)data["rest_end_time"]);

                    // The overnight test here uses the raw start_time and end_time, not the window
                    // that the shift rules may have moved.
                    if (this.start_time > this.end_time)
                    {
                        // 출근시간 > 퇴근시간
                        if(this.start_time > rest_start_time_)
                        {
                            this.rest_start_time = new DateTime(work_date_start.Year, work_date_start.Month, work_date_start.Day, rest_start_time_.Hours, rest_start_time_.Minutes, 0);
                            this.rest_start_time = this.rest_start_time.AddDays(1);
                        }
                        else
                        {
                            this.rest_start_time = new DateTime(work_date_start.Year, work_date_start.Month, work_date_start.Day, rest_start_time_.Hours, rest_start_time_.Minutes, 0);
                        }

                        if (this.start_time > rest_end_time_)
                        {
                            this.rest_end_time = new DateTime(work_date_start.Year, work_date_start.Month, work_date_start.Day, rest_end_time_.Hours, rest_end_time_.Minutes, 0);
                            this.rest_end_time = this.rest_end_time.AddDays(1);
                        }
                        else
                        {
                            this.rest_end_time = new DateTime(work_date_start.Year, work_date_start.Month, work_date_start.Day, rest_end_time_.Hours, rest_end_time_.Minutes, 0);
                        }
                    }
                    else
                    {
                        // Daytime schedule: both rest times land on work_date_start's date, with
                        // no next-day move.
                        this.rest_start_time = new DateTime(work_date_start.Year, work_date_start.Month, work_date_start.Day, rest_start_time_.Hours, rest_start_time_.Minutes, 0);
                        this.rest_end_time = new DateTime(work_date_start.Year, work_date_start.Month, work_date_start.Day, rest_end_time_.Hours, rest_end_time_.Minutes, 0);
                    }
                }
                else if (data["yesterday_rest_start_time"] != null && data["yesterday_rest_end_time"] != null)
                {
                    // rest_start_time, rest_end_time user 값이 없는 경우 전일 휴게시간 기준으로 세팅
                    TimeSpan rest_start_time_ = TimeSpan.Parse((string)data["yesterday_rest_start_time"]);
                    TimeSpan rest_end_time_ = TimeSpan.Parse((string)data["yesterday_rest_end_time"]);

                    // Unlike the branch above, the overnight test here uses the times of the
                    // computed window. When yesterday's overnight window is active, yesterday's
                    // start hour decides which rest times move to the next day.
                    TimeSpan workDateStart_time = new TimeSpan(this.work_date_start.Hour, this.work_date_start.Minute, this.work_date_start.Second);
                    TimeSpan workDateEnd_time = new TimeSpan(this.work_date_end.Hour, this.work_date_end.Minute, this.work_date_end.Second);

                    if (workDateStart_time > workDateEnd_time)
                    {
                        // 출근시간 > 퇴근시간
                        if (workDateStart_time > rest_start_time_)
                        {
                            this.rest_start_time = new DateTime(work_date_start.Year, work_date_start.Month, work_date_start.Day, rest_start_time_.Hours, rest_start_time_.Minutes, 0);
                            this.rest_start_time = this.rest_start_time.AddDays(1);
                        }
                        else
                        {
                            this.rest_start_time = new DateTime(work_date_start.Year, work_date_start.Month, work_date_start.Day, rest_start_time_.Hours, rest_start_time_.Minutes, 0);
                        }

                        if (workDateStart_time > rest_end_time_)
                        {
                            this.rest_end_time = new DateTime(work_date_start.Year, work_date_start.Month, work_date_start.Day, rest_end_time_.Hours, rest_end_time_.Minutes, 0);
                            this.rest_end_time = this.rest_end_time.AddDays(1);
                        }
                        else
                        {
                            this.rest_end_time = new DateTime(work_date_start.Year, work_date_start.Month, work_date_start.Day, rest_end_time_.Hours, rest_end_time_.Minutes, 0);
                        }
                    }
                    else
                    {
                        this.rest_start_time = new DateTime(work_date_start.Year, work_date_start.Month, work_date_start.Day, rest_start_time_.Hours, rest_start_time_.Minutes, 0);
                        this.rest_end_time = new DateTime(work_date_start.Year, work_date_start.Month, work_date_start.Day, rest_end_time_.Hours, rest_end_time_.Minutes, 0);
                    }
                }

                if (data["work_prepare_time_min"] != null)
                {
                    this.work_prepare_time_min = (int)data["work_prepare_time_min"];
                    // Start 09:00 with 60 minutes gives 08:00. It is recomputed only when the
                    // answer carries work_prepare_time_min, and it must come after the window
                    // rules so that it uses the final work_date_start.
                    this.work_date_prepare = new DateTime(work_date_start.Ticks).AddMinutes(-work_prepare_time_min);
                }

                if (data["license_end_date"] != null)
                {
                    this.license_end_date = (string)data["license_end_date"];
                }

                if (data["empty_check_min"] != null)
                {
                    this.empty_check_min = (int)data["empty_check_min"];
                }

                if (data["lock_alarm_time_list"] != null)
                {
                    this.lock_alarm_time_list = (JArray)data["lock_alarm_time_list"];
                }

                if (data["screenlock_QR_YN"] != null)
                {
                    this.screenlock_QR_YN = (string)data["screenlock_QR_YN"];
                }

                if (data["screenlock_approve_time"] != null)
                {
                    this.screenlock_approve_time = (DateTime)data["screenlock_approve_time"];
                }

                if (data["screenlock_Password_YN"] != null)
                {
                    this.screenlock_Password_YN = (string)data["screenlock_Password_YN"];
                }

                if (data["user_work_type"] != null)
                {
                    this.user_work_type = (string)data["user_work_type"];
                }

                if (data["screenlock_onsite_YN"] != null)
                {
                    this.screenlock_onsite_YN = (string)data["screenlock_onsite_YN"];
                }

                if (data["screenlock_office_YN"] != null)
                {
                    this.screenlock_office_YN = (string)data["screenlock_office_YN"];
                }

                if (data["screenlock_sales_YN"] != null)
                {
                    this.screenlock_sales_YN = (string)data["screenlock_sales_YN"];
                }

                if (data["empty_lock_type"] != null)
                {
                    this.empty_lock_type = (string)data["empty_lock_type"];
                }

                if (data["article_list"] != null)
                {
                    this.article_list = (JArray)data["article_list"];
                }

                if (data["video_meeting_alarm_list"] != null)
                {
                    this.video_meeting_alarm_list = (JArray)data["video_meeting_alarm_list"];
                }

                if (data["lunch_start_time"] != null)
                {
                    TimeSpan lunch_start_time_ = TimeSpan.Parse((string)data["lunch_start_time"]);
                    // Lunch times sit on work_date with seconds set to 0, even while the active
                    // window belongs to the previous night.
                    this.lunch_start_time = new DateTime(this.work_date.Year, this.work_date.Month, this.work_date.Day, lunch_start_time_.Hours, lunch_start_time_.Minutes, 0);
                }

                if (data["lunch_end_time"] != null)
                {
                    TimeSpan lunch_end_time_ = TimeSpan.Parse((string)data["lunch_end_time"]);
                    this.lunch_end_time = new DateTime(this.work_date.Year, this.work_date.Month, this.work_date.Day, lunch_end_time_.Hours, lunch_end_time_.Minutes, 0);
                }

                if (data["core_time_useYN"] != null)
                {
                    this.core_time_useYN = (string)data["core_time_useYN"];
                }
                if (data["core_time_start"] != null)
                {
                    TimeSpan core_time_start_ = TimeSpan.Parse((string)data["core_time_start"]);
                    // Core times use the same placement on work_date as the lunch times.
                    this.core_time_start = new DateTime(this.work_date.Year, this.work_date.Month, this.work_date.Day, core_time_start_.Hours, core_time_start_.Minutes, 0);
                }
                if (data["core_time_end"] != null)
                {
                    TimeSpan core_time_end_ = TimeSpan.Parse((string)data["core_time_end"]);
                    this.core_time_end = new DateTime(this.work_date.Year, this.work_date.Month, this.work_date.Day, core_time_end_.Hours, core_time_end_.Minutes, 0);
                }
                if (data["work_type"] != null)
                {
                    // Same key as the earlier read; the flexible, selective and autonomous
                    // branches below use the value held at this point.
                    this.work_type = (string)data["work_type"];
                }

                if (data["flexible_work_max_week_time_min"] != null)
                {
                    this.flexible_work_max_week_time_min = (int)data["flexible_work_max_week_time_min"];
                }

                if (data["work_time_sec_from_flexible_start"] != null)
                {
                    this.work_time_sec_from_flexible_start = (int)data["work_time_sec_from_flexible_start"];
                }

                if (data["flexible_week_work_time_sec"] != null)
                {
                    this.flexible_week_work_time_sec = (int)data["flexible_week_work_time_sec"];
                }

                if (data["over_time_sec_from_flexible_start"] != null)
                {
                    this.over_time_sec_from_flexible_start = (int)data["over_time_sec_from_flexible_start"];
                }

                if (this.work_type == "flexible")
                {
                    if (data["flexible_work_over_time_hour_week"] != null)
                    {
                        // For the flexible type these keys replace the general weekly over-time
                        // hours read earlier.
                        this.over_time_hour_week = (int)data["flexible_work_over_time_hour_week"];
                    }

                    if (data["flexible_work_over_time_min_week"] != null)
                    {
                        // Applied after the hour key, so it wins when both are present; integer
                        // division drops the remainder, so 690 minutes become 11 hours.
                        this.over_time_hour_week = (int)data["flexible_work_over_time_min_week"] / 60;
                    }
                }

                if (data["flexible_total_work_time_hour"] != null)
                {
                    this.flexible_total_work_time_hour = (int)data["flexible_total_work_time_hour"];
                }

                if (data["flexible_week_over_time_hour"] != null)
                {
                    this.flexible_week_over_time_hour = (int)data["flexible_week_over_time_hour"];
                }

                if (data["flexible_total_work_time_min"] != null)
                {
                    this.flexible_total_work_time_min = (int)data["flexible_total_work_time_min"];
                }

                if (data["flexible_week_over_time_min"] != null)
                {
                    this.flexible_week_over_time_min = (int)data["flexible_week_over_time_min"];
                }

                if (data["start_week"] != null)
                {
                    this.start_week = (int)data["start_week"];
                }

                if (data["mon_work_YN"] != null)
                {
                    this.mon_work_YN = (string)data["mon_work_YN"];
                }

                if (data["tue_work_YN"] != null)
                {
                    this.tue_work_YN = (string)data["tue_work_YN"];
                }

                if (data["wed_work_YN"] != null)
                {
                    this.wed_work_YN = (string)data["wed_work_YN"];
                }

                if (data["thu_work_YN"] != null)
                {
                    this.thu_work_YN = (string)data["thu_work_YN"];
                }

                if (data["fri_work_YN"] != null)
                {
                    this.fri_work_YN = (string)data["fri_work_YN"];
                }

                if (data["sat_work_YN"] != null)
                {
                    this.sat_work_YN = (string)data["sat_work_YN"];
                }

                if (data["sun_work_YN"] != null)
                {
                    this.sun_work_YN = (string)data["sun_work_YN"];
                }

                if (data["selective_work_YN"] != null)
                {
                    this.selective_work_YN = (string)data["selective_work_YN"];
                }

                if (data["flexible_work_YN"] != null)
                {
                    this.flexible_work_YN = (string)data["flexible_work_YN"];
                }

                if (data["selective_work_end_time"] != null)
                {
                    // The selective day count below depends on both full date-times, including
                    // their times of day.
                    this.selective_work_end_time = (DateTime)data["selective_work_end_time"];
                }

                if (data["selective_work_start_time"] != null)
                {
                    this.selective_work_start_time = (DateTime)data["selective_work_start_time"];
                }

                if (data["selective_week_count"] != null)
                {
                    this.selective_week_count = (int)data["selective_week_count"];
                }

                if (data["over_time_sec_from_selective_start"] != null)
                {
                    this.over_time_sec_from_selective_start = (int)data["over_time_sec_from_selective_start"];
                }

                if (data["work_time_sec_from_selective_start"] != null)
                {
                    this.work_time_sec_from_selective_start = (int)data["work_time_sec_from_selective_start"];
                }

                if (data["selective_total_vacation_time_sec"] != null)
                {
                    this.selective_total_vacation_time_sec = (int)data["selective_total_vacation_time_sec"];
                }

                if (data["selective_total_business_trip_time_sec"] != null)
                {
                    this.selective_total_business_trip_time_sec = (int)data["selective_total_business_trip_time_sec"];
                }

                if (data["selective_total_outside_time_sec"] != null)
                {
                    this.selective_total_outside_time_sec = (int)data["selective_total_outside_time_sec"];
                }

                if (data["selective_total_holiday_time_sec"] != null)
                {
                    this.selective_total_holiday_time_sec = (int)data["selective_total_holiday_time_sec"];
                }

                if (data["selective_last_work_day_YN"] != null)
                {
                    this.selective_last_work_day_YN = (string)data["selective_last_work_day_YN"];
                }

                if (data["language_code_agent"] != null)
                {
                    // Changes the shared LanguageManager language code, not a field of this
                    // instance.
                    LanguageManager.language_code = (string)data["language_code_agent"];
                }

                if (data["useYN"] != null)
                {
                    this.useYN = (string)data["useYN"];
                }

                if (data["status"] != null)
                {
                    this.status = (string)data["status"];
                }

                if (data["meetingYN"] != null)
                {
                    this.meetingYN = (string)data["meetingYN"];
                }

                if (data["wol_enableYN"] != null)
                {
                    this.wol_enableYN = (string)data["wol_enableYN"];
                }

                if (data["comprehensive_wage_YN"] != null)
                {
                    this.comprehensive_wage_YN = (string)data["comprehensive_wage_YN"];
                }

                if (data["comprehensive_wage_over_time_hour_week"] != null)
                {
                    this.comprehensive_wage_over_time_hour_week = (int)data["comprehensive_wage_over_time_hour_week"];
                }

                if (data["shutdown_time"] != null)
                {
                    this.shutdown_time_min = (int)data["shutdown_time"];
                }

                if (data["selective_mon_work_YN"] != null)
                {
                    this.selective_mon_work_YN = (string)data["selective_mon_work_YN"];
                }

                if (data["selective_tue_work_YN"] != null)
                {
                    this.selective_tue_work_YN = (string)data["selective_tue_work_YN"];
                }

                if (data["selective_wed_work_YN"] != null)
                {
                    this.selective_wed_work_YN = (string)data["selective_wed_work_YN"];
                }

                if (data["selective_thu_work_YN"] != null)
                {
                    this.selective_thu_work_YN = (string)data["selective_thu_work_YN"];
                }

                if (data["selective_fri_work_YN"] != null)
                {
                    this.selective_fri_work_YN = (string)data["selective_fri_work_YN"];
                }

                if (data["selective_sat_work_YN"] != null)
                {
                    this.selective_sat_work_YN = (string)data["selective_sat_work_YN"];
                }

                if (data["selective_sun_work_YN"] != null)
                {
                    this.selective_sun_work_YN = (string)data["selective_sun_work_YN"];
                }
                if (data["selective_available_start_time"] != null)
                {
                    TimeSpan selective_available_start_time_ = TimeSpan.Parse((string)data["selective_available_start_time"]);
                    // Availability bounds are placed on work_date with seconds set to 0, like the
                    // lunch times.
                    this.selective_available_start_time = new DateTime(this.work_date.Year, this.work_date.Month, this.work_date.Day, selective_available_start_time_.Hours, selective_available_start_time_.Minutes, 0);
                }

                if (data["selective_available_end_time"] != null)
                {
                    TimeSpan selective_available_end_time_ = TimeSpan.Parse((string)data["selective_available_end_time"]);
                    this.selective_available_end_time = new DateTime(this.work_date.Year, this.work_date.Month, this.work_date.Day, selective_available_end_time_.Hours, selective_available_end_time_.Minutes, 0);
                }

                if (data["selective_over_time_type"] != null)
                {
                    this.selective_over_time_type = (string)data["selective_over_time_type"];
                }

                if (data["selective_over_time_week_hour"] != null)
                {
                    this.selective_over_time_week_hour = (int)data["selective_over_time_week_hour"];
                }

                if (data["selective_end_approved"] != null)
                {
                    this.selective_end_approved = (string)data["selective_end_approved"];
                }

                if (data["set_selective_schedule_by_user_own"] != null)
                {
                    this.set_selective_schedule_by_user_own = (string)data["set_selective_schedule_by_user_own"];
                }

                if (this.work_type == "selective")
                {
                    // Counts days in the selective period that the regular weekday flags
                    // (mon_work_YN and so on, not the selective_* flags) mark as "N".
                    int totalSelectiveHolidays = 0;      
                    // 선택적 근무 기간 동안 비근무일 수 계산
                    for (var date = selective_work_start_time; date <= this.selective_work_end_time; date = date.AddDays(1))
                    { 
                        // The loop steps one day at a time from the start date-time, so when the
                        // end has an earlier time of day than the start, its last date is not
                        // visited.
                        if ((date.DayOfWeek == DayOfWeek.Sunday && this.sun_work_YN == "N") ||
                            (date.DayOfWeek == DayOfWeek.Monday && this.mon_work_YN == "N") ||
                            (date.DayOfWeek == DayOfWeek.Tuesday && this.tue_work_YN == "N") ||
                            (date.DayOfWeek == DayOfWeek.Wednesday && this.wed_work_YN == "N") ||
                            (date.DayOfWeek == DayOfWeek.Thursday && this.thu_work_YN == "N") ||
                            (date.DayOfWeek == DayOfWeek.Friday && this.fri_work_YN == "N") ||
                            (date.DayOfWeek == DayOfWeek.Saturday && this.sat_work_YN == "N"))
                        {
                            totalSelectiveHolidays++;
                        }
                    }

                    // Inclusive count from TimeSpan.Days, which truncates: Monday to Friday with
                    // equal times gives 4 + 1 = 5 days; an end before the start gives a negative
                    // value, which is set to 0 below.
                    this.total_selective_days = this.selective_work_end_time.Subtract(this.selective_work_start_time).Days + 1;

                    if (total_selective_days < 0)
                    {
                        total_selective_days = 0;
                    }

                    // 전체 선택적 근무기간 - 비근무일
                    this.selective_total_min = ((this.total_selective_days - totalSelectiveHolidays) * 8 * 60);

                    // The start prompt shows only when today has no scheduled hours (both times
                    // 00:00:00) and the summed selective seconds have not passed the total, so
                    // 4800 minutes allow up to 288000 seconds.
                    if (this.start_time == TimeSpan.Parse("00:00:00") && this.end_time == TimeSpan.Parse("00:00:00") && this.TotalSelectiveWorkSec() <= (this.selective_total_min*60))
                    {
                        this.show_selective_start = true;
                    }
                    else
                    {
                        this.show_selective_start = false;
                    }
                }
                
                if (data["pregnant_start_date"] != null)
                {
                    this.pregnant_start_date = (string)data["pregnant_start_date"];
                }

                if (data["pregnant_end_date"] != null)
                {
                    this.pregnant_end_date = (string)data["pregnant_end_date"];
                }

                if (data["pregnant_status"] != null)
                {
                    this.pregnant_status = (string)data["pregnant_status"];
                }

                if (data["birth_start_date"] != null)
                {
                    this.birth_start_date = (string)data["birth_start_date"];
                }

                if (data["birth_end_date"] != null)
                {
                    this.birth_end_date = (string)data["birth_end_date"];
                }

                if (data["minor_start_date"] != null)
                {
                    this.minor_start_date = (string)data["minor_start_date"];
                }

                if (data["minor_end_date"] != null)
                {
                    this.minor_end_date = (string)data["minor_end_date"];
                }

                if (data["minor_status"] != null)
                {
                    this.minor_status = (string)data["minor_status"];
                }

                if (data["offline_period"] != null)
                {
                    this.offline_period = (int)data["offline_period"];
                }

                if (data["offlineScheduleList"] != null)
                {
                    this.offlineScheduleList = (JArray)data["offlineScheduleList"];
                }

                if (data["autonomous_work_YN"] != null)
                {
                    this.autonomous_work_YN = (string)data["autonomous_work_YN"];
                }

                if (data["autonomous_work_empty_check_min"] != null)
                {
                    this.autonomous_work_empty_check_min = (int)data["autonomous_work_empty_check_min"];
                }

                if (data["autonomous_work_start_time"] != null)
                {
                    this.autonomous_work_start_time = (DateTime)data["autonomous_work_start_time"];
                }

                if (data["autonomous_work_end_time"] != null)
                {
                    this.autonomous_work_end_time = (DateTime)data["autonomous_work_end_time"];
                }

                if (data["autonomous_work_available_start_time"] != null)
                {
                    TimeSpan autonomous_work_available_start_time_ = TimeSpan.Parse((string)data["autonomous_work_available_start_time"]);
                    this.autonomous_work_available_start_time = new DateTime(this.work_date.Year, this.work_date.Month, this.work_date.Day, autonomous_work_available_start_time_.Hours, autonomous_work_available_start_time_.Minutes, 0);
                }

                if (data["autonomous_work_available_end_time"] != null)
                {
                    TimeSpan autonomous_work_available_end_time_ = TimeSpan.Parse((string)data["autonomous_work_available_end_time"]);
                    this.autonomous_work_available_end_time = new DateTime(this.work_date.Year, this.work_date.Month, this.work_date.Day, autonomous_work_available_end_time_.Hours, autonomous_work_available_end_time_.Minutes, 0);
                }

                if (this.work_type == "autonomous")
                {
                    // Overrides the empty_check_min read earlier in the same call.
                    this.empty_check_min = this.autonomous_work_empty_check_min;

                    // 28800 seconds is 8 hours; the autonomous start prompt shows when both start
                    // and end sit at midnight and today's work_time is at most that.
                    if (this.autonomous_work_start_time.TimeOfDay == TimeSpan.Parse("00:00:00") && this.autonomous_work_end_time.TimeOfDay == TimeSpan.Parse("00:00:00") && this.work_time <= 28800) // < 8H
                    {
                        this.show_autonomous_work_start = true;
                    }
                    else
                    {
                        this.show_autonomous_work_start = false;
                    }
                }

                if (data["agent_on_off_display_login_form_yn"] != null)
                {
                    this.agent_on_off_display_login_form_yn = (string)data["agent_on_off_display_login_form_yn"];
                }

                if (data["agent_on_off_display_remove_program_form_yn"] != null)
                {
                    this.agent_on_off_display_remove_program_form_yn = (string)data["agent_on_off_display_remove_program_form_yn"];
                }

                if (data["agent_on_off_display_user_form_yn"] != null)
                {
                    this.agent_on_off_display_user_form_yn = (string)data["agent_on_off_display_user_form_yn"];
                }

                if (data["agent_on_off_request_yn"] != null)
                {
                    this.agent_on_off_request_yn = (string)data["agent_on_off_request_yn"];
                }

                if (data["agent_on_off_display_approval_request_form_yn"] != null)
                {
                    this.agent_on_off_display_approval_request_form_yn = (string)data["agent_on_off_display_approval_request_form_yn"];
                }

                if (data["agent_on_off_display_vacation_request_form_yn"] != null)
                {
                    this.agent_on_off_display_vacation_request_form_yn = (string)data["agent_on_off_display_vacation_request_form_yn"];
                }

                if (data["agent_on_off_display_business_trip_request_form_yn"] != null)
                {
                    this.agent_on_off_display_business_trip_request_form_yn = (string)data["agent_on_off_display_business_trip_request_form_yn"];
                }

                if (data["agent_on_off_display_outside_request_form_yn"] != null)
                {
                    this.agent_on_off_display_outside_request_form_yn = (string)data["agent_on_off_display_outside_request_form_yn"];
                }

                if (data["agent_on_off_display_approval_list_form_yn"] != null)
                {
                    this.agent_on_off_display_approval_list_form_yn = (string)data["agent_on_off_display_approval_list_form_yn"];
                }

                if (data["agent_on_off_display_user_work_time_list_form_yn"] != null)
                {
                    this.agent_on_off_display_user_work_time_list_form_yn = (string)data["agent_on_off_display_user_work_time_list_form_yn"];
                }

                if (data["agent_on_off_display_schedule_list_form_yn"] != null)
                {
                    this.agent_on_off_display_schedule_list_form_yn = (string)data["agent_on_off_display_schedule_list_form_yn"];
                }

                if (data["agent_on_off_display_regard_list_form_yn"] != null)
                {
                    this.agent_on_off_display_regard_list_form_yn = (string)data["agent_on_off_display_regard_list_form_yn"];
                }

                if (data["agent_on_off_display_telecommuting_list_form_yn"] != null)
                {
                    this.agent_on_off_display_telecommuting_list_form_yn = (string)data["agent_on_off_display_telecommuting_list_form_yn"];
                }

                if (data["agent_on_off_display_flexible_workCalendar_yn"] != null)
                {
                    this.agent_on_off_display_flexible_workCalendar_yn = (string)data["agent_on_off_display_flexible_workCalendar_yn"];
                }

                if (data["agent_on_off_display_selective_request_yn"] != null)
                {
                    this.agent_on_off_display_selective_request_yn = (string)data["agent_on_off_display_selective_request_yn"];
                }

                if (data["agent_on_off_display_selective_schedule_yn"] != null)
                {
                    this.agent_on_off_display_selective_schedule_yn = (string)data["agent_on_off_display_selective_schedule_yn"];
                }

                if (data["agent_on_off_display_autonomous_request_yn"] != null)
                {
                    this.agent_on_off_display_autonomous_request_yn = (string)data["agent_on_off_display_autonomous_request_yn"];
                }

                if (data["agent_on_off_display_autonomous_work_schedule_calendar_yn"] != null)
                {
                    this.agent_on_off_display_autonomous_work_schedule_calendar_yn = (string)data["agent_on_off_display_autonomous_work_schedule_calendar_yn"];
                }

                if (data["agent_on_off_display_shift_work_request_yn"] != null)
                {
                    this.agent_on_off_display_shift_work_request_yn = (string)data["agent_on_off_display_shift_work_request_yn"];
                }

                if (data["agent_on_off_display_meeting_form_yn"] != null)
                {
                    this.agent_on_off_display_meeting_form_yn = (string)data["agent_on_off_display_meeting_form_yn"];
                }

                if (data["agent_on_off_display_alarm_form_yn"] != null)
                {
                    this.agent_on_off_display_alarm_form_yn = (string)data["agent_on_off_display_alarm_form_yn"];
                }

                if (data["agent_on_off_display_user_password_change_form_yn"] != null)
                {
                    this.agent_on_off_display_user_password_change_form_yn = (string)data["agent_on_off_display_user_password_change_form_yn"];
                }

                if (data["agent_on_off_display_webpage_yn"] != null)
                {
                    this.agent_on_off_display_webpage_yn = (string)data["agent_on_off_display_webpage_yn"];
                }

                if (data["agent_on_off_display_over_time_exclude_type_yn"] != null)
                {
                    this.agent_on_off_display_over_time_exclude_type_yn = (string)data["agent_on_off_display_over_time_exclude_type_yn"];
                }

                if (data["agent_on_off_option_yn"] != null)
                {
                    this.agent_on_off_option_yn = (string)data["agent_on_off_option_yn"];
                }

                if (data["agent_on_off_display_language_form_yn"] != null)
                {
                    this.agent_on_off_display_language_form_yn = (string)data["agent_on_off_display_language_form_yn"];
                }

                if (data["agent_on_off_update_policy_yn"] != null)
                {
                    this.agent_on_off_update_policy_yn = (string)data["agent_on_off_update_policy_yn"];
                }

                if (data["agent_on_off_agent_version_yn"] != null)
                {
                    this.agent_on_off_agent_version_yn = (string)data["agent_on_off_agent_version_yn"];
                }

                if (data["agent_on_off_display_error_report_form_yn"] != null)
                {
                    this.agent_on_off_display_error_report_form_yn = (string)data["agent_on_off_display_error_report_form_yn"];
                }

                if (data["agent_on_off_selective_work_start_yn"] != null)
                {
                    this.agent_on_off_selective_work_start_yn = (string)data["agent_on_off_selective_work_start_yn"];
                }
                if (data["agent_on_off_autonomous_work_start_yn"] != null)
                {
                    this.agent_on_off_autonomous_work_start_yn = (string)data["agent_on_off_autonomous_work_start_yn"];
                }
                if (data["agent_on_off_display_project_management_form_yn"] != null)
                {
                    this.agent_on_off_display_project_management_form_yn = (string)data["agent_on_off_display_project_management_form_yn"];
                }

                if (data["agent_on_off_display_pc_auth_form_yn"] != null)
                {
                    this.agent_on_off_display_pc_auth_form_yn = (string)data["agent_on_off_display_pc_auth_form_yn"];
                }

                if (data["agent_on_off_display_video_meeting_yn"] != null)
                {
                    this.agent_on_off_display_video_meeting_yn = (string)data["agent_on_off_display_video_meeting_yn"];
                }

                if (data["exclude_company_no_str"] != null)
                {
                    this.exclude_company_no_str = (string)data["exclude_company_no_str"];
                }

                if (data["approval_accepted_list"] != null)
                {
                    this.approval_accepted_list = (JArray)data["approval_accepted_list"];
                }

                if (data["remote_pc_YN"] != null)
                {
                    this.remote_pc_YN = (string)data["remote_pc_YN"];
                }

                if (data["target_site"] != null)
                {
                    this.target_site = (string)data["target_site"];
                }

                // A missing or empty target_site_url falls back to the "url" application setting,
                // so a value from an earlier answer is not kept. The request methods below build
                // their URL from that setting directly, not from this property.
                if (data["target_site_url"] != null)
                {
                    string tmp = (string)data["target_site_url"];

                    if (!string.IsNullOrEmpty(tmp))
                    {
                        this.target_site_url = tmp;
                    }
                    else
                    {
                        this.target_site_url = ConfigurationManager.AppSettings["url"];
                    }
                }
                else
                {
                    this.target_site_url = ConfigurationManager.AppSettings["url"];
                }

                if (data["notice_list"] != null)
                {
                    notice_list = (JArray)data["notice_list"];
                }

                if (data["notice_read_list"] != null)
                {
                    notice_read_list = (JArray)data["notice_read_list"];
                }

                // The last step, so the file is written only when every earlier key was applied
                // without an exception.
                if(needWriteFile)
                {
                    // 서버로 근태정보 받아온 경우에만 파일 갱신
                    this.WriteFile(data);
                }
            }
            catch (Exception e)
            {
                CommonHelper.SetErrorMessage(e.StackTrace, e.Message);
            }
        }
        #region method Flow
        /// <summary>
        /// 사전근무 시간인지 확인
        /// </summary>
        public bool IsInPrepareTime()
        {
            if (this.current_time == DateTime.MinValue) return false;

            // Both ends count: with prepare 08:00 and start 09:00, both 08:00 and 09:00 return
            // true. Before any answer, both bounds are MinValue, so the result is false.
            if (this.work_date_prepare <= this.current_time && this.current_time <= this.work_date_start)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 근무시간인지 확인
        /// </summary>
        public bool IsInWorkTime()
        {
            // Checked first, so a flexible user at the weekly limit gets false even inside the
            // window or inside an approved pc_use range; a limit of 2400 minutes is 144000
            // seconds.
            if(this.work_type == "flexible" && this.flexible_week_work_time_sec >= (this.flexible_work_max_week_time_min * 60))
            {
                NLog.LogManager.GetCurrentClassLogger().Trace("IsInWorkTime - 탄력근무 - 주간 최대 근무시간 초과");
                return false;
            }
            // 사전근무 시간
            if (this.work_date_prepare <= this.current_time && this.current_time <= this.work_date_start)
            {
                NLog.LogManager.GetCurrentClassLogger().Trace("IsInWorkTime - 사전근무 시간");
                return true;
            }

            // Both ends of the window count; at exactly work_date_start the prepare check above
            // has already returned.
            if (this.work_date_start <= this.current_time && this.current_time <= this.work_date_end)
            {
                // 주간 최대 근무시간 도달 여부 확인
                bool hasReachedWeeklyWorkTimeMax = false;

                if (this.work_type == "selective")
                {
                    // Selective users reach the maximum when their summed seconds reach
                    // selective_total_min * 60; all other types use the fixed 40 hours below.
                    if (this.TotalSelectiveWorkSec() >= (this.selective_total_min*60))
                    {
                        hasReachedWeeklyWorkTimeMax = true;
                    }
                }
                else if(this.work_type != "selective")
                {
                    if (this.week_work_time_sec >= 144000) // 주간 근무시간(work_time + over_time)이 40시간 이상
                    {
                        hasReachedWeeklyWorkTimeMax = true;
                    }
                }
                
                
                if (hasReachedWeeklyWorkTimeMax)
                {
                    foreach (JObject row in this.approvalList)
                    {
                        DateTime start_time = DateTime.Parse((string)row["start_time"]);
                        DateTime end_time = DateTime.Parse((string)row["end_time"]);
                        string approval_type = (string)row["approval_type"];

                        if ((string)row["status"] != "accept") continue;
                        if (approval_type != "pc_use") continue;
                        
                        if (start_time <= this.current_time && this.current_time <= end_time)
                        {
                            NLog.LogManager.GetCurrentClassLogger().Trace("IsInWorkTime - 주간 최대 시간을 초과하고 연장근무 시간");
                            return true;
                        }
                    }
                }

                NLog.LogManager.GetCurrentClassLogger().Trace("IsInWorkTime - 정상근무 시간");
                return true;
            }

            // Outside the window, only an accepted pc_use row covering current_time opens the PC.
            // The times are parsed before the status filter, so a bad time string in any row
            // throws out of this method.
            foreach (JObject row in this.approvalList)
            {
                DateTime start_time = DateTime.Parse((string)row["start_time"]);
                DateTime end_time = DateTime.Parse((string)row["end_time"]);
                string approval_type = (string)row["approval_type"];

                if ((string)row["status"] != "accept") continue;
                if (approval_type != "pc_use") continue;

                if (start_time <= this.current_time && this.current_time <= end_time)
                {
                    NLog.LogManager.GetCurrentClassLogger().Trace("IsInWorkTime - 연장근무 시간");
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 현재 근무시간 타입을 반환
        /// </summary>
        public string CurrentWorkTimeType()
        {
            // Returns "prepare", "normal", "approval" or "lock", testing the prepare window first,
            // then the work window, then the approvals; SetEmpty relies on the "approval" result.
            if (this.work_date_prepare <= this.current_time && this.current_time <= this.work_date_start)
            {
                return "prepare";
            }

            if (this.work_date_start <= this.current_time && this.current_time <= this.work_date_end)
            {
                // 주간 최대 근무시간 도달 여부 확인
                bool hasReachedWeeklyWorkTimeMax = false;

                if (this.work_type == "selective")
                {
                    if (this.TotalSelectiveWorkSec() >= (this.selective_total_min*60))
                    {
                        hasReachedWeeklyWorkTimeMax = true;
                    }
                }
                else if (this.work_type != "selective")
                {
                    // Unlike IsInWorkTime, an exclude_over_time_YN of "Y" also counts as reaching
                    // the maximum, so such a user inside the window gets "approval" when an
                    // accepted pc_use row covers now.
                    if ((this.week_work_time_sec >= 144000) || (this.exclude_over_time_YN == "Y")) // 주간 근무시간(work_time + over_time)이 40시간 이상
                    {
                        hasReachedWeeklyWorkTimeMax = true;
                    }
                }
              
                if (hasReachedWeeklyWorkTimeMax)
                {
                    foreach (JObject row in this.approvalList)
                    {
                        DateTime start_time = DateTime.Parse((string)row["start_time"]);
                        DateTime end_time = DateTime.Parse((string)row["end_time"]);
                        string approval_type = (string)row["approval_type"];

                        if ((string)row["status"] != "accept") continue;
                        if (approval_type != "pc_use") continue;

                        if (start_time <= this.current_time && this.current_time <= end_time)
                        {
                            return "approval";
                        }
                    }
                }

                // Inside the window, either below the limit or with no covering approval.
                return "normal";
            }

            foreach (JObject row in this.approvalList)
            {
                DateTime start_time = DateTime.Parse((string)row["start_time"]);
                DateTime end_time = DateTime.Parse((string)row["end_time"]);
                string approval_type = (string)row["approval_type"];

                if ((string)row["status"] != "accept") continue;
                if (approval_type != "pc_use") continue;

                if (start_time <= this.current_time && this.current_time <= end_time)
                {
                    return "approval";
                }
            }

            // Outside both windows and every accepted pc_use range.
            return "lock";
        }

        /// <summary>
        /// 근무시간 종료 시각 조회 
        /// </summary>
        public DateTime GetWorkEndTime()
        {
            // MinValue marks "no end found yet" for the passes below.
            DateTime real_work_end_time = DateTime.MinValue;

            if (this.work_date_start <= this.current_time && this.current_time <= this.work_date_end)
            {
                real_work_end_time = this.work_date_end;
            }

            // An accepted pc_use row that covers now can only move the end later, to the latest
            // such end_time.
            foreach (JObject row in this.approvalList)
            {
                DateTime start_time = DateTime.Parse((string)row["start_time"]);
                DateTime end_time = DateTime.Parse((string)row["end_time"]);
                string approval_type = (string)row["approval_type"];
                string status = (string)row["status"];

                if (approval_type != "pc_use") continue;
                if (status != "accept") continue;

                if (start_time <= this.current_time && this.current_time <= end_time)
                {
                    if (real_work_end_time < end_time)
                    {
                        real_work_end_time = end_time;
                    }
                }
            }

            // Outside the window and without a covering approval, the scheduled end is returned
            // even when it has already passed.
            if(real_work_end_time == DateTime.MinValue)
            {
                real_work_end_time = this.work_date_end;
            }

            // A single pass in list order extends the end through adjoining approvals. An end at
            // 18:00 with rows 18:00–19:00 then 19:00–20:00 gives 20:00; the same rows in reverse
            // order give 19:00, because the later row is checked while the end is still 18:00.
            foreach (JObject row in this.approvalList)
            {
                DateTime start_time = DateTime.Parse((string)row["start_time"]);
                DateTime end_time = DateTime.Parse((string)row["end_time"]);
                string approval_type = (string)row["approval_type"];
                string status = (string)row["status"];

                if (approval_type != "pc_use") continue;
                if (status != "accept") continue;

                if (start_time <= real_work_end_time && real_work_end_time <= end_time)
                {
                    if (real_work_end_time < end_time)
                    {
                        real_work_end_time = end_time;
                    }
                }
            }

            return real_work_end_time;
        }

        /// <summary>
        /// 주간 근무시간 초과 제외 근무시간 사용 유무
        /// </summary>
        public bool ExcludeOverTimeWorkAvailable()
        {
            // True means work may continue under the exclusion rules. A missing date, a date
            // outside the stored range, or today's work_time below the type's daily cap gives
            // true; an unknown type or a flag other than "Y" gives false.
            if (exclude_over_time_YN == "Y")
            {
                if (exclude_over_time_type == "pregnant")
                {
                    if (!string.IsNullOrEmpty(pregnant_start_date) && !string.IsNullOrEmpty(pregnant_end_date))
                    {
                        DateTime start_date = DateTime.Parse(pregnant_start_date);
                        DateTime end_date = DateTime.Parse(pregnant_end_date);

                        if (start_date <= current_time && current_time <= end_date)
                        {
                            DateTime tmp_end_time_12;
                            DateTime tmp_start_time_6;
                            DateTime tmp_end_time_6;
                            DateTime tmp_start_time;

                            // Days 0 to 84 after the start date (through 23:59:59 of day 84) cap
                            // the day at 6 hours, days 85 to 251 at 8 hours, and day 252 onward at
                            // 6 hours again; on day 100 a work_time of 7 hours (25200 < 28800)
                            // gives true.
                            tmp_end_time_12 = start_date.AddDays(84).AddHours(23).AddMinutes(59).AddSeconds(59);
                            tmp_start_time_6 = start_date.AddDays(85);
                            tmp_end_time_6 = start_date.AddDays(251).AddHours(23).AddMinutes(59).AddSeconds(59);
                            tmp_start_time = start_date.AddDays(252);

                            if (current_time <= tmp_end_time_12)
                            {
                                // 6 * 3600 = 21600 seconds of today's work_time.
                                if (this.work_time < (6 * 3600))
                                {
                                    return true;
                                }
                            }
                            else if (tmp_start_time_6 <= current_time && current_time <= tmp_end_time_6)
                            {
                                if (this.work_time < (8 * 3600))
                                {
                                    return true;
                                }
                            }
                            else if (tmp_start_time <= current_time)
                            {
                                if (this.work_time < (6 * 3600))
                                {
                                    return true;
                                }
                            }
                        }
                        else
                        {
                            // Outside the stored period no cap applies.
                            return true;
                        }
                    }
                    else
                    {
                        // Without both dates the pregnant type places no cap.
                        return true;
                    }
                }
                else if (this.exclude_over_time_type == "birth")
                {
                    if (!string.IsNullOrEmpty(birth_start_date) && !string.IsNullOrEmpty(birth_end_date))
                    {
                        DateTime start_date = DateTime.Parse(birth_start_date);
                        DateTime end_date = DateTime.Parse(birth_end_date);

                        if (start_date <= current_time && current_time <= end_date)
                        {
                            // 8 * 3600 = 28800 seconds.
                            if (this.work_time < (8 * 3600))
                            {
                                return true;
                            }
                        }
                        else
                        {
                            return true;
                        }
                    }
                    else
                    {
                        return true;
                    }
                }
                else if (this.exclude_over_time_type == "minor")
                {
                    if (!string.IsNullOrEmpty(minor_start_date) && !string.IsNullOrEmpty(minor_end_date))
                    {
                        DateTime start_date = DateTime.Parse(minor_start_date);
                        DateTime end_date = DateTime.Parse(minor_end_date);

                        if (start_date <= current_time && current_time <= end_date)
                        {
                            // 7 * 3600 = 25200 seconds.
                            if (this.work_time < (7 * 3600))
                            {
                                return true;
                            }
                        }
                        else
                        {
                            return true;
                        }
                    }
                    else
                    {
                        return true;
                    }
                }

                return false;
            }

            return false;
        }

        /// <summary>
        /// 주간 근무시간 초과 제외 근무시간 잔여시간 보유 유무
        /// </summary>
        public bool ExcludeOverTimeHasOverTimeLeft()
        {
            // True when the flag is not "Y". Under "pregnant" it is true only outside the stored
            // range; under "birth" and "minor" it is true only inside the range while every cap
            // still has room. Empty dates or an unknown type give false.
            if (this.exclude_over_time_YN == "Y")
            {
                if (this.exclude_over_time_type == "pregnant")
                {
                    if (!string.IsNullOrEmpty(pregnant_start_date) && !string.IsNullOrEmpty(pregnant_end_date))
                    {
                        DateTime start_date = DateTime.Parse(pregnant_start_date);
                        DateTime end_date = DateTime.Parse(pregnant_end_date);

                        // Inside the pregnant period nothing returns here, so the method falls
                        // through to false.
                        if ((start_date <= this.current_time) && (this.current_time <= end_date))
                        {

                        }
                        else
                        {
                            return true;
                        }
                    }
                }
                else if (this.exclude_over_time_type == "birth")
                {
                    if (!string.IsNullOrEmpty(birth_start_date) && !string.IsNullOrEmpty(birth_end_date))
                    {
                        DateTime start_date = DateTime.Parse(birth_start_date);
                        DateTime end_date = DateTime.Parse(birth_end_date);

                        // 연간 150시간, 주간 6시간, 일간 2시간 미만
                        if ((start_date <= this.current_time) && (this.current_time <= end_date) && (this.year_over_time_sec < (150 * 3600)) && (this.week_over_time_sec < (6 * 3600)) && (this.over_time < (2 * 3600)))
                        {
                            return true;
                        }
                    }
                }
                else if (this.exclude_over_time_type == "minor")
                {
                    if (!string.IsNullOrEmpty(minor_start_date) && !string.IsNullOrEmpty(minor_end_date))
                    {
                        DateTime start_date = DateTime.Parse(minor_start_date);
                        DateTime end_date = DateTime.Parse(minor_end_date);

                        // 주간 5시간, 일간 1시간 미만
                        if ((start_date <= this.current_time) && (this.current_time <= end_date) && (this.week_over_time_sec < (5 * 3600)) && (this.over_time < (1 * 3600)))
                        {
                            return true;
                        }
                    }
                }
                return false;
            }

            return true;
        }

        /// <summary>
        /// 연장근무 시간(approval_type == pc_use)을 구함, 2개 이상일 시 가장 빠른 출근/출근 결재 시간
        /// </summary>
        /// <param name="real_approval_start_time"></param>
        /// <param name="real_approval_end_time"></param>
        public bool GetApprovalTime(out DateTime real_approval_start_time, out DateTime real_approval_end_time)
        {
            // Both outs stay MinValue whenever the method returns false.
            real_approval_start_time = DateTime.MinValue;
            real_approval_end_time = DateTime.MinValue;

            // 근무 종료시간을 포함하는 pc_use 시간대를 가져옴
            foreach (JObject row in this.approvalList)
            {
                DateTime start_time = DateTime.Parse((string)row["start_time"]);
                DateTime end_time = DateTime.Parse((string)row["end_time"]);
                string approval_type = (string)row["approval_type"];
                string status = (string)row["status"];

                if (approval_type != "pc_use") continue;
                if (status != "accept") continue;

                // First, rows that contain work_date_end are merged to their earliest start and
                // latest end.
                if (start_time <= this.work_date_end && this.work_date_end <= end_time)
                {
                    if (real_approval_start_time == DateTime.MinValue || real_approval_start_time > start_time)
                    {
                        real_approval_start_time = start_time;
                    }

                    if (real_approval_end_time < end_time)
                    {
                        real_approval_end_time = end_time;
                    }
                }
            }

            // 없으면 현재시간 이후에 끝나는 첫 번째 결재 시간
            if (real_approval_end_time == DateTime.MinValue && this.approvalList.Count > 0)
            {
                foreach (JObject row in this.approvalList)
                {
                    DateTime start_time = DateTime.Parse((string)row["start_time"]);
                    DateTime end_time = DateTime.Parse((string)row["end_time"]);
                    string approval_type = (string)row["approval_type"];
                    string status = (string)row["status"];

                    if (approval_type != "pc_use") continue;
                    if (status != "accept") continue;
                    if (end_time >= this.current_time)
                    {
                        real_approval_start_time = start_time;
                        real_approval_end_time = end_time;

                        break;
                    }
                }
            }

            if (real_approval_end_time == DateTime.MinValue)
            {
                return false;
            }

            // 이어지는 pc_use 결재 시간까지 범위 확장
            foreach (JObject row in this.approvalList)
            {
                DateTime start_time = DateTime.Parse((string)row["start_time"]);
                DateTime end_time = DateTime.Parse((string)row["end_time"]);
                string approval_type = (string)row["approval_type"];
                string status = (string)row["status"];

                if (approval_type != "pc_use") continue;
                if (status != "accept") continue;

                if (start_time <= real_approval_end_time && real_approval_end_time <= end_time)
                {
                    if (real_approval_start_time > start_time)
                    {
                        real_approval_start_time = start_time;
                    }

                    if (real_approval_end_time < end_time)
                    {
                        real_approval_end_time = end_time;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// 근무해야되는 요일에 대한 YN 확인
        /// </summary>
        /// <returns></returns>
        public bool IsWorkDay()
        {
            // Uses the weekday of the server-adjusted current_time; on a Saturday with the default
            // sat_work_YN "N" the result is false.
            if ( (this.mon_work_YN == "Y" && this.current_time.DayOfWeek == DayOfWeek.Monday)
            || (this.tue_work_YN == "Y" && this.current_time.DayOfWeek == DayOfWeek.Tuesday)
            || (this.wed_work_YN == "Y" && this.current_time.DayOfWeek == DayOfWeek.Wednesday)
            || (this.thu_work_YN == "Y" && this.current_time.DayOfWeek == DayOfWeek.Thursday)
            || (this.fri_work_YN == "Y" && this.current_time.DayOfWeek == DayOfWeek.Friday)
            || (this.sat_work_YN == "Y" && this.current_time.DayOfWeek == DayOfWeek.Saturday)
            || (this.sun_work_YN == "Y" && this.current_time.DayOfWeek == DayOfWeek.Sunday))
            {
                return true;
            }

            return false;
        }

        public int TotalSelectiveWorkSec()
        {
            // Plain int sum of five second counters, so 100000 worked plus 28800 of vacation gives
            // 128800.
            int remainTotalWorkSecFromSelectiveStart = this.work_time_sec_from_selective_start
                + this.selective_total_vacation_time_sec + this.selective_total_business_trip_time_sec
                + this.selective_total_outside_time_sec + this.selective_total_holiday_time_sec;

            return remainTotalWorkSecFromSelectiveStart;
        }

        public bool ShowSelectiveApprovalBtn()
        {
            // 결재할 필요가 없는 경우 (none)
            if (this.selective_over_time_type == "none")
            {
                return false;
            }
            // daily 정책이면 연장 가능한 시간이 남아 있을 경우
            else if (this.selective_over_time_type == "daily" && this.over_time_sec_from_selective_start <= (total_selective_days * this.SelectiveOverTimeDayTime() * 3600))
            {
               // Daily cap: 10 days at a weekly value of 12 allow 10 * 1.7142 * 3600 = 61711.2
               // seconds, so 60000 seconds of over time still shows the button.
               return true;
            }
            // after 정책이면 선택적 근무시간을 다 채운 이후 연장 가능한 시간이 남아 있을 경우
            else if (this.selective_over_time_type == "after" && this.TotalSelectiveWorkSec() >= (this.selective_total_min*60) && this.over_time_sec_from_selective_start <= (total_selective_days * this.SelectiveOverTimeDayTime() * 3600))
            {
                // The "after" policy also requires the selective total to be reached first, with
                // the same cap as "daily".
                return true;
            }
            // Any other policy text hides the button.
            return false;
        }

        public double SelectiveOverTimeDayTime()
        {
            // Each value is the weekly hours divided by 7, cut after the fourth decimal: 12 / 7 =
            // 1.714285... gives 1.7142. Weekly values outside 1 to 12 return 0.
            double hourOfDayTime = 0;

            if(selective_over_time_week_hour == 12)
            {
                hourOfDayTime = 1.7142;
            }
            else if(selective_over_time_week_hour == 11)
            {
                hourOfDayTime = 1.5714;
            }
            else if(selective_over_time_week_hour == 10)
            {
                hourOfDayTime = 1.4285;
            }
            else if(selective_over_time_week_hour == 9)
            {
                hourOfDayTime = 1.2857;
            }
            else if(selective_over_time_week_hour == 8)
            {
                hourOfDayTime = 1.1428;
            }
            else if(selective_over_time_week_hour == 7)
            {
                hourOfDayTime = 1;
            }
            else if(selective_over_time_week_hour == 6)
            {
                hourOfDayTime = 0.8571;
            }
            else if(selective_over_time_week_hour == 5)
            {
                hourOfDayTime = 0.7142;
            }
            else if(selective_over_time_week_hour == 4)
            {
                hourOfDayTime = 0.5714;
            }
            else if(selective_over_time_week_hour == 3)
            {
                hourOfDayTime = 0.4285;
            }
            else if(selective_over_time_week_hour == 2)
            {
                hourOfDayTime = 0.2857;
            }
            else if(selective_over_time_week_hour == 1)
            {
                hourOfDayTime = 0.1428;
            }

            return hourOfDayTime;
        }

        /// <summary>
        /// TimeKeeper 서버에 접속하여 화면잠금 실행 여부를 확인
        /// </summary>
        public bool CheckWorkTime(string type, string status)
        {
            try
            {
                // Form-encoded POST to the "url" setting plus "/Handler"; only the status value is
                // URL-encoded, and the other values are appended as they are.
                var obj = new Dictionary<string, object>();

                obj["url"] = ConfigurationManager.AppSettings["url"] + "/Handler";

                StringBuilder postData = new StringBuilder();
                postData.Append("cmd=AgentStatus");
                // Ids come from the registry here, not from the fields of this instance.
                postData.Append("&company_no=" + CommonHelper.GetRegistry("company_no"));
                postData.Append("&user_no=" + CommonHelper.GetRegistry("user_no"));
                postData.Append("&computer_no=" + CommonHelper.GetRegistry("computer_no"));
                postData.Append("&type=" + type);
                postData.Append("&last_agent_status_type=" + this.last_agent_status_type);
                postData.Append("&status=" + HttpUtility.UrlEncode(status));
                postData.Append("&last_agent_start_type=" + this.last_agent_start_type);

                string AgentVersion = Application.ProductVersion;
                string[] version = AgentVersion.Split('.');
                int agentVersion = Convert.ToInt32(version[0]) * 1000000
                 + Convert.ToInt32(version[1]) * 10000
                 + Convert.ToInt32(version[2]) * 100
                 + Convert.ToInt32(version[3]);
                postData.Append($"&agentVersion={agentVersion}");
                postData.Append("&agentVersionString=" + AgentVersion);
                postData.Append("&lastMoveDate=" + lastMoveDate.ToString("yyyy-MM-dd HH:mm:ss"));
                postData.Append("&wasEmpty=" + wasEmpty);

                obj["postData"] = postData.ToString();

                // Stored before the request, so the next call reports these as the last values
                // even when this request fails.
                this.last_agent_status_type = type;
                this.last_agent_start_type = status;

                // 서버와 근무시간을 동기화 한다
                string response = CommonHelper.RequestWebPage(obj);
                
                // An empty response puts the shared agent context into offline mode and leaves
                // every field unchanged.
                if (string.IsNullOrEmpty(response))
                {
                    // Web Server가 응답이 없을 경우 offline 모드로 전환
                    GlobalParam.GetInstance().agentContext.SetOfflineMode();

                    return false;
                }
                
                JObject result = JObject.Parse(response);

                // A non-zero code is logged, and the answer is not applied.
                if ((int)result["code"] != 0)
                {
                    NLog.LogManager.GetCurrentClassLogger().Info("서버통신 - 오류");
                    return false;
                }

                NLog.LogManager.GetCurrentClassLogger().Info("서버통신 - 성공");

                // The overload that also saves the answer to the local file.
                this.SetUserInfo(result);

                this.check_work_time_finish = true;

                // Reset only after a successful exchange, so an empty period stays reported until
                // one succeeds.
                wasEmpty = "N";

                return true;
            }
            catch(Exception e)
            {
                // Parse or cast errors end here with false; last_agent_* already hold the new
                // values.
                CommonHelper.SetErrorMessage(e.StackTrace, e.Message);
                return false;
            }
        }

        /// <summary>
        /// 선택적근무시간 종료일시 저장
        /// </summary>
        /// <returns></returns>
        public bool SetSelectiveWorkScheduleEnd()
        {
            try
            {
                // Sends the user_no field, not the registry value; any exception is swallowed
                // without logging and gives false.
                var obj = new Dictionary<string, object>();
                obj["url"] = ConfigurationManager.AppSettings["url"] + "/Handler";
                StringBuilder postData = new StringBuilder();
                postData.Append("cmd=SetSelectiveWorkScheduleEnd");
                postData.Append("&user_no=" + user_no);
                obj["postData"] = postData.ToString();
                string response = CommonHelper.RequestWebPage(obj);
                
                if (string.IsNullOrEmpty(response))
                {
                    GlobalParam.GetInstance().agentContext.SetOfflineMode();
                    return false;
                }
                JObject result = JObject.Parse(response);
                if ((int)result["code"] != 0)
                {
                    NLog.LogManager.GetCurrentClassLogger().Trace("user_info - SetSelectiveApprovalWork() 실패");
                    return false;
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 회의 여부 설정
        /// </summary>
        public bool SetMeetingYN(string YN)
        {
            // There is no try/catch here, so a malformed response or a missing "code" throws to
            // the caller; this method leaves the local fields unchanged.
            var obj = new Dictionary<string, object>();

            obj["url"] = ConfigurationManager.AppSettings["url"] + "/Handler";

            StringBuilder postData = new StringBuilder();
            postData.Append("cmd=SetMeetingYN");
            postData.Append("&user_no=" + CommonHelper.GetRegistry("user_no"));
            postData.Append($"&company_no={this.company_no}");
            postData.Append("&meetingYN=" + YN);

            obj["postData"] = postData.ToString();

            string response = CommonHelper.RequestWebPage(obj);
            
            if (string.IsNullOrEmpty(response))
            {
                GlobalParam.GetInstance().agentContext.SetOfflineMode();
                return false;
            }

            JObject result = JObject.Parse(response);

            if ((int)result["code"] != 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 임신 제외 상태 설정
        /// </summary>
        public bool SetExcludePregnantStatus(string YN)
        {
            var obj = new Dictionary<string, object>();

            obj["url"] = ConfigurationManager.AppSettings["url"] + "/Handler";

            StringBuilder postData = new StringBuilder();
            // Posts the given status text unencoded; this method leaves the local fields
            // unchanged.
            postData.Append("cmd=SetExcludePregnantStatus");
            postData.Append("&user_no=" + CommonHelper.GetRegistry("user_no"));
            postData.Append($"&company_no={this.company_no}");
            postData.Append("&status=" + YN);

            obj["postData"] = postData.ToString();

            string response = CommonHelper.RequestWebPage(obj);

            if (string.IsNullOrEmpty(response))
            {
                GlobalParam.GetInstance().agentContext.SetOfflineMode();
                return false;
            }

            JObject result = JObject.Parse(response);

            if ((int)result["code"] != 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 출산 제외 상태 설정
        /// </summary>
        public bool SetExcludeBirth()
        {
            var obj = new Dictionary<string, object>();

            obj["url"] = ConfigurationManager.AppSettings["url"] + "/Handler";

            StringBuilder postData = new StringBuilder();
            // Uses the general SetUser command to set the exclusion type to "birth"; the local
            // exclude_over_time_type changes only when a later answer carries it.
            postData.Append("cmd=SetUser");
            postData.Append("&user_no=" + CommonHelper.GetRegistry("user_no"));
            postData.Append($"&company_no={this.company_no}");
            postData.Append("&exclude_over_time_type=birth");

            obj["postData"] = postData.ToString();

            string response = CommonHelper.RequestWebPage(obj);

            if (string.IsNullOrEmpty(response))
            {
                GlobalParam.GetInstance().agentContext.SetOfflineMode();
                return false;
            }

            JObject result = JObject.Parse(response);

            if ((int)result["code"] != 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 미성년자 제외 상태 설정
        /// </summary>
        public bool SetExcludeMinorStatus(string YN)
        {
            var obj = new Dictionary<string, object>();

            obj["url"] = ConfigurationManager.AppSettings["url"] + "/Handler";

            StringBuilder postData = new StringBuilder();
            // Same request shape as the pregnant status setter, with the minor command.
            postData.Append("cmd=SetExcludeMinorStatus");
            postData.Append("&user_no=" + CommonHelper.GetRegistry("user_no"));
            postData.Append($"&company_no={this.company_no}");
            postData.Append("&status=" + YN);

            obj["postData"] = postData.ToString();

            string response = CommonHelper.RequestWebPage(obj); // web서버데이터 받아오고

            if (string.IsNullOrEmpty(response))
            {
                GlobalParam.GetInstance().agentContext.SetOfflineMode();
                return false;
            }

            JObject result = JObject.Parse(response);

            if ((int)result["code"] != 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 미성년자 제외 종료 설정
        /// </summary>
        public bool SetExcludeMinorEnd()
        {
            var obj = new Dictionary<string, object>();

            obj["url"] = ConfigurationManager.AppSettings["url"] + "/Handler";

            StringBuilder postData = new StringBuilder();
            postData.Append("cmd=SetUser");
            postData.Append("&user_no=" + CommonHelper.GetRegistry("user_no"));
            postData.Append($"&company_no={this.company_no}");
            // Turns exclude_over_time_YN to "N" on the server through SetUser; the local flag
            // keeps its value here.
            postData.Append("&exclude_over_time_YN=N");

            obj["postData"] = postData.ToString();

            string response = CommonHelper.RequestWebPage(obj);

            if (string.IsNullOrEmpty(response))
            {
                GlobalParam.GetInstance().agentContext.SetOfflineMode();
                return false;
            }

            JObject result = JObject.Parse(response);

            if ((int)result["code"] != 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// TimeKeeper 서버에 사용자의 회의 시간을 전송
        /// </summary>
        public bool SetMeeting(string funcCallLocation, string meetingYN, string memo)
        {
            var obj = new Dictionary<string, object>();

            obj["url"] = ConfigurationManager.AppSettings["url"] + "/Handler";

            StringBuilder postData = new StringBuilder();
            postData.Append("cmd=SetMeeting");
            postData.Append("&user_no=" + user_no);
            postData.Append("&computer_no=" + computer_no);
            // The meeting interval runs from meetingStartTime to the server-adjusted current_time,
            // both formatted "yyyy-MM-dd HH:mm:ss".
            postData.Append("&start_time=" + meetingStartTime.ToString("yyyy-MM-dd HH:mm:ss"));
            postData.Append("&end_time=" + current_time.ToString("yyyy-MM-dd HH:mm:ss"));
            // The memo is appended without URL encoding, so '&' or '=' in it splits the form
            // fields.
            postData.Append("&memo=" + memo);
            postData.Append("&meetingYN=" + meetingYN);

            obj["postData"] = postData.ToString();

            string response = CommonHelper.RequestWebPage(obj);
            
            if (string.IsNullOrEmpty(response))
            {
                GlobalParam.GetInstance().agentContext.SetOfflineMode();

                return false;
            }

            JObject result = JObject.Parse(response);

            if ((int)result["code"] != 0)
            {
                NLog.LogManager.GetCurrentClassLogger().Trace(funcCallLocation + " - SetMeeting() 실패");
                return false;
            }
            else
            {
                // Meeting mode ends only after the server accepts the interval.
                this.isMeetingMode = false;
            }

            return true;
        }

        /// <summary>
        /// TimeKeeper 서버에 사용자의 자리비움 시간을 전송
        /// </summary>
        public bool SetEmpty(string funcCallLocation, string memo)
        {
            // Set before the request, so the next AgentStatus post reports an empty period even
            // when this post fails.
            wasEmpty = "Y";
            var obj = new Dictionary<string, object>();

            obj["url"] = ConfigurationManager.AppSettings["url"] + "/Handler";

            StringBuilder postData = new StringBuilder();
            postData.Append("cmd=SetEmpty");
            postData.Append("&user_no=" + user_no);
            postData.Append("&computer_no=" + CommonHelper.GetRegistry("computer_no"));
            postData.Append("&start_time=" + this.empty_start_time.ToString("yyyy-MM-dd HH:mm:ss"));
            postData.Append("&end_time=" + current_time.ToString("yyyy-MM-dd HH:mm:ss"));
            // Sends the temp value rather than empty_check_min.
            postData.Append($"&empty_check_min={temp_empty_check_min}");
            // 점심시간 정보 전송
            postData.Append("&lunch_start_time=" + lunch_start_time.ToString("yyyy-MM-dd HH:mm:ss"));
            postData.Append("&lunch_end_time=" + lunch_end_time.ToString("yyyy-MM-dd HH:mm:ss"));
            postData.Append("&memo=" + memo);

            // Only an "approval" result marks the empty time as approval time; "prepare", "normal"
            // and "lock" all send "normal".
            if (this.CurrentWorkTimeType() == "approval")
            {
                postData.Append("&empty_work_type=approval");
            }
            else
            {
                postData.Append("&empty_work_type=normal");
            }

            obj["postData"] = postData.ToString();

            string response = CommonHelper.RequestWebPage(obj);
            
            if (string.IsNullOrEmpty(response))
            {
                GlobalParam.GetInstance().agentContext.SetOfflineMode();
                return false;
            }

            JObject result = JObject.Parse(response);

            if ((int)result["code"] != 0)
            {
                NLog.LogManager.GetCurrentClassLogger().Trace(funcCallLocation + " - SetEmpty() 실패");
                return false;
            }

            // Both empty flags clear only on code 0; on failure they stay set.
            this.isEmptyMode = false;
            this.isEmptyCheckMode = false;

            return true;
        }

        /// <summary>
        /// TimeKeeper 서버에 사용자의 화면잠금 시스템 접근권한 차감
        /// </summary>
        public bool MinusTempUseCount()
        {
            // Decremented before the post and kept even when the post fails, so 3 becomes 2 and is
            // sent as temp_use_count=2, while 0 goes to -1.
            temp_use_count--;

            var obj = new Dictionary<string, object>();

            obj["url"] = ConfigurationManager.AppSettings["url"] + "/Handler";

            StringBuilder postData = new StringBuilder();
            postData.Append("cmd=SetWorkTime");
            postData.Append("&user_no=" + CommonHelper.GetRegistry("user_no"));
            postData.Append($"&temp_use_count={temp_use_count}");

            obj["postData"] = postData.ToString();

            string response = CommonHelper.RequestWebPage(obj);

            if (string.IsNullOrEmpty(response))
            {
                GlobalParam.GetInstance().agentContext.SetOfflineMode();
                return false;
            }

            JObject result = JObject.Parse(response);

            if ((int)result["code"] != 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 인터넷 연결 여부 파악
        /// </summary>
        public bool IsInternetAvailable()
        {
            int Desc;
            // The connection flags in Desc are discarded; only the boolean result is returned.
            return InternetGetConnectedState(out Desc, 0);
        }

        /// <summary>
        /// 사용자 정보 파일 갱신
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool WriteFile(JObject data)
        {
            try
            {
                // A fixed file under the roaming application data folder; WriteAllText throws when
                // the folder is missing, which gives false here.
                string path = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), @"Belvivo\TimeKeeper\timekeeper.dat");
                string userDataStr = data.ToString();
                // The whole answer is serialized and encrypted through CommonHelper.Encrypt;
                // ReadFile decrypts it with the same key string.
                string secretString = CommonHelper.Encrypt(userDataStr, "ENCRYPTION_KEY_PLACEHOLDER");

                // Overwrites the previous copy in full.
                System.IO.File.WriteAllText(path, secretString);

                return true;
            }
            catch(Exception e)
            {
                CommonHelper.SetErrorMessage(e.StackTrace, e.Message);

                return false;
            }
        }

        /// <summary>
        /// 사용자 정보 파일 읽기
        /// </summary>
        public JObject ReadFile()
        {
            try
            {
                string path = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), @"Belvivo\TimeKeeper\timekeeper.dat");

                // No saved answer yields null, as does any error below.
                if (!System.IO.File.Exists(path))
                {
                    return null;
                }

                string response = CommonHelper.Decrypt(System.IO.File.ReadAllText(path), "ENCRYPTION_KEY_PLACEHOLDER");

                JObject data = JObject.Parse(response);
                // The timestamp is replaced with local now, so SetUserInfo computes a gap near
                // zero and the offline clock follows the local clock.
                data["currentTime"] = DateTime.Now;
                // Keeps the in-memory meeting state instead of the saved value.
                data["meetingYN"] = this.meetingYN;

                // offline 일정 적용
                foreach (JObject offlineSchedule in data["offlineScheduleList"])
                {
                    string today = DateTime.Now.ToString("yyyy-MM-dd 00:00:00");

                    // When the saved day is not today and a schedule row is dated today, that
                    // row's hours, lunch and rest times replace the saved ones, so SetUserInfo
                    // builds today's window from them.
                    if ((string)data["work_date"] != today
                        && (string)offlineSchedule["work_date"] == today)
                    {
                        data["work_date"] = Convert.ToDateTime(today);
                        data["start_time"] = offlineSchedule["start_time"];
                        data["end_time"] = offlineSchedule["end_time"];
                        data["lunch_start_time"] = offlineSchedule["lunch_start_time"];
                        data["lunch_end_time"] = offlineSchedule["lunch_end_time"];
                        data["rest_start_time"] = offlineSchedule["rest_start_time"];
                        data["rest_end_time"] = offlineSchedule["rest_end_time"];
                    }
                }

                return data;
            }
            catch (Exception e)
            {
                CommonHelper.SetErrorMessage(e.StackTrace, e.Message);
                return null;
            }
        }

        /// <summary>
        /// 레지스트리 키 삭제 (logout)
        /// </summary>
        public void DeleteTimeKeeperRegistry()
        {
            try
            {
                NLog.LogManager.GetCurrentClassLogger().Trace("Registry 삭제");

                // Opened writable under HKEY_CURRENT_USER; a missing key returns null and nothing
                // is deleted.
                using (var timeKeeper = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\BelviVo\TimeKeeper.Agent", true))
                {
                    if (timeKeeper != null)
                    {
                        var values = timeKeeper.GetValueNames();

                        if (values.Length > 0)
                        {
                            foreach (string value in values)
                            {
                                // Deletes every value of the key but keeps the key itself and any
                                // subkeys.
                                timeKeeper.DeleteValue(value);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                CommonHelper.SetErrorMessage(e.StackTrace, e.Message);
            }
        }

        public bool IsInOverTime(int addSec, DateTime currTime)
        {
            if (currTime == DateTime.MinValue) return false;
            
            foreach (JObject row in this.approvalList)
            {
                DateTime start_time = DateTime.Parse((string)row["start_time"]);
                DateTime end_time = DateTime.Parse((string)row["end_time"]);
                string approval_type = (string)row["approval_type"];

                if ((string)row["status"] != "accept") continue;
                if (approval_type != "pc_use") continue;

                // Tests the moment currTime + addSec: currTime 17:59:00 with addSec 120 checks
                // 18:01:00 against each accepted pc_use row, and a negative addSec looks back.
                if (start_time <= currTime.AddSeconds(addSec) && currTime.AddSeconds(addSec) <= end_time)
                {
                    NLog.LogManager.GetCurrentClassLogger().Trace("IsInOverTime - 연장근무 시간 : " + currTime.AddSeconds(addSec).ToString("yyyy-MM-dd HH:mm:ss"));
                    return true;
                }
            }

            return false;
        }

        public bool IsInPrepareAfterOverTime(int addSec, DateTime currTime)
        {
            if (currTime == DateTime.MinValue) return false;

            foreach (JObject row in this.approvalList)
            {
                DateTime start_time = DateTime.Parse((string)row["start_time"]);
                DateTime end_time = DateTime.Parse((string)row["end_time"]);
                string approval_type = (string)row["approval_type"];

                if ((string)row["status"] != "accept") continue;
                if (approval_type != "pc_use") continue;

                if (start_time <= currTime.AddSeconds(addSec) && currTime.AddSeconds(addSec) <= end_time)
                {
                    // True only for an approval that ends exactly at work_date_prepare, with a
                    // non-zero prepare length: prepare 08:00, row 06:00–08:00 and currTime 07:00
                    // give true.
                    if(end_time == this.work_date_prepare && this.work_prepare_time_min != 0)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// 전송에 실패했던 postData 재전송
        /// </summary>
        public bool CheckPostDataFile()
        {
            try
            {
                string path = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), @"Belvivo\TimeKeeper\TimeKeeper_PostData.dat");

                // No queue file means nothing to resend, which counts as success.
                if (!System.IO.File.Exists(path))
                {
                    return true;
                }

                string[] postDataFile = System.IO.File.ReadAllLines(path);
                StringBuilder failedPostData = new StringBuilder();

                Dictionary<string, object> obj = new Dictionary<string, object>();
                
                obj["url"] = ConfigurationManager.AppSettings["url"] + "/Handler";

                string response = string.Empty;
                JObject result;

                // Each non-empty line is one encrypted post body, as InsertPostDataToFile writes
                // it.
                foreach (string encryptedPostData in postDataFile)
                {
                    if (string.IsNullOrEmpty(encryptedPostData))
                    {
                        continue;
                    }
                    
                    obj["postData"] = string.Empty;
                    response = string.Empty;

                    // Lines containing a NUL character are skipped: neither sent nor kept for
                    // retry.
                    if (!encryptedPostData.Contains("\0"))
                    {
                        obj["postData"] = CommonHelper.Decrypt(encryptedPostData, "ENCRYPTION_KEY_PLACEHOLDER");
                        response = CommonHelper.RequestWebPage(obj);

                        // 실패 - 추후 보관할 데이터
                        if (string.IsNullOrEmpty(response))
                        {
                            // Only lines that got no response are kept, joined by newlines in
                            // their encrypted form.
                            if (string.IsNullOrEmpty(failedPostData.ToString()))
                            {
                                failedPostData.Append(encryptedPostData);
                            }
                            else
                            {
                                failedPostData.Append(Environment.NewLine);
                                failedPostData.Append(encryptedPostData);
                            }

                            NLog.LogManager.GetCurrentClassLogger().Trace("CheckPostDataFile : postData 전송 실패 webRequest, 내용 : " + encryptedPostData);

                            continue;
                        }

                        result = JObject.Parse(response);

                        // A non-zero code is logged, and the line is dropped, not retried.
                        if ((int)result["code"] != 0)
                        {
                            NLog.LogManager.GetCurrentClassLogger().Trace("CheckPostDataFile : postData 전송 실패 jObject, 내용 : " + encryptedPostData);

                            continue;
                        }

                        NLog.LogManager.GetCurrentClassLogger().Trace("CheckPostDataFile : postData 전송 성공, 내용 : " + encryptedPostData);


                        // 서버 부하 줄이기 위해서 50 Millisec (0.05초) 대기
                        Thread.Sleep(50);
                    }
                }

                // The kept lines overwrite the queue file, and the result is false.
                if (!string.IsNullOrEmpty(failedPostData.ToString()))
                {
                    this.CreatePostDataToFile(failedPostData.ToString());

                    return false;
                }

                // Every line was handled, so the queue file is removed.
                this.DeletePostDataToFile();

                return true;
            }
            catch (Exception e)
            {
                // A decrypt or parse error ends the replay and leaves the queue file as it was.
                CommonHelper.SetErrorMessage(e.StackTrace, e.Message);
                return false;
            }
        }

        public bool CreatePostDataToFile(string postData)
        {
            try
            {
                string path = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), @"Belvivo\TimeKeeper\TimeKeeper_PostData.dat");

                // Writes the text as given, without encrypting it, so callers pass lines that are
                // already encrypted.
                System.IO.File.WriteAllText(path, postData);

                return true;
            }
            catch (Exception e)
            {
                CommonHelper.SetErrorMessage(e.StackTrace, e.Message);
                return false;
            }
        }

        public bool InsertPostDataToFile(string postData)
        {
            try
            {
                string path = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), @"Belvivo\TimeKeeper\TimeKeeper_PostData.dat");
                string secretString = CommonHelper.Encrypt(postData, "ENCRYPTION_KEY_PLACEHOLDER");
                
                // Encrypts and appends, putting a newline only between entries, so the file has no
                // trailing newline and each ReadAllLines entry is one post.
                if (!System.IO.File.Exists(path))
                {
                    System.IO.File.AppendAllText(path, secretString);
                }
                else
                {
                    System.IO.File.AppendAllText(path, Environment.NewLine);
                    System.IO.File.AppendAllText(path, secretString);
                }

                return true;
            }
            catch (Exception e)
            {
                CommonHelper.SetErrorMessage(e.StackTrace, e.Message);
                return false;
            }
        }

        public bool DeletePostDataToFile()
        {
            try
            {
                string path = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), @"Belvivo\TimeKeeper\TimeKeeper_PostData.dat");

                // File.Delete does not throw for a missing file, so this returns true in that
                // case.
                System.IO.File.Delete(path);

                return true;
            }
            catch (Exception e)
            {
                CommonHelper.SetErrorMessage(e.StackTrace, e.Message);
                return false;
            }
        }

        /// <summary>
        /// NMU Version 획득
        /// </summary>
        /// <returns></returns>
        public int NmuVersion()
        {
            // Reads the assembly version of NMU.exe in the entry assembly's folder; a missing file
            // throws to the caller.
            var nmAssemblyVersion = System.Reflection.AssemblyName.GetAssemblyName(Path.Combine(Path.GetDirectoryName(System.Reflection.Assembly.GetEntryAssembly().Location), @"NMU.exe")).Version.ToString();
            var nmVersion = nmAssemblyVersion.Split('.');
            int nmVersionNumber = Convert.ToInt32(nmVersion[0]) * 1000000
            + Convert.ToInt32(nmVersion[1]) * 10000
            + Convert.ToInt32(nmVersion[2]) * 100
            + Convert.ToInt32(nmVersion[3]);

            return nmVersionNumber;
        }
        #endregion method Flow
        #endregion
    }
}
