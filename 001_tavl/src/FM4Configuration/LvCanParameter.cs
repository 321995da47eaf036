/*
 * Holds the fixed description of one parameter. The constructor sets every property, and
 * afterwards only Id and InternalName can be reassigned, since the other setters are private.
 */
namespace tavl.FM4Configuration {
	public class LvCanParameter
	{
		public LvCanParameter(int id, string internalName, string name, int size, int minimum, int maximum, string units)
		{
			Id = id;
			InternalName = internalName;
			Name = name;
			Size = size;
			Minimum = minimum;
			Maximum = maximum;
			Units = units;
		}

		public int Id { get; set; }
		public string InternalName { get; set; }
		public string Name { get; private set; }
		public int Size { get; private set; }
		public int Minimum { get; private set; }
		public int Maximum { get; private set; }
		public string Units { get; private set; }
	}
}
