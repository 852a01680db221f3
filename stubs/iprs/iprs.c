/*
 * Stand-in for the native push-to-talk engine iprs.dll, written for this project (MDC2000).
 * The real engine holds the PTT protocol stack and talks to the PTT server; this plain stand-in
 * only lets the program's own code run: it keeps what the program gives it (user name, password,
 * servers, app version, ports, volumes, personal groups and their members) and answers through
 * the callback table the way an engine does, with nothing invented beyond what the program gave.
 *
 * Exports (cdecl): DllStartup, DllGetCore, DllShutdown, DllFree. DllGetCore hands back the core
 * table: the instance handle first, then one function pointer per entry of IIprsCoreRaw
 * (015 IprsWrapper.cs), none null. Functions the program does not use return 0/false.
 *
 * Calls: with no server, the only calls are the private calls the program places: each holds the
 * slot the program names under the contact's id and is reported through SetOriginatingCall. The
 * call indexes work as an engine's do: an id has only the slot of a call reported under it, PTT
 * down and up on a call give the floor to the dispatcher and free it (SetCurrentTalker), and
 * leaving a call ends it (CallEnded).
 *
 * Threads: the stand-in has no thread of its own. Every callback runs synchronously on the
 * thread that called into the engine (SignIn's callbacks run inside SignIn, and so on).
 *
 * Settings (environment variables, read at sign-in):
 *   IPRS_ARCHIVER_ADDRESS, IPRS_IXNENIX_ADDRESS, IPRS_WFM_ADDRESS, IPRS_LW_ADDRESS
 *       the four server addresses reported through AddressesReceived after sign-in (empty
 *       when unset), so runs point at this machine.
 * The stand-in grants no privileges: SetPrivileges reports an empty mask (privileges and licences
 * are the server's to give).
 *
 * Strings: the program's strings are UTF-16 (uint16_t here; wchar_t is 32-bit on Linux), the
 * version buffers and server host names are 8-bit, the addresses are length-counted bytes.
 * bool is a 4-byte BOOL everywhere except PrepareTextDialog's isNew (one byte).
 * Builds with the machine's C compiler on x86-64 and Arm64 (one calling convention each); on
 * 32-bit Windows the callbacks would be stdcall (CALLBACK below).
 */
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <stdio.h>

#if defined(_WIN32)
#define EXPORT __declspec(dllexport)
#else
#define EXPORT __attribute__((visibility("default")))
#endif
#if defined(_WIN32) && defined(_M_IX86)
#define CALLBACK __stdcall
#else
#define CALLBACK
#endif

typedef int32_t BOOL32;
typedef uint16_t char16;

/* Layouts as 015 marshals them (IprsStructs.cs, IprsWrapper.cs). */
typedef struct { int32_t cab_type; int32_t group_type; int32_t call_type; } GroupIdType;
typedef struct { uint64_t id_num; GroupIdType type; } GroupId;
typedef struct { uint64_t id; char16 *name; int32_t state; GroupId current_group_call_id; } Contact;
typedef struct { GroupId id; char16 *name; int32_t state; BOOL32 is_large, is_mic_muted, is_affiliated; } Group;
typedef struct { uint64_t id; int32_t type; } TextDialogId;
typedef struct { char *name; uint32_t ip; } HostAddress;
typedef struct { HostAddress address; uint16_t control_port, audio_port, prereg_port; uint64_t id; } ServerInfo;

/* Callback table, in the order of RemoteUiRaw (015 Iprs.tlb.cs). */
typedef struct {
    void *Terminate;
    void *SetLicensePermissions;
    void *GetClientServices;
    void *SetPrivileges;
    void *OnTimer;
    void *StateChanged;
    void *SetMyName;
    void *SetOriginatingCall;
    void *OriginatingCallConnected;
    void *OriginatingCallFailed;
    void *QueryIncomingCall;
    void *AbortQueryIncomingCall;
    void *SetIncomingCall;
    void *CallDisconnecting;
    void *CallEnded;
    void *CallModified;
    void *ShowCallInfo;
    void *ShowCallParticipants;
    void *GroupSessionInfoChanged;
    void *GroupIsLargeChanged;
    void *GroupIsMicMutedChanged;
    void *ContactAdded;
    void *ContactRemoved;
    void *ContactNameChanged;
    void *ContactStateChanged;
    void *GroupAdded;
    void *GroupRemoved;
    void *GroupNameChanged;
    void *GroupStateChanged;
    void *ContactGroupCallChanged;
    void *QueryIncomingAlert;
    void *SetCurrentTalker;
    void *ShowBriefMessage;
    void *ShowMessage;
    void *ShowActiveServer;
    void *ShowDenial;
    void *EnablePttButton;
    void *EnableEndButton;
    void *SetMyID;
    void *SosReceived;
    void *SosActionReceived;
    void *SosApproved;
    void *SosApprovedAcked;
    void *SosCleared;
    void *SosClearedAcked;
    void *GpsForwardReceived;
    void *ThirdPartyForwardReceived;
    void *GpsRequestStatusReceived;
    void *TextMessageSent;
    void *TextMessageFailed;
    void *TextMessageDelivered;
    void *TextMessageRead;
    void *TextMessageBulkRead;
    void *TextMessageAdded;
    void *TextDialogAvailabilityChanged;
    void *ShowSearchResults;
    void *ShowOrgContactResults;
    void *SetTalkerPriority;
    void *PlaySoundUI;
    void *UpgradeVersionReceived;
    void *MoveSiteByOrgReceived;
    void *AddressesReceived;
    void *CryptoKeysRequested;
    void *ArchivedInfoChanged;
    void *ShowPasswordDenial;
    void *SetPrimarySystemIP;
    void *SetSecondarySystemIP;
    void *SetActiveSystemIP;
} RemoteUiRaw;

/* Core table, in the order of IIprsCoreRaw (015 IprsWrapper.cs). */
typedef struct {
    void *inst;
    void *init;
    void *set_instance_id;
    void *get_instance_id;
    void *terminate;
    void *sign_in;
    void *sign_out;
    void *set_timer;
    void *kill_timer;
    void *on_ui_event;
    void *add_member_to_pg;
    void *remove_member_from_pg;
    void *get_group;
    void *get_contact_by_id;
    void *is_ptt_enabled;
    void *set_priority_call;
    void *is_end_enabled;
    void *get_group_members;
    void *voice_call_started;
    void *voice_call_ended;
    void *is_voice_call_ongoing;
    void *ip_address_changed;
    void *is_incoming_audio;
    void *can_originate_call;
    void *originate_private_call;
    void *originate_group_call;
    void *originate_ad_hoc_call;
    void *join_ongoing_ad_hoc_call;
    void *originate_call_from_history;
    void *bulk_remove_contact;
    void *send_alert_to_contact;
    void *get_supported_vocoders;
    void *set_vocoder;
    void *get_vocoder;
    void *set_servers_info;
    void *get_servers_info;
    void *get_active_server;
    void *set_user_name;
    void *get_user_name;
    void *set_user_password;
    void *get_user_password;
    void *set_initial_user_state;
    void *get_initial_user_state;
    void *set_log_in_automation_level;
    void *get_log_in_automation_level;
    void *get_client_version;
    void *get_protocol_version;
    void *get_pttServer_version;
    void *get_core_version;
    void *set_nat_interval;
    void *get_nat_interval;
    void *get_directory_number;
    void *get_mobile_subscriber_id;
    void *get_mobile_equipment_id;
    void *get_current_ip_address;
    void *set_control_port_default;
    void *set_control_port;
    void *is_control_port_default;
    void *get_control_port;
    void *get_current_control_port;
    void *set_audio_port_default;
    void *set_audio_port;
    void *is_audio_port_default;
    void *get_audio_port;
    void *get_current_audio_port;
    void *set_client_remote_tcp_port;
    void *get_client_remote_tcp_port;
    void *set_client_remote_update_port;
    void *get_client_remote_update_port;
    void *set_audio_record_length;
    void *get_audio_record_length;
    void *set_core_debug_log_level;
    void *set_no_conn_mgr;
    void *get_no_conn_mgr;
    void *prepare_text_dialog;
    void *send_text_message;
    void *send_bulk_text_read;
    void *available_position_data;
    void *get_position_data;
    void *gps_send_dispatcher_request;
    void *send_log_settings_to_target_contact;
    void *send_sos;
    void *send_sos_action;
    void *extend_sos;
    void *cancel_sos;
    void *sos_action_allowed;
    void *set_sos_recipient;
    void *get_sos_info;
    void *sos_approve;
    void *sos_clear;
    void *send_control_ptt;
    void *presence_polling;
    void *get_call_info;
    void *get_call_participants;
    void *start_record_to_file;
    void *stop_record_to_file;
    void *start_transmit_from_file;
    void *stop_transmit_from_file;
    void *set_wave_input_device;
    void *set_wave_output_device;
    void *set_audio_input_sample_rate;
    void *set_audio_output_sample_rate;
    void *set_audio_volume;
    void *finish_reject_talker;
    void *get_audio_volume;
    void *set_retry_time_out;
    void *set_num_retries;
    void *set_audio_jitter_buffer_size;
    void *set_audio_jitter_prefetch_count;
    void *get_index_from_display_callid;
    void *get_idle_call_index;
    void *send_contact_update;
    void *set_app_version;
    void *send_upgrade_version;
    void *send_thirdparty_request;
    void *move_to_site;
    void *set_crypto_keys;
    void *edit_pg_name;
} IprsCoreRaw;

/* Numbers shared with 015. */
enum { CIE_OK = 0, CIE_INVALID_USER_ID = 8, CIE_INVALID_USER_PASSWORD = 9 };
enum { UIOS_OFFLINE = 0, UIOS_DISCONNECTING = 1, UIOS_ACQUIRING = 3, UIOS_CONNECTING = 4,
       UIOS_SYNC = 5, UIOS_ONLINE = 6, UIOS_PAGEME = 7, UIOS_DND = 8 };
enum { US_ONLINE = 1, US_PAGEME = 2, US_DND = 3 };
enum { CAB_NORMAL = 1, GRT_PERSONAL = 3, GRT_CONTACTLIST = 4, GS_AVAILABLE = 2 };
enum { UIE_ADD_NEW_CONTACT = 12, UIE_REMOVE_CONTACT = 15, UIE_ADD_PGROUP = 16, UIE_REMOVE_PGROUP = 18 };
enum { UIE_PTT_DOWN = 4, UIE_PTT_UP = 5, UIE_KEY_LEAVE_DOWN = 6, CER_ENDED_NORMALLY = 1 };
enum { ST_P2P = 7 };

#define MAX_SERVERS 10
#define MAX_CALLS 16
#define VERSION_LEN 12

typedef struct {
    uint64_t id;
    char16 *name;
    int type;
    Contact *members;
    int count;
} EngineGroup;

typedef struct {
    IprsCoreRaw core;
    RemoteUiRaw ui;
    char16 *user_name, *password, *log_dir;
    int32_t initial_state, login_level, vocoder;
    uint32_t app_version, nat_interval;
    uint16_t control_port, audio_port, tcp_port, update_port, record_length, log_level;
    BOOL32 priority_call, no_conn_mgr, signed_in;
    ServerInfo servers[MAX_SERVERS];
    uint8_t server_count;
    uint64_t call_ids[MAX_CALLS];
    int32_t volumes[MAX_CALLS];
    EngineGroup *groups;
    int group_count;
    uint64_t next_group_id;
    Contact found;
} Engine;

static char16 *dup16(const char16 *s)
{
    size_t n = 0;
    char16 *r;
    if (!s) return NULL;
    while (s[n]) n++;
    r = malloc((n + 1) * sizeof(char16));
    memcpy(r, s, (n + 1) * sizeof(char16));
    return r;
}

static const char16 empty16[1] = { 0 };

/* Every entry of the core table the program does not use. */
static intptr_t iprs_zero(void) { return 0; }

/* Groups and their members. Group 0 is the contact list. */
static EngineGroup *find_group(Engine *e, uint64_t id)
{
    int i;
    for (i = 0; i < e->group_count; i++)
        if (e->groups[i].id == id) return &e->groups[i];
    return NULL;
}

static EngineGroup *add_group(Engine *e, uint64_t id, const char16 *name, int type)
{
    EngineGroup *g;
    e->groups = realloc(e->groups, (e->group_count + 1) * sizeof(EngineGroup));
    g = &e->groups[e->group_count++];
    memset(g, 0, sizeof(*g));
    g->id = id;
    g->name = dup16(name ? name : empty16);
    g->type = type;
    return g;
}

static GroupId group_id(const EngineGroup *g)
{
    GroupId id;
    memset(&id, 0, sizeof(id));
    id.id_num = g->id;
    id.type.cab_type = CAB_NORMAL;
    id.type.group_type = g->type;
    return id;
}

static Contact *find_member(EngineGroup *g, uint64_t id)
{
    int i;
    for (i = 0; i < g->count; i++)
        if (g->members[i].id == id) return &g->members[i];
    return NULL;
}

static void add_member(Engine *e, EngineGroup *g, uint64_t id, const char16 *name)
{
    typedef BOOL32 (CALLBACK *ContactAddedFn)(const GroupId *, const Contact *);
    GroupId gid = group_id(g);
    Contact *c = find_member(g, id);
    if (!c) {
        g->members = realloc(g->members, (g->count + 1) * sizeof(Contact));
        c = &g->members[g->count++];
        memset(c, 0, sizeof(*c));
        c->id = id;
        c->name = dup16(name ? name : empty16);
    }
    ((ContactAddedFn)e->ui.ContactAdded)(&gid, c);
}

static void remove_member(Engine *e, EngineGroup *g, uint64_t id)
{
    typedef BOOL32 (CALLBACK *ContactRemovedFn)(const GroupId *, uint64_t);
    GroupId gid = group_id(g);
    Contact *c = find_member(g, id);
    if (!c) return;
    free(c->name);
    *c = g->members[--g->count];
    ((ContactRemovedFn)e->ui.ContactRemoved)(&gid, id);
}

static void report_state(Engine *e, int32_t state)
{
    typedef BOOL32 (CALLBACK *StateChangedFn)(int32_t);
    ((StateChangedFn)e->ui.StateChanged)(state);
}

static const char *setting(const char *name)
{
    const char *v = getenv(name);
    return v ? v : "";
}

/* The own id: the user name when it is a number, else 0 (no id is known without the server). */
static uint64_t own_id(const char16 *name)
{
    uint64_t id = 0;
    const char16 *p;
    for (p = name; p && *p; p++) {
        if (*p < '0' || *p > '9') return 0;
        id = id * 10 + (*p - '0');
    }
    return id;
}

static BOOL32 sign_in(Engine *e, int32_t *error)
{
    typedef BOOL32 (CALLBACK *SetMyIdFn)(uint64_t);
    typedef BOOL32 (CALLBACK *SetMyNameFn)(const char16 *);
    typedef BOOL32 (CALLBACK *SetPrivilegesFn)(uint64_t);
    typedef BOOL32 (CALLBACK *AddressesFn)(const char *, uint16_t, const char *, uint16_t,
                                           const char *, uint16_t, const char *, uint16_t);
    const char *archiver, *ixnenix, *wfm, *lw;
    int32_t online;
    if (!e->user_name || !e->user_name[0]) { *error = CIE_INVALID_USER_ID; return 0; }
    if (!e->password || !e->password[0]) { *error = CIE_INVALID_USER_PASSWORD; return 0; }
    *error = CIE_OK;
    report_state(e, UIOS_ACQUIRING);
    report_state(e, UIOS_CONNECTING);
    report_state(e, UIOS_SYNC);
    ((SetMyIdFn)e->ui.SetMyID)(own_id(e->user_name));
    ((SetMyNameFn)e->ui.SetMyName)(e->user_name);
    ((SetPrivilegesFn)e->ui.SetPrivileges)(0);
    online = e->initial_state == US_PAGEME ? UIOS_PAGEME : e->initial_state == US_DND ? UIOS_DND : UIOS_ONLINE;
    e->signed_in = 1;
    report_state(e, online);
    archiver = setting("IPRS_ARCHIVER_ADDRESS");
    ixnenix = setting("IPRS_IXNENIX_ADDRESS");
    wfm = setting("IPRS_WFM_ADDRESS");
    lw = setting("IPRS_LW_ADDRESS");
    ((AddressesFn)e->ui.AddressesReceived)(archiver, (uint16_t)strlen(archiver), ixnenix, (uint16_t)strlen(ixnenix),
                                           wfm, (uint16_t)strlen(wfm), lw, (uint16_t)strlen(lw));
    return 1;
}

static BOOL32 sign_out(Engine *e)
{
    if (!e->signed_in) return 0;
    e->signed_in = 0;
    report_state(e, UIOS_DISCONNECTING);
    report_state(e, UIOS_OFFLINE);
    return 1;
}

static BOOL32 on_ui_event(Engine *e, int32_t evt, int32_t param1, void *param2)
{
    typedef BOOL32 (CALLBACK *GroupAddedFn)(const Group *);
    typedef BOOL32 (CALLBACK *GroupRemovedFn)(const GroupId *);
    typedef BOOL32 (CALLBACK *SetCurrentTalkerFn)(BOOL32, const char16 *, uint64_t, uint64_t);
    typedef BOOL32 (CALLBACK *CallEndedFn)(int32_t, uint64_t);
    EngineGroup *g;
    Group group;
    GroupId gid;
    uint64_t id;
    switch (evt) {
    case UIE_ADD_PGROUP:
        g = add_group(e, e->next_group_id++, (const char16 *)param2, GRT_PERSONAL);
        memset(&group, 0, sizeof(group));
        group.id = group_id(g);
        group.name = g->name;
        group.state = GS_AVAILABLE;
        return ((GroupAddedFn)e->ui.GroupAdded)(&group);
    case UIE_REMOVE_PGROUP:
        id = *(const uint64_t *)param2;
        g = find_group(e, id);
        if (!g) return 0;
        gid = group_id(g);
        while (g->count) free(g->members[--g->count].name);
        free(g->members);
        free(g->name);
        *g = e->groups[--e->group_count];
        return ((GroupRemovedFn)e->ui.GroupRemoved)(&gid);
    case UIE_PTT_DOWN:
    case UIE_PTT_UP:
        /* The floor goes to the dispatcher at once and is free again on release. */
        if (param1 < 0 || param1 >= MAX_CALLS || !e->call_ids[param1]) return 0;
        return ((SetCurrentTalkerFn)e->ui.SetCurrentTalker)(evt == UIE_PTT_DOWN, NULL,
                                                            evt == UIE_PTT_DOWN ? own_id(e->user_name) : 0,
                                                            e->call_ids[param1]);
    case UIE_KEY_LEAVE_DOWN:
        if (param1 < 0 || param1 >= MAX_CALLS || !e->call_ids[param1]) return 0;
        id = e->call_ids[param1];
        e->call_ids[param1] = 0;
        return ((CallEndedFn)e->ui.CallEnded)(CER_ENDED_NORMALLY, id);
    case UIE_ADD_NEW_CONTACT:
        add_member(e, find_group(e, 0), ((const Contact *)param2)->id, ((const Contact *)param2)->name);
        return 1;
    case UIE_REMOVE_CONTACT:
        remove_member(e, find_group(e, 0), ((const Contact *)param2)->id);
        return 1;
    default:
        return 1;
    }
}

static BOOL32 add_member_to_pg(Engine *e, uint64_t group, const uint64_t *ids, int32_t n)
{
    EngineGroup *g = find_group(e, group);
    int i;
    if (!g) return 0;
    for (i = 0; i < n; i++) {
        EngineGroup *list = find_group(e, 0);
        Contact *known = find_member(list, ids[i]);
        add_member(e, g, ids[i], known ? known->name : NULL);
    }
    return 1;
}

static BOOL32 remove_member_from_pg(Engine *e, uint64_t group, const uint64_t *ids, int32_t n)
{
    EngineGroup *g = find_group(e, group);
    int i;
    if (!g) return 0;
    for (i = 0; i < n; i++) remove_member(e, g, ids[i]);
    return 1;
}

static BOOL32 bulk_remove_contact(Engine *e, const uint64_t *ids, int32_t n)
{
    int i;
    for (i = 0; i < n; i++) remove_member(e, find_group(e, 0), ids[i]);
    return 1;
}

static BOOL32 edit_pg_name(Engine *e, uint64_t group, const char16 *name)
{
    typedef BOOL32 (CALLBACK *GroupNameChangedFn)(const GroupId *, const char16 *);
    EngineGroup *g = find_group(e, group);
    GroupId gid;
    if (!g) return 0;
    free(g->name);
    g->name = dup16(name ? name : empty16);
    gid = group_id(g);
    return ((GroupNameChangedFn)e->ui.GroupNameChanged)(&gid, g->name);
}

static Contact *get_contact_by_id(Engine *e, uint64_t id)
{
    int i;
    for (i = 0; i < e->group_count; i++) {
        Contact *c = find_member(&e->groups[i], id);
        if (c) { e->found = *c; return &e->found; }
    }
    return NULL;
}

static Contact *get_group_members(Engine *e, uint64_t group, int32_t *size)
{
    EngineGroup *g = find_group(e, group);
    *size = g ? g->count : 0;
    return g ? g->members : NULL;
}

static BOOL32 prepare_text_dialog(Engine *e, const TextDialogId *recipient, uint8_t *is_new)
{
    (void)e; (void)recipient;
    *is_new = 1;
    return 1;
}

static BOOL32 send_text_message(Engine *e, const TextDialogId *dialog, const char16 *message, uint16_t length,
                                int32_t message_id, BOOL32 has_image)
{
    typedef BOOL32 (CALLBACK *TextMessageSentFn)(uint32_t);
    (void)dialog; (void)message; (void)length; (void)has_image;
    if (!e->signed_in) return 0;
    return ((TextMessageSentFn)e->ui.TextMessageSent)((uint32_t)message_id);
}

static BOOL32 set_user_name(Engine *e, const char16 *v) { free(e->user_name); e->user_name = dup16(v); return 1; }
static const char16 *get_user_name(Engine *e) { return e->user_name; }
static BOOL32 set_user_password(Engine *e, const char16 *v) { free(e->password); e->password = dup16(v); return 1; }
static const char16 *get_user_password(Engine *e) { return e->password; }
static BOOL32 set_initial_user_state(Engine *e, int32_t v) { e->initial_state = v; return 1; }
static int32_t get_initial_user_state(Engine *e) { return e->initial_state; }
static BOOL32 set_log_in_automation_level(Engine *e, int32_t v) { e->login_level = v; return 1; }
static int32_t get_log_in_automation_level(Engine *e) { return e->login_level; }
static BOOL32 set_vocoder(Engine *e, int32_t v) { e->vocoder = v; return 1; }
static int32_t get_vocoder(Engine *e) { return e->vocoder; }
static BOOL32 set_nat_interval(Engine *e, uint32_t v) { e->nat_interval = v; return 1; }
static uint32_t get_nat_interval(Engine *e) { return e->nat_interval; }
static BOOL32 set_priority_call(Engine *e, BOOL32 v) { e->priority_call = v; return 1; }
static BOOL32 set_no_conn_mgr(Engine *e, BOOL32 v) { e->no_conn_mgr = v; return 1; }
static BOOL32 get_no_conn_mgr(Engine *e) { return e->no_conn_mgr; }
static BOOL32 set_control_port(Engine *e, uint16_t v) { e->control_port = v; return 1; }
static BOOL32 set_control_port_default(Engine *e) { e->control_port = 0; return 1; }
static BOOL32 is_control_port_default(Engine *e) { return e->control_port == 0; }
static uint16_t get_control_port(Engine *e) { return e->control_port; }
static BOOL32 set_audio_port(Engine *e, uint16_t v) { e->audio_port = v; return 1; }
static BOOL32 set_audio_port_default(Engine *e) { e->audio_port = 0; return 1; }
static BOOL32 is_audio_port_default(Engine *e) { return e->audio_port == 0; }
static uint16_t get_audio_port(Engine *e) { return e->audio_port; }
static BOOL32 set_client_remote_tcp_port(Engine *e, uint16_t v) { e->tcp_port = v; return 1; }
static uint16_t get_client_remote_tcp_port(Engine *e) { return e->tcp_port; }
static BOOL32 set_client_remote_update_port(Engine *e, uint16_t v) { e->update_port = v; return 1; }
static uint16_t get_client_remote_update_port(Engine *e) { return e->update_port; }
static BOOL32 set_audio_record_length(Engine *e, uint16_t v) { e->record_length = v; return 1; }
static uint16_t get_audio_record_length(Engine *e) { return e->record_length; }
static BOOL32 set_app_version(Engine *e, uint32_t v) { e->app_version = v; return 1; }

static BOOL32 set_core_debug_log_level(Engine *e, uint16_t level, const char16 *dir)
{
    e->log_level = level;
    free(e->log_dir);
    e->log_dir = dup16(dir);
    return 1;
}

/* Version getters fill the caller's 12-byte buffer. */
static BOOL32 get_client_version(Engine *e, char *out)
{
    uint32_t v = e->app_version;
    snprintf(out, VERSION_LEN, "%u.%u.%u.%u", v >> 29, (v >> 24) & 0x1F, (v >> 16) & 0xFF, v & 0xFFFF);
    return 1;
}
static BOOL32 get_core_version(Engine *e, char *out) { (void)e; snprintf(out, VERSION_LEN, "stand-in"); return 1; }
static BOOL32 get_protocol_version(Engine *e, char *out) { (void)e; (void)out; return 0; }
static BOOL32 get_ptt_server_version(Engine *e, char *out) { (void)e; (void)out; return 0; }

static BOOL32 set_servers_info(Engine *e, const ServerInfo *infos, uint8_t n)
{
    uint8_t i;
    if (n > MAX_SERVERS) return 0;
    for (i = 0; i < e->server_count; i++) free(e->servers[i].address.name);
    for (i = 0; i < n; i++) {
        e->servers[i] = infos[i];
        e->servers[i].address.name = infos[i].address.name ? strdup(infos[i].address.name) : NULL;
    }
    e->server_count = n;
    return 1;
}

static uint8_t get_servers_info(Engine *e, ServerInfo *out, uint8_t max)
{
    uint8_t n = e->server_count < max ? e->server_count : max;
    memcpy(out, e->servers, n * sizeof(ServerInfo));
    return n;
}

static BOOL32 get_active_server(Engine *e, ServerInfo *out)
{
    if (!e->signed_in || !e->server_count) return 0;
    *out = e->servers[0];
    return 1;
}

/* Call indexes: the slot of a call the engine reported; an id it never reported has none. */
static BOOL32 get_index_from_display_callid(Engine *e, uint32_t *index, uint64_t call_id)
{
    uint32_t i;
    for (i = 0; i < MAX_CALLS; i++) {
        if (call_id && e->call_ids[i] == call_id) {
            *index = i;
            return 1;
        }
    }
    return 0;
}

/* A private call the program places takes the slot it names, under the contact's id, and is
   reported as originating; with no server it is never answered. */
static BOOL32 originate_private_call(Engine *e, uint64_t contact_id, BOOL32 ptt_pressed, uint32_t index, const void *param)
{
    typedef BOOL32 (CALLBACK *SetOriginatingCallFn)(BOOL32, int32_t, uint64_t, const char16 *, const void *);
    (void)ptt_pressed;
    if (index >= MAX_CALLS || e->call_ids[index]) return 0;
    e->call_ids[index] = contact_id;
    return ((SetOriginatingCallFn)e->ui.SetOriginatingCall)(0, ST_P2P, contact_id, empty16, param);
}

static BOOL32 get_idle_call_index(Engine *e, uint32_t *index)
{
    uint32_t i;
    for (i = 0; i < MAX_CALLS; i++)
        if (e->call_ids[i] == 0) { *index = i; return 1; }
    return 0;
}

static BOOL32 set_audio_volume(Engine *e, int32_t volume, uint32_t index)
{
    if (index >= MAX_CALLS) return 0;
    e->volumes[index] = volume;
    return 1;
}

static uint32_t get_audio_volume(Engine *e, uint32_t index)
{
    return index < MAX_CALLS ? (uint32_t)e->volumes[index] : 0;
}

/* Requests the program sends on that the stand-in has no server to pass to: accepted. */
static BOOL32 accepted(void) { return 1; }

EXPORT int32_t DllStartup(const RemoteUiRaw *ui, intptr_t ui_size, intptr_t *client)
{
    Engine *e = calloc(1, sizeof(Engine));
    void **entries = (void **)&e->core;
    size_t i;
    memcpy(&e->ui, ui, (size_t)ui_size < sizeof(RemoteUiRaw) ? (size_t)ui_size : sizeof(RemoteUiRaw));
    for (i = 0; i < sizeof(IprsCoreRaw) / sizeof(void *); i++) entries[i] = (void *)iprs_zero;
    e->core.inst = e;
    e->core.sign_in = (void *)sign_in;
    e->core.sign_out = (void *)sign_out;
    e->core.on_ui_event = (void *)on_ui_event;
    e->core.add_member_to_pg = (void *)add_member_to_pg;
    e->core.remove_member_from_pg = (void *)remove_member_from_pg;
    e->core.get_contact_by_id = (void *)get_contact_by_id;
    e->core.set_priority_call = (void *)set_priority_call;
    e->core.get_group_members = (void *)get_group_members;
    e->core.originate_private_call = (void *)originate_private_call;
    e->core.join_ongoing_ad_hoc_call = (void *)accepted;
    e->core.bulk_remove_contact = (void *)bulk_remove_contact;
    e->core.set_vocoder = (void *)set_vocoder;
    e->core.get_vocoder = (void *)get_vocoder;
    e->core.set_servers_info = (void *)set_servers_info;
    e->core.get_servers_info = (void *)get_servers_info;
    e->core.get_active_server = (void *)get_active_server;
    e->core.set_user_name = (void *)set_user_name;
    e->core.get_user_name = (void *)get_user_name;
    e->core.set_user_password = (void *)set_user_password;
    e->core.get_user_password = (void *)get_user_password;
    e->core.set_initial_user_state = (void *)set_initial_user_state;
    e->core.get_initial_user_state = (void *)get_initial_user_state;
    e->core.set_log_in_automation_level = (void *)set_log_in_automation_level;
    e->core.get_log_in_automation_level = (void *)get_log_in_automation_level;
    e->core.get_client_version = (void *)get_client_version;
    e->core.get_protocol_version = (void *)get_protocol_version;
    e->core.get_pttServer_version = (void *)get_ptt_server_version;
    e->core.get_core_version = (void *)get_core_version;
    e->core.set_nat_interval = (void *)set_nat_interval;
    e->core.get_nat_interval = (void *)get_nat_interval;
    e->core.set_control_port_default = (void *)set_control_port_default;
    e->core.set_control_port = (void *)set_control_port;
    e->core.is_control_port_default = (void *)is_control_port_default;
    e->core.get_control_port = (void *)get_control_port;
    e->core.get_current_control_port = (void *)get_control_port;
    e->core.set_audio_port_default = (void *)set_audio_port_default;
    e->core.set_audio_port = (void *)set_audio_port;
    e->core.is_audio_port_default = (void *)is_audio_port_default;
    e->core.get_audio_port = (void *)get_audio_port;
    e->core.get_current_audio_port = (void *)get_audio_port;
    e->core.set_client_remote_tcp_port = (void *)set_client_remote_tcp_port;
    e->core.get_client_remote_tcp_port = (void *)get_client_remote_tcp_port;
    e->core.set_client_remote_update_port = (void *)set_client_remote_update_port;
    e->core.get_client_remote_update_port = (void *)get_client_remote_update_port;
    e->core.set_audio_record_length = (void *)set_audio_record_length;
    e->core.get_audio_record_length = (void *)get_audio_record_length;
    e->core.set_core_debug_log_level = (void *)set_core_debug_log_level;
    e->core.set_no_conn_mgr = (void *)set_no_conn_mgr;
    e->core.get_no_conn_mgr = (void *)get_no_conn_mgr;
    e->core.prepare_text_dialog = (void *)prepare_text_dialog;
    e->core.send_text_message = (void *)send_text_message;
    e->core.send_bulk_text_read = (void *)accepted;
    e->core.gps_send_dispatcher_request = (void *)accepted;
    e->core.send_log_settings_to_target_contact = (void *)accepted;
    e->core.send_sos_action = (void *)accepted;
    e->core.sos_approve = (void *)accepted;
    e->core.sos_clear = (void *)accepted;
    e->core.send_control_ptt = (void *)accepted;
    e->core.start_record_to_file = (void *)accepted;
    e->core.stop_record_to_file = (void *)accepted;
    e->core.set_wave_input_device = (void *)accepted;
    e->core.set_wave_output_device = (void *)accepted;
    e->core.set_audio_volume = (void *)set_audio_volume;
    e->core.finish_reject_talker = (void *)accepted;
    e->core.get_audio_volume = (void *)get_audio_volume;
    e->core.get_index_from_display_callid = (void *)get_index_from_display_callid;
    e->core.get_idle_call_index = (void *)get_idle_call_index;
    e->core.set_app_version = (void *)set_app_version;
    e->core.send_upgrade_version = (void *)accepted;
    e->core.send_thirdparty_request = (void *)accepted;
    e->core.move_to_site = (void *)accepted;
    e->core.set_crypto_keys = (void *)accepted;
    e->core.edit_pg_name = (void *)edit_pg_name;
    e->next_group_id = 1;
    add_group(e, 0, NULL, GRT_CONTACTLIST);
    *client = (intptr_t)e;
    return CIE_OK;
}

EXPORT IprsCoreRaw *DllGetCore(intptr_t client, intptr_t expected_size)
{
    Engine *e = (Engine *)client;
    if (!e || (size_t)expected_size != sizeof(IprsCoreRaw)) return NULL;
    return &e->core;
}

EXPORT void DllShutdown(intptr_t client)
{
    Engine *e = (Engine *)client;
    int i;
    if (!e) return;
    for (i = 0; i < e->group_count; i++) {
        while (e->groups[i].count) free(e->groups[i].members[--e->groups[i].count].name);
        free(e->groups[i].members);
        free(e->groups[i].name);
    }
    for (i = 0; i < e->server_count; i++) free(e->servers[i].address.name);
    free(e->groups);
    free(e->user_name);
    free(e->password);
    free(e->log_dir);
    free(e);
}

EXPORT void DllFree(intptr_t mem)
{
    free((void *)mem);
}
