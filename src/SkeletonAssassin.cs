/// <summary>
/// Sets up a skeleton whose SelectTarget looks only at the battlefield's hero. Any effect that
/// disables attacks stops it from attacking. It returns true only after it has set ATTACKING with
/// the hero as target, which requires the hero to be alive and in range.
/// </summary>
public class SkeletonAssassin : Skeleton
{
	public SkeletonAssassin(Battlefield battlefield) : base(battlefield)
	{
		AddUnitEffect(new AssassinEffect(this));
	}

	override public bool SelectTarget()
	{
		bool didAttack = false;

		bool canAttack = true;
		int n = unitEffectList.Count;
		for (int i = 0; i < n; i++)
		{
			var unitEffect = unitEffectList[i];
			if (unitEffect.isDisablingAttack)
			{
				canAttack = false;
				break;
			}
		}

		if (canAttack)
		{
			Unit targetHero = _battlefield.heroUnit;
			if (!targetHero.isDead)
			{
				if (TargetInRange(targetHero))
				{
					state = UnitState.ATTACKING;
					attackTarget = targetHero;
					didAttack = true;
				}
			}
		}

		return didAttack;
	}
}
