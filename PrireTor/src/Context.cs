/*
 * The program's shared state: the subject chosen on the home window (KmId) and the display
 * settings read from the appSettings of the program's settings file (PrireTor.exe.config), plus
 * the helpers the pages use to write a subject's question files into a document control.
 */
using System;
using System.Configuration;
using System.IO;
using Cloud.DocumentBrowser;
using PrireTor.Commons;

namespace PrireTor
{
    public static class Context
    {
        /// <summary>
        /// 当前科目，题库在程序目录下的 km{KmId} 中
        /// </summary>
        public static int KmId { get; set; }

        /// <summary>
        /// 是否按难度系数组卷与分析
        /// </summary>
        public static bool ShowNdxs { get; set; }

        /// <summary>
        /// 是否区分文理
        /// </summary>
        public static bool ShowWl { get; set; }

        /// <summary>
        /// 是否显示专题
        /// </summary>
        public static bool ShowZt { get; set; }

        /// <summary>
        /// 页边距 "左:右"，为空时保持文档默认值
        /// </summary>
        public static string PageSettings { get; set; }

        static Context()
        {
            ShowNdxs = GetSetting("ShowNdxs") == "true";
            ShowWl = GetSetting("ShowWl") == "true";
            ShowZt = GetSetting("ShowZt") == "true";
            PageSettings = GetSetting("PageSettings");
        }

        /// <summary>
        /// 读取配置文件 appSettings 中的一项，没有时为 null
        /// </summary>
        public static string GetSetting(string key)
        {
            return ConfigurationManager.AppSettings[key];
        }

        /// <summary>
        /// 题库文件的完整路径
        /// </summary>
        public static string GetPath(string file)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "km" + KmId, file);
        }

        /// <summary>
        /// 在文档末尾附加题库文件，文件名为空时不附加
        /// </summary>
        public static void AddFile(OfficeDocument document, string file)
        {
            if (string.IsNullOrEmpty(file))
                return;
            document.AppendFile(GetPath(file));
        }

        /// <summary>
        /// 在文档末尾换行
        /// </summary>
        public static void AppendLine(OfficeDocument document)
        {
            object end = document.Document.Content.End - 1;
            document.Range(ref end, ref end).Text = "\r\n";
        }

        public static QuestionType GetQuestionType(Question question)
        {
            return question.QuestionType;
        }
    }
}
