/*
 * Runs a Black Mage level with a reputation value of 690 and a starting difficulty of 54. Every 10
 * seconds of update time, a random help shout appears as a word particle at 24.8 m.
 */
using UnityEngine;

public class UnderSiegeLevel : Level {

	public const string ID = "Under_Siege";
	public const string NAME = "Under Siege";

	protected string[] _helpShouts = new string[] { "\"Help!\"", "\"Heeelllppp!!\"", "\"Help me!\"", "\"Save me!\"" };
	protected float _shoutCountdown = 10f;

	public UnderSiegeLevel() {
		id = ID;
		name = NAME;
		reputationValue = 690;
		startingGold = 10;
		villain = Units.VILLAIN_BLACK_MAGE;

		intro = "levels/under_siege";

		battlefield = new UnderSiegeBattlefield();

		DefaultCreepWaveSequence cws = new DefaultCreepWaveSequence(battlefield, 54);
		cws.AllowWave(0);
		cws.AllowWave(4);
		cws.AllowWave(10);
		cws.AllowWave(12);
		this.creepWaveSequence = cws;
		this.creepWaveSequenceTracker = new CreepWaveSequenceTracker(this.creepWaveSequence);
	}

	public override void Update(float seconds) {
		base.Update(seconds);

		_shoutCountdown -= seconds;
		if (_shoutCountdown < 0f) {
			// The integer Random.Range excludes the array length, so any of the four shouts can be
			// picked.
			_battlefield.AddWordParticle(_helpShouts[Random.Range(0, _helpShouts.Length)], 24.8f, 1f);
			// Adding 10 instead of resetting keeps the average gap at 10 s. At most one shout is
			// shown per update, even after a long frame.
			_shoutCountdown += 10f;
		}
	}

}
