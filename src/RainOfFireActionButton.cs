/*
 * Spawns one fireball at every living, attackable unit not on the GOOD side when the ability
 * fires. DoSpecificAction walks the battlefield's unit list and reuses a single
 * DummyFireballShooter as the source of every fireball, moving it to a random point before each
 * one. Each fireball goes to the battlefield's projectile list. Init fixes the recharge by level,
 * and the two text lookups pick descriptions by upgrade level.
 */
using System;

public class RainOfFireActionButton : ActionButton
{
    protected string[] descriptions = {
        "<p>Invoke a rain of elemental fire upon your foes; does 16 damage to each enemy unit of the battlefield, knocking the targets back in the process.</p>",
        "<p>Invoke a rain of elemental fire upon your foes; does 16 damage to each enemy unit of the battlefield, knocking the targets back in the process.</p>",
        "<p>Invoke a rain of elemental fire upon your foes; does 16 damage to each enemy unit of the battlefield, knocking the targets back in the process.</p>",
    };

    /// <summary>
    /// Entry n describes what level n adds; entry 0 is empty because level 0 is the base ability.
    /// Only indices 0 to 2 exist.
    /// </summary>
    protected string[] upgradeDescriptions = { string.Empty, "<p>Doubles knockback effect.</p>", "<p>Recharge time reduced to 16 seconds (-4).</p>" };

    public RainOfFireActionButton(int level = 0)
        :
        base(level)
    {
    }

    public override void Init()
    {
        this.id = ActionButtons.RAIN_OF_FIRE;
        this.name = "Rain of Fire";
        this.goldCost = 0;
        this.buttonElementName = "button_rain_of_fire";
        this.maximumUses = UNLIMITED_USES;
        // Only level 2 shortens the recharge; levels 0 and 1 both use 20 seconds.
        if (level == 2) {
            this.rechargeTime = 16;
        } else {
            this.rechargeTime = 20;
        }
    }

    public override string GetDescription(int level)
    {
        // LEVEL_LOCKED shows the level 0 text; any other level outside 0 to 2 indexes past the
        // three-entry array and throws.
        if (level == LEVEL_LOCKED) return descriptions[0];
        else return descriptions[level];
    }

    public override string GetUpgradeDescription(int level)
    {
        return upgradeDescriptions[level];
    }

    protected override void DoSpecificAction()
    {
        DummyFireballShooter shooter = new DummyFireballShooter(this.actionButtonBar.battlefield);
        shooter.damage = 16;
        for (int i = 0; i < this.actionButtonBar.battlefield.unitList.Count; i++)
        {
            // The test is "not GOOD" rather than a match on one enemy side, so units of every
            // non-GOOD allegiance are hit.
            if (!this.actionButtonBar.battlefield.unitList[i].isDead && this.actionButtonBar.battlefield.unitList[i].isAttackable && this.actionButtonBar.battlefield.unitList[i].side != UnitAllegiance.GOOD)
            {
                // The shooter is moved before each fireball is built, to an x between -11 and -6
                // and a y between -4 and -1.
                shooter.SetPositionInMetres(UnityEngine.Random.Range(-11f, -6f), UnityEngine.Random.Range(-4f, -1f));
                TowerFireballProjectile fireball = new TowerFireballProjectile(this.actionButtonBar.battlefield, shooter, this.actionButtonBar.battlefield.unitList[i]);
                // Levels 1 and 2 both double the knockback time, from 0.1 to 0.2 seconds.
                if (level > 0)
                {
                    fireball.knockbackTime = 0.2f;
                }
                else 
                {
                    fireball.knockbackTime = 0.1f;
                }
                this.actionButtonBar.battlefield.AddProjectile(fireball);
            }
        }
    }
}

/// <summary>
/// Minimal ProjectileUnit on the GOOD side whose visual hooks do nothing and which creates no
/// projectile itself. It carries only the damage and position that DoSpecificAction sets. It is
/// handed to each fireball as its shooter but is not added to the battlefield here.
/// </summary>
internal class DummyFireballShooter : ProjectileUnit
{
    public DummyFireballShooter(Battlefield battlefield)
        : base(battlefield)
    {
    }

    protected override void Init()
    {
        // Gives the shooter the same GOOD allegiance that DoSpecificAction excludes from
        // targeting.
        this.side = UnitAllegiance.GOOD;
    }

    protected override void BuildContainer()
    {
    }

    public override Projectile CreateProjectile()
    {
        // Returns null because DoSpecificAction builds the fireballs directly instead of asking
        // this shooter for them.
        return null;
    }

    public override void DoShootProjectileEffects()
    {
    }

    protected override void SetUpAnimationForNewState(UnitState newState)
    {
    }
}
