using System.Runtime.CompilerServices;

/////////////////////////// From "UIConsts.cs" (API Folder) ////////////////////////////////////
namespace IprsHandler
{
  /// JSONCONVERTER ===================================================
  /// <summary>
  /// This is a list of events that can be sent using SendUiEvent()
  /// It corresponds to enum UIEvent {} in IPRS.h
  /// </summary>
  public enum UiEvent
  { 
    /// <summary>
    /// Numbers are fixed explicitly and must match the native event list, because they are sent
    /// through SendUiEvent().
    /// </summary>
    NONE = 0,              // No UI Event.
    SHOWN = 1,             // The Window Has Shown.
    HIDE = 2,              // Hide the UI.
    HIDDEN = 3,            // The UI Has Hid.
    KEY_PTT_DOWN = 4,      // Push To Talk key was depressed.
    KEY_PTT_UP = 5,        // Push To Talk key was released.
    KEY_LEAVE_DOWN = 6,    // Key that sends a session into the background used to be depressed.
    SET_ACTIVE_GROUP = 7,  // Set an active group. Makes a group 'default'.
    CLEAR_SELECION = 8,    // Clears the current selection (the default).
    STATE_CHANGE = 9,      // Toggle availability in the list contacts.
    SEARCH_CONTACT = 10,   // Returns the search results of a specific user name, session name.
    SEARCH_CONTACT_ORG = 11,  // Returns the search results of a specific user in the organize.
    ADD_NEW_CONTACT = 12,  // Adds a new contact.
    NEED_SYSTEM_NAME = 13,  // This command applies only to "Systems" in the regular UI, esp. cellular systems.
    EDIT_CONTACT = 14,      // Edits a contact.  
    REMOVE_CONTACT = 15,    // Removes a contact from the list (set to deleted state).
    ADD_PGROUP = 16,        // Add private group.
    EDIT_PGROUP = 17,       // Edits a private group.
    REMOVE_PGROUP = 18,     // Removes a private group from the list (deletes it from my server).
    REMOVE_ACTIVE_GROUP = 19,// Removes a selected active group.
    ADD_PUBLIC_CONTACT = 20,  // Adds a new contact in the list as public contact.
    CALL_ACCEPTED = 21,       // The person you are calling has joined
    CALL_REJECTED = 22,       // The person you are calling has rejected your call at
    CALL_TIMED_OUT = 23,      // The person you are calling has not answered and your call has expiered.
    SEND_ALERT = 24,          // Yea, we are calling him now to send an alert.
    ALERT_ACCEPTED = 25,      // .... and they has accepted the alert!...
    UserPressAlert = ALERT_ACCEPTED,
    ALERT_REJECTED = 26,      // ... or rejected it .. sad but happens
    ALERT_TIMED_OUT = 27,     // or failed to reply in time.
    ADD_TO_SESSION = 28,      // Adding to an ongoing session.
    RESET_TIMER = 29,         // Timeout due to not hitting any button just got reset.
    Timer = RESET_TIMER,
    CAMERA_PRESS = 30,        // User pressed the Camera button - normally start of a Video call or ongoing Video call.
    THIRD_PARTY = 31,         // Third party stuff: Remotely Client's Settings Changes
    USER_QUIT = 32,           // App is closing and needs to shutdown services.  
    /// <summary>
    /// Follows USER_QUIT, so it equals 33, the count of defined events. New events must go before
    /// it.
    /// </summary>
    NUM_EVENTS
  } ;
}
