namespace FenveFen
{
	public enum AdNetwork
	{
		GoogleAds,
		HomeAds
	}
}
