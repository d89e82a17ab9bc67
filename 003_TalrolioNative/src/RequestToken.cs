/*
 * Identifies a request by a Guid plus a string parameter, with an optional cancellation source
 * attached; equality and hashing use only the Guid and parameter, never the cancellation source.
 */
using System;
using System.Threading;

namespace Talrolio.Native
{
    public class RequestToken
    {
        #region Constructors

        /// <summary>
        /// A fresh random Guid means tokens built this way with equal parameters still compare
        /// unequal.
        /// </summary>
        public RequestToken(string parameter)
        {
            this.Token = Guid.NewGuid();

            this.Parameter = parameter;
        }

        public RequestToken(Guid token, string parameter)
        {
            this.Token = token;

            this.Parameter = parameter;
        }

        #endregion

        #region Properties

        public Guid Token { get; set; }

        public string Parameter { get; set; }

        public CancellationTokenSource CancellationSource { get; set; }

        #endregion

        #region Behaviors

        public override bool Equals(object obj)
        {
            return (obj is RequestToken) && (this == (RequestToken) obj);
        }

        public override int GetHashCode()
        {
            // With a null Parameter only the Guid is hashed, consistent with == treating two null
            // parameters as equal.
            return (this.Parameter == null ? this.Token.GetHashCode() : this.Token.GetHashCode() ^ this.Parameter.GetHashCode());
        }

        public static bool operator ==(RequestToken left, RequestToken right)
        {
            // Also handles both sides null, which counts as equal.
            if (ReferenceEquals(left, right))
            {
                return true;
            }
            else if (((object) left == null) || ((object) right == null))
            {
                return false;
            }

            return (left.Token == right.Token) && (left.Parameter == right.Parameter);
        }

        public static bool operator !=(RequestToken left, RequestToken right)
        {
            return !(left == right);
        }

        #endregion

        #region Data

        /// <summary>
        /// Built once with a random Guid and an empty parameter, so it equals only tokens carrying
        /// that same Guid.
        /// </summary>
        public static RequestToken Empty = new RequestToken(string.Empty);

        #endregion
    }
}
