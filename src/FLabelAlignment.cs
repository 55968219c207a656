/// <summary>
/// Label text alignment: centred, left, right, or a custom placement.
/// </summary>
public enum FLabelAlignment
{
	Center,
	Left,
	Right,
	Custom
}
