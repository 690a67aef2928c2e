// Stand-in for the document server's sign-in web methods (forms, one-time GUID, Windows, two-factor).
using System;
using System.Linq;
using System.Web;
using SydeNia;
using SydeNia.GalteniaCTXDataService;

namespace CtxServer
{
    public partial class Service
    {
        /// <summary>The user an AttemptLogin* call names, if the password is right. A "[sguid]" e-mail
        /// signs in with a one-time GUID from GetOneTimeUserGuid instead of the password; it is
        /// used up.</summary>
        UserRec CheckPassword(string email, string password, bool v2, out string error)
        {
            error = "";
            bool oneTime = email.StartsWith("[sguid]", StringComparison.Ordinal);
            UserRec u = s.User(oneTime ? email.Substring("[sguid]".Length) : email);
            string given;
            try
            {
                given = HttpUtility.UrlDecode(password ?? "");
                if (v2)
                {
                    if (!given.StartsWith("[!V2!]", StringComparison.Ordinal)) { error = "Unsupported password form."; return null; }
                    given = SecurityFactory.DecryptString(given.Substring("[!V2!]".Length), SecurityFactory.AuthSharedSecret);
                }
            }
            catch (Exception)
            {
                error = "Unreadable password.";
                return null;
            }
            if (u == null) { error = "Invalid e-mail address or password."; return null; }
            if (oneTime)
            {
                string guid = u.OneTimeGuids.FirstOrDefault(g => string.Equals(g, given, StringComparison.OrdinalIgnoreCase));
                if (guid == null) { error = "Invalid or used sign-in link."; return null; }
                u.OneTimeGuids.Remove(guid);
                return u;
            }
            bool ok = v2 ? given == u.Password : given == SecurityFactory.GetHashedPassword(u.Password);
            if (!ok) { error = "Invalid e-mail address or password."; return null; }
            return u;
        }

        public object AttemptLogin2(Call c)
        {
            string error;
            UserRec u = CheckPassword(c.Str("UserEmail"), c.Str("UserPassword"), true, out error);
            c.Out("serverVersion", ServerVersion);
            c.Out("Errormessage", error);
            if (u == null) return false;
            c.Out("AdminCompanyName_Encrypted", Encrypt(s.CompanyName));
            c.Out("AdminCompanyPassword_Encrypted", Encrypt(s.CompanyGuid));
            c.Out("UserID", u.ID);
            return true;
        }

        public object AttemptLogin(Call c)
        {
            string error;
            UserRec u = CheckPassword(c.Str("UserEmail"), c.Str("UserPassword"), false, out error);
            c.Out("Errormessage", error);
            if (u == null) return false;
            c.Out("AdminCompanyName_Encrypted", Encrypt(s.CompanyName));
            c.Out("AdminCompanyPassword_Encrypted", Encrypt(s.CompanyGuid));
            return true;
        }

        /// <summary>The LDAP address when the server takes Windows sign-in; "" means forms sign-in.</summary>
        public object RetrieveLDAP(Call c)
        {
            return s.Ldap;
        }

        public object GetActiveDirectoryEmail(Call c)
        {
            string login = c.Str("User");
            UserRec u = s.Users.FirstOrDefault(x => x.WindowsLogin != "" && string.Equals(x.WindowsLogin, login, StringComparison.OrdinalIgnoreCase));
            if (s.Ldap == "") { c.Out("ErrorText", "Windows sign-in is not enabled on this server."); return ""; }
            if (u == null) { c.Out("ErrorText", "No user for Windows login " + login + "."); return ""; }
            c.Out("ErrorText", "");
            return u.Email;
        }

        /// <summary>On failure the client shows Company_GUID as the error text.</summary>
        public object WindowsAuthLogin(Call c)
        {
            UserRec u = s.User(c.Str("email"));
            string login = c.Str("loginID");
            if (s.Ldap == "") { c.Out("Company_GUID", "Windows sign-in is not enabled on this server."); return false; }
            if (u == null || !string.Equals(u.WindowsLogin, login, StringComparison.OrdinalIgnoreCase))
            {
                c.Out("Company_GUID", "The Windows login " + login + " does not belong to " + c.Str("email") + ".");
                return false;
            }
            c.Out("Company_GUID", Encrypt(s.CompanyGuid));
            c.Out("Company_Name", Encrypt(s.CompanyName));
            c.Out("User_GUID", Encrypt(s.CompanyGuid));
            return true;
        }

        public object CheckAuthenticationGetRoles3(Call c)
        {
            c.Out("serverVersion", ServerVersion);
            UserRec u = s.User(c.Str("UserEmail"));
            int site = c.Int("CompanyID");
            if (u == null) { c.Out("errorMessage", "Unknown user."); c.Out("Roles", new RolePermission[0]); return false; }
            if (site != 0 && !u.Sites.Contains(site)) { c.Out("errorMessage", "The user has no access to company " + site + "."); c.Out("Roles", new RolePermission[0]); return false; }
            c.Out("Roles", u.Roles.Select(r => new RolePermission { PermissionName = r }).ToArray());
            c.Out("UserID", u.ID);
            c.Out("errorMessage", "");
            return true;
        }

        public object IsTwoFactorEnabled(Call c)
        {
            UserRec u = s.User(c.Str("UserEmail"));
            return u != null && u.TwoFactor;
        }

        public object ValidateTwoFactor(Call c)
        {
            UserRec u = s.User(c.Str("UserEmail"));
            if (u == null) return false;
            if (!u.TwoFactor) return true;
            return u.TwoFactorCode != "" && c.Str("code").Trim() == u.TwoFactorCode;
        }

        public object GetOneTimeUserGuid(Call c)
        {
            UserRec u = UserOrFault(c.Str("UserEmail"));
            string guid = Guid.NewGuid().ToString();
            u.OneTimeGuids.Add(guid);
            return guid;
        }

        public object ValidateAPIAccess(Call c)
        {
            ApiClientRec a = s.ApiClients.FirstOrDefault(x => x.ID == c.Str("ClientID"));
            if (a == null || a.Secret != c.Str("ClientSecret")) return false;
            if (a.User != "" && !string.Equals(a.User, c.Str("UserEmail"), StringComparison.OrdinalIgnoreCase)) return false;
            return a.Actions.Contains("*") || a.Actions.Contains(c.Str("Action"), StringComparer.OrdinalIgnoreCase);
        }
    }
}
