namespace FenveFen
{
	public interface IExternalLinkBuilder
	{
		void CreateLink();

		void DestroyLink();
	}
}
