/*
 * Drives the Order screen through its controls on a freshly loaded sample database. It then checks
 * what the grids, the total, the server's tables and its print log hold. Taps move a grid's
 * current row and invoke Control's protected event methods. The screen shows numbers in it-IT form
 * ("0,5"), while server selects return invariant text ("0.5").
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace quickorder.Tests
{
	public class OrderTests : Screens
	{
		/// <summary>Taps a recipe type, then a recipe, with a quantity typed first when one is given.</summary>
		void Add(int type, int recipe, string quantity = null)
		{
			// The type tap fills the recipe grid, and the recipe tap adds the order row, so the
			// quantity must be typed in between.
			Choose("recipeTypesDataGrid", type, "OnClick", EventArgs.Empty);
			if(quantity != null)
				Get<TextBox>("quantityTextBox").Text = quantity;
			Choose("cookbookDataGrid", recipe, "OnClick", EventArgs.Empty);
		}
		void AddVariant(int variant) { Choose("recipeVariantsDataGrid", variant, "OnClick", EventArgs.Empty); }
		/// <summary>
		/// Read as the screen formats it, in it-IT form: 3.25 shows as "3,25".
		/// </summary>
		string Total { get { return Get<Label>("priceLabel").Text; } }

		[Fact]
		public void NewOrderLoadsTheMenuTablesWaitersCustomersAndNotes()
		{
			Open<Order>();
			Assert.Equal(new[] { "Starters", "Pizza", "Drinks" }, Column("recipeTypesDataGrid", "Name"));
			// Only the third column, the type name, is visible; the first two have zero width.
			Assert.Equal(new[] { 0, 0, 56 }, Get<DataGrid>("recipeTypesDataGrid").TableStyles[0].GridColumnStyles.Cast<DataGridColumnStyle>().Select(c => c.Width));
			Assert.Equal(new[] { "Antipasto misto", "Bruschetta" }, Column("cookbookDataGrid", "Name"));
			// Capricciosa is not just filtered out of the grid: it is absent from the loaded
			// recipe table.
			Assert.DoesNotContain("Capricciosa", Get<DataTable>("cookbookTable").Rows.Cast<DataRow>().Select(r => r["Name"]));
			Assert.Equal(5, Get<DataTable>("recipeVariantsTable").Rows.Count);
			Assert.Equal(new[] { "1", "2", "10", "12" }, Get<ComboBox>("tablesComboBox").Items.Cast<string>());
			Assert.Equal(new[] { "Mario", "Luigi" }, Get<ComboBox>("waitersComboBox").Items.Cast<string>());
			Assert.Equal(new[] { "Walk-in" }, Get<ComboBox>("customersComboBox").Items.Cast<string>());
			Assert.Equal(new[] { "No salt", "Gluten free", "Quickly please" }, Get<ComboBox>("notesComboBox").Items.Cast<string>());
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
			// A key press on the current recipe works like a tap: Beer's one variant shows.
			Choose("cookbookDataGrid", 0, "OnKeyPress", new KeyPressEventArgs('b'));
			Assert.Equal(new[] { "Large" }, Column("recipeVariantsDataGrid", "Name"));
		}
		[Fact]
		public void TheKeypadSetsTheQuantityAndAQuantityThatIsNoNumberIsRefused()
		{
			Open<Order>();
			// Each picture is tapped in turn and the box text after each tap is collected, e.g.
			// the Half picture gives "0,5".
			string[] pictures = { "btnPictureBox6", "btnPictureBox5", "btnPictureBox4", "btnPictureBox3", "btnPictureBox2",
				"btnPictureBox1", "btnPictureBoxHalf1", "btnPictureBox_1", "btnPictureBox7", "btnPictureBox0" };
			Assert.Equal(new[] { "6", "5", "4", "3", "2", "1", "0,5", "-1", "1", "0" }, pictures.Select(picture =>
			{
				Fire(Get<PictureBox>(picture), "OnMouseDown", tap);
				return Get<TextBox>("quantityTextBox").Text;
			}));
			// Text that isn't a number shows a box captioned "Quantity Error" with that text and
			// adds no row.
			Assert.Equal("Quantity Error: due", Message(() => Add(1, 1, "due")));
			Assert.Empty(Column("ordersDataGrid", "Recipe"));
		}
		[Fact]
		public void AddingARecipeAndAVariantAddsThemToTheOrderAndTheTotal()
		{
			Open<Order>();
			// Half a Margherita at 6,5 gives 3,25, and its Extra cheese at 1,5 raises the total to
			// 4,75.
			Add(1, 1, "0,5");
			Assert.Equal(new[] { "Margherita" }, Column("ordersDataGrid", "Recipe"));
			Assert.Equal("3,25", Total);
			Fire(Get<PictureBox>("shiftPagePictureBox"), "OnClick", EventArgs.Empty);
			AddVariant(0);
			Assert.Equal(new[] { "Extra cheese" }, Column("orderVariantsDataGrid", "Name"));
			Assert.Equal("4,75", Total);
		}
		[Fact]
		public void RemovingAVariantOrAnOrderRowWithItsVariantsUpdatesTheTotal()
		{
			Open<Order>();
			// Margherita 6,5 with Extra cheese 1,5, then Diavola 8 with its first variant 1,5,
			// makes 17,5.
			Add(1, 1);
			AddVariant(0);
			Add(1, 0);
			AddVariant(0);
			Assert.Equal("17,5", Total);
			// Removes the current row's variant, Diavola's, so 17,5 - 1,5 = 16.
			Get<MenuItem>("DelOrdVariantsMenuItem").PerformClick();
			Assert.Equal("16", Total);
			Choose("ordersDataGrid", 0, "OnClick", EventArgs.Empty);
			// Removing Margherita takes its Extra cheese with it, leaving Diavola alone at 8.
			Get<MenuItem>("DelOrderMenuItem").PerformClick();
			Assert.Equal(new[] { "Diavola" }, Column("ordersDataGrid", "Recipe"));
			Assert.Empty(Get<DataTable>("orderVariantsTable").Rows);
			Assert.Equal("8", Total);
			Fire(Get<PictureBox>("DelOrderPictureBox"), "OnClick", EventArgs.Empty);
			Assert.Empty(Get<DataTable>("ordersTable").Rows);
			Assert.Equal("0", Total);
		}
		[Fact]
		public void WithNothingOrderedRemovingIncrementingAndAVariantDoNothing()
		{
			// Each remove, increment, grid tap and variant tap below runs with no order row and
			// must change nothing.
			Open<Order>();
			Fire(Get<PictureBox>("DelOrderPictureBox"), "OnClick", EventArgs.Empty);
			Fire(Get<PictureBox>("DelOrdVarPictureBox"), "OnClick", EventArgs.Empty);
			Get<MenuItem>("menuItem1").PerformClick();
			Fire(Get<DataGrid>("ordersDataGrid"), "OnClick", EventArgs.Empty);
			AddVariant(0);
			Assert.Empty(Get<DataTable>("orderVariantsTable").Rows);
			Assert.Equal("0", Total);
		}
		[Fact]
		public void ATapBelowTheLastRowOrOnAnEmptyGridAddsNoRowWithoutARecipe()
		{
			// Sets every type-2 recipe to Visible 'No' through the server before the screen loads.
			Assert.Equal("ok", dbc.sendRecvStr("update COOKBOOK set Visible = 'No' where IDType = 2"));
			Open<Order>();
			// The taps below land where no recipe row is chosen: before a type is picked, on a
			// type's grid, and one past the last row.
			Fire(Get<DataGrid>("ordersDataGrid"), "OnEnter", EventArgs.Empty);
			Choose("recipeTypesDataGrid", 0, "OnClick", EventArgs.Empty);
			Fire(Get<DataGrid>("cookbookDataGrid"), "OnClick", EventArgs.Empty);
			Fire(Get<DataGrid>("cookbookDataGrid"), "OnKeyPress", new KeyPressEventArgs('b'));
			Choose("recipeTypesDataGrid", 3, "OnClick", EventArgs.Empty);
			Choose("cookbookDataGrid", Column("cookbookDataGrid", "Name").Length, "OnMouseDown", tap);
			Fire(Get<DataGrid>("cookbookDataGrid"), "OnClick", EventArgs.Empty);
			// Whatever rows those taps added, none may lack a recipe or a price.
			Assert.All(Get<DataTable>("ordersTable").Rows.Cast<DataRow>(), row => Assert.False(row.IsNull("Recipe") || row.IsNull("Price")));
			Choose("recipeTypesDataGrid", 1, "OnClick", EventArgs.Empty);
			Choose("cookbookDataGrid", 0, "OnKeyPress", new KeyPressEventArgs('b'));
			Fire(Get<DataGrid>("recipeVariantsDataGrid"), "OnClick", EventArgs.Empty);
			Assert.Empty(Get<DataTable>("orderVariantsTable").Rows);
		}
		[Fact]
		public void IncrementAndDecrementChangeTheCurrentRowsQuantity()
		{
			Open<Order>();
			Add(1, 1, "0,5");
			// menuItem1 adds one to the current row: 0,5 becomes 1,5, and the total 1,5 × 6,5 =
			// 9,75.
			Get<MenuItem>("menuItem1").PerformClick();
			Assert.Equal(new[] { "1,5" }, Column("ordersDataGrid", "Number"));
			Assert.Equal("9,75", Total);
			Get<MenuItem>("menuItem2").PerformClick();
			Assert.Equal(new[] { "0,5" }, Column("ordersDataGrid", "Number"));
			Assert.Equal("3,25", Total);
			// A second decrement leaves 0,5 unchanged instead of going below it.
			Get<MenuItem>("menuItem2").PerformClick();
			Assert.Equal(new[] { "0,5" }, Column("ordersDataGrid", "Number"));
		}
		[Fact]
		public void ThePageShiftsByItsPictureAndByEnterInAGrid()
		{
			Open<Order>();
			DataGrid variants = Get<DataGrid>("recipeVariantsDataGrid");
			// Shifting moves the variant grid to 126 and disables the type grid.
			Fire(Get<PictureBox>("shiftPagePictureBox"), "OnClick", EventArgs.Empty);
			Assert.Equal(126, variants.Left);
			Assert.False(Get<DataGrid>("recipeTypesDataGrid").Enabled);
			PreviewKeyDownEventArgs enter = new PreviewKeyDownEventArgs(Keys.Enter);
			// Enter must count as an input key so that the grid receives the '\r' press that
			// shifts back.
			Fire(Get<DataGrid>("ordersDataGrid"), "OnPreviewKeyDown", enter);
			Assert.True(enter.IsInputKey);
			Fire(Get<DataGrid>("ordersDataGrid"), "OnKeyPress", new KeyPressEventArgs('\r'));
			Assert.Equal(240, variants.Left);
			Assert.True(Get<DataGrid>("recipeTypesDataGrid").Enabled);
		}
		[Fact]
		public void APickedNoteIsCopiedIntoTheNoteBox()
		{
			Open<Order>();
			Get<ComboBox>("notesComboBox").SelectedIndex = 1;
			Assert.Equal("Gluten free", Get<TextBox>("noteTextBox").Text);
		}
		[Fact]
		public void OkStoresThePlacementMakesTheTableBusyAndPrintsItsOrders()
		{
			Open<Order>();
			// Index 1 is table 2, waiter index 1 is Luigi (ID 2) and note 0 is No salt; the
			// customer stays Walk-in (ID 1).
			Get<ComboBox>("tablesComboBox").SelectedIndex = 1;
			Get<ComboBox>("waitersComboBox").SelectedIndex = 1;
			Get<ComboBox>("notesComboBox").SelectedIndex = 0;
			Add(1, 1, "0,5");
			AddVariant(0);
			Add(2, 0);
			string log = Path.Combine(root, "stubs/server/server.log");
			// Taking the log's length before Ok means only what this placement prints is read back
			// below.
			long printed = new FileInfo(log).Length;
			Get<MenuItem>("okMenuItem").PerformClick();
			Assert.False(form.Visible);
			Assert.Equal(new[] { "2 2 1 No salt" }, Select("select NumTable||' '||Waiter||' '||Customer||' '||Note from PLACEMENTS"));
			// Numbers come back in invariant form: 0.5 × 6.5 = 3.25 on printer 1, and 1 × 4 for
			// Beer on printer 3.
			Assert.Equal(new[] { "Margherita 0.5 3.25 1 Yes", "Beer 1 4 3 Yes" },
				Select("select Recipe||' '||Number||' '||Number*Price||' '||IDPrinter||' '||Printed from ORDERS order by ID"));
			Assert.Equal(new[] { "Margherita Extra cheese 1 1.5" },
				Select("select Recipe||' '||Name||' '||Quantity||' '||ORDER_VARIANTS.Price from ORDER_VARIANTS join ORDERS on ORDERS.ID = IDOrder"));
			Assert.Equal(new[] { "Busy" }, Select("select Status from TABLES where Number = '2'"));
			using(StreamReader reader = new StreamReader(new FileStream(log, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
			{
				reader.BaseStream.Seek(printed, SeekOrigin.Begin);
				// There is one ticket per printer, in printer order, each with the table, the
				// waiter, the rows, their variants and the note.
				Assert.Equal("--- printer 1 --- table 2 --- waiter Luigi\n0.5 x Margherita\n  + 1 x Extra cheese\nnote: No salt\n"
					+ "--- printer 3 --- table 2 --- waiter Luigi\n1 x Beer\nnote: No salt\n", reader.ReadToEnd());
			}
		}
		[Fact]
		public void OkOnATableTakenMeanwhileShowsTheServersMessageAndStoresNothing()
		{
			Open<Order>();
			Add(1, 1);
			Place("1");
			// The server refuses at the note field because the placement is new and table 1 is no
			// longer Free.
			Assert.Equal("QuickOrder: Table 1 is not free", Message(() => Get<MenuItem>("okMenuItem").PerformClick()));
			Assert.True(form.Visible);
			// After the refusal, the busy table 1 is gone from the list.
			Assert.Equal(new[] { "2", "10", "12" }, Get<ComboBox>("tablesComboBox").Items.Cast<string>());
			Assert.Equal(new[] { "1", "1" }, Select("select count(*) from PLACEMENTS union all select count(*) from ORDERS"));
		}
		[Fact]
		public void CancelClosesAndSendsNothing()
		{
			Open<Order>();
			Add(1, 1);
			// Cancel sends nothing: no order is stored and table 1 stays Free.
			Get<MenuItem>("cancelMenuItem").PerformClick();
			Assert.False(form.Visible);
			Assert.Equal(new[] { "0", "Free" }, Select("select count(*)::text from ORDERS union all select Status from TABLES where Number = '1'"));
		}
		/// <summary>Sends a placement as another handheld does: Luigi's Margherita with extra cheese.</summary>
		static void Place(string table)
		{
			// Fields go in the server's order. First the placement: ID 0 (new), table, waiter 2,
			// customer 1, note. Then order row key 1: position 2, Margherita, 1 at 6.5, printer 1,
			// Printed No, type 1. Last, a variant of row 1: Extra cheese, 1 at 1.5.
			foreach(string request in new[] { "#n110", "#n12" + table, "#n132", "#n141", "#n15No salt", "#n211", "#n222", "#n23Margherita",
				"#n241", "#n256.5", "#n261", "#n27No", "#n281", "#n311", "#n32Extra cheese", "#n331", "#n341.5" })
				Assert.Equal("ok", dbc.sendRecvStr(request));
			// The store request gets no answer, so nothing is read.
			dbc.sendStr("#p");
		}
		[Fact]
		public void EditingLoadsThePlacementLocksItsTableAndOkAppendsWhatIsAdded()
		{
			Assert.Equal("ok", dbc.sendRecvStr("alter sequence orders_id_seq restart with 40000"));
			Place("10");
			// Opening with ID 1 edits the placement just sent, the first in the fresh database.
			Open<Order>("1");
			Assert.Equal(new[] { "10", "Luigi", "Walk-in", "No salt" }, new[] { "tablesComboBox", "waitersComboBox", "customersComboBox", "noteTextBox" }.Select(c => Get<Control>(c).Text));
			Assert.False(Get<ComboBox>("tablesComboBox").Enabled);
			Assert.Equal(new[] { "Margherita" }, Column("ordersDataGrid", "Recipe"));
			Assert.Equal(new[] { "Extra cheese" }, Column("orderVariantsDataGrid", "Name"));
			Assert.Equal("8", Total);
			Add(2, 0);
			Get<MenuItem>("okMenuItem").PerformClick();
			// Ok adds Beer after the stored Margherita and prints it, and the stored variant is
			// not duplicated.
			Assert.Equal(new[] { "Margherita Yes", "Beer Yes" }, Select("select Recipe||' '||Printed from ORDERS where IDPlacement = 1 order by ID"));
			Assert.Equal(new[] { "1" }, Select("select count(*) from ORDER_VARIANTS"));
		}
		[Fact]
		public void EditingAfterARemovalOkReplacesThePlacementsOrders()
		{
			Place("10");
			Open<Order>("1");
			Get<MenuItem>("DelOrderMenuItem").PerformClick();
			Add(2, 0);
			Get<MenuItem>("okMenuItem").PerformClick();
			// After a removal, Ok leaves the placement with only the new Beer and no variants.
			Assert.Equal(new[] { "Beer Yes" }, Select("select Recipe||' '||Printed from ORDERS where IDPlacement = 1"));
			Assert.Equal(new[] { "0" }, Select("select count(*) from ORDER_VARIANTS"));
		}
	}
}
