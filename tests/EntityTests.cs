/*
 * Each test builds sample entities from Samples and passes them to AssertClonesAndRoundTrips. That
 * helper requires a clone of the same type that is a separate object, and requires both the clone
 * and a binary round trip to match the source strictly. The tests then check that the clone's gem
 * lists, arrays, wheels and shapes are new objects, so changing the clone cannot reach into the
 * source.
 */
using System.Collections.Generic;
using CS.Device;
using MelreVo.Lib.Proxy;
using Microsoft.Robotics.Simulation.Proxy;
using Xunit;

public class EntityTests
{
    [Fact]
    public void ScoreboardsKeepEveryFieldAndCloneTheirGemLists()
    {
        TM_Scoreboard board = Samples.Scoreboard();
        TM_Scoreboard boardClone = Samples.AssertClonesAndRoundTrips(board);
        // All four gem lists must be copied, not shared; equal contents alone would pass the
        // equivalence check above even with shared lists.
        Assert.NotSame(board.RedA_FoundGems, boardClone.RedA_FoundGems);
        Assert.NotSame(board.BlueA_FoundGems, boardClone.BlueA_FoundGems);
        Assert.NotSame(board.RedB_FoundGems, boardClone.RedB_FoundGems);
        Assert.NotSame(board.BlueB_FoundGems, boardClone.BlueB_FoundGems);

        ScoreBoardSprite sprite = Samples.Sprite();
        ScoreBoardSprite spriteClone = Samples.AssertClonesAndRoundTrips(sprite);
        // The sprite carries only the A gem lists, so only those two are checked.
        Assert.NotSame(sprite.RedA_FoundGems, spriteClone.RedA_FoundGems);
        Assert.NotSame(sprite.BlueA_FoundGems, spriteClone.BlueA_FoundGems);
    }

    [Fact]
    public void TreasureHuntPiecesCloneAndRoundTrip()
    {
        // The gem is set so its single field is not at its default, which would hide a field that
        // is skipped.
        Samples.AssertClonesAndRoundTrips(new RE_GEM { gem_type = GemType.SuperPlusBlue });
        Samples.AssertClonesAndRoundTrips(new TreasureHuntField());
        Samples.AssertClonesAndRoundTrips(new MelreVoLibState());
        Samples.AssertClonesAndRoundTrips(new FieldInfo());
    }

    [Fact]
    public void RealWheelRobotCarriesPortSettingsGuidAndArrays()
    {
        // A present ComPara takes the branch that writes its XML after the presence flag.
        WheelBot_Real bot = Samples.RealBot(new ComPara());
        WheelBot_Real clone = Samples.AssertClonesAndRoundTrips(bot);
        Assert.NotSame(bot.CompMax, clone.CompMax);
        Assert.NotSame(bot.CompMin, clone.CompMin);
        Assert.NotSame(bot.CompName, clone.CompName);
        Assert.NotSame(bot.CompPicturName, clone.CompPicturName);
        Assert.NotSame(bot.bComponent, clone.bComponent);

        // Null port settings take the other branch, and the round trip must restore null.
        Samples.AssertClonesAndRoundTrips(Samples.RealBot(null));
    }

    [Fact]
    public void RescueRobotsCloneIntoNewWheelsAndShapes()
    {
        DIY_WheelRobot_Entity robot = Samples.Robot<DIY_WheelRobot_Entity>();
        AssertNewParts(robot, Samples.AssertClonesAndRoundTrips(robot));

        DIY_WheelWithArm_RobotEntity arm = Samples.ArmRobot();
        DIY_WheelWithArm_RobotEntity armClone = Samples.AssertClonesAndRoundTrips(arm);
        AssertNewParts(arm, armClone);
        Assert.NotSame(arm.bComponent, armClone.bComponent);
    }

    /// <summary>
    /// Index 1 of chassisShapes and backWheel are null in Samples.Robot. So the checks cover only
    /// the shape entries at 0 and 2 and the three wheels that are set.
    /// </summary>
    static void AssertNewParts(DIY_WheelRobot_Entity robot, DIY_WheelRobot_Entity clone)
    {
        Assert.NotSame(robot.RightWheel, clone.RightWheel);
        Assert.NotSame(robot.LeftWheel, clone.LeftWheel);
        Assert.NotSame(robot.frontWheel, clone.frontWheel);
        Assert.NotSame(robot.conveMeshShape, clone.conveMeshShape);
        Assert.NotSame(robot.chassisShapes, clone.chassisShapes);
        Assert.NotSame(robot.chassisShapes[0], clone.chassisShapes[0]);
        Assert.NotSame(robot.chassisShapes[2], clone.chassisShapes[2]);
        Assert.NotSame(robot.CasterWheelShape, clone.CasterWheelShape);
    }

    [Fact]
    public void RescueSensorsAndPropsCloneAndRoundTrip()
    {
        // Props holds five entities. Only laser range finders get the extra LaserBox check, and
        // every prop still goes through the clone and round-trip checks.
        foreach (Entity prop in Samples.Props())
        {
            Entity clone = Samples.AssertClonesAndRoundTrips(prop);
            if (prop is CLR_LaserRangeFinderEntity laser)
            {
                Assert.NotSame(laser.LaserBox, ((CLR_LaserRangeFinderEntity)clone).LaserBox);
            }
        }
    }
}
