/*
 * Checks FirewallManager.GetRules against rules added to the shared firewall rule set. The raw
 * numbers must come back as the Action, RuleDirection and ProfileType enums. A Rules result must
 * keep the list of rules it saw at the time of the call, while each Rule still shows later changes
 * to the rule object it was read from.
 */
using System.Linq;

using gma.Windows.Firewall;
using NetFwTypeLib;
using Xunit;

namespace Tests
{
    // One class: every NetFwPolicy2 shares the stand-in's rules, so these tests must not run at once.
    public class FirewallTests
    {
        static readonly INetFwRules firewall = new NetFwPolicy2().Rules;

        [Fact]
        public void GetRulesReadsEveryRuleAsTheEnums()
        {
            // The shared set may already hold rules from the other test, so positions are counted
            // from before rather than from zero.
            int before = FirewallManager.GetRules().Count;
            firewall.Add(new NetFwRule { Name = "app in", Action = 1, Direction = 1, Enabled = true,
                ApplicationName = @"C:\app.exe", Profiles = 0x1 | 0x2 });
            firewall.Add(new NetFwRule { Name = "svc out", Action = 0, Direction = 2, Enabled = false,
                Grouping = "Services", ServiceName = "Spooler", Profiles = 0x7fffffff });

            Rules rules = FirewallManager.GetRules();

            Assert.Equal(before + 2, rules.Count);
            Rule app = rules[before], service = rules[before + 1];
            Assert.Equal(("app in", Action.Allow, RuleDirection.In, true), (app.Name, app.Action, app.Direction, app.Enabled));
            // Strings left unset on the source rule are expected back as null, not as empty
            // strings.
            Assert.Equal((null, @"C:\app.exe", null), (app.Grouping, app.ApplicationName, app.ServiceName));
            Assert.Equal(ProfileType.Domain | ProfileType.Private, app.Profiles);
            Assert.Equal(("svc out", Action.Block, RuleDirection.Out, false), (service.Name, service.Action, service.Direction, service.Enabled));
            Assert.Equal(("Services", null, "Spooler"), (service.Grouping, service.ApplicationName, service.ServiceName));
            Assert.Equal(ProfileType.All, service.Profiles);
        }

        [Fact]
        public void RulesIsASnapshotOfLiveRules()
        {
            var listed = new NetFwRule { Name = "listed", Enabled = true };
            firewall.Add(listed);
            Rules earlier = FirewallManager.GetRules();

            firewall.Add(new NetFwRule { Name = "added later" });
            listed.Enabled = false;

            // A rule added after earlier was taken must appear only in a new GetRules result.
            Assert.DoesNotContain(earlier, rule => rule.Name == "added later");
            Assert.Contains(FirewallManager.GetRules(), rule => rule.Name == "added later");
            // Enabled was changed on listed after earlier was taken, and earlier must show false,
            // so a Rule reads through to its rule object rather than copying it.
            Assert.False(earlier.Single(rule => rule.Name == "listed").Enabled);
        }
    }
}
