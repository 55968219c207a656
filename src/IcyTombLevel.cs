/*
 * Builds the Icy Tomb level and adds a timed iceball volley. Start arms a countdown, and each
 * Update subtracts the elapsed seconds from it. Whenever the countdown drops below zero, one
 * TowerIceballProjectile is fired at every live, attackable GOOD unit. The projectiles come from a
 * DummyIceballShooter, an invisible EVIL unit that is moved off the right edge before each shot.
 */
using System;

public class IcyTombLevel : Level
{
	public const string ID = "Icy_Tomb";
	public const string NAME = "Icy Tomb";
	
	protected float _iceballCountdown = 0;
	/// <summary>
	/// Seconds between volleys. Start loads this into the countdown, so the first volley comes 12
	/// seconds after Start.
	/// </summary>
	protected float _iceballPeriod = 12.0f;
	
	private DummyIceballShooter _iceballShooter;
	
	public IcyTombLevel()
	{
		id = ID;
		name = NAME;
		reputationValue = 940;
		startingGold = 10;
		
		villain = Units.VILLAIN_TOMB_WALKER;

		intro = "levels/icy_tomb";

		battlefield = new IcyTombBattlefield();
		
		DefaultCreepWaveSequence waveSequence = new DefaultCreepWaveSequence(battlefield, 46);
		
		waveSequence.AllowWave(13);
		waveSequence.AllowWave(5);
		
		this.creepWaveSequence = waveSequence;
		
		creepWaveSequenceTracker = new CreepWaveSequenceTracker(creepWaveSequence);
		
		_overlayContainer = new FContainer();
		
		FSprite overlay = new FSprite("darkness");
		overlay.scaleX = 512.0f;
		_overlayContainer.AddChild(overlay);
		
		_iceballShooter = new DummyIceballShooter(battlefield);
	}
	
	override public void Start()
	{
		base.Start();
		_iceballCountdown = _iceballPeriod;
		UndeadInvasionBehaviour.INSTANCE.StartMusic("sounds/dark_corridors_ambience", 1.0f);
	}
	
	override public void Stop()
	{
		UndeadInvasionBehaviour.INSTANCE.StopMusic();
	}

	override public void Update(float seconds)
	{
		_iceballCountdown -= seconds;
		
		// This is a while, not an if, so one long frame can fire several volleys. For example, a
		// countdown of 1 with seconds 25 gives -24, then -12, then 0: two volleys, stopping at
		// exactly 0 because the test is strictly below zero.
		while(_iceballCountdown < 0)
		{
			_iceballCountdown += _iceballPeriod;
			
			for(int i=0; i<battlefield.unitList.Count; i++)
			{
				if(!(battlefield.unitList[i].isDead || !battlefield.unitList[i].isAttackable || battlefield.unitList[i].side != UnitAllegiance.GOOD))
				{
					// The shooter's spot is re-rolled for each target: 6 to 11 metres past the
					// battlefield width, and -4 to -1 metres vertically.
					_iceballShooter.SetPositionInMetres(battlefield.widthInMetres + UnityEngine.Random.Range(6, 11.0f), UnityEngine.Random.Range(-4, -1.0f));
					TowerIceballProjectile projectile = new TowerIceballProjectile(battlefield, _iceballShooter, battlefield.unitList[i]);
					battlefield.AddProjectile(projectile);
					
				}
			}
		}
		
		base.Update(seconds);
	}
	
}

class DummyIceballShooter : ProjectileUnit
{
    public DummyIceballShooter(Battlefield battlefield) : base(battlefield)
    {
    }

	/// <summary>
	/// Damage 6 is set on the shooter that is handed to each projectile. The empty overrides give
	/// the shooter no container, effects or projectiles of its own.
	/// </summary>
	protected override void Init()
    {
		side = UnitAllegiance.EVIL;
        damage = 6;
    }

    protected override void BuildContainer()
    {
    }

	public override Projectile CreateProjectile()
	{
		return null;
	}

	public override void DoShootProjectileEffects()
	{
	}
    
    protected override void SetUpAnimationForNewState(UnitState newState)
    {
    }
}
