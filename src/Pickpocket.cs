/*
 * Defines a non-combat friendly unit that runs in from beyond the west edge and earns one gold for
 * each friendly unit it passes. At construction it snapshots the living friendly units other than
 * the hero. Each frame while moving, it pays out for every listed living unit whose x is now
 * behind its own, then removes that unit from the list.
 */
using UnityEngine;
using System.Collections.Generic;

public class Pickpocket : Unit
{
    protected static FSpriteAnimation MOVING_ANIMATION;
	
	/// <summary>
	/// Units still owed a payout; each one is removed as soon as it pays, so no unit pays twice.
	/// </summary>
	protected List<Unit> _toPickpocketList;
	
	static Pickpocket()
    {
		MOVING_ANIMATION = new FSpriteAnimation();
        MOVING_ANIMATION.AddFrame("billy_moving_e_0", 0.1f);
        MOVING_ANIMATION.AddFrame("billy_moving_e_1", 0.1f);
        MOVING_ANIMATION.AddFrame("billy_moving_e_2", 0.1f);
        MOVING_ANIMATION.AddFrame("billy_moving_e_3", 0.1f);
        MOVING_ANIMATION.AddFrame("billy_moving_e_4", 0.1f);
        MOVING_ANIMATION.AddFrame("billy_moving_e_5", 0.1f);
        MOVING_ANIMATION.AddFrame("billy_moving_e_6", 0.1f);
        MOVING_ANIMATION.AddFrame("billy_moving_e_7", 0.1f);
        MOVING_ANIMATION.AddFrame("billy_moving_e_7", 0.1f);
	}
	
	public Pickpocket(Battlefield battlefield) : base(battlefield)
	{
		_toPickpocketList = new List<Unit>();
		
		// The list is taken only once, here, so units that join the battlefield later are never
		// counted.
		List<Unit> unitList = _battlefield.unitList;
		for(int i=0; i<unitList.Count; i++)
		{
			if(unitList[i] != _battlefield.heroUnit && unitList[i].side == UnitAllegiance.GOOD && !unitList[i].isDead)
			{
				_toPickpocketList.Add(unitList[i]);
			}
		}
    }
	
	protected override void Init()
	{
		SetInitialPositionInMetres(-1f);
		side = UnitAllegiance.GOOD;
		
		maximumAttackRange = 0f;
		damage = 0;
		hittingDelay = 0f;
		maxHealth = 10;
		speed = 1.5f;
		
		attackType = UnitAttackType.BLADED;
		bloodType = UnitBloodType.RED;
		isAttackable = false;
		isAbleToHaveEmbeddedProjectiles = false;
		isControllable = false;
		isFearable = false;
		isHealable = false;
		path = 3;
		
		defaultState = UnitState.MOVING;
	}
	
	protected override void BuildContainer()
	{   
		base.BuildContainer();
		
		_movingAnimator = new FSpriteAnimator(MOVING_ANIMATION);
		_attackingAnimator = null;
		_specialAnimator = null;
		_dyingAnimator = null;
		
		_mainSprite = UIConstants.BattlefieldSprite(_movingAnimator.GetCurrentFrame());
		_mainSprite.y = -1;
		_unitLayer.AddChild(_mainSprite);
				
		_movingAnimator.target = _mainSprite;
	}
	
	/// <summary>
	/// Returning false keeps the unit from ever picking a target, so it only walks.
	/// </summary>
	public override bool SelectTarget ()
	{
		return false;
	}
	
	public override float Update (float seconds)
	{
		UpdateTraits(seconds);
		UpdateUnitEffects(seconds);
		
		if(!isDead)
		{		
			seconds = GetAdjustedUpdateTime(seconds);
		}
		
		// Only the moving state advances the animation and the position; this unit has no
		// attacking or dying animator to drive.
		if(state == UnitState.MOVING)
		{
			_currentAnimator.Update(seconds);
			
			SetPositionInMetres(positionInMetres.x + speed * Unit.DIRECTION_DX[(int) direction] * seconds);
			
			for(int i=0; i<_toPickpocketList.Count; i++)
			{
				// Dead units are skipped but stay in the list.
				if(_toPickpocketList[i].positionInMetres.x < positionInMetres.x && !_toPickpocketList[i].isDead)
				{
					_battlefield.GoldEarned(1);
					_battlefield.PlaySoundAt("sounds/coins", _toPickpocketList[i].positionInMetres.x, 1f);
					_battlefield.AddWordParticle("+1", _toPickpocketList[i].positionInMetres.x, _toPickpocketList[i].positionInMetres.y - 0.5f);
					_toPickpocketList.RemoveAt(i);
					// Steps back after RemoveAt so the element that shifted into slot i is not
					// skipped.
					i--;
				}
			}
		}
		
		return seconds;
	}
}
