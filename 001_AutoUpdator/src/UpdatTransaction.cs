/*
 * Serializable record of one update: an ID, from and to version strings, a host, when it ran and
 * whether it completed. UpdateTransactionsLog stores arrays of these as XML.
 */
using System;

namespace AutoUpdator
{
    [Serializable]
    public class UpdatTransaction
    {
        /// <summary>
        /// AddTransaction sets ID and UpdateDate, so any values set before the call are
        /// overwritten.
        /// </summary>
        long _id = 0;
        string _fromVer = "0.0.0.0";
        string _toVer = "0.0.0.0";
        string _fromHost = "";
        DateTime _updateDate = DateTime.MinValue;
        bool _completed = false;

        public long ID
        {
            get { return _id; }
            set { _id = value; }
        }

        public string FromVersion
        {
            get { return _fromVer; }
            set { _fromVer = value; }
        }

        public string ToVersion
        {
            get { return _toVer; }
            set { _toVer = value; }
        }

        public string Host
        {
            get { return _fromHost; }
            set { _fromHost = value; }
        }

        public DateTime UpdateDate
        {
            get { return _updateDate; }
            set { _updateDate = value; }
        }

        public bool Completed
        {
            get { return _completed; }
            set { _completed = value; }
        }

    }
}
