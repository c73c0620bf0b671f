CREATE TABLE Exam_Class(C_Id INTEGER PRIMARY KEY, C_ClassName TEXT, C_ClassId INTEGER);
CREATE TABLE Exam_Type(t_id INTEGER PRIMARY KEY, t_name TEXT, t_type INTEGER);
CREATE TABLE Exam_Sys_Questions(p_id INTEGER PRIMARY KEY, p_Content TEXT, p_Optioninfo TEXT, p_Type INTEGER, p_Class INTEGER, p_ParentID INTEGER);
CREATE TABLE Exam_Sys_Papers(id INTEGER PRIMARY KEY, p_name TEXT, p_class INTEGER, p_UseTime INTEGER);
CREATE TABLE Paper_Questions(id INTEGER PRIMARY KEY, PaperID INTEGER, QuestionType INTEGER, Course REAL, QuesNum INTEGER);
CREATE TABLE Course(id INTEGER PRIMARY KEY, CourseName TEXT);
CREATE TABLE ScoreStatics(ID INTEGER PRIMARY KEY, GroupID INTEGER, UserID INTEGER, CourseID INTEGER, PaperID INTEGER, QuestionIDs TEXT, Answer TEXT, ExamTime DATETIME);
CREATE TABLE Users(UserID INTEGER PRIMARY KEY, UserName TEXT, UserPwd TEXT);
CREATE TABLE Admins(AdminID INTEGER PRIMARY KEY, AdminName TEXT, AdminPwd TEXT);
INSERT INTO Exam_Class VALUES(1,'计算机',0),(2,'外语',0),(3,'操作系统',1),(4,'计算机网络',1),(5,'英语',2);
INSERT INTO Exam_Type VALUES(1,'单选题',1),(2,'多选题',2),(3,'判断题',3),(4,'填空题',4),(5,'问答题',5),(6,'综合题',6);
INSERT INTO Exam_Sys_Questions VALUES
(1,'Linux 的内核属于哪一类？','宏内核,微内核,混合内核',1,3,0),
(2,'下列哪些是操作系统？','Linux,Word,Windows,Excel',2,3,0),
(3,'进程是程序的一次执行。','',3,3,0),
(4,'CPU 的中文名是()，RAM 的中文名是()。','',4,3,0),
(5,'简述进程与线程的区别。','',5,3,0),
(6,'阅读：某系统有三个进程共享一台打印机。','',6,3,0),
(7,'打印机属于哪类资源？','独占资源,共享资源',1,3,6),
(8,'三个进程可以同时打印。','',3,3,6);
INSERT INTO Exam_Sys_Papers VALUES(1,'操作系统期末考试',3,60);
INSERT INTO Paper_Questions VALUES(1,1,1,2,1),(2,1,2,3,1),(3,1,3,1,1),(4,1,4,2,1),(5,1,5,10,1),(6,1,6,12,1);
INSERT INTO Course VALUES(1,'操作系统课程');
INSERT INTO ScoreStatics VALUES(1,1,1,1,1,'','',NULL),(2,2,1,1,1,'','','2026-12-01 10:00:00'),(3,2,1,1,1,'','','2026-12-02 10:00:00'),(4,3,1,1,1,'','','2026-12-03 10:00:00');
INSERT INTO Users VALUES(1,'student','E10ADC3949BA59ABBE56E057F20F883E');
INSERT INTO Admins VALUES(1,'admin','E10ADC3949BA59ABBE56E057F20F883E');
