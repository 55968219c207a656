/*
 * Draws a fire sprite and keeps emitting smoke puffs and sparks over it, each on its own
 * randomised countdown. The constructor builds the container at once. Update must then run every
 * frame, both to emit particles and to advance the two particle managers.
 */
using System;

public class CampfireDecoration : Decoration
{
	protected SmokeParticleManager _smokeManager;
	protected float _nextSmokeCountdown;
	protected FireSparkParticleManager _sparkManager;
	protected float _nextSparkCountdown;
	
	public CampfireDecoration(Battlefield battlefield = null) : base(battlefield)
	{
		BuildContainer();
	}
	
	public override void BuildContainer()
	{
		base.BuildContainer();
		
		// Added before the particle managers, so smoke and sparks draw over the fire.
		_container.AddChild(UIConstants.BattlefieldSprite("fire"));
		
		_smokeManager = new SmokeParticleManager();
		_container.AddChild(_smokeManager);

		_sparkManager = new FireSparkParticleManager();
		_container.AddChild(_sparkManager);
	}
	
	override public void Update(float seconds)
	{
		_nextSmokeCountdown -= seconds;
		// Both countdowns start at 0, so the first Update emits at once; later puffs follow
		// 0.4–0.8 s apart and leave from y 5, where FireDecoration uses y 0.
		if(_nextSmokeCountdown <= 0.0f)
		{
			// reset smoke countdown
			_nextSmokeCountdown = UnityEngine.Random.Range(0.4f, 0.8f);
			// smoke amount, x, y, base speed, base age, centre angle, angle spread
			_smokeManager.AddSmokePuff(1, 0.0f, 5, 20, 2, 30, 10);
		}
		
		_smokeManager.Update(seconds);
		
		
		_nextSparkCountdown -= seconds;
		// Sparks follow the same scheme at 0.3–0.6 s apart.
		if(_nextSparkCountdown <= 0.0f)
		{
			// reset spark countdown
			_nextSparkCountdown = UnityEngine.Random.Range(0.3f, 0.6f);
			
			_sparkManager.AddSpark(0, 5, 20, 5, 50);
		}
		
		_sparkManager.Update(seconds);
	}
}
