/*
 * Demonstrates two separate flows. A StringMessage and a PowerPointSlide are each serialized to a
 * byte array, read back through Util.Deserialize and told apart by type patterns. Two rules are
 * then added to the shared firewall rule set and listed through FirewallManager.GetRules, which
 * reads that same set.
 */
using System;

using gma.Windows.Firewall;
using Messages;
using NetFwTypeLib;

// The sender wraps each message for the wire; the receiver reads it back and casts it by type.
var slide = new PowerPointSlide
{
    SlideIndex = 3,
    SlideImage = new byte[] { 0x89, 0x50, 0x4E, 0x47 },
    BinDiffImage = new short[] { 1, -2 },
    BinDiffImageByteNumbers = new[] { 0, 4 },
    SlideNotes = "Mention the roadmap",
    Hidden = false,
    CurrentClick = 1,
    ClickCount = 2
};
byte[][] wire = { Util.Serialize(new StringMessage { Message = "next slide" }), Util.Serialize(slide) };

foreach (byte[] bytes in wire)
{
    object received = Util.Deserialize(bytes);
    // Deserialize returns object, so the message type is recovered by pattern matching; an object
    // matching neither branch prints nothing.
    if (received is StringMessage text)
    {
        Console.WriteLine($"StringMessage: \"{text.Message}\"");
    }
    else if (received is PowerPointSlide s)
    {
        Console.WriteLine($"PowerPointSlide: index {s.SlideIndex}, image {BitConverter.ToString(s.SlideImage)}, "
            + $"diff [{string.Join(", ", s.BinDiffImage)}] at [{string.Join(", ", s.BinDiffImageByteNumbers)}], "
            + $"notes \"{s.SlideNotes}\", hidden {s.Hidden}, click {s.CurrentClick} of {s.ClickCount}");
    }
}

// The host's part: an administrator puts rules into the firewall (here, the stand-in's).
var firewall = new NetFwPolicy2().Rules;
// Action 1 and Direction 1 mean allow and inbound; Profiles 0x1 | 0x2 is 3, the domain and private
// bits.
firewall.Add(new NetFwRule { Name = "Remote Presenter", Action = 1, Direction = 1, Enabled = true,
    ApplicationName = @"C:\Program Files\RP\rpd.exe", Profiles = 0x1 | 0x2 });
// 0x7fffffff sets every bit, which the tests expect to read back as ProfileType.All.
firewall.Add(new NetFwRule { Name = "Block spooler out", Action = 0, Direction = 2, Enabled = false,
    Grouping = "Printing", ServiceName = "Spooler", Profiles = 0x7fffffff });

foreach (Rule rule in FirewallManager.GetRules())
{
    // The ?? falls back to the service name when a rule has no program path, as with the spooler
    // rule.
    Console.WriteLine($"Rule \"{rule.Name}\": {rule.Action} {rule.Direction}, enabled {rule.Enabled}, "
        + $"group \"{rule.Grouping}\", program \"{rule.ApplicationName ?? rule.ServiceName}\", profiles {rule.Profiles}");
}
