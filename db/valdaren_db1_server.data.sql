-- valdaren_db1_server: first rows (run after valdaren_db1_server.sql).
-- Branch 1 and, for each table whose ids IdGen hands out, the next free range: branch 1's local
-- registry (Valdaren_db1.data.sql) holds ids 1000..100999 and the spare range 101000..200999, so the server
-- hands out from 201000 on, 100000 ids at a time.

INSERT INTO [branch] ([br_id], [br_name], [br_reposit], [br_active], [br_address], [br_phone1], [br_phone2], [br_manager], [br_Computer])
VALUES (1, N'الفرع الرئيسي', 1, 1, NULL, NULL, NULL, 1, NULL)
GO

INSERT INTO [idregistery] ([table_name], [new_start], [range]) VALUES (N'Ads', 201000, 100000)
INSERT INTO [idregistery] ([table_name], [new_start], [range]) VALUES (N'AdsPlaces', 201000, 100000)
INSERT INTO [idregistery] ([table_name], [new_start], [range]) VALUES (N'employee', 201000, 100000)
INSERT INTO [idregistery] ([table_name], [new_start], [range]) VALUES (N'excelproducts', 201000, 100000)
INSERT INTO [idregistery] ([table_name], [new_start], [range]) VALUES (N'Item_Type', 201000, 100000)
INSERT INTO [idregistery] ([table_name], [new_start], [range]) VALUES (N'ItemTypeLogs', 201000, 100000)
INSERT INTO [idregistery] ([table_name], [new_start], [range]) VALUES (N'lookup_titles', 201000, 100000)
INSERT INTO [idregistery] ([table_name], [new_start], [range]) VALUES (N'lookup_values', 201000, 100000)
INSERT INTO [idregistery] ([table_name], [new_start], [range]) VALUES (N'Notification_Image', 201000, 100000)
INSERT INTO [idregistery] ([table_name], [new_start], [range]) VALUES (N'Notifications', 201000, 100000)
INSERT INTO [idregistery] ([table_name], [new_start], [range]) VALUES (N'product_for_files', 201000, 100000)
INSERT INTO [idregistery] ([table_name], [new_start], [range]) VALUES (N'productLines', 201000, 100000)
INSERT INTO [idregistery] ([table_name], [new_start], [range]) VALUES (N'ProductlineLogs', 201000, 100000)
INSERT INTO [idregistery] ([table_name], [new_start], [range]) VALUES (N'ProductLogs', 201000, 100000)
INSERT INTO [idregistery] ([table_name], [new_start], [range]) VALUES (N'transactions', 201000, 100000)
GO
