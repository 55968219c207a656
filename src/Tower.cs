/*
 * Base for defensive towers. It owns the list of guards and a container of three stacked layers:
 * background, guards and parapets, added in that order so parapets sit over guards. Subclasses put
 * their art in the layers and choose where guards go in AddGuard. Setting xPositionInMetres shifts
 * the guard layer left by the tower's x in pixels. By default a tower holds one guard and its
 * entrance is at its x.
 */
using System.Collections.Generic;

public abstract class Tower
{
	protected Battlefield _battlefield;
	protected float _xPositionInMetres;
	protected float _entranceXPositionInMetres;
	protected List<Unit> _guardList;
	
	protected FContainer _container;
	protected FContainer _backgroundLayer;
	protected FContainer _guardLayer;
	protected FContainer _parapetLayer;
	
	public Tower()
	{
		_guardList = new List<Unit>();
		
		_container = new FContainer();

		_backgroundLayer = new FContainer();
		_guardLayer = new FContainer();
		_parapetLayer = new FContainer();
		
		_container.AddChild( _backgroundLayer );
		_container.AddChild( _guardLayer );
		_container.AddChild( _parapetLayer );
	}
	
	public Battlefield battlefield
	{
		get
		{
			return _battlefield;
		}
		set
		{
			_battlefield = value;
		}
	}
	
	
	public virtual float xPositionInMetres
	{
		set
		{
			_xPositionInMetres = value;
			_entranceXPositionInMetres = value; // the door is at x position 0
			// For example, a tower at 5 m moves the guard layer 5 tiles' worth of pixels to the
			// left.
			_guardLayer.x = -_xPositionInMetres * Futile.pixelsPerTileOnRetinaDisplay;
		}
		get
		{
			return _xPositionInMetres;
		}
	}
	
	public virtual float entranceXPositionInMetres
	{
		set
		{
			_entranceXPositionInMetres = value;
		}
		
		get
		{
			return _entranceXPositionInMetres;
		}
	}
	
	
	public FContainer container
	{
		get
		{
			return _container;
		}
	}
	
	public virtual int GetAvailableGuardPositionCount()
	{
		// One spot by default; Stronghold returns 3 minus its count instead.
		return 1 - _guardList.Count;
	}
	
	abstract public bool AddGuard( TowerGuardUnit guard );
	
	public bool isGuarded
	{
		get
		{
			// True once any guard has been added.
			return _guardList.Count>0;
		}
	}
}
