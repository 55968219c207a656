/*
 * A Black Knight fixed at rank 5. It stands 1 m inside the field's right edge on path 1, cannot be
 * knocked back or frightened, and carries two added traits.
 */
using UnityEngine;

public class BlackKnightVillain : BlackKnight
{

    public BlackKnightVillain(Battlefield battlefield)
        : base(battlefield)
    {
        // Through BlackKnight.SetRank, rank 5 gives 24 damage and 900 maximum health.
        SetRank(5);

        AddTrait(new VigorousTrait(null));
        AddTrait(new DefiantTrait(null));
    }

    protected override void Init()
    {
        base.Init();
        // The position is set after base.Init, which does not set one.
        SetInitialPositionInMetres(_battlefield.widthInMetres-1f);
        this.path = 1;
        this.isKnockbackable = false;
        this.isFearable = false;

        this.defaultState = UnitState.STANDING;
    }
}
