/*
 * A RagingZombie variant that starts 1 m beyond the field's right edge and walks west slowly. It
 * has green blood and gains undead recuperation in its constructor. Its walk and attack animations
 * play at half speed, and its damage and health scale with rank.
 */
using UnityEngine;

public class CorruptedZombie : RagingZombie
{
    public CorruptedZombie(Battlefield battlefield)
        : base(battlefield)
    {
        AddUnitEffect(new UndeadRecuperationEffect(this));
    }

    protected override void Init()
    {
        base.Init();
        SetInitialPositionInMetres(_battlefield.widthInMetres+1f);
        this.direction = UnitDirection.WEST;
        this.side = UnitAllegiance.EVIL;
        this.maximumAttackRange = 0.6f;
        this.damage = 10;
        this.hittingDelay = 1.6f;
        this.maxHealth = 60;
        // Health is set directly to 60, so the zombie starts at full health.
        this.health = 60;
        this.speed = 0.5f;
        this.attackType = UnitAttackType.BLUNT;
        this.bloodType = UnitBloodType.GREEN;

        this.defaultState = UnitState.MOVING;
    }




    protected override void BuildContainer()
    {
        base.BuildContainer();
        // These lines must come after base.BuildContainer, which creates the animators. A
        // speedFactor of 0.5 halves the playback rate.
        _movingAnimator.speedFactor = 0.5f;
        _attackingAnimator.speedFactor = 0.5f;
    }

    public override void SetRank(int rank)
    {
        base.SetRank(rank);
        // For example, rank 2 gives 30 damage and 180 maxHealth. SetRank does not change the
        // current health.
        this.damage = 10 * (_rank + 1);
        this.maxHealth = 60 * (_rank + 1);
    }
}
