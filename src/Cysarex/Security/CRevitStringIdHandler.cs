/*
 * Translates numeric string IDs sent by the security library into text from the SecurityStrings
 * resources. Authorization.InitializeSecurity passes an instance to
 * CRevitSecurityPresenterRef.InitializeStringLookup, and after that the library asks
 * ConvertStringId for each message or label it shows. Any ID with no case, including the gaps in
 * the numbering, comes back as an empty string.
 */
using System.Linq;
using CYSAREX.Properties;

namespace Cysarex.Security
{
  // Localizes and returns strings based on string ID passed from Security Library
  public class CRevitStringIdHandler : IStringIdHandler
    {
        /// <summary>
        /// Keeps no state, so the same ID always gives the same result however often it is called.
        /// </summary>
        public override string ConvertStringId(int origID)
        {
            // The IDs are not contiguous: 8 to 10, 20, 30 and 32 have no case and fall through to
            // default. For example, origID 30 returns an empty string while 31 returns the server
            // error text.
            switch (origID)
            {
                case 1:
                    return SecurityStrings.STR_TS_MSG_CHECKOUTLICENSE_INVALID;
                case 2:
                    return SecurityStrings.STR_TS_MSG_ERROR_LICENSE_SERVER_NOT_FOUND;
                case 3:
                    return SecurityStrings.STR_TS_MSG_ERROR_CANT_OPEN_COMMS_LIBRARY;
                case 4:
                    return SecurityStrings.STR_TS_MSG_ERROR_NO_SEAT_COMMS;
                case 5:
                    return SecurityStrings.STR_TS_MSG_INFO_NO_AVAILABLE_LICENSE;
                case 6:
                    return SecurityStrings.STR_TS_MSG_ERROR_WRONG_PROTOCOL_VERSION;
                case 7:
                    return SecurityStrings.STR_TS_MSG_ERROR_NO_MORE_SESSIONS;
                case 11:
                    return SecurityStrings.STR_TS_MSG_ERROR_NO_SEAT_LOGOUT;
                case 12:
                    return SecurityStrings.STR_TS_MSG_ERROR_NO_SEAT_RENTAL_LOGOUT;
                case 13:
                    return SecurityStrings.STR_TS_MSG_ALERT_NOT_YET_AUTHORIZED;
                case 14:
                    return SecurityStrings.STR_TS_MSG_INFO_NEW_AUTH_FILE1;
                case 15:
                    return SecurityStrings.STR_TS_MSG_INFO_NEW_AUTH_FILE2;
                case 16:
                    return SecurityStrings.STR_TS_NA;
                case 17:
                    return SecurityStrings.STR_TS_MSG_ALERT_OUT_OF_GRACE;
                case 18:
                    return SecurityStrings.STR_TS_MSG_ALERT_DAYS_LEFT_IN_GRACE;
                case 19:
                    return SecurityStrings.STR_TS_MSG_ALERT_NOTAUTHORIZED;
                // 20 has no case, so 19 is followed directly by 21.
                case 21:
                    return SecurityStrings.STR_TS_MSG_ALERT_CANNOT_LAUNCH_BROWSER;
                case 22:
                    return SecurityStrings.STR_TS_MSG_ALERT_AUTHORIZATION_CANCEL;
                case 23:
                    return SecurityStrings.STR_TS_MSG_SELECT_FUTURE_DATE;
                case 24:
                    return SecurityStrings.STR_TS_MSG_ALERT_MAX_CHECKOUT_EXPIRY_DATE_EXCEEDED;
                case 25:
                    return SecurityStrings.STR_TS_MSG_ALERT_ENTER_CHECKOUT_COMMENT;
                case 26:
                    return SecurityStrings.STR_TS_MSG_ALERT_INVALID_PASSWORD_FOR_CHECKOUT;
                // ID 27 returns the same string as 26, so both library codes show one identical
                // message.
                case 27:
                    return SecurityStrings.STR_TS_MSG_ALERT_INVALID_PASSWORD_FOR_CHECKOUT;
                case 28:
                    return SecurityStrings.STR_TS_MSG_ALERT_LICENSE_NOT_AUTHORIZED_FOR_CHECKOUT;
                case 29:
                    return SecurityStrings.STR_TS_MSG_ALERT_MAX_CHECKOUT_COUNT_REACHED;
                case 31:
                    return SecurityStrings.STR_TS_MSG_ERROR_OPERATION_FAILED_SERVER_ERROR;
                case 33:
                    return SecurityStrings.STR_TS_MSG_ALERT_PRODUCT_NOT_CHECKED_OUT_ON_SERVER;
                case 34:
                    return SecurityStrings.STR_TS_MSG_ALERT_CHECKIN_SUCCESSFUL;
                case 35:
                    return SecurityStrings.STR_TS_MSG_ERROR_CHECKOUT_LICENSE_NOT_FOUND;
                case 36:
                    return SecurityStrings.STR_TS_MSG_INFO_SERVER_DENIED_OPERATION;
                case 37:
                    return SecurityStrings.STR_TS_MSG_AUTO_AUTH_SUCCESS;
                case 38:
                    return SecurityStrings.STR_TS_MSG_PLEASE_ENTER;
                // IDs 39 to 45 return strings named after the same fields that
                // CRevitRequestAuthDlgImp reads from its edit boxes.
                case 39:
                    return SecurityStrings.STR_TS_REGISTERED_EMAIL;
                case 40:
                    return SecurityStrings.STR_TS_NAME;
                case 41:
                    return SecurityStrings.STR_TS_ADDRESS;
                case 42:
                    return SecurityStrings.STR_TS_CITY;
                case 43:
                    return SecurityStrings.STR_TS_COUNTRY;
                case 44:
                    return SecurityStrings.STR_TS_EMAIL;
                case 45:
                    return SecurityStrings.STR_TS_PHONE;
                case 46:
                    return SecurityStrings.STR_TS_MSG_NOT_FIND_REGISTERED_EMAIL;
                case 47:
                    return SecurityStrings.STR_TS_MSG_EXTEND_RENTAL_SUCCESS;
                case 48:
                    return SecurityStrings.STR_TS_MSG_EXTEND_RENTAL_FAILED;
                // 49 is the highest mapped ID; any value above it reaches default.
                case 49:
                    return SecurityStrings.STR_TS_LANG_ENG;
                // Any unmapped ID, including negative values, yields an empty string rather than
                // an exception, so the caller gets blank text.
                default:
                    return "";
            }
        }
    }
}
