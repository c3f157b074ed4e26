/// <summary>
/// The four swipe directions that BaseDragDirection tells apart.
/// </summary>
public enum BaseDragDiretionEnum
{
	left,
	right,
	up,
	down
}
