/*
 * Wraps the volume and mute of the default multimedia audio endpoint for COM callers, with volume
 * on an inverted 0–100 scale. Initialise must run first with the expected key, or the device field
 * stays null and every other member except GetMax and GetMin throws NullReferenceException.
 */
using CoreAudioApi;
using System;
using System.Runtime.InteropServices;

namespace CoreAudio
{
	[ComVisible(true)]
	[Guid("61BB24CB-4C2C-40f8-9E13-1AC5E558D56A")]
	public interface ICoreAudio
	{
		void Initialise(int mType, string key);
		bool GetMute();
		void SetMute(bool vNewValue);
		int GetValue();
		void SetValue(int v);
		int GetMax();
		int GetMin();
	}
	
	[Guid("CB52E990-185E-4448-A7E8-C88ECAD563AB")]
	[ComVisible(true)]
	public class MyCoreAudio : ICoreAudio
	{
		private MMDevice device;
		public MyCoreAudio()
		{

		}

		public void Initialise(int mType, string key)
		{
			if (!key.Equals("vs_code"))
				return;
			MMDeviceEnumerator DevEnum = new MMDeviceEnumerator();
			// mType 3 picks the capture endpoint; any other value picks the render endpoint.
			device = DevEnum.GetDefaultAudioEndpoint(mType == 3 ? EDataFlow.eCapture : EDataFlow.eRender, ERole.eMultimedia);

		}

		public bool GetMute()
		{
			return device.AudioEndpointVolume.Mute;
		}

		public void SetMute(bool vNewValue)
		{
			device.AudioEndpointVolume.Mute = vNewValue;
		}

		public int GetValue()
		{
			// Inverts the scalar: 0.25 gives 100 - 25 = 75, then clamps to 0–100.
			int v = GetMax() - (int)(device.AudioEndpointVolume.MasterVolumeLevelScalar * 100.0f);
			if (v > 100) v = 100;
			if (v < 0) v = 0;
			return v;
		}

		public void SetValue(int v)
		{
			// Reverses GetValue: v = 75 stores 0.25, and out-of-range values are clamped first.
			int subValue = GetMax() - v;
			if (subValue > 100) subValue = 100;
			if (subValue < 0) subValue = 0;
			device.AudioEndpointVolume.MasterVolumeLevelScalar = subValue / 100.0f;
		}

		public int GetMax()
		{
			return 100;
		}

		public int GetMin()
		{
			return 0;
		}
	}
}
