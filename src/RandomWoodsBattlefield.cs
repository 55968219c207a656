/*
 * Builds a woodland map in the constructor. It first rolls a grass background and a path style,
 * then loops. Each pass may add a tower, temple, stable or plain tile, and afterwards adds a woods
 * backdrop tile while there is room. The woods backdrop index lives in a field and steps forward 1
 * or 2 each time, so consecutive woods tiles never repeat an image. Unlike the desert map, the
 * landmark flags and the length are locals.
 */
using System;
using UnityEngine;

public class RandomWoodsBattlefield : RandomBattlefield
{
	public	const int	WOODS_BG_NONE = -1;
	public	const int	WOODS_BG_1 = 0;
	public	const int	WOODS_BG_2 = 1;
	public	const int	WOODS_BG_3 = 2;
	protected string	_backgroundName;
	protected string	_pathName;
	/// <summary>
	/// Starts at NONE, so the path begins with a "_left" piece or nothing.
	/// </summary>
	protected int		_currentPathFragment = PATH_FRAGMENT_NONE;
	protected int		_currentTileCount;
	/// <summary>
	/// Starts at NONE (-1) so that the first step of 1 or 2 lands on WOODS_BG_1 or WOODS_BG_2.
	/// </summary>
	protected int		_currentWoodsBg = WOODS_BG_NONE;


	public RandomWoodsBattlefield() : base()
	{
		bool	isTempleAdded = false;
		bool	isStableAdded = false;
		float	diceRoll;

		diceRoll = UnityEngine.Random.Range(0.0f, 1.0f);
		// Background odds: below 0.2 gives pale grass (20%), below 0.5 gives dirty grass (30%),
		// and otherwise it stays plain grass (50%).
		this._backgroundName = "bg_grass";
		if (diceRoll < 0.2f) {
			this._backgroundName = "bg_pale_grass";
		} else if (diceRoll < 0.5f) {
			this._backgroundName = "bg_dirty_grass";
		}

		diceRoll = UnityEngine.Random.Range(0.0f, 1.0f);
		// Snow footprints come up 30% of the time; otherwise the path is dirt.
		this._pathName = "path_dirt_grass";
		if (diceRoll < 0.3f) {
			this._pathName = "path_snow_footprints";
		}

		int		maxTileCount = this.DetermineSizeInTiles();

		// Every pass adds at least the woods tile while there is room, so the loop always ends.
		while (_currentTileCount < maxTileCount) {
			diceRoll = UnityEngine.Random.Range(0.0f, 1.0f);

			//	Tower?
			if (diceRoll < 0.3f) {
				// Same limits as the desert map: the total stays at or below 4 slots, the tower
				// sits in the first five tiles, and the map must be longer than 6 tiles.
				if (towerGuardSlotCount <= 2 && _currentTileCount < 5 && maxTileCount > 6) {
					_currentPathFragment = this.AddTile(this._backgroundName, null, this._pathName, _currentPathFragment);
					_currentTileCount++;
					// Centred on the tile just added, at 2n - 1 metres.
					this.AddTower(_currentTileCount * 2.0f - 1.0f);
				}
			//	Temple?
			} else if (diceRoll < 0.4f) {
				if (!isTempleAdded) {
					//	If this is the first segment, render just bg_temple_2
					if (_currentTileCount == 0) {
						_currentPathFragment = this.AddTile(this._backgroundName, "bg_temple_2", this._pathName, _currentPathFragment);
						_currentTileCount++;
					//	not the first tile
					} else {
						_currentPathFragment = this.AddTile(this._backgroundName, "bg_temple_1", this._pathName, _currentPathFragment);
						_currentTileCount++;
						// The second half is dropped if the first half used the last tile.
						if (_currentTileCount < maxTileCount) {
							_currentPathFragment = this.AddTile(this._backgroundName, "bg_temple_2", this._pathName, _currentPathFragment);
							_currentTileCount++;
						}
					}
					isTempleAdded = true;
				}
			//	Stable?
			} else if (diceRoll < 0.5f) {
				if (!isStableAdded) {
					//	If this is the first segment, render just bg_stable_2
					if (_currentTileCount == 0) {
						_currentPathFragment = this.AddTile(this._backgroundName, "bg_stable_2", this._pathName, _currentPathFragment);
						_currentTileCount++;
					//	not the first tile
					} else {
						_currentPathFragment = this.AddTile(this._backgroundName, "bg_stable_1", this._pathName, _currentPathFragment);
						_currentTileCount++;
						if (_currentTileCount < maxTileCount) {
							_currentPathFragment = this.AddTile(this._backgroundName, "bg_stable_2", this._pathName, _currentPathFragment);
							_currentTileCount++;
						}
					}
					isStableAdded = true;
				}
			} else if (diceRoll < 0.6f) {
				_currentPathFragment = this.AddTile(this._backgroundName, null, this._pathName, _currentPathFragment); 
				_currentTileCount++;
			}

			// This check is needed because the branch above may have filled the map, and
			// AddWoodedBackgroundTile does not check the limit itself.
			if (_currentTileCount < maxTileCount) {
				this.AddWoodedBackgroundTile();
			}
		}
	}

	protected void	AddWoodedBackgroundTile()
	{
		// Range(1, 3) yields 1 or 2. From -1 this gives 0 or 1; from 1 it gives 2, or 3 which
		// wraps to 0; from 2 it always wraps to 0.
		_currentWoodsBg += UnityEngine.Random.Range(1, 3);
		if (_currentWoodsBg > WOODS_BG_3) {
			_currentWoodsBg = WOODS_BG_1;
		}

		if (_currentWoodsBg == WOODS_BG_1) {
			_currentPathFragment = this.AddTile(this._backgroundName, "bg_woods_1", this._pathName, _currentPathFragment);
		} else if (_currentWoodsBg == WOODS_BG_2) {
			_currentPathFragment = this.AddTile(this._backgroundName, "bg_woods_2", this._pathName, _currentPathFragment);
		} else {
			_currentPathFragment = this.AddTile(this._backgroundName, "bg_woods_3", this._pathName, _currentPathFragment);
		}
		_currentTileCount++;
	}

}
