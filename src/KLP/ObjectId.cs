/*
 * Pairs an ObjectType with a long serial number, held in two public mutable fields.
 */
namespace KLP
{
public struct ObjectId
{
	public ObjectId(ObjectType typeValue, long serialValue)
	{
		type = typeValue;
		serial = serialValue;
	}
	
	public ObjectType type;
	public long serial;
}

}
