namespace Infrastructure.Localization {
    /// <summary>
    ///   Βοηθητική κλάση για την παραγωγή τοπικεμένων συμβολοσειρών ή διαφόρων άλλων τύπων.
    /// </summary>
    public partial class LocalizedResource {
        
        public static string WfmApiError_719 {
            get {
                return ResourceManager.GetString("WfmApiError_719", resourceCulture);
            }
        }
        
        public static string WfmApiError_720 {
            get {
                return ResourceManager.GetString("WfmApiError_720", resourceCulture);
            }
        }
        
        public static string WfmApiError_721 {
            get {
                return ResourceManager.GetString("WfmApiError_721", resourceCulture);
            }
        }
        
        public static string WfmApiError_722 {
            get {
                return ResourceManager.GetString("WfmApiError_722", resourceCulture);
            }
        }
        
        public static string WfmApiError_723 {
            get {
                return ResourceManager.GetString("WfmApiError_723", resourceCulture);
            }
        }
        
        public static string WfmApiError_724 {
            get {
                return ResourceManager.GetString("WfmApiError_724", resourceCulture);
            }
        }
        
        public static string WfmApiError_725 {
            get {
                return ResourceManager.GetString("WfmApiError_725", resourceCulture);
            }
        }
        
        public static string WfmApiError_726 {
            get {
                return ResourceManager.GetString("WfmApiError_726", resourceCulture);
            }
        }
        
        public static string WfmApiError_727 {
            get {
                return ResourceManager.GetString("WfmApiError_727", resourceCulture);
            }
        }
        
        public static string WfmApiError_728 {
            get {
                return ResourceManager.GetString("WfmApiError_728", resourceCulture);
            }
        }
        
        public static string WfmApiError_729 {
            get {
                return ResourceManager.GetString("WfmApiError_729", resourceCulture);
            }
        }
        
        public static string WfmApiError_730 {
            get {
                return ResourceManager.GetString("WfmApiError_730", resourceCulture);
            }
        }
        
        public static string WfmApiError_731 {
            get {
                return ResourceManager.GetString("WfmApiError_731", resourceCulture);
            }
        }
        
        public static string WfmApiError_732 {
            get {
                return ResourceManager.GetString("WfmApiError_732", resourceCulture);
            }
        }
        
        public static string WfmApiError_733 {
            get {
                return ResourceManager.GetString("WfmApiError_733", resourceCulture);
            }
        }
        
        public static string WfmApiError_734 {
            get {
                return ResourceManager.GetString("WfmApiError_734", resourceCulture);
            }
        }
        
        public static string WfmApiError_735 {
            get {
                return ResourceManager.GetString("WfmApiError_735", resourceCulture);
            }
        }
        
        public static string WfmApiError_736 {
            get {
                return ResourceManager.GetString("WfmApiError_736", resourceCulture);
            }
        }
        
        public static string WfmApiError_737 {
            get {
                return ResourceManager.GetString("WfmApiError_737", resourceCulture);
            }
        }
        
        public static string WfmApiError_738 {
            get {
                return ResourceManager.GetString("WfmApiError_738", resourceCulture);
            }
        }
        
        public static string WfmApiError_8 {
            get {
                return ResourceManager.GetString("WfmApiError_8", resourceCulture);
            }
        }
        
        public static string WfmApiError_800 {
            get {
                return ResourceManager.GetString("WfmApiError_800", resourceCulture);
            }
        }
        
        public static string WfmApiError_801 {
            get {
                return ResourceManager.GetString("WfmApiError_801", resourceCulture);
            }
        }
        
        public static string WfmApiError_802 {
            get {
                return ResourceManager.GetString("WfmApiError_802", resourceCulture);
            }
        }
        
        public static string WfmApiError_803 {
            get {
                return ResourceManager.GetString("WfmApiError_803", resourceCulture);
            }
        }
        
        public static string WfmApiError_804 {
            get {
                return ResourceManager.GetString("WfmApiError_804", resourceCulture);
            }
        }
        
        public static string WfmApiError_805 {
            get {
                return ResourceManager.GetString("WfmApiError_805", resourceCulture);
            }
        }
        
        public static string WfmApiError_806 {
            get {
                return ResourceManager.GetString("WfmApiError_806", resourceCulture);
            }
        }
        
        public static string WfmApiError_807 {
            get {
                return ResourceManager.GetString("WfmApiError_807", resourceCulture);
            }
        }
        
        public static string WfmApiError_808 {
            get {
                return ResourceManager.GetString("WfmApiError_808", resourceCulture);
            }
        }
        
        public static string WfmApiError_809 {
            get {
                return ResourceManager.GetString("WfmApiError_809", resourceCulture);
            }
        }
        
        public static string WfmApiError_810 {
            get {
                return ResourceManager.GetString("WfmApiError_810", resourceCulture);
            }
        }
        
        public static string WfmApiError_811 {
            get {
                return ResourceManager.GetString("WfmApiError_811", resourceCulture);
            }
        }
        
        public static string WfmApiError_812 {
            get {
                return ResourceManager.GetString("WfmApiError_812", resourceCulture);
            }
        }
        
        public static string WfmApiError_813 {
            get {
                return ResourceManager.GetString("WfmApiError_813", resourceCulture);
            }
        }
        
        public static string WfmApiError_814 {
            get {
                return ResourceManager.GetString("WfmApiError_814", resourceCulture);
            }
        }
        
        public static string WfmApiError_815 {
            get {
                return ResourceManager.GetString("WfmApiError_815", resourceCulture);
            }
        }
        
        public static string WfmApiError_816 {
            get {
                return ResourceManager.GetString("WfmApiError_816", resourceCulture);
            }
        }
        
        public static string WfmApiError_817 {
            get {
                return ResourceManager.GetString("WfmApiError_817", resourceCulture);
            }
        }
        
        public static string WfmApiError_818 {
            get {
                return ResourceManager.GetString("WfmApiError_818", resourceCulture);
            }
        }
        
        public static string WfmApiError_819 {
            get {
                return ResourceManager.GetString("WfmApiError_819", resourceCulture);
            }
        }
        
        public static string WfmApiError_820 {
            get {
                return ResourceManager.GetString("WfmApiError_820", resourceCulture);
            }
        }
        
        public static string WfmApiError_821 {
            get {
                return ResourceManager.GetString("WfmApiError_821", resourceCulture);
            }
        }
        
        public static string WfmApiError_822 {
            get {
                return ResourceManager.GetString("WfmApiError_822", resourceCulture);
            }
        }
        
        public static string WfmApiError_823 {
            get {
                return ResourceManager.GetString("WfmApiError_823", resourceCulture);
            }
        }
        
        public static string WfmApiError_824 {
            get {
                return ResourceManager.GetString("WfmApiError_824", resourceCulture);
            }
        }
        
        public static string WfmApiError_825 {
            get {
                return ResourceManager.GetString("WfmApiError_825", resourceCulture);
            }
        }
        
        public static string WfmApiError_826 {
            get {
                return ResourceManager.GetString("WfmApiError_826", resourceCulture);
            }
        }
        
        public static string WfmApiError_827 {
            get {
                return ResourceManager.GetString("WfmApiError_827", resourceCulture);
            }
        }
        
        public static string WfmApiError_828 {
            get {
                return ResourceManager.GetString("WfmApiError_828", resourceCulture);
            }
        }
        
        public static string WfmApiError_829 {
            get {
                return ResourceManager.GetString("WfmApiError_829", resourceCulture);
            }
        }
        
        public static string WfmApiError_9 {
            get {
                return ResourceManager.GetString("WfmApiError_9", resourceCulture);
            }
        }
        
        public static string WfmApiError_900 {
            get {
                return ResourceManager.GetString("WfmApiError_900", resourceCulture);
            }
        }
        
        public static string WfmApiError_901 {
            get {
                return ResourceManager.GetString("WfmApiError_901", resourceCulture);
            }
        }
        
        public static string WfmApiError_902 {
            get {
                return ResourceManager.GetString("WfmApiError_902", resourceCulture);
            }
        }
        
        public static string WfmApiError_903 {
            get {
                return ResourceManager.GetString("WfmApiError_903", resourceCulture);
            }
        }
        
        public static string WfmApiError_904 {
            get {
                return ResourceManager.GetString("WfmApiError_904", resourceCulture);
            }
        }
        
        public static string WfmApiError_905 {
            get {
                return ResourceManager.GetString("WfmApiError_905", resourceCulture);
            }
        }
        
        public static string WfmApiError_906 {
            get {
                return ResourceManager.GetString("WfmApiError_906", resourceCulture);
            }
        }
        
        public static string WfmApiError_907 {
            get {
                return ResourceManager.GetString("WfmApiError_907", resourceCulture);
            }
        }
        
        public static string WfmApiError_908 {
            get {
                return ResourceManager.GetString("WfmApiError_908", resourceCulture);
            }
        }
        
        public static string WfmApiError_909 {
            get {
                return ResourceManager.GetString("WfmApiError_909", resourceCulture);
            }
        }
        
        public static string WfmApiError_910 {
            get {
                return ResourceManager.GetString("WfmApiError_910", resourceCulture);
            }
        }
        
        public static string WfmApiError_911 {
            get {
                return ResourceManager.GetString("WfmApiError_911", resourceCulture);
            }
        }
        
        public static string WfmApiError_912 {
            get {
                return ResourceManager.GetString("WfmApiError_912", resourceCulture);
            }
        }
        
        public static string WfmApiError_913 {
            get {
                return ResourceManager.GetString("WfmApiError_913", resourceCulture);
            }
        }
        
        public static string WfmApiError_914 {
            get {
                return ResourceManager.GetString("WfmApiError_914", resourceCulture);
            }
        }
        
        public static string WfmApiError_915 {
            get {
                return ResourceManager.GetString("WfmApiError_915", resourceCulture);
            }
        }
        
        public static string WfmApiError_916 {
            get {
                return ResourceManager.GetString("WfmApiError_916", resourceCulture);
            }
        }
        
        public static string WfmApiError_917 {
            get {
                return ResourceManager.GetString("WfmApiError_917", resourceCulture);
            }
        }
        
        public static string WfmApiError_918 {
            get {
                return ResourceManager.GetString("WfmApiError_918", resourceCulture);
            }
        }
        
        public static string WfmApiError_919 {
            get {
                return ResourceManager.GetString("WfmApiError_919", resourceCulture);
            }
        }
        
        public static string WfmApiError_920 {
            get {
                return ResourceManager.GetString("WfmApiError_920", resourceCulture);
            }
        }
        
        public static string WfmApiError_921 {
            get {
                return ResourceManager.GetString("WfmApiError_921", resourceCulture);
            }
        }
        
        public static string WfmApiError_922 {
            get {
                return ResourceManager.GetString("WfmApiError_922", resourceCulture);
            }
        }
        
        public static string WfmApiError_923 {
            get {
                return ResourceManager.GetString("WfmApiError_923", resourceCulture);
            }
        }
        
        public static string WfmApiError_924 {
            get {
                return ResourceManager.GetString("WfmApiError_924", resourceCulture);
            }
        }
        
        public static string WfmApiError_925 {
            get {
                return ResourceManager.GetString("WfmApiError_925", resourceCulture);
            }
        }
        
        public static string WfmApiError_926 {
            get {
                return ResourceManager.GetString("WfmApiError_926", resourceCulture);
            }
        }
        
        public static string WfmApiError_927 {
            get {
                return ResourceManager.GetString("WfmApiError_927", resourceCulture);
            }
        }
        
        public static string WfmApiError_928 {
            get {
                return ResourceManager.GetString("WfmApiError_928", resourceCulture);
            }
        }
        
        public static string WfmApiError_929 {
            get {
                return ResourceManager.GetString("WfmApiError_929", resourceCulture);
            }
        }
        
        public static string WfmApiError_930 {
            get {
                return ResourceManager.GetString("WfmApiError_930", resourceCulture);
            }
        }
        
        public static string WfmApiError_931 {
            get {
                return ResourceManager.GetString("WfmApiError_931", resourceCulture);
            }
        }
        
        public static string WfmApiError_932 {
            get {
                return ResourceManager.GetString("WfmApiError_932", resourceCulture);
            }
        }
        
        public static string WfmApiError_933 {
            get {
                return ResourceManager.GetString("WfmApiError_933", resourceCulture);
            }
        }
        
        public static string WfmApiError_934 {
            get {
                return ResourceManager.GetString("WfmApiError_934", resourceCulture);
            }
        }
        
        public static string WfmApiError_935 {
            get {
                return ResourceManager.GetString("WfmApiError_935", resourceCulture);
            }
        }
        
        public static string WfmApiError_936 {
            get {
                return ResourceManager.GetString("WfmApiError_936", resourceCulture);
            }
        }
        
        public static string WfmApiError_937 {
            get {
                return ResourceManager.GetString("WfmApiError_937", resourceCulture);
            }
        }
        
        public static string WfmApiError_938 {
            get {
                return ResourceManager.GetString("WfmApiError_938", resourceCulture);
            }
        }
        
        public static string WfmApiError_939 {
            get {
                return ResourceManager.GetString("WfmApiError_939", resourceCulture);
            }
        }
        
        public static string WfmApiError_940 {
            get {
                return ResourceManager.GetString("WfmApiError_940", resourceCulture);
            }
        }
        
        public static string WfmApiError_941 {
            get {
                return ResourceManager.GetString("WfmApiError_941", resourceCulture);
            }
        }
        
        public static string WfmApiError_942 {
            get {
                return ResourceManager.GetString("WfmApiError_942", resourceCulture);
            }
        }
        
        public static string WfmApiError_943 {
            get {
                return ResourceManager.GetString("WfmApiError_943", resourceCulture);
            }
        }
        
        public static string WfmApiError_944 {
            get {
                return ResourceManager.GetString("WfmApiError_944", resourceCulture);
            }
        }
        
        public static string WfmApiError_945 {
            get {
                return ResourceManager.GetString("WfmApiError_945", resourceCulture);
            }
        }
        
        public static string WfmApiError_946 {
            get {
                return ResourceManager.GetString("WfmApiError_946", resourceCulture);
            }
        }
        
        public static string WfmApiError_947 {
            get {
                return ResourceManager.GetString("WfmApiError_947", resourceCulture);
            }
        }
        
        public static string WfmApiError_948 {
            get {
                return ResourceManager.GetString("WfmApiError_948", resourceCulture);
            }
        }
        
        public static string WfmApiError_949 {
            get {
                return ResourceManager.GetString("WfmApiError_949", resourceCulture);
            }
        }
        
        public static string WfmApiError_950 {
            get {
                return ResourceManager.GetString("WfmApiError_950", resourceCulture);
            }
        }
        
        public static string WfmApiError_951 {
            get {
                return ResourceManager.GetString("WfmApiError_951", resourceCulture);
            }
        }
        
        public static string WfmApiError_952 {
            get {
                return ResourceManager.GetString("WfmApiError_952", resourceCulture);
            }
        }
        
        public static string WfmApiError_953 {
            get {
                return ResourceManager.GetString("WfmApiError_953", resourceCulture);
            }
        }
        
        public static string WfmApiError_954 {
            get {
                return ResourceManager.GetString("WfmApiError_954", resourceCulture);
            }
        }
        
        public static string WfmApiError_955 {
            get {
                return ResourceManager.GetString("WfmApiError_955", resourceCulture);
            }
        }
        
        public static string WfmApiError_956 {
            get {
                return ResourceManager.GetString("WfmApiError_956", resourceCulture);
            }
        }
        
        public static string WfmApiError_957 {
            get {
                return ResourceManager.GetString("WfmApiError_957", resourceCulture);
            }
        }
        
        public static string WfmApiError_958 {
            get {
                return ResourceManager.GetString("WfmApiError_958", resourceCulture);
            }
        }
        
        public static string WfmApiError_959 {
            get {
                return ResourceManager.GetString("WfmApiError_959", resourceCulture);
            }
        }
        
        public static string WfmApiError_960 {
            get {
                return ResourceManager.GetString("WfmApiError_960", resourceCulture);
            }
        }
        
        public static string WfmApiError_961 {
            get {
                return ResourceManager.GetString("WfmApiError_961", resourceCulture);
            }
        }
        
        public static string WfmApiError_962 {
            get {
                return ResourceManager.GetString("WfmApiError_962", resourceCulture);
            }
        }
        
        public static string WfmApiError_963 {
            get {
                return ResourceManager.GetString("WfmApiError_963", resourceCulture);
            }
        }
        
        public static string WfmApiError_964 {
            get {
                return ResourceManager.GetString("WfmApiError_964", resourceCulture);
            }
        }
        
        public static string WfmApiError_965 {
            get {
                return ResourceManager.GetString("WfmApiError_965", resourceCulture);
            }
        }
        
        public static string WfmApiError_966 {
            get {
                return ResourceManager.GetString("WfmApiError_966", resourceCulture);
            }
        }
        
        public static string WfmApiError_967 {
            get {
                return ResourceManager.GetString("WfmApiError_967", resourceCulture);
            }
        }
        
        public static string WfmApiError_968 {
            get {
                return ResourceManager.GetString("WfmApiError_968", resourceCulture);
            }
        }
        
        public static string WfmApiError_Connection {
            get {
                return ResourceManager.GetString("WfmApiError_Connection", resourceCulture);
            }
        }
        
        public static string WfmApiError_title {
            get {
                return ResourceManager.GetString("WfmApiError_title", resourceCulture);
            }
        }
        
        public static string WfmCapabilityRolePermission_Lbl {
            get {
                return ResourceManager.GetString("WfmCapabilityRolePermission_Lbl", resourceCulture);
            }
        }
        
        public static string WfmCheckList_Lbl {
            get {
                return ResourceManager.GetString("WfmCheckList_Lbl", resourceCulture);
            }
        }
        
        public static string WfmDispatch_Description_Tooltip_Msg {
            get {
                return ResourceManager.GetString("WfmDispatch_Description_Tooltip_Msg", resourceCulture);
            }
        }
        
        public static string WfmDispatch_Title {
            get {
                return ResourceManager.GetString("WfmDispatch_Title", resourceCulture);
            }
        }
        
        public static string WfmDispatch_Tooltip_Msg {
            get {
                return ResourceManager.GetString("WfmDispatch_Tooltip_Msg", resourceCulture);
            }
        }
        
        public static string WfmDispatchTableCreatedAt_Hdr {
            get {
                return ResourceManager.GetString("WfmDispatchTableCreatedAt_Hdr", resourceCulture);
            }
        }
        
        public static string WfmDispatchTablePhoto_Hdr {
            get {
                return ResourceManager.GetString("WfmDispatchTablePhoto_Hdr", resourceCulture);
            }
        }
        
        public static string WfmDispatchTableUserName_Hdr {
            get {
                return ResourceManager.GetString("WfmDispatchTableUserName_Hdr", resourceCulture);
            }
        }
        
        public static string WfmEventDetailsHdr_Lbl {
            get {
                return ResourceManager.GetString("WfmEventDetailsHdr_Lbl", resourceCulture);
            }
        }
        
        public static string WfmEventRemarksLbl {
            get {
                return ResourceManager.GetString("WfmEventRemarksLbl", resourceCulture);
            }
        }
        
        public static string WfmEventsHistory_Title {
            get {
                return ResourceManager.GetString("WfmEventsHistory_Title", resourceCulture);
            }
        }
        
        public static string WfmEventsHistoryTableCreatedAt_Hdr {
            get {
                return ResourceManager.GetString("WfmEventsHistoryTableCreatedAt_Hdr", resourceCulture);
            }
        }
        
        public static string WfmEventsHistoryTablePhoto_Hdr {
            get {
                return ResourceManager.GetString("WfmEventsHistoryTablePhoto_Hdr", resourceCulture);
            }
        }
        
        public static string WfmEventsHistoryTableUserName_Hdr {
            get {
                return ResourceManager.GetString("WfmEventsHistoryTableUserName_Hdr", resourceCulture);
            }
        }
        
        public static string WfmExcludeEventRemarksCheckboxLbl {
            get {
                return ResourceManager.GetString("WfmExcludeEventRemarksCheckboxLbl", resourceCulture);
            }
        }
        
        public static string WfmExpectedAnswersHdr_Lbl {
            get {
                return ResourceManager.GetString("WfmExpectedAnswersHdr_Lbl", resourceCulture);
            }
        }
        
        public static string WfmImport_Lbl {
            get {
                return ResourceManager.GetString("WfmImport_Lbl", resourceCulture);
            }
        }
        
        public static string WfmMissionStatusEnumInProgressLbl {
            get {
                return ResourceManager.GetString("WfmMissionStatusEnumInProgressLbl", resourceCulture);
            }
        }
        
        public static string WfmMissionStatusEnumPendingLbl {
            get {
                return ResourceManager.GetString("WfmMissionStatusEnumPendingLbl", resourceCulture);
            }
        }
        
        public static string WfmOptionsHdr_Lbl {
            get {
                return ResourceManager.GetString("WfmOptionsHdr_Lbl", resourceCulture);
            }
        }
        
        public static string WfmPriorityEnumHighLbl {
            get {
                return ResourceManager.GetString("WfmPriorityEnumHighLbl", resourceCulture);
            }
        }
        
        public static string WfmPriorityEnumLowLbl {
            get {
                return ResourceManager.GetString("WfmPriorityEnumLowLbl", resourceCulture);
            }
        }
        
        public static string WfmPriorityEnumModerateLbl {
            get {
                return ResourceManager.GetString("WfmPriorityEnumModerateLbl", resourceCulture);
            }
        }
        
        public static string WfmQuestionEnumMultipleChoiceLbl {
            get {
                return ResourceManager.GetString("WfmQuestionEnumMultipleChoiceLbl", resourceCulture);
            }
        }
        
        public static string WfmQuestionEnumSingleChoiceLbl {
            get {
                return ResourceManager.GetString("WfmQuestionEnumSingleChoiceLbl", resourceCulture);
            }
        }
        
        public static string WfmQuestionEnumTextInputLbl {
            get {
                return ResourceManager.GetString("WfmQuestionEnumTextInputLbl", resourceCulture);
            }
        }
        
        public static string WfmQuestionEnumYesNoLbl {
            get {
                return ResourceManager.GetString("WfmQuestionEnumYesNoLbl", resourceCulture);
            }
        }
        
        public static string WfmQuestionHdr_Lbl {
            get {
                return ResourceManager.GetString("WfmQuestionHdr_Lbl", resourceCulture);
            }
        }
        
        public static string WfmQuestionsHdr_Lbl {
            get {
                return ResourceManager.GetString("WfmQuestionsHdr_Lbl", resourceCulture);
            }
        }
        
        public static string WfmReportHeader_Lbl {
            get {
                return ResourceManager.GetString("WfmReportHeader_Lbl", resourceCulture);
            }
        }
        
        public static string WfmReportName_Lbl {
            get {
                return ResourceManager.GetString("WfmReportName_Lbl", resourceCulture);
            }
        }
        
        public static string WfmReportPriority_Lbl {
            get {
                return ResourceManager.GetString("WfmReportPriority_Lbl", resourceCulture);
            }
        }
        
        public static string WfmReports_Tooltip_Msg {
            get {
                return ResourceManager.GetString("WfmReports_Tooltip_Msg", resourceCulture);
            }
        }
        
        public static string WfmReportText_Lbl {
            get {
                return ResourceManager.GetString("WfmReportText_Lbl", resourceCulture);
            }
        }
        
        public static string WfmReportType_Lbl {
            get {
                return ResourceManager.GetString("WfmReportType_Lbl", resourceCulture);
            }
        }
        
        public static string WfmSelectedLimits_lastPart_Lbl {
            get {
                return ResourceManager.GetString("WfmSelectedLimits_lastPart_Lbl", resourceCulture);
            }
        }
        
        public static string WFMServerAdd_lbl {
            get {
                return ResourceManager.GetString("WFMServerAdd_lbl", resourceCulture);
            }
        }
        
        public static string WFMServerVersion_Lbl {
            get {
                return ResourceManager.GetString("WFMServerVersion_Lbl", resourceCulture);
            }
        }
        
        public static string WfmSettings_Hdr {
            get {
                return ResourceManager.GetString("WfmSettings_Hdr", resourceCulture);
            }
        }
        
        public static string WfmTemplates_Description_Tooltip_Msg {
            get {
                return ResourceManager.GetString("WfmTemplates_Description_Tooltip_Msg", resourceCulture);
            }
        }
        
        public static string WfmTemplates_Tooltip_Msg {
            get {
                return ResourceManager.GetString("WfmTemplates_Tooltip_Msg", resourceCulture);
            }
        }
        
        public static string WfmTemplatesBtn_Lbl {
            get {
                return ResourceManager.GetString("WfmTemplatesBtn_Lbl", resourceCulture);
            }
        }
        
        public static string WfmUserHdr_Lbl {
            get {
                return ResourceManager.GetString("WfmUserHdr_Lbl", resourceCulture);
            }
        }
        
        public static string WfmUserTimesheet_Description_Tooltip_Msg {
            get {
                return ResourceManager.GetString("WfmUserTimesheet_Description_Tooltip_Msg", resourceCulture);
            }
        }
        
        public static string WhenNewSessionStart_Hdr {
            get {
                return ResourceManager.GetString("WhenNewSessionStart_Hdr", resourceCulture);
            }
        }
        
        public static string WifiOrNet_Lbl {
            get {
                return ResourceManager.GetString("WifiOrNet_Lbl", resourceCulture);
            }
        }
        
        public static string WindowsSDKClientType_Lbl {
            get {
                return ResourceManager.GetString("WindowsSDKClientType_Lbl", resourceCulture);
            }
        }
        
        public static string WindowTitle_Title {
            get {
                return ResourceManager.GetString("WindowTitle_Title", resourceCulture);
            }
        }
        
        public static string Work_Lbl {
            get {
                return ResourceManager.GetString("Work_Lbl", resourceCulture);
            }
        }
        
        public static string WorkerSafeApproval_Lbl {
            get {
                return ResourceManager.GetString("WorkerSafeApproval_Lbl", resourceCulture);
            }
        }
        
        public static string WorkHours_Lbl {
            get {
                return ResourceManager.GetString("WorkHours_Lbl", resourceCulture);
            }
        }
        
        public static string Workspace_Lbl {
            get {
                return ResourceManager.GetString("Workspace_Lbl", resourceCulture);
            }
        }
        
        public static string WrongChangePassAddress_Msg {
            get {
                return ResourceManager.GetString("WrongChangePassAddress_Msg", resourceCulture);
            }
        }
        
        public static string WrongPassAttempt_Part1_Msg {
            get {
                return ResourceManager.GetString("WrongPassAttempt_Part1_Msg", resourceCulture);
            }
        }
        
        public static string WrongPassAttempt_Part2_Msg {
            get {
                return ResourceManager.GetString("WrongPassAttempt_Part2_Msg", resourceCulture);
            }
        }
        
        public static string WrongPassAttempt_Part3_Msg {
            get {
                return ResourceManager.GetString("WrongPassAttempt_Part3_Msg", resourceCulture);
            }
        }
        
        public static string WrongPassword {
            get {
                return ResourceManager.GetString("WrongPassword", resourceCulture);
            }
        }
        
        public static string WrongPathErr_Msg {
            get {
                return ResourceManager.GetString("WrongPathErr_Msg", resourceCulture);
            }
        }
        
        public static string WrongPathErr_Title {
            get {
                return ResourceManager.GetString("WrongPathErr_Title", resourceCulture);
            }
        }
        
        public static string WrongPinCode_Lbl {
            get {
                return ResourceManager.GetString("WrongPinCode_Lbl", resourceCulture);
            }
        }
        
        public static string Year_Lbl {
            get {
                return ResourceManager.GetString("Year_Lbl", resourceCulture);
            }
        }
        
        public static string Yes_Lbl {
            get {
                return ResourceManager.GetString("Yes_Lbl", resourceCulture);
            }
        }
        
        public static string Zoom_Lbl {
            get {
                return ResourceManager.GetString("Zoom_Lbl", resourceCulture);
            }
        }
        
        public static string ZoomLvlForContact_Lbl {
            get {
                return ResourceManager.GetString("ZoomLvlForContact_Lbl", resourceCulture);
            }
        }
    }
}
