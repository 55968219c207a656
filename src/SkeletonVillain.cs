/// <summary>
/// Sets up a stationary rank-3 skeleton placed one metre inside the right edge that starts standing
/// and cannot be knocked back or frightened.
/// </summary>
public class SkeletonVillain : Skeleton
{
	public SkeletonVillain(Battlefield battlefield) : base(battlefield)
	{
		SetRank(3);
	}

	override protected void Init()
	{
		base.Init();

		SetInitialPositionInMetres(_battlefield.widthInMetres - 1);
		speed = 0f;
		path = 1;
		isKnockbackable = false;
		isFearable = false;
		defaultState = UnitState.STANDING;
	}
}
