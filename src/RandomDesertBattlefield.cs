/*
 * Builds a desert map entirely in the constructor. Each pass rolls for a tower tile, a temple, a
 * stable, an oasis or empty desert, and this repeats until the random length is reached. The tile
 * counter, path fragment and well flag are fields so that AddEmptyDesert can share them with the
 * loop. Each landmark appears at most once: a temple also rules out the stable, and a stable rules
 * out the temple and the well decoration. Items for the nth tile are centred at 2n - 1 metres, so
 * the 3rd tile is at 5 m.
 */
using System;
using UnityEngine;

public class RandomDesertBattlefield : RandomBattlefield
{
	protected string	_backgroundName;
	protected string	_pathName;
	/// <summary>
	/// Starts at NONE, so the first tile shows either a "_left" path piece or no path.
	/// </summary>
	protected int		_currentPathFragment = PATH_FRAGMENT_NONE;
	/// <summary>
	/// Set once in the constructor, before the loop reads it.
	/// </summary>
	protected int		_maxTileCount;
	protected int		_currentTileCount;
	/// <summary>
	/// Once-only flags for landmarks. Several of them are also set by other landmarks to keep those
	/// from appearing.
	/// </summary>
	protected bool		_isTempleAdded;
	protected bool		_isStableAdded;
	protected bool		_isOasisAdded;
	protected bool		_isWellAdded;

	public RandomDesertBattlefield() : base()
	{
		this._backgroundName = "bg_desert";
		this._pathName = "path_snow_footprints";

		this._maxTileCount = this.DetermineSizeInTiles();

		// A roll that lands on a landmark already placed, or a tower that fails its limits, adds
		// nothing, and the loop simply rolls again. Rolls of 0.6 or more always add a tile while
		// there is room, so the loop ends.
		while (_currentTileCount < _maxTileCount) {
			float	diceRoll = UnityEngine.Random.Range(0.0f, 1.0f);

			//	Tower?
			if (diceRoll < 0.3f) {
				// A tower is allowed only while the placed towers hold 2 or fewer slots. This lets
				// the total reach up to 4. It also needs the current tile to be among the first
				// five and the map to be longer than 6 tiles.
				if (towerGuardSlotCount <= 2 && _currentTileCount < 5 && _maxTileCount > 6) {
					_currentPathFragment = this.AddTile(this._backgroundName, null, this._pathName, _currentPathFragment);
					_currentTileCount++;
					// The position uses the count after it has been incremented, so a tower on the
					// first tile sits at 1 m and one on the fourth tile at 7 m. This call
					// dispatches to the desert override below.
					this.AddTower(_currentTileCount * 2.0f - 1.0f);
					//	Add some empty desert before the next segment, as this one is quite busy
					this.AddEmptyDesert();
				}
			//	Temple?
			} else if (diceRoll < 0.35f) {
				if (!_isTempleAdded) {
					//	If this is the first segment, render just bg_temple_2
					if (_currentTileCount == 0) {
						_currentPathFragment = this.AddTile(this._backgroundName, "bg_temple_2", this._pathName, _currentPathFragment);
						_currentTileCount++;
						this.AddEmptyDesert();
					//	not the first tile
					} else {
						_currentPathFragment = this.AddTile(this._backgroundName, "bg_temple_1", this._pathName, _currentPathFragment);
						_currentTileCount++;
						// The second half is skipped if the first half filled the last tile, so
						// the count never goes past the maximum.
						if (_currentTileCount < _maxTileCount) {
							_currentPathFragment = this.AddTile(this._backgroundName, "bg_temple_2", this._pathName, _currentPathFragment);
							_currentTileCount++;
						}
						this.AddEmptyDesert();
					}
					// Marking the stable as added as well means a map with a temple never gets a
					// stable.
					_isTempleAdded = true;
					_isStableAdded = true;
				}
			//	Stable?
			} else if (diceRoll < 0.4f) {
				if (!_isStableAdded) {
					//	If this is the first segment, render just bg_stable_2
					if (_currentTileCount == 0) {
						_currentPathFragment = this.AddTile(this._backgroundName, "bg_stable_2", this._pathName, _currentPathFragment);
						_currentTileCount++;
						this.AddEmptyDesert();
					//	not the first tile
					} else {
						_currentPathFragment = this.AddTile(this._backgroundName, "bg_stable_1", this._pathName, _currentPathFragment);
						_currentTileCount++;
						if (_currentTileCount < _maxTileCount) {
							_currentPathFragment = this.AddTile(this._backgroundName, "bg_stable_2", this._pathName, _currentPathFragment);
							_currentTileCount++;
						}
						this.AddEmptyDesert();
					}
					_isStableAdded = true;
					_isTempleAdded = true;
					// A stable also stops AddEmptyDesert from placing either well.
					_isWellAdded = true;
				}
			//	Oasis?
			} else if (diceRoll < 0.6f) {
				if (!_isOasisAdded) {
					//	If this is the first segment, render just bg_oasis_2
					if (_currentTileCount == 0) {
						_currentPathFragment = this.AddTile(this._backgroundName, "bg_oasis_2", this._pathName, _currentPathFragment);
						_currentTileCount++;
						this.AddEmptyDesert();
					//	not the first tile
					} else {
						_currentPathFragment = this.AddTile(this._backgroundName, "bg_oasis_1", this._pathName, _currentPathFragment);
						_currentTileCount++;
						if (_currentTileCount < _maxTileCount) {
							_currentPathFragment = this.AddTile(this._backgroundName, "bg_oasis_2", this._pathName, _currentPathFragment);
							_currentTileCount++;
						}
						this.AddEmptyDesert();
					}
					_isOasisAdded = true;
				}
			} else {
				this.AddEmptyDesert();
			}
		}
	}

	/// <summary>
	/// Adds one tile only if there is room; otherwise it does nothing, which lets callers use it
	/// after possibly filling the map. One roll picks the decoration. Each 0.05 band from 0 to 0.4
	/// picks plants 3 to 10 in order. Rolls from 0.40 to 0.45 pick the uncovered well, and rolls
	/// from 0.45 to 0.50 pick the covered well. Higher rolls add no decoration. The x value is the
	/// tile centre plus or minus 0.8 m, and the second value is between 0.5 and 1.5.
	/// </summary>
	protected void	AddEmptyDesert()
	{
		if (_currentTileCount < _maxTileCount) {
			//	empty tile
			_currentPathFragment = this.AddTile(this._backgroundName, null, this._pathName, _currentPathFragment); 
			_currentTileCount++;

			float	diceRoll = UnityEngine.Random.Range(0.0f, 1.0f);
			//	Add some decorations at random
			if (diceRoll < 0.05f) {
				this.AddDecoration("decoration_plant_3", _currentTileCount * 2.0f - 1.0f + UnityEngine.Random.Range(-0.8f, 0.8f), UnityEngine.Random.Range(0.5f, 1.5f));
			} else if (diceRoll < 0.1f) {
				this.AddDecoration("decoration_plant_4", _currentTileCount * 2.0f - 1.0f + UnityEngine.Random.Range(-0.8f, 0.8f), UnityEngine.Random.Range(0.5f, 1.5f));
			} else if (diceRoll < 0.15f) {
				this.AddDecoration("decoration_plant_5", _currentTileCount * 2.0f - 1.0f + UnityEngine.Random.Range(-0.8f, 0.8f), UnityEngine.Random.Range(0.5f, 1.5f));
			} else if (diceRoll < 0.2f) {
				this.AddDecoration("decoration_plant_6", _currentTileCount * 2.0f - 1.0f + UnityEngine.Random.Range(-0.8f, 0.8f), UnityEngine.Random.Range(0.5f, 1.5f));
			} else if (diceRoll < 0.25f) {
				this.AddDecoration("decoration_plant_7", _currentTileCount * 2.0f - 1.0f + UnityEngine.Random.Range(-0.8f, 0.8f), UnityEngine.Random.Range(0.5f, 1.5f));
			} else if (diceRoll < 0.3f) {
				this.AddDecoration("decoration_plant_8", _currentTileCount * 2.0f - 1.0f + UnityEngine.Random.Range(-0.8f, 0.8f), UnityEngine.Random.Range(0.5f, 1.5f));
			} else if (diceRoll < 0.35f) {
				this.AddDecoration("decoration_plant_9", _currentTileCount * 2.0f - 1.0f + UnityEngine.Random.Range(-0.8f, 0.8f), UnityEngine.Random.Range(0.5f, 1.5f));
			} else if (diceRoll < 0.4f) {
				this.AddDecoration("decoration_plant_10", _currentTileCount * 2.0f - 1.0f + UnityEngine.Random.Range(-0.8f, 0.8f), UnityEngine.Random.Range(0.5f, 1.5f));
			} else if (diceRoll < 0.45f) {
				// Once a well exists, rolls in either well band add nothing instead of falling
				// through to a plant.
				if (!_isWellAdded) {
					this.AddDecoration("decoration_uncovered_well", _currentTileCount * 2.0f - 1.0f + UnityEngine.Random.Range(-0.8f, 0.8f), UnityEngine.Random.Range(0.5f, 1.5f));
					_isWellAdded = true;
				}
			} else if (diceRoll < 0.5f) {
				if (!_isWellAdded) {
					this.AddDecoration("decoration_well", _currentTileCount * 2.0f - 1.0f + UnityEngine.Random.Range(-0.8f, 0.8f), UnityEngine.Random.Range(0.5f, 1.5f));
					_isWellAdded = true;
				}
			}
		}
	}

	/// <summary>
	/// The desert mix replaces the base one and does not call it. SandstoneSquareTower comes up 50%
	/// of the time and adds 1 slot. RuinedTower and RuinedTower2 each come up 20%, and
	/// StoneBarricadeTower 10%; these three add 2 slots each.
	/// </summary>
	protected override void	AddTower(float xPositionInMetres)
	{
		float	diceRoll = UnityEngine.Random.Range(0.0f, 1.0f);
		Tower	tower = null;

		if (diceRoll < 0.5f) {
			tower = new SandstoneSquareTower();
			towerGuardSlotCount += 1;
		} else if (diceRoll < 0.7f) {
			tower = new RuinedTower();
			towerGuardSlotCount += 2;
		} else if (diceRoll < 0.9f) {
			tower = new RuinedTower2();
			towerGuardSlotCount += 2;
		} else {
			tower = new StoneBarricadeTower();
			towerGuardSlotCount += 2;
		}
		tower.xPositionInMetres = xPositionInMetres;
		this.AddTower(tower);
	}
}
