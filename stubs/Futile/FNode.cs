// Stand-in for Futile, the 2D framework: a node of the display tree. Nothing is drawn.
using UnityEngine;

/// <summary>
/// A node with a position, scale and alpha relative to its container.
/// </summary>
public class FNode
{
	public float x;
	public float y;
	public float scaleX = 1;
	public float scaleY = 1;
	public float alpha = 1;
	public bool isVisible = true;

	/// <summary>
	/// Place in the draw order over the whole stage; later-drawn nodes have higher depths. Set by
	/// FStage.UpdateDepth before touches are dispatched, so touch targets can use it as priority.
	/// </summary>
	public int depth;

	public FContainer container { get; internal set; }

	/// <summary>
	/// The stage while this node is on it, otherwise null.
	/// </summary>
	public FStage stage { get; internal set; }

	public float scale
	{
		get { return scaleX; }
		set { scaleX = value; scaleY = value; }
	}

	public void RemoveFromContainer()
	{
		if (container != null)
		{
			container.RemoveChild(this);
		}
	}

	public virtual void HandleAddedToStage()
	{
		stage = container.stage;
	}

	public virtual void HandleRemovedFromStage()
	{
		stage = null;
	}

	/// <summary>
	/// Numbers this node (and, in containers, its subtree) in draw order from nextDepth; returns
	/// the next free depth.
	/// </summary>
	internal virtual int UpdateDepth(int nextDepth)
	{
		depth = nextDepth;
		return nextDepth + 1;
	}

	public Vector2 LocalToGlobal(Vector2 localPoint)
	{
		Vector2 parentPoint = new Vector2(x + localPoint.x * scaleX, y + localPoint.y * scaleY);
		return container == null ? parentPoint : container.LocalToGlobal(parentPoint);
	}

	public Vector2 GlobalToLocal(Vector2 globalPoint)
	{
		Vector2 parentPoint = container == null ? globalPoint : container.GlobalToLocal(globalPoint);
		return new Vector2((parentPoint.x - x) / scaleX, (parentPoint.y - y) / scaleY);
	}
}
