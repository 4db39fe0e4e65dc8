/*
 * Wraps a bool in a class, so code holding the same instance sees changes made through Value.
 */
namespace KLP
{
	public class BoolWrapper
	{
		public BoolWrapper(bool val)
		{
			Value = val;
		}

		public bool Value { get; set; }
	}
}
