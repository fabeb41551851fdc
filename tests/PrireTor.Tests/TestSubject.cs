/*
 * A small subject folder km1 beside the tests, made once from the shipped schema: two papers of
 * choice, true/false and essay questions, a group question with two sub-questions, knowledge
 * points, topics and difficulties, and the question files. The program's caches load once per
 * run, so every test works on this one subject and the tests run one at a time.
 */
using System;
using System.IO;
using PrireTor;
using PrireTor.Persistents;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PrireTor.Tests
{
    public static class TestSubject
    {
        /// <summary>
        /// Gives the subject folder name km1 and the KmId the home window must select.
        /// </summary>
        public const int KmId = 1;
        /// <summary>
        /// Static, so the folder is built once per test run. It is set before building, so later
        /// calls only repoint the program.
        /// </summary>
        private static bool _made;

        /// <summary>
        /// Runs as one batch appended to the schema. The Ndxs, Papers, QuestionKnowledges and
        /// QuestionZts inserts rely on the schema's column order. Questions 3 to 5 share GroupId
        /// and DocumentQuestionId 3: question 3 holds the group, 4 and 5 are its sub-questions.
        /// Questions 8, 10 and 11 have an empty Param2 on their AttrType 1 answer row. Questions 10
        /// and 11 reuse q1.doc and q2.doc.
        /// </summary>
        public const string Data = @"
insert into QuestionTypes(TypeId, DisplayName, Description, QuestionTypeInfo, DefaultCount1, DefaultCount2, DefaultCount3, Ordinal) values
 (1, '选择题', '每小题只有一个正确答案', 1, '2', '1', '0', 1), (2, '判断题', '', 3, '1', '0', '0', 2),
 (3, '解答题', '', 4, '1', '0', '0', 3), (4, '听力题', '', 1, '1', '0', '0', 4), (5, '多选题', '', 5, '1', '0', '0', 5);
insert into Knowledges(KnowledgeId, DisplayName, ParentId) values (1, '函数', 0), (2, '导数', 1), (3, '三角', 0);
insert into Zts(ZtId, DisplayName) values (1, '专题一'), (2, '专题二');
insert into Ndxs values ('★'), ('★★'), ('★★★');
insert into Papers values (11, '2020年卷', 2020, '北京', 'L'), (12, '2021年卷', 2021, '上海', 'W'), (13, '2022年卷', 2022, '上海', '');
insert into Questions(QuestionId, TypeId, PaperId, Description, Ordinal, File, DocumentQuestionId, GroupId, Ndxs) values
 (1, 1, 11, '第一题', 1, 'q1.doc', 0, 1, '★'), (2, 2, 11, '第二题', 2, 'q2.doc', 0, 2, '★★'),
 (3, 1, 11, '题组', 3, 'q3.doc', 3, 3, '★'), (4, 1, 11, '小题一', 4, 'q4.doc', 3, 3, '★'),
 (5, 1, 11, '小题二', 5, 'q5.doc', 3, 3, '★'), (6, 3, 11, '解答', 6, 'q6.doc', 0, 6, '★★★'),
 (7, 1, 12, '第七题', 1, 'q7.doc', 0, 7, '★★'), (8, 2, 12, '第八题', 2, 'q8.doc', 0, 8, '★'),
 (9, 4, 12, '听力', 3, 'q9.doc', 0, 9, '★'), (10, 5, 13, '多选', 1, 'q1.doc', 0, 10, '★'), (11, 2, 13, '判断', 2, 'q2.doc', 0, 11, '★');
insert into QuestionAttrs(QuestionId, PaperId, AttrType, Param1, Param2, File) values
 (1, 11, 1, 'A', '1', null), (1, 11, 3, '★', null, null), (2, 11, 1, '对', '3', null), (3, 11, 7, null, null, 'm3.doc'),
 (4, 11, 1, 'B', '1', null), (5, 11, 1, 'C', '1', null), (6, 11, 1, null, '2', 'a6.doc'), (6, 11, 2, null, null, 'j6.doc'),
 (7, 12, 1, 'D', '1', null), (8, 12, 1, '错', '', null), (9, 12, 1, 'A', '1', null), (9, 12, 10, 'v9.wav', null, 't9.doc'),
 (10, 13, 1, 'AC', '', null), (11, 13, 1, '1', '', null);
insert into QuestionKnowledges values (1, 2, 1), (2, 3, 2), (4, 2, 3), (5, 3, 3), (6, 2, 6), (7, 2, 7), (8, 3, 8);
insert into QuestionZts values (1, 1, 1), (2, 2, 2), (4, 1, 3), (7, 1, 7);";

        public static string Folder
        {
            // Lies beside the test assembly, next to the schema.sql that Make reads.
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "km" + KmId); }
        }

        /// <summary>
        /// 1.5 秒的静音录音，8 kHz 单声道 8 位
        /// </summary>
        public static void WriteWav(string path)
        {
            // The sizes follow from 8000 samples per second times 1.5 s at one byte per sample,
            // which gives 12000 data bytes. The RIFF size 36 + 12000 counts everything after its
            // own eight bytes. The fmt fields are chunk size 16, PCM 1, one channel, 8000 Hz, byte
            // rate 8000, block align 1 and 8 bits. ToCharArray writes each ASCII tag as one byte
            // per char.
            using (var w = new BinaryWriter(File.Create(path)))
            {
                w.Write("RIFF".ToCharArray()); w.Write(36 + 12000); w.Write("WAVEfmt ".ToCharArray());
                w.Write(16); w.Write((short)1); w.Write((short)1); w.Write(8000); w.Write(8000); w.Write((short)1); w.Write((short)8);
                w.Write("data".ToCharArray()); w.Write(12000); w.Write(new byte[12000]);
            }
        }

        /// <summary>
        /// 建立科目并把程序指向它
        /// </summary>
        public static void Make()
        {
            // This runs on every call, even once the folder is made, because a test such as the
            // start test sets KmId to 0.
            Context.KmId = KmId;
            AccessHelper.ResetConnectionString();
            if (_made)
                return;
            _made = true;
            // Removes a folder left by an earlier run so the inserts start from an empty subject.
            if (Directory.Exists(Folder))
                Directory.Delete(Folder, true);
            Directory.CreateDirectory(Folder);
            foreach (string name in new[] { "q1", "q2", "q3", "q4", "q5", "q6", "q7", "q8", "q9", "m3", "a6", "j6", "t9" })
            {
                // Each file holds only its own name in brackets, so its text shows which file was
                // appended or shown.
                File.WriteAllText(Path.Combine(Folder, name + ".doc"), "〔" + name + "〕");
            }
            WriteWav(Path.Combine(Folder, "v9.wav"));
            File.WriteAllText(Path.Combine(Folder, "说明.doc"), "系统说明");
            File.WriteAllText(Path.Combine(Folder, "db.mdb"), "");
            string schema = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "schema.sql"));
            // The data is appended straight after the schema text, so both run as one batch
            // against the new subject.
            AccessHelper.ExecuteNonQuery(schema + Data);
        }
    }
}
