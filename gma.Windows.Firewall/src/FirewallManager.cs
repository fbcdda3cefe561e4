using System;

using NetFwTypeLib;

namespace gma.Windows.Firewall
{
	/// <summary>
	/// The way in for callers: reads the machine's firewall rules into a Rules snapshot.
	/// </summary>
	public static class FirewallManager
	{
		public static Rules GetRules()
		{
			INetFwPolicy2 policy = new NetFwPolicy2();
			return new Rules(policy.Rules);
		}
	}
}
