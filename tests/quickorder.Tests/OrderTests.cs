using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace quickorder.Tests
{
	public class OrderTests : Screens
	{
		[Fact]
		public void NewOrderLoadsTheMenuTablesWaitersCustomersAndNotes()
		{
			Open<Order>();
			Assert.Equal(new[] { "Starters", "Pizza", "Drinks" }, Column("recipeTypesDataGrid", "Name"));
			Assert.Equal(new[] { "Antipasto misto", "Bruschetta" }, Column("cookbookDataGrid", "Name"));
			Assert.DoesNotContain("Capricciosa", Get<System.Data.DataTable>("cookbookTable").Rows.Cast<System.Data.DataRow>().Select(r => r["Name"]));
			Assert.Equal(new[] { "1", "2", "10", "12" }, Get<ComboBox>("tablesComboBox").Items.Cast<string>());
			Assert.Equal(new[] { "Mario", "Luigi" }, Get<ComboBox>("waitersComboBox").Items.Cast<string>());
			Assert.Equal(new[] { "Walk-in" }, Get<ComboBox>("customersComboBox").Items.Cast<string>());
			Assert.Equal(3, Get<ComboBox>("notesComboBox").Items.Count);
			Assert.Equal(5, Get<System.Data.DataTable>("recipeVariantsTable").Rows.Count);
		}
	
		[Fact]
		public void ChoosingATypeShowsItsRecipesByNameAndARecipeItsVariants()
		{
			Open<Order>();
			Choose("recipeTypesDataGrid", 1, "OnClick", EventArgs.Empty);
			Assert.Equal(new[] { "Diavola", "Margherita" }, Column("cookbookDataGrid", "Name"));
			Choose("cookbookDataGrid", 1, "OnMouseDown", tap);
			Assert.Equal(new[] { "Extra cheese", "No basil" }, Column("recipeVariantsDataGrid", "Name"));
			Choose("recipeTypesDataGrid", 2, "OnClick", EventArgs.Empty);
			Choose("cookbookDataGrid", 0, "OnKeyPress", new KeyPressEventArgs('b'));
			Assert.Equal(new[] { "Large" }, Column("recipeVariantsDataGrid", "Name"));
		}
		[Fact]
		public void AddingARecipeAddsAnOrderRowAndItsVariantToTheTotal()
		{
			Open<Order>();
			Choose("recipeTypesDataGrid", 1, "OnClick", EventArgs.Empty);
			Get<TextBox>("quantityTextBox").Text = "0,5";
			Choose("cookbookDataGrid", 1, "OnClick", EventArgs.Empty);
			Assert.Equal(new[] { "Margherita" }, Column("ordersDataGrid", "Recipe"));
			Assert.Equal("3,25", Get<Label>("priceLabel").Text);
			Fire(Get<PictureBox>("shiftPagePictureBox"), "OnClick", EventArgs.Empty);
			Choose("recipeVariantsDataGrid", 0, "OnClick", EventArgs.Empty);
			Assert.Equal(new[] { "Extra cheese" }, Column("orderVariantsDataGrid", "Name"));
			Assert.Equal("4,75", Get<Label>("priceLabel").Text);
		}
	}
}
