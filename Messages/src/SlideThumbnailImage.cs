using System;

namespace Messages
{
	/// <summary>
	/// An object containing a single RP slide thumbnail image
	/// </summary>
	public class SlideThumbnailImage
	{

		private Byte[] thumbnailImage;
		
		/// <summary>
		/// A single thumbnail; SlideIndex says which slide it belongs to, since it carries no
		/// position in an array.
		/// </summary>
		public Byte[] ThumbnailImage
		{
			get { return thumbnailImage; }
			set { thumbnailImage = value; }
		}
		
		private bool hiddenSlide;
		
		public bool HiddenSlide
		{
			get { return hiddenSlide; }
			set { hiddenSlide = value; }
		}
		
		private int slideIndex;

		public int SlideIndex
		{
			get { return slideIndex; }
			set { slideIndex = value; }
		}
	}
}
