CREATE TABLE users(id TEXT PRIMARY KEY, name TEXT, lottery INTEGER);
CREATE TABLE lotteryType(id INTEGER PRIMARY KEY, name TEXT, pageNumber INTEGER, enterNumber INTEGER, totalNumber INTEGER, timeInterval INTEGER);
