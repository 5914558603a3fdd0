/*
 * Contract for scanning a range of IP addresses for devices over SNMP. It uses either a community
 * string or v3 user credentials, plus a second-stage login. Every secret is write-only, and each
 * device found is passed to a callback.
 */
#region

using System;
using System.Collections.Generic;
using System.Net;

#endregion

namespace MidaTra.RoleManagerTool.BusinessLayer.Interfaces
{
	public enum SnmpV3Authentication
	{
		Md5,
		Sha1
	}

	public interface IDiscovery
	{
		string SnmpCommunity { get; set; }

		int SnmpTimeout { get; set; }

        string SnmpV3PassPhrase { set; }

        string SnmpV3PrivacyPhrase { set; }

		string SnmpV3UserName { get; set; }

        SnmpV3Authentication SnmpV3AuthAlgorithm { get; set; }

		string Stage2UserName { get; set; }

		string Stage2Password { set; }

		void Discover(IPAddress from, IPAddress to, Action<DeviceInfo> singleDevice, Func<bool> contSearch = null, int timeout = 30000, List<DeviceInfo> list = null);
	}
}
