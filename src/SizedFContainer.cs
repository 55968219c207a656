/// <summary>
/// A container that reports the size it lays its children out against.
/// </summary>
public abstract class SizedFContainer : FContainer
{
	public abstract float GetWidth();

	public abstract float GetHeight();
}
