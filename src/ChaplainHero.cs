/*
 * A Chaplain whose target selection scans the battlefield's unit list in order and commits to the
 * first unit it can heal or attack.
 */
using UnityEngine;

public class ChaplainHero : Chaplain
{
    public ChaplainHero(Battlefield battlefield)
        : base(battlefield)
    {

    }

    public override bool SelectTarget()
    {
        bool hasASelectableTarget = false;

        // Only one test can match a given unit, because allies and enemies differ by side. So it
        // is the unit's place in the list, not a preference for healing, that decides which action
        // is taken.
        for (int i = 0; i < _battlefield.unitList.Count; i++)
        {
            Unit target = _battlefield.unitList[i];
            if (target != this && target.isAttackable)
            {

                // A heal needs a non-MOVING default state and a living, healable ally below
                // maximum health.
                if (defaultState != UnitState.MOVING && target.isHealable && this.side == target.side && !target.isDead && target.health < target.maxHealth)
                {
                    bool inRange = TargetInHealRange(target);
                    if (inRange)
                    {
                        state = UnitState.SPECIAL;
                        attackTarget = target;
                        hasASelectableTarget = true;

                        // The countdown starts at the full delay, so the first heal waits 0.9 s.
                        // When nothing matches, the method returns false and leaves state and
                        // target unchanged.
                        _hittingCountdown = _healingDelay;
                        break;
                    }
                }

                if (this.side != target.side && !target.isDead)
                {
                    bool inRange = TargetInRange(target);
                    if (inRange)
                    {
                        state = UnitState.ATTACKING;
                        attackTarget = target;
                        hasASelectableTarget = true;
                        _hittingCountdown = _hittingDelay;
                        break;
                    }
                }


            }


        }

        return hasASelectableTarget;
    }
}
