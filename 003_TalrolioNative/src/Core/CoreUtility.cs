/*
 * Wraps calls so any exception is caught, logged through Container.Track under the given name
 * unless logOnError is false, and then passed to onError without being rethrown. The function
 * forms return default(T) on failure, so a null, zero or false result may mean a caught exception.
 * The async forms catch exceptions from the awaited task as well as from starting it, including
 * cancellation. Small helpers follow for sizes, streams, shuffling and e-mail checks.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Talrolio.SDK;

namespace Talrolio.Native
{
    /// <summary>
    /// Runs the app's methods under a name: an exception is logged with that name and handed to
    /// onError, so one failing step does not bring the screen down.
    /// </summary>
    public static class CoreUtility
    {
        public static void ExecuteMethod(string methodName, Action action, Action<Exception> onError = null, bool logOnError = true, bool _super = true)
        {
            try
            {
                action();
            }
            catch (Exception ex)
            {
                Fail(methodName, ex, onError, logOnError);
            }
        }

        public static T ExecuteFunction<T>(string methodName, Func<T> function, Action<Exception> onError = null, bool logOnError = true)
        {
            try
            {
                return function();
            }
            catch (Exception ex)
            {
                Fail(methodName, ex, onError, logOnError);
                // For a class this is null, for bool false, for int 0.
                return default(T);
            }
        }

        public static async Task ExecuteMethodAsync(string methodName, Func<Task> action, Action<Exception> onError = null, bool logOnError = true)
        {
            try
            {
                await action();
            }
            catch (Exception ex)
            {
                Fail(methodName, ex, onError, logOnError);
            }
        }

        public static async Task<T> ExecuteFunctionAsync<T>(string methodName, Func<Task<T>> function, Action<Exception> onError = null, bool logOnError = true)
        {
            try
            {
                return await function();
            }
            catch (Exception ex)
            {
                Fail(methodName, ex, onError, logOnError);
                return default(T);
            }
        }

        /// <summary>"640x480" (or "640,480") to a size.</summary>
        public static bool TryParseDimensions(this string text, out System.Drawing.Size size)
        {
            size = System.Drawing.Size.Empty;
            // A null text becomes empty and gives one part, so it fails. "640 x 480" splits to
            // "640 " and " 480", which trim and parse to 640 by 480. "640x480x2" gives three parts
            // and fails, as does any width or height of zero or less.
            var parts = (text ?? string.Empty).Split('x', 'X', ',');
            if (parts.Length == 2 && int.TryParse(parts[0].Trim(), out var width) && int.TryParse(parts[1].Trim(), out var height) && width > 0 && height > 0)
            {
                size = new System.Drawing.Size(width, height);
                return true;
            }
            return false;
        }

        public static void CopyStream(System.IO.Stream source, System.IO.Stream destination, int bufferSize = 81920) => source.CopyTo(destination, bufferSize);

        /// <summary>The items in a random order (Fisher-Yates).</summary>
        public static List<T> ShuffleFisherYates<T>(List<T> items)
        {
            // The input list is copied and left unchanged; each call makes a new Random.
            var result = new List<T>(items);
            var random = new Random();
            for (int i = result.Count - 1; i > 0; i--)
            {
                // j runs from 0 to i inclusive, so an item may stay in place.
                int j = random.Next(i + 1);
                (result[i], result[j]) = (result[j], result[i]);
            }
            return result;
        }

        /// <summary>True for an e-mail address; address gets it trimmed and in lower case.</summary>
        public static bool IsValidEmail(string value, out string address)
        {
            address = (value ?? string.Empty).Trim().ToLowerInvariant();
            return System.Net.Mail.MailAddress.TryCreate(address, out var parsed) && parsed.Address == address && address.Contains(".");
        }

        static void Fail(string methodName, Exception ex, Action<Exception> onError, bool logOnError)
        {
            if (logOnError)
            {
                Container.Track.LogError(ex, methodName);
            }
            // onError runs after logging, and it runs even when logging is turned off.
            onError?.Invoke(ex);
        }
    }
}
