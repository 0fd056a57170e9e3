/*
 * Opens the screen as the "info" argument does and checks that its logo and text are loaded.
 */
using System.Windows.Forms;
using Xunit;

namespace quickorder.Tests
{
	public class InfoTests : Screens
	{
		[Fact]
		public void InfoShowsTheLogoAndTextFromItsResources()
		{
			Open<Info>("info");
			Assert.NotNull(Get<PictureBox>("logoPictureBox").Image);
			Assert.Contains("order", Get<TextBox>("infoTextBox").Text);
		}
	}
}
