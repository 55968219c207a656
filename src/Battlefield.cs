/*
 * Runs one side-scrolling battle: it lays tiles out left to right, places towers, decorations and
 * tappables, owns the units and projectiles, and advances them in Update once per frame. Positions
 * are kept in metres and turned into pixels at 64 per metre, with y taken as (2.5 - y) * 64. Draw
 * order follows the order in which child containers are added: scenery layers first, then seven
 * layers for each of four paths, then an overlay. The class also tracks gold, evil unit weight and
 * casualty counts, and it pans the view by moving its own x.
 */
using System.Collections.Generic;
using UnityEngine;

public class Battlefield : SizedFContainer {
	/// <summary>
	/// This is the gold per second before any tax collectors; Update adds seconds times the rate to
	/// a fractional pool.
	/// </summary>
	public const float DEFAULT_GOLD_GENERATION_RATE = 0.5f;
	
	/// <summary>
	/// These constants index the second dimension of _unitAndProjectileLayers. Within a path, later
	/// layers draw on top, so dead units sit below living ones and projectiles sit above everything
	/// on that path.
	/// </summary>
	protected const int PATH_LAYER_EVIL_UNITS_DEAD = 0;
	protected const int PATH_LAYER_GOOD_UNITS_DEAD = 1;
	protected const int PATH_LAYER_EVIL_UNITS_ALIVE = 2;
	protected const int PATH_LAYER_EVIL_BLOOD = 3; // evil blood must be under good units!
	protected const int PATH_LAYER_GOOD_UNITS_ALIVE = 4;
	protected const int PATH_LAYER_GOOD_BLOOD = 5;
	protected const int PATH_LAYER_PROJECTILES = 6;

	protected float _widthInMetres;
	protected Unit _heroUnit;
	protected Unit _villainUnit;
	protected ActionButtonBar _actionButtonBar;
	protected List<Unit> _unitList;
	protected List<Projectile> _projectileList;
	protected List<Tower> _towerList;
	protected List<Decoration> _decorationList;
	protected List<Tappable> _tappableList;

	protected FContainer _backgroundLayer;
	protected FContainer _tileLayer;
	protected FContainer _pathLayer;
	protected FContainer _decorationLayer;
	protected FContainer _towerLayer;
	protected FContainer _tappableLayer;
	/// <summary>
	/// The array is indexed [path, layer type] and holds 4 paths by 7 layer types, so a unit's path
	/// must be 0 to 3.
	/// </summary>
	protected FContainer[,] _unitAndProjectileLayers;
	protected FContainer _overlayLayer;
	
	protected BloodParticleManager[] _evilBloodParticleManagers;
	protected BloodParticleManager[] _goodBloodParticleManagers;
	
	protected UndeadInvasionWordParticleManager _wordParticleManager;
	
	protected CreepWaveSequence _creepWaveSequence;
	
	protected int _gold;
	protected float _goldGenerationRate;
	/// <summary>
	/// Holds the part of a gold piece not yet paid out; Update turns it into whole gold.
	/// </summary>
	protected float _generatedGold;
	
	/// <summary>
	/// Counts the summed weight of live evil units, not heads. AddUnit raises it, and it falls when
	/// evil units die or leave past the left edge.
	/// </summary>
	protected int _evilUnitCount;
	protected int _evilCasualtyCount;
	protected int _goodCasualtyCount;
	
	protected float _currentViewPositionInMetres;
	protected GoTween _scrollTween;

	public Battlefield() : base() {
		_widthInMetres = 0;
		_unitList = new List<Unit>();
		_projectileList = new List<Projectile>();
		_towerList = new List<Tower>();
		_decorationList = new List<Decoration>();
		_tappableList = new List<Tappable>();
		_backgroundLayer = new FContainer();
		_tileLayer = new FContainer();
		_pathLayer = new FContainer();
		_decorationLayer = new FContainer();
		_towerLayer = new FContainer();
		_tappableLayer = new FContainer();
		_unitAndProjectileLayers = new FContainer[4,7];
		for(int path = 0; path <= 3; path++) {
			for(int layerType=0; layerType < 7; layerType++) {
				_unitAndProjectileLayers[path,layerType] = new FContainer();
			}
		}
		_overlayLayer = new FContainer();
	
		// The order of these AddChild calls is the draw order: background at the bottom and the
		// overlay last, on top.
		AddChild(_backgroundLayer);
		AddChild(_tileLayer);
		AddChild(_pathLayer);
		AddChild(_decorationLayer);
		AddChild(_towerLayer);
		AddChild(_tappableLayer);
		// All seven of path 0's layers are added before path 1's, so every unit on a higher path
		// draws over every unit on a lower one.
		for(int path = 0; path <= 3; path++) {
			for(int layerType=0; layerType < 7; layerType++) {
				AddChild(_unitAndProjectileLayers[path,layerType]);
			}
		}
		AddChild(_overlayLayer);
		
		_evilBloodParticleManagers = new BloodParticleManager[4];
		_goodBloodParticleManagers = new BloodParticleManager[4];
		for(int path = 0; path <= 3; path++) {
			_evilBloodParticleManagers[path] = new BloodParticleManager();
			// Each path gets its own evil and good blood emitter, put inside that path's blood
			// layer so the blood draws between the matching unit layers.
			_unitAndProjectileLayers[path, PATH_LAYER_EVIL_BLOOD].AddChild(_evilBloodParticleManagers[path]);
			_goodBloodParticleManagers[path] = new BloodParticleManager();
			_unitAndProjectileLayers[path, PATH_LAYER_GOOD_BLOOD].AddChild(_goodBloodParticleManagers[path]);
		}
		
		_wordParticleManager = new UndeadInvasionWordParticleManager();
		_overlayLayer.AddChild(_wordParticleManager);
		
		_gold = 0;
		_goldGenerationRate = DEFAULT_GOLD_GENERATION_RATE;
		_generatedGold = 0;
		
		_evilUnitCount = 0;
		_evilCasualtyCount = 0;
		_goodCasualtyCount = 0;
	}
	
	public void AddTile(string backgroundElementName, string tileElementName, string pathElementName) {
		// Every tile is 2 m (128 px) wide, and the width grows first, so x is the new tile's
		// centre. The first tile gives width 2 and x = 64 px; the second gives width 4 and x = 192
		// px.
		_widthInMetres += 2;
		float x = (widthInMetres - 1) * 64;
		if (backgroundElementName != null) {
			FSprite backgroundSprite = UIConstants.BattlefieldSprite(backgroundElementName);
			// Only source widths of 128, 64 and 32 px are handled. Narrower backgrounds are
			// repeated 2 or 4 times, each copy centred in its slice; with x = 64 and width 32, the
			// copies land at 16, 48, 80 and 112 px.
			int width = (int)backgroundSprite.element.sourceSize.x;
			if (width == 128) {
				backgroundSprite.x = x;
				_backgroundLayer.AddChild(backgroundSprite);
			} else if (width == 64) {
				backgroundSprite.x = x-32;
				_backgroundLayer.AddChild(backgroundSprite);
				backgroundSprite = UIConstants.BattlefieldSprite(backgroundElementName);
				backgroundSprite.x = x+32;
				_backgroundLayer.AddChild(backgroundSprite);
			} else if (width == 32) {
				backgroundSprite.x = x-48;
				_backgroundLayer.AddChild(backgroundSprite);
				backgroundSprite = UIConstants.BattlefieldSprite(backgroundElementName);
				backgroundSprite.x = x-16;
				_backgroundLayer.AddChild(backgroundSprite);
				backgroundSprite = UIConstants.BattlefieldSprite(backgroundElementName);
				backgroundSprite.x = x+16;
				_backgroundLayer.AddChild(backgroundSprite);
				backgroundSprite = UIConstants.BattlefieldSprite(backgroundElementName);
				backgroundSprite.x = x+48;
				_backgroundLayer.AddChild(backgroundSprite);
			}
		}
		// Tile and path sprites are centred on x without tiling; a null name leaves that layer
		// empty for this tile.
		if (tileElementName != null) {
			FSprite tileSprite = UIConstants.BattlefieldSprite(tileElementName);
			tileSprite.x = x;
			_tileLayer.AddChild(tileSprite);
		}
		if (pathElementName != null) {
			FSprite pathSprite = UIConstants.BattlefieldSprite(pathElementName);
			pathSprite.x = x;
			_pathLayer.AddChild(pathSprite);
		}
	}
	
	public void AddDecoration(string elementName, float x, float y) {
		// This overload builds the decoration with a null second argument; the other overload
		// takes a decoration the caller has already built.
		Decoration decoration = new FSpriteDecoration(elementName, null);
		decoration.container.x = x*64;
		// Pixel y is (2.5 - y) * 64, so y 2.5 gives 0 and y 1.8 gives 44.8 px.
		decoration.container.y = (2.5f-y)*64;
		_decorationLayer.AddChild(decoration.container);
		// Once listed, the decoration gets its Update call every frame from Battlefield.Update.
		_decorationList.Add(decoration);
	}
	
	public void AddDecoration(Decoration decoration, float x, float y) {
		decoration.container.x = x*64;
		decoration.container.y = (2.5f-y)*64;
		_decorationLayer.AddChild(decoration.container);
		_decorationList.Add(decoration);
	}
	
	public void AddTappable(Tappable tappable) {
		// The tappable's stored position is read only once, so SetPositionInMetres must come
		// before this call.
		tappable.container.x = tappable.positionInMetres.x*64;
		tappable.container.y = (2.5f-tappable.positionInMetres.y)*64;
		_tappableLayer.AddChild(tappable.container);
		_tappableList.Add(tappable);
	}
	
	public void AddTower(Tower tower) {
		// Only the tower's x is set from metres; the back-reference is assigned before the tower
		// joins the list.
		tower.battlefield = this;
		tower.container.x = tower.xPositionInMetres*64;
		_towerLayer.AddChild(tower.container);
		_towerList.Add(tower);
	}
	
	public void AddTaxCollector() {
		// Each call adds 0.25 gold per second; the default 0.5 plus two collectors gives 1.0.
		_goldGenerationRate += 0.25f;
	}
	
	public override float GetWidth() {
		return widthInMetres * 64;
	}
	
	public override float GetHeight() {
		return 320;
	}
	
	public float widthInMetres {
		get { return _widthInMetres; }
	}

	/// <summary>
	/// Runs one frame in a fixed order. Units move, then units past either edge or in state GONE
	/// are dropped. Projectiles move and GONE ones are dropped. Free guards enter towers,
	/// containers follow the new positions, gold accrues, and then decorations, tappables and
	/// particles tick. After each RemoveAt the loops step i back, so the element that slid into
	/// slot i is not skipped.
	/// </summary>
	public void Update(float seconds) {
		for(int i=0; i<_unitList.Count; i++) {
			_unitList[i].Update(seconds);
		}
		for (int i=0; i<_unitList.Count; i++) {
			if (_unitList[i].side == UnitAllegiance.GOOD) {
				// A good unit is dropped once it is more than 1 m past the right end. The continue
				// is needed because slot i now holds a different unit, or none.
				if (_unitList[i].positionInMetres.x > widthInMetres+1) {
					_unitList[i].container.RemoveFromContainer();
					_unitList.RemoveAt(i);
					i--;
					continue;
				}
			}
			if (_unitList[i].side == UnitAllegiance.EVIL) {
				// An evil unit more than 1 m left of the start is dropped and its weight leaves
				// _evilUnitCount, but it is not counted as a casualty.
				if (_unitList[i].positionInMetres.x < -1) {
					_unitList[i].container.RemoveFromContainer();
					_evilUnitCount -= _unitList[i].weight;
					_unitList.RemoveAt(i);
					i--;
				}
			}
		}
		for(int i=0; i<_unitList.Count; i++) {
			if (_unitList[i].state == UnitState.GONE) {
				_unitList[i].container.RemoveFromContainer();
				_unitList.RemoveAt(i);
				i--;
			}
		}
		
		for(int i=0; i<_projectileList.Count; i++) {
			_projectileList[i].Update(seconds);
		}
		for(int i=0; i<_projectileList.Count; i++) {
			if (_projectileList[i].state == ProjectileState.GONE) {
				// Finished projectiles are dropped from the list here; their containers were
				// already removed from the display when they were set to GONE.
				_projectileList.RemoveAt(i);
				i--;
			}
		}
		
		// A guard that is alive and outside any tower enters the first tower in list order that
		// has a free slot and an entrance at or behind it. With entrances at 3 m and 15 m and a
		// guard at 4 m, the guard joins the 3 m tower if that tower has room.
		for(int i=0; i<_unitList.Count; i++) {
			if (_unitList[i] is TowerGuardUnit) {
				TowerGuardUnit towerGuardUnit = (TowerGuardUnit)_unitList[i];
				if (!towerGuardUnit.isInTower && !towerGuardUnit.isDead) {
					for (int j=0; j<_towerList.Count; j++) {
						if (_towerList[j].GetAvailableGuardPositionCount() > 0) {
							if (_towerList[j].entranceXPositionInMetres <= _unitList[i].positionInMetres.x) {
								towerGuardUnit.EnterTower(_towerList[j]);
								_towerList[j].AddGuard(towerGuardUnit);
								break;
							}
						}
					}
				}
			}
		}
		
		// Containers are moved after all movement and removals, so drawing shows this frame's
		// positions.
		for(int i=0; i<_unitList.Count; i++) {
			_unitList[i].container.x = _unitList[i].positionInMetres.x*64;
			_unitList[i].container.y = (2.5f-_unitList[i].positionInMetres.y)*64;
		}
		for(int i=0; i<_projectileList.Count; i++) {
			// A projectile that has hit its target keeps its last container position.
			if (_projectileList[i].state != ProjectileState.HIT_TARGET) {
				_projectileList[i].container.x = _projectileList[i].positionInMetres.x*64;
				_projectileList[i].container.y = (2.5f-_projectileList[i].positionInMetres.y)*64;
			}
		}
		
		_generatedGold += seconds * _goldGenerationRate;
		// Whole gold is paid out only once the pool exceeds 1. At rate 0.5, three seconds give
		// 1.5, so gold rises by 1 and 0.5 carries over.
		while (_generatedGold > 1) {
			_gold++;
			_generatedGold--;
		}
		for(int i=0; i<_decorationList.Count; i++) {
			_decorationList[i].Update(seconds);
		}
		
		for(int i=0; i<_tappableList.Count; i++) {
			_tappableList[i].Update(seconds);
		}
		
		for(int path = 0; path <= 3; path++) {
			_evilBloodParticleManagers[path].Update(seconds);
			_goodBloodParticleManagers[path].Update(seconds);
		}
		
		_wordParticleManager.Update(seconds);
	}
	
	public void AddUnit(Unit unit) {
		_unitList.Add(unit);
		int layerType;
		// Neutral units share the evil alive layer, but unlike evil units they add nothing to
		// _evilUnitCount.
		if (unit.side == UnitAllegiance.EVIL || unit.side == UnitAllegiance.NEUTRAL) {
			layerType = PATH_LAYER_EVIL_UNITS_ALIVE;
		} else {
			layerType = PATH_LAYER_GOOD_UNITS_ALIVE;
		}
		// evil units and good units both might be on same path (different side)
		_unitAndProjectileLayers[unit.path, layerType].AddChild(unit.container);
		// Placing the container now shows the unit at its start position before the next Update.
		unit.container.x = unit.positionInMetres.x * 64;
		unit.container.y = (2.5f-unit.positionInMetres.y)*64;
		if (unit.side == UnitAllegiance.EVIL) {
			_evilUnitCount += unit.weight;
		}
	}
	
	public void AddProjectile(Projectile projectile) {
		_projectileList.Add(projectile);
		// The projectile's container gets its first position in the next Update.
		_unitAndProjectileLayers[projectile.path, PATH_LAYER_PROJECTILES].AddChild(projectile.container);
	}
	
	public Unit heroUnit {
		get {
			return _heroUnit;
		}
		
		set {
			_heroUnit = value;
			// Inserting at index 0 makes the hero update before the other units. This setter sets
			// no container position and changes no counts.
			_unitList.Insert(0,_heroUnit);
			_unitAndProjectileLayers[_heroUnit.path, PATH_LAYER_GOOD_UNITS_ALIVE].AddChild(_heroUnit.container);
		}
	}
	
	public Unit villainUnit {
		get {
			return _villainUnit;
		}
		
		set {
			_villainUnit = value;
			// Set after the hero, the villain takes index 0 ahead of it; the villain adds nothing
			// to _evilUnitCount.
			_unitList.Insert(0,_villainUnit);
			_unitAndProjectileLayers[_villainUnit.path, PATH_LAYER_EVIL_UNITS_ALIVE].AddChild(_villainUnit.container);
		}
	}
	
	public List<Unit> unitList {
		// This returns the live list, so any change a caller makes acts on the battle directly.
		get { return _unitList; }
	}
	
	public List<Tower> towerList {
		get { return _towerList; }
	}
	
	public int gold {
		get { 
			return _gold; 
		}
		
		set {
			_gold = value;
		}
	}
	
	public float goldGenerationRate {
		get { return _goldGenerationRate; }
		
		set { _goldGenerationRate = value; }
	}
	
	public int evilUnitCount {
		get { return _evilUnitCount; }
	}
	
	/// <summary>
	/// Counts the loss and moves the unit's container to the dead layer of its path, so the body
	/// draws beneath living units. The unit stays in _unitList; Update removes it once its state is
	/// GONE.
	/// </summary>
	public void UnitDied(Unit unit) {
		if (unit.side == UnitAllegiance.GOOD) {
			_goodCasualtyCount++;
		} else if (unit.side == UnitAllegiance.EVIL) {
			_evilCasualtyCount++;
			_evilUnitCount -= unit.weight;
			if (_evilUnitCount < 0) {
				_evilUnitCount = 0;
			}
		}
		unit.container.RemoveFromContainer();
		if (unit.side == UnitAllegiance.GOOD) {
			_unitAndProjectileLayers[unit.path, PATH_LAYER_GOOD_UNITS_DEAD].AddChild(unit.container);
		} else {
			_unitAndProjectileLayers[unit.path, PATH_LAYER_EVIL_UNITS_DEAD].AddChild(unit.container);
		}
	}
	
	public int goodCasualtyCount {
		get { return _goodCasualtyCount; }
	}
	
	public int evilCasualtyCount {
		get { return _evilCasualtyCount; }
	}
	
	public void PlaySoundAt(string sound, float xMetres, float volumeFactor=1) {
		// Capping volumeFactor at 1 keeps the result at or below 1, since the distance weight is
		// at least 1.
		if (volumeFactor > 1) {
			volumeFactor = 1;
		}
		// Volume falls with the distance d from the view position as volumeFactor / (1 + 0.1 d)^2.
		// At 10 m the weight is 2, so the volume is a quarter of volumeFactor.
		float fromLeftEdgeToUnitDistance = Mathf.Abs(xMetres - _currentViewPositionInMetres);
		float weightFromLeftEdgeToUnit = fromLeftEdgeToUnitDistance * 0.1f + 1;
		float soundVolume = volumeFactor / (weightFromLeftEdgeToUnit * weightFromLeftEdgeToUnit);
		UndeadInvasionBehaviour.INSTANCE.soundPlayer.Play(sound, soundVolume);
	}
	
	public void AddWordParticle(string text, float xMetres, float yMetres) {
		float x = xMetres * 64;
		float y = (2.5f-yMetres)*64;
		_wordParticleManager.AddWord(x, y, text, UIConstants.WORD_PARTICLE_SCALE);
	}
	
	public void GoldSpent(int amount) {
		// Spending more than is held leaves gold at 0.
		gold -= amount;
		if (gold < 0) {
			gold = 0;
		}
	}
	
	public void GoldEarned(int amount) {
		gold += amount;
	}
	
	public float currentViewPositionInMetres {
		get {
			return _currentViewPositionInMetres;
		}
		
		set {
			float positionInMetres = value;
			// The value is clamped to [4, width - 4]: on a 24 m field, 2 becomes 4 and 22 becomes
			// 20. Moving the whole battlefield to x = -position * 64 is what pans the view, so 10
			// m gives x = -640.
			if (positionInMetres < 4) {
				positionInMetres = 4;
			} else if (positionInMetres > _widthInMetres-4) {
				positionInMetres = _widthInMetres-4;
			}
			_currentViewPositionInMetres = positionInMetres;
			x = -_currentViewPositionInMetres*64;
		}
	}
	
	public void MoveViewPositionTo(float positionInMetres) {
		// A running scroll tween would keep setting the position on later frames and undo this
		// jump, so it is destroyed first.
		if (_scrollTween != null) {
			_scrollTween.destroy();
			_scrollTween = null;
		}
		
		currentViewPositionInMetres = positionInMetres;
	}
	
	public void MoveViewPositionToLeftEdge() {
		MoveViewPositionTo(4);
	}
	
	public void MoveViewPositionToRightEdge() {
		MoveViewPositionTo(_widthInMetres-4);
	}
	
	public void ScrollViewPosition(float positionInMetres) {
		if (positionInMetres < 4) {
			positionInMetres = 4;
		} else if (positionInMetres > _widthInMetres-4) {
			positionInMetres = _widthInMetres-4;
		}
		
		GoTweenConfig scrollTweenConfig = new GoTweenConfig();
		// GoKit finds the property by this name and tweens it over 0.25 s, and the property
		// setter's clamp runs on each step. Renaming currentViewPositionInMetres would stop
		// scrolling.
		scrollTweenConfig.floatProp("currentViewPositionInMetres", positionInMetres);
		scrollTweenConfig.setEaseType(GoEaseType.QuadOut);
		_scrollTween = Go.to(this, 0.25f, scrollTweenConfig);
	}
	
	public BloodParticleManager GetBloodParticleManger(Unit unit) {
		return GetBloodParticleManger(unit.side, unit.path);
	}
	
	public BloodParticleManager GetBloodParticleManger(UnitAllegiance side, int path) {
		// Any side other than GOOD, neutral included, gets the evil emitter for that path.
		if (side == UnitAllegiance.GOOD) {
			return _goodBloodParticleManagers[path];
		} else {
			return _evilBloodParticleManagers[path];
		}
	}
	
	public ActionButtonBar actionButtonBar {
		get { return _actionButtonBar; }
		set { _actionButtonBar = value; }
	}
}
