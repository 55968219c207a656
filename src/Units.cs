/*
 * Turns an integer unit id into a new instance of the matching Unit subclass for a battlefield.
 * The ids are grouped in four numeric blocks starting at 0, 100, 200 and 300, each with its own
 * negative NONE-style value.
 */
using UnityEngine;

public class Units
{
    /// <summary>
    /// Negative sentinels like this one, HERO_NONE and VILLAIN_NONE have no case in CreateUnit, so
    /// passing one returns null.
    /// </summary>
    public const int NONE = -1;

    public const int SWORDSMAN = 0;
    public const int TOWER_GUARD_ARCHER = 1;
    public const int ARCHER = 2;
    public const int BESERKER = 3;
    public const int ASSASSIN = 4;
    public const int WAR_WOLF = 5;
    public const int RAGNAR = 6;
    public const int PALADIN = 7;
    public const int REAVER = 8;
    public const int TOWER_GUARD_AXEMAN = 9;
    public const int HARRIER = 10;
    public const int MONK = 11;
    public const int CHAMPION = 12;
    public const int TOWER_GUARD_WIZARD = 13;
    public const int GUARD = 14;
    public const int QUEEN = 15;
    public const int HENDRIK = 16;
    
    /// <summary>
    /// The second block starts at 100, leaving room below it for more ids in the first block.
    /// </summary>
    public const int ZOMBIE = 100;
    public const int RAGING_ZOMBIE = 101;
    public const int SKELETON = 102;
    public const int SKELETON_ARCHER = 103;
    public const int SKELETON_SWORDSMAN = 104;
    public const int MUMMY = 105;
    public const int BERSERKER_SKELETON = 106;
    public const int RIFT = 107;
    public const int FLOATING_SKULL = 108;
    public const int PIRATE_GHOST = 109;
    public const int RED_SPIDER = 110;
    public const int CORRUPTED_ZOMBIE = 111;
    public const int PHANTOM = 112;
    public const int SKELETON_ASSASSIN = 113;
    public const int GIANT_BLACK_KNIGHT = 114;
    public const int BAT = 115;
    public const int DARK_DWARF = 116;
    
    /// <summary>
    /// Id used when no unit from this block is chosen; it is negative so it never collides with a
    /// real id.
    /// </summary>
    public const int HERO_NONE = -200;
    public const int HERO_WARLORD = 200;
    public const int HERO_SHIELDMAIDEN = 201;
    public const int HERO_CHAPLAIN = 202;
    public const int HERO_QUEEN = 203;
    public const int HERO_OUTLAW = 204;
    
    /// <summary>
    /// Id used when no unit from this block is chosen; like the other sentinels it is negative and
    /// has no case in CreateUnit.
    /// </summary>
    public const int VILLAIN_NONE = -300;
    public const int VILLAIN_SKELETON_ARCHER = 300;
    public const int VILLAIN_BLACK_KNIGHT = 301;
    public const int VILLAIN_SKELETON = 302;
    public const int VILLAIN_NECROMANCER = 303;
    public const int VILLAIN_PIRATE_CAPTAIN_GHOST = 304;
    public const int VILLAIN_GIANT_SKELETON_SWORDSMAN = 305;
    public const int VILLAIN_BLACK_MAGE = 306;
    public const int VILLAIN_VAMPIRE = 307;
    public const int VILLAIN_TOMB_WALKER = 308;

    /// <summary>
    /// Each case runs the full Unit constructor, so the returned unit already has its stats,
    /// display tree and default state. Any id without a case returns null, and callers must check
    /// for it.
    /// </summary>
    public static Unit CreateUnit(int unit, Battlefield battlefield)
    {
        Unit newUnit = null;
        switch (unit)
        {
            case SWORDSMAN: newUnit = new Swordsman(battlefield); break;
            case TOWER_GUARD_ARCHER: newUnit = new TowerGuardArcher(battlefield); break;
            case ARCHER: newUnit = new Archer(battlefield); break;
            case BESERKER: newUnit = new Berserker(battlefield); break;
            case ASSASSIN: newUnit = new Assassin(battlefield); break;
            case WAR_WOLF: newUnit = new WarWolf(battlefield); break;
            case RAGNAR: newUnit = new Ragnar(battlefield); break;
            case PALADIN: newUnit = new Paladin(battlefield); break;
            case REAVER: newUnit = new Reaver(battlefield); break;
            case TOWER_GUARD_AXEMAN: newUnit = new TowerGuardAxeman(battlefield); break;
            case HARRIER: newUnit = new Harrier(battlefield); break;
            case MONK: newUnit = new Monk(battlefield); break;
            case CHAMPION: newUnit = new Champion(battlefield); break;
            case TOWER_GUARD_WIZARD: newUnit = new TowerGuardWizard(battlefield); break;
            case GUARD: newUnit = new Guard(battlefield); break;
            case QUEEN: newUnit = new Queen(battlefield); break;
            case HENDRIK: newUnit = new Hendrik(battlefield); break;
                
            case ZOMBIE: newUnit = new Zombie(battlefield); break;
            case RAGING_ZOMBIE: newUnit = new RagingZombie(battlefield); break;
            case SKELETON: newUnit = new Skeleton(battlefield); break;
            case SKELETON_ARCHER: newUnit = new SkeletonArcher(battlefield); break;
            case SKELETON_SWORDSMAN: newUnit = new SkeletonSwordsman(battlefield); break;
            case MUMMY: newUnit = new Mummy(battlefield); break;
            case BERSERKER_SKELETON: newUnit = new BerserkerSkeleton(battlefield); break;
            case RIFT: newUnit = new Rift(battlefield); break;
            case FLOATING_SKULL: newUnit = new FloatingSkull(battlefield); break;
            case PIRATE_GHOST: newUnit = new PirateGhost(battlefield); break;
            case RED_SPIDER: newUnit = new RedSpider(battlefield); break;
            case CORRUPTED_ZOMBIE: newUnit = new CorruptedZombie(battlefield); break;
            case PHANTOM: newUnit = new Phantom(battlefield); break;
            case SKELETON_ASSASSIN: newUnit = new SkeletonAssassin(battlefield); break;
            case GIANT_BLACK_KNIGHT: newUnit = new GiantBlackKnight(battlefield); break;
            case BAT: newUnit = new Bat(battlefield); break;
            case DARK_DWARF: newUnit = new DarkDwarf(battlefield); break;

            case HERO_WARLORD: newUnit = new WarlordHero(battlefield); break;
            case HERO_SHIELDMAIDEN: newUnit = new ShieldmaidenHero(battlefield); break;
            case HERO_CHAPLAIN: newUnit = new ChaplainHero(battlefield); break;
            case HERO_QUEEN: newUnit = new QueenHero(battlefield); break;
            case HERO_OUTLAW: newUnit = new OutlawHero(battlefield); break;

            case VILLAIN_SKELETON_ARCHER: newUnit = new SkeletonArcherVillain(battlefield); break;
            case VILLAIN_BLACK_KNIGHT: newUnit = new BlackKnightVillain(battlefield); break;
            case VILLAIN_SKELETON: newUnit = new SkeletonVillain(battlefield); break;
            case VILLAIN_NECROMANCER: newUnit = new NecromancerVillain(battlefield); break;
            case VILLAIN_PIRATE_CAPTAIN_GHOST: newUnit = new PirateCaptainGhostVillain(battlefield); break;
            case VILLAIN_GIANT_SKELETON_SWORDSMAN: newUnit = new GiantSkeletonSwordsmanVillain(battlefield); break;
            case VILLAIN_BLACK_MAGE: newUnit = new BlackMageVillain(battlefield); break;
            case VILLAIN_VAMPIRE: newUnit = new VampireVillain(battlefield); break;
            case VILLAIN_TOMB_WALKER: newUnit = new DarkDwarfVillain(battlefield); break;
        }

        return newUnit;
    }
}
