/*
 * Supplies English display text and images as public instance fields of a subclass of Language:
 * one field per window caption, label, column header, message or button picture, grouped by a
 * shared name prefix for each screen or area. There are no methods. Every value is set by a field
 * initializer, so constructing a Language_en fills all fields in declaration order, and C# runs
 * these initializers before the Language base constructor body starts. String fields hold
 * literals, while Image fields read properties of the Resources class, so each construction
 * evaluates every listed image property. The fields are public and not readonly, so any code
 * holding the instance can replace a value, and every other reader of that same instance then sees
 * the replacement.
 */
using System.Drawing;
using TimeKeeper.Agent.Properties;

namespace TimeKeeper.Agent.Language
{
    /// <summary>
    /// Derives from Language, whose members are not declared here. A field added here with the same
    /// name as an accessible Language field would hide it rather than override it, and code reading
    /// through a Language-typed reference would still get the base member.
    /// </summary>
    public class Language_en : Language
    {
        /// <summary>
        /// Most window captions in this class use the shape "&lt;screen title&gt; | &lt;product
        /// name&gt;". A few near the end depart from it, so check neighbouring captions before
        /// adding a new one.
        /// </summary>
        public string loginForm_Text = "Login | TimeKeeper";
        /// <summary>
        /// Resources members are resolved at compile time. Renaming or removing an image in the
        /// resource file therefore stops the build here instead of failing at run time. Each such
        /// initializer is evaluated again for every new Language_en instance.
        /// </summary>
        public Image loginForm_Img_Background = Resources.loginForm;
        public Image loginForm_Img_SearchType = Resources.login_button_en;

        /// <summary>
        /// The _Msg_ strings here are complete sentences with no format placeholders, so they can
        /// be shown as they stand. Only a few strings further down carry a placeholder or are
        /// fragments meant to be joined with other text.
        /// </summary>
        public string loginForm_Msg_ConnectInternet = "Please connect internet.";
        public string loginForm_Msg_Network = "Network";
        public string loginForm_Msg_InputCompanyID = "Please enter the company ID.";
        public string loginForm_Msg_CheckCompanyID = "Please check the company ID.";
        public string loginForm_Msg_InputUserID = "Please enter the user ID.";
        public string loginForm_Msg_InputPW = "Please enter the password.";

        /// <summary>
        /// The context_ labels carry no " | " caption suffix. Their lengths range from the single
        /// word "Option" to "Request for staggered office hour", so any fixed-width place that
        /// shows them has to fit the longer ones.
        /// </summary>
        public string context_DisplayLoginForm = "Login";
        public string context_DisplayRemoveProgramForm = "Remove";
        public string context_DisplayUserForm = "User Information";
        public string context_DisplayApprovalRequestForm = "Request for PC usage";
        public string context_DisplayVacationRequestForm = "Request for vacation";
        public string context_DisplayBusinessTripRequestForm = "Request for business trip";
        public string context_DisplayOutsideRequestForm = "Request for Outside";
        public string context_DisplayApprovalListForm = "Approval list";
        public string context_DisplayUserWorkTimeListForm = "Working hour of dept members";
        public string context_DisplayScheduleListForm = "Request for staggered office hour";
        public string context_DisplayRegardListForm = "Request for Regard Work";
        public string context_DisplayTelecommutingListForm = "Request for Telecommuting";
        public string context_DisplayFlexibleWorkCalendar = "Check flexible work";
        public string context_DisplaySelectiveRequest = "Request for selective work";
        public string context_DisplaySelectiveSchedule = "Set-up selective work";
        public string context_DisplayAutonomousRequest = "Request for autonomous work";
        public string context_DisplayAutonomousWorkScheduleCalendar = "Check autonomous work";
        public string context_DisplayShiftWorkRequest = "Request for shift work";
        public string context_DisplayMeetingForm = "Attend conference";
        public string context_DisplayAlarmForm = "Notice";
        public string context_DisplayUserPasswordChangeForm = "Password";
        public string context_UpdatePolicy = "Update Policy";
        public string context_DisplayWebPage = "User Web Page";
        public string context_option = "Option";
        public string context_DisplayLanguageForm = "Language";
        /// <summary>
        /// This is a prefix, not a full label: it ends with an open parenthesis and a trailing
        /// space, and the literal has no closing parenthesis. Appending "1.2)" gives "Agent Update
        /// (Version : 1.2)", so whatever follows must supply the closing parenthesis.
        /// </summary>
        public string context_AgentVersion = "Agent Update (Version : ";
        public string context_DisplayOverTimeExcludeType = "Set-up Excepted Over Work Policy";
        public string context_request = "Request";

        /// <summary>
        /// The name ends in "From", while the caption for the same area near the end is
        /// errorReport_Text. These are two separate fields, so changing one leaves the other as it
        /// is.
        /// </summary>
        public string context_DisplayErrorReportFrom = "Service Error Report";

        public string context_SelectiveWorkStart = "Selective Work - Office-In";

        public string context_AutonomousWorkStart = "Autonomous Work - Office-In";

        public string context_DisplayProjectManagement = "Project Management";

        public string context_DisplayProjectWorkList = "ProjectWork List";

        public string context_DisplayProjectReport = "Project Report";

        public string context_DisplayPassPCAuth = "PC Authenticate";

        public string context_DisplayPassPCAuthList = "Authenticated PC List";

        public string context_Msg_UpdatedVersion = "You are using the latest version.";

        public string context_Msg_OfflineMode = "Offline Mode";
        public string context_Msg_CheckConnection_Caption = "TimeKeeper";
        public string context_Msg_CheckConnection = "Check Ethernet Connection";
        public string context_Msg_OnlineMode = "Online Mode";
        public string context_Msg_OnlineModeContents = "Switched to offline mode because connection for the server was not working.";
        public string context_Msg_OfflineModeContents = "Switched to online mode.";


        /// <summary>
        /// These four texts differ only in their closing phrase. Each is its own literal, so a
        /// wording change has to be repeated in all four to keep them parallel.
        /// </summary>
        public string screenForm_Msg_BusinessTripConferenceError = "Attending conference unallowed in business trip.";
        public string screenForm_Msg_OutsideConferenceError = "Attending conference unallowed in outside work.";
        public string screenForm_Msg_RegardConferenceError = "Attending conference unallowed in regard work.";
        public string screenForm_Msg_TelecommutingConferenceError = "Attending conference unallowed in telecommuting.";

        /// <summary>
        /// The worker_ fields appear in two places in this class. Declaration position only decides
        /// the order in which initializers run, not how a field is reached by name.
        /// </summary>
        public string worker_Msg_ExcludeOverTimeSettings = "Please set up Excepted Over Work Policy.";

        public string worker_Msg_SelectiveScheduleSettings = "Please set up Selective Work Schedule.";

        public string context_Msg_TryLater = "Please try again moment later.";

        public string userForm_Text = "User information | TimeKeeper";

        /// <summary>
        /// These headers are declared in suffix order 1, 7, 2, 3, 4, 8, 5, 6. The number in each
        /// name, not the declaration position, tells the headers apart, so reordering these lines
        /// only changes initializer order.
        /// </summary>
        public string userForm_ColumnHeader1 = "Request Time";
        public string userForm_ColumnHeader7 = "Type";
        public string userForm_ColumnHeader2 = "Status";
        public string userForm_ColumnHeader3 = "Start Time";
        public string userForm_ColumnHeader4 = "End Time";
        public string userForm_ColumnHeader8 = "Approver";
        public string userForm_ColumnHeader5 = "Reason";
        /// <summary>
        /// This holds an identifier-style lowercase value rather than a readable title, and the
        /// same shape appears in selectiveRequestForm_ApprovalMgrListColumn6. Editing it for
        /// readability changes the literal every reader of this field gets, so check where the
        /// field is read first.
        /// </summary>
        public string userForm_ColumnHeader6 = "approval_no";

        /// <summary>
        /// Single-letter unit labels like this one, the "m" minute labels and the "D" day label are
        /// separate literals on each screen. The longer "Hour" and "min" words live in the
        /// globalPara fields near the end.
        /// </summary>
        public string userForm_TimerHour = "H";
        /// <summary>
        /// This set of eleven request type labels has a counterpart in the approvalListForm_ group
        /// covering the same eleven names, but the texts do not all match. For example, "Vacant
        /// Time" here is "Vacant Time Request" there, and "Outside Work" is "Outside" there, so a
        /// wording change on one screen does not carry over to the other.
        /// </summary>
        public string userForm_RequstTypePC = "OverTime Work";
        public string userForm_RequstTypeLeftSeatTime = "Vacant Time";
        public string userForm_RequstTypeStraggeredHours = "Straggered Hours";
        public string userForm_RequstTypeSelectiveWork = "Selective Work";
        public string userForm_RequstTypeRegardWork = "Reard Work";
        public string userForm_RequstTypeTelecommuting = "Telecommuting";
        public string userForm_RequstTypeShiftWork = "Shift Work";
        public string userForm_RequstTypeAutonomousWork = "Autonomous Work";
        public string userForm_RequstTypeVacation = "Vacation";
        public string userForm_RequstTypeBusiniessTrip = "Business Trip";
        public string userForm_RequstTypeOutside = "Outside Work";

        /// <summary>
        /// These status words are display text only. This class holds no status codes for them, so
        /// adding a status means adding a new field here.
        /// </summary>
        public string userForm_StatusApproval = "Approved";
        public string userForm_StatusRequest = "Request";
        public string userForm_StatusRefuse = "Refused";
        public Image userForm_BackgroundImage = Resources.user_info_en;

        public Image userForm_panel_flexible_user = Resources.user_info_flexible_en;

        /// <summary>
        /// bt_cancel_en also backs flexibleUserForm_Background_requestCancel, and bt_search_en
        /// backs the search image in several groups. Each field evaluates its Resources property
        /// separately, so assigning a new Image to one field leaves the others unchanged, while
        /// editing the resource itself changes all of them.
        /// </summary>
        public Image userForm_bt_requestCancel = Resources.bt_cancel_en;
        public Image userForm_bt_approval_search = Resources.bt_search_en;

        public string userForm_Msg_InputDateAgain = "Please enter the date again.";
        public string userForm_Msg_SelectUsageRequest = "Please select a request.";
        public string userForm_Msg_FailCancelApprovedMatter = "It's already been approved.";
        public string userForm_Msg_CompleteRequestCancel = "Canceling request completed.";

        public string userPWChangeForm_Text = "Password | TimeKeeper";
        public Image userPWChangeForm_Img_Background = Resources.passwordchangeForm_en;
        public Image userPWChangeForm_Img_change_ok = Resources.bt_passwordchange_approval_en;

        /// <summary>
        /// Spelled with a lowercase "img", unlike its neighbour userPWChangeForm_Img_change_ok. C#
        /// names are case-sensitive, so code must use this exact casing.
        /// </summary>
        public Image userPWChangeForm_img_change_cancel = Resources.bt_passwordchange_cancel_en;

        /// <summary>
        /// The password messages are declared in the order current password, new password, retype,
        /// match, and not equal to current, followed by the outcome texts. That order enforces
        /// nothing; it only fixes the order in which the initializers run.
        /// </summary>
        public string userPWChangeForm_Msg_InputOldPW = "Please enter your current password.";
        public string userPWChangeForm_Msg_InputNewPW = "Please enter the new password.";
        public string userPWChangeForm_Msg_InputNewPWCheck = "Please enter the re-type password.";
        public string userPWChangeForm_Msg_InputNewPWSame = "Please enter the same password again.";
        public string userPWChangeForm_Msg_SameOldAndNewPW = "The new password could not be accepted because it is the same as the current password.";
        public string userPWChangeForm_Msg_WrongPW = "Password is wrong.";
        /// <summary>
        /// There are two pairs of outcome texts: the short ChangeFailure and SuccessChange, and the
        /// full sentences PWChangeFailure and PWChangeComplete. All four are separate literals and
        /// can be worded independently.
        /// </summary>
        public string userPWChangeForm_Msg_ChangeFailure = "Change failure";
        public string userPWChangeForm_Msg_PWChangeFailure = "Password change unsuccessful.";
        public string userPWChangeForm_Msg_PWChangeComplete = "Password change successful.";
        public string userPWChangeForm_Msg_SuccessChange = "Change success";

        /// <summary>
        /// The field is spelled lanuageFrom_Text and must be referenced with exactly that spelling.
        /// The two Image fields below use the languageForm_ prefix instead.
        /// </summary>
        public string lanuageFrom_Text = "Language | TimeKeeper";
        public Image languageForm_Img_bt_ok = Resources.language_form_bt_confirm_en;
        public Image languageForm_Img_bt_cancel = Resources.language_form_bt_cancel_en;

        public string removeForm_Text = "Remove Program | TimeKeeper";
        public Image removeForm_BackgroundImage = Resources.remove_program_form_en;
        public Image removeForm_remove_ok = Resources.remove_program_bt_remove_en;
        public Image removeForm_remove_cancel = Resources.remove_program_bt_cancel_en;

        public string removeForm_Msg_InputRemoveCode = "Please enter the remove code.";
        public string removeForm_Msg_InputRightCode = "Please enter the right code.";

        public string approvalRequestForm_Text = "Request PC Use | TimeKeeper";
        /// <summary>
        /// In this group, as in the vacation, business trip, proxy and screen groups, the
        /// ColumnHeader numbering starts at 2, and no ColumnHeader1 field exists under those
        /// prefixes.
        /// </summary>
        public string approvalRequestForm_ColumnHeader2 = "Higher Dept.";
        public string approvalRequestForm_ColumnHeader3 = "Department";
        public string approvalRequestForm_ColumnHeader4 = "Name";
        /// <summary>
        /// The "Name" and "Dept." search choices are repeated as independent literals in each
        /// request and list group. A wording change has to be made in every group to keep the
        /// screens consistent.
        /// </summary>
        public string approvalRequestForm_ComBoxTypeItem1 = "Name";
        public string approvalRequestForm_ComBoxTypeItem2 = "Dept.";
        public string approvalRequestForm_TimeHour = "H";
        public string approvalRequestForm_TimeMin = "m";

        public Image approvalRequestForm_Img_Background = Resources.approval_request_en;
        public Image approvalRequestForm_Img_SearchType = Resources.bt_search_en;
        public Image approvalRequestForm_Img_RequestPC = Resources.bt_approval_request_en;
        public Image approvalRequestForm_Img_Close = Resources.bt_close_en;

        /// <summary>
        /// The overtime limit messages come as two distinct fields, OverMaxOTTime and
        /// OverExtraOTTime. The screenForm_ group further down carries its own MaxOverRemainingOT
        /// and OverRemainingOT literals for similar texts.
        /// </summary>
        public string approvalRequestForm_Msg_DoneOTTime = "You used all overtime work.";
        public string approvalRequestForm_Msg_InputDateAgain = "Please enter the date again.";
        public string approvalRequestForm_Msg_OverMaxOTTime = "Exceeded max overtime.";
        public string approvalRequestForm_Msg_OverExtraOTTime = "Exceeded reamining overtime.";
        public string approvalRequestForm_Msg_InputPCUseTime = "Please enter the PC usage time";
        public string approvalRequestForm_Msg_InputReason = "Please enter the reason for overtime work.";
        public string approvalRequestForm_Msg_SelectApprovor = "Please select the approver.";
        public string approvalRequestForm_Msg_RequestedPCUse = "PC usage was applied.";

        public string vacationForm_Text = "Request Vacation | TimeKeeper";
        public string vacationForm_ColumnHeader2 = "Higher Dept.";
        public string vacationForm_ColumnHeader3 = "Department";
        public string vacationForm_ColumnHeader4 = "Name";
        public string vacationForm_ComBoxTypeItem1 = "Name";
        public string vacationForm_ComBoxTypeItem2 = "Dept.";
        /// <summary>
        /// This is a one-letter day unit, separate from globalParaDay, which spells out "Day".
        /// </summary>
        public string vacationForm_LabelLeftVacationDay = "D";
        public string vacationForm_Selection = "Selection";

        public Image vacationForm_Img_Background = Resources.vacation_request_from_en;
        public Image vacationForm_Img_SearchType = Resources.bt_search_en;
        public Image vacationForm_Img_RequestVacation = Resources.bt_vacation_request_en;
        public Image vacationForm_Img_Close = Resources.bt_close_en;

        public string vacationForm_Msg_InputDateAgain = "Please enter the date again.";
        public string vacationForm_Msg_SelectApprovor = "Please select the approver.";
        public string vacationForm_Msg_VacationType = "Please select the vacation type.";
        public string vacationForm_Msg_VacationCheck = "Please check the vacation period.";
        public string vacationForm_Msg_InputMemo = "Please enter the reason.";
        public string vacationForm_Msg_RequestedVacation = "Vacation request applied.";

        public string businessTripForm_Text = "BusinessTrip Request | TimeKeeper";
        public string businessTripForm_ColumnHeader2 = "Higher Dept.";
        public string businessTripForm_ColumnHeader3 = "Department";
        public string businessTripForm_ColumnHeader4 = "Name";
        public string businessTripForm_ComBoxTypeItem1 = "Name";
        public string businessTripForm_ComBoxTypeItem2 = "Dept.";

        public string businessTripForm_Selection = "Selection";

        public Image businessTripForm_Img_Background = Resources.business_trip_request_en;
        public Image businessTripForm_Img_SearchType = Resources.bt_search_en;
        /// <summary>
        /// The name says RequestVacation even though the field sits in the businessTripForm_ group
        /// and loads bt_business_trip_request_en. The field name as written is what code must use.
        /// </summary>
        public Image businessTripForm_Img_RequestVacation = Resources.bt_business_trip_request_en;
        public Image businessTripForm_Img_Close = Resources.bt_close_en;

        public string businessTripForm_Msg_InputDateAgain = "Please enter the date again.";
        public string businessTripForm_Msg_SelectApprovor = "Please select the approver.";
        public string businessTripForm_Msg_TripType = "Please select the business trip type.";
        public string businessTripForm_Msg_TripCheck = "Please check the business trip period.";
        public string businessTripForm_Msg_InputReson = "Please enter the reason.";
        public string businessTripForm_Msg_RequestedBusiness = "Business trip request applied.";

        public string approvalListForm_Text = "PC Usage Request List | TimeKeeper";
        /// <summary>
        /// The approval list headers are numbered 2 and then 6 to 11. The gaps exist only in the
        /// names and reserve no fields.
        /// </summary>
        public string approvalListForm_ColumnHeader2 = "Type";
        public string approvalListForm_ColumnHeader6 = "Name";
        public string approvalListForm_ColumnHeader7 = "Dept.";
        public string approvalListForm_ColumnHeader8 = "Start Time";
        public string approvalListForm_ColumnHeader9 = "End Time";
        public string approvalListForm_ColumnHeader10 = "Request Time";
        public string approvalListForm_ColumnHeader11 = "Reason";

        public string approvalListForm_RequstTypePC = "OverTime Work";
        public string approvalListForm_RequstTypeLeftSeatTime = "Vacant Time Request";

        public string approvalListForm_RequstTypeStraggeredHours = "Staggered Hours";
        public string approvalListForm_RequstTypeSelectiveWork = "Selective Work";
        public string approvalListForm_RequstTypeRegardWork = "Regard work";
        public string approvalListForm_RequstTypeTelecommuting = "Telecommuting";
        public string approvalListForm_RequstTypeShiftWork = "Shift Work";
        public string approvalListForm_RequstTypeAutonomousWork = "Autonomous Work";
        public string approvalListForm_RequstTypeVacation = "Vacation";
        public string approvalListForm_RequstTypeBusiniessTrip = "Business Trip";
        public string approvalListForm_RequstTypeOutside = "Outside";
        public Image approvalListForm_Img_Background = Resources.approval_list_en;
        public Image approvalListForm_Img_ProxyMgr = Resources.bt_proxy_manager_en;
        public Image approvalListForm_Img_Accept = Resources.bt_accept_en;
        public Image approvalListForm_Img_Refuse = Resources.bt_refuse_en;

        public string approvalListForm_Msg_SelectUsageRequest = "Please select a request.";
        public string approvalListForm_Msg_ReopenPage = "Please reopen the page.";
        public string approvalListForm_Msg_Approved = "Approved.";
        public string approvalListForm_Msg_Refuse = "Refused.";

        /// <summary>
        /// ComBoxReasonType1 to 3 give three reason choices numbered from 1, unlike the column
        /// headers above them, which start at 2.
        /// </summary>
        public string approvalProxyForm_Text = "Proxy Approval | TimeKeeper";
        public string approvalProxyForm_ColumnHeader2 = "Name";
        public string approvalProxyForm_ColumnHeader3 = "Position";
        public string approvalProxyForm_ColumnHeader4 = "Dept.";
        public string approvalProxyForm_ColumnHeader6 = "Proxy approval";
        public string approvalProxyForm_ComBoxReasonType1 = "Business Trip";
        public string approvalProxyForm_ComBoxReasonType2 = "Vacation";
        public string approvalProxyForm_ComBoxReasonType3 = "Other";

        public Image approvalProxyForm_Img_Background = Resources.approval_proxy_form_en;
        public Image approvalProxyForm_Img_RequestPCList = Resources.bt_approval_list_en;
        public Image approvalProxyForm_Img_Accept = Resources.bt_proxy_accept_en;
        public Image approvalProxyForm_Img_Return = Resources.bt_proxy_return_en;
        public Image approvalProxyForm_Img_Close = Resources.bt_close_en;

        public string approvalProxyForm_Msg_InputProxyDate = "Please enter the proxy date.";
        public string approvalProxyForm_Msg_SelectedProxyApproval = "Selected the proxy approval.";
        public string approvalProxyForm_Msg_InputDateAgain = "Please enter the date again.";
        public string approvalProxyForm_Msg_RetrievalProxy = "Proxy approver is retrieved.";

        /// <summary>
        /// This caption describes PC usage time per date, while context_DisplayUserWorkTimeListForm
        /// describes working hours of department members. They are separate literals and can be
        /// reworded independently.
        /// </summary>
        public string useWorkTimeListForm_Text = "PC Usage Time Check on each date | TimeKeeper";

        public string useWorkTimeListForm_ColumnHeader2 = "Name";
        public string useWorkTimeListForm_ColumnHeader3 = "PC Name";
        public string useWorkTimeListForm_ColumnHeader4 = "Start Time";
        public string useWorkTimeListForm_ColumnHeader5 = "End Time";
        public string useWorkTimeListForm_ColumnHeader6 = "Work Time(D)";
        public string useWorkTimeListForm_ColumnHeader7 = "Work Time(W)";
        public string useWorkTimeListForm_ColumnHeader8 = "Work Time(M)";
        public Image useWorkTimeListForm_Img_Background = Resources.UserWorkTimeList_form_en;

        /// <summary>
        /// The scheduleListForm_, regardListForm_ and telecommutingListForm_ groups have the same
        /// shape field for field: three list columns, three approver columns, two search items,
        /// eight images and five messages. Adding a field to one group does not add it to the
        /// others.
        /// </summary>
        public string scheduleListForm_Text = "Staggered office hours Request List | TimeKeeper";
        public string scheduleListForm_ScheduleApprovalListColumn8 = "Start Time";
        public string scheduleListForm_ScheduleApprovalListColumn9 = "End Time";
        public string scheduleListForm_ScheduleApprovalListColumn11 = "Reason";
        public string scheduleListForm_ApprovalMgrListColumn2 = "Higher Dept.";
        public string scheduleListForm_ApprovalMgrListColumn3 = "Department";
        public string scheduleListForm_ApprovalMgrListColumn4 = "Name";
        public string scheduleListForm_SearchItem1 = "Name";
        public string scheduleListForm_SearchItem2 = "Dept.";
        public Image scheduleListForm_Img_BackgroundList = Resources.schedule_list_en;
        public Image scheduleListForm_Img_BackgroundApproval = Resources.schedule_request_en;
        public Image scheduleListForm_Img_Delete = Resources.bt_delete_en;
        /// <summary>
        /// btn_schedule_add_list_en is also loaded by the regard and telecommuting list groups, and
        /// so is bt_schedule_add_en. Editing either resource changes the matching button on all
        /// three screens.
        /// </summary>
        public Image scheduleListForm_Img_ListAdd = Resources.btn_schedule_add_list_en;
        public Image scheduleListForm_Img_ScheduleApproval = Resources.btn_schedule_approval_en;
        public Image scheduleListForm_Img_Close = Resources.bt_close_en;
        public Image scheduleListForm_Img_Search = Resources.bt_search_en;
        public Image scheduleListForm_Img_ScheduleApprovalAdd = Resources.bt_schedule_add_en;

        public string scheduleListForm_Msg_SelecteTimeAgain = "Please select the time again.";
        public string scheduleListForm_Msg_SelecteApprover = "Please select the approver.";
        public string scheduleListForm_Msg_InputReason = "Please enter the requested reason.";
        public string scheduleListForm_Msg_AddStaggeredSchdule = "Please add straggered office hours schedule.";
        /// <summary>
        /// This is a sentence tail that starts in lowercase with no leading space, and the regard
        /// and telecommuting groups have the same tail. Any text placed before it needs its own
        /// trailing space: "Schedule " followed by this gives "Schedule is applied."
        /// </summary>
        public string scheduleListForm_Msg_Requested = "is applied.";

        public string selectiveRequestForm_Text = "Selective Work Request | TimeKeeper";
        public string selectiveRequestForm_ApprovalMgrListColumn2 = "Higher Dept.";
        public string selectiveRequestForm_ApprovalMgrListColumn3 = "Department";
        public string selectiveRequestForm_ApprovalMgrListColumn4 = "Name";
        public string selectiveRequestForm_ApprovalMgrListColumn6 = "user_no";
        public string selectiveRequestForm_SearchComBoxItem1 = "Name";
        public string selectiveRequestForm_SearchComBoxItem2 = "Dept.";
        /// <summary>
        /// This starts with a space so it can follow a number directly: 2 followed by this reads "2
        /// Week". screenForm_TimeWeek further down has no leading space, so the two are not
        /// interchangeable without changing the spacing.
        /// </summary>
        public string selectiveRequestForm_PeriodComBoxItem = " Week";
        public string selectiveRequestForm_TimerHour = "H";
        public Image selectiveRequestForm_Img_Background = Resources.selective_request_en;
        public Image selectiveRequestForm_Img_SearchType = Resources.bt_search_en;
        public Image selectiveRequestForm_Img_Request = Resources.bt_request_en;
        public Image selectiveRequestForm_Img_Close = Resources.bt_close_en;

        public string selectiveRequestForm_Msg_SelecteApprover = "Please select the approver.";
        public string selectiveRequestForm_Msg_InputReason = "Please enter the request reason.";
        public string selectiveRequestForm_Msg_Requested = "Applied.";

        public string selectiveScheduleForm_Text = "Set-up Selective Work | TimeKeeper";

        public string alarmForm_Text = "Notice | TimeKeeper";

        public string regardListForm_Text = "Regard work Request List | TimeKeeper";
        public string regardListForm_RegardApprovalListColumn8 = "Start Time";
        public string regardListForm_RegardApprovalListColumn9 = "End Time";
        public string regardListForm_RegardApprovalListColumn11 = "Reason";
        public string regardListForm_ApprovalMgrListColumn2 = "Higher Dept.";
        public string regardListForm_ApprovalMgrListColumn3 = "Department";
        public string regardListForm_ApprovalMgrListColumn4 = "Name";
        public string regardListForm_SearchItem1 = "Name";
        public string regardListForm_SearchItem2 = "Dept.";
        public Image regardListForm_Img_BackgroundList = Resources.regard_list_en;
        public Image regardListForm_Img_BackgroundApproval = Resources.regard_request_en;
        public Image regardListForm_Img_Delete = Resources.bt_delete_en;
        public Image regardListForm_Img_ListAdd = Resources.btn_schedule_add_list_en;
        /// <summary>
        /// This request button loads bt_request_en, the same resource as
        /// selectiveRequestForm_Img_Request and the telecommuting request button. The schedule
        /// group uses btn_schedule_approval_en instead.
        /// </summary>
        public Image regardListForm_Img_RegardApproval = Resources.bt_request_en;
        public Image regardListForm_Img_Close = Resources.bt_close_en;
        public Image regardListForm_Img_Search = Resources.bt_search_en;
        public Image regardListForm_Img_RegardApprovalAdd = Resources.bt_schedule_add_en;

        public string regardListForm_Msg_SelecteTimeAgain = "Please select the time again.";
        public string regardListForm_Msg_SelecteApprover = "Please select the approver.";
        public string regardListForm_Msg_InputReason = "Please enter the requested reason.";
        public string regardListForm_Msg_AddStaggeredRegard = "Please add staggered regard work.";
        public string regardListForm_Msg_Requested = "is applied.";

        public string telecommutingListForm_Text = "Telecommuting Request List | TimeKeeper";
        public string telecommutingListForm_TelecommutingApprovalListColumn8 = "Start Time";
        public string telecommutingListForm_TelecommutingApprovalListColumn9 = "End Time";
        public string telecommutingListForm_TelecommutingApprovalListColumn11 = "Reason";
        public string telecommutingListForm_ApprovalMgrListColumn2 = "Higher Dept.";
        public string telecommutingListForm_ApprovalMgrListColumn3 = "Department";
        public string telecommutingListForm_ApprovalMgrListColumn4 = "Name";
        public string telecommutingListForm_SearchItem1 = "Name";
        public string telecommutingListForm_SearchItem2 = "Dept.";
        public Image telecommutingListForm_Img_BackgroundList = Resources.telecommuting_list_en;
        public Image telecommutingListForm_Img_BackgroundApproval = Resources.telecommuting_request_en;
        public Image telecommutingListForm_Img_Delete = Resources.bt_delete_en;
        public Image telecommutingListForm_Img_ListAdd = Resources.btn_schedule_add_list_en;
        public Image telecommutingListForm_Img_TelecommutingApproval = Resources.bt_request_en;
        public Image telecommutingListForm_Img_Close = Resources.bt_close_en;
        public Image telecommutingListForm_Img_Search = Resources.bt_search_en;
        public Image telecommutingListForm_Img_TelecommutingApprovalAdd = Resources.bt_schedule_add_en;

        public string telecommutingListForm_Msg_SelecteTimeAgain = "Please select the time again.";
        public string telecommutingListForm_Msg_SelecteApprover = "Please select the approver.";
        public string telecommutingListForm_Msg_InputReason = "Please enter the requested reason.";
        public string telecommutingListForm_Msg_AddStaggeredTelecommuting = "Please add staggered Telecommuting.";
        public string telecommutingListForm_Msg_Requested = "is applied.";

        /// <summary>
        /// This caption has the same text as userForm_Text. The headers below repeat userForm's
        /// suffixes 1, 7, 2, 3, 4, 8 and 5, but there is no ColumnHeader6 counterpart here.
        /// </summary>
        public string flexibleUserForm_Text = "User information | TimeKeeper";

        public string flexibleUserForm_ColumnHeader1 = "Request Time";
        public string flexibleUserForm_ColumnHeader7 = "Type";
        public string flexibleUserForm_ColumnHeader2 = "Status";
        public string flexibleUserForm_ColumnHeader3 = "Start Time";
        public string flexibleUserForm_ColumnHeader4 = "End Time";
        public string flexibleUserForm_ColumnHeader8 = "Approver";
        public string flexibleUserForm_ColumnHeader5 = "Reason";

        public Image flexibleUserForm_BackgroundImage = Resources.flexible_user_info_en;

        public Image flexibleUserForm_Background_requestCancel = Resources.bt_cancel_en;
        public Image flexibleUserForm_Img_approval_search = Resources.bt_search_en;

        public string flexibleUserForm_Msg_InputDateAgain = "Please enter the date again.";
        public string flexibleUserForm_Msg_SelectUsageRequest = "Please select a request.";
        /// <summary>
        /// This shares its suffix with userForm_Msg_FailCancelApprovedMatter but holds a different
        /// sentence. Each screen keeps its own wording.
        /// </summary>
        public string flexibleUserForm_Msg_FailCancelApprovedMatter = "Fail to cancel for pre-approved request.";
        public string flexibleUserForm_Msg_CompleteRequestCancel = "Canceling request completed.";

        public string popupForm_Text = "Popup | TimeKeeper";
        public Image popupForm_Img = Resources.popup_TodayWorkStart_en;
        public Image popupForm_Img_PopupReadBtn = Resources.bt_popup_read_en;

        /// <summary>
        /// screenForm_ has its own "H", "m" and "Week" unit literals, separate from the identical
        /// values in other groups, so changing one screen's units does not affect the others.
        /// </summary>
        public string screenForm_TimeHour = "H";
        public string screenForm_TimeMin = "m";
        public string screenForm_TimeWeek = "Week";
        public string screenForm_Item1 = "Name";
        public string screenForm_Item2 = "Dept.";
        public string screenForm_ColumnHeader2 = "Higher Dept.";
        public string screenForm_ColumnHeader3 = "Department";
        public string screenForm_ColumnHeader4 = "Name";
        /// <summary>
        /// The backslash-quote escapes put literal quotation marks around Confirm. Any quoted word
        /// added to this text needs the same escape, or the literal ends early and the file stops
        /// compiling.
        /// </summary>
        public string screenForm_Mobil_QR_Info = "Please scan QRcode with mobile app, and push the \"Confirm\"button.";

        public Image screenForm_Img_LockNormal = Resources.lock_normal_en;
        public Image screenForm_Img_LockNormalPrev = Resources.lock_normal_prev_en;

        public Image screenForm_Img_LockVacation = Resources.lock_vacation_en;

        public Image screenForm_Img_LockOTEnd = Resources.lock_OT_end_en;
        public Image screenForm_Img_LockTempUseDone = Resources.lock_temp_use_done_en;

        public Image screenForm_Img_LockEmpty = Resources.lock_empty_en;

        public Image screenForm_Img_LockMeeting = Resources.lock_meeting_en;

        public Image screenForm_Img_LockPC = Resources.pc_lock_en;
        public Image screenForm_Img_LockSelective = Resources.selective_lock_en;

        public Image screenForm_Img_LockSelectiveEmpty = Resources.lock_selective_empty_en;
        public Image screenForm_Img_LockWeekExceed = Resources.lock_week_exceed_en;
        public Image screenForm_Img_LockAutonomousPrev = Resources.lock_autonomous_prev_en;

        public Image screenForm_Img_Background_PicBox_PCExit = Resources.pc_off_en;
        public Image screenForm_Img_Background_PicBox_TempUseOn = Resources.temp_use_on_en;
        public Image screenForm_Img_Background_PicBox_OTRequest = Resources.over_time_request_en;
        public Image screenForm_Img_Background_PicBox_MeetingOff = Resources.meeting_off_en;
        public Image screenForm_Img_Background_PicBox_EmptyOff = Resources.empty_off_en;
        public Image screenForm_Img_Background_PicBox_OK = Resources.bt_ok_en;
        public Image screenForm_Img_Background_PicBox_SelectiveSchedule = Resources.bt_selective_schedule_en;
        public Image screenForm_Img_Background_PicBox_WorkStart = Resources.bt_work_start_en;
        public Image screenForm_Img_Background_PicBox_ForceUse = Resources.bt_force_use_en;
        public Image screenForm_Img_Background_PicBox_ScreenRefresh = Resources.bt_screenlock_refresh_en;
        public Image screenForm_Img_Background_PicBox_SelectiveStart = Resources.bt_selective_start_en;
        public Image screenForm_Img_PopUpApprovalClose = Resources.approval_request_form_big_bt_close_en;
        /// <summary>
        /// bt_pc_off_accept_en backs this field, PopUpEmptyConfirm and PCOff_Accept.
        /// bt_meeting_text_form_close_en backs PopUpMeetingClose, PCOff_Close, MeetingClose and
        /// EmptyClose. Editing either resource changes every one of those buttons.
        /// </summary>
        public Image screenForm_Img_PopUpPWConfirm = Resources.bt_pc_off_accept_en;
        public Image screenForm_Img_PopUpMeetingClose = Resources.bt_meeting_text_form_close_en;
        public Image screenForm_Img_PopUpEmptyConfirm = Resources.bt_pc_off_accept_en;
        public Image screenForm_Img_PCOff_Accept = Resources.bt_pc_off_accept_en;
        public Image screenForm_Img_PCOff_Close = Resources.bt_meeting_text_form_close_en;
        public Image screenForm_Img_PWInput = Resources.bt_password_approval_en;
        public Image screenForm_Img_Background_ForceUsePanel = Resources.forceUseForm_en;
        public Image screenForm_Img_ForceUseKeyUse = Resources.bt_force_form_use_en;
        public Image screenForm_Img_ForceUseClose = Resources.bt_force_form_close_en;
        public Image screenForm_Img_Background_ApprovalRequestPanel = Resources.approval_request_form_big_en;
        public Image screenForm_Img_ApprovalRequestSearch = Resources.bt_search_big_en;
        public Image screenForm_Img_ApprovalRequestPCUse = Resources.approval_request_form_big_bt_request_en;
        public Image screenForm_Img_ApprovalRequestClose = Resources.approval_request_form_big_bt_close_en;
        public Image screenForm_Img_Background_MeetingPanel = Resources.meeting_text_form_en;
        public Image screenForm_Img_MeetingFinish = Resources.bt_meeting_text_form_finish_en;
        public Image screenForm_Img_MeetingClose = Resources.bt_meeting_text_form_close_en;
        public Image screenForm_Img_Background_EmptyPanel = Resources.empty_text_form_en;
        public Image screenForm_Img_EmptyFinish = Resources.bt_emptytext_form_finish_en;
        public Image screenForm_Img_EmptyClose = Resources.bt_meeting_text_form_close_en;
        public Image screenForm_Img_Background_SelectiveSchedulePanel = Resources.panel_selective_schedule_en;
        public Image screenForm_Img_SelectiveScheduleSave = Resources.bt_save_selective_schedule_en;
        public Image screenForm_Img_SelectiveScheduleClose = Resources.bt_close_selective_schedule_en;
        public Image screenForm_Img_Mobile_Accept = Resources.bt_qrcode_accept_en;

        public string screenForm_Msg_TempRelease = "Temporary Release";
        public string screenForm_Msg_TempReleaseTime = "Temporary Release Time";
        public string screenForm_Msg_Error = "Error";
        public string screenForm_Msg_FailedChange = "Failed to change";
        /// <summary>
        /// This is a composite format string with one placeholder, {0}, for the minute count.
        /// Formatting it with 10 gives "You can use the PC for 10 minute." Formatting it with no
        /// argument throws FormatException, and any literal brace added to the text must be
        /// doubled.
        /// </summary>
        public string screenForm_Msg_TempUseTime = "You can use the PC for {0} minute.";
        public string screenForm_Msg_SaveDateOnWork = "Please save the data while at work.";
        /// <summary>
        /// The 5 here is part of the literal, not a placeholder, so unlike TempUseTime this text
        /// cannot be formatted with a different number.
        /// </summary>
        public string screenForm_Msg_TempReleaseRemaingFiveMin = "5 minutes left for temporary release.";
        public string screenForm_Msg_InputthePW = "Please enter the password.";
        public string screenForm_Msg_WrongPW = "Wrong password.";
        public string screenForm_Msg_CheckApplyTime = "Please check the time of applied.";
        public string screenForm_Msg_SetWorkHour = "Work Time has been successfully enabled.";
        public string screenForm_Msg_InputNumber = "Please enter the number.";
        public string screenForm_Msg_CheckWorkTime = "Please check the work time.";
        public string screenForm_Msg_SetWorkTimeOnCoreTime = "Please set up work time on the Core Time.";
        /// <summary>
        /// These are prefixes ending in " : ". Appending a time such as 10:00 to this one gives
        /// "Core Time Start : 10:00", and the end-time field works the same way.
        /// </summary>
        public string screenForm_Msg_CoreStartTime = "Core Time Start : ";
        public string screenForm_Msg_CoreEndTime = "Core Time End : ";
        public string screenForm_Msg_PCExitQ = "Do you want to the shutdown this PC?";
        public string screenForm_Msg_InputDateAgain = "Please enter the date again.";
        public string screenForm_Msg_MobilePushtheButton = "*Please authorize with the mobile app and press the button.";
        public string screenForm_Msg_OverRemainingOT = "Exceeded remaining overtime.";
        public string screenForm_Msg_InputPCUseTime = "Please enter the PC usage time.";
        public string screenForm_Msg_InputReason = "Please enter the reason for overtime work.";
        public string screenForm_Msg_SelectApprovor = "Please select the approver.";
        public string screenForm_Msg_InputtheContentsWork = "Please enter the business contents.";
        public string screenForm_Msg_InputtheContentsLeftSeat = "Please enter the vacant contents.";
        public string screenForm_Msg_MaxOverRemainingOT = "Exceeded maximum overtime work.";
        public string screenForm_Msg_ScanQr = "Please scan QRcode with mobile app";
        /// <summary>
        /// This field, CheckAutonomousWorkAvailableTime and CheckWorkTime hold the same sentence in
        /// three separate fields, so each one can be reworded for its own case without affecting
        /// the others.
        /// </summary>
        public string screenForm_Msg_CheckSelectiveWorkAvailableTime = "Please check the work time.";
        public string screenForm_Msg_CheckAutonomousWorkAvailableTime = "Please check the work time.";
        public string screenForm_Msg_CheckForceUseCode = "Please check the code.";

        /// <summary>
        /// This is the second worker_ group. It holds the notification title and the request and
        /// expiry texts, each as a plain sentence or short phrase with nothing meant to be
        /// appended.
        /// </summary>
        public string worker_Msg_BalloonTipTitleNewRequest = "New Request";
        public string worker_Msg_Request = "Request";
        public string worker_Msg_ExistRequest = "There is(are) request.";
        public string worker_Msg_ExistNewRequest = "There is(are) new request.";
        public string worker_Msg_DoneTime = "Expiration of period";
        public string worker_Msg_DoneUseTime = "The usage period has expired.";

        /// <summary>
        /// These are spelled-out unit words, unlike the one-letter units above. "Day" and "Hour"
        /// are capitalised and "min" is not.
        /// </summary>
        public string globalParaDay = "Day";

        public string globalParaTimerHour = "Hour";
        public string globalParaMin = "min";

        public string shiftWorkRequestForm_Text = "Request for Shift Work | TimeKeeper";
        public string overTimeExcludeTypeForm_Text = "Set-up Excepted Over Worker | TimeKeeper";
        public string webWindowForm_Text = "TimeKeeper";
        /// <summary>
        /// This caption puts the product name before the " | " separator, the reverse of the other
        /// captions in this class.
        /// </summary>
        public string approvalRequestListForm_Text = "TimeKeeper | Approval List";
        /// <summary>
        /// From here to the end, most screens have two fields with identical text, one with and one
        /// without the _Text suffix, while the shift work, over time exclude, web window, approval
        /// list and error report captions have only one. The pairs are independent, so a caption
        /// change must be made in both fields to keep them equal.
        /// </summary>
        public string outsideRequestForm = "Outside Request | TimeKeeper";
        public string outsideRequestForm_Text = "Outside Request | TimeKeeper";
        public string errorReport_Text = "Error Report | TimeKeeper";
        public string autonomousRequestForm = "Request Autonomous Work | TimeKeeper";
        public string autonomousRequestForm_Text = "Request Autonomous Work | TimeKeeper";
        public string autonomousWorkScheduleCalendar = "Check Autonomous work | TimeKeeper";
        public string autonomousWorkScheduleCalendar_Text = "Check Autonomous work | TimeKeeper";
        public string projectManagementForm = "Project Mgmt. | TimeKeeper";
        public string projectManagementForm_Text = "Project Mgmt. | TimeKeeper";
        public string projectWorkListForm = "Work List | TimeKeeper";
        public string projectWorkListForm_Text = "Work List | TimeKeeper";
        public string projectReportForm = "Report List | TimeKeeper";
        public string projectReportForm_Text = "Report List | TimeKeeper";
        public string passAuthPcForm = "Authenticated PC (Register) | TimeKeeper";
        public string passAuthPcForm_Text = "Authenticated PC (Register) | TimeKeeper";
        public string passAuthPcListForm = "Authenticated PC List | TimeKeeper";
        public string passAuthPcListForm_Text = "Authenticated PC List | TimeKeeper";

    }
}
