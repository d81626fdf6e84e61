#:project ../src/CoreAudio.csproj
// Usage: dotnet run example/Example.cs -- <mType> <key> <value> <mute>
using CoreAudio;

ICoreAudio audio = new MyCoreAudio();
audio.Initialise(int.Parse(args[0]), args[1]);
audio.SetValue(int.Parse(args[2]));
audio.SetMute(bool.Parse(args[3]));
Console.WriteLine($"value {audio.GetValue()}, range {audio.GetMin()}-{audio.GetMax()}, mute {audio.GetMute()}");
