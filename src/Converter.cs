/*
 * Translates values between the native types under Wlan (plus the tethering band type) and the
 * library's own tordeVo enums and integer result codes. Every member is a static function with no
 * shared state, so calls need no setup and can come in any order. Most members are one switch that
 * maps each listed input to one output and sends every other input to a catch-all result, so
 * unexpected native values never throw but collapse into an unknown, invalid or similar value.
 * Several names are overloaded in both directions, and the parameter type alone picks the
 * direction. The SSID and MAC helpers convert between byte structures and strings, and
 * IsBssMacValid checks the exact text layout that ConvertMac(string) reads.
 */
using System;
using System.Text;
using tordeVo.Api;
using static tordeVo.Api.WinRtWfd;

namespace tordeVo
{
    /// <summary>
    /// Holds only static conversion methods and no fields, so each result depends on the argument
    /// alone. Paired overloads such as the two ConvertBssType or ConvertRadioState methods are
    /// inverse mappings for the values both switches list. Each direction has its own default,
    /// though, so a value that one side does not list comes back as that side's catch-all value
    /// rather than as the original.
    /// </summary>
    static class Converter
    {
        /// <summary>
        /// Maps a uint result, compared against the Wlan error constants and a set of literal
        /// numbers, to the library's int error code. Matching is exact, one value per label, and
        /// any value not listed returns WCL_E_WIFI_UNKNOWN_ERROR rather than passing the raw number
        /// through, so callers always get a code from the library's own range. C# rejects duplicate
        /// case labels at build time, so adding a named constant whose value equals one of the
        /// literals here will not compile; it has to join the existing label as a stacked case
        /// instead.
        /// </summary>
        public static int DecodeWlanError(uint Res)
        {
            switch (Res)
            {
                // Success maps to WCL_E_SUCCESS, so callers can compare the returned code against
                // that one constant instead of keeping the native value around.
                case Wlan.ERROR_SUCCESS:
                    return tordeVoConst.WCL_E_SUCCESS;;

                // Literal cases map one raw value to one fixed result, with no named constant on
                // either side. Res is a uint, so a value with the top bit set has to be written in
                // unsigned hex form, as 0x8000FFFF is further down.
                case 1:
                    return 135171;

                case 2:
                    return 135189;

                case 3:
                    return 135199;

                // The named Wlan error constants from here on each map to a WCL_E_WIFI_* constant
                // with the same suffix, so searching for either name finds its partner.
                case Wlan.ERROR_ACCESS_DENIED:
                    return tordeVoConst.WCL_E_WIFI_ACCESS_DENIED;

                case Wlan.ERROR_INVALID_PARAMETER:
                    return tordeVoConst.WCL_E_WIFI_INVALID_PARAMETER;

                case Wlan.ERROR_INVALID_HANDLE:
                    return tordeVoConst.WCL_E_WIFI_INVALID_HANDLE;

                // Two different native memory errors share one library code; stacked labels fall
                // through to the single return that follows them.
                case Wlan.ERROR_NOT_ENOUGH_MEMORY:
                case Wlan.ERROR_OUTOFMEMORY:
                    return tordeVoConst.WCL_E_WIFI_NOT_ENOUGH_MEMORY;

                case Wlan.ERROR_INVALID_STATE:
                    return tordeVoConst.WCL_E_WIFI_INVALID_STATE;

                case Wlan.ERROR_NOT_SUPPORTED:
                    return tordeVoConst.WCL_E_WIFI_NOT_SUPPORTED;

                case Wlan.ERROR_NOT_FOUND:
                    return tordeVoConst.WCL_E_WIFI_NOT_FOUND;

                case Wlan.ERROR_SERVICE_NOT_ACTIVE:
                    return tordeVoConst.WCL_E_WIFI_SERVICE_NOT_ACTIVE;

                case 13:
                    return 135200;

                // 59 and 0x8000FFFF return the same code. The hex literal is a valid label only
                // because the switch is on a uint: 0x8000FFFF is 2147549183, which is above
                // int.MaxValue of 2147483647 and would need an explicit cast if Res were an int.
                case 59:
                case 0x8000FFFF:
                    return 135176;

                case 160:
                    return 135201;

                case 183:
                    return 135186;

                case 1011:
                    return 135202;

                case 1169:
                    return 135188;

                case 1206:
                    return 135187;

                case 1220:
                    return 135179;

                case 1610:
                    return 135184;

                case 1629:
                    return 135203;

                // The EAP-related constants from here to the end of the switch map, in listing
                // order, to the consecutive results 135424 through 135452, one per constant (29 in
                // all). The only other case among them, the power-state constant just below,
                // returns 135181.
                case Wlan.EAP_I_USER_ACCOUNT_OTHER_ERROR:
                    return 135424;

                case Wlan.ERROR_NDIS_DOT11_POWER_STATE_INVALID:
                    return 135181;

                case Wlan.EAP_E_CERT_STORE_INACCESSIBLE:
                    return 135425;

                case Wlan.EAP_E_EAPHOST_METHOD_NOT_INSTALLED:
                    return 135426;

                case Wlan.EAP_E_EAPHOST_EAPQEC_INACCESSIBLE:
                    return 135427;

                case Wlan.EAP_E_EAPHOST_IDENTITY_UNKNOWN:
                    return 135428;

                case Wlan.EAP_E_AUTHENTICATION_FAILED:
                    return 135429;

                case Wlan.EAP_I_EAPHOST_EAP_NEGOTIATION_FAILED:
                    return 135430;

                case Wlan.EAP_E_EAPHOST_METHOD_INVALID_PACKET:
                    return 135431;

                case Wlan.EAP_E_EAPHOST_REMOTE_INVALID_PACKET:
                    return 135432;

                case Wlan.EAP_E_EAPHOST_XML_MALFORMED:
                    return 135433;

                case Wlan.EAP_E_METHOD_CONFIG_DOES_NOT_SUPPORT_SSO:
                    return 135434;

                case Wlan.EAP_E_EAPHOST_METHOD_OPERATION_NOT_SUPPORTED:
                    return 135435;

                case Wlan.EAP_E_USER_CERT_NOT_FOUND:
                    return 135436;

                case Wlan.EAP_E_USER_CERT_INVALID:
                    return 135437;

                case Wlan.EAP_E_USER_CERT_EXPIRED:
                    return 135438;

                case Wlan.EAP_E_USER_CERT_REVOKED:
                    return 135439;

                case Wlan.EAP_E_USER_CERT_OTHER_ERROR:
                    return 135440;

                case Wlan.EAP_E_USER_CERT_REJECTED:
                    return 135441;

                case Wlan.EAP_E_USER_CREDENTIALS_REJECTED:
                    return 135442;

                case Wlan.EAP_E_USER_NAME_PASSWORD_REJECTED:
                    return 135443;

                case Wlan.EAP_E_NO_SMART_CARD_READER:
                    return 135444;

                case Wlan.EAP_E_SERVER_CERT_INVALID:
                    return 135445;

                case Wlan.EAP_E_SERVER_CERT_EXPIRED:
                    return 135446;

                case Wlan.EAP_E_SERVER_CERT_REVOKED:
                    return 135447;

                case Wlan.EAP_E_SERVER_CERT_OTHER_ERROR:
                    return 135448;

                case Wlan.EAP_E_USER_ROOT_CERT_NOT_FOUND:
                    return 135449;

                case Wlan.EAP_E_USER_ROOT_CERT_INVALID:
                    return 135450;

                case Wlan.EAP_E_USER_ROOT_CERT_EXPIRED:
                    return 135451;

                case Wlan.EAP_E_SERVER_ROOT_CERT_NOT_FOUND:
                    return 135452;
            }

            // Reached only when no label matched. The raw value is not carried in the result, so a
            // caller that needs the native number for logging has to keep Res itself.
            return tordeVoConst.WCL_E_WIFI_UNKNOWN_ERROR;
        }

        /// <summary>
        /// Converts a native BSS type to the library enum. Only independent and infrastructure are
        /// told apart. The native "any" type and every other value, including one cast from an
        /// integer, become bssAny, so bssAny from this method can mean either "any" or "not
        /// recognized".
        /// </summary>
        public static tordeVoBssType ConvertBssType(Wlan.DOT11_BSS_TYPE BssType)
        {
            switch (BssType)
            {
                case Wlan.DOT11_BSS_TYPE.dot11_BSS_type_independent:
                    return tordeVoBssType.bssIndependent;
                case Wlan.DOT11_BSS_TYPE.dot11_BSS_type_infrastructure:
                    return tordeVoBssType.bssInfrastructure;

                default:
                    return tordeVoBssType.bssAny;
            }
        }

        /// <summary>
        /// Reverse of the overload above; the tordeVoBssType parameter is what selects it. bssAny
        /// and any value outside the two listed map to dot11_BSS_type_any, so an out-of-range cast
        /// still yields a defined native value. Independent, infrastructure and any all survive a
        /// round trip through both overloads unchanged.
        /// </summary>
        public static Wlan.DOT11_BSS_TYPE ConvertBssType(tordeVoBssType BssType)
        {
            switch (BssType)
            {
                case tordeVoBssType.bssIndependent:
                    return Wlan.DOT11_BSS_TYPE.dot11_BSS_type_independent;
                case tordeVoBssType.bssInfrastructure:
                    return Wlan.DOT11_BSS_TYPE.dot11_BSS_type_infrastructure;

                default:
                    return Wlan.DOT11_BSS_TYPE.dot11_BSS_type_any;
            }
        }

        /// <summary>
        /// Converts a native power-saving level to the library enum. The four levels map by name,
        /// and their order in the switch does not matter because each label is exact. Any other
        /// value, such as one cast from an integer, returns psInvalid instead of throwing, so
        /// callers should treat psInvalid as "not recognized" rather than as a fifth level.
        /// </summary>
        public static tordeVoPowerSetting ConvertPowerSettings(Wlan.WLAN_POWER_SETTING Setting)
        {
            switch (Setting)
            {
                case Wlan.WLAN_POWER_SETTING.wlan_power_setting_low_saving:
                    return tordeVoPowerSetting.psLow;
                case Wlan.WLAN_POWER_SETTING.wlan_power_setting_maximum_saving:
                    return tordeVoPowerSetting.psMaximum;
                case Wlan.WLAN_POWER_SETTING.wlan_power_setting_medium_saving:
                    return tordeVoPowerSetting.psMedium;
                case Wlan.WLAN_POWER_SETTING.wlan_power_setting_no_saving:
                    return tordeVoPowerSetting.psNo;

                default:
                    return tordeVoPowerSetting.psInvalid;
            }
        }

        /// <summary>
        /// Maps a native connection reason code to the library's int code. Success maps to
        /// WCL_E_SUCCESS, each named enum member maps to a WCL_E_WIFI_INTERNAL_* constant with a
        /// nearly identical name, and anything unlisted returns WCL_E_WIFI_INTERNAL_UNDEFINED.
        /// Because the parameter is an enum, values that have no member in it can only be matched
        /// by casting integer literals to the enum type, which is what the last block of cases
        /// does.
        /// </summary>
        public static int ConvertReason(Wlan.WLAN_REASON_CODE Res)
        {
            switch (Res)
            {
                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_SUCCESS:
                    return tordeVoConst.WCL_E_SUCCESS;

                // The native unknown reason has its own library code, separate from the UNDEFINED
                // code the default returns. This keeps "the native side reported unknown" apart
                // from "this converter has no case for the value".
                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_UNKNOWN:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_UNKNOWN;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_NETWORK_NOT_COMPATIBLE:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_NETWORK_NOT_COMPATIBLE;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_PROFILE_NOT_COMPATIBLE:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_PROFILE_NOT_COMPATIBLE;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_NO_AUTO_CONNECTION:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_NO_AUTO_CONNECTION;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_NOT_VISIBLE:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_NOT_VISIBLE;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_GP_DENIED:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_GP_DENIED;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_USER_DENIED:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_USER_DENIED;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_BSS_TYPE_NOT_ALLOWED:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_BSS_TYPE_NOT_ALLOWED;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_IN_FAILED_LIST:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_IN_FAILED_LIST;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_IN_BLOCKED_LIST:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_IN_BLOCKED_LIST;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_SSID_LIST_TOO_LONG:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_SSID_LIST_TOO_LONG;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_CONNECT_CALL_FAIL:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_CONNECT_CALL_FAIL;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_SCAN_CALL_FAIL:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_SCAN_CALL_FAIL;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_NETWORK_NOT_AVAILABLE:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_NETWORK_NOT_AVAILABLE;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_PROFILE_CHANGED_OR_DELETED:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_PROFILE_CHANGED_OR_DELETED;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_KEY_MISMATCH:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_KEY_MISMATCH;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_USER_NOT_RESPOND:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_USER_NOT_RESPOND;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_AP_PROFILE_NOT_ALLOWED_FOR_CLIENT:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_AP_PROFILE_NOT_ALLOWED_FOR_CLIENT;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_AP_PROFILE_NOT_ALLOWED:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_AP_PROFILE_NOT_ALLOWED;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_INVALID_PROFILE_SCHEMA:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_INVALID_PROFILE_SCHEMA;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_PROFILE_MISSING:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_PROFILE_MISSING;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_INVALID_PROFILE_NAME:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_INVALID_PROFILE_NAME;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_INVALID_PROFILE_TYPE:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_INVALID_PROFILE_TYPE;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_INVALID_PHY_TYPE:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_INVALID_PHY_TYPE;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSM_SECURITY_MISSING:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_MSM_SECURITY_MISSING;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_IHV_SECURITY_NOT_SUPPORTED:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_IHV_SECURITY_NOT_SUPPORTED;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_IHV_OUI_MISMATCH:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_IHV_OUI_MISMATCH;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_IHV_OUI_MISSING:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_IHV_OUI_MISSING;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_IHV_SETTINGS_MISSING:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_IHV_SETTINGS_MISSING;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_IHV_CONNECTIVITY_NOT_SUPPORTED:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_IHV_CONNECTIVITY_NOT_SUPPORTED;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_CONFLICT_SECURITY:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_CONFLICT_SECURITY;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_SECURITY_MISSING:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_SECURITY_MISSING;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_INVALID_BSS_TYPE:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_INVALID_BSS_TYPE;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_INVALID_ADHOC_CONNECTION_MODE:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_INVALID_ADHOC_CONNECTION_MODE;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_NON_BROADCAST_SET_FOR_ADHOC:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_NON_BROADCAST_SET_FOR_ADHOC;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_AUTO_SWITCH_SET_FOR_ADHOC:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_AUTO_SWITCH_SET_FOR_ADHOC;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_AUTO_SWITCH_SET_FOR_MANUAL_CONNECTION:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_AUTO_SWITCH_SET_FOR_MANUAL_CONNECTION;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_IHV_SECURITY_ONEX_MISSING:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_IHV_SECURITY_ONEX_MISSING;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_PROFILE_SSID_INVALID:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_PROFILE_SSID_INVALID;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_TOO_MANY_SSID:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_TOO_MANY_SSID;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_BAD_MAX_NUMBER_OF_CLIENTS_FOR_AP:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_BAD_MAX_NUMBER_OF_CLIENTS_FOR_AP;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_INVALID_CHANNEL:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_INVALID_CHANNEL;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_OPERATION_MODE_NOT_SUPPORTED:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_OPERATION_MODE_NOT_SUPPORTED;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_AUTO_AP_PROFILE_NOT_ALLOWED:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_AUTO_AP_PROFILE_NOT_ALLOWED;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_AUTO_CONNECTION_NOT_ALLOWED:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_AUTO_CONNECTION_NOT_ALLOWED;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_UNSUPPORTED_SECURITY_SET_BY_OS:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_UNSUPPORTED_SECURITY_SET_BY_OS;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_UNSUPPORTED_SECURITY_SET:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_UNSUPPORTED_SECURITY_SET;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_BSS_TYPE_UNMATCH:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_BSS_TYPE_UNMATCH;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_PHY_TYPE_UNMATCH:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_PHY_TYPE_UNMATCH;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_DATARATE_UNMATCH:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_DATARATE_UNMATCH;

                // This is the one pair whose names differ: the library constant carries an extra
                // WLAN_ segment, so a search by the native suffix alone will not find it.
                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_USER_CANCELLED:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_WLAN_USER_CANCELLED;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_ASSOCIATION_FAILURE:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_ASSOCIATION_FAILURE;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_ASSOCIATION_TIMEOUT:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_ASSOCIATION_TIMEOUT;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_PRE_SECURITY_FAILURE:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_PRE_SECURITY_FAILURE;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_START_SECURITY_FAILURE:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_START_SECURITY_FAILURE;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_SECURITY_FAILURE:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_SECURITY_FAILURE;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_SECURITY_TIMEOUT:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_SECURITY_TIMEOUT;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_ROAMING_FAILURE:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_ROAMING_FAILURE;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_ROAMING_SECURITY_FAILURE:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_ROAMING_SECURITY_FAILURE;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_ADHOC_SECURITY_FAILURE:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_ADHOC_SECURITY_FAILURE;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_DRIVER_DISCONNECTED:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_DRIVER_DISCONNECTED;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_DRIVER_OPERATION_FAILURE:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_DRIVER_OPERATION_FAILURE;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_IHV_NOT_AVAILABLE:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_IHV_NOT_AVAILABLE;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_IHV_NOT_RESPONDING:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_IHV_NOT_RESPONDING;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_DISCONNECT_TIMEOUT:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_DISCONNECT_TIMEOUT;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_INTERNAL_FAILURE:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_INTERNAL_FAILURE;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_UI_REQUEST_TIMEOUT:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_UI_REQUEST_TIMEOUT;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_TOO_MANY_SECURITY_ATTEMPTS:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_TOO_MANY_SECURITY_ATTEMPTS;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_AP_STARTING_FAILURE:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_AP_STARTING_FAILURE;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_NO_VISIBLE_AP:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_NO_VISIBLE_AP;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_PROFILE_INVALID_KEY_INDEX:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_MSMSEC_PROFILE_INVALID_KEY_INDEX;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_PROFILE_PSK_PRESENT:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_MSMSEC_PROFILE_PSK_PRESENT;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_PROFILE_KEY_LENGTH:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_MSMSEC_PROFILE_KEY_LENGTH;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_PROFILE_PSK_LENGTH:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_MSMSEC_PROFILE_PSK_LENGTH;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_PROFILE_NO_AUTH_CIPHER_SPECIFIED:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_MSMSEC_PROFILE_NO_AUTH_CIPHER_SPECIFIED;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_PROFILE_TOO_MANY_AUTH_CIPHER_SPECIFIED:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_MSMSEC_PROFILE_TOO_MANY_AUTH_CIPHER_SPECIFIED;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_PROFILE_DUPLICATE_AUTH_CIPHER:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_MSMSEC_PROFILE_DUPLICATE_AUTH_CIPHER;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_PROFILE_RAWDATA_INVALID:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_MSMSEC_PROFILE_RAWDATA_INVALID;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_PROFILE_INVALID_AUTH_CIPHER:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_MSMSEC_PROFILE_INVALID_AUTH_CIPHER;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_PROFILE_ONEX_DISABLED:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_MSMSEC_PROFILE_ONEX_DISABLED;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_PROFILE_ONEX_ENABLED:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_MSMSEC_PROFILE_ONEX_ENABLED;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_PROFILE_INVALID_PMKCACHE_MODE:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_MSMSEC_PROFILE_INVALID_PMKCACHE_MODE;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_PROFILE_INVALID_PMKCACHE_SIZE:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_MSMSEC_PROFILE_INVALID_PMKCACHE_SIZE;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_PROFILE_INVALID_PMKCACHE_TTL:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_MSMSEC_PROFILE_INVALID_PMKCACHE_TTL;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_PROFILE_INVALID_PREAUTH_MODE:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_MSMSEC_PROFILE_INVALID_PREAUTH_MODE;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_PROFILE_INVALID_PREAUTH_THROTTLE:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_MSMSEC_PROFILE_INVALID_PREAUTH_THROTTLE;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_PROFILE_PREAUTH_ONLY_ENABLED:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_MSMSEC_PROFILE_PREAUTH_ONLY_ENABLED;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_CAPABILITY_NETWORK:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_MSMSEC_CAPABILITY_NETWORK;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_CAPABILITY_NIC:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_MSMSEC_CAPABILITY_NIC;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_CAPABILITY_PROFILE:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_MSMSEC_CAPABILITY_PROFILE;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_CAPABILITY_DISCOVERY:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_MSMSEC_CAPABILITY_DISCOVERY;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_PROFILE_PASSPHRASE_CHAR:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_MSMSEC_PROFILE_PASSPHRASE_CHAR;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_PROFILE_KEYMATERIAL_CHAR:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_MSMSEC_PROFILE_KEYMATERIAL_CHAR;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_PROFILE_WRONG_KEYTYPE:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_MSMSEC_PROFILE_WRONG_KEYTYPE;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_MIXED_CELL:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_MSMSEC_MIXED_CELL;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_PROFILE_AUTH_TIMERS_INVALID:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_MSMSEC_PROFILE_AUTH_TIMERS_INVALID;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_PROFILE_INVALID_GKEY_INTV:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_MSMSEC_PROFILE_INVALID_GKEY_INTV;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_TRANSITION_NETWORK:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_MSMSEC_TRANSITION_NETWORK;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_PROFILE_KEY_UNMAPPED_CHAR:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_MSMSEC_PROFILE_KEY_UNMAPPED_CHAR;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_CAPABILITY_PROFILE_AUTH:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_MSMSEC_CAPABILITY_PROFILE_AUTH;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_CAPABILITY_PROFILE_CIPHER:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_MSMSEC_CAPABILITY_PROFILE_CIPHER;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_PROFILE_SAFE_MODE:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_MSMSEC_PROFILE_SAFE_MODE;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_CAPABILITY_PROFILE_SAFE_MODE_NIC:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_MSMSEC_CAPABILITY_PROFILE_SAFE_MODE_NIC;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_CAPABILITY_PROFILE_SAFE_MODE_NW:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_MSMSEC_CAPABILITY_PROFILE_SAFE_MODE_NW;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_PROFILE_UNSUPPORTED_AUTH:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_MSMSEC_PROFILE_UNSUPPORTED_AUTH;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_PROFILE_UNSUPPORTED_CIPHER:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_MSMSEC_PROFILE_UNSUPPORTED_CIPHER;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_UI_REQUEST_FAILURE:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_MSMSEC_UI_REQUEST_FAILURE;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_CAPABILITY_MFP_NW_NIC:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_MSMSEC_CAPABILITY_MFP_NW_NIC;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_AUTH_START_TIMEOUT:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_MSMSEC_AUTH_START_TIMEOUT;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_AUTH_SUCCESS_TIMEOUT:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_MSMSEC_AUTH_SUCCESS_TIMEOUT;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_KEY_START_TIMEOUT:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_MSMSEC_KEY_START_TIMEOUT;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_KEY_SUCCESS_TIMEOUT:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_MSMSEC_KEY_SUCCESS_TIMEOUT;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_M3_MISSING_KEY_DATA:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_MSMSEC_M3_MISSING_KEY_DATA;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_M3_MISSING_IE:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_MSMSEC_M3_MISSING_IE;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_M3_MISSING_GRP_KEY:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_MSMSEC_M3_MISSING_GRP_KEY;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_PR_IE_MATCHING:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_MSMSEC_PR_IE_MATCHING;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_SEC_IE_MATCHING:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_MSMSEC_SEC_IE_MATCHING;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_NO_PAIRWISE_KEY:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_MSMSEC_NO_PAIRWISE_KEY;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_G1_MISSING_KEY_DATA:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_MSMSEC_G1_MISSING_KEY_DATA;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_G1_MISSING_GRP_KEY:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_MSMSEC_G1_MISSING_GRP_KEY;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_PEER_INDICATED_INSECURE:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_MSMSEC_PEER_INDICATED_INSECURE;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_NO_AUTHENTICATOR:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_MSMSEC_NO_AUTHENTICATOR;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_NIC_FAILURE:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_MSMSEC_NIC_FAILURE;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_CANCELLED:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_MSMSEC_CANCELLED;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_KEY_FORMAT:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_MSMSEC_KEY_FORMAT;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_DOWNGRADE_DETECTED:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_MSMSEC_DOWNGRADE_DETECTED;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_PSK_MISMATCH_SUSPECTED:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_MSMSEC_PSK_MISMATCH_SUSPECTED;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_FORCED_FAILURE:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_MSMSEC_FORCED_FAILURE;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_M3_TOO_MANY_RSNIE:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_MSMSEC_M3_TOO_MANY_RSNIE;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_M2_MISSING_KEY_DATA:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_MSMSEC_M2_MISSING_KEY_DATA;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_M2_MISSING_IE:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_MSMSEC_M2_MISSING_IE;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_AUTH_WCN_COMPLETED:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_MSMSEC_AUTH_WCN_COMPLETED;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_M3_MISSING_MGMT_GRP_KEY:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_MSMSEC_M3_MISSING_MGMT_GRP_KEY;

                case Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_G1_MISSING_MGMT_GRP_KEY:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_MSMSEC_G1_MISSING_MGMT_GRP_KEY;

                // C# lets an enum variable hold any value of its underlying type, so these casts
                // compile and match reason values the enum does not name. The 18 cases return the
                // consecutive codes 139398 to 139415 in ascending input order. For example,
                // 0x50001 gives 139398 and 0x50014 gives 139415, while 0x50004 and 0x50007 have no
                // case and fall through to the default.
                case (Wlan.WLAN_REASON_CODE)0x50001:
                    return 139398;

                case (Wlan.WLAN_REASON_CODE)0x50002:
                    return 139399;

                case (Wlan.WLAN_REASON_CODE)0x50003:
                    return 139400;

                case (Wlan.WLAN_REASON_CODE)0x50005:
                    return 139401;

                case (Wlan.WLAN_REASON_CODE)0x50006:
                    return 139402;

                case (Wlan.WLAN_REASON_CODE)0x50008:
                    return 139403;

                case (Wlan.WLAN_REASON_CODE)0x50009:
                    return 139404;

                case (Wlan.WLAN_REASON_CODE)0x5000A:
                    return 139405;

                case (Wlan.WLAN_REASON_CODE)0x5000B:
                    return 139406;

                case (Wlan.WLAN_REASON_CODE)0x5000C:
                    return 139407;

                case (Wlan.WLAN_REASON_CODE)0x5000D:
                    return 139408;

                case (Wlan.WLAN_REASON_CODE)0x5000E:
                    return 139409;

                case (Wlan.WLAN_REASON_CODE)0x5000F:
                    return 139410;

                case (Wlan.WLAN_REASON_CODE)0x50010:
                    return 139411;

                case (Wlan.WLAN_REASON_CODE)0x50011:
                    return 139412;

                case (Wlan.WLAN_REASON_CODE)0x50012:
                    return 139413;

                case (Wlan.WLAN_REASON_CODE)0x50013:
                    return 139414;

                case (Wlan.WLAN_REASON_CODE)0x50014:
                    return 139415;

                default:
                    return tordeVoConst.WCL_E_WIFI_INTERNAL_UNDEFINED;

            }
        }

        /// <summary>
        /// Converts a native connection mode to the library enum. The five named modes map one to
        /// one. Anything else, including the native invalid mode, returns cmInvalid. With the
        /// overload below, those five modes round-trip unchanged.
        /// </summary>
        public static tordeVoConnectionMode ConvertConnectionMode(Wlan.WLAN_CONNECTION_MODE Mode)
        {
            switch (Mode)
            {
                case Wlan.WLAN_CONNECTION_MODE.wlan_connection_mode_auto:
                    return tordeVoConnectionMode.cmAuto;
                case Wlan.WLAN_CONNECTION_MODE.wlan_connection_mode_discovery_secure:
                    return tordeVoConnectionMode.cmDiscoverySecure;
                case Wlan.WLAN_CONNECTION_MODE.wlan_connection_mode_discovery_unsecure:
                    return tordeVoConnectionMode.cmDiscoveryUnsecure;
                case Wlan.WLAN_CONNECTION_MODE.wlan_connection_mode_profile:
                    return tordeVoConnectionMode.cmProfile;
                case Wlan.WLAN_CONNECTION_MODE.wlan_connection_mode_temporary_profile:
                    return tordeVoConnectionMode.cmTemporaryProfile;

                default:
                    return tordeVoConnectionMode.cmInvalid;
            }
        }

        /// <summary>
        /// Reverse direction, chosen by the tordeVoConnectionMode parameter. cmInvalid and any
        /// unlisted value map to wlan_connection_mode_invalid, so an unset or cast library value
        /// never turns into one of the usable native modes.
        /// </summary>
        public static Wlan.WLAN_CONNECTION_MODE ConvertConnectionMode(tordeVoConnectionMode Mode)
        {
            switch (Mode)
            {
                case tordeVoConnectionMode.cmAuto:
                    return Wlan.WLAN_CONNECTION_MODE.wlan_connection_mode_auto;
                case tordeVoConnectionMode.cmDiscoverySecure:
                    return Wlan.WLAN_CONNECTION_MODE.wlan_connection_mode_discovery_secure;
                case tordeVoConnectionMode.cmDiscoveryUnsecure:
                    return Wlan.WLAN_CONNECTION_MODE.wlan_connection_mode_discovery_unsecure;
                case tordeVoConnectionMode.cmProfile:
                    return Wlan.WLAN_CONNECTION_MODE.wlan_connection_mode_profile;
                case tordeVoConnectionMode.cmTemporaryProfile:
                    return Wlan.WLAN_CONNECTION_MODE.wlan_connection_mode_temporary_profile;

                default:
                    return Wlan.WLAN_CONNECTION_MODE.wlan_connection_mode_invalid;
            }
        }

        /// <summary>
        /// Decodes an SSID by reading only the first uSSIDLength bytes of ucSSID as UTF-8, so any
        /// padding after that length is ignored. A zero length returns an empty string before
        /// ucSSID is touched, which matters because the overload below leaves ucSSID null for an
        /// empty name. For example, length 4 with bytes 0x48 0x6F 0x6D 0x65 followed by zeros gives
        /// "Home". Encoding.UTF8 replaces invalid byte sequences with U+FFFD rather than throwing.
        /// </summary>
        public static string ConvertSsid(Wlan.DOT11_SSID Ssid)
        {
            if (Ssid.uSSIDLength == 0)
                return "";
            else
                return Encoding.UTF8.GetString(Ssid.ucSSID, 0, (int)Ssid.uSSIDLength);
        }

        /// <summary>
        /// Builds a native SSID by UTF-8 encoding the string and copying at most
        /// DOT11_SSID_MAX_LENGTH bytes into a new buffer of exactly that size. The length cap
        /// counts bytes, not characters, so a name whose encoding runs past the limit loses its
        /// tail bytes, and that tail can end partway through a multibyte character. The decoding
        /// overload above would then turn the partial character into a replacement character.
        /// </summary>
        public static Wlan.DOT11_SSID ConvertSsid(string Ssid)
        {
            // Starts from the default struct, length 0 with a null ucSSID, so the empty-string
            // path returns it without further setup.
            Wlan.DOT11_SSID Result = new Wlan.DOT11_SSID();

            // A null string also passes this test and then reaches GetBytes, which throws
            // ArgumentNullException for null input.
            if (Ssid != "")
            {
                byte[] b = Encoding.UTF8.GetBytes(Ssid);

                // The length comes from the encoded byte count, not from string.Length. For
                // example, "Café" has 4 characters but 5 bytes, because é takes two bytes in
                // UTF-8.
                Result.uSSIDLength = (uint)b.Length;
                if (Result.uSSIDLength > Wlan.DOT11_SSID_MAX_LENGTH)
                    Result.uSSIDLength = Wlan.DOT11_SSID_MAX_LENGTH;

                // The buffer always has the full maximum size however short the name is, and the
                // unused bytes stay zero. The decoding overload reads only uSSIDLength bytes, so
                // the zero padding is never decoded.
                Result.ucSSID = new byte[Wlan.DOT11_SSID_MAX_LENGTH];

                if (Result.uSSIDLength > 0)
                {
                    // Copies byte by byte up to the clamped length. After clamping, b can be
                    // longer than the copied range but never shorter, so b[i] stays in bounds.
                    for (byte i = 0; i < Result.uSSIDLength; i++)
                        Result.ucSSID[i] = b[i];
                }
            }

            return Result;
        }

        /// <summary>
        /// Only the connected state is recognized. Every other native value, including an
        /// unexpected one, reports asFormed, so asFormed from this method also covers unrecognized
        /// input.
        /// </summary>
        public static tordeVoAdHocNetworkState ConvertAdHocNetworkState(Wlan.WLAN_ADHOC_NETWORK_STATE State)
        {
            switch (State)
            {
                case Wlan.WLAN_ADHOC_NETWORK_STATE.wlan_adhoc_network_state_connected:
                    return tordeVoAdHocNetworkState.asConnected;

                default:
                    return tordeVoAdHocNetworkState.asFormed;
            }
        }

        /// <summary>
        /// Active and idle map directly. Every other native value returns hnUnavailable, so that
        /// result also stands for any state this switch does not list.
        /// </summary>
        public static tordeVoHostedNetworkState ConvertHostedNetworkState(Wlan.WLAN_HOSTED_NETWORK_STATE State)
        {
            switch (State)
            {
                case Wlan.WLAN_HOSTED_NETWORK_STATE.wlan_hosted_network_active:
                    return tordeVoHostedNetworkState.hnActive;
                case Wlan.WLAN_HOSTED_NETWORK_STATE.wlan_hosted_network_idle:
                    return tordeVoHostedNetworkState.hnIdle;

                default:
                    return tordeVoHostedNetworkState.hnUnavailable;
            }
        }

        /// <summary>
        /// Maps a native hosted-network reason to an int code. Success gives WCL_E_SUCCESS, and
        /// each listed reason gets its own WCL_E_WIFI_HOSTEDNET_* code. Unlike most converters
        /// here, the fallback is not a generic unknown or undefined code: every unlisted value
        /// returns WCL_E_WIFI_HOSTEDNET_CONCURRENCY_BLOCKING, so that result alone does not show
        /// which native reason was received.
        /// </summary>
        public static int ConvertHostedNetworkReason(Wlan.WLAN_HOSTED_NETWORK_REASON Reason)
        {
            switch (Reason)
            {
                // Success shares WCL_E_SUCCESS with the other code converters, so one comparison
                // works for results from any of them.
                case Wlan.WLAN_HOSTED_NETWORK_REASON.wlan_hosted_network_reason_success:
                    return tordeVoConst.WCL_E_SUCCESS;

                case Wlan.WLAN_HOSTED_NETWORK_REASON.wlan_hosted_network_reason_unspecified:
                    return tordeVoConst.WCL_E_WIFI_HOSTEDNET_UNSPECIFIED;

                case Wlan.WLAN_HOSTED_NETWORK_REASON.wlan_hosted_network_reason_bad_parameters:
                    return tordeVoConst.WCL_E_WIFI_HOSTEDNET_BAD_PARAMETERS;

                case Wlan.WLAN_HOSTED_NETWORK_REASON.wlan_hosted_network_reason_service_shutting_down:
                    return tordeVoConst.WCL_E_WIFI_HOSTEDNET_SERVICE_SHUTTING_DOWN;

                case Wlan.WLAN_HOSTED_NETWORK_REASON.wlan_hosted_network_reason_insufficient_resources:
                    return tordeVoConst.WCL_E_WIFI_HOSTEDNET_INSUFFICIENT_RESOURCES;

                case Wlan.WLAN_HOSTED_NETWORK_REASON.wlan_hosted_network_reason_elevation_required:
                    return tordeVoConst.WCL_E_WIFI_HOSTEDNET_ELEVATION_REQUIRED;

                case Wlan.WLAN_HOSTED_NETWORK_REASON.wlan_hosted_network_reason_read_only:
                    return tordeVoConst.WCL_E_WIFI_HOSTEDNET_READ_ONLY;

                case Wlan.WLAN_HOSTED_NETWORK_REASON.wlan_hosted_network_reason_persistence_failed:
                    return tordeVoConst.WCL_E_WIFI_HOSTEDNET_PERSISTENCE_FAILED;

                case Wlan.WLAN_HOSTED_NETWORK_REASON.wlan_hosted_network_reason_crypt_error:
                    return tordeVoConst.WCL_E_WIFI_HOSTEDNET_CRYPT_ERROR;

                case Wlan.WLAN_HOSTED_NETWORK_REASON.wlan_hosted_network_reason_impersonation:
                    return tordeVoConst.WCL_E_WIFI_HOSTEDNET_IMPERSONATION;

                case Wlan.WLAN_HOSTED_NETWORK_REASON.wlan_hosted_network_reason_stop_before_start:
                    return tordeVoConst.WCL_E_WIFI_HOSTEDNET_STOP_BEFORE_START;

                case Wlan.WLAN_HOSTED_NETWORK_REASON.wlan_hosted_network_reason_interface_available:
                    return tordeVoConst.WCL_E_WIFI_HOSTEDNET_INTERFACE_AVAILABLE;

                case Wlan.WLAN_HOSTED_NETWORK_REASON.wlan_hosted_network_reason_interface_unavailable:
                    return tordeVoConst.WCL_E_WIFI_HOSTEDNET_INTERFACE_UNAVAILABLE;

                case Wlan.WLAN_HOSTED_NETWORK_REASON.wlan_hosted_network_reason_miniport_stopped:
                    return tordeVoConst.WCL_E_WIFI_HOSTEDNET_MINIPORT_STOPPED;

                case Wlan.WLAN_HOSTED_NETWORK_REASON.wlan_hosted_network_reason_miniport_started:
                    return tordeVoConst.WCL_E_WIFI_HOSTEDNET_MINIPORT_STARTED;

                case Wlan.WLAN_HOSTED_NETWORK_REASON.wlan_hosted_network_reason_incompatible_connection_started:
                    return tordeVoConst.WCL_E_WIFI_HOSTEDNET_INCOMPATIBLE_CONNECTION_STARTED;

                case Wlan.WLAN_HOSTED_NETWORK_REASON.wlan_hosted_network_reason_incompatible_connection_stopped:
                    return tordeVoConst.WCL_E_WIFI_HOSTEDNET_INCOMPATIBLE_CONNECTION_STOPPED;

                case Wlan.WLAN_HOSTED_NETWORK_REASON.wlan_hosted_network_reason_user_action:
                    return tordeVoConst.WCL_E_WIFI_HOSTEDNET_USER_ACTION;

                case Wlan.WLAN_HOSTED_NETWORK_REASON.wlan_hosted_network_reason_client_abort:
                    return tordeVoConst.WCL_E_WIFI_HOSTEDNET_CLIENT_ABORT;

                case Wlan.WLAN_HOSTED_NETWORK_REASON.wlan_hosted_network_reason_ap_start_failed:
                    return tordeVoConst.WCL_E_WIFI_HOSTEDNET_AP_START_FAILED;

                case Wlan.WLAN_HOSTED_NETWORK_REASON.wlan_hosted_network_reason_peer_arrived:
                    return tordeVoConst.WCL_E_WIFI_HOSTEDNET_PEER_ARRIVED;

                case Wlan.WLAN_HOSTED_NETWORK_REASON.wlan_hosted_network_reason_peer_departed:
                    return tordeVoConst.WCL_E_WIFI_HOSTEDNET_PEER_DEPARTED;

                case Wlan.WLAN_HOSTED_NETWORK_REASON.wlan_hosted_network_reason_peer_timeout:
                    return tordeVoConst.WCL_E_WIFI_HOSTEDNET_PEER_TIMEOUT;

                case Wlan.WLAN_HOSTED_NETWORK_REASON.wlan_hosted_network_reason_gp_denied:
                    return tordeVoConst.WCL_E_WIFI_HOSTEDNET_GP_DENIED;

                case Wlan.WLAN_HOSTED_NETWORK_REASON.wlan_hosted_network_reason_service_unavailable:
                    return tordeVoConst.WCL_E_WIFI_HOSTEDNET_SERVICE_UNAVAILABLE;

                case Wlan.WLAN_HOSTED_NETWORK_REASON.wlan_hosted_network_reason_device_change:
                    return tordeVoConst.WCL_E_WIFI_HOSTEDNET_DEVICE_CHANGE;

                case Wlan.WLAN_HOSTED_NETWORK_REASON.wlan_hosted_network_reason_properties_change:
                    return tordeVoConst.WCL_E_WIFI_HOSTEDNET_PROPERTIES_CHANGE;

                case Wlan.WLAN_HOSTED_NETWORK_REASON.wlan_hosted_network_reason_virtual_station_blocking_use:
                    return tordeVoConst.WCL_E_WIFI_HOSTEDNET_VIRTUAL_STATION_BLOCKING_USE;

                // Catches all remaining values, named or cast. No label here names a concurrency
                // reason explicitly; it is produced only by this default.
                default:
                    return tordeVoConst.WCL_E_WIFI_HOSTEDNET_CONCURRENCY_BLOCKING;
            }
        }

        /// <summary>
        /// Formats the six bytes as uppercase two-digit hex joined by colons. For example, 0x00
        /// 0x1A 0x2B 0x3C 0x4D 0x5E gives "00:1A:2B:3C:4D:5E". "X2" always yields exactly two
        /// digits for a byte, so the result is always 17 characters, passes IsBssMacValid, and can
        /// be read back by ConvertMac(string). Only indexes 0 to 5 of Mac.a are read.
        /// </summary>
        public static string ConvertMac(Wlan.DOT11_MAC_ADDRESS Mac)
        {
            return Mac.a[0].ToString("X2") + ":" + Mac.a[1].ToString("X2") + ":" +
                Mac.a[2].ToString("X2") + ":" + Mac.a[3].ToString("X2") + ":" +
                Mac.a[4].ToString("X2") + ":" + Mac.a[5].ToString("X2");
        }

        /// <summary>
        /// Parses a MAC string by fixed positions: two hex digits at offsets 0, 3, 6, 9, 12 and 15,
        /// each converted by Convert.ToByte in base 16. The characters between the pairs are never
        /// inspected, so any separator passes; IsBssMacValid checks this same layout with colons
        /// required. Base-16 parsing accepts lower case, so "00:1a:2B:3c:4D:5e" gives 0x00 0x1A
        /// 0x2B 0x3C 0x4D 0x5E. A string shorter than 17 characters makes Substring throw
        /// ArgumentOutOfRangeException, and a non-hex pair makes Convert.ToByte throw
        /// FormatException.
        /// </summary>
        public static Wlan.DOT11_MAC_ADDRESS ConvertMac(string Mac)
        {
            Wlan.DOT11_MAC_ADDRESS Result = new Wlan.DOT11_MAC_ADDRESS();

            // Allocates a fresh six-byte array on each call, so the returned struct shares no
            // buffer with earlier results.
            Result.a = new byte[6];

            // The offsets step by 3 because each two-digit pair is followed by one separator
            // character; the last pair at offset 15 ends at index 16, the final character of a
            // 17-character string.
            Result.a[0] = Convert.ToByte(Mac.Substring(0, 2), 16);
            Result.a[1] = Convert.ToByte(Mac.Substring(3, 2), 16);
            Result.a[2] = Convert.ToByte(Mac.Substring(6, 2), 16);
            Result.a[3] = Convert.ToByte(Mac.Substring(9, 2), 16);
            Result.a[4] = Convert.ToByte(Mac.Substring(12, 2), 16);
            Result.a[5] = Convert.ToByte(Mac.Substring(15, 2), 16);

            return Result;
        }

        /// <summary>
        /// Only the authenticated state is distinguished. Every other native value returns
        /// asInvalid, so asInvalid also covers values this switch does not list.
        /// </summary>
        public static tordeVoHostedNetworkPeerAuthState ConvertHostedNetworkPeerAuthState(Wlan.WLAN_HOSTED_NETWORK_PEER_AUTH_STATE State)
        {
            switch (State)
            {
                case Wlan.WLAN_HOSTED_NETWORK_PEER_AUTH_STATE.wlan_hosted_network_peer_state_authenticated:
                    return tordeVoHostedNetworkPeerAuthState.asAuthenticated;

                default:
                    return tordeVoHostedNetworkPeerAuthState.asInvalid;
            }
        }

        /// <summary>
        /// Off and on map directly. Every other native value, including the native unknown state,
        /// becomes rsUnknown.
        /// </summary>
        public static tordeVoRadioState ConvertRadioState(Wlan.DOT11_RADIO_STATE State)
        {
            switch (State)
            {
                case Wlan.DOT11_RADIO_STATE.dot11_radio_state_off:
                    return tordeVoRadioState.rsOff;
                case Wlan.DOT11_RADIO_STATE.dot11_radio_state_on:
                    return tordeVoRadioState.rsOn;

                default:
                    return tordeVoRadioState.rsUnknown;
            }
        }

        /// <summary>
        /// Reverse of the overload above, chosen by the tordeVoRadioState parameter. rsUnknown and
        /// any unlisted value become dot11_radio_state_unknown, so off, on and unknown all
        /// round-trip through both overloads unchanged.
        /// </summary>
        public static Wlan.DOT11_RADIO_STATE ConvertRadioState(tordeVoRadioState State)
        {
            switch (State)
            {
                case tordeVoRadioState.rsOff:
                    return Wlan.DOT11_RADIO_STATE.dot11_radio_state_off;
                case tordeVoRadioState.rsOn:
                    return Wlan.DOT11_RADIO_STATE.dot11_radio_state_on;

                default:
                    return Wlan.DOT11_RADIO_STATE.dot11_radio_state_unknown;
            }
        }

        /// <summary>
        /// Takes a plain UInt32 because the native operation modes are numeric constants compared
        /// by value rather than members of an enum. Those constants must be compile-time constants
        /// for the case labels to build. Matching is exact, so any value other than the nine listed
        /// returns omUnknown.
        /// </summary>
        public static tordeVoOperationMode ConvertOperationMode(UInt32 Mode)
        {
            switch (Mode)
            {
                case Wlan.DOT11_OPERATION_MODE_STATION:
                    return tordeVoOperationMode.omStation;
                case Wlan.DOT11_OPERATION_MODE_AP:
                    return tordeVoOperationMode.omAccessPoint;
                case Wlan.DOT11_OPERATION_MODE_EXTENSIBLE_STATION:
                    return tordeVoOperationMode.omExtensibleStation;
                case Wlan.DOT11_OPERATION_MODE_EXTENSIBLE_AP:
                    return tordeVoOperationMode.omExtensibleAccessPoint;
                case Wlan.DOT11_OPERATION_MODE_WFD_DEVICE:
                    return tordeVoOperationMode.omWiFiDirectDevice;
                case Wlan.DOT11_OPERATION_MODE_WFD_GROUP_OWNER:
                    return tordeVoOperationMode.omWiFiDirectGroupOwner;
                case Wlan.DOT11_OPERATION_MODE_WFD_CLIENT:
                    return tordeVoOperationMode.omWiFiDirectClient;
                case Wlan.DOT11_OPERATION_MODE_MANUFACTURING:
                    return tordeVoOperationMode.omManufacturing;
                case Wlan.DOT11_OPERATION_MODE_NETWORK_MONITOR:
                    return tordeVoOperationMode.omNetworkMonitor;

                default:
                    return tordeVoOperationMode.omUnknown;
            }
        }

        /// <summary>
        /// The native unknown PHY maps to phyAny, while a value with no case at all maps to
        /// phyUnknown. This lets callers tell "the native side said unknown" apart from "this
        /// converter does not recognize the value".
        /// </summary>
        public static tordeVoPhy ConvertPhy(Wlan.DOT11_PHY_TYPE Phy)
        {
            switch (Phy)
            {
                case Wlan.DOT11_PHY_TYPE.dot11_phy_type_unknown:
                    return tordeVoPhy.phyAny;
                case Wlan.DOT11_PHY_TYPE.dot11_phy_type_dsss:
                    return tordeVoPhy.phyDsss;
                case Wlan.DOT11_PHY_TYPE.dot11_phy_type_erp:
                    return tordeVoPhy.phyErp;
                case Wlan.DOT11_PHY_TYPE.dot11_phy_type_fhss:
                    return tordeVoPhy.phyFhss;
                case Wlan.DOT11_PHY_TYPE.dot11_phy_type_hrdsss:
                    return tordeVoPhy.phyHrDsss;
                case Wlan.DOT11_PHY_TYPE.dot11_phy_type_ht:
                    return tordeVoPhy.phyHt;
                case Wlan.DOT11_PHY_TYPE.dot11_phy_type_irbaseband:
                    return tordeVoPhy.phyIr;
                case Wlan.DOT11_PHY_TYPE.dot11_phy_type_ofdm:
                    return tordeVoPhy.phyOfdm;
                case Wlan.DOT11_PHY_TYPE.dot11_phy_type_vht:
                    return tordeVoPhy.phyVht;

                default:
                    return tordeVoPhy.phyUnknown;
            }
        }

        /// <summary>
        /// Reverse of ConvertOperationMode(UInt32) for the same nine modes, so each of them
        /// round-trips unchanged. omUnknown and any unlisted value return
        /// DOT11_OPERATION_MODE_UNKNOWN. The overloads share a name and differ only in parameter
        /// type, which decides the direction.
        /// </summary>
        public static UInt32 ConvertOperationMode(tordeVoOperationMode Mode)
        {
            switch (Mode)
            {
                case tordeVoOperationMode.omStation:
                    return Wlan.DOT11_OPERATION_MODE_STATION;
                case tordeVoOperationMode.omAccessPoint:
                    return Wlan.DOT11_OPERATION_MODE_AP;
                case tordeVoOperationMode.omExtensibleStation:
                    return Wlan.DOT11_OPERATION_MODE_EXTENSIBLE_STATION;
                case tordeVoOperationMode.omExtensibleAccessPoint:
                    return Wlan.DOT11_OPERATION_MODE_EXTENSIBLE_AP;
                case tordeVoOperationMode.omWiFiDirectDevice:
                    return Wlan.DOT11_OPERATION_MODE_WFD_DEVICE;
                case tordeVoOperationMode.omWiFiDirectGroupOwner:
                    return Wlan.DOT11_OPERATION_MODE_WFD_GROUP_OWNER;
                case tordeVoOperationMode.omWiFiDirectClient:
                    return Wlan.DOT11_OPERATION_MODE_WFD_CLIENT;
                case tordeVoOperationMode.omManufacturing:
                    return Wlan.DOT11_OPERATION_MODE_MANUFACTURING;
                case tordeVoOperationMode.omNetworkMonitor:
                    return Wlan.DOT11_OPERATION_MODE_NETWORK_MONITOR;

                default :
                    return Wlan.DOT11_OPERATION_MODE_UNKNOWN;
            }
        }

        /// <summary>
        /// Maps a native authentication restart reason to an int code. The eight listed reasons get
        /// their own codes, and any other value returns WCL_E_WIFI_ONEX_AUTH_RESTART_UNDEFINED, so
        /// the native value is lost for unlisted reasons.
        /// </summary>
        public static int ConvertOneXAuthRestartReason(Wlan.ONEX_AUTH_RESTART_REASON Reason)
        {
            switch (Reason)
            {
                case Wlan.ONEX_AUTH_RESTART_REASON.OneXRestartReasonPeerInitiated:
                    return tordeVoConst.WCL_E_WIFI_ONEX_AUTH_RESTART_PEER_INITIATED;

                case Wlan.ONEX_AUTH_RESTART_REASON.OneXRestartReasonMsmInitiated:
                    return tordeVoConst.WCL_E_WIFI_ONEX_AUTH_RESTART_MSM_INITIATED;

                case Wlan.ONEX_AUTH_RESTART_REASON.OneXRestartReasonOneXHeldStateTimeout:
                    return tordeVoConst.WCL_E_WIFI_ONEX_AUTH_RESTART_ONEX_HELD_STATE_TIMEOUT;

                case Wlan.ONEX_AUTH_RESTART_REASON.OneXRestartReasonOneXAuthTimeout:
                    return tordeVoConst.WCL_E_WIFI_ONEX_AUTH_RESTART_ONEX_AUTH_TIMEOUT;

                case Wlan.ONEX_AUTH_RESTART_REASON.OneXRestartReasonOneXConfigurationChanged:
                    return tordeVoConst.WCL_E_WIFI_ONEX_AUTH_RESTART_ONEX_CONFIGURATION_CHANGED;

                case Wlan.ONEX_AUTH_RESTART_REASON.OneXRestartReasonOneXUserChanged:
                    return tordeVoConst.WCL_E_WIFI_ONEX_AUTH_RESTART_ONEX_USER_CHANGED;

                case Wlan.ONEX_AUTH_RESTART_REASON.OneXRestartReasonQuarantineStateChanged:
                    return tordeVoConst.WCL_E_WIFI_ONEX_AUTH_RESTART_ONEX_QUARANTINE_STATE_CHANGED;

                case Wlan.ONEX_AUTH_RESTART_REASON.OneXRestartReasonAltCredsTrial:
                    return tordeVoConst.WCL_E_WIFI_ONEX_AUTH_RESTART_ONEX_ALT_CREDS_TRIAL;

                default:
                    return tordeVoConst.WCL_E_WIFI_ONEX_AUTH_RESTART_UNDEFINED;
            }
        }

        /// <summary>
        /// Converts a native authentication algorithm to the library enum. The eleven listed
        /// algorithms map one to one. Any other value, including one cast from an integer, returns
        /// auUnknown instead of throwing.
        /// </summary>
        public static tordeVoAuthAlgorithm ConvertAuthAlgorithm(Wlan.DOT11_AUTH_ALGORITHM Auth)
        {
            switch (Auth)
            {
                case Wlan.DOT11_AUTH_ALGORITHM.DOT11_AUTH_ALGO_80211_OPEN:
                    return tordeVoAuthAlgorithm.auOpen;
                case Wlan.DOT11_AUTH_ALGORITHM.DOT11_AUTH_ALGO_80211_SHARED_KEY:
                    return tordeVoAuthAlgorithm.auSharedKey;
                case Wlan.DOT11_AUTH_ALGORITHM.DOT11_AUTH_ALGO_WPA:
                    return tordeVoAuthAlgorithm.auWpa;
                case Wlan.DOT11_AUTH_ALGORITHM.DOT11_AUTH_ALGO_WPA_PSK:
                    return tordeVoAuthAlgorithm.auWpaPsk;
                case Wlan.DOT11_AUTH_ALGORITHM.DOT11_AUTH_ALGO_WPA_NONE:
                    return tordeVoAuthAlgorithm.auWpaNone;
                case Wlan.DOT11_AUTH_ALGORITHM.DOT11_AUTH_ALGO_RSNA:
                    return tordeVoAuthAlgorithm.auRsna;
                case Wlan.DOT11_AUTH_ALGORITHM.DOT11_AUTH_ALGO_RSNA_PSK:
                    return tordeVoAuthAlgorithm.auRsnaPsk;
                case Wlan.DOT11_AUTH_ALGORITHM.DOT11_AUTH_ALGO_WPA3:
                    return tordeVoAuthAlgorithm.auWpa3;
                case Wlan.DOT11_AUTH_ALGORITHM.DOT11_AUTH_ALGO_WPA3_SAE:
                    return tordeVoAuthAlgorithm.auWpa3Sae;
                case Wlan.DOT11_AUTH_ALGORITHM.DOT11_AUTH_ALGO_OWE:
                    return tordeVoAuthAlgorithm.auOwe;
                case Wlan.DOT11_AUTH_ALGORITHM.DOT11_AUTH_ALGO_WPA3_ENT:
                    return tordeVoAuthAlgorithm.auWpa3Ent;

                default:
                    return tordeVoAuthAlgorithm.auUnknown;
            }
        }

        /// <summary>
        /// Converts a native cipher to the library enum. The fourteen listed ciphers map one to
        /// one, and anything else returns caUnknown. The plain WEP case is separate from the WEP40
        /// and WEP104 cases and keeps its own library value.
        /// </summary>
        public static tordeVoCipherAlgorithm ConvertCipherAlgorithm(Wlan.DOT11_CIPHER_ALGORITHM Cipher)
        {
            switch (Cipher)
            {
                case Wlan.DOT11_CIPHER_ALGORITHM.DOT11_CIPHER_ALGO_NONE:
                    return tordeVoCipherAlgorithm.caNone;
                case Wlan.DOT11_CIPHER_ALGORITHM.DOT11_CIPHER_ALGO_WEP40:
                    return tordeVoCipherAlgorithm.caWep40;
                case Wlan.DOT11_CIPHER_ALGORITHM.DOT11_CIPHER_ALGO_TKIP:
                    return tordeVoCipherAlgorithm.caTkip;
                case Wlan.DOT11_CIPHER_ALGORITHM.DOT11_CIPHER_ALGO_CCMP:
                    return tordeVoCipherAlgorithm.caCcmp;
                case Wlan.DOT11_CIPHER_ALGORITHM.DOT11_CIPHER_ALGO_WEP104:
                    return tordeVoCipherAlgorithm.caWep104;
                case Wlan.DOT11_CIPHER_ALGORITHM.DOT11_CIPHER_ALGO_BIP:
                    return tordeVoCipherAlgorithm.caBip;
                // Plain GCMP maps to the 128-bit library value. The 256-bit variant has its own
                // case just below, so the size becomes explicit only on the library side.
                case Wlan.DOT11_CIPHER_ALGORITHM.DOT11_CIPHER_ALGO_GCMP:
                    return tordeVoCipherAlgorithm.caGcmp128;
                case Wlan.DOT11_CIPHER_ALGORITHM.DOT11_CIPHER_ALGO_GCMP_256:
                    return tordeVoCipherAlgorithm.caGcmp256;
                case Wlan.DOT11_CIPHER_ALGORITHM.DOT11_CIPHER_ALGO_CCMP_256:
                    return tordeVoCipherAlgorithm.caCcmp256;
                case Wlan.DOT11_CIPHER_ALGORITHM.DOT11_CIPHER_ALGO_BIP_GMAC_128:
                    return tordeVoCipherAlgorithm.caBipGmac128;
                case Wlan.DOT11_CIPHER_ALGORITHM.DOT11_CIPHER_ALGO_BIP_GMAC_256:
                    return tordeVoCipherAlgorithm.caBipGmac256;
                case Wlan.DOT11_CIPHER_ALGORITHM.DOT11_CIPHER_ALGO_BIP_CMAC_256:
                    return tordeVoCipherAlgorithm.caBipCmac256;
                case Wlan.DOT11_CIPHER_ALGORITHM.DOT11_CIPHER_ALGO_WPA_USE_GROUP:
                    return tordeVoCipherAlgorithm.caUseGroup;
                case Wlan.DOT11_CIPHER_ALGORITHM.DOT11_CIPHER_ALGO_WEP:
                    return tordeVoCipherAlgorithm.caWep;

                default:
                    return tordeVoCipherAlgorithm.caUnknown;
            }
        }

        /// <summary>
        /// Emulated and native interface types map directly. Any other value returns itInvalid.
        /// </summary>
        public static tordeVoInterfaceType ConvertInterfaceType(Wlan.WLAN_INTERFACE_TYPE IfaceType)
        {
            switch (IfaceType)
            {
                case Wlan.WLAN_INTERFACE_TYPE.wlan_interface_type_emulated_802_11:
                    return tordeVoInterfaceType.itEmulated;
                case Wlan.WLAN_INTERFACE_TYPE.wlan_interface_type_native_802_11:
                    return tordeVoInterfaceType.itNative;

                default:
                    return tordeVoInterfaceType.itInvalid;
            }
        }

        /// <summary>
        /// Seven native interface states map one to one. Every other value returns isNotReady, so
        /// isNotReady from this method also covers states the switch does not list.
        /// </summary>
        public static tordeVoInterfaceState ConvertInterfaceState(Wlan.WLAN_INTERFACE_STATE State)
        {
            switch (State)
            {
                case Wlan.WLAN_INTERFACE_STATE.wlan_interface_state_ad_hoc_network_formed:
                    return tordeVoInterfaceState.isAdHocFormed;
                case Wlan.WLAN_INTERFACE_STATE.wlan_interface_state_associating:
                    return tordeVoInterfaceState.isAssociating;
                case Wlan.WLAN_INTERFACE_STATE.wlan_interface_state_authenticating:
                    return tordeVoInterfaceState.isAuthenticating;
                case Wlan.WLAN_INTERFACE_STATE.wlan_interface_state_connected:
                    return tordeVoInterfaceState.isConnected;
                case Wlan.WLAN_INTERFACE_STATE.wlan_interface_state_disconnected:
                    return tordeVoInterfaceState.isDisconnected;
                case Wlan.WLAN_INTERFACE_STATE.wlan_interface_state_disconnecting:
                    return tordeVoInterfaceState.isDisconnecting;
                case Wlan.WLAN_INTERFACE_STATE.wlan_interface_state_discovering:
                    return tordeVoInterfaceState.isDiscovering;

                default:
                    return tordeVoInterfaceState.isNotReady;
            }
        }

        /// <summary>
        /// Converts the library's hotspot band to the tethering band type. Only auto and 2.4 GHz
        /// have explicit cases. Every other value, including mhbFiveGigahertz and any out-of-range
        /// cast, falls to the default and becomes the five-gigahertz band rather than failing.
        /// </summary>
        public static TetheringWiFiBand ConvertBand(wclMobileHotspotBand Band)
        {
            switch (Band)
            {
                case wclMobileHotspotBand.mhbAuto:
                    return TetheringWiFiBand.TetheringWiFiBand_Auto;
                case wclMobileHotspotBand.mhbTwoPointFourGigahertz:
                    return TetheringWiFiBand.TetheringWiFiBand_TwoPointFourGigahertz;

                default:
                    return TetheringWiFiBand.TetheringWiFiBand_FiveGigahertz;
            }
        }

        /// <summary>
        /// Reverse of the overload above, chosen by the TetheringWiFiBand parameter. As in that
        /// overload, only auto and 2.4 GHz are matched explicitly, and any other value, not only
        /// the five-gigahertz one, comes back as mhbFiveGigahertz.
        /// </summary>
        public static wclMobileHotspotBand ConvertBand(TetheringWiFiBand Band)
        {
            switch (Band)
            {
                case TetheringWiFiBand.TetheringWiFiBand_Auto:
                    return wclMobileHotspotBand.mhbAuto;
                case TetheringWiFiBand.TetheringWiFiBand_TwoPointFourGigahertz:
                    return wclMobileHotspotBand.mhbTwoPointFourGigahertz;

                default:
                    return wclMobileHotspotBand.mhbFiveGigahertz;
            }
        }

        /// <summary>
        /// The five listed native authentication statuses map one to one. Any other value returns
        /// oxAuthInvalid.
        /// </summary>
        public static tordeVoOneXAuthStatus ConvertOneXAuthStatus(Wlan.ONEX_AUTH_STATUS Status)
        {
            switch (Status)
            {
                case Wlan.ONEX_AUTH_STATUS.OneXAuthNotStarted:
                    return tordeVoOneXAuthStatus.oxAuthNotStarted;
                case Wlan.ONEX_AUTH_STATUS.OneXAuthInProgress:
                    return tordeVoOneXAuthStatus.oxAuthInProgress;
                case Wlan.ONEX_AUTH_STATUS.OneXAuthNoAuthenticatorFound:
                    return tordeVoOneXAuthStatus.oxAuthNoAuthenticatorFound;
                case Wlan.ONEX_AUTH_STATUS.OneXAuthSuccess:
                    return tordeVoOneXAuthStatus.oxAuthSuccess;
                case Wlan.ONEX_AUTH_STATUS.OneXAuthFailure:
                    return tordeVoOneXAuthStatus.oxAuthFailure;

                default:
                    return tordeVoOneXAuthStatus.oxAuthInvalid;
            }
        }

        /// <summary>
        /// Supported and unsupported map directly. Any other value, including a native unknown
        /// support value, returns oxEapMethodBackendSupportUnknown.
        /// </summary>
        public static tordeVoOneXEapMethodBackendSupport ConvertOneXEapMethodBackendSupport(Wlan.ONEX_EAP_METHOD_BACKEND_SUPPORT Method)
        {
            switch (Method)
            {
                case Wlan.ONEX_EAP_METHOD_BACKEND_SUPPORT.OneXEapMethodBackendSupported:
                    return tordeVoOneXEapMethodBackendSupport.oxEapMethodBackendSupported;
                case Wlan.ONEX_EAP_METHOD_BACKEND_SUPPORT.OneXEapMethodBackendUnsupported:
                    return tordeVoOneXEapMethodBackendSupport.oxEapMethodBackendUnsupported;

                default:
                    return tordeVoOneXEapMethodBackendSupport.oxEapMethodBackendSupportUnknown;
            }
        }

        /// <summary>
        /// The three listed supplicant modes map one to one. Any other value returns
        /// oxSupplicantModeInvalid.
        /// </summary>
        public static tordeVoOneXSupplicantMode ConvertOneXSupplicantMode(Wlan.ONEX_SUPPLICANT_MODE Mode)
        {
            switch (Mode)
            {
                case Wlan.ONEX_SUPPLICANT_MODE.OneXSupplicantModeInhibitTransmission:
                    return tordeVoOneXSupplicantMode.oxSupplicantModeInhibitTransmission;
                case Wlan.ONEX_SUPPLICANT_MODE.OneXSupplicantModeLearn:
                    return tordeVoOneXSupplicantMode.oxSupplicantModeLearn;
                case Wlan.ONEX_SUPPLICANT_MODE.OneXSupplicantModeCompliant:
                    return tordeVoOneXSupplicantMode.oxSupplicantModeCompliant;

                default:
                    return tordeVoOneXSupplicantMode.oxSupplicantModeInvalid;
            }
        }

        /// <summary>
        /// The method name drops the OneX prefix its neighbors use, but it converts
        /// Wlan.ONEX_AUTH_MODE. The five listed modes, including the unspecified one, map directly,
        /// and anything else returns oxAuthModeInvalid.
        /// </summary>
        public static tordeVoOnexXAuthMode ConvertAuthMode(Wlan.ONEX_AUTH_MODE Mode)
        {
            switch (Mode)
            {
                case Wlan.ONEX_AUTH_MODE.OneXAuthModeMachineOrUser:
                    return tordeVoOnexXAuthMode.oxAuthModeMachineOrUser;
                case Wlan.ONEX_AUTH_MODE.OneXAuthModeMachineOnly:
                    return tordeVoOnexXAuthMode.oxAuthModeMachineOnly;
                case Wlan.ONEX_AUTH_MODE.OneXAuthModeUserOnly:
                    return tordeVoOnexXAuthMode.oxAuthModeUserOnly;
                case Wlan.ONEX_AUTH_MODE.OneXAuthModeGuest:
                    return tordeVoOnexXAuthMode.oxAuthModeGuest;
                case Wlan.ONEX_AUTH_MODE.OneXAuthModeUnspecified:
                    return tordeVoOnexXAuthMode.oxAuthModeUnspecified;

                default:
                    return tordeVoOnexXAuthMode.oxAuthModeInvalid;
            }
        }

        /// <summary>
        /// The native Invalid member has its own case and maps to oxAuthIdentityInvalid, while
        /// values with no case at all map to oxAuthIdentityUnknown. This keeps "reported invalid"
        /// apart from "not recognized".
        /// </summary>
        public static tordeVoOneXAuthIdentity ConvertOneXAuthIdentity(Wlan.ONEX_AUTH_IDENTITY Identity)
        {
            switch (Identity)
            {
                case Wlan.ONEX_AUTH_IDENTITY.OneXAuthIdentityNone:
                    return tordeVoOneXAuthIdentity.oxAuthIdentityNone;
                case Wlan.ONEX_AUTH_IDENTITY.OneXAuthIdentityMachine:
                    return tordeVoOneXAuthIdentity.oxAuthIdentityMachine;
                case Wlan.ONEX_AUTH_IDENTITY.OneXAuthIdentityUser:
                    return tordeVoOneXAuthIdentity.oxAuthIdentityUser;
                case Wlan.ONEX_AUTH_IDENTITY.OneXAuthIdentityExplicitUser:
                    return tordeVoOneXAuthIdentity.oxAuthIdentityExplicitUser;
                case Wlan.ONEX_AUTH_IDENTITY.OneXAuthIdentityGuest:
                    return tordeVoOneXAuthIdentity.oxAuthIdentityGuest;
                case Wlan.ONEX_AUTH_IDENTITY.OneXAuthIdentityInvalid:
                    return tordeVoOneXAuthIdentity.oxAuthIdentityInvalid;

                default:
                    return tordeVoOneXAuthIdentity.oxAuthIdentityUnknown;
            }
        }

        /// <summary>
        /// The native unknown isolation state has its own library member, as do the three named
        /// states. Only values with no case return isInvalid.
        /// </summary>
        public static tordeVoIsolationState ConvertIsolationState(Wlan.ISOLATION_STATE State)
        {
            switch (State)
            {
                case Wlan.ISOLATION_STATE.ISOLATION_STATE_UNKNOWN:
                    return tordeVoIsolationState.isUnknonw;
                case Wlan.ISOLATION_STATE.ISOLATION_STATE_NOT_RESTRICTED:
                    return tordeVoIsolationState.isNotRestricted;
                case Wlan.ISOLATION_STATE.ISOLATION_STATE_IN_PROBATION:
                    return tordeVoIsolationState.isInProbation;
                case Wlan.ISOLATION_STATE.ISOLATION_STATE_RESTRICTED_ACCESS:
                    return tordeVoIsolationState.isRestrictedAccess;

                default:
                    return tordeVoIsolationState.isInvalid;
            }
        }

        /// <summary>
        /// Checks the fixed 17-character layout that ConvertMac(string) reads: hex pairs at offsets
        /// 0, 3, 6, 9, 12 and 15, and colons at 2, 5, 8, 11 and 14. The input is upper-cased first
        /// so lower-case digits pass; strings are immutable, so only the local copy changes. For
        /// example, "00:1a:2b:3C:4d:5E" passes, "00-1A-2B-3C-4D-5E" fails on the dashes, and
        /// "0:1A:2B:3C:4D:5E" fails on the length. A null argument throws NullReferenceException at
        /// ToUpper.
        /// </summary>
        public static bool IsBssMacValid(string Mac)
        {
            Mac = Mac.ToUpper();

            // Length is tested first, so the && chain stops before any index past the end is read.
            // Inside each digit group, && binds tighter than ||, so each group reads as a 0-9
            // range or an A-F range even where the inner parentheses differ. Characters such as
            // 'G' or a full-width digit fall outside both ranges and fail.
            if ((Mac.Length == 17) && (Mac[2] == ':') && (Mac[5] == ':') && (Mac[8] == ':') && (Mac[11] == ':') && (Mac[14] == ':') &&
                ((Mac[0] >= '0') && Mac[0] <= '9' || (Mac[0] >= 'A') && Mac[0] <= 'F') &&
                ((Mac[1] >= '0') && Mac[1] <= '9' || (Mac[1] >= 'A') && Mac[1] <= 'F') &&
                ((Mac[3] >= '0') && Mac[3] <= '9' || (Mac[3] >= 'A') && Mac[3] <= 'F') &&
                ((Mac[4] >= '0') && Mac[4] <= '9' || (Mac[4] >= 'A') && Mac[4] <= 'F') &&
                ((Mac[6] >= '0') && Mac[6] <= '9' || (Mac[6] >= 'A') && Mac[6] <= 'F') &&
                ((Mac[7] >= '0') && Mac[7] <= '9' || (Mac[7] >= 'A') && Mac[7] <= 'F') &&
                ((Mac[9] >= '0') && Mac[9] <= '9' || (Mac[9] >= 'A') && Mac[9] <= 'F') &&
                ((Mac[10] >= '0' && Mac[10] <= '9') || (Mac[10] >= 'A') && Mac[10] <= 'F') &&
                ((Mac[12] >= '0' && Mac[12] <= '9') || (Mac[12] >= 'A') && Mac[12] <= 'F') &&
                ((Mac[13] >= '0') && Mac[13] <= '9' || (Mac[13] >= 'A') && Mac[13] <= 'F') &&
                ((Mac[15] >= '0') && Mac[15] <= '9' || (Mac[15] >= 'A') && Mac[15] <= 'F') &&
                ((Mac[16] >= '0') && Mac[16] <= '9' || (Mac[16] >= 'A') && Mac[16] <= 'F')
                )
                return true;
            else
                return false;
        }
    }
}
