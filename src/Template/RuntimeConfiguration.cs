namespace Template
{
	/// <summary>
	/// Settings chosen at run time.
	/// </summary>
	public static class RuntimeConfiguration
	{
		/// <summary>
		/// Where the banner advert shows, if at all.
		/// </summary>
		public enum BannerSetting
		{
			None,
			Top,
			Bottom
		}
	}
}
