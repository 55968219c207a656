/// <summary>
/// Sets up a Necromancer level with a reputation value of 100 and a starting difficulty of 5. It
/// uses the same wave ids and float arguments as the other Necromancer levels. Start adds a single
/// Mummy at 9 m.
/// </summary>
public class WaystationLevel : Level {

	public const string ID = "Waystation";
	public const string NAME = "Waystation";

	public WaystationLevel() {
		id = ID;
		name = NAME;
		reputationValue = 100;
		startingGold = 10;
		villain = Units.VILLAIN_NECROMANCER;

		intro = "levels/waystation";

		battlefield = new WaystationBattlefield();

		DefaultCreepWaveSequence cws = new DefaultCreepWaveSequence(battlefield, 5);
		cws.AllowWave(6, 5f);
		cws.AllowWave(4, 25f);
		cws.AllowWave(5, 15f);
		this.creepWaveSequence = cws;
		this.creepWaveSequenceTracker = new CreepWaveSequenceTracker(this.creepWaveSequence);
	}

	public override void Start() {
		base.Start();
		
		Mummy mummy = new Mummy(battlefield);
		mummy.SetInitialPositionInMetres(9f);
		battlefield.AddUnit(mummy);
	}

}
