CREATE TABLE IF NOT EXISTS ProductResource1047 (ProductResource_ID INTEGER PRIMARY KEY, Name TEXT, Url TEXT,
	Created_By INTEGER, Created_Date TEXT, Modified_By INTEGER, Modified_Date TEXT, Save_Comment TEXT);
CREATE TABLE IF NOT EXISTS UserDetail1047 (User_ID INTEGER PRIMARY KEY, Username TEXT, Email TEXT, IsDeleted INTEGER, IsRequestAccessEmail INTEGER, IsRoleAccess INTEGER,
	Created_By INTEGER, Created_Date TEXT, Modified_By INTEGER, Modified_Date TEXT, Save_Comment TEXT);
CREATE TABLE IF NOT EXISTS ModelScenario (ModelScenario_ID INTEGER PRIMARY KEY, Share_Type_ID INTEGER, User_ID INTEGER, IsDefault INTEGER, Model_ID TEXT, Name TEXT, Data TEXT,
	Created_By INTEGER, Created_Date TEXT, Modified_By INTEGER, Modified_Date TEXT, Save_Comment TEXT);
