namespace FenveFen
{
	public interface IExternalLinkView
	{
		bool IsStatic { get; }

		void Show(bool param);
	}
}
