/* Beside 023's data, for the QualeZo job only: a form with two Selection views and a Search view; a related view whose
   entity's first two fields both point to Customer (the first as its master, picked in the Selection view); a
   bi-directional link with a point and a Home mapping; a tree form on Transfer showing its
   Ordinary lookup ToID; a search form. */
INSERT INTO Relations VALUES (2, 'MasterDetail');
INSERT INTO ViewTypes VALUES (3, 'Selection');
INSERT INTO ViewTypes VALUES (4, 'Search');
INSERT INTO ViewTypes VALUES (5, 'Structure');
INSERT INTO ViewFieldClasses VALUES (2, 'Ordinary');
INSERT INTO ViewFieldStates VALUES (2, 'Active');
INSERT INTO LinksDirections VALUES (2, 'Bi-Directional');
INSERT INTO LinkMappingPlaces VALUES (2, 'Home');
INSERT INTO BizEntities VALUES (3, 'Transfer', 0, 't-guid');
INSERT INTO BizEntitiesFields VALUES (6, 'f6', 'FromID', 2, 8, 0, 1, NULL, NULL, NULL, 3);
INSERT INTO BizEntitiesFields VALUES (7, 'f7', 'ToID', 2, 8, 0, 2, NULL, NULL, NULL, 3);
INSERT INTO BizEntitiesRelations VALUES (6, 1, NULL, 2);
INSERT INTO BizEntitiesRelations VALUES (7, 1, NULL, 1);
INSERT INTO Forms VALUES (3, 'PickForm', 'Pick');
INSERT INTO Views VALUES (4, 'PickView', 3, 2, 3);
INSERT INTO Views VALUES (5, 'PickAgainView', 3, 2, 3);
INSERT INTO Views VALUES (6, 'FindView', 4, 1, 3);
INSERT INTO Views VALUES (7, 'TransferView', 1, 3, 3);
INSERT INTO ViewFields VALUES (4, 6, 'Transfers', NULL, 1, NULL, 2);
INSERT INTO ViewFields VALUES (5, 4, 'From', NULL, 6, NULL, 1);
INSERT INTO ViewsRelations VALUES (4, 7);
INSERT INTO Links VALUES (2, 'CustomerTransfers', 1, 3, 1, 1, 2, NULL, NULL);
INSERT INTO LinksPoints VALUES (2, 2, 'Name');
INSERT INTO LinksMapping VALUES (2, 2, 'ID', 'FromID', 2);
INSERT INTO Forms VALUES (4, 'TransferTree', 'Transfers');
INSERT INTO Views VALUES (8, 'TransferTreeView', 5, 3, 4);
INSERT INTO ViewFields VALUES (6, 8, 'To', NULL, 7, NULL, 1);
INSERT INTO CommandsPermissions VALUES (3, 8, 'AddTransferTree', 'Not allowed', 1);
INSERT INTO CommandsPermissions VALUES (4, 8, 'EditTransferTree', 'Not allowed', 1);
/* A form of two Master views, each with a field. */
INSERT INTO ViewTypes VALUES (7, 'Master');
INSERT INTO Forms VALUES (6, 'CardForm', 'Card');
INSERT INTO Views VALUES (11, 'CardView', 7, 1, 6);
INSERT INTO Views VALUES (12, 'CardMoreView', 7, 1, 6);
INSERT INTO ViewFields VALUES (9, 11, 'Name', NULL, 1, NULL, 1);
INSERT INTO ViewFields VALUES (10, 12, 'Discount', NULL, 3, NULL, 1);
INSERT INTO ViewTypes VALUES (6, 'SearchCriteria');
INSERT INTO Forms VALUES (5, 'FindForm', 'Find');
INSERT INTO Views VALUES (9, 'FindCriteria', 6, 1, 5);
INSERT INTO ViewFields VALUES (7, 9, 'Name', NULL, 1, NULL, 1);
