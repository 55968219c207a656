/*
 * Runs a special level with the Queen as hero and no villain or creep waves. It has a fixed action
 * bar, and Start places a Rift and a skeleton archer villain. The player wins when the Queen walks
 * to 1 m from the right edge, and the camera centres there on victory.
 */
using System.Collections.Generic;

public class RoyalCitadelLevel : Level {

	protected const string QUEEN_SLAIN_MESSAGE = "The Queen is lost!";
	protected const string QUEEN_SAVED_MESSAGE = "The Queen is safe!";

	public const string ID = "Royal_Citadel";
	public const string NAME = "Royal Citadel";

	protected float _winX;

	public RoyalCitadelLevel() {
		id = ID;
		name = NAME;
		reputationValue = 570;
		startingGold = 20;
		hero = Units.HERO_QUEEN;
		villain = Units.VILLAIN_NONE;

		intro = "levels/royal_citadel";

		battlefield = new RoyalCitadelBattlefield();
		// This needs the battlefield created on the line before, because it reads the battlefield
		// width.
		_winX = battlefield.widthInMetres - 1f;

		// Special Level, so defaults for this
		creepWaveSequence = null;
		creepWaveSequenceTracker = null;

		// The two lists are parallel. Each button in the action bar is paired with the level at
		// the same index, so the tax collector and the paladin get level 2 and the rest get 0.
		_actionBar = new List<int>();
		_actionBarLevels = new List<int>();
		
		_actionBar.Add(ActionButtons.GUARD);
		_actionBarLevels.Add(0);

		_actionBar.Add(ActionButtons.TOWER_GUARD_ARCHER);
		_actionBarLevels.Add(0);

		_actionBar.Add(ActionButtons.TAX_COLLECTOR);
		_actionBarLevels.Add(2);

		_actionBar.Add(ActionButtons.PALADIN);
		_actionBarLevels.Add(2);
		
		_actionBar.Add(ActionButtons.CHARGE);
		_actionBarLevels.Add(0);

		_winMessage = QUEEN_SAVED_MESSAGE;
		_loseMessage = QUEEN_SLAIN_MESSAGE;
	}

	public override void Start() {
		base.Start();

		Rift rift = new Rift(battlefield);
		// The Rift sits 4 m from the right edge, 3 m before the win line.
		rift.SetInitialPositionInMetres(battlefield.widthInMetres - 4f);
		battlefield.AddUnit(rift);

		SkeletonArcherVillain skeletonArcher = new SkeletonArcherVillain(battlefield);
		skeletonArcher.SetInitialPositionInMetres(12f);
		battlefield.AddUnit(skeletonArcher);
	}

	public override bool IsPlayerVictorious() {
		// Reaching the line is enough to win. No enemy has to die.
		return battlefield.heroUnit.positionInMetres.x >= _winX;
	}

	public override float GetWinScrollX() {
		return _winX;
	}
}
