namespace CS.Device
{
    /// <summary>
    /// Serial port settings of a real robot (WheelBot_Real.portPara). The proxy carries it only as
    /// XML through BinarySerializationHelper and names none of its members.
    /// </summary>
    public class ComPara
    {
        public ComPara()
        {
        }
    }
}
