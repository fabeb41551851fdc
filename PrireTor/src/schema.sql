-- The database of one subject, km{N}\db.mdb beside the program (a SQLite file here, see README):
-- every table and column that the program reads or writes. Ids that are read back after an
-- insert are autonumbers; counters that the program increments start at 0.
-- Files named in Questions.File and QuestionAttrs.File lie in the subject folder km{N}.

create table Papers(PaperId integer primary key autoincrement, DisplayName text, Year integer, Area text, Wl text);

-- A question of a group (题组) names its group's first question in DocumentQuestionId; that
-- question names itself, and a question outside any group has 0. GroupId is the group's
-- DocumentQuestionId, or the question's own id outside a group. Ndxs is the difficulty (难度系数).
create table Questions(QuestionId integer primary key autoincrement, TypeId integer, PaperId integer, Description text,
  Ordinal integer, File text, DocumentQuestionId integer default 0, GroupId integer, Ndxs text);

-- AttrType: 1 reference answer (Param1 the answer: letters for choice, 对/错 or 1 for true/false;
-- Param2 its layout: 1 letters, 3 true/false, 2 or 11 a file, empty by question type), 2 解析,
-- 3 难度 (Param1), 7 group material (File), 10 听力材料 (File the transcript, Param1 the audio file
-- that is played), 11 范文.
create table QuestionAttrs(AttrId integer primary key autoincrement, QuestionId integer, PaperId integer, AttrType integer,
  Param1 text, Param2 text, File text);

-- DocumentId is the question's group question (GroupId), by which practice papers draw whole groups.
create table QuestionKnowledges(QuestionId integer, KnowledgeId integer, DocumentId integer);
create table QuestionZts(QuestionId integer, ZtId integer, DocumentId integer);

create table Knowledges(KnowledgeId integer primary key autoincrement, DisplayName text, Description text, ParentId integer default 0,
  KmId integer, OldId integer);
-- QuestionTypeInfo: 1 选择题, 2 填空题, 3 判断题, 4 解答题, 5 多选题 (TypeOfQuestion).
create table QuestionTypes(TypeId integer primary key autoincrement, DisplayName text, Description text, QuestionTypeInfo integer,
  DefaultCount1 text default '1', DefaultCount2 text default '0', DefaultCount3 text default '0', Ordinal integer);
create table Zts(ZtId integer primary key autoincrement, DisplayName text);
create table Ndxs(Ndxs text);

create table ErrorQuestions(QuestionId integer, PaperId integer, LastErrorTime datetime, ErrorTimes integer default 0);

create table Projects(ProjectId integer primary key autoincrement, DisplayName text, CreateTime datetime, PapersCount integer default 0);
create table ProjectPapers(ProjectId integer, PaperId integer);
create table ProjectErrorQuestions(ProjectId integer, PaperId integer, QuestionId integer, ErrorId integer, ErrorType integer, Ndxs text);

create table CombinePapers(PaperId integer primary key autoincrement, DisplayName text, CreateTime datetime, TypesCount integer,
  SourcesCount integer, NdxsCount integer, ZtsCount integer, KnowledgesCount integer, Info1 text, Info2 text, CombineTimes integer default 0);
create table CombineQuestionTypes(PaperId integer, TypeId integer, QuestionsCount1 integer, QuestionsCount2 integer, QuestionsCount3 integer);
create table CombineKnowledges(PaperId integer, KnowledgeId integer);
create table CombineZts(PaperId integer, ZtId integer);
create table CombineNdxs(PaperId integer, Ndxs text);
create table CombineSources(PaperId integer, SourcePaperId integer);
create table CombineQuestions(PaperId integer, TimeId integer, TypeId integer, QuestionId integer);
