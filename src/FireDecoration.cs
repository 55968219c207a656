/*
 * Emits smoke puffs and sparks with no sprite of its own, each on a randomised countdown. It
 * follows CampfireDecoration's scheme, but puffs leave from y 0 instead of 5 and the spark
 * arguments differ. The constructor builds the container, and Update must run every frame to emit
 * particles and advance both managers.
 */
using System;

public class FireDecoration : Decoration
{
	
	protected SmokeParticleManager _smokeManager;
	protected float _nextSmokeCountdown;
	protected FireSparkParticleManager _sparkManager;
	protected float _nextSparkCountdown;
	
	
	public FireDecoration (Battlefield battlefield = null) : base(battlefield)
	{
		BuildContainer();
	}


	override public void BuildContainer()
	{
		base.BuildContainer();
		
		_smokeManager = new SmokeParticleManager();
		_container.AddChild(_smokeManager);

		_sparkManager = new FireSparkParticleManager();
		_container.AddChild(_sparkManager);
	}
	
	override public void Update(float seconds)
	{
		_nextSmokeCountdown -= seconds;
		// Starts at 0, so the first Update emits; after that, puffs come 0.4–0.8 s apart.
		if(_nextSmokeCountdown <= 0.0f)
		{
			// reset smoke countdown
			_nextSmokeCountdown = UnityEngine.Random.Range(0.4f, 0.8f);
			// smoke amount, x, y, base speed, base age, centre angle, angle spread
			_smokeManager.AddSmokePuff(1, 0.0f, 0, 20, 2, 30, 10);
		}
		
		_smokeManager.Update(seconds);
		
		
		_nextSparkCountdown -= seconds;
		// Sparks come 0.3–0.6 s apart, the first on the first Update.
		if(_nextSparkCountdown <= 0.0f)
		{
			// reset spark countdown
			_nextSparkCountdown = UnityEngine.Random.Range(0.3f, 0.6f);
			
			_sparkManager.AddSpark(0, 0, 10, 10, 50);
		}
		
		_sparkManager.Update(seconds);
	}
}
