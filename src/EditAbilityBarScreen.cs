/*
 * Lets the player arrange the hero's ability bar by dragging ability buttons between a grid of the
 * hero's abilities and a seven-slot bar along the bottom. CreateAndAddChildren lays out the grid,
 * records each button's grid home and moves buttons already saved on the bar into their slots.
 * HandleMultiTouch then turns the first touch into either a tap, which opens a description dialog,
 * or a drag. HandleDrop resolves a drag by inserting the button into the bar or sending it home.
 * _currentActionBarList holds the bar order, and each change to it is written back to the save
 * game through SaveCurrentActionBar.
 */
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public class EditAbilityBarScreen : BaseScreen, FMultiTouchableInterface
{
	/// <summary>
	/// Seconds each slide into a slot or back home takes.
	/// </summary>
	protected const float TWEEN_DURATION = 0.2f;
	
	/// <summary>
	/// Distance in local units a touch must move before a press turns into a drag.
	/// </summary>
	protected const float DRAG_DEAD_ZONE_SIZE = 10.0f;
	
	/// <summary>
	/// Holds the empty bar slots and a disabled copy of each placed ability's image at its grid
	/// home, drawn beneath the buttons so a moved button leaves an outline behind.
	/// </summary>
	protected FContainer _actionButtonSlotLayer;
	/// <summary>
	/// Holds the ability button containers; it is added to the screen last so buttons draw above
	/// labels and background, and a dragged button is re-added to it to come out on top.
	/// </summary>
	protected FContainer _actionButtonLayer;

	protected FSprite _blackSprite;
	protected FSprite _gloomSprite;
	
	/// <summary>
	/// Every ability button shown, whether in the grid or on the bar; touch hit-testing scans this
	/// list in order and takes the first hit.
	/// </summary>
	protected List<ActionButton> _actionButtonList;
	
	/// <summary>
	/// Grid position per ability id, where a button returns when dropped outside the bar. Filled
	/// with Add, so a repeated id in the hero's table would throw.
	/// </summary>
	protected Dictionary<int, Vector2> _actionButtonHomePositionDictionary;
	
	/// <summary>
	/// The tween currently moving each button, keyed by ability id, so a new move can finish the
	/// old one first.
	/// </summary>
	protected Dictionary<int, GoTween> _actionButtonTweenDictionary;
	
	/// <summary>
	/// Buttons on the bar in slot order; the button at index i sits at x = -192 + 64 * i, y = -128.
	/// </summary>
	protected List<ActionButton> _currentActionBarList;
	
	/// <summary>
	/// The button under the current press or drag, or null when no press is being tracked.
	/// </summary>
	protected ActionButton _touchActionButton;
	
	/// <summary>
	/// Local position where the press began, measured against DRAG_DEAD_ZONE_SIZE.
	/// </summary>
	protected Vector2 _touchStartPosition;
	
	/// <summary>
	/// Latest local position of the first touch, updated on every touch event.
	/// </summary>
	protected Vector2 _touchPosition;
	
	/// <summary>
	/// False for locked abilities, which can still be tapped for their description but never
	/// dragged.
	/// </summary>
	protected bool _isTouchActionButtonDraggable;
	
	protected bool _isDraggedFromActionBar;
	
	/// <summary>
	/// Set once the press has moved beyond the dead zone; decides whether a release means drop or
	/// tap.
	/// </summary>
	protected bool _isDraggingStarted;
	
	public EditAbilityBarScreen()
	{
	}
	
	override public void Init()
	{
		_actionButtonList = new List<ActionButton>();
		_actionButtonHomePositionDictionary = new Dictionary<int, Vector2>();
		_actionButtonTweenDictionary = new Dictionary<int, GoTween>();
		_currentActionBarList = new List<ActionButton>();
	}
	
	override public void CreateAndAddChildren()
	{
		// Eight 64-wide background tiles centred from x = -224 to 224.
		for (int i = 0; i < 8; i++)
		{
			FSprite chainmailSprite = new FSprite("bg_chainmail");
			chainmailSprite.x = -256f + (i * 64f) + 32f;
			
			AddChild(chainmailSprite);
		}
		
		FSprite actionBarSprite = new FSprite("ability_bar");
		actionBarSprite.y = -120f;
		AddChild(actionBarSprite);
		
		_actionButtonSlotLayer = new FContainer();
		AddChild(_actionButtonSlotLayer);
		
		// Seven empty bar slots at x = -192, -128, ... 192, the same positions bar buttons move
		// to.
		for (int j = 0; j < 7; j++)
		{
			FSprite actionButtonSlotSprite = new FSprite("button_blank_disabled");
			actionButtonSlotSprite.x = -192f + (j * 64f);
			actionButtonSlotSprite.y = -128f;
			_actionButtonSlotLayer.AddChild(actionButtonSlotSprite);
		}
		
		_actionButtonLayer = new FContainer();
		
		// One grid column per reputation level and one row per button row: x = -192 + 64 * level
		// and y = 74 - 64 * row, so rows 0, 1 and 2 sit at 74, 10 and -54. Table cells with no
		// button are skipped, leaving a gap.
		for (int j = 0; j < SaveGame.REPUTATION_LEVEL_COUNT; j++)
		{
			for (int k = 0; k < ActionButtons.ACTION_BUTTON_ROWS; k++)
			{
				int id = ActionButtons.HERO_ACTION_BUTTONS[UndeadInvasionBehaviour.INSTANCE.saveGame.hero, j, k];
				ActionButton actionButton = ActionButtons.GetActionButton(id, UndeadInvasionBehaviour.INSTANCE.saveGame.GetActionLevel(id));
				if (actionButton != null)
				{
					actionButton.isEnabled = false;
					actionButton.renderFlags = ActionButton.RENDER_FLAG_GOLD | ActionButton.RENDER_FLAG_USES | ActionButton.RENDER_FLAG_LEVEL_ICON;
					
					bool isUnlocked = UndeadInvasionBehaviour.INSTANCE.saveGame.IsActionUnlocked(actionButton.id);
					// Locked abilities still appear, marked with a red lock icon.
					if (!isUnlocked)
					{
						actionButton.renderFlags |= ActionButton.RENDER_FLAG_STATUS_ICON;
						actionButton.statusIconSprite.SetElementByName("lock");
						actionButton.statusIconSprite.scale = 0.4f;
						actionButton.statusIconSprite.color = Color.red;
					}
					
					float x = -192f + (j * 64f);
					float y = 10f + (64f - (k * 64f));
					actionButton.container.x = (x);
					actionButton.container.y = (y);
					_actionButtonLayer.AddChild(actionButton.container);
					_actionButtonList.Add(actionButton);
					// The home is recorded here, before the saved bar below moves some buttons
					// away from it.
					_actionButtonHomePositionDictionary.Add(actionButton.id, new Vector2(x, y));
					
					// Ghost image at the home spot, visible whenever the button itself is on the
					// bar or being dragged.
					FSprite actionButtonSlotSprite = new FSprite(actionButton.buttonElementName + "_disabled");
					actionButtonSlotSprite.x = x;
					actionButtonSlotSprite.y = y;
					_actionButtonSlotLayer.AddChild(actionButtonSlotSprite);
				}
			}
		}
		
		// Moves the button for each saved bar id from its grid home into slot i. Ids with no
		// matching button are skipped and do not enter _currentActionBarList.
		for (int i = 0; i < UndeadInvasionBehaviour.INSTANCE.saveGame.GetCurrentActionBar().Count; i++)
		{
			ActionButton currentActionButton = null;
			
			for (int j = 0; j < _actionButtonList.Count; j++)
			{
				if (_actionButtonList[j].id == UndeadInvasionBehaviour.INSTANCE.saveGame.GetCurrentActionBar()[i])
				{
					currentActionButton = _actionButtonList[j];
					break;
				}
			}
			
			if (currentActionButton != null)
			{
				float x = -192f + (i * 64f);
				float y = -128f;
				currentActionButton.container.x = (x);
				currentActionButton.container.y = (y);
				_currentActionBarList.Add(currentActionButton);
			}
		}
		
		FLabel headingLabel = UIConstants.LargeLabel("Edit Ability Bar");
		headingLabel.y = 144f;
		AddChild(headingLabel);
		
		FLabel instructionsLabel = UIConstants.SmallLabel("Tap abilities to read about them. Drag and drop available abilities into your ability bar.");
		instructionsLabel.y = 124f;
		AddChild(instructionsLabel);
		
		FLabel dragInstructionsLabel = UIConstants.SmallLabel("Drag and drop to rearrange\nor remove abilities.");
		dragInstructionsLabel.y = -80f;
		AddChild(dragInstructionsLabel);
		
		Button backButton = new ChangeElementButton("button_round_small", "button_round_small_pressed");
		backButton.x = -240f;
		backButton.y = 144f;
		backButton.SignalRelease += HandleBackButtonSignalRelease;
		AddChild(backButton);
		
		FSprite backSprite = new FSprite("arrow_back");
		backSprite.x = backButton.x;
		backSprite.y = backButton.y;
		backSprite.scale = 0.4f;
		AddChild(backSprite);
		
		// Added last so ability buttons, including a dragged one, draw above all other children.
		AddChild(_actionButtonLayer);
	}
	
	override public void HandleAddedToStage()
	{
		base.HandleAddedToStage();
		
		// Touches reach HandleMultiTouch only while the screen is on stage; HandleRemovedFromStage
		// undoes the registration.
		Futile.touchManager.AddMultiTouchTarget(this);
	}
	
	override public void HandleRemovedFromStage()
	{
		base.HandleRemovedFromStage();
		
		Futile.touchManager.RemoveMultiTouchTarget(this);
	}
	
	protected void HandleBackButtonSignalRelease(Button button)
	{
		UndeadInvasionBehaviour.INSTANCE.ShowScreen(ScreenId.HOME);
	}
	
	/// <summary>
	/// Ends the current press; called after each release or cancel of a tracked button.
	/// </summary>
	protected void StopDragging()
	{
		_touchActionButton = null;
		_isDraggingStarted = false;
	}
		
	/// <summary>
	/// Runs on release of a started drag, with _touchPosition holding the drop point. A drop below
	/// y = -96 while the bar has room inserts the button; anything else sends it to its grid home.
	/// A button dragged off the bar was already removed when the drag began, so dropping it
	/// elsewhere takes it off the bar.
	/// </summary>
	protected void HandleDrop()
	{
		if (_touchPosition.y < -96f && _currentActionBarList.Count < 7)
		{
			// Shifts x so slot 0's centre (-192) maps to 32 and each slot spans 64 units, then
			// clamps to the bar's 448-unit width.
			float locationX = _touchPosition.x + 192 + 32;
			if (locationX < 0f)
			{
				locationX = 0f;
			}
			if (locationX > 448f)
			{
				locationX = 448f;
			}
			
			// The index is an insertion point between slot centres: a drop at x = 10 gives
			// locationX = 234, (234 - 32) / 64 truncates to 3, so index 4, between the buttons now
			// in slots 3 and 4.
			int index = 0;
			if (locationX <= 32)
			{
				index = 0;
			}
			else if (locationX > 416f)
			{
				index = 6;
			}
			else
			{
				index = (int)((locationX - 32f) / 64f) + 1;
			}
			
			// A point past the last filled slot appends rather than leaving a gap.
			if (index >= _currentActionBarList.Count)
			{
				index = _currentActionBarList.Count;
			}
			
			GoTweenConfig tweenConfig = new GoTweenConfig();
			tweenConfig.floatProp("x", -192f + (index * 64f));
			tweenConfig.floatProp("y", -128f);
			tweenConfig.setEaseType(GoEaseType.QuadOut);
			TweenActionButton(_touchActionButton, tweenConfig);
			
			if (index == _currentActionBarList.Count)
			{
				_currentActionBarList.Add(_touchActionButton);
			}
			else
			{
				// Buttons after the insertion point each slide one slot right; only x is tweened
				// because they stay on the bar's row.
				_currentActionBarList.Insert(index, _touchActionButton);
				
				for (int i = index + 1; i < _currentActionBarList.Count; i++)
				{
					GoTweenConfig tweenConfig2 = new GoTweenConfig();
					tweenConfig2.floatProp("x", -192f + (i * 64f));
					tweenConfig2.setEaseType(GoEaseType.QuadOut);
					TweenActionButton(_currentActionBarList[i], tweenConfig2);
				}
			}
			
			SaveCurrentActionBar();
		}
		else
		{
			Vector2 homePosition = GetActionButtonHomePosition(_touchActionButton.id);
			
			GoTweenConfig tweenConfig = new GoTweenConfig();
			tweenConfig.floatProp("x", homePosition.x);
			tweenConfig.floatProp("y", homePosition.y);
			tweenConfig.setEaseType(GoEaseType.QuadOut);
			TweenActionButton(_touchActionButton, tweenConfig);
		}
	}
	
	/// <summary>
	/// Replaces the save game's bar ids with the current bar order and writes the save at once, so
	/// each insert or removal persists immediately.
	/// </summary>
	protected void SaveCurrentActionBar()
	{
		UndeadInvasionBehaviour.INSTANCE.saveGame.GetCurrentActionBar().Clear();
		for (int i = 0; i < _currentActionBarList.Count; i++)
		{
			UndeadInvasionBehaviour.INSTANCE.saveGame.GetCurrentActionBar().Add(_currentActionBarList[i].id);
		}
			
		Preferences.WriteAndCommitSaveGame(UndeadInvasionBehaviour.INSTANCE.saveGameIndex);
	}
	
	#region FMultiTouchableInterface
	
	/// <summary>
	/// Only the first touch is tracked, and nothing happens while a dialog is open. A press on a
	/// button records it; movement past the dead zone starts a drag; release either drops the
	/// button or, if no drag started and the touch ends inside the button, opens its description.
	/// </summary>
	public void HandleMultiTouch(FTouch[] touches)
	{
		if (UndeadInvasionBehaviour.INSTANCE.IsDialogOpen())
		{
			return;
		}
		
		// Converted into this screen's local space so it compares directly with button, slot and
		// home positions.
		_touchPosition = GlobalToLocal(touches[0].position);
		
		if (touches[0].phase == TouchPhase.Began)
		{
			// A press that hits no button leaves _touchActionButton as it was, normally null after
			// StopDragging.
			for (int i = 0; i < _actionButtonList.Count; i++)
			{
				if (_actionButtonList[i].button.IstouchInside(touches[0]))
				{
					_touchActionButton = _actionButtonList[i];
					_touchStartPosition = new Vector2(_touchPosition.x, _touchPosition.y);
					bool isUnlocked = UndeadInvasionBehaviour.INSTANCE.saveGame.IsActionUnlocked(_actionButtonList[i].id);
					if (isUnlocked)
					{
						_isTouchActionButtonDraggable = true;
					}
					else
					{
						_isTouchActionButtonDraggable = false;
					}
					break;
				}
			}
		}
		
		if (_touchActionButton != null && touches[0].phase == TouchPhase.Moved)
		{
			if (!_isDraggingStarted && _isTouchActionButtonDraggable)
			{
				float distanceFromTouchStart = Vector2Utils.DistanceBetweenPoints(_touchStartPosition, _touchPosition);
				if (distanceFromTouchStart > DRAG_DEAD_ZONE_SIZE)
				{
					_isDraggingStarted = true;
					// Bar buttons sit at y = -128 and the lowest grid row at -54, so -96 separates
					// the two.
					_isDraggedFromActionBar = _touchActionButton.container.y <= -96;
					if (_isDraggedFromActionBar)
					{
						RemoveActionButtonFromBar(_touchActionButton);
					}
					// Re-adding puts the container last in the layer so it draws above the other
					// buttons while dragged.
					_touchActionButton.container.RemoveFromContainer();
					_actionButtonLayer.AddChild(_touchActionButton.container);
				}
			}
			// Also runs on the event that crosses the dead zone, so the button jumps straight
			// under the finger.
			if (_isDraggingStarted)
			{
				_touchActionButton.container.x = (_touchPosition.x);
				_touchActionButton.container.y = (_touchPosition.y);
			}
		}
		
		if (_touchActionButton != null && (touches[0].phase == TouchPhase.Ended || touches[0].phase == TouchPhase.Canceled))
		{
			if (_isDraggingStarted)
			{
				HandleDrop();
				StopDragging();
			}
			else
			{
				// A cancel, or a release outside the button, ends the press without opening
				// anything.
				if (touches[0].phase == TouchPhase.Ended && _touchActionButton.button.IstouchInside(touches[0]))
				{
					StringBuilder htmlBuilder = new StringBuilder();
					htmlBuilder.Append("<pagelet name=\"title\" classname=\"HeadingPagelet\" label=\"");
					// Spaces in the ability name become underscores in the label attribute.
					htmlBuilder.Append(_touchActionButton.name.Replace(" ", "_"));
					htmlBuilder.Append("\"></pagelet>");
					htmlBuilder.Append("<img src=\"");
					htmlBuilder.Append(_touchActionButton.buttonElementName);
					htmlBuilder.Append("\" width=\"35%\" style=\"top_left\"></img>");
					htmlBuilder.Append(_touchActionButton.GetDescription());
					// Level 0 shows both upgrade descriptions, level 1 only upgrade 2, and level 2
					// or above none.
					if (_touchActionButton.level < 2)
					{
						htmlBuilder.Append("<pagelet name=\"up\" classname=\"HeadingPagelet\" label=\"Upgrades\"></pagelet>");
						if (_touchActionButton.level < 1)
						{
							htmlBuilder.Append("<img src=\"star_silver\" width=\"17%\" style=\"top_left\"></img>");
							htmlBuilder.Append(_touchActionButton.GetUpgradeDescription(1));
							htmlBuilder.Append("<cr>");
						}
						htmlBuilder.Append("<img src=\"star_gold\" width=\"17%\" style=\"top_left\"></img>");
						htmlBuilder.Append(_touchActionButton.GetUpgradeDescription(2));
						htmlBuilder.Append("<cr>");
					}
					// Finds the reputation column of the first table cell holding this id; both
					// loops stop once it is found. If no cell matches, the level stays 0.
					bool foundActionReputationLevel = false;
					int actionReputationLevel = 0;
					for (int j = 0; j < SaveGame.REPUTATION_LEVEL_COUNT && !foundActionReputationLevel; j++)
					{
						for (int k = 0; k < ActionButtons.ACTION_BUTTON_ROWS && !foundActionReputationLevel; k++)
						{
							int id = ActionButtons.HERO_ACTION_BUTTONS[UndeadInvasionBehaviour.INSTANCE.saveGame.hero, j, k];
							if (id == _touchActionButton.id)
							{
								actionReputationLevel = j;
								foundActionReputationLevel = true;
							}
						}
					}
					// Warns when the ability's column is above the player's reputation level,
					// naming the level needed.
					if (actionReputationLevel > UndeadInvasionBehaviour.INSTANCE.saveGame.reputationLevel)
					{
						htmlBuilder.Append("<pagelet name=\"warn\" classname=\"IlluminatedLetterPagelet\" letter=\"!\" bg=\"illuminated_letter_red\" width=\"22%\" style=\"top_left\"></pagelet>");
						htmlBuilder.Append("<p>Ability requires a minimum reputation level of '");
						htmlBuilder.Append(SaveGame.REPUTATION_LEVEL_NAMES[actionReputationLevel]);
						htmlBuilder.Append("'.</p>");
					}
					UndeadInvasionDialog dialog = new UndeadInvasionDialog();
					dialog.LoadContent(htmlBuilder.ToString());
					UndeadInvasionBehaviour.INSTANCE.ShowDialog(dialog);
				}
				
				StopDragging();
			}
		}
	}
	
	#endregion
	
	/// <summary>
	/// An id with no recorded home yields the default Vector2, (0, 0).
	/// </summary>
	protected Vector2 GetActionButtonHomePosition(int id)
	{
		Vector2 position;
		_actionButtonHomePositionDictionary.TryGetValue(id, out position);
		return position;
	}
	
	/// <summary>
	/// Matches by reference. Buttons after the removed one slide one slot left, to x = -192 + 64 *
	/// (i - 1), before the entry is removed; a button not on the bar changes nothing and triggers
	/// no save.
	/// </summary>
	protected void RemoveActionButtonFromBar(ActionButton actionButton)
	{
		int index = -1;
		for (int i = 0; i < _currentActionBarList.Count; i++)
		{
			if (_currentActionBarList[i] == actionButton)
			{
				index = i;
				break;
			}
		}
		if (index != -1)
		{
			for (int i = index + 1; i < _currentActionBarList.Count; i++)
			{
				GoTweenConfig tweenConfig = new GoTweenConfig();
				tweenConfig.floatProp("x", -192f + (i * 64f) - 64f);
				tweenConfig.setEaseType(GoEaseType.QuadOut);
				TweenActionButton(_currentActionBarList[i], tweenConfig);
			}
			_currentActionBarList.RemoveAt(index);
			SaveCurrentActionBar();
		}
	}
	
	/// <summary>
	/// A running tween for the same button is completed, which snaps the button to that tween's end
	/// values, and then destroyed before the new tween starts, so two tweens never move one
	/// container at once.
	/// </summary>
	protected void TweenActionButton(ActionButton actionButton, GoTweenConfig tc)
	{
		GoTween currentTween = null;
		_actionButtonTweenDictionary.TryGetValue(actionButton.id, out currentTween);
		if (currentTween != null)
		{
			currentTween.complete();
			currentTween.destroy();
			_actionButtonTweenDictionary.Remove(actionButton.id);
		}
		GoTween newTween = Go.to(actionButton.container, TWEEN_DURATION, tc);
		_actionButtonTweenDictionary.Add(actionButton.id, newTween);
	}
}
