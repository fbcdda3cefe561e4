/*
 * Round-trips each message type through Util.Serialize and Util.Deserialize and checks that every
 * field comes back unchanged. This covers byte, short and int arrays, jagged arrays and non-ASCII
 * text. RoundTrip also requires the result to have exactly the type that was sent, as a receiver's
 * type test would. The last test fixes the failure cases: an unrecognized type reads back as null,
 * and bytes that are not a serialized message make Deserialize throw InvalidOperationException.
 */
using System;
using System.Text;

using Messages;
using Xunit;

namespace Tests
{
    public class MessagesTests
    {
        // What a receiver does: read the bytes back and cast the result by type.
        static T RoundTrip<T>(T message)
        {
            // Assert.IsType fails on null or on any type other than exactly T, and returns the
            // value cast to T so callers can read its fields.
            return Assert.IsType<T>(Util.Deserialize(Util.Serialize(message)));
        }

        [Fact]
        public void StringMessageKeepsTextThatIsNotValidInXml()
        {
            var text = "Präsentation → Folie \u0001 ende";
            Assert.Equal(text, RoundTrip(new StringMessage { Message = text }).Message);
        }

        [Fact]
        public void AuthKeyKeepsItsBytes()
        {
            var key = Encoding.ASCII.GetBytes("0123456789abcdef");
            Assert.Equal(key, RoundTrip(new AuthKey { AuthKeyBytes = key }).AuthKeyBytes);
        }

        [Fact]
        public void PowerPointSlideKeepsEveryField()
        {
            var slide = RoundTrip(new PowerPointSlide
            {
                SlideIndex = 7,
                SlideImage = new byte[] { 1, 2, 255 },
                BinDiffImage = new short[] { -3, 400 },
                BinDiffImageByteNumbers = new[] { 10, 70000 },
                SlideNotes = "Notizen für später",
                Hidden = true,
                CurrentClick = 2,
                ClickCount = 5
            });

            Assert.Equal(7, slide.SlideIndex);
            Assert.Equal(new byte[] { 1, 2, 255 }, slide.SlideImage);
            Assert.Equal(new short[] { -3, 400 }, slide.BinDiffImage);
            // 70000 is beyond the range of short and ushort, so this checks the positions keep
            // full int width.
            Assert.Equal(new[] { 10, 70000 }, slide.BinDiffImageByteNumbers);
            Assert.Equal("Notizen für später", slide.SlideNotes);
            Assert.True(slide.Hidden);
            Assert.Equal(2, slide.CurrentClick);
            Assert.Equal(5, slide.ClickCount);
        }

        [Fact]
        public void ThumbnailsKeepImagesFlagsAndPositions()
        {
            var one = RoundTrip(new SlideThumbnailImage { ThumbnailImage = new byte[] { 9, 8 }, HiddenSlide = true, SlideIndex = 4 });
            Assert.Equal(new byte[] { 9, 8 }, one.ThumbnailImage);
            Assert.True(one.HiddenSlide);
            Assert.Equal(4, one.SlideIndex);

            var all = RoundTrip(new SlideThumbnailImageArray
            {
                ThumbnailImages = new[] { new byte[] { 1 }, new byte[] { 2, 3 } },
                HiddenSlides = new[] { false, true }
            });
            Assert.Equal(new[] { new byte[] { 1 }, new byte[] { 2, 3 } }, all.ThumbnailImages);
            Assert.Equal(new[] { false, true }, all.HiddenSlides);
        }

        [Fact]
        public void PresentationsArrayKeepsEachPresentationByPosition()
        {
            var open = RoundTrip(new PresentationsArray
            {
                PresentationTitle = new[] { "Quarterly", "Überblick" },
                SlideImage = new[] { new byte[] { 5 }, new byte[] { 6, 7 } },
                SlideIndex = new[] { 1, 12 }
            });

            Assert.Equal(new[] { "Quarterly", "Überblick" }, open.PresentationTitle);
            Assert.Equal(new[] { new byte[] { 5 }, new byte[] { 6, 7 } }, open.SlideImage);
            Assert.Equal(new[] { 1, 12 }, open.SlideIndex);
        }

        [Fact]
        public void UnknownTypesAndForeignBytesAreRejected()
        {
            // Version is not a message type; its bytes are expected to deserialize to null rather
            // than throw.
            Assert.Null(Util.Deserialize(Util.Serialize(new Version(1, 0))));
            Assert.Throws<InvalidOperationException>(() => Util.Deserialize(Encoding.UTF8.GetBytes("<Other />")));
        }
    }
}
