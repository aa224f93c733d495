/*
 * Exercises the screen lock: a meeting locks it until it is ended with a memo, and a meeting is
 * refused for a business trip, outside work, regard or telecommuting, with a business trip checked
 * first. Temporary use frees the screen until its timer runs out. Each path is checked in the
 * agent's flags, the server's user record and the sleep signal that wakes the Worker.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using static TimeKeeper.Agent.Tests.T;

namespace TimeKeeper.Agent.Tests
{
    public static class MeetingTests
    {
        public static void MeetingLocksTheScreenUntilEndedWithAMemo()
        {
            Item("context_DisplayMeetingForm").PerformClick();
            Check(Context.ScreenLockForm.Visible && Info.isScreenLockMode && Info.isMeetingMode, "meeting lock on");
            Equal("Y", (string)StubUser()["meetingYN"], "meetingYN sent");

            Call(Context.ScreenLockForm, "pb_meeting_off_Click", null, EventArgs.Empty);
            // The memo holds a space and an ampersand, so the form body must encode it or the
            // server would split it into another field.
            Fill(Context.ScreenLockForm, "tb_meeting_memo", "주간 회의 & 정리");
            // Reset here so that WaitOne(0) below can only succeed if finishing the meeting set
            // the signal.
            Info.sleepSignal.Reset();
            Call(Context.ScreenLockForm, "pb_meeting_finish_Click", null, EventArgs.Empty);

            var stub = StubUser();
            // SetMeeting copies every posted field into a new row of meetings, so the last row's
            // memo is what the agent posted.
            Equal("주간 회의 & 정리", (string)stub["meetings"].Last()["memo"], "memo recorded");
            Equal("N", (string)stub["meetingYN"], "meetingYN after the meeting");
            Check(!Context.ScreenLockForm.Visible && !Info.isScreenLockMode && !Info.isMeetingMode, "lock off");
            Check(Info.sleepSignal.WaitOne(0), "worker woken");
        }

        public static void MeetingIsRefusedOnTripOutsideRegardAndTelecommuting()
        {
            Action<bool, bool, bool, bool> set = (trip, outside, regard, telecommuting) =>
            {
                Info.isBusinessTrip = trip;
                Info.isOutside = outside;
                Info.isRegard = regard;
                Info.isTelecommuting = telecommuting;
            };
            Func<string> click = () => Boxes(() => Item("context_DisplayMeetingForm").PerformClick()).Single();

            set(true, true, false, false);
            Equal(Text("screenForm_Msg_BusinessTripConferenceError"), click(), "business trip wins");
            set(false, true, false, false);
            Equal(Text("screenForm_Msg_OutsideConferenceError"), click(), "outside");
            set(false, false, true, false);
            Equal(Text("screenForm_Msg_RegardConferenceError"), click(), "regard");
            set(false, false, false, true);
            Equal(Text("screenForm_Msg_TelecommutingConferenceError"), click(), "telecommuting");
            set(false, false, false, false);

            Check(!Context.ScreenLockForm.Visible, "no lock");
            // meetingYN is still N from the earlier meeting's end, which shows that no meeting
            // request was sent.
            Equal("N", (string)StubUser()["meetingYN"], "nothing sent");
        }

        public static void TemporaryUseFreesTheLockUntilItsTimerEnds()
        {
            // A 1-second allowance lets the timer end within the wait below.
            Info.temp_use_sec = 1;
            Context.ScreenLockForm.Start("lock");
            Check(Context.ScreenLockForm.Visible && ((PictureBox)Get(Context.ScreenLockForm, "pb_temp_use")).Visible, "lock with temporary use");

            bool tempUseMode = false;
            Info.sleepSignal.Reset();
            string message = Boxes(() =>
            {
                Call(Context.ScreenLockForm, "pb_temp_use_Click", null, EventArgs.Empty);
                // The state is read inside the callback, before the box is collected, because the
                // 1-second timer may already have ended temporary use afterwards.
                tempUseMode = Info.isTempUseMode && Context.ScreenLockForm.timer_temp_use.Enabled;
            }).Single();
            Equal(string.Format(Text("screenForm_Msg_TempUseTime"), 0), message, "temporary use message");
            Check(tempUseMode && !Context.ScreenLockForm.Visible, "screen freed in temporary use");
            // SetWorkTime parses temp_use_count into an int, so the record holds a number that the
            // cast can read.
            Equal(0, (int)StubUser()["temp_use_count"], "count sent");

            // When the timer ends it must stop itself and wake the Worker through the sleep
            // signal.
            Until(() => !Info.isTempUseMode, "temporary use ends");
            Check(!Context.ScreenLockForm.timer_temp_use.Enabled && Info.sleepSignal.WaitOne(0), "timer stopped, worker woken");
        }
    }
}
