/*
 * Holds the battlefield's row of action buttons and registers itself on that battlefield as its
 * actionButtonBar. It re-centres the row each time a button is added, and it passes each frame's
 * update on to every button in the order they were added.
 */
using UnityEngine;
using System.Collections.Generic;

public class ActionButtonBar : FContainer 
{
	protected Battlefield _battlefield;
	protected List<ActionButton> _actionButtonList;
	
	public ActionButtonBar (Battlefield battlefield)
	{
		_battlefield = battlefield;
		_battlefield.actionButtonBar = this;
		
		_actionButtonList = new List<ActionButton>();
	}
	
	public Battlefield battlefield
	{
		get { return _battlefield; }
	}
	
	public void AddActionButton(ActionButton actionButton)
	{
		actionButton.actionButtonBar = this;	
		
		_actionButtonList.Add(actionButton);
		
		AddChild(actionButton.container);
		
		// Half the row's width, at 64 units per button. Every button is placed again from it, so
		// with three buttons x is 96 and they sit at -64, 0 and 64.
		float x = 64f * _actionButtonList.Count * 0.5f;
		
		for (int i = 0; i < _actionButtonList.Count; i++)
		{
			_actionButtonList[i].container.x = -x + 32f + (i * 64f);
		}
	}
	
	public List<ActionButton> actionButtonList
	{
		get { return _actionButtonList; }
	}
	
	public void Update(float seconds)
	{
		for (int i = 0; i < actionButtonList.Count; i++)
		{
			actionButtonList[i].Update(seconds);
		}
	}
}
