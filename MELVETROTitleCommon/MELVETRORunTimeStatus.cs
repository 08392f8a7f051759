namespace MELVETROTitleCommon
{
	/// <summary>
	/// Play state of a title or region. The order matters: a title shows the lowest state of its
	/// regions.
	/// </summary>
	public enum MELVETRORunTimeStatus
	{
		eNone = 0,
		eStopping = 1,
		ePreparing = 2,
		eStopped = 3,
		eStarting = 4,
		eRunning = 5
	}
}
