namespace FenveFen
{
	public interface IHomeAdsProvider : IAdProvider
	{
		void SetHomeAdsIDs(ProviderParams param, string[] ids);
	}
}
