-- 试卷管理 database (T-SQL): every table the code reads and writes. Run on an empty database;
-- it drops the tables first, so running it again empties them.
DROP TABLE IF EXISTS Department;
DROP TABLE IF EXISTS Specialty;
DROP TABLE IF EXISTS Classes;
DROP TABLE IF EXISTS Course;
DROP TABLE IF EXISTS Teacher;
DROP TABLE IF EXISTS theme;
DROP TABLE IF EXISTS subjectStoreRoom;
DROP TABLE IF EXISTS paperInformation;
DROP TABLE IF EXISTS paperTitleNumber;
DROP TABLE IF EXISTS paper;

CREATE TABLE Department (
    DepartmentID NVARCHAR(50),
    DepartmentName NVARCHAR(100),
    BelongToAcademy NVARCHAR(100),
    FoundDepartmentTime DATETIME,
    BearingOfCultivate NVARCHAR(200),
    Id INT IDENTITY(1,1) PRIMARY KEY
);

CREATE TABLE Specialty (
    SpecialtyID NVARCHAR(50),
    SpecialtyName NVARCHAR(100),
    LengthOfSchooling NVARCHAR(20),
    CompulsoryCreditHour INT,
    SelectCreditHour INT,
    MinCreditHour INT,
    DepartmentID NVARCHAR(50),
    Id INT IDENTITY(1,1) PRIMARY KEY
);

CREATE TABLE Classes (
    SpecialtyID NVARCHAR(50),
    ClassID NVARCHAR(50),
    ClassName NVARCHAR(100),
    ClassNum INT,
    YearOfGrade NVARCHAR(20),
    DepartmentID NVARCHAR(50),
    Id INT IDENTITY(1,1) PRIMARY KEY
);

CREATE TABLE Course (
    DepartmentID NVARCHAR(50),
    SpecialtyID NVARCHAR(50),
    CourseID NVARCHAR(50),
    CourseName NVARCHAR(100),
    CourseType NVARCHAR(50),
    Remark NVARCHAR(200),
    Id INT IDENTITY(1,1) PRIMARY KEY
);

CREATE TABLE Teacher (
    TeacherID NVARCHAR(50),
    TeacherName NVARCHAR(50),
    TeacherSex NVARCHAR(10),
    PostName NVARCHAR(50),
    Academy NVARCHAR(100),
    TeachingDepartment NVARCHAR(100),
    WorkTime DATETIME,
    Birthday DATETIME,
    PostOfTime DATETIME,
    Degree NVARCHAR(50),
    MailBox NVARCHAR(100),
    StateOfTeacher INT,
    FirstOfKnowledge NVARCHAR(100),
    GraduateCollage NVARCHAR(100),
    Specialty NVARCHAR(100),
    PID NVARCHAR(50),
    PersonResume NVARCHAR(2000),
    Photo IMAGE,
    TeacherPassword NVARCHAR(50),
    Popedom NVARCHAR(50),
    DepartmentID NVARCHAR(50),
    Id INT IDENTITY(1,1) PRIMARY KEY
);

CREATE TABLE theme (
    themeID INT IDENTITY(1,1) PRIMARY KEY,
    themeType NVARCHAR(50),
    themeExplain NVARCHAR(200)
);

CREATE TABLE subjectStoreRoom (
    id INT IDENTITY(1,1) PRIMARY KEY,
    subjectID INT,
    courseID NVARCHAR(50),
    themeID INT,
    subjectContent NVARCHAR(4000),
    subjectAnswer NVARCHAR(4000),
    courseChapter INT,
    difficultFactor NVARCHAR(20)
);

CREATE TABLE paperInformation (
    paperID INT,
    teacherID NVARCHAR(50),
    courseID NVARCHAR(50),
    suitSpecialty NVARCHAR(100),
    testType NVARCHAR(50),
    paperTime NVARCHAR(50),
    titles NVARCHAR(4000)
);

CREATE TABLE paperTitleNumber (
    paperID INT,
    teacherID NVARCHAR(50),
    titleType NVARCHAR(50),
    titleNumber INT,
    difficultFactor NVARCHAR(20),
    courseChapterFrom INT,
    courseChapterTo INT
);

CREATE TABLE paper (
    paperID INT,
    teacherID NVARCHAR(50),
    courseID NVARCHAR(50),
    PaperContent IMAGE
);
