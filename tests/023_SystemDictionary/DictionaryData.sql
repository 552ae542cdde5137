/* A small model for the dictionary reader: customers and their orders on one form, a report on a form of its own. */
INSERT INTO BizFieldsTypes VALUES (1, 'String');
INSERT INTO BizFieldsTypes VALUES (2, 'BigInteger');
INSERT INTO BizFieldsTypes VALUES (3, 'bit');
INSERT INTO ViewFieldClasses VALUES (1, 'Normal');
INSERT INTO Relations VALUES (1, 'LookUp');
INSERT INTO ViewTypes VALUES (1, 'Data');
INSERT INTO ViewTypes VALUES (2, 'Report');
INSERT INTO ViewFieldStates VALUES (1, 'Editable');
INSERT INTO Commands VALUES (1, 'Save');
INSERT INTO LinksTypes VALUES (1, 'Association');
INSERT INTO Ordinals VALUES (1, 'OneToMany');
INSERT INTO LinksDirections VALUES (1, 'Forward');
INSERT INTO LinkMappingPlaces VALUES (1, 'Destination');

INSERT INTO BizEntities VALUES (1, 'Customer', 1, 'c-guid');
INSERT INTO BizEntities VALUES (2, 'Order', 0, 'o-guid');
INSERT INTO Variants VALUES (1, 'VIP', 'Rank > 5', 1, NULL);
INSERT INTO Variants VALUES (2, 'Gold', 'Rank > 8', NULL, 1);
INSERT INTO BizEntitiesFields VALUES (1, 'f1', 'Name', 1, 50, 1, 1, NULL, NULL, 'Full name', 1);
INSERT INTO BizEntitiesFields VALUES (2, 'f2', 'Active', 3, 1, 0, 1, '1', NULL, NULL, 1);
INSERT INTO BizEntitiesFields VALUES (3, 'f3', 'Discount', 2, 8, 0, 1, NULL, 2, NULL, 1);
INSERT INTO BizEntitiesFields VALUES (4, 'f4', 'Number', 1, 20, 1, 1, NULL, NULL, NULL, 2);
INSERT INTO BizEntitiesFields VALUES (5, 'f5', 'CustomerID', 2, 8, 0, 1, NULL, NULL, NULL, 2);
INSERT INTO BizEntitiesRelations VALUES (5, 1, 1, 1);
CREATE TABLE "Customer" (ID BIGINT, Name VARCHAR(50), Active SMALLINT, Discount BIGINT);
INSERT INTO "Customer" VALUES (1, 'Ann', 1, 10);
INSERT INTO "Customer" VALUES (2, 'Bob', 0, NULL);

INSERT INTO Forms VALUES (1, 'OrderForm', 'Orders');
INSERT INTO Forms VALUES (2, 'SalesForm', 'Sales');
INSERT INTO Views VALUES (1, 'OrderView', 1, 2, 1);
INSERT INTO Views VALUES (2, 'CustomerView', 1, 1, 1);
INSERT INTO Views VALUES (3, 'SalesView', 2, NULL, 2);
INSERT INTO ViewFields VALUES (1, 1, 'Order no.', NULL, 4, NULL, 1);
INSERT INTO ViewFields VALUES (2, 1, 'Customer', NULL, 5, NULL, 1);
INSERT INTO ViewFields VALUES (3, 2, 'Name', 'new', 1, NULL, 1);
INSERT INTO ViewsRelations VALUES (2, 2);
INSERT INTO ViewsCommands VALUES (1, 'SaveOrder', 1, 'Save order');
INSERT INTO CommandsPermissions VALUES (1, 1, 'AddOrder', 'Not allowed', 1);
INSERT INTO CommandsPermissions VALUES (2, 1, 'SaveOrder', NULL, 2);
INSERT INTO RecordsConditions VALUES (1, 'Total > 0', 1, 1, 'Deny');
INSERT INTO FieldsConditions VALUES (1, 'Number is null', 2, 2, NULL);

INSERT INTO Links VALUES (1, 'CustomerOrders', 1, 2, 1, 1, 1, NULL, NULL);
INSERT INTO LinksPoints VALUES (1, 1, 'CustomerID');
INSERT INTO LinksMapping VALUES (1, 1, 'ID', 'CustomerID', 1);
INSERT INTO ViewsLinks VALUES (2, 'Orders of customer', 1, 'Customer', 1);

INSERT INTO Languages VALUES ('English', 0);
INSERT INTO DatabaseInfo VALUES ('localhost', 'Shop', 'True', NULL, NULL);

INSERT INTO Reports VALUES (1, 'Sales', 'Sales report', 'SalesByCustomer', 1, 1, 0, 0, 0);
INSERT INTO ReportColumns VALUES (1, 'Total', 'Total', 'Right', 80, 2, 1, 0, NULL);
INSERT INTO ReportColumns VALUES (1, 'Name', 'Customer', 'Left', 120, 1, 1, 1, NULL);
INSERT INTO ReportFilters VALUES (1, 'Customer', 'Name', 'Customer', '@Name');
INSERT INTO ReportChart VALUES (1, 'Name', 'Customer', 'Bar', 1);
INSERT INTO ReportYChart VALUES (1, 'Total', 'Total');
/* The sales report also as a card, grouped on the plain column name Name (no '_' parts). */
UPDATE Reports SET IsCard = 1 WHERE ID = 1;
UPDATE ReportColumns SET Formula = 'None' WHERE ReportID = 1 AND Name = 'Name';
INSERT INTO ReportFilters VALUES (1, 'Customer', 'Discount', 'Discount', '@Discount');
