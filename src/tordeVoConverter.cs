/*
 * Translates between the values used by the wclWlan and wclWinRtWfd types and the program's own
 * tordeVo enums and integer error numbers. Most methods are a single switch on the input, with a
 * default branch that catches any value without a case. Several conversions come in overload pairs
 * that go in opposite directions and round-trip for their named values. Two other pairs convert
 * SSIDs between strings and 32-byte buffers, and MAC addresses between "XX:XX:XX:XX:XX:XX" text
 * and six-byte arrays. IsBssMacValid checks the exact text shape that the string-to-MAC parser
 * reads, so it can be called before parsing. No state is kept between calls, and the methods can
 * be called in any order.
 */
using System;
using System.Text;

namespace tordeVo
{
    /// <summary>
    /// Holds only static methods and no fields, so no call depends on an earlier one. Overloads
    /// with the same name, such as ConvertConnectionMode or ConvertMac, are picked by argument type
    /// and convert in opposite directions.
    /// </summary>
    static class tordeVoConverter
    {
        /* tordeVoError */

        public static int DecodeWlanError(uint Res)
        {
            // Looks up the raw unsigned status by exact value. Zero stays 0, each listed code gets
            // a fixed number, and everything else falls to the default. The table is many-to-one,
            // so a result cannot be turned back into the code that produced it. For example, 8 and
            // 14 both yield 135174.
            switch (Res)
            {
                // Zero passes through as 0, so a caller can test the converted result against 0
                // for success just as it would test the raw status.
                case 0:
                    return 0;
                case 1:
                    return 135171;
                case 2:
                    return 135189;
                case 3:
                    return 135199;
                case 5:
                    return 135172;
                case 6:
                    return 135173;
                case 8:
                    return 135174;
                case 13:
                    return 135200;
                // Gives the same 135174 as case 8 above, so a caller that sees 135174 cannot tell
                // which of the two inputs caused it.
                case 14:
                    return 135174;
                case 50:
                    return 135175;
                // This 135176 is also returned for 0x8000FFFF further down, another many-to-one
                // pair.
                case 59:
                    return 135176;
                case 87:
                    return 135177;
                case 160:
                    return 135201;
                case 183:
                    return 135187;
                case 1011:
                    return 135202;
                case 1062:
                    return 135178;
                case 1168:
                    return 135185;
                case 1169:
                    return 135188;
                // Shares 135187 with case 183 above.
                case 1206:
                    return 135187;
                case 1220:
                    return 135179;
                case 1610:
                    return 135184;
                case 1629:
                    return 135203;
                case 5023:
                    return 135180;
                // The high-bit codes from here on compile as case labels only because Res is uint.
                // An int parameter could not accept literals such as 0x80420010. This entry begins
                // an output run that climbs by one per case, in ascending input order, from 135424
                // to 135452.
                case 0x40420110:
                    return 135424;
                case 0x8000FFFF:
                    return 135176;
                case 0x80342002:
                    return 135181;
                // This is the first of the 0x8042xxxx inputs. Each listed case adds one to the
                // result, so 0x80420011 gives 135426 and 0x80420014 gives 135428. Gaps in the
                // inputs do not show in the outputs: 0x80420012 has no case and falls to the
                // default.
                case 0x80420010:
                    return 135425;
                case 0x80420011:
                    return 135426;
                case 0x80420013:
                    return 135427;
                case 0x80420014:
                    return 135428;
                case 0x80420015:
                    return 135429;
                case 0x80420016:
                    return 135430;
                case 0x80420017:
                    return 135431;
                case 0x80420018:
                    return 135432;
                case 0x80420019:
                    return 135433;
                case 0x8042001A:
                    return 135434;
                case 0x80420020:
                    return 135435;
                case 0x80420100:
                    return 135436;
                case 0x80420101:
                    return 135437;
                case 0x80420102:
                    return 135438;
                case 0x80420103:
                    return 135439;
                case 0x80420104:
                    return 135440;
                case 0x80420105:
                    return 135441;
                case 0x80420111:
                    return 135442;
                case 0x80420112:
                    return 135443;
                case 0x80420113:
                    return 135444;
                case 0x80420201:
                    return 135445;
                case 0x80420202:
                    return 135446;
                case 0x80420203:
                    return 135447;
                case 0x80420204:
                    return 135448;
                case 0x80420300:
                    return 135449;
                case 0x80420301:
                    return 135450;
                case 0x80420302:
                    return 135451;
                case 0x80420400:
                    return 135452;
                // Any value without a case, for example 4 or 0x80420012, becomes 135182. An
                // unrecognised status therefore still comes out as a non-zero error and never as
                // success.
                default:
                    return 135182;
            }
        }

        /* Convert unit from WLAN_REASON_CODE to tordeVoError	*/

        public static int ConvertReason(wclWlan.WLAN_REASON_CODE Res)
        {
            // Success maps to 0. Every other listed reason gets its own number from a gapless run
            // starting at 139264, in the order the cases appear. Subtracting 139264 from a result
            // gives that case's position in the list. For example, KEY_MISMATCH is position 15, so
            // it returns 139264 + 15 = 139279.
            switch (Res)
            {
                // Success becomes 0, matching DecodeWlanError, so both kinds of result can be
                // tested the same way.
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_SUCCESS:
                    return 0;
                // UNKNOWN is a named member and takes the first slot, 139264. It is distinct from
                // 139415, which the default returns for values that have no case at all.
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_UNKNOWN:
                    return 139264;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_NETWORK_NOT_COMPATIBLE:
                    return 139265;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_PROFILE_NOT_COMPATIBLE:
                    return 139266;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_NO_AUTO_CONNECTION:
                    return 139267;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_NOT_VISIBLE:
                    return 139268;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_GP_DENIED:
                    return 139269;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_USER_DENIED:
                    return 139270;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_BSS_TYPE_NOT_ALLOWED:
                    return 139271;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_IN_FAILED_LIST:
                    return 139272;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_IN_BLOCKED_LIST:
                    return 139273;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_SSID_LIST_TOO_LONG:
                    return 139274;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_CONNECT_CALL_FAIL:
                    return 139275;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_SCAN_CALL_FAIL:
                    return 139276;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_NETWORK_NOT_AVAILABLE:
                    return 139277;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_PROFILE_CHANGED_OR_DELETED:
                    return 139278;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_KEY_MISMATCH:
                    return 139279;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_USER_NOT_RESPOND:
                    return 139280;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_AP_PROFILE_NOT_ALLOWED_FOR_CLIENT:
                    return 139281;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_AP_PROFILE_NOT_ALLOWED:
                    return 139282;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_INVALID_PROFILE_SCHEMA:
                    return 139283;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_PROFILE_MISSING:
                    return 139284;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_INVALID_PROFILE_NAME:
                    return 139285;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_INVALID_PROFILE_TYPE:
                    return 139286;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_INVALID_PHY_TYPE:
                    return 139287;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSM_SECURITY_MISSING:
                    return 139288;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_IHV_SECURITY_NOT_SUPPORTED:
                    return 139289;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_IHV_OUI_MISMATCH:
                    return 139290;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_IHV_OUI_MISSING:
                    return 139291;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_IHV_SETTINGS_MISSING:
                    return 139292;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_IHV_CONNECTIVITY_NOT_SUPPORTED:
                    return 139293;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_CONFLICT_SECURITY:
                    return 139294;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_SECURITY_MISSING:
                    return 139295;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_INVALID_BSS_TYPE:
                    return 139296;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_INVALID_ADHOC_CONNECTION_MODE:
                    return 139297;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_NON_BROADCAST_SET_FOR_ADHOC:
                    return 139298;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_AUTO_SWITCH_SET_FOR_ADHOC:
                    return 139299;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_AUTO_SWITCH_SET_FOR_MANUAL_CONNECTION:
                    return 139300;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_IHV_SECURITY_ONEX_MISSING:
                    return 139301;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_PROFILE_SSID_INVALID:
                    return 139302;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_TOO_MANY_SSID:
                    return 139303;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_BAD_MAX_NUMBER_OF_CLIENTS_FOR_AP:
                    return 139304;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_INVALID_CHANNEL:
                    return 139305;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_OPERATION_MODE_NOT_SUPPORTED:
                    return 139306;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_AUTO_AP_PROFILE_NOT_ALLOWED:
                    return 139307;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_AUTO_CONNECTION_NOT_ALLOWED:
                    return 139308;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_UNSUPPORTED_SECURITY_SET_BY_OS:
                    return 139309;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_UNSUPPORTED_SECURITY_SET:
                    return 139310;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_BSS_TYPE_UNMATCH:
                    return 139311;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_PHY_TYPE_UNMATCH:
                    return 139312;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_DATARATE_UNMATCH:
                    return 139313;
                // This reason, MSMSEC_CANCELLED (139386) and ONEX_UI_CANCELLED (139411) all keep
                // separate numbers, so the three cancellation reasons stay distinguishable after
                // conversion.
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_USER_CANCELLED:
                    return 139314;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_ASSOCIATION_FAILURE:
                    return 139315;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_ASSOCIATION_TIMEOUT:
                    return 139316;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_PRE_SECURITY_FAILURE:
                    return 139317;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_START_SECURITY_FAILURE:
                    return 139318;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_SECURITY_FAILURE:
                    return 139319;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_SECURITY_TIMEOUT:
                    return 139320;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_ROAMING_FAILURE:
                    return 139321;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_ROAMING_SECURITY_FAILURE:
                    return 139322;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_ADHOC_SECURITY_FAILURE:
                    return 139323;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_DRIVER_DISCONNECTED:
                    return 139324;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_DRIVER_OPERATION_FAILURE:
                    return 139325;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_IHV_NOT_AVAILABLE:
                    return 139326;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_IHV_NOT_RESPONDING:
                    return 139327;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_DISCONNECT_TIMEOUT:
                    return 139328;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_INTERNAL_FAILURE:
                    return 139329;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_UI_REQUEST_TIMEOUT:
                    return 139330;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_TOO_MANY_SECURITY_ATTEMPTS:
                    return 139331;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_AP_STARTING_FAILURE:
                    return 139332;
                // The MSMSEC_ profile reasons continue the same run without a gap. This one is at
                // position 69, so 139264 + 69 = 139333.
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_PROFILE_INVALID_KEY_INDEX:
                    return 139333;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_PROFILE_PSK_PRESENT:
                    return 139334;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_PROFILE_KEY_LENGTH:
                    return 139335;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_PROFILE_PSK_LENGTH:
                    return 139336;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_PROFILE_NO_AUTH_CIPHER_SPECIFIED:
                    return 139337;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_PROFILE_TOO_MANY_AUTH_CIPHER_SPECIFIED:
                    return 139338;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_PROFILE_DUPLICATE_AUTH_CIPHER:
                    return 139339;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_PROFILE_RAWDATA_INVALID:
                    return 139340;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_PROFILE_INVALID_AUTH_CIPHER:
                    return 139341;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_PROFILE_ONEX_DISABLED:
                    return 139342;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_PROFILE_ONEX_ENABLED:
                    return 139343;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_PROFILE_INVALID_PMKCACHE_MODE:
                    return 139344;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_PROFILE_INVALID_PMKCACHE_SIZE:
                    return 139345;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_PROFILE_INVALID_PMKCACHE_TTL:
                    return 139346;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_PROFILE_INVALID_PREAUTH_MODE:
                    return 139347;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_PROFILE_INVALID_PREAUTH_THROTTLE:
                    return 139348;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_PROFILE_PREAUTH_ONLY_ENABLED:
                    return 139349;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_CAPABILITY_NETWORK:
                    return 139350;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_CAPABILITY_NIC:
                    return 139351;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_CAPABILITY_PROFILE:
                    return 139352;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_CAPABILITY_DISCOVERY:
                    return 139353;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_PROFILE_PASSPHRASE_CHAR:
                    return 139354;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_PROFILE_KEYMATERIAL_CHAR:
                    return 139355;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_PROFILE_WRONG_KEYTYPE:
                    return 139356;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_MIXED_CELL:
                    return 139357;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_PROFILE_AUTH_TIMERS_INVALID:
                    return 139358;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_PROFILE_INVALID_GKEY_INTV:
                    return 139359;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_TRANSITION_NETWORK:
                    return 139360;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_PROFILE_KEY_UNMAPPED_CHAR:
                    return 139361;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_CAPABILITY_PROFILE_AUTH:
                    return 139362;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_CAPABILITY_PROFILE_CIPHER:
                    return 139363;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_PROFILE_SAFE_MODE:
                    return 139364;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_CAPABILITY_PROFILE_SAFE_MODE_NIC:
                    return 139365;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_CAPABILITY_PROFILE_SAFE_MODE_NW:
                    return 139366;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_PROFILE_UNSUPPORTED_AUTH:
                    return 139367;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_PROFILE_UNSUPPORTED_CIPHER:
                    return 139368;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_UI_REQUEST_FAILURE:
                    return 139369;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_CAPABILITY_MFP_NW_NIC:
                    return 139370;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_AUTH_START_TIMEOUT:
                    return 139371;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_AUTH_SUCCESS_TIMEOUT:
                    return 139372;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_KEY_START_TIMEOUT:
                    return 139373;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_KEY_SUCCESS_TIMEOUT:
                    return 139374;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_M3_MISSING_KEY_DATA:
                    return 139375;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_M3_MISSING_IE:
                    return 139376;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_M3_MISSING_GRP_KEY:
                    return 139377;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_PR_IE_MATCHING:
                    return 139378;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_SEC_IE_MATCHING:
                    return 139379;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_NO_PAIRWISE_KEY:
                    return 139380;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_G1_MISSING_KEY_DATA:
                    return 139381;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_G1_MISSING_GRP_KEY:
                    return 139382;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_PEER_INDICATED_INSECURE:
                    return 139383;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_NO_AUTHENTICATOR:
                    return 139384;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_NIC_FAILURE:
                    return 139385;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_CANCELLED:
                    return 139386;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_KEY_FORMAT:
                    return 139387;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_DOWNGRADE_DETECTED:
                    return 139388;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_PSK_MISMATCH_SUSPECTED:
                    return 139389;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_FORCED_FAILURE:
                    return 139390;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_M3_TOO_MANY_RSNIE:
                    return 139391;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_M2_MISSING_KEY_DATA:
                    return 139392;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_M2_MISSING_IE:
                    return 139393;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_AUTH_WCN_COMPLETED:
                    return 139394;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_M3_MISSING_MGMT_GRP_KEY:
                    return 139395;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_MSMSEC_G1_MISSING_MGMT_GRP_KEY:
                    return 139396;
                // The ONEX_ block follows the MSMSEC_ block directly. It starts at 139397 and ends
                // at 139414 with UI_NOT_PERMITTED.
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_ONEX_UNABLE_TO_IDENTIFY_USER:
                    return 139397;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_ONEX_IDENTITY_NOT_FOUND:
                    return 139398;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_ONEX_UI_DISABLED:
                    return 139399;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_ONEX_EAP_FAILURE_RECEIVED:
                    return 139400;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_ONEX_AUTHENTICATOR_NO_LONGER_PRESENT:
                    return 139401;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_ONEX_PROFILE_VERSION_NOT_SUPPORTED:
                    return 139402;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_ONEX_PROFILE_INVALID_LENGTH:
                    return 139403;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_ONEX_PROFILE_DISALLOWED_EAP_TYPE:
                    return 139404;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_ONEX_PROFILE_INVALID_EAP_TYPE_OR_FLAG:
                    return 139405;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_ONEX_PROFILE_INVALID_ONEX_FLAGS:
                    return 139406;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_ONEX_PROFILE_INVALID_TIMER_VALUE:
                    return 139407;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_ONEX_PROFILE_INVALID_SUPPLICANT_MODE:
                    return 139408;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_ONEX_PROFILE_INVALID_AUTH_MODE:
                    return 139409;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_ONEX_PROFILE_INVALID_EAP_CONNECTION_PROPERTIES:
                    return 139410;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_ONEX_UI_CANCELLED:
                    return 139411;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_ONEX_PROFILE_INVALID_EXPLICIT_CREDENTIALS:
                    return 139412;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_ONEX_PROFILE_EXPIRED_EXPLICIT_CREDENTIALS:
                    return 139413;
                case wclWlan.WLAN_REASON_CODE.WLAN_REASON_CODE_ONEX_UI_NOT_PERMITTED:
                    return 139414;
                // Anything without a case, including an integer cast to the enum that matches no
                // named member, gets 139415. That number is one past the last listed result, so it
                // never collides with a named reason.
                default:
                    return 139415;
            }
        }

        /* Convert unit from wclWlan.WLAN_CONNECTION_MODE to tordeVoConnectionMode	*/

        public static tordeVoConnectionMode ConvertConnectionMode(wclWlan.WLAN_CONNECTION_MODE Mode)
        {
            // The five named modes round-trip through this method and the overload below. Any
            // other input, including wlan_connection_mode_invalid itself (which has no case here),
            // becomes cmInvalid.
            switch (Mode)
            {
                case wclWlan.WLAN_CONNECTION_MODE.wlan_connection_mode_auto:
                    return tordeVoConnectionMode.cmAuto;
                case wclWlan.WLAN_CONNECTION_MODE.wlan_connection_mode_discovery_secure:
                    return tordeVoConnectionMode.cmDiscoverySecure;
                case wclWlan.WLAN_CONNECTION_MODE.wlan_connection_mode_discovery_unsecure:
                    return tordeVoConnectionMode.cmDiscoveryUnsecure;
                case wclWlan.WLAN_CONNECTION_MODE.wlan_connection_mode_profile:
                    return tordeVoConnectionMode.cmProfile;
                case wclWlan.WLAN_CONNECTION_MODE.wlan_connection_mode_temporary_profile:
                    return tordeVoConnectionMode.cmTemporaryProfile;
                default:
                    return tordeVoConnectionMode.cmInvalid;
            }
        }

        /* Convert unit from tordeVoConnectionMode to wclWlan.WLAN_CONNECTION_MODE	*/

        public static wclWlan.WLAN_CONNECTION_MODE ConvertConnectionMode(tordeVoConnectionMode Mode)
        {
            // This is the inverse of the method above. cmInvalid and any unlisted value become
            // wlan_connection_mode_invalid, so converting cmInvalid there and back again returns
            // cmInvalid.
            switch (Mode)
            {
                case tordeVoConnectionMode.cmAuto:
                    return wclWlan.WLAN_CONNECTION_MODE.wlan_connection_mode_auto;
                case tordeVoConnectionMode.cmDiscoverySecure:
                    return wclWlan.WLAN_CONNECTION_MODE.wlan_connection_mode_discovery_secure;
                case tordeVoConnectionMode.cmDiscoveryUnsecure:
                    return wclWlan.WLAN_CONNECTION_MODE.wlan_connection_mode_discovery_unsecure;
                case tordeVoConnectionMode.cmProfile:
                    return wclWlan.WLAN_CONNECTION_MODE.wlan_connection_mode_profile;
                case tordeVoConnectionMode.cmTemporaryProfile:
                    return wclWlan.WLAN_CONNECTION_MODE.wlan_connection_mode_temporary_profile;
                default:
                    return wclWlan.WLAN_CONNECTION_MODE.wlan_connection_mode_invalid;
            }
        }

        /* Convert unit from wclWlan.DOT11_BSS_TYPE to tordeVoBssType	*/

        public static tordeVoBssType ConvertBssType(wclWlan.DOT11_BSS_TYPE BssType)
        {
            // dot11_BSS_type_any has no case and reaches the default, as does any unlisted value,
            // so both become bssAny. With the inverse below, infrastructure, independent and any
            // round-trip.
            switch (BssType)
            {
                case wclWlan.DOT11_BSS_TYPE.dot11_BSS_type_infrastructure:
                    return tordeVoBssType.bssInfrastructure;
                case wclWlan.DOT11_BSS_TYPE.dot11_BSS_type_independent:
                    return tordeVoBssType.bssIndependent;
                default:
                    return tordeVoBssType.bssAny;
            }
        }

        /* Convert unit from tordeVoBssType to wclWlan.DOT11_BSS_TYPE	*/

        public static wclWlan.DOT11_BSS_TYPE ConvertBssType(tordeVoBssType BssType)
        {
            // bssAny and any other unlisted value map to dot11_BSS_type_any, so no input produces
            // an error or invalid result here.
            switch (BssType)
            {
                case tordeVoBssType.bssInfrastructure:
                    return wclWlan.DOT11_BSS_TYPE.dot11_BSS_type_infrastructure;
                case tordeVoBssType.bssIndependent:
                    return wclWlan.DOT11_BSS_TYPE.dot11_BSS_type_independent;
                default:
                    return wclWlan.DOT11_BSS_TYPE.dot11_BSS_type_any;
            }
        }

        /* Convert unit from wclWlan.WLAN_POWER_SETTING to tordeVoPowerSetting	*/

        public static tordeVoPowerSetting ConvertPowerSettings(wclWlan.WLAN_POWER_SETTING Setting)
        {
            // This conversion is one-way; the class has no overload that goes back. Each of the
            // four saving levels maps to its matching level, and any other value becomes
            // psInvalid.
            switch (Setting)
            {
                case wclWlan.WLAN_POWER_SETTING.wlan_power_setting_low_saving:
                    return tordeVoPowerSetting.psLow;
                case wclWlan.WLAN_POWER_SETTING.wlan_power_setting_maximum_saving:
                    return tordeVoPowerSetting.psMaximum;
                case wclWlan.WLAN_POWER_SETTING.wlan_power_setting_medium_saving:
                    return tordeVoPowerSetting.psMedium;
                case wclWlan.WLAN_POWER_SETTING.wlan_power_setting_no_saving:
                    return tordeVoPowerSetting.psNo;
                default:
                    return tordeVoPowerSetting.psInvalid;
            }
        }

        /* Convert unit from wclWlan.DOT11_PHY_TYPE to tordeVoPhy	*/

        public static tordeVoPhy ConvertPhy(wclWlan.DOT11_PHY_TYPE Phy)
        {
            // dot11_phy_type_unknown is mapped to phyAny, not phyUnknown. phyUnknown is returned
            // only for PHY values that have no case here, so the two outputs mean different
            // things.
            switch (Phy)
            {
                case wclWlan.DOT11_PHY_TYPE.dot11_phy_type_unknown:
                    return tordeVoPhy.phyAny;
                case wclWlan.DOT11_PHY_TYPE.dot11_phy_type_dsss:
                    return tordeVoPhy.phyDsss;
                case wclWlan.DOT11_PHY_TYPE.dot11_phy_type_erp:
                    return tordeVoPhy.phyErp;
                case wclWlan.DOT11_PHY_TYPE.dot11_phy_type_fhss:
                    return tordeVoPhy.phyFhss;
                case wclWlan.DOT11_PHY_TYPE.dot11_phy_type_hrdsss:
                    return tordeVoPhy.phyHrDsss;
                case wclWlan.DOT11_PHY_TYPE.dot11_phy_type_ht:
                    return tordeVoPhy.phyHt;
                case wclWlan.DOT11_PHY_TYPE.dot11_phy_type_irbaseband:
                    return tordeVoPhy.phyIr;
                case wclWlan.DOT11_PHY_TYPE.dot11_phy_type_ofdm:
                    return tordeVoPhy.phyOfdm;
                case wclWlan.DOT11_PHY_TYPE.dot11_phy_type_vht:
                    return tordeVoPhy.phyVht;
                default:
                    return tordeVoPhy.phyUnknown;
            }
        }

        /* Convert unit from tordeVoOperationMode to uint	*/

        public static uint ConvertOperationMode(tordeVoOperationMode Mode)
        {
            // Each mode becomes a single bit of a 32-bit mask. The first seven modes take bits 0
            // to 6 (values 1 to 64). omUnknown and unlisted modes give 0, so the result holds
            // exactly one set bit or none.
            switch (Mode)
            {
                case tordeVoOperationMode.omStation:
                    return 1u;
                case tordeVoOperationMode.omAccessPoint:
                    return 2u;
                case tordeVoOperationMode.omExtensibleStation:
                    return 4u;
                case tordeVoOperationMode.omExtensibleAccessPoint:
                    return 8u;
                case tordeVoOperationMode.omWiFiDirectDevice:
                    return 16u;
                case tordeVoOperationMode.omWiFiDirectGroupOwner:
                    return 32u;
                case tordeVoOperationMode.omWiFiDirectClient:
                    return 64u;
                case tordeVoOperationMode.omManufacturing:
                    // Manufacturing and network monitor use bits 30 and 31 rather than continuing
                    // at 128, so bits 7 to 29 are never produced here. The 0x80000000 literal fits
                    // only because the return type is unsigned.
                    return 0x40000000u;
                case tordeVoOperationMode.omNetworkMonitor:
                    return 0x80000000u;
                default:
                    return 0u;
            }
        }

        /* Convert unit from uint to tordeVoOperationMode	*/

        public static tordeVoOperationMode ConvertOperationMode(uint Mode)
        {
            // Matches the whole value, not separate bits. A mask with several bits set, such as 3
            // (1 | 2), and the value 0 both yield omUnknown. A combined mask would have to be
            // tested bit by bit by the caller. Single-bit values round-trip with the overload
            // above.
            switch (Mode)
            {
                case 1u:
                    return tordeVoOperationMode.omStation;
                case 2u:
                    return tordeVoOperationMode.omAccessPoint;
                case 4u:
                    return tordeVoOperationMode.omExtensibleStation;
                case 8u:
                    return tordeVoOperationMode.omExtensibleAccessPoint;
                case 16u:
                    return tordeVoOperationMode.omWiFiDirectDevice;
                case 32u:
                    return tordeVoOperationMode.omWiFiDirectGroupOwner;
                case 64u:
                    return tordeVoOperationMode.omWiFiDirectClient;
                // Bits 30 and 31 are matched as exact values, mirroring the forward conversion. A
                // mask that has either bit set together with another bit still goes to the
                // default.
                case 0x40000000u:
                    return tordeVoOperationMode.omManufacturing;
                case 0x80000000u:
                    return tordeVoOperationMode.omNetworkMonitor;
                default:
                    return tordeVoOperationMode.omUnknown;
            }
        }

        /* Convert unit from ONEX_AUTH_RESTART_REASON to int	*/

        public static int ConvertOneXAuthRestartReason(wclWlan.ONEX_AUTH_RESTART_REASON Reason)
        {
            // The eight listed restart reasons map, in case order, to the consecutive numbers
            // 143360 to 143367. Any other value gets 143368, one past that run.
            switch (Reason)
            {
                case wclWlan.ONEX_AUTH_RESTART_REASON.OneXRestartReasonPeerInitiated:
                    return 143360;
                case wclWlan.ONEX_AUTH_RESTART_REASON.OneXRestartReasonMsmInitiated:
                    return 143361;
                case wclWlan.ONEX_AUTH_RESTART_REASON.OneXRestartReasonOneXHeldStateTimeout:
                    return 143362;
                case wclWlan.ONEX_AUTH_RESTART_REASON.OneXRestartReasonOneXAuthTimeout:
                    return 143363;
                case wclWlan.ONEX_AUTH_RESTART_REASON.OneXRestartReasonOneXConfigurationChanged:
                    return 143364;
                case wclWlan.ONEX_AUTH_RESTART_REASON.OneXRestartReasonOneXUserChanged:
                    return 143365;
                case wclWlan.ONEX_AUTH_RESTART_REASON.OneXRestartReasonQuarantineStateChanged:
                    return 143366;
                case wclWlan.ONEX_AUTH_RESTART_REASON.OneXRestartReasonAltCredsTrial:
                    return 143367;
                default:
                    return 143368;
            }
        }

        /* Convert unit from DOT11_AUTH_ALGORITHM to tordeVoAuthAlgorithm	*/

        public static tordeVoAuthAlgorithm ConvertAuthAlgorithm(wclWlan.DOT11_AUTH_ALGORITHM Auth)
        {
            // This conversion is one-way. The seven listed algorithms keep distinct results, and
            // any algorithm without a case becomes auUnknown.
            switch (Auth)
            {
                case wclWlan.DOT11_AUTH_ALGORITHM.DOT11_AUTH_ALGO_80211_OPEN:
                    return tordeVoAuthAlgorithm.auOpen;
                case wclWlan.DOT11_AUTH_ALGORITHM.DOT11_AUTH_ALGO_80211_SHARED_KEY:
                    return tordeVoAuthAlgorithm.auSharedKey;
                case wclWlan.DOT11_AUTH_ALGORITHM.DOT11_AUTH_ALGO_RSNA:
                    return tordeVoAuthAlgorithm.auRsna;
                case wclWlan.DOT11_AUTH_ALGORITHM.DOT11_AUTH_ALGO_RSNA_PSK:
                    return tordeVoAuthAlgorithm.auRsnaPsk;
                case wclWlan.DOT11_AUTH_ALGORITHM.DOT11_AUTH_ALGO_WPA:
                    return tordeVoAuthAlgorithm.auWpa;
                case wclWlan.DOT11_AUTH_ALGORITHM.DOT11_AUTH_ALGO_WPA_NONE:
                    return tordeVoAuthAlgorithm.auWpaNone;
                case wclWlan.DOT11_AUTH_ALGORITHM.DOT11_AUTH_ALGO_WPA_PSK:
                    return tordeVoAuthAlgorithm.auWpaPsk;
                default:
                    return tordeVoAuthAlgorithm.auUnknown;
            }
        }

        /* Convert unit from DOT11_CIPHER_ALGORITHM to tordeVoCipherAlgorithm	*/

        public static tordeVoCipherAlgorithm ConvertCipherAlgorithm(wclWlan.DOT11_CIPHER_ALGORITHM Cipher)
        {
            // DOT11_CIPHER_ALGO_WEP has its own case, separate from WEP40 and WEP104, so the three
            // WEP variants keep three distinct results. Ciphers without a case become caUnknown.
            switch (Cipher)
            {
                case wclWlan.DOT11_CIPHER_ALGORITHM.DOT11_CIPHER_ALGO_NONE:
                    return tordeVoCipherAlgorithm.caNone;
                case wclWlan.DOT11_CIPHER_ALGORITHM.DOT11_CIPHER_ALGO_WEP40:
                    return tordeVoCipherAlgorithm.caWep40;
                case wclWlan.DOT11_CIPHER_ALGORITHM.DOT11_CIPHER_ALGO_TKIP:
                    return tordeVoCipherAlgorithm.caTkip;
                case wclWlan.DOT11_CIPHER_ALGORITHM.DOT11_CIPHER_ALGO_CCMP:
                    return tordeVoCipherAlgorithm.caCcmp;
                case wclWlan.DOT11_CIPHER_ALGORITHM.DOT11_CIPHER_ALGO_WEP104:
                    return tordeVoCipherAlgorithm.caWep104;
                case wclWlan.DOT11_CIPHER_ALGORITHM.DOT11_CIPHER_ALGO_BIP:
                    return tordeVoCipherAlgorithm.caBip;
                case wclWlan.DOT11_CIPHER_ALGORITHM.DOT11_CIPHER_ALGO_WPA_USE_GROUP:
                    return tordeVoCipherAlgorithm.caUseGroup;
                case wclWlan.DOT11_CIPHER_ALGORITHM.DOT11_CIPHER_ALGO_WEP:
                    return tordeVoCipherAlgorithm.caWep;
                default:
                    return tordeVoCipherAlgorithm.caUnknown;
            }
        }

        /* Convert unit from WLAN_INTERFACE_TYPE to tordeVoInterfaceType	*/

        public static tordeVoInterfaceType ConvertInterfaceType(wclWlan.WLAN_INTERFACE_TYPE IfaceType)
        {
            // Only the emulated and native interface types are recognised; every other value
            // becomes itInvalid.
            switch (IfaceType)
            {
                case wclWlan.WLAN_INTERFACE_TYPE.wlan_interface_type_emulated_802_11:
                    return tordeVoInterfaceType.itEmulated;
                case wclWlan.WLAN_INTERFACE_TYPE.wlan_interface_type_native_802_11:
                    return tordeVoInterfaceType.itNative;
                default:
                    return tordeVoInterfaceType.itInvalid;
            }
        }

        /* Convert unit from WLAN_INTERFACE_STATE to tordeVoInterfaceState	*/

        public static tordeVoInterfaceState ConvertInterfaceState(wclWlan.WLAN_INTERFACE_STATE State)
        {
            // Seven states have cases. Every state without one, whatever its value, is reported as
            // isNotReady rather than as a separate invalid result.
            switch (State)
            {
                case wclWlan.WLAN_INTERFACE_STATE.wlan_interface_state_ad_hoc_network_formed:
                    return tordeVoInterfaceState.isAdHocFormed;
                case wclWlan.WLAN_INTERFACE_STATE.wlan_interface_state_associating:
                    return tordeVoInterfaceState.isAssociating;
                case wclWlan.WLAN_INTERFACE_STATE.wlan_interface_state_authenticating:
                    return tordeVoInterfaceState.isAuthenticating;
                case wclWlan.WLAN_INTERFACE_STATE.wlan_interface_state_connected:
                    return tordeVoInterfaceState.isConnected;
                case wclWlan.WLAN_INTERFACE_STATE.wlan_interface_state_disconnected:
                    return tordeVoInterfaceState.isDisconnected;
                case wclWlan.WLAN_INTERFACE_STATE.wlan_interface_state_disconnecting:
                    return tordeVoInterfaceState.isDisconnecting;
                case wclWlan.WLAN_INTERFACE_STATE.wlan_interface_state_discovering:
                    return tordeVoInterfaceState.isDiscovering;
                default:
                    return tordeVoInterfaceState.isNotReady;
            }
        }

        /// <summary>
        /// Builds a fixed 32-byte SSID buffer from a string encoded as UTF-8. The length field
        /// holds the byte count capped at 32, only that many bytes are copied, and the rest of the
        /// buffer stays zero. An empty string skips all of this and returns the freshly constructed
        /// value untouched, so ucSSID is not allocated in that case. Ssid must not be null: null
        /// passes the empty check and reaches GetBytes.
        /// </summary>
        public static wclWlan.DOT11_SSID ConvertSsid(string Ssid)
        {
            wclWlan.DOT11_SSID Res;
            Res = new wclWlan.DOT11_SSID();

            /* Check if string is not empty	*/

            if (Ssid != "")
            {
                /* Convert string to bytes	*/

                byte[] SsidBytes = System.Text.Encoding.UTF8.GetBytes(Ssid);

                /* Detect total length	*/

                Res.uSSIDLength = (uint)SsidBytes.Length;

                /* Check for max length	*/

                if (Res.uSSIDLength > 32)
                    Res.uSSIDLength = 32;

                /* Convert string to SSID buffer	*/

                Res.ucSSID = new byte[32];
                // Copies one byte at a time. A byte-typed index is enough because the count never
                // exceeds 32. For example, "café" encodes to 5 bytes because é takes two, so
                // uSSIDLength is 5 and ucSSID[0] to ucSSID[4] are filled. A 40-byte name is cut to
                // its first 32 bytes, and the cut falls at a byte count, so it can split a
                // multi-byte character.
                if (Res.uSSIDLength > 0)
                    for (byte i = 0; i < Res.uSSIDLength; i++)
                        Res.ucSSID[i] = SsidBytes[i];
            }

            // For well-formed text of at most 32 UTF-8 bytes, passing this result to the overload
            // below gives back the original string.
            return Res;
        }

        /* Convert SSID buffer to string	*/

        public static string ConvertSsid(wclWlan.DOT11_SSID Ssid)
        {
            // A zero length returns "" before ucSSID is read. This path therefore also accepts a
            // value whose buffer was never allocated, such as the result of ConvertSsid("").
            if (Ssid.uSSIDLength == 0)
                return "";

            // Decodes exactly uSSIDLength bytes from the start of the buffer and ignores the zero
            // padding after them. The buffer must hold at least that many bytes. Bytes that are
            // not valid UTF-8, such as a character split by the 32-byte cap, come back as
            // replacement characters rather than throwing, because Encoding.UTF8 uses a
            // replacement fallback.
            return System.Text.Encoding.UTF8.GetString(Ssid.ucSSID, 0, (int)Ssid.uSSIDLength);
        }

        /* Convert WLAN_ADHOC_NETWORK_STATE to tordeVoAdHocNetworkState	*/

        public static tordeVoAdHocNetworkState ConvertAdHocNetworkState(wclWlan.WLAN_ADHOC_NETWORK_STATE State)
        {
            // Only the connected state is tested. Every other value, named or not, is reported as
            // asFormed.
            if (State == wclWlan.WLAN_ADHOC_NETWORK_STATE.wlan_adhoc_network_state_connected)
                return tordeVoAdHocNetworkState.asConnected;
            else
                return tordeVoAdHocNetworkState.asFormed;
        }

        /* Convert WLAN_HOSTED_NETWORK_STATE to tordeVoHostedNetworkState	*/

        public static tordeVoHostedNetworkState ConvertHostedNetworkState(wclWlan.WLAN_HOSTED_NETWORK_STATE State)
        {
            // Idle and active have cases; any other state becomes hnUnavailable.
            switch (State)
            {
                case wclWlan.WLAN_HOSTED_NETWORK_STATE.wlan_hosted_network_idle:
                    return tordeVoHostedNetworkState.hnIdle;
                case wclWlan.WLAN_HOSTED_NETWORK_STATE.wlan_hosted_network_active:
                    return tordeVoHostedNetworkState.hnActive;
                default:
                    return tordeVoHostedNetworkState.hnUnavailable;
            }
        }

        /* Convert hosted network reason	*/

        public static int ConvertHostedNetworkReason(wclWlan.WLAN_HOSTED_NETWORK_REASON Reason)
        {
            // Success is 0. The other reasons form the consecutive run 147456 to 147482 in case
            // order, and a reason without a case gets 147483, one past the run. For example,
            // user_action is the seventeenth non-success case, so it returns 147456 + 16 = 147472.
            switch (Reason)
            {
                case wclWlan.WLAN_HOSTED_NETWORK_REASON.wlan_hosted_network_reason_success:
                    return 0;
                case wclWlan.WLAN_HOSTED_NETWORK_REASON.wlan_hosted_network_reason_unspecified:
                    return 147456;
                case wclWlan.WLAN_HOSTED_NETWORK_REASON.wlan_hosted_network_reason_bad_parameters:
                    return 147457;
                case wclWlan.WLAN_HOSTED_NETWORK_REASON.wlan_hosted_network_reason_service_shutting_down:
                    return 147458;
                case wclWlan.WLAN_HOSTED_NETWORK_REASON.wlan_hosted_network_reason_insufficient_resources:
                    return 147459;
                case wclWlan.WLAN_HOSTED_NETWORK_REASON.wlan_hosted_network_reason_elevation_required:
                    return 147460;
                case wclWlan.WLAN_HOSTED_NETWORK_REASON.wlan_hosted_network_reason_read_only:
                    return 147461;
                case wclWlan.WLAN_HOSTED_NETWORK_REASON.wlan_hosted_network_reason_persistence_failed:
                    return 147462;
                case wclWlan.WLAN_HOSTED_NETWORK_REASON.wlan_hosted_network_reason_crypt_error:
                    return 147463;
                case wclWlan.WLAN_HOSTED_NETWORK_REASON.wlan_hosted_network_reason_impersonation:
                    return 147464;
                case wclWlan.WLAN_HOSTED_NETWORK_REASON.wlan_hosted_network_reason_stop_before_start:
                    return 147465;
                case wclWlan.WLAN_HOSTED_NETWORK_REASON.wlan_hosted_network_reason_interface_available:
                    return 147466;
                case wclWlan.WLAN_HOSTED_NETWORK_REASON.wlan_hosted_network_reason_interface_unavailable:
                    return 147467;
                case wclWlan.WLAN_HOSTED_NETWORK_REASON.wlan_hosted_network_reason_miniport_stopped:
                    return 147468;
                case wclWlan.WLAN_HOSTED_NETWORK_REASON.wlan_hosted_network_reason_miniport_started:
                    return 147469;
                case wclWlan.WLAN_HOSTED_NETWORK_REASON.wlan_hosted_network_reason_incompatible_connection_started:
                    return 147470;
                case wclWlan.WLAN_HOSTED_NETWORK_REASON.wlan_hosted_network_reason_incompatible_connection_stopped:
                    return 147471;
                case wclWlan.WLAN_HOSTED_NETWORK_REASON.wlan_hosted_network_reason_user_action:
                    return 147472;
                case wclWlan.WLAN_HOSTED_NETWORK_REASON.wlan_hosted_network_reason_client_abort:
                    return 147473;
                case wclWlan.WLAN_HOSTED_NETWORK_REASON.wlan_hosted_network_reason_ap_start_failed:
                    return 147474;
                case wclWlan.WLAN_HOSTED_NETWORK_REASON.wlan_hosted_network_reason_peer_arrived:
                    return 147475;
                case wclWlan.WLAN_HOSTED_NETWORK_REASON.wlan_hosted_network_reason_peer_departed:
                    return 147476;
                case wclWlan.WLAN_HOSTED_NETWORK_REASON.wlan_hosted_network_reason_peer_timeout:
                    return 147477;
                case wclWlan.WLAN_HOSTED_NETWORK_REASON.wlan_hosted_network_reason_gp_denied:
                    return 147478;
                case wclWlan.WLAN_HOSTED_NETWORK_REASON.wlan_hosted_network_reason_service_unavailable:
                    return 147479;
                case wclWlan.WLAN_HOSTED_NETWORK_REASON.wlan_hosted_network_reason_device_change:
                    return 147480;
                case wclWlan.WLAN_HOSTED_NETWORK_REASON.wlan_hosted_network_reason_properties_change:
                    return 147481;
                case wclWlan.WLAN_HOSTED_NETWORK_REASON.wlan_hosted_network_reason_virtual_station_blocking_use:
                    return 147482;
                default:
                    return 147483;
            }
        }

        /* Convert DOT11_MAC_ADDRESS to string	*/

        public static string ConvertMac(wclWlan.DOT11_MAC_ADDRESS Mac)
        {
            /* Format bytes to hex notation	*/

            return Mac.a[0].ToString("X2") + ":" + Mac.a[1].ToString("X2") + ":" +
                Mac.a[2].ToString("X2") + ":" + Mac.a[3].ToString("X2") + ":" +
                Mac.a[4].ToString("X2") + ":" + Mac.a[5].ToString("X2");
        }

        /// <summary>
        /// Parses the colon-separated text produced by the other ConvertMac overload, reading two
        /// hex digits at offsets 0, 3, 6, 9, 12 and 15. The characters at offsets 2, 5, 8, 11 and
        /// 14 are skipped without being checked. A string shorter than 17 characters throws from
        /// Substring, and a non-hex pair throws from Convert.ToByte. IsBssMacValid checks both the
        /// length and the digits, and can be called first.
        /// </summary>
        public static wclWlan.DOT11_MAC_ADDRESS ConvertMac(string Mac)
        {
            wclWlan.DOT11_MAC_ADDRESS Res;
            Res = new wclWlan.DOT11_MAC_ADDRESS();

            // The six-byte array is allocated fresh on every call, so the result never shares a
            // buffer with another address.
            Res.a = new byte[6];

            // Convert.ToByte with base 16 accepts both upper- and lower-case digits, so "0a" and
            // "0A" both give 10. For example, "00:1A:2B:3C:4D:5E" yields the bytes 0x00, 0x1A
            // (26), 0x2B, 0x3C, 0x4D and 0x5E.
            Res.a[0] = Convert.ToByte(Mac.Substring(0, 2), 16);
            Res.a[1] = Convert.ToByte(Mac.Substring(3, 2), 16);
            Res.a[2] = Convert.ToByte(Mac.Substring(6, 2), 16);
            Res.a[3] = Convert.ToByte(Mac.Substring(9, 2), 16);
            Res.a[4] = Convert.ToByte(Mac.Substring(12, 2), 16);
            Res.a[5] = Convert.ToByte(Mac.Substring(15, 2), 16);

            // Formatting this result with the other overload always produces upper-case digits, so
            // lower-case input such as "0a:1b:2c:3d:4e:5f" comes back as "0A:1B:2C:3D:4E:5F".
            return Res;
        }

        /* Convert WLAN_HOSTED_NETWORK_PEER_AUTH_STATE to tordeVoHostedNetworkPeerAuthState	*/

        public static tordeVoHostedNetworkPeerAuthState ConvertHostedNetworkPeerAuthState(wclWlan.WLAN_HOSTED_NETWORK_PEER_AUTH_STATE State)
        {
            // Only the authenticated state is recognised; every other value becomes asInvalid.
            if (State == wclWlan.WLAN_HOSTED_NETWORK_PEER_AUTH_STATE.wlan_hosted_network_peer_state_authenticated)
                return tordeVoHostedNetworkPeerAuthState.asAuthenticated;
            else
                return tordeVoHostedNetworkPeerAuthState.asInvalid;
        }

        /* Convert wclWlan.DOT11_RADIO_STATE to tordeVoRadioState	*/

        public static tordeVoRadioState ConvertRadioState(wclWlan.DOT11_RADIO_STATE State)
        {
            // On and off round-trip with the overload below. Any other value becomes rsUnknown.
            switch (State)
            {
                case wclWlan.DOT11_RADIO_STATE.dot11_radio_state_on:
                    return tordeVoRadioState.rsOn;
                case wclWlan.DOT11_RADIO_STATE.dot11_radio_state_off:
                    return tordeVoRadioState.rsOff;
                default:
                    return tordeVoRadioState.rsUnknown;
            }
        }

        /* Convert tordeVoRadioState to wclWlan.DOT11_RADIO_STATE	*/

        public static wclWlan.DOT11_RADIO_STATE ConvertRadioState(tordeVoRadioState State)
        {
            // rsUnknown and any value without a case become dot11_radio_state_unknown, so unknown
            // also survives a round trip.
            switch (State)
            {
                case tordeVoRadioState.rsOn:
                    return wclWlan.DOT11_RADIO_STATE.dot11_radio_state_on;
                case tordeVoRadioState.rsOff:
                    return wclWlan.DOT11_RADIO_STATE.dot11_radio_state_off;
                default:
                    return wclWlan.DOT11_RADIO_STATE.dot11_radio_state_unknown;
            }
        }

        /* Convert wclMobileHotspotBand to wclWinRtWfd.TetheringWiFiBand	*/

        public static wclWinRtWfd.TetheringWiFiBand ConvertBand(wclMobileHotspotBand Band)
        {
            // Anything that is not auto or 2.4 GHz, including a value with no named member,
            // becomes the 5 GHz band. This conversion has no invalid result.
            switch (Band)
            {
                case wclMobileHotspotBand.mhbAuto:
                    return wclWinRtWfd.TetheringWiFiBand.TetheringWiFiBand_Auto;
                case wclMobileHotspotBand.mhbTwoPointFourGigahertz:
                    return wclWinRtWfd.TetheringWiFiBand.TetheringWiFiBand_TwoPointFourGigahertz;
                default:
                    return wclWinRtWfd.TetheringWiFiBand.TetheringWiFiBand_FiveGigahertz;
            }
        }

        /* Convert wclWinRtWfd.TetheringWiFiBand to wclMobileHotspotBand */

        public static wclMobileHotspotBand ConvertBand(wclWinRtWfd.TetheringWiFiBand Band)
        {
            // This mirrors the overload above: auto and 2.4 GHz are matched, and every other band
            // value becomes mhbFiveGigahertz. The three named bands round-trip.
            switch (Band)
            {
                case wclWinRtWfd.TetheringWiFiBand.TetheringWiFiBand_Auto:
                    return wclMobileHotspotBand.mhbAuto;
                case wclWinRtWfd.TetheringWiFiBand.TetheringWiFiBand_TwoPointFourGigahertz:
                    return wclMobileHotspotBand.mhbTwoPointFourGigahertz;
                default:
                    return wclMobileHotspotBand.mhbFiveGigahertz;
            }
        }

        /* Convert wclWlan.ONEX_AUTH_STATUS to tordeVoOneXAuthStatus	*/

        public static tordeVoOneXAuthStatus ConvertOneXAuthStatus(wclWlan.ONEX_AUTH_STATUS Status)
        {
            // Five statuses have cases; any other status becomes oxAuthInvalid.
            switch (Status)
            {
                case wclWlan.ONEX_AUTH_STATUS.OneXAuthNotStarted:
                    return tordeVoOneXAuthStatus.oxAuthNotStarted;
                case wclWlan.ONEX_AUTH_STATUS.OneXAuthInProgress:
                    return tordeVoOneXAuthStatus.oxAuthInProgress;
                case wclWlan.ONEX_AUTH_STATUS.OneXAuthNoAuthenticatorFound:
                    return tordeVoOneXAuthStatus.oxAuthNoAuthenticatorFound;
                case wclWlan.ONEX_AUTH_STATUS.OneXAuthSuccess:
                    return tordeVoOneXAuthStatus.oxAuthSuccess;
                case wclWlan.ONEX_AUTH_STATUS.OneXAuthFailure:
                    return tordeVoOneXAuthStatus.oxAuthFailure;
                default:
                    return tordeVoOneXAuthStatus.oxAuthInvalid;
            }
        }

        /* Convert wclWlan.ONEX_EAP_METHOD_BACKEND_SUPPORT to tordeVoOneXEapMethodBackendSupport	*/

        public static tordeVoOneXEapMethodBackendSupport ConvertOneXEapMethodBackendSupport(wclWlan.ONEX_EAP_METHOD_BACKEND_SUPPORT Method)
        {
            switch (Method)
            {
                // Only supported and unsupported are named. Any other value reports
                // oxEapMethodBackendSupportUnknown rather than being folded into either.
                case wclWlan.ONEX_EAP_METHOD_BACKEND_SUPPORT.OneXEapMethodBackendSupported:
                    return tordeVoOneXEapMethodBackendSupport.oxEapMethodBackendSupported;
                case wclWlan.ONEX_EAP_METHOD_BACKEND_SUPPORT.OneXEapMethodBackendUnsupported:
                    return tordeVoOneXEapMethodBackendSupport.oxEapMethodBackendUnsupported;
                default:
                    return tordeVoOneXEapMethodBackendSupport.oxEapMethodBackendSupportUnknown;
            }
        }

        /* Convert wclWlan.ONEX_SUPPLICANT_MODE to tordeVoOneXSupplicantMode	*/

        public static tordeVoOneXSupplicantMode ConvertOneXSupplicantMode(wclWlan.ONEX_SUPPLICANT_MODE Mode)
        {
            switch (Mode)
            {
                // The three supplicant modes have cases; unlisted values become
                // oxSupplicantModeInvalid.
                case wclWlan.ONEX_SUPPLICANT_MODE.OneXSupplicantModeInhibitTransmission:
                    return tordeVoOneXSupplicantMode.oxSupplicantModeInhibitTransmission;
                case wclWlan.ONEX_SUPPLICANT_MODE.OneXSupplicantModeLearn:
                    return tordeVoOneXSupplicantMode.oxSupplicantModeLearn;
                case wclWlan.ONEX_SUPPLICANT_MODE.OneXSupplicantModeCompliant:
                    return tordeVoOneXSupplicantMode.oxSupplicantModeCompliant;
                default:
                    return tordeVoOneXSupplicantMode.oxSupplicantModeInvalid;
            }
        }

        /* Convert wclWlan.ONEX_AUTH_MODE to tordeVoOnexXAuthMode	*/

        public static tordeVoOnexXAuthMode ConvertAuthMode(wclWlan.ONEX_AUTH_MODE Mode)
        {
            switch (Mode)
            {
                case wclWlan.ONEX_AUTH_MODE.OneXAuthModeMachineOrUser:
                    return tordeVoOnexXAuthMode.oxAuthModeMachineOrUser;
                case wclWlan.ONEX_AUTH_MODE.OneXAuthModeMachineOnly:
                    return tordeVoOnexXAuthMode.oxAuthModeMachineOnly;
                case wclWlan.ONEX_AUTH_MODE.OneXAuthModeUserOnly:
                    return tordeVoOnexXAuthMode.oxAuthModeUserOnly;
                case wclWlan.ONEX_AUTH_MODE.OneXAuthModeGuest:
                    return tordeVoOnexXAuthMode.oxAuthModeGuest;
                // Unspecified is a named mode and keeps its own result. Only values without a case
                // become oxAuthModeInvalid.
                case wclWlan.ONEX_AUTH_MODE.OneXAuthModeUnspecified:
                    return tordeVoOnexXAuthMode.oxAuthModeUnspecified;
                default:
                    return tordeVoOnexXAuthMode.oxAuthModeInvalid;
            }
        }

        /* Convert wclWlan.ONEX_AUTH_IDENTITY to tordeVoOneXAuthIdentity	*/

        public static tordeVoOneXAuthIdentity ConvertOneXAuthIdentity(wclWlan.ONEX_AUTH_IDENTITY Identity)
        {
            switch (Identity)
            {
                case wclWlan.ONEX_AUTH_IDENTITY.OneXAuthIdentityNone:
                    return tordeVoOneXAuthIdentity.oxAuthIdentityNone;
                case wclWlan.ONEX_AUTH_IDENTITY.OneXAuthIdentityMachine:
                    return tordeVoOneXAuthIdentity.oxAuthIdentityMachine;
                case wclWlan.ONEX_AUTH_IDENTITY.OneXAuthIdentityUser:
                    return tordeVoOneXAuthIdentity.oxAuthIdentityUser;
                case wclWlan.ONEX_AUTH_IDENTITY.OneXAuthIdentityExplicitUser:
                    return tordeVoOneXAuthIdentity.oxAuthIdentityExplicitUser;
                case wclWlan.ONEX_AUTH_IDENTITY.OneXAuthIdentityGuest:
                    return tordeVoOneXAuthIdentity.oxAuthIdentityGuest;
                // The source's own invalid identity maps to oxAuthIdentityInvalid, while values
                // with no case get oxAuthIdentityUnknown. An explicitly invalid identity and an
                // unrecognised one therefore stay distinguishable.
                case wclWlan.ONEX_AUTH_IDENTITY.OneXAuthIdentityInvalid:
                    return tordeVoOneXAuthIdentity.oxAuthIdentityInvalid;
                default:
                    return tordeVoOneXAuthIdentity.oxAuthIdentityUnknown;
            }
        }

        /* Convert wclWlan.ISOLATION_STATE to tordeVoIsolationState	*/

        public static tordeVoIsolationState ConvertIsolationState(wclWlan.ISOLATION_STATE State)
        {
            switch (State)
            {
                // ISOLATION_STATE_UNKNOWN maps to the member spelled isUnknonw. Values with no
                // case become isInvalid instead.
                case wclWlan.ISOLATION_STATE.ISOLATION_STATE_UNKNOWN:
                    return tordeVoIsolationState.isUnknonw;
                case wclWlan.ISOLATION_STATE.ISOLATION_STATE_NOT_RESTRICTED:
                    return tordeVoIsolationState.isNotRestricted;
                case wclWlan.ISOLATION_STATE.ISOLATION_STATE_IN_PROBATION:
                    return tordeVoIsolationState.isInProbation;
                case wclWlan.ISOLATION_STATE.ISOLATION_STATE_RESTRICTED_ACCESS:
                    return tordeVoIsolationState.isRestrictedAccess;
                default:
                    return tordeVoIsolationState.isInvalid;
            }
        }

        /* Validate BSS mac address	*/

        public static bool IsBssMacValid(string Mac)
        {
            // Upper-casing first lets lower-case hex pass the 'A' to 'F' checks below, so
            // "0a:1b:2c:3d:4e:5f" is accepted. Only the local copy is reassigned; the caller's
            // string is unchanged. Mac must not be null, because ToUpper is called on it before
            // any other check.
            Mac = Mac.ToUpper();

            // Exactly 17 characters are required: six two-digit pairs and five separators.
            // Checking the length first guarantees that indexes 0 to 16 exist for the lookups
            // below.
            if (Mac.Length != 17)
                return false;

            /* Check for : symbols	*/

            if (Mac[2] != ':' || Mac[5] != ':' || Mac[8] != ':' || Mac[11] != ':' || Mac[14] != ':')
                return false;

            /* Check for digits or upper case chars in hex	*/

            if ((Mac[0] < '0' || Mac[0] > '9') && (Mac[0] < 'A' || Mac[0] > 'F'))
                return false;

            // Each digit test rejects a character only when it lies outside both '0' to '9' and
            // 'A' to 'F'. Because the string was upper-cased above, 'a' to 'f' have already become
            // 'A' to 'F' and pass.
            if ((Mac[1] < '0' || Mac[1] > '9') && (Mac[1] < 'A' || Mac[1] > 'F'))
                return false;

            // The second pair starts at offset 3, after the separator at offset 2. These are the
            // same offsets that ConvertMac(string) reads with Substring.
            if ((Mac[3] < '0' || Mac[3] > '9') && (Mac[3] < 'A' || Mac[3] > 'F'))
                return false;

            if ((Mac[4] < '0' || Mac[4] > '9') && (Mac[4] < 'A' || Mac[4] > 'F'))
                return false;

            // The third pair sits at offsets 6 and 7, between the separators at 5 and 8.
            if ((Mac[6] < '0' || Mac[6] > '9') && (Mac[6] < 'A' || Mac[6] > 'F'))
                return false;

            if ((Mac[7] < '0' || Mac[7] > '9') && (Mac[7] < 'A' || Mac[7] > 'F'))
                return false;

            // The fourth pair sits at offsets 9 and 10.
            if ((Mac[9] < '0' || Mac[9] > '9') && (Mac[9] < 'A' || Mac[9] > 'F'))
                return false;

            if ((Mac[10] < '0' || Mac[10] > '9') && (Mac[10] < 'A' || Mac[10] > 'F'))
                return false;

            // The fifth pair sits at offsets 12 and 13.
            if ((Mac[12] < '0' || Mac[12] > '9') && (Mac[12] < 'A' || Mac[12] > 'F'))
                return false;

            if ((Mac[13] < '0' || Mac[13] > '9') && (Mac[13] < 'A' || Mac[13] > 'F'))
                return false;

            // The last pair sits at offsets 15 and 16. Offset 16 is the final index allowed by the
            // length check.
            if ((Mac[15] < '0' || Mac[15] > '9') && (Mac[15] < 'A' || Mac[15] > 'F'))
                return false;

            if ((Mac[16] < '0' || Mac[16] > '9') && (Mac[16] < 'A' || Mac[16] > 'F'))
                return false;

            // Reaching here means the string has the 17-character shape with hex pairs that
            // ConvertMac(string) reads. For example, "00:1A:2B:3C:4D:5E" returns true, while
            // "00-1A-2B-3C-4D-5E" fails the separator test and "00:1A:2B:3C:4D" fails the length
            // test.
            return true;
        }
    }
}
