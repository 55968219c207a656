public class AwaitingDawnLevel : Level {

	public const string ID = "Awaiting_Dawn";
	public const string NAME = "Awaiting Dawn";
	/// <summary>
	/// Dawn comes when the battle has run as long as the battlefield's sky and glow tweens.
	/// </summary>
	public const float DAWN_TIME = 240f;

	public AwaitingDawnLevel() {
		id = ID;
		name = NAME;
		reputationValue = 790;
		startingGold = 10;
		villain = Units.VILLAIN_VAMPIRE;

		intro = "levels/awaiting_dawn";

		battlefield = new AwaitingDawnBattlefield();

		DefaultCreepWaveSequence cws = new DefaultCreepWaveSequence(battlefield, 42);
		cws.AllowWave(0);
		cws.AllowWave(2);
		cws.AllowWave(9);
		cws.AllowWave(11);
		this.creepWaveSequence = cws;
		this.creepWaveSequenceTracker = new CreepWaveSequenceTracker(this.creepWaveSequence);
	}

	public override void Update(float seconds) {
		base.Update(seconds);

		// From dawn on, each living vampire without a live sunlight effect gets a new one, so the
		// vampires burn 10 a second while they live, those that arrive after dawn too.
		if (UndeadInvasionBehaviour.INSTANCE.gameTime >= DAWN_TIME) {
			for (int i = 0; i < battlefield.unitList.Count; i++) {
				Unit unit = battlefield.unitList[i];
				if (unit is Vampire && !unit.isDead) {
					UnitEffect sunlight = unit.GetUnitEffect(UnitEffects.VAMPIRE_SUNLIGHT_EFFECT);
					if (sunlight == null || !sunlight.isAlive) {
						VampireSunlightEffect effect = new VampireSunlightEffect(unit);
						effect.damagePerTick = 10;
						effect.tickInterval = 1;
						effect.numberOfTicks = 1;
						unit.AddUnitEffect(effect);
					}
				}
			}
		}
	}

}
