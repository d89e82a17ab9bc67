using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net.Mail;
using System.Text.RegularExpressions;

namespace Talrolio.Native
{
    /// <summary>Checks of what a member typed into a form field.</summary>
    public static class Utility
    {
        public static bool IsValidNumber(string value) => double.TryParse(value, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out _);

        public static bool IsValidUrl(string value) => Uri.TryCreate(value, UriKind.Absolute, out var uri) && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);

        /// <summary>True for an e-mail address; normalized gets it trimmed and in lower case.</summary>
        public static bool IsValidEmail(string value, ref string normalized)
        {
            if (!CoreUtility.IsValidEmail(value, out var address))
            {
                return false;
            }
            normalized = address;
            return true;
        }
    }

    public static class _CoreExtensions
    {
        /// <summary>Disposes the item (if any) and gives null, for "field = field.DisposeSafe()".</summary>
        public static T DisposeSafe<T>(this T item) where T : class, IDisposable
        {
            item?.Dispose();
            return null;
        }
    }

    /// <summary>Constants the app's screens share.</summary>
    public static class TalrolioConstants
    {
        /// <summary>The intent of a feed item that is a member's post (with its photo, video or text).</summary>
        public const Talrolio.SDK.Models.Intent INTENT_PHOTO = Talrolio.SDK.Models.Intent.Post;
    }

    /// <summary>The tab icons: glyphs of the icon font (FONT_AWESOME).</summary>
    public static class Icons
    {
        public const string Bulletins = "\uf0a1";
        public const string Docs = "\uf15c";
        public const string Forms = "\uf046";
        public const string Occasions = "\uf073";
        public const string Convos = "\uf086";
        public const string Programs = "\uf19d";
        public const string StaffDirectory = "\uf0c0";
        public const string Groups = "\uf0e8";
        public const string Social = "\uf1ea";
        public const string Notifications = "\uf0f3";
        public const string Forums = "\uf0e6";
        public const string Rewards = "\uf06b";
        public const string More = "\uf141";
    }
}
