/*
 * Sets the device ID through the QUICKORDER_DEVICE_ID environment variable and checks that
 * UUID.GetDeviceUUID returns it in lowercase hex.
 */
using System;
using System.Linq;
using Xunit;

namespace quickorder.Tests
{
	public class UUIDTests
	{
		[Fact]
		public void TheDeviceIdComesBackAsLowercaseHexPlatformIdFirst()
		{
			Environment.SetEnvironmentVariable("QUICKORDER_DEVICE_ID", "0A1B2C3D4E5F6071");
			Assert.Equal("0a1b2c3d4e5f6071", UUID.GetDeviceUUID());
		}
		[Fact]
		public void AnIdLongerThanTheFirstBufferGrowsIt()
		{
			// Bytes 0 to 99, each as two hex digits, make 200 characters.
			string id = string.Concat(Enumerable.Range(0, 100).Select(i => i.ToString("x2")));
			Environment.SetEnvironmentVariable("QUICKORDER_DEVICE_ID", id);
			Assert.Equal(id, UUID.GetDeviceUUID());
		}
	}
}
