/// <summary>
/// An endless supply of creep waves, handed out in order to a CreepWaveSequenceTracker.
/// </summary>
public abstract class CreepWaveSequence {

	/// <summary>
	/// Makes the next wave, its units already built but not yet on the battlefield.
	/// </summary>
	public abstract CreepWave CreateNextWave();

}
