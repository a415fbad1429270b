namespace GoogleMobileAds.Api
{
	/// <summary>
	/// Location of the banner ad on the screen.
	/// </summary>
	public enum AdPosition {
		/// <summary>
		/// Values count from 0 in order, so Top is 0 and Center is 6.
		/// </summary>
		Top,
		Bottom,
		TopLeft,
		TopRight,
		BottomLeft,
		BottomRight,
		Center
	}

	/// <summary>
	/// Represents the gender of the user for the purpose of ad personalization.
	/// </summary>
	public enum Gender
	{
		Unknown,
		Male,
		Female
	}

    /// <summary>
    /// CustomTemplate is the only native ad type listed.
    /// </summary>
    public enum NativeAdType
    {
        CustomTemplate
    }
}
