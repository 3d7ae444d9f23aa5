namespace bratarex
{
	/// <summary>
	/// Where the data files go. Form1 casts the index of its destination buttons to this type.
	/// </summary>
	internal enum DestinationType
	{
		PDA = 0,
		SDCard = 1,
		AndroidMTP = 2,
		AndroidUSBMassStorage = 3,
	}
}
