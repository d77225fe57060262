/*
 * These helpers build shared entities with every field set to its own distinct value. Some
 * strings, list slots and references are set to null so that both sides of each presence flag are
 * exercised. Bytes writes any number of records back to back through one writer. RoundTrip reads
 * those bytes into a fresh instance of the source's runtime type. AssertClonesAndRoundTrips
 * compares that copy and a clone with the source, using strict equivalence member by member.
 */
using System;
using System.Collections.Generic;
using System.IO;
using CS.Base.RobotDesign;
using CS.Device;
using MelreVo.Lib.Proxy;
using Microsoft.Dss.Core;
using Microsoft.Robotics.PhysicalModel.Proxy;
using Microsoft.Robotics.Simulation.Engine.Proxy;
using Microsoft.Robotics.Simulation.Physics.Proxy;
using Microsoft.Robotics.Simulation.Proxy;
using Xunit;

/// <summary>Entities with every field set to its own value, and the checks that the job tests share.</summary>
static class Samples
{
    public static TM_Scoreboard Scoreboard()
    {
        // FontFamily, RedScore and BlueB_LoadString are null to test absent strings. The four gem
        // lists have lengths 2, 1, 3 and 2, so a count read into the wrong list would show.
        return new TM_Scoreboard
        {
            Width = 1.5f, Height = 2.5f, TextureWidth = 256, TextureHeight = 128,
            nickname = "board", FontFamily = null, FontSize = 12.5f, MyID = 7,
            BlueTeamName = "Blue", RedTeamName = "Red", BlueScore = "3", RedScore = null,
            BlueA_LoadString = "blue a", RedA_LoadString = "red a", BlueB_LoadString = null, RedB_LoadString = "red b",
            RedA_FoundGems = new List<GemType> { GemType.Red, GemType.SuperRed },
            BlueA_FoundGems = new List<GemType> { GemType.Cyan },
            RedB_FoundGems = new List<GemType> { GemType.SuperPlusRed, GemType.Black, GemType.Red },
            BlueB_FoundGems = new List<GemType> { GemType.SuperPlusBlue, GemType.SuperBlue },
            CurTime = "01:02", GameTime = "05:00", FieldType = 2,
        };
    }

    public static ScoreBoardSprite Sprite()
    {
        // SpritePivotType and SpritePositioningType have no named members, so their values come
        // from casts. nickname, RedTeamName, BlueA_LoadString and GameTime are left null.
        return new ScoreBoardSprite
        {
            Width = 3.5f, Height = 4.5f, TextureWidth = 512, TextureHeight = 64,
            PivotType = (SpritePivotType)1, PositioningType = (SpritePositioningType)2,
            nickname = null, FontFamily = "Arial", FontSize = 9.5f, MyID = 8,
            BlueTeamName = "Blue", RedTeamName = null, BlueScore = "4", RedScore = "6",
            BlueA_LoadString = null, RedA_LoadString = "red a",
            RedA_FoundGems = new List<GemType> { GemType.SuperRed, GemType.Red },
            BlueA_FoundGems = new List<GemType> { GemType.Cyan, GemType.SuperPlusBlue },
            CurTime = "02:03", GameTime = null, FieldType = 3,
        };
    }

    /// <summary>
    /// portPara is a parameter so that tests can cover both present and null port settings. The
    /// arrays differ in length and hold null entries, so lengths and null slots must both be
    /// carried. IntefaceID is a fresh Guid on each call.
    /// </summary>
    public static WheelBot_Real RealBot(ComPara portPara)
    {
        return new WheelBot_Real
        {
            nickname = "real", MyID = "R1", portPara = portPara, GameID = 4, AI_Mode = 2, bLogoMotor = true,
            CompMax = new[] { 10, 20 }, CompMin = new[] { -1, 0, 1 },
            CompName = new[] { "arm", null }, CompPicturName = new[] { null, "arm.png", "eye.png" },
            IntefaceID = Guid.NewGuid(), bComponent = new[] { true, false, true },
            SensorPara_Num = 3, ActuatorPara_Num = 5, WheelID_1 = 11, WheelID_2 = 12, WheelID_3 = 13, WheelID_4 = 14,
        };
    }

    /// <summary>
    /// The method is generic so the arm robot starts from the same base fields. RobotType has no
    /// named members, hence the cast. backWheel is null, and chassisShapes holds a null between two
    /// shapes.
    /// </summary>
    public static T Robot<T>() where T : DIY_WheelRobot_Entity, new()
    {
        return new T
        {
            DIY_Type = (RobotType)3, WheelMesh = "wheel.obj", InterfaceFile = null, IsEnabled = true, SpeedScaling = 0.5f,
            RightWheel = new WheelEntity(), LeftWheel = new WheelEntity(), backWheel = null, frontWheel = new WheelEntity(),
            conveMeshShape = new ConvexMeshShape(),
            chassisShapes = new List<BoxShape> { new BoxShape(), null, new BoxShape() },
            CasterWheelShape = new SphereShape(),
            RotateDegreesAngleThreshold = 2.25, MaxSpeed = 1.75f, Acceleration = 0.25f,
        };
    }

    public static DIY_WheelWithArm_RobotEntity ArmRobot()
    {
        // The arm's extra fields are set on top of the shared base; bComponent has four entries
        // against the real bot's three.
        DIY_WheelWithArm_RobotEntity arm = Robot<DIY_WheelWithArm_RobotEntity>();
        arm.bComponent = new[] { false, true, true, false };
        arm.SensorPara_Num = 6;
        arm.ActuatorPara_Num = 9;
        arm.nickname = "arm";
        return arm;
    }

    public static CLR_IREntity InfraRed()
    {
        // RayOffset is a Vector3, which serializes as X, Y and Z in turn; its values 1, 2 and 3
        // make a swapped order visible.
        return new CLR_IREntity { LaserBox = new BoxShape(), Distance = 0.8f, RayOffset = new Vector3 { X = 1, Y = 2, Z = 3 } };
    }

    /// <summary>
    /// These five props cover sensors with shapes and a vector, as well as simple value and string
    /// holders.
    /// </summary>
    public static Entity[] Props()
    {
        return new Entity[]
        {
            new CLR_LaserRangeFinderEntity { LaserBox = new BoxShape() }, InfraRed(),
            new LED_Light { color = 3, team = 1 }, new RE_MusicPlayer { nickname = "player", MusicFileName = "theme.mp3" },
            new ViewUpdateEntity(),
        };
    }

    public static byte[] Bytes(params IDssSerializable[] records)
    {
        // The writer adds no separators or lengths between records, so a reader must consume
        // exactly what each record wrote.
        MemoryStream stream = new MemoryStream();
        BinaryWriter writer = new BinaryWriter(stream);
        foreach (IDssSerializable record in records)
        {
            record.Serialize(writer);
        }
        // ToArray copies the whole buffer whatever the position, so no rewind is needed.
        return stream.ToArray();
    }

    /// <summary>Reads what source wrote into a new instance of its type, which Deserialize hands back.</summary>
    public static object RoundTrip(IDssSerializable source)
    {
        IDssSerializable read = (IDssSerializable)Activator.CreateInstance(source.GetType());
        // Same requires Deserialize to return the instance it filled, not a new object.
        Assert.Same(read, read.Deserialize(new BinaryReader(new MemoryStream(Bytes(source)))));
        return read;
    }

    /// <summary>Checks that a clone and a round trip both hold all of source's state; returns the clone.</summary>
    public static T AssertClonesAndRoundTrips<T>(T source) where T : class, IDssSerializable, ICloneable
    {
        object clone = source.Clone();
        // IsType demands the exact runtime type, so a clone built as a base type fails here.
        Assert.IsType(source.GetType(), clone);
        Assert.NotSame(source, clone);
        // The strict form also fails when the clone carries members that the source does not.
        Assert.Equivalent(source, clone, strict: true);
        Assert.Equivalent(source, RoundTrip(source), strict: true);
        // The cast holds because the clone has the same runtime type as source.
        return (T)clone;
    }
}
