-- Stand-in for SQL Server: the sample host data the stand-in creates once on an empty database, i.e. what
-- Logo Tiger (firm 001, period 01) would already hold: items, units, unit barcodes, price cards, clients,
-- dispatch notes, invoices, orders, serial/lot lines, variants, campaigns, salesmen, the program's user table
-- MMX_CLIENT (demo user 'demo' / 'demo') and the cylinder ID cards ZEN_TUP_KIMLIK_KARTI. Only the columns the
-- program's views and procedures use are present.

CREATE TABLE LG_001_MARK (LOGICALREF int IDENTITY(1,1) PRIMARY KEY, CODE nvarchar(25), DESCR nvarchar(51));

CREATE TABLE LG_001_UNITSETF (LOGICALREF int IDENTITY(1,1) PRIMARY KEY, CODE nvarchar(25), NAME nvarchar(51));

CREATE TABLE LG_001_UNITSETL (LOGICALREF int IDENTITY(1,1) PRIMARY KEY, UNITSETREF int, LINENR smallint, CODE nvarchar(11),
    NAME nvarchar(51), MAINUNIT smallint);

CREATE TABLE LG_001_ITEMS (LOGICALREF int IDENTITY(1,1) PRIMARY KEY, ACTIVE smallint, CARDTYPE smallint, CODE nvarchar(25),
    NAME nvarchar(51), NAME2 nvarchar(51), NAME3 nvarchar(201), NAME4 nvarchar(201), STGRPCODE nvarchar(25),
    SPECODE nvarchar(11), SPECODE2 nvarchar(11), SPECODE3 nvarchar(11), SPECODE4 nvarchar(11), SPECODE5 nvarchar(11),
    CYPHCODE nvarchar(11), VAT float, MARKREF int, UNITSETREF int);

CREATE TABLE LG_001_ITMUNITA (LOGICALREF int IDENTITY(1,1) PRIMARY KEY, ITEMREF int, LINENR smallint, UNITLINEREF int);

CREATE TABLE LG_001_VARIANT (LOGICALREF int IDENTITY(1,1) PRIMARY KEY, ITEMREF int, CODE nvarchar(51), NAME nvarchar(101));

CREATE TABLE LG_001_UNITBARCODE (LOGICALREF int IDENTITY(1,1) PRIMARY KEY, ITEMREF int, ITMUNITAREF int, UNITLINEREF int,
    VARIANTREF int, LINENR smallint, BARCODE nvarchar(101));

CREATE TABLE LG_001_PRCLIST (LOGICALREF int IDENTITY(1,1) PRIMARY KEY, CARDREF int, CODE nvarchar(25), PRICE float, UOMREF int,
    INCVAT smallint, CURRENCY smallint, PRIORITY smallint, PTYPE smallint, BEGDATE datetime, ENDDATE datetime,
    CLIENTCODE nvarchar(17), CLSPECODE nvarchar(11), CLSPECODE2 nvarchar(11), CLSPECODE3 nvarchar(11), CLTRADINGGRP nvarchar(17),
    CYPHCODE nvarchar(11), GRPCODE nvarchar(17), BRANCH smallint, PAYPLANREF int, ACTIVE smallint, VARIANTCODE nvarchar(51),
    CAPIBLOCK_CREADEDDATE datetime, CAPIBLOCK_MODIFIEDDATE datetime);

CREATE TABLE LG_001_CLCARD (LOGICALREF int IDENTITY(1,1) PRIMARY KEY, ACTIVE smallint, CARDTYPE smallint, CODE nvarchar(17),
    DEFINITION_ nvarchar(201), DEFINITION2 nvarchar(201), NAME nvarchar(31), SURNAME nvarchar(31), SPECODE nvarchar(11),
    ADDR1 nvarchar(201), ADDR2 nvarchar(201), TOWN nvarchar(51), CITY nvarchar(21), COUNTRY nvarchar(21), EMAILADDR nvarchar(251),
    TELNRS1 nvarchar(51), TELNRS2 nvarchar(51), TCKNO nvarchar(16), TAXNR nvarchar(16), TAXOFFICE nvarchar(31));

CREATE TABLE LG_001_01_GNTOTCL (LOGICALREF int IDENTITY(1,1) PRIMARY KEY, CARDREF int, TOTTYP smallint, DEBIT float, CREDIT float);

CREATE TABLE LG_001_01_INVOICE (LOGICALREF int IDENTITY(1,1) PRIMARY KEY, GRPCODE smallint, TRCODE smallint, FICHENO nvarchar(17),
    DATE_ datetime, DOCODE nvarchar(33), SPECODE nvarchar(11), CLIENTREF int, TOTALDISCOUNTED float, TOTALVAT float,
    GROSSTOTAL float, NETTOTAL float, GENEXP1 nvarchar(51), GENEXP2 nvarchar(51), GENEXP3 nvarchar(51), GENEXP4 nvarchar(51),
    GENEXP5 nvarchar(51), STATUS smallint);

CREATE TABLE LG_001_01_STFICHE (LOGICALREF int IDENTITY(1,1) PRIMARY KEY, GRPCODE smallint, TRCODE smallint, IOCODE smallint,
    FICHENO nvarchar(17), DATE_ datetime, DOCODE nvarchar(33), SPECODE nvarchar(11), CLIENTREF int, INVOICEREF int,
    TOTALDISCOUNTED float, TOTALVAT float, GROSSTOTAL float, NETTOTAL float, GENEXP1 nvarchar(51), GENEXP2 nvarchar(51),
    GENEXP3 nvarchar(51), GENEXP4 nvarchar(51), GENEXP5 nvarchar(51), STATUS smallint);

CREATE TABLE LG_001_01_STLINE (LOGICALREF int IDENTITY(1,1) PRIMARY KEY, STFICHEREF int, INVOICEREF int, STOCKREF int,
    LINETYPE smallint, TRCODE smallint, IOCODE smallint, DATE_ datetime, AMOUNT float, PRICE float, PRCURR smallint, UOMREF int,
    VARIANTREF int, SOURCEINDEX smallint);

CREATE TABLE LG_001_01_ORFICHE (LOGICALREF int IDENTITY(1,1) PRIMARY KEY, TRCODE smallint, FICHENO nvarchar(17), DATE_ datetime,
    DOCODE nvarchar(33), SPECODE nvarchar(11), CLIENTREF int, TOTALDISCOUNTED float, TOTALVAT float, GROSSTOTAL float,
    NETTOTAL float, GENEXP1 nvarchar(51), GENEXP2 nvarchar(51), GENEXP3 nvarchar(51), GENEXP4 nvarchar(51), GENEXP5 nvarchar(51),
    STATUS smallint);

CREATE TABLE LG_001_01_SERILOTN (LOGICALREF int IDENTITY(1,1) PRIMARY KEY, ITEMREF int, SLTYPE smallint, CODE nvarchar(101),
    NAME nvarchar(51));

CREATE TABLE LG_001_01_SLTRANS (LOGICALREF int IDENTITY(1,1) PRIMARY KEY, SLREF int, ITEMREF int, STFICHEREF int, STTRANSREF int,
    INVOICEREF int, IOCODE smallint, DATE_ datetime, AMOUNT float, REMAMOUNT float, UOMREF int, SOURCEINDEX smallint,
    GROUPLOTNO nvarchar(51));

CREATE TABLE L_CAPIWHOUSE (LOGICALREF int IDENTITY(1,1) PRIMARY KEY, FIRMNR smallint, NR smallint, NAME nvarchar(51));

CREATE TABLE LG_001_CAMPAIGN (LOGICALREF int IDENTITY(1,1) PRIMARY KEY, ACTIVE smallint, CARDTYPE smallint, CODE nvarchar(25),
    NAME nvarchar(51), SPECODE nvarchar(11), CYPHCODE nvarchar(11), BEGDATE datetime, ENDDATE datetime, PRIORITYGRP nvarchar(11),
    CLIENTCODE nvarchar(17), CLSPECODE nvarchar(11), CLSPECODE2 nvarchar(11), CLSPECODE3 nvarchar(11), CLSPECODE4 nvarchar(11),
    CLSPECODE5 nvarchar(11), CLCYPHCODE nvarchar(11), TRADINGGRP nvarchar(17), PAYPLANCODE nvarchar(17), PPGROUPCODE nvarchar(11),
    TOWNCODE nvarchar(13), DISTRICTCODE nvarchar(13), CITYCODE nvarchar(13), COUNTRYCODE nvarchar(13), DOCDOCODE nvarchar(33),
    DOCSPECODE nvarchar(11), DOCCYPHCODE nvarchar(11), CLAPPLYCOUNT smallint,
    VARIABLEDEFS1 nvarchar(251), VARIABLEDEFS2 nvarchar(251), VARIABLEDEFS3 nvarchar(251), VARIABLEDEFS4 nvarchar(251),
    VARIABLEDEFS5 nvarchar(251), VARIABLEDEFS21 nvarchar(251), VARIABLEDEFS22 nvarchar(251), VARIABLEDEFS23 nvarchar(251),
    VARIABLEDEFS24 nvarchar(251), VARIABLEDEFS25 nvarchar(251), VARIABLEDEFS32 nvarchar(251), VARIABLEDEFS33 nvarchar(251),
    VARIABLEDEFS34 nvarchar(251), VARIABLEDEFS35 nvarchar(251), VARIABLEDEFS36 nvarchar(251), VARIABLEDEFS37 nvarchar(251),
    VARIABLEDEFS38 nvarchar(251), VARIABLEDEFS39 nvarchar(251));

CREATE TABLE LG_001_CMPGNLINE (LOGICALREF int IDENTITY(1,1) PRIMARY KEY, CAMPCARDREF int, LINENR smallint, LINETYPE smallint,
    APPLYTYPE smallint, CONDITEMCODE nvarchar(25), CONDITION nvarchar(251), FORMULA nvarchar(251), LINEEXP nvarchar(31));

CREATE TABLE LG_SLSMAN (LOGICALREF int IDENTITY(1,1) PRIMARY KEY, CODE nvarchar(25), DEFINITION_ nvarchar(51), SPECODE nvarchar(11),
    CYPHCODE nvarchar(11));

CREATE TABLE MMX_CLIENT (LOGICALREF int IDENTITY(1,1) PRIMARY KEY, CLIENT_SLSMAN_REF int, SLS_USER_NAME nvarchar(50),
    SLS_PASSWORD nvarchar(50));

CREATE TABLE ZEN_TUP_KIMLIK_KARTI (ID int IDENTITY(1,1) PRIMARY KEY, TUP_STOK_ID int, TUP_SAHIBI_ID int, SERI_NO nvarchar(50),
    SERI_NO_ENT nvarchar(50), SERI_NO_SANBAK nvarchar(50), SERI_NO_URETICI nvarchar(50), URETIM_TARIHI datetime,
    URETICI_FIRMA_UNVAN nvarchar(101), SON_TEST_TARIHI datetime, GELECEK_TEST_TARIHI datetime, SON_TEST_YAPAN_KURULUS nvarchar(101),
    ISLETME_BASINCI nvarchar(25), TUP_AGIRLIK nvarchar(25), TUP_ET_KALINLIGI nvarchar(25), TUP_AKTIFLIK smallint,
    EK_BARKOD nvarchar(50), ACIKLAMA nvarchar(251), HAREKET_MODUL_KODU nvarchar(25), HAREKET_GIRIS_CIKIS smallint,
    HAREKET_DURUM_ADI nvarchar(51), SON_VERILIS_FIYATI float, SON_DURUM_MUSTERI nvarchar(201), BARKOD_BASILDI int);

-- brands, unit sets (1 piece/box, 2 weight) and their units (1 ADET, 2 KOLI, 3 KG)
INSERT INTO LG_001_MARK (CODE, DESCR) VALUES (N'MRK01', N'Doğal Gıda'), (N'MRK02', N'Moda Tekstil'), (N'MRK03', N'Anadolu Gaz');
INSERT INTO LG_001_UNITSETF (CODE, NAME) VALUES (N'05', N'Adet'), (N'KG', N'Ağırlık');
INSERT INTO LG_001_UNITSETL (UNITSETREF, LINENR, CODE, NAME, MAINUNIT) VALUES
    (1, 1, N'ADET', N'Adet', 1), (1, 2, N'KOLI', N'Koli', 0), (2, 1, N'KG', N'Kilogram', 1);

-- items: 1 priced with barcode (and a box unit), 2 priced without barcode, 3 barcode without price, 4 neither,
-- 5-7 scale products (7-digit barcodes 27/28/29; item 6 has an older and a newer price), 8 with two variants,
-- 9 the gas cylinder of the ID cards
INSERT INTO LG_001_ITEMS (ACTIVE, CARDTYPE, CODE, NAME, NAME2, NAME3, NAME4, STGRPCODE, SPECODE, SPECODE2, SPECODE3, SPECODE4,
    SPECODE5, CYPHCODE, VAT, MARKREF, UNITSETREF) VALUES
    (0, 1, N'URN001', N'Siyah Çay 1 kg', N'Çay', N'Rize çayı', N'', N'GIDA', N'ICECEK', N'', N'', N'', N'', N'Y01', 20, 1, 1),
    (0, 1, N'URN002', N'Toz Şeker 5 kg', N'Şeker', N'', N'', N'GIDA', N'TEMEL', N'', N'', N'', N'', N'Y01', 10, 1, 1),
    (0, 1, N'URN003', N'Kaya Tuzu 750 g', N'Tuz', N'', N'', N'GIDA', N'TEMEL', N'', N'', N'', N'', N'Y01', 10, 1, 1),
    (0, 1, N'URN004', N'Baldo Pirinç 1 kg', N'Pirinç', N'', N'', N'GIDA', N'BAKLIYAT', N'', N'', N'', N'', N'Y02', 10, 1, 1),
    (0, 1, N'TRZ001', N'Beyaz Peynir', N'Tam yağlı', N'', N'', N'SARKUTERI', N'TERAZI', N'', N'', N'', N'', N'Y01', 10, 1, 2),
    (0, 1, N'TRZ002', N'Kaşar Peyniri', N'Taze kaşar', N'', N'', N'SARKUTERI', N'TERAZI', N'', N'', N'', N'', N'Y01', 10, 1, 2),
    (0, 1, N'TRZ003', N'Kangal Sucuk', N'Dana', N'', N'', N'SARKUTERI', N'TERAZI', N'', N'', N'', N'', N'Y01', 10, 1, 2),
    (0, 1, N'TSH001', N'Pamuklu Tişört', N'Bisiklet yaka', N'', N'', N'TEKSTIL', N'GIYIM', N'', N'', N'', N'', N'Y01', 10, 2, 1),
    (0, 1, N'TUP001', N'Oksijen Tüpü 40 L', N'Endüstriyel', N'150 bar', N'', N'GAZ', N'TUP', N'O2', N'', N'', N'', N'Y01', 20, 3, 1);
INSERT INTO LG_001_ITMUNITA (ITEMREF, LINENR, UNITLINEREF) VALUES
    (1, 1, 1), (1, 2, 2), (2, 1, 1), (3, 1, 1), (4, 1, 1), (5, 1, 3), (6, 1, 3), (7, 1, 3), (8, 1, 1), (9, 1, 1);
INSERT INTO LG_001_VARIANT (ITEMREF, CODE, NAME) VALUES (8, N'TSH-KRM-M', N'Kırmızı / M'), (8, N'TSH-MAV-L', N'Mavi / L');
INSERT INTO LG_001_UNITBARCODE (ITEMREF, ITMUNITAREF, UNITLINEREF, VARIANTREF, LINENR, BARCODE) VALUES
    (1, 1, 1, 0, 1, N'8690000000012'), (3, 4, 1, 0, 1, N'8690000000029'), (5, 6, 3, 0, 1, N'2700001'),
    (6, 7, 3, 0, 1, N'2800002'), (7, 8, 3, 0, 1, N'2900003'), (8, 9, 1, 1, 1, N'8690000000036'), (9, 10, 1, 0, 1, N'8690000000043');

-- price cards (PTYPE 2 sales, 1 purchase; CURRENCY 160 TL); item 8's card is for its first variant
INSERT INTO LG_001_PRCLIST (CARDREF, CODE, PRICE, UOMREF, INCVAT, CURRENCY, PRIORITY, PTYPE, BEGDATE, ENDDATE, CLIENTCODE,
    CLSPECODE, CLSPECODE2, CLSPECODE3, CLTRADINGGRP, CYPHCODE, GRPCODE, BRANCH, PAYPLANREF, ACTIVE, VARIANTCODE,
    CAPIBLOCK_CREADEDDATE, CAPIBLOCK_MODIFIEDDATE) VALUES
    (1, N'FYT001', 125.5, 1, 1, 160, 1, 2, '2024-01-01', '2024-12-31', N'', N'', N'', N'', N'', N'Y01', N'', 0, 0, 0, N'', '2024-01-02', '2024-01-02'),
    (2, N'FYT002', 310, 1, 1, 160, 1, 2, '2024-01-01', '2024-12-31', N'', N'', N'', N'', N'', N'Y01', N'', 0, 0, 0, N'', '2024-01-02', '2024-01-02'),
    (5, N'FYT003', 289.9, 3, 1, 160, 1, 2, '2024-01-01', '2024-12-31', N'', N'', N'', N'', N'', N'Y01', N'', 0, 0, 0, N'', '2024-01-03', '2024-01-03'),
    (6, N'FYT004', 350, 3, 1, 160, 2, 2, '2024-01-01', '2024-12-31', N'', N'', N'', N'', N'', N'Y01', N'', 0, 0, 0, N'', '2024-01-10', '2024-01-10'),
    (6, N'FYT005', 375, 3, 1, 160, 1, 2, '2024-01-25', '2024-12-31', N'', N'', N'', N'', N'', N'Y01', N'', 0, 0, 0, N'', '2024-01-25', '2024-01-25'),
    (7, N'FYT006', 420, 3, 0, 160, 1, 2, '2024-01-01', '2024-12-31', N'', N'', N'', N'', N'', N'Y02', N'', 0, 0, 0, N'', '2024-01-04', '2024-01-04'),
    (8, N'FYT007', 199.9, 1, 1, 160, 1, 2, '2024-01-01', '2024-12-31', N'', N'', N'', N'', N'', N'Y01', N'', 0, 0, 0, N'TSH-KRM-M', '2024-01-05', '2024-01-05'),
    (1, N'FYT008', 90, 1, 0, 160, 1, 1, '2024-01-01', '2024-12-31', N'', N'', N'', N'', N'', N'Y01', N'', 0, 0, 0, N'', '2024-01-02', '2024-01-02');

-- clients: two customers and a supplier; client 2 owns the cylinders and has a balance
INSERT INTO LG_001_CLCARD (ACTIVE, CARDTYPE, CODE, DEFINITION_, DEFINITION2, NAME, SURNAME, SPECODE, ADDR1, ADDR2, TOWN, CITY,
    COUNTRY, EMAILADDR, TELNRS1, TELNRS2, TCKNO, TAXNR, TAXOFFICE) VALUES
    (0, 3, N'120.01.001', N'Yıldız Market Ltd. Şti.', N'', N'', N'', N'MARKET', N'Atatürk Cad. No: 12', N'', N'Çankaya', N'Ankara',
        N'Türkiye', N'info@yildizmarket.com.tr', N'0312 555 10 10', N'', N'', N'9870012345', N'Kavaklıdere'),
    (0, 3, N'120.01.002', N'Deniz Gaz A.Ş.', N'Endüstriyel gazlar', N'', N'', N'GAZ', N'Sanayi Sit. 4. Blok No: 7', N'', N'Bornova',
        N'İzmir', N'Türkiye', N'satis@denizgaz.com.tr', N'0232 444 20 20', N'0232 444 20 21', N'', N'2870054321', N'Bornova'),
    (0, 2, N'320.01.001', N'Anadolu Gıda Tedarik', N'', N'Mehmet', N'Kaya', N'TEDARIK', N'Organize San. Böl. 3. Cad.', N'', N'Selçuklu',
        N'Konya', N'Türkiye', N'mehmet@anadolugida.com.tr', N'0332 333 30 30', N'', N'12345678901', N'', N'Selçuk');
INSERT INTO LG_001_01_GNTOTCL (CARDREF, TOTTYP, DEBIT, CREDIT) VALUES (2, 1, 15000, 12500);

-- an invoice each way, a sales dispatch note and a purchase dispatch note with their lines, two orders
INSERT INTO LG_001_01_INVOICE (GRPCODE, TRCODE, FICHENO, DATE_, DOCODE, SPECODE, CLIENTREF, TOTALDISCOUNTED, TOTALVAT, GROSSTOTAL,
    NETTOTAL, GENEXP1, GENEXP2, GENEXP3, GENEXP4, GENEXP5, STATUS) VALUES
    (2, 8, N'FTR000001', '2024-01-31', N'BLG-1001', N'TOPTAN', 1, 2495, 399.2, 2495, 2894.2, N'Ocak sevkiyatı', N'', N'', N'', N'', 0),
    (1, 1, N'FTR000002', '2024-01-20', N'ALS-2001', N'ALIS', 3, 3525, 352.5, 3525, 3877.5, N'Gıda alımı', N'', N'', N'', N'', 0);
INSERT INTO LG_001_01_STFICHE (GRPCODE, TRCODE, IOCODE, FICHENO, DATE_, DOCODE, SPECODE, CLIENTREF, INVOICEREF, TOTALDISCOUNTED,
    TOTALVAT, GROSSTOTAL, NETTOTAL, GENEXP1, GENEXP2, GENEXP3, GENEXP4, GENEXP5, STATUS) VALUES
    (2, 8, 3, N'IRS000001', '2024-01-31', N'SVK-1001', N'TOPTAN', 1, 1, 2495, 399.2, 2495, 2894.2, N'3 koli', N'', N'', N'', N'', 1),
    (1, 1, 1, N'IRS000002', '2024-01-20', N'ALS-2001', N'ALIS', 3, 2, 3525, 352.5, 3525, 3877.5, N'', N'', N'', N'', N'', 1);
INSERT INTO LG_001_01_STLINE (STFICHEREF, INVOICEREF, STOCKREF, LINETYPE, TRCODE, IOCODE, DATE_, AMOUNT, PRICE, PRCURR, UOMREF,
    VARIANTREF, SOURCEINDEX) VALUES
    (1, 1, 1, 0, 8, 4, '2024-01-31', 10, 125.5, 160, 1, 0, 0),
    (1, 1, 2, 0, 8, 4, '2024-01-31', 4, 310, 160, 1, 0, 0),
    (2, 2, 3, 0, 1, 1, '2024-01-20', 50, 18, 160, 1, 0, 0),
    (2, 2, 5, 0, 1, 1, '2024-01-20', 12.5, 210, 160, 3, 0, 0);
INSERT INTO LG_001_01_ORFICHE (TRCODE, FICHENO, DATE_, DOCODE, SPECODE, CLIENTREF, TOTALDISCOUNTED, TOTALVAT, GROSSTOTAL, NETTOTAL,
    GENEXP1, GENEXP2, GENEXP3, GENEXP4, GENEXP5, STATUS) VALUES
    (1, N'SIP000001', '2024-01-29', N'SPR-501', N'ACIL', 1, 1255, 251, 1255, 1506, N'Hafta içi teslim', N'', N'', N'', N'', 4),
    (1, N'SIP000002', '2024-01-30', N'SPR-502', N'', 2, 2250, 450, 2250, 2700, N'5 adet tüp dolumu', N'', N'', N'', N'', 1);

-- serial and lot numbers of the purchase, in two warehouses
INSERT INTO L_CAPIWHOUSE (FIRMNR, NR, NAME) VALUES (1, 0, N'Merkez Depo'), (1, 1, N'Şube Depo');
INSERT INTO LG_001_01_SERILOTN (ITEMREF, SLTYPE, CODE, NAME) VALUES (5, 1, N'LOT-2024-01', N'Ocak üretimi'), (3, 2, N'SN-0001', N'Tuz seri 1');
INSERT INTO LG_001_01_SLTRANS (SLREF, ITEMREF, STFICHEREF, STTRANSREF, INVOICEREF, IOCODE, DATE_, AMOUNT, REMAMOUNT, UOMREF,
    SOURCEINDEX, GROUPLOTNO) VALUES
    (1, 5, 2, 4, 2, 1, '2024-01-20', 12.5, 8, 3, 0, N'LOT-2024-01'),
    (2, 3, 2, 3, 2, 1, '2024-01-20', 1, 1, 1, 1, N'SN-0001');

-- a campaign with one line on item URN001
INSERT INTO LG_001_CAMPAIGN (ACTIVE, CARDTYPE, CODE, NAME, SPECODE, CYPHCODE, BEGDATE, ENDDATE, PRIORITYGRP, CLIENTCODE, CLSPECODE,
    CLSPECODE2, CLSPECODE3, CLSPECODE4, CLSPECODE5, CLCYPHCODE, TRADINGGRP, PAYPLANCODE, PPGROUPCODE, TOWNCODE, DISTRICTCODE,
    CITYCODE, COUNTRYCODE, DOCDOCODE, DOCSPECODE, DOCCYPHCODE, CLAPPLYCOUNT) VALUES
    (0, 1, N'KMP001', N'Ocak Çay İndirimi', N'INDIRIM', N'Y01', '2024-01-01', '2024-01-31', N'1', N'120.01.001', N'', N'', N'', N'',
        N'', N'', N'', N'', N'', N'', N'', N'06', N'TR', N'', N'', N'', 0);
INSERT INTO LG_001_CMPGNLINE (CAMPCARDREF, LINENR, LINETYPE, APPLYTYPE, CONDITEMCODE, CONDITION, FORMULA, LINEEXP) VALUES
    (1, 1, 1, 1, N'URN001', N'P1 >= 10', N'P1 * 0.10', N'10 adet üzeri yüzde 10');

-- salesmen and the demo user of salesman 1
INSERT INTO LG_SLSMAN (CODE, DEFINITION_, SPECODE, CYPHCODE) VALUES
    (N'SLS001', N'Ahmet Yılmaz', N'OZ01', N'Y01'), (N'SLS002', N'Ayşe Demir', N'OZ02', N'Y02');
INSERT INTO MMX_CLIENT (CLIENT_SLSMAN_REF, SLS_USER_NAME, SLS_PASSWORD) VALUES (1, N'demo', N'demo');

-- cylinder ID cards: 1 printed, 2 and 3 not yet printed
INSERT INTO ZEN_TUP_KIMLIK_KARTI (TUP_STOK_ID, TUP_SAHIBI_ID, SERI_NO, SERI_NO_ENT, SERI_NO_SANBAK, SERI_NO_URETICI, URETIM_TARIHI,
    URETICI_FIRMA_UNVAN, SON_TEST_TARIHI, GELECEK_TEST_TARIHI, SON_TEST_YAPAN_KURULUS, ISLETME_BASINCI, TUP_AGIRLIK,
    TUP_ET_KALINLIGI, TUP_AKTIFLIK, EK_BARKOD, ACIKLAMA, HAREKET_MODUL_KODU, HAREKET_GIRIS_CIKIS, HAREKET_DURUM_ADI,
    SON_VERILIS_FIYATI, SON_DURUM_MUSTERI, BARKOD_BASILDI) VALUES
    (9, 2, N'TP-2019-0001', N'ENT-445', N'SB-1021', N'UR-88231', '2019-05-10', N'Anadolu Basınçlı Kaplar A.Ş.', '2023-05-10',
        '2028-05-10', N'TSE', N'150 bar', N'52 kg', N'5.8 mm', 1, N'TP0001', N'Dolu', N'SATIS', 2, N'Müşteride', 450,
        N'Deniz Gaz A.Ş.', 1),
    (9, 2, N'TP-2020-0002', N'ENT-446', N'SB-1022', N'UR-90412', '2020-03-15', N'Anadolu Basınçlı Kaplar A.Ş.', '2023-03-15',
        '2028-03-15', N'TSE', N'150 bar', N'51 kg', N'5.8 mm', 1, N'TP0002', N'Boş', N'IADE', 1, N'Depoda', 450, N'', 0),
    (9, NULL, N'TP-2021-0003', NULL, NULL, N'UR-93007', '2021-09-01', N'Ege Tüp San.', '2021-09-01', '2026-09-01', NULL,
        N'200 bar', N'55 kg', N'6.1 mm', 1, NULL, N'Yeni', N'ALIS', 1, N'Depoda', NULL, NULL, NULL);
