// Stand-in for NetFwTypeLib, the COM type library of Windows Firewall, which can't run here.
// It holds only the members that gma.Windows.Firewall and its callers use. The firewall is one
// in-memory rule set shared by every NetFwPolicy2; values use the firewall's numbering:
// action block 0 / allow 1, direction in 1 / out 2, profile bits domain 1, private 2, public 4.
using System.Collections;
using System.Collections.Generic;

namespace NetFwTypeLib
{
	public interface INetFwRule
	{
		string Name { get; }
		int Action { get; }
		int Direction { get; }
		bool Enabled { get; }
		string Grouping { get; }
		string ApplicationName { get; }
		string ServiceName { get; }
		int Profiles { get; }
	}

	public interface INetFwRules : IEnumerable
	{
		int Count { get; }
		void Add(INetFwRule rule);
	}

	public interface INetFwPolicy2
	{
		INetFwRules Rules { get; }
	}

	public class NetFwRule : INetFwRule
	{
		public string Name { get; set; }
		public int Action { get; set; }
		public int Direction { get; set; }
		public bool Enabled { get; set; }
		public string Grouping { get; set; }
		public string ApplicationName { get; set; }
		public string ServiceName { get; set; }
		public int Profiles { get; set; }
	}

	public class NetFwPolicy2 : INetFwPolicy2
	{
		static readonly FirewallRules machineRules = new FirewallRules();

		public INetFwRules Rules { get { return machineRules; } }

		class FirewallRules : INetFwRules
		{
			readonly List<INetFwRule> rules = new List<INetFwRule>();

			public int Count { get { return rules.Count; } }

			public void Add(INetFwRule rule)
			{
				rules.Add(rule);
			}

			public IEnumerator GetEnumerator()
			{
				return rules.GetEnumerator();
			}
		}
	}
}
