namespace AdsInterop
{
	public enum AdPosition
	{
		Top,
		Bottom
	}

	public enum AdSize
	{
		Banner,
		SmartBanner
	}
}
