namespace FenveFen
{
	public enum Scenes
	{
		Push
	}
}
