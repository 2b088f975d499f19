/*
 * Declares event identifiers for menu items, pause and freeze states, a one-second tick, switches,
 * keyboard keys and flight-control inputs, numbered implicitly from zero in declared order.
 */
namespace SimDefinitions
{
    enum EventID
    {
        /// <summary>
        /// EVENT_SIM_START is 0 and AP_MASTER 30, so inserting a member renumbers every later one;
        /// PAUSED (7) and Pause (13) are distinct values.
        /// </summary>
        EVENT_SIM_START,
        MENU_TOP,
        MENU_MODCFG,
        MENU_SEPARATOR,
        MENU_ABOUT,
        MENU_QUIT,

        TEXT_MESSAGE_EVENT,

        PAUSED,
        SEND_UNPAUSE,
        FREEZE_POSITION,
        FREEZE_ALTITUDE,
        FREEZE_ATTITUDE,

        OneSecond,
        Pause,

        EVENT_LOGO_LIGHT_SWITCH,
        EVENT_FLIGHT_DIRECTOR_SWITCH,

        EVENT_HEADING_SELECTOR,

        EVENT_KEYBOARD_A,
        EVENT_KEYBOARD_B,
        EVENT_KEYBOARD_C,
        EVENT_KEYBOARD_D,

        THROTTLE_PERCENT,
        PITOT_TOGGLE,

        FLAPS_INC,
        FLAPS_DEC,
        FLAPS_UP,
        FLAPS_DOWN,

        SET_AILERONS,
        SET_ELEVATOR,
        SET_RUDDER,
        AP_MASTER

    }
}
