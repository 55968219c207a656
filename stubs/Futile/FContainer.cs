// Stand-in for Futile, the 2D framework: a node holding child nodes. Nothing is drawn.
using System.Collections.Generic;

/// <summary>
/// Holds child nodes; child order is draw order, the last child drawn on top.
/// </summary>
public class FContainer : FNode
{
	protected List<FNode> _childNodes = new List<FNode>();

	public void AddChild(FNode node)
	{
		AddChildAtIndex(node, _childNodes.Count);
	}

	/// <summary>
	/// Adds the node at the index, first taking it from its old container; a child of this
	/// container only moves.
	/// </summary>
	public void AddChildAtIndex(FNode node, int index)
	{
		bool isMove = node.container == this;
		if (isMove)
		{
			_childNodes.Remove(node);
		}
		else
		{
			node.RemoveFromContainer();
		}
		_childNodes.Insert(System.Math.Min(index, _childNodes.Count), node);
		if (!isMove)
		{
			node.container = this;
			if (stage != null)
			{
				node.HandleAddedToStage();
			}
		}
	}

	public void RemoveChild(FNode node)
	{
		if (node.container != this)
		{
			return;
		}
		_childNodes.Remove(node);
		if (node.stage != null)
		{
			node.HandleRemovedFromStage();
		}
		node.container = null;
	}

	public void RemoveAllChildren()
	{
		foreach (FNode node in _childNodes.ToArray())
		{
			RemoveChild(node);
		}
	}

	public int GetChildCount()
	{
		return _childNodes.Count;
	}

	public FNode GetChildAt(int index)
	{
		return _childNodes[index];
	}

	public override void HandleAddedToStage()
	{
		base.HandleAddedToStage();
		foreach (FNode node in _childNodes.ToArray())
		{
			node.HandleAddedToStage();
		}
	}

	public override void HandleRemovedFromStage()
	{
		base.HandleRemovedFromStage();
		foreach (FNode node in _childNodes.ToArray())
		{
			node.HandleRemovedFromStage();
		}
	}

	internal override int UpdateDepth(int nextDepth)
	{
		nextDepth = base.UpdateDepth(nextDepth);
		foreach (FNode node in _childNodes)
		{
			nextDepth = node.UpdateDepth(nextDepth);
		}
		return nextDepth;
	}
}
