/*
 * Turns the Skeleton into a stronger area fighter. It has 200 health and a BerserkEffect attached
 * at construction. Each Hit first gathers every enemy within range, then damages and knocks back
 * each one.
 */
using System.Collections.Generic;

public class BerserkerSkeleton: Skeleton
{            
    protected List<Unit> _hitList;
    
    public BerserkerSkeleton(Battlefield battlefield) : base(battlefield) {
        _hitList = new List<Unit>();
        
        AddUnitEffect(new BerserkEffect(this));
    }
    
    protected override void Init()
    {
        base.Init();
        
        maxHealth = 200;
    }
        
    public override void Hit()
    {
        // The list is reused between hits, so it is cleared before each one.
        _hitList.Clear();
        
        List<Unit> unitList = _battlefield.unitList;
        
        int i;
        for ( i = 0; i < unitList.Count; i++)
        {
            Unit unit = unitList[i];
            
            if (unit.side != side && unit.isAttackable && !unit.isDead)
            {
                // Counts only enemies at or in front of (west of) this unit's x, up to maximumAttackRange away.
                float distance = positionInMetres.x - unit.positionInMetres.x;
                
                if (distance >= 0 && distance <= maximumAttackRange )
                {
                    _hitList.Add( unit );
                }
            }
        }
        
        // Targets are gathered first and damaged afterwards, so TakeHit is never called while
        // unitList is being scanned.
        for (i = 0; i < _hitList.Count; i++)
        {
            _hitList[i].TakeHit( this, damage, attackType );
            
            EffectsManager.ApplyKnockbackEffect( _hitList[i], -5f, 0.1f);
        }
    }
}
