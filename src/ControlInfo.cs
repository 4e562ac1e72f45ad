/*
 * Holds display settings for an image-showing control as plain mutable values: its size,
 * background and border colours, border width, an image count, and ten fixed slots that each pair
 * an image URL with a text. Every property reads or writes its own private field directly, with no
 * validation, conversion or change notification, so callers may set values in any order. Nothing
 * links NumberOfImages to how many slots are filled.
 */
namespace FenteRex
{
	public class ControlInfo
	{
		/// <summary>
		/// Width, height and border width start at 0 until they are set, and negative values are
		/// stored as given.
		/// </summary>
		int iWidth;
		int iHeight;
		/// <summary>
		/// Colours are kept as strings. The defaults use the #AARRGGBB form, giving an opaque black
		/// background and an opaque white border, and no setter checks that a new value keeps that
		/// form.
		/// </summary>
		string sBackgroundColor = "#FF000000";
		string sBorderColor = "#FFFFFFFF";
		int iBorderWidth;
		int iNumberOfImages;
	    /// <summary>
	    /// Slots start as empty strings rather than null, so reading an unset slot yields "" unless
	    /// a caller has explicitly assigned null.
	    /// </summary>
	    string sImage1URL = "";
        string sImage1Text = "";
	    string sImage2URL = "";
        string sImage2Text = "";
	    string sImage3URL = "";
        string sImage3Text = "";
	    string sImage4URL = "";
        string sImage4Text = "";
	    string sImage5URL = "";
        string sImage5Text = "";
	    string sImage6URL = "";
        string sImage6Text = "";
        string sImage7URL = "";
        string sImage7Text = "";
	    string sImage8URL = "";
        string sImage8Text = "";
	    string sImage9URL = "";
        string sImage9Text = "";
	    string sImage10URL = "";
        string sImage10Text = "";
		/// <summary>
		/// Leaves every field at its initializer, so a new instance has zero size, the default
		/// colours and ten empty slots.
		/// </summary>
		public ControlInfo()
		{

		}
		public int Width
		{
			get
			{
				return iWidth;
			}
			set
			{
				iWidth = value;
			}

		}
		public int Height
		{
			get
			{
				return iHeight;
			}
			set
			{
				iHeight = value;
			}
		}
		public string BackgroundColor
		{
			get
			{
				return sBackgroundColor;
			}
			set
			{
				sBackgroundColor = value;
			}
		}
		public string BorderColor
		{
			get
			{
				return sBorderColor;
			}
			set
			{
				sBorderColor = value;
			}
		}
		public int BorderWidth
		{
			get
			{
				return iBorderWidth;
			}
			set
			{
				iBorderWidth = value;
			}
		}
		/// <summary>
		/// Stored independently of the slots: setting it to 3 does not clear slots 4 to 10, and
		/// filling slot 5 does not raise it, so any code that reads both must reconcile them
		/// itself.
		/// </summary>
		public int NumberOfImages
		{
			get
			{
				return iNumberOfImages;
			}
			set
			{
				iNumberOfImages = value;
			}
		}

	    /// <summary>
	    /// Slot 1 of ten. Each slot is a URL property and a Text property with the same number. The
	    /// pairs are separate named properties rather than an indexed collection, so code that
	    /// walks the slots needs one branch per number.
	    /// </summary>
	    public string Image1URL
	    {

	        get
	        {
	            return sImage1URL;
	        }
	        set
	        {
	            sImage1URL = value;
	        }
	    }
	    public string Image1Text
	    {

	        get
	        {
	            return sImage1Text;
	        }
	        set
	        {
	            sImage1Text = value;
	        }
	    }
	    public string Image2URL
	    {

	        get
	        {
	            return sImage2URL;
	        }
	        set
	        {
	            sImage2URL = value;
	        }
	    }
	    public string Image2Text
	    {

	        get
	        {
	            return sImage2Text;
	        }
	        set
	        {
	            sImage2Text = value;
	        }
	    }
	    public string Image3URL
	    {

	        get
	        {
	            return sImage3URL;
	        }
	        set
	        {
	            sImage3URL = value;
	        }
	    }
	    public string Image3Text
	    {

	        get
	        {
	            return sImage3Text;
	        }
	        set
	        {
	            sImage3Text = value;
	        }
	    }
	    public string Image4URL
	    {

	        get
	        {
	            return sImage4URL;
	        }
	        set
	        {
	            sImage4URL = value;
	        }
	    }
	    public string Image4Text
	    {

	        get
	        {
	            return sImage4Text;
	        }
	        set
	        {
	            sImage4Text = value;
	        }
	    }
	    public string Image5URL
	    {

	        get
	        {
	            return sImage5URL;
	        }
	        set
	        {
	            sImage5URL = value;
	        }
	    }
	    public string Image5Text
	    {

	        get
	        {
	            return sImage5Text;
	        }
	        set
	        {
	            sImage5Text = value;
	        }
	    }
	    public string Image6URL
	    {

	        get
	        {
	            return sImage6URL;
	        }
	        set
	        {
	            sImage6URL = value;
	        }
	    }
	    public string Image6Text
	    {

	        get
	        {
	            return sImage6Text;
	        }
	        set
	        {
	            sImage6Text = value;
	        }
	    }
		public string Image7URL
		{

			get
			{
				return sImage7URL;
			}
			set
			{
				sImage7URL = value;
			}
		}
		public string Image7Text
		{

			get
			{
				return sImage7Text;
			}
			set
			{
				sImage7Text = value;
			}
		}
	    public string Image8URL
	    {

	        get
	        {
	            return sImage8URL;
	        }
	        set
	        {
	            sImage8URL = value;
	        }
	    }
	    public string Image8Text
	    {

	        get
	        {
	            return sImage8Text;
	        }
	        set
	        {
	            sImage8Text = value;
	        }
	    }
	    public string Image9URL
	    {

	        get
	        {
	            return sImage9URL;
	        }
	        set
	        {
	            sImage9URL = value;
	        }
	    }
	    public string Image9Text
	    {

	        get
	        {
	            return sImage9Text;
	        }
	        set
	        {
	            sImage9Text = value;
	        }
	    }
	    public string Image10URL
	    {

	        get
	        {
	            return sImage10URL;
	        }
	        set
	        {
	            sImage10URL = value;
	        }
	    }
	    /// <summary>
	    /// Last slot. There is no slot 11, so no more than ten images can be stored here even if
	    /// NumberOfImages is set higher.
	    /// </summary>
	    public string Image10Text
	    {

	        get
	        {
	            return sImage10Text;
	        }
	        set
	        {
	            sImage10Text = value;
	        }
	    }
	}
}
