/*
 * Runs a Black Knight level with falling snow drawn on an overlay. A countdown adds one snowflake
 * per 0.2 seconds. The snow manager's wind and motion advance on every update, and Start and Stop
 * control a wind ambience track.
 */
using UnityEngine;

public class SnowValleyLevel : Level {

	public const string ID = "Snow_Valley";
	public const string NAME = "Snow Pass";

	protected SnowManager _snowManager;
	protected float _snowCountdown;

	public SnowValleyLevel() {
		id = ID;
		name = NAME;
		reputationValue = 60;
		startingGold = 10;
		villain = Units.VILLAIN_BLACK_KNIGHT;

		intro = "levels/snow_valley";

		battlefield = new SnowValleyBattlefield();

		DefaultCreepWaveSequence cws = new DefaultCreepWaveSequence(battlefield, 14);
		cws.AllowWave(0);
		cws.AllowWave(3);
		cws.AllowWave(2);
		cws.AllowWave(4);
		cws.AllowWave(1);
		this.creepWaveSequence = cws;
		this.creepWaveSequenceTracker = new CreepWaveSequenceTracker(this.creepWaveSequence);
		
		_overlayContainer = new FContainer();
		_snowManager = new SnowManager();
		_overlayContainer.AddChild(_snowManager);
	}

	public override void Start() {
		base.Start();
		
		UndeadInvasionBehaviour.INSTANCE.StartMusic("sounds/cold_stormy_wind", 1f);
	}

	public override void Stop() {
		UndeadInvasionBehaviour.INSTANCE.StopMusic();
	}

	public override void Update(float seconds) {
		base.Update(seconds);
		// The countdown starts at 0, so the first update always adds at least one flake.
		_snowCountdown -= seconds;
		// The while loop catches up after long frames. Example: from 0, a 0.5 s frame goes -0.5 to
		// -0.3 to -0.1 to 0.1, which adds three flakes and carries the 0.1 s remainder over.
		while (_snowCountdown < 0f) {
			_snowCountdown += 0.2f;
			_snowManager.AddSnowflake(10f);
		}
		_snowManager.AlterWind(seconds);
		_snowManager.Update(seconds);
	}

}
