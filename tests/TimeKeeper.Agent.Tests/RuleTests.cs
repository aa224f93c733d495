/*
 * Checks the schedule rules of UserInfo. Each test builds a UserInfo from a JSON object shaped
 * like a server answer, at a chosen current time. It then reads derived times, work-time types,
 * approval chains, exclusion limits and selective totals. The post-data file test also talks to
 * the test server, and switches the configured URL to one where nothing answers. Time formatting
 * and the named timers of TimerHelper come last; the timer test waits with Until and Pump.
 */
using Newtonsoft.Json.Linq;
using System;
using System.IO;
using System.Linq;
using static TimeKeeper.Agent.Tests.T;

namespace TimeKeeper.Agent.Tests
{
    public static class RuleTests
    {
        /// <summary>
        /// Every time in these tests is taken relative to today's midnight, so the results do not
        /// depend on the day the suite runs.
        /// </summary>
        static readonly DateTime Today = DateTime.Today;

        /// <summary>
        /// A UserInfo fed like a server answer, with its clock set to the given time.
        /// </summary>
        static UserInfo At(DateTime now, string start, string end, object extra = null)
        {
            // Defaults give a 12:00 to 13:00 rest, a zero yesterday rest and a 60 minute prepare
            // window. The fields in extra are merged on top, so an entry of the same name, such as
            // rest_start_time, replaces its default.
            var data = JObject.FromObject(new
            {
                work_date = Today, start_time = start, end_time = end, currentTime = now,
                rest_start_time = "12:00:00", rest_end_time = "13:00:00",
                yesterday_rest_start_time = "00:00:00", yesterday_rest_end_time = "00:00:00",
                work_prepare_time_min = 60, offlineScheduleList = new JArray(),
            });
            if (extra != null) data.Merge(JObject.FromObject(extra));
            var info = new UserInfo();
            info.SetUserInfo(data, false);
            return info;
        }

        /// <summary>
        /// Turns strings like "18:00-20:00" into accepted approvals for today, written as server
        /// date-times. A trailing x, as in "18:00-20:00x", makes a vacation approval instead of
        /// pc_use, and the x is trimmed before the end is parsed.
        /// </summary>
        static JArray Approvals(params string[] ranges)
        {
            return new JArray(ranges.Select(r => new JObject
            {
                ["start_time"] = Today.Add(TimeSpan.Parse(r.Split('-')[0])).ToString("yyyy-MM-dd HH:mm:ss"),
                ["end_time"] = Today.Add(TimeSpan.Parse(r.Split('-')[1].TrimEnd('x'))).ToString("yyyy-MM-dd HH:mm:ss"),
                ["approval_type"] = r.EndsWith("x") ? "vacation" : "pc_use",
                ["status"] = "accept",
            }));
        }

        public static void OvernightShiftAndRestTimesMoveToTheNextDay()
        {
            // A 22:00 to 06:00 overnight shift seen at 23:00. The end and the 02:00 rest must fall
            // on the next day, and prepare is 22:00 less the default 60 minutes, so 21:00.
            UserInfo info = At(Today.AddHours(23), "22:00:00", "06:00:00", new { work_type = "shift", shift_overnight_workYN = "Y", rest_start_time = "02:00:00", rest_end_time = "03:00:00" });
            Equal(Today.AddHours(22), info.work_date_start, "start");
            Equal(Today.AddDays(1).AddHours(6), info.work_date_end, "end on the next day");
            Equal(Today.AddDays(1).AddHours(2), info.rest_start_time, "rest on the next day");
            Equal(Today.AddHours(21), info.work_date_prepare, "prepare window");

            // A zero rest_start_time counts as unset here, so the expected rest comes from the
            // yesterday fields: 12:30.
            info = At(Today.AddHours(10), "09:00:00", "18:00:00", new { rest_start_time = "00:00:00", yesterday_rest_start_time = "12:30:00", yesterday_rest_end_time = "13:30:00" });
            Equal(Today.AddHours(12.5), info.rest_start_time, "no rest set: yesterday's rest");

            // Built with no rest field at all, to show that a missing rest does not stop later
            // fields being set. Prepare is 09:00 less 30 minutes.
            info = new UserInfo();
            info.SetUserInfo(JObject.FromObject(new { work_date = Today, start_time = "09:00:00", end_time = "18:00:00", currentTime = Today.AddHours(10), work_prepare_time_min = 30 }), false);
            Equal(Today.AddHours(8.5), info.work_date_prepare, "no rest at all: later fields still set");
        }

        public static void WorkTimeTypeFollowsWindowsAndApprovals()
        {
            // 08:30 falls in the 60 minute prepare window before the 09:00 start.
            Equal("prepare", At(Today.AddHours(8.5), "09:00:00", "18:00:00").CurrentWorkTimeType(), "prepare");
            Equal("normal", At(Today.AddHours(10), "09:00:00", "18:00:00").CurrentWorkTimeType(), "normal");
            // At 19:00, after the 18:00 end, only the accepted pc_use approval from 18:00 to 20:00
            // keeps the user in work time. The same range as a vacation approval must give lock.
            UserInfo evening = At(Today.AddHours(19), "09:00:00", "18:00:00", new { approvalList = Approvals("18:00-20:00") });
            Check(evening.CurrentWorkTimeType() == "approval" && evening.IsInWorkTime(), "accepted pc_use approval");
            UserInfo vacation = At(Today.AddHours(19), "09:00:00", "18:00:00", new { approvalList = Approvals("18:00-20:00x") });
            Check(vacation.CurrentWorkTimeType() == "lock" && !vacation.IsInWorkTime(), "other approval types do not count");
            // With exclude_over_time_YN set, a running approval is reported as the type even
            // inside normal hours.
            Equal("approval", At(Today.AddHours(10), "09:00:00", "18:00:00", new { exclude_over_time_YN = "Y", approvalList = Approvals("09:30-11:00") }).CurrentWorkTimeType(), "excluded worker inside hours");
            // 2400 minutes is 40 hours, and 144000 seconds worked is exactly 40 hours. The weekly
            // cap is reached, so work time is over although 10:00 is inside the 09:00 to 18:00
            // hours.
            Check(!At(Today.AddHours(10), "09:00:00", "18:00:00", new { work_type = "flexible", flexible_work_max_week_time_min = 2400, flexible_week_work_time_sec = 144000 }).IsInWorkTime(), "flexible weekly cap");
        }

        public static void ApprovalChainsJoinInListOrder()
        {
            // Each approval starts where the previous end is, so the 18:00 end extends first to
            // 20:00 and then to 21:00.
            UserInfo info = At(Today.AddHours(17), "09:00:00", "18:00:00", new { approvalList = Approvals("18:00-20:00", "20:00-21:00") });
            Equal(Today.AddHours(21), info.GetWorkEndTime(), "chained end");
            DateTime start, end;
            Check(info.GetApprovalTime(out start, out end) && start == Today.AddHours(18) && end == Today.AddHours(21), "approval range");
            // In reversed order the list is walked once. 20:00-21:00 does not meet the 18:00 end
            // when it is seen, so only 18:00-20:00 joins and the end stops at 20:00.
            Equal(Today.AddHours(20), At(Today.AddHours(17), "09:00:00", "18:00:00", new { approvalList = Approvals("20:00-21:00", "18:00-20:00") }).GetWorkEndTime(), "one pass only");
            Check(!At(Today.AddHours(17), "09:00:00", "18:00:00").GetApprovalTime(out start, out end), "no approval");
        }

        public static void ExclusionPeriodsLimitWorkAndOverTime()
        {
            // One object sets both the birth and the minor ranges from yesterday to tomorrow, so
            // today is inside each.
            var period = new { exclude_over_time_YN = "Y", birth_start_date = Today.AddDays(-1).ToString("yyyy-MM-dd"), birth_end_date = Today.AddDays(1).ToString("yyyy-MM-dd"),
                minor_start_date = Today.AddDays(-1).ToString("yyyy-MM-dd"), minor_end_date = Today.AddDays(1).ToString("yyyy-MM-dd") };
            UserInfo birth = At(Today.AddHours(10), "09:00:00", "18:00:00", period);
            birth.exclude_over_time_type = "birth";
            // 8 h less one second keeps the birth limit open. At exactly 8 h of work with 2 h of
            // over time, both checks close.
            birth.work_time = 8 * 3600 - 1;
            Check(birth.ExcludeOverTimeWorkAvailable() && birth.ExcludeOverTimeHasOverTimeLeft(), "birth under 8 h");
            birth.work_time = 8 * 3600;
            birth.over_time = 2 * 3600;
            Check(!birth.ExcludeOverTimeWorkAvailable() && !birth.ExcludeOverTimeHasOverTimeLeft(), "birth at 8 h and 2 h over time");
            birth.exclude_over_time_type = "minor";
            birth.work_time = 7 * 3600;
            // The minor type is expected to be closed already at 7 h, below the birth limit.
            Check(!birth.ExcludeOverTimeWorkAvailable(), "minor at 7 h");
            // Ending the birth period yesterday puts today outside it. Work is then expected to be
            // available again, while the 2 h over time still counts as used.
            birth.birth_end_date = Today.AddDays(-1).ToString("yyyy-MM-dd");
            birth.exclude_over_time_type = "birth";
            Check(birth.ExcludeOverTimeWorkAvailable() && !birth.ExcludeOverTimeHasOverTimeLeft(), "birth outside its period");
            // With the exclusion flag off, work is not offered through this check and over time is
            // reported as left.
            birth.exclude_over_time_YN = "N";
            Check(!birth.ExcludeOverTimeWorkAvailable() && birth.ExcludeOverTimeHasOverTimeLeft(), "no exclusion");
        }

        public static void SelectiveTotalsAndDayShare()
        {
            // A selective period of 14 calendar days, with one hour worked and one hour of
            // vacation since its start, and daily over time capped at 12 hours a week.
            UserInfo info = At(Today.AddHours(10), "00:00:00", "00:00:00", new
            {
                work_type = "selective", selective_work_start_time = new DateTime(2026, 12, 1), selective_work_end_time = new DateTime(2026, 12, 14),
                work_time_sec_from_selective_start = 3600, selective_total_vacation_time_sec = 3600, selective_over_time_type = "daily", selective_over_time_week_hour = 12,
            });
            Equal(14, info.total_selective_days, "days");
            // Only the 10 weekdays of the period count toward the target: 10 days of 8 hours is
            // 4800 minutes.
            Equal(10 * 8 * 60, info.selective_total_min, "target minutes without weekends");
            // 3600 s worked plus 3600 s of vacation gives 7200 s.
            Equal(7200, info.TotalSelectiveWorkSec(), "work plus vacation");
            Check(info.show_selective_start, "start shown below the target");
            // The expected 1.7142 matches 12 hours over 7 days, 1.714285..., cut to four decimals;
            // Equal compares the double exactly.
            Equal(1.7142, info.SelectiveOverTimeDayTime(), "12 h a week");
            Check(info.ShowSelectiveApprovalBtn(), "daily under its cap");
            // 14 days of 1.7142 hours is 86395.68 s, cast to 86395, and one more second puts the
            // over time just past the cap.
            info.over_time_sec_from_selective_start = (int)(14 * 1.7142 * 3600) + 1;
            Check(!info.ShowSelectiveApprovalBtn(), "daily over its cap");
            // 13 hours a week is outside the 1 to 12 range, so the day share is expected to be
            // zero.
            info.selective_over_time_week_hour = 13;
            Equal(0.0, info.SelectiveOverTimeDayTime(), "outside 1-12");
            // With the after type, the button stays hidden while the 7200 s worked is below the
            // 4800 minute target.
            info.selective_over_time_type = "after";
            info.over_time_sec_from_selective_start = 0;
            Check(!info.ShowSelectiveApprovalBtn(), "after: target not reached");
        }

        public static void PostDataFileResendsAndKeepsOnlyUnsentLines()
        {
            var info = new UserInfo();
            // Deleting the file first leaves exactly the two lines inserted below.
            string path = StartTests.DataFolder + @"\TimeKeeper_PostData.dat";
            File.Delete(path);
            info.InsertPostDataToFile("cmd=SetMeetingYN&user_no=7&company_no=1&meetingYN=N");
            info.InsertPostDataToFile("cmd=NoSuchCommand");

            // Nothing is expected to answer on port 1 of the loopback address, so sending fails
            // and both lines stay. The URL is restored before the file is read.
            SetServerUrl("http://127.0.0.1:1");
            Check(!info.CheckPostDataFile(), "nothing answers");
            SetServerUrl(Server);
            Equal(2, File.ReadAllLines(path).Length, "both lines kept");
            // Lines are stored encrypted, so the second is decrypted to show it is still the
            // unknown command.
            Equal("cmd=NoSuchCommand", CommonHelper.Decrypt(File.ReadAllLines(path)[1], "ENCRYPTION_KEY_PLACEHOLDER"), "kept line");

            // Against the test server the known line is sent and the refused one is dropped. That
            // leaves nothing to keep, so the file is removed.
            Check(info.CheckPostDataFile() && !File.Exists(path), "sent, refused line dropped, file removed");
        }

        public static void TimeFormatsDropZeroParts()
        {
            // Unit words come from the language table, so the expectations hold in any language.
            string day = Text("globalParaDay"), hour = Text("globalParaTimerHour"), min = Text("globalParaMin");
            // 90061 s is 1 day (86400) plus 1 hour (3600) plus 1 minute (60) plus 1 second; the
            // seconds are not shown.
            Equal("1 " + day + " 1 " + hour + " 1 " + min, GlobalParam.GetInstance().GetTimeFormat(90061), "days, hours, minutes");
            // 59 s has no whole minute, so every shown part is zero and the string is empty.
            Equal("", GlobalParam.GetInstance().GetTimeFormat(59), "under a minute");
            // 90000 s is 25 hours and zero minutes. The hours run past a day and the zero minute
            // part is dropped.
            Equal("25 " + hour + " ", GlobalParam.GetInstance().GetTimeFormat_HH_MM(90000), "hours past a day");
        }

        public static void TimerHelperCreatesReplacesAndDeletes()
        {
            int fired = 0;
            TimerHelper timers = TimerHelper.GetInstance();
            // Interval 0 with autoreset off is a one-shot timer that is expected to fire almost at
            // once.
            Check(timers.MakeTimer("test", 0, false, (s, e) => fired++), "created");
            Until(() => fired == 1, "one-shot timer fired");
            // Making a timer under a name in use replaces it. The extra 0.2 s pump then shows that
            // only the new one fired, and only once.
            Check(timers.MakeTimer("test", 0, false, (s, e) => fired++), "replaced");
            Until(() => fired >= 2, "replaced timer fired");
            Pump(0.2);
            Equal(2, fired, "one call a tick");
            // Intervals are given in seconds and stored in milliseconds: 30 becomes 30000.
            Check(timers.MakeTimer("test", 30, true, (s, e) => { }) && timers.GetTimer("test").Interval == 30000 && timers.GetTimer("test").AutoReset, "new settings");
            Check(timers.DeleteTimer("test") && timers.GetTimer("test") == null && !timers.DeleteTimer("test"), "deleted once");
            Check(!timers.MakeTimer("negative", -1, false, (s, e) => { }), "negative interval refused");
        }
    }
}
