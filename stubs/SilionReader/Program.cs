// Command line of the Silion reader stand-in (see SilionReader.cs):
//   SilionReader --address 127.0.0.1 --antennas 1,2,3,4 [--tag EPC:ANTENNA:RSSI[:BANKDATA] ...]
// It serves until it is stopped.
using SilionReaderStandIn;

var address = "127.0.0.1";
var antennas = "1,2,3,4";
var tags = new List<ReaderTag>();
for (var i = 0; i + 1 < args.Length; i += 2)
{
    switch (args[i])
    {
        case "--address": address = args[i + 1]; break;
        case "--antennas": antennas = args[i + 1]; break;
        case "--tag":
            var parts = args[i + 1].Split(':');
            tags.Add(new ReaderTag(parts[0], int.Parse(parts[1]), int.Parse(parts[2]), parts.Length > 3 ? parts[3] : ""));
            break;
    }
}

using var reader = new SilionReader(address);
reader.Antennas.UnionWith(antennas.Split(',').Select(int.Parse));
reader.Tags.AddRange(tags);
reader.Start();
Console.WriteLine($"Silion reader at http://{address}:8080/moduleapi with antennas {antennas} and {tags.Count} tags");
Thread.Sleep(Timeout.Infinite);
