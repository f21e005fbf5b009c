-- Print control database (SQLite). Column names equal the entity properties they fill.

-- PrinterGroupID: NULL lets the user use every MFP, else only the MFPs of that group.
CREATE TABLE Users (
    UserID INTEGER PRIMARY KEY,
    UserName TEXT NOT NULL UNIQUE,
    UserFullName TEXT,
    Password TEXT,
    CardID TEXT,
    MfpLoginId TEXT,
    MfpPassword TEXT,
    Balance NUMERIC NOT NULL DEFAULT 0,
    IsUnlimited TEXT NOT NULL DEFAULT 'N',
    PrinterGroupID TEXT,
    AccountID INTEGER,
    IsAuditor TEXT NOT NULL DEFAULT 'N'
);

-- UserID NULL: the blank (not logged in) user; PrinterID NULL: every MFP.
-- RestrictionCode: '-1' denies, '0' or empty is unlimited, another number is a page limit.
CREATE TABLE Restrictions (
    UserID INTEGER,
    PrinterID INTEGER,
    FunctionType TEXT NOT NULL,
    RestrictionCode TEXT
);

CREATE TABLE ConfigFunction (
    UserID INTEGER PRIMARY KEY,
    ColorCopy TEXT NOT NULL DEFAULT 'N',
    MonoCopy TEXT NOT NULL DEFAULT 'N'
);

-- AgentUserID releases the jobs of UserID.
CREATE TABLE UserAgents (
    UserID INTEGER NOT NULL,
    AgentUserID INTEGER NOT NULL
);

CREATE TABLE Accounts (
    AccountID INTEGER PRIMARY KEY,
    AccountName TEXT NOT NULL,
    Balance NUMERIC NOT NULL DEFAULT 0,
    IsPublic TEXT NOT NULL DEFAULT 'N'
);

-- PrinterType: 'MFP' a multifunction printer, 'V' a virtual printer (a queue of its group).
CREATE TABLE Printers (
    PrinterID INTEGER PRIMARY KEY,
    PrinterName TEXT NOT NULL,
    PrinterIP TEXT,
    MFPSN TEXT,
    PrinterType TEXT,
    IsFollowMe TEXT NOT NULL DEFAULT 'N',
    IsCardLogin TEXT NOT NULL DEFAULT 'N',
    PrinterGroupID TEXT,
    ServerID INTEGER NOT NULL DEFAULT 0
);

-- LoginUserName: who is logged in on the MFP by card.
CREATE TABLE DeviceSession (
    SerialNumber TEXT NOT NULL,
    DeviceId TEXT,
    LoginUserName TEXT,
    UpdateTime DATETIME
);

-- QUEUE_STATUS: 'F' held follow-me job, 'C' held card-release job, 'A' waiting for AUDIT_USER,
-- 'P' printed, 'D' denied. DUPLEX 'S'/'D'; Uda01 eco print, Uda02 save ('Y'/'N'), Uda03 the
-- MFP it was released at. The spool file is <QUEUE_ID>.<extension of DOCUMENT_TITLE> ("&" before
-- the dot for a PDF).
CREATE TABLE PrintQueue (
    QUEUE_ID TEXT PRIMARY KEY,
    PRINTERID INTEGER,
    USER_NAME TEXT NOT NULL,
    DOCUMENT_TITLE TEXT,
    TOTAL_PAGES INTEGER NOT NULL DEFAULT 1,
    COPIES INTEGER NOT NULL DEFAULT 1,
    DUPLEX TEXT NOT NULL DEFAULT 'S',
    COLOR TEXT,
    PAPER_SIZE TEXT,
    IP TEXT,
    SUBMIT_TIME DATETIME,
    QUEUE_STATUS TEXT NOT NULL,
    PROJECT_ID TEXT,
    PROJECT_NAME TEXT,
    Uda01 TEXT,
    Uda02 TEXT,
    Uda03 TEXT,
    AUDIT_USER TEXT,
    AUDITED_BY TEXT,
    AUDIT_NOTE TEXT
);

CREATE TABLE Projects (
    ProjectID TEXT PRIMARY KEY,
    ProjectName TEXT NOT NULL
);

-- EnableProject, ChangeCardID, UserNameBaseOnMFP: 'Y'/'N'; OpenLdapAddress; LargePaperSizes:
-- comma-separated paper sizes.
CREATE TABLE Options (
    Name TEXT PRIMARY KEY,
    Value TEXT
);

-- Prices per page (mono, colour) and per sheet (paper) of a job type ('P' print, 'S' scan,
-- 'C' copy) on a paper size at one printer.
CREATE TABLE Costs (
    PrinterID INTEGER NOT NULL,
    PaperSize TEXT NOT NULL,
    JobType TEXT NOT NULL,
    MonoPrice NUMERIC NOT NULL DEFAULT 0,
    ColorPrice NUMERIC NOT NULL DEFAULT 0,
    PaperPrice NUMERIC NOT NULL DEFAULT 0
);

-- Detail: the job report as the terminal or plug-in sent it.
CREATE TABLE PrintLogs (
    LogID INTEGER PRIMARY KEY,
    UserName TEXT,
    PrinterIP TEXT,
    JobType TEXT,
    DocumentName TEXT,
    PaperSize TEXT,
    Copies INTEGER,
    Duplex TEXT,
    ColorPages INTEGER,
    MonoPages INTEGER,
    TotalCost NUMERIC,
    MonoCost NUMERIC,
    ColorCost NUMERIC,
    PaperCost NUMERIC,
    Detail TEXT,
    SubmitTime DATETIME
);
