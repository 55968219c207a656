/// <summary>
/// Shows one static sprite named by _decorationElementName, which is set before the constructor
/// calls BuildContainer; Update does nothing.
/// </summary>
public class FSpriteDecoration : Decoration
{
	protected string _decorationElementName;
	protected FSprite _sprite;
	
	public FSpriteDecoration (string decorationElementName, Battlefield battlefield = null) : base(battlefield)
	{
		_decorationElementName = decorationElementName;
		BuildContainer();
	}
	
	override public void BuildContainer()
	{
		base.BuildContainer();
		
		_sprite = UIConstants.BattlefieldSprite(_decorationElementName);
		container.AddChild(_sprite);
	}
	
	override public void Update(float seconds)
	{
		
	}
	
	public FSprite sprite
	{
		get
		{
			return _sprite;
		}
	}
}
