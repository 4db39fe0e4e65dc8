/*
 * Wraps an int that converts implicitly to and from int, so either can be used where the other is
 * expected.
 */
namespace KLP
{
public struct MembershipType
{
	private int RealValue;
	
	public MembershipType(int value)
	{
		RealValue = value;
	}

	public static implicit operator int(MembershipType value) {
      return value.RealValue;
   	}

	public static implicit operator MembershipType(int value) {
	   return new MembershipType(value);
	}
}

}
