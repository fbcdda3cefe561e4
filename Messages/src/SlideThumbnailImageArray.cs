using System;

namespace Messages
{
	/// <summary>
	/// An object containing a collection of slide thumbnails images
	/// </summary>
    public class SlideThumbnailImageArray
    {

		private Byte[][] thumbnailImages;
		
		/// <summary>
		/// Serialized as an array of base64 elements, one per thumbnail; HiddenSlides is expected
		/// to line up with it by position but its length is not enforced.
		/// </summary>
		public Byte[][] ThumbnailImages
		{
			get { return thumbnailImages; }
			set { thumbnailImages = value; }
		}
		
		private bool[] hiddenSlides;
		
		public bool[] HiddenSlides
		{
			get { return hiddenSlides; }
			set { hiddenSlides = value; }
		}

    }
}
