// Example host: starts one device service the way the kiosk platform does, then runs the
// operations typed on standard input, one per line as "<Operation> [json]", printing each result
// as JSON.
//   dotnet run --project examples/KioskHost -- Device.Zenrivan settings.json zenrivan.devices.json
using KioskHost;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

if (args.Length < 3)
{
    Console.Error.WriteLine("usage: KioskHost <service name> <settings.json> <devices.json>");
    return 2;
}

var folder = AppContext.BaseDirectory;
string Find(string file) => File.Exists(file) ? file : Path.Combine(folder, file);
var host = new PlatformHost(args[0], Find(args[1]), Find(args[2]));
Console.WriteLine($"{host.Service.Name} started; type an operation, e.g. GetDevices");

string line;
while ((line = Console.ReadLine()) != null)
{
    var parts = line.Trim().Split(' ', 2);
    if (parts[0].Length == 0) continue;
    try
    {
        var result = host.Run(parts[0], parts.Length > 1 ? JToken.Parse(parts[1]) : null);
        Console.WriteLine(JsonConvert.SerializeObject(result, Formatting.Indented));
    }
    catch (Exception ex)
    {
        Console.WriteLine($"error: {ex.Message}");
    }
}
host.Service.StopService();
return 0;
