/*
 * Carries a server's answer to an authentication request as public fields: a success flag, a
 * message, an optional news item and a license date. Each constructor overload fills more of these
 * fields, and any field left unset keeps its default value.
 */
using System;

namespace DroppingOddsMonitor
{
    /**
     * Class represents server responce payload on authentication process.
     **/
    public class StatusObject
    {
        public StatusObject()
        {

        }
        public StatusObject(bool _success, string _message)
        {
            this.success = _success;
            this.message = _message;
            this.newsForUser = null;
        }

        public StatusObject(bool _success, string _message, News news)
        {
            this.success = _success;
            this.message = _message;
            this.newsForUser = news;
        }

        /// <summary>
        /// Only overload that assigns license; the others leave it at DateTime.MinValue, the
        /// default for DateTime.
        /// </summary>
        public StatusObject(bool _success, string _message, News news,DateTime licenseDate)
        {
            this.success = _success;
            this.message = _message;
            this.newsForUser = news;
            this.license = licenseDate;
        }

        public bool success;
        public string message;
        public News newsForUser;
        public DateTime license;

    }
}
