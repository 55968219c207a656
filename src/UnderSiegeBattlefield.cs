/// <summary>
/// Builds the siege level: thirteen tiles with no path images, a square tower at 5 m, two switches
/// each wired to its own spike trap, and a row of static and animated decorations. Most x positions
/// are written as a fraction times 5; for example, 4.96*5f puts the king at 24.8 m.
/// </summary>
public class UnderSiegeBattlefield : Battlefield
{
	public UnderSiegeBattlefield()
	{
		AddTile( "bg_grass", "bg_city_1", null );
		AddTile( "bg_grey_paving", "bg_city_2", null );
		AddTile( "bg_grey_paving",null, null );
		AddTile( "bg_grey_paving",null, null );

		AddTile( "bg_grey_paving", "bg_house_1", null );
		AddTile( "bg_grey_paving", "bg_house_2", null );
		AddTile( "bg_grey_paving",null, null );
		
		AddTile( "bg_grey_paving", "bg_pub_1", null );
		AddTile( "bg_grey_paving", "bg_pub_2", null );
		AddTile( "bg_grey_paving",null, null );
		AddTile( "bg_grey_paving",null, null );
		AddTile( "bg_grey_paving",null, null );
		

		AddTile( "bg_grey_paving","bg_palace", null );
		
		Tower tower = new SquareTower();
		tower.xPositionInMetres = 5;
		AddTower ( tower );
		
		TappableSwitch switchTappable = new TappableSwitch(this, true); // activates spikes
		// First switch at 6.4 m, y 2.2, wired below to the trap at 6.5 m, y 3.5.
		switchTappable.SetPositionInMetres(5*1.28f, 2.2f);
		AddTappable (switchTappable);
		
		WideSpikeTrapTappable wideSpikeTrapTappable;
		wideSpikeTrapTappable = new WideSpikeTrapTappable(this);
		wideSpikeTrapTappable.SetPositionInMetres (5*1.3f, 3.5f);
		wideSpikeTrapTappable.isEnabled = true;
		AddTappable (wideSpikeTrapTappable);
		// Must be set before both variables are reused for the second pair, or this switch would
		// be wired to the second trap.
		switchTappable.target = wideSpikeTrapTappable;
		
		switchTappable = new TappableSwitch(this, true); // activates spikes
		// Second pair: switch at 7.6 m, trap at 9 m.
		switchTappable.SetPositionInMetres(5*1.52f, 2.2f);
		AddTappable (switchTappable);
		
		wideSpikeTrapTappable = new WideSpikeTrapTappable(this);
		wideSpikeTrapTappable.SetPositionInMetres (5*1.8f, 3.5f);
		wideSpikeTrapTappable.isEnabled = true;
		AddTappable (wideSpikeTrapTappable);
		
		switchTappable.target = wideSpikeTrapTappable;

		// AddDecoration takes either an image name or a ready-built Decoration, as the fountain
		// and fire lines below show.
		AddDecoration("king", 4.96f*5f, 1.2f);

		// Wagon at 2.6 m with the corn at 2.7 m and 0.3 m lower, the same pairing
		// TitansBattlefield uses at 22.6 and 22.7 m.
		AddDecoration("decoration_wagon", 0.52f*5f, 0.6f);
		AddDecoration("decoration_corn_2", 0.54f*5f, 0.3f);

		AddDecoration("decoration_breaking_barrel_7", 0.68f*5f, 2f);
		AddDecoration("decoration_barrel_weapons", 1.24f*5f, 1f);
		AddDecoration("decoration_sacks", 2.36f*5f, 0.8f);
		// Fountain at 13 m, y 1.8; it and the two fires are the only decorations here that animate
		// or emit particles.
		AddDecoration(new FountainDecoration(this), 2.6f*5f, 1.8f);
		AddDecoration("decoration_opening_barrel_8", 3.36f*5f, 2.3f);
		
		AddDecoration("decoration_ruins", 4.04f*5f, 0.9f);
		// Two fires side by side over the ruins at 19.2 and 18.9 metres.
		AddDecoration(new FireDecoration(this), 3.84f*5f, 1.4f);
		AddDecoration(new FireDecoration(this), 3.78f*5f, 1.2f);
		
		// Dead guard at 23 m.
		AddDecoration("decoration_dead_guard_1", 4.6f*5f, 2f);
	}
}
