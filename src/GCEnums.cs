/// <summary>
/// Time span and collection codes; here FRIENDS is 0 and GLOBAL is 1.
/// </summary>
public enum GCBoardTimeSpan
{
	ALL_TIME = 2,
	WEEK = 1,
	TODAY = 0,
}

public enum GCCollectionType
{
	GLOBAL = 1,
	FRIENDS = 0,
}
