/// <summary>
/// Sets up a Necromancer level at difficulty 9 with the same wave ids and float arguments as the
/// other Necromancer levels. Start then places four undead that are already standing on the field,
/// paired across paths 2 and 0.
/// </summary>
public class OasisLevel : Level {

	public const string ID = "Oasis";
	public const string NAME = "Oasis";

	public OasisLevel() {
		id = ID;
		name = NAME;
		reputationValue = 140;
		startingGold = 10;
		villain = Units.VILLAIN_NECROMANCER;

		intro = "levels/oasis";

		battlefield = new OasisBattlefield();

		DefaultCreepWaveSequence cws = new DefaultCreepWaveSequence(battlefield, 9);
		cws.AllowWave(6, 5f);
		cws.AllowWave(4, 25f);
		cws.AllowWave(5, 15f);
		this.creepWaveSequence = cws;
		this.creepWaveSequenceTracker = new CreepWaveSequenceTracker(this.creepWaveSequence);
	}

	public override void Start() {
		// The base start runs first; the extra units are added to the field after it.
		base.Start();

		SkeletonSwordsman skeletonSwordsman;
		SkeletonArcher skeletonArcher;

		// Each unit gets both its current state and its default state set to STANDING, so it
		// starts standing instead of in whatever state its constructor gave it.
		skeletonSwordsman = new SkeletonSwordsman(battlefield);
		skeletonSwordsman.defaultState = UnitState.STANDING;
		skeletonSwordsman.state = UnitState.STANDING;
		skeletonSwordsman.SetInitialPositionInMetres(21.4f);
		skeletonSwordsman.path = 2;
		// Only the two swordsmen are promoted, at 21.4 and 21.6 metres. The unpromoted archers
		// stand further along, at 22.4 and 22.6.
		skeletonSwordsman.Promote(1);
		battlefield.AddUnit(skeletonSwordsman);

		skeletonSwordsman = new SkeletonSwordsman(battlefield);
		skeletonSwordsman.defaultState = UnitState.STANDING;
		skeletonSwordsman.state = UnitState.STANDING;
		skeletonSwordsman.SetInitialPositionInMetres(21.6f);
		skeletonSwordsman.path = 0;
		skeletonSwordsman.Promote(1);
		battlefield.AddUnit(skeletonSwordsman);

		// The archers reuse the same path split as the swordsmen, so paths 2 and 0 each get one
		// swordsman with one archer behind it.
		skeletonArcher = new SkeletonArcher(battlefield);
		skeletonArcher.defaultState = UnitState.STANDING;
		skeletonArcher.state = UnitState.STANDING;
		skeletonArcher.SetInitialPositionInMetres(22.4f);
		skeletonArcher.path = 2;
		battlefield.AddUnit(skeletonArcher);

		skeletonArcher = new SkeletonArcher(battlefield);
		skeletonArcher.defaultState = UnitState.STANDING;
		skeletonArcher.state = UnitState.STANDING;
		skeletonArcher.SetInitialPositionInMetres(22.6f);
		skeletonArcher.path = 0;
		battlefield.AddUnit(skeletonArcher);
	}

}
