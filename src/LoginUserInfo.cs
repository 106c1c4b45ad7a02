/*
 * Holds one login event as a plain property bag: the caller fills station, user, login name, its
 * local clock time, client version and MAC address, and the service sets Id and ServiceTime before
 * insertion.
 */
using System;

using NORRAREL.Framework.Data.DataAccess;

namespace C5.Framework.Service.SystemManager
{
    public class LoginUserInfo
    {
        /// <summary>
        /// The service overwrites this with a new GUID string, so any value the client sends is
        /// replaced.
        /// </summary>
        private string id;
        private DateTime serviceTime;
        private string stationCode;
        private string userName;
        private string loginName;
        /// <summary>
        /// The client-side clock, kept next to serviceTime so both clocks are stored for the same
        /// login.
        /// </summary>
        private DateTime localTime;
        private string versionNo;
        private string macAddress;

        public string StationCode
        {
            get { return stationCode; }
            set { stationCode = value; }
        }
        public string UserName
        {
            get { return userName; }
            set { userName = value; }
        }
        public string LoginName
        {
            get { return loginName; }
            set { loginName = value; }
        }

        public DateTime LocalTime
        {
            get { return localTime; }
            set { localTime = value; }
        }

        public string VersionNo
        {
            get { return versionNo; }
            set { versionNo = value; }
        }

        public string Id
        {
            get { return id; }
            set { id = value; }
        }

        public DateTime ServiceTime
        {
            get { return serviceTime; }
            set { serviceTime = value; }
        }

        public string MacAddress
        {
            get { return macAddress; }
            set { macAddress = value; }
        }
    }
}
