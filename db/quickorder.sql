-- Schema and a small sample menu of the order system's database (PostgreSQL).
drop table if exists ORDER_VARIANTS, ORDERS, PLACEMENTS, NOTES, CUSTOMERS, WAITERS, TABLES,
	RECIPE_VARIANTS, COOKBOOK, RECIPE_TYPES;

create table RECIPE_TYPES (ID integer primary key, Position integer not null, Name text not null);
create table COOKBOOK (ID integer primary key, IDType integer not null references RECIPE_TYPES,
	Name text not null, Price double precision not null, IDPrinter integer not null,
	Visible text not null default 'Yes');
create table RECIPE_VARIANTS (IDRecipe integer not null, IDRecipeType integer not null,
	Name text not null, Price double precision not null);
create table TABLES (Number text primary key, Status text not null default 'Free');
create table WAITERS (ID integer primary key, Name text not null);
create table CUSTOMERS (ID integer primary key, Name text not null);
create table NOTES (Position integer primary key, Note text not null);
create table PLACEMENTS (ID serial primary key, NumTable text not null, Waiter integer not null,
	Customer integer not null, Note text not null default '');
create table ORDERS (ID serial primary key, IDPlacement integer not null references PLACEMENTS,
	Position integer, Recipe text not null, Number double precision not null,
	Price double precision not null, IDPrinter integer not null, Printed text not null default 'No',
	IDRecipeType integer);
create table ORDER_VARIANTS (IDOrder integer not null references ORDERS on delete cascade,
	Name text not null, Quantity double precision not null, Price double precision not null);

insert into RECIPE_TYPES values (1, 2, 'Pizza'), (2, 1, 'Starters'), (3, 3, 'Drinks');
insert into COOKBOOK values
	(1, 1, 'Margherita', 6.5, 1, 'Yes'), (2, 1, 'Diavola', 8, 1, 'Yes'),
	(3, 1, 'Capricciosa', 9, 1, 'No'), (4, 2, 'Bruschetta', 4, 2, 'Yes'),
	(5, 2, 'Antipasto misto', 7.5, 2, 'Yes'), (6, 3, 'Water', 1.5, 3, 'Yes'),
	(7, 3, 'Beer', 4, 3, 'Yes');
insert into RECIPE_VARIANTS values
	(0, 1, 'Extra cheese', 1.5), (0, 1, 'No basil', 0), (0, 2, 'Extra oil', 0.5),
	(6, 3, 'Sparkling', 0), (7, 3, 'Large', 2);
insert into TABLES values ('10', 'Free'), ('2', 'Free'), ('1', 'Free'), ('3', 'Busy'), ('12', 'Free');
insert into WAITERS values (1, 'Mario'), (2, 'Luigi');
insert into CUSTOMERS values (1, 'Walk-in');
insert into NOTES values (1, 'No salt'), (2, 'Gluten free'), (3, 'Quickly please');
