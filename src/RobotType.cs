namespace CS.Base.RobotDesign
{
    /// <summary>
    /// Design of a DIY rescue robot (DIY_WheelRobot_Entity.DIY_Type), carried as its int value.
    /// The proxy names none of its members.
    /// </summary>
    public enum RobotType
    {
    }
}
