/*
 * Builds an evil melee unit that starts one metre past the far end of the battlefield and walks
 * west, slowly, with high health and a poisonous trait added at setup. Frame sequences are built
 * once in the static constructor and shared by all instances. BuildContainer gives each instance
 * its own moving, attacking and dying animators, with movement and attack set to a 0.5 speed
 * factor and no special animator. SetRank scales damage and health in proportion to the rank, and
 * death plays a randomly chosen groan at the unit's position.
 */
using System;

public class Mummy : Unit
{
	protected static FSpriteAnimation MOVING_ANIMATION;
	protected static FSpriteAnimation ATTACKING_ANIMATION;
	protected static FSpriteAnimation DYING_ANIMATION;

	static Mummy()
	{
		MOVING_ANIMATION = new FSpriteAnimation();
		MOVING_ANIMATION.AddFrame("mummy_moving_w_0", 0.1f);
		MOVING_ANIMATION.AddFrame("mummy_moving_w_1", 0.1f);
		MOVING_ANIMATION.AddFrame("mummy_moving_w_2", 0.1f);
		MOVING_ANIMATION.AddFrame("mummy_moving_w_3", 0.1f);
		MOVING_ANIMATION.AddFrame("mummy_moving_w_4", 0.1f);
		MOVING_ANIMATION.AddFrame("mummy_moving_w_5", 0.1f);
		MOVING_ANIMATION.AddFrame("mummy_moving_w_6", 0.1f);
		MOVING_ANIMATION.AddFrame("mummy_moving_w_7", 0.1f);
		MOVING_ANIMATION.AddFrame("mummy_moving_w_8", 0.1f);
		ATTACKING_ANIMATION = new FSpriteAnimation();
		ATTACKING_ANIMATION.AddFrame("mummy_attacking_w_0", 0.1f);
		ATTACKING_ANIMATION.AddFrame("mummy_attacking_w_1", 0.1f);
		ATTACKING_ANIMATION.AddFrame("mummy_attacking_w_2", 0.1f);
		ATTACKING_ANIMATION.AddFrame("mummy_attacking_w_3", 0.1f);
		ATTACKING_ANIMATION.AddFrame("mummy_attacking_w_4", 0.1f);
		ATTACKING_ANIMATION.AddFrame("mummy_attacking_w_5", 0.1f);
		ATTACKING_ANIMATION.AddFrame("mummy_attacking_w_6", 0.1f);
		ATTACKING_ANIMATION.AddFrame("mummy_attacking_w_7", 0.1f);
		ATTACKING_ANIMATION.AddFrame("mummy_attacking_w_8", 0.1f);
		ATTACKING_ANIMATION.AddFrame("mummy_attacking_w_9", 0.1f);
		DYING_ANIMATION = new FSpriteAnimation();
		DYING_ANIMATION.AddFrame("mummy_dying_w_0", 0.1f);
		DYING_ANIMATION.AddFrame("mummy_dying_w_1", 0.1f);
		DYING_ANIMATION.AddFrame("mummy_dying_w_2", 0.1f);
		DYING_ANIMATION.AddFrame("mummy_dying_w_3", 0.1f);
		DYING_ANIMATION.AddFrame("mummy_dying_w_4", 0.1f);
		DYING_ANIMATION.AddFrame("mummy_dying_w_5", 0.1f);
		DYING_ANIMATION.AddFrame("mummy_dying_w_6", 0.1f);
		DYING_ANIMATION.AddFrame("mummy_dying_w_7", 0.1f);
		DYING_ANIMATION.AddFrame("mummy_dying_w_8", 0.1f);
		DYING_ANIMATION.AddFrame("mummy_dying_w_9", 0.1f);
		DYING_ANIMATION.AddFrame("mummy_dying_w_10", 0.1f);
	}

	public Mummy(Battlefield battlefield) : base(battlefield)
	{
	}

	protected override void Init()
	{
		// widthInMetres + 1 puts the spawn one metre beyond the field's width, and the unit walks
		// west from there.
		SetInitialPositionInMetres(_battlefield.widthInMetres + 1f);
		direction = UnitDirection.WEST;
		side = UnitAllegiance.EVIL;
		// A reach of 0.6 metres is the same as Paladin's, so both units fight only at close range.
		maximumAttackRange = 0.6f;
		damage = 12;
		hittingDelay = 1.4f;
		maxHealth = 300;
		speed = 0.5f;
		attackType = UnitAttackType.BLUNT;
		bloodType = UnitBloodType.DUST;
		// The trait is given a null owner; AddTrait then sets its owner to this unit.
		AddTrait(new PoisonousTrait(null));
		defaultState = UnitState.MOVING;
	}

	protected override void BuildContainer()
	{
		base.BuildContainer();
		_movingAnimator = new FSpriteAnimator(MOVING_ANIMATION);
		// speedFactor 0.5 is set on the moving and attacking animators only; the dying animator
		// keeps its default.
		_movingAnimator.speedFactor = 0.5f;
		_attackingAnimator = new FSpriteAnimator(ATTACKING_ANIMATION, 1);
		_attackingAnimator.speedFactor = 0.5f;
		// This is set to null after base.BuildContainer, so any special animator the base assigned
		// is dropped, and none is given a target below.
		_specialAnimator = null;
		_dyingAnimator = new FSpriteAnimator(DYING_ANIMATION, 1);
		_mainSprite = UIConstants.BattlefieldSprite(_movingAnimator.GetCurrentFrame());
		// The sprite sits 9 units higher than the Monk's offset of -4, matching this sprite's
		// frame.
		_mainSprite.y = 5f;
		_unitLayer.AddChild(_mainSprite);
		_movingAnimator.target = _mainSprite;
		_attackingAnimator.target = _mainSprite;
		_dyingAnimator.target = _mainSprite;
	}

	protected override void PlayDeathSound()
	{
		// This picks from the groan list the same way the other units pick from the male death
		// list, with an index from 0 to Length - 1.
		var str = SOUND_EFFECTS_ZOMBIE_GROAN[UnityEngine.Random.Range(0, SOUND_EFFECTS_ZOMBIE_GROAN.Length)];
		_battlefield.PlaySoundAt(str, positionInMetres.x, 1f);
	}

	public override void SetRank(int rank)
	{
		base.SetRank(rank);
		// The formula reads _rank after base.SetRank has run, so it uses the stored rank. Rank 0
		// gives the Init values of 12 damage and 300 health, and rank 2 gives 36 and 900.
		damage = 12 * (_rank + 1);
		maxHealth = 300 * (_rank + 1);
	}
}
