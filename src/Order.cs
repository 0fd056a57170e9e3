/*
 * Lets a user build and send the orders of one placement. On load it fills in-memory tables of
 * recipe types, cookbook recipes and recipe variants, plus combo boxes of free tables, waiters,
 * customers and notes, all through the shared DBConnect instance. Choosing a recipe type filters
 * the cookbook grid, and tapping a recipe or a variant adds a row to the local orders or
 * order-variants table, using the quantity box's text as the amount. Callers prepare the form with
 * resetOrders or populateOrdersTable and with setNewMode or setEditMode. On Ok the placement, its
 * orders and their variants are sent string by string, and the form hides, keeping its state for
 * reuse.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Collections.Generic;

using System.Collections.ObjectModel;


namespace quickorder
{
	public class Order : System.Windows.Forms.Form
	{
		/// <summary>
		/// Placement ID as text. resetOrders sets it to "0", and that value is sent when no
		/// existing placement was loaded; populateOrdersTable replaces it and builds its queries
		/// from it.
		/// </summary>
		public  string idPlacement = "0";
		/// <summary>
		/// Table number chosen on the last successful send, set just before the form hides so a
		/// caller can read it; populateOrdersTable's local of the same name doesn't touch it.
		/// </summary>
		public  string numTable = "0";
		
		/// <summary>
		/// All queries and sends in this form go through this one shared DBConnect instance.
		/// </summary>
		private DBConnect dbc = DBConnect.instance;

		/// <summary>
		/// Maps a customer ID to its combo position, and the next map goes back.
		/// initCustomersComboBox rebuilds both, so a stored ID can select its name and a selected
		/// name yields its ID on send.
		/// </summary>
		private Dictionary<string, int> idPositionCustomersMap;
		private Dictionary<int, string> positionIdCustomersMap;
		/// <summary>
		/// The same pair of maps for waiters, rebuilt by initWaitersComboBox.
		/// </summary>
		private Dictionary<string, int> idPositionWaitersMap;
		private Dictionary<int, string> positionIdWaitersMap;

		private DataTable recipeTypesTable;
		private DataTable cookbookTable;
		private DataTable recipeVariantsTable;
		private DataTable ordersTable;
		private DataTable orderVariantsTable;
		private MainMenu mainMenu1;
		private DataGrid recipeTypesDataGrid;
		private DataGrid cookbookDataGrid;
		private DataGrid ordersDataGrid;
		/// <summary>
		/// Next local order ID; each added order takes it and bumps it, and variants point to their
		/// order through it in IDOrder. resetOrders sets 1, initIndex sets one past the highest
		/// loaded ID.
		/// </summary>
		private int 	 index = 1;   
		private BindingSource cookbookBindingSource;
		private BindingSource recipeTypesBindingSource;
		private DataGridTableStyle dataGridTableStyle1;
		private DataGridTableStyle dataGridTableStyle2;
		private TabControl tabControl1;
		private TabPage orderPage2;
		private BindingSource ordersBindingSource;
		private DataGridTableStyle dataGridTableStyle3;
		private Panel panel1;
		private TextBox quantityTextBox;
		private DataGrid recipeVariantsDataGrid;
		private BindingSource recipeVariantsBindingSource;
		private DataGridTableStyle dataGridTableStyle4;
		private BindingSource orderVariantsBindingSource;
		private DataGrid orderVariantsDataGrid;
		private DataGridTableStyle dataGridTableStyle5;
		private PictureBox DelOrderPictureBox;
		private PictureBox DelOrdVarPictureBox;
		private Panel panel2;
		private ContextMenu ordersContextMenu;
		private MenuItem DelOrderMenuItem;
		private ContextMenu orderVariantsContextMenu;
		private MenuItem DelOrdVariantsMenuItem;
		private TabPage orderPage1;
		private ComboBox customersComboBox;
		private Label tableLabel;
		private ComboBox waitersComboBox;
		private ComboBox tablesComboBox;
		private Label waiterLabel;
		private Label customerLabel;
		private Panel panel3;
		private Label noteLabel;
		private TextBox noteTextBox;
		private PictureBox shiftPagePictureBox;
		private Label priceLabel;
		private Label totalLabel;
		private MenuItem okMenuItem;
		private MenuItem cancelMenuItem;
		private PictureBox btnPictureBox0;
		private PictureBox btnPictureBox1;
		private PictureBox btnPictureBox2;
		private PictureBox btnPictureBox3;
		private PictureBox btnPictureBox4;
		private PictureBox btnPictureBox5;
		private PictureBox btnPictureBox6;
		private PictureBox btnPictureBox7;
		private PictureBox btnPictureBox_1;
		private PictureBox btnPictureBoxHalf1;
		private ComboBox notesComboBox;
		private MenuItem menuItem1;
		private MenuItem menuItem2;
		/// <summary>
		/// Layout state read and flipped by shiftPage: true means the wide layout with the recipe
		/// type grid is showing, so the next call switches to the compact one.
		/// </summary>
		private bool flag = true;
		/// <summary>
		/// Set once setRemovePrinted has emptied the local tables, or by the first order deletion;
		/// while set, setRemovePrinted does nothing. resetOrders clears it.
		/// </summary>
		private bool removePrinted = false;
		/// <summary>
		/// Set by the first order deletion after a reset; when set, sending first deletes every
		/// stored order of the placement.
		/// </summary>
		private bool controlFlag = false;
		/// <summary>
		/// Layout scale: 1 normally, 2 on a 480-pixel-wide screen, so each coordinate multiplied by
		/// it doubles, e.g. 114 * rs becomes 228.
		/// </summary>
		private int rs = 1;
		private System.ComponentModel.IContainer components = null;
		#region Costruttore
		public Order()
		{
			//
			// Necesario para admitir el Diseñador de Windows Forms
			//
			InitializeComponent();

			// Mono's BindingSource names its list after its items, and its DataGrid can't move the
			// current cell of a grid that has no handle yet (the grids on the unselected page). Its
			// grids also edit their current cell in a text box that takes the taps meant for the grid,
			// and keep Enter from the grid's KeyPress; the handheld's grids do neither. An empty grid
			// keeps a current row there, so the handlers that order or remove read their binding source's Position.
			// Its grids also end in an append row; ReadOnly hides it, and a grid without one keeps its
			// rows right only when bound again as an empty list fills or a list drops the current row.
			// Its lists then allow no new rows, else a grid entered while empty edits a row it hasn't got.
			foreach(DataGrid grid in new DataGrid[] { recipeTypesDataGrid, cookbookDataGrid, ordersDataGrid, recipeVariantsDataGrid, orderVariantsDataGrid })
			{
				grid.TableStyles[0].MappingName = typeof(DataRowView).Name;
				BindingSource source = (BindingSource)grid.DataSource;
				source.CurrencyManager.PositionChanged += delegate { if(grid.VisibleRowCount == 0 && source.Count > 0) { grid.DataSource = null; grid.DataSource = source; } };
				source.ListChanged += delegate { if(grid.CurrentRowIndex >= source.Count && source.Count > 0) { grid.DataSource = null; grid.DataSource = source; } };
				grid.ReadOnly = true;
				source.AllowNew = false;
				// Reading Handle creates the grid's window now, so grids on the page not yet shown
				// can have their current cell moved.
				IntPtr handle = grid.Handle;
				grid.ControlAdded += delegate(object sender, ControlEventArgs e) { if(e.Control is DataGridTextBox) e.Control.VisibleChanged += delegate { e.Control.Visible = false; }; };
				grid.PreviewKeyDown += delegate(object sender, PreviewKeyDownEventArgs e) { e.IsInputKey = e.KeyCode == Keys.Enter; };
			}

			// The form is laid out for a 240-pixel-wide client; a 480-pixel screen doubles that
			// through rs.
			if(Screen.PrimaryScreen.Bounds.Width == 480)
				rs = 2;
		}
		#endregion

		#region Gestione form
		/// <summary>
		/// Recipe types must load before the cookbook, because populateCookbookTable selects the
		/// first type and filters the cookbook by it. The orders and variants tables start empty
		/// here; populateOrdersTable fills them later. Combo boxes come last and are filled again
		/// by resetOrders.
		/// </summary>
		private void QuickOrder_Load(object sender, System.EventArgs e)
		{
			populateRecipeTypesTable();
			populateCookbookTable();
			populateRecipeVariantsTable();

			initOrdersTable();
			initOrderVariantsTable();

			initTablesComboBox();
			initWaitersComboBox();
			initCustomersComboBox();
			initNotesComboBox();
		}
		#endregion

		/// <summary>
		/// Walks positions 0 to Count - 1 of the binding source, which are the rows the grid shows
		/// after any filter, and clears each selected one; an empty list returns at once.
		/// </summary>
		private void unselectAllRows(DataGrid dataGrid, BindingSource bindingSource)
		{
			int tmp = bindingSource.Count;

			if(tmp == 0)
				return;

			for(int i = 0; i < tmp; i++)
				if(dataGrid.IsSelected(i))
					dataGrid.UnSelect(i);
		}
		#region Gestione selezione celle griglia
		/// <summary>
		/// Highlights a row and makes it current; nothing happens when the list is empty or row is
		/// at or beyond Count, e.g. row 3 with 3 rows.
		/// </summary>
		private void selectRow(DataGrid dataGrid, BindingSource bindingSource, int row)
		{
			int tmp = bindingSource.Count;
			if(!(tmp > 0 
				&& row < tmp))
				return;

			dataGrid.Select(row);
			dataGrid.CurrentRowIndex = row;
		}
		private void selectFirstRow(DataGrid dataGrid, BindingSource bindingSource) { selectRow(dataGrid, bindingSource, 0); }
		/// <summary>
		/// On an empty list Count - 1 is -1 while Count is 0, so selectRow returns without doing
		/// anything.
		/// </summary>
		private void selectLastRow(DataGrid dataGrid, BindingSource bindingSource)
		{
			selectRow(dataGrid, bindingSource, bindingSource.Count - 1);
		}
		#endregion
		#region Gestione recipeTypesTable, recipeTypesBindingSource e recipeTypesDataGrid
		/// <summary>
		/// A width of 0 hides a column; every caller hides ID and Position and shows only Name.
		/// </summary>
		private void setRecipeTypesColumnWidth(int id, int pos, int name)
		{
			recipeTypesDataGrid.TableStyles[0].GridColumnStyles[0].Width = id; 
			recipeTypesDataGrid.TableStyles[0].GridColumnStyles[1].Width = pos; 
			recipeTypesDataGrid.TableStyles[0].GridColumnStyles[2].Width = name;
		}
		/// <summary>
		/// Shows the first tab (table, waiter, customer, note) with the table choice enabled.
		/// </summary>
		public void setNewMode()
		{
			tabControl1.SelectedIndex = 0;
			tablesComboBox.Enabled = true;
		}
		/// <summary>
		/// Shows the second tab with the order grids and disables the table choice.
		/// </summary>
		public void setEditMode()
		{
			tabControl1.SelectedIndex = 1;
			tablesComboBox.Enabled = false;
		}
		/// <summary>
		/// Reads IDs, then positions, then names, each as its own single-column query with the same
		/// ordering; initTable takes the ID list and populateField fills the column at the given
		/// index.
		/// </summary>
		private void populateRecipeTypesTable()   
		{
			recipeTypesTable = new DataTable("recipeTypesTable");
			
			// tipi righe tabella
			recipeTypesTable.Columns.Add(new DataColumn("ID", typeof(int)));
			recipeTypesTable.Columns.Add(new DataColumn("Position", typeof(int)));
			recipeTypesTable.Columns.Add(new DataColumn("Name", typeof(string)));

			dbc.sendStr("select ID from RECIPE_TYPES order by Position ASC");
			dbc.initTable(recipeTypesTable);

			dbc.sendStr("select Position from RECIPE_TYPES order by Position ASC");
			dbc.populateField(recipeTypesTable, 1);

			dbc.sendStr("select Name from RECIPE_TYPES order by Position ASC");
			dbc.populateField(recipeTypesTable, 2);

			recipeTypesBindingSource.DataSource = recipeTypesTable;
		}
		#endregion
		#region Gestione cookbookTable, cookbookBindingSource e recipeCookbookDataGrid
		private void setCookbookColumnWidth(int iD, int iDType, int name, int price, int idPrinter)
		{
			cookbookDataGrid.TableStyles[0].GridColumnStyles[0].Width = iD; 
			cookbookDataGrid.TableStyles[0].GridColumnStyles[1].Width = iDType; 
			cookbookDataGrid.TableStyles[0].GridColumnStyles[2].Width = name; 
			cookbookDataGrid.TableStyles[0].GridColumnStyles[3].Width = price; 
			cookbookDataGrid.TableStyles[0].GridColumnStyles[4].Width = idPrinter; 
		}
		/// <summary>
		/// Only recipes with Visible = 'Yes' are read, and Price goes through populateDoubleField
		/// because its column is a double. The binding source then sorts by name, so grid row
		/// numbers refer to the sorted view, not to table rows.
		/// </summary>
		private void populateCookbookTable()   
		{            
			cookbookTable = new DataTable("cookbookTable");

			cookbookTable.Columns.Add(new DataColumn("ID", typeof(int)));
			cookbookTable.Columns.Add(new DataColumn("IDType", typeof(int)));
			cookbookTable.Columns.Add(new DataColumn("Name", typeof(string)));	
			cookbookTable.Columns.Add(new DataColumn("Price", typeof(double)));
			cookbookTable.Columns.Add(new DataColumn("IDPrinter", typeof(int)));

			dbc.sendStr("select ID from COOKBOOK where Visible = 'Yes'");
			dbc.initTable(cookbookTable);

			dbc.sendStr("select IDType from COOKBOOK where Visible = 'Yes'");
			dbc.populateField(cookbookTable, 1);

			dbc.sendStr("select Name from COOKBOOK where Visible = 'Yes'");
			dbc.populateField(cookbookTable, 2);

			dbc.sendStr("select Price from COOKBOOK where Visible = 'Yes'");
			dbc.populateDoubleField(cookbookTable, 3);

			dbc.sendStr("select IDPrinter from COOKBOOK where Visible = 'Yes'");
			dbc.populateField(cookbookTable, 4);

			cookbookBindingSource.DataSource = cookbookTable;
			cookbookBindingSource.Sort = "Name ASC";

			// With the cookbook bound, selecting the first recipe type and running its handler
			// sets the cookbook filter to that type and makes its first recipe current.
			selectFirstRow(recipeTypesDataGrid, recipeTypesBindingSource);
			recipeTypesDataGrid_CurrentCellChanged(this, null);

			// Hides ID, IDType and IDPrinter; shiftPage later replaces these widths with rs-scaled
			// ones.
			setCookbookColumnWidth(0, 0, 150, 30, 0);
		}
		#endregion
		#region Gestione recipeVariantsTable, recipeVariantsBindingSource e recipeVariantsDataGrid
		private void setRecipeVariantsColumnWidth(int iDRecipe, int iDRecipeType, int name, int price)
		{
			recipeVariantsDataGrid.TableStyles[0].GridColumnStyles[0].Width = iDRecipe; 
			recipeVariantsDataGrid.TableStyles[0].GridColumnStyles[1].Width = iDRecipeType; 
			recipeVariantsDataGrid.TableStyles[0].GridColumnStyles[2].Width = name; 
			recipeVariantsDataGrid.TableStyles[0].GridColumnStyles[3].Width = price;
		}
		/// <summary>
		/// Every variant is read; the grid handlers narrow them later by IDRecipeType or IDRecipe.
		/// The view is sorted by name like the cookbook.
		/// </summary>
		private void populateRecipeVariantsTable()   
		{            
			recipeVariantsTable = new DataTable("recipeVariantsTable");

			recipeVariantsTable.Columns.Add(new DataColumn("IDRecipe", typeof(int)));
			recipeVariantsTable.Columns.Add(new DataColumn("IDRecipeType", typeof(int)));
			recipeVariantsTable.Columns.Add(new DataColumn("Name", typeof(string)));	
			recipeVariantsTable.Columns.Add(new DataColumn("Price", typeof(double)));

			dbc.sendStr("select IDRecipe from RECIPE_VARIANTS");
			dbc.initTable(recipeVariantsTable);

			dbc.sendStr("select IDRecipeType from RECIPE_VARIANTS");
			dbc.populateField(recipeVariantsTable, 1);

			dbc.sendStr("select Name from RECIPE_VARIANTS");
			dbc.populateField(recipeVariantsTable, 2);

			dbc.sendStr("select Price from RECIPE_VARIANTS");
			dbc.populateDoubleField(recipeVariantsTable, 3);

			recipeVariantsBindingSource.DataSource = recipeVariantsTable;
			recipeVariantsBindingSource.Sort = "Name ASC";

			// Only Name and Price are shown, with widths scaled by rs.
			setRecipeVariantsColumnWidth(0, 0, 97 * rs, 30 * rs);
		}
		#endregion
		#region Gestione ordersTable, ordersBindingSource e ordersDataGrid
		private void setOrdersColumnWidth(int iD, int position, int recipe, int number, int price, int idPrinter, int printed, int idRecipeType)
		{
			ordersDataGrid.TableStyles[0].GridColumnStyles[0].Width = iD; 
			ordersDataGrid.TableStyles[0].GridColumnStyles[1].Width = position; 
			ordersDataGrid.TableStyles[0].GridColumnStyles[2].Width = recipe; 
			ordersDataGrid.TableStyles[0].GridColumnStyles[3].Width = number; 
			ordersDataGrid.TableStyles[0].GridColumnStyles[4].Width = price; 
			ordersDataGrid.TableStyles[0].GridColumnStyles[5].Width = idPrinter; 
			ordersDataGrid.TableStyles[0].GridColumnStyles[6].Width = printed; 
			ordersDataGrid.TableStyles[0].GridColumnStyles[7].Width = idRecipeType; 
		}
		/// <summary>
		/// Creates the empty local orders table; its eight columns are in the order
		/// sendPictureBox_Click and getPrice read them, with Number at 3 and Price at 4.
		/// </summary>
		private void initOrdersTable()   
		{            
			ordersTable = new DataTable("ordersTable");

			ordersTable.Columns.Add(new DataColumn("ID", typeof(int)));
			ordersTable.Columns.Add(new DataColumn("Position", typeof(int)));
			ordersTable.Columns.Add(new DataColumn("Recipe", typeof(string)));	
			ordersTable.Columns.Add(new DataColumn("Number", typeof(double)));
			ordersTable.Columns.Add(new DataColumn("Price", typeof(double)));
			ordersTable.Columns.Add(new DataColumn("IDPrinter", typeof(int)));
			ordersTable.Columns.Add(new DataColumn("Printed", typeof(string)));
			ordersTable.Columns.Add(new DataColumn("IDRecipeType", typeof(int)));

			ordersBindingSource.DataSource = ordersTable;

			// Only Recipe and Number are visible.
			setOrdersColumnWidth(0, 0, 130, 30, 0, 0, 0, 0);
		}
		/// <summary>
		/// Loads an existing placement. resetOrders first clears everything and sets idPlacement to
		/// "0", so the new ID is stored only after it. Each field is read by its own query keyed by
		/// that ID.
		/// </summary>
		public void populateOrdersTable(string _idPlacement)   
		{
			resetOrders();
			idPlacement = _idPlacement;

			dbc.sendStr("select NumTable from PLACEMENTS where ID = " + idPlacement);
			// After the reset tablesComboBox holds only free tables, so the placement's own table
			// is added before being selected. This local shadows the numTable field.
			string numTable = dbc.recvOneStr();
			tablesComboBox.Items.Add(numTable);
			tablesComboBox.SelectedItem = numTable;

			dbc.sendStr("select Customer from PLACEMENTS where ID = " + idPlacement);
			// Turns the stored customer ID into its combo position; an ID missing from the map
			// makes the Dictionary indexer throw KeyNotFoundException.
			customersComboBox.SelectedIndex = idPositionCustomersMap[dbc.recvOneStr()];

			dbc.sendStr("select Waiter from PLACEMENTS where ID = " + idPlacement);
			waitersComboBox.SelectedIndex = idPositionWaitersMap[dbc.recvOneStr()];

			dbc.sendStr("select Note from PLACEMENTS where ID = " + idPlacement);
			noteTextBox.Text = dbc.recvOneStr();

			// Same one-column-per-query pattern as the catalog tables, filtered by IDPlacement.
			dbc.sendStr("select ID from ORDERS where IDPlacement = " + idPlacement);
			dbc.initTable(ordersTable);

			dbc.sendStr("select Position from ORDERS where IDPlacement = " + idPlacement);
			dbc.populateField(ordersTable, 1);

			dbc.sendStr("select Recipe from ORDERS where IDPlacement = " + idPlacement);
			dbc.populateField(ordersTable, 2);

			dbc.sendStr("select Number from ORDERS where IDPlacement = " + idPlacement);
			dbc.populateDoubleField(ordersTable, 3);

			dbc.sendStr("select Price from ORDERS where IDPlacement = " + idPlacement);
			dbc.populateDoubleField(ordersTable, 4);

			dbc.sendStr("select IDPrinter from ORDERS where IDPlacement = " + idPlacement);
			dbc.populateDoubleField(ordersTable, 5);

			dbc.sendStr("select Printed from ORDERS where IDPlacement = " + idPlacement);
			dbc.populateField(ordersTable, 6);

			dbc.sendStr("select IDRecipeType from ORDERS where IDPlacement = " + idPlacement);
			dbc.populateField(ordersTable, 7);

			// Needs idPlacement already set, since its join is keyed by it.
			populateOrderVariantsTable();

			// Runs after the rows are loaded so new orders get IDs above the loaded ones.
			initIndex();
			updatePrice();
		}
		/// <summary>
		/// Clears the placement, combo boxes, note, total and both local tables, and resets the
		/// three state flags.
		/// </summary>
		public void resetOrders()
		{
			idPlacement = "0";
			initTablesComboBox();
			initWaitersComboBox();
			initCustomersComboBox();
			initNotesComboBox();
			noteTextBox.Text = "";

			index = 1;
			priceLabel.Text = "0";
			ordersTable.Clear();
			orderVariantsTable.Clear();

			removePrinted = false;
			// With flag false, shiftPage takes its else branch, so the form always returns to the
			// wide layout with flag true, whichever layout it was in.
			flag = false;
			controlFlag = false;
			shiftPage();
		}
		#endregion
		#region Gestione orderVariantsTable, orderVariantsBindingSource e orderVariantsDataGrid
		private void setOrderVariantsColumnWidth(int iDOrder, int name, int quantity, int price)
		{
			orderVariantsDataGrid.TableStyles[0].GridColumnStyles[0].Width = iDOrder; 
			orderVariantsDataGrid.TableStyles[0].GridColumnStyles[1].Width = name;
			orderVariantsDataGrid.TableStyles[0].GridColumnStyles[2].Width = quantity; 
			orderVariantsDataGrid.TableStyles[0].GridColumnStyles[3].Width = price;
		}
		/// <summary>
		/// Creates the empty local variants table; Quantity at 2 and Price at 3 are what getPrice
		/// multiplies.
		/// </summary>
		private void initOrderVariantsTable()   
		{            
			orderVariantsTable = new DataTable("orderVariantsTable");

			orderVariantsTable.Columns.Add(new DataColumn("IDOrder", typeof(int)));
			orderVariantsTable.Columns.Add(new DataColumn("Name", typeof(string)));	
			orderVariantsTable.Columns.Add(new DataColumn("Quantity", typeof(double)));
			orderVariantsTable.Columns.Add(new DataColumn("Price", typeof(double)));

			orderVariantsBindingSource.DataSource = orderVariantsTable;

			// Shows Name and Quantity only, scaled by rs.
			setOrderVariantsColumnWidth(0, 80 * rs, 28 * rs, 0);
		}
		/// <summary>
		/// Loads the variants of every order of the current placement through a join on IDOrder =
		/// ORDERS.ID; all of them stay in the table until an order selection filters the view.
		/// </summary>
		public void populateOrderVariantsTable()   
		{
			dbc.sendStr("select ORDER_VARIANTS.IDOrder from ORDERS, ORDER_VARIANTS where ORDER_VARIANTS.IDOrder = ORDERS.ID AND ORDERS.IDPlacement = " + idPlacement);
			dbc.initTable(orderVariantsTable);

			dbc.sendStr("select ORDER_VARIANTS.Name from ORDERS, ORDER_VARIANTS where ORDER_VARIANTS.IDOrder = ORDERS.ID AND ORDERS.IDPlacement = " + idPlacement);
			dbc.populateField(orderVariantsTable, 1);

			dbc.sendStr("select ORDER_VARIANTS.Quantity from ORDERS, ORDER_VARIANTS where ORDER_VARIANTS.IDOrder = ORDERS.ID AND ORDERS.IDPlacement = " + idPlacement);
			dbc.populateDoubleField(orderVariantsTable, 2);

			dbc.sendStr("select ORDER_VARIANTS.Price from ORDERS, ORDER_VARIANTS where ORDER_VARIANTS.IDOrder = ORDERS.ID AND ORDERS.IDPlacement = " + idPlacement);
			dbc.populateDoubleField(orderVariantsTable, 3);
		}
		#endregion
		#region Gestione tablesComboBox, waitersComboBox e customersComboBox
		/// <summary>
		/// Lists only tables whose STATUS is 'Free', ordered numerically through to_number, reading
		/// recvStr until it returns "\0". The first table is selected only when at least one was
		/// found.
		/// </summary>
		private void initTablesComboBox()
		{
			tablesComboBox.Items.Clear();
			dbc.sendStr("select Number from TABLES where STATUS = 'Free' order by to_number(Number, '00000')");
			string tmp;
			int found = 0;
			while((tmp = dbc.recvStr()) != "\0")
			{
				tablesComboBox.Items.Add(tmp);
				found++;
			}
			if(found > 0)
				tablesComboBox.SelectedIndex = 0;
		}
		/// <summary>
		/// IDs and names come from two separate queries, and the i-th name is paired with the i-th
		/// ID. With IDs "4" and "9", idPositionWaitersMap becomes {"4": 0, "9": 1} and
		/// positionIdWaitersMap {0: "4", 1: "9"}. Setting SelectedIndex to 0 needs at least one
		/// waiter.
		/// </summary>
		private void initWaitersComboBox()
		{
			Collection<string> tmpID = new Collection<string>();
			idPositionWaitersMap = new Dictionary<string, int>();
			positionIdWaitersMap = new Dictionary<int, string>();
			dbc.sendStr("select ID from WAITERS");
			string tmp;
			while((tmp = dbc.recvStr()) != "\0")
				tmpID.Add(tmp);
			waitersComboBox.Items.Clear();
			dbc.sendStr("select Name from WAITERS");
			while((tmp = dbc.recvStr()) != "\0")
			{
				waitersComboBox.Items.Add(tmp);
			}
			waitersComboBox.SelectedIndex = 0;
			for(int i = 0; i < tmpID.Count; i++)
				idPositionWaitersMap[tmpID[i]] = i;
			for(int i = 0; i < tmpID.Count; i++)
				positionIdWaitersMap[i] = tmpID[i];
		}
		/// <summary>
		/// Same pairing as initWaitersComboBox, for customers: the i-th ID belongs to the i-th
		/// name, and at least one customer is needed for SelectedIndex 0.
		/// </summary>
		private void initCustomersComboBox()
		{
			Collection<string> tmpID = new Collection<string>();
			idPositionCustomersMap = new Dictionary<string, int>();
			positionIdCustomersMap = new Dictionary<int, string>();
			dbc.sendStr("select ID from CUSTOMERS");
			string tmp;
			while((tmp = dbc.recvStr()) != "\0")
				tmpID.Add(tmp);
			customersComboBox.Items.Clear();
			dbc.sendStr("select Name from CUSTOMERS");
			while((tmp = dbc.recvStr()) != "\0")
			{
				customersComboBox.Items.Add(tmp);
			}
			customersComboBox.SelectedIndex = 0;
			for(int i = 0; i < tmpID.Count; i++)
				idPositionCustomersMap[tmpID[i]] = i;
			for(int i = 0; i < tmpID.Count; i++)
				positionIdCustomersMap[i] = tmpID[i];
		}
		/// <summary>
		/// Notes are only offered; nothing is selected, so noteTextBox keeps its text until one is
		/// picked.
		/// </summary>
		private void initNotesComboBox()
		{
			notesComboBox.Items.Clear();
			dbc.sendStr("select Note from NOTES order by Position");
			string tmp;
			while((tmp = dbc.recvStr()) != "\0")
			{
				notesComboBox.Items.Add(tmp);
			}
		}
		#endregion
		/// <summary>
		/// Scans column 0 of every order row for the highest ID: IDs 3, 7 and 5 give index 8; no
		/// rows give 1.
		/// </summary>
		private void initIndex()
		{
			int max = 0;
			int id;
			for(int i = 0; i < ordersTable.Rows.Count; i++)
			{
				id = Convert.ToInt32(ordersTable.Rows[i][0]);
				if(max < id)
					max = id;
			}
			index = max + 1;
		}
		#region Gestione recipeTypesDataGrid, cookbookDataGrid, recipeVariantsDataGrid e ordersDataGrid
		/// <summary>
		/// Also runs on Click. Filters the cookbook to recipes whose IDType equals column 0 (ID) of
		/// the current recipe type, then keeps that type highlighted and makes the first matching
		/// recipe current.
		/// </summary>
		private void recipeTypesDataGrid_CurrentCellChanged(object sender, System.EventArgs e)  
		{    
			int currentRowIndex = recipeTypesDataGrid.CurrentRowIndex;
			// Mono raises this while it binds a new list, before the grid has its columns.
			if(currentRowIndex == -1 || recipeTypesDataGrid.TableStyles[0].GridColumnStyles.Count == 0)
				return;

			cookbookBindingSource.Filter = "IDType = " + recipeTypesDataGrid[currentRowIndex, 0].ToString();

			selectRow(recipeTypesDataGrid, recipeTypesBindingSource, currentRowIndex);
			selectFirstRow(cookbookDataGrid, cookbookBindingSource);
		}   
		/// <summary>
		/// Also runs on MouseDown. Variants are filtered by the current recipe type's ID; this
		/// grid's KeyPress handler filters by IDRecipe instead for keys other than Enter.
		/// </summary>
		private void cookbookDataGrid_CurrentCellChanged(object sender, System.EventArgs e)   
		{
			int currentRowIndex = cookbookDataGrid.CurrentRowIndex;
			if(currentRowIndex == -1)
				return;

			recipeVariantsBindingSource.Filter = "IDRecipeType = " + recipeTypesDataGrid[recipeTypesDataGrid.CurrentRowIndex, 0].ToString();
		}
		/// <summary>
		/// Takes the row from the binding source's Position, per the constructor's note. Shows only
		/// variants whose IDOrder matches the current order's ID.
		/// </summary>
		private void ordersDataGrid_CurrentCellChanged(object sender, System.EventArgs e)   
		{
			int currentRowIndex = ordersBindingSource.Position;
			if(currentRowIndex == -1)
				return;

			ordersDataGrid.Select(currentRowIndex);
			
			orderVariantsBindingSource.Filter = "IDOrder = " + ordersDataGrid[currentRowIndex, 0].ToString();
		}
		private void orderVariantsDataGrid_CurrentCellChanged(object sender, System.EventArgs e)   
		{
			int currentRowIndex = orderVariantsDataGrid.CurrentRowIndex;
			if(currentRowIndex == -1)
				return;

			orderVariantsDataGrid.Select(currentRowIndex);
		}
		private void recipeVariantsDataGrid_CurrentCellChanged(object sender, System.EventArgs e)   
		{
			int currentRowIndex = recipeVariantsDataGrid.CurrentRowIndex;
			if(currentRowIndex == -1)
				return;

			recipeVariantsDataGrid.Select(currentRowIndex);
		}
		/// <summary>
		/// On its first call after a reset, empties both local tables, so what is sent holds only
		/// rows added afterwards; later calls do nothing until the next reset. A deletion sets
		/// removePrinted without emptying anything.
		/// </summary>
		private void setRemovePrinted()
		{
			if(!removePrinted)
			{
				ordersTable.Clear();
				orderVariantsTable.Clear();
				removePrinted = true;
			}
		}
		#endregion
		#region Double click e inserimento di un'ordinazione
		/// <summary>
		/// Parses the quantity box text (every caller passes that same text) after turning '.' into
		/// ',', so "0.5" is read as "0,5"; on a FormatException it shows the text in an error box
		/// and returns false.
		/// </summary>
		private bool floatValidate(string floatNum)
		{
			try { float.Parse(quantityTextBox.Text.Replace('.', ',')); }
			catch(FormatException) { MessageBox.Show(quantityTextBox.Text, "Quantity Error", 
										MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1); return false; }
			return true;
		}
		/// <summary>
		/// Wired to Click. Builds an order row from the current recipe type and recipe, with ID
		/// from index, Printed "No" and the quantity box's text. setRemovePrinted runs before any
		/// check, so even a tap that adds nothing can empty the tables on the first call.
		/// </summary>
		private void cookbookDataGrid_DoubleClick(object sender, System.EventArgs e)
		{
			DataRow newRow = ordersTable.NewRow();

			int crRecipeIndex = cookbookBindingSource.Position;
			int crRecipeTypeIndex = recipeTypesDataGrid.CurrentRowIndex;

			setRemovePrinted();

			if(crRecipeIndex == -1)
				return;

			if(!floatValidate(quantityTextBox.Text))
				return;

			// inserimento nuova riga in agglist
			newRow[0] = index++;
			// Column 1 of the recipe type grid is its Position; column 0, used for IDRecipeType,
			// is its ID.
			newRow[1] = recipeTypesDataGrid[crRecipeTypeIndex, 1];
			newRow[2] = cookbookDataGrid[crRecipeIndex, 2];
			newRow[3] = quantityTextBox.Text.Replace('.', ',');
			newRow[4] = cookbookDataGrid[crRecipeIndex, 3];
			newRow[5] = cookbookDataGrid[crRecipeIndex, 4];
			newRow[6] = "No";
			newRow[7] = recipeTypesDataGrid[crRecipeTypeIndex, 0];

			// Inserts just below the current order: with row 2 current the new row goes to 3, and
			// selectRow below makes it current and highlighted.
			ordersTable.Rows.InsertAt(newRow, ordersDataGrid.CurrentRowIndex + 1);

			unselectAllRows(ordersDataGrid, ordersBindingSource);
			selectRow(ordersDataGrid, ordersBindingSource, ordersDataGrid.CurrentRowIndex + 1);
			// Refilters the variants grid to the new order, which has none yet.
			ordersDataGrid_CurrentCellChanged(sender, e);

			updatePrice();
			
			// The quantity goes back to 1 after each addition.
			quantityTextBox.Text = "1";
		}
		/// <summary>
		/// Wired to Click. Adds the current recipe variant to the current order: IDOrder is the
		/// order's ID from column 0, Name and Price come from the variant, Quantity from the
		/// quantity box. Nothing is added unless both a variant and an order are current.
		/// </summary>
		private void recipeVariantsDataGrid_DoubleClick(object sender, System.EventArgs e)
		{
			DataRow newRow = orderVariantsTable.NewRow();

			setRemovePrinted();

			int currentRowIndex = recipeVariantsBindingSource.Position;
			int crOrderIndex = ordersBindingSource.Position;

			if(currentRowIndex == -1 || 
				crOrderIndex == -1)
				return;

			if(!floatValidate(quantityTextBox.Text))
				return;

			// inserimento nuova riga in variantslist
			newRow[0] = ordersDataGrid[crOrderIndex, 0];
			newRow[1] = recipeVariantsDataGrid[currentRowIndex, 2];
			newRow[2] = quantityTextBox.Text.Replace('.', ',');
			newRow[3] = recipeVariantsDataGrid[currentRowIndex, 3];

			// Appended, so it is the last row of the variants filtered to this order, and
			// selectLastRow picks it.
			orderVariantsTable.Rows.Add(newRow);

			unselectAllRows(orderVariantsDataGrid, orderVariantsBindingSource);
			selectLastRow(orderVariantsDataGrid, orderVariantsBindingSource);

			updatePrice();

			quantityTextBox.Text = "1";
		}
#endregion
		#region Cancellazione ordine
		/// <summary>
		/// Also bound to DelOrderPictureBox. ordersBindingSource is never sorted or filtered, so
		/// its Position is also the row index in ordersTable.
		/// </summary>
		private void DelOrderMenuItem_Click(object sender, System.EventArgs e)
		{
			int currentRowIndex = ordersBindingSource.Position;
			if(currentRowIndex == -1)
				return;

			// The loop after this removes every row the variants binding source shows, which is
			// filtered to the order last selected through ordersDataGrid_CurrentCellChanged.
			ordersTable.Rows.RemoveAt(currentRowIndex);
			
			// rimozione di tutte le varianti associate all'ordine indicato
			while(orderVariantsBindingSource.Count > 0)
				orderVariantsBindingSource.RemoveCurrent();

			// The first deletion after a reset sets controlFlag, so sending deletes the
			// placement's stored orders before resending the remaining rows; removePrinted keeps
			// setRemovePrinted from emptying those rows.
			if(!this.controlFlag && !this.removePrinted)
			{
				this.controlFlag = true;
				this.removePrinted = true;
			}

			// Mono's grid doesn't follow the binding source's position when its current row is removed.
			selectRow(ordersDataGrid, ordersBindingSource, ordersBindingSource.Position);
			updatePrice();
		}
		/// <summary>
		/// Press feedback: the icon grows from 23×20 to 26×23 (times rs) and shrinks back on
		/// release.
		/// </summary>
		private void DelOrderPictureBox_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			DelOrderPictureBox.Size = new Size(26 * rs, 23 * rs);
		}
		private void DelOrderPictureBox_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			DelOrderPictureBox.Size = new Size(23 * rs, 20 * rs);
		}
		/// <summary>
		/// Removes the current variant of the shown order and makes the new last row current.
		/// </summary>
		private void DelOrdVariantsMenuItem_Click(object sender, System.EventArgs e)
		{
			if(orderVariantsBindingSource.Position == -1)
				return;

			orderVariantsBindingSource.RemoveCurrent();

			selectLastRow(orderVariantsDataGrid, orderVariantsBindingSource);

			updatePrice();
		}
		private void DelOrdVarPictureBox_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			DelOrdVarPictureBox.Size = new Size(26 * rs, 23 * rs);
		}
		private void DelOrdVarPictureBox_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			DelOrdVarPictureBox.Size = new Size(23 * rs, 20 * rs);
		}
		#endregion
		#region Calcolo prezzo
		/// <summary>
		/// Sums Price * Number over every order and Price * Quantity over every variant, using
		/// whole tables rather than filtered views: an order of 2 at 3.5 plus a variant of 1 at 0.5
		/// gives 7.5. The text uses the current culture's format.
		/// </summary>
		private string getPrice()
		{
			double price = 0.0;

			for(int i = 0; i < ordersTable.Rows.Count; i++)	
				price += Convert.ToDouble(ordersTable.Rows[i][4]) * Convert.ToDouble(ordersTable.Rows[i][3]);

			for(int i = 0; i < orderVariantsTable.Rows.Count; i++)	
				price += Convert.ToDouble(orderVariantsTable.Rows[i][3]) * Convert.ToDouble(orderVariantsTable.Rows[i][2]);

			return price.ToString();
		}
		private void updatePrice()
		{
			priceLabel.Text = getPrice();
		}
		#endregion
		private void button0_Click(object sender, System.EventArgs e)
		{
			quantityTextBox.Text = "0,5";
		}
		/// <summary>
		/// Switches between two layouts and flips flag. With flag true it hides the recipe types
		/// grid, narrows the cookbook and orders grids, and puts the variant grids and variant
		/// delete icon at x = 126 * rs; with flag false it shows the recipe types grid, hides that
		/// icon and moves the variant grids to x = 240 * rs.
		/// </summary>
		private void shiftPage()
		{
			if(flag)
			{
				flag = false;
				totalLabel.Location = new Point(26  * rs, 227 * rs);
				priceLabel.Location = new Point(68  * rs, 227 * rs);
				DelOrdVarPictureBox.Visible = true;
				DelOrderPictureBox.Location = new Point(0 * rs, 226 * rs);
				DelOrdVarPictureBox.Location = new Point(126  * rs, 226 * rs);
				recipeTypesDataGrid.Enabled = false;
				recipeTypesDataGrid.Visible = false;

				cookbookDataGrid.Location = new Point(0 * rs, 20 * rs);
				cookbookDataGrid.Size = new Size(127 * rs, 120 * rs);

				setCookbookColumnWidth(0, 0, 110 * rs, 30 * rs, 0);

				ordersDataGrid.Location = new Point(0 * rs, 127 * rs);
				ordersDataGrid.Size = new Size(127 * rs, 100 * rs);
				setOrdersColumnWidth(0, 0, 86 * rs, 20 * rs, 0, 0, 0, 0);

				recipeVariantsDataGrid.Location = new Point(126 * rs, 20 * rs);
				recipeVariantsDataGrid.Size = new Size(114 * rs, 120 * rs);

				orderVariantsDataGrid.Location = new Point(126 * rs, 127 * rs);
				orderVariantsDataGrid.Size = new Size(114 * rs, 100 * rs);
			}
			else
			{
				flag = true;
				totalLabel.Location = new Point(101  * rs, 227 * rs);
				priceLabel.Location = new Point(143 * rs, 227 * rs);
				DelOrdVarPictureBox.Visible = false;
				DelOrderPictureBox.Location = new Point(73 * rs, 226 * rs);

				recipeTypesDataGrid.Enabled = true;
				recipeTypesDataGrid.Visible = true;

				recipeTypesDataGrid.Location = new Point(0 * rs, 20 * rs);
				recipeTypesDataGrid.Size = new Size(74 * rs, 207 * rs);
				setRecipeTypesColumnWidth(0, 0, 56 * rs);

				cookbookDataGrid.Location = new Point(73 * rs, 20 * rs);
				cookbookDataGrid.Size = new Size(167 * rs, 120 * rs);
				setCookbookColumnWidth(0, 0, 150 * rs, 30 * rs, 0);

				ordersDataGrid.Location = new Point(73 * rs, 127 * rs);
				ordersDataGrid.Size = new Size(167 * rs, 100 * rs);
				setOrdersColumnWidth(0, 0, 130 * rs, 16 * rs, 0, 0, 0, 0);

				recipeVariantsDataGrid.Location = new Point(240 * rs, 20 * rs);
				recipeVariantsDataGrid.Size = new Size(114, 120);

				orderVariantsDataGrid.Location = new Point(240 * rs, 96 * rs);
				orderVariantsDataGrid.Size = new Size(114 * rs, 100 * rs);
			}
		}
		/// <summary>
		/// Tapping the arrow icon toggles the layout; the MouseDown and MouseUp handlers below only
		/// resize it as press feedback.
		/// </summary>
		private void shiftPagePictureBox_Click(object sender, System.EventArgs e)
		{
			shiftPage();
		}
		private void shiftPagePictureBox_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.shiftPagePictureBox.Size = new Size(26 * rs, 23 * rs);
		}
		private void shiftPagePictureBox_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.shiftPagePictureBox.Size = new Size(22 * rs, 20 * rs);
		}
		/// <summary>
		/// Bound to the Ok menu item. If an order was deleted, every stored order of the placement
		/// is deleted first. The header goes out as five prefixed strings, and only the reply to
		/// the last one, the note, is checked.
		/// </summary>
		private void sendPictureBox_Click(object sender, System.EventArgs e)
		{
			string tmp;

			if(controlFlag)
				dbc.sendRecvStr("delete from ORDERS where IDPlacement = " + idPlacement);
			// Empties both tables if nothing was added or removed since the last reset, and then
			// no order rows follow the header.
			setRemovePrinted();

			dbc.sendRecvStr("#n11" + idPlacement);
			dbc.sendRecvStr("#n12" + tablesComboBox.Text);
			dbc.sendRecvStr("#n13" + positionIdWaitersMap[waitersComboBox.SelectedIndex]);
			dbc.sendRecvStr("#n14" + positionIdCustomersMap[customersComboBox.SelectedIndex]);
			tmp = dbc.sendRecvStr("#n15" + noteTextBox.Text);

			// Any reply other than "ok" is shown, the free tables are reloaded and the form stays
			// open without sending orders.
			if(tmp != "ok")
			{
				MessageBox.Show(tmp, "QuickOrder", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
				initTablesComboBox();
				return;
			}

			for(int i = 0; i < ordersTable.Rows.Count; i++)
			{
				dbc.sendRecvStr("#n21" + ordersTable.Rows[i]["ID"].ToString());
				dbc.sendRecvStr("#n22" + ordersTable.Rows[i]["Position"].ToString());
				dbc.sendRecvStr("#n23" + ordersTable.Rows[i]["Recipe"].ToString());
				// Decimal commas become dots for Number and Price; the variant quantities and
				// prices below are converted the same way.
				dbc.sendRecvStr("#n24" + ordersTable.Rows[i]["Number"].ToString().Replace(',', '.'));
				dbc.sendRecvStr("#n25" + ordersTable.Rows[i]["Price"].ToString().Replace(',', '.'));
				dbc.sendRecvStr("#n26" + ordersTable.Rows[i]["IDPrinter"].ToString());
				dbc.sendRecvStr("#n27" + ordersTable.Rows[i]["Printed"].ToString());
				dbc.sendRecvStr("#n28" + ordersTable.Rows[i]["IDRecipeType"].ToString());
			}

			for(int i = 0; i < orderVariantsTable.Rows.Count; i++)
			{
				dbc.sendRecvStr("#n31" + orderVariantsTable.Rows[i]["IDOrder"].ToString());
				dbc.sendRecvStr("#n32" + orderVariantsTable.Rows[i]["Name"].ToString());
				dbc.sendRecvStr("#n33" + orderVariantsTable.Rows[i]["Quantity"].ToString().Replace(',', '.'));
				dbc.sendRecvStr("#n34" + orderVariantsTable.Rows[i]["Price"].ToString().Replace(',', '.'));
			}

			// Ends the sequence with sendStr, reading no reply, then records the table and hides
			// the form so the same instance can be reused.
			dbc.sendStr("#p");
			numTable = tablesComboBox.Text;
			Hide();
		}
		/// <summary>
		/// Hides without sending; the tables keep their rows until resetOrders or
		/// populateOrdersTable runs.
		/// </summary>
		private void cancelPictureBox_Click(object sender, System.EventArgs e)
		{
			Hide();
		}
		private void btnPictureBox7_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			btnPictureBox7.Size = new Size(22 * rs, 22 * rs);
			quantityTextBox.Text = "7";
		}

		private void btnPictureBox7_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			btnPictureBox7.Size = new Size(20 * rs, 20 * rs);
		}

		private void btnPictureBox6_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			btnPictureBox6.Size = new Size(22 * rs, 22 * rs);
			quantityTextBox.Text = "6";
		}

		private void btnPictureBox6_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			btnPictureBox6.Size = new Size(20 * rs, 20 * rs);
		}

		private void btnPictureBox5_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			btnPictureBox5.Size = new Size(22 * rs, 22 * rs);
			quantityTextBox.Text = "5";
		}

		private void btnPictureBox5_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			btnPictureBox5.Size = new Size(20 * rs, 20 * rs);
		}

		private void btnPictureBox4_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			btnPictureBox4.Size = new Size(22 * rs, 22 * rs);
			quantityTextBox.Text = "4";
		}

		private void btnPictureBox4_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			btnPictureBox4.Size = new Size(20 * rs, 20 * rs);
		}

		private void btnPictureBox3_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			btnPictureBox3.Size = new Size(22 * rs, 22 * rs);
			quantityTextBox.Text = "3";
		}

		private void btnPictureBox3_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			btnPictureBox3.Size = new Size(20 * rs, 20 * rs);
		}

		private void btnPictureBox2_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			btnPictureBox2.Size = new Size(22 * rs, 22 * rs);
			quantityTextBox.Text = "2";
		}

		private void btnPictureBox2_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			btnPictureBox2.Size = new Size(20 * rs, 20 * rs);
		}

		/// <summary>
		/// Each digit icon grows from 20×20 to 22×22 (times rs) on press and writes its value into
		/// the quantity box; release restores the size.
		/// </summary>
		private void btnPictureBox1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			btnPictureBox1.Size = new Size(22 * rs, 22 * rs);
			quantityTextBox.Text = "1";
		}

		private void btnPictureBox1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			btnPictureBox1.Size = new Size(20 * rs, 20 * rs);
		}

		/// <summary>
		/// Sets the quantity to "0,5", already in the comma form floatValidate produces.
		/// </summary>
		private void btnPictureBoxHalf1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			btnPictureBoxHalf1.Size = new Size(22 * rs, 22 * rs);
			quantityTextBox.Text = "0,5";
		}

		private void btnPictureBoxHalf1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			btnPictureBoxHalf1.Size = new Size(20 * rs, 20 * rs);
		}

		private void btnPictureBox_plus_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			btnPictureBox_1.Size = new Size(22 * rs, 22 * rs);
			quantityTextBox.Text = "1";
		}

		private void btnPictureBox_plus_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			btnPictureBox_1.Size = new Size(20 * rs, 20 * rs);
		}
		private void btnPictureBox0_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			btnPictureBox0.Size = new Size(22 * rs, 22 * rs);
			quantityTextBox.Text = "0";
		}

		private void btnPictureBox0_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			btnPictureBox0.Size = new Size(20 * rs, 20 * rs);
		}
		/// <summary>
		/// Sets "-1"; floatValidate accepts it, so an order or variant added with it lowers the
		/// total from getPrice.
		/// </summary>
		private void btnPictureBox_1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			btnPictureBox_1.Size = new Size(22 * rs, 22 * rs);
			quantityTextBox.Text = "-1";
		}

		private void btnPictureBox_1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			btnPictureBox_1.Size = new Size(20 * rs, 20 * rs);
		}

		/// <summary>
		/// Picking a note replaces the whole note text, including anything typed before.
		/// </summary>
		private void notesComboBox_TextChanged(object sender, System.EventArgs e)
		{
			noteTextBox.Text = this.notesComboBox.Text;
		}

		/// <summary>
		/// KeyChar 13 is Enter, which the constructor's PreviewKeyDown lets through to KeyPress;
		/// each grid toggles the layout with it.
		/// </summary>
		private void recipeTypesDataGrid_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar == 13)
				shiftPage();
		}

		/// <summary>
		/// Enter toggles the layout; any other key narrows the variants to those of the current
		/// recipe by IDRecipe.
		/// </summary>
		private void cookbookDataGrid_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar == 13)
			{
				shiftPage();
				return;
			}
			
			int currentRowIndex;
			if((currentRowIndex = cookbookBindingSource.Position) == -1)
				return;

			recipeVariantsBindingSource.Filter = "IDRecipe = " + cookbookDataGrid[currentRowIndex, 0].ToString();
		}

		private void ordersDataGrid_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar == 13)
				shiftPage();
		}

		private void recipeVariantsDataGrid_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar == 13)
				shiftPage();
		}

		private void orderVariantsDataGrid_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar == 13)
				shiftPage();
		}

		/// <summary>
		/// Adds 1 to the current order's Number by writing through the grid indexer, so 1.5 becomes
		/// 2.5. The quantity box is checked, but its value isn't used.
		/// </summary>
		private void orderQuantityIncrement(object sender, System.EventArgs e)
		{
			int currentRowIndex = ordersBindingSource.Position;
			if(currentRowIndex == -1)
				return;

			if(!floatValidate(quantityTextBox.Text))
				return;

			ordersDataGrid[currentRowIndex, 3] = (Double.Parse(ordersDataGrid[currentRowIndex, 3].ToString()) + 1);

			unselectAllRows(orderVariantsDataGrid, orderVariantsBindingSource);
			selectLastRow(orderVariantsDataGrid, orderVariantsBindingSource);

			updatePrice();
		}
		/// <summary>
		/// Subtracts 1 only when Number is at least 1, so 1 becomes 0 and 0.5 stays 0.5; this
		/// method never makes Number negative.
		/// </summary>
		private void orderQuantityDecrement(object sender, System.EventArgs e)
		{
			int currentRowIndex = ordersBindingSource.Position;
			if(currentRowIndex == -1)
				return;

			if(!floatValidate(quantityTextBox.Text))
				return;

			if(Double.Parse(ordersDataGrid[currentRowIndex, 3].ToString()) >= 1)
				ordersDataGrid[currentRowIndex, 3] = (Double.Parse(ordersDataGrid[currentRowIndex, 3].ToString()) - 1);

			unselectAllRows(orderVariantsDataGrid, orderVariantsBindingSource);
			selectLastRow(orderVariantsDataGrid, orderVariantsBindingSource);

			updatePrice();
		}

		#region Boh....
		/// <summary>
		/// Disposes the designer's component container, which holds the binding sources, then the
		/// base form.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Codice generato da Progettazione Windows Form
		/// <summary>
		/// Metodo necesario para admitir el Diseñador, no se puede modificar
		/// el contenido del método con el editor de código.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Order));
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.okMenuItem = new System.Windows.Forms.MenuItem();
			this.cancelMenuItem = new System.Windows.Forms.MenuItem();
			this.recipeTypesBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.recipeTypesDataGrid = new System.Windows.Forms.DataGrid();
			this.dataGridTableStyle1 = new System.Windows.Forms.DataGridTableStyle();
			this.cookbookBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.cookbookDataGrid = new System.Windows.Forms.DataGrid();
			this.dataGridTableStyle2 = new System.Windows.Forms.DataGridTableStyle();
			this.ordersBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.ordersDataGrid = new System.Windows.Forms.DataGrid();
			this.ordersContextMenu = new System.Windows.Forms.ContextMenu();
			this.DelOrderMenuItem = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.dataGridTableStyle3 = new System.Windows.Forms.DataGridTableStyle();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.orderPage1 = new System.Windows.Forms.TabPage();
			this.panel3 = new System.Windows.Forms.Panel();
			this.notesComboBox = new System.Windows.Forms.ComboBox();
			this.noteTextBox = new System.Windows.Forms.TextBox();
			this.noteLabel = new System.Windows.Forms.Label();
			this.tablesComboBox = new System.Windows.Forms.ComboBox();
			this.waiterLabel = new System.Windows.Forms.Label();
			this.waitersComboBox = new System.Windows.Forms.ComboBox();
			this.customerLabel = new System.Windows.Forms.Label();
			this.tableLabel = new System.Windows.Forms.Label();
			this.customersComboBox = new System.Windows.Forms.ComboBox();
			this.orderPage2 = new System.Windows.Forms.TabPage();
			this.panel2 = new System.Windows.Forms.Panel();
			this.orderVariantsBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.orderVariantsDataGrid = new System.Windows.Forms.DataGrid();
			this.orderVariantsContextMenu = new System.Windows.Forms.ContextMenu();
			this.DelOrdVariantsMenuItem = new System.Windows.Forms.MenuItem();
			this.dataGridTableStyle5 = new System.Windows.Forms.DataGridTableStyle();
			this.priceLabel = new System.Windows.Forms.Label();
			this.totalLabel = new System.Windows.Forms.Label();
			this.shiftPagePictureBox = new System.Windows.Forms.PictureBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnPictureBox_1 = new System.Windows.Forms.PictureBox();
			this.btnPictureBoxHalf1 = new System.Windows.Forms.PictureBox();
			this.btnPictureBox1 = new System.Windows.Forms.PictureBox();
			this.btnPictureBox2 = new System.Windows.Forms.PictureBox();
			this.btnPictureBox3 = new System.Windows.Forms.PictureBox();
			this.btnPictureBox4 = new System.Windows.Forms.PictureBox();
			this.btnPictureBox5 = new System.Windows.Forms.PictureBox();
			this.btnPictureBox6 = new System.Windows.Forms.PictureBox();
			this.btnPictureBox7 = new System.Windows.Forms.PictureBox();
			this.btnPictureBox0 = new System.Windows.Forms.PictureBox();
			this.quantityTextBox = new System.Windows.Forms.TextBox();
			this.recipeVariantsBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.recipeVariantsDataGrid = new System.Windows.Forms.DataGrid();
			this.dataGridTableStyle4 = new System.Windows.Forms.DataGridTableStyle();
			this.DelOrderPictureBox = new System.Windows.Forms.PictureBox();
			this.DelOrdVarPictureBox = new System.Windows.Forms.PictureBox();
			this.tabControl1.SuspendLayout();
			this.orderPage1.SuspendLayout();
			this.panel3.SuspendLayout();
			this.orderPage2.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.Add(this.okMenuItem);
			this.mainMenu1.MenuItems.Add(this.cancelMenuItem);
			// 
			// okMenuItem
			// 
			this.okMenuItem.Text = "Ok";
			this.okMenuItem.Click += new System.EventHandler(this.sendPictureBox_Click);
			// 
			// cancelMenuItem
			// 
			this.cancelMenuItem.Text = "Cancel";
			this.cancelMenuItem.Click += new System.EventHandler(this.cancelPictureBox_Click);
			// 
			// recipeTypesDataGrid
			// 
			this.recipeTypesDataGrid.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
			this.recipeTypesDataGrid.DataSource = this.recipeTypesBindingSource;
			this.recipeTypesDataGrid.Location = new System.Drawing.Point(0, 20);
			this.recipeTypesDataGrid.Name = "recipeTypesDataGrid";
			this.recipeTypesDataGrid.RowHeadersVisible = false;
			this.recipeTypesDataGrid.Size = new System.Drawing.Size(74, 199);
			this.recipeTypesDataGrid.TabIndex = 0;
			this.recipeTypesDataGrid.TableStyles.Add(this.dataGridTableStyle1);
			this.recipeTypesDataGrid.CurrentCellChanged += new System.EventHandler(this.recipeTypesDataGrid_CurrentCellChanged);
			this.recipeTypesDataGrid.Click += new System.EventHandler(this.recipeTypesDataGrid_CurrentCellChanged);
			this.recipeTypesDataGrid.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.recipeTypesDataGrid_KeyPress);
			// 
			// dataGridTableStyle1
			// 
			this.dataGridTableStyle1.MappingName = "recipeTypesTable";
			// 
			// cookbookBindingSource
			// 
			this.cookbookBindingSource.Sort = "";
			// 
			// cookbookDataGrid
			// 
			this.cookbookDataGrid.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
			this.cookbookDataGrid.DataSource = this.cookbookBindingSource;
			this.cookbookDataGrid.Location = new System.Drawing.Point(73, 20);
			this.cookbookDataGrid.Name = "cookbookDataGrid";
			this.cookbookDataGrid.RowHeadersVisible = false;
			this.cookbookDataGrid.Size = new System.Drawing.Size(167, 100);
			this.cookbookDataGrid.TabIndex = 1;
			this.cookbookDataGrid.TableStyles.Add(this.dataGridTableStyle2);
			this.cookbookDataGrid.CurrentCellChanged += new System.EventHandler(this.cookbookDataGrid_CurrentCellChanged);
			this.cookbookDataGrid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cookbookDataGrid_CurrentCellChanged);
			this.cookbookDataGrid.Click += new System.EventHandler(this.cookbookDataGrid_DoubleClick);
			this.cookbookDataGrid.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cookbookDataGrid_KeyPress);
			// 
			// dataGridTableStyle2
			// 
			this.dataGridTableStyle2.MappingName = "cookbookTable";
			// 
			// ordersDataGrid
			// 
			this.ordersDataGrid.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
			this.ordersDataGrid.ContextMenu = this.ordersContextMenu;
			this.ordersDataGrid.DataSource = this.ordersBindingSource;
			this.ordersDataGrid.Location = new System.Drawing.Point(73, 119);
			this.ordersDataGrid.Name = "ordersDataGrid";
			this.ordersDataGrid.RowHeadersVisible = false;
			this.ordersDataGrid.Size = new System.Drawing.Size(167, 100);
			this.ordersDataGrid.TabIndex = 2;
			this.ordersDataGrid.TableStyles.Add(this.dataGridTableStyle3);
			this.ordersDataGrid.CurrentCellChanged += new System.EventHandler(this.ordersDataGrid_CurrentCellChanged);
			this.ordersDataGrid.Click += new System.EventHandler(this.ordersDataGrid_CurrentCellChanged);
			this.ordersDataGrid.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ordersDataGrid_KeyPress);
			// 
			// ordersContextMenu
			// 
			this.ordersContextMenu.MenuItems.Add(this.DelOrderMenuItem);
			this.ordersContextMenu.MenuItems.Add(this.menuItem1);
			this.ordersContextMenu.MenuItems.Add(this.menuItem2);
			// 
			// DelOrderMenuItem
			// 
			this.DelOrderMenuItem.Text = "Remove";
			this.DelOrderMenuItem.Click += new System.EventHandler(this.DelOrderMenuItem_Click);
			// 
			// menuItem1
			// 
			this.menuItem1.Text = "Increment";
			this.menuItem1.Click += new System.EventHandler(this.orderQuantityIncrement);
			// 
			// menuItem2
			// 
			this.menuItem2.Text = "Decrement";
			this.menuItem2.Click += new System.EventHandler(this.orderQuantityDecrement);
			// 
			// dataGridTableStyle3
			// 
			this.dataGridTableStyle3.MappingName = "ordersTable";
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.orderPage1);
			this.tabControl1.Controls.Add(this.orderPage2);
			this.tabControl1.Location = new System.Drawing.Point(0, 0);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(240, 268);
			this.tabControl1.TabIndex = 1;
			// 
			// orderPage1
			// 
			this.orderPage1.Controls.Add(this.panel3);
			this.orderPage1.Location = new System.Drawing.Point(0, 0);
			this.orderPage1.Name = "orderPage1";
			this.orderPage1.Size = new System.Drawing.Size(240, 245);
			this.orderPage1.Text = "OrderPage1";
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.notesComboBox);
			this.panel3.Controls.Add(this.noteTextBox);
			this.panel3.Controls.Add(this.noteLabel);
			this.panel3.Controls.Add(this.tablesComboBox);
			this.panel3.Controls.Add(this.waiterLabel);
			this.panel3.Controls.Add(this.waitersComboBox);
			this.panel3.Controls.Add(this.customerLabel);
			this.panel3.Controls.Add(this.tableLabel);
			this.panel3.Controls.Add(this.customersComboBox);
			this.panel3.Location = new System.Drawing.Point(3, 3);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(234, 239);
			// 
			// notesComboBox
			// 
			this.notesComboBox.Location = new System.Drawing.Point(72, 109);
			this.notesComboBox.Name = "notesComboBox";
			this.notesComboBox.Size = new System.Drawing.Size(133, 22);
			this.notesComboBox.TabIndex = 34;
			this.notesComboBox.TextChanged += new System.EventHandler(this.notesComboBox_TextChanged);
			// 
			// noteTextBox
			// 
			this.noteTextBox.Location = new System.Drawing.Point(72, 139);
			this.noteTextBox.Multiline = true;
			this.noteTextBox.Name = "noteTextBox";
			this.noteTextBox.Size = new System.Drawing.Size(133, 61);
			this.noteTextBox.TabIndex = 29;
			// 
			// noteLabel
			// 
			this.noteLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.noteLabel.Location = new System.Drawing.Point(6, 111);
			this.noteLabel.Name = "noteLabel";
			this.noteLabel.Size = new System.Drawing.Size(64, 22);
			this.noteLabel.Text = "Note";
			// 
			// tablesComboBox
			// 
			this.tablesComboBox.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.tablesComboBox.Location = new System.Drawing.Point(72, 19);
			this.tablesComboBox.Name = "tablesComboBox";
			this.tablesComboBox.Size = new System.Drawing.Size(133, 24);
			this.tablesComboBox.TabIndex = 25;
			// 
			// waiterLabel
			// 
			this.waiterLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.waiterLabel.Location = new System.Drawing.Point(6, 56);
			this.waiterLabel.Name = "waiterLabel";
			this.waiterLabel.Size = new System.Drawing.Size(65, 24);
			this.waiterLabel.Text = "Waiter";
			// 
			// waitersComboBox
			// 
			this.waitersComboBox.Location = new System.Drawing.Point(72, 51);
			this.waitersComboBox.Name = "waitersComboBox";
			this.waitersComboBox.Size = new System.Drawing.Size(133, 22);
			this.waitersComboBox.TabIndex = 26;
			// 
			// customerLabel
			// 
			this.customerLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.customerLabel.Location = new System.Drawing.Point(4, 82);
			this.customerLabel.Name = "customerLabel";
			this.customerLabel.Size = new System.Drawing.Size(68, 22);
			this.customerLabel.Text = "Customer";
			// 
			// tableLabel
			// 
			this.tableLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.tableLabel.Location = new System.Drawing.Point(4, 24);
			this.tableLabel.Name = "tableLabel";
			this.tableLabel.Size = new System.Drawing.Size(40, 14);
			this.tableLabel.Text = "Table";
			// 
			// customersComboBox
			// 
			this.customersComboBox.Location = new System.Drawing.Point(72, 79);
			this.customersComboBox.Name = "customersComboBox";
			this.customersComboBox.Size = new System.Drawing.Size(133, 22);
			this.customersComboBox.TabIndex = 27;
			// 
			// orderPage2
			// 
			this.orderPage2.Controls.Add(this.panel2);
			this.orderPage2.Location = new System.Drawing.Point(0, 0);
			this.orderPage2.Name = "orderPage2";
			this.orderPage2.Size = new System.Drawing.Size(240, 245);
			this.orderPage2.Text = "OrderPage2";
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.orderVariantsDataGrid);
			this.panel2.Controls.Add(this.priceLabel);
			this.panel2.Controls.Add(this.totalLabel);
			this.panel2.Controls.Add(this.ordersDataGrid);
			this.panel2.Controls.Add(this.cookbookDataGrid);
			this.panel2.Controls.Add(this.shiftPagePictureBox);
			this.panel2.Controls.Add(this.recipeTypesDataGrid);
			this.panel2.Controls.Add(this.panel1);
			this.panel2.Controls.Add(this.recipeVariantsDataGrid);
			this.panel2.Controls.Add(this.DelOrderPictureBox);
			this.panel2.Controls.Add(this.DelOrdVarPictureBox);
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(240, 245);
			// 
			// orderVariantsDataGrid
			// 
			this.orderVariantsDataGrid.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
			this.orderVariantsDataGrid.ContextMenu = this.orderVariantsContextMenu;
			this.orderVariantsDataGrid.DataSource = this.orderVariantsBindingSource;
			this.orderVariantsDataGrid.Location = new System.Drawing.Point(240, 119);
			this.orderVariantsDataGrid.Name = "orderVariantsDataGrid";
			this.orderVariantsDataGrid.RowHeadersVisible = false;
			this.orderVariantsDataGrid.Size = new System.Drawing.Size(114, 100);
			this.orderVariantsDataGrid.TabIndex = 7;
			this.orderVariantsDataGrid.TableStyles.Add(this.dataGridTableStyle5);
			this.orderVariantsDataGrid.CurrentCellChanged += new System.EventHandler(this.orderVariantsDataGrid_CurrentCellChanged);
			this.orderVariantsDataGrid.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.orderVariantsDataGrid_KeyPress);
			// 
			// orderVariantsContextMenu
			// 
			this.orderVariantsContextMenu.MenuItems.Add(this.DelOrdVariantsMenuItem);
			// 
			// DelOrdVariantsMenuItem
			// 
			this.DelOrdVariantsMenuItem.Text = "Remove";
			this.DelOrdVariantsMenuItem.Click += new System.EventHandler(this.DelOrdVariantsMenuItem_Click);
			// 
			// dataGridTableStyle5
			// 
			this.dataGridTableStyle5.MappingName = "orderVariantsTable";
			// 
			// priceLabel
			// 
			this.priceLabel.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Bold);
			this.priceLabel.ForeColor = System.Drawing.Color.MidnightBlue;
			this.priceLabel.Location = new System.Drawing.Point(143, 224);
			this.priceLabel.Name = "priceLabel";
			this.priceLabel.Size = new System.Drawing.Size(57, 17);
			this.priceLabel.Text = "0,00";
			this.priceLabel.Visible = false;
			// 
			// totalLabel
			// 
			this.totalLabel.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Bold);
			this.totalLabel.ForeColor = System.Drawing.Color.MidnightBlue;
			this.totalLabel.Location = new System.Drawing.Point(101, 224);
			this.totalLabel.Name = "totalLabel";
			this.totalLabel.Size = new System.Drawing.Size(68, 19);
			this.totalLabel.Text = "Tot:";
			this.totalLabel.Visible = false;
			// 
			// shiftPagePictureBox
			// 
			this.shiftPagePictureBox.Image = ((System.Drawing.Image)(resources.GetObject("shiftPagePictureBox.Image")));
			this.shiftPagePictureBox.Location = new System.Drawing.Point(215, 226);
			this.shiftPagePictureBox.Name = "shiftPagePictureBox";
			this.shiftPagePictureBox.Size = new System.Drawing.Size(23, 20);
			this.shiftPagePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.shiftPagePictureBox.Click += new System.EventHandler(this.shiftPagePictureBox_Click);
			this.shiftPagePictureBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.shiftPagePictureBox_MouseDown);
			this.shiftPagePictureBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.shiftPagePictureBox_MouseUp);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.btnPictureBox_1);
			this.panel1.Controls.Add(this.btnPictureBoxHalf1);
			this.panel1.Controls.Add(this.btnPictureBox1);
			this.panel1.Controls.Add(this.btnPictureBox2);
			this.panel1.Controls.Add(this.btnPictureBox3);
			this.panel1.Controls.Add(this.btnPictureBox4);
			this.panel1.Controls.Add(this.btnPictureBox5);
			this.panel1.Controls.Add(this.btnPictureBox6);
			this.panel1.Controls.Add(this.btnPictureBox7);
			this.panel1.Controls.Add(this.btnPictureBox0);
			this.panel1.Controls.Add(this.quantityTextBox);
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(240, 20);
			// 
			// btnPictureBox_1
			// 
			this.btnPictureBox_1.Image = ((System.Drawing.Image)(resources.GetObject("btnPictureBox_1.Image")));
			this.btnPictureBox_1.Location = new System.Drawing.Point(140, 0);
			this.btnPictureBox_1.Name = "btnPictureBox_1";
			this.btnPictureBox_1.Size = new System.Drawing.Size(20, 20);
			this.btnPictureBox_1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.btnPictureBox_1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnPictureBox_1_MouseDown);
			this.btnPictureBox_1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnPictureBox_1_MouseUp);
			// 
			// btnPictureBoxHalf1
			// 
			this.btnPictureBoxHalf1.Image = ((System.Drawing.Image)(resources.GetObject("btnPictureBoxHalf1.Image")));
			this.btnPictureBoxHalf1.Location = new System.Drawing.Point(120, 0);
			this.btnPictureBoxHalf1.Name = "btnPictureBoxHalf1";
			this.btnPictureBoxHalf1.Size = new System.Drawing.Size(20, 20);
			this.btnPictureBoxHalf1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.btnPictureBoxHalf1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnPictureBoxHalf1_MouseDown);
			this.btnPictureBoxHalf1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnPictureBoxHalf1_MouseUp);
			// 
			// btnPictureBox1
			// 
			this.btnPictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("btnPictureBox1.Image")));
			this.btnPictureBox1.Location = new System.Drawing.Point(100, 0);
			this.btnPictureBox1.Name = "btnPictureBox1";
			this.btnPictureBox1.Size = new System.Drawing.Size(20, 20);
			this.btnPictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.btnPictureBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnPictureBox1_MouseDown);
			this.btnPictureBox1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnPictureBox1_MouseUp);
			// 
			// btnPictureBox2
			// 
			this.btnPictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("btnPictureBox2.Image")));
			this.btnPictureBox2.Location = new System.Drawing.Point(80, 0);
			this.btnPictureBox2.Name = "btnPictureBox2";
			this.btnPictureBox2.Size = new System.Drawing.Size(20, 20);
			this.btnPictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.btnPictureBox2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnPictureBox2_MouseDown);
			this.btnPictureBox2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnPictureBox2_MouseUp);
			// 
			// btnPictureBox3
			// 
			this.btnPictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("btnPictureBox3.Image")));
			this.btnPictureBox3.Location = new System.Drawing.Point(60, 0);
			this.btnPictureBox3.Name = "btnPictureBox3";
			this.btnPictureBox3.Size = new System.Drawing.Size(20, 20);
			this.btnPictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.btnPictureBox3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnPictureBox3_MouseDown);
			this.btnPictureBox3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnPictureBox3_MouseUp);
			// 
			// btnPictureBox4
			// 
			this.btnPictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("btnPictureBox4.Image")));
			this.btnPictureBox4.Location = new System.Drawing.Point(40, 0);
			this.btnPictureBox4.Name = "btnPictureBox4";
			this.btnPictureBox4.Size = new System.Drawing.Size(20, 20);
			this.btnPictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.btnPictureBox4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnPictureBox4_MouseDown);
			this.btnPictureBox4.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnPictureBox4_MouseUp);
			// 
			// btnPictureBox5
			// 
			this.btnPictureBox5.Image = ((System.Drawing.Image)(resources.GetObject("btnPictureBox5.Image")));
			this.btnPictureBox5.Location = new System.Drawing.Point(20, 0);
			this.btnPictureBox5.Name = "btnPictureBox5";
			this.btnPictureBox5.Size = new System.Drawing.Size(20, 20);
			this.btnPictureBox5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.btnPictureBox5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnPictureBox5_MouseDown);
			this.btnPictureBox5.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnPictureBox5_MouseUp);
			// 
			// btnPictureBox6
			// 
			this.btnPictureBox6.Image = ((System.Drawing.Image)(resources.GetObject("btnPictureBox6.Image")));
			this.btnPictureBox6.Location = new System.Drawing.Point(0, 0);
			this.btnPictureBox6.Name = "btnPictureBox6";
			this.btnPictureBox6.Size = new System.Drawing.Size(20, 20);
			this.btnPictureBox6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.btnPictureBox6.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnPictureBox6_MouseDown);
			this.btnPictureBox6.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnPictureBox6_MouseUp);
			// 
			// btnPictureBox7
			// 
			this.btnPictureBox7.Image = ((System.Drawing.Image)(resources.GetObject("btnPictureBox7.Image")));
			this.btnPictureBox7.Location = new System.Drawing.Point(160, 0);
			this.btnPictureBox7.Name = "btnPictureBox7";
			this.btnPictureBox7.Size = new System.Drawing.Size(20, 20);
			this.btnPictureBox7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.btnPictureBox7.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnPictureBox_plus_MouseDown);
			this.btnPictureBox7.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnPictureBox_plus_MouseUp);
			// 
			// btnPictureBox0
			// 
			this.btnPictureBox0.Image = ((System.Drawing.Image)(resources.GetObject("btnPictureBox0.Image")));
			this.btnPictureBox0.Location = new System.Drawing.Point(179, 0);
			this.btnPictureBox0.Name = "btnPictureBox0";
			this.btnPictureBox0.Size = new System.Drawing.Size(20, 20);
			this.btnPictureBox0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.btnPictureBox0.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnPictureBox0_MouseDown);
			this.btnPictureBox0.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnPictureBox0_MouseUp);
			// 
			// quantityTextBox
			// 
			this.quantityTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.quantityTextBox.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
			this.quantityTextBox.ForeColor = System.Drawing.Color.Black;
			this.quantityTextBox.Location = new System.Drawing.Point(204, 0);
			this.quantityTextBox.Name = "quantityTextBox";
			this.quantityTextBox.Size = new System.Drawing.Size(32, 23);
			this.quantityTextBox.TabIndex = 7;
			this.quantityTextBox.Text = "1";
			// 
			// recipeVariantsDataGrid
			// 
			this.recipeVariantsDataGrid.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
			this.recipeVariantsDataGrid.DataSource = this.recipeVariantsBindingSource;
			this.recipeVariantsDataGrid.Location = new System.Drawing.Point(240, 20);
			this.recipeVariantsDataGrid.Name = "recipeVariantsDataGrid";
			this.recipeVariantsDataGrid.RowHeadersVisible = false;
			this.recipeVariantsDataGrid.Size = new System.Drawing.Size(114, 100);
			this.recipeVariantsDataGrid.TabIndex = 4;
			this.recipeVariantsDataGrid.TableStyles.Add(this.dataGridTableStyle4);
			this.recipeVariantsDataGrid.CurrentCellChanged += new System.EventHandler(this.recipeVariantsDataGrid_CurrentCellChanged);
			this.recipeVariantsDataGrid.Click += new System.EventHandler(this.recipeVariantsDataGrid_DoubleClick);
			this.recipeVariantsDataGrid.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.recipeVariantsDataGrid_KeyPress);
			// 
			// dataGridTableStyle4
			// 
			this.dataGridTableStyle4.MappingName = "recipeVariantsTable";
			// 
			// DelOrderPictureBox
			// 
			this.DelOrderPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("DelOrderPictureBox.Image")));
			this.DelOrderPictureBox.Location = new System.Drawing.Point(73, 220);
			this.DelOrderPictureBox.Name = "DelOrderPictureBox";
			this.DelOrderPictureBox.Size = new System.Drawing.Size(23, 20);
			this.DelOrderPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.DelOrderPictureBox.Click += new System.EventHandler(this.DelOrderMenuItem_Click);
			this.DelOrderPictureBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DelOrderPictureBox_MouseDown);
			this.DelOrderPictureBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.DelOrderPictureBox_MouseUp);
			// 
			// DelOrdVarPictureBox
			// 
			this.DelOrdVarPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("DelOrdVarPictureBox.Image")));
			this.DelOrdVarPictureBox.Location = new System.Drawing.Point(100, 220);
			this.DelOrdVarPictureBox.Name = "DelOrdVarPictureBox";
			this.DelOrdVarPictureBox.Size = new System.Drawing.Size(23, 20);
			this.DelOrdVarPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.DelOrdVarPictureBox.Visible = false;
			this.DelOrdVarPictureBox.Click += new System.EventHandler(this.DelOrdVariantsMenuItem_Click);
			this.DelOrdVarPictureBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DelOrdVarPictureBox_MouseDown);
			this.DelOrdVarPictureBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.DelOrdVarPictureBox_MouseUp);
			// 
			// Order
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.Controls.Add(this.tabControl1);
			this.Menu = this.mainMenu1;
			this.Name = "Order";
			this.Text = "Order";
			this.Load += new System.EventHandler(this.QuickOrder_Load);
			this.tabControl1.ResumeLayout(false);
			this.orderPage1.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.orderPage2.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		#endregion
	}
}
