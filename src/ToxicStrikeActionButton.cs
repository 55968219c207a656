/*
 * Fires two poisoned arrows at every living, attackable unit not on the GOOD side. Each arrow
 * carries 8 damage through the shared DummyPoisonArrowShooter, so each target takes 16 from the
 * volley. Each arrow is also given 3 poison damage at level 0 and 9 at levels 1 and 2. The
 * recharge is 20 seconds, or 16 at level 2, and the ability costs no gold. One arrow-storm sound
 * plays at the end, however many targets there were.
 */
using System;

public class ToxicStrikeActionButton : ActionButton
{
    protected string[] descriptions = {
        "<p>Call down a volley of poisoned arrows on your foes; does 16 damage to each enemy unit of the battlefield, " +
        "plus 3 poison damage.</p>" +
        "<p>Recharge: 20 seconds</p>",
        "<p>Call down a volley of poisoned arrows on your foes; does 16 damage to each enemy unit of the battlefield, " +
        "plus 9 poison damage.</p>" +
        "<p>Recharge: 20 seconds</p>",
        "<p>Call down a volley of poisoned arrows on your foes; does 16 damage to each enemy unit of the battlefield, " +
        "plus 9 poison damage.</p>" +
        "<p>Recharge: 16 seconds</p>"
    };

    protected string[] upgradeDescriptions = { 
    string.Empty, 
    "<p>Does 9 poison damage to each enemy (+6).</p>", 
    "<p>Recharge time reduced to 16 seconds (-4).</p>"
    };

    public ToxicStrikeActionButton(int level = 0)
        :
        base(level)
    {
    }

    public override void Init()
    {
        this.id = ActionButtons.TOXIC_STRIKE;
        this.name = "Toxic Strike";
        this.goldCost = 0;
        this.buttonElementName = "button_toxic_strike";
        this.maximumUses = UNLIMITED_USES;
        // A level outside 0 to 2 matches no case and leaves rechargeTime as it was.
        switch (level)
        {
            case 0:
            case 1:
                this.rechargeTime = 20f;
                break;
            case 2:
                this.rechargeTime = 16f;
                break;
        }
    }

    public override string GetDescription(int level)
    {
        // LEVEL_LOCKED shows the level 0 text; other levels outside 0 to 2 overrun the array.
        if (level == LEVEL_LOCKED) return descriptions[0];
        else return descriptions[level];
    }

    public override string GetUpgradeDescription(int level)
    {
        return upgradeDescriptions[level];
    }

    protected override void DoSpecificAction()
    {
        // 8 per arrow times the two arrows per target gives the 16 damage named in the
        // descriptions.
        int damage = 8;
        int poisonDamage = 3;
        // Levels 1 and 2 both use 9, because level 2's upgrade only shortens the recharge.
        if (level >= 1) { poisonDamage = 9; }
        DummyPoisonArrowShooter shooter = new DummyPoisonArrowShooter(this.actionButtonBar.battlefield);
        shooter.damage = damage;
        for (int i = 0; i < this.actionButtonBar.battlefield.unitList.Count; i++)
        {
            if (!this.actionButtonBar.battlefield.unitList[i].isDead && this.actionButtonBar.battlefield.unitList[i].isAttackable && this.actionButtonBar.battlefield.unitList[i].side != UnitAllegiance.GOOD)
            {
                // Two arrows per target; changing this count changes each target's total direct
                // damage from the 16 in the descriptions.
                for (int j = 0; j < 2; j++)
                {
                    // The shared shooter moves to a fresh random point, with x and y each between
                    // -12 and -10, before each arrow is constructed.
                    shooter.SetPositionInMetres(UnityEngine.Random.Range(-12f, -10f), UnityEngine.Random.Range(-12f, -10f));
                    // poisonDamage is passed to every arrow, including both arrows aimed at the
                    // same target.
                    TowerPoisonArrowProjectile arrow = new TowerPoisonArrowProjectile(this.actionButtonBar.battlefield, shooter, this.actionButtonBar.battlefield.unitList[i], poisonDamage);
                    this.actionButtonBar.battlefield.AddProjectile(arrow);
                }
            }
        }
        // Plays once at position 0 after all arrows are queued, even when no target was found.
        _actionButtonBar.battlefield.PlaySoundAt("sounds/arrow_storm", 0f, 1f);
    }
}

/// <summary>
/// Shooter for the poison arrows, built like the fire shooter: GOOD allegiance, no container or
/// animation, and no projectile of its own. It is only passed to each arrow and is not added to the
/// battlefield here.
/// </summary>
internal class DummyPoisonArrowShooter : ProjectileUnit
{
    public DummyPoisonArrowShooter(Battlefield battlefield)
        : base(battlefield)
    {
    }

    protected override void Init()
    {
        // Matches the GOOD allegiance that DoSpecificAction leaves out of targeting.
        this.side = UnitAllegiance.GOOD;
    }

    protected override void BuildContainer()
    {
    }

    public override Projectile CreateProjectile()
    {
        return null;
    }

    public override void DoShootProjectileEffects()
    {
    }

    protected override void SetUpAnimationForNewState(UnitState newState)
    {
    }
}
