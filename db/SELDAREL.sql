-- SELDAREL database for MariaDB (loaded by stubs/start-db.sh into the database SELDAREL).
-- The program reaches it through the SQL Server stand-in (stubs/SqlServer), which hands every
-- statement and stored-procedure call to MariaDB. Texts compare case-insensitively and ignore
-- trailing spaces (utf8mb4_unicode_ci), as SQL Server does. GUIDs are CHAR(36).
-- Inside a procedure an unqualified name that is also a parameter means the parameter, so the
-- procedures qualify every column with its table's alias.

-- ---------------------------------------------------------------- reference data

CREATE TABLE Tbl_ServiceLocation (
    SL_ID INT PRIMARY KEY,
    SL_Title VARCHAR(100) NOT NULL UNIQUE
);

INSERT INTO Tbl_ServiceLocation (SL_ID, SL_Title) VALUES
    (0, 'نامشخص'),
    (1, 'شهرداري منطقه يک'), (2, 'شهرداري منطقه دو'), (3, 'شهرداري منطقه سه'), (4, 'شهرداري منطقه چهار'), (9, 'شهرداري منطقه تاريخي'), (20, 'شهرداري حميديا'),
    (11, 'پايان منطقه يک'), (12, 'پايان منطقه دو'), (13, 'پايان منطقه سه'), (14, 'پايان منطقه چهار'), (19, 'پايان منطقه تاريخي'), (30, 'پايان حميديا'),
    (90, 'عدم تمدید'), (91, 'عدم پشتیبانی'), (99, 'انصراف'), (2000, 'واحد کنترل مدارک'),
    (1001, 'دفتر مهندسی شماره ۱'), (1002, 'دفتر مهندسی شماره ۲'), (5000, 'مدیریت سامانه');

-- City 2 (Hamidiya) has one municipality; city 1 has one per district.
CREATE TABLE Tbl_City (
    CityID INT PRIMARY KEY,
    CityName VARCHAR(50) NOT NULL,
    SL_ID INT NULL,
    End_SL_ID INT NULL
);

INSERT INTO Tbl_City (CityID, CityName, SL_ID, End_SL_ID) VALUES (1, 'یزد', NULL, NULL), (2, 'حمیدیا', 20, 30);

CREATE TABLE Tbl_District (
    CityID INT NOT NULL,
    District INT NOT NULL,
    SL_ID INT NOT NULL,
    End_SL_ID INT NOT NULL,
    PRIMARY KEY (CityID, District)
);

INSERT INTO Tbl_District (CityID, District, SL_ID, End_SL_ID) VALUES
    (1, 1, 1, 11), (1, 2, 2, 12), (1, 3, 3, 13), (1, 4, 4, 14), (1, 9, 9, 19);

CREATE TABLE Tbl_Setting (
    IntervalNumber INT NOT NULL,
    HelpFile LONGBLOB NOT NULL
);

-- The help file is a blank one-page PDF placeholder.
INSERT INTO Tbl_Setting (IntervalNumber, HelpFile) VALUES (60, X'255044462D312E340A312030206F626A3C3C2F547970652F436174616C6F672F50616765732032203020523E3E656E646F626A0A322030206F626A3C3C2F547970652F50616765732F4B6964735B33203020525D2F436F756E7420313E3E656E646F626A0A332030206F626A3C3C2F547970652F506167652F506172656E742032203020522F4D65646961426F785B30203020353935203834325D3E3E656E646F626A0A787265660A3020340A303030303030303030302036353533352066200A30303030303030303039203030303030206E200A30303030303030303532203030303030206E200A30303030303030313031203030303030206E200A747261696C65723C3C2F53697A6520342F526F6F742031203020523E3E0A7374617274787265660A3136340A2525454F460A');

CREATE TABLE Tbl_Users (
    User_ID CHAR(36) PRIMARY KEY,
    UserName VARCHAR(50) NOT NULL UNIQUE,
    Password CHAR(64) NOT NULL,
    FirstName VARCHAR(50) NOT NULL,
    LastName VARCHAR(50) NOT NULL,
    SL_ID INT NOT NULL
);

-- Passwords are kept as SHA-256 hashes: admin / admin, office1 / office1.
INSERT INTO Tbl_Users (User_ID, UserName, Password, FirstName, LastName, SL_ID) VALUES
    ('cbe5e661-8e5b-481e-944a-41b9b91764ca', 'admin', SHA2('admin', 256), 'مدیر', 'سامانه', 5000),
    ('f567620d-223a-495f-81fa-0e39d5e54669', 'office1', SHA2('office1', 256), 'علی', 'رضایی', 1001);

-- Rights: the names of the controls a non-admin user may use (frmMain, frmResponder).
CREATE TABLE Tbl_Source (
    SourceNameEnglish VARCHAR(50) PRIMARY KEY,
    SourceNamePersian VARCHAR(100) NOT NULL
);

INSERT INTO Tbl_Source (SourceNameEnglish, SourceNamePersian) VALUES
    ('tsbtnRefresh', 'بازآوری کارتابل'), ('tsbtnAddFile', 'افزودن فایل'), ('tsbtnViewFile', 'مشاهده فایل'),
    ('tsbtnSend', 'ارسال'), ('tsbtnBack', 'برگشت'), ('tsBtnComments', 'مشاهده توضیحات'),
    ('tsbtnCirculationWork', 'گردش کار پرونده'), ('tsbtnRevoke', 'ابطال'), ('tsbtnSendToArchiveRequest', 'بایگانی درخواست'),
    ('tsmiNewRequest', 'ثبت درخواست'), ('tsmiResponder', 'پاسخگو'),
    ('tsmiInsertCheckListEng', 'تکمیل چک لیست دفتر مهندسی'), ('tsmiEditCheckListEng', 'ویرایش چک لیست دفتر مهندسی'),
    ('tsmiInsertCheckListShahr', 'چک لیست شهرداری'), ('tsmiExportCheckList', 'خروجی چک لیست'),
    ('tsmiParaph', 'پاراف نقشه'), ('tsmiHistoryParaph', 'تاریخچه پاراف ها'),
    ('tsmiChangePass', 'تغییر کلمه عبور'), ('tsmiUserPerformance', 'عملکرد من'), ('tsmiUserNote', 'ثبت توضیحات پیش فرض'),
    ('tsmiViewNote', 'مشاهده توضیحات من'), ('tsmiUsers', 'کاربران'), ('tsmiReport', 'گزارش'),
    ('tsmiReportForNezam', 'گزارش برای نظام مهندسی'), ('tsmiHelp', 'راهنما'), ('tsmiAboutUs', 'درباره ما'),
    ('tsbtnSearch', 'پاسخگو: جستجو'), ('tsbtnViewComments', 'پاسخگو: توضیحات'), ('tsbtnCriculation', 'پاسخگو: گردش پرونده'),
    ('tsbtnParaph', 'پاسخگو: پاراف ها'), ('tsbtnViewFileInResponder', 'پاسخگو: مشاهده فایل');

CREATE TABLE Tbl_AccessLevel (
    User_ID CHAR(36) NOT NULL,
    SourceNameEnglish VARCHAR(50) NOT NULL,
    PRIMARY KEY (User_ID, SourceNameEnglish)
);

INSERT INTO Tbl_AccessLevel (User_ID, SourceNameEnglish)
SELECT 'f567620d-223a-495f-81fa-0e39d5e54669', SourceNameEnglish FROM Tbl_Source
WHERE SourceNameEnglish IN ('tsbtnRefresh', 'tsbtnAddFile', 'tsbtnViewFile', 'tsbtnSend', 'tsBtnComments',
    'tsbtnCirculationWork', 'tsmiNewRequest', 'tsmiResponder', 'tsbtnSearch', 'tsbtnViewComments',
    'tsmiInsertCheckListEng', 'tsmiEditCheckListEng', 'tsmiChangePass', 'tsmiUserNote', 'tsmiViewNote',
    'tsmiHelp', 'tsmiAboutUs');

-- ---------------------------------------------------------------- workflow

CREATE TABLE Tbl_WorkFlow (
    WorkFlowID CHAR(36) PRIMARY KEY,
    WorkFlowTitle VARCHAR(100) NOT NULL
);

INSERT INTO Tbl_WorkFlow (WorkFlowID, WorkFlowTitle) VALUES
    ('3cfe6138-0c7d-4d07-bb5f-455bf15af633', 'صدور پروانه ساختمان'),
    ('1c67ac22-12ff-4d59-9025-19ef10498ac2', 'تمدید پروانه ساختمان');

-- One row per step order, with the step's flags. SL_ID is the fixed destination of a step that
-- has one; the others go to the district's municipality (2, 7), its end location (14) or the
-- request's registering office.
CREATE TABLE Tbl_CIStep (
    StepID CHAR(36) PRIMARY KEY,
    Step_Title VARCHAR(100) NOT NULL UNIQUE,
    StepOrder INT NOT NULL UNIQUE,
    Activated TINYINT NOT NULL,
    SL_ID INT NULL,
    AddFile TINYINT NOT NULL,
    IsRevoke TINYINT NOT NULL,
    Fileable TINYINT NOT NULL,
    StepExtentionFile VARCHAR(200) NOT NULL,
    CanInsertCheckListEng TINYINT NOT NULL,
    CanEditCheckListEng TINYINT NOT NULL,
    CanInsertCheckListShahr TINYINT NOT NULL,
    CanExportCheckList TINYINT NOT NULL,
    CanEditParaph TINYINT NOT NULL
);

INSERT INTO Tbl_CIStep VALUES
    ('bd55a085-bdf3-4afd-aaa0-8b37c0417d7f', 'ثبت درخواست در دفتر مهندسی', 1, 1, NULL, 1, 1, 0, 'AutoCAD (*.dwg)|*.dwg|PDF (*.pdf)|*.pdf', 1, 1, 0, 1, 0),
    ('5bcd4ef6-34bf-48cc-a5ef-19c97acd5814', 'بررسی در شهرداری منطقه', 2, 1, NULL, 1, 1, 0, 'PDF (*.pdf)|*.pdf', 0, 0, 1, 1, 1),
    ('4c7cf965-5f1e-4319-9a54-434865ab4be4', 'اصلاح توسط دفتر مهندسی', 3, 0, NULL, 1, 0, 0, 'AutoCAD (*.dwg)|*.dwg|PDF (*.pdf)|*.pdf', 1, 1, 0, 1, 0),
    ('f9859c0d-3760-4086-9c46-81684d7f225c', 'انصراف', 4, 1, 99, 0, 0, 1, '', 0, 0, 0, 1, 0),
    ('17316fd8-d1ba-4042-a52a-0155d5d0d35b', 'کنترل نما', 5, 1, NULL, 0, 0, 0, '', 0, 0, 0, 0, 0),
    ('a14f1a63-be37-4cd3-947e-e1bf16190e09', 'پیگیری منطقه', 6, 1, NULL, 0, 0, 0, '', 0, 0, 0, 0, 0),
    ('fb46c78b-7f27-4dc4-af13-2a7bf5400bb0', 'استعلام', 7, 1, NULL, 0, 0, 0, '', 0, 0, 0, 1, 0),
    ('47b9eaa6-aa21-47d4-896d-ee1fe5d9040d', 'عدم تمدید', 8, 1, 90, 0, 0, 1, '', 0, 0, 0, 0, 0),
    ('def6d443-383f-4e1f-aefa-287e98ffa6bd', 'عدم پشتیبانی', 9, 1, 91, 0, 0, 1, '', 0, 0, 0, 0, 0),
    ('50d30bc2-9448-4cc7-bb07-94314f09774c', 'بررسی مجدد', 10, 1, NULL, 0, 0, 0, '', 0, 0, 0, 0, 0),
    ('f7412962-5af8-4df0-8815-c123a53b8826', 'تأیید کارشناس', 11, 1, NULL, 0, 0, 0, '', 0, 0, 0, 0, 0),
    ('e76521e2-a464-4d8d-bba0-df097e33f36d', 'ثبت نقشه های کامپوزیت', 12, 1, NULL, 1, 0, 0, 'AutoCAD (*.dwg)|*.dwg|PDF (*.pdf)|*.pdf', 0, 0, 0, 1, 0),
    ('5ae70c59-5023-4a16-8ab8-25b959827e36', 'ناقص', 13, 1, 2000, 1, 0, 0, 'PDF (*.pdf)|*.pdf|AutoCAD (*.dwg)|*.dwg|JPEG (*.jpg)|*.jpg', 0, 0, 0, 1, 0),
    ('7219c599-4806-4dbb-b116-65555dd3d0ba', 'پایان در خودفرآیند', 14, 1, NULL, 0, 0, 1, '', 0, 0, 0, 1, 0);

CREATE VIEW VW_WorkFlowByStep AS
SELECT s.StepID, s.Step_Title, s.StepOrder, s.Activated FROM Tbl_CIStep s;

CREATE TABLE Tbl_RequestStatus (
    CI_Status INT PRIMARY KEY,
    Status VARCHAR(50) NOT NULL
);

INSERT INTO Tbl_RequestStatus (CI_Status, Status) VALUES (1, 'جاری'), (2, 'ابطال شده'), (3, 'بایگانی شده');

-- ---------------------------------------------------------------- requests

CREATE TABLE Tbl_RequestInfo (
    RequestNo INT AUTO_INCREMENT PRIMARY KEY,
    WorkFlowID CHAR(36) NOT NULL,
    CityID INT NOT NULL,
    District INT NOT NULL,
    Region INT NOT NULL,
    Block INT NOT NULL,
    House INT NOT NULL,
    NosaziCode VARCHAR(30) NOT NULL,
    CertificateNo VARCHAR(30) NOT NULL,
    CertificateDate VARCHAR(10) NOT NULL,
    InitialSL_ID INT NOT NULL,
    InitialUser CHAR(36) NOT NULL,
    RequestDate VARCHAR(10) NOT NULL,
    CreateTime VARCHAR(8) NOT NULL,
    IP VARCHAR(50) NOT NULL,
    CI_Status INT NOT NULL DEFAULT 1,
    StepID CHAR(36) NOT NULL,
    StepOrder INT NOT NULL,
    SL_ID INT NOT NULL,
    SL_ID_Send INT NOT NULL DEFAULT 0
);

CREATE TABLE Tbl_WorkFlowComments (
    CommentID INT AUTO_INCREMENT PRIMARY KEY,
    RequestNo INT NOT NULL,
    UserComment CHAR(36) NOT NULL,
    CommentDate VARCHAR(10) NOT NULL,
    CommentTime VARCHAR(8) NOT NULL,
    Comments TEXT NOT NULL
);

-- SendStatus: 0 sent forward, 1 sent back, 2 revoked.
CREATE TABLE Tbl_CirculationWorkFlow (
    CirculationID INT AUTO_INCREMENT PRIMARY KEY,
    RequestNo INT NOT NULL,
    WorkFlowID CHAR(36) NOT NULL,
    StepOrder INT NOT NULL,
    StepID CHAR(36) NOT NULL,
    User_ID CHAR(36) NOT NULL,
    CirculationDate VARCHAR(10) NOT NULL,
    CirculationTime VARCHAR(8) NOT NULL,
    SendStatus INT NOT NULL
);

-- Every list and search reads this view. CheckMunicipality tells whether the municipality's
-- review (order 2) has sent the request back before.
CREATE VIEW VW_RequestInfo AS
SELECT r.RequestNo, r.WorkFlowID, w.WorkFlowTitle, r.CityID, c.CityName, r.District, r.Region, r.Block, r.House,
       r.NosaziCode, r.CertificateNo, r.CertificateDate, r.SL_ID, r.InitialSL_ID, il.SL_Title AS InitialLocation,
       CONCAT(u.FirstName, ' ', u.LastName) AS InitialUser, r.RequestDate, r.CreateTime, r.CI_Status, st.Status,
       r.StepOrder, s.Step_Title, CONCAT(s.Step_Title, ' / ', IFNULL(l.SL_Title, 'نامشخص')) AS Step_Title_SL_Title,
       CASE WHEN EXISTS (SELECT 1 FROM Tbl_CirculationWorkFlow cw
                         WHERE cw.RequestNo = r.RequestNo AND cw.StepOrder = 2 AND cw.SendStatus = 1)
            THEN 'بلی' ELSE 'خیر' END AS CheckMunicipality
FROM Tbl_RequestInfo r
JOIN Tbl_WorkFlow w ON w.WorkFlowID = r.WorkFlowID
JOIN Tbl_City c ON c.CityID = r.CityID
JOIN Tbl_ServiceLocation il ON il.SL_ID = r.InitialSL_ID
JOIN Tbl_Users u ON u.User_ID = r.InitialUser
JOIN Tbl_RequestStatus st ON st.CI_Status = r.CI_Status
JOIN Tbl_CIStep s ON s.StepID = r.StepID
LEFT JOIN Tbl_ServiceLocation l ON l.SL_ID = r.SL_ID;

-- Where a request sent back to order 3 (correction by the engineering office) may go: the office
-- that registered it.
CREATE VIEW VW_BackServiceLocation AS
SELECT r.RequestNo, r.InitialSL_ID AS SLID, l.SL_Title AS ServiceLocation
FROM Tbl_RequestInfo r JOIN Tbl_ServiceLocation l ON l.SL_ID = r.InitialSL_ID;

-- ---------------------------------------------------------------- server date and time

DELIMITER //

CREATE FUNCTION GETDATE() RETURNS DATETIME NOT DETERMINISTIC
RETURN NOW() //

-- The Persian (Shamsi) date of a Gregorian date as yyyy/MM/dd.
CREATE FUNCTION ShamsiDate(d DATE) RETURNS VARCHAR(10) DETERMINISTIC
BEGIN
    DECLARE gy2 INT DEFAULT IF(MONTH(d) > 2, YEAR(d) + 1, YEAR(d));
    DECLARE days INT DEFAULT 355666 + 365 * YEAR(d) + (gy2 + 3) DIV 4 - (gy2 + 99) DIV 100 + (gy2 + 399) DIV 400
        + DAY(d) + ELT(MONTH(d), 0, 31, 59, 90, 120, 151, 181, 212, 243, 273, 304, 334);
    DECLARE jy INT DEFAULT -1595 + 33 * (days DIV 12053);
    DECLARE jm INT;
    SET days = days MOD 12053;
    SET jy = jy + 4 * (days DIV 1461);
    SET days = days MOD 1461;
    IF days > 365 THEN
        SET jy = jy + (days - 1) DIV 365;
        SET days = (days - 1) MOD 365;
    END IF;
    IF days < 186 THEN
        SET jm = 1 + days DIV 31;
        SET days = days MOD 31;
    ELSE
        SET jm = 7 + (days - 186) DIV 30;
        SET days = (days - 186) MOD 30;
    END IF;
    RETURN CONCAT(jy, '/', LPAD(jm, 2, '0'), '/', LPAD(days + 1, 2, '0'));
END //

CREATE FUNCTION ServerTime() RETURNS VARCHAR(8) NOT DETERMINISTIC
RETURN DATE_FORMAT(NOW(), '%H:%i:%s') //

CREATE PROCEDURE SP_SELECTGETDATE()
SELECT NOW() //

CREATE PROCEDURE SP_ShamsiCurrentDate()
SELECT ShamsiDate(CURDATE()) //

CREATE PROCEDURE SP_GetTimeFromServer()
SELECT ServerTime() //

-- ---------------------------------------------------------------- main window

CREATE PROCEDURE SP_GetInfoUser(IN UserName VARCHAR(50))
SELECT u.FirstName, u.LastName, u.User_ID, u.SL_ID FROM Tbl_Users u WHERE u.UserName = UserName //

CREATE PROCEDURE SP_CheckIntervalNumber()
SELECT s.IntervalNumber FROM Tbl_Setting s //

CREATE PROCEDURE SP_Access_Level_UsersForExe(IN User_ID CHAR(36))
SELECT a.SourceNameEnglish FROM Tbl_AccessLevel a WHERE a.User_ID = User_ID //

CREATE PROCEDURE SP_InitListRequestByAdmin()
SELECT v.RequestNo, v.WorkFlowID, v.CityName, v.District, v.NosaziCode, v.CertificateNo, v.CertificateDate, v.SL_ID,
       v.InitialUser, v.RequestDate, v.CreateTime, v.CI_Status, v.StepOrder, v.Step_Title_SL_Title, v.CityID,
       v.CheckMunicipality
FROM VW_RequestInfo v WHERE v.CI_Status = 1 ORDER BY v.RequestNo //

CREATE PROCEDURE SP_InitListRequestBySLID(IN SL_ID INT)
SELECT v.RequestNo, v.WorkFlowID, v.CityName, v.District, v.NosaziCode, v.CertificateNo, v.CertificateDate, v.SL_ID,
       v.InitialUser, v.RequestDate, v.CreateTime, v.CI_Status, v.StepOrder, v.Step_Title_SL_Title, v.CityID,
       v.CheckMunicipality
FROM VW_RequestInfo v WHERE v.CI_Status = 1 AND v.SL_ID = SL_ID ORDER BY v.RequestNo //

CREATE PROCEDURE SP_CheckIntervalAdminForExe()
SELECT COUNT(*) FROM VW_RequestInfo v WHERE v.CI_Status = 1 //

CREATE PROCEDURE SP_CheckIntervalNoAdminForExe(IN SLID INT)
SELECT COUNT(*) FROM VW_RequestInfo v WHERE v.CI_Status = 1 AND v.SL_ID = SLID //

CREATE PROCEDURE SP_ShowHelpFileForExe()
SELECT s.HelpFile FROM Tbl_Setting s //

CREATE PROCEDURE SP_GetAddFileForExe(IN Step_Order INT)
SELECT s.AddFile FROM Tbl_CIStep s WHERE s.StepOrder = Step_Order //

CREATE PROCEDURE SP_GetIsRevokeForExe(IN Step_Order INT)
SELECT s.IsRevoke FROM Tbl_CIStep s WHERE s.StepOrder = Step_Order //

CREATE PROCEDURE SP_CanInsertCheckListEngForExe(IN StepOrder INT)
SELECT s.CanInsertCheckListEng AS Can_Edit FROM Tbl_CIStep s WHERE s.StepOrder = StepOrder //

CREATE PROCEDURE SP_CanEditCheckListEngForExe(IN StepOrder INT)
SELECT s.CanEditCheckListEng AS Can_Edit FROM Tbl_CIStep s WHERE s.StepOrder = StepOrder //

CREATE PROCEDURE SP_CanInsertCheckListShahrForExe(IN StepOrder INT)
SELECT s.CanInsertCheckListShahr AS Can_Edit FROM Tbl_CIStep s WHERE s.StepOrder = StepOrder //

CREATE PROCEDURE SP_CanExportCheckListForExe(IN StepOrder INT)
SELECT s.CanExportCheckList AS Can_Edit FROM Tbl_CIStep s WHERE s.StepOrder = StepOrder //

CREATE PROCEDURE SP_CanEditForParaphForExe(IN StepOrder INT)
SELECT s.CanEditParaph AS Can_Edit FROM Tbl_CIStep s WHERE s.StepOrder = StepOrder //

CREATE PROCEDURE SP_GetStepOrderForFileableRequest(IN RequestNo INT)
SELECT s.Fileable FROM Tbl_RequestInfo r JOIN Tbl_CIStep s ON s.StepID = r.StepID WHERE r.RequestNo = RequestNo //

-- An archived request leaves every work list.
CREATE PROCEDURE SP_SendToThePermanentArchiveOfTheRequest(IN RequestNo INT)
UPDATE Tbl_RequestInfo r SET r.CI_Status = 3 WHERE r.RequestNo = RequestNo //

DELIMITER ;

-- ---------------------------------------------------------------- files

CREATE TABLE Tbl_FileGroup (
    CI_FileGroup SMALLINT PRIMARY KEY,
    FileGroup VARCHAR(100) NOT NULL UNIQUE
);

INSERT INTO Tbl_FileGroup (CI_FileGroup, FileGroup) VALUES
    (1, 'نقشه معماری'), (2, 'نقشه سازه'), (3, 'پروانه شهرسازی'), (4, 'نقشه کامپوزیت'), (5, 'مدارک تکمیلی');

-- The file groups a step offers; a step with none stores its files under group 0.
CREATE TABLE Tbl_StepFileGroup (
    StepOrder INT NOT NULL,
    CI_FileGroup SMALLINT NOT NULL,
    PRIMARY KEY (StepOrder, CI_FileGroup)
);

INSERT INTO Tbl_StepFileGroup (StepOrder, CI_FileGroup) VALUES (1, 1), (1, 2), (2, 3), (3, 1), (3, 2), (12, 4), (13, 5);

-- A deleted file stays, marked IsDeleted = 1 with who deleted it and when.
CREATE TABLE Tbl_DataFile (
    File_ID INT AUTO_INCREMENT PRIMARY KEY,
    RequestNo INT NOT NULL,
    FileName VARCHAR(260) NOT NULL,
    FileExtension VARCHAR(20) NOT NULL,
    FileSize VARCHAR(20) NOT NULL,
    FileData LONGBLOB NOT NULL,
    UserAdd CHAR(36) NOT NULL,
    DateAdd VARCHAR(10) NOT NULL,
    TimeAdd VARCHAR(8) NOT NULL,
    Comments TEXT NOT NULL,
    IsDeleted TINYINT NOT NULL DEFAULT 0,
    UserDelete CHAR(36) NOT NULL,
    DateDelete VARCHAR(10) NOT NULL,
    TimeDelete VARCHAR(8) NOT NULL,
    CI_FileGroup SMALLINT NOT NULL
);

-- The municipality's urban-planning licence: a live PDF of group 3.
CREATE VIEW VW_HasArchivePDFLicence AS
SELECT f.RequestNo, f.File_ID FROM Tbl_DataFile f WHERE f.CI_FileGroup = 3 AND f.FileExtension = '.pdf' AND f.IsDeleted = 0;

DELIMITER //

CREATE PROCEDURE SP_GetExtentionStepForExe(IN StepOrder INT)
SELECT s.StepExtentionFile FROM Tbl_CIStep s WHERE s.StepOrder = StepOrder //

CREATE PROCEDURE SP_CheckInitCIFileGroupForExe(IN StepOrder INT)
SELECT COUNT(*) AS CI_FileGroup FROM Tbl_StepFileGroup sg WHERE sg.StepOrder = StepOrder //

CREATE PROCEDURE SP_InitCIFileGroupForExe(IN StepOrder INT)
SELECT g.FileGroup, g.CI_FileGroup FROM Tbl_StepFileGroup sg JOIN Tbl_FileGroup g ON g.CI_FileGroup = sg.CI_FileGroup
WHERE sg.StepOrder = StepOrder ORDER BY g.CI_FileGroup //

CREATE PROCEDURE SP_GETCI_FileGroupForExe(IN FileGroup VARCHAR(100))
SELECT g.CI_FileGroup FROM Tbl_FileGroup g WHERE g.FileGroup = FileGroup //

CREATE PROCEDURE SP_CheckAddFileForExe(IN RequestNo INT, IN CI_FileGroup INT)
SELECT COUNT(*) FROM Tbl_DataFile f WHERE f.RequestNo = RequestNo AND f.CI_FileGroup = CI_FileGroup AND f.IsDeleted = 0 //

CREATE PROCEDURE SP_AutoDeleteDWGFileForExe(IN RequestNo INT, IN CI_FileGroup INT, IN UserID CHAR(36),
                                            IN DateDelete VARCHAR(10), IN TimeDelete VARCHAR(8))
UPDATE Tbl_DataFile f SET f.IsDeleted = 1, f.UserDelete = UserID, f.DateDelete = DateDelete, f.TimeDelete = TimeDelete
WHERE f.RequestNo = RequestNo AND f.CI_FileGroup = CI_FileGroup AND f.FileExtension = '.dwg' AND f.IsDeleted = 0 //

CREATE PROCEDURE SP_AddFile(IN RequestNo INT, IN FileName VARCHAR(260), IN FileExtension VARCHAR(20), IN FileSize VARCHAR(20),
                            IN FileData LONGBLOB, IN UserAdd CHAR(36), IN Comments TEXT, IN CI_FileGroup INT)
INSERT INTO Tbl_DataFile (RequestNo, FileName, FileExtension, FileSize, FileData, UserAdd, DateAdd, TimeAdd, Comments,
                          IsDeleted, UserDelete, DateDelete, TimeDelete, CI_FileGroup)
VALUES (RequestNo, FileName, FileExtension, FileSize, FileData, UserAdd, ShamsiDate(CURDATE()), ServerTime(), Comments,
        0, '00000000-0000-0000-0000-000000000000', 'NULL', 'NULL', CI_FileGroup) //

CREATE PROCEDURE SP_ListFileByRequest(IN RequestNo INT)
SELECT f.File_ID, f.FileName, IFNULL(g.FileGroup, 'نامشخص') AS FileGroup, f.FileExtension, f.FileSize,
       CONCAT(u.FirstName, ' ', u.LastName) AS User_Add, f.DateAdd, f.TimeAdd
FROM Tbl_DataFile f JOIN Tbl_Users u ON u.User_ID = f.UserAdd LEFT JOIN Tbl_FileGroup g ON g.CI_FileGroup = f.CI_FileGroup
WHERE f.RequestNo = RequestNo AND f.IsDeleted = 0 ORDER BY f.File_ID //

CREATE PROCEDURE SP_ShowSelectFileForExe(IN File_ID INT)
SELECT f.FileData FROM Tbl_DataFile f WHERE f.File_ID = File_ID //

CREATE PROCEDURE SP_ShowCommentFile(IN File_ID INT)
SELECT f.Comments FROM Tbl_DataFile f WHERE f.File_ID = File_ID //

CREATE PROCEDURE SP_DeleteSelectedFile(IN File_ID INT, IN UserID CHAR(36))
UPDATE Tbl_DataFile f SET f.IsDeleted = 1, f.UserDelete = UserID, f.DateDelete = ShamsiDate(CURDATE()), f.TimeDelete = ServerTime()
WHERE f.File_ID = File_ID //

DELIMITER ;

-- ---------------------------------------------------------------- workflow: send, send back, notes, comments

-- The steps a request may be sent to from its current step order.
CREATE TABLE Tbl_StepTransition (
    FromStepOrder INT NOT NULL,
    StepID CHAR(36) NOT NULL,
    PRIMARY KEY (FromStepOrder, StepID)
);

INSERT INTO Tbl_StepTransition (FromStepOrder, StepID) VALUES
    (1, '5bcd4ef6-34bf-48cc-a5ef-19c97acd5814'), (1, '4c7cf965-5f1e-4319-9a54-434865ab4be4'),
    (2, 'f9859c0d-3760-4086-9c46-81684d7f225c'), (2, 'def6d443-383f-4e1f-aefa-287e98ffa6bd'),
    (2, 'e76521e2-a464-4d8d-bba0-df097e33f36d'), (4, '5bcd4ef6-34bf-48cc-a5ef-19c97acd5814'),
    (9, '5bcd4ef6-34bf-48cc-a5ef-19c97acd5814'), (12, '5ae70c59-5023-4a16-8ab8-25b959827e36'),
    (13, 'fb46c78b-7f27-4dc4-af13-2a7bf5400bb0'), (7, '7219c599-4806-4dbb-b116-65555dd3d0ba');

-- A user's default notes, offered by subject when a request is sent or sent back.
CREATE TABLE Tbl_Note (
    IDNote CHAR(36) PRIMARY KEY,
    UserID CHAR(36) NOT NULL,
    SubjectNoteUser VARCHAR(100) NOT NULL,
    NoteUser TEXT NOT NULL,
    UNIQUE (UserID, SubjectNoteUser)
);

-- The municipality's paraphs of a request's map.
CREATE TABLE Tbl_Paraph (
    ParaphID INT AUTO_INCREMENT PRIMARY KEY,
    RequestNo INT NOT NULL,
    User_ID CHAR(36) NOT NULL,
    ParaphDate VARCHAR(10) NOT NULL,
    ParaphTime VARCHAR(8) NOT NULL,
    ParaphNote TEXT NOT NULL
);

DELIMITER //

CREATE PROCEDURE SP_GetStepForSend(IN RequestNo INT)
SELECT s.Step_Title FROM Tbl_RequestInfo r
JOIN Tbl_StepTransition t ON t.FromStepOrder = r.StepOrder
JOIN Tbl_CIStep s ON s.StepID = t.StepID
WHERE r.RequestNo = RequestNo AND s.Activated = 1 ORDER BY s.StepOrder //

CREATE PROCEDURE SP_ListUserNote(IN UserID CHAR(36))
SELECT n.SubjectNoteUser FROM Tbl_Note n WHERE n.UserID = UserID ORDER BY n.SubjectNoteUser //

CREATE PROCEDURE SP_GetIDNoteForExe(IN SubjectNoteUser VARCHAR(100))
SELECT n.IDNote, n.NoteUser FROM Tbl_Note n WHERE n.SubjectNoteUser = SubjectNoteUser //

CREATE PROCEDURE SP_GetStepOrder(IN RequestNo INT)
SELECT r.StepOrder FROM Tbl_RequestInfo r WHERE r.RequestNo = RequestNo //

CREATE PROCEDURE SP_GetWorkFlowID(IN RequestNo INT)
SELECT r.WorkFlowID FROM Tbl_RequestInfo r WHERE r.RequestNo = RequestNo //

CREATE PROCEDURE SP_GetStepIDForExe(IN Step_Title VARCHAR(100))
SELECT s.StepID FROM Tbl_CIStep s WHERE s.Step_Title = Step_Title //

CREATE PROCEDURE SP_GetStepOrderForSendForExe(IN Step_Title VARCHAR(100))
SELECT s.StepOrder FROM Tbl_CIStep s WHERE s.Step_Title = Step_Title //

CREATE PROCEDURE SP_HasArchiveDWG(IN RequestNo INT)
SELECT COUNT(*) FROM Tbl_DataFile f WHERE f.RequestNo = RequestNo AND f.FileExtension = '.dwg' AND f.IsDeleted = 0 //

CREATE PROCEDURE SP_HasArchivePDF(IN RequestNo INT)
SELECT COUNT(*) FROM Tbl_DataFile f WHERE f.RequestNo = RequestNo AND f.FileExtension = '.pdf' AND f.IsDeleted = 0 //

CREATE PROCEDURE SP_HasArchivePDFLicence(IN RequestNo INT)
SELECT COUNT(*) FROM VW_HasArchivePDFLicence v WHERE v.RequestNo = RequestNo //

CREATE PROCEDURE SP_CheckParaph(IN RequestNo INT)
SELECT COUNT(*) FROM Tbl_Paraph p WHERE p.RequestNo = RequestNo //

-- Where the chosen step takes the request: the step's fixed location, the district's
-- municipality (2, 7) or its end location (14), else the registering office.
CREATE PROCEDURE SP_GetSLIDForSend(IN RequestNo INT, IN SelectStepID CHAR(36))
SELECT IFNULL(COALESCE(s.SL_ID,
           CASE WHEN s.StepOrder IN (2, 7) THEN COALESCE(c.SL_ID, d.SL_ID)
                WHEN s.StepOrder = 14 THEN COALESCE(c.End_SL_ID, d.End_SL_ID)
                ELSE r.InitialSL_ID END), 0) AS SL_ID
FROM Tbl_RequestInfo r
JOIN Tbl_CIStep s ON s.StepID = SelectStepID
JOIN Tbl_City c ON c.CityID = r.CityID
LEFT JOIN Tbl_District d ON d.CityID = r.CityID AND d.District = r.District
WHERE r.RequestNo = RequestNo //

-- The comment, the circulation row (the step reached, sent forward) and the move.
CREATE PROCEDURE SP_SendRequest(IN RequestNo INT, IN UserID CHAR(36), IN Comments TEXT, IN WorkFlowID CHAR(36),
                                IN StepOrder INT, IN NextStepOrder INT, IN StepID CHAR(36), IN SL_ID INT)
BEGIN
    INSERT INTO Tbl_WorkFlowComments (RequestNo, UserComment, CommentDate, CommentTime, Comments)
    VALUES (RequestNo, UserID, ShamsiDate(CURDATE()), ServerTime(), Comments);
    INSERT INTO Tbl_CirculationWorkFlow (RequestNo, WorkFlowID, StepOrder, StepID, User_ID, CirculationDate, CirculationTime, SendStatus)
    VALUES (RequestNo, WorkFlowID, NextStepOrder, StepID, UserID, ShamsiDate(CURDATE()), ServerTime(), 0);
    UPDATE Tbl_RequestInfo r SET r.StepOrder = NextStepOrder, r.StepID = StepID, r.SL_ID = SL_ID, r.SL_ID_Send = 0
    WHERE r.RequestNo = RequestNo;
END //

CREATE PROCEDURE SP_ListCommentsForSelectedRequest(IN RequestNo INT)
SELECT CONCAT(u.FirstName, ' ', u.LastName) AS FLName, c.CommentDate, c.CommentTime, c.Comments
FROM Tbl_WorkFlowComments c LEFT JOIN Tbl_Users u ON u.User_ID = c.UserComment
WHERE c.RequestNo = RequestNo ORDER BY c.CommentID //

-- ---------------------------------------------------------------- responder: every request, an office only its own

CREATE PROCEDURE SP_SearchRequestInResponderForOfficeByRequestNoForExe(IN RequestNo INT)
SELECT v.RequestNo, v.WorkFlowTitle, v.CityName, v.District, v.NosaziCode, v.CertificateNo, v.CertificateDate,
       v.InitialLocation, v.InitialUser, v.RequestDate, v.CreateTime, v.Status, v.StepOrder, v.Step_Title_SL_Title
FROM VW_RequestInfo v WHERE v.RequestNo = RequestNo //

CREATE PROCEDURE SP_SearchRequestInResponderForOfficeByRequestNoAndSLIDForExe(IN RequestNo INT, IN SLID INT)
SELECT v.RequestNo, v.WorkFlowTitle, v.CityName, v.District, v.NosaziCode, v.CertificateNo, v.CertificateDate,
       v.InitialLocation, v.InitialUser, v.RequestDate, v.CreateTime, v.Status, v.StepOrder, v.Step_Title_SL_Title
FROM VW_RequestInfo v WHERE v.RequestNo = RequestNo AND v.InitialSL_ID = SLID //

CREATE PROCEDURE SP_SearchRequestInResponderForOfficeByNosaziCodeForExe(IN District INT, IN Region INT, IN Block INT, IN House INT)
SELECT v.RequestNo, v.WorkFlowTitle, v.CityName, v.District, v.NosaziCode, v.CertificateNo, v.CertificateDate,
       v.InitialLocation, v.InitialUser, v.RequestDate, v.CreateTime, v.Status, v.StepOrder, v.Step_Title_SL_Title
FROM VW_RequestInfo v WHERE v.District = District AND v.Region = Region AND v.Block = Block AND v.House = House
ORDER BY v.RequestNo //

CREATE PROCEDURE SP_SearchRequestInResponderForOfficeByNosaziCodeAndSLIDForExe(IN District INT, IN Region INT, IN Block INT,
                                                                                IN House INT, IN SLID INT)
SELECT v.RequestNo, v.WorkFlowTitle, v.CityName, v.District, v.NosaziCode, v.CertificateNo, v.CertificateDate,
       v.InitialLocation, v.InitialUser, v.RequestDate, v.CreateTime, v.Status, v.StepOrder, v.Step_Title_SL_Title
FROM VW_RequestInfo v WHERE v.District = District AND v.Region = Region AND v.Block = Block AND v.House = House
                        AND v.InitialSL_ID = SLID
ORDER BY v.RequestNo //

DELIMITER ;

-- ---------------------------------------------------------------- register a request

DELIMITER //

CREATE PROCEDURE SP_ListWorkFlow()
SELECT w.WorkFlowID, w.WorkFlowTitle FROM Tbl_WorkFlow w ORDER BY w.WorkFlowTitle //

CREATE PROCEDURE SP_ListCity()
SELECT c.CityID, c.CityName FROM Tbl_City c ORDER BY c.CityID //

-- A new request starts at step order 1, held by the registering user's location.
CREATE PROCEDURE SP_InsertRequest(IN WorkFlowID CHAR(36), IN CityID INT, IN District INT, IN Region INT, IN Block INT,
                                  IN House INT, IN CertificateNo VARCHAR(30), IN CertificateDate VARCHAR(10),
                                  IN UserID CHAR(36), IN SL_ID INT, IN IP VARCHAR(50))
BEGIN
    INSERT INTO Tbl_RequestInfo (WorkFlowID, CityID, District, Region, Block, House, NosaziCode, CertificateNo,
                                 CertificateDate, InitialSL_ID, InitialUser, RequestDate, CreateTime, IP, CI_Status,
                                 StepID, StepOrder, SL_ID, SL_ID_Send)
    VALUES (WorkFlowID, CityID, District, Region, Block, House, CONCAT_WS('-', District, Region, Block, House), CertificateNo,
            CertificateDate, SL_ID, UserID, ShamsiDate(CURDATE()), ServerTime(), IP, 1,
            (SELECT s.StepID FROM Tbl_CIStep s WHERE s.StepOrder = 1), 1, SL_ID, 0);
    SELECT LAST_INSERT_ID() AS RequestNo;
END //

DELIMITER ;

-- ---------------------------------------------------------------- revoke, circulation history

DELIMITER //

CREATE PROCEDURE SP_RevokeRequest(IN RequestNo INT, IN UserID CHAR(36), IN Comments TEXT)
BEGIN
    INSERT INTO Tbl_WorkFlowComments (RequestNo, UserComment, CommentDate, CommentTime, Comments)
    VALUES (RequestNo, UserID, ShamsiDate(CURDATE()), ServerTime(), Comments);
    INSERT INTO Tbl_CirculationWorkFlow (RequestNo, WorkFlowID, StepOrder, StepID, User_ID, CirculationDate, CirculationTime, SendStatus)
    SELECT r.RequestNo, r.WorkFlowID, r.StepOrder, r.StepID, UserID, ShamsiDate(CURDATE()), ServerTime(), 2
    FROM Tbl_RequestInfo r WHERE r.RequestNo = RequestNo;
    UPDATE Tbl_RequestInfo r SET r.CI_Status = 2 WHERE r.RequestNo = RequestNo;
END //

CREATE PROCEDURE SP_ListCirculationWorkFlow(IN RequestNo INT)
SELECT s.Step_Title, CONCAT(u.FirstName, ' ', u.LastName) AS FLName, c.CirculationDate, c.CirculationTime,
       ELT(c.SendStatus + 1, 'ارسال', 'برگشت', 'ابطال') AS Direction
FROM Tbl_CirculationWorkFlow c
JOIN Tbl_CIStep s ON s.StepID = c.StepID
LEFT JOIN Tbl_Users u ON u.User_ID = c.User_ID
WHERE c.RequestNo = RequestNo ORDER BY c.CirculationID //

DELIMITER ;

-- ---------------------------------------------------------------- checklists of design requirements for public buildings

-- ListType 1: the engineering office's list; 2: the municipality's.
CREATE TABLE Tbl_CheckListItem (
    ItemID INT PRIMARY KEY,
    ListType TINYINT NOT NULL,
    ItemTitle VARCHAR(300) NOT NULL
);

INSERT INTO Tbl_CheckListItem (ItemID, ListType, ItemTitle) VALUES
    (1, 1, 'ورودی بدون پله یا با سطح شیبدار مناسب افراد دارای معلولیت'),
    (2, 1, 'عرض راهروها و درها مناسب عبور صندلی چرخدار'),
    (3, 1, 'سرویس بهداشتی ویژه افراد دارای معلولیت'),
    (4, 1, 'پله فرار و مسیر خروج اضطراری'),
    (5, 1, 'جای پارک ویژه افراد دارای معلولیت'),
    (6, 2, 'تطابق نقشه با پروانه شهرسازی'),
    (7, 2, 'رعایت ضوابط دسترسی در نقشه معماری'),
    (8, 2, 'پیش بینی تجهیزات ایمنی و آتش نشانی');

CREATE TABLE Tbl_CheckListAnswer (
    RequestNo INT NOT NULL,
    ItemID INT NOT NULL,
    IsMet TINYINT NOT NULL,
    Comment VARCHAR(500) NOT NULL,
    IP VARCHAR(50) NOT NULL,
    HostName VARCHAR(100) NOT NULL,
    AnswerDate VARCHAR(10) NOT NULL,
    AnswerTime VARCHAR(8) NOT NULL,
    PRIMARY KEY (RequestNo, ItemID)
);

DELIMITER //

CREATE PROCEDURE SP_ListCheckList(IN RequestNo INT, IN ListType INT, IN SavedOnly INT)
SELECT i.ItemID, i.ItemTitle, IFNULL(a.IsMet, 0) AS IsMet, IFNULL(a.Comment, '') AS Comment
FROM Tbl_CheckListItem i LEFT JOIN Tbl_CheckListAnswer a ON a.ItemID = i.ItemID AND a.RequestNo = RequestNo
WHERE i.ListType = ListType AND (SavedOnly = 0 OR a.ItemID IS NOT NULL) ORDER BY i.ItemID //

CREATE PROCEDURE SP_SaveCheckListAnswer(IN RequestNo INT, IN ItemID INT, IN IsMet INT, IN Comment VARCHAR(500),
                                        IN IP VARCHAR(50), IN HostName VARCHAR(100))
REPLACE INTO Tbl_CheckListAnswer (RequestNo, ItemID, IsMet, Comment, IP, HostName, AnswerDate, AnswerTime)
VALUES (RequestNo, ItemID, IsMet, Comment, IP, HostName, ShamsiDate(CURDATE()), ServerTime()) //

CREATE PROCEDURE SP_ExportCheckList(IN RequestNo INT)
SELECT IF(i.ListType = 1, 'دفتر مهندسی', 'شهرداری') AS ListTitle, i.ItemTitle, IF(a.IsMet = 1, 'بلی', 'خیر') AS Answer, a.Comment
FROM Tbl_CheckListAnswer a JOIN Tbl_CheckListItem i ON i.ItemID = a.ItemID
WHERE a.RequestNo = RequestNo ORDER BY i.ListType, i.ItemID //

DELIMITER ;

-- ---------------------------------------------------------------- paraph

DELIMITER //

CREATE PROCEDURE SP_InsertParaph(IN RequestNo INT, IN UserID CHAR(36), IN ParaphNote TEXT)
INSERT INTO Tbl_Paraph (RequestNo, User_ID, ParaphDate, ParaphTime, ParaphNote)
VALUES (RequestNo, UserID, ShamsiDate(CURDATE()), ServerTime(), ParaphNote) //

CREATE PROCEDURE SP_ListParaph(IN RequestNo INT)
SELECT CONCAT(u.FirstName, ' ', u.LastName) AS FLName, p.ParaphDate, p.ParaphTime, p.ParaphNote
FROM Tbl_Paraph p LEFT JOIN Tbl_Users u ON u.User_ID = p.User_ID
WHERE p.RequestNo = RequestNo ORDER BY p.ParaphID //

DELIMITER ;

-- ---------------------------------------------------------------- passwords, users and their rights

DELIMITER //

CREATE PROCEDURE SP_CheckPassword(IN User_ID CHAR(36), IN Password VARCHAR(100))
SELECT COUNT(*) FROM Tbl_Users u WHERE u.User_ID = User_ID AND u.Password = SHA2(Password, 256) //

CREATE PROCEDURE SP_ChangePassword(IN User_ID CHAR(36), IN Password VARCHAR(100))
UPDATE Tbl_Users u SET u.Password = SHA2(Password, 256) WHERE u.User_ID = User_ID //

CREATE PROCEDURE SP_ListUsers()
SELECT u.User_ID, u.UserName, u.FirstName, u.LastName, u.SL_ID, l.SL_Title
FROM Tbl_Users u JOIN Tbl_ServiceLocation l ON l.SL_ID = u.SL_ID ORDER BY u.UserName //

CREATE PROCEDURE SP_ListServiceLocation()
SELECT l.SL_ID, l.SL_Title FROM Tbl_ServiceLocation l WHERE l.SL_ID <> 0 ORDER BY l.SL_ID //

CREATE PROCEDURE SP_ListSource()
SELECT s.SourceNameEnglish, s.SourceNamePersian FROM Tbl_Source s ORDER BY s.SourceNamePersian //

CREATE PROCEDURE SP_ListUserRights(IN User_ID CHAR(36))
SELECT a.SourceNameEnglish FROM Tbl_AccessLevel a WHERE a.User_ID = User_ID //

CREATE PROCEDURE SP_CheckUserName(IN UserName VARCHAR(50), IN User_ID CHAR(36))
SELECT COUNT(*) FROM Tbl_Users u WHERE u.UserName = UserName AND u.User_ID <> User_ID //

-- Adds the user when User_ID is empty, else changes it (its password only when one is given);
-- returns the user's id.
CREATE PROCEDURE SP_SaveUser(IN User_ID CHAR(36), IN UserName VARCHAR(50), IN Password VARCHAR(100),
                             IN FirstName VARCHAR(50), IN LastName VARCHAR(50), IN SL_ID INT)
BEGIN
    DECLARE id CHAR(36) DEFAULT User_ID;
    IF id = '00000000-0000-0000-0000-000000000000' THEN
        SET id = UUID();
        INSERT INTO Tbl_Users (User_ID, UserName, Password, FirstName, LastName, SL_ID)
        VALUES (id, UserName, SHA2(Password, 256), FirstName, LastName, SL_ID);
    ELSE
        UPDATE Tbl_Users u SET u.UserName = UserName, u.FirstName = FirstName, u.LastName = LastName, u.SL_ID = SL_ID,
                               u.Password = IF(Password = '', u.Password, SHA2(Password, 256))
        WHERE u.User_ID = id;
    END IF;
    SELECT id AS User_ID;
END //

CREATE PROCEDURE SP_DeleteUserRights(IN User_ID CHAR(36))
DELETE FROM Tbl_AccessLevel WHERE Tbl_AccessLevel.User_ID = User_ID //

CREATE PROCEDURE SP_AddUserRight(IN User_ID CHAR(36), IN SourceNameEnglish VARCHAR(50))
INSERT INTO Tbl_AccessLevel (User_ID, SourceNameEnglish) VALUES (User_ID, SourceNameEnglish) //

DELIMITER ;

-- ---------------------------------------------------------------- a user's default notes

DELIMITER //

CREATE PROCEDURE SP_ListNotes(IN UserID CHAR(36))
SELECT n.IDNote, n.SubjectNoteUser, n.NoteUser FROM Tbl_Note n WHERE n.UserID = UserID ORDER BY n.SubjectNoteUser //

CREATE PROCEDURE SP_GetNote(IN IDNote CHAR(36))
SELECT n.SubjectNoteUser, n.NoteUser FROM Tbl_Note n WHERE n.IDNote = IDNote //

CREATE PROCEDURE SP_CheckNoteSubject(IN UserID CHAR(36), IN SubjectNoteUser VARCHAR(100), IN IDNote CHAR(36))
SELECT COUNT(*) FROM Tbl_Note n WHERE n.UserID = UserID AND n.SubjectNoteUser = SubjectNoteUser AND n.IDNote <> IDNote //

-- A new note (IDNote empty) gets a new id; else the note changes.
CREATE PROCEDURE SP_SaveNote(IN IDNote CHAR(36), IN UserID CHAR(36), IN SubjectNoteUser VARCHAR(100), IN NoteUser TEXT)
IF IDNote = '00000000-0000-0000-0000-000000000000' THEN
    INSERT INTO Tbl_Note (IDNote, UserID, SubjectNoteUser, NoteUser) VALUES (UUID(), UserID, SubjectNoteUser, NoteUser);
ELSE
    UPDATE Tbl_Note n SET n.SubjectNoteUser = SubjectNoteUser, n.NoteUser = NoteUser WHERE n.IDNote = IDNote;
END IF //

CREATE PROCEDURE SP_DeleteNote(IN IDNote CHAR(36))
DELETE FROM Tbl_Note WHERE Tbl_Note.IDNote = IDNote //

DELIMITER ;

-- ---------------------------------------------------------------- reports

DELIMITER //

-- Sends (SendStatus 0) and returns (1) per user and step reached, between two optional Shamsi
-- dates (yyyy/MM/dd texts compare in date order); a non-admin sees only his own.
CREATE PROCEDURE SP_UserPerformance(IN UserName VARCHAR(50), IN IsAdmin INT, IN FromDate VARCHAR(10), IN ToDate VARCHAR(10))
SELECT CONCAT(u.FirstName, ' ', u.LastName) AS FLName, s.Step_Title,
       CAST(SUM(c.SendStatus = 0) AS SIGNED) AS SentCount, CAST(SUM(c.SendStatus = 1) AS SIGNED) AS ReturnedCount
FROM Tbl_CirculationWorkFlow c
JOIN Tbl_Users u ON u.User_ID = c.User_ID
JOIN Tbl_CIStep s ON s.StepID = c.StepID
WHERE (IsAdmin = 1 OR u.UserName = UserName) AND c.SendStatus IN (0, 1)
  AND (FromDate = '' OR c.CirculationDate >= FromDate) AND (ToDate = '' OR c.CirculationDate <= ToDate)
GROUP BY u.User_ID, u.FirstName, u.LastName, s.StepOrder, s.Step_Title
ORDER BY FLName, s.StepOrder //

CREATE PROCEDURE SP_ReportForNezam(IN FromDate VARCHAR(10), IN ToDate VARCHAR(10))
SELECT v.RequestNo, v.CityName, v.NosaziCode, v.CertificateNo, v.CertificateDate, v.InitialUser, v.RequestDate,
       v.Step_Title, v.Status
FROM VW_RequestInfo v WHERE v.RequestDate BETWEEN FromDate AND ToDate ORDER BY v.RequestNo //

DELIMITER ;
