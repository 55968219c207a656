/// <summary>
/// Runs a level against a giant skeleton villain. The villain starts promoted, 5 m from the right
/// edge, with a Rift unit 1 m from that edge. Victory needs both the villain and the Rift dead.
/// Start plays an ambient track and Stop ends it.
/// </summary>
public class RiftLevel : Level {

	public const string ID = "The_Rift";
	public const string NAME = "The Rift";

	protected Unit _rift;

	public RiftLevel() {
		id = ID;
		name = NAME;
		reputationValue = 410;
		startingGold = 10;
		villain = Units.VILLAIN_GIANT_SKELETON_SWORDSMAN;

		intro = "levels/rift";

		battlefield = new RiftBattlefield();

		DefaultCreepWaveSequence cws = new DefaultCreepWaveSequence(battlefield, 36);
		cws.AllowWave(0);
		cws.AllowWave(1);
		cws.AllowWave(9);
		this.creepWaveSequence = cws;
		this.creepWaveSequenceTracker = new CreepWaveSequenceTracker(this.creepWaveSequence);
	}

	public override void Start() {
		base.Start();
		// The villain is placed relative to the battlefield width, so its spot follows the edge on
		// any width.
		battlefield.villainUnit.SetPositionInMetres(battlefield.widthInMetres - 5f);
		battlefield.villainUnit.Promote(1);

		_rift = new Rift(battlefield);
		_rift.SetInitialPositionInMetres(battlefield.widthInMetres - 1f);
		battlefield.AddUnit(_rift);
		
		UndeadInvasionBehaviour.INSTANCE.StartMusic("sounds/tunnels_ambience", 1f);
	}

	public override void Stop() {
		UndeadInvasionBehaviour.INSTANCE.StopMusic();
	}

	public override bool IsPlayerVictorious() {
		// Killing the villain alone does not win the level. The Rift must also be dead.
		return (battlefield.villainUnit.isDead && _rift.isDead);
	}

	public override float GetWinScrollX() {
		// On a win the camera goes to the Rift.
		return _rift.positionInMetres.x;
	}

}
