/*
 * Tests drive MyCoreAudio through its public calls and check the in-memory endpoints of the device
 * stub. The stub's enumerator keeps its two devices in a static array, so Device reads the same
 * objects MyCoreAudio writes and each assertion sees the effect directly.
 */
using CoreAudioApi;
using System;
using Xunit;

namespace CoreAudio.Tests
{
	public class CoreAudioTests
	{
		/// <summary>
		/// Only mType varies between tests that use this helper; the key stays the one the passing
		/// cases rely on.
		/// </summary>
		private static MyCoreAudio Open(int mType)
		{
			MyCoreAudio audio = new MyCoreAudio();
			audio.Initialise(mType, "vs_code");
			return audio;
		}

		private static AudioEndpointVolume Device(EDataFlow dataFlow)
		{
			return new MMDeviceEnumerator().GetDefaultAudioEndpoint(dataFlow, ERole.eMultimedia).AudioEndpointVolume;
		}

		[Fact]
		public void WrongKeyChoosesNoDevice()
		{
			MyCoreAudio audio = new MyCoreAudio();
			// With a key other than the one Open uses, no device is chosen, so the first device
			// access fails.
			audio.Initialise(3, "wrong");
			Assert.Throws<NullReferenceException>(() => audio.GetMute());
		}

		[Fact]
		public void Type3ChoosesRecordingAndOthersPlayback()
		{
			Open(3).SetMute(true);
			Open(1).SetMute(false);
			Assert.True(Device(EDataFlow.eCapture).Mute);
			Assert.False(Device(EDataFlow.eRender).Mute);
		}

		[Fact]
		public void MuteIsSetAndReadBack()
		{
			MyCoreAudio audio = Open(0);
			audio.SetMute(true);
			Assert.True(audio.GetMute());
			audio.SetMute(false);
			Assert.False(audio.GetMute());
		}

		[Fact]
		public void VolumeIsInvertedAndClamped()
		{
			MyCoreAudio audio = Open(0);
			AudioEndpointVolume device = Device(EDataFlow.eRender);
			audio.SetValue(30);
			// The scale is inverted: a value of 30 is stored as 1 - 30/100 = 0.70.
			Assert.Equal(0.70f, device.MasterVolumeLevelScalar);
			Assert.Equal(30, audio.GetValue());
			// Out-of-range values are clamped, so 150 stores 0 and -5 stores 1.
			audio.SetValue(150);
			Assert.Equal(0f, device.MasterVolumeLevelScalar);
			audio.SetValue(-5);
			Assert.Equal(1f, device.MasterVolumeLevelScalar);
			// Once -5 is clamped to a scalar of 1, the value read back equals the minimum.
			Assert.Equal(audio.GetMin(), audio.GetValue());
		}
	}
}
