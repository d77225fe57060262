// The host's part around the proxy: create the service, answer a Get, and carry a scoreboard
// through its binary serialization.
using System;
using System.Collections.Generic;
using System.IO;
using MelreVo.Lib.Proxy;
using Microsoft.Ccr.Core;
using Microsoft.Dss.Services.Constructor;
using W3C.Soap;

ConstructorPort constructor = new ConstructorPort();
Contract.CreateService(constructor, "melrevo");
// Contract.CreateService only posts a Create on the constructor port. Nothing else receives it, so
// the host takes it off the port itself.
constructor.Test(out Create create);
Console.WriteLine($"Create: contract {create.Body.Contract}, service {create.Body.Service}");

CombinedOperationsPort port = new CombinedOperationsPort();
PortSet<MelreVoLibState, Fault> reply = port.MelreVoLibOperations.Get();
// Get posts its operation on P2 and returns that operation's response port. Posting the state to
// ResponsePort is what fills reply.P0.
port.MelreVoLibOperations.P2.Test(out Get get);
get.ResponsePort.Post(new MelreVoLibState());
Console.WriteLine($"Get: answered with a {(reply.P0.Test(out MelreVoLibState state) ? state.GetType().Name : "nothing")}");

TM_Scoreboard board = new TM_Scoreboard
{
    BlueTeamName = "Blue", RedTeamName = "Red", BlueScore = "3", RedScore = "5",
    BlueA_FoundGems = new List<GemType> { GemType.Cyan, GemType.SuperBlue },
    RedA_FoundGems = new List<GemType> { GemType.Red },
    BlueB_FoundGems = new List<GemType> { GemType.Black },
    RedB_FoundGems = new List<GemType> { GemType.SuperPlusRed },
};
MemoryStream stream = new MemoryStream();
board.Serialize(new BinaryWriter(stream));
// Rewinds to the start, since the writer left Position at the end and Deserialize would find
// nothing to read there.
stream.Position = 0;
TM_Scoreboard read = (TM_Scoreboard)new TM_Scoreboard().Deserialize(new BinaryReader(stream));
Console.WriteLine($"Scoreboard ({stream.Length} bytes): {read.BlueTeamName} {read.BlueScore} : {read.RedScore} {read.RedTeamName}");
Console.WriteLine($"  blue found {string.Join(", ", read.BlueA_FoundGems)} | {string.Join(", ", read.BlueB_FoundGems)}");
Console.WriteLine($"  red found {string.Join(", ", read.RedA_FoundGems)} | {string.Join(", ", read.RedB_FoundGems)}");
