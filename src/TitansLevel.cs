/// <summary>
/// Sets up a Black Mage level with a reputation value of 650 and a starting difficulty of 50. It
/// allows wave ids 11, 10, 4 and 12. Start adds Hendrik on path 3 at -2 m, behind the zero point.
/// It also adds a giant black knight on the same path at 12 m.
/// </summary>
public class TitansLevel : Level {

	public const string ID = "Titans";
	public const string NAME = "Titans";

	protected Hendrik _hendrik;
	protected GiantBlackKnight _giantBlackKnight;

	public TitansLevel() {
		id = ID;
		name = NAME;
		reputationValue = 650;
		startingGold = 10;
		villain = Units.VILLAIN_BLACK_MAGE;

		intro = "levels/titans";

		battlefield = new TitansBattlefield();

		DefaultCreepWaveSequence cws = new DefaultCreepWaveSequence(battlefield, 50);
		cws.AllowWave(11);
		cws.AllowWave(10);
		cws.AllowWave(4);
		cws.AllowWave(12);
		this.creepWaveSequence = cws;
		this.creepWaveSequenceTracker = new CreepWaveSequenceTracker(this.creepWaveSequence);
	}

	public override void Start() {
		base.Start();

		_hendrik = new Hendrik(battlefield);
		_hendrik.path = 3;
		_hendrik.SetInitialPositionInMetres(-2f);
		battlefield.AddUnit(_hendrik);

		_giantBlackKnight = new GiantBlackKnight(battlefield);
		// Both the current position and the initial position are set to 12 m.
		_giantBlackKnight.SetPositionInMetres(12f);
		_giantBlackKnight.path = 3;
		_giantBlackKnight.SetInitialPositionInMetres(12f);
		battlefield.AddUnit(_giantBlackKnight);
	}

}
