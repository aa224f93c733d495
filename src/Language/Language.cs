/*
 * Holds default display text and images for the agent's windows, menus, lock screen and message
 * boxes as public fields, with Korean text values. With no methods or constructor, each field gets
 * its value from its initializer when an instance is created, and image fields read the generated
 * Properties.Resources class at that moment. Fields are grouped by a prefix naming the form or
 * area that uses them, such as loginForm_, context_, screenForm_ and worker_. All fields are
 * public and writable, so code holding an instance can replace any value later, and readers then
 * see the last assignment.
 */
namespace TimeKeeper.Agent.Language
{ 
    /// <summary>
    /// 언어별 텍스트
    /// </summary>
    public class Language
    {
        /*-----------------------------------------------------------------------------------------------------------*/
        //Form Name
        /*-----------------------------------------------------------------------------------------------------------*/
        public string loginForm_Text = "Login | TimeKeeper";
        /// <summary>
        /// Image fields are initialised from static properties of Properties.Resources during
        /// construction, so a renamed or removed resource breaks the build rather than failing at
        /// run time, and each new instance reads those properties again.
        /// </summary>
        public System.Drawing.Image loginForm_Img_Background = Properties.Resources.loginForm;
        /// <summary>
        /// Despite the SearchType part of its name, the value is the login_button_en resource, not
        /// a search image.
        /// </summary>
        public System.Drawing.Image loginForm_Img_SearchType = Properties.Resources.login_button_en;

        /// <summary>
        /// Asks the user to connect to the internet; it sits above the Message heading but carries
        /// the same loginForm_Msg_ prefix as the prompts below it.
        /// </summary>
        public string loginForm_Msg_ConnectInternet = "인터넷 연결해주세요.";

        //Message
        public string loginForm_Msg_Network = "네트워크";
        /// <summary>
        /// Prompt for an empty company ID, while the next field asks the user to check the company
        /// ID instead; the two texts differ, asking for input versus asking for a check, so keep
        /// them apart when translating.
        /// </summary>
        public string loginForm_Msg_InputCompanyID = "회사ID를 입력해주세요.";
        public string loginForm_Msg_CheckCompanyID = "회사ID를 확인해주세요.";
        /// <summary>
        /// User ID and password prompts follow the same please-enter wording as the company ID
        /// prompt, each as its own field so one can change without the others.
        /// </summary>
        public string loginForm_Msg_InputUserID = "사용자 ID를 입력해주세요.";        
        public string loginForm_Msg_InputPW = "비밀번호를 입력해주세요.";
        //------------------------------------------------------------------------------------------------------------
        //common
        public string context_DisplayLoginForm = "로그인";
        /// <summary>
        /// Each context_Display field is a short caption whose name pairs it with a form; the
        /// values carry no title suffix, unlike the *_Text window titles further down.
        /// </summary>
        public string context_DisplayRemoveProgramForm = "삭제";
        public string context_DisplayUserForm = "사용자 정보";
        /// <summary>
        /// Reads as an extension-use request, the same wording as the approvalRequestForm_ window
        /// title except that the title puts a space before 신청.
        /// </summary>
        public string context_DisplayApprovalRequestForm = "연장 사용신청";
        public string context_DisplayVacationRequestForm = "휴가신청";
        public string context_DisplayBusinessTripRequestForm = "출장신청";
        public string context_DisplayOutsideRequestForm = "외근신청";
        public string context_DisplayApprovalListForm = "결재함";
        public string context_DisplayUserWorkTimeListForm = "부서원 근무시간 조회";
        /// <summary>
        /// These work-arrangement captions end in 신청 (request), 조회 (lookup) or 설정 (setting), and
        /// that ending is what tells a request item from a lookup or setup item with the same
        /// arrangement name, such as the two selective work entries.
        /// </summary>
        public string context_DisplayScheduleListForm = "시차출퇴근제 신청";
        public string context_DisplayRegardListForm = "간주근로제 신청";
        public string context_DisplayTelecommutingListForm = "재택근무제 신청";
        public string context_DisplayFlexibleWorkCalendar = "탄력근무제 조회";
        public string context_DisplaySelectiveRequest = "선택근무제 신청";
        public string context_DisplaySelectiveSchedule = "선택근무제 설정";
        public string context_DisplayAutonomousRequest = "자율출퇴근제 신청";
        public string context_DisplayAutonomousWorkScheduleCalendar = "자율출퇴근제 조회";
        public string context_DisplayShiftWorkRequest = "교대근무제 신청";
        public string context_DisplayMeetingForm = "회의 참석";
        public string context_DisplayAlarmForm = "알림";
        public string context_DisplayUserPasswordChangeForm = "비밀번호 변경";
        /// <summary>
        /// Captions from here on name actions or pages rather than request forms: a policy update,
        /// the user web page, options and language settings.
        /// </summary>
        public string context_UpdatePolicy = "정책업데이트";
        public string context_DisplayWebPage = "사용자 웹페이지";
        public string context_option = "옵션";
        public string context_DisplayLanguageForm = "언어설정";
        /// <summary>
        /// Ends with an open parenthesis and a colon, so it reads as a prefix: the version and a
        /// closing parenthesis have to be appended to complete the text.
        /// </summary>
        public string context_AgentVersion = "Agent 업데이트 (버전 : ";
        public string context_DisplayOverTimeExcludeType = "초과근무 예외자 설정";
        /// <summary>
        /// A bare request caption, separate from the longer request captions above; the same word
        /// is also held in userForm_StatusRequest and worker_Msg_Request as independent fields.
        /// </summary>
        public string context_request = "신청";
        /// <summary>
        /// The field name ends in From rather than Form, and code has to use that exact spelling.
        /// </summary>
        public string context_DisplayErrorReportFrom = "서비스 장애 신고";


        /// <summary>
        /// Work-start captions join the arrangement name and the action with ' - ', so the
        /// arrangement wording here has to be kept in step with the matching request captions if
        /// one is reworded.
        /// </summary>
        public string context_SelectiveWorkStart = "선택근무제 - 출근";
        public string context_AutonomousWorkStart = "자율출퇴근제 - 출근";
        public string context_project = "프로젝트";

        /// <summary>
        /// Project captions match the projectManagementForm, projectWorkListForm and
        /// projectReportForm titles further down, without the title suffix.
        /// </summary>
        public string context_DisplayProjectManagement = "프로젝트관리";
        public string context_DisplayProjectWorkList = "업무내역";
        public string context_DisplayProjectReport = "업무보고내역";

        /// <summary>
        /// PC authentication captions: one for authenticating this PC and one for managing
        /// authenticated PCs, in line with the two passAuth title pairs below.
        /// </summary>
        public string context_DisplayPassPCAuth = "PC인증";
        public string context_DisplayPassPCAuthList = "PC인증관리";
        public string context_VideoMeeting = "화상회의";

        /// <summary>
        /// Tells the user the installed version is already the latest.
        /// </summary>
        public string context_Msg_UpdatedVersion = "최신버전입니다.";
        public string context_Msg_OfflineMode = "오프라인 모드";
        /// <summary>
        /// Caption is the bare product title with nothing before it, while form titles put the form
        /// name before a vertical bar and this title.
        /// </summary>
        public string context_Msg_CheckConnection_Caption = "TimeKeeper";
        /// <summary>
        /// Asks the user to check the Ethernet connection; it is a separate text from
        /// loginForm_Msg_ConnectInternet and is worded for a wired link.
        /// </summary>
        public string context_Msg_CheckConnection = "이더넷 연결을 확인해주세요";

        /// <summary>
        /// Read the values, not the names: the OnlineModeContents text says the app is switching to
        /// offline mode because the server connection is poor, and the OfflineModeContents text
        /// says it is switching to online mode.
        /// </summary>
        public string context_Msg_OnlineMode = "온라인 모드";
        public string context_Msg_OnlineModeContents = "서버 연결이 원활하지 않아 오프라인 모드로 전환됩니다.";
        public string context_Msg_OfflineModeContents = "온라인 모드로 전환됩니다.";
        /// <summary>
        /// Four parallel texts saying meeting attendance is not possible during a business trip,
        /// outside work, deemed work or telecommuting; they carry the screenForm_ prefix though
        /// they sit in the common group.
        /// </summary>
        public string screenForm_Msg_BusinessTripConferenceError = "출장 시 회의 참석 불가.";
        public string screenForm_Msg_OutsideConferenceError = "외근 시 회의 참석 불가.";
        public string screenForm_Msg_RegardConferenceError = "간주근로제시 회의 참석 불가.";
        public string screenForm_Msg_TelecommutingConferenceError = "재택근무제시 회의 참석 불가.";
        /// <summary>
        /// Worker texts asking the user to register an overtime-exclusion policy setting and to set
        /// a selective work schedule; they line up with the context_DisplayOverTimeExcludeType and
        /// context_DisplaySelectiveSchedule captions.
        /// </summary>
        public string worker_Msg_ExcludeOverTimeSettings = "초과근무 예외 정책 설정 등록을 해주세요.";
        public string worker_Msg_SelectiveScheduleSettings = "선택근무제 스케쥴을 설정 해주세요.";
        /// <summary>
        /// Generic please-try-again-shortly text with no subject.
        /// </summary>
        public string context_Msg_TryLater = "잠시 후 시도해주세요.";

        //----------------------------------------------------------------------------------------------
        //userForm
        public string userForm_Text = "사용자 정보 | TimeKeeper";
        /// <summary>
        /// Header numbers do not follow declaration order: 1, 7, 2, 3, 4, 8, 5, 6 appear in that
        /// sequence, so match a header by its number suffix, not by its position in this list.
        /// </summary>
        public string userForm_ColumnHeader1 = "신청시각";
        public string userForm_ColumnHeader7 = "종류";
        public string userForm_ColumnHeader2 = "상태";
        public string userForm_ColumnHeader3 = "시작시각";
        public string userForm_ColumnHeader4 = "종료시각";
        public string userForm_ColumnHeader8 = "승인자";
        public string userForm_ColumnHeader5 = "사유";
        /// <summary>
        /// Unlike its neighbours, this header is the lower-case identifier approval_no rather than
        /// Korean display text.
        /// </summary>
        public string userForm_ColumnHeader6 = "approval_no";
        /// <summary>
        /// Hour unit word, the same text as globalParaTimerHour and selectiveRequestForm_TimerHour
        /// but held in its own field.
        /// </summary>
        public string userForm_TimerHour = "시간";
        /// <summary>
        /// Request type labels; the identical set is repeated under approvalListForm_, so renaming
        /// a type means editing both groups. The field names spell Requst and Businiess as shown.
        /// </summary>
        public string userForm_RequstTypePC = "연장근로";
        public string userForm_RequstTypeLeftSeatTime = "이석시간신청";
        public string userForm_RequstTypeStraggeredHours = "시차출퇴근제";
        public string userForm_RequstTypeSelectiveWork = "선택근무제";
        public string userForm_RequstTypeRegardWork = "간주근로제";
        public string userForm_RequstTypeTelecommuting = "재택근무제";
        public string userForm_RequstTypeShiftWork = "교대근무제";
        public string userForm_RequstTypeAutonomousWork = "자율출퇴근제";
        public string userForm_RequstTypeVacation = "휴가";
        public string userForm_RequstTypeBusiniessTrip = "출장";
        public string userForm_RequstTypeOutside = "외근";
        /// <summary>
        /// Status labels: approved, requested and refused.
        /// </summary>
        public string userForm_StatusApproval = "승인";
        public string userForm_StatusRequest = "신청";
        public string userForm_StatusRefuse = "거절";
        /// <summary>
        /// Background and button images for the user information form; userForm_panel_flexible_user
        /// holds the flexible-work variant of the user info image.
        /// </summary>
        public System.Drawing.Image userForm_BackgroundImage = Properties.Resources.user_info;
        public System.Drawing.Image userForm_panel_flexible_user = Properties.Resources.user_info_flexible;
        public System.Drawing.Image userForm_bt_requestCancel = Properties.Resources.bt_cancel;
        public System.Drawing.Image userForm_bt_approval_search = Properties.Resources.bt_search;

        /// <summary>
        /// Messages for re-entering a date, selecting a request, a failed cancel of an approved
        /// request and a completed cancel; the flexibleUserForm_ group repeats them with a closing
        /// period on the last two.
        /// </summary>
        public string userForm_Msg_InputDateAgain = "날짜를 다시 입력해주세요.";
        public string userForm_Msg_SelectUsageRequest = "사용 신청건을 선택해주세요.";
        public string userForm_Msg_FailCancelApprovedMatter = "결재된 신청 취소 실패";
        public string userForm_Msg_CompleteRequestCancel = "신청 취소 완료";

        //----------------------------------------------------------------------------------------------
        //userPwChange 

        public string userPWChangeForm_Text = "비밀번호 변경 | TimeKeeper";
        /// <summary>
        /// Password change form background plus approve and cancel button images; the cancel field
        /// name uses a lower-case img_.
        /// </summary>
        public System.Drawing.Image userPWChangeForm_Img_Background = Properties.Resources.passwordchangeForm;
        public System.Drawing.Image userPWChangeForm_Img_change_ok = Properties.Resources.bt_passwordchange_approval;
        public System.Drawing.Image userPWChangeForm_img_change_cancel = Properties.Resources.bt_passwordchange_cancel;

        /// <summary>
        /// Prompts cover an empty old password, an empty new password, an empty confirmation, a
        /// confirmation that differs, and a new password equal to the old one.
        /// </summary>
        public string userPWChangeForm_Msg_InputOldPW = "기존 비밀번호 입력해주세요.";
        public string userPWChangeForm_Msg_InputNewPW = "새 비밀번호를 입력해주세요.";
        public string userPWChangeForm_Msg_InputNewPWCheck = "비밀번호 확인란 입력해주세요.";
        public string userPWChangeForm_Msg_InputNewPWSame = "동일한 비밀번호 입력해주세요.";
        public string userPWChangeForm_Msg_SameOldAndNewPW = "기존의비밀번호와 같습니다 다른 비밀번호를 입력해주세요.";
        /// <summary>
        /// Wrong current password text, separate from screenForm_Msg_WrongPW, which uses a
        /// different verb ending.
        /// </summary>
        public string userPWChangeForm_Msg_WrongPW = "비밀번호가 틀렸습니다.";
        /// <summary>
        /// Short forms sit beside full sentences ending in a period: ChangeFailure and
        /// SuccessChange are the short ones, PWChangeFailure and PWChangeComplete the sentences.
        /// </summary>
        public string userPWChangeForm_Msg_ChangeFailure = "변경 실패";
        public string userPWChangeForm_Msg_PWChangeFailure = "비밀번호 변경 실패.";
        public string userPWChangeForm_Msg_PWChangeComplete = "비밀번호 변경 완료.";
        public string userPWChangeForm_Msg_SuccessChange = "변경 성공";


        //----------------------------------------------------------------------------------------------
        //LanuageFrom

        public string lanuageFrom_Text = "언어설정 | TimeKeeper";
        /// <summary>
        /// Language form confirm and cancel button images; the title field above is spelled
        /// lanuageFrom_Text while these use languageForm_.
        /// </summary>
        public System.Drawing.Image languageForm_Img_bt_ok = Properties.Resources.language_form_bt_confirm;
        public System.Drawing.Image languageForm_Img_bt_cancel = Properties.Resources.language_form_bt_cancel;


        //----------------------------------------------------------------------------------------------
        //RemoveForm

        public string removeForm_Text = "프로그램 삭제 | TimeKeeper";
        /// <summary>
        /// Program removal form images: background, remove button and cancel button.
        /// </summary>
        public System.Drawing.Image removeForm_BackgroundImage = Properties.Resources.remove_program_form;
        public System.Drawing.Image removeForm_remove_ok = Properties.Resources.remove_program_bt_remove;
        public System.Drawing.Image removeForm_remove_cancel = Properties.Resources.remove_program_bt_cancel;

        /// <summary>
        /// Removal code prompts, one for an empty code and one for a wrong code;
        /// screenForm_Msg_CheckForceUseCode uses nearly the same wording for the force-use code.
        /// </summary>
        public string removeForm_Msg_InputRemoveCode = "삭제 코드를 입력하세요.";
        public string removeForm_Msg_InputRightCode = "올바른 코드를 입력하세요.";



        //----------------------------------------------------------------------------------------------
        //ApprovalRequestForm

        public string approvalRequestForm_Text = "연장 사용 신청 | TimeKeeper";
        /// <summary>
        /// Approver grid headers start at ColumnHeader2; the same three texts, upper department,
        /// department and worker name, recur in the vacation, business trip, schedule, selective,
        /// regard, telecommuting and screen form groups.
        /// </summary>
        public string approvalRequestForm_ColumnHeader2 = "상위 부서";
        public string approvalRequestForm_ColumnHeader3 = "부서";
        public string approvalRequestForm_ColumnHeader4 = "근로자명";
        /// <summary>
        /// Search type combo items: Item1 is worker name and Item2 is department, the same values
        /// as headers 4 and 3 but separate fields.
        /// </summary>
        public string approvalRequestForm_ComBoxTypeItem1 = "근로자명";
        public string approvalRequestForm_ComBoxTypeItem2 = "부서";
        /// <summary>
        /// Hour and minute unit words for this form's time fields.
        /// </summary>
        public string approvalRequestForm_TimeHour = "시";
        public string approvalRequestForm_TimeMin = "분";
        /// <summary>
        /// Extension request form images: background, search button, request button and close
        /// button.
        /// </summary>
        public System.Drawing.Image approvalRequestForm_Img_Background = Properties.Resources.approval_request;
        public System.Drawing.Image approvalRequestForm_Img_SearchType = Properties.Resources.bt_search;
        public System.Drawing.Image approvalRequestForm_Img_RequestPC = Properties.Resources.bt_approval_request;
        public System.Drawing.Image approvalRequestForm_Img_Close = Properties.Resources.bt_close;

        /// <summary>
        /// OT messages: all OT time used, over the maximum OT that can be requested, and over the
        /// remaining OT; screenForm_ holds its own copies of the last two.
        /// </summary>
        public string approvalRequestForm_Msg_DoneOTTime = "OT시간을 전부 사용하셨습니다.";
        public string approvalRequestForm_Msg_InputDateAgain = "날짜를 다시 입력해주세요.";
        public string approvalRequestForm_Msg_OverMaxOTTime = "최대 OT 신청 가능 시간을 초과하였습니다.";
        public string approvalRequestForm_Msg_OverExtraOTTime = "남은 OT시간을 초과하였습니다.";
        /// <summary>
        /// Remaining checks for the extension request, for time, reason and approver, followed by
        /// the success text.
        /// </summary>
        public string approvalRequestForm_Msg_InputPCUseTime = "연장사용 시간을 다시 입력해주세요.";
        public string approvalRequestForm_Msg_InputReason = "연장 사유를 입력해주세요.";
        public string approvalRequestForm_Msg_SelectApprovor = "결재자를 선택해주세요.";
        public string approvalRequestForm_Msg_RequestedPCUse = "연장사용 신청되었습니다.";

        //----------------------------------------------------------------------------------------------
        //VacationForm
        public string vacationForm_Text = "휴가신청 | TimeKeeper";
        public string vacationForm_ColumnHeader2 = "상위 부서";
        public string vacationForm_ColumnHeader3 = "부서";
        public string vacationForm_ColumnHeader4 = "근로자명";
        public string vacationForm_ComBoxTypeItem1 = "근로자명";
        public string vacationForm_ComBoxTypeItem2 = "부서";
        /// <summary>
        /// Day unit word for the remaining vacation day count.
        /// </summary>
        public string vacationForm_LabelLeftVacationDay = "일";
        /// <summary>
        /// The word for select, the same text as businessTripForm_Selection but a separate field.
        /// </summary>
        public string vacationForm_Selection = "선택";
        /// <summary>
        /// Vacation form images; the resource name vacation_request_from is spelled with from.
        /// </summary>
        public System.Drawing.Image vacationForm_Img_Background = Properties.Resources.vacation_request_from;
        public System.Drawing.Image vacationForm_Img_SearchType = Properties.Resources.bt_search;
        public System.Drawing.Image vacationForm_Img_RequestVacation = Properties.Resources.bt_vacation_request;
        public System.Drawing.Image vacationForm_Img_Close = Properties.Resources.bt_close;

        /// <summary>
        /// Vacation messages: date, approver, vacation type, vacation period, reason, then the
        /// success text.
        /// </summary>
        public string vacationForm_Msg_InputDateAgain = "날짜를 다시 입력해주세요.";
        public string vacationForm_Msg_SelectApprovor = "결재자를 선택해주세요.";
        public string vacationForm_Msg_VacationType = "휴가종류를 선택해주세요.";
        public string vacationForm_Msg_VacationCheck = "휴가기간을 확인해주세요.";
        public string vacationForm_Msg_InputMemo = "사유를 입력해주세요.";
        public string vacationForm_Msg_RequestedVacation = "휴가 신청되었습니다.";




        //----------------------------------------------------------------------------------------------
        //BusinessTripForm
        public string businessTripForm_Text = "출장신청 | TimeKeeper";
        public string businessTripForm_ColumnHeader2 = "상위 부서";
        public string businessTripForm_ColumnHeader3 = "부서";
        public string businessTripForm_ColumnHeader4 = "근로자명";
        public string businessTripForm_ComBoxTypeItem1 = "근로자명";
        public string businessTripForm_ComBoxTypeItem2 = "부서";
        public string businessTripForm_Selection = "선택";
        public System.Drawing.Image businessTripForm_Img_Background = Properties.Resources.business_trip_request;
        public System.Drawing.Image businessTripForm_Img_SearchType = Properties.Resources.bt_search;
        /// <summary>
        /// Despite its RequestVacation name, this field holds the business trip request button
        /// image.
        /// </summary>
        public System.Drawing.Image businessTripForm_Img_RequestVacation = Properties.Resources.bt_business_trip_request;
        public System.Drawing.Image businessTripForm_Img_Close = Properties.Resources.bt_close;

        /// <summary>
        /// Business trip messages follow the vacation set one for one, with trip type and trip
        /// period in place of vacation type and period.
        /// </summary>
        public string businessTripForm_Msg_InputDateAgain = "날짜를 다시 입력해주세요.";
        public string businessTripForm_Msg_SelectApprovor = "결재자를 선택해주세요.";
        public string businessTripForm_Msg_TripType = "출장종류를 선택해주세요.";
        public string businessTripForm_Msg_TripCheck = "출장기간을 확인해주세요.";
        public string businessTripForm_Msg_InputReson = "사유를 입력해주세요.";
        public string businessTripForm_Msg_RequestedBusiness = "출장 신청되었습니다.";

        //---------------------------------------------------------------------------------------------
        //ApprovalListForm

        public string approvalListForm_Text = "결재함 | TimeKeeper";
        /// <summary>
        /// Approval box headers use suffixes 2 and 6 to 11; the gap after 2 is in the names only.
        /// </summary>
        public string approvalListForm_ColumnHeader2 = "종류";
        public string approvalListForm_ColumnHeader6 = "근로자명";
        public string approvalListForm_ColumnHeader7 = "부서";
        public string approvalListForm_ColumnHeader8 = "시작시각";
        public string approvalListForm_ColumnHeader9 = "종료시각";
        public string approvalListForm_ColumnHeader10 = "신청시각";
        public string approvalListForm_ColumnHeader11 = "사유";
        /// <summary>
        /// Same request type labels as the userForm_ set, kept as a separate copy for the approval
        /// box.
        /// </summary>
        public string approvalListForm_RequstTypePC = "연장근로";
        public string approvalListForm_RequstTypeLeftSeatTime = "이석시간신청";
        public string approvalListForm_RequstTypeStraggeredHours = "시차출퇴근제";
        public string approvalListForm_RequstTypeSelectiveWork = "선택근무제";
        public string approvalListForm_RequstTypeRegardWork = "간주근로제";
        public string approvalListForm_RequstTypeTelecommuting = "재택근무제";
        public string approvalListForm_RequstTypeShiftWork = "교대근무제";
        public string approvalListForm_RequstTypeAutonomousWork = "자율출퇴근제";
        public string approvalListForm_RequstTypeVacation = "휴가";
        public string approvalListForm_RequstTypeBusiniessTrip = "출장";
        public string approvalListForm_RequstTypeOutside = "외근";
        /// <summary>
        /// Approval box images: background, proxy manager button, accept and refuse.
        /// </summary>
        public System.Drawing.Image approvalListForm_Img_Background = Properties.Resources.approval_list;
        public System.Drawing.Image approvalListForm_Img_ProxyMgr = Properties.Resources.bt_proxy_manager;
        public System.Drawing.Image approvalListForm_Img_Accept = Properties.Resources.bt_accept;
        public System.Drawing.Image approvalListForm_Img_Refuse = Properties.Resources.bt_refuse;

        /// <summary>
        /// Approval box messages: select a request, reopen the page, approved and refused.
        /// </summary>
        public string approvalListForm_Msg_SelectUsageRequest = "사용 신청건을 선택해주세요.";
        public string approvalListForm_Msg_ReopenPage = "페이지를 다시 열어주세요.";
        public string approvalListForm_Msg_Approved = "승인되었습니다.";
        public string approvalListForm_Msg_Refuse = "거절되었습니다.";

        //----------------------------------------------------------------------------------------------
        //ApprovalProxyForm

        public string approvalProxyForm_Text = "대리결제자 지정 | TimeKeeper";
        /// <summary>
        /// Proxy approver grid headers with suffixes 2, 3, 4 and 6; header 6 names the proxy
        /// holder.
        /// </summary>
        public string approvalProxyForm_ColumnHeader2 = "근로자명";
        public string approvalProxyForm_ColumnHeader3 = "직급";
        public string approvalProxyForm_ColumnHeader4 = "부서";
        public string approvalProxyForm_ColumnHeader6 = "대결권자";
        /// <summary>
        /// Reason combo values have a space between syllables, so an exact comparison with the
        /// unspaced 출장 or 휴가 held elsewhere in this class does not match.
        /// </summary>
        public string approvalProxyForm_ComBoxReasonType1 = "출 장";
        public string approvalProxyForm_ComBoxReasonType2 = "휴 가";
        public string approvalProxyForm_ComBoxReasonType3 = "기 타";
        /// <summary>
        /// Proxy form images: background, approval list button, accept, return and close.
        /// </summary>
        public System.Drawing.Image approvalProxyForm_Img_Background = Properties.Resources.approval_proxy_form;
        public System.Drawing.Image approvalProxyForm_Img_RequestPCList = Properties.Resources.bt_approval_list;
        public System.Drawing.Image approvalProxyForm_Img_Accept = Properties.Resources.bt_proxy_accept;
        public System.Drawing.Image approvalProxyForm_Img_Return = Properties.Resources.bt_proxy_return;
        public System.Drawing.Image approvalProxyForm_Img_Close = Properties.Resources.bt_close;

        /// <summary>
        /// Proxy messages: proxy period to re-enter, proxy approver assigned, date to re-enter and
        /// proxy approver withdrawn.
        /// </summary>
        public string approvalProxyForm_Msg_InputProxyDate = "대리결재 기간을 다시 입력해주세요.";
        public string approvalProxyForm_Msg_SelectedProxyApproval = "대리결재자 지정되었습니다.";
        public string approvalProxyForm_Msg_InputDateAgain = "날짜를 다시 입력해주세요.";
        public string approvalProxyForm_Msg_RetrievalProxy = "대리결재자 회수되었습니다.";


        //----------------------------------------------------------------------------------------------
        //UseWorkTimeListForm
        public string useWorkTimeListForm_Text = "일자별 연장사용시간 확인 | TimeKeeper";
        /// <summary>
        /// Headers for the per-day extension use time list, from worker name through work time per
        /// day, week and month.
        /// </summary>
        public string useWorkTimeListForm_ColumnHeader2 = "근로자명";
        public string useWorkTimeListForm_ColumnHeader3 = "PC명";
        public string useWorkTimeListForm_ColumnHeader4 = "시작 시간";
        public string useWorkTimeListForm_ColumnHeader5 = "종료 시간";
        public string useWorkTimeListForm_ColumnHeader6 = "근무시간(일)";
        public string useWorkTimeListForm_ColumnHeader7 = "근무시간(주)";
        public string useWorkTimeListForm_ColumnHeader8 = "근무시간(월)";
        /// <summary>
        /// The group holds only a background image.
        /// </summary>
        public System.Drawing.Image useWorkTimeListForm_Img_Background = Properties.Resources.UserWorkTimeList_form;

        //----------------------------------------------------------------------------------------------
        //ScheduleListForm
        public string scheduleListForm_Text = "시차출퇴근제 신청 리스트 | TimeKeeper";
        /// <summary>
        /// Schedule list headers use suffixes 8, 9 and 11 for start time, end time and reason, and
        /// the approver grid uses 2 to 4.
        /// </summary>
        public string scheduleListForm_ScheduleApprovalListColumn8 = "시작시간";
        public string scheduleListForm_ScheduleApprovalListColumn9 = "종료시간";
        public string scheduleListForm_ScheduleApprovalListColumn11 = "사유";
        public string scheduleListForm_ApprovalMgrListColumn2 = "상위 부서";
        public string scheduleListForm_ApprovalMgrListColumn3 = "부서";
        public string scheduleListForm_ApprovalMgrListColumn4 = "근로자명";
        public string scheduleListForm_SearchItem1 = "근로자명";
        public string scheduleListForm_SearchItem2 = "부서";
        /// <summary>
        /// Schedule list images: list and approval backgrounds, delete, add to list, approve,
        /// close, search and add; several of these buttons share resources with other forms.
        /// </summary>
        public System.Drawing.Image scheduleListForm_Img_BackgroundList = Properties.Resources.schedule_list;
        public System.Drawing.Image scheduleListForm_Img_BackgroundApproval = Properties.Resources.schedule_request;
        public System.Drawing.Image scheduleListForm_Img_Delete = Properties.Resources.bt_delete;
        public System.Drawing.Image scheduleListForm_Img_ListAdd = Properties.Resources.btn_schedule_add_list;
        public System.Drawing.Image scheduleListForm_Img_ScheduleApproval = Properties.Resources.btn_schedule_approval;
        public System.Drawing.Image scheduleListForm_Img_Close = Properties.Resources.bt_close;
        public System.Drawing.Image scheduleListForm_Img_Search = Properties.Resources.bt_search;
        public System.Drawing.Image scheduleListForm_Img_ScheduleApprovalAdd = Properties.Resources.bt_schedule_add;
        /// <summary>
        /// Schedule request messages: time, approver, reason and an empty schedule list.
        /// </summary>
        public string scheduleListForm_Msg_SelecteTimeAgain = "시간을 다시 선택해주세요.";
        public string scheduleListForm_Msg_SelecteApprover = "결재자를 선택해주세요.";
        public string scheduleListForm_Msg_InputReason = "사유를 입력해주세요.";
        public string scheduleListForm_Msg_AddStaggeredSchdule = "시차출근제 일정을 추가해주세요.";
        /// <summary>
        /// Begins with the counter word 건, so a count has to go in front: for 3 requests the text
        /// reads '3건 신청되었습니다.'
        /// </summary>
        public string scheduleListForm_Msg_Requested = "건 신청되었습니다.";

        //----------------------------------------------------------------------------------------------
        //SelectiveRequestForm
        public string selectiveRequestForm_Text = "선택근무제 신청 | TimeKeeper";
        public string selectiveRequestForm_ApprovalMgrListColumn2 = "상위 부서";
        public string selectiveRequestForm_ApprovalMgrListColumn3 = "부서";
        public string selectiveRequestForm_ApprovalMgrListColumn4 = "근로자명";
        /// <summary>
        /// Lower-case identifier user_no rather than Korean display text, like
        /// userForm_ColumnHeader6.
        /// </summary>
        public string selectiveRequestForm_ApprovalMgrListColumn6 = "user_no";
        public string selectiveRequestForm_SearchComBoxItem1 = "근로자명";
        public string selectiveRequestForm_SearchComBoxItem2 = "부서";
        /// <summary>
        /// Starts with a space so a number placed before it stays separate: concatenating 4 with
        /// this value gives '4 주'.
        /// </summary>
        public string selectiveRequestForm_PeriodComBoxItem = " 주";
        public string selectiveRequestForm_TimerHour = "시간";
        /// <summary>
        /// Selective request images: background, search, request and close.
        /// </summary>
        public System.Drawing.Image selectiveRequestForm_Img_Background = Properties.Resources.selective_request;
        public System.Drawing.Image selectiveRequestForm_Img_SearchType = Properties.Resources.bt_search;
        public System.Drawing.Image selectiveRequestForm_Img_Request = Properties.Resources.bt_request;
        public System.Drawing.Image selectiveRequestForm_Img_Close = Properties.Resources.bt_close;

        /// <summary>
        /// Selective request messages: approver, reason and success.
        /// </summary>
        public string selectiveRequestForm_Msg_SelecteApprover = "결재자를 선택해주세요.";
        public string selectiveRequestForm_Msg_InputReason = "사유를 입력해주세요.";
        public string selectiveRequestForm_Msg_Requested = "신청되었습니다.";

        //----------------------------------------------------------------------------------------------
        //SelectiveScheduleForm
        public string selectiveScheduleForm_Text = "선택근무제 설정 | TimeKeeper";
        
        //----------------------------------------------------------------------------------------------
        //AlarmForm
        public string alarmForm_Text = "알림 | TimeKeeper";


        //----------------------------------------------------------------------------------------------
        //RegardListForm
        /// <summary>
        /// 간주근로 데이터 그리드뷰 
        /// </summary>
        public string regardListForm_Text = "간주근로제 신청 리스트 | TimeKeeper";
        /// <summary>
        /// Regard list headers and images repeat the schedule list layout; its add-to-list button
        /// uses the same btn_schedule_add_list resource and its approve button the shared
        /// bt_request resource.
        /// </summary>
        public string regardListForm_RegardApprovalListColumn8 = "시작시간";
        public string regardListForm_RegardApprovalListColumn9 = "종료시간";
        public string regardListForm_RegardApprovalListColumn11 = "사유";
        public string regardListForm_ApprovalMgrListColumn2 = "상위 부서";
        public string regardListForm_ApprovalMgrListColumn3 = "부서";
        public string regardListForm_ApprovalMgrListColumn4 = "근로자명";
        public string regardListForm_SearchItem1 = "근로자명";
        public string regardListForm_SearchItem2 = "부서";
        public System.Drawing.Image regardListForm_Img_BackgroundList = Properties.Resources.regard_list;
        public System.Drawing.Image regardListForm_Img_BackgroundApproval = Properties.Resources.regard_request;
        public System.Drawing.Image regardListForm_Img_Delete = Properties.Resources.bt_delete;
        public System.Drawing.Image regardListForm_Img_ListAdd = Properties.Resources.btn_schedule_add_list;
        public System.Drawing.Image regardListForm_Img_RegardApproval = Properties.Resources.bt_request;
        public System.Drawing.Image regardListForm_Img_Close = Properties.Resources.bt_close;
        public System.Drawing.Image regardListForm_Img_Search = Properties.Resources.bt_search;
        public System.Drawing.Image regardListForm_Img_RegardApprovalAdd = Properties.Resources.bt_schedule_add;

        /// <summary>
        /// Messages mirror the schedule list set; AddStaggeredRegard keeps Staggered in its name
        /// although its text asks for a deemed work schedule.
        /// </summary>
        public string regardListForm_Msg_SelecteTimeAgain = "시간을 다시 선택해주세요.";
        public string regardListForm_Msg_SelecteApprover = "결재자를 선택해주세요.";
        public string regardListForm_Msg_InputReason = "사유를 입력해주세요.";
        public string regardListForm_Msg_AddStaggeredRegard = "간주근로제 일정을 추가해주세요.";
        /// <summary>
        /// Count text like scheduleListForm_Msg_Requested: the count goes in front of 건.
        /// </summary>
        public string regardListForm_Msg_Requested = "건 신청되었습니다.";

        //----------------------------------------------------------------------------------------------
        //TelecommutingListForm
        /// <summary>
        /// 재택근무 데이터 그리드뷰 
        /// </summary>
        public string telecommutingListForm_Text = "재택근무제 신청 리스트 | TimeKeeper";
        /// <summary>
        /// Telecommuting list fields follow the regard list layout field for field, with
        /// telecommuting resources for the two backgrounds.
        /// </summary>
        public string telecommutingListForm_TelecommutingApprovalListColumn8 = "시작시간";
        public string telecommutingListForm_TelecommutingApprovalListColumn9 = "종료시간";
        public string telecommutingListForm_TelecommutingApprovalListColumn11 = "사유";
        public string telecommutingListForm_ApprovalMgrListColumn2 = "상위 부서";
        public string telecommutingListForm_ApprovalMgrListColumn3 = "부서";
        public string telecommutingListForm_ApprovalMgrListColumn4 = "근로자명";
        public string telecommutingListForm_SearchItem1 = "근로자명";
        public string telecommutingListForm_SearchItem2 = "부서";
        public System.Drawing.Image telecommutingListForm_Img_BackgroundList = Properties.Resources.telecommuting_list;
        public System.Drawing.Image telecommutingListForm_Img_BackgroundApproval = Properties.Resources.telecommuting_request;
        public System.Drawing.Image telecommutingListForm_Img_Delete = Properties.Resources.bt_delete;
        public System.Drawing.Image telecommutingListForm_Img_ListAdd = Properties.Resources.btn_schedule_add_list;
        public System.Drawing.Image telecommutingListForm_Img_TelecommutingApproval = Properties.Resources.bt_request;
        public System.Drawing.Image telecommutingListForm_Img_Close = Properties.Resources.bt_close;
        public System.Drawing.Image telecommutingListForm_Img_Search = Properties.Resources.bt_search;
        public System.Drawing.Image telecommutingListForm_Img_TelecommutingApprovalAdd = Properties.Resources.bt_schedule_add;

        /// <summary>
        /// Same message set as the regard list, worded for a telecommuting schedule, and the count
        /// again goes in front of the Requested text.
        /// </summary>
        public string telecommutingListForm_Msg_SelecteTimeAgain = "시간을 다시 선택해주세요.";
        public string telecommutingListForm_Msg_SelecteApprover = "결재자를 선택해주세요.";
        public string telecommutingListForm_Msg_InputReason = "사유를 입력해주세요.";
        public string telecommutingListForm_Msg_AddStaggeredTelecommuting = "재택근무제 일정을 추가해주세요.";
        public string telecommutingListForm_Msg_Requested = "건 신청되었습니다.";

        //----------------------------------------------------------------------------------------------
        //FlexibleUserForm
        /// <summary>
        /// 탄력근무제 이력 그리드뷰 
        /// </summary>
        public string flexibleUserForm_Text = "사용자 정보 | TimeKeeper";
        /// <summary>
        /// Flexible user history headers repeat userForm_ headers 1 to 5, 7 and 8, without the
        /// approval_no column.
        /// </summary>
        public string flexibleUserForm_ColumnHeader1 = "신청시각";
        public string flexibleUserForm_ColumnHeader7 = "종류";
        public string flexibleUserForm_ColumnHeader2 = "상태";
        public string flexibleUserForm_ColumnHeader3 = "시작시각";
        public string flexibleUserForm_ColumnHeader4 = "종료시각";
        public string flexibleUserForm_ColumnHeader8 = "승인자";
        public string flexibleUserForm_ColumnHeader5 = "사유";

        /// <summary>
        /// Flexible user images; the cancel button sits in a field named Background_requestCancel,
        /// and the search button uses the bt_search_en resource.
        /// </summary>
        public System.Drawing.Image flexibleUserForm_BackgroundImage = Properties.Resources.flexible_user_info;
        public System.Drawing.Image flexibleUserForm_Background_requestCancel = Properties.Resources.bt_cancel;
        public System.Drawing.Image flexibleUserForm_Img_approval_search = Properties.Resources.bt_search_en;

        /// <summary>
        /// Same four messages as the userForm_ set, with a closing period on the last two.
        /// </summary>
        public string flexibleUserForm_Msg_InputDateAgain = "날짜를 다시 입력해주세요.";
        public string flexibleUserForm_Msg_SelectUsageRequest = "사용 신청건을 선택해주세요.";
        public string flexibleUserForm_Msg_FailCancelApprovedMatter = "결재된 신청 취소 실패.";
        public string flexibleUserForm_Msg_CompleteRequestCancel = "신청 취소 완료.";
        //----------------------------------------------------------------------------------------------
        //PopupForm

        public string popupForm_Text = "팝업 | TimeKeeper";
        /// <summary>
        /// Popup window image and its read button; the popup image is one fixed resource.
        /// </summary>
        public System.Drawing.Image popupForm_Img = Properties.Resources.popup_TodayWorkStart;
        public System.Drawing.Image popupForm_Img_PopupReadBtn = Properties.Resources.bt_popup_read;

        //----------------------------------------------------------------------------------------------
        //ScreenForm
        public string screenForm_TimeHour = "시";
        public string screenForm_TimeMin = "분";
        public string screenForm_TimeWeek = "주차";
        public string screenForm_Item1 = "이름";
        public string screenForm_Item2 = "부서";
        public string screenForm_ColumnHeader2 = "상위 부서";
        public string screenForm_ColumnHeader3 = "부서";
        public string screenForm_ColumnHeader4 = "근로자명";
        /// <summary>
        /// QR instruction text; screenForm_Msg_MobilePushtheButton holds the same sentence with an
        /// asterisk in front.
        /// </summary>
        public string screenForm_Mobil_QR_Info = "모바일 앱을 통한 QR 코드를 인증후 확인 버튼을 눌러주세요.";

        /// <summary>
        /// Lock screen images, one per lock state such as normal, vacation, OT end, temporary use
        /// done, empty seat, meeting, PC lock, selective and week exceeded.
        /// </summary>
        public System.Drawing.Image screenForm_Img_LockNormal = Properties.Resources.lock_normal;
        public System.Drawing.Image screenForm_Img_LockNormalPrev = Properties.Resources.lock_normal_prev;
        public System.Drawing.Image screenForm_Img_LockVacation = Properties.Resources.lock_vacation;
        public System.Drawing.Image screenForm_Img_LockOTEnd = Properties.Resources.lock_OT_end;
        public System.Drawing.Image screenForm_Img_LockTempUseDone = Properties.Resources.lock_temp_use_done;
        public System.Drawing.Image screenForm_Img_LockEmpty = Properties.Resources.lock_empty;
        public System.Drawing.Image screenForm_Img_LockMeeting = Properties.Resources.lock_meeting;
        public System.Drawing.Image screenForm_Img_LockPC = Properties.Resources.pc_lock;
        public System.Drawing.Image screenForm_Img_LockSelective = Properties.Resources.selective_lock;
        public System.Drawing.Image screenForm_Img_LockSelectiveEmpty = Properties.Resources.lock_selective_empty;
        public System.Drawing.Image screenForm_Img_LockWeekExceed = Properties.Resources.lock_week_exceed;
        public System.Drawing.Image screenForm_Img_LockAutonomousPrev = Properties.Resources.lock_autonomous_prev;
        /// <summary>
        /// Button images for the lock screen picture boxes, from PC exit and temporary use through
        /// selective start.
        /// </summary>
        public System.Drawing.Image screenForm_Img_Background_PicBox_PCExit = Properties.Resources.pc_off;
        public System.Drawing.Image screenForm_Img_Background_PicBox_TempUseOn = Properties.Resources.temp_use_on;
        public System.Drawing.Image screenForm_Img_Background_PicBox_OTRequest = Properties.Resources.over_time_request;
        public System.Drawing.Image screenForm_Img_Background_PicBox_MeetingOff = Properties.Resources.meeting_off;
        public System.Drawing.Image screenForm_Img_Background_PicBox_EmptyOff = Properties.Resources.empty_off;
        public System.Drawing.Image screenForm_Img_Background_PicBox_OK = Properties.Resources.bt_ok;
        public System.Drawing.Image screenForm_Img_Background_PicBox_SelectiveSchedule = Properties.Resources.bt_selective_schedule;
        public System.Drawing.Image screenForm_Img_Background_PicBox_WorkStart = Properties.Resources.bt_work_start;
        public System.Drawing.Image screenForm_Img_Background_PicBox_ForceUse = Properties.Resources.bt_force_use;
        public System.Drawing.Image screenForm_Img_Background_PicBox_ScreenRefresh = Properties.Resources.bt_screenlock_refresh;
        public System.Drawing.Image screenForm_Img_Background_PicBox_SelectiveStart = Properties.Resources.bt_selective_start;

        // 결재요청
        public System.Drawing.Image screenForm_Img_PopUpApprovalClose = Properties.Resources.approval_request_form_big_bt_close;

        // PCOff
        public System.Drawing.Image screenForm_Img_PopUpPWConfirm = Properties.Resources.bt_pc_off_accept;

        // meeting
        public System.Drawing.Image screenForm_Img_PopUpMeetingClose = Properties.Resources.bt_meeting_text_form_close;

        // 공석
        public System.Drawing.Image screenForm_Img_PopUpEmptyConfirm = Properties.Resources.bt_pc_off_accept;

        // PCOFF   
        public System.Drawing.Image screenForm_Img_PCOff_Accept = Properties.Resources.bt_pc_off_accept;
        /// <summary>
        /// Several screen form fields share one resource: bt_pc_off_accept backs PopUpPWConfirm,
        /// PopUpEmptyConfirm and PCOff_Accept, and bt_meeting_text_form_close backs
        /// PopUpMeetingClose, PCOff_Close, MeetingClose and EmptyClose.
        /// </summary>
        public System.Drawing.Image screenForm_Img_PCOff_Close = Properties.Resources.bt_meeting_text_form_close;
        /// <summary>
        /// Password approval button image, a different resource from the PC off accept button.
        /// </summary>
        public System.Drawing.Image screenForm_Img_PWInput = Properties.Resources.bt_password_approval;


        // ForceUse
        public System.Drawing.Image screenForm_Img_Background_ForceUsePanel = Properties.Resources.forceUseForm;
        /// <summary>
        /// Force use panel buttons; the panel background is the field just above.
        /// </summary>
        public System.Drawing.Image screenForm_Img_ForceUseKeyUse = Properties.Resources.bt_force_form_use;
        public System.Drawing.Image screenForm_Img_ForceUseClose = Properties.Resources.bt_force_form_close;


        // 연장요청
        public System.Drawing.Image screenForm_Img_Background_ApprovalRequestPanel = Properties.Resources.approval_request_form_big;
        /// <summary>
        /// Extension request panel buttons use the large variants of the search, request and close
        /// images.
        /// </summary>
        public System.Drawing.Image screenForm_Img_ApprovalRequestSearch = Properties.Resources.bt_search_big;
        public System.Drawing.Image screenForm_Img_ApprovalRequestPCUse = Properties.Resources.approval_request_form_big_bt_request;
        public System.Drawing.Image screenForm_Img_ApprovalRequestClose = Properties.Resources.approval_request_form_big_bt_close;

        // Meeting
        public System.Drawing.Image screenForm_Img_Background_MeetingPanel = Properties.Resources.meeting_text_form;
        /// <summary>
        /// Meeting panel finish and close buttons.
        /// </summary>
        public System.Drawing.Image screenForm_Img_MeetingFinish = Properties.Resources.bt_meeting_text_form_finish;
        public System.Drawing.Image screenForm_Img_MeetingClose = Properties.Resources.bt_meeting_text_form_close;

        //Empty
        public System.Drawing.Image screenForm_Img_Background_EmptyPanel = Properties.Resources.empty_text_form;
        /// <summary>
        /// Empty seat panel buttons; the close button reuses the meeting panel close resource.
        /// </summary>
        public System.Drawing.Image screenForm_Img_EmptyFinish = Properties.Resources.bt_emptytext_form_finish;
        public System.Drawing.Image screenForm_Img_EmptyClose = Properties.Resources.bt_meeting_text_form_close;

        // ssSchedule
        public System.Drawing.Image screenForm_Img_Background_SelectiveSchedulePanel = Properties.Resources.panel_selective_schedule;
        /// <summary>
        /// Selective schedule panel save and close buttons.
        /// </summary>
        public System.Drawing.Image screenForm_Img_SelectiveScheduleSave = Properties.Resources.bt_save_selective_schedule;
        public System.Drawing.Image screenForm_Img_SelectiveScheduleClose = Properties.Resources.bt_close_selective_schedule;


        // QRCode
        public System.Drawing.Image screenForm_Img_Mobile_Accept = Properties.Resources.bt_qrcode_accept;

        /// <summary>
        /// Temporary release label and its time label.
        /// </summary>
        public string screenForm_Msg_TempRelease = "임시해제";
        public string screenForm_Msg_TempReleaseTime = "임시해제 시간";
        /// <summary>
        /// Short texts for an error and a failed change.
        /// </summary>
        public string screenForm_Msg_Error = "오류";
        public string screenForm_Msg_FailedChange = "변경 실패";
        /// <summary>
        /// Composite format string: {0} is replaced by the minute count, so string.Format with 30
        /// gives '30분간 사용 가능합니다.'; any literal brace added to this text has to be doubled.
        /// </summary>
        public string screenForm_Msg_TempUseTime = "{0}분간 사용 가능합니다.";
        public string screenForm_Msg_SaveDateOnWork = "작업중인 데이터를 저장해주세요.";
        /// <summary>
        /// The five minutes is literal text, not a placeholder, so it reads the same whatever
        /// warning interval the caller uses.
        /// </summary>
        public string screenForm_Msg_TempReleaseRemaingFiveMin = "임시해제 시간이 5분 남았습니다.";
        public string screenForm_Msg_InputthePW = "비밀번호 입력해주세요.";
        public string screenForm_Msg_WrongPW = "비밀번호가 틀립니다.";
        /// <summary>
        /// Texts for checking the apply time, work hours having been set, a non-number entry,
        /// checking work time, and working inside the core time.
        /// </summary>
        public string screenForm_Msg_CheckApplyTime = "적용시간을 확인해주세요.";
        public string screenForm_Msg_SetWorkHour = "근무시간이 설정 되었습니다.";
        public string screenForm_Msg_InputNumber = "숫자를 입력해주세요.";
        public string screenForm_Msg_CheckWorkTime = "근무시간을 확인해주세요.";
        public string screenForm_Msg_SetWorkTimeOnCoreTime = "코어타임에 근무하도록 설정해주세요.";
        /// <summary>
        /// Core time prefixes end in ' : ' so a time value goes after them; with 10:00 the start
        /// text reads '코어타임 시작시간 : 10:00'.
        /// </summary>
        public string screenForm_Msg_CoreStartTime = "코어타임 시작시간 : ";
        public string screenForm_Msg_CoreEndTime = "코어타임 종료시간 : ";
        /// <summary>
        /// Question asking whether to shut down the PC.
        /// </summary>
        public string screenForm_Msg_PCExitQ = "PC를 종료하시겠습니까?";
        public string screenForm_Msg_InputDateAgain = "날짜를 다시 입력해주세요.";

        public string screenForm_Msg_MobilePushtheButton = "*모바일 앱을 통한 QR 코드를 인증후 확인 버튼을 눌러주세요.";

        /// <summary>
        /// Lock screen copies of the extension request checks, separate from the
        /// approvalRequestForm_ copies even where the words match.
        /// </summary>
        public string screenForm_Msg_OverRemainingOT = "남은 OT시간을 초과하였습니다.";
        public string screenForm_Msg_InputPCUseTime = "연장사용 시간을 다시 입력해주세요.";
        public string screenForm_Msg_InputReason = "연장 사유를 입력해주세요.";
        public string screenForm_Msg_SelectApprovor = "결재자를 선택해주세요.";
        /// <summary>
        /// Prompts for entering the work content and the seat-leave content.
        /// </summary>
        public string screenForm_Msg_InputtheContentsWork = "업무 내용을 입력해주세요.";
        public string screenForm_Msg_InputtheContentsLeftSeat = "이석 내용을 입력해주세요.";
        public string screenForm_Msg_MaxOverRemainingOT = "최대 OT 신청 가능 시간을 초과하였습니다.";
        /// <summary>
        /// Asks the user to scan the QR code in the mobile app.
        /// </summary>
        public string screenForm_Msg_ScanQr = "모바일앱에서 QR코드를 스캔해주세요.";
        /// <summary>
        /// Selective and autonomous texts are identical but kept as separate fields.
        /// </summary>
        public string screenForm_Msg_CheckSelectiveWorkAvailableTime = "출근가능 시간을 확인해주세요.";
        public string screenForm_Msg_CheckAutonomousWorkAvailableTime = "출근가능 시간을 확인해주세요.";
        /// <summary>
        /// Text asking for a correct force-use code.
        /// </summary>
        public string screenForm_Msg_CheckForceUseCode = "올바른 코드를 입력해주세요.";

        /// <summary>
        /// Title text whose name marks it for a balloon tip about new requests.
        /// </summary>
        public string worker_Msg_BalloonTipTitleNewRequest = "새로운 신청";
        public string worker_Msg_Request = "신청";
        /// <summary>
        /// Both texts start with 건 and take a count in front: 2 gives '2건의 신청이 있습니다.' or '2건의 새로운
        /// 신청이 있습니다.'
        /// </summary>
        public string worker_Msg_ExistRequest = "건의 신청이 있습니다.";
        public string worker_Msg_ExistNewRequest = "건의 새로운 신청이 있습니다.";
        /// <summary>
        /// Expiry texts: a short period-expired label and a sentence saying the usage period has
        /// expired.
        /// </summary>
        public string worker_Msg_DoneTime = "기간 만료";
        public string worker_Msg_DoneUseTime = "사용기간이 만료되었습니다."; 
        //----------------------------------------------------------------------------------------------
        //Global Const
        public string globalParaDay = "일";
        public string globalParaTimerHour = "시간";
        public string globalParaMin = "분";
        //----------------------------------------------------------------------------------------------
        //ShiftWorkRequestForm

        public string shiftWorkRequestForm_Text = "교대근무제 신청 | TimeKeeper";

        //----------------------------------------------------------------------------------------------
        //OverTimeExcludeTypeForm
        /// <summary>
        /// 초과근무 예외자 설정 폼 text
        /// </summary>
        public string overTimeExcludeTypeForm_Text = "초과근무 예외자 설정 | TimeKeeper";

        //----------------------------------------------------------------------------------------------
        //WebWindowForm
        /// <summary>
        /// 웹 폼 text
        /// </summary>
        public string webWindowForm_Text = "TimeKeeper";

        //----------------------------------------------------------------------------------------------
        //ApprovalRequestListForm
        /// <summary>
        /// 결재함 화면 text
        /// </summary>
        public string approvalRequestListForm_Text = "결재함 | TimeKeeper";

        //----------------------------------------------------------------------------------------------
        //OutsideRequestForm
        /// <summary>
        /// 외근신청 form
        /// </summary>
        public string outsideRequestForm = "외근신청 | TimeKeeper";
        /// <summary>
        /// This group and those below hold two fields with the same title, one with and one without
        /// the _Text suffix; they are independent, so changing one leaves the other as it was.
        /// </summary>
        public string outsideRequestForm_Text = "외근신청 | TimeKeeper";

        //----------------------------------------------------------------------------------------------
        //ErrorReport Form
        public string errorReport_Text = "서비스 장애 신고 | TimeKeeper";
        //----------------------------------------------------------------------------------------------
        //AutonomousWorkSchedule Form
        public string autonomousRequestForm = "자율출퇴근제신청 | TimeKeeper";
        /// <summary>
        /// Autonomous request title pair, written without a space between the arrangement name and
        /// 신청.
        /// </summary>
        public string autonomousRequestForm_Text = "자율출퇴근제신청 | TimeKeeper";
        //----------------------------------------------------------------------------------------------
        //AutonomousWorkScheduleCalendarForm
        public string autonomousWorkScheduleCalendar = "자율출퇴근제조회 | TimeKeeper";
        /// <summary>
        /// Autonomous lookup title pair.
        /// </summary>
        public string autonomousWorkScheduleCalendar_Text = "자율출퇴근제조회 | TimeKeeper";

        //----------------------------------------------------------------------------------------------
        //ProjectManagementForm
        public string projectManagementForm = "프로젝트관리 | TimeKeeper";
        /// <summary>
        /// Project title pairs match the project captions in the context_ group.
        /// </summary>
        public string projectManagementForm_Text = "프로젝트관리 | TimeKeeper";
        //----------------------------------------------------------------------------------------------
        //ProjectWorkListForm
        public string projectWorkListForm = "업무내역 | TimeKeeper";
        public string projectWorkListForm_Text = "업무내역 | TimeKeeper";
        //----------------------------------------------------------------------------------------------
        //ProjectReportForm
        public string projectReportForm = "업무보고내역 | TimeKeeper";
        public string projectReportForm_Text = "업무보고내역 | TimeKeeper";

        //----------------------------------------------------------------------------------------------
        //PassAuthPcForm
        public string passAuthPcForm = "인증기기관리(최초인증) | TimeKeeper";
        /// <summary>
        /// Adds (최초인증), first authentication, which tells it apart from the management title below.
        /// </summary>
        public string passAuthPcForm_Text = "인증기기관리(최초인증) | TimeKeeper";

        //----------------------------------------------------------------------------------------------
        //PassAuthPcListForm
        public string passAuthPcListForm = "인증기기관리 | TimeKeeper";
        /// <summary>
        /// Device management title pair without the first-authentication note.
        /// </summary>
        public string passAuthPcListForm_Text = "인증기기관리 | TimeKeeper";


        //-----------------------------------------------------------------------------------------------
        //VideoMeetingFrom
        public string VideoMeeting_Text = "화상회의 | TimeKeeper";


        //-----------------------------------------------------------------------------------------------
        //AgentVideoMeetingAlarmForm
        public string AgentVideoMeetingAlarm_Text = "화상회의알림 | Timekeeper";
    }
}
