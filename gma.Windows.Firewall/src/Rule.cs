/*
 * Read-only wrapper over a COM firewall rule that exposes some of its properties, casting the
 * numeric action, direction and profile values to this library's enums.
 */
using System;

using NetFwTypeLib;

namespace gma.Windows.Firewall
{
	public class Rule
	{
		INetFwRule _rule;

		/// <summary>
		/// Each getter reads the wrapped rule on every call, so later changes to that rule show up
		/// here.
		/// </summary>
		public string Name { get { return _rule.Name; } }
		public Action Action { get { return (Action) _rule.Action; } }
		public RuleDirection Direction { get { return (RuleDirection) _rule.Direction; } }
		public bool Enabled { get { return _rule.Enabled; } }
		public string Grouping { get { return _rule.Grouping; } }
		public string ApplicationName { get { return _rule.ApplicationName; } }
		public string ServiceName { get { return _rule.ServiceName; } }
		public ProfileType Profiles { get { return (ProfileType) _rule.Profiles; } }


		public Rule(INetFwRule rule)
		{
			_rule = rule;
		}
	}
}
