// Stand-in for Futile, the 2D framework: the root of the display tree. Nothing is drawn.

/// <summary>
/// The root container, always on the stage; stage coordinates have (0, 0) at the screen's origin
/// point (its centre for origin 0.5/0.5), y up.
/// </summary>
public class FStage : FContainer
{
	public FStage()
	{
		stage = this;
	}

	/// <summary>
	/// Numbers every node on the stage in draw order, see FNode.depth.
	/// </summary>
	public void UpdateDepth()
	{
		UpdateDepth(0);
	}
}
