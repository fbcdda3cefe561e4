/*
 * Read-only collection of Rule wrappers, built from a ready list or by wrapping each COM rule in
 * enumeration order.
 */
using System;
using System.Collections.Generic;

using NetFwTypeLib;

namespace gma.Windows.Firewall
{
	public class Rules : System.Collections.ObjectModel.ReadOnlyCollection<Rule>
	{
		internal Rules(IList<Rule> list)
			: base(list)
		{}

		internal Rules(INetFwRules rules)
			: base(RulesToList(rules))
		{}

		private static IList<Rule> RulesToList(INetFwRules rules)
		{
			// Count presizes the list so it does not regrow.
			var list = new List<Rule>(rules.Count);
            foreach (INetFwRule rule in rules)
            {
                list.Add(new Rule(rule));
            }

            return list;
        }
	}
}
