// Stand-in for the Windows Core Audio device API off Windows: one in-memory default device per flow.
namespace CoreAudioApi
{
	public enum EDataFlow
	{
		eRender,
		eCapture
	}

	public enum ERole
	{
		eMultimedia
	}

	public class AudioEndpointVolume
	{
		public bool Mute { get; set; }
		public float MasterVolumeLevelScalar { get; set; }
	}

	public class MMDevice
	{
		public AudioEndpointVolume AudioEndpointVolume { get; } = new AudioEndpointVolume();
	}

	public class MMDeviceEnumerator
	{
		private static MMDevice[] devices = { new MMDevice(), new MMDevice() };

		public MMDevice GetDefaultAudioEndpoint(EDataFlow dataFlow, ERole role)
		{
			return devices[(int)dataFlow];
		}
	}
}
