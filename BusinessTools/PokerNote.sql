-- PokerNote database: every table and the lookup rows that the windows offer.
-- Run it once on an empty database named POKER0529 (see README).

CREATE TABLE POR_Action (ID NVARCHAR(10) PRIMARY KEY, Description NVARCHAR(50) NOT NULL);
CREATE TABLE POR_Position (ID NVARCHAR(10) PRIMARY KEY, Name NVARCHAR(50) NOT NULL);
CREATE TABLE POR_GameType (ID INTEGER PRIMARY KEY, Name NVARCHAR(50) NOT NULL);
CREATE TABLE POR_PokerSite (ID INTEGER PRIMARY KEY, Name NVARCHAR(50) NOT NULL);
CREATE TABLE POR_PlayerType (ID INTEGER PRIMARY KEY, Name NVARCHAR(50) NOT NULL);

CREATE TABLE POR_Player (
    ID INTEGER PRIMARY KEY,
    Name NVARCHAR(100) NOT NULL,
    PokerSiteID INT NOT NULL,
    PlayerTypeID INT,
    Color NVARCHAR(20));

CREATE TABLE POR_PlayerNote (ID INTEGER PRIMARY KEY, PlayerID INT NOT NULL, GameTypeID INT NOT NULL, Note NVARCHAR(4000));

CREATE TABLE POR_PlayerPreflopAction (
    ID INTEGER PRIMARY KEY,
    PlayerID INT NOT NULL,
    ActionID NVARCHAR(10) NOT NULL,
    PositionID NVARCHAR(10) NOT NULL,
    GameTypeID INT NOT NULL,
    Description NVARCHAR(500),
    Hand NVARCHAR(20));

CREATE TABLE POR_PlayerFlopAction (ID INTEGER PRIMARY KEY, PlayerID INT NOT NULL, ActionID NVARCHAR(10) NOT NULL, GameTypeID INT NOT NULL, Description NVARCHAR(500));
CREATE TABLE POR_PlayerTurnAction (ID INTEGER PRIMARY KEY, PlayerID INT NOT NULL, ActionID NVARCHAR(10) NOT NULL, GameTypeID INT NOT NULL, Description NVARCHAR(500));
CREATE TABLE POR_PlayerRiverAction (ID INTEGER PRIMARY KEY, PlayerID INT NOT NULL, ActionID NVARCHAR(10) NOT NULL, GameTypeID INT NOT NULL, Description NVARCHAR(500));

-- ROI: the seat regions of the table screenshot, one "x,y,width,height" line a seat, as
-- fractions of the screenshot's width and height.
CREATE TABLE POR_ScanTableSetting (
    ID INTEGER PRIMARY KEY,
    SiteID INT NOT NULL,
    GameTypeID INT NOT NULL,
    MinObject NVARCHAR(1000),
    MaxObject NVARCHAR(1000),
    SmallBlindObject NVARCHAR(1000),
    BigBlindObject NVARCHAR(4000),
    ROI NVARCHAR(4000),
    filename NVARCHAR(1000));

INSERT INTO POR_Action (ID, Description) VALUES ('F', 'Fold'), ('X', 'Check'), ('C', 'Call'), ('B', 'Bet'), ('R', 'Raise'), ('A', 'All-in');
INSERT INTO POR_Position (ID, Name) VALUES ('UTG', 'Under the gun'), ('MP', 'Middle position'), ('CO', 'Cutoff'), ('BTN', 'Button'), ('SB', 'Small blind'), ('BB', 'Big blind');
INSERT INTO POR_GameType (ID, Name) VALUES (1, 'Cash 6-max'), (2, 'Cash full ring'), (3, 'Tournament'), (4, 'Sit & Go');
INSERT INTO POR_PokerSite (ID, Name) VALUES (1, 'PokerStars'), (2, 'GGPoker'), (3, '888poker'), (4, 'partypoker');
INSERT INTO POR_PlayerType (ID, Name) VALUES (1, 'Unknown'), (2, 'Fish'), (3, 'Regular'), (4, 'Nit'), (5, 'Maniac');
