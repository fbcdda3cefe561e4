using System;

using Messages;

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
