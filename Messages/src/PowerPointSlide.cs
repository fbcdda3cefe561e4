/*
 * Holds one slide's data as plain get/set properties, which Util serializes to XML with
 * XmlSerializer and reads back: the index, the image bytes, two parallel-looking diff arrays, the
 * notes, a hidden flag and click counters. The notes are exposed as text but stored only as UTF-8
 * bytes, so the XML carries the byte array rather than the string.
 */
using System;
using System.Text;
using System.Xml.Serialization;

namespace Messages
{
    /// <summary>
    /// Represents a PowerPoint Slide message to be used by both client and server
    /// 
    /// Each PowerPoint Slide message will carry the following items:
    ///     - Slide index
    ///     - Image byte array
    ///     - Slide notes string
    ///     - Hidden slide checkbox.
    /// </summary>
    public class PowerPointSlide
    {
        private int slideIndex;

        public int SlideIndex
        {
            get { return slideIndex; }
            set { slideIndex = value; }
        }


        private Byte[] slideImage;

        public Byte[] SlideImage
        {
            get { return slideImage; }
            set { slideImage = value; }
        }

        private Int16[] binDiffImage;

        public Int16[] BinDiffImage
        {
            get { return binDiffImage; }
            set { binDiffImage = value; }
        }

        private Int32[] binDiffImageByteNumbers;

        public Int32[] BinDiffImageByteNumbers
        {
            get { return binDiffImageByteNumbers; }
            set { binDiffImageByteNumbers = value; }
        }



        /// <summary>
        /// XmlIgnore keeps the string out of the XML, so SlideNotesByteArray is the only serialized
        /// form of the notes.
        /// </summary>
        [XmlIgnore]
        public String SlideNotes
        {
            // Decodes the whole array on each read; for example, the bytes 72 and 105 come back as
            // "Hi".
            get { return System.Text.Encoding.UTF8.GetString(SlideNotesByteArray,
                0, SlideNotesByteArray.Length); }
            // Replaces the entire byte array, so the string and SlideNotesByteArray always
            // describe the same notes.
            set { SlideNotesByteArray = System.Text.Encoding.UTF8.GetBytes(value); }
        }

        private Byte[] slideNotesByteArray;

        public Byte[] SlideNotesByteArray
        {
            get { return slideNotesByteArray; }
            set { slideNotesByteArray = value; }
        }


        private bool hiddenSlide;

        public bool Hidden
        {
            get { return hiddenSlide; }
            set { hiddenSlide = value; }
        }

        private int currentClick;

        public int CurrentClick
        {
            get { return currentClick; }
            set { currentClick = value; }
        }

        private int clickCount;

        public int ClickCount
        {
            get { return clickCount; }
            set { clickCount = value; }
        }
        
    }
}
