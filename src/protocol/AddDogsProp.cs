namespace protocol
{
	/// <summary>
	/// One goods effect on a dog, parsed from the goods table by DataAnalysis.DataAnalysis_1:
	/// the property, 0 for a plain value or 1 for a percentage, and the amount.
	/// </summary>
	public struct AddDogsProp
	{
		public EnumDogProp dog_prop;
		public int percent;
		public int value;
	};
}
