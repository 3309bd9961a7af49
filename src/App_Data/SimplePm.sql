CREATE TABLE Categories (CategoryId INTEGER PRIMARY KEY, CategoryName text NOT NULL);
INSERT INTO Categories VALUES (1, 'New Task'), (2, 'Change Request'), (3, 'Bugs'), (4, 'To Do'), (5, 'Miscellaneous');
CREATE TABLE Users (UserId INTEGER PRIMARY KEY, UserName text);
CREATE TABLE TaskLists (TaskId INTEGER PRIMARY KEY, TaskTitle text, CategoryId INTEGER NOT NULL REFERENCES Categories, UserId INTEGER NOT NULL REFERENCES Users, TaskStatus int NOT NULL DEFAULT 0, DateCompleted datetime);
CREATE TABLE sysdiagrams (diagram_id int PRIMARY KEY);
CREATE VIEW DashboardView AS SELECT TaskId, TaskTitle, CategoryId, UserId, TaskStatus, DateCompleted FROM TaskLists;
