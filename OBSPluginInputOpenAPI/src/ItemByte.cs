/// <summary>
/// Wraps one byte so that TabConvert can store it in an untyped ArrayList and read it back.
/// </summary>
public class ItemByte
{
    private byte valuebyte;

    public ItemByte()
    {
       // empty constructor
    }

    public byte bytevalue
    {
        get
        {
            return valuebyte;
        }
        set
        {
            valuebyte = value;
        }
    }
}
