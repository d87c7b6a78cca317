/*
 * Holds text keys as named string constants, so code refers to a member such as Keys.Okay instead
 * of typing the literal "okay". A misspelt member name then fails at compile time, while a
 * misspelt literal would only go wrong when the key is looked up. A value reads as its member name
 * lowercased, with underscores between the words. Related keys share a leading segment such as
 * hotkey_, system_ or fw_, which groups them by screen or feature. There is no state and no
 * behaviour here: each member is a compile-time constant, and the only thing to keep consistent is
 * that each value matches what its lookups expect.
 */
namespace GalaxyBudsClient.Generated.I18N;

/// <summary>
/// Static, so it cannot be instantiated and its members are read as Keys.Name. The members are
/// const, not static readonly, so they can serve as switch case labels and attribute arguments.
/// Const values are also copied into each assembly that references them when it is compiled, so
/// changing a value only reaches another assembly once that assembly is rebuilt.
/// </summary>
public static class Keys
{
    /// <summary>
    /// Every value here is a verbatim literal (@"..."), but none contains a backslash or a quote,
    /// so the @ changes nothing and each value is exactly the characters shown. Here the trailing
    /// word En becomes the final segment en: language_name_en.
    /// </summary>
    public const string LanguageNameEn = @"language_name_en";

    /// <summary>
    /// From here to Home the keys are single words, and each value is just the name in lowercase,
    /// for example Okay gives "okay" and Cancel gives "cancel". These keys carry no feature prefix,
    /// so the same members can be used on any screen.
    /// </summary>
    public const string Okay = @"okay";

    public const string Left = @"left";

    public const string Right = @"right";

    public const string Both = @"both";

    public const string Case = @"case";

    public const string Error = @"error";

    public const string Cancel = @"cancel";

    public const string Apply = @"apply";

    public const string Select = @"select";

    /// <summary>
    /// Notset keeps its two words joined, so the value is "notset" and not "not_set". A caller must
    /// use this member or the exact literal; splitting the words would produce a different key.
    /// </summary>
    public const string Notset = @"notset";

    public const string Unknown = @"unknown";

    public const string Back = @"back";

    public const string Next = @"next";

    public const string Prev = @"prev";

    public const string Off = @"off";

    public const string On = @"on";

    public const string Hint = @"hint";

    public const string Help = @"help";

    public const string Important = @"important";

    public const string Home = @"home";

    /// <summary>
    /// ReadFailed and PleaseWait show the usual mapping: each capital letter starts a new segment,
    /// giving "read_failed" and "please_wait".
    /// </summary>
    public const string ReadFailed = @"read_failed";

    public const string PleaseWait = @"please_wait";

    /// <summary>
    /// This key and the next differ only in their last segment (inline against multiline). Choosing
    /// between them is done by picking the member, not by editing the string.
    /// </summary>
    public const string ValueLeftRightInline = @"value_left_right_inline";

    public const string ValueLeftRightMultiline = @"value_left_right_multiline";

    /// <summary>
    /// A single trailing capital becomes a one-letter segment: OtherX gives "other_x".
    /// LastUpdatedAtN below gives "last_updated_at_n" in the same way.
    /// </summary>
    public const string OtherX = @"other_x";

    public const string NoDataStored = @"no_data_stored";

    public const string NotAvailable = @"not_available";

    public const string FullVersionRequired = @"full_version_required";

    public const string LastUpdatedAtN = @"last_updated_at_n";

    public const string FileNotFound = @"file_not_found";

    /// <summary>
    /// Nobluetoothdev is all one lowercase word, so its value "nobluetoothdev" has no underscores.
    /// A key like this cannot be rebuilt by splitting a name at capitals, so copy the literal
    /// exactly.
    /// </summary>
    public const string Nobluetoothdev = @"nobluetoothdev";

    public const string FeatureUnsupportedPlatform = @"feature_unsupported_platform";

    /// <summary>
    /// Anc and Adaptive are bare one-word keys with no feature prefix, unlike the Nc and As groups
    /// further down that use nc_ and as_.
    /// </summary>
    public const string Anc = @"anc";

    public const string Adaptive = @"adaptive";

    /// <summary>
    /// There are five darkmode_ keys, one value per appearance choice. Code that maps a setting to
    /// its label has to cover each of them; a choice with no matching member would have no key.
    /// </summary>
    public const string DarkmodeDisabled = @"darkmode_disabled";

    public const string DarkmodeEnabled = @"darkmode_enabled";

    public const string DarkmodeBlurEnabled = @"darkmode_blur_enabled";

    public const string DarkmodeMicaEnabled = @"darkmode_mica_enabled";

    public const string DarkmodeSystem = @"darkmode_system";

    /// <summary>
    /// There are six placement keys whose two-letter suffixes (Tl, Tc, Tr, Bl, Bc, Br) each stay
    /// one segment. For example ConnpopupPlacementTl gives "connpopup_placement_tl", not
    /// "connpopup_placement_t_l", because a capital followed by a lowercase letter counts as one
    /// word.
    /// </summary>
    public const string ConnpopupPlacementTl = @"connpopup_placement_tl";

    public const string ConnpopupPlacementTc = @"connpopup_placement_tc";

    public const string ConnpopupPlacementTr = @"connpopup_placement_tr";

    public const string ConnpopupPlacementBl = @"connpopup_placement_bl";

    public const string ConnpopupPlacementBc = @"connpopup_placement_bc";

    public const string ConnpopupPlacementBr = @"connpopup_placement_br";

    /// <summary>
    /// ConnpopupTitle shares the connpopup_ prefix with the placement keys above, but it is a
    /// separate key and not part of the placement set.
    /// </summary>
    public const string ConnpopupTitle = @"connpopup_title";

    /// <summary>
    /// There are five placement_ keys, one per state name (disconnected, wearing, not wearing, in
    /// case, charging). NotWearing turns into the two segments not_wearing.
    /// </summary>
    public const string PlacementDisconnected = @"placement_disconnected";

    public const string PlacementWearing = @"placement_wearing";

    public const string PlacementNotWearing = @"placement_not_wearing";

    public const string PlacementInCase = @"placement_in_case";

    public const string PlacementCharging = @"placement_charging";

    /// <summary>
    /// The touchoption_ keys label touch options. The multi-word options Quickambientsound and
    /// Ambientsound stay joined, giving "touchoption_quickambientsound", while VolumeUp splits into
    /// "touchoption_volume_up".
    /// </summary>
    public const string TouchoptionVoice = @"touchoption_voice";

    public const string TouchoptionQuickambientsound = @"touchoption_quickambientsound";

    public const string TouchoptionVolume = @"touchoption_volume";

    public const string TouchoptionVolumeUp = @"touchoption_volume_up";

    public const string TouchoptionVolumeDown = @"touchoption_volume_down";

    public const string TouchoptionAmbientsound = @"touchoption_ambientsound";

    public const string TouchoptionSwitchNoisecontrols = @"touchoption_switch_noisecontrols";

    public const string TouchoptionSpotify = @"touchoption_spotify";

    public const string TouchoptionCustom = @"touchoption_custom";

    /// <summary>
    /// TouchoptionCustomPrefix and the three keys after it extend the touchoption_custom_ prefix
    /// with one more segment each, so all four values start with the same string as
    /// TouchoptionCustom.
    /// </summary>
    public const string TouchoptionCustomPrefix = @"touchoption_custom_prefix";

    public const string TouchoptionCustomTriggerEvent = @"touchoption_custom_trigger_event";

    public const string TouchoptionCustomTriggerHotkey = @"touchoption_custom_trigger_hotkey";

    public const string TouchoptionCustomExternalApp = @"touchoption_custom_external_app";

    /// <summary>
    /// The tray_ keys mostly come in opposing pairs (unlock/lock, enable/disable). Code that
    /// chooses one by a flag needs both members of the pair. TraySwitchNoise and TrayQuit have no
    /// partner.
    /// </summary>
    public const string TrayUnlockTouchpad = @"tray_unlock_touchpad";

    public const string TrayLockTouchpad = @"tray_lock_touchpad";

    public const string TrayEnableAmbientSound = @"tray_enable_ambient_sound";

    public const string TrayDisableAmbientSound = @"tray_disable_ambient_sound";

    public const string TrayEnableEq = @"tray_enable_eq";

    public const string TrayDisableEq = @"tray_disable_eq";

    public const string TrayEnableAnc = @"tray_enable_anc";

    public const string TrayDisableAnc = @"tray_disable_anc";

    public const string TraySwitchNoise = @"tray_switch_noise";

    public const string TrayQuit = @"tray_quit";

    /// <summary>
    /// ContinueButton has no feature prefix and maps plainly to "continue_button".
    /// </summary>
    public const string ContinueButton = @"continue_button";

    /// <summary>
    /// The three hotrec_ keys share one prefix. Their suffixes content, empty and note keep them
    /// apart.
    /// </summary>
    public const string HotrecContent = @"hotrec_content";

    public const string HotrecEmpty = @"hotrec_empty";

    public const string HotrecNote = @"hotrec_note";

    /// <summary>
    /// The hotkey_edit_ keys form their own family. Some of them add a second suffix, such as
    /// HotkeyEditInvalidDesc giving "hotkey_edit_invalid_desc", which puts a _desc key next to the
    /// key it belongs to.
    /// </summary>
    public const string HotkeyEditInvalid = @"hotkey_edit_invalid";

    public const string HotkeyEditInvalidDesc = @"hotkey_edit_invalid_desc";

    public const string HotkeyEditInvalidMod = @"hotkey_edit_invalid_mod";

    public const string HotkeyEditInvalidAction = @"hotkey_edit_invalid_action";

    public const string HotkeyEditInvalidActionDesc = @"hotkey_edit_invalid_action_desc";

    public const string HotkeyEditModifier = @"hotkey_edit_modifier";

    public const string HotkeyEditKeys = @"hotkey_edit_keys";

    public const string HotkeyEditAction = @"hotkey_edit_action";

    public const string HotkeyEditPreview = @"hotkey_edit_preview";

    /// <summary>
    /// The general hotkey_ keys follow. Some pairs differ only by a suffix: HotkeyAdd and
    /// HotkeyAddShort, HotkeyEdit and HotkeyEditLong. The short and long forms are separate keys,
    /// not variants of one.
    /// </summary>
    public const string HotkeyHeader = @"hotkey_header";

    public const string HotkeyAddShort = @"hotkey_add_short";

    public const string HotkeyAdd = @"hotkey_add";

    public const string HotkeyEmpty = @"hotkey_empty";

    public const string HotkeyEmptyDesc = @"hotkey_empty_desc";

    public const string HotkeyEdit = @"hotkey_edit";

    public const string HotkeyEditLong = @"hotkey_edit_long";

    public const string HotkeyDelete = @"hotkey_delete";

    /// <summary>
    /// The hotkey_add_error keys start with the plain error key. Context, duplicate and unknown are
    /// each added as one extra segment.
    /// </summary>
    public const string HotkeyAddError = @"hotkey_add_error";

    public const string HotkeyAddErrorContext = @"hotkey_add_error_context";

    public const string HotkeyAddErrorDuplicate = @"hotkey_add_error_duplicate";

    public const string HotkeyAddErrorUnknown = @"hotkey_add_error_unknown";

    /// <summary>
    /// The event_ keys run to EventConnect. Compound names split at every capital, so
    /// EventAncSwitchSensitivity gives "event_anc_switch_sensitivity".
    /// </summary>
    public const string EventNone = @"event_none";

    public const string EventAmbientToggle = @"event_ambient_toggle";

    public const string EventAmbientVolumeUp = @"event_ambient_volume_up";

    public const string EventAmbientVolumeDown = @"event_ambient_volume_down";

    public const string EventEqToggle = @"event_eq_toggle";

    public const string EventEqSwitch = @"event_eq_switch";

    public const string EventAncToggle = @"event_anc_toggle";

    public const string EventAncSwitchSensitivity = @"event_anc_switch_sensitivity";

    public const string EventNcSwitchOne = @"event_nc_switch_one";

    public const string EventTouchLockToggle = @"event_touch_lock_toggle";

    public const string EventDoubleEdgeTouchToggle = @"event_double_edge_touch_toggle";

    public const string EventConversationToggle = @"event_conversation_toggle";

    public const string EventStartStopFind = @"event_start_stop_find";

    public const string EventStartFind = @"event_start_find";

    public const string EventStopFind = @"event_stop_find";

    /// <summary>
    /// The value keeps the spelling of the member name, "event_paring_mode". A lookup that writes
    /// the literal by hand must use that spelling exactly, or it will not match this key.
    /// </summary>
    public const string EventParingMode = @"event_paring_mode";

    public const string EventMediaPlay = @"event_media_play";

    public const string EventMediaPause = @"event_media_pause";

    public const string EventMediaPlayPause = @"event_media_play_pause";

    public const string EventManagerVisible = @"event_manager_visible";

    public const string EventDisplayBatteryPopup = @"event_display_battery_popup";

    public const string EventConnect = @"event_connect";

    /// <summary>
    /// The welcome_ keys. WelcomeTextblockP1 shows that a letter followed by a digit stays in one
    /// segment: "welcome_textblock_p1".
    /// </summary>
    public const string WelcomeTextblockHeader = @"welcome_textblock_header";

    public const string WelcomeRegister = @"welcome_register";

    public const string WelcomeRegisterDesc = @"welcome_register_desc";

    public const string WelcomeTextblockP1 = @"welcome_textblock_p1";

    public const string WelcomeAndroidHintTitle = @"welcome_android_hint_title";

    public const string WelcomeAndroidHint = @"welcome_android_hint";

    /// <summary>
    /// The mainpage_ keys. Each suffix is one or two words, split at capitals: FindMyEarbuds gives
    /// "find_my_earbuds".
    /// </summary>
    public const string MainpageHeader = @"mainpage_header";

    public const string MainpageCorruptData = @"mainpage_corrupt_data";

    public const string MainpageFitTest = @"mainpage_fit_test";

    public const string MainpageFindMyEarbuds = @"mainpage_find_my_earbuds";

    public const string MainpageTouchpad = @"mainpage_touchpad";

    public const string MainpageAmbientSound = @"mainpage_ambient_sound";

    public const string MainpageNoise = @"mainpage_noise";

    public const string MainpageEqualizer = @"mainpage_equalizer";

    public const string MainpageAdvanced = @"mainpage_advanced";

    public const string MainpageSystem = @"mainpage_system";

    /// <summary>
    /// The devsel_ keys. DevselNodevices keeps "nodevices" joined, and DevselNodevicesTitle adds
    /// _title after that joined word.
    /// </summary>
    public const string DevselHeader = @"devsel_header";

    public const string DevselManualPairTitle = @"devsel_manual_pair_title";

    public const string DevselManualPairDescription = @"devsel_manual_pair_description";

    public const string DevselManualPair = @"devsel_manual_pair";

    public const string DevselNodevices = @"devsel_nodevices";

    public const string DevselNodevicesTitle = @"devsel_nodevices_title";

    public const string DevselInvalidSelection = @"devsel_invalid_selection";

    public const string DevselWinrtTitle = @"devsel_winrt_title";

    public const string DevselWinrt = @"devsel_winrt";

    /// <summary>
    /// The devices_ keys. Several come in base and long form pairs, such as DevicesNew and
    /// DevicesNewLong, and DevicesSettingsLink has a matching _desc key.
    /// </summary>
    public const string DevicesHeader = @"devices_header";

    public const string DevicesNew = @"devices_new";

    public const string DevicesNewLong = @"devices_new_long";

    public const string DevicesSelectInactive = @"devices_select_inactive";

    public const string DevicesSelectActive = @"devices_select_active";

    public const string DevicesDelete = @"devices_delete";

    public const string DevicesDeleteLong = @"devices_delete_long";

    public const string DevicesDeleteConfirmation = @"devices_delete_confirmation";

    public const string DevicesSettingsLink = @"devices_settings_link";

    public const string DevicesSettingsLinkDesc = @"devices_settings_link_desc";

    /// <summary>
    /// The touchpad_gesture_ keys come in pairs: each gesture key is followed by the same key with
    /// a _desc suffix. For example TouchpadGestureHold is followed by TouchpadGestureHoldDesc,
    /// "touchpad_gesture_hold_desc".
    /// </summary>
    public const string TouchpadGestureHeader = @"touchpad_gesture_header";

    public const string TouchpadGestureSingle = @"touchpad_gesture_single";

    public const string TouchpadGestureSingleDesc = @"touchpad_gesture_single_desc";

    public const string TouchpadGestureDouble = @"touchpad_gesture_double";

    public const string TouchpadGestureDoubleDesc = @"touchpad_gesture_double_desc";

    public const string TouchpadGestureTriple = @"touchpad_gesture_triple";

    public const string TouchpadGestureTripleDesc = @"touchpad_gesture_triple_desc";

    public const string TouchpadGestureHold = @"touchpad_gesture_hold";

    public const string TouchpadGestureHoldDesc = @"touchpad_gesture_hold_desc";

    public const string TouchpadGestureDoubleForCall = @"touchpad_gesture_double_for_call";

    public const string TouchpadGestureDoubleForCallDesc = @"touchpad_gesture_double_for_call_desc";

    public const string TouchpadGestureHoldForCall = @"touchpad_gesture_hold_for_call";

    public const string TouchpadGestureHoldForCallDesc = @"touchpad_gesture_hold_for_call_desc";

    /// <summary>
    /// The general touchpad_ keys. Unlike the gesture group above, their descriptions use the
    /// longer suffix _description, as in TouchpadGesturesDescription. Check which suffix a group
    /// uses before adding a key to it.
    /// </summary>
    public const string TouchpadHeader = @"touchpad_header";

    public const string TouchpadLock = @"touchpad_lock";

    public const string TouchpadLeftAction = @"touchpad_left_action";

    public const string TouchpadRightAction = @"touchpad_right_action";

    public const string TouchpadDefaultAction = @"touchpad_default_action";

    public const string TouchpadGestures = @"touchpad_gestures";

    public const string TouchpadGesturesDescription = @"touchpad_gestures_description";

    public const string TouchpadDoubleTapVolume = @"touchpad_double_tap_volume";

    public const string TouchpadDoubleTapVolumeDescription = @"touchpad_double_tap_volume_description";

    public const string TouchpadNoiseControlMode = @"touchpad_noise_control_mode";

    /// <summary>
    /// The trailing L and R become one-letter segments, "touchpad_noise_control_mode_l" and "_r".
    /// The three AncAmb, AncOff and AmbOff keys below add two segments each.
    /// </summary>
    public const string TouchpadNoiseControlModeL = @"touchpad_noise_control_mode_l";

    public const string TouchpadNoiseControlModeR = @"touchpad_noise_control_mode_r";

    public const string TouchpadNoiseControlModeDesc = @"touchpad_noise_control_mode_desc";

    public const string TouchpadNoiseControlModeAncAmb = @"touchpad_noise_control_mode_anc_amb";

    public const string TouchpadNoiseControlModeAncOff = @"touchpad_noise_control_mode_anc_off";

    public const string TouchpadNoiseControlModeAmbOff = @"touchpad_noise_control_mode_amb_off";

    /// <summary>
    /// The cact_ keys are used as they stand. Their suffixes such as function_param and path_param
    /// split at capitals like every other name in this class.
    /// </summary>
    public const string CactHeader = @"cact_header";

    public const string CactExternalAppDialogTitle = @"cact_external_app_dialog_title";

    public const string CactAction = @"cact_action";

    public const string CactFunctionParam = @"cact_function_param";

    public const string CactHotkeyParam = @"cact_hotkey_param";

    public const string CactPathParam = @"cact_path_param";

    public const string CactNoticeContentP1 = @"cact_notice_content_p1";

    public const string CactNoticeContentP2 = @"cact_notice_content_p2";

    /// <summary>
    /// The system_ keys run to SystemAdcCurrent. Most items are followed by a Desc partner, for
    /// example SystemSelftest and SystemSelftestDesc.
    /// </summary>
    public const string SystemOverviewHeader = @"system_overview_header";

    public const string SystemHeader = @"system_header";

    public const string SystemSelftest = @"system_selftest";

    public const string SystemSelftestDesc = @"system_selftest_desc";

    public const string SystemFactoryReset = @"system_factory_reset";

    public const string SystemFactoryResetDesc = @"system_factory_reset_desc";

    public const string SystemPairingMode = @"system_pairing_mode";

    public const string SystemPairingModeDesc = @"system_pairing_mode_desc";

    public const string SystemTraceCoreDump = @"system_trace_core_dump";

    public const string SystemTraceCoreDumpDesc = @"system_trace_core_dump_desc";

    public const string SystemHiddenAtMode = @"system_hidden_at_mode";

    public const string SystemHiddenAtModeDesc = @"system_hidden_at_mode_desc";

    public const string SystemInfo = @"system_info";

    public const string SystemInfoDesc = @"system_info_desc";

    public const string SystemFlasher = @"system_flasher";

    public const string SystemFlasherDesc = @"system_flasher_desc";

    public const string SystemSpatial = @"system_spatial";

    public const string SystemSpatialDesc = @"system_spatial_desc";

    public const string SystemUsageReports = @"system_usage_reports";

    public const string SystemUsageReportsDesc = @"system_usage_reports_desc";

    public const string SystemBatteryStatistics = @"system_battery_statistics";

    public const string SystemBatteryStatisticsDesc = @"system_battery_statistics_desc";

    public const string SystemBatteryTypeUnknown = @"system_battery_type_unknown";

    public const string SystemWaitingForDevice = @"system_waiting_for_device";

    public const string SystemNoResponse = @"system_no_response";

    /// <summary>
    /// These keys keep abbreviations joined: SystemHwver gives "system_hwver" and SystemBtaddr
    /// gives "system_btaddr". SystemBtaddrTemplate extends that joined word with _template.
    /// </summary>
    public const string SystemHwver = @"system_hwver";

    public const string SystemSwver = @"system_swver";

    public const string SystemCradleSwver = @"system_cradle_swver";

    public const string SystemCradleSerial = @"system_cradle_serial";

    public const string SystemTouchver = @"system_touchver";

    public const string SystemProtover = @"system_protover";

    public const string SystemBtaddr = @"system_btaddr";

    public const string SystemBtaddrTemplate = @"system_btaddr_template";

    public const string SystemSerial = @"system_serial";

    public const string SystemBuildInfo = @"system_build_info";

    public const string SystemBatteryType = @"system_battery_type";

    public const string SystemSku = @"system_sku";

    public const string SystemProximity = @"system_proximity";

    public const string SystemThermo = @"system_thermo";

    public const string SystemHall = @"system_hall";

    public const string SystemAccel = @"system_accel";

    public const string SystemAdcSoc = @"system_adc_soc";

    public const string SystemAdcVoltage = @"system_adc_voltage";

    public const string SystemAdcCurrent = @"system_adc_current";

    /// <summary>
    /// The selftest_ keys pair a short form with a long one: pass and pass_long, fail and
    /// fail_long.
    /// </summary>
    public const string SelftestHeader = @"selftest_header";

    public const string SelftestPass = @"selftest_pass";

    public const string SelftestFail = @"selftest_fail";

    public const string SelftestPassLong = @"selftest_pass_long";

    public const string SelftestFailLong = @"selftest_fail_long";

    /// <summary>
    /// The coredump_ keys. Most of them carry a second prefix, dl_, so a name like
    /// CoredumpDlSaveFailTitle gives "coredump_dl_save_fail_title".
    /// </summary>
    public const string CoredumpHeader = @"coredump_header";

    public const string CoredumpDlProgressPrepare = @"coredump_dl_progress_prepare";

    public const string CoredumpDlProgressFinished = @"coredump_dl_progress_finished";

    public const string CoredumpDlTraceProgress = @"coredump_dl_trace_progress";

    public const string CoredumpDlCoreProgress = @"coredump_dl_core_progress";

    public const string CoredumpDlProgressSize = @"coredump_dl_progress_size";

    public const string CoredumpDlNote = @"coredump_dl_note";

    public const string CoredumpDlSaveFailTitle = @"coredump_dl_save_fail_title";

    public const string CoredumpDlSaveFail = @"coredump_dl_save_fail";

    public const string CoredumpDlSaveSuccessTitle = @"coredump_dl_save_success_title";

    public const string CoredumpDlSaveSuccess = @"coredump_dl_save_success";

    public const string CoredumpDlSaveDialogTitle = @"coredump_dl_save_dialog_title";

    /// <summary>
    /// The hidden_mode_ keys. Target L and R descriptions follow the rule for single-letter
    /// segments: "hidden_mode_target_l_desc".
    /// </summary>
    public const string HiddenModeWarning = @"hidden_mode_warning";

    public const string HiddenModeWarningDesc = @"hidden_mode_warning_desc";

    public const string HiddenModeTarget = @"hidden_mode_target";

    public const string HiddenModeTargetLDesc = @"hidden_mode_target_l_desc";

    public const string HiddenModeTargetRDesc = @"hidden_mode_target_r_desc";

    public const string HiddenModeInputWrongLength = @"hidden_mode_input_wrong_length";

    public const string HiddenModeUartOnConfirm = @"hidden_mode_uart_on_confirm";

    public const string HiddenModeUartOffConfirm = @"hidden_mode_uart_off_confirm";

    public const string HiddenModeUart = @"hidden_mode_uart";

    public const string HiddenModeUartDesc = @"hidden_mode_uart_desc";

    public const string HiddenModePower = @"hidden_mode_power";

    public const string HiddenModePowerDesc = @"hidden_mode_power_desc";

    public const string HiddenModeSerialChange = @"hidden_mode_serial_change";

    public const string HiddenModeSerialChangeDesc = @"hidden_mode_serial_change_desc";

    public const string HiddenModeDidChange = @"hidden_mode_did_change";

    public const string HiddenModeDidChangeDesc = @"hidden_mode_did_change_desc";

    public const string HiddenModeSkuChange = @"hidden_mode_sku_change";

    public const string HiddenModeSkuChangeDesc = @"hidden_mode_sku_change_desc";

    /// <summary>
    /// This key contains addr, but the description on the next line is
    /// "hidden_mode_bt_peer_change_desc" without it. The local-address pair below has the same
    /// shape, so neither description can be formed by adding _desc to its partner's value.
    /// </summary>
    public const string HiddenModeBtPeerAddrChange = @"hidden_mode_bt_peer_addr_change";

    public const string HiddenModeBtPeerChangeDesc = @"hidden_mode_bt_peer_change_desc";

    public const string HiddenModeBtLocalAddrChange = @"hidden_mode_bt_local_addr_change";

    public const string HiddenModeBtLocalChangeDesc = @"hidden_mode_bt_local_change_desc";

    public const string HiddenModeTerminal = @"hidden_mode_terminal";

    public const string HiddenModeTerminalDesc = @"hidden_mode_terminal_desc";

    /// <summary>
    /// The power_menu_ keys: one hint plus three action keys.
    /// </summary>
    public const string PowerMenuHint = @"power_menu_hint";

    public const string PowerMenuReboot = @"power_menu_reboot";

    public const string PowerMenuShutdown = @"power_menu_shutdown";

    public const string PowerMenuSleep = @"power_menu_sleep";

    /// <summary>
    /// The at_terminal_ keys. AtTerminalCmdIdInvalid adds _invalid to the cmd_id key on the line
    /// above.
    /// </summary>
    public const string AtTerminalCmdId = @"at_terminal_cmd_id";

    public const string AtTerminalCmdParam = @"at_terminal_cmd_param";

    public const string AtTerminalCmdIdInvalid = @"at_terminal_cmd_id_invalid";

    public const string AtTerminalOutput = @"at_terminal_output";

    public const string AtTerminalSend = @"at_terminal_send";

    /// <summary>
    /// The usage_reports_ keys, followed by a unit key and three metering_ keys. MeteringA2dpTime
    /// keeps the digit inside its word, giving "metering_a2dp_time".
    /// </summary>
    public const string UsageReportsHeader = @"usage_reports_header";

    public const string UsageReportsHint = @"usage_reports_hint";

    public const string UsageReportsUsage = @"usage_reports_usage";

    public const string UsageReportsMetering = @"usage_reports_metering";

    public const string MilliampHoursUnit = @"milliamp_hours_unit";

    public const string MeteringTotalBattCapacity = @"metering_total_batt_capacity";

    public const string MeteringA2dpTime = @"metering_a2dp_time";

    public const string MeteringEscoTime = @"metering_esco_time";

    /// <summary>
    /// The batt_hist_ keys run to BattHistToolsTip. In the time-span keys a digit after a word
    /// becomes its own segment: BattHistLast6Hours gives "batt_hist_last_6_hours". Compare A2dp
    /// above, where the digit stays in the word, so the value cannot be worked out from the name
    /// alone.
    /// </summary>
    public const string BattHistHint = @"batt_hist_hint";

    public const string BattHistNoDataTitle = @"batt_hist_no_data_title";

    public const string BattHistNoData = @"batt_hist_no_data";

    public const string BattHistYAxis = @"batt_hist_y_axis";

    public const string BattHistLastHour = @"batt_hist_last_hour";

    public const string BattHistLast6Hours = @"batt_hist_last_6_hours";

    public const string BattHistLast12Hours = @"batt_hist_last_12_hours";

    public const string BattHistLast24Hours = @"batt_hist_last_24_hours";

    public const string BattHistLast3Days = @"batt_hist_last_3_days";

    public const string BattHistLast7Days = @"batt_hist_last_7_days";

    /// <summary>
    /// The overlay keys share batt_hist_overlay_. BattHistOverlayLegend belongs to the same prefix,
    /// but BattHistShowLegend further down does not.
    /// </summary>
    public const string BattHistOverlayNone = @"batt_hist_overlay_none";

    public const string BattHistOverlayNoiseControls = @"batt_hist_overlay_noise_controls";

    public const string BattHistOverlayWearing = @"batt_hist_overlay_wearing";

    public const string BattHistOverlayHostDevice = @"batt_hist_overlay_host_device";

    public const string BattHistOverlayLegend = @"batt_hist_overlay_legend";

    public const string BattHistToolsPanAndZoom = @"batt_hist_tools_pan_and_zoom";

    public const string BattHistToolsMeasureTime = @"batt_hist_tools_measure_time";

    public const string BattHistToolsMeasureBattery = @"batt_hist_tools_measure_battery";

    public const string BattHistShowLegend = @"batt_hist_show_legend";

    public const string BattHistMeasureDifferenceDisplay = @"batt_hist_measure_difference_display";

    public const string BattHistMeasureTimespanDisplay = @"batt_hist_measure_timespan_display";

    public const string BattHistMeasureTimespanUnitLong = @"batt_hist_measure_timespan_unit_long";

    /// <summary>
    /// The tip keys pair a _title key with its body key, such as BattHistControlTipTitle with
    /// BattHistControlTip. BattHistTimeSpanTipTitle has no body key shown next to it.
    /// </summary>
    public const string BattHistTimeSpanTipTitle = @"batt_hist_time_span_tip_title";

    public const string BattHistControlTipTitle = @"batt_hist_control_tip_title";

    public const string BattHistControlTip = @"batt_hist_control_tip";

    public const string BattHistOverlayTipTitle = @"batt_hist_overlay_tip_title";

    public const string BattHistOverlayTip = @"batt_hist_overlay_tip";

    public const string BattHistToolsTipTitle = @"batt_hist_tools_tip_title";

    public const string BattHistToolsTip = @"batt_hist_tools_tip";

    /// <summary>
    /// The settings_ keys run to SettingsCrowdCrashreportDescription. Descriptions here use
    /// _description, so SettingsDarkmode pairs with "settings_darkmode_description" and not a _desc
    /// form.
    /// </summary>
    public const string SettingsHeader = @"settings_header";

    public const string SettingsSaveFailNoAccess = @"settings_save_fail_no_access";

    public const string SettingsAppearance = @"settings_appearance";

    public const string SettingsDarkmode = @"settings_darkmode";

    public const string SettingsDarkmodeDescription = @"settings_darkmode_description";

    public const string SettingsBlurstrength = @"settings_blurstrength";

    public const string SettingsBlurstrengthDescription = @"settings_blurstrength_description";

    public const string SettingsAccent = @"settings_accent";

    public const string SettingsAccentDescription = @"settings_accent_description";

    public const string SettingsTransitions = @"settings_transitions";

    public const string SettingsTransitionsDescription = @"settings_transitions_description";

    public const string SettingsLocalizationDisable = @"settings_localization_disable";

    public const string SettingsLocalizationDescription = @"settings_localization_description";

    public const string SettingsMinimizeTray = @"settings_minimize_tray";

    public const string SettingsMinimizeTrayDescription = @"settings_minimize_tray_description";

    public const string SettingsRealisticEarbudIcons = @"settings_realistic_earbud_icons";

    public const string SettingsRealisticEarbudIconsDescription = @"settings_realistic_earbud_icons_description";

    public const string SettingsColorOverride = @"settings_color_override";

    public const string SettingsColorOverrideDescription = @"settings_color_override_description";

    public const string SettingsNavSidebar = @"settings_nav_sidebar";

    public const string SettingsNavSidebarDescription = @"settings_nav_sidebar_description";

    public const string SettingsTraySettings = @"settings_tray_settings";

    /// <summary>
    /// The settings_dyn_tray_mode keys: a label, its description, and three options (off,
    /// battery_min, battery_avg), each one more segment on the shared prefix.
    /// </summary>
    public const string SettingsDynTrayMode = @"settings_dyn_tray_mode";

    public const string SettingsDynTrayModeDescription = @"settings_dyn_tray_mode_description";

    public const string SettingsDynTrayModeOff = @"settings_dyn_tray_mode_off";

    public const string SettingsDynTrayModeBatteryMin = @"settings_dyn_tray_mode_battery_min";

    public const string SettingsDynTrayModeBatteryAvg = @"settings_dyn_tray_mode_battery_avg";

    public const string SettingsAutostart = @"settings_autostart";

    public const string SettingsAutostartDescription = @"settings_autostart_description";

    public const string SettingsAutostartPermission = @"settings_autostart_permission";

    public const string SettingsConnpopup = @"settings_connpopup";

    public const string SettingsDevmode = @"settings_devmode";

    public const string SettingsDevmodeDescription = @"settings_devmode_description";

    public const string SettingsCrowdsourcing = @"settings_crowdsourcing";

    /// <summary>
    /// settings_cpopup_ and settings_crowd_ are shorter prefixes than the connpopup_ keys above. A
    /// lookup has to use each prefix exactly as written.
    /// </summary>
    public const string SettingsCpopupHeader = @"settings_cpopup_header";

    public const string SettingsCpopupEnable = @"settings_cpopup_enable";

    public const string SettingsCpopupEnableDescription = @"settings_cpopup_enable_description";

    public const string SettingsCpopupCompact = @"settings_cpopup_compact";

    public const string SettingsCpopupCompactDescription = @"settings_cpopup_compact_description";

    public const string SettingsCpopupPosition = @"settings_cpopup_position";

    public const string SettingsCpopupPositionDescription = @"settings_cpopup_position_description";

    public const string SettingsCpopupDemo = @"settings_cpopup_demo";

    public const string SettingsCrowdHeader = @"settings_crowd_header";

    public const string SettingsCrowdAllow = @"settings_crowd_allow";

    public const string SettingsCrowdAllowDescription = @"settings_crowd_allow_description";

    public const string SettingsCrowdCrashreport = @"settings_crowd_crashreport";

    public const string SettingsCrowdCrashreportDescription = @"settings_crowd_crashreport_description";

    /// <summary>
    /// The factory_ keys: a header, a confirmation, and an error title and body.
    /// </summary>
    public const string FactoryHeader = @"factory_header";

    public const string FactoryConfirmation = @"factory_confirmation";

    public const string FactoryErrorTitle = @"factory_error_title";

    public const string FactoryError = @"factory_error";

    /// <summary>
    /// The fmg_ keys. The three warning keys end in both, left and right, matching the shared Left,
    /// Right and Both words at the top.
    /// </summary>
    public const string FmgWarningBoth = @"fmg_warning_both";

    public const string FmgWarningLeft = @"fmg_warning_left";

    public const string FmgWarningRight = @"fmg_warning_right";

    public const string FmgHeader = @"fmg_header";

    public const string FmgSmartThingsFindManage = @"fmg_smart_things_find_manage";

    public const string FmgSmartThingsFindManageDesc = @"fmg_smart_things_find_manage_desc";

    public const string FmgSmartThingsFindOpen = @"fmg_smart_things_find_open";

    public const string FmgSmartThingsFindOpenDesc = @"fmg_smart_things_find_open_desc";

    /// <summary>
    /// This group and its fmg_ managing keys above use a three-word prefix, so each value starts
    /// with three underscore-separated segments before its own suffix.
    /// </summary>
    public const string SmartThingsFind = @"smart_things_find";

    public const string SmartThingsFindClear = @"smart_things_find_clear";

    public const string SmartThingsFindClearDesc = @"smart_things_find_clear_desc";

    public const string SmartThingsFindIv = @"smart_things_find_iv";

    public const string SmartThingsFindSecretKey = @"smart_things_find_secret_key";

    public const string SmartThingsFindRegion = @"smart_things_find_region";

    public const string SmartThingsFindFmmToken = @"smart_things_find_fmm_token";

    public const string SmartThingsFindNoLink = @"smart_things_find_no_link";

    public const string SmartThingsFindWriteFail = @"smart_things_find_write_fail";

    public const string SmartThingsFindWriteOk = @"smart_things_find_write_ok";

    public const string SmartThingsFindWriteOkDesc = @"smart_things_find_write_ok_desc";

    /// <summary>
    /// The gft_ keys, kept as written: warning, desc, bad, good and fail.
    /// </summary>
    public const string GftWarning = @"gft_warning";

    public const string GftDesc = @"gft_desc";

    public const string GftBad = @"gft_bad";

    public const string GftGood = @"gft_good";

    public const string GftFail = @"gft_fail";

    /// <summary>
    /// The eq_ keys. The stereo balance keys add value and neutral as extra segments, and the last
    /// five eq_ keys each have a one-word suffix.
    /// </summary>
    public const string EqHeader = @"eq_header";

    public const string EqEnable = @"eq_enable";

    public const string EqEnableDescription = @"eq_enable_description";

    public const string EqPreset = @"eq_preset";

    public const string EqStereoBalance = @"eq_stereo_balance";

    public const string EqStereoBalanceValue = @"eq_stereo_balance_value";

    public const string EqStereoBalanceNeutral = @"eq_stereo_balance_neutral";

    public const string EqBass = @"eq_bass";

    public const string EqSoft = @"eq_soft";

    public const string EqDynamic = @"eq_dynamic";

    public const string EqClear = @"eq_clear";

    public const string EqTreble = @"eq_treble";

    /// <summary>
    /// The nc_ keys. The nc_as_ keys from NcAsHeader onward form a nested prefix, and the custom
    /// tone and volume keys extend it again.
    /// </summary>
    public const string NcHeader = @"nc_header";

    public const string NcAsAncDescription = @"nc_as_anc_description";

    public const string NcOneEarbud = @"nc_one_earbud";

    public const string NcOneEarbudDescription = @"nc_one_earbud_description";

    public const string NcAncLevel = @"nc_anc_level";

    public const string NcAncLevelDescription = @"nc_anc_level_description";

    public const string NcAmbient = @"nc_ambient";

    public const string NcAmbientDescription = @"nc_ambient_description";

    public const string NcVoicedetect = @"nc_voicedetect";

    public const string NcVoicedetectDescription = @"nc_voicedetect_description";

    public const string NcVoicedetectTimeout = @"nc_voicedetect_timeout";

    public const string NcVoicedetectTimeoutDescription = @"nc_voicedetect_timeout_description";

    public const string NcVoicedetectTimeoutItem = @"nc_voicedetect_timeout_item";

    public const string NcAsHeader = @"nc_as_header";

    public const string NcAsCustom = @"nc_as_custom";

    public const string NcAsCustomDescription = @"nc_as_custom_description";

    public const string NcAsCustomVolumeL = @"nc_as_custom_volume_l";

    public const string NcAsCustomVolumeR = @"nc_as_custom_volume_r";

    public const string NcAsCustomTone = @"nc_as_custom_tone";

    public const string NcAsCustomToneClear = @"nc_as_custom_tone_clear";

    public const string NcAsCustomToneSoft = @"nc_as_custom_tone_soft";

    public const string NcAsCustomToneNeutral = @"nc_as_custom_tone_neutral";

    public const string NcAsCustomVolNormal = @"nc_as_custom_vol_normal";

    /// <summary>
    /// The as_ keys. The five as_scale_ keys go from very_low to extraloud, and Extraloud stays one
    /// word.
    /// </summary>
    public const string AsHeader = @"as_header";

    public const string AsHeaderDescription = @"as_header_description";

    public const string AsEnable = @"as_enable";

    public const string AsVolume = @"as_volume";

    public const string AsVoicefocus = @"as_voicefocus";

    public const string AsVoicefocusDescription = @"as_voicefocus_description";

    public const string AsExtrahigh = @"as_extrahigh";

    public const string AsExtrahighDescription = @"as_extrahigh_description";

    public const string AsScaleVeryLow = @"as_scale_very_low";

    public const string AsScaleLow = @"as_scale_low";

    public const string AsScaleModerate = @"as_scale_moderate";

    public const string AsScaleHigh = @"as_scale_high";

    public const string AsScaleExtraloud = @"as_scale_extraloud";

    /// <summary>
    /// The adv_ keys mostly pair a key with a _desc partner, such as AdvSeamless and
    /// AdvSeamlessDesc.
    /// </summary>
    public const string AdvHeader = @"adv_header";

    public const string AdvSeamless = @"adv_seamless";

    public const string AdvSeamlessDesc = @"adv_seamless_desc";

    public const string AdvPausePlayback = @"adv_pause_playback";

    public const string AdvPausePlaybackDesc = @"adv_pause_playback_desc";

    public const string AdvResumePlayback = @"adv_resume_playback";

    public const string AdvResumePlaybackDesc = @"adv_resume_playback_desc";

    public const string AdvSidetone = @"adv_sidetone";

    public const string AdvSidetoneDesc = @"adv_sidetone_desc";

    public const string AdvCallpath = @"adv_callpath";

    public const string AdvCallpathDesc = @"adv_callpath_desc";

    public const string AdvExtraClearCall = @"adv_extra_clear_call";

    public const string AdvExtraClearCallDesc = @"adv_extra_clear_call_desc";

    public const string AdvPassthrough = @"adv_passthrough";

    public const string AdvPassthroughDesc = @"adv_passthrough_desc";

    public const string AdvHotkey = @"adv_hotkey";

    public const string AdvHotkeyDesc = @"adv_hotkey_desc";

    public const string AdvBixbyRemap = @"adv_bixby_remap";

    public const string AdvBixbyRemapDesc = @"adv_bixby_remap_desc";

    /// <summary>
    /// These remap keys pair enable, lang and action with _desc partners, and a single note key
    /// closes the group.
    /// </summary>
    public const string BixbyRemapEnable = @"bixby_remap_enable";

    public const string BixbyRemapEnableDesc = @"bixby_remap_enable_desc";

    public const string BixbyRemapLang = @"bixby_remap_lang";

    public const string BixbyRemapLangDesc = @"bixby_remap_lang_desc";

    public const string BixbyRemapAction = @"bixby_remap_action";

    public const string BixbyRemapActionDesc = @"bixby_remap_action_desc";

    public const string BixbyRemapNote = @"bixby_remap_note";

    /// <summary>
    /// The credits_ keys, one word after the prefix each.
    /// </summary>
    public const string CreditsHeader = @"credits_header";

    public const string CreditsDeveloper = @"credits_developer";

    public const string CreditsLicense = @"credits_license";

    public const string CreditsVersion = @"credits_version";

    public const string CreditsContributor = @"credits_contributor";

    public const string CreditsTranslator = @"credits_translator";

    public const string CreditsSponsor = @"credits_sponsor";

    public const string CreditsKofi = @"credits_kofi";

    public const string CreditsGithub = @"credits_github";

    /// <summary>
    /// Connlost alone gives "connlost". The keys after it add one or two segments to that value,
    /// for example ConnlostTroubleshootTitle.
    /// </summary>
    public const string Connlost = @"connlost";

    public const string ConnlostHeader = @"connlost_header";

    public const string ConnlostConnect = @"connlost_connect";

    public const string ConnlostConnecting = @"connlost_connecting";

    public const string ConnlostTroubleshoot = @"connlost_troubleshoot";

    public const string ConnlostTroubleshootTitle = @"connlost_troubleshoot_title";

    public const string ConnlostTroubleshootContent = @"connlost_troubleshoot_content";

    public const string ConnlostDisconnected = @"connlost_disconnected";

    public const string PairingmodeDone = @"pairingmode_done";

    /// <summary>
    /// The fw_ keys run to FwFailControlTimeout. The fw_select_ keys come in base and _short pairs,
    /// for example FwSelectInstall and FwSelectInstallShort.
    /// </summary>
    public const string FwDisclaimer = @"fw_disclaimer";

    public const string FwDisclaimerDesc = @"fw_disclaimer_desc";

    public const string FwSelectHeader = @"fw_select_header";

    public const string FwSelectDowngrade = @"fw_select_downgrade";

    public const string FwSelectDowngradeDesc = @"fw_select_downgrade_desc";

    public const string FwSelectInstall = @"fw_select_install";

    public const string FwSelectInstallShort = @"fw_select_install_short";

    public const string FwSelectFromDisk = @"fw_select_from_disk";

    public const string FwSelectFromDiskShort = @"fw_select_from_disk_short";

    public const string FwSelectRefresh = @"fw_select_refresh";

    public const string FwSelectUnsupportedSelection = @"fw_select_unsupported_selection";

    public const string FwSelectDownloading = @"fw_select_downloading";

    public const string FwSelectNetError = @"fw_select_net_error";

    public const string FwSelectNetIndexError = @"fw_select_net_index_error";

    public const string FwSelectHttpError = @"fw_select_http_error";

    public const string FwSelectUnknownBuild = @"fw_select_unknown_build";

    public const string FwSelectNoResultsShort = @"fw_select_no_results_short";

    public const string FwSelectVerifyFail = @"fw_select_verify_fail";

    public const string FwSelectVerifyModelMismatchFail = @"fw_select_verify_model_mismatch_fail";

    public const string FwSelectConfirm = @"fw_select_confirm";

    public const string FwSelectConfirmDesc = @"fw_select_confirm_desc";

    /// <summary>
    /// The fw_upload_progress_ keys. The stats keys add a third level, as in
    /// "fw_upload_progress_stats_mtu".
    /// </summary>
    public const string FwUploadHeader = @"fw_upload_header";

    public const string FwUploadProgressSession = @"fw_upload_progress_session";

    public const string FwUploadProgressPrepare = @"fw_upload_progress_prepare";

    public const string FwUploadProgressFinished = @"fw_upload_progress_finished";

    public const string FwUploadProgressFinishedDesc = @"fw_upload_progress_finished_desc";

    public const string FwUploadProgressError = @"fw_upload_progress_error";

    public const string FwUploadProgress = @"fw_upload_progress";

    public const string FwUploadProgressSize = @"fw_upload_progress_size";

    public const string FwUploadProgressStatsMtu = @"fw_upload_progress_stats_mtu";

    public const string FwUploadProgressStatsOffset = @"fw_upload_progress_stats_offset";

    public const string FwUploadProgressStatsSegment = @"fw_upload_progress_stats_segment";

    /// <summary>
    /// The fw_fail_ keys, one per failure name. FwFailLowbattery keeps "lowbattery" joined.
    /// </summary>
    public const string FwFailNoMagic = @"fw_fail_no_magic";

    public const string FwFailSizeNull = @"fw_fail_size_null";

    public const string FwFailNoSegments = @"fw_fail_no_segments";

    public const string FwFailUnknown = @"fw_fail_unknown";

    public const string FwFailConnection = @"fw_fail_connection";

    public const string FwFailSession = @"fw_fail_session";

    public const string FwFailCopy = @"fw_fail_copy";

    public const string FwFailVerify = @"fw_fail_verify";

    public const string FwFailConnectionPrecheck = @"fw_fail_connection_precheck";

    public const string FwFailPending = @"fw_fail_pending";

    public const string FwFailLowbattery = @"fw_fail_lowbattery";

    public const string FwFailSessionTimeout = @"fw_fail_session_timeout";

    public const string FwFailControlTimeout = @"fw_fail_control_timeout";

    /// <summary>
    /// The spatial_ keys. SpatialDumpRpy keeps its abbreviation as one lowercase segment, "rpy".
    /// </summary>
    public const string SpatialHeader = @"spatial_header";

    public const string SpatialDumpQuaternion = @"spatial_dump_quaternion";

    public const string SpatialDumpRpy = @"spatial_dump_rpy";

    /// <summary>
    /// The window_ keys: open, minimize and close.
    /// </summary>
    public const string WindowOpen = @"window_open";

    public const string WindowMinimize = @"window_minimize";

    public const string WindowClose = @"window_close";

    /// <summary>
    /// The budsapp_ keys. The paragraph keys P1 to P3 each keep letter and digit together, giving
    /// "budsapp_text_p1".
    /// </summary>
    public const string BudsappHeader = @"budsapp_header";

    public const string BudsappTextP1 = @"budsapp_text_p1";

    public const string BudsappTextP2 = @"budsapp_text_p2";

    public const string BudsappTextP3 = @"budsapp_text_p3";

    /// <summary>
    /// The manualpair_ keys. ManualpairTitleDialog adds _dialog after the title key.
    /// </summary>
    public const string ManualpairTitle = @"manualpair_title";

    public const string ManualpairTitleDialog = @"manualpair_title_dialog";

    public const string ManualpairModel = @"manualpair_model";

    public const string ManualpairNote = @"manualpair_note";

    /// <summary>
    /// Rename stands alone as "rename". The keys through RenameOk add to it, and
    /// RenameWarnOneuiTitle keeps the abbreviation joined as one segment.
    /// </summary>
    public const string Rename = @"rename";

    public const string RenameDesc = @"rename_desc";

    public const string RenameWarn = @"rename_warn";

    public const string RenameWarnOneuiTitle = @"rename_warn_oneui_title";

    public const string RenameWarnOneui = @"rename_warn_oneui";

    public const string RenameTooShort = @"rename_too_short";

    public const string RenameHint = @"rename_hint";

    public const string RenameLabel = @"rename_label";

    public const string RenameReadingName = @"rename_reading_name";

    public const string RenameOkTitle = @"rename_ok_title";

    /// <summary>
    /// The last key, "rename_ok", pairs with RenameOkTitle on the line above.
    /// </summary>
    public const string RenameOk = @"rename_ok";
}
