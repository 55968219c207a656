/// <summary>
/// Sets up a stationary archer placed one metre inside the right edge. SetRank(5) first applies the
/// parent formulas (72 damage, 360 health) and then replaces them with 7 + 5 = 12 damage and 200 +
/// 100 = 300 health.
/// </summary>
public class SkeletonArcherVillain : SkeletonArcher
{
	public SkeletonArcherVillain(Battlefield battlefield) : base(battlefield)
	{
		SetRank(5);
		AddUnitEffect(new BerserkEffect(this));
	}

	override protected void Init()
	{
		base.Init();

		SetInitialPositionInMetres(_battlefield.widthInMetres - 1);
		maximumAttackRange = 6;
		maxHealth = 300;
		damage = 12;
		speed = 0f;
		path = 1;
		isKnockbackable = false;
		isFearable = false;
		defaultState = UnitState.STANDING;
	}

	override public void SetRank(int rank)
	{
		base.SetRank(rank);

		damage = 7 + _rank;
		maxHealth = 200 + _rank * 20;
	}
}
