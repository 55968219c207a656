/*
 * Runs a level that is won by reaching 200 evil casualties. It has no villain. Waves come from a
 * fear-adding sequence and are released one wave at a time. An overlay label shows the kill
 * progress and is rewritten only when the casualty count changes.
 */
using UnityEngine;

public class RoutLevel : OneWaveAtATimeLevel {

	public const string ID = "The_Rout";
	public const string NAME = "The Rout";
	public const int WIN_KILLS = 200;

	private int _killCount;
	private FLabel _killsLabel;

	public RoutLevel() {
		id = ID;
		name = NAME;
		reputationValue = 450;
		startingGold = 10;
		villain = Units.VILLAIN_NONE;

		intro = "levels/rout";

		battlefield = new RoutBattlefield();

		RoutedCreepWaveSequence cws = new RoutedCreepWaveSequence(battlefield, 24);
		// Every allowed wave id is given 0 as its second argument.
		cws.AllowWave(4, 0);
		cws.AllowWave(7, 0);
		cws.AllowWave(0, 0);
		cws.AllowWave(5, 0);
		this.creepWaveSequence = cws;
		// The one-at-a-time tracker fits the OneWaveAtATimeLevel base update.
		this.creepWaveSequenceTracker = new OneWaveAtATimeCreepWaveSequenceTracker(this.creepWaveSequence);

		// Kill Count
		_overlayContainer = new FContainer();
		_killsLabel = UIConstants.LargeLabel(string.Empty);
		_killsLabel.y = 100;
		_overlayContainer.AddChild(_killsLabel);
		
		// Starting at -1 means the first update always differs from the casualty count, so the
		// label is written right away, for example as "0/200".
		_killCount = -1;
	}

	public override bool IsPlayerVictorious() {
		return battlefield.evilCasualtyCount >= WIN_KILLS;
	}

	public override void Update(float seconds) {
		base.Update(seconds);

		// Comparing before writing skips updating the label text on frames with no new kills.
		if (_killCount != _battlefield.evilCasualtyCount) {
			_killCount = _battlefield.evilCasualtyCount;
			_killsLabel.UpdateText(_killCount + "/" + WIN_KILLS);
		}
	}

}
