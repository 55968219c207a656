/*
 * Supplies the random building blocks that procedural battlefields use in their constructors: a
 * map length in tiles, a path state machine that picks the path sprite for each new tile, and a
 * weighted tower placer. Callers must pass the fragment returned by each AddTile call into the
 * next one so that path pieces join up. AddTower adds to towerGuardSlotCount, and subclasses read
 * that total to stop placing towers.
 */
using System;
using UnityEngine;

public class RandomBattlefield : Battlefield
{
	/// <summary>
	/// Path states carried from one AddTile call to the next. NONE means the last tile had no path
	/// sprite.
	/// </summary>
	protected const int PATH_FRAGMENT_MIDDLE = 0;
	protected const int PATH_FRAGMENT_LEFT = 1;
	protected const int PATH_FRAGMENT_RIGHT = 2;
	protected const int PATH_FRAGMENT_NONE = 3;
	/// <summary>
	/// Running total of guard positions on towers placed through AddTower. It starts at 0 and is
	/// never reset here.
	/// </summary>
	public	int	towerGuardSlotCount;
	public	bool	isInspiringShrinePresent;
	public	bool	isBerserkShrinePresent;

	public RandomBattlefield() : base()
	{
	}

	//	Determine how large the first segment of map should be, return it in tiles
	protected virtual int	DetermineSizeInTiles()
	{
		// Random.Range on ints excludes its upper bound, so this returns 9, 10 or 11.
		return 10 + UnityEngine.Random.Range(-1, 2);
	}

	/// <summary>
	/// One roll advances the path state. From RIGHT it goes to LEFT (80%) or NONE. From LEFT it
	/// goes to MIDDLE (90%) or RIGHT. MIDDLE stays MIDDLE (80%) or goes to RIGHT. NONE, or any
	/// other value, goes to LEFT (90%) or stays NONE. So every run of path opens with a "_left"
	/// piece, and before any gap it ends with a "_right" piece.
	/// </summary>
	protected virtual int	AddTile(string backgroundElementName, string tileElementName, string pathElementName, int currentPathFragment)
	{
		float	segmentSelector = UnityEngine.Random.Range(0.0f, 1.0f);
		string	pathTileElementName = null;

		if (currentPathFragment == PATH_FRAGMENT_RIGHT) {
			if (segmentSelector < 0.8f) {
				currentPathFragment = PATH_FRAGMENT_LEFT;
				pathTileElementName = pathElementName + "_left";
			} else {
				currentPathFragment = PATH_FRAGMENT_NONE;
				pathTileElementName = null;
			}
		} else if (currentPathFragment == PATH_FRAGMENT_LEFT) {
			if (segmentSelector < 0.9f) {
				currentPathFragment = PATH_FRAGMENT_MIDDLE;
				pathTileElementName = pathElementName;
			} else {
				currentPathFragment = PATH_FRAGMENT_RIGHT;
				pathTileElementName = pathElementName + "_right";
			}
		} else if (currentPathFragment == PATH_FRAGMENT_MIDDLE) {
			if (segmentSelector < 0.8f) {
				currentPathFragment = PATH_FRAGMENT_MIDDLE;
				pathTileElementName = pathElementName;
			} else {
				currentPathFragment = PATH_FRAGMENT_RIGHT;
				pathTileElementName = pathElementName + "_right";
			}
		} else {
			if (segmentSelector < 0.1f) {
				currentPathFragment = PATH_FRAGMENT_NONE;
				pathTileElementName = null;
			} else {
				currentPathFragment = PATH_FRAGMENT_LEFT;
				pathTileElementName = pathElementName + "_left";
			}
		}

		// The three-argument overload places the tile with the chosen path sprite name, which is
		// null when no path is drawn.
		this.AddTile(backgroundElementName, tileElementName, pathTileElementName);

		return currentPathFragment;
	}

	/// <summary>
	/// One roll picks the tower. Below 0.4 gives a SquareTower and below 0.7 a
	/// SandstoneSquareTower, each adding 1 slot. Anything else gives a StoneBarricadeTower, which
	/// adds 2 slots.
	/// </summary>
	protected virtual void	AddTower(float xPositionInMetres)
	{
		float	diceRoll = UnityEngine.Random.Range(0.0f, 1.0f);
		Tower	tower = null;

		if (diceRoll < 0.4f) {
			tower = new SquareTower();
			towerGuardSlotCount += 1;
		} else if (diceRoll < 0.7f) {
			tower = new SandstoneSquareTower();
			towerGuardSlotCount += 1;
		} else {
			tower = new StoneBarricadeTower();
			towerGuardSlotCount += 2;
		}
		// The position is set before the tower is added. On StoneBarricadeTower this setter also
		// moves its entrance and guard layer.
		tower.xPositionInMetres = xPositionInMetres;
		this.AddTower(tower);
	}

}
