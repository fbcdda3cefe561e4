using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Serialization;

namespace Messages
{

	/// <summary>
	/// This class sends back a list of all open PowerPoint presentations
	/// and their current slide.
	/// 
	/// The idea is to use this array to allow users to select which presentation
	/// they would like to control.
	/// 
	/// </summary>
	public class PresentationsArray
	{

		private Byte[][] slideImage;

		public Byte[][] SlideImage
		{
			get { return slideImage; }
			set { slideImage = value; }
		}

		private int[] slideIndex;

		public int[] SlideIndex
		{
			get { return slideIndex; }
			set { slideIndex = value; }
		}

		/// <summary>
		/// This private property is not serialized and is not read anywhere in this class.
		/// </summary>
		private List<Byte[]> PresentationTitleList { get; set; }

		/// <summary>
		/// Not serialized; titles go over as one UTF-8 byte array each, keeping position. Reading
		/// or setting it with a null array throws ArgumentNullException from LINQ Select.
		/// </summary>
		[XmlIgnore]
		public String[] PresentationTitle
		{
			get { return PresentationTitleByteArray
				.Select(c => System.Text.Encoding.UTF8.GetString(c, 0, c.Length))
				.ToArray(); }
			set { PresentationTitleByteArray = value
				.Select(c => System.Text.Encoding.UTF8.GetBytes(c))
				.ToArray(); }
		}

		private Byte[][] presentationTitleByteArray;
		
		/// <summary>
		/// Each entry is meant to match SlideImage and SlideIndex at the same position.
		/// </summary>
		public Byte[][] PresentationTitleByteArray
		{
			get { return presentationTitleByteArray; }
			set { presentationTitleByteArray = value; }
		}

	}
}
