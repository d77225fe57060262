/*
 * These tests pin rules that every entity shares beyond cloning. Deserialize into a reused
 * instance leaves absent fields alone, and CopyTo skips null lists and shapes and rejects a target
 * of another type. A negative gem count throws, and gem values without names survive a round trip.
 * A run of records reads back with no byte left over.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CS.Device;
using MelreVo.Lib.Proxy;
using Microsoft.Dss.Core;
using Xunit;

/// <summary>The rules of copying and of the binary layout that every entity rests on.</summary>
public class RuleTests
{
    [Fact]
    public void AZeroPresenceFlagLeavesAReusedInstancesOldValue()
    {
        TM_Scoreboard old = Samples.Scoreboard();
        TM_Scoreboard reused = Samples.Scoreboard();
        // A fresh scoreboard has null strings and lists, so their presence flags are written as
        // false.
        reused.Deserialize(new BinaryReader(new MemoryStream(Samples.Bytes(new TM_Scoreboard()))));

        // A false flag leaves the reused board's own value in place, so it still equals the
        // sample's.
        Assert.Equal(old.nickname, reused.nickname);
        Assert.Equal(old.GameTime, reused.GameTime);
        Assert.Equal(old.BlueB_FoundGems, reused.BlueB_FoundGems);
        // Width has no presence flag, so it is always overwritten, here with the fresh board's 0.
        Assert.Equal(0, reused.Width);
    }

    [Fact]
    public void ANullSourceListOrShapeInCopyToLeavesTheTargetsOwn()
    {
        DIY_WheelWithArm_RobotEntity target = Samples.ArmRobot();
        var wheel = target.RightWheel;
        var shapes = target.chassisShapes;
        var caster = target.CasterWheelShape;
        bool[] components = target.bComponent;
        // The fresh source's wheels, shapes, shape list and bComponent are null, so the target
        // keeps its own.
        new DIY_WheelWithArm_RobotEntity().CopyTo(target);

        Assert.Same(wheel, target.RightWheel);
        Assert.Same(shapes, target.chassisShapes);
        Assert.Same(caster, target.CasterWheelShape);
        Assert.Same(components, target.bComponent);
        // WheelMesh is a string and is copied even when null, unlike the reference members above.
        Assert.Null(target.WheelMesh);
    }

    [Fact]
    public void CopyToIntoAnotherTypeThrowsInvalidCast()
    {
        // Each pair mixes two entity types, and the test expects the cast inside CopyTo to fail.
        Assert.Throws<InvalidCastException>(() => new LED_Light().CopyTo(new RE_MusicPlayer()));
        Assert.Throws<InvalidCastException>(() => Samples.InfraRed().CopyTo(new CLR_LaserRangeFinderEntity()));
        Assert.Throws<InvalidCastException>(() => new MelreVoLibState().CopyTo(new FieldInfo()));
    }

    [Fact]
    public void ANegativeGemCountInAStreamThrows()
    {
        byte[] without = Samples.Bytes(new TM_Scoreboard());
        byte[] with = Samples.Bytes(new TM_Scoreboard { RedA_FoundGems = new List<GemType>() });
        // Worked trace: the two streams first differ at RedA_FoundGems' presence flag, which is 0
        // in one and 1 in the other. The gem count follows at flag + 1 and is written as 0 for the
        // empty list.
        int flag = Enumerable.Range(0, without.Length).First(i => without[i] != with[i]);
        // This overwrites that 0 count with -1.
        BitConverter.GetBytes(-1).CopyTo(with, flag + 1);

        Assert.Throws<ArgumentOutOfRangeException>(() => new TM_Scoreboard().Deserialize(new BinaryReader(new MemoryStream(with))));
    }

    [Fact]
    public void AGemValueWithNoNamedMemberSurvivesTheRoundTrip()
    {
        // Equal compares element by element in order, so each value must come back as written.
        List<GemType> gems = new List<GemType> { (GemType)7, GemType.None, GemType.End + 1 };
        TM_Scoreboard read = (TM_Scoreboard)Samples.RoundTrip(new TM_Scoreboard { BlueA_FoundGems = gems });

        Assert.Equal(gems, read.BlueA_FoundGems);
    }

    [Fact]
    public void EachRecordReadsExactlyTheBytesItWrote()
    {
        List<IDssSerializable> records = new List<IDssSerializable>
        {
            Samples.Scoreboard(), Samples.Sprite(), new RE_GEM { gem_type = GemType.Cyan }, new TreasureHuntField(),
            new MelreVoLibState(), new FieldInfo(), Samples.RealBot(new ComPara()), Samples.RealBot(null),
            Samples.Robot<DIY_WheelRobot_Entity>(), Samples.ArmRobot(),
        };
        records.AddRange(Samples.Props());
        MemoryStream stream = new MemoryStream(Samples.Bytes(records.ToArray()));
        BinaryReader reader = new BinaryReader(stream);

        foreach (IDssSerializable record in records)
        {
            // Activator needs a public parameterless constructor on every record type.
            IDssSerializable read = (IDssSerializable)Activator.CreateInstance(record.GetType());
            // All records share one reader. If a record read too many or too few bytes, every
            // later record would be misaligned and fail this check.
            Assert.Equivalent(record, read.Deserialize(reader), strict: true);
        }
        // Position at Length proves the last record consumed exactly its own bytes.
        Assert.Equal(stream.Length, stream.Position);
    }
}
