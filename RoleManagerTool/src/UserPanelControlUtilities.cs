/*
 * Extension methods on IUser that report whether entered values differ from a stored user. Each
 * compares one credential (name, PIN code or card ID), the authentication type from
 * BusinessLayerUtilities.GetAuthenticationType, and the domain. Each returns true when there is no
 * user or any of the three differs.
 */
using System;

using MidaTra.RoleManagerTool;
using MidaTra.RoleManagerTool.BusinessLayer;
using MidaTra.RoleManagerTool.Data;
using MidaTra.RoleManagerTool.BusinessLayer.Implementation;

namespace RoleManagerTool
{
    public static class UserPanelControlUtilities
    {
        public static bool CheckNameNeeded(this IUser currUser, string name, string authType, string domain)
        {
            if (currUser == null)
                return true;

            // The stored name is upper-cased and compared case-sensitively, so name must already
            // be upper-case: stored "bob" matches "BOB" but not "Bob". The domains differ when
            // exactly one is empty, or both are set and differ ignoring case. A null domain
            // against a set user domain is caught by the first clause, so domain.Equals is never
            // called on null.
            if (!Utilities.ConvertASCIIToUpper(currUser.Name).Equals(name) ||
                BusinessLayerUtilities.GetAuthenticationType(currUser.AuthenticaionType, currUser.Domain) != authType ||
                ((string.IsNullOrEmpty(domain) && !string.IsNullOrEmpty(currUser.Domain)) || (!string.IsNullOrEmpty(domain) && string.IsNullOrEmpty(currUser.Domain)) || (!string.IsNullOrEmpty(currUser.Domain) && !domain.Equals(currUser.Domain, StringComparison.CurrentCultureIgnoreCase))))
                return true;

            return false;
        }

        public static bool CheckPinCodeNeeded(this IUser currUser, string pinCode, string authType, string domain)
        {
            if (currUser == null)
                return true;
            string pin = currUser.PinCode;
            // A null stored PIN becomes empty, so it matches an empty pinCode and Equals is never
            // called on null.
            if (string.IsNullOrEmpty(pin))
                pin = string.Empty;
            if (!pin.Equals(pinCode, StringComparison.CurrentCultureIgnoreCase) ||
                BusinessLayerUtilities.GetAuthenticationType(currUser.AuthenticaionType, currUser.Domain) != authType ||
                ((string.IsNullOrEmpty(domain) && !string.IsNullOrEmpty(currUser.Domain)) || (!string.IsNullOrEmpty(domain) && string.IsNullOrEmpty(currUser.Domain)) || (!string.IsNullOrEmpty(currUser.Domain) && !domain.Equals(currUser.Domain, StringComparison.CurrentCultureIgnoreCase))))
                return true;

            return false;
        }

        public static bool CheckCardIDNeeded(this IUser currUser, string CardID, string authType, string domain)
        {
            if (currUser == null)
                return true;
            string cardID = currUser.CardId;
            if (string.IsNullOrEmpty(cardID))
                cardID = string.Empty;
            // The card ID uses the same null handling and rules as the PIN check:
            // case-insensitive, with the same authentication-type and domain tests.
            if (!cardID.Equals(CardID, StringComparison.CurrentCultureIgnoreCase) ||
                BusinessLayerUtilities.GetAuthenticationType(currUser.AuthenticaionType, currUser.Domain) != authType ||
                ((string.IsNullOrEmpty(domain) && !string.IsNullOrEmpty(currUser.Domain)) || (!string.IsNullOrEmpty(domain) && string.IsNullOrEmpty(currUser.Domain)) || (!string.IsNullOrEmpty(currUser.Domain) && !domain.Equals(currUser.Domain, StringComparison.CurrentCultureIgnoreCase))))
                return true;

            return false;
        }
    }
}
