/// <summary>
/// Base for scenery; container stays null until BuildContainer runs.
/// </summary>
public abstract class Decoration
{
	protected Battlefield _battlefield;
 	protected FContainer _container;
	
	public Decoration(Battlefield battlefield = null)
	{
		_battlefield = battlefield;
	}
	
	public FContainer container
	{
		get
		{
			return _container;
		}
	}
	
	virtual public void BuildContainer()
	{
		// Containers are not built in the constructor so that subclasses
		// have a chance to set some variables up (eg: _decorationElementName in FSpriteDecoration) 
		_container = new FContainer();
	}
	
	
	/// <summary>
	/// Called every frame with the elapsed seconds.
	/// </summary>
	abstract public void Update(float seconds);
}
