#pragma warning disable 1591

namespace Welbeza.Mobile.ORD.UI.MonoDroid {
	
	
	/// <summary>Application data for component Welbeza.Mobile.ORD.MonoDroid.App</summary>
	public partial class Resource {
		
		public partial class String {
			
			static String() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			// aapt resource value: 0x7f0c008f
			public const int AboutMenuText = 2131230863;
			
			// aapt resource value: 0x7f0c0090
			public const int AboutMessage = 2131230864;
			
			// aapt resource value: 0x7f0c0091
			public const int AcceptedDropdownText = 2131230865;
			
			// aapt resource value: 0x7f0c0092
			public const int AddressText = 2131230866;
			
			// aapt resource value: 0x7f0c0093
			public const int AllFieldsAreRequiered = 2131230867;
			
			// aapt resource value: 0x7f0c0094
			public const int AmountText = 2131230868;
			
			// aapt resource value: 0x7f0c0083
			public const int ApplicationName = 2131230851;
			
			// aapt resource value: 0x7f0c0095
			public const int ApplyingData = 2131230869;
			
			// aapt resource value: 0x7f0c0096
			public const int CallPhoneNumber = 2131230870;
			
			// aapt resource value: 0x7f0c0097
			public const int Cancel = 2131230871;
			
			// aapt resource value: 0x7f0c0109
			public const int ChoosePhone = 2131230985;
			
			// aapt resource value: 0x7f0c0098
			public const int CommentText = 2131230872;
			
			// aapt resource value: 0x7f0c0099
			public const int Confirm = 2131230873;
			
			// aapt resource value: 0x7f0c009a
			public const int CouldNotValidateUser = 2131230874;
			
			// aapt resource value: 0x7f0c009b
			public const int CustomizedFor = 2131230875;
			
			// aapt resource value: 0x7f0c009c
			public const int DemoLabelText = 2131230876;
			
			// aapt resource value: 0x7f0c009e
			public const int DispatchTabLabelText = 2131230878;
			
			// aapt resource value: 0x7f0c009d
			public const int DispatchText = 2131230877;
			
			// aapt resource value: 0x7f0c00a0
			public const int DoYouWantToContinue = 2131230880;
			
			// aapt resource value: 0x7f0c00a1
			public const int DoYouWantToExit = 2131230881;
			
			// aapt resource value: 0x7f0c00a2
			public const int DoYouWantToLogout = 2131230882;
			
			// aapt resource value: 0x7f0c00a4
			public const int DoYouWantToRealizeThisStop = 2131230884;
			
			// aapt resource value: 0x7f0c00a3
			public const int DoYouWantToStartThisStop = 2131230883;
			
			// aapt resource value: 0x7f0c00a5
			public const int DoYouWantToSubmitChanges = 2131230885;
			
			// aapt resource value: 0x7f0c009f
			public const int DomainLabelText = 2131230879;
			
			// aapt resource value: 0x7f0c00a6
			public const int DriverNameText = 2131230886;
			
			// aapt resource value: 0x7f0c00a7
			public const int DurationText = 2131230887;
			
			// aapt resource value: 0x7f0c00a8
			public const int EnvironmentLabelText = 2131230888;
			
			// aapt resource value: 0x7f0c00a9
			public const int Error = 2131230889;
			
			// aapt resource value: 0x7f0c00aa
			public const int ErrorContactingServer = 2131230890;
			
			// aapt resource value: 0x7f0c00ac
			public const int FinishStopDetails = 2131230892;
			
			// aapt resource value: 0x7f0c00ab
			public const int FinishText = 2131230891;
			
			// aapt resource value: 0x7f0c00ad
			public const int FinishedStopNoLocation = 2131230893;
			
			// aapt resource value: 0x7f0c00ae
			public const int FullAddressText = 2131230894;
			
			// aapt resource value: 0x7f0c0082
			public const int Hello = 2131230850;
			
			// aapt resource value: 0x7f0c00af
			public const int InitiateCallLabelText = 2131230895;
			
			// aapt resource value: 0x7f0c00b1
			public const int InvalidLicensePlate = 2131230897;
			
			// aapt resource value: 0x7f0c00b0
			public const int InvalidURI = 2131230896;
			
			// aapt resource value: 0x7f0c00b2
			public const int Kilometers = 2131230898;
			
			// aapt resource value: 0x7f0c00b3
			public const int KilometersAreNotYetProvided = 2131230899;
			
			// aapt resource value: 0x7f0c00b4
			public const int KmValueNotValid = 2131230900;
			
			// aapt resource value: 0x7f0c00b5
			public const int LicensePlateInput = 2131230901;
			
			// aapt resource value: 0x7f0c00b8
			public const int LocationPermissionDenied = 2131230904;
			
			// aapt resource value: 0x7f0c00b6
			public const int LocationSmallText = 2131230902;
			
			// aapt resource value: 0x7f0c00b7
			public const int LocationText = 2131230903;
			
			// aapt resource value: 0x7f0c0085
			public const int LoggedIn = 2131230853;
			
			// aapt resource value: 0x7f0c00b9
			public const int LoginLabelText = 2131230905;
			
			// aapt resource value: 0x7f0c00bb
			public const int LoginTruck = 2131230907;
			
			// aapt resource value: 0x7f0c00ba
			public const int LogoutLabelText = 2131230906;
			
			// aapt resource value: 0x7f0c00bc
			public const int MaintenanceTime = 2131230908;
			
			// aapt resource value: 0x7f0c00bd
			public const int MenuAbout = 2131230909;
			
			// aapt resource value: 0x7f0c00be
			public const int MenuClose = 2131230910;
			
			// aapt resource value: 0x7f0c00bf
			public const int MenuSettings = 2131230911;
			
			// aapt resource value: 0x7f0c00c0
			public const int MessageBodyText = 2131230912;
			
			// aapt resource value: 0x7f0c00c1
			public const int MessageSent = 2131230913;
			
			// aapt resource value: 0x7f0c00c2
			public const int MessageSubjectText = 2131230914;
			
			// aapt resource value: 0x7f0c00c3
			public const int MinutesText = 2131230915;
			
			// aapt resource value: 0x7f0c00c4
			public const int MyOBRAROApplicationTitle = 2131230916;
			
			// aapt resource value: 0x7f0c00c5
			public const int NextStopText = 2131230917;
			
			// aapt resource value: 0x7f0c00c6
			public const int No = 2131230918;
			
			// aapt resource value: 0x7f0c0086
			public const int NoDataAvailable = 2131230854;
			
			// aapt resource value: 0x7f0c00c7
			public const int NoInternetAccessLabelText = 2131230919;
			
			// aapt resource value: 0x7f0c00c8
			public const int Number = 2131230920;
			
			// aapt resource value: 0x7f0c00c9
			public const int ODOmeterEnd = 2131230921;
			
			// aapt resource value: 0x7f0c00ca
			public const int ODOmeterStart = 2131230922;
			
			// aapt resource value: 0x7f0c0087
			public const int ORDMobileAppVersionOrCAISVersionNotProvided = 2131230855;
			
			// aapt resource value: 0x7f0c0088
			public const int ORDMobileClientAndServerVersionsDoNotMatch = 2131230856;
			
			// aapt resource value: 0x7f0c008c
			public const int ORDMobileCouldNotRetrieveDataFromServer = 2131230860;
			
			// aapt resource value: 0x7f0c008e
			public const int ORDMobileErrorOnSickRequest = 2131230862;
			
			// aapt resource value: 0x7f0c008d
			public const int ORDMobileGeneralErrorOccured = 2131230861;
			
			// aapt resource value: 0x7f0c0089
			public const int ORDMobileNoResourceLinkedToUser = 2131230857;
			
			// aapt resource value: 0x7f0c008a
			public const int ORDMobileUsernameOrPasswordIncorrect = 2131230858;
			
			// aapt resource value: 0x7f0c008b
			public const int ORDMobileUsernameOrPasswordNotProvided = 2131230859;
			
			// aapt resource value: 0x7f0c00cb
			public const int PasswordLabelText = 2131230923;
			
			// aapt resource value: 0x7f0c00cc
			public const int PeopleUnload = 2131230924;
			
			// aapt resource value: 0x7f0c00cd
			public const int PermissionMotivation = 2131230925;
			
			// aapt resource value: 0x7f0c00ce
			public const int PermissionMotivationFirst = 2131230926;
			
			// aapt resource value: 0x7f0c00cf
			public const int PermissionMotivationSecond = 2131230927;
			
			// aapt resource value: 0x7f0c00d0
			public const int PermissionMotivationThird = 2131230928;
			
			// aapt resource value: 0x7f0c00d1
			public const int PhonePermissionDenied = 2131230929;
			
			// aapt resource value: 0x7f0c00d2
			public const int PhoneSmallText = 2131230930;
			
			// aapt resource value: 0x7f0c00d3
			public const int PhoneText = 2131230931;
			
			// aapt resource value: 0x7f0c00d4
			public const int PlannedTimeText = 2131230932;
			
			// aapt resource value: 0x7f0c00d5
			public const int PleaseAllowLocationFirst = 2131230933;
			
			// aapt resource value: 0x7f0c00d6
			public const int PleaseAllowLocationSecond = 2131230934;
			
			// aapt resource value: 0x7f0c00d7
			public const int PleaseAllowPermissionFirst = 2131230935;
			
			// aapt resource value: 0x7f0c00da
			public const int PleaseAllowPermissionFourth = 2131230938;
			
			// aapt resource value: 0x7f0c00d8
			public const int PleaseAllowPermissionSecond = 2131230936;
			
			// aapt resource value: 0x7f0c00d9
			public const int PleaseAllowPermissionThird = 2131230937;
			
			// aapt resource value: 0x7f0c00db
			public const int PleaseWait = 2131230939;
			
			// aapt resource value: 0x7f0c00dc
			public const int PoweredByObraro = 2131230940;
			
			// aapt resource value: 0x7f0c00dd
			public const int PrivacyPolicy = 2131230941;
			
			// aapt resource value: 0x7f0c00de
			public const int PrivacyPolicyLink = 2131230942;
			
			// aapt resource value: 0x7f0c00df
			public const int ProductText = 2131230943;
			
			// aapt resource value: 0x7f0c00e0
			public const int RealizeText = 2131230944;
			
			// aapt resource value: 0x7f0c00e1
			public const int RealizedQuantityText = 2131230945;
			
			// aapt resource value: 0x7f0c00e2
			public const int RefuelTime = 2131230946;
			
			// aapt resource value: 0x7f0c00e3
			public const int RefusedDropdownText = 2131230947;
			
			// aapt resource value: 0x7f0c00e4
			public const int RefusedOrdersWithoutRemarks = 2131230948;
			
			// aapt resource value: 0x7f0c00e5
			public const int RemarksText = 2131230949;
			
			// aapt resource value: 0x7f0c00e6
			public const int Save = 2131230950;
			
			// aapt resource value: 0x7f0c00e7
			public const int SendLabelText = 2131230951;
			
			// aapt resource value: 0x7f0c00e8
			public const int ServerCertificateError = 2131230952;
			
			// aapt resource value: 0x7f0c00e9
			public const int ServerCertificateIsNotValid = 2131230953;
			
			// aapt resource value: 0x7f0c00ea
			public const int ServerIP = 2131230954;
			
			// aapt resource value: 0x7f0c00eb
			public const int SettingsTitleText = 2131230955;
			
			// aapt resource value: 0x7f0c00ec
			public const int StartStopDetails = 2131230956;
			
			// aapt resource value: 0x7f0c00ee
			public const int StartText = 2131230958;
			
			// aapt resource value: 0x7f0c00ed
			public const int StartTimeText = 2131230957;
			
			// aapt resource value: 0x7f0c00f0
			public const int StopDetailsTitleText = 2131230960;
			
			// aapt resource value: 0x7f0c00f1
			public const int StopRealizeTitleText = 2131230961;
			
			// aapt resource value: 0x7f0c00ef
			public const int StopText = 2131230959;
			
			// aapt resource value: 0x7f0c00f2
			public const int StoreNameText = 2131230962;
			
			// aapt resource value: 0x7f0c00f3
			public const int Subcontractor = 2131230963;
			
			// aapt resource value: 0x7f0c00f4
			public const int SubjectLabelText = 2131230964;
			
			// aapt resource value: 0x7f0c00f5
			public const int SubmitChangesText = 2131230965;
			
			// aapt resource value: 0x7f0c00f6
			public const int TimeOut = 2131230966;
			
			// aapt resource value: 0x7f0c00f7
			public const int TimeSlotText = 2131230967;
			
			// aapt resource value: 0x7f0c00f9
			public const int ToLabelText = 2131230969;
			
			// aapt resource value: 0x7f0c00f8
			public const int TodayText = 2131230968;
			
			// aapt resource value: 0x7f0c00fa
			public const int TomorrowText = 2131230970;
			
			// aapt resource value: 0x7f0c00fb
			public const int TotalPlannedText = 2131230971;
			
			// aapt resource value: 0x7f0c00fc
			public const int TotalRealizedText = 2131230972;
			
			// aapt resource value: 0x7f0c00fd
			public const int TrailersLicensePlatesText = 2131230973;
			
			// aapt resource value: 0x7f0c00ff
			public const int TripsTabLabelText = 2131230975;
			
			// aapt resource value: 0x7f0c00fe
			public const int TruckLicensePlatesText = 2131230974;
			
			// aapt resource value: 0x7f0c0100
			public const int TruckTabLabelText = 2131230976;
			
			// aapt resource value: 0x7f0c0101
			public const int UserNameLabelText = 2131230977;
			
			// aapt resource value: 0x7f0c0102
			public const int UserNamePasswordOrDomainAreNotYetProvided = 2131230978;
			
			// aapt resource value: 0x7f0c0103
			public const int ValidatingCredentials = 2131230979;
			
			// aapt resource value: 0x7f0c0105
			public const int ValidatingVersion = 2131230981;
			
			// aapt resource value: 0x7f0c0104
			public const int ValidationFailed = 2131230980;
			
			// aapt resource value: 0x7f0c0106
			public const int Version = 2131230982;
			
			// aapt resource value: 0x7f0c0107
			public const int Yes = 2131230983;
			
			// aapt resource value: 0x7f0c0108
			public const int YesterdayText = 2131230984;
			
			// aapt resource value: 0x7f0c0021
			public const int abc_action_bar_home_description = 2131230753;
			
			// aapt resource value: 0x7f0c0022
			public const int abc_action_bar_home_description_format = 2131230754;
			
			// aapt resource value: 0x7f0c0023
			public const int abc_action_bar_home_subtitle_description_format = 2131230755;
			
			// aapt resource value: 0x7f0c0024
			public const int abc_action_bar_up_description = 2131230756;
			
			// aapt resource value: 0x7f0c0025
			public const int abc_action_menu_overflow_description = 2131230757;
			
			// aapt resource value: 0x7f0c0026
			public const int abc_action_mode_done = 2131230758;
			
			// aapt resource value: 0x7f0c0027
			public const int abc_activity_chooser_view_see_all = 2131230759;
			
			// aapt resource value: 0x7f0c0028
			public const int abc_activitychooserview_choose_application = 2131230760;
			
			// aapt resource value: 0x7f0c0029
			public const int abc_capital_off = 2131230761;
			
			// aapt resource value: 0x7f0c002a
			public const int abc_capital_on = 2131230762;
			
			// aapt resource value: 0x7f0c002b
			public const int abc_search_hint = 2131230763;
			
			// aapt resource value: 0x7f0c002c
			public const int abc_searchview_description_clear = 2131230764;
			
			// aapt resource value: 0x7f0c002d
			public const int abc_searchview_description_query = 2131230765;
			
			// aapt resource value: 0x7f0c002e
			public const int abc_searchview_description_search = 2131230766;
			
			// aapt resource value: 0x7f0c002f
			public const int abc_searchview_description_submit = 2131230767;
			
			// aapt resource value: 0x7f0c0030
			public const int abc_searchview_description_voice = 2131230768;
			
			// aapt resource value: 0x7f0c0031
			public const int abc_shareactionprovider_share_with = 2131230769;
			
			// aapt resource value: 0x7f0c0032
			public const int abc_shareactionprovider_share_with_application = 2131230770;
			
			// aapt resource value: 0x7f0c0033
			public const int abc_toolbar_collapse_description = 2131230771;
			
			// aapt resource value: 0x7f0c0003
			public const int auth_google_play_services_client_facebook_display_name = 2131230723;
			
			// aapt resource value: 0x7f0c0002
			public const int auth_google_play_services_client_google_display_name = 2131230722;
			
			// aapt resource value: 0x7f0c001a
			public const int common_google_play_services_api_unavailable_text = 2131230746;
			
			// aapt resource value: 0x7f0c000c
			public const int common_google_play_services_enable_button = 2131230732;
			
			// aapt resource value: 0x7f0c000b
			public const int common_google_play_services_enable_text = 2131230731;
			
			// aapt resource value: 0x7f0c000a
			public const int common_google_play_services_enable_title = 2131230730;
			
			// aapt resource value: 0x7f0c0009
			public const int common_google_play_services_install_button = 2131230729;
			
			// aapt resource value: 0x7f0c0007
			public const int common_google_play_services_install_text_phone = 2131230727;
			
			// aapt resource value: 0x7f0c0008
			public const int common_google_play_services_install_text_tablet = 2131230728;
			
			// aapt resource value: 0x7f0c0006
			public const int common_google_play_services_install_title = 2131230726;
			
			// aapt resource value: 0x7f0c0015
			public const int common_google_play_services_invalid_account_text = 2131230741;
			
			// aapt resource value: 0x7f0c0014
			public const int common_google_play_services_invalid_account_title = 2131230740;
			
			// aapt resource value: 0x7f0c0013
			public const int common_google_play_services_network_error_text = 2131230739;
			
			// aapt resource value: 0x7f0c0012
			public const int common_google_play_services_network_error_title = 2131230738;
			
			// aapt resource value: 0x7f0c0005
			public const int common_google_play_services_notification_ticker = 2131230725;
			
			// aapt resource value: 0x7f0c001e
			public const int common_google_play_services_restricted_profile_text = 2131230750;
			
			// aapt resource value: 0x7f0c001d
			public const int common_google_play_services_restricted_profile_title = 2131230749;
			
			// aapt resource value: 0x7f0c001c
			public const int common_google_play_services_sign_in_failed_text = 2131230748;
			
			// aapt resource value: 0x7f0c001b
			public const int common_google_play_services_sign_in_failed_title = 2131230747;
			
			// aapt resource value: 0x7f0c0004
			public const int common_google_play_services_unknown_issue = 2131230724;
			
			// aapt resource value: 0x7f0c0017
			public const int common_google_play_services_unsupported_text = 2131230743;
			
			// aapt resource value: 0x7f0c0016
			public const int common_google_play_services_unsupported_title = 2131230742;
			
			// aapt resource value: 0x7f0c0018
			public const int common_google_play_services_update_button = 2131230744;
			
			// aapt resource value: 0x7f0c000e
			public const int common_google_play_services_update_text = 2131230734;
			
			// aapt resource value: 0x7f0c000d
			public const int common_google_play_services_update_title = 2131230733;
			
			// aapt resource value: 0x7f0c0011
			public const int common_google_play_services_updating_text = 2131230737;
			
			// aapt resource value: 0x7f0c0010
			public const int common_google_play_services_updating_title = 2131230736;
			
			// aapt resource value: 0x7f0c000f
			public const int common_google_play_services_wear_update_text = 2131230735;
			
			// aapt resource value: 0x7f0c0019
			public const int common_open_on_phone = 2131230745;
			
			// aapt resource value: 0x7f0c001f
			public const int common_signin_button_text = 2131230751;
			
			// aapt resource value: 0x7f0c0020
			public const int common_signin_button_text_long = 2131230752;
			
			// aapt resource value: 0x7f0c0084
			public const int empty_list = 2131230852;
			
			// aapt resource value: 0x7f0c0035
			public const int hockeyapp_crash_dialog_app_name_fallback = 2131230773;
			
			// aapt resource value: 0x7f0c0036
			public const int hockeyapp_crash_dialog_message = 2131230774;
			
			// aapt resource value: 0x7f0c0037
			public const int hockeyapp_crash_dialog_negative_button = 2131230775;
			
			// aapt resource value: 0x7f0c0038
			public const int hockeyapp_crash_dialog_neutral_button = 2131230776;
			
			// aapt resource value: 0x7f0c0039
			public const int hockeyapp_crash_dialog_positive_button = 2131230777;
			
			// aapt resource value: 0x7f0c003a
			public const int hockeyapp_crash_dialog_title = 2131230778;
			
			// aapt resource value: 0x7f0c003b
			public const int hockeyapp_dialog_error_message = 2131230779;
			
			// aapt resource value: 0x7f0c003c
			public const int hockeyapp_dialog_error_title = 2131230780;
			
			// aapt resource value: 0x7f0c003d
			public const int hockeyapp_dialog_negative_button = 2131230781;
			
			// aapt resource value: 0x7f0c003e
			public const int hockeyapp_dialog_positive_button = 2131230782;
			
			// aapt resource value: 0x7f0c003f
			public const int hockeyapp_download_failed_dialog_message = 2131230783;
			
			// aapt resource value: 0x7f0c0040
			public const int hockeyapp_download_failed_dialog_negative_button = 2131230784;
			
			// aapt resource value: 0x7f0c0041
			public const int hockeyapp_download_failed_dialog_positive_button = 2131230785;
			
			// aapt resource value: 0x7f0c0042
			public const int hockeyapp_download_failed_dialog_title = 2131230786;
			
			// aapt resource value: 0x7f0c0043
			public const int hockeyapp_error_no_network_message = 2131230787;
			
			// aapt resource value: 0x7f0c0044
			public const int hockeyapp_expiry_info_text = 2131230788;
			
			// aapt resource value: 0x7f0c0045
			public const int hockeyapp_expiry_info_title = 2131230789;
			
			// aapt resource value: 0x7f0c0046
			public const int hockeyapp_feedback_attach_file = 2131230790;
			
			// aapt resource value: 0x7f0c0047
			public const int hockeyapp_feedback_attach_picture = 2131230791;
			
			// aapt resource value: 0x7f0c0048
			public const int hockeyapp_feedback_attachment_button_text = 2131230792;
			
			// aapt resource value: 0x7f0c0049
			public const int hockeyapp_feedback_attachment_error = 2131230793;
			
			// aapt resource value: 0x7f0c004a
			public const int hockeyapp_feedback_attachment_loading = 2131230794;
			
			// aapt resource value: 0x7f0c004b
			public const int hockeyapp_feedback_email_hint = 2131230795;
			
			// aapt resource value: 0x7f0c004c
			public const int hockeyapp_feedback_email_hint_required = 2131230796;
			
			// aapt resource value: 0x7f0c004d
			public const int hockeyapp_feedback_failed_text = 2131230797;
			
			// aapt resource value: 0x7f0c004e
			public const int hockeyapp_feedback_failed_title = 2131230798;
			
			// aapt resource value: 0x7f0c004f
			public const int hockeyapp_feedback_fetching_feedback_text = 2131230799;
			
			// aapt resource value: 0x7f0c0050
			public const int hockeyapp_feedback_generic_error = 2131230800;
			
			// aapt resource value: 0x7f0c0051
			public const int hockeyapp_feedback_last_updated_text = 2131230801;
			
			// aapt resource value: 0x7f0c0052
			public const int hockeyapp_feedback_max_attachments_allowed = 2131230802;
			
			// aapt resource value: 0x7f0c0053
			public const int hockeyapp_feedback_message_hint = 2131230803;
			
			// aapt resource value: 0x7f0c0054
			public const int hockeyapp_feedback_message_hint_required = 2131230804;
			
			// aapt resource value: 0x7f0c0055
			public const int hockeyapp_feedback_name_hint = 2131230805;
			
			// aapt resource value: 0x7f0c0056
			public const int hockeyapp_feedback_name_hint_required = 2131230806;
			
			// aapt resource value: 0x7f0c0057
			public const int hockeyapp_feedback_refresh_button_text = 2131230807;
			
			// aapt resource value: 0x7f0c0058
			public const int hockeyapp_feedback_response_button_text = 2131230808;
			
			// aapt resource value: 0x7f0c0059
			public const int hockeyapp_feedback_select_file = 2131230809;
			
			// aapt resource value: 0x7f0c005a
			public const int hockeyapp_feedback_select_picture = 2131230810;
			
			// aapt resource value: 0x7f0c005b
			public const int hockeyapp_feedback_send_button_text = 2131230811;
			
			// aapt resource value: 0x7f0c005c
			public const int hockeyapp_feedback_send_generic_error = 2131230812;
			
			// aapt resource value: 0x7f0c005d
			public const int hockeyapp_feedback_send_network_error = 2131230813;
			
			// aapt resource value: 0x7f0c005e
			public const int hockeyapp_feedback_sending_feedback_text = 2131230814;
			
			// aapt resource value: 0x7f0c005f
			public const int hockeyapp_feedback_subject_hint = 2131230815;
			
			// aapt resource value: 0x7f0c0060
			public const int hockeyapp_feedback_subject_hint_required = 2131230816;
			
			// aapt resource value: 0x7f0c0061
			public const int hockeyapp_feedback_title = 2131230817;
			
			// aapt resource value: 0x7f0c0062
			public const int hockeyapp_feedback_validate_email_empty = 2131230818;
			
			// aapt resource value: 0x7f0c0063
			public const int hockeyapp_feedback_validate_email_error = 2131230819;
			
			// aapt resource value: 0x7f0c0064
			public const int hockeyapp_feedback_validate_name_error = 2131230820;
			
			// aapt resource value: 0x7f0c0065
			public const int hockeyapp_feedback_validate_subject_error = 2131230821;
			
			// aapt resource value: 0x7f0c0066
			public const int hockeyapp_feedback_validate_text_error = 2131230822;
			
			// aapt resource value: 0x7f0c0067
			public const int hockeyapp_login_email_hint = 2131230823;
			
			// aapt resource value: 0x7f0c0068
			public const int hockeyapp_login_email_hint_required = 2131230824;
			
			// aapt resource value: 0x7f0c0069
			public const int hockeyapp_login_headline_text = 2131230825;
			
			// aapt resource value: 0x7f0c006a
			public const int hockeyapp_login_headline_text_email_only = 2131230826;
			
			// aapt resource value: 0x7f0c006b
			public const int hockeyapp_login_login_button_text = 2131230827;
			
			// aapt resource value: 0x7f0c006c
			public const int hockeyapp_login_missing_credentials_toast = 2131230828;
			
			// aapt resource value: 0x7f0c006d
			public const int hockeyapp_login_password_hint = 2131230829;
			
			// aapt resource value: 0x7f0c006e
			public const int hockeyapp_login_password_hint_required = 2131230830;
			
			// aapt resource value: 0x7f0c006f
			public const int hockeyapp_paint_dialog_message = 2131230831;
			
			// aapt resource value: 0x7f0c0070
			public const int hockeyapp_paint_dialog_negative_button = 2131230832;
			
			// aapt resource value: 0x7f0c0071
			public const int hockeyapp_paint_dialog_neutral_button = 2131230833;
			
			// aapt resource value: 0x7f0c0072
			public const int hockeyapp_paint_dialog_positive_button = 2131230834;
			
			// aapt resource value: 0x7f0c0073
			public const int hockeyapp_paint_indicator_toast = 2131230835;
			
			// aapt resource value: 0x7f0c0074
			public const int hockeyapp_paint_menu_clear = 2131230836;
			
			// aapt resource value: 0x7f0c0075
			public const int hockeyapp_paint_menu_save = 2131230837;
			
			// aapt resource value: 0x7f0c0076
			public const int hockeyapp_paint_menu_undo = 2131230838;
			
			// aapt resource value: 0x7f0c0077
			public const int hockeyapp_permission_dialog_negative_button = 2131230839;
			
			// aapt resource value: 0x7f0c0078
			public const int hockeyapp_permission_dialog_positive_button = 2131230840;
			
			// aapt resource value: 0x7f0c0079
			public const int hockeyapp_permission_update_message = 2131230841;
			
			// aapt resource value: 0x7f0c007a
			public const int hockeyapp_permission_update_title = 2131230842;
			
			// aapt resource value: 0x7f0c007b
			public const int hockeyapp_update_button = 2131230843;
			
			// aapt resource value: 0x7f0c007c
			public const int hockeyapp_update_dialog_message = 2131230844;
			
			// aapt resource value: 0x7f0c007d
			public const int hockeyapp_update_dialog_negative_button = 2131230845;
			
			// aapt resource value: 0x7f0c007e
			public const int hockeyapp_update_dialog_positive_button = 2131230846;
			
			// aapt resource value: 0x7f0c007f
			public const int hockeyapp_update_dialog_title = 2131230847;
			
			// aapt resource value: 0x7f0c0080
			public const int hockeyapp_update_mandatory_toast = 2131230848;
			
			// aapt resource value: 0x7f0c0081
			public const int hockeyapp_update_version_details_label = 2131230849;
			
			// aapt resource value: 0x7f0c0001
			public const int place_autocomplete_clear_button = 2131230721;
			
			// aapt resource value: 0x7f0c0000
			public const int place_autocomplete_search_hint = 2131230720;
			
			// aapt resource value: 0x7f0c0034
			public const int status_bar_notification_info_overflow = 2131230772;
			
			// aapt resource value: 0x7f08010a
			public const int About = 2131230986;
			
			// aapt resource value: 0x7f08010b
			public const int AttributeNotReceived = 2131230987;
			
			// aapt resource value: 0x7f08010c
			public const int ButtonCompleteText = 2131230988;
			
			// aapt resource value: 0x7f08010d
			public const int ButtonFinishStopText = 2131230989;
			
			// aapt resource value: 0x7f08010e
			public const int ButtonStartStopText = 2131230990;
			
			// aapt resource value: 0x7f08010f
			public const int CloseAppQuestion = 2131230991;
			
			// aapt resource value: 0x7f080110
			public const int ErrorTitle = 2131230992;
			
			// aapt resource value: 0x7f080111
			public const int Exit = 2131230993;
			
			// aapt resource value: 0x7f080112
			public const int Finish = 2131230994;
			
			// aapt resource value: 0x7f080113
			public const int FinishTripInvalidKm = 2131230995;
			
			// aapt resource value: 0x7f080114
			public const int Information = 2131230996;
			
			// aapt resource value: 0x7f080115
			public const int InletKM = 2131230997;
			
			// aapt resource value: 0x7f080116
			public const int kHotlineNumber = 2131230998;
			
			// aapt resource value: 0x7f080117
			public const int LoginCredentialsEmptyMessage = 2131230999;
			
			// aapt resource value: 0x7f080118
			public const int LoginFailed = 2131231000;
			
			// aapt resource value: 0x7f080119
			public const int LoginSuccess = 2131231001;
			
			// aapt resource value: 0x7f08011a
			public const int LoginTruckEmptyMessage = 2131231002;
			
			// aapt resource value: 0x7f08011b
			public const int Logout = 2131231003;
			
			// aapt resource value: 0x7f08011c
			public const int LogoutAppQuestion = 2131231004;
			
			// aapt resource value: 0x7f08011d
			public const int MenuTripOdometerTitle = 2131231005;
			
			// aapt resource value: 0x7f08011e
			public const int MessageSendOK = 2131231006;
			
			// aapt resource value: 0x7f08011f
			public const int NoInternetAccess = 2131231007;
			
			// aapt resource value: 0x7f080120
			public const int Proceed = 2131231008;
			
			// aapt resource value: 0x7f080121
			public const int RealizeStop = 2131231009;
			
			// aapt resource value: 0x7f080122
			public const int RealizeTrip = 2131231010;
			
			// aapt resource value: 0x7f080123
			public const int RequiredDataError = 2131231011;
			
			// aapt resource value: 0x7f080124
			public const int SessionInfoNotReceivedLabelText = 2131231012;
			
			// aapt resource value: 0x7f080125
			public const int Settings = 2131231013;
			
			// aapt resource value: 0x7f080126
			public const int Start = 2131231014;
			
			// aapt resource value: 0x7f080127
			public const int Stop = 2131231015;
			
			// aapt resource value: 0x7f080128
			public const int StopDetailsChoosePhone = 2131231016;
			
			// aapt resource value: 0x7f080129
			public const int StopDetailsPlannedText = 2131231017;
			
			// aapt resource value: 0x7f08012a
			public const int StopTrip = 2131231018;
			
			// aapt resource value: 0x7f08012b
			public const int Title = 2131231019;
			
			// aapt resource value: 0x7f08012c
			public const int UnknownError = 2131231020;
			
			// aapt resource value: 0x7f08012d
			public const int Warning = 2131231021;
			
			// Mono nicety
			private String () {}
		}
	}
}
#pragma warning restore 1591
