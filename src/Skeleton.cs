/// <summary>
/// Sets up the basic EVIL melee unit: it enters one metre past the right edge (widthInMetres + 1),
/// walks west, and hits with a blunt 0.6 m attack every 0.8 s. Init sets health to 60, the same as
/// maxHealth at rank 0. SetRank runs base.SetRank first and then scales damage and maxHealth by
/// (_rank + 1), so rank 2 gives 5 × 3 = 15 damage and 60 × 3 = 180 maximum health. The death frames
/// shrink from 0.1 s to 0.02 s in 0.01 s steps, which makes the collapse speed up; the whole
/// sequence takes 0.54 s. The 9-frame walk lasts 0.9 s and the 10-frame attack 1.0 s. The static
/// frame lists are shared by every instance and by subclasses such as SkeletonVillain and
/// SkeletonAssassin, which add their own construction steps on top. The death sound plays the
/// bone-drop clip at the unit's x position.
/// </summary>
public class Skeleton : Unit
{
	static protected FSpriteAnimation MOVING_ANIMATION = new FSpriteAnimation();
	static protected FSpriteAnimation ATTACKING_ANIMATION = new FSpriteAnimation();
	static protected FSpriteAnimation DYING_ANIMATION = new FSpriteAnimation();
	
	static Skeleton()
	{
		MOVING_ANIMATION.AddFrame("skeleton_moving_w_0", 0.1f);
		MOVING_ANIMATION.AddFrame("skeleton_moving_w_1", 0.1f);
		MOVING_ANIMATION.AddFrame("skeleton_moving_w_2", 0.1f);
		MOVING_ANIMATION.AddFrame("skeleton_moving_w_3", 0.1f);
		MOVING_ANIMATION.AddFrame("skeleton_moving_w_4", 0.1f);
		MOVING_ANIMATION.AddFrame("skeleton_moving_w_5", 0.1f);
		MOVING_ANIMATION.AddFrame("skeleton_moving_w_6", 0.1f);
		MOVING_ANIMATION.AddFrame("skeleton_moving_w_7", 0.1f);
		MOVING_ANIMATION.AddFrame("skeleton_moving_w_8", 0.1f);

		ATTACKING_ANIMATION.AddFrame("skeleton_attacking_w_0", 0.1f);
		ATTACKING_ANIMATION.AddFrame("skeleton_attacking_w_1", 0.1f);
		ATTACKING_ANIMATION.AddFrame("skeleton_attacking_w_2", 0.1f);
		ATTACKING_ANIMATION.AddFrame("skeleton_attacking_w_3", 0.1f);
		ATTACKING_ANIMATION.AddFrame("skeleton_attacking_w_4", 0.1f);
		ATTACKING_ANIMATION.AddFrame("skeleton_attacking_w_5", 0.1f);
		ATTACKING_ANIMATION.AddFrame("skeleton_attacking_w_6", 0.1f);
		ATTACKING_ANIMATION.AddFrame("skeleton_attacking_w_7", 0.1f);
		ATTACKING_ANIMATION.AddFrame("skeleton_attacking_w_8", 0.1f);
		ATTACKING_ANIMATION.AddFrame("skeleton_attacking_w_9", 0.1f);

		DYING_ANIMATION.AddFrame("skeleton_dying_w_0", 0.1f);
		DYING_ANIMATION.AddFrame("skeleton_dying_w_1", 0.09f);
		DYING_ANIMATION.AddFrame("skeleton_dying_w_2", 0.08f);
		DYING_ANIMATION.AddFrame("skeleton_dying_w_3", 0.07f);
		DYING_ANIMATION.AddFrame("skeleton_dying_w_4", 0.06f);
		DYING_ANIMATION.AddFrame("skeleton_dying_w_5", 0.05f);
		DYING_ANIMATION.AddFrame("skeleton_dying_w_6", 0.04f);
		DYING_ANIMATION.AddFrame("skeleton_dying_w_7", 0.03f);
		DYING_ANIMATION.AddFrame("skeleton_dying_w_8", 0.02f);
	}

	public Skeleton(Battlefield battlefield) : base(battlefield)
	{
	}

	override protected void Init()
	{
		SetInitialPositionInMetres(_battlefield.widthInMetres + 1);
		direction = UnitDirection.WEST;
		side = UnitAllegiance.EVIL;
		maximumAttackRange = 0.6f;
		damage = 5;
		hittingDelay = 0.8f;
		maxHealth = 60;
		health = 60;
		speed = 1.0f;
		attackType = UnitAttackType.BLUNT;
		bloodType = UnitBloodType.DUST;
		defaultState = UnitState.MOVING;
	}

	override protected void BuildContainer()
	{
		base.BuildContainer();

		_movingAnimator = new FSpriteAnimator(MOVING_ANIMATION);
		_attackingAnimator = new FSpriteAnimator(ATTACKING_ANIMATION, 1);
		_specialAnimator = null;
		_dyingAnimator = new FSpriteAnimator(DYING_ANIMATION, 1);
		_mainSprite = UIConstants.BattlefieldSprite(_movingAnimator.GetCurrentFrame());
		_unitLayer.AddChild(_mainSprite);
		_movingAnimator.target = _mainSprite;
		_attackingAnimator.target = _mainSprite;
		_dyingAnimator.target = _mainSprite;
	}

	override protected void PlayDeathSound()
	{
		_battlefield.PlaySoundAt("sounds/bones_drop", positionInMetres.x, 1.0f);
	}

	override public void SetRank(int rank)
	{
		base.SetRank(rank);

		damage = 5 * (_rank + 1);
		maxHealth = 60 * (_rank + 1);
	}
}
