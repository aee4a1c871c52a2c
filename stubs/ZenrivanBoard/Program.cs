// Command line of the Zenrivan C001 board stand-in (see ZenrivanBoard.cs):
//   ZenrivanBoard --server 127.0.0.1:5460 [--tag EPC:ANTENNA:RSSI ...] [--locks N] [--mac 02:00:00:00:00:01]
// then, on standard input: "card HEX", "close LOCK", "heartbeat" or "quit".
using ZenrivanBoardStandIn;

string server = "127.0.0.1:5460";
string mac = "02:00:00:00:00:01";
var locks = 0;
var tags = new List<BoardTag>();
for (var i = 0; i + 1 < args.Length; i += 2)
{
    switch (args[i])
    {
        case "--server": server = args[i + 1]; break;
        case "--mac": mac = args[i + 1]; break;
        case "--locks": locks = int.Parse(args[i + 1]); break;
        case "--tag":
            var parts = args[i + 1].Split(':');
            tags.Add(new BoardTag(parts[0], int.Parse(parts[1]), int.Parse(parts[2])));
            break;
    }
}

using var board = new ZenrivanBoard { Rs485Locks = locks, Mac = Convert.FromHexString(mac.Replace(":", "")) };
board.Tags.AddRange(tags);
var hostPort = server.Split(':');
board.Connect(hostPort[0], int.Parse(hostPort[1]));
Console.WriteLine($"Board online at {server} with {tags.Count} tags and {locks} 485 locks");
_ = Task.Run(() =>
{
    foreach (var frame in board.Received.GetConsumingEnumerable())
        Console.WriteLine($"received type {frame.Type:X2} tag {frame.Tag:X2} data {Convert.ToHexString(frame.Data)} crc {(frame.CrcOk ? "ok" : "BAD")}");
});

string line;
while ((line = Console.ReadLine()) != "quit")
{
    // Without standard input the board stays online until it is stopped.
    if (line == null) Thread.Sleep(Timeout.Infinite);
    var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    switch (words.FirstOrDefault())
    {
        case "card": board.SendCard(words[1]); break;
        case "close": board.CloseLock(int.Parse(words[1])); break;
        case "heartbeat": board.SendHeartBeat(); break;
    }
}
