namespace FenveFen
{
	public interface IExternalLink : IExternalLinkBuilder, IExternalLinkView
	{
	}
}
