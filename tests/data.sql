-- The tests' data, loaded after the database script.
INSERT INTO Admin_Login VALUES ('admin@tender.test', 'admin123');
INSERT INTO User_Profile (CompanyName, EmailId, Password, Type, IsBlock) VALUES ('Acme Infra', 'acme@tender.test', 'acme123', 'Company', 0),
    ('', 'blocked@tender.test', 'block123', 'Buyer', 1), ('', 'ravi', 'ravi123', 'Buyer', 0);
INSERT INTO Tender VALUES ('Bridge Repair', 'Acme Infra', 1, 1, '2020-01-10 00:00:00', '2020-02-10 00:00:00'),
    ('Street Lighting', 'Volt Works', 2, 3, '2020-03-05 00:00:00', '2020-04-05 00:00:00'),
    ('School Building', 'Acme Infra', 1, 5, '2025-06-01 00:00:00', '2099-06-01 00:00:00'),
    ('Office Computers', 'Byte Systems', 3, 4, '2025-06-01 10:00:00', '2099-07-01 00:00:00'),
    ('Water Pipeline', 'Hydro Corp', 4, 2, '2025-08-15 00:00:00', '2099-12-31 00:00:00'),
    ('Network Cabling', 'Volt Works', 2, 6, '2025-09-01 00:00:00', '2099-09-01 00:00:00');
