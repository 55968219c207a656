/*
 * Lets the player inspect the current hero's traits and unlock them by dragging grid buttons into
 * a seven-slot bar. CreateAndAddChildren builds the grid and bar from the save game and records
 * each button's home position. HandleMultiTouch turns the first touch into either a tap, which
 * opens a description dialog, or a drag, which HandleDrop resolves. A valid drop tweens the button
 * to the next free slot and shows a confirm alert. After that, UnlockTraitConfirmed or
 * UnlockTraitCancelled reads the trait kept in the _confirm fields, because the drag fields are
 * cleared as soon as the drop is handled.
 */
using System.Collections.Generic;
using System;
using System.Text;
using UnityEngine;

public class TraitsScreen : BaseScreen, FMultiTouchableInterface
{
	protected const float TWEEN_DURATION = 0.2f;
	/// <summary>
	/// The distance in local units that the finger must strictly exceed before a press on a locked
	/// trait becomes a drag.
	/// </summary>
	protected const float DRAG_DEAD_ZONE_SIZE = 10f;

	protected FContainer _traitSlotLayer;
	protected FContainer _traitLayer;

	/// <summary>
	/// Parallel to _traitButtonList: index i in both refers to the same trait, and the touch lookup
	/// relies on that.
	/// </summary>
	protected List<Trait> _traitList;
	protected List<Button> _traitButtonList;

	/// <summary>
	/// Keyed by trait id; for a locked trait this is its grid cell, and for an unlocked one it is
	/// its bar slot.
	/// </summary>
	protected Dictionary<int, Vector2> _traitHomePositionDictionary;

	protected FireSparkParticleManager _fireSparkManager;
	protected FLabel _traitPointsLabel;

	protected Trait _touchTrait;
	protected Button _touchTraitButton;
	protected Vector2 _touchStartPosition;
	protected Vector2 _touchPosition;
	
	protected bool _isTouchTraitButtonDraggable;
	protected bool _isDraggingStarted;
	protected GoTween _dragFinishedTween;

	/// <summary>
	/// Holds the dropped trait and button while the confirm alert is open, since StopDragging
	/// clears the _touch fields.
	/// </summary>
	protected Trait _confirmTrait;
	protected Button _confirmTraitButton;
	
	protected List<int>_heroTraitList;
	protected FLabel _traitListDescriptionLabel;

	public TraitsScreen ()
	{
	}
	
	public override void Init ()
	{
		_traitList = new List<Trait>();
		_traitButtonList = new List<Button>();

		_traitHomePositionDictionary = new Dictionary<int, Vector2>();

		_fireSparkManager = new FireSparkParticleManager();
	}
	
	public override void CreateAndAddChildren ()
	{
		// Eight 64-wide tiles centred from x = -224 to 224, covering -256 to 256.
		for(int i = 0; i < 8; i ++)
		{
			FSprite chainMailSprite = new FSprite("bg_chainmail");
			chainMailSprite.x = -256f + i * 64f + 32f;
			AddChild(chainMailSprite);
		}
		
		var abilitybarsprite = new FSprite("ability_bar");
		abilitybarsprite.y = -120;
		AddChild(abilitybarsprite);
		
		_traitSlotLayer = new FContainer();
		AddChild(_traitSlotLayer);
		
		// Filled here but added to the screen last, so the trait buttons draw above the slots,
		// labels and sparks.
		_traitLayer = new FContainer();
		
		_heroTraitList = UndeadInvasionBehaviour.INSTANCE.saveGame.GetTraitList();
		float heroTraitX = -192f;
		// Scans the 7 by 3 grid column by column and skips cells whose id gives no trait. Each
		// trait id may appear only once, because Dictionary.Add throws on a duplicate key.
		for(int col = 0; col < 7; col ++)
		{
			for(int row = 0; row < 3; row ++)
			{
				int traitId = Traits.HERO_TRAITS[UndeadInvasionBehaviour.INSTANCE.saveGame.hero, col, row];
				
				Trait trait = Traits.GetTrait(traitId);
				if(trait != null)
				{
					float xPosition = -192f + col * 64f;
					// Rows sit at y = 74, 10 and -54.
					float yPosition = 10f + (64f - row * 64f);
					
					FSprite traitSlotSprite = new FSprite(trait.iconElementName + "_disabled");
					traitSlotSprite.x = xPosition;
					traitSlotSprite.y = yPosition;
					_traitSlotLayer.AddChild(traitSlotSprite);
					
					Button traitButton = new ChangeElementButton(trait.iconElementName, trait.iconElementName + "_pressed");
					
					//Check if the trait is already unlocked
					if(_heroTraitList.Contains(traitId))
					{
						traitButton.x = heroTraitX;
						traitButton.y = -128f;
						
						// Unlocked traits fill the bar from left to right in scan order; for
						// example, the third one found lands at x = -64.
						heroTraitX += 64f;
					}
					else
					{
						traitButton.x = xPosition;
						traitButton.y = yPosition;
					}
					
					_traitList.Add(trait);
					_traitButtonList.Add(traitButton);
					
					// The home is wherever the button was just placed, so a locked trait returns
					// to its grid cell and an unlocked one to its bar slot.
					_traitHomePositionDictionary.Add(traitId, new Vector2(traitButton.x, traitButton.y));
					
					_traitLayer.AddChild(traitButton);
				}
			}
		}
		
		// Seven bar slots, matching the seven-trait limit checked in HandleDrop.
		for(int i = 0; i < 7; i ++)
		{
			float xPosition = -192f + i * 64f;
			float yPosition = -128f;
		
			FSprite traitSlotSprite = new FSprite("button_round_disabled");
			traitSlotSprite.x = xPosition;
			traitSlotSprite.y = yPosition;
			_traitSlotLayer.AddChild(traitSlotSprite);
		}
		
		//Header
		FLabel titleLabel = UIConstants.LargeLabel("Traits");
		titleLabel.y = 144f;
		AddChild(titleLabel);
		
		FLabel headerFLabel = UIConstants.SmallLabel("Tap traits to read about them. Drag and drop into the trait bar to unlock.");
		headerFLabel.y = titleLabel.y - 20;
		AddChild(headerFLabel);
		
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
		
		_traitListDescriptionLabel = UIConstants.SmallLabel(string.Empty);
		_traitListDescriptionLabel.y = -90f;
		AddChild(_traitListDescriptionLabel);
		// Needs the label created just above.
		UpdateTraitDescriptionLabel();
		
		FSprite traitPointsSprite = new FSprite("shield_small");
		traitPointsSprite.x = 240f;
		traitPointsSprite.y = 144f;
		AddChild(traitPointsSprite);
		
		_traitPointsLabel = UIConstants.SmallLabel(UndeadInvasionBehaviour.INSTANCE.saveGame.traitPoints.ToString());
		_traitPointsLabel.x = 240f;
		_traitPointsLabel.y = 146f;
		AddChild(_traitPointsLabel);
		
		AddChild(_fireSparkManager);
		AddChild(_traitLayer);
	}
	
	public override void HandleAddedToStage ()
	{
		base.HandleAddedToStage ();
		// Registered only while on stage and removed again in HandleRemovedFromStage, so the
		// screen gets no touches when it is off stage.
		Futile.touchManager.AddMultiTouchTarget(this);
	}

	public override void HandleRemovedFromStage ()
	{
		base.HandleRemovedFromStage ();
		Futile.touchManager.RemoveMultiTouchTarget(this);
	}
	
	public override void HandleUpdate ()
	{
		float dt = Time.deltaTime;
		_fireSparkManager.Update(dt);
	}
	
	protected void HandleBackButtonSignalRelease (Button button)
	{
		UndeadInvasionBehaviour.INSTANCE.ShowScreen(ScreenId.HOME);
	}

	protected void StopDragging()
	{
		_touchTraitButton = null;
		_touchTrait = null;
		// _isTouchTraitButtonDraggable is not cleared here; it is set again on the next press that
		// hits a button.
		_isDraggingStarted = false;
	}
	
	protected void HandleDrop()
	{
		// Anything below y = -96, which is 32 units above the bar row at -128, counts as a drop on
		// the bar.
		if(_touchPosition.y < -96f)
		{
			if(UndeadInvasionBehaviour.INSTANCE.saveGame.traitPoints == 0)
			{
				UndeadInvasionBehaviour.INSTANCE.ShowToast("No trait points available!");
				
				SendTraitButtonHome();
			}
			else if(_heroTraitList.Count == 7)
			{
				UndeadInvasionBehaviour.INSTANCE.ShowToast("Maximum number of traits reached!");
				
				SendTraitButtonHome();
			}
			else
			{
				ConfirmUnlockTraitAlert traitAlert = new ConfirmUnlockTraitAlert(_touchTrait, this);
				UndeadInvasionBehaviour.INSTANCE.ShowAlert(traitAlert);

				// Saved here because StopDragging at the end of this method clears the _touch
				// fields.
				_confirmTrait = _touchTrait;
				_confirmTraitButton = _touchTraitButton;

				// Next free slot: with two traits unlocked, x = -192 + 128 = -64.
				float traitX = -192f + 64f * _heroTraitList.Count;
				float traitY = -128f;

				GoTweenConfig tc = new GoTweenConfig();
				tc.floatProp("x", traitX);
				tc.floatProp("y", traitY);
				tc.setEaseType(GoEaseType.QuadOut);
				
				TweenTraitButton(_confirmTraitButton, tc);
			}
		}
		else
		{
			SendTraitButtonHome();
		}
		
		// Runs last because SendTraitButtonHome and the branch above still read _touchTrait and
		// _touchTraitButton.
		StopDragging();
	}
	
	public void HandleMultiTouch (FTouch[] touches)
	{
		// All input is ignored while a dialog or alert is up, so no new drag can start during the
		// unlock confirmation.
		if(UndeadInvasionBehaviour.INSTANCE.IsDialogOpen() || UndeadInvasionBehaviour.INSTANCE.IsAlertOpen())
		{
			return;
		}
		
		// Only the first touch is tracked, converted into this screen's coordinates.
		_touchPosition = GlobalToLocal(touches[0].position);
		
		//Touch began
		if(touches[0].phase == TouchPhase.Began)
		{
			for(int i = 0; i < _traitButtonList.Count; i ++)
			{
				// The first button in list order whose bounds contain the press wins. A press that
				// hits nothing leaves _touchTraitButton null, so the moved and ended branches do
				// nothing.
				if(_traitButtonList[i].IstouchInside(touches[0]))
				{
					_touchTraitButton = _traitButtonList[i];
					_touchTrait = _traitList[i];
					_touchStartPosition = new Vector2(_touchPosition.x, _touchPosition.y);
					
					// Unlocked traits can still be tapped for their description but are never
					// dragged.
					if (!_heroTraitList.Contains(_traitList[i].id))
					{
						_isTouchTraitButtonDraggable = true;
					}
					else
					{
						_isTouchTraitButtonDraggable = false;
					}

					break;
				}
			}
		}
		
		//Touch moved
		if(_touchTraitButton != null && touches[0].phase == TouchPhase.Moved)
		{
			//Did we exceed the dead zone size to start dragging
			if(!_isDraggingStarted && _isTouchTraitButtonDraggable)
			{
				float distanceBetweenStartAndCurrent = Vector2Utils.DistanceBetweenPoints(_touchStartPosition, _touchPosition);
				
				// The test is strictly greater: from (0, 0), a move to (6, 8) is exactly 10 and
				// does not start a drag, while (6, 9), at about 10.8, does.
				if(distanceBetweenStartAndCurrent > DRAG_DEAD_ZONE_SIZE)
				{
					_isDraggingStarted = true;

					// Re-adding puts the button last in its layer, so it draws above the other
					// trait buttons while being dragged.
					_touchTraitButton.RemoveFromContainer();
					_traitLayer.AddChild(_touchTraitButton);
				}
			}
			
			if(_isDraggingStarted)
			{
				_touchTraitButton.x = _touchPosition.x;
				_touchTraitButton.y = _touchPosition.y;
			}
		}

		//Touch ended
		if(_touchTraitButton != null && (touches[0].phase == TouchPhase.Ended || touches[0].phase == TouchPhase.Canceled))
		{
			//User was dragging
			if(_isDraggingStarted)
			{
				// A cancelled touch that was dragging is still resolved as a drop at its last
				// position.
				HandleDrop();
			}
			//Touch was a tap
			else if(touches[0].phase == TouchPhase.Ended && _touchTraitButton.IstouchInside(touches[0]))
			{
				StringBuilder sb = new StringBuilder();
				sb.Append("<pagelet name=\"title\" classname=\"HeadingPagelet\" label=\"");
				// Spaces in the name become underscores before the name goes into the label
				// attribute.
				sb.Append(_touchTrait.name.Replace(" ", "_"));
				sb.Append("\"></pagelet>");
				
				sb.Append("<img src=\"");
				sb.Append(_touchTrait.iconElementName);
				sb.Append("\" width=\"35%\" style=\"top_left\"></img>");
				
				sb.Append(_touchTrait.description);
				
				UndeadInvasionDialog dialog = new UndeadInvasionDialog();
				dialog.LoadContent(sb.ToString());
				UndeadInvasionBehaviour.INSTANCE.ShowDialog(dialog);
			}
			
			// Reached for drags, taps and plain releases alike; a cancel, or a release off the
			// button without a drag, shows nothing and just clears the touch.
			StopDragging();
		}
	}

	protected Vector2 GetTraitButtonHomePosition (int id)
	{
		Vector2 homePosition;
		// For an unknown id, TryGetValue leaves the out value at its default, so this returns (0,
		// 0).
		_traitHomePositionDictionary.TryGetValue(id, out homePosition);
		return homePosition;
	}

	protected void TweenTraitButton (Button traitButton, GoTweenConfig tc)
	{
		//Is there an existing tween?
		if(_dragFinishedTween != null)
		{
			// Only one tween is tracked, so a running one is forced to its end and destroyed
			// first, leaving its button at its target rather than partway there.
			_dragFinishedTween.complete();
			_dragFinishedTween.destroy();
			_dragFinishedTween = null;
		}
		
		_dragFinishedTween = Go.to(traitButton, TWEEN_DURATION, tc);
	}
	
	protected void SendTraitButtonHome ()
	{
		// Reads _touchTrait and _touchTraitButton, so it must run before StopDragging.
		Vector2 homePosition = GetTraitButtonHomePosition(_touchTrait.id);
		GoTweenConfig tc = new GoTweenConfig();
		tc.floatProp("x", homePosition.x);
		tc.floatProp("y", homePosition.y);
		tc.setEaseType(GoEaseType.QuadOut);
		
		TweenTraitButton(_touchTraitButton, tc);
	}
	
	public void UnlockTraitConfirmed ()
	{
		// The button stays in the bar slot it was tweened to; the save is written using
		// saveGameIndex only after the list and points change.
		_heroTraitList.Add(_confirmTrait.id);
		UndeadInvasionBehaviour.INSTANCE.saveGame.traitPoints --;
		
		//Save hero to profile
		Preferences.WriteAndCommitSaveGame(UndeadInvasionBehaviour.INSTANCE.saveGameIndex);
		
		UpdateTraitDescriptionLabel();
		_traitPointsLabel.UpdateText(UndeadInvasionBehaviour.INSTANCE.saveGame.traitPoints.ToString());
	}
	
	public void UnlockTraitCancelled ()
	{
		// Sends the held button back to its grid home with the same 0.2 s QuadOut ease as a failed
		// drop.
		Vector2 homePosition = GetTraitButtonHomePosition(_confirmTrait.id);
		GoTweenConfig tc = new GoTweenConfig();
		tc.floatProp("x", homePosition.x);
		tc.floatProp("y", homePosition.y);
		tc.setEaseType(GoEaseType.QuadOut);
		
		TweenTraitButton(_confirmTraitButton, tc);
	}
	
	protected void UpdateTraitDescriptionLabel ()
	{
		StringBuilder sb = new StringBuilder();
		
		// Names are joined with ", ", so two traits give "A, B" and an empty list gives an empty
		// label.
		for(int i = 0; i < _heroTraitList.Count; i ++)
		{
			Trait trait = Traits.GetTrait(_heroTraitList[i]);

			if(i != 0) 
			{ 
				sb.Append(", ");
			}
			
			sb.Append(trait.name);
		}
		
		_traitListDescriptionLabel.UpdateText(sb.ToString());
	}
}
